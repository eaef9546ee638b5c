/*
 * A dialog that gathers settings for an upload share on a node and creates it through
 * WebserviceClient. The constructor fills in default values, partly from
 * SessionVars.systemSettings and partly from Branding texts. Checkbox handlers keep the matching
 * input controls enabled or disabled. On create, the click handler checks the alias and any
 * password, then maps the controls onto an UploadShare and sends it. It then types a text and the
 * link into the selected mail through its Word editor, and falls back to prepending HTML to the
 * active compose window's body. Errors are reported through SessionVars.lastError, which
 * WebserviceClient and this form share.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using SSP.SecureDataSpace.Client.Models;

namespace SDSOutlookAddIn
{
    /// <summary>
    /// Dialog that collects the upload share settings, creates the share through WebserviceClient
    /// and inserts the link into the selected mail.
    /// </summary>
    public class frmUploadShareSpecification : Form
    {
        /// <summary>
        /// Released in Dispose(bool) only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtAlias;
        private System.Windows.Forms.Label lblNotificationOnUpload;
        private System.Windows.Forms.Label lblExpireDate;
        private System.Windows.Forms.Label lblMaxSize;
        private System.Windows.Forms.Label lblMaxFiles;
        private System.Windows.Forms.Label lblAlias;
        private System.Windows.Forms.ComboBox cbxMaxSize;
        private System.Windows.Forms.NumericUpDown numMaxFiles;
        private System.Windows.Forms.DateTimePicker dtpExpireDate;
        private System.Windows.Forms.CheckBox cbxNotificationOnUpload;
        private System.Windows.Forms.Button btnCloseSpecification;
        private System.Windows.Forms.Button btnCreateUploadShare;
        private System.Windows.Forms.CheckBox cbxExpiryDate;
        private System.Windows.Forms.Label lblNotes;
        private System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.Label lblAliasCounter;
        private System.Windows.Forms.Label lblCommentCharCounter;
        private System.Windows.Forms.CheckBox cbxMaxFiles;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblShowPassword;
        private System.Windows.Forms.CheckBox cbxShowPassword;

        /// <summary>
        /// Supplies Id for creating the share and Name for the [nodeName] placeholder in the mail
        /// text.
        /// </summary>
        public Node node { get; set; }
        public Boolean isEmailPartHidden { get; set; }

        /// <summary>
        /// The click handler reads node.Id and node.Name, so the node passed in must be non-null by
        /// the time the user creates the share.
        /// </summary>
        public frmUploadShareSpecification(Node _node)
        {
            // This must run first: every statement after it reads or writes controls that only
            // exist once InitializeComponent has created them.
            InitializeComponent();

            node = _node;
            isEmailPartHidden = false;
            // Checking the box fires CheckedChanged. The explicit refresh keeps the picker's
            // Enabled state in step regardless.
            cbxExpiryDate.Checked = true;
            refreshExpiryDate();

            cbxMaxSize.Items.Clear();
            // DisplayMember and ValueMember must match property names of UploadShareFileSize.
            // Items.Clear comes first because Items cannot be changed once DataSource is set.
            cbxMaxSize.DataSource = UploadShareFileSize.getDefaultList();
            cbxMaxSize.DisplayMember = "label";
            // Because the combo box is data-bound, SelectedItem returns the UploadShareFileSize
            // object itself. The click handler casts it back to read megabyte and getAsBytes.
            cbxMaxSize.ValueMember = "megabyte";

            // MinDate is set before Value because a Value below MinDate throws
            // ArgumentOutOfRangeException. Every value assigned below is tomorrow or later, so all
            // of them pass.
            dtpExpireDate.MinDate = DateTime.Today.AddDays(1);
            // The default expiry is four weeks ahead (today + 28 days). The systemSettings block
            // below may replace it.
            dtpExpireDate.Value = DateTime.Today.AddDays(7 * 4);
            dtpExpireDate.CustomFormat = "dd.MM.yyyy";
            // CustomFormat is only used while Format is Custom. With it, the picker shows day,
            // month and four-digit year separated by dots.
            dtpExpireDate.Format = DateTimePickerFormat.Custom;

            // Use the settings for the expiration to determine the default value.
            if (SessionVars.systemSettings != null)
            {
                // The setting is read as text holding a number of days.
                string settingsExpirationDateDay = SessionVars.systemSettings[Constants.SETTING_UPLOAD_SHARE_EXPIRATION_DATE_KEY];
                // A null or empty setting skips the override and keeps the 28-day default with
                // expiry enabled.
                if (settingsExpirationDateDay != null
                    && settingsExpirationDateDay.Length > 0)
                {
                    // int.Parse throws FormatException on a non-numeric setting. That exception
                    // escapes the constructor.
                    int daysToExpire = int.Parse(settingsExpirationDateDay);
                    // For example, a setting of "14" gives today + 14 days. Any positive count
                    // stays at or above MinDate (today + 1).
                    if (daysToExpire > 0)
                    {
                        dtpExpireDate.Value = DateTime.Today.AddDays(daysToExpire);
                    }
                    else
                    {
                        // A setting of zero or less means no expiry by default. The picker is
                        // parked on its minimum and disabled, and ExpireAt is then sent as null.
                        dtpExpireDate.Value = DateTime.Today.AddDays(1);
                        cbxExpiryDate.Checked = false;
                        refreshExpiryDate();
                    }
                }
            }

            // branding
            this.btnCloseSpecification.Text = Branding.getValue("uploadShareSpec_btn_cancel", "Abbrechen", "Cancel");
            // These texts replace the designer defaults from InitializeComponent. Each comes from
            // Branding by key, with two fallback strings passed along.
            this.btnCreateUploadShare.Text = Branding.getValue("uploadShareSpec_btn_createUploadShare", "Uploadkonto erstellen", "Create Uploadshare");
            this.lblAlias.Text = Branding.getValue("uploadShareSpec_lbl_alias", "", "");
            this.lblExpireDate.Text = Branding.getValue("uploadShareSpec_lbl_expireDate", "", "");
            this.lblMaxFiles.Text = Branding.getValue("uploadShareSpec_lbl_maxFiles", "", "");
            this.lblMaxSize.Text = Branding.getValue("uploadShareSpec_lbl_maxSize", "", "");
            this.lblNotificationOnUpload.Text = Branding.getValue("uploadShareSpec_lbl_notification", "", "");
            this.lblNotes.Text = Branding.getValue("uploadShareSpec_lbl_notes", "Kommentar:", "Comment:");
            this.lblPassword.Text = Branding.getValue("uploadShareSpec_lbl_password", "Passwort:", "Password:");
            this.lblShowPassword.Text = Branding.getValue("uploadShareSpec_cbx_showPassword", "Zeichen anzeigen:", "View characters:");

            // Both calls run once here so the counters and the max-files state are right before
            // the first TextChanged or CheckedChanged event.
            this.updateCharCounter();
            // Applies the designer's unchecked cbxMaxFiles, so numMaxFiles starts out disabled.
            this.refreshMaxFiles();
            this.Text = Branding.getValue("uploadShareSpec_lbl_form", "Upload-Konto erstellen", "Create Uploadshare");

            this.Icon = Branding.getIconByFilename(Constants.DIALOG_DEFAULT_ICON);
            // Form-level key events are raised before the focused control receives the key.
            this.KeyPreview = true;
        }

        /// <summary>
        /// Event of button to create the Upload Share
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnCreateUploadShare_Click(object sender, EventArgs e)
        {
            // Pruefe als erstes, ob der Alias ausgefuellt wurde, da dies eine Pflichtangabe ist.
            if (this.txtAlias.Text.Length == 0)
            {
                // Only an empty alias is rejected here. The same text is stored in lastError and
                // shown right away.
                SessionVars.lastError = Branding.getValue("uploadShareSpec_invalid_uploadShareSpec", "Bitte füllen Sie alle Pflichtfelder aus!", "Please fill all mandatory fields!");
                MessageBox.Show(SessionVars.lastError, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // An empty password skips the policy check, and the empty text is still passed on to
            // createUploadShare.
            if (this.txtPassword.Text != null && this.txtPassword.Text.Length > 0)
            {
                // The password is checked only when one was entered. The second call only chooses
                // which policy text to show, and either branch stops before the share is created.
                var isPwOK = await WebserviceClient.isPasswordWeaknessOK(this.txtPassword.Text);
                if (!isPwOK)
                {
                    var isPwWeak = await WebserviceClient.isPasswordWeaknessWeak();
                    if (isPwWeak)
                    {
                        // The branded text uses [break] as a line-break placeholder, which is
                        // replaced with Environment.NewLine for the message box.
                        MessageBox.Show(Branding.getValue("exception_createShare_pwnotsecureWeak", "Ihr Passwort muss mindestens 8 Zeichen lang sein.[break]Ihr Passwort muss jeweils mindestens einen Buchstaben und eine Ziffer enthalten.", "This password does not meet the security policies. The password has to fulfil the following criteria:[break]- is at least 8 characters long[break]- contains letters and numbers").Replace("[break]", System.Environment.NewLine), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    else
                    {
                        MessageBox.Show(Branding.getValue("exception_createShare_pwnotsecureStrong", "Ihr Passwort muss mindestens 8 Zeichen lang sein.[break]Ihr Passwort muss jeweils mindestens einen Groß- und Kleinbuchstaben, ein Sonderzeichen sowie eine Ziffer enthalten.", "This password does not meet the security policies. The password has to fulfil the following criteria:[break]- is at least 8 characters long[break]- contains letters and numbers[break]- contains at least one special character[break]- contains upper and lower case characters").Replace("[break]", System.Environment.NewLine), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }

            var uploadShareSpec = new UploadShare();
            // The alias becomes the share name. Fields left unset below are sent as null.
            uploadShareSpec.Name = this.txtAlias.Text;

            // Pruefe als naechstes, ob die Obergrenze fuer Anzahl der Dateien fuer den Upload gesetzt wurde.
            if (this.numMaxFiles.Value > 0 && this.cbxMaxFiles.Checked)
            {
                // numMaxFiles.Minimum is 1, so the checkbox alone decides the limit. Maximum is 2
                // * 2^32 + 1410065407 = 9,999,999,999, which fits in long after the decimal cast.
                uploadShareSpec.MaxSlots = (long) this.numMaxFiles.Value;
            }
            else
            {
                // Sent as null whenever the checkbox is unchecked, whatever number is in the box.
                uploadShareSpec.MaxSlots = null;
            }
            
            // Pruefe als naechstes, ob die Obergrenze der zu uebertragenden Gesamtgroesse gesetzt wurde.
            if (((UploadShareFileSize)this.cbxMaxSize.SelectedItem).megabyte > 0)
            {
                // For example, an entry with megabyte 100 is converted by getAsBytes. An entry
                // with 0 or less goes to the null branch.
                uploadShareSpec.MaxSize = ((UploadShareFileSize)this.cbxMaxSize.SelectedItem).getAsBytes();
            }
            else
            {
                uploadShareSpec.MaxSize = null;
            }

            // Pruefe als naechstes, ob direkt ein Ablaufdatium gesetzt werden soll, oder ob die Keep-Alive-Funktion gesetzt werden soll.
            if (this.cbxExpiryDate.Checked)
            {
                // The picker's current value is sent as the expiry, and it is never earlier than
                // MinDate.
                uploadShareSpec.ExpireAt = this.dtpExpireDate.Value;
            }
            else
            {
                uploadShareSpec.ExpireAt = null;
            }

            // Schalte die Nachricht bei neuem Upload ein.
            uploadShareSpec.NotifyCreator = this.cbxNotificationOnUpload.Checked;

            // A null result is treated as failure, and SessionVars.lastError is shown at the end.
            // The dialog stays open so the user can retry.
            var uploadShare = await WebserviceClient.createUploadShare(this.node.Id, uploadShareSpec, this.txtNotes.Text, this.txtPassword.Text);
            string sharelink = "";

            // A non-null result means the share exists on the server. From here on the dialog is
            // disposed at the end, whether or not the link reached the mail.
            if (uploadShare != null)
            {
                // Set to true only in the catch below.
                bool errorWord = false;
                // Without a ShareLink nothing is inserted, and only SessionVars.lastError is
                // shown.
                string aliasLink = uploadShare.ShareLink;

                // String.Replace with a null node.Name removes the placeholder, leaving no name.
                string emailText = Branding.getValue("uploadShareSpec_emailText", "Für Sie wurde in [nodeName] ein neues Upload-Konto erstellt, in das Sie mit folgenden Daten die gewünschten Dateien hochladen können:", "A new upload account has been created in [nodeName] for you, in which you can upload files with the following data:").Replace("[nodeName]", this.node.Name);

                try
                {
                    Inspector inspector = null;
                    // Only the first item of the active explorer's selection is used. If it is not
                    // a MailItem, inspector stays null, the WordEditor access below throws, and
                    // the catch switches to the HTMLBody fallback.
                    Microsoft.Office.Interop.Outlook.Explorer currentExplorer = Globals.ThisAddIn.Application.ActiveExplorer();
                    // With no active explorer or an empty selection, inspector also stays null and
                    // the same fallback applies.
                    if (currentExplorer != null)
                    {
                        if ((currentExplorer.Selection != null) && (currentExplorer.Selection.Count > 0))
                        {
                            // Outlook collections are 1-based, so index 1 is the first selected
                            // item.
                            object item = currentExplorer.Selection[1];

                            if (item is MailItem)
                            {
                                MailItem mailItem = item as MailItem;
                                // The mail's inspector gives access to its Word-based editor
                                // through WordEditor.
                                inspector = mailItem.GetInspector;
                            }
                        }
                    }

                    // Any failure from here to the end of the try block sets errorWord and hands
                    // over to the HTMLBody route.
                    Microsoft.Office.Interop.Word.Document wrddoc = inspector.WordEditor;

                    // With a null link, nothing is inserted and errorWord stays false, so the
                    // fallback is skipped and only the message is shown.
                    if (aliasLink != null)
                    {
                        // Text is typed at the current cursor of the selected mail's Word editor.
                        // Each TypeParagraph starts a new line before the next block.
                        wrddoc.Application.Selection.TypeParagraph();
                        // The intro text with the node name filled in goes on its own line.
                        wrddoc.Application.Selection.TypeText(emailText);
                        wrddoc.Application.Selection.TypeParagraph();
                        // Hyperlinks.Add takes Anchor, Address, SubAddress, ScreenTip,
                        // TextToDisplay and Target. The share name becomes the tooltip, and the
                        // visible text is the link itself.
                        wrddoc.Application.Selection.Hyperlinks.Add(wrddoc.Application.Selection.Range, aliasLink, System.Type.Missing, uploadShare.Name, aliasLink, aliasLink);
                        wrddoc.Application.Selection.TypeParagraph();
                        wrddoc.Application.Selection.TypeText(sharelink);
                        wrddoc.Application.Selection.TypeParagraph();
                    }
                    else
                    {

                        // The dialog is still disposed afterwards, because the share was created.
                        MessageBox.Show(SessionVars.lastError, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }


                }
                catch (System.Exception ex)
                {
                    // The flag makes the HTMLBody fallback below run only when the Word route
                    // failed.
                    errorWord = true;
                    // The full exception text, including the stack trace, goes to the log.
                    Logger.writeLog( ex.ToString());
                    Logger.writeTrace("Exception on adding the sharetext to the mail with the default method");
                }
                // Reached only after the Word route threw. A missing link alone does not lead
                // here.
                if (errorWord == true)
                {
                    // Any exception in this second route is caught below and ends with the link
                    // shown in a message box.
                    try
                    {

                        string sharetext = "";
                        if (aliasLink != null)
                        {
                            // The intro text and the link are HTML-encoded, so characters such as
                            // & or < become entities. WebUtility.HtmlEncode also encodes the
                            // single quote, which matters because the href value is delimited by
                            // single quotes.
                            sharetext = sharetext + " \r\n " + System.Net.WebUtility.HtmlEncode(emailText) + " \r\n " + "<a href='" + System.Net.WebUtility.HtmlEncode(aliasLink) + "'>" + System.Net.WebUtility.HtmlEncode(aliasLink) + "</a>" + " \r\n " + sharelink + " \r\n";
                        }
                        else
                        {

                            // sharetext stays empty in this branch.
                            MessageBox.Show(SessionVars.lastError, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        // The fallback uses the active inspector, the open compose window, rather
                        // than the explorer selection.
                        MailItem threadMailItem = Globals.ThisAddIn.Application.ActiveInspector().CurrentItem as MailItem;
                        // The cast gives null when the open item is not a mail, and then nothing
                        // is written and no message appears. A mail that already has an EntryID is
                        // also left unchanged. If there is no active inspector at all,
                        // ActiveInspector() returns null, CurrentItem throws, and the catch below
                        // runs.
                        if (threadMailItem != null)
                        {
                            // Only a newly created mail (EntryID == null) gets the text prepended.
                            if (threadMailItem.EntryID == null)
                            {
                                // HTMLBody ignores plain line breaks, so \r\n becomes <br />. The
                                // block is placed before the existing body.
                                threadMailItem.HTMLBody = sharetext.Replace("\r\n", "<br />") + threadMailItem.HTMLBody;
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // Without a mail to write into, the user gets the link to pass on.
                        Logger.writeLog(ex.ToString());
                        // The message contains the link so the user can copy it by hand.
                        MessageBox.Show(Branding.getValue("exception_sharelink_notInsertedInMail", "Der Link konnte nicht in die E-Mail eingefügt werden:", "The link could not be inserted into the email:") + System.Environment.NewLine + aliasLink, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                // Close dialog.
                this.Dispose();
            }
            else
            {
                // The Error icon marks that no share was created. The dialog stays open and keeps
                // its inputs for another attempt.
                MessageBox.Show(SessionVars.lastError, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Updates the enable state of the expiration date due to the checkbox.
        /// </summary>
        private void refreshExpiryDate()
        {
            // Called from the constructor and from cbxExpiryDate_CheckedChanged. A disabled picker
            // goes with ExpireAt being sent as null.
            dtpExpireDate.Enabled = cbxExpiryDate.Checked;
        }

        /// <summary>
        /// Updates the enable state of the max. number of files.
        /// </summary>
        private void refreshMaxFiles()
        {
            // Called from the constructor and from cbxMaxFiles_CheckedChanged, so the number box
            // can only be edited while a file limit is active.
            numMaxFiles.Enabled = cbxMaxFiles.Checked;
        }

        /// <summary>
        /// Occurs when create upload share cancels.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClosesSpecification_Click(object sender, EventArgs e)
        {
            // Disposing a modeless form also closes it.
            this.Dispose();
        }

        /// <summary>
        /// Wired up in InitializeComponent. It also fires when the constructor sets Checked in
        /// code.
        /// </summary>
        private void cbxExpiryDate_CheckedChanged(object sender, EventArgs e)
        {
            refreshExpiryDate();
        }

        /// <summary>
        /// Both counters are always redrawn together, whichever text box changed. They count down
        /// from the fixed limits to 0.
        /// </summary>
        private void updateCharCounter()
        {
            const int aliasMaxChar = 150;
            // The limits 150 and 250 match the MaxLength of txtAlias and txtNotes. For example, a
            // 12-character alias leaves 150 - 12 = 138.
            this.lblAliasCounter.Text = Branding.getValue("general_lbl_charcounter_pre", "Noch ", "") + (aliasMaxChar - this.txtAlias.Text.Length) + Branding.getValue("general_lbl_charcounter_post", " Zeichen verfügbar", " characters left");
            // For example, a 40-character comment leaves 250 - 40 = 210.
            const int noteMaxChar = 250;
            this.lblCommentCharCounter.Text = Branding.getValue("general_lbl_charcounter_pre", "Noch ", "") + (noteMaxChar - this.txtNotes.Text.Length) + Branding.getValue("general_lbl_charcounter_post", " Zeichen verfügbar", " characters left");
        }

        /// <summary>
        /// TextChanged also fires on changes made in code, so the counter follows any assignment to
        /// txtAlias.Text.
        /// </summary>
        private void txtAlias_TextChanged(object sender, EventArgs e)
        {
            this.updateCharCounter();
        }

        /// <summary>
        /// Same as the alias handler, but for txtNotes.
        /// </summary>
        private void txtNotes_TextChanged(object sender, EventArgs e)
        {
            this.updateCharCounter();
        }

        /// <summary>
        /// Wired up in InitializeComponent for cbxMaxFiles.
        /// </summary>
        private void cbxMaxFiles_CheckedChanged(object sender, EventArgs e)
        {
            refreshMaxFiles();
        }

        private void cbxShowPassword_CheckedChanged(object sender, EventArgs e)
        {
            // '*' is the masked state, which matches the designer's PasswordChar for txtPassword.
            Char passwordChar = '*';
            if (this.cbxShowPassword.Checked)
            {
                // A new TextBox has the default PasswordChar '\0', which shows characters in plain
                // text. Unchecking restores '*'.
                TextBox defaultTextBox = new TextBox();
                passwordChar = defaultTextBox.PasswordChar;
            }

            this.txtPassword.PasswordChar = passwordChar;
        }

        /// <summary>
        /// Both the cancel button and the successful create path call the public Dispose(), which
        /// comes here with disposing true. base.Dispose then releases the window handle and the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only when disposing is true and it exists. base.Dispose
            // always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, places them on panel1 and wires the event handlers.
        /// SuspendLayout/ResumeLayout batch the layout work. BeginInit/EndInit on numMaxFiles apply
        /// Minimum, Maximum and Value as a group. The placeholder counter texts and German labels
        /// set here are overwritten by the constructor right after this call. The TabIndex values
        /// set the keyboard order, from the alias field down to the show-password checkbox.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbxMaxFiles = new System.Windows.Forms.CheckBox();
            this.lblCommentCharCounter = new System.Windows.Forms.Label();
            this.lblAliasCounter = new System.Windows.Forms.Label();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.lblNotes = new System.Windows.Forms.Label();
            this.cbxExpiryDate = new System.Windows.Forms.CheckBox();
            this.cbxNotificationOnUpload = new System.Windows.Forms.CheckBox();
            this.dtpExpireDate = new System.Windows.Forms.DateTimePicker();
            this.cbxMaxSize = new System.Windows.Forms.ComboBox();
            this.numMaxFiles = new System.Windows.Forms.NumericUpDown();
            this.txtAlias = new System.Windows.Forms.TextBox();
            this.lblNotificationOnUpload = new System.Windows.Forms.Label();
            this.lblExpireDate = new System.Windows.Forms.Label();
            this.lblMaxSize = new System.Windows.Forms.Label();
            this.lblMaxFiles = new System.Windows.Forms.Label();
            this.lblAlias = new System.Windows.Forms.Label();
            this.btnCloseSpecification = new System.Windows.Forms.Button();
            this.btnCreateUploadShare = new System.Windows.Forms.Button();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblShowPassword = new System.Windows.Forms.Label();
            this.cbxShowPassword = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxFiles)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.cbxShowPassword);
            this.panel1.Controls.Add(this.lblShowPassword);
            this.panel1.Controls.Add(this.txtPassword);
            this.panel1.Controls.Add(this.lblPassword);
            this.panel1.Controls.Add(this.cbxMaxFiles);
            this.panel1.Controls.Add(this.lblCommentCharCounter);
            this.panel1.Controls.Add(this.lblAliasCounter);
            this.panel1.Controls.Add(this.txtNotes);
            this.panel1.Controls.Add(this.lblNotes);
            this.panel1.Controls.Add(this.cbxExpiryDate);
            this.panel1.Controls.Add(this.cbxNotificationOnUpload);
            this.panel1.Controls.Add(this.dtpExpireDate);
            this.panel1.Controls.Add(this.cbxMaxSize);
            this.panel1.Controls.Add(this.numMaxFiles);
            this.panel1.Controls.Add(this.txtAlias);
            this.panel1.Controls.Add(this.lblNotificationOnUpload);
            this.panel1.Controls.Add(this.lblExpireDate);
            this.panel1.Controls.Add(this.lblMaxSize);
            this.panel1.Controls.Add(this.lblMaxFiles);
            this.panel1.Controls.Add(this.lblAlias);
            this.panel1.Location = new System.Drawing.Point(-2, -3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(483, 338);
            this.panel1.TabIndex = 0;
            // 
            // cbxMaxFiles
            // 
            this.cbxMaxFiles.AutoSize = true;
            this.cbxMaxFiles.Location = new System.Drawing.Point(210, 107);
            this.cbxMaxFiles.Name = "cbxMaxFiles";
            this.cbxMaxFiles.Size = new System.Drawing.Size(15, 14);
            this.cbxMaxFiles.TabIndex = 18;
            this.cbxMaxFiles.UseVisualStyleBackColor = true;
            this.cbxMaxFiles.CheckedChanged += new System.EventHandler(this.cbxMaxFiles_CheckedChanged);
            // 
            // lblCommentCharCounter
            // 
            this.lblCommentCharCounter.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCommentCharCounter.Location = new System.Drawing.Point(255, 262);
            this.lblCommentCharCounter.Name = "lblCommentCharCounter";
            this.lblCommentCharCounter.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCommentCharCounter.Size = new System.Drawing.Size(209, 18);
            this.lblCommentCharCounter.TabIndex = 17;
            this.lblCommentCharCounter.Text = "Noch 999 Zeichen verfügbar";
            this.lblCommentCharCounter.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAliasCounter
            // 
            this.lblAliasCounter.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAliasCounter.Location = new System.Drawing.Point(249, 42);
            this.lblAliasCounter.Name = "lblAliasCounter";
            this.lblAliasCounter.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAliasCounter.Size = new System.Drawing.Size(212, 17);
            this.lblAliasCounter.TabIndex = 16;
            this.lblAliasCounter.Text = "Noch 999 Zeichen verfügbar";
            this.lblAliasCounter.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtNotes
            // 
            this.txtNotes.Location = new System.Drawing.Point(210, 239);
            this.txtNotes.MaxLength = 250;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(251, 20);
            this.txtNotes.TabIndex = 15;
            this.txtNotes.TextChanged += new System.EventHandler(this.txtNotes_TextChanged);
            // 
            // lblNotes
            // 
            this.lblNotes.AutoSize = true;
            this.lblNotes.Location = new System.Drawing.Point(13, 242);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(63, 13);
            this.lblNotes.TabIndex = 14;
            this.lblNotes.Text = "Kommentar:";
            // 
            // cbxExpiryDate
            // 
            this.cbxExpiryDate.AutoSize = true;
            this.cbxExpiryDate.Location = new System.Drawing.Point(209, 152);
            this.cbxExpiryDate.Name = "cbxExpiryDate";
            this.cbxExpiryDate.Size = new System.Drawing.Size(15, 14);
            this.cbxExpiryDate.TabIndex = 13;
            this.cbxExpiryDate.UseVisualStyleBackColor = true;
            this.cbxExpiryDate.CheckedChanged += new System.EventHandler(this.cbxExpiryDate_CheckedChanged);
            // 
            // cbxNotificationOnUpload
            // 
            this.cbxNotificationOnUpload.AutoSize = true;
            this.cbxNotificationOnUpload.Location = new System.Drawing.Point(210, 196);
            this.cbxNotificationOnUpload.Name = "cbxNotificationOnUpload";
            this.cbxNotificationOnUpload.Size = new System.Drawing.Size(15, 14);
            this.cbxNotificationOnUpload.TabIndex = 12;
            this.cbxNotificationOnUpload.UseVisualStyleBackColor = true;
            // 
            // dtpExpireDate
            // 
            this.dtpExpireDate.Location = new System.Drawing.Point(232, 149);
            this.dtpExpireDate.Name = "dtpExpireDate";
            this.dtpExpireDate.Size = new System.Drawing.Size(119, 20);
            this.dtpExpireDate.TabIndex = 11;
            // 
            // cbxMaxSize
            // 
            this.cbxMaxSize.FormattingEnabled = true;
            this.cbxMaxSize.Location = new System.Drawing.Point(209, 62);
            this.cbxMaxSize.Name = "cbxMaxSize";
            this.cbxMaxSize.Size = new System.Drawing.Size(142, 21);
            this.cbxMaxSize.TabIndex = 10;
            // 
            // numMaxFiles
            // 
            this.numMaxFiles.Location = new System.Drawing.Point(233, 105);
            this.numMaxFiles.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.numMaxFiles.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMaxFiles.Name = "numMaxFiles";
            this.numMaxFiles.Size = new System.Drawing.Size(119, 20);
            this.numMaxFiles.TabIndex = 9;
            this.numMaxFiles.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // txtAlias
            // 
            this.txtAlias.Location = new System.Drawing.Point(210, 19);
            this.txtAlias.MaxLength = 150;
            this.txtAlias.Name = "txtAlias";
            this.txtAlias.Size = new System.Drawing.Size(251, 20);
            this.txtAlias.TabIndex = 8;
            this.txtAlias.TextChanged += new System.EventHandler(this.txtAlias_TextChanged);
            // 
            // lblNotificationOnUpload
            // 
            this.lblNotificationOnUpload.AutoSize = true;
            this.lblNotificationOnUpload.Location = new System.Drawing.Point(13, 196);
            this.lblNotificationOnUpload.Name = "lblNotificationOnUpload";
            this.lblNotificationOnUpload.Size = new System.Drawing.Size(147, 13);
            this.lblNotificationOnUpload.TabIndex = 4;
            this.lblNotificationOnUpload.Text = "Benachrichtigung bei Upload:";
            // 
            // lblExpireDate
            // 
            this.lblExpireDate.AutoSize = true;
            this.lblExpireDate.Location = new System.Drawing.Point(13, 153);
            this.lblExpireDate.Name = "lblExpireDate";
            this.lblExpireDate.Size = new System.Drawing.Size(69, 13);
            this.lblExpireDate.TabIndex = 3;
            this.lblExpireDate.Text = "Ablaufdatum:";
            // 
            // lblMaxSize
            // 
            this.lblMaxSize.AutoSize = true;
            this.lblMaxSize.Location = new System.Drawing.Point(13, 62);
            this.lblMaxSize.Name = "lblMaxSize";
            this.lblMaxSize.Size = new System.Drawing.Size(129, 13);
            this.lblMaxSize.TabIndex = 2;
            this.lblMaxSize.Text = "Dateien mit Gesamtgröße:";
            // 
            // lblMaxFiles
            // 
            this.lblMaxFiles.AutoSize = true;
            this.lblMaxFiles.Location = new System.Drawing.Point(13, 107);
            this.lblMaxFiles.Name = "lblMaxFiles";
            this.lblMaxFiles.Size = new System.Drawing.Size(148, 13);
            this.lblMaxFiles.TabIndex = 1;
            this.lblMaxFiles.Text = "Maximal erlaubte Dateianzahl:";
            // 
            // lblAlias
            // 
            this.lblAlias.AutoSize = true;
            this.lblAlias.Location = new System.Drawing.Point(14, 22);
            this.lblAlias.Name = "lblAlias";
            this.lblAlias.Size = new System.Drawing.Size(67, 13);
            this.lblAlias.TabIndex = 0;
            this.lblAlias.Text = "Alias-Name:*";
            // 
            // btnCloseSpecification
            // 
            this.btnCloseSpecification.Location = new System.Drawing.Point(376, 341);
            this.btnCloseSpecification.Name = "btnCloseSpecification";
            this.btnCloseSpecification.Size = new System.Drawing.Size(83, 23);
            this.btnCloseSpecification.TabIndex = 8;
            this.btnCloseSpecification.Text = "Abbrechen";
            this.btnCloseSpecification.UseVisualStyleBackColor = true;
            this.btnCloseSpecification.Click += new System.EventHandler(this.btnClosesSpecification_Click);
            // 
            // btnCreateUploadShare
            // 
            this.btnCreateUploadShare.Location = new System.Drawing.Point(15, 341);
            this.btnCreateUploadShare.Name = "btnCreateUploadShare";
            this.btnCreateUploadShare.Size = new System.Drawing.Size(147, 23);
            this.btnCreateUploadShare.TabIndex = 9;
            this.btnCreateUploadShare.Text = "Upload-Konto erstellen";
            this.btnCreateUploadShare.UseVisualStyleBackColor = true;
            this.btnCreateUploadShare.Click += new System.EventHandler(this.btnCreateUploadShare_Click);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(13, 285);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(56, 13);
            this.lblPassword.TabIndex = 19;
            this.lblPassword.Text = "Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(210, 283);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(250, 20);
            this.txtPassword.TabIndex = 20;
            // 
            // lblShowPassword
            // 
            this.lblShowPassword.AutoSize = true;
            this.lblShowPassword.Location = new System.Drawing.Point(13, 311);
            this.lblShowPassword.Name = "lblShowPassword";
            this.lblShowPassword.Size = new System.Drawing.Size(95, 13);
            this.lblShowPassword.TabIndex = 21;
            this.lblShowPassword.Text = "Zeichen anzeigen:";
            // 
            // cbxShowPassword
            // 
            this.cbxShowPassword.AutoSize = true;
            this.cbxShowPassword.Location = new System.Drawing.Point(210, 310);
            this.cbxShowPassword.Name = "cbxShowPassword";
            this.cbxShowPassword.Size = new System.Drawing.Size(15, 14);
            this.cbxShowPassword.TabIndex = 22;
            this.cbxShowPassword.UseVisualStyleBackColor = true;
            this.cbxShowPassword.CheckedChanged += new System.EventHandler(this.cbxShowPassword_CheckedChanged);
            // 
            // frmUploadShareSpecification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 371);
            this.Controls.Add(this.btnCreateUploadShare);
            this.Controls.Add(this.btnCloseSpecification);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUploadShareSpecification";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmUploadShareSpecification";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxFiles)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
