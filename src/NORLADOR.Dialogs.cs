/*
 * Four small modal forms, each built with InitializeComponent and then given its captions through
 * NORLADOR.LoadDialogLanguageString, so their text is looked up when each is constructed.
 * DisplayLanguage changes the static NORLADOR.labelsInFrench as soon as a radio button changes.
 * PrivacyDialog copies the owner's privacySettings into its controls and writes them back only
 * from a valid OK. Forms that accept set DialogResult.OK before Close so the caller can test it;
 * AboutDialog and ManualRegistration never do. Every form has ControlBox off, so its buttons are
 * the designed way out.
 */
#pragma warning disable 114

using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

// This file contains all of the smaller dialogs used in NORLADOR
// None of the dialogs in this file are very large.

namespace NORLADOR
{
    /// <summary>
    /// Lets the user pick English or French labels, kept in the static NORLADOR.labelsInFrench.
    /// </summary>
    public class DisplayLanguage : Form
    {
        private RadioButton _radioButtonEnglish;
        private RadioButton _radioButtonFrench;
        private Button _buttonSave;
        private Button _buttonCancel;

        private NORLADOR parentDialog = null;
        private System.ComponentModel.IContainer components = null;

        public DisplayLanguage(NORLADOR theParent)
        {
            parentDialog = theParent;
            InitializeComponent();
            // Checking a radio button here, after InitializeComponent has wired the handlers, also
            // runs its CheckedChanged handler; the call below loads the captions again either way.
            if (NORLADOR.labelsInFrench)
                _radioButtonFrench.Checked = true;
            else
                _radioButtonEnglish.Checked = true;
            LoadLanguageStrings();
        }

        /// <summary>
        /// Re-reads the form caption and both button texts. The radio button texts stay fixed, one
        /// written in each language, so either choice can be read whatever the current setting.
        /// </summary>
        private void LoadLanguageStrings()
        {
            this.Text = NORLADOR.LoadDialogLanguageString(2438);
            _buttonCancel.Text = NORLADOR.LoadDialogLanguageString(2137);
            _buttonSave.Text = NORLADOR.LoadDialogLanguageString(2136);
        }

        private void _radioButtonEnglish_CheckedChanged(object sender, EventArgs e)
        {
            // The static flag changes at once, before Save; Cancel only closes and does not put
            // the earlier value back.
            NORLADOR.labelsInFrench = false;
            LoadLanguageStrings();
        }

        private void _radioButtonFrench_CheckedChanged(object sender, EventArgs e)
        {
            NORLADOR.labelsInFrench = true;
            LoadLanguageStrings();
        }

