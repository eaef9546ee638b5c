/*
 * Appends timestamped text to one log file under the user's application data folder, in a
 * subfolder named by the branding company name. Every writer opens the file through
 * getLogStreamWriter, writes, and closes it, so no handle is kept between calls. writeLog and
 * writeWebserviceExceptionLog write regardless of settings, while writeTrace and the helpers built
 * on it write only when the debug setting is on. Exceptions raised while opening or writing the
 * file are caught and dropped.
 */
using System;
using System.IO;
using SSP.SecureDataSpace.Client.Exceptions;
using System.Windows;
using System.Net;
using System.Net.Http.Headers;
using OutlookAddInBranding;

namespace SDSOutlookAddIn
{
    static class Logger
    {
        /// <summary>
        /// Prefixes the exception text with the caller's source name; it is written regardless of
        /// the debug setting.
        /// </summary>
        public static void writeException(string source, BadRequestException e)
        {
            Logger.writeLog("Wrapper-Error: Source " + source + ": " +e.ToString());
        }

        public static void writeLog(string logtext)
        {
            try
            {
                StreamWriter log = getLogStreamWriter();
                // An empty line follows each entry to separate entries in the file.
                log.WriteLine("[" + DateTime.Now + "] " + logtext);
                log.WriteLine();
                log.Close();
            }
            catch (Exception e)
            {
                
            }
        }

