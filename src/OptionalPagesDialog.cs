/*
 * A modal options window over the main window's settings: the constructor loads every control from
 * parentDialog.settings, and edits in the window have no effect until OK. OK runs ReadCount over
 * the five count boxes, then checks that some page kind is on, and writes every field only after
 * both checks pass; any refusal shows a message and leaves the window open. Cancel closes without
 * writing. The colours button hands the same settings to CustomColors, whose changes stand
 * whichever button later closes this window.
 */
using System;
using System.Windows.Forms;

namespace NORLADOR
{
    /// <summary>
    /// Edits which page kinds parentDialog.settings asks for and how many groups or names go on a
    /// page. The values are written back only by OK, and only when every count is a whole number
    /// above zero and at least one page kind is left on; the caller saves them.
    /// </summary>
    public class OptionalPagesDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.CheckBox _checkBoxFamilyPages;
        private System.Windows.Forms.Label _labelGroupsFamily;
        private System.Windows.Forms.TextBox _textBoxGroupsFamily;
        private System.Windows.Forms.CheckBox _checkBoxDescendancyPages;
        private System.Windows.Forms.Label _labelGroupsDescendancy;
        private System.Windows.Forms.TextBox _textBoxGroupsDescendancy;
        /// <summary>
        /// The two radio buttons share this form as container, so WinForms keeps exactly one
        /// checked; groupPerTopmistPerent is stored from the state of the topmost one alone.
        /// </summary>
        private System.Windows.Forms.RadioButton _radioButtonEveryParent;
        private System.Windows.Forms.RadioButton _radioButtonTopmostParent;
        private System.Windows.Forms.Button _buttonCustomColors;
        private System.Windows.Forms.CheckBox _checkBoxPedigreePages;
        private System.Windows.Forms.Label _labelGroupsPedigree;
        private System.Windows.Forms.TextBox _textBoxGroupsPedigree;
        private System.Windows.Forms.Label _labelNotesPages;
        /// <summary>
        /// Item ii stands for language index ii in both directions, so the list must keep the order
        /// the constructor adds items in; sorting or inserting items would shift every language
        /// flag.
        /// </summary>
        private System.Windows.Forms.CheckedListBox _checkedListBoxNotesPages;
        private System.Windows.Forms.Label _labelGroupsNotes;
        private System.Windows.Forms.TextBox _textBoxGroupsNotes;
        private System.Windows.Forms.Label _labelNamesPerIndexPage;
        private System.Windows.Forms.TextBox _textBoxNamesPerIndexPage;
        private System.Windows.Forms.Button _buttonOK;
        private System.Windows.Forms.Button _buttonCancel;

        private NORLADOR parentDialog = null;
        private System.ComponentModel.IContainer components = null;

        public OptionalPagesDialog(NORLADOR theParentDialog)
        {
            parentDialog = theParentDialog;
            // Every control is created here, so all text and value assignments below must follow
            // this call.
            InitializeComponent();

            this.Text = NORLADOR.LoadDialogLanguageString(2115);
            _checkBoxFamilyPages.Text = NORLADOR.LoadDialogLanguageString(2162);
            _checkBoxDescendancyPages.Text = NORLADOR.LoadDialogLanguageString(2165);
            _checkBoxPedigreePages.Text = NORLADOR.LoadDialogLanguageString(2170);
            _labelNotesPages.Text = NORLADOR.LoadDialogLanguageString(2172);
            _labelGroupsFamily.Text = NORLADOR.LoadDialogLanguageString(2113);
            _labelGroupsDescendancy.Text = NORLADOR.LoadDialogLanguageString(2113);
            _labelGroupsPedigree.Text = NORLADOR.LoadDialogLanguageString(2113);
            _labelGroupsNotes.Text = NORLADOR.LoadDialogLanguageString(2113);
            _labelNamesPerIndexPage.Text = NORLADOR.LoadDialogLanguageString(2652);
            _radioButtonEveryParent.Text = NORLADOR.LoadDialogLanguageString(2166);
            _radioButtonTopmostParent.Text = NORLADOR.LoadDialogLanguageString(2167);
            _buttonCustomColors.Text = NORLADOR.LoadDialogLanguageString(2168);
            _buttonOK.Text = NORLADOR.LoadDialogLanguageString(2136);
            _buttonCancel.Text = NORLADOR.LoadDialogLanguageString(2137);

            NORLADOR.Settings settings = parentDialog.settings;
            _checkBoxFamilyPages.Checked = settings.createFamilyPages;
            _checkBoxDescendancyPages.Checked = settings.createDescendancyPages;
            _checkBoxPedigreePages.Checked = settings.createPedigreePages;
            // One notes flag per output language, listed in the language table order.
            for (int ii = 0; ii < (int)EnumSharedDataType.enumEntriesInLanguageArray; ++ii)
                _checkedListBoxNotesPages.Items.Add(NORLADOR.LoadDialogLanguageString(ProcessingThreadClass.nameArray[ii]), settings.createNoatesPages[ii]);
            // Counts are shown as plain decimal text, the same form ReadCount parses back on OK.
            _textBoxGroupsFamily.Text = settings.groupsPerPageFamily.ToString();
            _textBoxGroupsDescendancy.Text = settings.groupsPerPageDescendancy.ToString();
            _textBoxGroupsPedigree.Text = settings.groupsPerPagePedigree.ToString();
            _textBoxGroupsNotes.Text = settings.groupsPerPageNotes.ToString();
            _textBoxNamesPerIndexPage.Text = settings.namesPerIndexPage.ToString();
            // Both branches set one button, so the dialog never opens with neither checked.
            if (settings.groupPerTopmistPerent)
                _radioButtonTopmostParent.Checked = true;
            else
                _radioButtonEveryParent.Checked = true;
        }