        private void _buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Save stores nothing itself; the choice was already stored by the radio handlers, and OK
        /// only reports it to the caller.
        /// </summary>
        private void _buttonSave_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._radioButtonEnglish = new System.Windows.Forms.RadioButton();
            this._radioButtonFrench = new System.Windows.Forms.RadioButton();
            this._buttonSave = new System.Windows.Forms.Button();
            this._buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _radioButtonEnglish
            // 
            this._radioButtonEnglish.AutoSize = true;
            this._radioButtonEnglish.Location = new System.Drawing.Point(87, 37);
            this._radioButtonEnglish.Margin = new System.Windows.Forms.Padding(4);
            this._radioButtonEnglish.Name = "_radioButtonEnglish";
            this._radioButtonEnglish.Size = new System.Drawing.Size(332, 21);
            this._radioButtonEnglish.TabIndex = 0;
            this._radioButtonEnglish.TabStop = true;
            this._radioButtonEnglish.Text = "I want all labels and buttons displayed in English";
            this._radioButtonEnglish.UseVisualStyleBackColor = true;
            this._radioButtonEnglish.CheckedChanged += new System.EventHandler(this._radioButtonEnglish_CheckedChanged);
            // 
            // _radioButtonFrench
            // 
            this._radioButtonFrench.AutoSize = true;
            this._radioButtonFrench.Location = new System.Drawing.Point(87, 69);
            this._radioButtonFrench.Margin = new System.Windows.Forms.Padding(4);
            this._radioButtonFrench.Name = "_radioButtonFrench";
            this._radioButtonFrench.Size = new System.Drawing.Size(376, 21);
            this._radioButtonFrench.TabIndex = 1;
            this._radioButtonFrench.TabStop = true;
            this._radioButtonFrench.Text = "Affichage de tous les boutons et étiquettes en français.";
            this._radioButtonFrench.UseVisualStyleBackColor = true;
            this._radioButtonFrench.CheckedChanged += new System.EventHandler(this._radioButtonFrench_CheckedChanged);
            // 
            // _buttonSave
            // 
            this._buttonSave.Location = new System.Drawing.Point(127, 128);
            this._buttonSave.Margin = new System.Windows.Forms.Padding(4);
            this._buttonSave.Name = "_buttonSave";
            this._buttonSave.Size = new System.Drawing.Size(100, 28);
            this._buttonSave.TabIndex = 16;
            this._buttonSave.Text = "Save";
            this._buttonSave.UseVisualStyleBackColor = true;
            this._buttonSave.Click += new System.EventHandler(this._buttonSave_Click);
            // 
            // _buttonCancel
            // 
            this._buttonCancel.Location = new System.Drawing.Point(321, 128);
            this._buttonCancel.Margin = new System.Windows.Forms.Padding(4);
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.Size = new System.Drawing.Size(100, 28);
            this._buttonCancel.TabIndex = 15;
            this._buttonCancel.Text = "Cancel";
            this._buttonCancel.UseVisualStyleBackColor = true;
            this._buttonCancel.Click += new System.EventHandler(this._buttonCancel_Click);
            // 
            // DisplayLanguage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(563, 180);
            this.ControlBox = false;
            this.Controls.Add(this._buttonSave);
            this.Controls.Add(this._buttonCancel);
            this.Controls.Add(this._radioButtonFrench);
            this.Controls.Add(this._radioButtonEnglish);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DisplayLanguage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DisplayLanguage";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }

    /// <summary>
    /// Edits parentDialog.privacySettings. The values are written back only by OK, and only when
    /// both years are whole numbers above zero; the caller saves them.
    /// </summary>
    public class PrivacyDialog : Form
    {
        private CheckBox _checkBoxSupressLiving;
        private Label _labelBornBefore;
        private TextBox _textBoxBornBefore;
        private Label _labelMarriedBefore;
        private TextBox _textBoxMarriedBefore;
        private CheckBox _checkBoxSupressLDSLiving;
        private CheckBox _checkBoxSupressLDSDeath;
        private Label _labelSupressNotes;
        private TextBox _textBoxSupressNotes;
        private Button _buttonOK;
        private Button _buttonCancel;

        /// <summary>
        /// Owner whose privacySettings are read in the constructor and written by OK; it must not
        /// be null.
        /// </summary>
        private NORLADOR parentDialog = null;
        private System.ComponentModel.IContainer components = null;

        public PrivacyDialog(NORLADOR theParent)
        {
            parentDialog = theParent;
            InitializeComponent();

            this.Text = NORLADOR.LoadDialogLanguageString(2296);
            _checkBoxSupressLiving.Text = NORLADOR.LoadDialogLanguageString(2117);
            _labelBornBefore.Text = NORLADOR.LoadDialogLanguageString(2118);
            _labelMarriedBefore.Text = NORLADOR.LoadDialogLanguageString(2119);
            _checkBoxSupressLDSLiving.Text = NORLADOR.LoadDialogLanguageString(2295);
            _checkBoxSupressLDSDeath.Text = NORLADOR.LoadDialogLanguageString(2294);
            _labelSupressNotes.Text = NORLADOR.LoadDialogLanguageString(12672);
            _buttonOK.Text = NORLADOR.LoadDialogLanguageString(2136);
            _buttonCancel.Text = NORLADOR.LoadDialogLanguageString(2137);

            // Years are shown with ToString, so a stored 1920 appears as "1920"; the notes text is
            // shown as stored.
            _checkBoxSupressLiving.Checked = parentDialog.privacySettings.supressLiving;
            _textBoxBornBefore.Text = parentDialog.privacySettings.bornBeforeYear.ToString();
            _textBoxMarriedBefore.Text = parentDialog.privacySettings.marriedBeforYear.ToString();
            _checkBoxSupressLDSLiving.Checked = parentDialog.privacySettings.supressLDSLiving;
            _checkBoxSupressLDSDeath.Checked = parentDialog.privacySettings.supressLDSDesth;
            _textBoxSupressNotes.Text = parentDialog.privacySettings.supressNotesContaining;
        }

