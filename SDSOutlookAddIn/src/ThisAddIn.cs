using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Office = Microsoft.Office.Core;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace SDSOutlookAddIn
{
    /// <summary>
    /// Startklasse des Add-ins: Outlook erzeugt sie, setzt Application und ruft ThisAddIn_Startup auf
    /// </summary>
    public partial class ThisAddIn
    {
        public Outlook.Application Application { get; set; }

        public void ThisAddIn_Startup(object sender, EventArgs e)
        {
            // Gespeicherte Einstellungen in die Sitzung übernehmen
            SessionVars.webserviceURL = Properties.Settings.Default.webserviceURL;
            if (string.IsNullOrEmpty(SessionVars.webserviceURL))
            {
                SessionVars.webserviceURL = Constants.WEBSERVICE_DEFAULT_URL;
            }
            SessionVars.username = Properties.Settings.Default.username;
            SessionVars.password = Properties.Settings.Default.password;
            SessionVars.authentication = Properties.Settings.Default.authentication;

            Application.ItemSend += Application_ItemSend;
        }

        /// <summary>
        /// Outlook fragt hier nach dem Ribbon des Add-ins
        /// </summary>
        public Office.IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            return new SDSOutlookRibbonXML();
        }

        /// <summary>
        /// Erreichen die Anhänge einer gesendeten Mail das Anhangslimit, werden sie (nach Rückfrage)
        /// hochgeladen und als Freigabelinks oben in die Mail geschrieben
        /// </summary>
        private void Application_ItemSend(object Item, ref bool Cancel)
        {
            Outlook.MailItem mail = Item as Outlook.MailItem;
            int limit = Properties.Settings.Default.attachmentLimit;
            if (mail == null || limit < 0 || mail.Attachments.Count == 0)
            {
                return;
            }

            long attachmentsSize = 0;
            for (int i = 1; i <= mail.Attachments.Count; i++)
            {
                attachmentsSize += mail.Attachments[i].Size;
            }
            if (attachmentsSize < new AttachmentLimitFileSize(limit).getAsBytes())
            {
                return;
            }

            if (!Properties.Settings.Default.uploadWithoutDemand && MessageBox.Show(
                Branding.getValue("shareviasdsDialog_lbl_text", "Möchten Sie statt der Datei einen Download-Link versenden?", "Do you want to offer a download link instead of the file itself?"),
                Branding.getValue("shareviasdsDialog_lbl_header", "Große Dateien teilen:", "Large File Share:"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            // Login wie bei den Ribbon-Buttons
            if (!SessionVars.webserviceConnected)
            {
                SessionVars.loginDialogCanceled = false;
                // Die Anmeldung läuft auf diesem Thread weiter, daher werden beim Warten seine
                // Nachrichten verarbeitet; ein blockierendes Warten ließe sie nie fertig werden
                Task<int> login = WebserviceClient.connectToWebservice(false, true);
                for (Stopwatch waited = Stopwatch.StartNew(); !login.IsCompleted && waited.ElapsedMilliseconds < Constants.WEBSERVICE_WAIT_TIMEOUT; Thread.Sleep(10))
                {
                    System.Windows.Forms.Application.DoEvents();
                }
                if (!SessionVars.webserviceConnected)
                {
                    return;
                }
            }

            string tempFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(tempFolder);
            var files = new List<FileInfo>();
            for (int i = 1; i <= mail.Attachments.Count; i++)
            {
                string path = Path.Combine(tempFolder, mail.Attachments[i].FileName);
                mail.Attachments[i].SaveAsFile(path);
                files.Add(new FileInfo(path));
            }

            SessionVars.uploadedAttachments = new List<string>();
            SessionVars.mailItemOnSendEvent = mail;
            new frmChooseSDSFolder(files).ShowDialog();

            for (int i = mail.Attachments.Count; i >= 1; i--)
            {
                if (SessionVars.uploadedAttachments.Contains(mail.Attachments[i].FileName))
                {
                    mail.Attachments.Remove(i);
                }
            }
            GeneralFunctions.writeSharelinkTextToMail(mail, true);
            SessionVars.mailItemOnSendEvent = null;
            Directory.Delete(tempFolder, true);
        }
    }

    /// <summary>
    /// Zugriff auf die laufende Add-in-Instanz, von Outlook beim Laden gesetzt
    /// </summary>
    public static class Globals
    {
        public static ThisAddIn ThisAddIn { get; set; }
    }
}
