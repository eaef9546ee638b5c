/*
 * Edits the add-in's proxy settings: the constructor loads the stored mode, credentials, server
 * and port from Properties.Settings.Default into the controls and sets captions through Branding,
 * and the save handler writes them back and persists them. The stored integer useProxy maps to the
 * three radio buttons, 0 to the first, 1 to the second and 2 to the third, in both directions.
 * Server, port and the auth checkbox are enabled only in mode 2, and username and password only
 * when mode 2 is chosen and the checkbox is ticked. Save, Cancel and Escape all dispose the form;
 * only Save writes settings.
 */
using System;
using System.Windows.Forms;

namespace SDSOutlookAddIn
{
    public partial class frmProxySettings : Form
    {
        public frmProxySettings()
        {
            InitializeComponent();
            // Setting Checked here already fires the CheckedChanged handlers, but they read the
            // auth checkbox before it is loaded from settings further down, so the field states
            // are set again at the end of the constructor.
            rbtnProxySettings1.Checked = Properties.Settings.Default.useProxy == 0;
            rbtnProxySettings2.Checked = Properties.Settings.Default.useProxy == 1;
            rbtnProxySettings3.Checked = Properties.Settings.Default.useProxy == 2;

            txtProxyUsername.Text = Properties.Settings.Default.proxyUsername;
            // The stored password goes through DPAPI.Decrypt with the same salt constant that
            // DPAPI.Encrypt is given on save, so the two calls must stay paired.
            txtProxyPassword.Text = DPAPI.Decrypt(Properties.Settings.Default.proxyPassword, Constants.ENCRYPTION_SALT);
            txtProxyUrl.Text = Properties.Settings.Default.proxyURL;
            txtProxyPort.Text = Properties.Settings.Default.proxyPort;

            lblProxyPassword.Text = Branding.getValue("proxysettings_lbl_password", "Passwort:", "Password:");
            lblProxySettingsHeader.Text = Branding.getValue("proxysettings_lbl_header", "Proxy Einstellungen", "Proxy Settings");
            lblProxySettingsSubHeader.Text = Branding.getValue("proxysettings_lbl_subheader", "Konfigurieren Sie hier Ihren Proxy", "Configure your proxy here");
            lblProxyUrl.Text = Branding.getValue("proxysettings_lbl_serverurl", "Server:", "Server:");
            lblProxyUsername.Text = Branding.getValue("proxysettings_lbl_username", "Benutzername:", "Username:");
            cbxProxyAuthRequired.Text = Branding.getValue("proxysettings_cbx_savedata", "Anmeldung erforderlich", "Authentication required");
            btnCancelProxySettings.Text = Branding.getValue("proxysettings_btn_cancel", "Abbrechen", "Cancel");
            btnSaveProxySettings.Text = Branding.getValue("proxysettings_btn_save", "Speichern", "Save");
            rbtnProxySettings1.Text = Branding.getValue("proxysettings_rbtn_proxysetting1", "Kein Proxy", "No Proxy");
            rbtnProxySettings2.Text = Branding.getValue("proxysettings_rbtn_proxysetting2", "Automatische Erkennung", "Automatic Detection");
            rbtnProxySettings3.Text = Branding.getValue("proxysettings_rbtn_proxysetting3", "Manuelle Konfiguration", "Manual Configuration");

            Text = Branding.getValue("proxysettings_lbl_form", "Proxy Einstellungen", "Proxy Settings");
            Icon = Branding.getIconByFilename(Constants.DIALOG_DEFAULT_ICON);
            picProxySettings.Image = Branding.getImageByFilename("ico_systemdaten");

            // Ticking the checkbox fires its handler, which would enable the credential fields in
            // any mode, so the block below then sets both field groups from the stored mode.
            cbxProxyAuthRequired.Checked = Properties.Settings.Default.useProxyAuth;
            if (Properties.Settings.Default.useProxy == 2)
            {
                enableDisableAuthFields(Properties.Settings.Default.useProxyAuth);
                enableDisableProxyFields(true);
            }
            else
            {
                enableDisableAuthFields(false);
                enableDisableProxyFields(false);
            }
            // KeyPreview lets the form's KeyDown handler see Escape even while a text box has
            // focus.
            KeyPreview = true;
        }

        private void btnSaveProxySettings_Click(object sender, EventArgs e)
        {
            // Any state other than the second or third button being checked, including none
            // checked, is stored as 0.
            if (rbtnProxySettings2.Checked)
            {
                Properties.Settings.Default.useProxy = 1;
            }
            else if (rbtnProxySettings3.Checked)
            {
                Properties.Settings.Default.useProxy = 2;
            }
            else
            {
                Properties.Settings.Default.useProxy = 0;
            }

            // Username, password, server and port are saved in every mode, so switching away from
            // manual keeps the entered values for the next time the dialog opens.
            Properties.Settings.Default.proxyUsername = txtProxyUsername.Text;
            Properties.Settings.Default.proxyPassword = DPAPI.Encrypt(DPAPI.KeyType.UserKey, txtProxyPassword.Text, Constants.ENCRYPTION_SALT, "");

            // Outside manual mode useProxyAuth is forced to false regardless of the checkbox; for
            // example mode 1 with the box ticked stores false.
            if (rbtnProxySettings3.Checked)
            {
                Properties.Settings.Default.useProxyAuth = cbxProxyAuthRequired.Checked;
            }
            else
            {
                Properties.Settings.Default.useProxyAuth = false;
            }

            Properties.Settings.Default.proxyURL = txtProxyUrl.Text;
            Properties.Settings.Default.proxyPort = txtProxyPort.Text;
            Properties.Settings.Default.Save();
            // Dispose closes the dialog after Save has already persisted the values.
            Dispose();
        }

        private void rbtnProxySettings1_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnProxySettings1.Checked)
            {
                enableDisableAuthFields(false);
                enableDisableProxyFields(false);
            }
        }

        private void rbtnProxySettings2_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnProxySettings2.Checked)
            {
                enableDisableAuthFields(false);
                enableDisableProxyFields(false);
            }
        }

        private void rbtnProxySettings3_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnProxySettings3.Checked)
            {
                enableDisableAuthFields(cbxProxyAuthRequired.Checked);
                enableDisableProxyFields(true);
            }
        }

        private void cbxProxyAuthRequired_CheckedChanged(object sender, EventArgs e)
        {
            enableDisableAuthFields(cbxProxyAuthRequired.Checked);
        }

        /// <summary>
        /// Toggles only the credential labels and boxes; disabling the checkbox through
        /// enableDisableProxyFields does not reach these, so callers must call both.
        /// </summary>
        private void enableDisableAuthFields(bool enabled)
        {
            lblProxyPassword.Enabled = enabled;
            lblProxyUsername.Enabled = enabled;
            txtProxyPassword.Enabled = enabled;
            txtProxyUsername.Enabled = enabled;
        }

        private void enableDisableProxyFields(bool enabled)
        {
            lblProxyUrlSeperator.Enabled = enabled;
            lblProxyUrl.Enabled = enabled;
            txtProxyUrl.Enabled = enabled;
            txtProxyPort.Enabled = enabled;
            cbxProxyAuthRequired.Enabled = enabled;
        }

        /// <summary>
        /// Closes without writing anything, so all edits are discarded; Escape below behaves the
        /// same way.
        /// </summary>
        private void btnCancelProxySettings_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        private void frmProxySettings_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (char)Keys.Escape)
            {
                Dispose();
            }
        }
    }
}
