/*
 * Lets the user edit one language's entry in the parent form's basePageTitle collection. The
 * constructor keeps the parent and language index, builds the controls, then loads that entry into
 * the multiline text box. Save writes the text back to the same entry and sets DialogResult to OK;
 * Cancel closes without writing anything back.
 */
using System;
using System.Windows.Forms;

namespace NORLADOR
{
	public class BasePageTitleDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox _textBoxTitle;
		private System.Windows.Forms.Button _buttonSave;
		private System.Windows.Forms.Button _buttonCancel;

		private int currentLanguage=0;
		private NORLADOR parentDialog = null;
		private System.ComponentModel.IContainer components = null;

		public BasePageTitleDialog(NORLADOR theParentForm, int theCurrentLanguage)
		{
			parentDialog = theParentForm;
			currentLanguage=theCurrentLanguage;

			// Must run before the next line, because _textBoxTitle does not exist until the
			// controls are built.
			InitializeComponent();

			// currentLanguage must be a valid index for basePageTitle. Save later writes to this
			// same index.
			_textBoxTitle.Text=parentDialog.basePageTitle[currentLanguage];
		}

		private void _buttonSave_Click(object sender, System.EventArgs e)
		{
			parentDialog.basePageTitle[currentLanguage]=_textBoxTitle.Text;
			// Lets a caller using ShowDialog tell a saved title from a cancelled one.
			this.DialogResult=DialogResult.OK;
			this.Close();
		}
		private void _buttonCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._textBoxTitle = new System.Windows.Forms.TextBox();
			this._buttonSave = new System.Windows.Forms.Button();
			this._buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// _textBoxTitle
			// 
			this._textBoxTitle.Location = new System.Drawing.Point(15, 15);
			this._textBoxTitle.Margin = new System.Windows.Forms.Padding(4);
			this._textBoxTitle.Multiline = true;
			this._textBoxTitle.Name = "_textBoxTitle";
			this._textBoxTitle.Size = new System.Drawing.Size(460, 262);
			this._textBoxTitle.TabIndex = 0;
			// 
			// _buttonSave
			// 
			this._buttonSave.Location = new System.Drawing.Point(90, 291);
			this._buttonSave.Margin = new System.Windows.Forms.Padding(4);
			this._buttonSave.Name = "_buttonSave";
			this._buttonSave.Size = new System.Drawing.Size(94, 29);
			this._buttonSave.TabIndex = 87;
			this._buttonSave.Text = "Save";
			this._buttonSave.UseVisualStyleBackColor = true;
			this._buttonSave.Click += new System.EventHandler(this._buttonSave_Click);
			// 
			// _buttonCancel
			// 
			this._buttonCancel.Location = new System.Drawing.Point(302, 291);
			this._buttonCancel.Margin = new System.Windows.Forms.Padding(4);
			this._buttonCancel.Name = "_buttonCancel";
			this._buttonCancel.Size = new System.Drawing.Size(94, 29);
			this._buttonCancel.TabIndex = 86;
			this._buttonCancel.Text = "Cancel";
			this._buttonCancel.UseVisualStyleBackColor = true;
			this._buttonCancel.Click += new System.EventHandler(this._buttonCancel_Click);
			// 
			// BasePageTitleDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(491, 348);
			this.ControlBox = false;
			this.Controls.Add(this._buttonSave);
			this.Controls.Add(this._buttonCancel);
			this.Controls.Add(this._textBoxTitle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "BasePageTitleDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Title For Base Page";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
