/*
 * A modal settings form that copies the parent's HTML-output settings into check boxes, radio
 * buttons and path labels, replaces every caption with a localized string, and writes the control
 * states back into the same settings object only when Save is clicked. The parent NORLADOR
 * instance is the shared state: its settings field is read in the constructor and written in the
 * Save and Browse handlers. It is also handed on to the user-info and ancestor dialogs. The
 * background and CSS radio pairs each enable their Browse button and show their path label only
 * while the custom option is checked.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace NORLADOR
{
    /// <summary>
    /// ControlBox is false, so Save and Cancel are the buttons that close the form, and only Save
    /// sets DialogResult to OK.
    /// </summary>
    public class settingsDialog : System.Windows.Forms.Form
    {
        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        // UI and PathNames
        private System.Windows.Forms.Button _buttonBrowseBackground;
        private System.Windows.Forms.Label _labelBackgroundPath;
        private System.Windows.Forms.Button _buttonCancel;
        private System.Windows.Forms.Button _buttonSave;
        private System.Windows.Forms.GroupBox _groupBoxBackground;
        private System.Windows.Forms.Button _buttonUserInfo;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox _checkBoxIncludeCopyright;
        private System.Windows.Forms.CheckBox _checkBoxUserBaptizm;
        private System.Windows.Forms.GroupBox _groupBoxSurnameIndexPages;
        private System.Windows.Forms.CheckBox _checkBoxBirthAndDeathDates;
        private System.Windows.Forms.CheckBox _checkBoxFirstNameIndex;
        private System.Windows.Forms.CheckBox _checkBoxGender;
        private System.Windows.Forms.CheckBox _checkBoxMarkAncestors;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button _buttonSelectIndividual;
        private System.Windows.Forms.CheckBox _checkBoxShowGEDCOMIDs;
        private System.Windows.Forms.GroupBox _groupBoxNameDisplay;
        private System.Windows.Forms.RadioButton _radioButtonFirstName;
        private System.Windows.Forms.RadioButton _radioButtonLastName;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label _labelNameOfCSSFile;
        private System.Windows.Forms.Button _buttonBrowseForCSSFile;
        /// <summary>
        /// Each pair of radio buttons sits in its own group box, so checking one automatically
        /// unchecks the other in the same pair.
        /// </summary>
        private System.Windows.Forms.RadioButton _radioButtonCustomBackground;
        private System.Windows.Forms.RadioButton _radioButtonDefaultBackground;
        private System.Windows.Forms.RadioButton _radioButtonCustomeCSS;
        private System.Windows.Forms.RadioButton _radioButtonDefaultCSS;        
        
        // class data
        private NORLADOR parentDialog;
        

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it is still null here and only the
            // base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Wires the CheckedChanged handlers on the four background and CSS radio buttons, so any
        /// later change to their Checked state, including the constructor's, updates the Browse
        /// buttons and path labels.
        /// </summary>
        private void InitializeComponent()
        {
            this._buttonBrowseBackground = new System.Windows.Forms.Button();
            this._labelBackgroundPath = new System.Windows.Forms.Label();
            this._buttonCancel = new System.Windows.Forms.Button();
            this._buttonSave = new System.Windows.Forms.Button();
            this._groupBoxBackground = new System.Windows.Forms.GroupBox();
            this._radioButtonCustomBackground = new System.Windows.Forms.RadioButton();
            this._radioButtonDefaultBackground = new System.Windows.Forms.RadioButton();
            this._buttonUserInfo = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._checkBoxIncludeCopyright = new System.Windows.Forms.CheckBox();
            this._checkBoxUserBaptizm = new System.Windows.Forms.CheckBox();
            this._groupBoxSurnameIndexPages = new System.Windows.Forms.GroupBox();
            this._checkBoxFirstNameIndex = new System.Windows.Forms.CheckBox();
            this._checkBoxGender = new System.Windows.Forms.CheckBox();
            this._checkBoxBirthAndDeathDates = new System.Windows.Forms.CheckBox();
            this._checkBoxMarkAncestors = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._checkBoxShowGEDCOMIDs = new System.Windows.Forms.CheckBox();
            this._buttonSelectIndividual = new System.Windows.Forms.Button();
            this._groupBoxNameDisplay = new System.Windows.Forms.GroupBox();
            this._radioButtonFirstName = new System.Windows.Forms.RadioButton();
            this._radioButtonLastName = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this._radioButtonCustomeCSS = new System.Windows.Forms.RadioButton();
            this._radioButtonDefaultCSS = new System.Windows.Forms.RadioButton();
            this._labelNameOfCSSFile = new System.Windows.Forms.Label();
            this._buttonBrowseForCSSFile = new System.Windows.Forms.Button();
            this._groupBoxBackground.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this._groupBoxSurnameIndexPages.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this._groupBoxNameDisplay.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // _buttonBrowseBackground
            // 
            this._buttonBrowseBackground.Location = new System.Drawing.Point(293, 49);
            this._buttonBrowseBackground.Margin = new System.Windows.Forms.Padding(4);
            this._buttonBrowseBackground.Name = "_buttonBrowseBackground";
            this._buttonBrowseBackground.Size = new System.Drawing.Size(100, 28);
            this._buttonBrowseBackground.TabIndex = 2;
            this._buttonBrowseBackground.Text = "Browse";
            this._buttonBrowseBackground.UseVisualStyleBackColor = true;
            this._buttonBrowseBackground.Click += new System.EventHandler(this._buttonBrowseBackground_Click);
            // 
            // _labelBackgroundPath
            // 
            this._labelBackgroundPath.Location = new System.Drawing.Point(8, 84);
            this._labelBackgroundPath.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelBackgroundPath.Name = "_labelBackgroundPath";
            this._labelBackgroundPath.Size = new System.Drawing.Size(389, 68);
            this._labelBackgroundPath.TabIndex = 3;
            this._labelBackgroundPath.Text = "Name of Background";
            // 
            // _buttonCancel
            // 
            this._buttonCancel.Location = new System.Drawing.Point(508, 517);
            this._buttonCancel.Margin = new System.Windows.Forms.Padding(4);
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.Size = new System.Drawing.Size(100, 28);
            this._buttonCancel.TabIndex = 4;
            this._buttonCancel.Text = "Cancel";
            this._buttonCancel.UseVisualStyleBackColor = true;
            this._buttonCancel.Click += new System.EventHandler(this._buttonCancel_Click);
            // 
            // _buttonSave
            // 
            this._buttonSave.Location = new System.Drawing.Point(273, 517);
            this._buttonSave.Margin = new System.Windows.Forms.Padding(4);
            this._buttonSave.Name = "_buttonSave";
            this._buttonSave.Size = new System.Drawing.Size(100, 28);
            this._buttonSave.TabIndex = 5;
            this._buttonSave.Text = "Save";
            this._buttonSave.UseVisualStyleBackColor = true;
            this._buttonSave.Click += new System.EventHandler(this._buttonSave_Click);
            // 
            // _groupBoxBackground
            // 
            this._groupBoxBackground.Controls.Add(this._radioButtonCustomBackground);
            this._groupBoxBackground.Controls.Add(this._radioButtonDefaultBackground);
            this._groupBoxBackground.Controls.Add(this._labelBackgroundPath);
            this._groupBoxBackground.Controls.Add(this._buttonBrowseBackground);
            this._groupBoxBackground.Location = new System.Drawing.Point(473, 15);
            this._groupBoxBackground.Margin = new System.Windows.Forms.Padding(4);
            this._groupBoxBackground.Name = "_groupBoxBackground";
            this._groupBoxBackground.Padding = new System.Windows.Forms.Padding(4);
            this._groupBoxBackground.Size = new System.Drawing.Size(401, 164);
            this._groupBoxBackground.TabIndex = 6;
            this._groupBoxBackground.TabStop = false;
            this._groupBoxBackground.Text = "Background";
            // 
            // _radioButtonCustomBackground
            // 
            this._radioButtonCustomBackground.AutoSize = true;
            this._radioButtonCustomBackground.Location = new System.Drawing.Point(15, 56);
            this._radioButtonCustomBackground.Name = "_radioButtonCustomBackground";
            this._radioButtonCustomBackground.Size = new System.Drawing.Size(185, 21);
            this._radioButtonCustomBackground.TabIndex = 5;
            this._radioButtonCustomBackground.TabStop = true;
            this._radioButtonCustomBackground.Text = "Use Custom Background";
            this._radioButtonCustomBackground.UseVisualStyleBackColor = true;
            this._radioButtonCustomBackground.CheckedChanged += new System.EventHandler(this._radioButtonCustomBackground_CheckedChanged);
            // 
            // _radioButtonDefaultBackground
            // 
            this._radioButtonDefaultBackground.AutoSize = true;
            this._radioButtonDefaultBackground.Location = new System.Drawing.Point(15, 28);
            this._radioButtonDefaultBackground.Name = "_radioButtonDefaultBackground";
            this._radioButtonDefaultBackground.Size = new System.Drawing.Size(183, 21);
            this._radioButtonDefaultBackground.TabIndex = 4;
            this._radioButtonDefaultBackground.TabStop = true;
            this._radioButtonDefaultBackground.Text = "Use Default Background";
            this._radioButtonDefaultBackground.UseVisualStyleBackColor = true;
            this._radioButtonDefaultBackground.CheckedChanged += new System.EventHandler(this._radioButtonDefaultBackground_CheckedChanged);
            // 
            // _buttonUserInfo
            // 
            this._buttonUserInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._buttonUserInfo.Location = new System.Drawing.Point(27, 44);
            this._buttonUserInfo.Margin = new System.Windows.Forms.Padding(4);
            this._buttonUserInfo.Name = "_buttonUserInfo";
            this._buttonUserInfo.Size = new System.Drawing.Size(157, 28);
            this._buttonUserInfo.TabIndex = 14;
            this._buttonUserInfo.Text = "User Info";
            this._buttonUserInfo.UseVisualStyleBackColor = true;
            this._buttonUserInfo.Click += new System.EventHandler(this._buttonUserInfo_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this._checkBoxIncludeCopyright);
            this.groupBox2.Controls.Add(this._buttonUserInfo);
            this.groupBox2.Location = new System.Drawing.Point(16, 27);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.Size = new System.Drawing.Size(401, 113);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            // 
            // _checkBoxIncludeCopyright
            // 
            this._checkBoxIncludeCopyright.AutoSize = true;
            this._checkBoxIncludeCopyright.Location = new System.Drawing.Point(27, 16);
            this._checkBoxIncludeCopyright.Margin = new System.Windows.Forms.Padding(4);
            this._checkBoxIncludeCopyright.Name = "_checkBoxIncludeCopyright";
            this._checkBoxIncludeCopyright.Size = new System.Drawing.Size(139, 21);
            this._checkBoxIncludeCopyright.TabIndex = 15;
            this._checkBoxIncludeCopyright.Text = "Include Copyright";
            this._checkBoxIncludeCopyright.UseVisualStyleBackColor = true;
            // 
            // _checkBoxUserBaptizm
            // 
            this._checkBoxUserBaptizm.Location = new System.Drawing.Point(17, 336);
            this._checkBoxUserBaptizm.Margin = new System.Windows.Forms.Padding(4);
            this._checkBoxUserBaptizm.Name = "_checkBoxUserBaptizm";
            this._checkBoxUserBaptizm.Size = new System.Drawing.Size(371, 62);
            this._checkBoxUserBaptizm.TabIndex = 16;
            this._checkBoxUserBaptizm.Text = "Use Baptism";
            this._checkBoxUserBaptizm.UseVisualStyleBackColor = true;
            // 
            // _groupBoxSurnameIndexPages
            // 
            this._groupBoxSurnameIndexPages.Controls.Add(this._checkBoxFirstNameIndex);
            this._groupBoxSurnameIndexPages.Controls.Add(this._checkBoxGender);
            this._groupBoxSurnameIndexPages.Controls.Add(this._checkBoxBirthAndDeathDates);
            this._groupBoxSurnameIndexPages.Location = new System.Drawing.Point(16, 148);
            this._groupBoxSurnameIndexPages.Margin = new System.Windows.Forms.Padding(4);
            this._groupBoxSurnameIndexPages.Name = "_groupBoxSurnameIndexPages";
            this._groupBoxSurnameIndexPages.Padding = new System.Windows.Forms.Padding(4);
            this._groupBoxSurnameIndexPages.Size = new System.Drawing.Size(401, 180);
            this._groupBoxSurnameIndexPages.TabIndex = 17;
            this._groupBoxSurnameIndexPages.TabStop = false;
            this._groupBoxSurnameIndexPages.Text = "Surname Index";
            // 
            // _checkBoxFirstNameIndex
            // 
            this._checkBoxFirstNameIndex.AutoSize = true;
            this._checkBoxFirstNameIndex.Location = new System.Drawing.Point(27, 122);
            this._checkBoxFirstNameIndex.Margin = new System.Windows.Forms.Padding(4);
            this._checkBoxFirstNameIndex.Name = "_checkBoxFirstNameIndex";
            this._checkBoxFirstNameIndex.Size = new System.Drawing.Size(98, 21);
            this._checkBoxFirstNameIndex.TabIndex = 2;
            this._checkBoxFirstNameIndex.Text = "First Name";
            this._checkBoxFirstNameIndex.UseVisualStyleBackColor = true;
            // 
            // _checkBoxGender
            // 
            this._checkBoxGender.AutoSize = true;
            this._checkBoxGender.Location = new System.Drawing.Point(27, 76);
            this._checkBoxGender.Margin = new System.Windows.Forms.Padding(4);
            this._checkBoxGender.Name = "_checkBoxGender";
            this._checkBoxGender.Size = new System.Drawing.Size(78, 21);
            this._checkBoxGender.TabIndex = 1;
            this._checkBoxGender.Text = "Gender";
            this._checkBoxGender.UseVisualStyleBackColor = true;
            // 
            // _checkBoxBirthAndDeathDates
            // 
            this._checkBoxBirthAndDeathDates.AutoSize = true;
            this._checkBoxBirthAndDeathDates.Location = new System.Drawing.Point(27, 37);
            this._checkBoxBirthAndDeathDates.Margin = new System.Windows.Forms.Padding(4);
            this._checkBoxBirthAndDeathDates.Name = "_checkBoxBirthAndDeathDates";
            this._checkBoxBirthAndDeathDates.Size = new System.Drawing.Size(105, 21);
            this._checkBoxBirthAndDeathDates.TabIndex = 0;
            this._checkBoxBirthAndDeathDates.Text = "Brith & Death";
            this._checkBoxBirthAndDeathDates.UseVisualStyleBackColor = true;
            // 
            // _checkBoxMarkAncestors
            // 
            this._checkBoxMarkAncestors.AutoSize = true;
            this._checkBoxMarkAncestors.Location = new System.Drawing.Point(16, 19);
            this._checkBoxMarkAncestors.Margin = new System.Windows.Forms.Padding(4);
            this._checkBoxMarkAncestors.Name = "_checkBoxMarkAncestors";
            this._checkBoxMarkAncestors.Size = new System.Drawing.Size(287, 21);
            this._checkBoxMarkAncestors.TabIndex = 18;
            this._checkBoxMarkAncestors.Text = "Mark all ancestors of a specific individual";
            this._checkBoxMarkAncestors.UseVisualStyleBackColor = true;
            this._checkBoxMarkAncestors.CheckedChanged += new System.EventHandler(this._checkBoxMarkAncestors_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._checkBoxShowGEDCOMIDs);
            this.groupBox1.Controls.Add(this._buttonSelectIndividual);
            this.groupBox1.Controls.Add(this._checkBoxMarkAncestors);
            this.groupBox1.Location = new System.Drawing.Point(461, 366);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(401, 123);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            // 
            // _checkBoxShowGEDCOMIDs
            // 
            this._checkBoxShowGEDCOMIDs.AutoSize = true;
            this._checkBoxShowGEDCOMIDs.Location = new System.Drawing.Point(16, 91);
            this._checkBoxShowGEDCOMIDs.Margin = new System.Windows.Forms.Padding(4);
            this._checkBoxShowGEDCOMIDs.Name = "_checkBoxShowGEDCOMIDs";
            this._checkBoxShowGEDCOMIDs.Size = new System.Drawing.Size(258, 21);
            this._checkBoxShowGEDCOMIDs.TabIndex = 20;
            this._checkBoxShowGEDCOMIDs.Text = "Show GEDCOM IDs on HTML pages";
            this._checkBoxShowGEDCOMIDs.UseVisualStyleBackColor = true;
            this._checkBoxShowGEDCOMIDs.CheckedChanged += new System.EventHandler(this._checkBoxShowGEDCOMIDs_CheckedChanged);
            // 
            // _buttonSelectIndividual
            // 
            this._buttonSelectIndividual.Location = new System.Drawing.Point(68, 48);
            this._buttonSelectIndividual.Margin = new System.Windows.Forms.Padding(4);
            this._buttonSelectIndividual.Name = "_buttonSelectIndividual";
            this._buttonSelectIndividual.Size = new System.Drawing.Size(292, 28);
            this._buttonSelectIndividual.TabIndex = 19;
            this._buttonSelectIndividual.Text = "Select Individual";
            this._buttonSelectIndividual.UseVisualStyleBackColor = true;
            this._buttonSelectIndividual.Click += new System.EventHandler(this._buttonSelectIndividual_Click);
            // 
            // _groupBoxNameDisplay
            // 
            this._groupBoxNameDisplay.Controls.Add(this._radioButtonFirstName);
            this._groupBoxNameDisplay.Controls.Add(this._radioButtonLastName);
            this._groupBoxNameDisplay.Location = new System.Drawing.Point(13, 402);
            this._groupBoxNameDisplay.Margin = new System.Windows.Forms.Padding(4);
            this._groupBoxNameDisplay.Name = "_groupBoxNameDisplay";
            this._groupBoxNameDisplay.Padding = new System.Windows.Forms.Padding(4);
            this._groupBoxNameDisplay.Size = new System.Drawing.Size(397, 107);
            this._groupBoxNameDisplay.TabIndex = 20;
            this._groupBoxNameDisplay.TabStop = false;
            this._groupBoxNameDisplay.Text = "Name Display";
            // 
            // _radioButtonFirstName
            // 
            this._radioButtonFirstName.AutoSize = true;
            this._radioButtonFirstName.Location = new System.Drawing.Point(35, 66);
            this._radioButtonFirstName.Margin = new System.Windows.Forms.Padding(4);
            this._radioButtonFirstName.Name = "_radioButtonFirstName";
            this._radioButtonFirstName.Size = new System.Drawing.Size(169, 21);
            this._radioButtonFirstName.TabIndex = 1;
            this._radioButtonFirstName.TabStop = true;
            this._radioButtonFirstName.Text = "First Name Last Name";
            this._radioButtonFirstName.UseVisualStyleBackColor = true;
            // 
            // _radioButtonLastName
            // 
            this._radioButtonLastName.AutoSize = true;
            this._radioButtonLastName.Location = new System.Drawing.Point(35, 38);
            this._radioButtonLastName.Margin = new System.Windows.Forms.Padding(4);
            this._radioButtonLastName.Name = "_radioButtonLastName";
            this._radioButtonLastName.Size = new System.Drawing.Size(173, 21);
            this._radioButtonLastName.TabIndex = 0;
            this._radioButtonLastName.TabStop = true;
            this._radioButtonLastName.Text = "Last Name, First Name";
            this._radioButtonLastName.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this._radioButtonCustomeCSS);
            this.groupBox3.Controls.Add(this._radioButtonDefaultCSS);
            this.groupBox3.Controls.Add(this._labelNameOfCSSFile);
            this.groupBox3.Controls.Add(this._buttonBrowseForCSSFile);
            this.groupBox3.Location = new System.Drawing.Point(469, 186);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(401, 149);
            this.groupBox3.TabIndex = 22;
            this.groupBox3.TabStop = false;
            // 
            // _radioButtonCustomeCSS
            // 
            this._radioButtonCustomeCSS.AutoSize = true;
            this._radioButtonCustomeCSS.Location = new System.Drawing.Point(8, 48);
            this._radioButtonCustomeCSS.Name = "_radioButtonCustomeCSS";
            this._radioButtonCustomeCSS.Size = new System.Drawing.Size(162, 21);
            this._radioButtonCustomeCSS.TabIndex = 23;
            this._radioButtonCustomeCSS.TabStop = true;
            this._radioButtonCustomeCSS.Text = "Use Custom CSS File";
            this._radioButtonCustomeCSS.UseVisualStyleBackColor = true;
            this._radioButtonCustomeCSS.CheckedChanged += new System.EventHandler(this._radioButtonCustomeCSS_CheckedChanged);
            // 
            // _radioButtonDefaultCSS
            // 
            this._radioButtonDefaultCSS.AutoSize = true;
            this._radioButtonDefaultCSS.Location = new System.Drawing.Point(8, 18);
            this._radioButtonDefaultCSS.Name = "_radioButtonDefaultCSS";
            this._radioButtonDefaultCSS.Size = new System.Drawing.Size(156, 21);
            this._radioButtonDefaultCSS.TabIndex = 22;
            this._radioButtonDefaultCSS.TabStop = true;
            this._radioButtonDefaultCSS.Text = "Use Default Css File";
            this._radioButtonDefaultCSS.UseVisualStyleBackColor = true;
            this._radioButtonDefaultCSS.CheckedChanged += new System.EventHandler(this._radioButtonDefaultCSS_CheckedChanged);
            // 
            // _labelNameOfCSSFile
            // 
            this._labelNameOfCSSFile.Location = new System.Drawing.Point(4, 78);
            this._labelNameOfCSSFile.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelNameOfCSSFile.Name = "_labelNameOfCSSFile";
            this._labelNameOfCSSFile.Size = new System.Drawing.Size(389, 68);
            this._labelNameOfCSSFile.TabIndex = 4;
            this._labelNameOfCSSFile.Text = "Name of CSS File";
            // 
            // _buttonBrowseForCSSFile
            // 
            this._buttonBrowseForCSSFile.Location = new System.Drawing.Point(292, 37);
            this._buttonBrowseForCSSFile.Name = "_buttonBrowseForCSSFile";
            this._buttonBrowseForCSSFile.Size = new System.Drawing.Size(100, 30);
            this._buttonBrowseForCSSFile.TabIndex = 0;
            this._buttonBrowseForCSSFile.Text = "Browse";
            this._buttonBrowseForCSSFile.UseVisualStyleBackColor = true;
            this._buttonBrowseForCSSFile.Click += new System.EventHandler(this._buttonBrowseForCSSFile_Click);
            // 
            // settingsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(891, 572);
            this.ControlBox = false;
            this.Controls.Add(this._groupBoxNameDisplay);
            this.Controls.Add(this._groupBoxSurnameIndexPages);
            this.Controls.Add(this._checkBoxUserBaptizm);
            this.Controls.Add(this._buttonSave);
            this.Controls.Add(this._buttonCancel);
            this.Controls.Add(this._groupBoxBackground);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "settingsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this._groupBoxBackground.ResumeLayout(false);
            this._groupBoxBackground.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this._groupBoxSurnameIndexPages.ResumeLayout(false);
            this._groupBoxSurnameIndexPages.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this._groupBoxNameDisplay.ResumeLayout(false);
            this._groupBoxNameDisplay.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// theParent and its settings are dereferenced immediately, so neither may be null.
        /// </summary>
        public settingsDialog(NORLADOR theParent)
        {
            // Must run first: every control field is null until InitializeComponent creates it.
            InitializeComponent();

            parentDialog = theParent;

            // Setting Checked fires the wired handlers. With useCustomBackground false, the custom
            // button stays unchecked and raises no event. Then the default button becomes checked,
            // its handler reads custom as false, and Browse is disabled and the path label hidden.
            // With it true, the custom handler enables Browse and shows the label.
            _radioButtonCustomBackground.Checked = parentDialog.settings.useCustomBackground;
            _radioButtonCustomeCSS.Checked = parentDialog.settings.useCustomCSSFile;
            _radioButtonDefaultCSS.Checked = !_radioButtonCustomeCSS.Checked;
            _radioButtonDefaultBackground.Checked = !_radioButtonCustomBackground.Checked;

            // The labels also act as storage: Save copies their text back into settings, so
            // whatever the label shows is what gets saved.
            _labelBackgroundPath.Text = parentDialog.settings.customerBackgroundPath;
            _labelNameOfCSSFile.Text = parentDialog.settings.useCustomCSSFileName;

            _checkBoxIncludeCopyright.Checked = parentDialog.settings.includeCopyRight;
            _checkBoxUserBaptizm.Checked = parentDialog.settings.useBaptism;

            _checkBoxGender.Checked = parentDialog.settings.includeGenderOnIndexPages;
            _checkBoxBirthAndDeathDates.Checked = parentDialog.settings.includeBirthAndDeathOnIndexPages;
            _checkBoxFirstNameIndex.Checked = parentDialog.settings.createFirstNameIndex;
            
            //--- NOTE: Dialog language setup
            this.Text =					NORLADOR.LoadDialogLanguageString(2297);

            // These localized strings replace the designer captions. String 2112 is shared by both
            // Browse buttons, and groupBox1, groupBox2 and groupBox3 are given no caption.
            this._buttonCancel.Text =	NORLADOR.LoadDialogLanguageString(2137);
            this._buttonSave.Text =		NORLADOR.LoadDialogLanguageString(2136);
            this._buttonUserInfo.Text = NORLADOR.LoadDialogLanguageString(2182);
            _radioButtonDefaultBackground.Text = NORLADOR.LoadDialogLanguageString(2180);
            _radioButtonCustomBackground.Text = NORLADOR.LoadDialogLanguageString(2178);
            this._buttonBrowseBackground.Text = NORLADOR.LoadDialogLanguageString(2112);
            this._buttonBrowseForCSSFile.Text = NORLADOR.LoadDialogLanguageString(2112);
            _radioButtonCustomeCSS.Text = NORLADOR.LoadDialogLanguageString(2179);
            _radioButtonDefaultCSS.Text = NORLADOR.LoadDialogLanguageString(2187);
            this._checkBoxIncludeCopyright.Text = NORLADOR.LoadDialogLanguageString(2181);
            this._checkBoxUserBaptizm.Text = NORLADOR.LoadDialogLanguageString(2161);
            this._checkBoxFirstNameIndex.Text = NORLADOR.LoadDialogLanguageString(2142);
            this._groupBoxSurnameIndexPages.Text = NORLADOR.LoadDialogLanguageString(12431);
            this._checkBoxGender.Text = NORLADOR.LoadDialogLanguageString(2122);
            this._checkBoxBirthAndDeathDates.Text = NORLADOR.LoadDialogLanguageString(2120);
            this._groupBoxBackground.Text = NORLADOR.LoadDialogLanguageString(12658);
            this._checkBoxMarkAncestors.Text = NORLADOR.LoadDialogLanguageString(2185);
            // The handler for this check box has an empty body, so setting Checked here changes
            // nothing else.
            this._checkBoxMarkAncestors.Checked = this.parentDialog.settings.markAllAncestors;
            this._buttonSelectIndividual.Text = NORLADOR.LoadDialogLanguageString(2186);
            this._checkBoxShowGEDCOMIDs.Text = NORLADOR.LoadDialogLanguageString(2290);
            this._checkBoxShowGEDCOMIDs.Checked = this.parentDialog.settings.showGEDCOMIDs;
            this._groupBoxNameDisplay.Text = NORLADOR.LoadDialogLanguageString(2649);
            this._radioButtonLastName.Text = NORLADOR.LoadDialogLanguageString(2650);
            this._radioButtonFirstName.Text = NORLADOR.LoadDialogLanguageString(2651);
            
            // Exactly one of the two name-order buttons ends up checked, because checking one
            // clears the other in their group.
            if (parentDialog.settings.LastNameFirst)
                _radioButtonLastName.Checked = true;
            else
                _radioButtonFirstName.Checked = true;
            // Passes null sender and args; the called method has an empty body, so no state
            // changes.
            _checkBoxCustomerBackground_CheckedChanged(null, null);
        }

        private void _checkBoxCustomerBackground_CheckedChanged(object sender, System.EventArgs e)
        {

        }

        private void _checkBoxDefaultBackground_CheckedChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Copies nothing back, and for a modal form Close leaves DialogResult as Cancel. A path
        /// already chosen through a Browse button has still been written to settings.
        /// </summary>
        private void _buttonCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Every control state is copied back in one step. The background's short file name is not
        /// set here, because the Browse handler writes it directly.
        /// </summary>
        private void _buttonSave_Click(object sender, System.EventArgs e)
        {
            parentDialog.settings.useCustomBackground = _radioButtonCustomBackground.Checked;
            parentDialog.settings.useCustomCSSFile = _radioButtonCustomeCSS.Checked;
            parentDialog.settings.customerBackgroundPath = _labelBackgroundPath.Text;
            parentDialog.settings.useCustomCSSFileName = _labelNameOfCSSFile.Text;
            parentDialog.settings.includeCopyRight = _checkBoxIncludeCopyright.Checked;
            parentDialog.settings.useBaptism = _checkBoxUserBaptizm.Checked;
            parentDialog.settings.includeGenderOnIndexPages = _checkBoxGender.Checked;
            parentDialog.settings.includeBirthAndDeathOnIndexPages = _checkBoxBirthAndDeathDates.Checked;
            parentDialog.settings.createFirstNameIndex = _checkBoxFirstNameIndex.Checked;
            parentDialog.settings.markAllAncestors = _checkBoxMarkAncestors.Checked;
            parentDialog.settings.showGEDCOMIDs = _checkBoxShowGEDCOMIDs.Checked;
            parentDialog.settings.LastNameFirst = _radioButtonLastName.Checked;
            
            // Lets the code that called ShowDialog see OK and know that settings changed.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void _buttonBrowseBackground_Click(object sender, System.EventArgs e)
        {
            // The filter is made of description|pattern pairs, with several patterns joined by
            // ';'.
            System.Windows.Forms.OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "Web Image Files (*.jpg,*.gif)|*.jpg;*.gif|All files (*.*)|*.*";
            
            // If the file dialog is cancelled, both the label and settings keep their old values.
            if(fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The label holds the full path, while SafeFileName holds only the name and
                // extension. For example, a file chosen in some folder as back.jpg stores back.jpg
                // immediately, whether or not Save is clicked later.
                _labelBackgroundPath.Text = fileDialog.FileName;
                parentDialog.settings.useCustomBackgroundSafeFileName = fileDialog.SafeFileName;
            }
            
        }

        private void _buttonUserInfo_Click(object sender, System.EventArgs e)
        {
            // Shown modally with the same parent; its result is not checked here.
            UserInfoDialog userInfoDialog = new UserInfoDialog(parentDialog);
            userInfoDialog.ShowDialog();
        }

        private void _checkBoxShowGEDCOMIDs_CheckedChanged(object sender, System.EventArgs e)
        {

        }

        private void _checkBoxMarkAncestors_CheckedChanged(object sender, System.EventArgs e)
        {

        }

        private void _buttonSelectIndividual_Click(object sender, System.EventArgs e)
        {
            // Shown modally with the same parent, like the user-info dialog; its result is
            // ignored.
            AncestorDialog aDialog = new AncestorDialog(parentDialog);
            aDialog.ShowDialog();
        }

        private void _buttonBrowseForCSSFile_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            // Same description|pattern filter format as the background browser.
            fileDialog.Filter = "Web Image Files (*.css)|*.css;|All files (*.*)|*.*";

            if(fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                _labelNameOfCSSFile.Text = fileDialog.FileName;
                // The full path goes to settings right away, and Save later copies the same label
                // text into this field again.
                parentDialog.settings.useCustomCSSFileName = fileDialog.FileName;
            }
        }

        /// <summary>
        /// Switching options fires both radio handlers, one for each button whose Checked changed.
        /// Each reads the custom button's state rather than its sender, so both calls give the same
        /// result whatever their order.
        /// </summary>
        private void _radioButtonDefaultBackground_CheckedChanged(object sender, System.EventArgs e)
        {
            _buttonBrowseBackground.Enabled = _radioButtonCustomBackground.Checked;
            if(_radioButtonCustomBackground.Checked)
            {
                _labelBackgroundPath.Visible = true;

            }
            else
            {
                _labelBackgroundPath.Visible = false;
            }
        }

        /// <summary>
        /// Identical to the default-background handler, so either event leaves Browse and the label
        /// in the same state.
        /// </summary>
        private void _radioButtonCustomBackground_CheckedChanged(object sender, System.EventArgs e)
        {
            _buttonBrowseBackground.Enabled = _radioButtonCustomBackground.Checked;
            if(_radioButtonCustomBackground.Checked)
            {
                _labelBackgroundPath.Visible = true;

            }
            else
            {
                _labelBackgroundPath.Visible = false;
            }
        }

        /// <summary>
        /// Mirrors the background logic for the CSS pair. It reads the custom CSS button, so
        /// unchecking the default button leaves the same outcome as checking the custom one.
        /// </summary>
        private void _radioButtonDefaultCSS_CheckedChanged(object sender, System.EventArgs e)
        {
            _buttonBrowseForCSSFile.Enabled = _radioButtonCustomeCSS.Checked;
            if(_radioButtonCustomeCSS.Checked)
            {
                _labelNameOfCSSFile.Visible = true;

            }
            else
            {
                _labelNameOfCSSFile.Visible = false;
            }
        }

        /// <summary>
        /// Identical to the default-CSS handler, so the order in which the pair's events arrive
        /// does not matter.
        /// </summary>
        private void _radioButtonCustomeCSS_CheckedChanged(object sender, System.EventArgs e)
        {
            _buttonBrowseForCSSFile.Enabled = _radioButtonCustomeCSS.Checked;
            if(_radioButtonCustomeCSS.Checked)
            {
                _labelNameOfCSSFile.Visible = true;

            }
            else
            {
                _labelNameOfCSSFile.Visible = false;
            }
        }
    }
}
