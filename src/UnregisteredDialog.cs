using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace NORLADOR
{
    /// <summary>
    /// Licence and registration prompt shown in English or French. Accept ends it with OK and Not
    /// Accept with Cancel.
    /// </summary>
    public class UnregisteredDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Must be non-null when the clipboard check succeeds or manual registration returns OK,
        /// since RegisterUser is called on it.
        /// </summary>
        private NORLADOR parentDialog = null;

        public UnregisteredDialog(NORLADOR theParentDialog)
        {
            parentDialog = theParentDialog;


            InitializeComponent();
            // Setting Checked raises CheckedChanged, which writes labelsInFrench back with the
            // value just read and fills the captions. So the language is settled before the lookup
            // of string 2252 below.
            if (NORLADOR.labelsInFrench)
                _radioButtonFrench.Checked = true;
            else
                _radioButtonEnglish.Checked = true;

            // A zero size hides the button, but it stays Visible and Enabled, so keyboard access
            // (Tab or Alt+R) can still reach button1_Click.
            buttonManuallyRegister.Width = 0;
            buttonManuallyRegister.Height = 0;
            // Fills every caption even if setting Checked raised no event.
            this.ChangeLanguage();

            
            // The hidden box starts empty, so after Paste its Text is just the clipboard text.
            // Without text on the clipboard it stays empty, both searches return -1 and nothing is
            // registered.
            _textBoxClipboard.Paste();
            string contents = _textBoxClipboard.Text;

            // Both phrases must appear somewhere in the text, in either order. IndexOf(string)
            // matches case-sensitively under the current culture.
            int theIndex1 = contents.IndexOf("The current version is");
            int theIndex2 = contents.IndexOf("You are now a registered user");
            if (theIndex1 != -1 && theIndex2 != -1)
            {
                // This runs in the constructor, so the message box appears before this dialog is
                // shown. The message appears only when RegisterUser returns true.
                if (parentDialog.RegisterUser())
                {
                    string resultsString = NORLADOR.LoadDialogLanguageString(2252);
                    System.Windows.Forms.MessageBox.Show(resultsString);
                }
            }

        }

        private void _buttonNotAccept_Click(object sender, EventArgs e)
        {
            // The caller treats Cancel as the licence not being accepted.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void _buttonAccept_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void _buttonWebsite_Click(object sender, EventArgs e)
        {

            NORLADOR.OpenWithDesktop(@"http://www.family-webpages.example");
        }

        /// <summary>
        /// CheckedChanged fires both when a button becomes checked and when it becomes unchecked.
        /// labelsInFrench is static, so the choice carries over to every caller of
        /// LoadDialogLanguageString.
        /// </summary>
        private void _radioButtonEnglish_CheckedChanged(object sender, EventArgs e)
        {
            NORLADOR.labelsInFrench = false;
            this.ChangeLanguage();
        }

        private void _radioButtonFrench_CheckedChanged(object sender, EventArgs e)
        {
            NORLADOR.labelsInFrench = true;
            this.ChangeLanguage();
        }

        /// <summary>
        /// Reloads every caption in the current language. Name "NORLADOR" and version "4.39" are
        /// repeated here, in the mailto subject and in both licence texts; keep them in step.
        /// </summary>
        private void ChangeLanguage()
        {
            
            
            this.Text = NORLADOR.LoadDialogLanguageString(2232);
            _labelPleaseRegister.Text = NORLADOR.LoadDialogLanguageString(2237);
            _buttonRegistrationInfo.Text = NORLADOR.LoadDialogLanguageString(2233);
            _labelLine1.Text = NORLADOR.LoadDialogLanguageString(2238);

            // String 2147 takes {0} as the program name and {1} as the version.
            _labelVersion.Text = String.Format(NORLADOR.LoadDialogLanguageString(2147), "NORLADOR", "4.39");
            // String 2148 takes {0} as the year, read from the clock each time, and {1} as the
            // holder.
            _labelCopyRight.Text = String.Format(NORLADOR.LoadDialogLanguageString(2148),
                System.DateTime.Now.Year, "Jordan Hale");


            // Built from the same two parts as the mailto link below; keep them matching.
            string theEmail = String.Format("{0}@{1}", "supporthelp", "family-webpages.example");
            _labelEmailData1.Text = theEmail;
            _labelWebsite.Text = "http://www.family-webpages.example";

            this._buttonAccept.Text = NORLADOR.LoadDialogLanguageString(2234);
            this._buttonNotAccept.Text = NORLADOR.LoadDialogLanguageString(2235);
            this._buttonWebsite.Text = NORLADOR.LoadDialogLanguageString(2236);

            // Picks the language from the radio buttons, not from labelsInFrench.
            ShowLicenceAgreement();
                                 
        }

        private void _labelEmailData1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // {0}@{1} is the address, {2} the subject query, and {3} the version after a space.
            // The subject therefore ends "... NORLADOR© Version 4.39", passed unencoded to
            // OpenWithDesktop.
            string theCommand = "mailto:{0}@{1}{2} {3}";

            string emailCommand = string.Format(theCommand, "supporthelp",
                "family-webpages.example", "?subject=Using Unregistered copy of NORLADOR© Version", "4.39");
            NORLADOR.OpenWithDesktop(emailCommand);


        }

        private void _labelWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            NORLADOR.OpenWithDesktop("http://www.family-webpages.example");
        }

        /// <summary>
        /// Any state other than English checked yields the French text.
        /// </summary>
        private void ShowLicenceAgreement()
        {
            string theLicenceAgreement = "";
            if (_radioButtonEnglish.Checked)
            {
                // Line breaks are \r\n because a multiline TextBox needs CRLF to start a new line.
                theLicenceAgreement = 
"LICENSE AGREEMENT, please read.\r\n\r\n" + String.Format("{0} Version {1}", "NORLADOR", "4.39") + ":  Software to input a GEDCOM (Genealogy) file and create HTML webpages for Windows® 95, Window® 98, Window® NT, Window® 2000, Window® 2003, Window® XP, Window® Vista, Window® 7. \r\n\r\n" +
"SHAREWARE LICENSE AGREEMENT\r\n\r\n" +
"Carefully read the following conditions concerning the use of the program.  Using the software indicates that you understand these conditions.  If you do not accept or do not understand these conditions, then please destroy the software and any accompanying materials.\r\n\r\n" +
"You may:\r\n\r\n" +
"(a) use the program on a single computer or on a computer network;\r\n" +
"(b) copy the program for back-up purposes;\r\n" +
"(c) freely distribute evaluation copies of the program.\r\n\r\n" +
"You may not:\r\n\r\n" +
"(a) reverse-engineer, decompile, or alter the program;\r\n" +
"(b) lease, rent, or sell the program to others.\r\n" +
"(c) register the SOFTWARE if you have not paid the registration fee.\r\n\r\n" +
"The program is provided \"as is\", without warranty of any kind. The entire risk as to the quality and performance of the program is assumed by you. \r\n\r\n" +
"You may use the software without registering it, but you are asked to please register the software.\r\n\r\n\r\n" + String.Format("{0} Version {1}", "NORLADOR", "4.39") + ":  Software to input a GEDCOM (Genealogy) file and create HTML webpages for Windows® 95, Window® 98, Window® NT. \r\n\r\n" +
"REGISTERED USER LICENSE AGREEMENT\r\n\r\n" +
"Carefully read the following conditions concerning the use of the program.  Using the software indicates that you understand these conditions.  If you do not accept or do not understand these conditions, then please destroy the software and any accompanying materials.\r\n\r\n" +
"You may:\r\n\r\n" +
"(a) use the program on a single computer or on a computer network;\r\n" +
"(b) copy the program for back-up purposes;\r\n" +
"(c) freely distribute evaluation copies of the program.\r\n\r\n" +
"You may not:\r\n\r\n" +
"(a) reverse-engineer, decompile, or alter the program;\r\n" +
"(b) lease, rent, or sell the program to others.\r\n" +
"(c) register the SOFTWARE if you have not paid the registration fee.\r\n\r\n" +
"The program is provided \"as is\", without warranty of any kind. The entire risk as to the quality and performance of the program is assumed by you. \r\n\r\n" +
"You may use the software without registering it, but you are asked to please register the software.\r\n\r\n\r\n" +
"WARRANTY\r\n\r\n" + String.Format("{0}", "Jordan Hale") + " disclaims all implied warranties, including without limitation warranties of merchantability, performance and fitness for a particular purpose. " +

String.Format("{0}", "Jordan Hale") + " will not be liable for any bug, error, omission, defect, deficiency, or nonconformity in the software. As a result, the SOFTWARE is sold \"as is\" and the purchaser assumes the entire risk as to its quality and performance.\r\n\r\n" +
"NORLADOR French Translation: Marc Delorme, Lyon, France.  Mail: marc.delorme@translation.example";
            }

            else
            { 
                theLicenceAgreement =
"ACCORD DE LICENSE A LIRE\r\n\r\n" + String.Format("{0} Version {1}", "NORLADOR", "4.39") + ": Logiciel pour gérer les fichiers GEDCOM et créer des pages web en HTML pour Windows(r) 95, Window(r) 98, Window(r) NT, Window® 2000, Window® 2003, Window® XP, Window® Vista, Window® 7. \r\n\r\n" +
"CONDITIONS\r\n" +
"Lire soigneusement les conditions suivantes concernant l'utilisation de ce programme. Le fait de l'utiliser implique que vous en comprenez  les termes. Si vous n'acceptez pas ou ne comprenez pas ces conditions, veuillez le desinstaller ainsi que  tout le matériel y afférent.\r\n\r\n" +
"Vous pouvez:\r\n\r\n" +
"1. Utiliser le programme sur un ordinateur local ou en réseau.\r\n" +
"2. Le copier pour le sauvegarder.\r\n" +
"3. Distribuer gratuitement des exemplaires d'évaluation .\r\n\r\n" +
"Vous ne pouvez:\r\n\r\n" +
"1. Analyser les principes de conception de ce programme, décompiler, ou en modifier la structure,\r\n" +
"2. Louer ou vendre le programme,\r\n" +
"3. Enregistrer le programme sans en avoir acquitté les frais.\r\n" +
"Le programme est fourni \"en tant que tel\", sans garantie aucune. Vous êtes censé assumer les risques quant à sa qualité et ses performances.\r\n\r\n" +
"Vous avez la possiblité d'utiliser le programme, mais il vous est demandé de vous enregistrer.\r\n\r\n" + String.Format("{0} Version {1}", "NORLADOR", "4.39") + ": Logiciel pour gérer les fichiers GEDCOM et créer des pages web en HTML pour Windows(r) 95, Window(r) 98, Window(r) NT.\r\n\r\n" +
"ACCORD DE LICENSE POUR L'UTILISATEUR ENREGISTRE\r\n" +
"Lire soigneusement les conditions suivantes concernant l'utilisation de ce programme. Le fait de l'utiliser implique que vous en comprenez  les termes. Si vous n'acceptez pas ou ne comprenez pas ces conditions, veuillez le desinstaller ainsi que  tout le matériel y afférent.\r\n\r\n" +
"Vous pouvez:\r\n\r\n" +
"1. Utiliser le programme sur un ordinateur local ou en réseau.\r\n" +
"2. Le copier pour le sauvegarder.\r\n" +
"3. Distribuer gratuitement des exemplaires d'évaluation .\r\n\r\n" +
"Vous ne pouvez:\r\n\r\n" +
"1. Analyser les principes de conception de ce programme, décompiler, ou en modifier la structure,\r\n" +
"2. Louer ou vendre le programme,\r\n" +
"3. Enregistrer le programme sans en avoir acquitté les frais.\r\n" +
"4. Le programme est fourni \"en tant que tel\", sans garantie aucune. Vous êtes censé assumer les risques quant à sa qualité et ses performances.\r\n\r\n" +
"GARANTIE\r\n" +
"L'auteur se refuse à toute garantie implicite ou explicite concernant sa  commercialisation, ses performances et son adaptation visant un but particulier. L'auteur ne se tient pas pour responsable de défauts éventuels, d'erreur, d'omission, de defaut, de déficience ou de non conformité de ce logiciel. Celui-ci est vendu en l'état et l'acheteur assume tous les risques quant à sa qualité et ses performances.\r\n\r\n" +
"Traduction du logiciel NORLADOR en français: Marc Delorme, Lyon, France.  Pour tout renseignement envoyer un mail à marc.delorme@translation.example.";

 }

            _textBoxLicenceAgreement.Text = theLicenceAgreement;


        }

        private void _buttonRegistrationInfo_Click(object sender, EventArgs e)
        {
            // Shown modally; its result is not used.
            HowToRegister theDialog = new HowToRegister(this.parentDialog);
            theDialog.ShowDialog();
        }

        /// <summary>
        /// Wired to buttonManuallyRegister's Click. Runs only when ManualRegistration returns OK,
        /// then ends this dialog with OK as Accept does.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            ManualRegistration theDialog = new ManualRegistration(this.parentDialog);
            if (theDialog.ShowDialog() == DialogResult.OK)
            {
                this.parentDialog.RegisterUser();
                this.Close();
                this.DialogResult = DialogResult.OK;
            }
        }


        private void InitializeComponent()
        {
            this._labelVersion = new System.Windows.Forms.Label();
            this._labelCopyRight = new System.Windows.Forms.Label();
            this._labelWebsite = new System.Windows.Forms.LinkLabel();
            this._labelWebsite1 = new System.Windows.Forms.Label();
            this._labelEmail1 = new System.Windows.Forms.Label();
            this._labelEmailData1 = new System.Windows.Forms.LinkLabel();
            this._radioButtonEnglish = new System.Windows.Forms.RadioButton();
            this._radioButtonFrench = new System.Windows.Forms.RadioButton();
            this._buttonAccept = new System.Windows.Forms.Button();
            this._buttonNotAccept = new System.Windows.Forms.Button();
            this._buttonWebsite = new System.Windows.Forms.Button();
            this._labelPleaseRegister = new System.Windows.Forms.Label();
            this._labelLine1 = new System.Windows.Forms.Label();
            this._buttonRegistrationInfo = new System.Windows.Forms.Button();
            this._textBoxLicenceAgreement = new System.Windows.Forms.TextBox();
            this._textBoxClipboard = new System.Windows.Forms.TextBox();
            this.buttonManuallyRegister = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _labelVersion
            // 
            this._labelVersion.AutoSize = true;
            this._labelVersion.Location = new System.Drawing.Point(131, 36);
            this._labelVersion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelVersion.Name = "_labelVersion";
            this._labelVersion.Size = new System.Drawing.Size(97, 17);
            this._labelVersion.TabIndex = 0;
            this._labelVersion.Text = "Version String";
            // 
            // _labelCopyRight
            // 
            this._labelCopyRight.AutoSize = true;
            this._labelCopyRight.Location = new System.Drawing.Point(131, 63);
            this._labelCopyRight.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelCopyRight.Name = "_labelCopyRight";
            this._labelCopyRight.Size = new System.Drawing.Size(109, 17);
            this._labelCopyRight.TabIndex = 1;
            this._labelCopyRight.Text = "Copyright String";
            // 
            // _labelWebsite
            // 
            this._labelWebsite.AutoSize = true;
            this._labelWebsite.Location = new System.Drawing.Point(568, 252);
            this._labelWebsite.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelWebsite.Name = "_labelWebsite";
            this._labelWebsite.Size = new System.Drawing.Size(127, 17);
            this._labelWebsite.TabIndex = 9;
            this._labelWebsite.TabStop = true;
            this._labelWebsite.Text = "Website goes here";
            this._labelWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._labelWebsite_LinkClicked);
            // 
            // _labelWebsite1
            // 
            this._labelWebsite1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._labelWebsite1.AutoSize = true;
            this._labelWebsite1.Location = new System.Drawing.Point(521, 252);
            this._labelWebsite1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelWebsite1.Name = "_labelWebsite1";
            this._labelWebsite1.Size = new System.Drawing.Size(37, 17);
            this._labelWebsite1.TabIndex = 8;
            this._labelWebsite1.Text = "Web";
            // 
            // _labelEmail1
            // 
            this._labelEmail1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._labelEmail1.AutoSize = true;
            this._labelEmail1.Location = new System.Drawing.Point(209, 252);
            this._labelEmail1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelEmail1.Name = "_labelEmail1";
            this._labelEmail1.Size = new System.Drawing.Size(50, 17);
            this._labelEmail1.TabIndex = 7;
            this._labelEmail1.Text = "Email: ";
            // 
            // _labelEmailData1
            // 
            this._labelEmailData1.AutoSize = true;
            this._labelEmailData1.Location = new System.Drawing.Point(256, 252);
            this._labelEmailData1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelEmailData1.Name = "_labelEmailData1";
            this._labelEmailData1.Size = new System.Drawing.Size(110, 17);
            this._labelEmailData1.TabIndex = 6;
            this._labelEmailData1.TabStop = true;
            this._labelEmailData1.Text = "Email goes here";
            this._labelEmailData1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._labelEmailData1_LinkClicked);
            // 
            // _radioButtonEnglish
            // 
            this._radioButtonEnglish.AutoSize = true;
            this._radioButtonEnglish.Location = new System.Drawing.Point(293, 210);
            this._radioButtonEnglish.Margin = new System.Windows.Forms.Padding(4);
            this._radioButtonEnglish.Name = "_radioButtonEnglish";
            this._radioButtonEnglish.Size = new System.Drawing.Size(75, 21);
            this._radioButtonEnglish.TabIndex = 10;
            this._radioButtonEnglish.TabStop = true;
            this._radioButtonEnglish.Text = "English";
            this._radioButtonEnglish.UseVisualStyleBackColor = true;
            this._radioButtonEnglish.CheckedChanged += new System.EventHandler(this._radioButtonEnglish_CheckedChanged);
            // 
            // _radioButtonFrench
            // 
            this._radioButtonFrench.AutoSize = true;
            this._radioButtonFrench.Location = new System.Drawing.Point(509, 210);
            this._radioButtonFrench.Margin = new System.Windows.Forms.Padding(4);
            this._radioButtonFrench.Name = "_radioButtonFrench";
            this._radioButtonFrench.Size = new System.Drawing.Size(83, 21);
            this._radioButtonFrench.TabIndex = 11;
            this._radioButtonFrench.TabStop = true;
            this._radioButtonFrench.Text = "Français";
            this._radioButtonFrench.UseVisualStyleBackColor = true;
            this._radioButtonFrench.CheckedChanged += new System.EventHandler(this._radioButtonFrench_CheckedChanged);
            // 
            // _buttonAccept
            // 
            this._buttonAccept.Location = new System.Drawing.Point(104, 487);
            this._buttonAccept.Margin = new System.Windows.Forms.Padding(4);
            this._buttonAccept.Name = "_buttonAccept";
            this._buttonAccept.Size = new System.Drawing.Size(100, 28);
            this._buttonAccept.TabIndex = 12;
            this._buttonAccept.Text = "Accept";
            this._buttonAccept.UseVisualStyleBackColor = true;
            this._buttonAccept.Click += new System.EventHandler(this._buttonAccept_Click);
            // 
            // _buttonNotAccept
            // 
            this._buttonNotAccept.Location = new System.Drawing.Point(284, 487);
            this._buttonNotAccept.Margin = new System.Windows.Forms.Padding(4);
            this._buttonNotAccept.Name = "_buttonNotAccept";
            this._buttonNotAccept.Size = new System.Drawing.Size(187, 28);
            this._buttonNotAccept.TabIndex = 13;
            this._buttonNotAccept.Text = "Not Accept";
            this._buttonNotAccept.UseVisualStyleBackColor = true;
            this._buttonNotAccept.Click += new System.EventHandler(this._buttonNotAccept_Click);
            // 
            // _buttonWebsite
            // 
            this._buttonWebsite.Location = new System.Drawing.Point(539, 487);
            this._buttonWebsite.Margin = new System.Windows.Forms.Padding(4);
            this._buttonWebsite.Name = "_buttonWebsite";
            this._buttonWebsite.Size = new System.Drawing.Size(264, 28);
            this._buttonWebsite.TabIndex = 14;
            this._buttonWebsite.Text = "website";
            this._buttonWebsite.UseVisualStyleBackColor = true;
            this._buttonWebsite.Click += new System.EventHandler(this._buttonWebsite_Click);
            // 
            // _labelPleaseRegister
            // 
            this._labelPleaseRegister.AutoSize = true;
            this._labelPleaseRegister.Location = new System.Drawing.Point(745, 36);
            this._labelPleaseRegister.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelPleaseRegister.Name = "_labelPleaseRegister";
            this._labelPleaseRegister.Size = new System.Drawing.Size(81, 17);
            this._labelPleaseRegister.TabIndex = 16;
            this._labelPleaseRegister.Text = "Please Reg";
            // 
            // _labelLine1
            // 
            this._labelLine1.AutoSize = true;
            this._labelLine1.Location = new System.Drawing.Point(35, 106);
            this._labelLine1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelLine1.Name = "_labelLine1";
            this._labelLine1.Size = new System.Drawing.Size(47, 17);
            this._labelLine1.TabIndex = 17;
            this._labelLine1.Text = "Line 1";
            this._labelLine1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _buttonRegistrationInfo
            // 
            this._buttonRegistrationInfo.Location = new System.Drawing.Point(735, 63);
            this._buttonRegistrationInfo.Margin = new System.Windows.Forms.Padding(4);
            this._buttonRegistrationInfo.Name = "_buttonRegistrationInfo";
            this._buttonRegistrationInfo.Size = new System.Drawing.Size(180, 28);
            this._buttonRegistrationInfo.TabIndex = 21;
            this._buttonRegistrationInfo.Text = "button1";
            this._buttonRegistrationInfo.UseVisualStyleBackColor = true;
            this._buttonRegistrationInfo.Click += new System.EventHandler(this._buttonRegistrationInfo_Click);
            // 
            // _textBoxLicenceAgreement
            // 
            this._textBoxLicenceAgreement.Location = new System.Drawing.Point(39, 298);
            this._textBoxLicenceAgreement.Margin = new System.Windows.Forms.Padding(4);
            this._textBoxLicenceAgreement.Multiline = true;
            this._textBoxLicenceAgreement.Name = "_textBoxLicenceAgreement";
            this._textBoxLicenceAgreement.ReadOnly = true;
            this._textBoxLicenceAgreement.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._textBoxLicenceAgreement.Size = new System.Drawing.Size(852, 170);
            this._textBoxLicenceAgreement.TabIndex = 22;
            // 
            // _textBoxClipboard
            // 
            this._textBoxClipboard.Location = new System.Drawing.Point(825, 487);
            this._textBoxClipboard.Margin = new System.Windows.Forms.Padding(4);
            this._textBoxClipboard.Multiline = true;
            this._textBoxClipboard.Name = "_textBoxClipboard";
            this._textBoxClipboard.Size = new System.Drawing.Size(88, 59);
            this._textBoxClipboard.TabIndex = 23;
            this._textBoxClipboard.Visible = false;
            // 
            // buttonManuallyRegister
            // 
            this.buttonManuallyRegister.Location = new System.Drawing.Point(640, 518);
            this.buttonManuallyRegister.Margin = new System.Windows.Forms.Padding(4);
            this.buttonManuallyRegister.Name = "buttonManuallyRegister";
            this.buttonManuallyRegister.Size = new System.Drawing.Size(153, 28);
            this.buttonManuallyRegister.TabIndex = 24;
            this.buttonManuallyRegister.Text = "Manually &Register";
            this.buttonManuallyRegister.UseVisualStyleBackColor = true;
            this.buttonManuallyRegister.Click += new System.EventHandler(this.button1_Click);
            // 
            // UnregisteredDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(943, 574);
            this.Controls.Add(this.buttonManuallyRegister);
            this.Controls.Add(this._textBoxClipboard);
            this.Controls.Add(this._textBoxLicenceAgreement);
            this.Controls.Add(this._buttonRegistrationInfo);
            this.Controls.Add(this._labelLine1);
            this.Controls.Add(this._labelPleaseRegister);
            this.Controls.Add(this._buttonWebsite);
            this.Controls.Add(this._buttonNotAccept);
            this.Controls.Add(this._buttonAccept);
            this.Controls.Add(this._radioButtonFrench);
            this.Controls.Add(this._radioButtonEnglish);
            this.Controls.Add(this._labelWebsite);
            this.Controls.Add(this._labelWebsite1);
            this.Controls.Add(this._labelEmail1);
            this.Controls.Add(this._labelEmailData1);
            this.Controls.Add(this._labelCopyRight);
            this.Controls.Add(this._labelVersion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UnregisteredDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Unregistered";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the controls added to Controls.
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label _labelVersion;
        private System.Windows.Forms.Label _labelCopyRight;
        private System.Windows.Forms.LinkLabel _labelWebsite;
        private System.Windows.Forms.Label _labelWebsite1;
        private System.Windows.Forms.Label _labelEmail1;
        private System.Windows.Forms.LinkLabel _labelEmailData1;
        private System.Windows.Forms.RadioButton _radioButtonEnglish;
        private System.Windows.Forms.RadioButton _radioButtonFrench;
        private System.Windows.Forms.Button _buttonAccept;
        private System.Windows.Forms.Button _buttonNotAccept;
        private System.Windows.Forms.Button _buttonWebsite;
        private System.Windows.Forms.Label _labelPleaseRegister;
        private System.Windows.Forms.Label _labelLine1;
        private System.Windows.Forms.Button _buttonRegistrationInfo;
        private System.Windows.Forms.TextBox _textBoxLicenceAgreement;
        private System.Windows.Forms.TextBox _textBoxClipboard;
        private System.Windows.Forms.Button buttonManuallyRegister;
    }
}
