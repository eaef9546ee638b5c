namespace SDSOutlookAddIn
{
    partial class frmProxySettings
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.panProxySelection = new System.Windows.Forms.Panel();
            this.rbtnProxySettings2 = new System.Windows.Forms.RadioButton();
            this.rbtnProxySettings3 = new System.Windows.Forms.RadioButton();
            this.rbtnProxySettings1 = new System.Windows.Forms.RadioButton();
            this.txtProxyPort = new System.Windows.Forms.TextBox();
            this.lblProxyUrlSeperator = new System.Windows.Forms.Label();
            this.lblProxySettingsSubHeader = new System.Windows.Forms.Label();
            this.lblProxySettingsHeader = new System.Windows.Forms.Label();
            this.picProxySettings = new System.Windows.Forms.PictureBox();
            this.lblSeperator1 = new System.Windows.Forms.Label();
            this.txtProxyUsername = new System.Windows.Forms.TextBox();
            this.cbxProxyAuthRequired = new System.Windows.Forms.CheckBox();
            this.txtProxyPassword = new System.Windows.Forms.TextBox();
            this.lblProxyPassword = new System.Windows.Forms.Label();
            this.lblProxyUrl = new System.Windows.Forms.Label();
            this.txtProxyUrl = new System.Windows.Forms.TextBox();
            this.lblProxyUsername = new System.Windows.Forms.Label();
            this.btnCancelProxySettings = new System.Windows.Forms.Button();
            this.btnSaveProxySettings = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panProxySelection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picProxySettings)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.panProxySelection);
            this.panel1.Controls.Add(this.txtProxyPort);
            this.panel1.Controls.Add(this.lblProxyUrlSeperator);
            this.panel1.Controls.Add(this.lblProxySettingsSubHeader);
            this.panel1.Controls.Add(this.lblProxySettingsHeader);
            this.panel1.Controls.Add(this.picProxySettings);
            this.panel1.Controls.Add(this.lblSeperator1);
            this.panel1.Controls.Add(this.txtProxyUsername);
            this.panel1.Controls.Add(this.cbxProxyAuthRequired);
            this.panel1.Controls.Add(this.txtProxyPassword);
            this.panel1.Controls.Add(this.lblProxyPassword);
            this.panel1.Controls.Add(this.lblProxyUrl);
            this.panel1.Controls.Add(this.txtProxyUrl);
            this.panel1.Controls.Add(this.lblProxyUsername);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(469, 284);
            this.panel1.TabIndex = 12;
            // 
            // panProxySelection
            // 
            this.panProxySelection.Controls.Add(this.rbtnProxySettings2);
            this.panProxySelection.Controls.Add(this.rbtnProxySettings3);
            this.panProxySelection.Controls.Add(this.rbtnProxySettings1);
            this.panProxySelection.Location = new System.Drawing.Point(12, 85);
            this.panProxySelection.Name = "panProxySelection";
            this.panProxySelection.Size = new System.Drawing.Size(448, 34);
            this.panProxySelection.TabIndex = 22;
            // 
            // rbtnProxySettings2
            // 
            this.rbtnProxySettings2.AutoSize = true;
            this.rbtnProxySettings2.Location = new System.Drawing.Point(117, 11);
            this.rbtnProxySettings2.Name = "rbtnProxySettings2";
            this.rbtnProxySettings2.Size = new System.Drawing.Size(144, 17);
            this.rbtnProxySettings2.TabIndex = 22;
            this.rbtnProxySettings2.TabStop = true;
            this.rbtnProxySettings2.Text = "Automatische Erkennung";
            this.rbtnProxySettings2.UseVisualStyleBackColor = true;
            this.rbtnProxySettings2.CheckedChanged += new System.EventHandler(this.rbtnProxySettings2_CheckedChanged);
            // 
            // rbtnProxySettings3
            // 
            this.rbtnProxySettings3.AutoSize = true;
            this.rbtnProxySettings3.Location = new System.Drawing.Point(292, 11);
            this.rbtnProxySettings3.Name = "rbtnProxySettings3";
            this.rbtnProxySettings3.Size = new System.Drawing.Size(133, 17);
            this.rbtnProxySettings3.TabIndex = 21;
            this.rbtnProxySettings3.TabStop = true;
            this.rbtnProxySettings3.Text = "Manuelle Konfiguration";
            this.rbtnProxySettings3.UseVisualStyleBackColor = true;
            this.rbtnProxySettings3.CheckedChanged += new System.EventHandler(this.rbtnProxySettings3_CheckedChanged);
            // 
            // rbtnProxySettings1
            // 
            this.rbtnProxySettings1.AutoSize = true;
            this.rbtnProxySettings1.Location = new System.Drawing.Point(3, 11);
            this.rbtnProxySettings1.Name = "rbtnProxySettings1";
            this.rbtnProxySettings1.Size = new System.Drawing.Size(75, 17);
            this.rbtnProxySettings1.TabIndex = 20;
            this.rbtnProxySettings1.TabStop = true;
            this.rbtnProxySettings1.Text = "Kein Proxy";
            this.rbtnProxySettings1.UseVisualStyleBackColor = true;
            this.rbtnProxySettings1.CheckedChanged += new System.EventHandler(this.rbtnProxySettings1_CheckedChanged);
            // 
            // txtProxyPort
            // 
            this.txtProxyPort.Location = new System.Drawing.Point(385, 133);
            this.txtProxyPort.Name = "txtProxyPort";
            this.txtProxyPort.Size = new System.Drawing.Size(64, 20);
            this.txtProxyPort.TabIndex = 19;
            // 
            // lblProxyUrlSeperator
            // 
            this.lblProxyUrlSeperator.AutoSize = true;
            this.lblProxyUrlSeperator.Enabled = false;
            this.lblProxyUrlSeperator.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProxyUrlSeperator.Location = new System.Drawing.Point(369, 134);
            this.lblProxyUrlSeperator.Name = "lblProxyUrlSeperator";
            this.lblProxyUrlSeperator.Size = new System.Drawing.Size(10, 15);
            this.lblProxyUrlSeperator.TabIndex = 18;
            this.lblProxyUrlSeperator.Text = ":";
            // 
            // lblProxySettingsSubHeader
            // 
            this.lblProxySettingsSubHeader.AutoSize = true;
            this.lblProxySettingsSubHeader.Location = new System.Drawing.Point(83, 35);
            this.lblProxySettingsSubHeader.Name = "lblProxySettingsSubHeader";
            this.lblProxySettingsSubHeader.Size = new System.Drawing.Size(163, 13);
            this.lblProxySettingsSubHeader.TabIndex = 16;
            this.lblProxySettingsSubHeader.Text = "Konfigurieren Sie hier Ihren Proxy";
            // 
            // lblProxySettingsHeader
            // 
            this.lblProxySettingsHeader.AutoSize = true;
            this.lblProxySettingsHeader.Font = new System.Drawing.Font("Arial", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProxySettingsHeader.Location = new System.Drawing.Point(82, 15);
            this.lblProxySettingsHeader.Name = "lblProxySettingsHeader";
            this.lblProxySettingsHeader.Size = new System.Drawing.Size(166, 19);
            this.lblProxySettingsHeader.TabIndex = 14;
            this.lblProxySettingsHeader.Text = "Proxy Einstellungen";
            // 
            // picProxySettings
            // 
            this.picProxySettings.Location = new System.Drawing.Point(12, 8);
            this.picProxySettings.Name = "picProxySettings";
            this.picProxySettings.Size = new System.Drawing.Size(64, 64);
            this.picProxySettings.TabIndex = 13;
            this.picProxySettings.TabStop = false;
            // 
            // lblSeperator1
            // 
            this.lblSeperator1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSeperator1.Location = new System.Drawing.Point(10, 80);
            this.lblSeperator1.MaximumSize = new System.Drawing.Size(450, 2);
            this.lblSeperator1.MinimumSize = new System.Drawing.Size(375, 2);
            this.lblSeperator1.Name = "lblSeperator1";
            this.lblSeperator1.Size = new System.Drawing.Size(450, 2);
            this.lblSeperator1.TabIndex = 12;
            this.lblSeperator1.Text = "lbl";
            // 
            // txtProxyUsername
            // 
            this.txtProxyUsername.Enabled = false;
            this.txtProxyUsername.Location = new System.Drawing.Point(129, 199);
            this.txtProxyUsername.Name = "txtProxyUsername";
            this.txtProxyUsername.Size = new System.Drawing.Size(320, 20);
            this.txtProxyUsername.TabIndex = 7;
            // 
            // cbxProxyAuthRequired
            // 
            this.cbxProxyAuthRequired.AutoSize = true;
            this.cbxProxyAuthRequired.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxProxyAuthRequired.Location = new System.Drawing.Point(10, 166);
            this.cbxProxyAuthRequired.Name = "cbxProxyAuthRequired";
            this.cbxProxyAuthRequired.Size = new System.Drawing.Size(134, 17);
            this.cbxProxyAuthRequired.TabIndex = 10;
            this.cbxProxyAuthRequired.Text = "Anmeldung erforderlich";
            this.cbxProxyAuthRequired.UseVisualStyleBackColor = true;
            this.cbxProxyAuthRequired.CheckedChanged += new System.EventHandler(this.cbxProxyAuthRequired_CheckedChanged);
            // 
            // txtProxyPassword
            // 
            this.txtProxyPassword.Enabled = false;
            this.txtProxyPassword.Location = new System.Drawing.Point(129, 238);
            this.txtProxyPassword.Name = "txtProxyPassword";
            this.txtProxyPassword.PasswordChar = '*';
            this.txtProxyPassword.Size = new System.Drawing.Size(320, 20);
            this.txtProxyPassword.TabIndex = 9;
            // 
            // lblProxyPassword
            // 
            this.lblProxyPassword.AutoSize = true;
            this.lblProxyPassword.Enabled = false;
            this.lblProxyPassword.Location = new System.Drawing.Point(9, 238);
            this.lblProxyPassword.Name = "lblProxyPassword";
            this.lblProxyPassword.Size = new System.Drawing.Size(53, 13);
            this.lblProxyPassword.TabIndex = 8;
            this.lblProxyPassword.Text = "Passwort:";
            // 
            // lblProxyUrl
            // 
            this.lblProxyUrl.AutoSize = true;
            this.lblProxyUrl.Location = new System.Drawing.Point(9, 133);
            this.lblProxyUrl.Name = "lblProxyUrl";
            this.lblProxyUrl.Size = new System.Drawing.Size(41, 13);
            this.lblProxyUrl.TabIndex = 4;
            this.lblProxyUrl.Text = "Server:";
            // 
            // txtProxyUrl
            // 
            this.txtProxyUrl.Location = new System.Drawing.Point(129, 133);
            this.txtProxyUrl.Name = "txtProxyUrl";
            this.txtProxyUrl.Size = new System.Drawing.Size(234, 20);
            this.txtProxyUrl.TabIndex = 5;
            // 
            // lblProxyUsername
            // 
            this.lblProxyUsername.AutoSize = true;
            this.lblProxyUsername.Enabled = false;
            this.lblProxyUsername.Location = new System.Drawing.Point(9, 202);
            this.lblProxyUsername.Name = "lblProxyUsername";
            this.lblProxyUsername.Size = new System.Drawing.Size(78, 13);
            this.lblProxyUsername.TabIndex = 6;
            this.lblProxyUsername.Text = "Benutzername:";
            // 
            // btnCancelProxySettings
            // 
            this.btnCancelProxySettings.Location = new System.Drawing.Point(385, 290);
            this.btnCancelProxySettings.Name = "btnCancelProxySettings";
            this.btnCancelProxySettings.Size = new System.Drawing.Size(75, 23);
            this.btnCancelProxySettings.TabIndex = 14;
            this.btnCancelProxySettings.Text = "Abbrechen";
            this.btnCancelProxySettings.UseVisualStyleBackColor = true;
            this.btnCancelProxySettings.Click += new System.EventHandler(this.btnCancelProxySettings_Click);
            // 
            // btnSaveProxySettings
            // 
            this.btnSaveProxySettings.Location = new System.Drawing.Point(304, 290);
            this.btnSaveProxySettings.Name = "btnSaveProxySettings";
            this.btnSaveProxySettings.Size = new System.Drawing.Size(75, 23);
            this.btnSaveProxySettings.TabIndex = 13;
            this.btnSaveProxySettings.Text = "Speichern";
            this.btnSaveProxySettings.UseVisualStyleBackColor = true;
            this.btnSaveProxySettings.Click += new System.EventHandler(this.btnSaveProxySettings_Click);
            // 
            // frmProxySettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 321);
            this.Controls.Add(this.btnCancelProxySettings);
            this.Controls.Add(this.btnSaveProxySettings);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProxySettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmProxySettings";
            this.TopMost = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmProxySettings_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panProxySelection.ResumeLayout(false);
            this.panProxySelection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picProxySettings)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panProxySelection;
        private System.Windows.Forms.RadioButton rbtnProxySettings3;
        private System.Windows.Forms.RadioButton rbtnProxySettings1;
        private System.Windows.Forms.TextBox txtProxyPort;
        private System.Windows.Forms.Label lblProxyUrlSeperator;
        private System.Windows.Forms.Label lblProxySettingsSubHeader;
        private System.Windows.Forms.Label lblProxySettingsHeader;
        private System.Windows.Forms.PictureBox picProxySettings;
        private System.Windows.Forms.Label lblSeperator1;
        private System.Windows.Forms.TextBox txtProxyUsername;
        private System.Windows.Forms.CheckBox cbxProxyAuthRequired;
        private System.Windows.Forms.TextBox txtProxyPassword;
        private System.Windows.Forms.Label lblProxyPassword;
        private System.Windows.Forms.Label lblProxyUrl;
        private System.Windows.Forms.TextBox txtProxyUrl;
        private System.Windows.Forms.Label lblProxyUsername;
        private System.Windows.Forms.Button btnCancelProxySettings;
        private System.Windows.Forms.Button btnSaveProxySettings;
        private System.Windows.Forms.RadioButton rbtnProxySettings2;
    }
}
