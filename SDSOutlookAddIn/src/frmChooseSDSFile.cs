using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SSP.SecureDataSpace.Client.Models;

namespace SDSOutlookAddIn
{
    public partial class frmChooseSDSFile : Form
    {
        private bool allowExpand;
        private bool allowExpandFavorites;
        private GeneralFunctions functions = new GeneralFunctions();
        private GeneralFunctions functionsFavorites = new GeneralFunctions();
        private TreeSettings treeSettings = new TreeSettings(true, false, false);

        /// <summary>
        ///     Constructor of the form
        /// </summary>
        public frmChooseSDSFile()
        {
            InitializeComponent();
            btnCloseSDSChooser.Text = Branding.getValue("chooseFile_btn_cancel", "Abbrechen", "Cancel");
            btnGetSDSFile.Text = Branding.getValue("chooseFile_btn_shareFile", "Datei Freigeben", "Share File");
            Text = Branding.getValue("chooseFile_lbl_form", "Datei aus SDS wählen", "Choose File from SDS");
            Icon = Branding.getIconByFilename(Constants.DIALOG_DEFAULT_ICON);
            tabPage1.Text = Branding.getValue("chooseFile_tab_tab1", "Übersicht", "Overview");
            tabPage2.Text = Branding.getValue("chooseFile_tab_tab2", "Meine Favoriten", "My favourites");
            ResizeRedraw = true;
            // Needed so that Escape reaches the form's KeyDown handler even while a tree or button
            // has focus.
            KeyPreview = true;
        }

        /// <summary>
        ///     This method is called when the form is loaded.
        /// </summary>
        private void frmChooseSDSFile_Load(object sender, EventArgs e)
        {
        }

        private void btnCloseSDSFileChooser_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        private void treeSDSFileChooser_dblClick(object sender, EventArgs e)
        {
        }

        private void btnGetSDSFile_Click(object sender, EventArgs e)
        {
            writeEmail();
        }

        /// <summary>
        ///     Returns the node list of the tree for the selected tab in the tab control.
        /// </summary>
        public TreeNodeCollection getSelectedNodelist()
        {
            TreeNodeCollection nodelist = treeSDSFiles.Nodes; //first tab
            // Index 1 is the favourites tab. Only the checked nodes on the visible tab count.
            if (tabCtrlChooser.SelectedIndex == 1)
            {
                nodelist = treeSDSFilessFavorites.Nodes; //Favorites
            }
            return nodelist;
        }

        /// <summary>
        ///     Gets a List of all selected nodes in the tree
        /// </summary>
        private List<TreeNode> getCheckedNodes(TreeNodeCollection theNodes)
        {
            var res = new List<TreeNode>();

            if (null != theNodes)
            {
                foreach (TreeNode ndTreeNode in theNodes)
                {
                    if (ndTreeNode.Checked)
                    {
                        res.Add(ndTreeNode);
                    }
                    // Children are searched whether or not their parent is checked, so a checked
                    // folder and a checked file inside it both end up in the list.
                    res.AddRange(getCheckedNodes(ndTreeNode.Nodes));
                }
            }
            return res;
        }

