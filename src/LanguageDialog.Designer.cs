namespace NORLADOR
{
	partial class LanguageDialog
	{
		private System.ComponentModel.IContainer components = null;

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
			this._slovenianButton = new System.Windows.Forms.Button();
			this._slovenianTextBox = new System.Windows.Forms.TextBox();
			this._slovenianCheckBox = new System.Windows.Forms.CheckBox();
			this._polishButton = new System.Windows.Forms.Button();
			this._polishTextBox = new System.Windows.Forms.TextBox();
			this._polishCheckBox = new System.Windows.Forms.CheckBox();
			this._portuguesButton = new System.Windows.Forms.Button();
			this._portuguesTextBox = new System.Windows.Forms.TextBox();
			this._portuguesCheckBox = new System.Windows.Forms.CheckBox();
			this._italianButton = new System.Windows.Forms.Button();
			this._italianTextBox = new System.Windows.Forms.TextBox();
			this._italianCheckBox = new System.Windows.Forms.CheckBox();
			this._norwegianButton = new System.Windows.Forms.Button();
			this._norwegianTextBox = new System.Windows.Forms.TextBox();
			this._norwegianCheckBox = new System.Windows.Forms.CheckBox();
			this._danishButton = new System.Windows.Forms.Button();
			this._danishTextBox = new System.Windows.Forms.TextBox();
			this._danishCheckBox = new System.Windows.Forms.CheckBox();
			this._spanishButton = new System.Windows.Forms.Button();
			this._spanishTextBox = new System.Windows.Forms.TextBox();
			this._spanishCheckBox = new System.Windows.Forms.CheckBox();
			this._dutchButton = new System.Windows.Forms.Button();
			this._dutchTextBox = new System.Windows.Forms.TextBox();
			this._dutchCheckBox = new System.Windows.Forms.CheckBox();
			this._germanButton = new System.Windows.Forms.Button();
			this._germanTextBox = new System.Windows.Forms.TextBox();
			this._germanCheckBox = new System.Windows.Forms.CheckBox();
			this._labelNameForBasePage = new System.Windows.Forms.Label();
			this._buttonSave = new System.Windows.Forms.Button();
			this._buttonCancel = new System.Windows.Forms.Button();
			this._AfrikaansButton1 = new System.Windows.Forms.Button();
			this._AfrikaansTextBox = new System.Windows.Forms.TextBox();
			this._AfrikaansCheckBox = new System.Windows.Forms.CheckBox();
			this._SwedishButton1 = new System.Windows.Forms.Button();
			this._SwedishTextBox = new System.Windows.Forms.TextBox();
			this._SwedishCheckBox = new System.Windows.Forms.CheckBox();
			this._CanadianButton1 = new System.Windows.Forms.Button();
			this._CanadianTextBox = new System.Windows.Forms.TextBox();
			this._CanadianCheckBox = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// _slovenianButton
			// 
			this._slovenianButton.Location = new System.Drawing.Point(469, 377);
			this._slovenianButton.Margin = new System.Windows.Forms.Padding(4);
			this._slovenianButton.Name = "_slovenianButton";
			this._slovenianButton.Size = new System.Drawing.Size(100, 28);
			this._slovenianButton.TabIndex = 58;
			this._slovenianButton.Text = "Title";
			this._slovenianButton.UseVisualStyleBackColor = true;
			this._slovenianButton.Click += new System.EventHandler(this._slovenianButton_Click);
			// 
			// _slovenianTextBox
			// 
			this._slovenianTextBox.Location = new System.Drawing.Point(172, 378);
			this._slovenianTextBox.Margin = new System.Windows.Forms.Padding(4);
			this._slovenianTextBox.Name = "_slovenianTextBox";
			this._slovenianTextBox.Size = new System.Drawing.Size(276, 22);
			this._slovenianTextBox.TabIndex = 57;
			// 
			// _slovenianCheckBox
			// 
			this._slovenianCheckBox.AutoSize = true;
			this._slovenianCheckBox.Location = new System.Drawing.Point(19, 381);
			this._slovenianCheckBox.Margin = new System.Windows.Forms.Padding(4);
			this._slovenianCheckBox.Name = "_slovenianCheckBox";
			this._slovenianCheckBox.Size = new System.Drawing.Size(92, 21);
			this._slovenianCheckBox.TabIndex = 56;
			this._slovenianCheckBox.Text = "Slovenian";
			this._slovenianCheckBox.UseVisualStyleBackColor = true;
			this._slovenianCheckBox.CheckedChanged += new System.EventHandler(this._slovenianCheckBox_CheckedChanged);
			// 
			// _polishButton
			// 
			this._polishButton.Location = new System.Drawing.Point(469, 337);
			this._polishButton.Margin = new System.Windows.Forms.Padding(4);
			this._polishButton.Name = "_polishButton";
			this._polishButton.Size = new System.Drawing.Size(100, 28);
			this._polishButton.TabIndex = 55;
			this._polishButton.Text = "Title";
			this._polishButton.UseVisualStyleBackColor = true;
			this._polishButton.Click += new System.EventHandler(this._polishButton_Click);
			// 
			// _polishTextBox
			// 
			this._polishTextBox.Location = new System.Drawing.Point(172, 339);
			this._polishTextBox.Margin = new System.Windows.Forms.Padding(4);
			this._polishTextBox.Name = "_polishTextBox";
			this._polishTextBox.Size = new System.Drawing.Size(276, 22);
			this._polishTextBox.TabIndex = 54;
			// 
			// _polishCheckBox
			// 
			this._polishCheckBox.AutoSize = true;
			this._polishCheckBox.Location = new System.Drawing.Point(19, 341);
			this._polishCheckBox.Margin = new System.Windows.Forms.Padding(4);
			this._polishCheckBox.Name = "_polishCheckBox";
			this._polishCheckBox.Size = new System.Drawing.Size(68, 21);
			this._polishCheckBox.TabIndex = 53;
			this._polishCheckBox.Text = "Polish";
			this._polishCheckBox.UseVisualStyleBackColor = true;
			this._polishCheckBox.CheckedChanged += new System.EventHandler(this._polishCheckBox_CheckedChanged);
			// 
			// _portuguesButton
			// 
			this._portuguesButton.Location = new System.Drawing.Point(469, 298);
			this._portuguesButton.Margin = new System.Windows.Forms.Padding(4);
			this._portuguesButton.Name = "_portuguesButton";
			this._portuguesButton.Size = new System.Drawing.Size(100, 28);
			this._portuguesButton.TabIndex = 52;
			this._portuguesButton.Text = "Title";
			this._portuguesButton.UseVisualStyleBackColor = true;
			this._portuguesButton.Click += new System.EventHandler(this._portuguesButton_Click);
			// 
			// _portuguesTextBox
			// 
			this._portuguesTextBox.Location = new System.Drawing.Point(172, 299);
			this._portuguesTextBox.Margin = new System.Windows.Forms.Padding(4);
			this._portuguesTextBox.Name = "_portuguesTextBox";
			this._portuguesTextBox.Size = new System.Drawing.Size(276, 22);
			this._portuguesTextBox.TabIndex = 51;
			// 
			// _portuguesCheckBox
			// 
			this._portuguesCheckBox.AutoSize = true;
			this._portuguesCheckBox.Location = new System.Drawing.Point(19, 302);
			this._portuguesCheckBox.Margin = new System.Windows.Forms.Padding(4);
			this._portuguesCheckBox.Name = "_portuguesCheckBox";
			this._portuguesCheckBox.Size = new System.Drawing.Size(95, 21);
			this._portuguesCheckBox.TabIndex = 50;
			this._portuguesCheckBox.Text = "Portugues";
			this._portuguesCheckBox.UseVisualStyleBackColor = true;
			this._portuguesCheckBox.CheckedChanged += new System.EventHandler(this._portuguesCheckBox_CheckedChanged);
			// 
			// _italianButton
			// 
			this._italianButton.Location = new System.Drawing.Point(469, 259);
			this._italianButton.Margin = new System.Windows.Forms.Padding(4);
			this._italianButton.Name = "_italianButton";
			this._italianButton.Size = new System.Drawing.Size(100, 28);
			this._italianButton.TabIndex = 49;
			this._italianButton.Text = "Title";
			this._italianButton.UseVisualStyleBackColor = true;
			this._italianButton.Click += new System.EventHandler(this._italianButton_Click);
			// 
			// _italianTextBox
			// 
			this._italianTextBox.Location = new System.Drawing.Point(172, 260);
			this._italianTextBox.Margin = new System.Windows.Forms.Padding(4);
			this._italianTextBox.Name = "_italianTextBox";
			this._italianTextBox.Size = new System.Drawing.Size(276, 22);
			this._italianTextBox.TabIndex = 48;
			// 
			// _italianCheckBox
			// 
			this._italianCheckBox.AutoSize = true;
			this._italianCheckBox.Location = new System.Drawing.Point(19, 262);
			this._italianCheckBox.Margin = new System.Windows.Forms.Padding(4);
			this._italianCheckBox.Name = "_italianCheckBox";
			this._italianCheckBox.Size = new System.Drawing.Size(67, 21);
			this._italianCheckBox.TabIndex = 47;
			this._italianCheckBox.Text = "Italian";
			this._italianCheckBox.UseVisualStyleBackColor = true;
			this._italianCheckBox.CheckedChanged += new System.EventHandler(this._italianCheckBox_CheckedChanged);
			// 
			// _norwegianButton
			// 
			this._norwegianButton.Location = new System.Drawing.Point(469, 219);
			this._norwegianButton.Margin = new System.Windows.Forms.Padding(4);
			this._norwegianButton.Name = "_norwegianButton";
			this._norwegianButton.Size = new System.Drawing.Size(100, 28);
			this._norwegianButton.TabIndex = 46;
			this._norwegianButton.Text = "Title";
			this._norwegianButton.UseVisualStyleBackColor = true;
			this._norwegianButton.Click += new System.EventHandler(this._norwegianButton_Click);
			// 
			// _norwegianTextBox
			// 
			this._norwegianTextBox.Location = new System.Drawing.Point(172, 221);
			this._norwegianTextBox.Margin = new System.Windows.Forms.Padding(4);
			this._norwegianTextBox.Name = "_norwegianTextBox";
			this._norwegianTextBox.Size = new System.Drawing.Size(276, 22);
			this._norwegianTextBox.TabIndex = 45;
			// 
			// _norwegianCheckBox
			// 
			this._norwegianCheckBox.AutoSize = true;
			this._norwegianCheckBox.Location = new System.Drawing.Point(19, 223);
			this._norwegianCheckBox.Margin = new System.Windows.Forms.Padding(4);
			this._norwegianCheckBox.Name = "_norwegianCheckBox";
			this._norwegianCheckBox.Size = new System.Drawing.Size(97, 21);
			this._norwegianCheckBox.TabIndex = 44;
			this._norwegianCheckBox.Text = "Norwegian";
			this._norwegianCheckBox.UseVisualStyleBackColor = true;
			this._norwegianCheckBox.CheckedChanged += new System.EventHandler(this._norwegianCheckBox_CheckedChanged);
			// 
			// _danishButton
			// 
			this._danishButton.Location = new System.Drawing.Point(469, 180);
			this._danishButton.Margin = new System.Windows.Forms.Padding(4);
			this._danishButton.Name = "_danishButton";
			this._danishButton.Size = new System.Drawing.Size(100, 28);
			this._danishButton.TabIndex = 43;
			this._danishButton.Text = "Title";
			this._danishButton.UseVisualStyleBackColor = true;
			this._danishButton.Click += new System.EventHandler(this._danishButton_Click);
			// 
			// _danishTextBox
			// 
			this._danishTextBox.Location = new System.Drawing.Point(172, 181);
			this._danishTextBox.Margin = new System.Windows.Forms.Padding(4);
			this._danishTextBox.Name = "_danishTextBox";
			this._danishTextBox.Size = new System.Drawing.Size(276, 22);
			this._danishTextBox.TabIndex = 42;
			// 
			// _danishCheckBox
			// 
			this._danishCheckBox.AutoSize = true;
			this._danishCheckBox.Location = new System.Drawing.Point(19, 184);
			this._danishCheckBox.Margin = new System.Windows.Forms.Padding(4);
			this._danishCheckBox.Name = "_danishCheckBox";
			this._danishCheckBox.Size = new System.Drawing.Size(74, 21);
			this._danishCheckBox.TabIndex = 41;
			this._danishCheckBox.Text = "Danish";
			this._danishCheckBox.UseVisualStyleBackColor = true;
			this._danishCheckBox.CheckedChanged += new System.EventHandler(this._danishCheckBox_CheckedChanged);
			// 
			// _spanishButton
			// 
			this._spanishButton.Location = new System.Drawing.Point(469, 141);
			this._spanishButton.Margin = new System.Windows.Forms.Padding(4);
			this._spanishButton.Name = "_spanishButton";
			this._spanishButton.Size = new System.Drawing.Size(100, 28);
			this._spanishButton.TabIndex = 40;
			this._spanishButton.Text = "Title";
			this._spanishButton.UseVisualStyleBackColor = true;
			this._spanishButton.Click += new System.EventHandler(this._spanishButton_Click);
			// 
			// _spanishTextBox
			// 
			this._spanishTextBox.Location = new System.Drawing.Point(172, 142);
			this._spanishTextBox.Margin = new System.Windows.Forms.Padding(4);
			this._spanishTextBox.Name = "_spanishTextBox";
			this._spanishTextBox.Size = new System.Drawing.Size(276, 22);
			this._spanishTextBox.TabIndex = 39;
			// 
			// _spanishCheckBox
			// 
			this._spanishCheckBox.AutoSize = true;
			this._spanishCheckBox.Location = new System.Drawing.Point(19, 144);
			this._spanishCheckBox.Margin = new System.Windows.Forms.Padding(4);
			this._spanishCheckBox.Name = "_spanishCheckBox";
			this._spanishCheckBox.Size = new System.Drawing.Size(81, 21);
			this._spanishCheckBox.TabIndex = 38;
			this._spanishCheckBox.Text = "Spanish";
			this._spanishCheckBox.UseVisualStyleBackColor = true;
			this._spanishCheckBox.CheckedChanged += new System.EventHandler(this._spanishCheckBox_CheckedChanged);
			// 
			// _dutchButton
			// 
			this._dutchButton.Location = new System.Drawing.Point(469, 101);
			this._dutchButton.Margin = new System.Windows.Forms.Padding(4);
			this._dutchButton.Name = "_dutchButton";
			this._dutchButton.Size = new System.Drawing.Size(100, 28);
			this._dutchButton.TabIndex = 37;
			this._dutchButton.Text = "Title";
			this._dutchButton.UseVisualStyleBackColor = true;
			this._dutchButton.Click += new System.EventHandler(this._dutchButton_Click);
			// 
			// _dutchTextBox
			// 
			this._dutchTextBox.Location = new System.Drawing.Point(172, 102);
			this._dutchTextBox.Margin = new System.Windows.Forms.Padding(4);
			this._dutchTextBox.Name = "_dutchTextBox";
			this._dutchTextBox.Size = new System.Drawing.Size(276, 22);
			this._dutchTextBox.TabIndex = 36;
			// 
			// _dutchCheckBox
			// 
			this._dutchCheckBox.AutoSize = true;
			this._dutchCheckBox.Location = new System.Drawing.Point(19, 105);
			this._dutchCheckBox.Margin = new System.Windows.Forms.Padding(4);
			this._dutchCheckBox.Name = "_dutchCheckBox";
			this._dutchCheckBox.Size = new System.Drawing.Size(67, 21);
			this._dutchCheckBox.TabIndex = 35;
			this._dutchCheckBox.Text = "Dutch";
			this._dutchCheckBox.UseVisualStyleBackColor = true;
			this._dutchCheckBox.CheckedChanged += new System.EventHandler(this._dutchCheckBox_CheckedChanged);
			// 
			// _germanButton
			// 
			this._germanButton.Location = new System.Drawing.Point(469, 62);
			this._germanButton.Margin = new System.Windows.Forms.Padding(4);
			this._germanButton.Name = "_germanButton";
			this._germanButton.Size = new System.Drawing.Size(100, 28);
			this._germanButton.TabIndex = 34;
			this._germanButton.Text = "Title";
			this._germanButton.UseVisualStyleBackColor = true;
			this._germanButton.Click += new System.EventHandler(this._germanButton_Click);
			// 
			// _germanTextBox
			// 
			this._germanTextBox.Location = new System.Drawing.Point(172, 63);
			this._germanTextBox.Margin = new System.Windows.Forms.Padding(4);
			this._germanTextBox.Name = "_germanTextBox";
			this._germanTextBox.Size = new System.Drawing.Size(276, 22);
			this._germanTextBox.TabIndex = 33;
			// 
			// _germanCheckBox
			// 
			this._germanCheckBox.AutoSize = true;
			this._germanCheckBox.Location = new System.Drawing.Point(19, 65);
			this._germanCheckBox.Margin = new System.Windows.Forms.Padding(4);
			this._germanCheckBox.Name = "_germanCheckBox";
			this._germanCheckBox.Size = new System.Drawing.Size(81, 21);
			this._germanCheckBox.TabIndex = 32;
			this._germanCheckBox.Text = "German";
			this._germanCheckBox.UseVisualStyleBackColor = true;
			this._germanCheckBox.CheckedChanged += new System.EventHandler(this._germanCheckBox_CheckedChanged);
			// 
			// _labelNameForBasePage
			// 
			this._labelNameForBasePage.AutoSize = true;
			this._labelNameForBasePage.Location = new System.Drawing.Point(192, 16);
			this._labelNameForBasePage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this._labelNameForBasePage.Name = "_labelNameForBasePage";
			this._labelNameForBasePage.Size = new System.Drawing.Size(174, 17);
			this._labelNameForBasePage.TabIndex = 31;
			this._labelNameForBasePage.Text = "Name for base (first) page";
			// 
			// _buttonSave
			// 
			this._buttonSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._buttonSave.Location = new System.Drawing.Point(143, 541);
			this._buttonSave.Margin = new System.Windows.Forms.Padding(4);
			this._buttonSave.Name = "_buttonSave";
			this._buttonSave.Size = new System.Drawing.Size(100, 28);
			this._buttonSave.TabIndex = 62;
			this._buttonSave.Text = "Save";
			this._buttonSave.UseVisualStyleBackColor = true;
			this._buttonSave.Click += new System.EventHandler(this._buttonSave_Click);
			// 
			// _buttonCancel
			// 
			this._buttonCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._buttonCancel.Location = new System.Drawing.Point(321, 541);
			this._buttonCancel.Margin = new System.Windows.Forms.Padding(4);
			this._buttonCancel.Name = "_buttonCancel";
			this._buttonCancel.Size = new System.Drawing.Size(100, 28);
			this._buttonCancel.TabIndex = 63;
			this._buttonCancel.Text = "Cancel";
			this._buttonCancel.UseVisualStyleBackColor = true;
			this._buttonCancel.Click += new System.EventHandler(this._buttonCancel_Click);
			// 
			// _AfrikaansButton1
			// 
			this._AfrikaansButton1.Location = new System.Drawing.Point(469, 411);
			this._AfrikaansButton1.Margin = new System.Windows.Forms.Padding(4);
			this._AfrikaansButton1.Name = "_AfrikaansButton1";
			this._AfrikaansButton1.Size = new System.Drawing.Size(100, 28);
			this._AfrikaansButton1.TabIndex = 66;
			this._AfrikaansButton1.Text = "Title";
			this._AfrikaansButton1.UseVisualStyleBackColor = true;
			this._AfrikaansButton1.Click += new System.EventHandler(this._AfrikaansButton1_Click);
			// 
			// _AfrikaansTextBox
			// 
			this._AfrikaansTextBox.Location = new System.Drawing.Point(172, 412);
			this._AfrikaansTextBox.Margin = new System.Windows.Forms.Padding(4);
			this._AfrikaansTextBox.Name = "_AfrikaansTextBox";
			this._AfrikaansTextBox.Size = new System.Drawing.Size(276, 22);
			this._AfrikaansTextBox.TabIndex = 65;
			// 
			// _AfrikaansCheckBox
			// 
			this._AfrikaansCheckBox.AutoSize = true;
			this._AfrikaansCheckBox.Location = new System.Drawing.Point(19, 415);
			this._AfrikaansCheckBox.Margin = new System.Windows.Forms.Padding(4);
			this._AfrikaansCheckBox.Name = "_AfrikaansCheckBox";
			this._AfrikaansCheckBox.Size = new System.Drawing.Size(89, 21);
			this._AfrikaansCheckBox.TabIndex = 64;
			this._AfrikaansCheckBox.Text = "Afrikaans";
			this._AfrikaansCheckBox.UseVisualStyleBackColor = true;
			this._AfrikaansCheckBox.CheckedChanged += new System.EventHandler(this._AfrikaansCheckBox_CheckedChanged);
			// 
			// _SwedishButton1
			// 
			this._SwedishButton1.Location = new System.Drawing.Point(469, 447);
			this._SwedishButton1.Margin = new System.Windows.Forms.Padding(4);
			this._SwedishButton1.Name = "_SwedishButton1";
			this._SwedishButton1.Size = new System.Drawing.Size(100, 28);
			this._SwedishButton1.TabIndex = 69;
			this._SwedishButton1.Text = "Title";
			this._SwedishButton1.UseVisualStyleBackColor = true;
			this._SwedishButton1.Click += new System.EventHandler(this._SwedishButton1_Click);
			// 
			// _SwedishTextBox
			// 
			this._SwedishTextBox.Location = new System.Drawing.Point(172, 448);
			this._SwedishTextBox.Margin = new System.Windows.Forms.Padding(4);
			this._SwedishTextBox.Name = "_SwedishTextBox";
			this._SwedishTextBox.Size = new System.Drawing.Size(276, 22);
			this._SwedishTextBox.TabIndex = 68;
			// 
			// _SwedishCheckBox
			// 
			this._SwedishCheckBox.AutoSize = true;
			this._SwedishCheckBox.Location = new System.Drawing.Point(19, 451);
			this._SwedishCheckBox.Margin = new System.Windows.Forms.Padding(4);
			this._SwedishCheckBox.Name = "_SwedishCheckBox";
			this._SwedishCheckBox.Size = new System.Drawing.Size(82, 21);
			this._SwedishCheckBox.TabIndex = 67;
			this._SwedishCheckBox.Text = "Swedish";
			this._SwedishCheckBox.UseVisualStyleBackColor = true;
			this._SwedishCheckBox.CheckedChanged += new System.EventHandler(this._SwedishCheckBox_CheckedChanged);
			// 
			// _CanadianButton1
			// 
			this._CanadianButton1.Location = new System.Drawing.Point(469, 483);
			this._CanadianButton1.Margin = new System.Windows.Forms.Padding(4);
			this._CanadianButton1.Name = "_CanadianButton1";
			this._CanadianButton1.Size = new System.Drawing.Size(100, 28);
			this._CanadianButton1.TabIndex = 72;
			this._CanadianButton1.Text = "Title";
			this._CanadianButton1.UseVisualStyleBackColor = true;
			this._CanadianButton1.Click += new System.EventHandler(this._CanadianButton1_Click);
			// 
			// _CanadianTextBox
			// 
			this._CanadianTextBox.Location = new System.Drawing.Point(172, 484);
			this._CanadianTextBox.Margin = new System.Windows.Forms.Padding(4);
			this._CanadianTextBox.Name = "_CanadianTextBox";
			this._CanadianTextBox.Size = new System.Drawing.Size(276, 22);
			this._CanadianTextBox.TabIndex = 71;
			// 
			// _CanadianCheckBox
			// 
			this._CanadianCheckBox.AutoSize = true;
			this._CanadianCheckBox.Location = new System.Drawing.Point(19, 487);
			this._CanadianCheckBox.Margin = new System.Windows.Forms.Padding(4);
			this._CanadianCheckBox.Name = "_CanadianCheckBox";
			this._CanadianCheckBox.Size = new System.Drawing.Size(90, 21);
			this._CanadianCheckBox.TabIndex = 70;
			this._CanadianCheckBox.Text = "Canadian";
			this._CanadianCheckBox.UseVisualStyleBackColor = true;
			this._CanadianCheckBox.CheckedChanged += new System.EventHandler(this._CanadianCheckBox_CheckedChanged);
			// 
			// LanguageDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(612, 578);
			this.ControlBox = false;
			this.Controls.Add(this._CanadianButton1);
			this.Controls.Add(this._CanadianTextBox);
			this.Controls.Add(this._CanadianCheckBox);
			this.Controls.Add(this._SwedishButton1);
			this.Controls.Add(this._SwedishTextBox);
			this.Controls.Add(this._SwedishCheckBox);
			this.Controls.Add(this._AfrikaansButton1);
			this.Controls.Add(this._AfrikaansTextBox);
			this.Controls.Add(this._AfrikaansCheckBox);
			this.Controls.Add(this._buttonCancel);
			this.Controls.Add(this._buttonSave);
			this.Controls.Add(this._slovenianButton);
			this.Controls.Add(this._slovenianTextBox);
			this.Controls.Add(this._slovenianCheckBox);
			this.Controls.Add(this._polishButton);
			this.Controls.Add(this._polishTextBox);
			this.Controls.Add(this._polishCheckBox);
			this.Controls.Add(this._portuguesButton);
			this.Controls.Add(this._portuguesTextBox);
			this.Controls.Add(this._portuguesCheckBox);
			this.Controls.Add(this._italianButton);
			this.Controls.Add(this._italianTextBox);
			this.Controls.Add(this._italianCheckBox);
			this.Controls.Add(this._norwegianButton);
			this.Controls.Add(this._norwegianTextBox);
			this.Controls.Add(this._norwegianCheckBox);
			this.Controls.Add(this._danishButton);
			this.Controls.Add(this._danishTextBox);
			this.Controls.Add(this._danishCheckBox);
			this.Controls.Add(this._spanishButton);
			this.Controls.Add(this._spanishTextBox);
			this.Controls.Add(this._spanishCheckBox);
			this.Controls.Add(this._dutchButton);
			this.Controls.Add(this._dutchTextBox);
			this.Controls.Add(this._dutchCheckBox);
			this.Controls.Add(this._germanButton);
			this.Controls.Add(this._germanTextBox);
			this.Controls.Add(this._germanCheckBox);
			this.Controls.Add(this._labelNameForBasePage);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "LanguageDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "LagnuageDialog";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button _slovenianButton;
		private System.Windows.Forms.TextBox _slovenianTextBox;
		private System.Windows.Forms.CheckBox _slovenianCheckBox;
		private System.Windows.Forms.Button _polishButton;
		private System.Windows.Forms.TextBox _polishTextBox;
		private System.Windows.Forms.CheckBox _polishCheckBox;
		private System.Windows.Forms.Button _portuguesButton;
		private System.Windows.Forms.TextBox _portuguesTextBox;
		private System.Windows.Forms.CheckBox _portuguesCheckBox;
		private System.Windows.Forms.Button _italianButton;
		private System.Windows.Forms.TextBox _italianTextBox;
		private System.Windows.Forms.CheckBox _italianCheckBox;
		private System.Windows.Forms.Button _norwegianButton;
		private System.Windows.Forms.TextBox _norwegianTextBox;
		private System.Windows.Forms.CheckBox _norwegianCheckBox;
		private System.Windows.Forms.Button _danishButton;
		private System.Windows.Forms.TextBox _danishTextBox;
		private System.Windows.Forms.CheckBox _danishCheckBox;
		private System.Windows.Forms.Button _spanishButton;
		private System.Windows.Forms.TextBox _spanishTextBox;
		private System.Windows.Forms.CheckBox _spanishCheckBox;
		private System.Windows.Forms.Button _dutchButton;
		private System.Windows.Forms.TextBox _dutchTextBox;
		private System.Windows.Forms.CheckBox _dutchCheckBox;
		private System.Windows.Forms.Button _germanButton;
		private System.Windows.Forms.TextBox _germanTextBox;
		private System.Windows.Forms.CheckBox _germanCheckBox;
		private System.Windows.Forms.Label _labelNameForBasePage;
		private System.Windows.Forms.Button _buttonSave;
		private System.Windows.Forms.Button _buttonCancel;
		private System.Windows.Forms.Button _AfrikaansButton1;
		private System.Windows.Forms.TextBox _AfrikaansTextBox;
		private System.Windows.Forms.CheckBox _AfrikaansCheckBox;
		private System.Windows.Forms.Button _SwedishButton1;
		private System.Windows.Forms.TextBox _SwedishTextBox;
		private System.Windows.Forms.CheckBox _SwedishCheckBox;
		private System.Windows.Forms.Button _CanadianButton1;
		private System.Windows.Forms.TextBox _CanadianTextBox;
		private System.Windows.Forms.CheckBox _CanadianCheckBox;
	}
}
