/*
 * Holds shared settings for the add-in: icon resource names, default web-service address parts,
 * setting keys and the internal authentication indexes that AuthType compares against. It also has
 * helpers that format the assembly version and the running Outlook version for display. The fields
 * are plain static values that other classes read directly.
 */
using System;
using System.Globalization;
using System.Reflection;

namespace SDSOutlookAddIn
{
    internal static class Constants
    {
        public static string IMAGE_DEFAULT_FILE = "ico_fallback";
        public static string IMAGE_DATAROOM_FILE = "ico_datarooms";
        public static string IMAGE_FOLDER_FILE = "ico_ordner";
        public static string DIALOG_DEFAULT_ICON = "ico_productIcon";

        public static string WEBSERVICE_DEFAULT_URL = "https://secure-storage.example/";
        public static string WEBSERVICE_DEFAULT_PATH = "api";
        public static string WEBSERVICE_DEFAULT_PORT = "443";
        public static string WEBSERVICE_DEFAULT_PATH_VERSION = "v4";
        public static int WEBSERVICE_WAIT_TIMEOUT = 10000;

        public static string PRODUCT_DEFAULT_URL = "https://secure-storage.example/";

        public static string SETTING_DOWNLOADSHARE_EXPIRATION_DATE_KEY = "default_downloadshare_expiration_period";
        public static string SETTING_UPLOAD_FILE_EXPIRATION_DATE_KEY = "default_file_upload_expiration_date";
        public static string SETTING_UPLOAD_SHARE_EXPIRATION_DATE_KEY = "default_uploadshare_expiration_period";
        public static string SETTING_ALLOW_SYSTEM_GLOBAL_WEAK_PASSWORD = "allow_system_global_weak_password";

        public static string ENCRYPTION_SALT = "<ENCRYPTION_SALT>";

        /// <summary>
        /// AuthType uses 0 for an unknown identifier, so these three must stay distinct and nonzero
        /// for isActive to tell them apart.
        /// </summary>
        public static int AUTHENTICATION_SQL_INTERNAL_INDEX = 1;
        public static int AUTHENTICATION_AD_INTERNAL_INDEX = 2;
        public static int AUTHENTICATION_RADIUS_INTERNAL_INDEX = 3;

        public static int WEBSERVICE_CALL_API_INTERVAL = 1800000;

        public static string ERRORCODE_EULA = "errorCode:412";

        public static string getVersion()
        {
            var version = Assembly.GetExecutingAssembly().GetName().Version;

            return version.Major + "." + version.Minor + "." + version.Build;
        }

        public static string getVersionInclRevision()
        {
            var version = Assembly.GetExecutingAssembly().GetName().Version;
            return string.Format(CultureInfo.InvariantCulture,
                "{0}.{1}.{2}.{3}",
                version.Major, version.Minor, version.Build, version.Revision);
        }

        /// <summary>
        /// Returns Outlook's raw version string with a release name appended from its major number,
        /// e.g. "15.0.4569.1506" becomes "15.0.4569.1506 - Outlook 2013"; any major of 16 or above
        /// is labelled 2016.
        /// </summary>
        public static string getOutlookVersion()
        {
            string version = Globals.ThisAddIn.Application.Version;

            // If the major part does not parse, the exception is logged and the raw version is
            // returned without a suffix.
            try
            {
                string[] values = Globals.ThisAddIn.Application.Version.Split('.');
                double number = Double.Parse(values[0]);

                // Every major number below 12 is labelled 2003, and 13 counts as 2007 because the
                // next check is below 14.
                if (number < 12)
                {
                    // Office 2003
                    version += " - Outlook 2003";
                }
                else if (number < 14)
                {
                    // Office 2007
                    version += " - Outlook 2007";
                }
                else if (number < 15)
                {
                    // Office 2010
                    version += " - Outlook 2010";
                }
                else if (number < 16)
                {
                    // Office 2013
                    version += " - Outlook 2013";
                }
                else
                {
                    // Office 2016
                    version += " - Outlook 2016";
                }
            }
            catch (Exception e)
            {
                Logger.writeLog(e.ToString());
            }

            return version;
        }
    }
}
