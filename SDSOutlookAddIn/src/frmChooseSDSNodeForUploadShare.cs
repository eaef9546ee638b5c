/*
 * Lets the user pick a target node from either a full folder tree or a favourites tree, then opens
 * the upload-share specification for that node. When the form is shown, reloadTree fetches the
 * structure and the favourites from the web service and fills both trees through GeneralFunctions.
 * Children load lazily on expand, and each tree has its own pass flag. Greyed nodes cannot be
 * selected. Cancel, Escape, a failed load and a completed upload-share dialog all end by disposing
 * the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Serialization;
using SDSOutlookAddIn;
using SSP.SecureDataSpace.Client.Models;
using SSP.SecureDataSpace.Client;
using OutlookAddInBranding;

namespace SDSOutlookAddIn
{
	public class frmChooseSDSNodeForUploadShare : Form
	{
		/// <summary>
		/// Set true only between fetching a node's children and the re-issued Expand, so that one
		/// BeforeExpand passes without a second fetch.
		/// </summary>
		private bool allowExpand = false;

		/// <summary>
		/// Plays the same role as allowExpand, but only for the favourites tree.
		/// </summary>
		private bool allowExpandFavorites = false;

		private IContainer components;

		private TreeView treeSDSFolders;

		private Button btnCreateNewFolder;

		private Button btnCloseSDSChooser;

		private Button btnCreateUploadShare;

		private TabControl tabCtrlChooser;

		private TabPage tabPage1;

		private TabPage tabPage2;

		private TreeView treeSDSFoldersFavorites;

		private GeneralFunctions functions = new GeneralFunctions();

		/// <summary>
		/// One instance is passed to every fetch, refresh and add call, so both trees and their
		/// lazily loaded branches use the same settings.
		/// </summary>
		private TreeSettings treeSettings = new TreeSettings(false, true, false);

		public frmChooseSDSNodeForUploadShare()
		{
			this.InitializeComponent();
			// Each Branding.getValue call takes a key followed by German and English texts, and
			// its result replaces the designer default set in InitializeComponent.
			this.btnCloseSDSChooser.Text = Branding.getValue("chooseNodeForUploadShare_btn_cancel", "Abbrechen", "Cancel");
			this.btnCreateUploadShare.Text = Branding.getValue("chooseNodeForUploadShare_btn_createUploadShare", "Uploadkonto erstellen", "Create Uploadshare");
			this.btnCreateNewFolder.Text = Branding.getValue("chooseNodeForUploadShare_btn_createNewFolder", "Neuen Ordner erstellen", "Create new folder");
			this.Text = Branding.getValue("chooseNodeForUploadShare_lbl_form", "SDS Node wählen", "Choose SDS Node");
			this.Icon = Branding.getIconByFilename(Constants.DIALOG_DEFAULT_ICON);
			this.tabPage1.Text = Branding.getValue("chooseFolderForUploadShare_tab_tab1", "Übersicht", "Overview");
			this.tabPage2.Text = Branding.getValue("chooseFolderForUploadShare_tab_tab2", "Meine Favoriten", "My favourites");
			this.ResizeRedraw = true;
			this.KeyPreview = true;
		}

		public TreeNode getSelectedNode()
		{
			// Index 1 is the favourites tab, the second page added to the tab control.
			if (this.tabCtrlChooser.SelectedIndex == 1)
			{
				return this.treeSDSFoldersFavorites.SelectedNode;
			}
			return this.treeSDSFolders.SelectedNode;
		}

		private async void reloadTree()
		{
			frmFormLoadingLayer loading = new frmFormLoadingLayer();
			try
			{
				loading.Show();
				// These repaint now, because the UI thread is not free again until the first
				// await.
				loading.Refresh();
				this.btnCloseSDSChooser.Refresh();
				this.btnCreateUploadShare.Refresh();
				// The structure is fetched first, and the favourites are requested only after it
				// returns a non-null list.
				BaseList<Node> nodes = await WebserviceClient.getSDSStructureNew(this.treeSettings, 0);
				// A null result means the load failed, and the loading layer is disposed before
				// any message or EULA dialog appears.
				if (nodes == null)
				{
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
					// When the result is null and there is no lastError, the chooser closes
					// without showing any message.
					this.Dispose();
					return;
				}
				else
				{
					this.functions.refreshTree(this.treeSDSFolders, nodes, this.treeSettings);
				}
				// The favourites tree is filled only after the overview tree, from a separate
				// request.
				BaseList<Node> favorites = await WebserviceClient.getFavorites(false);
				this.functions.refreshTree(this.treeSDSFoldersFavorites, favorites, this.treeSettings);
			}
			finally
			{
				loading.Dispose();
			}
		}

		private async void btnCreateNewFolder_Click(object sender, EventArgs e)
		{
			// Folders can only be created from the overview tree, never from favourites.
			if (this.tabCtrlChooser.SelectedIndex == 1)
			{
				SessionVars.lastError = Branding.getValue("exception_can_not_create_folder_in_favorites", "Ein neues Verzeichnis kann nicht in den Favoriten angelegt werden!", "A new folder can not be created in favorites!");
				MessageBox.Show(SessionVars.lastError, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				// This always reads the overview tree's selection, because index 1 was ruled out
				// above.
				TreeNode selectedNode = this.getSelectedNode();
				Node nodeData = null;

				// With no selection, or a tag that is not a Node, the click does nothing and shows
				// no message.
				if ((selectedNode != null) && (selectedNode.Tag is Node))
				{
					nodeData = (Node)selectedNode.Tag;

					frmCreateNewFolder createFolder = new frmCreateNewFolder(nodeData.Id);
					createFolder.ShowDialog();
					// The branch is reloaded after the modal dialog closes, so a newly created
					// folder shows up.
					await this.functions.refreshTreeNode(this.treeSettings, this.treeSDSFolders, selectedNode);
				}
			}
		}

		private void btnCloseSDSChooser_Click(object sender, EventArgs e)
		{
			// Disposing closes the chooser without any selection being reported.
			this.Dispose();
		}

		/// <summary>
		/// Loading starts on Shown rather than in the constructor, so the loading layer appears
		/// over a visible form.
		/// </summary>
		private void frmChooseSDSNodeForUploadShare_Shown(object sender, EventArgs e)
		{
			this.reloadTree();
		}

		private void frmChooseSDSNodeForUploadShare_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview lets the form see Escape even when a tree has focus.
			if (e.KeyValue == (char)Keys.Escape)
			{
				// Escape behaves exactly like Cancel, with no confirmation.
				this.Dispose();
			}
		}

		private void btnCreateUploadShare_Click(object sender, EventArgs e)
		{
			TreeNode node = this.getSelectedNode();
			if (node == null)
			{
				SessionVars.lastError = Branding.getValue("exception_no_node_selected", "Bitte wählen Sie zuerst ein Ziel aus!", "Please choose a Node!");
				MessageBox.Show(SessionVars.lastError, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				// A selected node whose tag is not a Node produces no message and leaves the form
				// open.
				if ((node != null) && (node.Tag is Node))
				{
					// The specification dialog is modal, and this chooser closes only after it
					// returns.
					new frmUploadShareSpecification((Node)node.Tag).ShowDialog();
					this.Dispose();
				}
			}
		}

		/// <summary>
		/// Loading children is two-pass. The first call cancels the expand, fetches the children,
		/// raises the flag, then expands again. That Expand raises BeforeExpand synchronously, so
		/// the flag must be set before it.
		/// </summary>
		private async void treeSDSFolders_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			if (this.allowExpand)
			{
				// The flag is cleared at once, so only the single re-issued expand passes without
				// another fetch.
				this.allowExpand = false;
				// A node whose only child is the placeholder has no real subfolders, so the expand
				// is cancelled.
				if (this.functions.hasOnlyDummyNode(e.Node))
				{
					e.Cancel = true;
					e.Node.Expand();
				}
			}
			else if (e.Node.Tag.GetType() == typeof(Node))
			{
				e.Cancel = true;
				// addTreeNode receives the event args, so it knows which node to fill. The flag is
				// raised only after the await, so the node is filled before it opens.
				await this.functions.addTreeNode(this.treeSettings, this.treeSDSFolders, e);
				this.allowExpand = true;
				e.Node.Expand();
			}
		}

		/// <summary>
		/// Grey text is the only marker for entries that must not be picked, so recolouring a node
		/// changes whether it can be selected.
		/// </summary>
		private void treeSDSFolders_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			if (SystemColors.GrayText == e.Node.ForeColor)
			{
				e.Cancel = true;
			}
		}

		private void treeSDSFoldersFavorites_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			// Uses the same grey-text rule as the overview tree, so unselectable entries are
			// blocked in both tabs.
			if (SystemColors.GrayText == e.Node.ForeColor)
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Mirrors the overview tree's two-pass expand, with its own flag, so the two trees never
		/// consume each other's pass.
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
			else if (e.Node.Tag.GetType() == typeof(Node))
			{
				e.Cancel = true;
				await this.functions.addTreeNode(this.treeSettings, this.treeSDSFoldersFavorites, e);
				this.allowExpandFavorites = true;
				e.Node.Expand();
			}
		}

		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on an explicit dispose, while base.Dispose
			// runs in both cases.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// tabPage1 is added before tabPage2, which makes the favourites page index 1.
		/// getSelectedNode and the new-folder check depend on that order. Both trees sit at a
		/// slightly negative offset inside their pages, and each wires its own BeforeExpand and
		/// BeforeSelect handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.treeSDSFolders = new TreeView();
			this.btnCreateNewFolder = new Button();
			this.btnCloseSDSChooser = new Button();
			this.btnCreateUploadShare = new Button();
			this.tabCtrlChooser = new TabControl();
			this.tabPage1 = new TabPage();
			this.tabPage2 = new TabPage();
			this.treeSDSFoldersFavorites = new TreeView();
			this.tabCtrlChooser.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			base.SuspendLayout();
			this.treeSDSFolders.Location = new Point(-3, -1);
			this.treeSDSFolders.Name = "treeSDSFolders";
			this.treeSDSFolders.Size = new Size(374, 349);
			this.treeSDSFolders.TabIndex = 1;
			this.treeSDSFolders.BeforeExpand += this.treeSDSFolders_BeforeExpand;
			this.treeSDSFolders.BeforeSelect += this.treeSDSFolders_BeforeSelect;
			this.btnCreateNewFolder.Location = new Point(12, 389);
			this.btnCreateNewFolder.Name = "btnCreateNewFolder";
			this.btnCreateNewFolder.Size = new Size(145, 23);
			this.btnCreateNewFolder.TabIndex = 17;
			this.btnCreateNewFolder.Text = "Neuen Ordner erstellen";
			this.btnCreateNewFolder.UseVisualStyleBackColor = true;
			this.btnCreateNewFolder.Click += this.btnCreateNewFolder_Click;
			this.btnCloseSDSChooser.Location = new Point(314, 389);
			this.btnCloseSDSChooser.Name = "btnCloseSDSChooser";
			this.btnCloseSDSChooser.Size = new Size(75, 23);
			this.btnCloseSDSChooser.TabIndex = 16;
			this.btnCloseSDSChooser.Text = "Abbrechen";
			this.btnCloseSDSChooser.UseVisualStyleBackColor = true;
			this.btnCloseSDSChooser.Click += this.btnCloseSDSChooser_Click;
			this.btnCreateUploadShare.Location = new Point(163, 389);
			this.btnCreateUploadShare.Name = "btnCreateUploadShare";
			this.btnCreateUploadShare.Size = new Size(145, 23);
			this.btnCreateUploadShare.TabIndex = 18;
			this.btnCreateUploadShare.Text = "Uploadkonto erstellen";
			this.btnCreateUploadShare.UseVisualStyleBackColor = true;
			this.btnCreateUploadShare.Click += this.btnCreateUploadShare_Click;
			this.tabCtrlChooser.Controls.Add(this.tabPage1);
			this.tabCtrlChooser.Controls.Add(this.tabPage2);
			this.tabCtrlChooser.Location = new Point(12, 12);
			this.tabCtrlChooser.Name = "tabCtrlChooser";
			this.tabCtrlChooser.SelectedIndex = 0;
			this.tabCtrlChooser.Size = new Size(377, 371);
			this.tabCtrlChooser.TabIndex = 19;
			this.tabPage1.Controls.Add(this.treeSDSFolders);
			this.tabPage1.Location = new Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new Padding(3);
			this.tabPage1.Size = new Size(369, 345);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			this.tabPage2.Controls.Add(this.treeSDSFoldersFavorites);
			this.tabPage2.Location = new Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new Padding(3);
			this.tabPage2.Size = new Size(369, 345);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			this.treeSDSFoldersFavorites.Location = new Point(-3, -1);
			this.treeSDSFoldersFavorites.Name = "treeSDSFoldersFavorites";
			this.treeSDSFoldersFavorites.Size = new Size(374, 349);
			this.treeSDSFoldersFavorites.TabIndex = 0;
			this.treeSDSFoldersFavorites.BeforeExpand += this.treeSDSFoldersFavorites_BeforeExpand;
			this.treeSDSFoldersFavorites.BeforeSelect += this.treeSDSFoldersFavorites_BeforeSelect;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			base.ClientSize = new Size(401, 420);
			base.Controls.Add(this.tabCtrlChooser);
			base.Controls.Add(this.btnCreateUploadShare);
			base.Controls.Add(this.btnCreateNewFolder);
			base.Controls.Add(this.btnCloseSDSChooser);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.KeyPreview = true;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmChooseSDSNodeForUploadShare";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "frmChooseSDSNodeForUploadShare";
			base.Shown += this.frmChooseSDSNodeForUploadShare_Shown;
			base.KeyDown += this.frmChooseSDSNodeForUploadShare_KeyDown;
			this.tabCtrlChooser.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