        /// <summary>
        /// Reads a count from its box. A count that is not a whole number above zero is refused
        /// with message 2591, which names the page kind.
        /// </summary>
        private bool ReadCount(TextBox theTextBox, string theName, out int theCount)
        {
            // TryParse fails on empty text, letters, decimals and values beyond int range, and the
            // test after it catches zero and negatives: "0" and "-5" parse but are refused, while
            // "20" passes as 20. On failure theCount is still assigned, so callers must go by the
            // return value, not the count.
            if (!int.TryParse(theTextBox.Text, out theCount) || theCount < 1)
            {
                MessageBox.Show(string.Format(NORLADOR.LoadDialogLanguageString(2591), theName));
                // Focus goes back to the rejected box so the user can correct it at once.
                theTextBox.Focus();
                return false;
            }
            return true;
        }

        private void _buttonOK_Click(object sender, EventArgs e)
        {
            int groupsPerPageFamily, groupsPerPageDescendancy, groupsPerPagePedigree, groupsPerPageNotes, namesPerIndexPage;

            // The || chain stops at the first bad box, so one click reports at most one count,
            // checked in the order family, descendancy, pedigree, notes, names per index; any
            // failure returns before anything is written.
            if (!ReadCount(_textBoxGroupsFamily, _checkBoxFamilyPages.Text, out groupsPerPageFamily)
                || !ReadCount(_textBoxGroupsDescendancy, _checkBoxDescendancyPages.Text, out groupsPerPageDescendancy)
                || !ReadCount(_textBoxGroupsPedigree, _checkBoxPedigreePages.Text, out groupsPerPagePedigree)
                || !ReadCount(_textBoxGroupsNotes, _labelNotesPages.Text, out groupsPerPageNotes)
                || !ReadCount(_textBoxNamesPerIndexPage, _labelNamesPerIndexPage.Text, out namesPerIndexPage))
                return;

            // Notes pages count as on when any language is checked. This check only runs once all
            // counts are valid, so a bad count is reported before an all-off choice.
            if (!_checkBoxFamilyPages.Checked && !_checkBoxDescendancyPages.Checked && !_checkBoxPedigreePages.Checked
                && _checkedListBoxNotesPages.CheckedItems.Count == 0)
            {
                MessageBox.Show(string.Format(NORLADOR.LoadDialogLanguageString(2265),
                    _checkBoxFamilyPages.Text, _checkBoxDescendancyPages.Text, _checkBoxPedigreePages.Text, _labelNotesPages.Text));
                return;
            }

            // Writing starts only here, after both checks, so a refused OK leaves every setting as
            // it was.
            NORLADOR.Settings settings = parentDialog.settings;
            settings.createFamilyPages = _checkBoxFamilyPages.Checked;
            settings.createDescendancyPages = _checkBoxDescendancyPages.Checked;
            settings.createPedigreePages = _checkBoxPedigreePages.Checked;
            // Language flags are copied back by list position, relying on the order set up in the
            // constructor.
            for (int ii = 0; ii < (int)EnumSharedDataType.enumEntriesInLanguageArray; ++ii)
                settings.createNoatesPages[ii] = _checkedListBoxNotesPages.GetItemChecked(ii);
            settings.groupsPerPageFamily = groupsPerPageFamily;
            settings.groupsPerPageDescendancy = groupsPerPageDescendancy;
            settings.groupsPerPagePedigree = groupsPerPagePedigree;
            settings.groupsPerPageNotes = groupsPerPageNotes;
            settings.namesPerIndexPage = namesPerIndexPage;
            settings.groupPerTopmistPerent = _radioButtonTopmostParent.Checked;

            // The OK result is what lets the caller tell a confirmed change from Cancel and save
            // it.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void _buttonCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written; a modal form closed this way reports DialogResult.Cancel, and
            // the edited boxes are thrown away.
            this.Close();
        }

