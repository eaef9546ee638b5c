namespace SDSOutlookAddIn
{
    partial class frmChooseSDSFolder
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.treeSDSFolders = new System.Windows.Forms.TreeView();
            this.btnUploadAndShare = new System.Windows.Forms.Button();
            this.btnCloseSDSChooser = new System.Windows.Forms.Button();
            this.cbxFileExpirationDate = new System.Windows.Forms.CheckBox();
            this.lblExpirationDate = new System.Windows.Forms.Label();
            this.dtpFileExpiration = new System.Windows.Forms.DateTimePicker();
            this.btnCreateNewFolder = new System.Windows.Forms.Button();
            this.tabCtrlChooser = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.treeSDSFoldersFavorites = new System.Windows.Forms.TreeView();
            this.cbxClassification = new System.Windows.Forms.ComboBox();
            this.lblClassification = new System.Windows.Forms.Label();
            this.tabCtrlChooser.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeSDSFolders
            // 
            this.treeSDSFolders.Location = new System.Drawing.Point(-3, -1);
            this.treeSDSFolders.Name = "treeSDSFolders";
            this.treeSDSFolders.Size = new System.Drawing.Size(374, 325);
            this.treeSDSFolders.TabIndex = 0;
            this.treeSDSFolders.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeSDSFolders_BeforeExpand);
            this.treeSDSFolders.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeSDSFolders_BeforeSelect);
            this.treeSDSFolders.DoubleClick += new System.EventHandler(this.treeSDSFolderChooser_dblClick);
            // 
            // btnUploadAndShare
            // 
            this.btnUploadAndShare.Location = new System.Drawing.Point(185, 419);
            this.btnUploadAndShare.Name = "btnUploadAndShare";
            this.btnUploadAndShare.Size = new System.Drawing.Size(126, 23);
            this.btnUploadAndShare.TabIndex = 1;
            this.btnUploadAndShare.Text = "Upload und Freigabe";
            this.btnUploadAndShare.UseVisualStyleBackColor = true;
            this.btnUploadAndShare.Click += new System.EventHandler(this.btnUploadAndShare_Click);
            // 
            // btnCloseSDSChooser
            // 
            this.btnCloseSDSChooser.Location = new System.Drawing.Point(317, 419);
            this.btnCloseSDSChooser.Name = "btnCloseSDSChooser";
            this.btnCloseSDSChooser.Size = new System.Drawing.Size(76, 23);
            this.btnCloseSDSChooser.TabIndex = 2;
            this.btnCloseSDSChooser.Text = "Abbrechen";
            this.btnCloseSDSChooser.UseVisualStyleBackColor = true;
            this.btnCloseSDSChooser.Click += new System.EventHandler(this.btnCloseSDSFileChooser_Click);
            // 
            // cbxFileExpirationDate
            // 
            this.cbxFileExpirationDate.AutoSize = true;
            this.cbxFileExpirationDate.Location = new System.Drawing.Point(258, 370);
            this.cbxFileExpirationDate.Name = "cbxFileExpirationDate";
            this.cbxFileExpirationDate.Size = new System.Drawing.Size(15, 14);
            this.cbxFileExpirationDate.TabIndex = 14;
            this.cbxFileExpirationDate.UseVisualStyleBackColor = true;
            this.cbxFileExpirationDate.CheckedChanged += new System.EventHandler(this.cbxFileExpirationDate_CheckedChanged);
            // 
            // lblExpirationDate
            // 
            this.lblExpirationDate.AutoSize = true;
            this.lblExpirationDate.Location = new System.Drawing.Point(16, 370);
            this.lblExpirationDate.Name = "lblExpirationDate";
            this.lblExpirationDate.Size = new System.Drawing.Size(129, 13);
            this.lblExpirationDate.TabIndex = 13;
            this.lblExpirationDate.Text = "Ablaufdatum für die Datei:";
            // 
            // dtpFileExpiration
            // 
            this.dtpFileExpiration.Location = new System.Drawing.Point(279, 366);
            this.dtpFileExpiration.Name = "dtpFileExpiration";
            this.dtpFileExpiration.Size = new System.Drawing.Size(114, 20);
            this.dtpFileExpiration.TabIndex = 12;
            // 
            // btnCreateNewFolder
            // 
            this.btnCreateNewFolder.Location = new System.Drawing.Point(16, 419);
            this.btnCreateNewFolder.Name = "btnCreateNewFolder";
            this.btnCreateNewFolder.Size = new System.Drawing.Size(163, 23);
            this.btnCreateNewFolder.TabIndex = 15;
            this.btnCreateNewFolder.Text = "Neuen Ordner erstellen";
            this.btnCreateNewFolder.UseVisualStyleBackColor = true;
            this.btnCreateNewFolder.Click += new System.EventHandler(this.btnCreateNewFolder_Click);
            // 
            // tabCtrlChooser
            // 
            this.tabCtrlChooser.Controls.Add(this.tabPage1);
            this.tabCtrlChooser.Controls.Add(this.tabPage2);
            this.tabCtrlChooser.Location = new System.Drawing.Point(15, 12);
            this.tabCtrlChooser.Name = "tabCtrlChooser";
            this.tabCtrlChooser.SelectedIndex = 0;
            this.tabCtrlChooser.Size = new System.Drawing.Size(378, 348);
            this.tabCtrlChooser.TabIndex = 16;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.treeSDSFolders);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(370, 322);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.treeSDSFoldersFavorites);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(370, 322);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // treeSDSFoldersFavorites
            // 
            this.treeSDSFoldersFavorites.Location = new System.Drawing.Point(-3, -1);
            this.treeSDSFoldersFavorites.Name = "treeSDSFoldersFavorites";
            this.treeSDSFoldersFavorites.Size = new System.Drawing.Size(374, 325);
            this.treeSDSFoldersFavorites.TabIndex = 0;
            this.treeSDSFoldersFavorites.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeSDSFoldersFavorites_BeforeExpand);
            this.treeSDSFoldersFavorites.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeSDSFoldersFavorites_BeforeSelect);
            // 
            // cbxClassification
            // 
            this.cbxClassification.FormattingEnabled = true;
            this.cbxClassification.Location = new System.Drawing.Point(258, 392);
            this.cbxClassification.Name = "cbxClassification";
            this.cbxClassification.Size = new System.Drawing.Size(135, 21);
            this.cbxClassification.TabIndex = 17;
            // 
            // lblClassification
            // 
            this.lblClassification.AutoSize = true;
            this.lblClassification.Location = new System.Drawing.Point(16, 395);
            this.lblClassification.Name = "lblClassification";
            this.lblClassification.Size = new System.Drawing.Size(71, 13);
            this.lblClassification.TabIndex = 18;
            this.lblClassification.Text = "Klassifikation:";
            // 
            // frmChooseSDSFolder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(406, 454);
            this.Controls.Add(this.lblClassification);
            this.Controls.Add(this.cbxClassification);
            this.Controls.Add(this.tabCtrlChooser);
            this.Controls.Add(this.btnCreateNewFolder);
            this.Controls.Add(this.cbxFileExpirationDate);
            this.Controls.Add(this.lblExpirationDate);
            this.Controls.Add(this.dtpFileExpiration);
            this.Controls.Add(this.btnCloseSDSChooser);
            this.Controls.Add(this.btnUploadAndShare);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChooseSDSFolder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmChooseSDSFolder";
            this.Load += new System.EventHandler(this.frmChooseSDSFolder_Load);
            this.Shown += new System.EventHandler(this.frmChooseSDSFolder_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmChooseSDSFolder_KeyDown);
            this.tabCtrlChooser.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TreeView treeSDSFolders;
        private System.Windows.Forms.Button btnUploadAndShare;
        private System.Windows.Forms.Button btnCloseSDSChooser;
        private System.Windows.Forms.CheckBox cbxFileExpirationDate;
        private System.Windows.Forms.Label lblExpirationDate;
        private System.Windows.Forms.DateTimePicker dtpFileExpiration;
        private System.Windows.Forms.Button btnCreateNewFolder;
        private System.Windows.Forms.TabControl tabCtrlChooser;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TreeView treeSDSFoldersFavorites;
        private System.Windows.Forms.ComboBox cbxClassification;
        private System.Windows.Forms.Label lblClassification;
    }
}
