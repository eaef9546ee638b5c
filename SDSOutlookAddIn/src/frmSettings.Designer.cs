namespace SDSOutlookAddIn
{
    partial class frmSettings
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.ComboBox cbxLanguage;
        private System.Windows.Forms.Button btnSaveSettings;
        private System.Windows.Forms.Button btnCancelSettings;
        private System.Windows.Forms.Label lblServerURL;
        private System.Windows.Forms.TextBox txtServerURL;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.CheckBox cbxSaveLoginData;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblSeperator1;
        private System.Windows.Forms.PictureBox picSettings;
        private System.Windows.Forms.Label lblSettingsHeader;
        private System.Windows.Forms.Label lblSettingsSubHeader;
        private System.Windows.Forms.LinkLabel lklLinkToDataspace;
        private System.Windows.Forms.Button btnProxySettings;
        private System.Windows.Forms.Button btnConnectTest;
        private System.Windows.Forms.Label lblSaveLoginData;
        private System.Windows.Forms.PictureBox picSettingsLogo;
        private System.Windows.Forms.CheckBox cbxUploadWithoutDemand;
        private System.Windows.Forms.Label lblUploadWithoutDemand;
        private System.Windows.Forms.Label lblAuthentication;
        private System.Windows.Forms.ComboBox cbxAuthentication;
        private System.Windows.Forms.TextBox txtToken;
        private System.Windows.Forms.Label lblToken;
        private System.Windows.Forms.Label lblVersionnumber;
        private System.Windows.Forms.ComboBox cbxAttachmentLimit;
        private System.Windows.Forms.Label lblSendAttachmentLimit;
        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSettings));
            this.lblLanguage = new System.Windows.Forms.Label();
            this.cbxLanguage = new System.Windows.Forms.ComboBox();
            this.btnSaveSettings = new System.Windows.Forms.Button();
            this.btnCancelSettings = new System.Windows.Forms.Button();
            this.lblServerURL = new System.Windows.Forms.Label();
            this.txtServerURL = new System.Windows.Forms.TextBox();
            this.lblUsername = new System.Windows.Forms.Label();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.cbxSaveLoginData = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblSendAttachmentLimit = new System.Windows.Forms.Label();
            this.cbxAttachmentLimit = new System.Windows.Forms.ComboBox();
            this.lblVersionnumber = new System.Windows.Forms.Label();
            this.txtToken = new System.Windows.Forms.TextBox();
            this.lblToken = new System.Windows.Forms.Label();
            this.cbxAuthentication = new System.Windows.Forms.ComboBox();
            this.lblAuthentication = new System.Windows.Forms.Label();
            this.cbxUploadWithoutDemand = new System.Windows.Forms.CheckBox();
            this.lblUploadWithoutDemand = new System.Windows.Forms.Label();
            this.picSettingsLogo = new System.Windows.Forms.PictureBox();
            this.lblSaveLoginData = new System.Windows.Forms.Label();
            this.lklLinkToDataspace = new System.Windows.Forms.LinkLabel();
            this.lblSettingsSubHeader = new System.Windows.Forms.Label();
            this.lblSettingsHeader = new System.Windows.Forms.Label();
            this.picSettings = new System.Windows.Forms.PictureBox();
            this.lblSeperator1 = new System.Windows.Forms.Label();
            this.btnProxySettings = new System.Windows.Forms.Button();
            this.btnConnectTest = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSettingsLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSettings)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLanguage
            // 
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Location = new System.Drawing.Point(12, 94);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(50, 13);
            this.lblLanguage.TabIndex = 0;
            this.lblLanguage.Text = "Sprache:";
            // 
            // cbxLanguage
            // 
            this.cbxLanguage.FormattingEnabled = true;
            this.cbxLanguage.Location = new System.Drawing.Point(161, 94);
            this.cbxLanguage.Name = "cbxLanguage";
            this.cbxLanguage.Size = new System.Drawing.Size(296, 21);
            this.cbxLanguage.TabIndex = 1;
            // 
            // btnSaveSettings
            // 
            this.btnSaveSettings.Location = new System.Drawing.Point(9, 420);
            this.btnSaveSettings.Name = "btnSaveSettings";
            this.btnSaveSettings.Size = new System.Drawing.Size(79, 23);
            this.btnSaveSettings.TabIndex = 2;
            this.btnSaveSettings.Text = "Speichern";
            this.btnSaveSettings.UseVisualStyleBackColor = true;
            this.btnSaveSettings.Click += new System.EventHandler(this.btnSaveSettings_Click);
            // 
            // btnCancelSettings
            // 
            this.btnCancelSettings.Location = new System.Drawing.Point(379, 420);
            this.btnCancelSettings.Name = "btnCancelSettings";
            this.btnCancelSettings.Size = new System.Drawing.Size(82, 23);
            this.btnCancelSettings.TabIndex = 3;
            this.btnCancelSettings.Text = "Abbrechen";
            this.btnCancelSettings.UseVisualStyleBackColor = true;
            this.btnCancelSettings.Click += new System.EventHandler(this.btnCancelSettings_Click);
            // 
            // lblServerURL
            // 
            this.lblServerURL.AutoSize = true;
            this.lblServerURL.Location = new System.Drawing.Point(12, 133);
            this.lblServerURL.Name = "lblServerURL";
            this.lblServerURL.Size = new System.Drawing.Size(41, 13);
            this.lblServerURL.TabIndex = 4;
            this.lblServerURL.Text = "Server:";
            // 
            // txtServerURL
            // 
            this.txtServerURL.Location = new System.Drawing.Point(161, 133);
            this.txtServerURL.Name = "txtServerURL";
            this.txtServerURL.Size = new System.Drawing.Size(296, 20);
            this.txtServerURL.TabIndex = 5;
            this.txtServerURL.Leave += new System.EventHandler(this.txtServerURL_Leave);
            // 
            // lblUsername
            // 
            this.lblUsername.AutoSize = true;
            this.lblUsername.Location = new System.Drawing.Point(12, 205);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(116, 13);
            this.lblUsername.TabIndex = 6;
            this.lblUsername.Text = "Benutzername (E-Mail):";
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new System.Drawing.Point(161, 205);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(296, 20);
            this.txtUsername.TabIndex = 7;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(12, 241);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(53, 13);
            this.lblPassword.TabIndex = 8;
            this.lblPassword.Text = "Passwort:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(161, 241);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(296, 20);
            this.txtPassword.TabIndex = 9;
            // 
            // cbxSaveLoginData
            // 
            this.cbxSaveLoginData.AutoSize = true;
            this.cbxSaveLoginData.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxSaveLoginData.Location = new System.Drawing.Point(161, 314);
            this.cbxSaveLoginData.Name = "cbxSaveLoginData";
            this.cbxSaveLoginData.Size = new System.Drawing.Size(15, 14);
            this.cbxSaveLoginData.TabIndex = 10;
            this.cbxSaveLoginData.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.lblSendAttachmentLimit);
            this.panel1.Controls.Add(this.cbxAttachmentLimit);
            this.panel1.Controls.Add(this.lblVersionnumber);
            this.panel1.Controls.Add(this.txtToken);
            this.panel1.Controls.Add(this.lblToken);
            this.panel1.Controls.Add(this.cbxAuthentication);
            this.panel1.Controls.Add(this.lblAuthentication);
            this.panel1.Controls.Add(this.cbxUploadWithoutDemand);
            this.panel1.Controls.Add(this.lblUploadWithoutDemand);
            this.panel1.Controls.Add(this.picSettingsLogo);
            this.panel1.Controls.Add(this.lblSaveLoginData);
            this.panel1.Controls.Add(this.lklLinkToDataspace);
            this.panel1.Controls.Add(this.lblSettingsSubHeader);
            this.panel1.Controls.Add(this.lblSettingsHeader);
            this.panel1.Controls.Add(this.picSettings);
            this.panel1.Controls.Add(this.lblSeperator1);
            this.panel1.Controls.Add(this.txtUsername);
            this.panel1.Controls.Add(this.cbxSaveLoginData);
            this.panel1.Controls.Add(this.lblLanguage);
            this.panel1.Controls.Add(this.txtPassword);
            this.panel1.Controls.Add(this.cbxLanguage);
            this.panel1.Controls.Add(this.lblPassword);
            this.panel1.Controls.Add(this.lblServerURL);
            this.panel1.Controls.Add(this.txtServerURL);
            this.panel1.Controls.Add(this.lblUsername);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(468, 414);
            this.panel1.TabIndex = 11;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // lblSendAttachmentLimit
            // 
            this.lblSendAttachmentLimit.AutoSize = true;
            this.lblSendAttachmentLimit.Location = new System.Drawing.Point(12, 341);
            this.lblSendAttachmentLimit.Name = "lblSendAttachmentLimit";
            this.lblSendAttachmentLimit.Size = new System.Drawing.Size(131, 26);
            this.lblSendAttachmentLimit.TabIndex = 37;
            this.lblSendAttachmentLimit.Text = "Änhänge automatisch als \r\nDownload-Link versenden";
            // 
            // cbxAttachmentLimit
            // 
            this.cbxAttachmentLimit.FormattingEnabled = true;
            this.cbxAttachmentLimit.Location = new System.Drawing.Point(161, 345);
            this.cbxAttachmentLimit.Name = "cbxAttachmentLimit";
            this.cbxAttachmentLimit.Size = new System.Drawing.Size(296, 21);
            this.cbxAttachmentLimit.TabIndex = 36;
            this.cbxAttachmentLimit.SelectedIndexChanged += new System.EventHandler(this.cbxAttachmentLimit_SelectedIndexChanged);
            // 
            // lblVersionnumber
            // 
            this.lblVersionnumber.AutoSize = true;
            this.lblVersionnumber.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblVersionnumber.Location = new System.Drawing.Point(343, 399);
            this.lblVersionnumber.Name = "lblVersionnumber";
            this.lblVersionnumber.Size = new System.Drawing.Size(114, 13);
            this.lblVersionnumber.TabIndex = 35;
            this.lblVersionnumber.Text = "Versionsnummer: 9.9.9";
            // 
            // txtToken
            // 
            this.txtToken.Location = new System.Drawing.Point(161, 278);
            this.txtToken.Name = "txtToken";
            this.txtToken.Size = new System.Drawing.Size(296, 20);
            this.txtToken.TabIndex = 34;
            // 
            // lblToken
            // 
            this.lblToken.AutoSize = true;
            this.lblToken.Location = new System.Drawing.Point(12, 277);
            this.lblToken.Name = "lblToken";
            this.lblToken.Size = new System.Drawing.Size(41, 13);
            this.lblToken.TabIndex = 33;
            this.lblToken.Text = "Token:";
            // 
            // cbxAuthentication
            // 
            this.cbxAuthentication.FormattingEnabled = true;
            this.cbxAuthentication.Location = new System.Drawing.Point(161, 168);
            this.cbxAuthentication.Name = "cbxAuthentication";
            this.cbxAuthentication.Size = new System.Drawing.Size(296, 21);
            this.cbxAuthentication.TabIndex = 32;
            this.cbxAuthentication.SelectedIndexChanged += new System.EventHandler(this.cbxAuthentication_SelectedIndexChanged);
            // 
            // lblAuthentication
            // 
            this.lblAuthentication.AutoSize = true;
            this.lblAuthentication.Location = new System.Drawing.Point(12, 171);
            this.lblAuthentication.Name = "lblAuthentication";
            this.lblAuthentication.Size = new System.Drawing.Size(88, 13);
            this.lblAuthentication.TabIndex = 31;
            this.lblAuthentication.Text = "Authentifizierung:";
            // 
            // cbxUploadWithoutDemand
            // 
            this.cbxUploadWithoutDemand.AutoSize = true;
            this.cbxUploadWithoutDemand.Location = new System.Drawing.Point(161, 384);
            this.cbxUploadWithoutDemand.Name = "cbxUploadWithoutDemand";
            this.cbxUploadWithoutDemand.Size = new System.Drawing.Size(15, 14);
            this.cbxUploadWithoutDemand.TabIndex = 30;
            this.cbxUploadWithoutDemand.UseVisualStyleBackColor = true;
            // 
            // lblUploadWithoutDemand
            // 
            this.lblUploadWithoutDemand.AutoSize = true;
            this.lblUploadWithoutDemand.Location = new System.Drawing.Point(12, 377);
            this.lblUploadWithoutDemand.Name = "lblUploadWithoutDemand";
            this.lblUploadWithoutDemand.Size = new System.Drawing.Size(110, 26);
            this.lblUploadWithoutDemand.TabIndex = 29;
            this.lblUploadWithoutDemand.Text = "Anhänge ohne \r\nNachfrage hochladen";
            // 
            // picSettingsLogo
            // 
            this.picSettingsLogo.Image = ((System.Drawing.Image)(resources.GetObject("picSettingsLogo.Image")));
            this.picSettingsLogo.Location = new System.Drawing.Point(391, 8);
            this.picSettingsLogo.Name = "picSettingsLogo";
            this.picSettingsLogo.Size = new System.Drawing.Size(64, 64);
            this.picSettingsLogo.TabIndex = 28;
            this.picSettingsLogo.TabStop = false;
            // 
            // lblSaveLoginData
            // 
            this.lblSaveLoginData.AutoSize = true;
            this.lblSaveLoginData.Location = new System.Drawing.Point(12, 314);
            this.lblSaveLoginData.Name = "lblSaveLoginData";
            this.lblSaveLoginData.Size = new System.Drawing.Size(99, 13);
            this.lblSaveLoginData.TabIndex = 27;
            this.lblSaveLoginData.Text = "Passwort speichern";
            // 
            // lklLinkToDataspace
            // 
            this.lklLinkToDataspace.AutoSize = true;
            this.lklLinkToDataspace.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lklLinkToDataspace.Location = new System.Drawing.Point(341, 264);
            this.lklLinkToDataspace.Name = "lklLinkToDataspace";
            this.lklLinkToDataspace.Size = new System.Drawing.Size(108, 13);
            this.lklLinkToDataspace.TabIndex = 17;
            this.lklLinkToDataspace.TabStop = true;
            this.lklLinkToDataspace.Text = "Passwort vergessen?";
            this.lklLinkToDataspace.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.klLinkToDataspace_Clicked);
            // 
            // lblSettingsSubHeader
            // 
            this.lblSettingsSubHeader.AutoSize = true;
            this.lblSettingsSubHeader.Location = new System.Drawing.Point(79, 32);
            this.lblSettingsSubHeader.Name = "lblSettingsSubHeader";
            this.lblSettingsSubHeader.Size = new System.Drawing.Size(174, 13);
            this.lblSettingsSubHeader.TabIndex = 16;
            this.lblSettingsSubHeader.Text = "Konfigurieren Sie hier Ihren Zugang";
            // 
            // lblSettingsHeader
            // 
            this.lblSettingsHeader.AutoSize = true;
            this.lblSettingsHeader.Font = new System.Drawing.Font("Arial", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSettingsHeader.Location = new System.Drawing.Point(78, 13);
            this.lblSettingsHeader.Name = "lblSettingsHeader";
            this.lblSettingsHeader.Size = new System.Drawing.Size(115, 19);
            this.lblSettingsHeader.TabIndex = 14;
            this.lblSettingsHeader.Text = "Einstellungen";
            // 
            // picSettings
            // 
            this.picSettings.Location = new System.Drawing.Point(9, 8);
            this.picSettings.Name = "picSettings";
            this.picSettings.Size = new System.Drawing.Size(64, 64);
            this.picSettings.TabIndex = 13;
            this.picSettings.TabStop = false;
            // 
            // lblSeperator1
            // 
            this.lblSeperator1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSeperator1.Location = new System.Drawing.Point(9, 80);
            this.lblSeperator1.MaximumSize = new System.Drawing.Size(450, 2);
            this.lblSeperator1.MinimumSize = new System.Drawing.Size(450, 2);
            this.lblSeperator1.Name = "lblSeperator1";
            this.lblSeperator1.Size = new System.Drawing.Size(450, 2);
            this.lblSeperator1.TabIndex = 12;
            this.lblSeperator1.Text = "lbl";
            this.lblSeperator1.Click += new System.EventHandler(this.lblSeperator1_Click);
            // 
            // btnProxySettings
            // 
            this.btnProxySettings.Location = new System.Drawing.Point(248, 420);
            this.btnProxySettings.Name = "btnProxySettings";
            this.btnProxySettings.Size = new System.Drawing.Size(125, 23);
            this.btnProxySettings.TabIndex = 16;
            this.btnProxySettings.Text = "Proxy Einstellungen";
            this.btnProxySettings.UseVisualStyleBackColor = true;
            this.btnProxySettings.Click += new System.EventHandler(this.btnProxySettings_Click);
            // 
            // btnConnectTest
            // 
            this.btnConnectTest.Location = new System.Drawing.Point(94, 420);
            this.btnConnectTest.Name = "btnConnectTest";
            this.btnConnectTest.Size = new System.Drawing.Size(148, 23);
            this.btnConnectTest.TabIndex = 17;
            this.btnConnectTest.Text = "Verbindung testen";
            this.btnConnectTest.UseVisualStyleBackColor = true;
            this.btnConnectTest.Click += new System.EventHandler(this.btnConnectTest_Click);
            // 
            // frmSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(466, 455);
            this.Controls.Add(this.btnConnectTest);
            this.Controls.Add(this.btnProxySettings);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnCancelSettings);
            this.Controls.Add(this.btnSaveSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Settings";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSettings_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSettingsLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSettings)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