        /// <summary>
        /// The colours of the descendancy levels. CustomColors writes them into the settings on
        /// its own Save.
        /// </summary>
        private void _buttonCustomColors_Click(object sender, EventArgs e)
        {
            // The colours window gets parentDialog.settings directly rather than anything from
            // this dialog, so colours it saves are not undone by pressing Cancel here.
            CustomColors theCustomColors = new CustomColors(parentDialog.settings);
            theCustomColors.ShowDialog();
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

        /// <summary>
        /// CheckOnClick lets one click toggle a language, and ControlBox is off, so the window has
        /// no title-bar buttons and OK and Cancel are the buttons that close it.
        /// </summary>
        private void InitializeComponent()
        {
            this._checkBoxFamilyPages = new System.Windows.Forms.CheckBox();
            this._labelGroupsFamily = new System.Windows.Forms.Label();
            this._textBoxGroupsFamily = new System.Windows.Forms.TextBox();
            this._checkBoxDescendancyPages = new System.Windows.Forms.CheckBox();
            this._labelGroupsDescendancy = new System.Windows.Forms.Label();
            this._textBoxGroupsDescendancy = new System.Windows.Forms.TextBox();
            this._radioButtonEveryParent = new System.Windows.Forms.RadioButton();
            this._radioButtonTopmostParent = new System.Windows.Forms.RadioButton();
            this._buttonCustomColors = new System.Windows.Forms.Button();
            this._checkBoxPedigreePages = new System.Windows.Forms.CheckBox();
            this._labelGroupsPedigree = new System.Windows.Forms.Label();
            this._textBoxGroupsPedigree = new System.Windows.Forms.TextBox();
            this._labelNotesPages = new System.Windows.Forms.Label();
            this._checkedListBoxNotesPages = new System.Windows.Forms.CheckedListBox();
            this._labelGroupsNotes = new System.Windows.Forms.Label();
            this._textBoxGroupsNotes = new System.Windows.Forms.TextBox();
            this._labelNamesPerIndexPage = new System.Windows.Forms.Label();
            this._textBoxNamesPerIndexPage = new System.Windows.Forms.TextBox();
            this._buttonOK = new System.Windows.Forms.Button();
            this._buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _checkBoxFamilyPages
            // 
            this._checkBoxFamilyPages.Location = new System.Drawing.Point(20, 16);
            this._checkBoxFamilyPages.Name = "_checkBoxFamilyPages";
            this._checkBoxFamilyPages.Size = new System.Drawing.Size(330, 24);
            this._checkBoxFamilyPages.TabIndex = 0;
            this._checkBoxFamilyPages.UseVisualStyleBackColor = true;
            // 
            // _labelGroupsFamily
            // 
            this._labelGroupsFamily.Location = new System.Drawing.Point(360, 19);
            this._labelGroupsFamily.Name = "_labelGroupsFamily";
            this._labelGroupsFamily.Size = new System.Drawing.Size(150, 20);
            this._labelGroupsFamily.TabIndex = 1;
            // 
            // _textBoxGroupsFamily
            // 
            this._textBoxGroupsFamily.Location = new System.Drawing.Point(520, 16);
            this._textBoxGroupsFamily.Name = "_textBoxGroupsFamily";
            this._textBoxGroupsFamily.Size = new System.Drawing.Size(60, 22);
            this._textBoxGroupsFamily.TabIndex = 2;
            // 
            // _checkBoxDescendancyPages
            // 
            this._checkBoxDescendancyPages.Location = new System.Drawing.Point(20, 50);
            this._checkBoxDescendancyPages.Name = "_checkBoxDescendancyPages";
            this._checkBoxDescendancyPages.Size = new System.Drawing.Size(330, 24);
            this._checkBoxDescendancyPages.TabIndex = 3;
            this._checkBoxDescendancyPages.UseVisualStyleBackColor = true;
            // 
            // _labelGroupsDescendancy
            // 
            this._labelGroupsDescendancy.Location = new System.Drawing.Point(360, 53);
            this._labelGroupsDescendancy.Name = "_labelGroupsDescendancy";
            this._labelGroupsDescendancy.Size = new System.Drawing.Size(150, 20);
            this._labelGroupsDescendancy.TabIndex = 4;
            // 
            // _textBoxGroupsDescendancy
            // 
            this._textBoxGroupsDescendancy.Location = new System.Drawing.Point(520, 50);
            this._textBoxGroupsDescendancy.Name = "_textBoxGroupsDescendancy";
            this._textBoxGroupsDescendancy.Size = new System.Drawing.Size(60, 22);
            this._textBoxGroupsDescendancy.TabIndex = 5;
            // 
            // _radioButtonEveryParent
            // 
            this._radioButtonEveryParent.Location = new System.Drawing.Point(40, 80);
            this._radioButtonEveryParent.Name = "_radioButtonEveryParent";
            this._radioButtonEveryParent.Size = new System.Drawing.Size(310, 24);
            this._radioButtonEveryParent.TabIndex = 6;
            this._radioButtonEveryParent.TabStop = true;
            this._radioButtonEveryParent.UseVisualStyleBackColor = true;
            // 
            // _radioButtonTopmostParent
            // 
            this._radioButtonTopmostParent.Location = new System.Drawing.Point(40, 106);
            this._radioButtonTopmostParent.Name = "_radioButtonTopmostParent";
            this._radioButtonTopmostParent.Size = new System.Drawing.Size(310, 24);
            this._radioButtonTopmostParent.TabIndex = 7;
            this._radioButtonTopmostParent.TabStop = true;
            this._radioButtonTopmostParent.UseVisualStyleBackColor = true;
            // 
            // _buttonCustomColors
            // 
            this._buttonCustomColors.Location = new System.Drawing.Point(360, 92);
            this._buttonCustomColors.Name = "_buttonCustomColors";
            this._buttonCustomColors.Size = new System.Drawing.Size(220, 28);
            this._buttonCustomColors.TabIndex = 8;
            this._buttonCustomColors.UseVisualStyleBackColor = true;
            this._buttonCustomColors.Click += new System.EventHandler(this._buttonCustomColors_Click);
            // 
            // _checkBoxPedigreePages
            // 
            this._checkBoxPedigreePages.Location = new System.Drawing.Point(20, 144);
            this._checkBoxPedigreePages.Name = "_checkBoxPedigreePages";
            this._checkBoxPedigreePages.Size = new System.Drawing.Size(330, 24);
            this._checkBoxPedigreePages.TabIndex = 9;
            this._checkBoxPedigreePages.UseVisualStyleBackColor = true;
            // 
            // _labelGroupsPedigree
            // 
            this._labelGroupsPedigree.Location = new System.Drawing.Point(360, 147);
            this._labelGroupsPedigree.Name = "_labelGroupsPedigree";
            this._labelGroupsPedigree.Size = new System.Drawing.Size(150, 20);
            this._labelGroupsPedigree.TabIndex = 10;
            // 
            // _textBoxGroupsPedigree
            // 
            this._textBoxGroupsPedigree.Location = new System.Drawing.Point(520, 144);
            this._textBoxGroupsPedigree.Name = "_textBoxGroupsPedigree";
            this._textBoxGroupsPedigree.Size = new System.Drawing.Size(60, 22);
            this._textBoxGroupsPedigree.TabIndex = 11;
            // 
            // _labelNotesPages
            // 
            this._labelNotesPages.Location = new System.Drawing.Point(20, 182);
            this._labelNotesPages.Name = "_labelNotesPages";
            this._labelNotesPages.Size = new System.Drawing.Size(330, 20);
            this._labelNotesPages.TabIndex = 12;
            // 
            // _checkedListBoxNotesPages
            // 
            this._checkedListBoxNotesPages.CheckOnClick = true;
            this._checkedListBoxNotesPages.Location = new System.Drawing.Point(20, 206);
            this._checkedListBoxNotesPages.Name = "_checkedListBoxNotesPages";
            this._checkedListBoxNotesPages.Size = new System.Drawing.Size(330, 140);
            this._checkedListBoxNotesPages.TabIndex = 13;
            // 
            // _labelGroupsNotes
            // 
            this._labelGroupsNotes.Location = new System.Drawing.Point(360, 185);
            this._labelGroupsNotes.Name = "_labelGroupsNotes";
            this._labelGroupsNotes.Size = new System.Drawing.Size(150, 20);
            this._labelGroupsNotes.TabIndex = 14;
            // 
            // _textBoxGroupsNotes
            // 
            this._textBoxGroupsNotes.Location = new System.Drawing.Point(520, 182);
            this._textBoxGroupsNotes.Name = "_textBoxGroupsNotes";
            this._textBoxGroupsNotes.Size = new System.Drawing.Size(60, 22);
            this._textBoxGroupsNotes.TabIndex = 15;
            // 
            // _labelNamesPerIndexPage
            // 
            this._labelNamesPerIndexPage.Location = new System.Drawing.Point(360, 229);
            this._labelNamesPerIndexPage.Name = "_labelNamesPerIndexPage";
            this._labelNamesPerIndexPage.Size = new System.Drawing.Size(150, 20);
            this._labelNamesPerIndexPage.TabIndex = 16;
            // 
            // _textBoxNamesPerIndexPage
            // 
            this._textBoxNamesPerIndexPage.Location = new System.Drawing.Point(520, 226);
            this._textBoxNamesPerIndexPage.Name = "_textBoxNamesPerIndexPage";
            this._textBoxNamesPerIndexPage.Size = new System.Drawing.Size(60, 22);
            this._textBoxNamesPerIndexPage.TabIndex = 17;
            // 
            // _buttonOK
            // 
            this._buttonOK.Location = new System.Drawing.Point(170, 362);
            this._buttonOK.Name = "_buttonOK";
            this._buttonOK.Size = new System.Drawing.Size(100, 28);
            this._buttonOK.TabIndex = 18;
            this._buttonOK.UseVisualStyleBackColor = true;
            this._buttonOK.Click += new System.EventHandler(this._buttonOK_Click);
            // 
            // _buttonCancel
            // 
            this._buttonCancel.Location = new System.Drawing.Point(330, 362);
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.Size = new System.Drawing.Size(100, 28);
            this._buttonCancel.TabIndex = 19;
            this._buttonCancel.UseVisualStyleBackColor = true;
            this._buttonCancel.Click += new System.EventHandler(this._buttonCancel_Click);
            // 
            // OptionalPagesDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 436);
            this.ControlBox = false;
            this.Controls.Add(this._checkBoxFamilyPages);
            this.Controls.Add(this._labelGroupsFamily);
            this.Controls.Add(this._textBoxGroupsFamily);
            this.Controls.Add(this._checkBoxDescendancyPages);
            this.Controls.Add(this._labelGroupsDescendancy);
            this.Controls.Add(this._textBoxGroupsDescendancy);
            this.Controls.Add(this._radioButtonEveryParent);
            this.Controls.Add(this._radioButtonTopmostParent);
            this.Controls.Add(this._buttonCustomColors);
            this.Controls.Add(this._checkBoxPedigreePages);
            this.Controls.Add(this._labelGroupsPedigree);
            this.Controls.Add(this._textBoxGroupsPedigree);
            this.Controls.Add(this._labelNotesPages);
            this.Controls.Add(this._checkedListBoxNotesPages);
            this.Controls.Add(this._labelGroupsNotes);
            this.Controls.Add(this._textBoxGroupsNotes);
            this.Controls.Add(this._labelNamesPerIndexPage);
            this.Controls.Add(this._textBoxNamesPerIndexPage);
            this.Controls.Add(this._buttonOK);
            this.Controls.Add(this._buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "OptionalPagesDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