        /// <summary>
        ///     Checks first if at least one node is selected and if it is allowed to share this file.
        ///     Then the "Specify share link" form is shown.
        /// </summary>
        public void writeEmail()
        {
            try
            {
                List<TreeNode> selectedNodes = getCheckedNodes(getSelectedNodelist());
                var nodesToShare = new List<Node>();

                foreach (TreeNode selElem in selectedNodes)
                {
                    // This is an exact type match, so tags of a type derived from Node are
                    // skipped, as are nodes with a null Tag or without permissions.
                    if (selElem.Tag != null && selElem.Tag.GetType() == typeof (Node))
                    {
                        var node = (Node) selElem.Tag;


                        //nach Dateirechte prüfen, die erlauben die Datei auszugeben nur dann kann die Datei als Email-Link eingefügt werden.
                        if (node.Permissions != null && node.Permissions.ManageDownloadShare != null)
                        {
                            if (node.Permissions.ManageDownloadShare.HasValue)
                            {
                                if (node.Permissions.ManageDownloadShare.Value)
                                {
                                    nodesToShare.Add(node);
                                }
                            }
                        }
                    }
                }

                if (nodesToShare.Count > 0)
                {
                    //Wenn alle Dateien, die in den Mailbody gesetzt werden sollen den Rechten entsprechen, dann öffne den
                    //Dialog den Freigabelink anzugeben
                    var frm = new frmShareLinkSpecification(nodesToShare);
                    frm.ShowDialog();
                    // The chooser closes after the share dialog returns, whatever the result.
                    Dispose();
                }
                else
                {
                    SessionVars.lastError = Branding.getValue("chooseFile_msg_noFileSelected",
                        "Bitte eine Datei auswählen!", "Please choose a file!");
                    // The lastError value is replaced by this message text.
                    MessageBox.Show(SessionVars.lastError, "",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                Logger.writeLog(ex.ToString());
            }
        }

        private void frmChooseSDSFile_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        ///     This method is called when the form is completely loaded.
        ///     It loads the roots SDS nodes into the tree and it loads the favorites into the favorites tab.
        /// </summary>
        private async void frmChooseSDSFile_Shown(object sender, EventArgs e)
        {
            //show waiting dialog animation
            using (var frmLoader = new frmFormLoadingLayer())
            {
                frmLoader.Show();
                frmLoader.Refresh();
                btnCloseSDSChooser.Refresh();
                btnGetSDSFile.Refresh();
                BaseList<Node> result = await WebserviceClient.getSDSStructureNew(treeSettings, 0);
                // A null result means the root structure could not be loaded. The form closes even
                // when no error text is set.
                if (result == null)
                {
                    if (SessionVars.lastError != null)
                    {
                        // The loading layer is disposed before any message is shown. The using
                        // block disposes it again on exit.
                        frmLoader.Dispose();
                        if (SessionVars.lastError.Equals(Constants.ERRORCODE_EULA))
                        {
                            var frm = new frmEULAMustbeAccepted();
                            frm.ShowDialog();
                        }
                        else
                        {
                            MessageBox.Show(SessionVars.lastError, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    Dispose();
                    return;
                }
                functions.refreshTree(treeSDSFiles, result, treeSettings);

                // Favourites are requested only after the main tree loaded successfully.
                BaseList<Node> favorites = await WebserviceClient.getFavorites(true);
                functionsFavorites.refreshTree(treeSDSFilessFavorites, favorites, treeSettings);
            }
        }

        private void frmChooseSDSFile_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (char) Keys.Escape)
            {
                Dispose();
            }
        }

        /// <summary>
        ///     Method that is called when a tree node on the "Overview" tab gets expanded.
        ///     If there is a "dummy" node then this node is deleted and a request for the children nodes of this node is done.
        /// </summary>
        private async void treeSDSFiles_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Second pass of a two-pass expand. The first pass loads the children and sets this
            // flag before calling Expand, which re-enters this handler. The flag is cleared at
            // once, so any later expand goes back to loading. If only the dummy child is still
            // there, this pass cancels and calls Expand again, and that call requests the children
            // again.
            if (allowExpand)
            {
                allowExpand = false;
                if (functions.hasOnlyDummyNode(e.Node)) //Kindknoten mit einem Dummyknoten dann lade die Kinderknoten
                {
                    e.Cancel = true;
                    e.Node.Expand();
                }
                return;
            }

            //Pfad will geöffnet werden, aber die Kindknoten müssen erst noch geladen werden
            if (e.Node.Tag.GetType() == typeof (Node))
            {
                // Cancel the native expand until the children are loaded. The await gives control
                // back to the message loop, so the node stays collapsed while the request runs.
                e.Cancel = true;
                await functions.addTreeNode(treeSettings, treeSDSFiles, e);
                allowExpand = true;
                e.Node.Expand();
            }
        }

        /// <summary>
        ///     Method that is called when a tree node on the "Favorites" tab gets expanded.
        ///     If there is a "dummy" node then this node is deleted and a request for the children nodes of this node is done.
        /// </summary>
        private async void treeSDSFilessFavorites_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Same two-pass expand as on the Overview tree, with a separate flag and helper so
            // that the two tabs do not affect each other.
            if (allowExpandFavorites)
            {
                allowExpandFavorites = false;
                if (functionsFavorites.hasOnlyDummyNode(e.Node)) //Kindknoten mit einem Dummyknoten dann lade die Kinderknoten
                {
                    e.Cancel = true;
                    e.Node.Expand();
                }
                return;
            }

            //Pfad will geöffnet werden, aber die Kindknoten müssen erst noch geladen werden
            if (e.Node.Tag.GetType() == typeof (Node))
            {
                e.Cancel = true;
                await functionsFavorites.addTreeNode(treeSettings, treeSDSFilessFavorites, e);
                allowExpandFavorites = true;
                e.Node.Expand();
            }
        }

        //Color.GrayText color for nodes that cannot be selected or checked
        private void treeSDSFiles_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // This is a Color equality check, so only nodes whose ForeColor was set to
            // SystemColors.GrayText itself are blocked.
            if (SystemColors.GrayText == e.Node.ForeColor)
            {
                e.Cancel = true;
            }
        }

        //Color.GrayText color for nodes that cannot be selected or checked
        private void treeSDSFilessFavorites_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (SystemColors.GrayText == e.Node.ForeColor)
            {
                e.Cancel = true;
            }
        }

        //Color.GrayText color for nodes that cannot be selected or checked
        private void treeSDSFiles_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            if (SystemColors.GrayText == e.Node.ForeColor)
            {
                e.Cancel = true;
            }
        }

        //Color.GrayText color for nodes that cannot be selected or checked
        private void treeSDSFilessFavorites_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            if (SystemColors.GrayText == e.Node.ForeColor)
            {
                e.Cancel = true;
            }
        }
    }
}
