/*
 * Runs the login dialog: it gathers server URL, authentication type, credentials, an optional
 * token, the language and the save-password choice, then checks that the server is reachable,
 * saves the settings and logs in through WebserviceClient. The constructor fills the controls from
 * Branding, SessionVars and the saved settings. initializeMaskForBrandingSettings then moves rows
 * up for fields that branding hides. Each change of authentication type runs
 * refreshMaskForAuthentication, which shows or hides the token row and resizes the form, tracked
 * through lastSelectedInternalAuthType. Leaving the server box probes the typed URL and reloads
 * the types, sharing serverURLSetByOK with the OK handler. The cancel paths set
 * SessionVars.loginDialogCanceled.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Windows.Forms;


namespace SDSOutlookAddIn
{
    /**
    * This form will be shown if the user is not logged in
    */
    public partial class frmLogin : Form
    {
        /// <summary>
        /// Set only after a successful login, just before Dispose, so frmLogin_FormClosing does not
        /// mark that close as a cancel.
        /// </summary>
        bool okClicked { get; set; }
        /// <summary>
        /// Set when OK takes the typed server URL, so a server probe that is still running then
        /// does not put the old URL back.
        /// </summary>
        bool serverURLSetByOK { get; set; }
        /// <summary>
        /// internalIdx of the type whose layout is on screen. refreshMaskForAuthentication compares
        /// the new selection with it to decide whether to grow, shrink or leave the form; 0 means
        /// no layout has been applied yet.
        /// </summary>
        public int lastSelectedInternalAuthType { get; set; }
        /// <summary>
        /// Pixel height by which one form row is added or removed; every layout shift in this form
        /// is a multiple of it.
        /// </summary>
        public int oneFieldSize = 34;
        public frmLogin()
        {            
            // Must run first, because every line below works on the controls it creates.
            InitializeComponent();
            //Language selection Combobox
            cbxLanguage.Items.Clear();
            // The order of these items fixes the language number: the saved setting is index + 1,
            // so Deutsch is 1, English 2 and Español 3.
            cbxLanguage.Items.Add(Branding.getValue("login_cbx_lnr1", "Deutsch", "Deutsch"));
            cbxLanguage.Items.Add(Branding.getValue("login_cbx_lnr2", "English", "English"));
            cbxLanguage.Items.Add(Branding.getValue("login_cbx_lnr3", "Español", "Español"));

            //Authentication selection Combobox
            cbxAuthentication.Items.Clear();
            // Binding with ValueMember internalIdx lets SelectedValue below select by internal
            // index. Any SelectedIndexChanged raised while binding runs
            // refreshMaskForAuthentication while lastSelectedInternalAuthType is still 0.
            cbxAuthentication.DataSource = SessionVars.availableAuthTypes;
            cbxAuthentication.DisplayMember = "label";
            cbxAuthentication.ValueMember = "internalIdx";

            //Assign text
            txtServerURL.Text = SessionVars.webserviceURL;
            txtUsername.Text = SessionVars.username;
            // The stored password is kept encrypted and is decrypted with the same salt that
            // btnOK_Click uses to encrypt it.
            txtPassword.Text = DPAPI.Decrypt(SessionVars.password, Constants.ENCRYPTION_SALT);
            cbxSaveLoginData.Checked = Properties.Settings.Default.saveAuthentication;
            // The setting is 1-based, so language 2 selects index 1, English.
            cbxLanguage.SelectedIndex = Properties.Settings.Default.language - 1;
            cbxAuthentication.SelectedValue = Properties.Settings.Default.authentication;
            // This records the type whose layout is shown as the baseline for later selection
            // changes; 0 while no type is offered, so the first one applies the first layout.
            lastSelectedInternalAuthType = cbxAuthentication.SelectedItem == null ? 0 : ((AuthType)cbxAuthentication.SelectedItem).internalIdx;
            // With only one type offered there is nothing to choose, so the box is locked.
            if (SessionVars.availableAuthTypes.Count == 1)
            {
                cbxAuthentication.Enabled = false;
            }
            // Puts the caret in the username box when the form opens.
            txtUsername.Select();
            //Reset variable for check if login was canceled
            SessionVars.loginDialogCanceled = false;
            //Translate dialog
            lblLanguage.Text = Branding.getValue("login_lbl_language", "Sprache:", "Language:");
            lblPassword.Text = Branding.getValue("login_lbl_password", "Passwort:", "Password:");
            lblServerURL.Text = Branding.getValue("login_lbl_serverurl", "Server-URL:", "Server-URL:");
            lblSaveLoginData.Text = Branding.getValue("login_cbx_savedata", "Passwort speichern", "Save password");
            btnCancel.Text = Branding.getValue("login_btn_cancel", "Abbrechen", "Cancel");
            btnOK.Text = Branding.getValue("login_btn_save", "Login", "Login");
            btnProxySettings.Text = Branding.getValue("login_btn_proxysettings", "Proxy Einstellungen", "Proxy Settings");
            btnOK.Text = Branding.getValue("login_btn_save", "Login", "Login");
            lblLoginHeader.Text = Branding.getValue("login_lbl_header", "Anmeldung", "Enter Credentials");
            lblLoginSubHeader.Text = Branding.getValue("login_lbl_subheader", "Verbinden Sie sich zum Server", "Connect your Client to Server");
            picLoginLogo.Image = Branding.getImageByFilename("ico_productLogo");
            lblAuthentication.Text = Branding.getValue("login_lbl_authentication", "Authentifizierung:", "Authentication:");
            lblToken.Text = Branding.getValue("authtype_lbl_radius_token", "Token:", "Token:");
            lklPasswordForgot.LinkArea = new LinkArea(0,22);
            lklPasswordForgot.Links.Add(24, 9, Branding.getValue("general_link_producturl", Constants.PRODUCT_DEFAULT_URL, Constants.PRODUCT_DEFAULT_URL));
            lklPasswordForgot.Text = Branding.getValue("login_lbl_forgortPassword", "Password vergessen?", "Forgot Password?");
            ToolTip tooltip = new ToolTip()
            {
                AutoPopDelay = 5000,
                InitialDelay = 1000,
                ReshowDelay = 500,
                ShowAlways = true // Keep showing the tooltip even when the form is inactive.
            };
            tooltip.SetToolTip(cbxSaveLoginData, Branding.getValue("settings_tooltip_savePassword", "Das Passwort wird nur für die aktuelle Sitzung gespeichert. Setzen Sie diesen Haken, damit das Passwort auch nach einem Neustart von Outlook noch gespeichert ist.", "The password is only saved for the current session. Tick \u200B\u200Bthis option to ensure that the password is still stored even after a restart of Outlook."));
            //Window title
            this.Text = Branding.getValue("login_lbl_form", "SDS Login", "SDS Login");
            //Load icon
            this.Icon = Branding.getIconByFilename(Constants.DIALOG_DEFAULT_ICON);
            okClicked = false;
            // Lets the form's KeyDown handler see Escape even while a child control has focus.
            KeyPreview = true;

            //Init mask for branding settings            
            initializeMaskForBrandingSettings();
        }

        /// <summary>
        /// Keeps the token row and everything below it in step with the selected type. Switching to
        /// the RADIUS type from another type moves the controls below down by oneFieldSize and
        /// grows the form. The first layout, or a switch from RADIUS to another type, hides the row
        /// and shrinks the form by the same amount. A switch between two non-RADIUS types changes
        /// only the labels.
        /// </summary>
        private void refreshMaskForAuthentication()
        {
            if (cbxAuthentication.Items.Count == 0)
            {
                return;
            }
            int toHide = 0;
            AuthType selectedAuthType = (AuthType)cbxAuthentication.SelectedItem;
            // Assigning SelectedIndex raises SelectedIndexChanged, so this method runs again for
            // the new item before this call goes on.
            if (selectedAuthType == null)
            {
                //when nothing is selected select the first one
                cbxAuthentication.SelectedIndex = 0;
                selectedAuthType = (AuthType)cbxAuthentication.SelectedItem;
                //to hide here is for cases where radius is the default selected item
                if (selectedAuthType.internalIdx == Constants.AUTHENTICATION_RADIUS_INTERNAL_INDEX)
                {                 
                    toHide = oneFieldSize;
                    lblToken.Visible = true;
                    txtToken.Visible = true;
                    makeWindowSmaller(toHide);
                }                 
            }
            lblUsername.Text = selectedAuthType.UsernameLabel;
            lblPassword.Text = selectedAuthType.PasswordLabel;
            int toShoworHide = 0;
            // A negative shift makes the "Y - shift" below add to Y. With 34, btnOK moves from 361
            // to 395, and the panel and the form each grow by 34.
            if (selectedAuthType.internalIdx == Constants.AUTHENTICATION_RADIUS_INTERNAL_INDEX && lastSelectedInternalAuthType != selectedAuthType.internalIdx)
            {
                toShoworHide = -oneFieldSize;
                lblToken.Visible = true;
                txtToken.Visible = true;
                // The password link moves only here and in the branch below, and never in
                // makeWindowSmaller, so the two branches have to stay paired.
                lklPasswordForgot.Location = new Point(lklPasswordForgot.Location.X, lklPasswordForgot.Location.Y - toShoworHide);
                btnCancel.Location = new Point(btnCancel.Location.X, btnCancel.Location.Y - toShoworHide);
                btnProxySettings.Location = new Point(btnProxySettings.Location.X, btnProxySettings.Location.Y - toShoworHide);
                btnOK.Location = new Point(btnOK.Location.X, btnOK.Location.Y - toShoworHide);
                lblSaveLoginData.Location = new Point(lblSaveLoginData.Location.X, lblSaveLoginData.Location.Y - toShoworHide);
                cbxSaveLoginData.Location = new Point(cbxSaveLoginData.Location.X, cbxSaveLoginData.Location.Y - toShoworHide);
                //is here to move the black line area below up
                panel1.Size = new Size(panel1.Size.Width, panel1.Size.Height - toShoworHide);
                //move up
                Size = new Size(Size.Width, Size.Height - toShoworHide);
            }
            else if (lastSelectedInternalAuthType == 0 || (Constants.AUTHENTICATION_RADIUS_INTERNAL_INDEX != selectedAuthType.internalIdx && lastSelectedInternalAuthType == Constants.AUTHENTICATION_RADIUS_INTERNAL_INDEX))
            {
                toShoworHide = oneFieldSize;
                lblToken.Visible = false;
                txtToken.Visible = false;
                // On the first layout the link keeps its designer position under the password box.
                // Only a link that was moved down for RADIUS is moved back up.
                if (lastSelectedInternalAuthType != 0)
                {
                    lklPasswordForgot.Location = new Point(lklPasswordForgot.Location.X, lklPasswordForgot.Location.Y - toShoworHide);
                }
                makeWindowSmaller(toShoworHide);
            }
            // Recorded last, so the next change is compared with the layout just applied.
            lastSelectedInternalAuthType = selectedAuthType.internalIdx;
        }

        /// <summary>
        /// Moves the three buttons and the save-password row up by sizeToHide and shrinks the panel
        /// and the form by the same amount. Every caller passes oneFieldSize.
        /// </summary>
        private void makeWindowSmaller(int sizeToHide)
        {
            btnCancel.Location = new Point(btnCancel.Location.X, btnCancel.Location.Y - sizeToHide);
            btnProxySettings.Location = new Point(btnProxySettings.Location.X, btnProxySettings.Location.Y - sizeToHide);
            btnOK.Location = new Point(btnOK.Location.X, btnOK.Location.Y - sizeToHide);
            //move the login data save way up
            lblSaveLoginData.Location = new Point(lblSaveLoginData.Location.X, lblSaveLoginData.Location.Y - sizeToHide);
            cbxSaveLoginData.Location = new Point(cbxSaveLoginData.Location.X, cbxSaveLoginData.Location.Y - sizeToHide);

            //is here to move the black line area below up
            panel1.Size = new Size(panel1.Size.Width, panel1.Size.Height - sizeToHide);
            //move up
            Size = new Size(Size.Width, Size.Height - sizeToHide);
        }


        /// <summary>
        /// Hides rows that branding turns off and closes the gap. The branding values are compared
        /// case-sensitively with "false", so any other text keeps a field shown. Hiding
        /// authentication also hides the server URL. The total shift is 0, 34 (URL row hidden) or
        /// 68 (both rows hidden). The language row above is never moved.
        /// </summary>
        private void initializeMaskForBrandingSettings()
        {
            bool showServerURL = true;
            bool showAuthentication = true;
            //Make form smaller if neccessary
            if (Branding.getValue("general_showServerURL", "true", "true").Equals("false"))
            {
                showServerURL = false;
            }
            else
            {
                showServerURL = true;
            }
            if (Branding.getValue("general_showAuthentication", "true", "true").Equals("false"))
            {
                showAuthentication = false;
                showServerURL = false;
            }
            else
            {
                showAuthentication = true;
            }
            int toShoworHide = 0;
            if (!showServerURL)
            {
                toShoworHide += oneFieldSize;
            }
            if (!showAuthentication)
            {
                toShoworHide += oneFieldSize;
            }


            // With no row hidden nothing moves and the designer visibility stays as it is.
            if (toShoworHide > 0)
            {
                //move next controls
                txtUsername.Location = new Point(txtUsername.Location.X, txtUsername.Location.Y - toShoworHide);
                lblUsername.Location = new Point(lblUsername.Location.X, lblUsername.Location.Y - toShoworHide);
                lblPassword.Location = new Point(lblPassword.Location.X, lblPassword.Location.Y - toShoworHide);
                txtPassword.Location = new Point(txtPassword.Location.X, txtPassword.Location.Y - toShoworHide);
                lblSaveLoginData.Location = new Point(lblSaveLoginData.Location.X, lblSaveLoginData.Location.Y - toShoworHide);
                cbxSaveLoginData.Location = new Point(cbxSaveLoginData.Location.X, cbxSaveLoginData.Location.Y - toShoworHide);

                btnProxySettings.Location = new Point(btnProxySettings.Location.X, btnProxySettings.Location.Y - toShoworHide);
                btnOK.Location = new Point(btnOK.Location.X, btnOK.Location.Y - toShoworHide);

                lklPasswordForgot.Location = new Point(lklPasswordForgot.Location.X, lklPasswordForgot.Location.Y - toShoworHide);
                btnCancel.Location = new Point(btnCancel.Location.X, btnCancel.Location.Y - toShoworHide);

                // The token row moves even when it is hidden, so that a later switch to RADIUS
                // shows it in the right place.
                lblToken.Location = new Point(lblToken.Location.X, lblToken.Location.Y - toShoworHide);
                txtToken.Location = new Point(txtToken.Location.X, txtToken.Location.Y - toShoworHide);

                //is here to move the black line area below up
                panel1.Size = new Size(panel1.Size.Width, panel1.Size.Height - toShoworHide);
                //move up
                Size = new Size(Size.Width, Size.Height - toShoworHide);

                // When only the URL row is hidden, the authentication row takes its place: with a
                // shift of 34 it moves from 172 to 138.
                if (showAuthentication && !showServerURL)
                {
                    lblAuthentication.Location = new Point(lblAuthentication.Location.X, lblAuthentication.Location.Y - toShoworHide);
                    cbxAuthentication.Location = new Point(cbxAuthentication.Location.X, cbxAuthentication.Location.Y - toShoworHide);
                }
                //hide field
                lblAuthentication.Visible = showAuthentication;
                cbxAuthentication.Visible = showAuthentication;
                lblServerURL.Visible = showServerURL;
                txtServerURL.Visible = showServerURL;
            }

        }

        /**
        * Callbacks
        */
        async private void btnOK_Click(object sender, EventArgs e)
        {
            // A null selection skips only the token check. The required fields are username,
            // password and server URL, plus the token when RADIUS is chosen.
            AuthType authTyp = (AuthType)cbxAuthentication.SelectedItem;
            if(txtPassword.Text.Length == 0 || txtUsername.Text.Length == 0 || txtServerURL.Text.Length == 0 || (authTyp != null && authTyp.internalIdx == Constants.AUTHENTICATION_RADIUS_INTERNAL_INDEX && (txtToken.Text.Length == 0))){
                SessionVars.lastError = Branding.getValue("login_invalid_login", "Bitte geben Sie gültige Login-Daten ein!", "Please enter a valid login data!");
                MessageBox.Show(SessionVars.lastError, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }            
            else
            {
                string ServerURL = txtServerURL.Text;
                // The session URL is set before the probe, which takes no URL argument. Setting
                // the flag stops a server-box probe that is still awaiting, started when focus
                // left that box for this button, from restoring the previous URL.
                SessionVars.webserviceURL = ServerURL;
                serverURLSetByOK = true;
                if (await WebserviceClient.isWebserviceReachable())
                {
                    Properties.Settings.Default.username = txtUsername.Text;
                    // The password is encrypted once. The session always keeps it, but the saved
                    // settings keep it only when "save password" is ticked and otherwise get an
                    // empty string.
                    string password = DPAPI.Encrypt(DPAPI.KeyType.UserKey, txtPassword.Text, Constants.ENCRYPTION_SALT, "");
                    if (cbxSaveLoginData.Checked)
                    {
                        Properties.Settings.Default.password = password;                                                
                    }
                    else
                    {
                        Properties.Settings.Default.password = "";
                    }
                    Properties.Settings.Default.saveAuthentication = cbxSaveLoginData.Checked;
                    Properties.Settings.Default.webserviceURL = ServerURL;
                    int newLanguageSetting = cbxLanguage.SelectedIndex + 1;
                    // Compared before the setting is overwritten, so the ribbon is invalidated
                    // only when the language actually changes.
                    if (newLanguageSetting != Properties.Settings.Default.language)
                    {
                        SessionVars.currentRibbon.Invalidate();
                    }
                    Properties.Settings.Default.language = newLanguageSetting;
                    int internalIdx = ((AuthType)cbxAuthentication.SelectedItem).internalIdx;
                    Properties.Settings.Default.authentication = internalIdx;
                    SessionVars.authentication = internalIdx;
                    // Settings are saved before the login call, so they stay saved even if that
                    // call fails.
                    Properties.Settings.Default.Save();
                    SessionVars.username = txtUsername.Text;
                    SessionVars.password = password;
                    // The token is passed as typed. For non-RADIUS types its box is hidden but may
                    // still hold text.
                    if (await WebserviceClient.loginNew(SessionVars.username, SessionVars.password, txtToken.Text, internalIdx))
                    {
                        // Set before Dispose, so the closing handler does not record this close as
                        // a cancel.
                        okClicked = true;
                        Dispose();
                    }
                    else
                    {
                        SessionVars.lastError = Branding.getValue("login_invalid_login", "Bitte geben Sie gültige Login-Daten ein!", "Please enter a valid login data!");
                        MessageBox.Show(SessionVars.lastError, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
        /// Opens the server's reset-password page when the typed URL passes checkUrl, and otherwise
        /// the branded product URL with the same fragment. The link data added in the constructor
        /// is not read here.
        /// </summary>
        private void lklPasswordForgot_Clicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            lklPasswordForgot.LinkVisited = true;
            string ServerURL = txtServerURL.Text;
            if (WebserviceClient.checkUrl(GeneralFunctions.getParsedHTTPURL(ServerURL)))
            {
                System.Diagnostics.Process.Start(GeneralFunctions.getParsedHTTPURL(ServerURL) + "/#/reset-password");
            }
            else
            {
                System.Diagnostics.Process.Start(Branding.getValue("general_link_producturl", Constants.PRODUCT_DEFAULT_URL, Constants.PRODUCT_DEFAULT_URL) + "#/reset-password");
            }
        }

        private void btnProxySettings_Click(object sender, EventArgs e)
        {
            frmProxySettings frmProxySettings = new frmProxySettings();
            frmProxySettings.ShowDialog();
        }

        /// <summary>
        /// Marks every close that was not preceded by a successful login as canceled, for example
        /// the title-bar close button.
        /// </summary>
        private void frmLogin_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!okClicked)
            {
                SessionVars.loginDialogCanceled = true;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            SessionVars.loginDialogCanceled = true;
            Dispose();
        }

        private void frmLogin_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview, set in the constructor, routes Escape here from any focused control, and
            // it then acts like the cancel button.
            if (e.KeyValue == (char)Keys.Escape)
            {
                SessionVars.loginDialogCanceled = true;
                Dispose();
            }
        }

        async private void txtServerURL_Leave(object sender, EventArgs e)
        {
            // Texts of five characters or fewer are not probed and leave the authentication list
            // unchanged.
            if (txtServerURL.Text.Length > 5)
            {
                // The typed URL is swapped in only for the probe and then restored, unless OK
                // took a URL while the probe ran. Otherwise the session URL changes only on OK.
                string oldUrl = SessionVars.webserviceURL;
                SessionVars.webserviceURL = txtServerURL.Text;
                serverURLSetByOK = false;
                await WebserviceClient.isWebserviceReachable();
                if (!serverURLSetByOK)
                {
                    SessionVars.webserviceURL = oldUrl;
                }
                // Rebinds the list as it stands after the probe and restores the saved type when
                // the list has it. If the list lacks it, the first item is selected.
                bool authFound = false;
                if(SessionVars.availableAuthTypes != null && SessionVars.availableAuthTypes.Count > 0)
                {
                    cbxAuthentication.DataSource = SessionVars.availableAuthTypes;
                    for (int i = 0; i < SessionVars.availableAuthTypes.Count; i++)
                    {
                        AuthType authType = SessionVars.availableAuthTypes.ElementAt(i);
                        if (authType.internalIdx == Properties.Settings.Default.authentication)
                        {
                            cbxAuthentication.SelectedValue = Properties.Settings.Default.authentication;
                            // Set after the selection, so the saved type stands as the applied
                            // layout regardless of the layout the selection change ran.
                            lastSelectedInternalAuthType = Properties.Settings.Default.authentication;
                            authFound = true;

                        }
                    }
                }
                if (!authFound && cbxAuthentication.Items.Count > 0)
                {
                    cbxAuthentication.SelectedIndex = 0;
                }
                // Enabled again here, because an earlier probe may have locked the box when it
                // found a single type.
                if (SessionVars.availableAuthTypes.Count == 1)
                {
                    cbxAuthentication.Enabled = false;
                }
                else
                {
                    cbxAuthentication.Enabled = true;
                }
            }
        }

        private void cbxAuthentication_SelectedIndexChanged(object sender, EventArgs e)
        {
            //do things when Authentication is changed
            refreshMaskForAuthentication();
        }
    }
}
