namespace NORLADOR
{
    public partial class HowToRegister
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button _buttonClose;
        private System.Windows.Forms.LinkLabel _labelWebsite;
        private System.Windows.Forms.Label _labelWebsite1;
        private System.Windows.Forms.Label _labelEmail1;
        private System.Windows.Forms.LinkLabel _labelEmailData1;
        private System.Windows.Forms.Label _labelCopyright;
        private System.Windows.Forms.Label _labelVersion;
        private System.Windows.Forms.Label _labelThreeWays;
        private System.Windows.Forms.LinkLabel _linkLabelPayPal;
        private System.Windows.Forms.LinkLabel _linkLabelCredit;
        private System.Windows.Forms.Label _labelcheck;
        private System.Windows.Forms.Label _labelAddress;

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
            this._buttonClose = new System.Windows.Forms.Button();
            this._labelWebsite = new System.Windows.Forms.LinkLabel();
            this._labelWebsite1 = new System.Windows.Forms.Label();
            this._labelEmail1 = new System.Windows.Forms.Label();
            this._labelEmailData1 = new System.Windows.Forms.LinkLabel();
            this._labelCopyright = new System.Windows.Forms.Label();
            this._labelVersion = new System.Windows.Forms.Label();
            this._labelThreeWays = new System.Windows.Forms.Label();
            this._linkLabelPayPal = new System.Windows.Forms.LinkLabel();
            this._linkLabelCredit = new System.Windows.Forms.LinkLabel();
            this._labelcheck = new System.Windows.Forms.Label();
            this._labelAddress = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _buttonClose
            // 
            this._buttonClose.Location = new System.Drawing.Point(223, 438);
            this._buttonClose.Margin = new System.Windows.Forms.Padding(4);
            this._buttonClose.Name = "_buttonClose";
            this._buttonClose.Size = new System.Drawing.Size(100, 28);
            this._buttonClose.TabIndex = 16;
            this._buttonClose.Text = "Close";
            this._buttonClose.UseVisualStyleBackColor = true;
            this._buttonClose.Click += new System.EventHandler(this._buttonClose_Click);
            // 
            // _labelWebsite
            // 
            this._labelWebsite.AutoSize = true;
            this._labelWebsite.Location = new System.Drawing.Point(255, 409);
            this._labelWebsite.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelWebsite.Name = "_labelWebsite";
            this._labelWebsite.Size = new System.Drawing.Size(127, 17);
            this._labelWebsite.TabIndex = 22;
            this._labelWebsite.TabStop = true;
            this._labelWebsite.Text = "Website goes here";
            this._labelWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._labelWebsite_LinkClicked);
            // 
            // _labelWebsite1
            // 
            this._labelWebsite1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._labelWebsite1.AutoSize = true;
            this._labelWebsite1.Location = new System.Drawing.Point(179, 409);
            this._labelWebsite1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelWebsite1.Name = "_labelWebsite1";
            this._labelWebsite1.Size = new System.Drawing.Size(69, 17);
            this._labelWebsite1.TabIndex = 21;
            this._labelWebsite1.Text = "Web Site:";
            // 
            // _labelEmail1
            // 
            this._labelEmail1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._labelEmail1.AutoSize = true;
            this._labelEmail1.Location = new System.Drawing.Point(200, 383);
            this._labelEmail1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelEmail1.Name = "_labelEmail1";
            this._labelEmail1.Size = new System.Drawing.Size(50, 17);
            this._labelEmail1.TabIndex = 20;
            this._labelEmail1.Text = "Email: ";
            // 
            // _labelEmailData1
            // 
            this._labelEmailData1.AutoSize = true;
            this._labelEmailData1.Location = new System.Drawing.Point(256, 383);
            this._labelEmailData1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelEmailData1.Name = "_labelEmailData1";
            this._labelEmailData1.Size = new System.Drawing.Size(110, 17);
            this._labelEmailData1.TabIndex = 19;
            this._labelEmailData1.TabStop = true;
            this._labelEmailData1.Text = "Email goes here";
            this._labelEmailData1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._labelEmailData1_LinkClicked);
            // 
            // _labelCopyright
            // 
            this._labelCopyright.AutoSize = true;
            this._labelCopyright.Location = new System.Drawing.Point(205, 55);
            this._labelCopyright.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelCopyright.Name = "_labelCopyright";
            this._labelCopyright.Size = new System.Drawing.Size(136, 17);
            this._labelCopyright.TabIndex = 18;
            this._labelCopyright.Text = "Copyright goes here";
            // 
            // _labelVersion
            // 
            this._labelVersion.AutoSize = true;
            this._labelVersion.Location = new System.Drawing.Point(219, 28);
            this._labelVersion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelVersion.Name = "_labelVersion";
            this._labelVersion.Size = new System.Drawing.Size(129, 17);
            this._labelVersion.TabIndex = 17;
            this._labelVersion.Text = "Versoin Goes Here";
            // 
            // _labelThreeWays
            // 
            this._labelThreeWays.AutoSize = true;
            this._labelThreeWays.Location = new System.Drawing.Point(61, 103);
            this._labelThreeWays.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelThreeWays.Name = "_labelThreeWays";
            this._labelThreeWays.Size = new System.Drawing.Size(46, 17);
            this._labelThreeWays.TabIndex = 23;
            this._labelThreeWays.Text = "label1";
            // 
            // _linkLabelPayPal
            // 
            this._linkLabelPayPal.AutoSize = true;
            this._linkLabelPayPal.Location = new System.Drawing.Point(61, 139);
            this._linkLabelPayPal.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._linkLabelPayPal.Name = "_linkLabelPayPal";
            this._linkLabelPayPal.Size = new System.Drawing.Size(20, 17);
            this._linkLabelPayPal.TabIndex = 24;
            this._linkLabelPayPal.TabStop = true;
            this._linkLabelPayPal.Text = "1.";
            this._linkLabelPayPal.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._linkLabelPayPal_LinkClicked);
            // 
            // _linkLabelCredit
            // 
            this._linkLabelCredit.AutoSize = true;
            this._linkLabelCredit.Location = new System.Drawing.Point(61, 183);
            this._linkLabelCredit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._linkLabelCredit.Name = "_linkLabelCredit";
            this._linkLabelCredit.Size = new System.Drawing.Size(20, 17);
            this._linkLabelCredit.TabIndex = 25;
            this._linkLabelCredit.TabStop = true;
            this._linkLabelCredit.Text = "2.";
            this._linkLabelCredit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._linkLabelCredit_LinkClicked);
            // 
            // _labelcheck
            // 
            this._labelcheck.AutoSize = true;
            this._labelcheck.Location = new System.Drawing.Point(61, 226);
            this._labelcheck.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelcheck.Name = "_labelcheck";
            this._labelcheck.Size = new System.Drawing.Size(20, 17);
            this._labelcheck.TabIndex = 26;
            this._labelcheck.Text = "3.";
            // 
            // _labelAddress
            // 
            this._labelAddress.AutoSize = true;
            this._labelAddress.Location = new System.Drawing.Point(61, 271);
            this._labelAddress.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelAddress.Name = "_labelAddress";
            this._labelAddress.Size = new System.Drawing.Size(60, 17);
            this._labelAddress.TabIndex = 27;
            this._labelAddress.Text = "Address";
            this._labelAddress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HowToRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(581, 487);
            this.ControlBox = false;
            this.Controls.Add(this._labelAddress);
            this.Controls.Add(this._labelcheck);
            this.Controls.Add(this._linkLabelCredit);
            this.Controls.Add(this._linkLabelPayPal);
            this.Controls.Add(this._labelThreeWays);
            this.Controls.Add(this._labelWebsite);
            this.Controls.Add(this._labelWebsite1);
            this.Controls.Add(this._labelEmail1);
            this.Controls.Add(this._labelEmailData1);
            this.Controls.Add(this._labelCopyright);
            this.Controls.Add(this._labelVersion);
            this.Controls.Add(this._buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "HowToRegister";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "HowToRegister";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
