/*
 * A Windows Forms dialog that uploads one or more local files into a folder the user picks from a
 * server folder tree, then hands the successful uploads to a share-link dialog. Its constructor
 * sets up the form, and doBranding translates labels and reads the user's default expiry. When the
 * form is shown, reloadTree fills the full tree and the favourites tree, and both trees load child
 * folders lazily through a two-pass BeforeExpand handshake. uploadFile reads the selected node,
 * expiry and classification, uploads each file, and loops through a rename dialog while the server
 * reports the name already exists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SDSOutlookAddIn
{
    public partial class frmChooseSDSFolder : Form
    {

        /// <summary>
        /// Files to upload; both constructors fill it, and uploadFile walks it in order.
        /// </summary>
        private List<FileInfo> files { get; set; }

        /// <summary>
        /// Name used for the most recent upload attempt. It is the default in the rename dialog,
        /// the name a new entry is compared against, the name in the cancel message, and the name
        /// stored for the share link.
        /// </summary>
        private string lastRenamedFilename { get; set; }

        private GeneralFunctions functions = new GeneralFunctions();

        /// <summary>
        /// The same settings object is passed to every structure load, child load and node refresh
        /// on both trees.
        /// </summary>
        private TreeSettings treeSettings = new TreeSettings(false, false, true);
        

        /// <summary>
        /// Wraps a single file in a one-element list so uploadFile handles both cases the same way.
        /// </summary>
        public frmChooseSDSFolder( FileInfo selectedFile ) {
            InitializeComponent();

            this.files = new List<FileInfo>();
            this.files.Add(selectedFile);
            this.doBranding();
        }

        public frmChooseSDSFolder(List<FileInfo> files)
        {
            InitializeComponent();

            // Keeps a reference to the caller's list rather than copying it.
            this.files = files;
            this.doBranding();     
        }

       

        private void btnCloseSDSFileChooser_Click(object sender, EventArgs e)
        {
            // Closes the dialog without uploading; the ESC key does the same.
            this.Dispose();
        }

        private void frmChooseSDSFolder_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Runs synchronously from the constructor up to the settings await. Everything after the
        /// await, including the picker format and KeyPreview, runs only once that request finishes
        /// or fails.
        /// </summary>
        public async void doBranding()
        {
            //Translations
            this.btnCloseSDSChooser.Text = Branding.getValue("chooseFolder_btn_cancel", "Abbrechen", "Cancel");
            this.btnUploadAndShare.Text = Branding.getValue("chooseFolder_btn_uploadAndShare", "Upload und Freigabe", "Upload and Share");
            this.lblExpirationDate.Text = Branding.getValue("chooseFolder_lbl_fileExpirationDate", "Ablaufdatum für die Datei:", "Expiration date for the file:");
            this.btnCreateNewFolder.Text = Branding.getValue("chooseFolder_btn_createNewFolder", "Neuen Ordner erstellen", "Create new folder");
            this.Text = Branding.getValue("chooseFolder_lbl_form", "SDS Ordner wählen", "Choose SDS Folder");
            this.Icon = Branding.getIconByFilename(Constants.DIALOG_DEFAULT_ICON);
            this.tabPage1.Text = Branding.getValue("chooseFolder_tab_tab1", "Übersicht", "Overview");
            this.tabPage2.Text = Branding.getValue("chooseFolder_tab_tab2", "Meine Favoriten", "My favourites");
            this.lblClassification.Text = Branding.getValue("chooseFolder_lbl_classification", "Klassifikation:", "Classification:");
     
            // The combo box is bound to the default classification list; uploads cast SelectedItem
            // back to ClassificationList to read its classification value.
            this.cbxClassification.Items.Clear();
            this.cbxClassification.DataSource = ClassificationList.getDefaultList();
            this.cbxClassification.DisplayMember = "label";
            this.cbxClassification.ValueMember = "classification";


            // Tomorrow is the earliest date the picker accepts, so any expiry must lie at least
            // one day ahead.
            this.dtpFileExpiration.MinDate = DateTime.Now.AddDays(1).Date;
            

            try
            {
                Dictionary<string, string> result = await WebserviceClient.getUserSettingsNew();

                string expirationDate = (result[Constants.SETTING_UPLOAD_FILE_EXPIRATION_DATE_KEY]);

                // The setting is a number of days. For example, "14" sets the picker to today plus
                // 14 days and enables it. A null, empty or zero value falls to the one-month
                // default instead.
                if (expirationDate != null && expirationDate.Length > 0 && int.Parse(expirationDate) > 0)
                {
                    this.dtpFileExpiration.Value = DateTime.Today.AddDays(int.Parse(expirationDate));
                    this.dtpFileExpiration.Enabled = true;
                    // Setting Checked also raises CheckedChanged, which copies the checked state
                    // to the picker's Enabled flag.
                    this.cbxFileExpirationDate.Checked = true;
                }
                else
                {
                    // With no positive setting, the picker shows one month ahead but stays
                    // disabled, so uploads carry no expiry.
                    this.dtpFileExpiration.Value = DateTime.Today.AddMonths(1);
                    this.dtpFileExpiration.Enabled = false;
                    this.cbxFileExpirationDate.Checked = false;
                }
            }
            catch (Exception ex)
            {
                // A missing key, a non-numeric value or a failed request all end here with the
                // same disabled one-month default, and the exception is logged.
                this.dtpFileExpiration.Value = DateTime.Today.AddMonths(1);
                this.dtpFileExpiration.Enabled = false;
                this.cbxFileExpirationDate.Checked = false;
                Logger.writeLog(ex.ToString());
            }

            this.dtpFileExpiration.CustomFormat = "dd.MM.yyyy";
            this.dtpFileExpiration.Format = DateTimePickerFormat.Custom;
            this.KeyPreview = true;

        }

        private void treeSDSFolderChooser_dblClick(object sender, EventArgs e)
        {

        }

        private void btnUploadAndShare_Click(object sender, EventArgs e)
        {
            this.uploadFile();
        }

        /// <summary>
        /// Returns the server result of the renamed upload, -3 if the user cancelled the rename
        /// dialog, or -2 to make uploadFile ask again.
        /// </summary>
        private async Task<int> renameFile( FileInfo file, int parentId, string parentpath, SSP.SecureDataSpace.Client.Models.Expiration fileExpiration )
        {
            frmRenameUploadFile renameForm = new frmRenameUploadFile(lastRenamedFilename);
            renameForm.ShowDialog();
            string newFilename = renameForm.getFilename();
            bool canceled = renameForm.formCanceled;
            renameForm.Dispose();

            // Uploads only when a name was returned, it differs from the last attempted name, and
            // the dialog was not cancelled. Re-entering the same name falls through to -2, so the
            // dialog reappears.
            if( (newFilename != null && !newFilename.Equals(this.lastRenamedFilename)) && !canceled)
            {
                int result = await WebserviceClient.uploadFileNew(file, parentId, newFilename, parentpath, fileExpiration, ((ClassificationList)this.cbxClassification.SelectedItem).classification);
                this.lastRenamedFilename = newFilename;
                return result;
            }
            else
            {
                // cancel upload
                if (canceled)
                {
                    string message = Branding.getValue("exception_cancel_upload", "Die Datei [filename] wurde nicht in den Data Room hochgeladen!", "The file [filename] was not uploaded to the Data Room!");
                    // The message names the last attempted name, not the file's original name.
                    message = message.Replace("[filename]", this.lastRenamedFilename);
                    SessionVars.lastError = message;
                    return -3;
                }
            }

            // file still exists, ask again
            return -2;
        }

        /// <summary>
        /// Tab index 1 is the favourites tab; any other index reads the full tree.
        /// </summary>
        public TreeNode getSelectedNode()
        {
            if (this.tabCtrlChooser.SelectedIndex == 1) // Favorites Tab
            {
                return this.treeSDSFoldersFavorites.SelectedNode;
            }
            else
            {
                return this.treeSDSFolders.SelectedNode;
            }

        }

        /// <summary>
        /// The result codes from uploadFileNew are -1 for an error, -2 for an existing name and -99
        /// for a cancel in the progress dialog. A value of zero or more is the uploaded item's id.
        /// Messages come from SessionVars.lastError, which the calls fill.
        /// </summary>
        public async void uploadFile() {

            frmShareLinkSpecification shareLinkForm; //Object for the displaying the Status after uploading a document

            TreeNode result = this.getSelectedNode();

            SSP.SecureDataSpace.Client.Models.Node tag = null;


            // A node without a server Node as its Tag, such as the placeholder child, is no target.
            if (result == null || !(result.Tag is SSP.SecureDataSpace.Client.Models.Node))
            {
                SessionVars.lastError = Branding.getValue("exception_no_node_selected", "Bitte wählen Sie zuerst ein Ziel aus!", "Please choose a Node!");
                MessageBox.Show(SessionVars.lastError, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The exact-type check assigns tag here, after the guard above has already rejected
            // nodes whose Tag is not a Node.
            if (result.Tag.GetType() == typeof(SSP.SecureDataSpace.Client.Models.Node))
            {
                tag = (SSP.SecureDataSpace.Client.Models.Node)result.Tag;
            }

            // This stays DateTime.MinValue when the picker is disabled, and that value is also
            // what the share-link dialog receives.
            DateTime fileExpiration = DateTime.MinValue;

            if (dtpFileExpiration.Enabled)
            {
                fileExpiration = dtpFileExpiration.Value;
            }

            // The expiry object always goes to the server, and enableExpiration tells whether
            // ExpireAt applies.
            SSP.SecureDataSpace.Client.Models.Expiration fileExp = new SSP.SecureDataSpace.Client.Models.Expiration();
            fileExp.enableExpiration = dtpFileExpiration.Enabled;
            fileExp.ExpireAt = fileExpiration;


            // Reset on every upload run. It collects the original names of files that uploaded
            // successfully, even when a file was stored under a new name.
            SessionVars.uploadedAttachments = new List<string>();

            // Maps each uploaded item's id to the name it was stored under.
            Dictionary<int, string> uploadedfiles = new Dictionary<int,string>();

            foreach (FileInfo file in this.files)
            {
                int uploadResult = await WebserviceClient.uploadFileNew(file, tag.Id, file.Name, "", fileExp, ((ClassificationList)this.cbxClassification.SelectedItem).classification);

                // Set after every first attempt so that a following rename dialog starts from this
                // file's name.
                this.lastRenamedFilename = file.Name;

                // Error occured
                if (uploadResult == -1)
                {
                    MessageBox.Show(SessionVars.lastError, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (uploadResult == -2) // file already exists
                {
                    // ask for filename
                    do
                    {
                        // Repeats until the server accepts a new name, fails with -1, or the user
                        // cancels with -3.
                        uploadResult = await this.renameFile(file, tag.Id, "", fileExp);
                    }
                    while (uploadResult == -2);

                    if (uploadResult == -1)
                    {
                        MessageBox.Show(SessionVars.lastError, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else if (uploadResult == -3) // upload canceled
                    {
                        MessageBox.Show(SessionVars.lastError, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else if (uploadResult == -99) // upload canceled in the progress dialog
                {
                    MessageBox.Show(SessionVars.lastError, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // add to generate download link
                if (uploadResult >= 0)
                {
                    // For a renamed file, lastRenamedFilename already holds the accepted new name.
                    uploadedfiles.Add(uploadResult, this.lastRenamedFilename);
                    SessionVars.uploadedAttachments.Add(file.Name);
                }

            }

            // The dialog closes only after at least one file has uploaded; otherwise it stays open
            // for another attempt.
            if (uploadedfiles != null && uploadedfiles.Count > 0)
            {
                shareLinkForm = new frmShareLinkSpecification(uploadedfiles , fileExpiration);
                shareLinkForm.ShowDialog();        
                shareLinkForm.Dispose();

                //remove window
                this.Dispose();
            }

        }

        /// <summary>
        /// A loading layer covers the wait for the folder structure, then both trees are refilled
        /// from the server.
        /// </summary>
        private async void reloadTree()
        {
            //Show loading form
            using (var loading = new frmFormLoadingLayer())
            {
                loading.Show();
                // Explicit Refresh calls repaint the layer and the controls before the await.
                loading.Refresh();

                //update buttons
                btnCloseSDSChooser.Refresh();
                this.btnUploadAndShare.Refresh();
                this.dtpFileExpiration.Refresh();
                this.lblExpirationDate.Refresh();
                this.cbxFileExpirationDate.Refresh();

                SSP.SecureDataSpace.Client.Models.BaseList<SSP.SecureDataSpace.Client.Models.Node> nodes = await WebserviceClient.getSDSStructureNew(this.treeSettings, 0);

                if (nodes == null)
                {
                    // A null result with no lastError closes the dialog silently. With lastError
                    // set, an unaccepted-EULA code opens the EULA dialog and any other code shows
                    // as a message.
                    if (SessionVars.lastError != null)
                    {
                        loading.Dispose();
                        
                        if (SessionVars.lastError.Equals(Constants.ERRORCODE_EULA))
                        {
                            new frmEULAMustbeAccepted().ShowDialog();
                        }
                        else
                        {
                            MessageBox.Show(SessionVars.lastError, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                   
                    // Without a folder structure the dialog cannot be used, so it closes.
                    this.Dispose();
                    return;
                }
                else
                {
                    this.functions.refreshTree(this.treeSDSFolders, nodes, treeSettings);
                }

                // The favourites load only after the main structure loaded successfully.
                SSP.SecureDataSpace.Client.Models.BaseList<SSP.SecureDataSpace.Client.Models.Node> nodes_favorites = await WebserviceClient.getFavorites(false);
                this.functions.refreshTree(this.treeSDSFoldersFavorites, nodes_favorites, treeSettings);
            }
        }

        private void frmChooseSDSFolder_Shown(object sender, EventArgs e)
        {

            // The tree loads in Shown rather than Load, so the form is already visible under the
            // loading layer.
            this.reloadTree();
        }

        private void cbxFileExpirationDate_CheckedChanged(object sender, EventArgs e)
        {
            // The picker's Enabled state is what uploadFile uses to decide whether an expiry
            // applies.
            this.dtpFileExpiration.Enabled = this.cbxFileExpirationDate.Checked;
        }

        private void frmChooseSDSFolder_KeyDown(object sender, KeyEventArgs e)
        {
            // The form sees this key only once KeyPreview is set, which doBranding does after its
            // settings request.
            if (e.KeyValue == (char)Keys.Escape) // ESC pressed
            {
                this.Dispose();
            }
        }

        private async void btnCreateNewFolder_Click(object sender, EventArgs e)
        {
            // Folders can only be created from the full-tree tab.
            if (this.tabCtrlChooser.SelectedIndex == 1) // Favorites Tab
            {
                SessionVars.lastError = Branding.getValue("exception_can_not_create_folder_in_favorites", "Ein neues Verzeichnis kann nicht in den Favoriten angelegt werden!", "A new folder can not be created in favorites!");
                MessageBox.Show(SessionVars.lastError, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return;
            }
            TreeNode selectedNode = this.getSelectedNode();

            SSP.SecureDataSpace.Client.Models.Node tag = null;

            if( selectedNode != null && selectedNode.Tag is SSP.SecureDataSpace.Client.Models.Node )
            {
                tag = (SSP.SecureDataSpace.Client.Models.Node)selectedNode.Tag;
                // The selected node's Id becomes the parent of the new folder. The node is
                // refreshed after the dialog closes, whether or not a folder was created.
                frmCreateNewFolder createFolder = new frmCreateNewFolder(tag.Id); //Create instance of the form
                createFolder.ShowDialog();
                
                //reload tree
                await this.functions.refreshTreeNode(this.treeSettings, this.treeSDSFolders, selectedNode);
                   

            }
        }

        /// <summary>
        /// Lazy loading works in two passes. The first pass cancels the expansion, awaits
        /// addTreeNode to fill in the children, sets allowExpand, and calls Expand again. That call
        /// re-enters this handler for the second pass.
        /// </summary>
        private async void treeSDSFolders_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (this.allowExpand)
            {
                this.allowExpand = false;

                // In the second pass the flag is cleared first. If only the placeholder child is
                // left, this expansion is cancelled and Expand re-enters with the flag cleared,
                // which runs the load branch again.
                if (this.functions.hasOnlyDummyNode(e.Node))
                {
                    e.Cancel = true;

                    e.Node.Expand();
                }
            }
            else
            {
                // Only nodes whose Tag is exactly a server Node are loaded; other nodes expand
                // without a server call.
                if (e.Node.Tag.GetType() == typeof(SSP.SecureDataSpace.Client.Models.Node))
                {
                    e.Cancel = true;

                    await functions.addTreeNode(this.treeSettings, this.treeSDSFolders, e);

                    this.allowExpand = true;

                    e.Node.Expand();
                }
            }


        }

        private void treeSDSFolders_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // A node drawn in the system GrayText colour cannot be selected, so it never becomes
            // an upload or new-folder target.
            if (SystemColors.GrayText == e.Node.ForeColor)
            {
                e.Cancel = true;
            }
        }

        private void treeSDSFoldersFavorites_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (SystemColors.GrayText == e.Node.ForeColor)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Set only between a finished child load and the Expand call it triggers, so the next
        /// BeforeExpand lets the expansion through.
        /// </summary>
        private bool allowExpand = false;

        private bool allowExpandFavorites = false;

        /// <summary>
        /// Repeats the two-pass loading of the full tree, with its own flag so the two trees do not
        /// interfere.
        /// </summary>
        private async void treeSDSFoldersFavorites_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (this.allowExpandFavorites)
            {
                this.allowExpandFavorites = false;

                if (this.functions.hasOnlyDummyNode(e.Node))
                {
                    e.Cancel = true;

                    e.Node.Expand();
                }
            }
            else
            {
                if (e.Node.Tag.GetType() == typeof(SSP.SecureDataSpace.Client.Models.Node))
                {
                    e.Cancel = true;

                    await functions.addTreeNode(this.treeSettings, this.treeSDSFoldersFavorites, e);

                    this.allowExpandFavorites = true;

                    e.Node.Expand();
                }
            }
        }
    }
}
