/*
 * Drives the main Secure Data Space ribbon in Outlook. Office loads its XML from an embedded
 * resource and fills in icons, labels and tips through callbacks, which rebuild branded lookup
 * tables and index them by the control's Tag. The share-file, upload-file and create-upload-share
 * buttons follow one path. Each resets the shared SessionVars flags and logs in through
 * WebserviceClient if not yet connected, then polls SessionVars.webserviceConnected for up to 30
 * seconds. Once connected it opens the matching dialog; otherwise it shows SessionVars.lastError
 * unless the user canceled the login. The settings button opens its form without any login.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Outlook = Microsoft.Office.Interop.Outlook;
using Office = Microsoft.Office.Core;
using System.Threading;
using System.Threading.Tasks;

namespace SDSOutlookAddIn
{
    /// <summary>
    /// Office calls the ribbon callbacks named in the XML through COM, so the class must be
    /// COM-visible.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class SDSOutlookRibbonXML : Office.IRibbonExtensibility
    {
        /// <summary>
        /// Set by Ribbon_Load and also published to SessionVars.currentRibbon.
        /// </summary>
        private Office.IRibbonUI ribbon;

        /// <summary>
        /// Holds the result of WebserviceClient.connectToWebservice; each action handler resets it
        /// to 0, and a negative value ends its wait loop early.
        /// </summary>
        private int webserviceReachableStatus
        { get; set; }

        #region brandings-attributes
        /// <summary>
        /// Keyed by control Tag: "shareFile", "uploadFile", "uploadShare" and "settings"; the
        /// labels table adds "ribbon", while screentips and supertips hold only "shareFile",
        /// "uploadFile" and "settings".
        /// </summary>
        private Dictionary<String, System.Drawing.Image> mapIcons { set; get; }
        private Dictionary<String, String> mapLabels { set; get; }
        private Dictionary<String, String> mapScreentips { set; get; }
        private Dictionary<String, String> mapSupertips { set; get; }
        #endregion

        public SDSOutlookRibbonXML()
        {
        }
        /// <summary>
        /// Builds fresh dictionaries on every call, so calling it again never hits a duplicate-key
        /// error from Add. Each value comes from Branding, which is given a key plus a German and
        /// an English text.
        /// </summary>
        private void refreshBrandings()
        {
            mapIcons = new Dictionary<String, System.Drawing.Image>();
            mapIcons.Add("shareFile", Branding.getImageByFilename("ico_downloadfreigabe"));
            mapIcons.Add("uploadFile", Branding.getImageByFilename("ico_productLogo"));
            mapIcons.Add("uploadShare", Branding.getImageByFilename("ico_uploadshare"));
            mapIcons.Add("settings", Branding.getImageByFilename("ico_einstellungen"));

            mapLabels = new Dictionary<string, string>();
            mapLabels.Add("shareFile", Branding.getValue("ribbon_buttons_addfile", "Datei von Secure Data Space freigeben", "Share file from Secure Data Space"));
            mapLabels.Add("uploadFile", Branding.getValue("ribbon_buttons_uploadfile", "Datei hochladen und freigeben", "Upload file and share"));
            mapLabels.Add("uploadShare", Branding.getValue("ribbon_buttons_createuploadshare", "Uploadkonto erstellen", "Create Uploadshare"));
            mapLabels.Add("settings", Branding.getValue("ribbon_buttons_settings", "Einstellungen", "Settings"));
            mapLabels.Add("ribbon", Branding.getValue("ribbon_label_text", "Secure Data Space", "Secure Data Space"));

            mapScreentips = new Dictionary<string, string>();
            mapScreentips.Add("shareFile", Branding.getValue("ribbon_buttons_addfile_tip_header", "Datei von Secure Data Space freigeben", "Share file from Secure Data Space"));
            mapScreentips.Add("uploadFile", Branding.getValue("ribbon_buttons_upload_tip_header", "Datei hochladen und freigeben", "Upload file and share"));
            mapScreentips.Add("settings", Branding.getValue("ribbon_buttons_settings_tip_header", "Einstellungen", "Settings"));

            mapSupertips = new Dictionary<string, string>();
            mapSupertips.Add("shareFile", Branding.getValue("ribbon_buttons_addfile_tip_text", "Wählen Sie eine Datei vom Secure Data Space, die Sie als Freigabelink versenden möchten.", "Choose a file from the Secure Data Space that you want to send as a sharelink."));
            mapSupertips.Add("uploadFile", Branding.getValue("ribbon_buttons_upload_tip_text", "Laden Sie eine Datei von Ihrem PC hoch und versenden Sie dieser per Freigabelink.", "Upload a file from your PC and send this via sharelink."));
            mapSupertips.Add("settings", Branding.getValue("ribbon_buttons_settings_tip_text", "Konfigurieren Sie hier Ihren Zugang zum Secure Data Space.", "Here can you configure your access to the Secure Data Space."));
        }

        #region IRibbonExtensibility-Member

        /// <summary>
        /// Ignores ribbonID and always returns the same embedded XML, or null if the resource is
        /// not found.
        /// </summary>
        public string GetCustomUI(string ribbonID)
        {
            return GetResourceText("SDSOutlookAddIn.SDSOutlookRibbonXML.xml");
        }

        #endregion

        #region Ribbon-Callback

        public void Ribbon_Load(Office.IRibbonUI ribbonUI)
        {
            this.ribbon = ribbonUI;

            // Stored globally so that code outside this class can reach the ribbon.
            SessionVars.currentRibbon = ribbon;
        }


        /// <summary>
        /// Callers await the returned task, so the login form is closed before their wait loops
        /// start counting.
        /// </summary>
        public async Task connectToWebservice(bool displayErrorMsg, bool displayLoginForm)
        {
            // Show login form
            webserviceReachableStatus = await WebserviceClient.connectToWebservice(displayErrorMsg, displayLoginForm);
        }

        /// <summary>
        /// Branding is reloaded on every callback, and the control's Tag must be a key of the
        /// table; an unknown Tag makes the dictionary indexer throw KeyNotFoundException.
        /// </summary>
        public Image getIcon(Office.IRibbonControl control)
        {
            refreshBrandings();

            return mapIcons[control.Tag];
        }

        public String getText(Office.IRibbonControl control)
        {
            refreshBrandings();

            return mapLabels[control.Tag];
        }

        public String getScreentip(Office.IRibbonControl control)
        {
            refreshBrandings();

            return mapScreentips[control.Tag];
        }

        public String getSupertip(Office.IRibbonControl control)
        {
            refreshBrandings();

            return mapSupertips[control.Tag];
        }


        /// <summary>
        /// Declared async void because ribbon callbacks return void, so Office does not wait for
        /// this method.
        /// </summary>
        public async void onShareFile(Office.IRibbonControl control)
        {
            // 300 checks at 100 ms each give at most 30 seconds of waiting for the connection once
            // the login form is closed. Each wait is awaited, so the UI thread stays free.
            int maximumWaitingTime = 300;
            int counter = 0;

            // Both values are reset first, so a negative status or a canceled login from an
            // earlier click cannot end this wait or hide its error message.
            webserviceReachableStatus = 0;
            SessionVars.loginDialogCanceled = false;

            // Login to webservice if not connected
            if (SessionVars.webserviceConnected == false)
            {
                // Runs only when not already connected; a connected session goes straight to the
                // dialog.
                await connectToWebservice(false, true);

                // The loop stops at the first of these: connected, 300 passes, or a negative
                // status. For example, a status of -1 skips the loop entirely and leads to the
                // error message.
                while ((SessionVars.webserviceConnected == false) && (counter < maximumWaitingTime) && (webserviceReachableStatus >= 0))
                {
                    counter++;
                    await Task.Delay(100);

                    // Cancellation is checked after each delay; breaking here leaves
                    // webserviceConnected false, and the check below then suppresses the error
                    // box.
                    if (SessionVars.loginDialogCanceled == true)
                    {
                        break;
                    }
                }
            }

            // Connection state is re-read here because the loop can end for several reasons, not
            // only success.
            if (SessionVars.webserviceConnected == true)
            {
                frmChooseSDSFile fChooseFile = new frmChooseSDSFile();
                fChooseFile.ShowDialog();
            }
            else
            {
                // The error box appears only when login failed or timed out, not when the user
                // closed the login dialog.
                if (SessionVars.loginDialogCanceled == false)
                {
                    System.Windows.Forms.MessageBox.Show(SessionVars.lastError, Branding.getValue("exception_general_msgbox_header", "Secure Data Space Error", "Secure Data Space Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }


        /// <summary>
        /// Uses the same login-and-wait sequence as onShareFile, then lets the user pick local
        /// files to upload.
        /// </summary>
        public async void onUploadFile(Office.IRibbonControl control)
        {
            int maximumWaitingTime = 300;
            int counter = 0;

            webserviceReachableStatus = 0;
            SessionVars.loginDialogCanceled = false;

            // Login to webservice if not connected
            if (SessionVars.webserviceConnected == false)
            {
                await connectToWebservice(false, true);

                while ((SessionVars.webserviceConnected == false) && (counter < maximumWaitingTime) && (webserviceReachableStatus >= 0))
                {
                    counter++;
                    await Task.Delay(100);

                    if (SessionVars.loginDialogCanceled == true)
                    {
                        break;
                    }
                }
            }

            if (SessionVars.webserviceConnected == true)
            {
                OpenFileDialog fdialog = new OpenFileDialog();
                fdialog.Title = Branding.getValue("ribbon_selectfile_title", "Datei für SDS auswählen", "Select file for SDS");
                // Starts in the user's home folder, formed by joining the HOMEDRIVE and HOMEPATH
                // environment variables.
                fdialog.InitialDirectory = Environment.ExpandEnvironmentVariables("%HOMEDRIVE%%HOMEPATH%");
                fdialog.Filter = "All files (*.*)|*.*|All files (*.*)|*.*";
                // FilterIndex is 1-based, so 2 selects the second of the two identical entries in
                // the filter string.
                fdialog.FilterIndex = 2;
                // RestoreDirectory puts the process's current directory back after the dialog
                // closes.
                fdialog.RestoreDirectory = true;
                fdialog.Multiselect = true;

                if(fdialog.ShowDialog() == DialogResult.OK)
                {
                    // Each selected path is wrapped in a FileInfo, and the whole list goes to the
                    // folder chooser, which receives all the files in a single call.
                    var fileList = new List<FileInfo>();
                    foreach(String fileName in fdialog.FileNames)
                    {
                        fileList.Add(new FileInfo(fileName));
                    }

                    // "Liste übergeben"
                    frmChooseSDSFolder fChooseFolder = new frmChooseSDSFolder(fileList);
                    fChooseFolder.ShowDialog();
                }
            }
            else
            {
                if (SessionVars.loginDialogCanceled == false)
                {
                    System.Windows.Forms.MessageBox.Show(SessionVars.lastError, Branding.getValue("exception_general_msgbox_header", "Secure Data Space Error", "Secure Data Space Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }


        /// <summary>
        /// Opens the settings form directly, with no login check.
        /// </summary>
        public void onSettingsClick(Office.IRibbonControl control)
        {
            // Settings form
            frmSettings fSettings = new frmSettings();
            fSettings.ShowDialog();
        }

        
        /// <summary>
        /// Uses the same login-and-wait sequence as onShareFile, then opens the node chooser for
        /// creating an upload share.
        /// </summary>
        public async void onCreateUploadShare(Office.IRibbonControl control)
        {
            int maximumWaitingTime = 300;
            int counter = 0;

            webserviceReachableStatus = 0;
            SessionVars.loginDialogCanceled = false;

            // Login to webservice if not connected
            if (SessionVars.webserviceConnected == false)
            {
                await connectToWebservice(false, true);

                while ((SessionVars.webserviceConnected == false) && (counter < maximumWaitingTime) && (webserviceReachableStatus >= 0))
                {
                    counter++;
                    await Task.Delay(100);

                    if (SessionVars.loginDialogCanceled == true)
                    {
                        break;
                    }
                }
            }

            if (SessionVars.webserviceConnected == true)
            {
                frmChooseSDSNodeForUploadShare fChooseUploadshare = new frmChooseSDSNodeForUploadShare();
                fChooseUploadshare.ShowDialog();
            }
            else
            {
                if (SessionVars.loginDialogCanceled == false)
                {
                    System.Windows.Forms.MessageBox.Show(SessionVars.lastError, Branding.getValue("exception_general_msgbox_header", "Secure Data Space Error", "Secure Data Space Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }


        }


        #endregion



        #region Hilfsprogramme

        /// <summary>
        /// Same lookup as in AttachmentContextRibbon: case-insensitive name match, text of the
        /// first hit, null if nothing matches.
        /// </summary>
        private static string GetResourceText(string resourceName)
        {
            System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
            string[] resourceNames = asm.GetManifestResourceNames();
            for (int i = 0; i < resourceNames.Length; ++i)
            {
                if (string.Compare(resourceName, resourceNames[i], StringComparison.OrdinalIgnoreCase) == 0)
                {
                    using (StreamReader resourceReader = new StreamReader(asm.GetManifestResourceStream(resourceNames[i])))
                    {
                        if (resourceReader != null)
                        {
                            return resourceReader.ReadToEnd();
                        }
                    }
                }
            }
            return null;
        }

        #endregion

    }
}