        /// <summary>
        /// Writes the service error's code, debug info and message as a framed block, each line
        /// with its own timestamp.
        /// </summary>
        public static void writeWebserviceExceptionLog(string function, BadRequestException e)
        {
            try
            {
                StreamWriter log = getLogStreamWriter();
                log.WriteLine("--------------- WS-Exception --------------------");
                log.WriteLine("[" + DateTime.Now + "] Function: " + function);
                log.WriteLine("[" + DateTime.Now + "] ErrorCode: " + e.ErrorCode);
                log.WriteLine("[" + DateTime.Now + "] DebugInfo: " + e.DebugInfo);
                log.WriteLine("[" + DateTime.Now + "] Message: " + e.Message);
                log.WriteLine("-----------------------------------------------------");
                log.WriteLine();
                log.Close();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Returns an open writer positioned at the end of the log; the caller must close it. The
        /// StreamWriter constructor creates a missing file, and File.AppendText opens an existing
        /// one, so earlier entries are kept either way. Neither branch creates the company-name
        /// folder, so it must already exist.
        /// </summary>
        private static StreamWriter getLogStreamWriter()
        {
            StreamWriter result;
            string appDataPath = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                BrandingClass.getValue(EBrandingKeys.generalCompanyName, "general_company_name", "Example Vendor Ltd", "Example Vendor Ltd"));
            string fileLoc = appDataPath + @"\SDSOutlookAddInLog.txt";
            if (!File.Exists(fileLoc))
            {
                result = new StreamWriter(fileLoc);
            }
            else
            {
                result = File.AppendText(fileLoc);
            }
            return result;
        }

        public static void writeTrace(string logtext)
        {
            // The debug setting is read on every call, so a change to its in-memory value applies
            // to the next trace.
            if (Properties.Settings.Default.debug)
            {
                try
                {
                    StreamWriter log = getLogStreamWriter();
                    log.WriteLine("[" + DateTime.Now + "] DEBUG: " + logtext);
                    log.WriteLine();
                    log.Close();
                }
                catch (Exception e)
                {

                }
            }
        }

        /// <summary>
        /// Writes the current user, service and proxy settings as one trace block; the whole block
        /// is skipped unless debug is on.
        /// </summary>
        public static void logCurrentSettings()
        {
            if (Properties.Settings.Default.debug)
            {
                logNewTraceBlock("Current Settings");
                writeTrace("Username: " + Properties.Settings.Default.username);
                writeTrace("Webservice: " + SessionVars.webserviceURL);
                writeTrace("Save authentication: " + Properties.Settings.Default.saveAuthentication);
                writeTrace("Language: " + Properties.Settings.Default.language);
                writeTrace("uploadWithoutDemand: " + Properties.Settings.Default.uploadWithoutDemand);
                writeTrace("Use Proxy: " + Properties.Settings.Default.useProxy);
                writeTrace("Proxy Username: " + Properties.Settings.Default.proxyUsername);
                writeTrace("Proxy URL: " + Properties.Settings.Default.proxyURL);
                writeTrace("Proxy Port: " + Properties.Settings.Default.proxyPort);                
                writeTrace("Use Proxy Authentication: " + Properties.Settings.Default.useProxyAuth);
                writeTrace("Attachment Limit : " + Properties.Settings.Default.attachmentLimit);
                logEndTraceBlock();
            }
        }

        /// <summary>
        /// The else branch also runs when debug is off, but writeTrace then writes nothing; with
        /// debug on, reaching it means the proxy is null.
        /// </summary>
        public static void logProxy(WebProxy proxy)
        {
            if (proxy != null && Properties.Settings.Default.debug)
            {
                if (proxy.Address != null)
                {
                    if (proxy.Address.AbsolutePath != null)
                    {
                        writeTrace("Proxy Address AbsolutePath: " + proxy.Address.AbsolutePath.ToString());
                    }
                    else
                    {
                        writeTrace("Proxy Address AbsolutePath is null");
                    }
                    if (proxy.Address.AbsoluteUri != null)
                    {
                        writeTrace("Proxy Address AbsoluteUri: " + proxy.Address.AbsoluteUri.ToString());
                    }
                    else
                    {
                        writeTrace("Proxy Address AbsoluteUri is null");
                    }
                    if (proxy.Address.Authority != null)
                    {
                        writeTrace("Proxy Address Authority: " + proxy.Address.Authority.ToString());
                    }
                    else
                    {
                        writeTrace("Proxy Address Authority is null");
                    }
                }
                else
                {
                    writeTrace("Proxy Address is null");
                }
                writeTrace("Proxy UseDefaultCredentials " + proxy.UseDefaultCredentials.ToString());
                if (proxy.Credentials != null)
                {
                    // For a NetworkCredential, which does not override ToString, this logs only
                    // its type name.
                    writeTrace("Proxy Credentials " + proxy.Credentials.ToString());
                }
                else
                {
                    writeTrace("Proxy Credentials are null");
                }
            }
            else
            {
                writeTrace("Proxy is null");
            }
        }

        /// <summary>
        /// Follows the same pattern as logProxy for the process's default network credentials: the
        /// user name and domain are traced, and no other credential field is.
        /// </summary>
        public static void logDefaultNetworkCredentials()
        {
            if (CredentialCache.DefaultNetworkCredentials != null && Properties.Settings.Default.debug)
            {
                if (CredentialCache.DefaultNetworkCredentials.UserName != null)
                {
                    writeTrace("Proxy Credentials Username " + CredentialCache.DefaultNetworkCredentials.UserName);
                }
                else
                {
                    writeTrace("Proxy Credentials Username is null");
                }
                if (CredentialCache.DefaultNetworkCredentials.Domain != null)
                {
                    writeTrace("Proxy Credentials Domain " + CredentialCache.DefaultNetworkCredentials.Domain);
                }
                else
                {
                    writeTrace("Proxy Credentials Domain is null");
                }
            }
            else
            {
                writeTrace("Proxy Credentials are null");
            }
        }
        
        /// <summary>
        /// The opening and closing separator lines mark a group of trace entries; callers pair
        /// logNewTraceBlock with logEndTraceBlock.
        /// </summary>
        public static void logNewTraceBlock(string header)
        {
            writeTrace("--------------- " + header + " --------------------");
        }

        public static void logEndTraceBlock()
        {
            writeTrace("-----------------------------------------------------");
        }

    }
}
