/*
 * A settings dialog that keeps the chat program's options in a DataSet stored as chatOptions.xml
 * next to the executable, shows them in grouped controls and writes them back on save. The
 * constructor reads the file into dsOptions; if that fails, createDS builds the default tables and
 * one default row and writes them out. setParameters then copies row 0 of "options" and "language"
 * into the controls. save validates the company code, can check the representative against the
 * service, writes every control back to row 0 and rewrites the file. The getters and properties
 * give callers the current values: some come from fields set on load or save, and some are read
 * straight from the controls.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Media;

namespace chatProgram2
{
    public class options : Form
    {
        private IContainer components = null;
        private TextBox txtUserNAme;
        private TextBox txtPassword;
        private Label lblUserNAme;
        private TextBox txtIdCompany;
        private Label lblPass;
        private Label lblUser;
        private CheckBox checkBoxCompany;
        private Button btnSaveOptions;
        private GroupBox groupBoxCompany;
        private GroupBox groupBoxRep;
        private CheckBox checkBoxRepresentive;
        private GroupBox groupBoxFast;
        private RadioButton interval4;
        private RadioButton interval3;
        private RadioButton interval2;
        private RadioButton interval1;
        private Button btnCancel;
        private GroupBox groupBoxSounds;
        private RadioButton rbt_Ring2;
        private RadioButton rbt_Ring1;
        private GroupBox groupBoxStatments;
        private TextBox txtStartTxt;
        private RadioButton rbt_Ring_No;
        private Label label1;
        private TextBox txtService;
        private Button btnChack;
        private GroupBox groupBoxSoundText;
        private RadioButton rbt_RingtxtNull;
        private RadioButton rbt_Ringtxt;
        /// <summary>
        /// Used only by ChackUser, to look up a representative and fetch that representative's
        /// service string.
        /// </summary>
        private chatService.Service service = new chatService.Service();
        private LinkLabel linkChangePass;
        private TextBox txtCompanyName;
        private Label label2;
        /// <summary>
        /// Holds "1" or "2" to pick one of two ring resources; any other value, including the empty
        /// string set by rbt_Ring_No, means no ring. It changes as soon as a ring radio button is
        /// clicked, not only on save.
        /// </summary>
        private String ringFile = "1";
        /// <summary>
        /// Set from the file in setParameters and from the form in save; exposed through
        /// ServiseTypeStr.
        /// </summary>
        private String serviseTypeStr;
        /// <summary>
        /// One of 1000, 2000, 3000 or 5000 after a save. A value loaded from the file is kept as
        /// read, even when it matches none of the four radio buttons.
        /// </summary>
        private int interval;
        private Button btn_UploadLogo;
        private TextBox txtPathLogo;
        private OpenFileDialog openFileDialog1;
        private PictureBox picRep;
        private PictureBox picCompany;
        private PictureBox picMore;
        private PictureBox picSound;
        private Panel panel1;
        private GroupBox groupShowActiveOnly;
        private RadioButton radioButtonActiveOnly;
        private RadioButton radioButtonAll;
        private GroupBox groupBoxSoundnewSurfer;
        private RadioButton rbt_RingSurferNull;
        private RadioButton rbt_RingSurfer;
        private GroupBox groupBoxLanguage;
        private RadioButton rbtLang_EN;
        private RadioButton rbtLang_HE;
        /// <summary>
        /// Read at startup and rewritten whole by every WriteXml call in this class.
        /// </summary>
        private String pathXML = Application.StartupPath + "\\chatOptions.xml";
        /// <summary>
        /// Kept in a field so the last test sound has an owner; Play returns without waiting for
        /// the sound to end.
        /// </summary>
        private SoundPlayer ring;
        /// <summary>
        /// Replaced by a new object whenever createDS runs, so a DataSet returned earlier by
        /// GetDataSet may no longer be the one this form saves.
        /// </summary>
        private DataSet dsOptions = new DataSet();

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public string ServiseTypeStr
        {
            get
            {
                return this.serviseTypeStr;
            }
        }

        /// <summary>
        /// Reads the radio button live, so it reflects an unsaved choice as well as the saved one.
        /// </summary>
        public bool ShowAllSurfers
        {
            get
            {
                return this.radioButtonAll.Checked;
            }
        }

        /// <summary>
        /// Like ShowAllSurfers, this reflects the control's current state, not the value stored in
        /// the file.
        /// </summary>
        public bool RingSurfers
        {
            get
            {
                return this.rbt_RingSurfer.Checked;
            }
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(options));
            this.txtUserNAme = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblUserNAme = new System.Windows.Forms.Label();
            this.txtIdCompany = new System.Windows.Forms.TextBox();
            this.lblPass = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.checkBoxCompany = new System.Windows.Forms.CheckBox();
            this.btnSaveOptions = new System.Windows.Forms.Button();
            this.groupBoxCompany = new System.Windows.Forms.GroupBox();
            this.txtPathLogo = new System.Windows.Forms.TextBox();
            this.btn_UploadLogo = new System.Windows.Forms.Button();
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBoxRep = new System.Windows.Forms.GroupBox();
            this.linkChangePass = new System.Windows.Forms.LinkLabel();
            this.btnChack = new System.Windows.Forms.Button();
            this.txtService = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxRepresentive = new System.Windows.Forms.CheckBox();
            this.groupBoxFast = new System.Windows.Forms.GroupBox();
            this.interval4 = new System.Windows.Forms.RadioButton();
            this.interval3 = new System.Windows.Forms.RadioButton();
            this.interval2 = new System.Windows.Forms.RadioButton();
            this.interval1 = new System.Windows.Forms.RadioButton();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBoxSounds = new System.Windows.Forms.GroupBox();
            this.rbt_Ring_No = new System.Windows.Forms.RadioButton();
            this.rbt_Ring2 = new System.Windows.Forms.RadioButton();
            this.rbt_Ring1 = new System.Windows.Forms.RadioButton();
            this.groupBoxStatments = new System.Windows.Forms.GroupBox();
            this.txtStartTxt = new System.Windows.Forms.TextBox();
            this.groupBoxSoundText = new System.Windows.Forms.GroupBox();
            this.rbt_RingtxtNull = new System.Windows.Forms.RadioButton();
            this.rbt_Ringtxt = new System.Windows.Forms.RadioButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picMore = new System.Windows.Forms.PictureBox();
            this.picRep = new System.Windows.Forms.PictureBox();
            this.picCompany = new System.Windows.Forms.PictureBox();
            this.picSound = new System.Windows.Forms.PictureBox();
            this.groupShowActiveOnly = new System.Windows.Forms.GroupBox();
            this.radioButtonActiveOnly = new System.Windows.Forms.RadioButton();
            this.radioButtonAll = new System.Windows.Forms.RadioButton();
            this.groupBoxSoundnewSurfer = new System.Windows.Forms.GroupBox();
            this.rbt_RingSurferNull = new System.Windows.Forms.RadioButton();
            this.rbt_RingSurfer = new System.Windows.Forms.RadioButton();
            this.groupBoxLanguage = new System.Windows.Forms.GroupBox();
            this.rbtLang_HE = new System.Windows.Forms.RadioButton();
            this.rbtLang_EN = new System.Windows.Forms.RadioButton();
            this.groupBoxCompany.SuspendLayout();
            this.groupBoxRep.SuspendLayout();
            this.groupBoxFast.SuspendLayout();
            this.groupBoxSounds.SuspendLayout();
            this.groupBoxStatments.SuspendLayout();
            this.groupBoxSoundText.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSound)).BeginInit();
            this.groupShowActiveOnly.SuspendLayout();
            this.groupBoxSoundnewSurfer.SuspendLayout();
            this.groupBoxLanguage.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtUserNAme
            // 
            resources.ApplyResources(this.txtUserNAme, "txtUserNAme");
            this.txtUserNAme.Name = "txtUserNAme";
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // lblUserNAme
            // 
            resources.ApplyResources(this.lblUserNAme, "lblUserNAme");
            this.lblUserNAme.Name = "lblUserNAme";
            // 
            // txtIdCompany
            // 
            resources.ApplyResources(this.txtIdCompany, "txtIdCompany");
            this.txtIdCompany.Name = "txtIdCompany";
            // 
            // lblPass
            // 
            resources.ApplyResources(this.lblPass, "lblPass");
            this.lblPass.Name = "lblPass";
            // 
            // lblUser
            // 
            resources.ApplyResources(this.lblUser, "lblUser");
            this.lblUser.Name = "lblUser";
            // 
            // checkBoxCompany
            // 
            resources.ApplyResources(this.checkBoxCompany, "checkBoxCompany");
            this.checkBoxCompany.Name = "checkBoxCompany";
            this.checkBoxCompany.UseVisualStyleBackColor = true;
            this.checkBoxCompany.CheckedChanged += new System.EventHandler(this.checkBoxCompany_CheckedChanged);
            // 
            // btnSaveOptions
            // 
            resources.ApplyResources(this.btnSaveOptions, "btnSaveOptions");
            this.btnSaveOptions.Name = "btnSaveOptions";
            this.btnSaveOptions.UseVisualStyleBackColor = true;
            this.btnSaveOptions.Click += new System.EventHandler(this.btnSaveOptions_Click);
            // 
            // groupBoxCompany
            // 
            this.groupBoxCompany.Controls.Add(this.txtPathLogo);
            this.groupBoxCompany.Controls.Add(this.btn_UploadLogo);
            this.groupBoxCompany.Controls.Add(this.txtCompanyName);
            this.groupBoxCompany.Controls.Add(this.label2);
            this.groupBoxCompany.Controls.Add(this.txtIdCompany);
            this.groupBoxCompany.Controls.Add(this.lblUserNAme);
            this.groupBoxCompany.Controls.Add(this.checkBoxCompany);
            resources.ApplyResources(this.groupBoxCompany, "groupBoxCompany");
            this.groupBoxCompany.Name = "groupBoxCompany";
            this.groupBoxCompany.TabStop = false;
            // 
            // txtPathLogo
            // 
            resources.ApplyResources(this.txtPathLogo, "txtPathLogo");
            this.txtPathLogo.Name = "txtPathLogo";
            // 
            // btn_UploadLogo
            // 
            resources.ApplyResources(this.btn_UploadLogo, "btn_UploadLogo");
            this.btn_UploadLogo.Name = "btn_UploadLogo";
            this.btn_UploadLogo.UseVisualStyleBackColor = true;
            this.btn_UploadLogo.Click += new System.EventHandler(this.btn_UploadLogo_Click);
            // 
            // txtCompanyName
            // 
            resources.ApplyResources(this.txtCompanyName, "txtCompanyName");
            this.txtCompanyName.Name = "txtCompanyName";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // groupBoxRep
            // 
            this.groupBoxRep.Controls.Add(this.linkChangePass);
            this.groupBoxRep.Controls.Add(this.btnChack);
            this.groupBoxRep.Controls.Add(this.txtService);
            this.groupBoxRep.Controls.Add(this.label1);
            this.groupBoxRep.Controls.Add(this.txtPassword);
            this.groupBoxRep.Controls.Add(this.txtUserNAme);
            this.groupBoxRep.Controls.Add(this.lblPass);
            this.groupBoxRep.Controls.Add(this.lblUser);
            this.groupBoxRep.Controls.Add(this.checkBoxRepresentive);
            resources.ApplyResources(this.groupBoxRep, "groupBoxRep");
            this.groupBoxRep.Name = "groupBoxRep";
            this.groupBoxRep.TabStop = false;
            // 
            // linkChangePass
            // 
            resources.ApplyResources(this.linkChangePass, "linkChangePass");
            this.linkChangePass.Name = "linkChangePass";
            this.linkChangePass.TabStop = true;
            this.linkChangePass.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkChangePass_LinkClicked);
            // 
            // btnChack
            // 
            resources.ApplyResources(this.btnChack, "btnChack");
            this.btnChack.Name = "btnChack";
            this.btnChack.UseVisualStyleBackColor = true;
            this.btnChack.Click += new System.EventHandler(this.btnChack_Click);
            // 
            // txtService
            // 
            resources.ApplyResources(this.txtService, "txtService");
            this.txtService.Name = "txtService";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // checkBoxRepresentive
            // 
            resources.ApplyResources(this.checkBoxRepresentive, "checkBoxRepresentive");
            this.checkBoxRepresentive.Name = "checkBoxRepresentive";
            this.checkBoxRepresentive.UseVisualStyleBackColor = true;
            this.checkBoxRepresentive.CheckedChanged += new System.EventHandler(this.checkBoxRepresentive_CheckedChanged);
            // 
            // groupBoxFast
            // 
            this.groupBoxFast.Controls.Add(this.interval4);
            this.groupBoxFast.Controls.Add(this.interval3);
            this.groupBoxFast.Controls.Add(this.interval2);
            this.groupBoxFast.Controls.Add(this.interval1);
            resources.ApplyResources(this.groupBoxFast, "groupBoxFast");
            this.groupBoxFast.Name = "groupBoxFast";
            this.groupBoxFast.TabStop = false;
            // 
            // interval4
            // 
            resources.ApplyResources(this.interval4, "interval4");
            this.interval4.Name = "interval4";
            this.interval4.TabStop = true;
            this.interval4.UseVisualStyleBackColor = true;
            // 
            // interval3
            // 
            resources.ApplyResources(this.interval3, "interval3");
            this.interval3.Name = "interval3";
            this.interval3.TabStop = true;
            this.interval3.UseVisualStyleBackColor = true;
            // 
            // interval2
            // 
            resources.ApplyResources(this.interval2, "interval2");
            this.interval2.Name = "interval2";
            this.interval2.TabStop = true;
            this.interval2.UseVisualStyleBackColor = true;
            // 
            // interval1
            // 
            resources.ApplyResources(this.interval1, "interval1");
            this.interval1.Name = "interval1";
            this.interval1.TabStop = true;
            this.interval1.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupBoxSounds
            // 
            this.groupBoxSounds.Controls.Add(this.rbt_Ring_No);
            this.groupBoxSounds.Controls.Add(this.rbt_Ring2);
            this.groupBoxSounds.Controls.Add(this.rbt_Ring1);
            resources.ApplyResources(this.groupBoxSounds, "groupBoxSounds");
            this.groupBoxSounds.Name = "groupBoxSounds";
            this.groupBoxSounds.TabStop = false;
            // 
            // rbt_Ring_No
            // 
            resources.ApplyResources(this.rbt_Ring_No, "rbt_Ring_No");
            this.rbt_Ring_No.Name = "rbt_Ring_No";
            this.rbt_Ring_No.TabStop = true;
            this.rbt_Ring_No.UseVisualStyleBackColor = true;
            this.rbt_Ring_No.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbt_Ring_No_MouseClick);
            // 
            // rbt_Ring2
            // 
            resources.ApplyResources(this.rbt_Ring2, "rbt_Ring2");
            this.rbt_Ring2.Name = "rbt_Ring2";
            this.rbt_Ring2.TabStop = true;
            this.rbt_Ring2.UseVisualStyleBackColor = true;
            this.rbt_Ring2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbt_Ring2_MouseClick);
            // 
            // rbt_Ring1
            // 
            resources.ApplyResources(this.rbt_Ring1, "rbt_Ring1");
            this.rbt_Ring1.Name = "rbt_Ring1";
            this.rbt_Ring1.TabStop = true;
            this.rbt_Ring1.UseVisualStyleBackColor = true;
            this.rbt_Ring1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbt_Ring1_MouseClick);
            // 
            // groupBoxStatments
            // 
            this.groupBoxStatments.Controls.Add(this.txtStartTxt);
            resources.ApplyResources(this.groupBoxStatments, "groupBoxStatments");
            this.groupBoxStatments.Name = "groupBoxStatments";
            this.groupBoxStatments.TabStop = false;
            // 
            // txtStartTxt
            // 
            resources.ApplyResources(this.txtStartTxt, "txtStartTxt");
            this.txtStartTxt.Name = "txtStartTxt";
            // 
            // groupBoxSoundText
            // 
            this.groupBoxSoundText.Controls.Add(this.rbt_RingtxtNull);
            this.groupBoxSoundText.Controls.Add(this.rbt_Ringtxt);
            resources.ApplyResources(this.groupBoxSoundText, "groupBoxSoundText");
            this.groupBoxSoundText.Name = "groupBoxSoundText";
            this.groupBoxSoundText.TabStop = false;
            // 
            // rbt_RingtxtNull
            // 
            resources.ApplyResources(this.rbt_RingtxtNull, "rbt_RingtxtNull");
            this.rbt_RingtxtNull.Name = "rbt_RingtxtNull";
            this.rbt_RingtxtNull.TabStop = true;
            this.rbt_RingtxtNull.UseVisualStyleBackColor = true;
            // 
            // rbt_Ringtxt
            // 
            resources.ApplyResources(this.rbt_Ringtxt, "rbt_Ringtxt");
            this.rbt_Ringtxt.Name = "rbt_Ringtxt";
            this.rbt_Ringtxt.TabStop = true;
            this.rbt_Ringtxt.UseVisualStyleBackColor = true;
            this.rbt_Ringtxt.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbt_Ringtxt_MouseClick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.panel1.Controls.Add(this.picMore);
            this.panel1.Controls.Add(this.picRep);
            this.panel1.Controls.Add(this.picCompany);
            this.panel1.Controls.Add(this.picSound);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // picMore
            // 
            this.picMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picMore.Image = global::chatProgram2.Properties.Resources.setMore;
            resources.ApplyResources(this.picMore, "picMore");
            this.picMore.Name = "picMore";
            this.picMore.TabStop = false;
            this.picMore.Tag = "הגדרות מתקדמות";
            this.picMore.Click += new System.EventHandler(this.picMore_Click);
            // 
            // picRep
            // 
            this.picRep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picRep.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picRep.Image = global::chatProgram2.Properties.Resources.setRep;
            resources.ApplyResources(this.picRep, "picRep");
            this.picRep.Name = "picRep";
            this.picRep.TabStop = false;
            this.picRep.Tag = "הגדרות נציג";
            this.picRep.Click += new System.EventHandler(this.picRep_Click);
            // 
            // picCompany
            // 
            this.picCompany.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCompany.Image = global::chatProgram2.Properties.Resources.setCompany;
            resources.ApplyResources(this.picCompany, "picCompany");
            this.picCompany.Name = "picCompany";
            this.picCompany.TabStop = false;
            this.picCompany.Tag = "הגדרות חברה";
            this.picCompany.Click += new System.EventHandler(this.picCompany_Click);
            // 
            // picSound
            // 
            this.picSound.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picSound.Image = global::chatProgram2.Properties.Resources.setRing;
            resources.ApplyResources(this.picSound, "picSound");
            this.picSound.Name = "picSound";
            this.picSound.TabStop = false;
            this.picSound.Tag = "הגדרות צלילים";
            this.picSound.Click += new System.EventHandler(this.picSound_Click);
            // 
            // groupShowActiveOnly
            // 
            this.groupShowActiveOnly.Controls.Add(this.radioButtonActiveOnly);
            this.groupShowActiveOnly.Controls.Add(this.radioButtonAll);
            resources.ApplyResources(this.groupShowActiveOnly, "groupShowActiveOnly");
            this.groupShowActiveOnly.Name = "groupShowActiveOnly";
            this.groupShowActiveOnly.TabStop = false;
            // 
            // radioButtonActiveOnly
            // 
            resources.ApplyResources(this.radioButtonActiveOnly, "radioButtonActiveOnly");
            this.radioButtonActiveOnly.Name = "radioButtonActiveOnly";
            this.radioButtonActiveOnly.UseVisualStyleBackColor = true;
            // 
            // radioButtonAll
            // 
            resources.ApplyResources(this.radioButtonAll, "radioButtonAll");
            this.radioButtonAll.Checked = true;
            this.radioButtonAll.Name = "radioButtonAll";
            this.radioButtonAll.TabStop = true;
            this.radioButtonAll.UseVisualStyleBackColor = true;
            // 
            // groupBoxSoundnewSurfer
            // 
            this.groupBoxSoundnewSurfer.Controls.Add(this.rbt_RingSurferNull);
            this.groupBoxSoundnewSurfer.Controls.Add(this.rbt_RingSurfer);
            resources.ApplyResources(this.groupBoxSoundnewSurfer, "groupBoxSoundnewSurfer");
            this.groupBoxSoundnewSurfer.Name = "groupBoxSoundnewSurfer";
            this.groupBoxSoundnewSurfer.TabStop = false;
            // 
            // rbt_RingSurferNull
            // 
            resources.ApplyResources(this.rbt_RingSurferNull, "rbt_RingSurferNull");
            this.rbt_RingSurferNull.Name = "rbt_RingSurferNull";
            this.rbt_RingSurferNull.TabStop = true;
            this.rbt_RingSurferNull.UseVisualStyleBackColor = true;
            // 
            // rbt_RingSurfer
            // 
            resources.ApplyResources(this.rbt_RingSurfer, "rbt_RingSurfer");
            this.rbt_RingSurfer.Name = "rbt_RingSurfer";
            this.rbt_RingSurfer.TabStop = true;
            this.rbt_RingSurfer.UseVisualStyleBackColor = true;
            // 
            // groupBoxLanguage
            // 
            this.groupBoxLanguage.Controls.Add(this.rbtLang_HE);
            this.groupBoxLanguage.Controls.Add(this.rbtLang_EN);
            resources.ApplyResources(this.groupBoxLanguage, "groupBoxLanguage");
            this.groupBoxLanguage.Name = "groupBoxLanguage";
            this.groupBoxLanguage.TabStop = false;
            // 
            // rbtLang_HE
            // 
            resources.ApplyResources(this.rbtLang_HE, "rbtLang_HE");
            this.rbtLang_HE.Name = "rbtLang_HE";
            this.rbtLang_HE.TabStop = true;
            this.rbtLang_HE.UseVisualStyleBackColor = true;
            this.rbtLang_HE.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbtLang_HE_MouseClick);
            // 
            // rbtLang_EN
            // 
            resources.ApplyResources(this.rbtLang_EN, "rbtLang_EN");
            this.rbtLang_EN.Name = "rbtLang_EN";
            this.rbtLang_EN.TabStop = true;
            this.rbtLang_EN.UseVisualStyleBackColor = true;
            this.rbtLang_EN.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbtLang_EN_MouseClick);
            // 
            // options
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Controls.Add(this.groupBoxFast);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBoxStatments);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSaveOptions);
            this.Controls.Add(this.groupBoxSounds);
            this.Controls.Add(this.groupBoxSoundText);
            this.Controls.Add(this.groupBoxSoundnewSurfer);
            this.Controls.Add(this.groupBoxLanguage);
            this.Controls.Add(this.groupShowActiveOnly);
            this.Controls.Add(this.groupBoxCompany);
            this.Controls.Add(this.groupBoxRep);
            this.Name = "options";
            this.groupBoxCompany.ResumeLayout(false);
            this.groupBoxCompany.PerformLayout();
            this.groupBoxRep.ResumeLayout(false);
            this.groupBoxRep.PerformLayout();
            this.groupBoxFast.ResumeLayout(false);
            this.groupBoxFast.PerformLayout();
            this.groupBoxSounds.ResumeLayout(false);
            this.groupBoxSounds.PerformLayout();
            this.groupBoxStatments.ResumeLayout(false);
            this.groupBoxStatments.PerformLayout();
            this.groupBoxSoundText.ResumeLayout(false);
            this.groupBoxSoundText.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSound)).EndInit();
            this.groupShowActiveOnly.ResumeLayout(false);
            this.groupShowActiveOnly.PerformLayout();
            this.groupBoxSoundnewSurfer.ResumeLayout(false);
            this.groupBoxSoundnewSurfer.PerformLayout();
            this.groupBoxLanguage.ResumeLayout(false);
            this.groupBoxLanguage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Loads the file only when dsOptions has no tables yet; any read failure falls back to the
        /// default tables from createDS. Because the constructor always fills dsOptions, this
        /// normally returns the already loaded set.
        /// </summary>
        public DataSet GetDataSet()
        {
            if (dsOptions.Tables.Count < 1)
            {
                try
                {
                    dsOptions.ReadXml(pathXML);
                }
                catch
                {
                    this.createDS();
                }
            }
            return dsOptions;
        }

        public options()
        {
            // Controls must exist before setParameters writes into them, so this call comes first.
            this.InitializeComponent();
            try
            {
                // ReadXml picks up the schema that the writes in this class embed, so columns come
                // back typed and the (bool) casts in setParameters work.
                dsOptions.ReadXml(pathXML);
                setParameters();
            }
            catch
            {
                // A missing or unreadable file ends up here: the default set is built and saved,
                // and the controls are filled from its default row.
                createDS();
                setParameters();
            }
        }

        /// <summary>
        /// Copies row 0 of "options" and row 0 of "language" into the controls. Any failure, such
        /// as a missing column or a null boolean, shows the version message and rebuilds the
        /// defaults. Controls filled before the failure keep those values; the rest keep their
        /// designer state and are not refilled.
        /// </summary>
        private void setParameters()
        {
            try
            {

                DataTable opt = dsOptions.Tables["options"];
                this.txtIdCompany.Text = opt.Rows[0]["id_Company"].ToString();
                String rep = opt.Rows[0]["name_Representive"].ToString();
                String pass = opt.Rows[0]["pass_Representive"].ToString();
                String servType = opt.Rows[0]["serviceType"].ToString();
                this.serviseTypeStr = servType;
                // A representative is only restored when both name and password are stored.
                // Setting Checked to true fires checkBoxRepresentive_CheckedChanged, which
                // disables both text boxes. This is why the texts are filled before the box is
                // checked; otherwise the handler would see empty fields and uncheck it again.
                if (rep != "" && pass != "")
                {
                    this.txtUserNAme.Text = rep;
                    this.txtPassword.Text = pass;
                    this.txtService.Text = servType;
                    this.checkBoxRepresentive.Checked = true;
                }
                else
                {
                    // The box starts unchecked, so this line normally raises no event.
                    this.checkBoxRepresentive.Checked = false;
                }
                this.txtCompanyName.Text = opt.Rows[0]["Company_Name"].ToString();
                this.txtPathLogo.Text = opt.Rows[0]["logo_Path"].ToString();
                // int.Parse throws on an empty or non-numeric value, which sends control to the
                // catch below.
                this.interval = int.Parse(opt.Rows[0]["interval"].ToString());
                if (interval == 1000)
                {
                    interval1.Checked = true;
                }
                else if (interval == 2000)
                {
                    interval2.Checked = true;
                }
                else if (interval == 3000)
                {
                    interval3.Checked = true;
                }
                else if (interval == 5000)
                {
                    interval4.Checked = true;
                }
                // For example, "2" selects rbt_Ring2, while "" or "3" both select rbt_Ring_No.
                this.ringFile = opt.Rows[0]["ringFile"].ToString();
                if (ringFile == "1")
                {
                    this.rbt_Ring1.Checked = true;
                }
                else if (ringFile == "2")
                {
                    this.rbt_Ring2.Checked = true;
                }
                else
                {
                    this.rbt_Ring_No.Checked = true;
                }
                if ((bool)opt.Rows[0]["ringTxt"])
                {
                    this.rbt_Ringtxt.Checked = true;
                }
                else
                {
                    this.rbt_RingtxtNull.Checked = true;
                }
                if ((bool)opt.Rows[0]["allSurfers"])
                {
                    radioButtonAll.Checked = true;
                }
                else
                {
                    this.radioButtonActiveOnly.Checked = true;
                }
                if ((bool)opt.Rows[0]["ringSurfer"])
                {
                    rbt_RingSurfer.Checked = true;
                }
                else
                {
                    rbt_RingSurferNull.Checked = true;
                }

                this.txtStartTxt.Text = opt.Rows[0]["txtStart"].ToString();
                // Only "he" selects Hebrew; "en-us", the column default, or any other text selects
                // English.
                string lang = dsOptions.Tables["language"].Rows[0]["lang"].ToString();
                if (lang == "he")
                    rbtLang_HE.Checked = true;
                else
                    rbtLang_EN.Checked = true;
            }
            catch
            {
                MessageBox.Show("Due to change version you may need to save the settings screen settings", "Update", MessageBoxButtons.OK);
                createDS();
            }
        }

        /// <summary>
        /// Checking the box locks in the name and password. Unchecking it unlocks them and warns
        /// that a change of user applies from the next session.
        /// </summary>
        private void checkBoxRepresentive_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxRepresentive.Checked)
            {
                if (this.txtUserNAme.Text == "" || this.txtPassword.Text == "")
                {
                    MessageBox.Show("Enter value!", "chat", MessageBoxButtons.OK);
                    // Unchecking from inside the handler runs it again through the else branch,
                    // which shows the second message and enables the text boxes.
                    this.checkBoxRepresentive.Checked = false;
                }
                else
                {
                    this.txtUserNAme.Enabled = false;
                    this.txtPassword.Enabled = false;
                }

            }
            else
            {
                MessageBox.Show("!New user settings will apply to the next session", "Change user", MessageBoxButtons.OK);
                txtUserNAme.Enabled = true;
                txtPassword.Enabled = true;
            }
        }

        /// <summary>
        /// The company fields are editable only while this box is checked.
        /// </summary>
        private void checkBoxCompany_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxCompany.Checked)
            {
                txtIdCompany.Enabled = true;
                txtCompanyName.Enabled = true;
            }
            else
            {
                txtIdCompany.Enabled = false;
                txtCompanyName.Enabled = false;
            }
        }

        /// <summary>
        /// Builds a fresh DataSet with the "options", "statments" and "language" tables, and writes
        /// it out. The "options" table gets one row whose values all come from the column defaults:
        /// company id 0, interval 1000, ringFile "1", ringTxt false, ringSurfer false, allSurfers
        /// true, and a greeting for txtStart. The "links" table and the single language row are
        /// then added by the two helper calls, each of which rewrites the file.
        /// </summary>
        public void createDS()
        {

            dsOptions = new DataSet();
            DataTable tblOption = new DataTable("options");
            //company
            DataColumn dc = new DataColumn("id_Company", System.Type.GetType("System.Int32"));
            dc.DefaultValue = 0;
            tblOption.Columns.Add(dc);
            dc = new DataColumn("Company_Name", System.Type.GetType("System.String"));
            dc.DefaultValue = "";
            tblOption.Columns.Add(dc);
            dc = new DataColumn("logo_Path", System.Type.GetType("System.String"));
            dc.DefaultValue = "";
            tblOption.Columns.Add(dc);
            //rep
            dc = new DataColumn("name_Representive", System.Type.GetType("System.String"));
            dc.DefaultValue = "";
            tblOption.Columns.Add(dc);
            dc = new DataColumn("pass_Representive", System.Type.GetType("System.String"));
            dc.DefaultValue = "";
            tblOption.Columns.Add(dc);
            dc = new DataColumn("serviceType", System.Type.GetType("System.String"));
            dc.DefaultValue = "";
            tblOption.Columns.Add(dc);
            //End rep
            dc = new DataColumn("interval", System.Type.GetType("System.Int32"));
            dc.DefaultValue = 1000;
            tblOption.Columns.Add(dc);
            dc = new DataColumn("ringFile", System.Type.GetType("System.String"));
            dc.DefaultValue = "1";
            tblOption.Columns.Add(dc);
            dc = new DataColumn("ringTxt", System.Type.GetType("System.Boolean"));
            dc.DefaultValue = false;
            tblOption.Columns.Add(dc);
            dc = new DataColumn("ringSurfer", System.Type.GetType("System.Boolean"));
            dc.DefaultValue = false;
            tblOption.Columns.Add(dc);
            dc = new DataColumn("txtStart", System.Type.GetType("System.String"));
            dc.DefaultValue = "Hello, How can I help you?";
            tblOption.Columns.Add(dc);
            dc = new DataColumn("allSurfers", System.Type.GetType("System.Boolean"));
            dc.DefaultValue = true;
            tblOption.Columns.Add(dc);

            //create options datatable
            dsOptions.Tables.Add(tblOption);
            // Everything else reads and writes Rows[0], so this single row must exist before any
            // load or save.
            dsOptions.Tables["options"].Rows.Add(dsOptions.Tables["options"].NewRow());
            //create statments datatable
            DataTable tbl_statments = new DataTable("statments");
            dc = new DataColumn("id", System.Type.GetType("System.Int32"));
            // The statments table starts empty; id is filled automatically for rows added later.
            dc.AutoIncrement = true;
            tbl_statments.Columns.Add(dc);
            dc = new DataColumn("statment", System.Type.GetType("System.String"));
            dc.DefaultValue = "";
            tbl_statments.Columns.Add(dc);

            dsOptions.Tables.Add(tbl_statments);
            //create language datatable
            DataTable tbl_lang = new DataTable("language");
            dc = new DataColumn("lang", System.Type.GetType("System.String"));
            dc.DefaultValue = "en-us";
            tbl_lang.Columns.Add(dc);
            dsOptions.Tables.Add(tbl_lang);
            // The file is written with its schema, so the column types and defaults survive the
            // next ReadXml.
            dsOptions.WriteXml(pathXML, XmlWriteMode.WriteSchema);
            this.AddTblURL();
            this.AddLanguageIfNull();

        }

        /// <summary>
        /// Adds an empty "links" table (auto id, text, url) and saves. A DataSet that already has a
        /// "links" table would throw DuplicateNameException, so this is only called on the fresh
        /// set from createDS.
        /// </summary>
        public void AddTblURL()
        {
            DataTable tbl_links = new DataTable("links");
            DataColumn dc = new DataColumn("id", System.Type.GetType("System.Int32"));
            dc.AutoIncrement = true;
            tbl_links.Columns.Add(dc);
            dc = new DataColumn("text", System.Type.GetType("System.String"));
            dc.DefaultValue = "";
            tbl_links.Columns.Add(dc);
            dc = new DataColumn("url", System.Type.GetType("System.String"));
            dc.DefaultValue = "";
            tbl_links.Columns.Add(dc);
            dsOptions.Tables.Add(tbl_links);
            dsOptions.WriteXml(pathXML, XmlWriteMode.WriteSchema);
        }

        public void AddLanguageIfNull()
        {
            DataTable tbl_lang = dsOptions.Tables["language"];
            // The new row takes the column default "en-us". The language table needs a row here
            // because setParameters and save both index Rows[0].
            if (tbl_lang.Rows.Count == 0)
            {
                DataRow row_lang = tbl_lang.NewRow();
                tbl_lang.Rows.Add(row_lang);
                dsOptions.WriteXml(pathXML, XmlWriteMode.WriteSchema);
            }

        }

        /// <summary>
        /// Writes the form back into row 0 and saves the file, then sets DialogResult to OK. An
        /// empty company code stops the save before anything is changed.
        /// </summary>
        private void save(bool retry = true)
        {
            if (txtIdCompany.Text == "")
                MessageBox.Show("Company Code not entered", "chat", MessageBoxButtons.OK);
            else
            {
                try
                {
                    int id = 0;
                    String uName = "";
                    String pName = "";
                    String servType = "";
                    // Non-numeric text throws FormatException and values beyond Int32 throw
                    // OverflowException. Both go to the catch, which shows the message without
                    // rebuilding.
                    id = int.Parse(txtIdCompany.Text);
                    if (this.checkBoxRepresentive.Checked)
                    {
                        // The service is only queried when both fields are filled. If the check
                        // fails, ChackUser overwrites the name field, and the three values below
                        // stay empty, so the stored representative is cleared.
                        if (txtUserNAme.Text != "" && txtPassword.Text != "" && ChackUser())
                        {
                            uName = txtUserNAme.Text;
                            pName = txtPassword.Text;
                            servType = txtService.Text;
                        }
                    }
                    // All columns are written by name, so a file from an older layout that lacks a
                    // column throws here and reaches the rebuild path in the catch.
                    dsOptions.Tables["options"].Rows[0]["name_Representive"] = uName;
                    dsOptions.Tables["options"].Rows[0]["pass_Representive"] = pName;
                    dsOptions.Tables["options"].Rows[0]["serviceType"] = servType;
                    this.serviseTypeStr = servType;
                    dsOptions.Tables["options"].Rows[0]["Company_Name"] = this.txtCompanyName.Text;
                    dsOptions.Tables["options"].Rows[0]["logo_Path"] = txtPathLogo.Text;
                    // This is the fallback when no interval radio button is checked, for example
                    // after loading 4000 from the file.
                    this.interval = 1000;
                    if (this.interval1.Checked)
                    {
                        this.interval = 1000;
                    }
                    else if (this.interval2.Checked)
                    {
                        this.interval = 2000;
                    }
                    else if (this.interval3.Checked)
                    {
                        this.interval = 3000;
                    }
                    else if (this.interval4.Checked)
                    {
                        this.interval = 5000;
                    }
                    if (this.rbt_Ringtxt.Checked)
                    {
                        dsOptions.Tables["options"].Rows[0]["ringTxt"] = true;
                    }
                    else
                    {
                        dsOptions.Tables["options"].Rows[0]["ringTxt"] = false;
                    }
                    if (this.radioButtonAll.Checked)
                    {
                        dsOptions.Tables["options"].Rows[0]["allSurfers"] = true;
                    }
                    else
                    {
                        dsOptions.Tables["options"].Rows[0]["allSurfers"] = false;
                    }
                    if (this.rbt_RingSurfer.Checked)
                    {
                        dsOptions.Tables["options"].Rows[0]["ringSurfer"] = true;
                    }
                    else
                    {
                        dsOptions.Tables["options"].Rows[0]["ringSurfer"] = false;
                    }
                    dsOptions.Tables["options"].Rows[0]["id_Company"] = id;
                    dsOptions.Tables["options"].Rows[0]["interval"] = this.interval;
                    dsOptions.Tables["options"].Rows[0]["ringFile"] = this.ringFile;
                    dsOptions.Tables["options"].Rows[0]["txtStart"] = txtStartTxt.Text;
                    if (this.rbtLang_HE.Checked)
                        dsOptions.Tables["language"].Rows[0]["lang"] = "he";
                    else
                        dsOptions.Tables["language"].Rows[0]["lang"] = "en-us";
                    // AcceptChanges marks the rows unchanged. WriteXml writes the current values
                    // either way.
                    dsOptions.AcceptChanges();
                    dsOptions.WriteXml(pathXML, XmlWriteMode.WriteSchema);
                    // Setting DialogResult on a form shown with ShowDialog closes it and returns
                    // OK to the caller.
                    this.DialogResult = DialogResult.OK;

                }
                catch (Exception ex)
                {
                    // a wrong company code or an unreachable service: say so and keep the saved settings
                    if (!retry || ex is FormatException || ex is OverflowException || ex is System.Net.WebException)
                    {
                        // With retry false, a second failure after the rebuild stops here instead
                        // of looping.
                        MessageBox.Show(ex.Message, "chat", MessageBoxButtons.OK);
                        return;
                    }
                    // Other failures, such as a schema mismatch, rebuild the default tables and
                    // try once more. The controls still hold the user's input, so that input is
                    // what gets written over the defaults. For example, a file without the
                    // ringSurfer column fails on the first pass, and the second pass saves every
                    // control value into the new layout.
                    createDS();
                    save(false);
                }
            }
        }

        private void btnSaveOptions_Click(object sender, EventArgs e)
        {
            save();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written, but ringFile may already hold the value from a clicked ring
            // button.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Returns the field set on load or save, not the current radio selection.
        /// </summary>
        public int getInterval()
        {
            return interval;
        }

        /// <summary>
        /// Maps ringFile to one of two embedded sounds; any other value returns null, and callers
        /// must treat that as no sound.
        /// </summary>
        public UnmanagedMemoryStream getSound()
        {
            if (ringFile == "1")
            {
                return chatProgram2.Properties.Resources.RingIn1;
            }
            else if (ringFile == "2")
            {
                return chatProgram2.Properties.Resources.ringin2;

            }
            return null;
        }

        /// <summary>
        /// Like the other get methods below, this returns the control's current text or state, not
        /// a cached saved value.
        /// </summary>
        public string getTxtStart()
        {
            return this.txtStartTxt.Text;
        }

        public string getCompanyName()
        {
            return this.txtCompanyName.Text;
        }

        public bool RingTxt()
        {
            return rbt_Ringtxt.Checked;
        }

        public string getLogo()
        {
            return txtPathLogo.Text;
        }

        /// <summary>
        /// Plays the given stream immediately as a preview when a sound option is clicked.
        /// </summary>
        private void playTestRing(UnmanagedMemoryStream fileRing)
        {
            ring = new SoundPlayer(fileRing);
            ring.Play();
        }

        private void rbt_Ring_No_MouseClick(object sender, MouseEventArgs e)
        {
            // The empty string is one of the "other" values that getSound turns into null.
            ringFile = "";
        }

        private void rbt_Ring2_MouseClick(object sender, MouseEventArgs e)
        {
            ringFile = "2";
            playTestRing(chatProgram2.Properties.Resources.ringin2);
        }

        private void rbt_Ring1_MouseClick(object sender, MouseEventArgs e)
        {
            ringFile = "1";
            playTestRing(chatProgram2.Properties.Resources.RingIn1);
        }

        private void btnChack_Click(object sender, EventArgs e)
        {
            ChackUser();
        }

        /// <summary>
        /// Asks the service for the representative's id, passing the company code as text. Any id
        /// above zero counts as found, and the service string for it is shown. Zero or below
        /// replaces the name with a notice and clears the password and service fields. Exceptions
        /// from the service are not caught here; inside save, a WebException is reported by the
        /// catch there.
        /// </summary>
        private bool ChackUser()
        {

            int id = service.ChackUserExists(txtIdCompany.Text, txtUserNAme.Text, txtPassword.Text);
            if (id > 0)
            {
                txtService.Text = service.GetServiceString(id);
                return true;
            }
            else
            {
                txtUserNAme.Text = "User not found";
                txtPassword.Text = "";
                txtService.Text = "";
                return false;
            }
        }

        private void rbt_Ringtxt_MouseClick(object sender, MouseEventArgs e)
        {
            playTestRing(chatProgram2.Properties.Resources.ringTxt);
        }

        /// <summary>
        /// TryParse is used so that bad input gives a message instead of an exception. After a
        /// successful password change, the box is unchecked and the password is cleared, so the new
        /// password must be entered and checked before it is saved again.
        /// </summary>
        private void linkChangePass_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            int idCompany;
            if (!int.TryParse(txtIdCompany.Text, out idCompany))
            {
                MessageBox.Show("Company Code not entered", "chat", MessageBoxButtons.OK);
                return;
            }
            chatProgram2.changePass cp = new chatProgram2.changePass(idCompany, txtUserNAme.Text);
            if (cp.ShowDialog() == DialogResult.OK)
            {
                // Unchecking fires checkBoxRepresentive_CheckedChanged, which shows its message
                // and enables the name and password fields.
                checkBoxRepresentive.Checked = false;
                txtPassword.Text = "";
            }
        }

        private void btn_UploadLogo_Click(object sender, EventArgs e)
        {
            // The first entry, which is the default one, covers JPEG, GIF and BMP; PNG files only
            // appear when their own entry is chosen.
            this.openFileDialog1.Filter = "Image Files (JPEG,GIF,BMP)|" + "*.jpg;*.jpeg;*.gif;*.bmp"
                                   + "|JPEG Files(*.jpg;*.jpeg)|*.jpg;*.jpeg"
                                   + "|GIF Files(*.gif)|*.gif"
                                   + "|BMP Files(*.bmp)|*.bmp|PNG Files(*.png)|*.png";
            if (this.openFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            // Only the path is stored; it reaches the file on save and callers get it through
            // getLogo.
            txtPathLogo.Text = this.openFileDialog1.FileName;
        }

        /// <summary>
        /// The four picture boxes work as tabs. Each handler shows its own groups, hides every
        /// other group and draws a border around its own picture. Adding a group box means updating
        /// all four handlers.
        /// </summary>
        private void picRep_Click(object sender, EventArgs e)
        {
            groupBoxRep.Visible = true;
            groupBoxStatments.Visible = true;
            groupBoxCompany.Visible = false;
            groupBoxSounds.Visible = false;
            groupBoxSoundText.Visible = false;
            groupBoxSoundnewSurfer.Visible = false;
            groupBoxFast.Visible = false;
            groupShowActiveOnly.Visible = false;
            groupBoxLanguage.Visible = false;

            picRep.BorderStyle = BorderStyle.FixedSingle;
            picCompany.BorderStyle = BorderStyle.None;
            picSound.BorderStyle = BorderStyle.None;
            picMore.BorderStyle = BorderStyle.None;
        }

        private void picCompany_Click(object sender, EventArgs e)
        {
            groupBoxCompany.Visible = true;
            groupBoxRep.Visible = false;
            groupBoxStatments.Visible = false;
            groupBoxSounds.Visible = false;
            groupBoxSoundText.Visible = false;
            groupBoxSoundnewSurfer.Visible = false;
            groupBoxFast.Visible = false;
            groupShowActiveOnly.Visible = false;
            groupBoxLanguage.Visible = false;

            picRep.BorderStyle = BorderStyle.None;
            picCompany.BorderStyle = BorderStyle.FixedSingle;
            picSound.BorderStyle = BorderStyle.None;
            picMore.BorderStyle = BorderStyle.None;
        }

        private void picSound_Click(object sender, EventArgs e)
        {
            groupBoxSounds.Visible = true;
            groupBoxSoundText.Visible = true;
            groupBoxSoundnewSurfer.Visible = true;
            groupBoxCompany.Visible = false;
            groupBoxRep.Visible = false;
            groupBoxStatments.Visible = false;
            groupBoxFast.Visible = false;
            groupShowActiveOnly.Visible = false;
            groupBoxLanguage.Visible = false;

            picRep.BorderStyle = BorderStyle.None;
            picCompany.BorderStyle = BorderStyle.None;
            picSound.BorderStyle = BorderStyle.FixedSingle;
            picMore.BorderStyle = BorderStyle.None;
        }

        private void picMore_Click(object sender, EventArgs e)
        {
            groupBoxFast.Visible = true;
            groupShowActiveOnly.Visible = true;
            groupBoxLanguage.Visible = true;
            groupBoxRep.Visible = false;
            groupBoxStatments.Visible = false;
            groupBoxSounds.Visible = false;
            groupBoxSoundText.Visible = false;
            groupBoxSoundnewSurfer.Visible = false;
            groupBoxCompany.Visible = false;

            picRep.BorderStyle = BorderStyle.None;
            picCompany.BorderStyle = BorderStyle.None;
            picSound.BorderStyle = BorderStyle.None;
            picMore.BorderStyle = BorderStyle.FixedSingle;
        }

        /// <summary>
        /// Only informs the user; the choice of language is written on save, as "he" or "en-us".
        /// </summary>
        private void rbtLang_HE_MouseClick(object sender, MouseEventArgs e)
        {
            MessageBox.Show(Properties.Resources.ChangeLanguageMassage, Properties.Resources.ChangeLanguage, MessageBoxButtons.OK);
        }

        /// <summary>
        /// Same message as the Hebrew button; the stored value changes only when save runs.
        /// </summary>
        private void rbtLang_EN_MouseClick(object sender, MouseEventArgs e)
        {
            MessageBox.Show(Properties.Resources.ChangeLanguageMassage, Properties.Resources.ChangeLanguage, MessageBoxButtons.OK);
        }

    }
}
