/*
 * Edits the owner's debugFlags bit mask through six check boxes. The constructor sets each box
 * from one bit; Save rebuilds the whole mask from the boxes and closes with DialogResult.OK, while
 * Cancel closes without touching the mask. The two log sub-options are enabled only while the
 * log-file box is checked. The reset button deletes the program's current-user registry key and
 * has the owner read the registry again.
 */
#pragma warning disable 114

using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;

namespace NORLADOR
{
	public class DebugDialog: Form
	{
        private Button _buttonSave;
        private Button _buttonCancel;
        private CheckBox _checkBoxDescendancySpaces;
        private CheckBox _checkBoxCreateLogFile;
        private CheckBox _checkBoxLogStatusBar;
        private CheckBox _checkBoxShowDebugButton;
        private CheckBox _checkBoxLogLineNumber;
        private CheckBox checkBoxShowBetaLanguages;
        private Button button1;
        /// <summary>
        /// Owner whose debugFlags are read and written; it must not be null, since the constructor
        /// reads it at once.
        /// </summary>
        private NORLADOR parentDialog = null;
		private System.ComponentModel.IContainer components = null;

		public DebugDialog(NORLADOR theParentDialog)
		{
			parentDialog = theParentDialog;
			InitializeComponent();
			// Bits 1, 2, 4, 8, 16 and 32 each map to one box; for example a mask of 10 (2 + 8)
			// checks only Create Log File and Log GEDCOM Line Number.
			if ((parentDialog.debugFlags & 1) > 0)
				_checkBoxDescendancySpaces.Checked = true;
			if ((parentDialog.debugFlags & 2) > 0)
				_checkBoxCreateLogFile.Checked = true;
			if ((parentDialog.debugFlags & 4) > 0)
				_checkBoxLogStatusBar.Checked = true;
			if ((parentDialog.debugFlags & 8) > 0)
				_checkBoxLogLineNumber.Checked = true;
			if ((parentDialog.debugFlags & 16) > 0)
				_checkBoxShowDebugButton.Checked = true;
            if ((parentDialog.debugFlags & 32) > 0)
                checkBoxShowBetaLanguages.Checked = true;
			// Called here because an unchecked log-file box raises no CheckedChanged, so the two
			// log options would otherwise stay enabled.
			EnableLogOptions();
		}

		private void _buttonCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void _buttonSave_Click(object sender, EventArgs e)
		{
			// The mask starts from zero, so any bit above 32 that was set before is dropped on
			// Save. Disabled boxes keep their checked state and are still saved.
			parentDialog.debugFlags = 0;
			if (_checkBoxDescendancySpaces.Checked)
				parentDialog.debugFlags |= 1;
			if (_checkBoxCreateLogFile.Checked)
				parentDialog.debugFlags |= 2;
			if (_checkBoxLogStatusBar.Checked)
				parentDialog.debugFlags |= 4;
			if (_checkBoxLogLineNumber.Checked)
				parentDialog.debugFlags |= 8;
			if (_checkBoxShowDebugButton.Checked)
				parentDialog.debugFlags |= 16;
            if (checkBoxShowBetaLanguages.Checked)
                parentDialog.debugFlags |= 32;
			DialogResult = DialogResult.OK;
			Close();	
		}

		private void _checkBoxCreateLogFile_CheckedChanged(object sender, EventArgs e)
		{
			EnableLogOptions();
		}

