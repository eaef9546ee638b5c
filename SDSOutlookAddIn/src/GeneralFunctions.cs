/*
 * Builds and lazily expands a WinForms tree of rooms, folders and files returned by the web
 * service, and inserts prepared share links into an open mail. refreshTree resets the image list
 * and the extension-to-index map, then calls createTreeNodesNew for each top-level entry. A node
 * whose children are not loaded gets a single placeholder child so it can be expanded, and
 * addTreeNode and refreshTreeNode replace that placeholder with fetched children when the node is
 * expanded. File icons are added to the shared image list the first time an extension appears and
 * are cached by extension in allImagesMap. writeSharelinkTextToMail types each entry of the
 * session's share-link data into the mail editor, falls back to prepending HTML to the body if
 * that fails, and then empties the data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Threading.Tasks;
using SSP.SecureDataSpace.Client.Models;
using SSP.SecureDataSpace.Client.Exceptions;
using System.Reflection;
using System.Net;

namespace SDSOutlookAddIn
{
    /// <summary>
    /// The instance state is the image index cache for one tree. refreshTree must run before
    /// createTreeNodesNew or refreshTreeNode, since they read allImagesMap and the three base
    /// indices that refreshTree sets.
    /// </summary>
    class GeneralFunctions
    {
        /// <summary>
        /// Text of the placeholder child. hasOnlyDummyNode recognizes a placeholder by this text
        /// together with a null Tag.
        /// </summary>
        static string dummyText = "Dummy";
        /// <summary>
        /// Maps a lowercased extension, or one of the three base image filenames, to its index in
        /// the tree's current ImageList. It is replaced on each refreshTree together with the
        /// ImageList, so its indices always refer to the current list.
        /// </summary>
        private Dictionary<string, int> allImagesMap { get; set; }
        /// <summary>
        /// Indices of the fallback file icon, the room icon and the folder icon, read from
        /// allImagesMap in refreshTree.
        /// </summary>
        private int defaultImageFileIndex { get; set; }
        private int dataroomImageFileIndex { get; set; }
        private int folderImageFileIndex { get; set; }

        /// <summary>
        /// With initialization true, the name is an image filename; otherwise it is an extension,
        /// mapped through getImagenameForFileType. The map key is the passed name, not the image
        /// name, so two extensions sharing an icon each add their own copy to the list. When no
        /// image is found, nothing is stored, so the caller keeps the default index and tries again
        /// the next time the extension is seen.
        /// </summary>
        private void addImageToList(TreeView tree, string filename, bool initialization)
        {
            Image img = null;
            if (initialization)
            {
                img = Branding.getImageByFilename(filename);
            }
            else
            {
                img = Branding.getImageByFilename(getImagenameForFileType(filename));
            }
            if (img != null)
            {
                tree.ImageList.Images.Add(img);
                // Count - 1 is the index of the image just appended.
                allImagesMap.Add(filename, tree.ImageList.Images.Count - 1);
            }
        }

        /// <summary>
        /// This is an exact, case-sensitive match; callers pass lowercased extensions and the lists
        /// below are lowercase. A null or empty list yields false.
        /// </summary>
        private bool isFileTypeInList(string[] types, string fileType)
        {
            bool result = false;
            if (types != null && types.Length > 0)
            {
                for (int i = 0; i < types.Length; i++)
                {
                    if (types[i].Equals(fileType))
                    {
                        result = true;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Returns the icon name whose comma-separated list contains the extension, or the default
        /// file image name. Example: 'jpeg' is in the ico_photo list, so ico_photo is returned. An
        /// empty extension, from a name without a dot, matches no entry and gives the default.
        /// </summary>
        private string getImagenameForFileType(string fileType)
        {
            string result = Constants.IMAGE_DEFAULT_FILE;
            // The table is rebuilt on every call; it is reached only the first time an extension
            // appears after a refresh.
            Dictionary<string, string> allTypesToImages = new Dictionary<string, string>();
            allTypesToImages.Add("ico_music", "wav,mp3,flac,fla,ggf,ogg,aac,wma,aif,aiff");
            allTypesToImages.Add("ico_photo", "bmp,gif,giff,img,jp2,jpc,j2c,j2k,jpx,jpg,jpeg,jpe,jfif,png,psd,tga,bpx,icb,pix,tif,tiff,xcf");
            allTypesToImages.Add("ico_video", "wmv,mpg,mpeg,mp4,avi,mov,flv,swf,rm,ogv,divx");
            allTypesToImages.Add("ico_word", "doc,docx,docm,dot,dotx,dotm");
            allTypesToImages.Add("ico_excel", "xlsx,xlsm,xlsb,xlam,xltx,xlk,xll,xls,xla,xlt");
            allTypesToImages.Add("ico_powerpoint", "ppt,pptx,pptm,pps,ppsx,ppz,ppa,ppax,pot,potx,potm");
            allTypesToImages.Add("ico_pdf", "pdf");
            allTypesToImages.Add("ico_dokument", "txt,csv,rtf");
            allTypesToImages.Add("ico_zip", "tar,gz,bz2,zip");
            allTypesToImages.Add("ico_exe", "exe,com,bat,cmd");

            foreach (KeyValuePair<string, string> pair in allTypesToImages)
            {
                string[] current = pair.Value.Split(',');
                if (isFileTypeInList(current, fileType))
                {
                    result = pair.Key;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Adds one tree node for node under nodes, styles it by permissions and type, keeps the
        /// Node in Tag, and decides whether to give it a placeholder child so it can be expanded
        /// later.
        /// </summary>
        public void createTreeNodesNew(TreeView tree, TreeNodeCollection nodes, Node node, bool topLevel, TreeSettings settings)
        {
            // Files are skipped entirely when the tree does not show files.
            if (!settings.withFiles && node.Type.Equals("file"))
            {
                return;
            }
            // Encrypted entries never appear in the tree, and neither do their descendants, since
            // nothing is added for them.
            if(node != null && node.IsEncrypted != null && node.IsEncrypted == true)
            {
                return;
            }
            TreeNode treeNode = null;
            // Failures while setting up this node are written to the log rather than rethrown.
            try
            {
                treeNode = nodes.Add(node.Name);
                // In an upload target tree, a folder without create permission is shown greyed
                // with an explanatory tooltip; nothing here prevents choosing it.
                if(settings.isFileUploadTree && !node.Permissions.Create)
                {
                    treeNode.ForeColor = SystemColors.GrayText;
                    treeNode.ToolTipText = Branding.getValue("chooseNode_noCreatePermission", "Sie haben in diesem Verzeichnis keine Berechtigung, Dateien zu erstellen!", "You are not authorized to create files in this folder.");
                }
                // ManageUploadShare is nullable: a null value leaves the node's look unchanged,
                // and only an explicit false greys it.
                if (settings.isUploadShareTree)
                {
                    if(node.Permissions.ManageUploadShare.HasValue)
                    {
                        if(!node.Permissions.ManageUploadShare.Value)
                        {
                            treeNode.ForeColor = SystemColors.GrayText;
                            treeNode.ToolTipText = Branding.getValue("chooseNode_noManageUploadSharePermission", "Sie haben nicht die benötigten Rechte.", "Permissions required.");
                        }
                    }
                }
                // With files shown, the same rule applies to ManageDownloadShare. When several
                // checks fail, the tooltip of a later check overwrites that of an earlier one.
                if(settings.withFiles)
                {
                    if (node.Permissions.ManageDownloadShare.HasValue)
                    {
                        if (!node.Permissions.ManageDownloadShare.Value)
                        {
                            treeNode.ForeColor = SystemColors.GrayText;
                            treeNode.ToolTipText = Branding.getValue("chooseNode_noManageDownloadSharePermission", "Sie haben nicht die benötigten Rechte.", "Permissions required.");
                        }
                    }
                }
                if (node.Type.Equals("room"))
                {
                    treeNode.ImageIndex = dataroomImageFileIndex;
                    treeNode.SelectedImageIndex = dataroomImageFileIndex;
                }
                if (node.Type.Equals("folder"))
                {
                    treeNode.ImageIndex = folderImageFileIndex;
                    treeNode.SelectedImageIndex = folderImageFileIndex;
                }
                if (node.Type.Equals("file"))
                {
                    // FileInfo is used only to take the extension from the name. Extension keeps
                    // the dot, so 'Report.PDF' gives '.PDF', then 'PDF', then 'pdf'.
                    FileInfo fi = new FileInfo(node.Name);
                    string fileExtension = fi.Extension.Replace(".", "");
                    int imageIndexForFileType = defaultImageFileIndex;
                    string lowerCaseExtension = fileExtension.ToLower();
                    if (allImagesMap.ContainsKey(lowerCaseExtension))
                    {
                        imageIndexForFileType = allImagesMap[lowerCaseExtension];
                    }
                    else
                    {
                        // This is the first sight of the extension since the last refresh, so its
                        // icon is added. If no image exists, the default index stays.
                        addImageToList(tree, lowerCaseExtension, false);
                        if (allImagesMap.ContainsKey(lowerCaseExtension))
                        {
                            imageIndexForFileType = allImagesMap[lowerCaseExtension];
                        }
                    }
                    treeNode.ImageIndex = imageIndexForFileType;
                    treeNode.SelectedImageIndex = imageIndexForFileType;
                }
                // Tag holds the service Node; addTreeNode and refreshTreeNode read it to fetch the
                // children.
                treeNode.Tag = node;
            }
            catch (Exception ex)
            {
                Logger.writeLog(ex.ToString());
            }
            // When children were already delivered, a placeholder is added only if at least one
            // child would be displayed: a room, a folder, or a file when files are shown. The
            // children themselves are not built here; they are fetched again on expand.
            if (node.Children != null && node.Children.Count() > 0)
            {
                bool foundRelevantNode = false;
                for (int i = 0; i < node.Children.Count(); i++)
                {
                    if (node.Children.ElementAt(i).Type.Equals("room") || node.Children.ElementAt(i).Type.Equals("folder") || (settings.withFiles && node.Children.ElementAt(i).Type.Equals("file")))
                    {
                        foundRelevantNode = true;
                        break;
                    }
                }
                if (foundRelevantNode)
                {
                    TreeNodeCollection collection = treeNode.Nodes;
                    TreeNode dummyNode = collection.Add(dummyText);
                    dummyNode.Tag = null;
                }
            }
            else if(node.Children == null)
            {
                // When children were not delivered, the server's child count decides. A null or
                // zero count adds no placeholder, so the node cannot be expanded.
                if(node.AmountOfChildren != null && node.AmountOfChildren > 0)
                {
                    TreeNodeCollection collection = treeNode.Nodes;
                    TreeNode dummyNode = collection.Add(dummyText);
                    dummyNode.Tag = null;
                }
                
            }
        }

        /// <summary>
        /// Rebuilds the whole tree from a top-level list. Check boxes are shown only for a plain
        /// file-picking tree, not for the upload or upload-share target trees. Branding must find
        /// all three base images, because the lookups that follow use the dictionary indexer.
        /// </summary>
        public void refreshTree(TreeView tree, BaseList<Node> nodes, TreeSettings settings)
        {
            tree.Nodes.Clear();
            tree.ShowNodeToolTips = true;
            if(settings.withFiles && !settings.isFileUploadTree && !settings.isUploadShareTree)
            {
                tree.CheckBoxes = true;
            }
            allImagesMap = new Dictionary<string, int>();
            // The list of the previous refresh is released with its image handles.
            tree.ImageList?.Dispose();
            tree.ImageList = new ImageList();
            tree.ImageList.ImageSize = new Size(18, 18);
            tree.ItemHeight = 20;
            addImageToList(tree, Constants.IMAGE_DEFAULT_FILE, true);
            addImageToList(tree, Constants.IMAGE_DATAROOM_FILE, true);
            addImageToList(tree, Constants.IMAGE_FOLDER_FILE, true);
            defaultImageFileIndex = allImagesMap[Constants.IMAGE_DEFAULT_FILE];
            dataroomImageFileIndex = allImagesMap[Constants.IMAGE_DATAROOM_FILE];
            folderImageFileIndex = allImagesMap[Constants.IMAGE_FOLDER_FILE];
            
            // BeginUpdate and EndUpdate suspend redrawing while all top-level nodes are added.
            tree.BeginUpdate();
            if (nodes != null)
            {
                // The loop relies on Items holding at least Range.Total entries.
                for (int i = 0; i < nodes.Range.Total; i++)
                {
                    createTreeNodesNew(tree, tree.Nodes, nodes.Items.ElementAt(i), true, settings);
                }
            }
            tree.EndUpdate();
        }

        /// <summary>
        /// Takes the expanding node from TreeViewCancelEventArgs and fetches children only while
        /// the node still holds just its placeholder. A second expansion therefore reuses the
        /// children that are already loaded.
        /// </summary>
        public async Task addTreeNode(TreeSettings settings, TreeView tree, TreeViewCancelEventArgs e)
        {
            TreeNode treeNode = e.Node;
            if (treeNode.Tag.GetType() == typeof(Node))
            {
                if (hasOnlyDummyNode(treeNode))
                {
                    await this.refreshTreeNode(settings, tree, treeNode);
                }
            }
        }

        /// <summary>
        /// True only when the node has exactly one child with a null Tag and the placeholder text;
        /// the loop returns on its first and only item.
        /// </summary>
        public bool hasOnlyDummyNode(TreeNode slctNode)
        {
            if (slctNode.Nodes.Count == 1)
            {
                foreach (TreeNode node in slctNode.Nodes)
                {
                    return node.Tag == null && node.Text.Equals(dummyText);
                }
            }
            return false;
        }

        /// <summary>
        /// Loads the children of the node's Node by Id through the web service and replaces the
        /// node's children, placeholder included. If the service returns null, the existing
        /// children stay, so a later expand tries again. Each new child gets its own placeholder,
        /// so the tree expands one level per fetch.
        /// </summary>
        public async Task refreshTreeNode(TreeSettings settings, TreeView tree, TreeNode slctNode)
        {
            if (slctNode.Tag.GetType() == typeof(Node))
            {
                Node parentNode = (Node)slctNode.Tag;
                BaseList<Node> nodes = await WebserviceClient.getSDSStructureNew(settings, parentNode.Id);
                if (nodes != null)
                {
                    slctNode.Nodes.Clear();
                    for (int i = 0; i < nodes.Range.Total; i++)
                    {
                        createTreeNodesNew(tree, slctNode.Nodes, nodes.Items.ElementAt(i), false, settings);
                    }
                }
            }
        }

        /// <summary>
        /// Reduces a URL to its host part and returns it with an https prefix. Null input, or input
        /// of five characters or fewer, gives an empty string. Splitting on '//' gives one part
        /// when there is no scheme, and two parts when there is one, of which the text after the
        /// scheme is kept. Three or more parts return the input unchanged and without a prefix. The
        /// text before the first '/' is then kept, so scheme, host and path reduce to https plus
        /// the host, and any ':port' after the host stays.
        /// </summary>
        public static string getParsedHTTPURL(string url)
        {
            string result = "";
            if (url != null && url.Length > 5)
            {
                result = url;
            }
            else
            {
                return result;
            }
            string[] splits = System.Text.RegularExpressions.Regex.Split(result, @"//");
            if (splits.Length == 1)
            {
                result = splits[0];
            }
            else if (splits.Length == 2)
            {
                result = splits[1];
            }
            else
            {
                return result;
            }
            string[] secondSplits = System.Text.RegularExpressions.Regex.Split(result, @"/");
            if (secondSplits != null && secondSplits.Length > 0)
            {
                result = secondSplits[0];
            }
            else
            {
                return result;
            }
            return "https://" + result;
        }

        /// <summary>
        /// Returns the identifier of the first available authentication type whose internalIdx
        /// equals index, or null when the list is missing or has no match.
        /// </summary>
        public static string getAuthenticationForInternalKey(int index)
        {
            if (SessionVars.availableAuthTypes != null)
            {
                for (int i = 0; i < SessionVars.availableAuthTypes.Count; i++)
                {
                    if (SessionVars.availableAuthTypes.ElementAt(i).internalIdx == index)
                    {
                        return SessionVars.availableAuthTypes.ElementAt(i).identifier;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Writes every prepared share link in SessionVars.sharelinkTextData into the mail and
        /// records each written file name in SessionVars.uploadedFiles, which is reset first. The
        /// first method types into the mail's Word editor at the selection. On any exception, the
        /// finally block retries by prepending HTML to the body. In every case the trace block is
        /// closed and sharelinkTextData is emptied, so the data is used only once.
        /// </summary>
        public static void writeSharelinkTextToMail(Microsoft.Office.Interop.Outlook.MailItem mailItem, bool top = false)
        {
            //Start of own logging, because Sharelink creation was not working in the past
            Logger.logNewTraceBlock("Generate Share Link Text");

            // Set only by the catch block; the finally block reads it to decide whether to run the
            // HTML fallback.
            bool retry = false;
            // These defaults are used by the HTML fallback if the document font cannot be read
            // before a failure.
            float currentFontSize = 11.0f;
            String currentFontName = "Calibri";


            try
            {
                //Temporary modification of the Uploaded Files in Sharelink Mail Creation
                SessionVars.uploadedFiles = new List<string>();

                //Get Inspector from MailItem
                Logger.writeTrace("Get Inspector from MailItem");
                var inspector = mailItem.GetInspector;

                //Obtain the Word.Document object from the Inspector object
                Logger.writeTrace("Obtain the Word.Document object from the Inspector object");
                var wordDoc = (Microsoft.Office.Interop.Word.Document)inspector.WordEditor;

                Logger.writeTrace("Create share link for every file");

                // The font at the start of the document is copied so the fallback HTML matches it.
                var existingRange = wordDoc.Range(0, 0);
                currentFontSize = existingRange.Font.Size;
                currentFontName = existingRange.Font.Name;
                //Define the position where to Paste the Sharelink Text
                //  - at Cursor Position if "Bottom"
                //  - at Document Start if "Top"
                if (top == true)
                {
                    // Collapsing the selection to position 0 makes the typed text go before the
                    // existing body; otherwise it goes wherever the selection already is.
                    wordDoc.Application.Selection.Start = 0;
                    wordDoc.Application.Selection.End = 0;
                }
                

                // Entries with a null link are reported with SessionVars.lastError and are not
                // recorded, so uploadedFiles lists only files whose link text was written.
                foreach (ShareLinkTextCreationData s in SessionVars.sharelinkTextData)
                {
                    //For Each Session Var Element
                    //Share Link and Text is added
                    Logger.writeTrace("Create share for " + s.filename);
                    string sharelink = s.sharelink;


                    if (sharelink != null)
                    {
                        Logger.writeTrace("Sharelink created: " + sharelink);

                        Logger.writeTrace("Add now text in Mail");
                        wordDoc.Application.Selection.TypeParagraph();
                        wordDoc.Application.Selection.TypeText(s.filename);
                        wordDoc.Application.Selection.TypeParagraph();

                        Logger.writeTrace("Generate Hyperlink for the Sharelink");
                        // The arguments follow Word's Hyperlinks.Add order: the link serves as
                        // address, target and displayed text, and the file name is the screen tip.
                        wordDoc.Application.Selection.Hyperlinks.Add(
                            wordDoc.Application.Selection.Range,
                            sharelink,
                            Type.Missing,
                            s.filename,
                            sharelink,
                            sharelink);

                        wordDoc.Application.Selection.TypeParagraph();
                        wordDoc.Application.Selection.TypeText(s.description);
                        wordDoc.Application.Selection.TypeParagraph();

                        Logger.writeTrace("Add files to uploadedFiles after adding the Text to the mail");
                        // The file name is added only after all text for the entry is typed, so
                        // the count matches the entries that were fully written.
                        SessionVars.uploadedFiles.Add(s.filename);
                    }
                    else
                    {
                        Logger.writeTrace("Sharelink was null");
                        MessageBox.Show(SessionVars.lastError, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }

                }

                Logger.writeTrace("Sharelink creation and adding text to the mail finished");
            }
            catch (Exception ex)
            {
                // A failure partway through may already have typed some entries and recorded them
                // in uploadedFiles; the retry adds only the others.
                retry = true;
                Logger.writeLog(ex.ToString());
                Logger.writeTrace("Exception on adding the sharetext to the mail with the default method");
            }
            finally
            {
                if (retry)
                {
                    //The second try with the full HTML string creation
                    //Sometimes the wordDoc.Application.Selection is not supported?
                    try
                    {
                        String subTexts = "";
                        String plainTexts = "";
                        // The entries that the first method wrote completely come first; they are
                        // not written again.
                        int alreadyWritten = SessionVars.uploadedFiles.Count;
                        foreach (ShareLinkTextCreationData s in SessionVars.sharelinkTextData)
                        {
                            //For Each Session Var Element
                            //Share Link and Text is added
                            Logger.writeTrace("(#2) Create share for " + s.filename);
                            string sharelink = s.sharelink;

                            // Skips are counted over non-null entries in order, matching how the
                            // first method recorded them. Example: with three linked entries and a
                            // failure during the second, one entry is skipped and the second and
                            // third are written as HTML.
                            if (sharelink != null && alreadyWritten > 0)
                            {
                                alreadyWritten--;
                                continue;
                            }

                            if (sharelink != null)
                            {
                                Logger.writeTrace("(#2) Sharelink created:" + sharelink);
                                // Every text value is HTML-encoded, and the font size and name
                                // come from the document start. The '\r\n' breaks become '<br />'
                                // when the text is prepended.
                                subTexts = subTexts
                                       + " \r\n" + "<div style='font-size: " + currentFontSize + "pt; font-family:\"" + currentFontName + "\"'>"
                                       + WebUtility.HtmlEncode(s.filename) + " \r\n" + " <a href='" + WebUtility.HtmlEncode(sharelink) + "' style='font-size: " + currentFontSize + "pt; font-family:\"" + currentFontName + "\"'>" + WebUtility.HtmlEncode(sharelink) + "</a> \r\n " + WebUtility.HtmlEncode(s.description) + "</div>\r\n";                                                                      
                                // The plain variant has one 'name: link' line per entry, for the
                                // message shown when the body cannot be changed.
                                plainTexts = plainTexts + Environment.NewLine + s.filename + ": " + sharelink;

                                Logger.writeTrace("(#2) Add files to uploadedFiles after adding the Text to the mail");
                                SessionVars.uploadedFiles.Add(s.filename);
                            }
                            else
                            {
                                Logger.writeTrace("(#2) Sharelink was null");
                                MessageBox.Show(SessionVars.lastError, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }

                        }

                        Logger.writeTrace("(#2) Get Current MailItem from Active Inspector");

                        if (mailItem != null)
                        {
                            Logger.writeTrace("(#2) Check if EntryID is null");
                            // The HTML fallback applies only to an unsaved item, that is one with
                            // a null EntryID; otherwise the user gets the links to pass on.
                            if (mailItem.EntryID == null)
                            {
                                Logger.writeTrace("(#2) Add the follow text as HTML to the body - " + subTexts);
                                // The links go in front of the existing HTML body, whatever the
                                // value of top.
                                mailItem.HTMLBody = subTexts.Replace("\r\n", "<br />") + mailItem.HTMLBody;
                                Logger.writeTrace("(#2) Sharelink creation and adding text to the mail finished " + mailItem.HTMLBody);
                            }
                            else
                            {
                                MessageBox.Show(Branding.getValue("exception_sharelink_notInsertedInMail", "Der Link konnte nicht in die E-Mail eingefügt werden:", "The link could not be inserted into the email:") + plainTexts, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        


                        }

                    }
                    catch (Exception ex)
                    {
                        // Failures of the fallback are only logged; the code after this block
                        // still closes the trace and clears the share-link data.
                        Logger.writeTrace("(#2) The second method to add the text to the mail does not work too");

                        Logger.writeLog(ex.ToString());
                    }
                    

                }



                //End of codeblock by own Logging method for sharelink text creation
                Logger.logEndTraceBlock();

                //Clear the sharelinktext data
                SessionVars.sharelinkTextData = new List<ShareLinkTextCreationData>();
            }
        }

    }
}
