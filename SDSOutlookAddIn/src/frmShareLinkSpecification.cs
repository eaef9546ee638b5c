/*
 * A dialog that collects share-link settings (expiry date, password, download notice, download
 * cap) and then creates one share link per node through WebserviceClient. Each constructor fills
 * uploadedFiles and fileUploaded and then calls doBranding, which labels the controls and picks a
 * default expiry from the user settings. btnShareFile_Click checks the input, collects the link
 * texts in SessionVars.sharelinkTextData and SessionVars.uploadedFiles, and may write them into
 * the selected mail. The form closes itself with Dispose after OK, Cancel or Escape.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using SSP.SecureDataSpace.Client.Models;

namespace SDSOutlookAddIn
{
    /// <summary>
    /// Enables the user to specify a download-link to a file the user has chosen
    /// </summary>
    public partial class frmShareLinkSpecification : Form
    {
        /// <summary>
        /// Maps node Id to node name. Each entry gets one share link in btnShareFile_Click, using
        /// the name as the link's display text.
        /// </summary>
        private Dictionary<int, string> uploadedFiles { get; set; }
        /// <summary>
        /// True only when the first constructor is used. It makes Cancel and Escape warn that the
        /// uploaded files stay on the server without a share.
        /// </summary>
        private bool fileUploaded { get; set; }
        /// <summary>
        /// When set to neither defaultDateTime nor DateTime.MinValue, it caps the link expiry.
        /// doBranding moves it to 23:59:59 of its day. The second constructor never sets it, so
        /// there it stays DateTime.MinValue and no cap applies.
        /// </summary>
        private DateTime fileExpiration { get; set; } //expiration of the uploaded file
        /// <summary>
        /// Sentinel meaning "no file expiration", checked together with DateTime.MinValue.
        /// </summary>
        private DateTime defaultDateTime = new DateTime(1970, 1, 1);

        public frmShareLinkSpecification(Dictionary<int, string> uploadedFiles, DateTime fileExpiration)
        {
            // Controls must exist before doBranding sets their texts and picker limits.
            InitializeComponent();
            this.uploadedFiles = uploadedFiles;
            this.fileUploaded = true;
            this.fileExpiration = fileExpiration;
            // doBranding is async void, so the constructor may return before the settings call
            // finishes and the default expiry is set.
            this.doBranding();
        }

        /// <summary>
        /// The part before the await runs at once: texts, MinDate and MaxDate. The default expiry
        /// and the checkbox state are applied once getUserSettingsNew completes.
        /// </summary>
        public async void doBranding()
        {
            this.lblPassword.Text = Branding.getValue("shareLinkSpecification_lbl_password", "Passwort:", "Password:");
            this.lblExpirationDate.Text = Branding.getValue("shareLinkSpecification_lbl_expirationDate", "Ablaufdatum:", "Expiration Date:");
            this.lblNoticeDownload.Text = Branding.getValue("shareLinkSpecification_cbx_noticeDownload", "Benachrichtigung[break]bei Download", "Notification on[break]Download").Replace("[break]", Environment.NewLine);
            this.lblMaxDownloads.Text = Branding.getValue("shareLinkSpecification_cbx_maxDownloads", "Max. erlaubte[break]Downloads", "Max. allowed[break]downloads").Replace("[break]", Environment.NewLine);
            this.btnClosesSpecification.Text = Branding.getValue("shareLinkSpecification_btn_cancel", "Abbrechen", "Cancel");
            this.btnShareFile.Text = Branding.getValue("shareLinkSpecification_btn_ok", "OK", "OK");
            this.lblShowPassword.Text = Branding.getValue("shareLinkSpecification_cbx_showPassword", "Zeichen anzeigen", "View characters");
            this.Text = Branding.getValue("shareLinkSpecification_lbl_form", "Freigabe Einstellungen", "Share Settings");

            // Today's date is the earliest selectable date. A DateTimePicker throws
            // ArgumentOutOfRangeException if Value is set outside MinDate..MaxDate, so every later
            // Value lies between today and MaxDate.
            dtpLinkExpiration.MinDate = DateTime.Now;

            //Default datetime
            if (defaultDateTime.CompareTo(fileExpiration) != 0 && fileExpiration != DateTime.MinValue)
            {
                // Moving the time to 23:59:59 keeps the whole last day selectable. Without a cap,
                // MaxDate stays at the picker's built-in maximum.
                fileExpiration = new DateTime(fileExpiration.Year, fileExpiration.Month, fileExpiration.Day, 23, 59, 59);
                dtpLinkExpiration.MaxDate = fileExpiration;
            }

            try
            {
                Dictionary<string, string> settings = await WebserviceClient.getUserSettingsNew();

                // The dictionary indexer throws KeyNotFoundException when the key is absent, so a
                // missing setting lands in the catch branch below.
                String strExpirationDate = settings[Constants.SETTING_DOWNLOADSHARE_EXPIRATION_DATE_KEY];

                DateTime defaultValue;

                if (strExpirationDate != null && strExpirationDate.Length > 0)
                {
                    // The setting is a day count. With "7", the default becomes today plus 7 days
                    // at 23:59:59. A non-numeric value makes int.Parse throw FormatException,
                    // which the catch handles.
                    defaultValue = DateTime.Today.AddDays(int.Parse(strExpirationDate));
                    defaultValue = new DateTime(defaultValue.Year, defaultValue.Month, defaultValue.Day, 23, 59, 59);

                    // For a file expiry of DateTime.MinValue this branch still runs, but MaxDate
                    // is then the picker's maximum, so the comparison picks defaultValue.
                    if (defaultDateTime.CompareTo(fileExpiration) != 0)
                    {
                        //The date of the share link has to be smaller than the file expiration date
                        if (DateTime.Compare(defaultValue, dtpLinkExpiration.MaxDate) > 0)
                        {
                            dtpLinkExpiration.Value = fileExpiration;
                        }
                        else
                        {
                            dtpLinkExpiration.Value = defaultValue;
                        }
                    }
                    else
                    {
                        dtpLinkExpiration.Value = defaultValue;
                    }
                    // Enabled on the picker is the flag btnShareFile_Click reads to decide whether
                    // the link expires. The checkbox handler keeps the two in step.
                    dtpLinkExpiration.Enabled = true;
                    cbxShareExpirationDate.Checked = true;
                }
                else
                {  //Case: No default value
                    // No server default means expiration is off. The one-month value only matters
                    // if the user ticks the checkbox; a file that expires earlier caps it.
                    dtpLinkExpiration.Value = DateTime.Today.AddMonths(1) < dtpLinkExpiration.MaxDate ? DateTime.Today.AddMonths(1) : dtpLinkExpiration.MaxDate;
                    dtpLinkExpiration.Enabled = false;
                    cbxShareExpirationDate.Checked = false;
                }
            }
            catch (Exception ex)
            {
                // If the settings can't be read, expiration is turned on with a one-month default
                // rather than left open, or with the file's expiry if that comes first.
                dtpLinkExpiration.Value = DateTime.Today.AddMonths(1) < dtpLinkExpiration.MaxDate ? DateTime.Today.AddMonths(1) : dtpLinkExpiration.MaxDate;
                dtpLinkExpiration.Enabled = true;
                cbxShareExpirationDate.Checked = true;
                Logger.writeLog(ex.ToString());
            }
            // Matches the dd.MM.yyyy format used for the expiry text in the mail.
            this.dtpLinkExpiration.CustomFormat = "dd.MM.yyyy";
            dtpLinkExpiration.Format = System.Windows.Forms.DateTimePickerFormat.Custom;

            this.Icon = Branding.getIconByFilename(Constants.DIALOG_DEFAULT_ICON);

            // KeyPreview lets the form's KeyDown handler see Escape even while a child control has
            // focus.
            this.KeyPreview = true;
        }

        /// <summary>
        /// Used when existing nodes are shared rather than freshly uploaded. Null entries are
        /// skipped. A duplicate Id makes Dictionary.Add throw ArgumentException.
        /// </summary>
        public frmShareLinkSpecification(List<Node> fileList)
        {
            InitializeComponent();
            Boolean isFolder = false;
            Boolean isRoom = false;
            uploadedFiles = new Dictionary<int, string>();
            foreach (Node f in fileList)
            {
                if (f != null)
                {
                    uploadedFiles.Add(f.Id, f.Name);
                    // Flags are set if any node in the list is a folder or a room, and pick which
                    // notices are shown below.
                    if (f.Type.Equals("folder") && !isFolder)
                    {
                        isFolder = true;
                    }
                    if (f.Type.Equals("room") && !isRoom)
                    {
                        isRoom = true;
                    }
                }
            }

            // fileExpiration is not set on this path, so no expiry cap applies.
            this.fileUploaded = false;

            // Runs before the notice below, so the notice may appear while the settings request is
            // still pending.
            this.doBranding();

            //Show infoboxes containing information about the selected room / folder for download creation

            String roomInfoSingle = "";
            String folderInfoSingle = "";

            if (isRoom)
            {
                roomInfoSingle = Branding.getValue("shareLinkSpecification_message_shareRoom", "Sie sind dabei einen Data Room zum Download freizugeben. Bitte beachten Sie:[break]Aktualisierungen in diesem Data Room werden auch nach der Erstellung des Download-Links berücksichtigt.[break]Subrooms und deren Inhalte sind nicht eingeschlossen, da die Berechtigungen hierfür unterschiedlich sein können.", "You are about to create a download link of a Data Room. Please notice:[break]Changes made in that Data Room are taken into account after creation.[break]Subrooms and their content are not included because different rights might apply there.").Replace("[break]", Environment.NewLine);
            }
            if (isFolder)
            {
                folderInfoSingle = Branding.getValue("shareLinkSpecification_message_shareFolder", "Sie sind dabei einen Ordner zum Download freizugeben. Bitte beachten Sie:[break]Aktualisierungen in diesem Ordner werden auch nach der Erstellung des Download-Links berücksichtigt.", "You are about to create a download link of a folder. Please notice:[break]Changes made in that folder are taken into account after creation.").Replace("[break]", Environment.NewLine);
            }

            String completeMessage = "";

            // When both kinds are present, the room notice comes first, then a blank line, then
            // the folder notice.
            if (isRoom)
            {
                completeMessage = completeMessage + roomInfoSingle;
            }

            if (isFolder)
            {
                if (isRoom)
                {
                    completeMessage = completeMessage + Environment.NewLine + Environment.NewLine;
                }
                completeMessage = completeMessage + folderInfoSingle;
            }

            if (isRoom || isFolder)
            {
                // Shown from the constructor, so it appears before the dialog itself.
                MessageBox.Show(completeMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnCloseSpecifiction_Click(object sender, EventArgs e)
        {
            // Only uploads made for this dialog get the warning. Shares of existing nodes close
            // silently.
            if (fileUploaded)
            {
                MessageBox.Show(Branding.getValue("shareLinkSpecification_msg_abortAfterUpload", "Die von Ihnen hochgeladenen Dateien bleiben im Secure Data Space ohne Freigabe bestehen.", "The files you uploaded remain without an share in the Secure Data Space."), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Closes the dialog
            this.Dispose();
        }

        private async void btnShareFile_Click(object sender, EventArgs e)
        {
            // DateTime.MinValue stays as the value when expiry is off. It also makes the cap check
            // below pass, since MinValue is never later than a file expiry.
            DateTime date = DateTime.MinValue;

            string expirationDateForMessage = "";

            String password = txtLinkPassword.Text;

            if (dtpLinkExpiration.Enabled)
            {
                date = dtpLinkExpiration.Value;
                expirationDateForMessage = String.Format("{0:dd.MM.yyyy}", date);
            }

            //Check if the sharelink date is within the boundries of the share link date

            if (fileExpiration.CompareTo(defaultDateTime) != 0 && date.CompareTo(fileExpiration) > 0 && fileExpiration != DateTime.MinValue)
            {
                MessageBox.Show(Branding.getValue("shareLinkSpecification_msgbox_expirationWarning", "Das Ablaufdatum für den Freigbabelink kann nicht größer als das Ablaufdatum für die Datei sein.", "The expiration date for the share link can not be greater than the expiration date for the file."), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // An empty password skips the policy check.
            if (password != null && password.Length > 0)
            {
                // When the password fails, a second server call decides which policy text fits.
                // isPasswordWeaknessWeak returning true selects the weak-policy message, otherwise
                // the strong-policy message is shown.
                if (!await WebserviceClient.isPasswordWeaknessOK(password))
                {
                    if (await WebserviceClient.isPasswordWeaknessWeak())
                    {
                        //WeakPassword
                        MessageBox.Show(Branding.getValue("exception_createShare_pwnotsecureWeak", "Ihr Passwort muss mindestens 8 Zeichen lang sein.[break]Ihr Passwort muss jeweils mindestens einen Buchstaben und eine Ziffer enthalten.", "This password does not meet the security policies. The password has to fulfil the following criteria:[break]- is at least 8 characters long[break]- contains letters and numbers").Replace("[break]", Environment.NewLine), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        //StrongPassword
                        MessageBox.Show(Branding.getValue("exception_createShare_pwnotsecureStrong", "Ihr Passwort muss mindestens 8 Zeichen lang sein.[break]Ihr Passwort muss jeweils mindestens einen Groß- und Kleinbuchstaben, ein Sonderzeichen sowie eine Ziffer enthalten.", "This password does not meet the security policies. The password has to fulfil the following criteria:[break]- is at least 8 characters long[break]- contains letters and numbers[break]- contains at least one special character[break]- contains upper and lower case characters").Replace("[break]", Environment.NewLine), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    return;
                }
            }

            Boolean sendNotice = this.cbxNoticeDownload.Checked;

            // Placeholders filled in steps: [productname] and [shareExpirationText] now,
            // [shareExpirationDate] inside the expiry text, and [nodetype] per node in the loop.
            // With expiry off, the sentence just ends with ".".
            String textForMail = Branding.getValue("shareLinkSpecification_email_description_new", "[nodetype] wurde mit [productname] freigegeben[shareExpirationText]", "[nodetype] was shared using [productname][shareExpirationText]");

            textForMail = textForMail.Replace("[productname]", Branding.getValue("general_text_productname", "Secure Data Space", "Secure Data Space"));

            if (expirationDateForMessage != null && expirationDateForMessage.Length > 0)
            {
                textForMail = textForMail.Replace("[shareExpirationText]", Branding.getValue("shareLinkSpecification_email_shareExpiration", "; der Freigabelink ist bis zum [shareExpirationDate] gültig.", "; the share link is valid until [shareExpirationDate]."));
                textForMail = textForMail.Replace("[shareExpirationDate]", expirationDateForMessage);
            }
            else
            {
                textForMail = textForMail.Replace("[shareExpirationText]", ".");
            }

            try
            {
                // Both lists are replaced on each click, so only links from this run reach the
                // mail.
                SessionVars.sharelinkTextData = new List<ShareLinkTextCreationData>();
                SessionVars.uploadedFiles = new List<string>();

                Expiration expirationObj = new Expiration();
                // The same Expiration object is sent for every node. ExpireAt is DateTime.MinValue
                // when enableExpiration is false.
                expirationObj.enableExpiration = dtpLinkExpiration.Enabled;
                expirationObj.ExpireAt = date;

                foreach (KeyValuePair<int, string> f in uploadedFiles)
                {
                    // Node data is fetched again for the type and classification. A null result
                    // shows SessionVars.lastError and stops the whole loop.
                    Node fileData = await WebserviceClient.getFileData(f.Key);
                    if (fileData == null)
                    {
                        Logger.writeTrace("fileData was null");
                        MessageBox.Show(SessionVars.lastError, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    else
                    {
                        //FALLSCHIRM: if the selected file is classified as confidential or strictly confidential and no password is set => forbid link creation
                        if ((fileData.Classification == Classification.CONFIDENTIAL || fileData.Classification == Classification.SECRET) &&
                            (password == null || password.Length == 0))
                        {
                            MessageBox.Show(Branding.getValue("exception_createShare_empty_pw_for_classification", "Sie sind im Begriff, eine 'vertraulich' oder 'streng vertraulich' klassifizierte Datei freizugeben.[break]Ein Passwort muss somit vergeben werden.", "Please enter a password for the share, because the file is confidential.").Replace("[break]", Environment.NewLine), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }

                    //Max. allowed downloads
                    int? maxDownloads = null;
                    // The cap is null unless the checkbox is ticked. The control's range of
                    // 1..999999999 fits in an int, so the cast keeps the value.
                    if (cbxEnableDownloads.Checked)
                    {
                        maxDownloads = (int)numMaxDownloads.Value;
                    }

                    // A null result means the share failed. Its error is shown and the loop moves
                    // on to the next entry.
                    string shareLink = await WebserviceClient.createShareNew(f.Key, password, expirationObj, sendNotice, maxDownloads);

                    if (shareLink != null)
                    {
                        string messageBase;

                        // Room and folder get their own [nodetype] wording. Any other type is
                        // described as a file.
                        if (fileData.Type.Equals("room"))
                        {
                            messageBase = textForMail.Replace("[nodetype]", Branding.getValue("shareLinkSpecification_email_description_nodeTypeRoom", "Der Raum", "The room"));

                        }
                        else if (fileData.Type.Equals("folder"))
                        {
                            messageBase = textForMail.Replace("[nodetype]", Branding.getValue("shareLinkSpecification_email_description_nodeTypeFolder", "Das Verzeichnis", "The folder"));
                        }
                        else
                        {
                            messageBase = textForMail.Replace("[nodetype]", Branding.getValue("shareLinkSpecification_email_description_nodeTypeFile", "Die Datei", "The file"));
                        }
                        SessionVars.sharelinkTextData.Add(new ShareLinkTextCreationData(messageBase, shareLink, f.Value));

                        SessionVars.uploadedFiles.Add(f.Value);
                    }
                    else
                    {
                        Logger.writeTrace("Sharelink was null");
                        MessageBox.Show(SessionVars.lastError, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                // The user is told of the error. Execution continues, and whatever links were
                // collected so far are still written into the mail.
                Logger.writeLog(ex.ToString());
                MessageBox.Show(Branding.getValue("exception_createShare_unknown_error", "Ein unerwarteter Fehler ist bei der Erstellung des Freigabelinks aufgetreten!", "An unexpected error has occurred on sharelink creation!"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // The link text is written here only when no mail send event is pending. Then the
            // first item of the active explorer's selection is used (Outlook collections start at
            // 1), and only if it is a MailItem.
            if (SessionVars.mailItemOnSendEvent == null)
            {
                Microsoft.Office.Interop.Outlook.Explorer currentExplorer = Globals.ThisAddIn.Application.ActiveExplorer();
                if (currentExplorer != null && currentExplorer.Selection != null && currentExplorer.Selection.Count > 0)
                {
                    object executingItem = currentExplorer.Selection[1];
                    if (executingItem is Microsoft.Office.Interop.Outlook.MailItem)
                    {
                        Microsoft.Office.Interop.Outlook.MailItem m = executingItem as Microsoft.Office.Interop.Outlook.MailItem;
                        // Reads the texts collected in SessionVars during the loop above.
                        GeneralFunctions.writeSharelinkTextToMail(m, false);
                    }
                }
            }

            // Closes the dialog whether or not every link succeeded.
            this.Dispose();
        }

        private void cbxShowPassword_CheckedChanged(object sender, EventArgs e)
        {
            // A new TextBox has PasswordChar '\0', which shows the characters in plain text. The
            // unchecked state goes back to '*', as the Designer sets it.
            char pwchar = '*';
            //Show pw
            if (cbxShowPassword.Checked)
            {
                // Retrieves the default char
                TextBox defaultTextBox = new TextBox();
                pwchar = defaultTextBox.PasswordChar;
            }

            // Sets the char
            txtLinkPassword.PasswordChar = pwchar;
        }

        private void cbxShareExpirationDate_CheckedChanged(object sender, EventArgs e)
        {
            // The picker's Enabled state is the only signal btnShareFile_Click uses for whether
            // the link expires.
            dtpLinkExpiration.Enabled = cbxShareExpirationDate.Checked;
        }

        private void frmShareLinkSpecification_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape acts like the Cancel button, including the warning after an upload.
            if (e.KeyValue == (char)Keys.Escape)
            {
                if (fileUploaded)
                {
                    MessageBox.Show(Branding.getValue("shareLinkSpecification_msg_abortAfterUpload", "Die von Ihnen hochgeladenen Dateien bleiben im Secure Data Space ohne Freigabe bestehen.", "The files you uploaded remain without an share in the Secure Data Space."), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                this.Dispose();
            }
        }

        private void cbxEnableDownloads_CheckedChanged(object sender, EventArgs e)
        {
            // ReadOnly and Enabled are changed together so the cap can only be edited while the
            // checkbox is ticked. btnShareFile_Click reads the checkbox, not these properties.
            this.numMaxDownloads.ReadOnly = !cbxEnableDownloads.Checked;
            this.numMaxDownloads.Enabled = cbxEnableDownloads.Checked;
        }
    }
}
