/*
 * Asks for a different file name when an upload's name already exists: the constructor shows the
 * clashing name and prefills the text box with it, and the caller reads the outcome through
 * formCanceled and getFilename. formCanceled starts true and only OK or Enter in the text box set
 * it false, so Cancel, Escape or closing the window all count as cancel. Every button and key path
 * hides the form instead of disposing it, so the text box can still be read afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SDSOutlookAddIn
{
    public partial class frmRenameUploadFile : Form
    {
        public bool formCanceled { get; set; }

        public frmRenameUploadFile(string filename)
        {
            InitializeComponent();
            lblWarningMessage.Text = Branding.getValue("renameUploadFile_lbl_form", "Eine Datei mit folgendem Name existiert bereits:",
                "A file with the following name already exists:");
            lblForTextbox.Text = Branding.getValue("renameUploadFile_lbl_txt", "Bitte vergeben Sie einen anderen Namen:", "Please enter a other name:");
            btnCancel.Text = Branding.getValue("renameUploadFile_btn_cancel", "Abbrechen", "Cancel");
            btnOK.Text = Branding.getValue("renameUploadFile_btn_save", "OK", "OK");
            // Replaces the designer's "[filename]" placeholder with the clashing name.
            lblFilename.Text = lblFilename.Text.Replace("[filename]", filename);
            txtNewFilename.Text = filename;
            formCanceled = true;

            Text = Branding.getValue("renameUploadFiles_lbl_form", "Datei bereits vorhanden", "File already exists");
            Icon = Branding.getIconByFilename(Constants.DIALOG_DEFAULT_ICON);
            picWarning.Image = SystemIcons.Warning.ToBitmap();

            txtNewFilename.KeyPress += CheckKeys;
            KeyPreview = true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Hide();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            formCanceled = false;
            Hide();
        }

        public string getFilename()
        {
            return txtNewFilename.Text;
        }

        private void frmRenameUploadFile_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Hooked to the text box's KeyPress, so pressing Enter there confirms exactly like OK.
        /// </summary>
        private void CheckKeys(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                formCanceled = false;
                Hide();
            }
        }

        private void frmRenameUploadFile_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (char)Keys.Escape)
            {
                Hide();
            }
        }
    }
}
