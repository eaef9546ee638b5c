/*
 * Shows and edits the add-in's connection and upload settings. The constructor loads stored values
 * from Properties.Settings and SessionVars into the controls and localizes every caption through
 * Branding. Save probes the server, writes both the session values and the persisted settings, and
 * then reconnects. The layout is adjusted in code by moving controls in steps of oneFieldSize:
 * refreshMaskForAuthentication shows or hides the token row as the authentication choice changes,
 * and initializeMaskForBrandingSettings removes the server and authentication rows when branding
 * hides them. Leaving the server field probes the typed address to refresh the offered
 * authentication types, and serverURLSetByButton stops that probe from undoing an address taken by
 * Save or the connection test.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using System.Diagnostics;




using Outlook = Microsoft.Office.Interop.Outlook;

namespace SDSOutlookAddIn
{
    public partial class frmSettings : Form
    {
        /// <summary>
        /// Builds the form and fills it in a fixed order: list items, then data bindings, then
        /// stored values, then captions, and last the branding layout, which shifts controls
        /// relative to wherever the authentication layout already left them.
        /// </summary>
        public frmSettings()
        {
            InitializeComponent();

            #region Set language string resources for multi language support

            cbxLanguage.Items.Clear();

            // The position of each entry is the stored language number minus one, so these three
            // lines must stay in this order.
            cbxLanguage.Items.Add(Branding.getValue("settings_cbx_lnr1", "Deutsch", "Deutsch"));
            cbxLanguage.Items.Add(Branding.getValue("settings_cbx_lnr2", "English", "English"));
            cbxLanguage.Items.Add(Branding.getValue("settings_cbx_lnr3", "Español", "Español"));
            #endregion

            // populate attachment limit combobox
            AttachmentLimitFileSize[] attachmentLimits = AttachmentLimitFileSize.getDefaultList();
            // Binding to a DataSource fills the list from the array; label is what is shown and
            // megabyte is the value that Save persists.
            cbxAttachmentLimit.Items.Clear();
            cbxAttachmentLimit.DataSource = attachmentLimits;
            cbxAttachmentLimit.DisplayMember = "label";
            cbxAttachmentLimit.ValueMember = "megabyte";

            //populate authentication combobox
            cbxAuthentication.Items.Clear();
            // Assigning DataSource raises SelectedIndexChanged, which already runs
            // refreshMaskForAuthentication here while lastSelectedInternalAuthType is still 0.
            cbxAuthentication.DataSource = SessionVars.availableAuthTypes;
            cbxAuthentication.DisplayMember = "label";
            cbxAuthentication.ValueMember = "internalIdx";

            //load textbox values
            txtServerURL.Text = SessionVars.webserviceURL;

            // The username is taken from the persisted settings, while the server comes from
            // SessionVars, so a server used only in this session is what appears in the field.
            txtUsername.Text = Properties.Settings.Default.username;

            //Read password string and decrypt it
            txtPassword.Text = DPAPI.Decrypt(Properties.Settings.Default.password, Constants.ENCRYPTION_SALT);

            cbxSaveLoginData.Checked = Properties.Settings.Default.saveAuthentication;
            // The stored language is 1-based: a value of 1 selects index 0. A stored 0 leaves no
            // language selected, and Save would then store 0 again.
            cbxLanguage.SelectedIndex = Properties.Settings.Default.language - 1;
            // Selection is made by internalIdx through ValueMember. refreshMaskForAuthentication
            // falls back to the first entry whenever it finds no selected item.
            cbxAuthentication.SelectedValue = Properties.Settings.Default.authentication;
            cbxUploadWithoutDemand.Checked = Properties.Settings.Default.uploadWithoutDemand;
            // When several entries share the stored size, the last match wins. When none matches,
            // the selection made by the binding stays.
            for (int i = 0; i < attachmentLimits.Length; i++)
            {
                if (attachmentLimits[i].megabyte == Properties.Settings.Default.attachmentLimit)
                {
                    cbxAttachmentLimit.SelectedIndex = i;
                }
            }
            // Called directly because setting SelectedIndex to the index that is already selected
            // raises no SelectedIndexChanged, so the handler may never have run.
            checkAttachmentLimitValidation();

            // Set only after the authentication combo box is bound and selected. Any
            // SelectedIndexChanged raised by that binding or selection runs
            // refreshMaskForAuthentication with 0, its first-layout case. It holds the type whose
            // layout is shown, or 0 while no type is offered.
            lastSelectedInternalAuthType = cbxAuthentication.SelectedItem == null ? 0 : ((AuthType)cbxAuthentication.SelectedItem).internalIdx;

            // disable authentication menu if no other edit automatic is possible
            if (SessionVars.availableAuthTypes == null || SessionVars.availableAuthTypes.Count == 1)
            {
                // With a null list the combo box has no items, and refreshMaskForAuthentication
                // returns early, so no token layout is applied.
                cbxAuthentication.Enabled = false;
            }

            #region Set language string resources for multi language support

            lblLanguage.Text = Branding.getValue("settings_lbl_language", "Sprache:", "Language:");
            lblServerURL.Text = Branding.getValue("settings_lbl_serverurl", "Server-URL:", "Server-URL:");
            lblSaveLoginData.Text = Branding.getValue("settings_cbx_savedata", "Passwort speichern", "Save password");
            btnCancelSettings.Text = Branding.getValue("settings_btn_cancel", "Abbrechen", "Cancel");
            btnSaveSettings.Text = Branding.getValue("settings_btn_save", "Speichern", "Save");
            btnConnectTest.Text = Branding.getValue("settings_btn_testconnection", "Verbindung testen", "Test Connection");
            btnProxySettings.Text = Branding.getValue("settings_btn_proxysettings", "Proxy Einstellungen", "Proxy Settings");

            lblSettingsHeader.Text = Branding.getValue("settings_lbl_header", "Einstellungen", "Settings");
            lblSettingsSubHeader.Text = Branding.getValue("settings_lbl_subheader", "Konfigurieren Sie hier Ihren Zugang", "Configure your access here");

            // Branding texts mark line breaks with [break]; these two labels are two lines tall in
            // the designer and rely on the break.
            lblUploadWithoutDemand.Text = Branding.getValue("settings_lbl_askNotBeforeSending", "Anhänge ohne[break]Nachfrage hochladen", "Upload attachments[break]without confirmation").Replace("[break]", Environment.NewLine);
            lblSendAttachmentLimit.Text = Branding.getValue("settings_lbl_sendAttachmentLimit", "Anhänge automatisch als[break]Download-Link versenden", "Send attachments auto-[break]matically as download link").Replace("[break]", Environment.NewLine);

            lblAuthentication.Text = Branding.getValue("settings_lbl_authentication", "Authentifizierung:", "Authentication:");
            lblToken.Text = Branding.getValue("authtype_lbl_radius_token", "Token:", "Token:");
            // The version is appended after a space, e.g. "Version number: " followed by the value
            // of Constants.getVersion().
            lblVersionnumber.Text = Branding.getValue("settings_lbl_version_number", "Versionsnummer:", "Version number:") + " " + Constants.getVersion();

            picSettings.Image = Branding.getImageByFilename("ico_einstellungen");
            picSettingsLogo.Image = Branding.getImageByFilename("ico_productLogo");
                        
            // The link area and the extra link are set up before Text is replaced. The click
            // handler builds its own address and does not read the link data.
            lklLinkToDataspace.LinkArea = new LinkArea(0, 30);
            lklLinkToDataspace.Links.Add(30, 9, Branding.getValue("general_link_producturl", Constants.PRODUCT_DEFAULT_URL, Constants.PRODUCT_DEFAULT_URL));

            lklLinkToDataspace.Text = Branding.getValue("settings_lbl_forgortPassword", "Password vergessen?", "Forgot Password?");

            // When no username is stored yet, focus starts in the username field.
            if (txtUsername.Text.Equals(""))
            {
                txtUsername.Select();
            }

            // The tooltip text explains that an unticked box keeps the password for the current
            // session only; Save implements this by always putting it into SessionVars but
            // persisting it only when ticked.
            ToolTip toolTip = new ToolTip
            {
                AutoPopDelay = 5000,
                InitialDelay = 1000,
                ReshowDelay = 500,
                ShowAlways = true
            };
            // Set up the ToolTip text for the Checkbox.
            toolTip.SetToolTip(this.cbxSaveLoginData, Branding.getValue("settings_tooltip_savePassword", 
                "Das Passwort wird nur für die aktuelle Sitzung gespeichert. Setzen Sie diesen Haken, damit das Passwort auch nach einem Neustart von Outlook noch gespeichert ist.", 
                "The password is only saved for the current session. Tick \u200B\u200Bthis option to ensure that the password is still stored even after a restart of Outlook."));
            this.Text = Branding.getValue("settings_lbl_form", "Einstellungen", "Settings");
            Icon = Branding.getIconByFilename(Constants.DIALOG_DEFAULT_ICON);
            KeyPreview = true;
            #endregion

            // Must run last, after the first authentication layout, because it moves controls
            // relative to their current positions rather than to the designer's positions.
            initializeMaskForBrandingSettings();
        }

        /// <summary>
        /// Internal index of the authentication type whose layout is currently shown, or 0 before
        /// any layout has been applied; refreshMaskForAuthentication compares against it to decide
        /// whether to move controls at all.
        /// </summary>
        public int lastSelectedInternalAuthType { get; set; }

        /// <summary>
        /// Set when Save or the connection test takes the typed server URL, so a server probe that
        /// is still running then does not put the old URL back.
        /// </summary>
        bool serverURLSetByButton { get; set; }

        /// <summary>
        /// Vertical pixel step for one form row, close to the designer spacing, e.g. password at
        /// 241 and token at 278. Every layout shift in this class moves controls by a multiple of
        /// it.
        /// </summary>
        public int oneFieldSize = 37;

        /// <summary>
        /// Updates the username and password captions for the selected type and shows or hides the
        /// token row. Controls are moved only when the choice crosses between RADIUS and a
        /// non-RADIUS type, so repeated events for the same type leave the layout alone.
        /// </summary>
        private void refreshMaskForAuthentication()
        {
            // An unbound or empty list has nothing to lay out.
            if (cbxAuthentication.Items.Count == 0)
            {
                return;
            }

            int movePixelRelativeLastSelect = 0;

            // SelectedItem is null when the binding leaves no selection; the first entry is chosen
            // in that case, which is safe because the count was checked above.
            AuthType selectedAuthType = (AuthType) cbxAuthentication.SelectedItem;
            if (selectedAuthType == null)
            {
                cbxAuthentication.SelectedIndex = 0;
                selectedAuthType = (AuthType)cbxAuthentication.SelectedItem;
                // This branch runs only when the fallback selection is RADIUS: it shows the token
                // row and shrinks the window by one row.
                if (selectedAuthType.internalIdx == Constants.AUTHENTICATION_RADIUS_INTERNAL_INDEX)
                {
                    movePixelRelativeLastSelect = oneFieldSize;
                    lblToken.Visible = true;
                    txtToken.Visible = true;
                    makeWindowSmaller(movePixelRelativeLastSelect);
                }
            }

            // Each AuthType supplies its own captions, so these labels change with every
            // selection, even when the layout stays the same.
            lblUsername.Text = selectedAuthType.UsernameLabel;
            lblPassword.Text = selectedAuthType.PasswordLabel;

            // Switching to RADIUS from another type, or from the initial 0, grows the form by one
            // row.
            if(selectedAuthType.internalIdx == Constants.AUTHENTICATION_RADIUS_INTERNAL_INDEX && lastSelectedInternalAuthType != selectedAuthType.internalIdx)
            {
                // The negative step turns each "Y - step" below into a downward move. Example:
                // lblSaveLoginData goes from 277 back to 314, and the form grows by 37.
                movePixelRelativeLastSelect = - oneFieldSize;
                lblToken.Visible = true;
                txtToken.Visible = true;
                
                lklLinkToDataspace.Location = new Point(lklLinkToDataspace.Location.X, lklLinkToDataspace.Location.Y - movePixelRelativeLastSelect);                
                lblVersionnumber.Location = new Point(lblVersionnumber.Location.X, lblVersionnumber.Location.Y - movePixelRelativeLastSelect);
                btnCancelSettings.Location = new Point(btnCancelSettings.Location.X, btnCancelSettings.Location.Y - movePixelRelativeLastSelect);
                btnConnectTest.Location = new Point(btnConnectTest.Location.X, btnConnectTest.Location.Y - movePixelRelativeLastSelect);
                btnProxySettings.Location = new Point(btnProxySettings.Location.X, btnProxySettings.Location.Y - movePixelRelativeLastSelect);
                btnSaveSettings.Location = new Point(btnSaveSettings.Location.X, btnSaveSettings.Location.Y - movePixelRelativeLastSelect);

                lblSaveLoginData.Location = new Point(lblSaveLoginData.Location.X, lblSaveLoginData.Location.Y - movePixelRelativeLastSelect);
                cbxSaveLoginData.Location = new Point(cbxSaveLoginData.Location.X, cbxSaveLoginData.Location.Y - movePixelRelativeLastSelect);
                lblUploadWithoutDemand.Location = new Point(lblUploadWithoutDemand.Location.X, lblUploadWithoutDemand.Location.Y - movePixelRelativeLastSelect);
                cbxUploadWithoutDemand.Location = new Point(cbxUploadWithoutDemand.Location.X, cbxUploadWithoutDemand.Location.Y - movePixelRelativeLastSelect);
                lblSendAttachmentLimit.Location = new Point(lblSendAttachmentLimit.Location.X, lblSendAttachmentLimit.Location.Y - movePixelRelativeLastSelect);
                cbxAttachmentLimit.Location = new Point(cbxAttachmentLimit.Location.X, cbxAttachmentLimit.Location.Y - movePixelRelativeLastSelect);
                panel1.Size = new Size(panel1.Size.Width, panel1.Size.Height - movePixelRelativeLastSelect);               
                Size = new Size(Size.Width, Size.Height - movePixelRelativeLastSelect);
            } 
            else if(lastSelectedInternalAuthType == 0 || (Constants.AUTHENTICATION_RADIUS_INTERNAL_INDEX != selectedAuthType.internalIdx && lastSelectedInternalAuthType == Constants.AUTHENTICATION_RADIUS_INTERNAL_INDEX))
            {
                movePixelRelativeLastSelect = oneFieldSize;
                lblToken.Visible = false;
                txtToken.Visible = false;
                // On the first layout the link keeps its designer position; only a real switch
                // away from RADIUS lifts it. Example: 301 goes back to 264.
                if (lastSelectedInternalAuthType != 0)
                {
                    lklLinkToDataspace.Location = new Point(lklLinkToDataspace.Location.X, lklLinkToDataspace.Location.Y - movePixelRelativeLastSelect);
                }
                
                makeWindowSmaller(movePixelRelativeLastSelect);
            }

            // Recording the shown type here is what makes the next call compare against the layout
            // currently on screen.
            lastSelectedInternalAuthType = selectedAuthType.internalIdx;
        }

        /// <summary>
        /// Lifts the buttons, the version label and the three lower setting rows by sizeToHide
        /// pixels and shrinks the panel and the form by the same amount. The token row and the link
        /// are left for the caller to handle.
        /// </summary>
        private void makeWindowSmaller(int sizeToHide)
        {
            btnCancelSettings.Location = new Point(btnCancelSettings.Location.X, btnCancelSettings.Location.Y - sizeToHide);
            btnConnectTest.Location = new Point(btnConnectTest.Location.X, btnConnectTest.Location.Y - sizeToHide);
            btnProxySettings.Location = new Point(btnProxySettings.Location.X, btnProxySettings.Location.Y - sizeToHide);
            btnSaveSettings.Location = new Point(btnSaveSettings.Location.X, btnSaveSettings.Location.Y - sizeToHide);
            lblVersionnumber.Location = new Point(lblVersionnumber.Location.X, lblVersionnumber.Location.Y - sizeToHide);

            lblSaveLoginData.Location = new Point(lblSaveLoginData.Location.X, lblSaveLoginData.Location.Y - sizeToHide);
            cbxSaveLoginData.Location = new Point(cbxSaveLoginData.Location.X, cbxSaveLoginData.Location.Y - sizeToHide);
            lblUploadWithoutDemand.Location = new Point(lblUploadWithoutDemand.Location.X, lblUploadWithoutDemand.Location.Y - sizeToHide);
            cbxUploadWithoutDemand.Location = new Point(cbxUploadWithoutDemand.Location.X, cbxUploadWithoutDemand.Location.Y - sizeToHide);
            lblSendAttachmentLimit.Location = new Point(lblSendAttachmentLimit.Location.X, lblSendAttachmentLimit.Location.Y - sizeToHide);
            cbxAttachmentLimit.Location = new Point(cbxAttachmentLimit.Location.X, cbxAttachmentLimit.Location.Y - sizeToHide);

            panel1.Size = new Size(panel1.Size.Width, panel1.Size.Height - sizeToHide);

            Size = new Size(Size.Width, Size.Height - sizeToHide);
        }

        /// <summary>
        /// Hides the server row and the authentication row when branding asks for it, and closes
        /// the gap by lifting everything below them.
        /// </summary>
        private void initializeMaskForBrandingSettings()
        {
            bool showServerFields = true;
            bool showAuthFields = true;

            // Only the exact text "false" hides a row; any other value, including an empty one,
            // keeps it visible.
            if (Branding.getValue("general_showServerURL", "true", "true").Equals("false"))
            {
                showServerFields = false;
            }
            else
            {
                showServerFields = true;
            }

            // Hiding authentication also hides the server field, so the two flags together give
            // three possible layouts.
            if (Branding.getValue("general_showAuthentication", "true", "true").Equals("false"))
            {
                showAuthFields = false;
                showServerFields = false;
            }
            else
            {
                showAuthFields = true;
            }


            // One row per hidden group. Example: with authentication hidden, both groups are
            // hidden, so the shift is 74 and the username row moves from 205 to 131.
            int moveRelTop = 0;

            if(!showServerFields)
            {
                moveRelTop = moveRelTop + oneFieldSize;
            }

            if(!showAuthFields)
            {
                moveRelTop = moveRelTop + oneFieldSize;
            }

            // Visibility is changed only inside this block, so with nothing hidden the designer
            // values stay as they are.
            if(moveRelTop > 0)
            {
                txtUsername.Location = new Point(txtUsername.Location.X, txtUsername.Location.Y - moveRelTop);
                lblUsername.Location = new Point(lblUsername.Location.X, lblUsername.Location.Y - moveRelTop);
                lblPassword.Location = new Point(lblPassword.Location.X, lblPassword.Location.Y - moveRelTop);
                txtPassword.Location = new Point(txtPassword.Location.X, txtPassword.Location.Y - moveRelTop);
                
                lblSaveLoginData.Location = new Point(lblSaveLoginData.Location.X, lblSaveLoginData.Location.Y - moveRelTop);
                cbxSaveLoginData.Location = new Point(cbxSaveLoginData.Location.X, cbxSaveLoginData.Location.Y - moveRelTop);
                lblUploadWithoutDemand.Location = new Point(lblUploadWithoutDemand.Location.X, lblUploadWithoutDemand.Location.Y - moveRelTop);
                cbxUploadWithoutDemand.Location = new Point(cbxUploadWithoutDemand.Location.X, cbxUploadWithoutDemand.Location.Y - moveRelTop);
                lblSendAttachmentLimit.Location = new Point(lblSendAttachmentLimit.Location.X, lblSendAttachmentLimit.Location.Y - moveRelTop);
                cbxAttachmentLimit.Location = new Point(cbxAttachmentLimit.Location.X, cbxAttachmentLimit.Location.Y - moveRelTop);

                lblToken.Location = new Point(lblToken.Location.X, lblToken.Location.Y - moveRelTop);
                txtToken.Location = new Point(txtToken.Location.X, txtToken.Location.Y - moveRelTop);

                lklLinkToDataspace.Location = new Point(lklLinkToDataspace.Location.X, lklLinkToDataspace.Location.Y - moveRelTop);
                lblVersionnumber.Location = new Point(lblVersionnumber.Location.X, lblVersionnumber.Location.Y - moveRelTop);

                btnCancelSettings.Location = new Point(btnCancelSettings.Location.X, btnCancelSettings.Location.Y - moveRelTop);
                btnConnectTest.Location = new Point(btnConnectTest.Location.X, btnConnectTest.Location.Y - moveRelTop);
                btnProxySettings.Location = new Point(btnProxySettings.Location.X, btnProxySettings.Location.Y - moveRelTop);
                btnSaveSettings.Location = new Point(btnSaveSettings.Location.X, btnSaveSettings.Location.Y - moveRelTop);
                panel1.Size = new Size(panel1.Size.Width, panel1.Size.Height - moveRelTop);


                Size = new Size(Size.Width, Size.Height - moveRelTop);

                // With only the server hidden, the authentication row moves up into the freed
                // server slot (168 to 131).
                if (showAuthFields && !showServerFields)
                {
                    lblAuthentication.Location = new Point(lblAuthentication.Location.X, lblAuthentication.Location.Y - moveRelTop);
                    cbxAuthentication.Location = new Point(cbxAuthentication.Location.X, cbxAuthentication.Location.Y - moveRelTop);
                }

                lblAuthentication.Visible = showAuthFields;
                cbxAuthentication.Visible = showAuthFields;

                lblServerURL.Visible = showServerFields;
                txtServerURL.Visible = showServerFields;
            }
        }


        /// <summary>
        /// Disposing the shown form closes it without writing any settings.
        /// </summary>
        private void btnCancelSettings_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        /// <summary>
        /// Saves only after the typed server answers; on failure the form stays open and nothing is
        /// persisted.
        /// </summary>
        private async void btnSaveSettings_Click(object sender, EventArgs e)
        {
            AuthType selectedAuthType = (AuthType)cbxAuthentication.SelectedItem;
            String server = txtServerURL.Text;
            // The reachability probe takes no argument and checks SessionVars.webserviceURL, so
            // the typed address must be placed there first.
            SessionVars.webserviceURL = server;
            // Tells a still-running probe from txtServerURL_Leave not to restore the previous
            // address over this one.
            serverURLSetByButton = true;

            if (await WebserviceClient.isWebserviceReachable())
            {
                // The password is kept in encrypted form both in the session and in the settings,
                // using the same salt the constructor uses to decrypt it.
                String password = DPAPI.Encrypt(DPAPI.KeyType.UserKey, txtPassword.Text, Constants.ENCRYPTION_SALT, "");
                // Converts back to the 1-based number the constructor reads. Example: index 2 is
                // stored as 3.
                int language = cbxLanguage.SelectedIndex + 1;


                if (language != Properties.Settings.Default.language)
                {
                    // Compared with the persisted value before it is overwritten, so the ribbon is
                    // invalidated only when the language really changes.
                    SessionVars.currentRibbon.Invalidate();
                }

                SessionVars.authentication = ((AuthType)cbxAuthentication.SelectedItem).internalIdx;
                SessionVars.username = txtUsername.Text;
                // With an empty username the previous session password is kept.
                if (SessionVars.username != null && SessionVars.username.Length > 0)
                {
                    SessionVars.password = password;
                }
                SessionVars.webserviceURL = server;

                // Each check compares the persisted value before it is overwritten; any difference
                // marks the session as disconnected. Language and upload options do not reset the
                // flag.
                resetConnectedFlagIfValueChanged(Properties.Settings.Default.username, txtUsername.Text);
                Properties.Settings.Default.username = txtUsername.Text;

                // Unticked, the persisted password is cleared, but the session still holds it from
                // above.
                if (cbxSaveLoginData.Checked)
                {
                    resetConnectedFlagIfValueChanged(Properties.Settings.Default.password, password);
                    Properties.Settings.Default.password = password;
                }
                else
                {
                    resetConnectedFlagIfValueChanged(Properties.Settings.Default.password, "");
                    Properties.Settings.Default.password = "";
                }
                Properties.Settings.Default.saveAuthentication = cbxSaveLoginData.Checked;

                resetConnectedFlagIfValueChanged(Properties.Settings.Default.webserviceURL, server);
                Properties.Settings.Default.webserviceURL = server;

                Properties.Settings.Default.language = language;
                // The authentication indexes are turned into strings so the string comparison
                // helper can be reused.
                resetConnectedFlagIfValueChanged("" + Properties.Settings.Default.authentication, "" + SessionVars.authentication);
                Properties.Settings.Default.authentication = SessionVars.authentication;
                Properties.Settings.Default.uploadWithoutDemand = cbxUploadWithoutDemand.Checked;
                // The persisted limit is the megabyte value of the selected entry.
                Properties.Settings.Default.attachmentLimit = ((AttachmentLimitFileSize)cbxAttachmentLimit.SelectedItem).megabyte;

                // Without Save the settings changes last only while the process runs.
                Properties.Settings.Default.Save();

                // Awaited so the form is disposed only after the connection attempt has finished.
                await WebserviceClient.connectToWebservice(true, false);

                Dispose();
            }
            else
            {
                // The message is also kept in SessionVars.lastError. The typed address stays in
                // SessionVars.webserviceURL even though nothing is saved.
                SessionVars.lastError = Branding.getValue("settings_invalid_server", "Dieser Server ist nicht erreichbar!", "The server you entered is not reachable!");
                MessageBox.Show(SessionVars.lastError, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Counts null to text and text to null as changes, and two nulls as no change. Comparison
        /// is case-sensitive, so "User" against "user" clears the connected flag.
        /// </summary>
        private void resetConnectedFlagIfValueChanged(string oldValue, string newValue)
        {
            if((oldValue == null && newValue != null) || (oldValue != null && !oldValue.Equals(newValue)))
            {
                SessionVars.webserviceConnected = false;
            }
        }

        /// <summary>
        /// Opens the password reset page of the typed server when checkUrl accepts it, otherwise
        /// the page of the branding product address, in the system's default handler.
        /// </summary>
        private void klLinkToDataspace_Clicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            lklLinkToDataspace.LinkVisited = true;
            String server = txtServerURL.Text;
            if (WebserviceClient.checkUrl(server))
            {
                // The typed text is normalized by getParsedHTTPURL before the fragment is
                // appended.
                Process.Start(GeneralFunctions.getParsedHTTPURL(server) + "/#/reset-password");
            }
            else
            {
                Process.Start(Branding.getValue("general_link_producturl", Constants.PRODUCT_DEFAULT_URL, Constants.PRODUCT_DEFAULT_URL) + "#/reset-password");
            }            
        }

        /// <summary>
        /// Shown modally, so this form waits until the proxy dialog closes.
        /// </summary>
        private void btnProxySettings_Click(object sender, EventArgs e)
        {
            frmProxySettings frmProxySettings = new frmProxySettings();
            frmProxySettings.ShowDialog();
        }

        /// <summary>
        /// Tests the typed login without saving it. A token is required only when RADIUS is
        /// selected.
        /// </summary>
        private async void btnConnectTest_Click(object sender, EventArgs e)
        {
            AuthType selectedAuthType = (AuthType)cbxAuthentication.SelectedItem;
            if (txtPassword.Text.Length == 0 || txtUsername.Text.Length == 0 || txtServerURL.Text.Length == 0 || 
                (selectedAuthType != null && selectedAuthType.internalIdx == Constants.AUTHENTICATION_RADIUS_INTERNAL_INDEX && txtToken.Text.Length == 0))
            {
               SessionVars.lastError = Branding.getValue("login_invalid_login", "Bitte geben Sie gültige Login-Daten ein!", "Please enter a valid login data!");
               MessageBox.Show(SessionVars.lastError, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                String server = txtServerURL.Text;
                // As in Save, the typed address becomes the session address and stays there after
                // the test, whether or not Save follows.
                SessionVars.webserviceURL = server;
                serverURLSetByButton = true;
                
                if (await WebserviceClient.isWebserviceReachable())
                {
                    // The result of loginNew is read back from the session flags, which is also
                    // where the error text shown below comes from.
                    await WebserviceClient.loginNew(txtUsername.Text, DPAPI.Encrypt(DPAPI.KeyType.UserKey, txtPassword.Text, Constants.ENCRYPTION_SALT, ""), txtToken.Text, ((AuthType)cbxAuthentication.SelectedItem).internalIdx);
                    if (SessionVars.loginInvalid || !SessionVars.webserviceConnected)
                    {
                        MessageBox.Show(SessionVars.lastError, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        string message;
                        message = Branding.getValue("general_msg_SDSLoginSuccessful", "Verschlüsselte Verbindung zu ALDEFEN Secure Data Space hergestellt.", "Encrypted connection to ALDEFEN Secure Dataspace made\u200B\u200B.");
                        MessageBox.Show(message, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    SessionVars.lastError = Branding.getValue("settings_invalid_server", "Dieser Server ist nicht erreichbar!", "The server you entered is not reachable!");
                    MessageBox.Show(SessionVars.lastError, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Subscribed to panel1's Paint event in InitializeComponent; removing this method requires
        /// removing that subscription too.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Subscribed to the separator's Click event in InitializeComponent; it has to stay as long
        /// as that subscription does.
        /// </summary>
        private void lblSeperator1_Click(object sender, EventArgs e)
        {
        }

        private void frmSettings_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview, set in the constructor, lets the form see Escape even when a child
            // control has focus.
            if (e.KeyValue == (char)Keys.Escape)
            {
                Dispose();
            }
        }

        /// <summary>
        /// Raised by user choice and also by DataSource assignment and by setting SelectedIndex or
        /// SelectedValue in code, which is how the constructor and txtServerURL_Leave trigger
        /// relayouts.
        /// </summary>
        private void cbxAuthentication_SelectedIndexChanged(object sender, EventArgs e)
        {
            refreshMaskForAuthentication();
        }

        /// <summary>
        /// Runs when focus leaves the server field and refreshes the offered authentication types
        /// for the typed address.
        /// </summary>
        private async void txtServerURL_Leave(object sender, EventArgs e)
        {
            // Texts of five characters or fewer, e.g. "http:", are not probed and leave the combo
            // box unchanged.
            if (txtServerURL.Text.Length > 5)
            {
                // The typed address is probed, then the previous address is restored so leaving
                // the field does not change the active server, unless Save or the connection test
                // took an address while the probe ran. The probe is kept for its update of
                // SessionVars.availableAuthTypes, read below.
                String backupWSURL = SessionVars.webserviceURL;
                SessionVars.webserviceURL = txtServerURL.Text;
                serverURLSetByButton = false;
                await WebserviceClient.isWebserviceReachable();
                if (!serverURLSetByButton)
                {
                    SessionVars.webserviceURL = backupWSURL;
                }

                // Becomes true when the persisted authentication type is among the types now
                // offered.
                bool selectSavedIndex = false;

                // A null or empty list leaves the old binding and items in place.
                if (SessionVars.availableAuthTypes != null && SessionVars.availableAuthTypes.Count > 0)
                {
                    cbxAuthentication.DataSource = SessionVars.availableAuthTypes;
                    for (int index = 0; index < SessionVars.availableAuthTypes.Count; index++)
                    {
                        AuthType authType = SessionVars.availableAuthTypes.ElementAt(index);
                        if (authType.internalIdx == Properties.Settings.Default.authentication)
                        {
                            // Selecting the persisted type raises SelectedIndexChanged, which
                            // relayouts the form before lastSelectedInternalAuthType is set.
                            cbxAuthentication.SelectedValue = Properties.Settings.Default.authentication;
                            lastSelectedInternalAuthType = Properties.Settings.Default.authentication;
                            selectSavedIndex = true;
                        }
                    }                    
                }                

                // When the persisted type is not offered, the first type is chosen instead.
                if (!selectSavedIndex && cbxAuthentication.Items.Count > 0)
                {
                    cbxAuthentication.SelectedIndex = 0;
                }

                // The combo box is locked when only one type is offered, or none is known.
                if(SessionVars.availableAuthTypes == null || SessionVars.availableAuthTypes.Count == 1)
                {
                    cbxAuthentication.Enabled = false;
                }
                else
                {
                    cbxAuthentication.Enabled = true;
                }
            }
        }

        /// <summary>
        /// The checkbox and label for uploading without confirmation are enabled only when the
        /// selected limit's megabyte value is zero or more. Disabling them does not clear Checked,
        /// and Save stores the Checked state either way.
        /// </summary>
        private void checkAttachmentLimitValidation()
        {
            cbxUploadWithoutDemand.Enabled = ((AttachmentLimitFileSize)cbxAttachmentLimit.SelectedItem).megabyte >= 0;
            lblUploadWithoutDemand.Enabled = ((AttachmentLimitFileSize)cbxAttachmentLimit.SelectedItem).megabyte >= 0;
        }
        /// <summary>
        /// Keeps that enabled state in step with every change of the limit, including changes
        /// caused by the binding.
        /// </summary>
        private void cbxAttachmentLimit_SelectedIndexChanged(object sender, EventArgs e)
        {
            checkAttachmentLimitValidation();
        }
    }
}
