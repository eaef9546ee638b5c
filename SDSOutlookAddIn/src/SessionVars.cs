using System.Collections.Generic;
using Office = Microsoft.Office.Core;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace SDSOutlookAddIn
{
    /// <summary>
    /// Zustand der laufenden Sitzung, den alle Dialoge und der WebserviceClient lesen und schreiben
    /// </summary>
    static class SessionVars
    {
        public static bool webserviceConnected { get; set; }
        public static string webserviceURL { get; set; }
        public static string username { get; set; }
        /// <summary>
        /// DPAPI-verschlüsselt, wie in den Einstellungen
        /// </summary>
        public static string password { get; set; }
        public static int authentication { get; set; }
        public static List<AuthType> availableAuthTypes { get; set; } = new List<AuthType>();
        public static Dictionary<string, string> systemSettings { get; set; }

        public static string lastError { get; set; }
        public static string lastErrorCode { get; set; }
        public static bool loginInvalid { get; set; }
        public static bool loginDialogCanceled { get; set; }

        public static Office.IRibbonUI currentRibbon { get; set; }

        public static List<ShareLinkTextCreationData> sharelinkTextData { get; set; } = new List<ShareLinkTextCreationData>();
        public static List<string> uploadedFiles { get; set; } = new List<string>();
        public static List<string> uploadedAttachments { get; set; } = new List<string>();
        /// <summary>
        /// Die Mail, deren Sendeereignis gerade Anhänge hochlädt; sonst null
        /// </summary>
        public static Outlook.MailItem mailItemOnSendEvent { get; set; }
        public static bool cancelCurrentFileUpload { get; set; }
    }
}
