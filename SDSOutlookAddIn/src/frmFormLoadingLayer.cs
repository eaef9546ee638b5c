/*
 * Shows a wait message in a small, topmost, 70% opaque dialog centred on screen; the constructor
 * builds the label, then overwrites its designer text with text from Branding.getValue.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SDSOutlookAddIn
{
    public class frmFormLoadingLayer : Form
    {
        private IContainer components;
        private Label lblWaitText;

        public frmFormLoadingLayer()
        {
            // This must run first, because lblWaitText is only created here and setting its Text
            // earlier would fail.
            InitializeComponent();
            // Gets the localised wait text.
            lblWaitText.Text = Branding.getValue("layer_lbl_waitText", "Es wird die Liste der verfügbaren Data Rooms vom Secure Data Space geholt, bitte warten.", "It brought the list of available Data Rooms by the Secure Data Space, please wait.");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblWaitText = new Label();
            this.SuspendLayout();
            // 
            // lblWaitText
            // 
            this.lblWaitText.AutoSize = true;
            this.lblWaitText.Location = new Point(3, 9);
            this.lblWaitText.Name = "lblWaitText";
            this.lblWaitText.Size = new Size(414, 13);
            this.lblWaitText.TabIndex = 1;
            this.lblWaitText.Text = "Es wird die Liste der verfügbaren Räume vom Secure Data Space geholt, bitte warten.";
            // 
            // frmFormLoadingLayer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(468, 33);
            this.ControlBox = false;
            this.Controls.Add(this.lblWaitText);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmFormLoadingLayer";
            this.Opacity = 0.7D;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
