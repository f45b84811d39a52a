using NORLADOR;

namespace NORLADOR
{
    public partial class CustomColors
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button _buttonSave;
        private System.Windows.Forms.Button _buttonCancel;
        private System.Windows.Forms.Button _button1;
        private System.Windows.Forms.Button _button2;
        private System.Windows.Forms.Button _button3;
        private System.Windows.Forms.Button _button4;
        private System.Windows.Forms.Button _button5;
        private System.Windows.Forms.Button _button6;
        private System.Windows.Forms.TextBox _textBox1;
        private System.Windows.Forms.TextBox _textBox2;
        private System.Windows.Forms.TextBox _textBox3;
        private System.Windows.Forms.TextBox _textBox4;
        private System.Windows.Forms.TextBox _textBox5;
        private System.Windows.Forms.TextBox _textBox6;
        public NORLADOR.Settings settings;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this._buttonSave = new System.Windows.Forms.Button();
            this._buttonCancel = new System.Windows.Forms.Button();
            this._button1 = new System.Windows.Forms.Button();
            this._button2 = new System.Windows.Forms.Button();
            this._button3 = new System.Windows.Forms.Button();
            this._button4 = new System.Windows.Forms.Button();
            this._button5 = new System.Windows.Forms.Button();
            this._button6 = new System.Windows.Forms.Button();
            this._textBox1 = new System.Windows.Forms.TextBox();
            this._textBox2 = new System.Windows.Forms.TextBox();
            this._textBox3 = new System.Windows.Forms.TextBox();
            this._textBox4 = new System.Windows.Forms.TextBox();
            this._textBox5 = new System.Windows.Forms.TextBox();
            this._textBox6 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // _buttonSave
            // 
            this._buttonSave.Location = new System.Drawing.Point(87, 427);
            this._buttonSave.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._buttonSave.Name = "_buttonSave";
            this._buttonSave.Size = new System.Drawing.Size(100, 28);
            this._buttonSave.TabIndex = 18;
            this._buttonSave.Text = "Save";
            this._buttonSave.UseVisualStyleBackColor = true;
            this._buttonSave.Click += new System.EventHandler(this._buttonSave_Click);
            // 
            // _buttonCancel
            // 
            this._buttonCancel.Location = new System.Drawing.Point(317, 427);
            this._buttonCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.Size = new System.Drawing.Size(100, 28);
            this._buttonCancel.TabIndex = 17;
            this._buttonCancel.Text = "Cancel";
            this._buttonCancel.UseVisualStyleBackColor = true;
            this._buttonCancel.Click += new System.EventHandler(this._buttonCancel_Click);
            // 
            // _button1
            // 
            this._button1.Location = new System.Drawing.Point(52, 76);
            this._button1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._button1.Name = "_button1";
            this._button1.Size = new System.Drawing.Size(100, 28);
            this._button1.TabIndex = 19;
            this._button1.Text = "Level 1";
            this._button1.UseVisualStyleBackColor = true;
            this._button1.Click += new System.EventHandler(this.button_Click);
            // 
            // _button2
            // 
            this._button2.Location = new System.Drawing.Point(87, 123);
            this._button2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._button2.Name = "_button2";
            this._button2.Size = new System.Drawing.Size(100, 28);
            this._button2.TabIndex = 21;
            this._button2.Text = "Level 2";
            this._button2.UseVisualStyleBackColor = true;
            this._button2.Click += new System.EventHandler(this.button_Click);
            // 
            // _button3
            // 
            this._button3.Location = new System.Drawing.Point(116, 170);
            this._button3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._button3.Name = "_button3";
            this._button3.Size = new System.Drawing.Size(100, 28);
            this._button3.TabIndex = 23;
            this._button3.Text = "Level 3";
            this._button3.UseVisualStyleBackColor = true;
            this._button3.Click += new System.EventHandler(this.button_Click);
            // 
            // _button4
            // 
            this._button4.Location = new System.Drawing.Point(148, 219);
            this._button4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._button4.Name = "_button4";
            this._button4.Size = new System.Drawing.Size(100, 28);
            this._button4.TabIndex = 25;
            this._button4.Text = "Level 4";
            this._button4.UseVisualStyleBackColor = true;
            this._button4.Click += new System.EventHandler(this.button_Click);
            // 
            // _button5
            // 
            this._button5.Location = new System.Drawing.Point(181, 268);
            this._button5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._button5.Name = "_button5";
            this._button5.Size = new System.Drawing.Size(100, 28);
            this._button5.TabIndex = 27;
            this._button5.Text = "Level 5";
            this._button5.UseVisualStyleBackColor = true;
            this._button5.Click += new System.EventHandler(this.button_Click);
            // 
            // _button6
            // 
            this._button6.Location = new System.Drawing.Point(216, 316);
            this._button6.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._button6.Name = "_button6";
            this._button6.Size = new System.Drawing.Size(100, 28);
            this._button6.TabIndex = 29;
            this._button6.Text = "Level 6";
            this._button6.UseVisualStyleBackColor = true;
            this._button6.Click += new System.EventHandler(this.button_Click);
            // 
            // _textBox1
            // 
            this._textBox1.Location = new System.Drawing.Point(183, 80);
            this._textBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._textBox1.Name = "_textBox1";
            this._textBox1.Size = new System.Drawing.Size(132, 22);
            this._textBox1.TabIndex = 33;
            // 
            // _textBox2
            // 
            this._textBox2.Location = new System.Drawing.Point(216, 123);
            this._textBox2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._textBox2.Name = "_textBox2";
            this._textBox2.Size = new System.Drawing.Size(132, 22);
            this._textBox2.TabIndex = 34;
            // 
            // _textBox3
            // 
            this._textBox3.Location = new System.Drawing.Point(245, 174);
            this._textBox3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._textBox3.Name = "_textBox3";
            this._textBox3.Size = new System.Drawing.Size(132, 22);
            this._textBox3.TabIndex = 35;
            // 
            // _textBox4
            // 
            this._textBox4.Location = new System.Drawing.Point(284, 219);
            this._textBox4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._textBox4.Name = "_textBox4";
            this._textBox4.Size = new System.Drawing.Size(132, 22);
            this._textBox4.TabIndex = 36;
            // 
            // _textBox5
            // 
            this._textBox5.Location = new System.Drawing.Point(317, 268);
            this._textBox5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._textBox5.Name = "_textBox5";
            this._textBox5.Size = new System.Drawing.Size(132, 22);
            this._textBox5.TabIndex = 37;
            // 
            // _textBox6
            // 
            this._textBox6.Location = new System.Drawing.Point(355, 320);
            this._textBox6.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._textBox6.Name = "_textBox6";
            this._textBox6.Size = new System.Drawing.Size(132, 22);
            this._textBox6.TabIndex = 38;
            // 
            // CustomColors
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(556, 497);
            this.Controls.Add(this._textBox6);
            this.Controls.Add(this._textBox5);
            this.Controls.Add(this._textBox4);
            this.Controls.Add(this._textBox3);
            this.Controls.Add(this._textBox2);
            this.Controls.Add(this._textBox1);
            this.Controls.Add(this._button6);
            this.Controls.Add(this._button5);
            this.Controls.Add(this._button4);
            this.Controls.Add(this._button3);
            this.Controls.Add(this._button2);
            this.Controls.Add(this._button1);
            this.Controls.Add(this._buttonSave);
            this.Controls.Add(this._buttonCancel);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "CustomColors";
            this.Text = "CustomColors";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
