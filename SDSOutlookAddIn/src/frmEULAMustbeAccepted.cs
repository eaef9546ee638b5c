/*
 * Modal notice that the user must first accept the company's license agreement; its texts come
 * from Branding, and OK, Enter (through AcceptButton) or Escape close it by disposing the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SDSOutlookAddIn
{
    /// <summary>
    /// Hinweis, dass der Server die Annahme der Lizenzvereinbarung (EULA) verlangt (HTTP 412)
    /// </summary>
    public class frmEULAMustbeAccepted : Form
    {
        private Label lblEULAText;
        private Button btnOK;

        public frmEULAMustbeAccepted()
        {
            InitializeComponent();
            Text = Branding.getValue("frmEULA_lbl_form_EULAacceptd", "Information", "Information");
            lblEULAText.Text = Branding.getValue("frmEULA_lbl_EULAacceptd_text",
                "Bitte akzeptieren Sie zuerst die Lizenzvereinbarung (EULA) Ihres Unternehmens im Secure Data Space.",
                "Please accept the license agreement (EULA) provided by your company in the Secure Data Space first.");
            Icon = Branding.getIconByFilename(Constants.DIALOG_DEFAULT_ICON);
            // Lets the form's KeyDown see Escape even while the OK button has focus.
            KeyPreview = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        private void frmEULAMustbeAccepted_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (char)Keys.Escape)
            {
                Dispose();
            }
        }

        private void InitializeComponent()
        {
            this.lblEULAText = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            this.lblEULAText.Location = new Point(12, 12);
            this.lblEULAText.Name = "lblEULAText";
            this.lblEULAText.Size = new Size(360, 60);
            this.btnOK.Location = new Point(297, 80);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 115);
            this.Controls.Add(this.lblEULAText);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEULAMustbeAccepted";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.KeyDown += new KeyEventHandler(this.frmEULAMustbeAccepted_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
