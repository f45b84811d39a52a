/*
 * Shows a dialog for editing the GEDCOM ID stored in the parent form's settings. The constructor
 * builds the controls, then fills in localized text and the current ID. Save writes the text box
 * back to the settings and closes with DialogResult.OK. Cancel closes without touching the
 * settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

using System.Windows.Forms;

namespace NORLADOR
{
    // Create a new form for selecting the GEDCOM ID
    public class AncestorDialog : Form
    {
        private Button _buttonSave = null;
        private Button _buttonCancel = null;
        private TextBox _textBoxGEDCOMID = null;
        private Label _LabelExample;
        private Label _labelExplanation = null;

        /// <summary>
        /// Its settings.gedcomID is read in the constructor and overwritten on Save.
        /// </summary>
        private NORLADOR parentDialog = null;

        public AncestorDialog(NORLADOR theParentForm)
        {
            // Keep a copy of the parent form
            parentDialog = theParentForm;
            // This must run before the text assignments below, because the control fields stay
            // null until it creates them.
            InitializeComponent();

            // Set the various strings from the language files
            this.Text = NORLADOR.LoadDialogLanguageString(2287);

            // String 2288 is a format string whose {0} placeholder is filled with string 2290.
            _labelExplanation.Text = String.Format(NORLADOR.LoadDialogLanguageString(2288), NORLADOR.LoadDialogLanguageString(2290));

            // Fill the dialog fields with the settings information
            _textBoxGEDCOMID.Text = parentDialog.settings.gedcomID;
            _LabelExample.Text = NORLADOR.LoadDialogLanguageString(2289);
        }

        private void _buttonCancel_Click(object sender, EventArgs e)
        {
            // No DialogResult is set here, so the settings stay unchanged.
            Close();
        }

        private void _buttonSave_Click(object sender, EventArgs e)
        {
            // The text is stored exactly as typed, with no trimming or validation.
            parentDialog.settings.gedcomID = _textBoxGEDCOMID.Text;

            // Close the dialog with an indicator that the answer was not cancel
            DialogResult = DialogResult.OK;
            Close();
        }

        private void _LabelExample_Click(object sender, EventArgs e)
        {

        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._buttonSave = new System.Windows.Forms.Button();
            this._buttonCancel = new System.Windows.Forms.Button();
            this._textBoxGEDCOMID = new System.Windows.Forms.TextBox();
            this._LabelExample = new System.Windows.Forms.Label();
            this._labelExplanation = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _buttonSave
            // 
            this._buttonSave.Location = new System.Drawing.Point(75, 284);
            this._buttonSave.Margin = new System.Windows.Forms.Padding(4);
            this._buttonSave.Name = "_buttonSave";
            this._buttonSave.Size = new System.Drawing.Size(100, 28);
            this._buttonSave.TabIndex = 7;
            this._buttonSave.Text = "Save";
            this._buttonSave.UseVisualStyleBackColor = true;
            this._buttonSave.Click += new System.EventHandler(this._buttonSave_Click);
            // 
            // _buttonCancel
            // 
            this._buttonCancel.Location = new System.Drawing.Point(281, 284);
            this._buttonCancel.Margin = new System.Windows.Forms.Padding(4);
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.Size = new System.Drawing.Size(100, 28);
            this._buttonCancel.TabIndex = 6;
            this._buttonCancel.Text = "Cancel";
            this._buttonCancel.UseVisualStyleBackColor = true;
            this._buttonCancel.Click += new System.EventHandler(this._buttonCancel_Click);
            // 
            // _textBoxGEDCOMID
            // 
            this._textBoxGEDCOMID.Location = new System.Drawing.Point(53, 145);
            this._textBoxGEDCOMID.Margin = new System.Windows.Forms.Padding(4);
            this._textBoxGEDCOMID.Name = "_textBoxGEDCOMID";
            this._textBoxGEDCOMID.Size = new System.Drawing.Size(351, 22);
            this._textBoxGEDCOMID.TabIndex = 9;
            // 
            // _LabelExample
            // 
            this._LabelExample.AutoSize = true;
            this._LabelExample.Location = new System.Drawing.Point(53, 208);
            this._LabelExample.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._LabelExample.Name = "_LabelExample";
            this._LabelExample.Size = new System.Drawing.Size(95, 17);
            this._LabelExample.TabIndex = 10;
            this._LabelExample.Text = "label Example";
            this._LabelExample.Click += new System.EventHandler(this._LabelExample_Click);
            // 
            // _labelExplanation
            // 
            this._labelExplanation.Location = new System.Drawing.Point(16, 30);
            this._labelExplanation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelExplanation.Name = "_labelExplanation";
            this._labelExplanation.Size = new System.Drawing.Size(425, 94);
            this._labelExplanation.TabIndex = 11;
            this._labelExplanation.Text = "Enter the GEDCOM Id for the individual you want to use.  Do not enter the @ befor" +
                "e or after the ID.  If you do not know the GEDCOM Id of the person, turn on the " +
                "{0} option.";
            // 
            // AncestorDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(457, 327);
            this.ControlBox = false;
            this.Controls.Add(this._labelExplanation);
            this.Controls.Add(this._LabelExample);
            this.Controls.Add(this._textBoxGEDCOMID);
            this.Controls.Add(this._buttonSave);
            this.Controls.Add(this._buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "AncestorDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AncestorDialog";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
