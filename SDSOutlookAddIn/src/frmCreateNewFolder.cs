/*
 * Asks for a folder name and creates that folder under the parent id given to the constructor, by
 * awaiting WebserviceClient.createNewFolder; all visible texts come from Branding with German and
 * English defaults. Creating the folder, Cancel and Escape all end the dialog by disposing the
 * form. A failed creation leaves it open and shows SessionVars.lastError.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SSP.SecureDataSpace.Client.Models;

namespace SDSOutlookAddIn
{
    /// <summary>
    /// Legt unter dem gewählten Raum / Ordner einen neuen Ordner an
    /// </summary>
    public class frmCreateNewFolder : Form
    {
        private Label lblNewFolderName;
        private TextBox txtFolderName;
        private Button btnCreate;
        private Button btnCancel;

        private int parentId { get; set; }

        public frmCreateNewFolder(int parentId)
        {
            InitializeComponent();
            this.parentId = parentId;
            Text = Branding.getValue("createFolder_lbl_form", "Ordner erstellen", "Create Folder");
            lblNewFolderName.Text = Branding.getValue("createFolder_lbl_newfoldername", "Ordnername:", "Folder Name:");
            btnCreate.Text = Branding.getValue("createFolder_btn_create", "Erstellen", "Create Folder");
            btnCancel.Text = Branding.getValue("createFolder_btn_cancel", "Abbrechen", "Cancel");
            Icon = Branding.getIconByFilename(Constants.DIALOG_DEFAULT_ICON);
            // KeyPreview routes key presses to the form's KeyDown first, so Escape closes the
            // dialog even while the text box has focus.
            KeyPreview = true;
        }

        private async void btnCreate_Click(object sender, EventArgs e)
        {
            // An empty name is refused before any server call; a name of only spaces passes this
            // check.
            if (txtFolderName.Text.Length == 0)
            {
                MessageBox.Show(Branding.getValue("createFolder_nameIsEmpty", "Der Ordnername ist leer. Bitte geben Sie einen gültigen Namen ein!", "Folder Name Empty. Please insert a valid name!"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The handler is async void, so the dialog keeps processing messages while the server
            // works; a null result marks failure.
            FolderData folder = await WebserviceClient.createNewFolder(parentId, txtFolderName.Text);
            if (folder == null)
            {
                MessageBox.Show(SessionVars.lastError, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                Dispose();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        private void frmCreateNewFolder_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyValue is the key code, so this compares against the Escape code 27.
            if (e.KeyValue == (char)Keys.Escape)
            {
                Dispose();
            }
        }

        private void InitializeComponent()
        {
            this.lblNewFolderName = new Label();
            this.txtFolderName = new TextBox();
            this.btnCreate = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblNewFolderName.AutoSize = true;
            this.lblNewFolderName.Location = new Point(12, 15);
            this.lblNewFolderName.Name = "lblNewFolderName";
            this.lblNewFolderName.Text = "Ordnername:";
            this.txtFolderName.Location = new Point(100, 12);
            this.txtFolderName.Name = "txtFolderName";
            this.txtFolderName.Size = new Size(222, 20);
            this.btnCreate.Location = new Point(166, 45);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new Size(75, 23);
            this.btnCreate.Text = "Erstellen";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new EventHandler(this.btnCreate_Click);
            this.btnCancel.Location = new Point(247, 45);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnCreate;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(334, 80);
            this.Controls.Add(this.lblNewFolderName);
            this.Controls.Add(this.txtFolderName);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCreateNewFolder";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.KeyDown += new KeyEventHandler(this.frmCreateNewFolder_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
