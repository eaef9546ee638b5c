namespace SDSOutlookAddIn
{
    partial class frmShareLinkSpecification
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblExpirationDate = new System.Windows.Forms.Label();
            this.txtLinkPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.cbxNoticeDownload = new System.Windows.Forms.CheckBox();
            this.btnShareFile = new System.Windows.Forms.Button();
            this.btnClosesSpecification = new System.Windows.Forms.Button();
            this.dtpLinkExpiration = new System.Windows.Forms.DateTimePicker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblNoticeDownload = new System.Windows.Forms.Label();
            this.lblShowPassword = new System.Windows.Forms.Label();
            this.cbxShareExpirationDate = new System.Windows.Forms.CheckBox();
            this.cbxShowPassword = new System.Windows.Forms.CheckBox();
            this.lblMaxDownloads = new System.Windows.Forms.Label();
            this.numMaxDownloads = new System.Windows.Forms.NumericUpDown();
            this.cbxEnableDownloads = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxDownloads)).BeginInit();
            this.SuspendLayout();
            // 
            // lblExpirationDate
            // 
            this.lblExpirationDate.AutoSize = true;
            this.lblExpirationDate.Location = new System.Drawing.Point(9, 15);
            this.lblExpirationDate.Name = "lblExpirationDate";
            this.lblExpirationDate.Size = new System.Drawing.Size(66, 13);
            this.lblExpirationDate.TabIndex = 1;
            this.lblExpirationDate.Text = "Ablaufdatum";
            // 
            // txtLinkPassword
            // 
            this.txtLinkPassword.Location = new System.Drawing.Point(125, 38);
            this.txtLinkPassword.Name = "txtLinkPassword";
            this.txtLinkPassword.PasswordChar = '*';
            this.txtLinkPassword.Size = new System.Drawing.Size(142, 20);
            this.txtLinkPassword.TabIndex = 2;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(8, 41);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(50, 13);
            this.lblPassword.TabIndex = 3;
            this.lblPassword.Text = "Passwort";
            // 
            // cbxNoticeDownload
            // 
            this.cbxNoticeDownload.AutoSize = true;
            this.cbxNoticeDownload.Location = new System.Drawing.Point(125, 107);
            this.cbxNoticeDownload.Name = "cbxNoticeDownload";
            this.cbxNoticeDownload.Size = new System.Drawing.Size(15, 14);
            this.cbxNoticeDownload.TabIndex = 5;
            this.cbxNoticeDownload.UseVisualStyleBackColor = true;
            // 
            // btnShareFile
            // 
            this.btnShareFile.Location = new System.Drawing.Point(12, 182);
            this.btnShareFile.Name = "btnShareFile";
            this.btnShareFile.Size = new System.Drawing.Size(75, 23);
            this.btnShareFile.TabIndex = 6;
            this.btnShareFile.Text = "OK";
            this.btnShareFile.UseVisualStyleBackColor = true;
            this.btnShareFile.Click += new System.EventHandler(this.btnShareFile_Click);
            // 
            // btnClosesSpecification
            // 
            this.btnClosesSpecification.Location = new System.Drawing.Point(192, 182);
            this.btnClosesSpecification.Name = "btnClosesSpecification";
            this.btnClosesSpecification.Size = new System.Drawing.Size(75, 23);
            this.btnClosesSpecification.TabIndex = 7;
            this.btnClosesSpecification.Text = "Abbrechen";
            this.btnClosesSpecification.UseVisualStyleBackColor = true;
            this.btnClosesSpecification.Click += new System.EventHandler(this.btnCloseSpecifiction_Click);
            // 
            // dtpLinkExpiration
            // 
            this.dtpLinkExpiration.Location = new System.Drawing.Point(148, 13);
            this.dtpLinkExpiration.Name = "dtpLinkExpiration";
            this.dtpLinkExpiration.Size = new System.Drawing.Size(119, 20);
            this.dtpLinkExpiration.TabIndex = 8;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.cbxEnableDownloads);
            this.panel1.Controls.Add(this.numMaxDownloads);
            this.panel1.Controls.Add(this.lblMaxDownloads);
            this.panel1.Controls.Add(this.lblNoticeDownload);
            this.panel1.Controls.Add(this.lblShowPassword);
            this.panel1.Controls.Add(this.cbxShareExpirationDate);
            this.panel1.Controls.Add(this.cbxShowPassword);
            this.panel1.Controls.Add(this.txtLinkPassword);
            this.panel1.Controls.Add(this.dtpLinkExpiration);
            this.panel1.Controls.Add(this.lblExpirationDate);
            this.panel1.Controls.Add(this.lblPassword);
            this.panel1.Controls.Add(this.cbxNoticeDownload);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(280, 176);
            this.panel1.TabIndex = 9;
            // 
            // lblNoticeDownload
            // 
            this.lblNoticeDownload.AutoSize = true;
            this.lblNoticeDownload.Location = new System.Drawing.Point(8, 95);
            this.lblNoticeDownload.Name = "lblNoticeDownload";
            this.lblNoticeDownload.Size = new System.Drawing.Size(93, 26);
            this.lblNoticeDownload.TabIndex = 12;
            this.lblNoticeDownload.Text = "Benachrichtigung \r\nbei Download";
            // 
            // lblShowPassword
            // 
            this.lblShowPassword.AutoSize = true;
            this.lblShowPassword.Location = new System.Drawing.Point(9, 69);
            this.lblShowPassword.Name = "lblShowPassword";
            this.lblShowPassword.Size = new System.Drawing.Size(92, 13);
            this.lblShowPassword.TabIndex = 11;
            this.lblShowPassword.Text = "Zeichen anzeigen";
            // 
            // cbxShareExpirationDate
            // 
            this.cbxShareExpirationDate.AutoSize = true;
            this.cbxShareExpirationDate.Checked = true;
            this.cbxShareExpirationDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxShareExpirationDate.Location = new System.Drawing.Point(125, 16);
            this.cbxShareExpirationDate.Name = "cbxShareExpirationDate";
            this.cbxShareExpirationDate.Size = new System.Drawing.Size(15, 14);
            this.cbxShareExpirationDate.TabIndex = 10;
            this.cbxShareExpirationDate.UseVisualStyleBackColor = true;
            this.cbxShareExpirationDate.CheckedChanged += new System.EventHandler(this.cbxShareExpirationDate_CheckedChanged);
            // 
            // cbxShowPassword
            // 
            this.cbxShowPassword.AutoSize = true;
            this.cbxShowPassword.Location = new System.Drawing.Point(125, 68);
            this.cbxShowPassword.Name = "cbxShowPassword";
            this.cbxShowPassword.Size = new System.Drawing.Size(15, 14);
            this.cbxShowPassword.TabIndex = 9;
            this.cbxShowPassword.UseVisualStyleBackColor = true;
            this.cbxShowPassword.CheckedChanged += new System.EventHandler(this.cbxShowPassword_CheckedChanged);
            // 
            // lblMaxDownloads
            // 
            this.lblMaxDownloads.AutoSize = true;
            this.lblMaxDownloads.Location = new System.Drawing.Point(9, 134);
            this.lblMaxDownloads.Name = "lblMaxDownloads";
            this.lblMaxDownloads.Size = new System.Drawing.Size(74, 26);
            this.lblMaxDownloads.TabIndex = 13;
            this.lblMaxDownloads.Text = "Max. erlaubte \r\nDownloads";
            // 
            // numMaxDownloads
            // 
            this.numMaxDownloads.Enabled = false;
            this.numMaxDownloads.Location = new System.Drawing.Point(148, 137);
            this.numMaxDownloads.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numMaxDownloads.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMaxDownloads.Name = "numMaxDownloads";
            this.numMaxDownloads.ReadOnly = true;
            this.numMaxDownloads.Size = new System.Drawing.Size(119, 20);
            this.numMaxDownloads.TabIndex = 14;
            this.numMaxDownloads.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cbxEnableDownloads
            // 
            this.cbxEnableDownloads.AutoSize = true;
            this.cbxEnableDownloads.Location = new System.Drawing.Point(125, 140);
            this.cbxEnableDownloads.Name = "cbxEnableDownloads";
            this.cbxEnableDownloads.Size = new System.Drawing.Size(15, 14);
            this.cbxEnableDownloads.TabIndex = 15;
            this.cbxEnableDownloads.UseVisualStyleBackColor = true;
            this.cbxEnableDownloads.CheckedChanged += new System.EventHandler(this.cbxEnableDownloads_CheckedChanged);
            // 
            // frmShareLinkSpecification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(279, 214);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnClosesSpecification);
            this.Controls.Add(this.btnShareFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmShareLinkSpecification";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmShareLinkSpecification";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmShareLinkSpecification_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxDownloads)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblExpirationDate;
        private System.Windows.Forms.TextBox txtLinkPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.CheckBox cbxNoticeDownload;
        private System.Windows.Forms.Button btnShareFile;
        private System.Windows.Forms.Button btnClosesSpecification;
        private System.Windows.Forms.DateTimePicker dtpLinkExpiration;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox cbxShowPassword;
        private System.Windows.Forms.CheckBox cbxShareExpirationDate;
        private System.Windows.Forms.Label lblShowPassword;
        private System.Windows.Forms.Label lblNoticeDownload;
        private System.Windows.Forms.Label lblMaxDownloads;
        private System.Windows.Forms.CheckBox cbxEnableDownloads;
        private System.Windows.Forms.NumericUpDown numMaxDownloads;
    }
}