		private void EnableLogOptions()
		{
			_checkBoxLogStatusBar.Enabled = _checkBoxCreateLogFile.Checked;
			_checkBoxLogLineNumber.Enabled = _checkBoxCreateLogFile.Checked;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this._buttonSave = new System.Windows.Forms.Button();
            this._buttonCancel = new System.Windows.Forms.Button();
            this._checkBoxDescendancySpaces = new System.Windows.Forms.CheckBox();
            this._checkBoxCreateLogFile = new System.Windows.Forms.CheckBox();
            this._checkBoxLogStatusBar = new System.Windows.Forms.CheckBox();
            this._checkBoxShowDebugButton = new System.Windows.Forms.CheckBox();
            this._checkBoxLogLineNumber = new System.Windows.Forms.CheckBox();
            this.checkBoxShowBetaLanguages = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _buttonSave
            // 
            this._buttonSave.Location = new System.Drawing.Point(84, 321);
            this._buttonSave.Margin = new System.Windows.Forms.Padding(4);
            this._buttonSave.Name = "_buttonSave";
            this._buttonSave.Size = new System.Drawing.Size(100, 28);
            this._buttonSave.TabIndex = 9;
            this._buttonSave.Text = "Save";
            this._buttonSave.UseVisualStyleBackColor = true;
            this._buttonSave.Click += new System.EventHandler(this._buttonSave_Click);
            // 
            // _buttonCancel
            // 
            this._buttonCancel.Location = new System.Drawing.Point(291, 321);
            this._buttonCancel.Margin = new System.Windows.Forms.Padding(4);
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.Size = new System.Drawing.Size(100, 28);
            this._buttonCancel.TabIndex = 8;
            this._buttonCancel.Text = "Cancel";
            this._buttonCancel.UseVisualStyleBackColor = true;
            this._buttonCancel.Click += new System.EventHandler(this._buttonCancel_Click);
            // 
            // _checkBoxDescendancySpaces
            // 
            this._checkBoxDescendancySpaces.AutoSize = true;
            this._checkBoxDescendancySpaces.Location = new System.Drawing.Point(92, 73);
            this._checkBoxDescendancySpaces.Margin = new System.Windows.Forms.Padding(4);
            this._checkBoxDescendancySpaces.Name = "_checkBoxDescendancySpaces";
            this._checkBoxDescendancySpaces.Size = new System.Drawing.Size(316, 21);
            this._checkBoxDescendancySpaces.TabIndex = 10;
            this._checkBoxDescendancySpaces.Text = "Add Extra Spaces in Descendancy source file";
            this._checkBoxDescendancySpaces.UseVisualStyleBackColor = true;
            // 
            // _checkBoxCreateLogFile
            // 
            this._checkBoxCreateLogFile.AutoSize = true;
            this._checkBoxCreateLogFile.Location = new System.Drawing.Point(92, 118);
            this._checkBoxCreateLogFile.Margin = new System.Windows.Forms.Padding(4);
            this._checkBoxCreateLogFile.Name = "_checkBoxCreateLogFile";
            this._checkBoxCreateLogFile.Size = new System.Drawing.Size(126, 21);
            this._checkBoxCreateLogFile.TabIndex = 11;
            this._checkBoxCreateLogFile.Text = "Create Log File";
            this._checkBoxCreateLogFile.UseVisualStyleBackColor = true;
            this._checkBoxCreateLogFile.CheckedChanged += new System.EventHandler(this._checkBoxCreateLogFile_CheckedChanged);
            // 
            // _checkBoxLogStatusBar
            // 
            this._checkBoxLogStatusBar.AutoSize = true;
            this._checkBoxLogStatusBar.Location = new System.Drawing.Point(123, 161);
            this._checkBoxLogStatusBar.Margin = new System.Windows.Forms.Padding(4);
            this._checkBoxLogStatusBar.Name = "_checkBoxLogStatusBar";
            this._checkBoxLogStatusBar.Size = new System.Drawing.Size(124, 21);
            this._checkBoxLogStatusBar.TabIndex = 12;
            this._checkBoxLogStatusBar.Text = "Log Status Bar";
            this._checkBoxLogStatusBar.UseVisualStyleBackColor = true;
            // 
            // _checkBoxShowDebugButton
            // 
            this._checkBoxShowDebugButton.AutoSize = true;
            this._checkBoxShowDebugButton.Location = new System.Drawing.Point(92, 28);
            this._checkBoxShowDebugButton.Name = "_checkBoxShowDebugButton";
            this._checkBoxShowDebugButton.Size = new System.Drawing.Size(154, 21);
            this._checkBoxShowDebugButton.TabIndex = 14;
            this._checkBoxShowDebugButton.Text = "Show Debug button";
            this._checkBoxShowDebugButton.UseVisualStyleBackColor = true;
            // 
            // _checkBoxLogLineNumber
            // 
            this._checkBoxLogLineNumber.AutoSize = true;
            this._checkBoxLogLineNumber.Location = new System.Drawing.Point(122, 202);
            this._checkBoxLogLineNumber.Margin = new System.Windows.Forms.Padding(4);
            this._checkBoxLogLineNumber.Name = "_checkBoxLogLineNumber";
            this._checkBoxLogLineNumber.Size = new System.Drawing.Size(204, 21);
            this._checkBoxLogLineNumber.TabIndex = 15;
            this._checkBoxLogLineNumber.Text = "Log GEDCOM Line Number";
            this._checkBoxLogLineNumber.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowBetaLanguages
            // 
            this.checkBoxShowBetaLanguages.AutoSize = true;
            this.checkBoxShowBetaLanguages.Location = new System.Drawing.Point(84, 254);
            this.checkBoxShowBetaLanguages.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxShowBetaLanguages.Name = "checkBoxShowBetaLanguages";
            this.checkBoxShowBetaLanguages.Size = new System.Drawing.Size(192, 21);
            this.checkBoxShowBetaLanguages.TabIndex = 16;
            this.checkBoxShowBetaLanguages.Text = "Enable Beta Language(s)";
            this.checkBoxShowBetaLanguages.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(363, 267);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(139, 28);
            this.button1.TabIndex = 17;
            this.button1.Text = "Reset to Default";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // DebugDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(540, 404);
            this.ControlBox = false;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.checkBoxShowBetaLanguages);
            this.Controls.Add(this._checkBoxLogLineNumber);
            this.Controls.Add(this._checkBoxShowDebugButton);
            this.Controls.Add(this._checkBoxLogStatusBar);
            this.Controls.Add(this._checkBoxCreateLogFile);
            this.Controls.Add(this._checkBoxDescendancySpaces);
            this.Controls.Add(this._buttonSave);
            this.Controls.Add(this._buttonCancel);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DebugDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Debug Dialog";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        /// <summary>
        /// Reset to Default leaves the dialog open, and its boxes are not refreshed after the owner
        /// rereads the registry, so a later Save still writes the flags they show.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // remove the registry values
            RegistryKey cuKey = Registry.CurrentUser;
            // Opened writable only to test that the key exists; the handle is closed before
            // DeleteSubKeyTree removes the key and everything under it. When the key is missing
            // nothing is deleted, but ReadRegistry still runs.
            RegistryKey subKey = cuKey.OpenSubKey(Resource1.Resource_registrySubKey, true);
            if (subKey != null)
            {
                subKey.Close();
                cuKey.DeleteSubKeyTree (Resource1.Resource_registrySubKey);
            }
            // re-read the registry
            parentDialog.ReadRegistry();
        }
	}
}
