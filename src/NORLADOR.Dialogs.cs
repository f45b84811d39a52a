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
            // Checking a button here raises its CheckedChanged handler, which writes
            // labelsInFrench back and reloads the strings.
            if (NORLADOR.labelsInFrench)
                _radioButtonFrench.Checked = true;
            else
                _radioButtonEnglish.Checked = true;
            LoadLanguageStrings();
        }

        private void LoadLanguageStrings()
        {
            this.Text = NORLADOR.LoadDialogLanguageString(2438);
            _buttonCancel.Text = NORLADOR.LoadDialogLanguageString(2137);
            _buttonSave.Text = NORLADOR.LoadDialogLanguageString(2136);
        }

        /// <summary>
        /// Each handler writes the flag as soon as its button changes, so the value is already set
        /// before Save or Cancel.
        /// </summary>
        private void _radioButtonEnglish_CheckedChanged(object sender, EventArgs e)
        {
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

        private void _buttonSave_Click(object sender, EventArgs e)
        {
            // The caller tells Save from Cancel by this result; Cancel closes without setting it,
            // so ShowDialog reports Cancel.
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
}
