namespace SDSOutlookAddIn
{
    partial class frmLogin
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogin));
            this.lblServerURL = new System.Windows.Forms.Label();
            this.txtServerURL = new System.Windows.Forms.TextBox();
            this.lblUsername = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.cbxSaveLoginData = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lklPasswordForgot = new System.Windows.Forms.LinkLabel();
            this.lblSeperator1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtToken = new System.Windows.Forms.TextBox();
            this.lblToken = new System.Windows.Forms.Label();
            this.lblAuthentication = new System.Windows.Forms.Label();
            this.cbxAuthentication = new System.Windows.Forms.ComboBox();
            this.lblSaveLoginData = new System.Windows.Forms.Label();
            this.cbxLanguage = new System.Windows.Forms.ComboBox();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.lblLoginSubHeader = new System.Windows.Forms.Label();
            this.picLoginLogo = new System.Windows.Forms.PictureBox();
            this.lblLoginHeader = new System.Windows.Forms.Label();
            this.btnProxySettings = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoginLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblServerURL
            // 
            this.lblServerURL.AutoSize = true;
            this.lblServerURL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServerURL.Location = new System.Drawing.Point(15, 138);
            this.lblServerURL.Name = "lblServerURL";
            this.lblServerURL.Size = new System.Drawing.Size(41, 13);
            this.lblServerURL.TabIndex = 0;
            this.lblServerURL.Text = "Server:";
            // 
            // txtServerURL
            // 
            this.txtServerURL.Location = new System.Drawing.Point(167, 135);
            this.txtServerURL.Name = "txtServerURL";
            this.txtServerURL.Size = new System.Drawing.Size(215, 20);
            this.txtServerURL.TabIndex = 1;
            this.txtServerURL.Leave += new System.EventHandler(this.txtServerURL_Leave);
            // 
            // lblUsername
            // 
            this.lblUsername.AutoSize = true;
            this.lblUsername.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsername.Location = new System.Drawing.Point(15, 210);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(116, 13);
            this.lblUsername.TabIndex = 2;
            this.lblUsername.Text = "Benutzername (E-Mail):";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPassword.Location = new System.Drawing.Point(15, 247);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(53, 13);
            this.lblPassword.TabIndex = 3;
            this.lblPassword.Text = "Passwort:";
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new System.Drawing.Point(167, 207);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(215, 20);
            this.txtUsername.TabIndex = 5;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(167, 244);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(215, 20);
            this.txtPassword.TabIndex = 6;
            // 
            // cbxSaveLoginData
            // 
            this.cbxSaveLoginData.AutoSize = true;
            this.cbxSaveLoginData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxSaveLoginData.Location = new System.Drawing.Point(168, 319);
            this.cbxSaveLoginData.Name = "cbxSaveLoginData";
            this.cbxSaveLoginData.Size = new System.Drawing.Size(15, 14);
            this.cbxSaveLoginData.TabIndex = 7;
            this.cbxSaveLoginData.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(97, 361);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(314, 361);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lklPasswordForgot
            // 
            this.lklPasswordForgot.AutoSize = true;
            this.lklPasswordForgot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lklPasswordForgot.Location = new System.Drawing.Point(268, 267);
            this.lklPasswordForgot.Name = "lklPasswordForgot";
            this.lklPasswordForgot.Size = new System.Drawing.Size(108, 13);
            this.lklPasswordForgot.TabIndex = 10;
            this.lklPasswordForgot.TabStop = true;
            this.lklPasswordForgot.Text = "Passwort vergessen?";
            this.lklPasswordForgot.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklPasswordForgot_Clicked);
            // 
            // lblSeperator1
            // 
            this.lblSeperator1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSeperator1.Location = new System.Drawing.Point(13, 80);
            this.lblSeperator1.MaximumSize = new System.Drawing.Size(375, 2);
            this.lblSeperator1.MinimumSize = new System.Drawing.Size(375, 2);
            this.lblSeperator1.Name = "lblSeperator1";
            this.lblSeperator1.Size = new System.Drawing.Size(375, 2);
            this.lblSeperator1.TabIndex = 11;
            this.lblSeperator1.Text = "lbl";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.txtToken);
            this.panel1.Controls.Add(this.lblToken);
            this.panel1.Controls.Add(this.lblAuthentication);
            this.panel1.Controls.Add(this.cbxAuthentication);
            this.panel1.Controls.Add(this.lblSaveLoginData);
            this.panel1.Controls.Add(this.cbxLanguage);
            this.panel1.Controls.Add(this.lblLanguage);
            this.panel1.Controls.Add(this.lblLoginSubHeader);
            this.panel1.Controls.Add(this.picLoginLogo);
            this.panel1.Controls.Add(this.lblLoginHeader);
            this.panel1.Controls.Add(this.txtUsername);
            this.panel1.Controls.Add(this.lblSeperator1);
            this.panel1.Controls.Add(this.lblServerURL);
            this.panel1.Controls.Add(this.lklPasswordForgot);
            this.panel1.Controls.Add(this.txtServerURL);
            this.panel1.Controls.Add(this.lblUsername);
            this.panel1.Controls.Add(this.lblPassword);
            this.panel1.Controls.Add(this.cbxSaveLoginData);
            this.panel1.Controls.Add(this.txtPassword);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(403, 355);
            this.panel1.TabIndex = 12;
            // 
            // txtToken
            // 
            this.txtToken.Location = new System.Drawing.Point(167, 281);
            this.txtToken.Name = "txtToken";
            this.txtToken.Size = new System.Drawing.Size(215, 20);
            this.txtToken.TabIndex = 36;
            // 
            // lblToken
            // 
            this.lblToken.AutoSize = true;
            this.lblToken.Location = new System.Drawing.Point(15, 284);
            this.lblToken.Name = "lblToken";
            this.lblToken.Size = new System.Drawing.Size(41, 13);
            this.lblToken.TabIndex = 35;
            this.lblToken.Text = "Token:";
            // 
            // lblAuthentication
            // 
            this.lblAuthentication.AutoSize = true;
            this.lblAuthentication.Location = new System.Drawing.Point(15, 175);
            this.lblAuthentication.Name = "lblAuthentication";
            this.lblAuthentication.Size = new System.Drawing.Size(88, 13);
            this.lblAuthentication.TabIndex = 19;
            this.lblAuthentication.Text = "Authentifizierung:";
            // 
            // cbxAuthentication
            // 
            this.cbxAuthentication.FormattingEnabled = true;
            this.cbxAuthentication.Location = new System.Drawing.Point(167, 172);
            this.cbxAuthentication.Name = "cbxAuthentication";
            this.cbxAuthentication.Size = new System.Drawing.Size(215, 21);
            this.cbxAuthentication.TabIndex = 18;
            this.cbxAuthentication.SelectedIndexChanged += new System.EventHandler(this.cbxAuthentication_SelectedIndexChanged);
            // 
            // lblSaveLoginData
            // 
            this.lblSaveLoginData.AutoSize = true;
            this.lblSaveLoginData.Location = new System.Drawing.Point(15, 319);
            this.lblSaveLoginData.Name = "lblSaveLoginData";
            this.lblSaveLoginData.Size = new System.Drawing.Size(99, 13);
            this.lblSaveLoginData.TabIndex = 17;
            this.lblSaveLoginData.Text = "Passwort speichern";
            // 
            // cbxLanguage
            // 
            this.cbxLanguage.FormattingEnabled = true;
            this.cbxLanguage.Location = new System.Drawing.Point(167, 98);
            this.cbxLanguage.Name = "cbxLanguage";
            this.cbxLanguage.Size = new System.Drawing.Size(215, 21);
            this.cbxLanguage.TabIndex = 16;
            // 
            // lblLanguage
            // 
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLanguage.Location = new System.Drawing.Point(15, 101);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(50, 13);
            this.lblLanguage.TabIndex = 15;
            this.lblLanguage.Text = "Sprache:";
            // 
            // lblLoginSubHeader
            // 
            this.lblLoginSubHeader.AutoSize = true;
            this.lblLoginSubHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoginSubHeader.Location = new System.Drawing.Point(15, 34);
            this.lblLoginSubHeader.Name = "lblLoginSubHeader";
            this.lblLoginSubHeader.Size = new System.Drawing.Size(151, 13);
            this.lblLoginSubHeader.TabIndex = 14;
            this.lblLoginSubHeader.Text = "Verbinden Sie sich zum Server";
            // 
            // picLoginLogo
            // 
            this.picLoginLogo.Image = ((System.Drawing.Image)(resources.GetObject("picLoginLogo.Image")));
            this.picLoginLogo.Location = new System.Drawing.Point(325, 8);
            this.picLoginLogo.Name = "picLoginLogo";
            this.picLoginLogo.Size = new System.Drawing.Size(64, 64);
            this.picLoginLogo.TabIndex = 13;
            this.picLoginLogo.TabStop = false;
            // 
            // lblLoginHeader
            // 
            this.lblLoginHeader.AutoSize = true;
            this.lblLoginHeader.Font = new System.Drawing.Font("Arial", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoginHeader.Location = new System.Drawing.Point(14, 13);
            this.lblLoginHeader.Name = "lblLoginHeader";
            this.lblLoginHeader.Size = new System.Drawing.Size(97, 19);
            this.lblLoginHeader.TabIndex = 12;
            this.lblLoginHeader.Text = "Anmeldung";
            // 
            // btnProxySettings
            // 
            this.btnProxySettings.Location = new System.Drawing.Point(178, 361);
            this.btnProxySettings.Name = "btnProxySettings";
            this.btnProxySettings.Size = new System.Drawing.Size(130, 23);
            this.btnProxySettings.TabIndex = 17;
            this.btnProxySettings.Text = "Proxy Einstellungen";
            this.btnProxySettings.UseVisualStyleBackColor = true;
            this.btnProxySettings.Click += new System.EventHandler(this.btnProxySettings_Click);
            // 
            // frmLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(401, 392);
            this.Controls.Add(this.btnProxySettings);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLogin_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmLogin_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoginLogo)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblServerURL;
        private System.Windows.Forms.TextBox txtServerURL;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.CheckBox cbxSaveLoginData;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.LinkLabel lklPasswordForgot;
        private System.Windows.Forms.Label lblSeperator1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox picLoginLogo;
        private System.Windows.Forms.Label lblLoginHeader;
        private System.Windows.Forms.Label lblLoginSubHeader;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.ComboBox cbxLanguage;
        private System.Windows.Forms.Button btnProxySettings;
        private System.Windows.Forms.Label lblSaveLoginData;
        private System.Windows.Forms.Label lblAuthentication;
        private System.Windows.Forms.ComboBox cbxAuthentication;
        private System.Windows.Forms.TextBox txtToken;
        private System.Windows.Forms.Label lblToken;
    }
}
