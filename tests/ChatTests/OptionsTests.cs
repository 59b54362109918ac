/*
 * Tests of the options window. Each Fact passes the name of a static step method to Remote, which
 * runs it in a separate process inside a fresh folder with a local server. Remote returns the
 * message boxes that process saw, each as "title: text", and the Fact compares them with the list
 * it expects. The steps drive the form through its private fields by reflection. They type into
 * text boxes, check buttons, click and raise events, and queue answers for modal dialogs. Then
 * they read chatOptions.xml or the form's getters.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Media;
using System.Reflection;
using System.Windows.Forms;
using chatProgram2;
using Xunit;

public class OptionsTests
{
    /// <summary>
    /// Every group box that the section pictures switch between; Shows compares the visible ones in
    /// this order.
    /// </summary>
    static readonly string[] Groups = { "groupBoxRep", "groupBoxStatments", "groupBoxCompany", "groupBoxSounds", "groupBoxSoundText", "groupBoxSoundnewSurfer", "groupBoxFast", "groupShowActiveOnly", "groupBoxLanguage" };

    /// <summary>
    /// Each call makes a new Remote, so every step method starts from a fresh copy of the programs.
    /// A failing step exits with code 1, which makes Run fail with the messages and the exception
    /// as its text.
    /// </summary>
    static string[] Run(string steps)
    {
        using (var remote = new Remote())
            return remote.Run(typeof(OptionsTests), steps);
    }

    // The steps below run in the folder of the programs (see Remote).
    static readonly string SavedFile = Path.Combine(Application.StartupPath, "chatOptions.xml");

    /// <summary>
    /// The file is read anew on each access, so two reads taken before and after an action show
    /// whether that action saved.
    /// </summary>
    static string Saved
    {
        get { return File.ReadAllText(SavedFile); }
    }

    /// <summary>
    /// Show keeps the step in control, where ShowDialog would block. By the time Open returns, the
    /// form has already read or written chatOptions.xml, as WritesDefaults relies on.
    /// </summary>
    static options Open()
    {
        var form = new options();
        form.Show();
        Application.DoEvents();
        return form;
    }

    /// <summary>
    /// A wrong control name makes the field lookup return null and the call throw.
    /// </summary>
    static T Get<T>(Form form, string control)
    {
        return Ui.Get<T>(form, control);
    }

    static void Type(Form form, string textBox, string text)
    {
        Get<TextBox>(form, textBox).Text = text;
    }

    /// <summary>
    /// ButtonBase has no Checked property, so it is looked up on the runtime type, which covers
    /// both RadioButton and CheckBox; this sets the state without a mouse click.
    /// </summary>
    static void Check(Form form, string button)
    {
        var control = Get<ButtonBase>(form, button);
        control.GetType().GetProperty("Checked").SetValue(control, true);
    }

    static bool Checked(Form form, string button)
    {
        var control = Get<ButtonBase>(form, button);
        return (bool)control.GetType().GetProperty("Checked").GetValue(control);
    }

    /// <summary>
    /// The Resources class is internal, so it is reached by reflection; sounds are compared by
    /// stream length, not content.
    /// </summary>
    static long Sound(string name)
    {
        return ((Stream)typeof(options).Assembly.GetType("chatProgram2.Properties.Resources").GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Length;
    }

    /// <summary>
    /// Passes only when the visible groups, taken in Groups order, are exactly the given ones; an
    /// extra or missing section fails.
    /// </summary>
    static void Shows(Form form, params string[] groups)
    {
        Assert.Equal(groups, Groups.Where(group => Get<GroupBox>(form, group).Visible));
    }

    [Fact]
    public void OpenWithoutOptionsWritesTheDefaults()
    {
        // Run returns every message box seen, so Assert.Empty also fails on any unexpected box.
        Assert.Empty(Run(nameof(WritesDefaults)));
    }

    static void WritesDefaults()
    {
        var form = Open();
        var saved = new DataSet();
        saved.ReadXml(SavedFile);
        // The defaults file holds exactly these four tables, in this order.
        Assert.Equal(new[] { "options", "statments", "language", "links" }, saved.Tables.Cast<DataTable>().Select(table => table.TableName));
        Assert.Equal("Hello, How can I help you?", saved.Tables["options"].Rows[0]["txtStart"]);
        Assert.Equal("en-us", saved.Tables["language"].Rows[0]["lang"]);
        // the window shows the defaults and saves them
        Assert.Equal(1000, form.getInterval());
        Assert.True(Checked(form, "rbt_Ring1"));
        Assert.Equal("Hello, How can I help you?", form.getTxtStart());
        // A company code is typed because saving without one is refused, as SavesNothing shows.
        Type(form, "txtIdCompany", "100");
        Get<Button>(form, "btnSaveOptions").PerformClick();
        Assert.Equal(DialogResult.OK, form.DialogResult);
        // The code is saved as the element id_Company.
        Assert.Contains("<id_Company>100</id_Company>", Saved);
    }

    [Fact]
    public void SaveWithoutCompanyCodeSavesNothing()
    {
        // The empty code gives the form's own message, while "abc" gives the text of the integer
        // parsing error under the same title.
        Assert.Equal(new[] { "chat: Company Code not entered", "chat: Input string was not in a correct format." }, Run(nameof(SavesNothing)));
    }

    static void SavesNothing()
    {
        var form = Open();
        // A first valid save makes sure the file exists and gives a baseline to compare against.
        Type(form, "txtIdCompany", "100");
        Get<Button>(form, "btnSaveOptions").PerformClick();
        string before = Saved;
        Type(form, "txtIdCompany", "");
        Get<Button>(form, "btnSaveOptions").PerformClick();
        Type(form, "txtIdCompany", "abc");
        Get<Button>(form, "btnSaveOptions").PerformClick();
        // Neither refused save changed the file.
        Assert.Equal(before, Saved);
    }

    [Fact]
    public void SavedOptionsFillTheWindowAndTheHostsCalls()
    {
        Assert.Empty(Run(nameof(SavesAndReopens)));
    }

    static void SavesAndReopens()
    {
        var form = Open();
        Type(form, "txtIdCompany", "100");
        Type(form, "txtCompanyName", "Acme");
        Type(form, "txtPathLogo", "logo.png");
        Type(form, "txtUserNAme", "dana");
        Type(form, "txtPassword", "1234");
        Check(form, "checkBoxRepresentive");
        Check(form, "interval3");
        // rbt_Ring2 is clicked rather than checked, since ChoosesRings shows that a click is what
        // sets the ring's sound.
        Ui.Click(Get<RadioButton>(form, "rbt_Ring2"));
        Check(form, "rbt_Ringtxt");
        Type(form, "txtStartTxt", "Shalom");
        Check(form, "radioButtonActiveOnly");
        Check(form, "rbt_RingSurfer");
        Check(form, "rbtLang_HE");
        Get<Button>(form, "btnSaveOptions").PerformClick();
        Assert.Equal(DialogResult.OK, form.DialogResult);
        // ServiseTypeStr holds "Sales" right after saving, the same value that btnChack shows for
        // this company, user and password in ChecksRepresentative.
        Assert.Equal("Sales", form.ServiseTypeStr);
        form.Close();

        // A second form in the same process must read everything back from chatOptions.xml.
        options again = Open();
        Assert.Equal("100", Get<TextBox>(again, "txtIdCompany").Text);
        Assert.Equal("dana", Get<TextBox>(again, "txtUserNAme").Text);
        Assert.True(Checked(again, "checkBoxRepresentive"));
        Assert.True(Checked(again, "interval3"));
        Assert.True(Checked(again, "rbt_Ring2"));
        Assert.True(Checked(again, "rbtLang_HE"));
        // Checking interval3 yields 3000, against the default of 1000 that WritesDefaults sees.
        Assert.Equal(3000, again.getInterval());
        Assert.Equal(Sound("ringin2"), again.getSound().Length);
        Assert.Equal("Shalom", again.getTxtStart());
        Assert.Equal("Acme", again.getCompanyName());
        Assert.Equal("logo.png", again.getLogo());
        Assert.True(again.RingTxt());
        // radioButtonActiveOnly makes ShowAllSurfers false, and rbt_RingSurfer makes RingSurfers
        // true.
        Assert.False(again.ShowAllSurfers);
        Assert.True(again.RingSurfers);
        Assert.Equal("Sales", again.ServiseTypeStr);
        // rbtLang_HE is saved as "he" in the language table, where the default is "en-us".
        Assert.Equal("he", again.GetDataSet().Tables["language"].Rows[0]["lang"]);
    }

    [Fact]
    public void CancelClosesWithoutSaving()
    {
        Assert.Empty(Run(nameof(Cancels)));
    }

    static void Cancels()
    {
        var form = Open();
        // The baseline is the defaults file written when the form opened.
        string before = Saved;
        Type(form, "txtIdCompany", "100");
        Get<Button>(form, "btnCancel").PerformClick();
        Assert.Equal(DialogResult.Cancel, form.DialogResult);
        // The form ends disposed even though it was shown modelessly, so the cancel handling
        // closes it itself.
        Assert.True(form.IsDisposed);
        Assert.Equal(before, Saved);
    }

    [Fact]
    public void CheckRepresentativeFillsServiceOrSaysNotFound()
    {
        Assert.Empty(Run(nameof(ChecksRepresentative)));
    }

    static void ChecksRepresentative()
    {
        var form = Open();
        Type(form, "txtIdCompany", "100");
        Type(form, "txtUserNAme", "dana");
        Type(form, "txtPassword", "1234");
        // btnChack asks the server about this company, user and password and writes the service
        // type into txtService.
        Get<Button>(form, "btnChack").PerformClick();
        Assert.Equal("Sales", Get<TextBox>(form, "txtService").Text);
        // With company 200 the server does not know the user, so no box appears. The user name box
        // shows "User not found", and the password and service boxes are cleared.
        Type(form, "txtIdCompany", "200");
        Get<Button>(form, "btnChack").PerformClick();
        Assert.Equal("User not found", Get<TextBox>(form, "txtUserNAme").Text);
        Assert.Equal("", Get<TextBox>(form, "txtPassword").Text);
        Assert.Equal("", Get<TextBox>(form, "txtService").Text);
    }

    [Fact]
    public void ChangePasswordThroughTheServer()
    {
        // The three boxes come in this order. The first is from clicking the link with no company
        // code. The second is from the refused change with a wrong current password, and the third
        // from the accepted change.
        Assert.Equal(new[] { "chat: Company Code not entered", "chat: The password was not changed", "Change user: !New user settings will apply to the next session" }, Run(nameof(ChangesPassword)));
    }

    static void ChangesPassword()
    {
        var form = Open();
        Type(form, "txtIdCompany", "");
        Ui.Raise(Get<LinkLabel>(form, "linkChangePass"), "OnLinkClicked", new LinkLabelLinkClickedEventArgs(null));
        Type(form, "txtIdCompany", "100");
        Type(form, "txtUserNAme", "avi");
        Type(form, "txtPassword", "abcd");
        Check(form, "checkBoxRepresentive");
        // Fills both password boxes of a changePass dialog and presses OK; a refused change leaves
        // that dialog open.
        Action<Form, string, string> answer = (dialog, current, next) =>
        {
            Type(dialog, "txtOldPass", current);
            Type(dialog, "txtNewPass", next);
            Get<Button>(dialog, "btnOk").PerformClick();
        };
        // Cancelling the dialog leaves the representative box checked.
        Ui.Answers.Enqueue(dialog => Get<Button>(dialog, "btnCancel").PerformClick());
        Ui.Raise(Get<LinkLabel>(form, "linkChangePass"), "OnLinkClicked", new LinkLabelLinkClickedEventArgs(null));
        Assert.True(Checked(form, "checkBoxRepresentive"));

        // Both answers serve one dialog. After the refused attempt, the Ui timer closes the "not
        // changed" box. The still-open changePass dialog is then on top again and modal, so the
        // next tick dequeues the second answer.
        Ui.Answers.Enqueue(dialog => answer(dialog, "wrong", "efgh"));
        Ui.Answers.Enqueue(dialog => answer(dialog, "abcd", "efgh"));
        Ui.Raise(Get<LinkLabel>(form, "linkChangePass"), "OnLinkClicked", new LinkLabelLinkClickedEventArgs(null));
        // After an accepted change, the representative box is unchecked and the password box is
        // cleared.
        Assert.False(Checked(form, "checkBoxRepresentive"));
        Assert.Equal("", Get<TextBox>(form, "txtPassword").Text);

        // The server now accepts "efgh" for this user, answering "Support", and no longer knows
        // "abcd".
        Type(form, "txtPassword", "efgh");
        Get<Button>(form, "btnChack").PerformClick();
        Assert.Equal("Support", Get<TextBox>(form, "txtService").Text);
        Type(form, "txtPassword", "abcd");
        Get<Button>(form, "btnChack").PerformClick();
        Assert.Equal("User not found", Get<TextBox>(form, "txtUserNAme").Text);
    }

    [Fact]
    public void LogoTakesTheChosenFile()
    {
        Assert.Empty(Run(nameof(ChoosesLogo)));
    }

    static void ChoosesLogo()
    {
        var form = Open();
        // Opens the company section before its upload button is used.
        Ui.Raise(Get<PictureBox>(form, "picCompany"), "OnClick", EventArgs.Empty);
        string logo = Path.Combine(Application.StartupPath, "logo.png");
        // An empty file is enough; only its path is checked.
        File.WriteAllText(logo, "");
        // Answers the open-file dialog through Mono's form fields: owner is the FileDialog behind
        // the form, whose file name box is filled and whose open button is pressed.
        Ui.Answers.Enqueue(dialog =>
        {
            object chooser = dialog.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(chooser)).Text = logo;
            ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(chooser)).PerformClick();
        });
        Get<Button>(form, "btn_UploadLogo").PerformClick();
        // The chosen full path lands in txtPathLogo.
        Assert.Equal(logo, Get<TextBox>(form, "txtPathLogo").Text);
    }

    [Fact]
    public void RingsSetTheSoundAndPlayIt()
    {
        Assert.Empty(Run(nameof(ChoosesRings)));
    }

    static void ChoosesRings()
    {
        var form = Open();
        // Each click sets both the sound that getSound returns and the stream of the form's ring
        // player, compared by length.
        Ui.Click(Get<RadioButton>(form, "rbt_Ring1"));
        Assert.Equal(Sound("RingIn1"), form.getSound().Length);
        Assert.Equal(Sound("RingIn1"), Get<SoundPlayer>(form, "ring").Stream.Length);
        Ui.Click(Get<RadioButton>(form, "rbt_Ring2"));
        Assert.Equal(Sound("ringin2"), form.getSound().Length);
        Assert.Equal(Sound("ringin2"), Get<SoundPlayer>(form, "ring").Stream.Length);
        // rbt_Ring_No leaves getSound null.
        Ui.Click(Get<RadioButton>(form, "rbt_Ring_No"));
        Assert.Null(form.getSound());
        // For rbt_Ringtxt only the player's stream is asserted.
        Ui.Click(Get<RadioButton>(form, "rbt_Ringtxt"));
        Assert.Equal(Sound("ringTxt"), Get<SoundPlayer>(form, "ring").Stream.Length);
    }

    [Fact]
    public void PicturesSwitchSectionsAndLanguageIsSaid()
    {
        Assert.Equal(new[] { "Change language: The new language applies when the program starts again." }, Run(nameof(SwitchesSections)));
    }

    static void SwitchesSections()
    {
        var form = Open();
        // The representative section is shown on opening, with its picture framed.
        Shows(form, "groupBoxRep", "groupBoxStatments");
        Assert.Equal(BorderStyle.FixedSingle, Get<PictureBox>(form, "picRep").BorderStyle);
        Ui.Raise(Get<PictureBox>(form, "picCompany"), "OnClick", EventArgs.Empty);
        Shows(form, "groupBoxCompany");
        Assert.Equal(BorderStyle.FixedSingle, Get<PictureBox>(form, "picCompany").BorderStyle);
        // The company code box stays disabled until checkBoxCompany is checked.
        Assert.False(Get<TextBox>(form, "txtIdCompany").Enabled);
        Check(form, "checkBoxCompany");
        Assert.True(Get<TextBox>(form, "txtIdCompany").Enabled);
        Ui.Raise(Get<PictureBox>(form, "picSound"), "OnClick", EventArgs.Empty);
        Shows(form, "groupBoxSounds", "groupBoxSoundText", "groupBoxSoundnewSurfer");
        Ui.Raise(Get<PictureBox>(form, "picMore"), "OnClick", EventArgs.Empty);
        Shows(form, "groupBoxFast", "groupShowActiveOnly", "groupBoxLanguage");
        // Choosing another section removes the frame from the previous picture.
        Assert.Equal(BorderStyle.None, Get<PictureBox>(form, "picRep").BorderStyle);
        // The one language message the Fact expects follows this choice.
        Ui.Click(Get<RadioButton>(form, "rbtLang_HE"));
        Ui.Raise(Get<PictureBox>(form, "picRep"), "OnClick", EventArgs.Empty);
        Shows(form, "groupBoxRep", "groupBoxStatments");
    }
}
