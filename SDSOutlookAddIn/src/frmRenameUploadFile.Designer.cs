namespace SDSOutlookAddIn
{
    partial class frmRenameUploadFile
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
            this.lblWarningMessage = new System.Windows.Forms.Label();
            this.txtNewFilename = new System.Windows.Forms.TextBox();
            this.lblForTextbox = new System.Windows.Forms.Label();
            this.picWarning = new System.Windows.Forms.PictureBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblFilename = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblWarningMessage
            // 
            this.lblWarningMessage.AutoSize = true;
            this.lblWarningMessage.Location = new System.Drawing.Point(50, 9);
            this.lblWarningMessage.Name = "lblWarningMessage";
            this.lblWarningMessage.Size = new System.Drawing.Size(230, 13);
            this.lblWarningMessage.TabIndex = 0;
            this.lblWarningMessage.Text = "Eine Datei mit folgendem Name existiert bereits:";
            // 
            // txtNewFilename
            // 
            this.txtNewFilename.Location = new System.Drawing.Point(53, 78);
            this.txtNewFilename.Name = "txtNewFilename";
            this.txtNewFilename.Size = new System.Drawing.Size(487, 20);
            this.txtNewFilename.TabIndex = 1;
            // 
            // lblForTextbox
            // 
            this.lblForTextbox.AutoSize = true;
            this.lblForTextbox.Location = new System.Drawing.Point(50, 53);
            this.lblForTextbox.Name = "lblForTextbox";
            this.lblForTextbox.Size = new System.Drawing.Size(205, 13);
            this.lblForTextbox.TabIndex = 2;
            this.lblForTextbox.Text = "Bitte vergeben Sie einen anderen Namen:";
            // 
            // picWarning
            // 
            this.picWarning.Location = new System.Drawing.Point(7, 10);
            this.picWarning.Name = "picWarning";
            this.picWarning.Size = new System.Drawing.Size(37, 34);
            this.picWarning.TabIndex = 14;
            this.picWarning.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(384, 122);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 15;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(465, 122);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.lblFilename);
            this.panel1.Controls.Add(this.lblForTextbox);
            this.panel1.Controls.Add(this.lblWarningMessage);
            this.panel1.Controls.Add(this.txtNewFilename);
            this.panel1.Controls.Add(this.picWarning);
            this.panel1.Location = new System.Drawing.Point(0, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(552, 115);
            this.panel1.TabIndex = 17;
            // 
            // lblFilename
            // 
            this.lblFilename.AutoSize = true;
            this.lblFilename.Location = new System.Drawing.Point(50, 31);
            this.lblFilename.Name = "lblFilename";
            this.lblFilename.Size = new System.Drawing.Size(52, 13);
            this.lblFilename.TabIndex = 15;
            this.lblFilename.Text = "[filename]";
            // 
            // frmRenameUploadFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(552, 153);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRenameUploadFile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmRenameUploadFile";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRenameUploadFile_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmRenameUploadFile_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblWarningMessage;
        private System.Windows.Forms.TextBox txtNewFilename;
        private System.Windows.Forms.Label lblForTextbox;
        private System.Windows.Forms.PictureBox picWarning;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblFilename;
    }
}