        /// <summary>
        /// Validation runs before any write, so a failed year leaves every privacy setting, check
        /// boxes and notes text included, as it was.
        /// </summary>
        private void _buttonOK_Click(object sender, EventArgs e)
        {
            int bornBeforeYear, marriedBeforYear;

            // A year that is not a whole number above zero keeps the dialog open.
            if (!int.TryParse(_textBoxBornBefore.Text, out bornBeforeYear) || bornBeforeYear < 1)
            {
                // int.TryParse accepts surrounding spaces and a leading sign, so " 1900 " passes
                // as 1900, while "", "0", "-5", "19a0" or a number too large for int fail. This
                // row's label text is passed as the format argument of the message.
                MessageBox.Show(string.Format(NORLADOR.LoadDialogLanguageString(2591), _labelBornBefore.Text));
                return;
            }
            // The born-before year is checked first, so when both are wrong only its message
            // shows. There is no upper limit, so 3000 is accepted.
            if (!int.TryParse(_textBoxMarriedBefore.Text, out marriedBeforYear) || marriedBeforYear < 1)
            {
                MessageBox.Show(string.Format(NORLADOR.LoadDialogLanguageString(2591), _labelMarriedBefore.Text));
                return;
            }

            parentDialog.privacySettings.supressLiving = _checkBoxSupressLiving.Checked;
            parentDialog.privacySettings.bornBeforeYear = bornBeforeYear;
            parentDialog.privacySettings.marriedBeforYear = marriedBeforYear;
            parentDialog.privacySettings.supressLDSLiving = _checkBoxSupressLDSLiving.Checked;
            parentDialog.privacySettings.supressLDSDesth = _checkBoxSupressLDSDeath.Checked;
            // The notes text is stored as typed, empty included.
            parentDialog.privacySettings.supressNotesContaining = _textBoxSupressNotes.Text;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void _buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this._checkBoxSupressLiving = new System.Windows.Forms.CheckBox();
            this._labelBornBefore = new System.Windows.Forms.Label();
            this._textBoxBornBefore = new System.Windows.Forms.TextBox();
            this._labelMarriedBefore = new System.Windows.Forms.Label();
            this._textBoxMarriedBefore = new System.Windows.Forms.TextBox();
            this._checkBoxSupressLDSLiving = new System.Windows.Forms.CheckBox();
            this._checkBoxSupressLDSDeath = new System.Windows.Forms.CheckBox();
            this._labelSupressNotes = new System.Windows.Forms.Label();
            this._textBoxSupressNotes = new System.Windows.Forms.TextBox();
            this._buttonOK = new System.Windows.Forms.Button();
            this._buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _checkBoxSupressLiving
            // 
            this._checkBoxSupressLiving.Location = new System.Drawing.Point(20, 16);
            this._checkBoxSupressLiving.Name = "_checkBoxSupressLiving";
            this._checkBoxSupressLiving.Size = new System.Drawing.Size(520, 24);
            this._checkBoxSupressLiving.TabIndex = 0;
            this._checkBoxSupressLiving.UseVisualStyleBackColor = true;
            // 
            // _labelBornBefore
            // 
            this._labelBornBefore.Location = new System.Drawing.Point(40, 50);
            this._labelBornBefore.Name = "_labelBornBefore";
            this._labelBornBefore.Size = new System.Drawing.Size(200, 20);
            this._labelBornBefore.TabIndex = 1;
            // 
            // _textBoxBornBefore
            // 
            this._textBoxBornBefore.Location = new System.Drawing.Point(250, 47);
            this._textBoxBornBefore.Name = "_textBoxBornBefore";
            this._textBoxBornBefore.Size = new System.Drawing.Size(80, 22);
            this._textBoxBornBefore.TabIndex = 2;
            // 
            // _labelMarriedBefore
            // 
            this._labelMarriedBefore.Location = new System.Drawing.Point(40, 82);
            this._labelMarriedBefore.Name = "_labelMarriedBefore";
            this._labelMarriedBefore.Size = new System.Drawing.Size(200, 20);
            this._labelMarriedBefore.TabIndex = 3;
            // 
            // _textBoxMarriedBefore
            // 
            this._textBoxMarriedBefore.Location = new System.Drawing.Point(250, 79);
            this._textBoxMarriedBefore.Name = "_textBoxMarriedBefore";
            this._textBoxMarriedBefore.Size = new System.Drawing.Size(80, 22);
            this._textBoxMarriedBefore.TabIndex = 4;
            // 
            // _checkBoxSupressLDSLiving
            // 
            this._checkBoxSupressLDSLiving.Location = new System.Drawing.Point(20, 116);
            this._checkBoxSupressLDSLiving.Name = "_checkBoxSupressLDSLiving";
            this._checkBoxSupressLDSLiving.Size = new System.Drawing.Size(520, 24);
            this._checkBoxSupressLDSLiving.TabIndex = 5;
            this._checkBoxSupressLDSLiving.UseVisualStyleBackColor = true;
            // 
            // _checkBoxSupressLDSDeath
            // 
            this._checkBoxSupressLDSDeath.Location = new System.Drawing.Point(20, 146);
            this._checkBoxSupressLDSDeath.Name = "_checkBoxSupressLDSDeath";
            this._checkBoxSupressLDSDeath.Size = new System.Drawing.Size(520, 24);
            this._checkBoxSupressLDSDeath.TabIndex = 6;
            this._checkBoxSupressLDSDeath.UseVisualStyleBackColor = true;
            // 
            // _labelSupressNotes
            // 
            this._labelSupressNotes.Location = new System.Drawing.Point(20, 184);
            this._labelSupressNotes.Name = "_labelSupressNotes";
            this._labelSupressNotes.Size = new System.Drawing.Size(220, 20);
            this._labelSupressNotes.TabIndex = 7;
            // 
            // _textBoxSupressNotes
            // 
            this._textBoxSupressNotes.Location = new System.Drawing.Point(250, 181);
            this._textBoxSupressNotes.Name = "_textBoxSupressNotes";
            this._textBoxSupressNotes.Size = new System.Drawing.Size(290, 22);
            this._textBoxSupressNotes.TabIndex = 8;
            // 
            // _buttonOK
            // 
            this._buttonOK.Location = new System.Drawing.Point(140, 226);
            this._buttonOK.Name = "_buttonOK";
            this._buttonOK.Size = new System.Drawing.Size(100, 28);
            this._buttonOK.TabIndex = 9;
            this._buttonOK.UseVisualStyleBackColor = true;
            this._buttonOK.Click += new System.EventHandler(this._buttonOK_Click);
            // 
            // _buttonCancel
            // 
            this._buttonCancel.Location = new System.Drawing.Point(320, 226);
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.Size = new System.Drawing.Size(100, 28);
            this._buttonCancel.TabIndex = 10;
            this._buttonCancel.UseVisualStyleBackColor = true;
            this._buttonCancel.Click += new System.EventHandler(this._buttonCancel_Click);
            // 
            // PrivacyDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 300);
            this.ControlBox = false;
            this.Controls.Add(this._checkBoxSupressLiving);
            this.Controls.Add(this._labelBornBefore);
            this.Controls.Add(this._textBoxBornBefore);
            this.Controls.Add(this._labelMarriedBefore);
            this.Controls.Add(this._textBoxMarriedBefore);
            this.Controls.Add(this._checkBoxSupressLDSLiving);
            this.Controls.Add(this._checkBoxSupressLDSDeath);
            this.Controls.Add(this._labelSupressNotes);
            this.Controls.Add(this._textBoxSupressNotes);
            this.Controls.Add(this._buttonOK);
            this.Controls.Add(this._buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "PrivacyDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }

    /// <summary>
    /// Shows the program's name, version, copyright and how to reach its maker, the same way
    /// HowToRegister shows them.
    /// </summary>
    public class AboutDialog : Form
    {
        private Label _labelVersion;
        private Label _labelCopyright;
        private Label _labelEmail;
        private Label _labelEmailData;
        private Label _labelWebsite;
        private Label _labelWebsiteData;
        private Button _buttonClose;

        private System.ComponentModel.IContainer components = null;

        public AboutDialog(NORLADOR theParent)
        {
            InitializeComponent();

            this.Text = NORLADOR.LoadDialogLanguageString(2143);
            // The program name and version string are passed as the two format arguments of the
            // loaded string.
            _labelVersion.Text = string.Format(NORLADOR.LoadDialogLanguageString(2147), "NORLADOR", "4.39");
            // The year comes from the local clock each time the form is built.
            _labelCopyright.Text = string.Format(NORLADOR.LoadDialogLanguageString(2148), DateTime.Now.Year, "Jordan Fairweather");
            _labelEmail.Text = NORLADOR.LoadDialogLanguageString(2144);
            _labelEmailData.Text = string.Format("{0}@{1}", "supporthelp", "genealogy-site.example");
            _labelWebsite.Text = NORLADOR.LoadDialogLanguageString(2145);
            _labelWebsiteData.Text = "http://www.genealogy-site.example";
            _buttonClose.Text = NORLADOR.LoadDialogLanguageString(2126);
        }

        /// <summary>
        /// Closes without setting DialogResult, so the caller never sees OK from this form.
        /// </summary>
        private void _buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this._labelVersion = new System.Windows.Forms.Label();
            this._labelCopyright = new System.Windows.Forms.Label();
            this._labelEmail = new System.Windows.Forms.Label();
            this._labelEmailData = new System.Windows.Forms.Label();
            this._labelWebsite = new System.Windows.Forms.Label();
            this._labelWebsiteData = new System.Windows.Forms.Label();
            this._buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _labelVersion
            // 
            this._labelVersion.Location = new System.Drawing.Point(20, 20);
            this._labelVersion.Name = "_labelVersion";
            this._labelVersion.Size = new System.Drawing.Size(400, 20);
            this._labelVersion.TabIndex = 0;
            // 
            // _labelCopyright
            // 
            this._labelCopyright.Location = new System.Drawing.Point(20, 48);
            this._labelCopyright.Name = "_labelCopyright";
            this._labelCopyright.Size = new System.Drawing.Size(400, 20);
            this._labelCopyright.TabIndex = 1;
            // 
            // _labelEmail
            // 
            this._labelEmail.Location = new System.Drawing.Point(20, 84);
            this._labelEmail.Name = "_labelEmail";
            this._labelEmail.Size = new System.Drawing.Size(100, 20);
            this._labelEmail.TabIndex = 2;
            // 
            // _labelEmailData
            // 
            this._labelEmailData.Location = new System.Drawing.Point(130, 84);
            this._labelEmailData.Name = "_labelEmailData";
            this._labelEmailData.Size = new System.Drawing.Size(290, 20);
            this._labelEmailData.TabIndex = 3;
            // 
            // _labelWebsite
            // 
            this._labelWebsite.Location = new System.Drawing.Point(20, 112);
            this._labelWebsite.Name = "_labelWebsite";
            this._labelWebsite.Size = new System.Drawing.Size(100, 20);
            this._labelWebsite.TabIndex = 4;
            // 
            // _labelWebsiteData
            // 
            this._labelWebsiteData.Location = new System.Drawing.Point(130, 112);
            this._labelWebsiteData.Name = "_labelWebsiteData";
            this._labelWebsiteData.Size = new System.Drawing.Size(290, 20);
            this._labelWebsiteData.TabIndex = 5;
            // 
            // _buttonClose
            // 
            this._buttonClose.Location = new System.Drawing.Point(170, 150);
            this._buttonClose.Name = "_buttonClose";
            this._buttonClose.Size = new System.Drawing.Size(100, 28);
            this._buttonClose.TabIndex = 6;
            this._buttonClose.UseVisualStyleBackColor = true;
            this._buttonClose.Click += new System.EventHandler(this._buttonClose_Click);
            // 
            // AboutDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 224);
            this.ControlBox = false;
            this.Controls.Add(this._labelVersion);
            this.Controls.Add(this._labelCopyright);
            this.Controls.Add(this._labelEmail);
            this.Controls.Add(this._labelEmailData);
            this.Controls.Add(this._labelWebsite);
            this.Controls.Add(this._labelWebsiteData);
            this.Controls.Add(this._buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "AboutDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }

    /// <summary>
    /// Asks for the password that the program's creator supplies. This program holds no
    /// password, so no entry is accepted and the dialog never answers OK: the copy stays
    /// unregistered.
    /// </summary>
    public class ManualRegistration : Form
    {
        private Label _labelAttempting;
        private Label _labelPassword;
        private TextBox _textBoxPassword;
        private Button _buttonOK;
        private Button _buttonCancel;

        private System.ComponentModel.IContainer components = null;

        public ManualRegistration(NORLADOR theParent)
        {
            InitializeComponent();

            this.Text = NORLADOR.LoadDialogLanguageString(2250);
            _labelAttempting.Text = NORLADOR.LoadDialogLanguageString(2251);
            _labelPassword.Text = NORLADOR.LoadDialogLanguageString(2248);
            _buttonOK.Text = NORLADOR.LoadDialogLanguageString(2136);
            _buttonCancel.Text = NORLADOR.LoadDialogLanguageString(2137);
        }

        /// <summary>
        /// The message reuses the password prompt string as its text and the form caption as its
        /// title. The box is cleared so the next try starts empty, and the form stays open, leaving
        /// Cancel as the way out.
        /// </summary>
        private void _buttonOK_Click(object sender, EventArgs e)
        {
            // No password matches: ask again.
            MessageBox.Show(NORLADOR.LoadDialogLanguageString(2248), this.Text);
            _textBoxPassword.Text = "";
        }

        private void _buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this._labelAttempting = new System.Windows.Forms.Label();
            this._labelPassword = new System.Windows.Forms.Label();
            this._textBoxPassword = new System.Windows.Forms.TextBox();
            this._buttonOK = new System.Windows.Forms.Button();
            this._buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _labelAttempting
            // 
            this._labelAttempting.Location = new System.Drawing.Point(20, 20);
            this._labelAttempting.Name = "_labelAttempting";
            this._labelAttempting.Size = new System.Drawing.Size(420, 20);
            this._labelAttempting.TabIndex = 0;
            // 
            // _labelPassword
            // 
            this._labelPassword.Location = new System.Drawing.Point(20, 50);
            this._labelPassword.Name = "_labelPassword";
            this._labelPassword.Size = new System.Drawing.Size(420, 40);
            this._labelPassword.TabIndex = 1;
            // 
            // _textBoxPassword
            // 
            this._textBoxPassword.Location = new System.Drawing.Point(20, 96);
            this._textBoxPassword.Name = "_textBoxPassword";
            this._textBoxPassword.PasswordChar = '*';
            this._textBoxPassword.Size = new System.Drawing.Size(420, 22);
            this._textBoxPassword.TabIndex = 2;
            // 
            // _buttonOK
            // 
            this._buttonOK.Location = new System.Drawing.Point(110, 136);
            this._buttonOK.Name = "_buttonOK";
            this._buttonOK.Size = new System.Drawing.Size(100, 28);
            this._buttonOK.TabIndex = 3;
            this._buttonOK.UseVisualStyleBackColor = true;
            this._buttonOK.Click += new System.EventHandler(this._buttonOK_Click);
            // 
            // _buttonCancel
            // 
            this._buttonCancel.Location = new System.Drawing.Point(250, 136);
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.Size = new System.Drawing.Size(100, 28);
            this._buttonCancel.TabIndex = 4;
            this._buttonCancel.UseVisualStyleBackColor = true;
            this._buttonCancel.Click += new System.EventHandler(this._buttonCancel_Click);
            // 
            // ManualRegistration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 210);
            this.ControlBox = false;
            this.Controls.Add(this._labelAttempting);
            this.Controls.Add(this._labelPassword);
            this.Controls.Add(this._textBoxPassword);
            this.Controls.Add(this._buttonOK);
            this.Controls.Add(this._buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "ManualRegistration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
