/*
 * Shows a fixed, centered upload dialog with a progress bar that prints its percentage as text, a
 * label naming the file and a cancel button, with all texts and the icon taken from branding in
 * the current language. The form does not measure progress itself: callers set the bar through
 * setUploadBarValue and then call refreshUploadBar to update the percent text. Cancelling only
 * sets the shared SessionVars.cancelCurrentFileUpload flag, which the uploading code has to check
 * in order to stop.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SDSOutlookAddIn
{
    /// <summary>
    /// Dialogmaske mit einem Uploadprogressbalken
    /// </summary>
	public class frmUploadProgressBar : Form
	{
		private System.ComponentModel.IContainer components;
		private TextProgressBar uploadBar;
		public BackgroundWorker uploadProgressBarWorker;
		private Label lblUploadText;
		private Button btnCancelUpload;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="filename">Dateiname</param>
		public frmUploadProgressBar(string filename)
		{
            this.InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Branding.getValue("progressbar_lbl_form", "Datei Upload", "File Upload");

            this.Icon = Branding.getIconByFilename(Constants.DIALOG_DEFAULT_ICON);
            this.lblUploadText.Text = Branding.getValue("progressbar_lbl_uploadtext", "[filename] wird hochgeladen...", "[filename] is being uploaded...");
            // Names of 40 or more characters are cut to their first 35 characters plus "...", so a
            // 50-character name shows 35 characters and the dots, while shorter names are inserted
            // whole.
            if (filename.Length >= 40) this.lblUploadText.Text = this.lblUploadText.Text.Replace("[filename]", filename.Substring(0, 35) + "...");
            else this.lblUploadText.Text = this.lblUploadText.Text.Replace("[filename]", filename);
            this.btnCancelUpload.Text = Branding.getValue("progressbar_btn_cancelUpload", "Dateiupload abbrechen", "Cancel File-Upload");
            this.Refresh();
            this.Update();
            // The bar shows "0 %" until refreshUploadBar first recalculates the text.
            this.uploadBar.Text = "0 %";
            this.uploadBar.Refresh();
		}

        public void refreshMask()
        {
            this.lblUploadText.Refresh();
            this.btnCancelUpload.Refresh();
            this.uploadBar.Refresh();
        }
        public void refreshUploadBar()
        {
            // The percent is the value's position between Minimum and Maximum, truncated to an
            // int: with Minimum 0, Maximum 200 and Value 50, 50/200*100 gives 25. The double casts
            // keep integer division from rounding every partial value down to 0.
            int percent =  (int) (((double)(uploadBar.Value - uploadBar.Minimum) / (double)( uploadBar.Maximum - uploadBar.Minimum )) * 100);
            this.uploadBar.Text = percent + " %";
            this.uploadBar.Refresh();
        }
        public void uploadProgressWorker_DoWork(object sender, DoWorkEventArgs e)
        {
        }
        public void uploadProgressWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }
        public void uploadProgressWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }
        public void setUploadBarValue(int value)
        {
            // ProgressBar throws ArgumentOutOfRangeException for values outside Minimum..Maximum,
            // and this setter leaves the percent text unchanged.
            this.uploadBar.Value = value;
            this.uploadBar.Refresh();
        }
        public int getUploadBarValue()
        {
            return this.uploadBar.Value;
        }

        private void uploadBar_BackColorChanged(object sender, EventArgs e)
        {
        }
        private void uploadBar_ParentChanged(object sender, EventArgs e)
        {
        }
        private void uploadBar_StyleChanged(object sender, EventArgs e)
        {
        }
        private void uploadBar_Validated(object sender, EventArgs e)
        {
        }
        private void uploadBar_BindingContextChanged(object sender, EventArgs e)
        {
        }
        private void uploadBar_ForeColorChanged(object sender, EventArgs e)
        {
        }
        private void uploadBar_Layout(object sender, LayoutEventArgs e)
        {
        }
        private void frmUploadProgressBar_Load(object sender, EventArgs e)
        {
        }
        private void btnCancelUpload_Click(object sender, EventArgs e)
        {
            // Disabling the button keeps a second click from repeating the request, and nothing
            // here enables it again.
            SessionVars.cancelCurrentFileUpload = true;
            this.btnCancelUpload.Enabled = false;
        }

        /// <summary>
        /// Freigeben aller verwendeten Ressourcen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on an explicit Dispose call, not during
            // finalization.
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
            this.uploadProgressBarWorker = new System.ComponentModel.BackgroundWorker();
            this.lblUploadText = new System.Windows.Forms.Label();
            this.btnCancelUpload = new System.Windows.Forms.Button();
            this.uploadBar = new SDSOutlookAddIn.TextProgressBar();
            this.SuspendLayout();
            // 
            // uploadProgressBarWorker
            // 
            this.uploadProgressBarWorker.WorkerReportsProgress = true;
            this.uploadProgressBarWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.uploadProgressWorker_DoWork);
            this.uploadProgressBarWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.uploadProgressWorker_ProgressChanged);
            this.uploadProgressBarWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.uploadProgressWorker_RunWorkerCompleted);
            // 
            // lblUploadText
            // 
            this.lblUploadText.AutoSize = true;
            this.lblUploadText.Location = new System.Drawing.Point(12, 44);
            this.lblUploadText.Name = "lblUploadText";
            this.lblUploadText.Size = new System.Drawing.Size(139, 13);
            this.lblUploadText.TabIndex = 1;
            this.lblUploadText.Text = "[filename] wird hochgeladen";
            // 
            // btnCancelUpload
            // 
            this.btnCancelUpload.Location = new System.Drawing.Point(193, 65);
            this.btnCancelUpload.Name = "btnCancelUpload";
            this.btnCancelUpload.Size = new System.Drawing.Size(148, 23);
            this.btnCancelUpload.TabIndex = 2;
            this.btnCancelUpload.Text = "Dateiupload abbrechen";
            this.btnCancelUpload.UseVisualStyleBackColor = true;
            this.btnCancelUpload.Click += new System.EventHandler(this.btnCancelUpload_Click);
            // 
            // uploadBar
            // 
            this.uploadBar.Location = new System.Drawing.Point(13, 13);
            this.uploadBar.MarqueeAnimationSpeed = 1;
            this.uploadBar.Name = "uploadBar";
            this.uploadBar.Size = new System.Drawing.Size(328, 23);
            this.uploadBar.Step = 1;
            this.uploadBar.TabIndex = 0;
            this.uploadBar.BackColorChanged += new System.EventHandler(this.uploadBar_BackColorChanged);
            this.uploadBar.BindingContextChanged += new System.EventHandler(this.uploadBar_BindingContextChanged);
            this.uploadBar.ForeColorChanged += new System.EventHandler(this.uploadBar_ForeColorChanged);
            this.uploadBar.Layout += new System.Windows.Forms.LayoutEventHandler(this.uploadBar_Layout);
            this.uploadBar.StyleChanged += new System.EventHandler(this.uploadBar_StyleChanged);
            this.uploadBar.Validated += new System.EventHandler(this.uploadBar_Validated);
            this.uploadBar.ParentChanged += new System.EventHandler(this.uploadBar_ParentChanged);
            // 
            // frmUploadProgressBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(353, 100);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancelUpload);
            this.Controls.Add(this.lblUploadText);
            this.Controls.Add(this.uploadBar);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUploadProgressBar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmUploadProgressBar";
            this.Load += new System.EventHandler(this.frmUploadProgressBar_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
	}
}
