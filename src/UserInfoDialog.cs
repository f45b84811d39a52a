/*
 * Lets the user view and edit the contact and homepage details held in the parent form's
 * userInfoStructure. The constructor builds the controls, swaps in localized captions, then copies
 * each structure field into its text box or check box. Save copies every control back into the
 * same fields and sets DialogResult to OK. Cancel only closes, so the structure keeps what it held
 * before the dialog opened.
 */
using System;
using System.Windows.Forms;

namespace NORLADOR
{
	public class UserInfoDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label _labelOptional;
		private System.Windows.Forms.TextBox _textBoxName;
		private System.Windows.Forms.Label _labelName;
		private System.Windows.Forms.Label _labelEmail;
		private System.Windows.Forms.TextBox _textboxEmail;
		private System.Windows.Forms.TextBox _textBoxHomepage1;
		private System.Windows.Forms.TextBox _textBoxAddress1;
		private System.Windows.Forms.TextBox _textBoxAddress2;
		private System.Windows.Forms.TextBox _textBoxAddress3;
		private System.Windows.Forms.TextBox _textBoxHomepage2;
		private System.Windows.Forms.GroupBox _groupBoxAddress;
		private System.Windows.Forms.TextBox _textBoxHomepage3;
		private System.Windows.Forms.TextBox _textBoxHomepage4;
		private System.Windows.Forms.TextBox _textBoxHomepage5;
		private System.Windows.Forms.GroupBox _groupBoxHomepage;
		private System.Windows.Forms.Button _buttonCancel;
		private System.Windows.Forms.Button _buttonSave;
		private System.Windows.Forms.CheckBox _checkBoxTargerTop;
		/// <summary>
		/// Set from the constructor argument, which is used at once to fill the controls, so a null
		/// argument fails in the constructor.
		/// </summary>
		private NORLADOR parentDialog = null;
		private System.ComponentModel.IContainer components = null;

		public UserInfoDialog(NORLADOR theParentDialog)
		{
			// Runs first so every control exists before the captions and values below are assigned
			// to it.
			InitializeComponent();
			parentDialog=theParentDialog;

			// Each caption is replaced with a string fetched by numeric id through
			// NORLADOR.LoadDialogLanguageString. The texts set in InitializeComponent are
			// therefore overwritten before the form is shown.
			this.Text=NORLADOR.LoadDialogLanguageString(2240);
			_labelName.Text=NORLADOR.LoadDialogLanguageString(2242);
			_labelEmail.Text=NORLADOR.LoadDialogLanguageString(2243);
			_labelOptional.Text=NORLADOR.LoadDialogLanguageString(2241);
			_groupBoxAddress.Text=NORLADOR.LoadDialogLanguageString(2245);
			_groupBoxHomepage.Text=NORLADOR.LoadDialogLanguageString(2244);
			_buttonCancel.Text=NORLADOR.LoadDialogLanguageString(2137);
			_buttonSave.Text=NORLADOR.LoadDialogLanguageString(2136);

			// This field-to-control mapping must stay in step with the one in _buttonSave_Click. A
			// field added to only one side would either never display or never be saved.
			_textBoxName.Text=parentDialog.userInfoStructure.username;
			_textboxEmail.Text=parentDialog.userInfoStructure.email;
			_textBoxAddress1.Text=parentDialog.userInfoStructure.address1;
			_textBoxAddress2.Text=parentDialog.userInfoStructure.address2;
			_textBoxAddress3.Text=parentDialog.userInfoStructure.address3;
			_textBoxHomepage1.Text=parentDialog.userInfoStructure.homepage1;
			_textBoxHomepage2.Text=parentDialog.userInfoStructure.homepage2;
			_textBoxHomepage3.Text=parentDialog.userInfoStructure.homepage3;
			_textBoxHomepage4.Text=parentDialog.userInfoStructure.homepage4;
			_textBoxHomepage5.Text=parentDialog.userInfoStructure.homepage5;
			_checkBoxTargerTop.Checked=parentDialog.userInfoStructure.target_top;
		}

		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{

		}

