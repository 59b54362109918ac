/*
 * Dialog that sends the current and a new password to the web service, together with the company
 * id and user name given to its constructor.
 */
using System;
using System.Windows.Forms;

namespace chatProgram2
{
    public class changePass : Form
    {
        private Label lblOldPass;
        private Label lblNewPass;
        private TextBox txtOldPass;
        private TextBox txtNewPass;
        private Button btnOk;
        private Button btnCancel;
        private chatService.Service service = new chatService.Service();
        private int companyId;
        private String userName;

        public changePass(int companyId, String userName)
        {
            this.InitializeComponent();
            this.companyId = companyId;
            this.userName = userName;
        }

        private void InitializeComponent()
        {
            this.lblOldPass = new System.Windows.Forms.Label();
            this.lblNewPass = new System.Windows.Forms.Label();
            this.txtOldPass = new System.Windows.Forms.TextBox();
            this.txtNewPass = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblOldPass
            // 
            this.lblOldPass.Location = new System.Drawing.Point(10, 15);
            this.lblOldPass.Size = new System.Drawing.Size(110, 20);
            this.lblOldPass.Text = "Current password";
            // 
            // lblNewPass
            // 
            this.lblNewPass.Location = new System.Drawing.Point(10, 45);
            this.lblNewPass.Size = new System.Drawing.Size(110, 20);
            this.lblNewPass.Text = "New password";
            // 
            // txtOldPass
            // 
            this.txtOldPass.Location = new System.Drawing.Point(125, 12);
            this.txtOldPass.Size = new System.Drawing.Size(150, 20);
            this.txtOldPass.UseSystemPasswordChar = true;
            // 
            // txtNewPass
            // 
            this.txtNewPass.Location = new System.Drawing.Point(125, 42);
            this.txtNewPass.Size = new System.Drawing.Size(150, 20);
            this.txtNewPass.UseSystemPasswordChar = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(119, 75);
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(200, 75);
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "Cancel";
            // 
            // changePass
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(290, 110);
            this.Controls.Add(this.lblOldPass);
            this.Controls.Add(this.lblNewPass);
            this.Controls.Add(this.txtOldPass);
            this.Controls.Add(this.txtNewPass);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Text = "Change password";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only a true answer closes the dialog with OK; on false a message box appears and the
            // dialog stays open for another try.
            if (service.ChangePassword(companyId, userName, txtOldPass.Text, txtNewPass.Text))
                this.DialogResult = DialogResult.OK;
            else
                MessageBox.Show("The password was not changed", "chat", MessageBoxButtons.OK);
        }
    }
}