		private void _textBoxHomepage5_TextChanged(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Writes all eleven values back, ten strings and the check box, whether or not they
		/// changed. A cleared text box stores an empty string rather than keeping the old value.
		/// </summary>
		private void _buttonSave_Click(object sender, System.EventArgs e)
		{
			parentDialog.userInfoStructure.username=_textBoxName.Text;
			parentDialog.userInfoStructure.email=_textboxEmail.Text;
			parentDialog.userInfoStructure.address1=_textBoxAddress1.Text;
			parentDialog.userInfoStructure.address2=_textBoxAddress2.Text;
			parentDialog.userInfoStructure.address3=_textBoxAddress3.Text;
			parentDialog.userInfoStructure.homepage1=_textBoxHomepage1.Text;
			parentDialog.userInfoStructure.homepage2=_textBoxHomepage2.Text;
			parentDialog.userInfoStructure.homepage3=_textBoxHomepage3.Text;
			parentDialog.userInfoStructure.homepage4=_textBoxHomepage4.Text;
			parentDialog.userInfoStructure.homepage5=_textBoxHomepage5.Text;
			parentDialog.userInfoStructure.target_top=_checkBoxTargerTop.Checked;

			// Tells a caller using ShowDialog that userInfoStructure was updated.
			this.DialogResult=DialogResult.OK;
			this.Close();
		}

		private void _buttonCancel_Click(object sender, System.EventArgs e)
		{
			// Copies nothing back, so any edits typed into the boxes are discarded.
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
			this._labelOptional = new System.Windows.Forms.Label();
			this._textBoxName = new System.Windows.Forms.TextBox();
			this._labelName = new System.Windows.Forms.Label();
			this._labelEmail = new System.Windows.Forms.Label();
			this._textboxEmail = new System.Windows.Forms.TextBox();
			this._textBoxHomepage1 = new System.Windows.Forms.TextBox();
			this._textBoxAddress1 = new System.Windows.Forms.TextBox();
			this._textBoxAddress2 = new System.Windows.Forms.TextBox();
			this._textBoxAddress3 = new System.Windows.Forms.TextBox();
			this._textBoxHomepage2 = new System.Windows.Forms.TextBox();
			this._groupBoxAddress = new System.Windows.Forms.GroupBox();
			this._textBoxHomepage3 = new System.Windows.Forms.TextBox();
			this._textBoxHomepage4 = new System.Windows.Forms.TextBox();
			this._textBoxHomepage5 = new System.Windows.Forms.TextBox();
			this._groupBoxHomepage = new System.Windows.Forms.GroupBox();
			this._checkBoxTargerTop = new System.Windows.Forms.CheckBox();
			this._buttonCancel = new System.Windows.Forms.Button();
			this._buttonSave = new System.Windows.Forms.Button();
			this._groupBoxHomepage.SuspendLayout();
			this.SuspendLayout();
			// 
			// _labelOptional
			// 
			this._labelOptional.AutoSize = true;
			this._labelOptional.Location = new System.Drawing.Point(187, 17);
			this._labelOptional.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this._labelOptional.Name = "_labelOptional";
			this._labelOptional.Size = new System.Drawing.Size(181, 17);
			this._labelOptional.TabIndex = 0;
			this._labelOptional.Text = "*** All Fields are optional ***";
			// 
			// _textBoxName
			// 
			this._textBoxName.Location = new System.Drawing.Point(124, 52);
			this._textBoxName.Margin = new System.Windows.Forms.Padding(4);
			this._textBoxName.Name = "_textBoxName";
			this._textBoxName.Size = new System.Drawing.Size(315, 22);
			this._textBoxName.TabIndex = 0;
			// 
			// _labelName
			// 
			this._labelName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._labelName.AutoSize = true;
			this._labelName.Location = new System.Drawing.Point(37, 55);
			this._labelName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this._labelName.Name = "_labelName";
			this._labelName.Size = new System.Drawing.Size(79, 17);
			this._labelName.TabIndex = 2;
			this._labelName.Text = "Your Name";
			// 
			// _labelEmail
			// 
			this._labelEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._labelEmail.AutoSize = true;
			this._labelEmail.Location = new System.Drawing.Point(41, 97);
			this._labelEmail.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this._labelEmail.Name = "_labelEmail";
			this._labelEmail.Size = new System.Drawing.Size(76, 17);
			this._labelEmail.TabIndex = 4;
			this._labelEmail.Text = "Your Email";
			// 
			// _textboxEmail
			// 
			this._textboxEmail.Location = new System.Drawing.Point(124, 91);
			this._textboxEmail.Margin = new System.Windows.Forms.Padding(4);
			this._textboxEmail.Name = "_textboxEmail";
			this._textboxEmail.Size = new System.Drawing.Size(315, 22);
			this._textboxEmail.TabIndex = 1;
			// 
			// _textBoxHomepage1
			// 
			this._textBoxHomepage1.Location = new System.Drawing.Point(65, 324);
			this._textBoxHomepage1.Margin = new System.Windows.Forms.Padding(4);
			this._textBoxHomepage1.Name = "_textBoxHomepage1";
			this._textBoxHomepage1.Size = new System.Drawing.Size(436, 22);
			this._textBoxHomepage1.TabIndex = 6;
			// 
			// _textBoxAddress1
			// 
			this._textBoxAddress1.Location = new System.Drawing.Point(65, 158);
			this._textBoxAddress1.Margin = new System.Windows.Forms.Padding(4);
			this._textBoxAddress1.Name = "_textBoxAddress1";
			this._textBoxAddress1.Size = new System.Drawing.Size(436, 22);
			this._textBoxAddress1.TabIndex = 3;
			// 
			// _textBoxAddress2
			// 
			this._textBoxAddress2.Location = new System.Drawing.Point(65, 197);
			this._textBoxAddress2.Margin = new System.Windows.Forms.Padding(4);
			this._textBoxAddress2.Name = "_textBoxAddress2";
			this._textBoxAddress2.Size = new System.Drawing.Size(436, 22);
			this._textBoxAddress2.TabIndex = 4;
			// 
			// _textBoxAddress3
			// 
			this._textBoxAddress3.Location = new System.Drawing.Point(65, 236);
			this._textBoxAddress3.Margin = new System.Windows.Forms.Padding(4);
			this._textBoxAddress3.Name = "_textBoxAddress3";
			this._textBoxAddress3.Size = new System.Drawing.Size(436, 22);
			this._textBoxAddress3.TabIndex = 5;
			// 
			// _textBoxHomepage2
			// 
			this._textBoxHomepage2.Location = new System.Drawing.Point(65, 356);
			this._textBoxHomepage2.Margin = new System.Windows.Forms.Padding(4);
			this._textBoxHomepage2.Name = "_textBoxHomepage2";
			this._textBoxHomepage2.Size = new System.Drawing.Size(436, 22);
			this._textBoxHomepage2.TabIndex = 7;
			// 
			// _groupBoxAddress
			// 
			this._groupBoxAddress.Location = new System.Drawing.Point(33, 128);
			this._groupBoxAddress.Margin = new System.Windows.Forms.Padding(4);
			this._groupBoxAddress.Name = "_groupBoxAddress";
			this._groupBoxAddress.Padding = new System.Windows.Forms.Padding(4);
			this._groupBoxAddress.Size = new System.Drawing.Size(503, 156);
			this._groupBoxAddress.TabIndex = 14;
			this._groupBoxAddress.TabStop = false;
			this._groupBoxAddress.Text = "Your Address";
			// 
			// _textBoxHomepage3
			// 
			this._textBoxHomepage3.Location = new System.Drawing.Point(65, 388);
			this._textBoxHomepage3.Margin = new System.Windows.Forms.Padding(4);
			this._textBoxHomepage3.Name = "_textBoxHomepage3";
			this._textBoxHomepage3.Size = new System.Drawing.Size(436, 22);
			this._textBoxHomepage3.TabIndex = 8;
			// 
			// _textBoxHomepage4
			// 
			this._textBoxHomepage4.Location = new System.Drawing.Point(65, 420);
			this._textBoxHomepage4.Margin = new System.Windows.Forms.Padding(4);
			this._textBoxHomepage4.Name = "_textBoxHomepage4";
			this._textBoxHomepage4.Size = new System.Drawing.Size(436, 22);
			this._textBoxHomepage4.TabIndex = 9;
			// 
			// _textBoxHomepage5
			// 
			this._textBoxHomepage5.Location = new System.Drawing.Point(65, 452);
			this._textBoxHomepage5.Margin = new System.Windows.Forms.Padding(4);
			this._textBoxHomepage5.Name = "_textBoxHomepage5";
			this._textBoxHomepage5.Size = new System.Drawing.Size(436, 22);
			this._textBoxHomepage5.TabIndex = 10;
			this._textBoxHomepage5.TextChanged += new System.EventHandler(this._textBoxHomepage5_TextChanged);
			// 
			// _groupBoxHomepage
			// 
			this._groupBoxHomepage.Controls.Add(this._checkBoxTargerTop);
			this._groupBoxHomepage.Location = new System.Drawing.Point(33, 302);
			this._groupBoxHomepage.Margin = new System.Windows.Forms.Padding(4);
			this._groupBoxHomepage.Name = "_groupBoxHomepage";
			this._groupBoxHomepage.Padding = new System.Windows.Forms.Padding(4);
			this._groupBoxHomepage.Size = new System.Drawing.Size(617, 186);
			this._groupBoxHomepage.TabIndex = 15;
			this._groupBoxHomepage.TabStop = false;
			this._groupBoxHomepage.Text = "Your Homepage";
			// 
			// _checkBoxTargerTop
			// 
			this._checkBoxTargerTop.Location = new System.Drawing.Point(496, 73);
			this._checkBoxTargerTop.Margin = new System.Windows.Forms.Padding(4);
			this._checkBoxTargerTop.Name = "_checkBoxTargerTop";
			this._checkBoxTargerTop.Size = new System.Drawing.Size(113, 52);
			this._checkBoxTargerTop.TabIndex = 0;
			this._checkBoxTargerTop.Text = "target=_top";
			this._checkBoxTargerTop.UseVisualStyleBackColor = true;
			// 
			// _buttonCancel
			// 
			this._buttonCancel.Location = new System.Drawing.Point(403, 497);
			this._buttonCancel.Margin = new System.Windows.Forms.Padding(4);
			this._buttonCancel.Name = "_buttonCancel";
			this._buttonCancel.Size = new System.Drawing.Size(100, 28);
			this._buttonCancel.TabIndex = 11;
			this._buttonCancel.Text = "Cancel";
			this._buttonCancel.UseVisualStyleBackColor = true;
			this._buttonCancel.Click += new System.EventHandler(this._buttonCancel_Click);
			// 
			// _buttonSave
			// 
			this._buttonSave.Location = new System.Drawing.Point(137, 497);
			this._buttonSave.Margin = new System.Windows.Forms.Padding(4);
			this._buttonSave.Name = "_buttonSave";
			this._buttonSave.Size = new System.Drawing.Size(100, 28);
			this._buttonSave.TabIndex = 12;
			this._buttonSave.Text = "Save";
			this._buttonSave.UseVisualStyleBackColor = true;
			this._buttonSave.Click += new System.EventHandler(this._buttonSave_Click);
			// 
			// UserInfoDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(671, 540);
			this.ControlBox = false;
			this.Controls.Add(this._buttonSave);
			this.Controls.Add(this._buttonCancel);
			this.Controls.Add(this._textBoxHomepage5);
			this.Controls.Add(this._textBoxHomepage4);
			this.Controls.Add(this._textBoxHomepage3);
			this.Controls.Add(this._textBoxHomepage2);
			this.Controls.Add(this._textBoxAddress3);
			this.Controls.Add(this._textBoxAddress2);
			this.Controls.Add(this._textBoxAddress1);
			this.Controls.Add(this._textBoxHomepage1);
			this.Controls.Add(this._labelEmail);
			this.Controls.Add(this._textboxEmail);
			this.Controls.Add(this._labelName);
			this.Controls.Add(this._textBoxName);
			this.Controls.Add(this._labelOptional);
			this.Controls.Add(this._groupBoxAddress);
			this.Controls.Add(this._groupBoxHomepage);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "UserInfoDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "UserInfoDialog";
			this._groupBoxHomepage.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
