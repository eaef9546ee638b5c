/*
 * Wraps the Secure Data Space client services for the Outlook add-in behind static methods that
 * share one set of service objects, one authentication token and one keep-alive timer. The service
 * objects are rebuilt from the webservice URL and the proxy setting on every reachability check
 * and every login, so one of those must run before any other call uses them. connectToWebservice
 * does both in order, first isWebserviceReachable and then loginNew, and opens the login form when
 * either step fails. Failures are not passed on as exceptions: each method logs, puts a branded
 * message into SessionVars.lastError and returns null or a negative number. The favorites and
 * node-tree reads log in again after a 401 and then run themselves again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SSP.SecureDataSpace.Client.Services;
using SSP.SecureDataSpace.Client.Models;
using System.IO;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Threading;
using System.Timers;
using SSP.SecureDataSpace.Client.Exceptions;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;


namespace SDSOutlookAddIn
{
    /// <summary>
    /// Wrapperclass for webservice calls to secure dataspace
    /// </summary>
    class WebserviceClient
    {
        /// <summary>
        /// Authentication service used for the reachability check, for fetching the token and for
        /// the list of login types. initializeEndpoints replaces it each time it runs, together
        /// with the other services below.
        /// </summary>
        static Authentication authentication;
        /// <summary>
        /// Files service used only for uploads. initializeNodesFilesServiceEndpoints builds it
        /// again for each upload, with that upload's cancellation token, so a cancel reaches only
        /// the current transfer.
        /// </summary>
        static NodesFiles nodesFilesService;
        /// <summary>
        /// Files service built together with the other endpoints and given no cancellation token;
        /// getFileData reads file metadata through it.
        /// </summary>
        static NodesFiles nodesFilesServiceWithoutToken;
        static Nodes nodesService;
        static Shares shareService;
        static Configuration configService;
        static NodesFolders nodesFoldersService;
        static NodesRooms nodesRoomsService;
        static Resources resourcesService;
        /// <summary>
        /// Token from the last login that returned a value, passed to every service call. If the
        /// token request throws, the field keeps its previous value.
        /// </summary>
        private static string token { get; set; }
        /// <summary>
        /// Last URL that checkUrl found answering 200. A later check of exactly the same string
        /// returns true without sending a request.
        /// </summary>
        private static string lastCheckedURL { get; set; }
        /// <summary>
        /// Keep-alive timer. It is created on the first successful login and disabled while each
        /// later login is checked. It is enabled again only when a token came back.
        /// </summary>
        private static System.Timers.Timer callAPITimer;

        /// <summary>
        /// Connect to secure data space webservice
        /// </summary>
        /// <returns></returns>
        public static async Task<int> connectToWebservice()
        {
            // The default overload shows both the error box and the login form.
            return await connectToWebservice(true, true);
        }

        /// <summary>
        /// Connect to secure data space webservice with parameters
        /// </summary>
        /// <returns></returns>
        public static async Task<int> connectToWebservice(bool displayErrorMsg, bool displayLoginForm)
        {
            // The method returns -1 only when the service is unreachable and 0 in every other
            // case, even when the login failed or was canceled. Callers therefore learn the result
            // from SessionVars.webserviceConnected and SessionVars.loginDialogCanceled, not from
            // the return value.
            try
            {
                // The flag is cleared first, so an attempt that fails or throws part way leaves it
                // false.
                SessionVars.webserviceConnected = false;

                // isWebserviceReachable also rebuilds the endpoints and, when the server answers,
                // reloads the active login types before any login form opens.
                if (!await isWebserviceReachable())
                {
                    // The error box appears only when no login form follows. With the form,
                    // lastError is left for the caller to show.
                    if (displayErrorMsg && !displayLoginForm)
                    {
                        MessageBox.Show(SessionVars.lastError, Branding.getValue("exception_general_msgbox_header", "Secure Data Space Error", "Secure Data Space Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    if (displayLoginForm)
                    {
                        bool showLogin = true;
                        // The form reopens until SessionVars.webserviceConnected is true or the
                        // user cancels the dialog.
                        while (showLogin)
                        {
                            frmLogin loginForm = new frmLogin();
                            loginForm.ShowDialog();

                            if (SessionVars.loginDialogCanceled)
                            {
                                break;
                            }

                            showLogin = !SessionVars.webserviceConnected;
                        }

                        // If the dialog was not canceled, the loop ended with the flag already
                        // true. Setting it here keeps the flag true for the caller.
                        if (!SessionVars.loginDialogCanceled)
                        {
                            SessionVars.webserviceConnected = true;
                        }
                    }

                    // This path returns -1 even after a login through the form succeeded, so the
                    // settings fetch at the end of the method does not run here.
                    return -1;
                }

                // The stored username and password are used first. loginNew returns true only when
                // the server sent back a non-empty token, and it has already set
                // webserviceConnected in that case.
                bool loginFailed = !await loginNew(SessionVars.username, SessionVars.password, null, SessionVars.authentication);
                // On failure, the login form is shown again until the connected flag is true or
                // the user cancels.
                while (loginFailed)
                {
                    if (displayLoginForm)
                    {
                        frmLogin loginForm = new frmLogin();
                        loginForm.ShowDialog();

                        if (SessionVars.loginDialogCanceled)
                        {
                            break;
                        }

                        loginFailed = !SessionVars.webserviceConnected;
                    }
                    else
                    {
                        // With no form allowed, the canceled flag is set to mark the failure, so
                        // the check below does not mark the session connected.
                        SessionVars.loginDialogCanceled = true;
                        break;
                    }
                }

                // Reached without a cancel either because loginNew succeeded or because a login
                // through the form succeeded. Either way, the session counts as connected.
                if (!SessionVars.loginDialogCanceled)
                {
                    SessionVars.webserviceConnected = true;
                }
            }
            catch (Exception exc)
            {
                // Exceptions are only logged. The method still falls through to the settings check
                // and returns 0.
                Logger.writeLog(exc.ToString());
            }

            if (SessionVars.webserviceConnected)
            {
                // Settings are loaded only for a connected session. SessionVars.systemSettings
                // becomes null when that request fails.
                SessionVars.systemSettings = await getUserSettingsNew();
            }

            return 0;
        }

        /// <summary>
        /// initialize endpoints for wepservice calls
        /// </summary>
        private static void initializeEndpoints()
        {
            // Proxy setting: 1 takes the system proxy with the user's default credentials, and 2
            // takes the manual proxy from the settings. Any other positive value still counts as
            // using a proxy but leaves the handler's Proxy unset, so that unset value is what the
            // services receive.
            bool useProxy = false;

            // The handler is used only to hold the chosen proxy. It is never passed to the
            // services; only its Proxy value is.
            HttpClientHandler clientHandler = new HttpClientHandler();
            if (Properties.Settings.Default.useProxy > 0)
            {
                useProxy = true;
                if (Properties.Settings.Default.useProxy == 1)
                {
                    clientHandler.Proxy = getSystemWebProxy();
                } else if(Properties.Settings.Default.useProxy == 2)
                {
                    clientHandler.Proxy = getDefaultWebProxy();
                }
            }

            Logger.writeTrace("initializeEndpoints");
            // getAPIURL returns an empty string when no webservice URL is stored, and every
            // service below is then built with that empty base URL.
            string sdsEndpointBaseUrl = getAPIURL();
            if(useProxy)
            {
                // Each service gets the same base URL and the same proxy. The old instances are
                // replaced, while the token lives in its own field and survives this rebuild.
                authentication = new Authentication(sdsEndpointBaseUrl, clientHandler.Proxy);
            } else { 
                authentication = new Authentication(sdsEndpointBaseUrl);
            }

            if (useProxy)
            {
                nodesService = new Nodes(sdsEndpointBaseUrl, clientHandler.Proxy);
            }
            else
            {
                nodesService = new Nodes(sdsEndpointBaseUrl);
            }

            if (useProxy)
            {
                shareService = new Shares(sdsEndpointBaseUrl, clientHandler.Proxy);
            }
            else
            {
                shareService = new Shares(sdsEndpointBaseUrl);
            }

            if (useProxy)
            {
                configService = new Configuration(sdsEndpointBaseUrl, clientHandler.Proxy);
            }
            else
            {
                configService = new Configuration(sdsEndpointBaseUrl);
            }

            if (useProxy)
            {
                nodesFoldersService = new NodesFolders(sdsEndpointBaseUrl, clientHandler.Proxy);
            }
            else
            {
                nodesFoldersService = new NodesFolders(sdsEndpointBaseUrl);
            }

            if (useProxy)
            {
                nodesRoomsService = new NodesRooms(sdsEndpointBaseUrl, clientHandler.Proxy);
            }
            else
            {
                nodesRoomsService = new NodesRooms(sdsEndpointBaseUrl);
            }

            if (useProxy)
            {
                resourcesService = new Resources(sdsEndpointBaseUrl, clientHandler.Proxy);
            }
            else
            {
                resourcesService = new Resources(sdsEndpointBaseUrl);
            }

            if (useProxy)
            {
                // This files instance gets no cancellation token because it serves only metadata
                // reads and not uploads.
                nodesFilesServiceWithoutToken = new NodesFiles(sdsEndpointBaseUrl, clientHandler.Proxy);
            }
            else
            {
                nodesFilesServiceWithoutToken = new NodesFiles(sdsEndpointBaseUrl);
            }

        }

        /// <summary>
        /// initialize endpoints for file upload service
        /// </summary>
        public static void initializeNodesFilesServiceEndpoints(CancellationToken cancellationToken)
        {
            // The proxy choice repeats initializeEndpoints so that uploads use the same proxy.
            // Only the upload files service is replaced here, bound to the given cancellation
            // token.
            bool useProxy = false;

            HttpClientHandler clientHandler = new HttpClientHandler();
            if (Properties.Settings.Default.useProxy > 0)
            {
                useProxy = true;
                if (Properties.Settings.Default.useProxy == 1)
                {
                    clientHandler.Proxy = getSystemWebProxy();
                }
                else if (Properties.Settings.Default.useProxy == 2)
                {
                    clientHandler.Proxy = getDefaultWebProxy();
                }
            }

            string sdsEndpointBaseUrl = getAPIURL();
            if (useProxy)
            {
                nodesFilesService = new NodesFiles(sdsEndpointBaseUrl, cancellationToken, clientHandler.Proxy);
            }
            else
            {
                nodesFilesService = new NodesFiles(sdsEndpointBaseUrl, cancellationToken);
            }

        }

        /// <summary>
        /// login-procedure - requires serviceurl / token (optional)
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static async Task<bool> loginNew(string username, string password, string token, int internalAuthenticationKey)
        {
            // isRelogin is the value returned to the caller. It becomes true only when a non-empty
            // token arrives, so every failure path returns false.
            bool isRelogin = false;
            SessionVars.loginInvalid = false;

            try
            {
                Logger.logNewTraceBlock("Login");

                // An empty password is rejected before the endpoints are rebuilt or any request is
                // sent. Passwords cleared by an earlier failed login end here.
                if (password == null || password.Length == 0)
                {
                    Logger.writeTrace("cannot login because password is empty");
                    SessionVars.lastError = Branding.getValue("exception_login_passowrd_empty", "Bitte überprüfen Sie ihren Benutzernamen und Passwort!", "Please check your username and password!");
                    SessionVars.loginInvalid = true;
                    return isRelogin;
                }

                //start webservice client
                initializeEndpoints();

                /**
                * If internal external authentication method is not radius: Set token to null
                */
                if(internalAuthenticationKey != Constants.AUTHENTICATION_RADIUS_INTERNAL_INDEX)
                {
                    // This assigns the parameter, which hides the static field of the same name;
                    // the field is written as WebserviceClient.token further down. Only the
                    // internal RADIUS method passes a caller-supplied token to the server.
                    token = null;
                }

                Logger.writeTrace("Username: " + username);
                // The internal method number is turned into the method name the server expects.
                // The same name is sent with the token request below.
                Logger.writeTrace("Login-Method: " + GeneralFunctions.getAuthenticationForInternalKey(internalAuthenticationKey));

                // The stored password is decrypted just for this call, and "de" is sent as the
                // language. The result replaces the shared token before it is checked.
                WebserviceClient.token = await authentication.GetAuthenticationToken(username, DPAPI.Decrypt(password, Constants.ENCRYPTION_SALT), "de", GeneralFunctions.getAuthenticationForInternalKey(internalAuthenticationKey), token);
                
                // The timer is stopped before the result is checked, so a login that returns no
                // token leaves the keep-alive off.
                if (callAPITimer != null)
                {
                    callAPITimer.Enabled = false;
                }


                // Both null and an empty string count as a failed login.
                if (WebserviceClient.token != null && WebserviceClient.token.Length > 0)
                {
                    Logger.writeTrace("Login successful - activate automatic timer for re-login");
                    SessionVars.webserviceConnected = true;
                    isRelogin = true;

                    if (callAPITimer == null)
                    {
                        // The handler is attached only when the timer is created, so repeated
                        // logins never add a second handler. System.Timers.Timer raises Elapsed on
                        // a thread-pool thread and, by default, repeats at the given interval.
                        callAPITimer = new System.Timers.Timer(Constants.WEBSERVICE_CALL_API_INTERVAL);
                        callAPITimer.Elapsed += callAPIToRefreshToken;

                    }

                    // Enabling the timer restarts the interval, so the first keep-alive comes one
                    // full interval after this login.
                    callAPITimer.Enabled = true;
                }
                else
                {
                    Logger.writeTrace("Login not successfull - token is null");
                    // The password is cleared in the session and in the saved settings. The next
                    // automatic connect then stops at the empty-password check instead of sending
                    // the same credentials again.
                    SessionVars.password = "";
                    Properties.Settings.Default.password = "";
                    Properties.Settings.Default.Save();

                    SessionVars.lastError = Branding.getValue("exception_login_unknown_error", "Ein unerwarteter Fehler ist aufgetreten! Bitte überprüfen Sie ihren Benutzernamen und Passwort!", "An unexpected error has occurred! Please check your username and password!");
                    SessionVars.loginInvalid = true;
                }


            }
            catch (BadRequestException e)
            {
                // The generic message is set first and replaced only for 401 and 423. Other status
                // codes keep the generic text and leave loginInvalid false.
                Logger.writeWebserviceExceptionLog("Login - GetAuthenticationToken", e);

                SessionVars.lastError = Branding.getValue("exception_login_unknown_error", "Ein unerwarteter Fehler ist aufgetreten! Bitte überprüfen Sie ihren Benutzernamen und Passwort!", "An unexpected error has occurred! Please check your username and password!");
                SessionVars.password = "";
                Properties.Settings.Default.password = "";
                Properties.Settings.Default.Save();

                if (e.HttpStatusCode == 401)
                {
                    SessionVars.lastError = Branding.getValue("exception_login_invalidauth", "Ungültige Anmeldeinformationen! Bitte überprüfen Sie ihren Benutzernamen und Passwort!", "Invalid credentials! Please check your username and password!");
                    SessionVars.loginInvalid = true;
                }

                if (e.HttpStatusCode == 423)
                {
                    // The server's debug text is inserted into both language variants of the
                    // locked-user message.
                    SessionVars.lastError = Branding.getValue("exception_login_lockedUser_with_msg", "Dieser User wurde gesperrt oder ist abgelaufen! (Error: " + e.DebugInfo + ")", "This user has been revoked or expired! (Error: " + e.DebugInfo + ")");
                    SessionVars.loginInvalid = true;
                }
            }
            catch (Exception exc)
            {
                // Any other exception is treated as invalid credentials and also clears the saved
                // password.
                SessionVars.password = "";
                Properties.Settings.Default.password = "";
                Properties.Settings.Default.Save();

                SessionVars.lastError = Branding.getValue("exception_login_invalidauth", "Ungültige Anmeldeinformationen! Bitte überprüfen Sie ihren Benutzernamen und Passwort!", "Invalid credentials! Please check your username and password!");
                SessionVars.loginInvalid = true;
                Logger.writeLog(exc.ToString());
            }

            // Closes the trace block opened at the start of the login.
            Logger.logEndTraceBlock();
            return isRelogin;
        }

        /// <summary>
        /// triggers call of an webservice function to maintain session-timeout of the token on user-interaction
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private static void callAPIToRefreshToken(Object source, ElapsedEventArgs e)
        {
            // Runs on the timer thread at each interval and requests the auth settings with the
            // current token, so the server sees activity on the session. The returned value is not
            // used.
            configService.GetAuthSettings(token);
        }

        /// <summary>
        /// Function for checking if webservice is reachable
        /// </summary>
        /// <returns></returns>
        public static async Task<bool> isWebserviceReachable()
        {
            //start webservice client
            initializeEndpoints();

            // The endpoints were rebuilt first, so a changed URL or proxy setting applies to this
            // check. Any exception makes the result false, sets loginInvalid and leaves a branded
            // message in lastError.
            bool isReachable = false;
            try
            {
                isReachable = await authentication.IsServiceReachable();

                if (isReachable)
                {
                    // Failures while loading the login types are handled inside
                    // refreshAvailableAuthTypes and do not change the reachability result.
                    await refreshAvailableAuthTypes();
                }

            }
            catch (BadRequestException e)
            {
                Logger.writeWebserviceExceptionLog("Login - IsServiceReachable", e);
                SessionVars.lastError = Branding.getValue("exception_settings_unknown_error", "Ein unerwarteter Fehler ist aufgetreten! Bitte versuchen Sie es später erneut!", "An unexpected error has occurred! Please try again later!");
                SessionVars.loginInvalid = true;
            }
            catch (UnsupportedMediaTypeException exc)
            {
                // An unsupported-media-type answer gets a message pointing the user to the server
                // settings instead of the generic retry message.
                SessionVars.lastError = Branding.getValue("exception_settings_unknown_error_servererror", "Ein unerwarteter Fehler ist aufgetreten! Bitte überprüfen Sie ihre Server-Einstellungen!", "An unexpected error has occurred! Please check your server-settings!");
                SessionVars.loginInvalid = true;
                Logger.writeLog(exc.ToString());
            }
            catch (Exception exc)
            {
                SessionVars.lastError = Branding.getValue("exception_settings_unknown_error", "Ein unerwarteter Fehler ist aufgetreten! Bitte versuchen Sie es später erneut!", "An unexpected error has occurred! Please try again later!");
                SessionVars.loginInvalid = true;
                Logger.writeLog(exc.ToString());
            }

            return isReachable;
        }

        /// <summary>
        /// Function for checking a password for the current weakness policy
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        public static async Task<bool> isPasswordWeaknessOK(string password)
        {
            // The policy is read from the server on every call through isPasswordWeaknessWeak.
            // Regex.Match throws ArgumentNullException for a null password, and that exception is
            // not caught here.
            Match m;

            if (await isPasswordWeaknessWeak())
            {
                // Weak policy: at least one digit, at least one word character, and eight or more
                // characters with no whitespace at all. Any digit already meets the word-character
                // lookahead, so "abcdefg1" passes while "abcdefgh" and "abc def1" fail.
                // IgnorePatternWhitespace lets the pattern span lines; its spaces and line breaks
                // are not matched.
                m = Regex.Match(password, @"
                                      ^              
                                       (?=.*\d)      
                                       (?=.*\w) 
                                       \S{8,}        
                                      $              
                                     ", RegexOptions.IgnorePatternWhitespace);
            }
            else
            {
                // Strict policy: at least one digit, an uppercase letter, a lowercase letter and
                // one listed special character, with eight or more non-whitespace characters.
                // "Abcdef1!" passes, while "abcdef1!" fails because it has no uppercase letter.
                m = Regex.Match(password, @"
                                      ^
                                       (?=.*\d)
                                       (?=.*\p{Lu})
                                       (?=.*\p{Ll})
                                       (?=.*[\`\~\!\@\#\$\%\^\&\*\(\)\-\=\+\[\{\]\}\\\|\;\:\'\<\,\>\.\/\?_])
                                       \S{8,}
                                      $
                                     ", RegexOptions.IgnorePatternWhitespace);

            }

            return m.Success;
        }


        /// <summary>
        /// Function for checking if global weakness password setting is set to weak
        /// </summary>
        /// <returns></returns>
        public static async Task<bool> isPasswordWeaknessWeak()
        {
            // This sends a new settings request on each call. If that request fails,
            // getUserSettingsNew has already set lastError, and the strict policy applies.
            Dictionary<String, String> settings = await WebserviceClient.getUserSettingsNew();
            // The comparison with "true" is case-sensitive; any other value, a missing setting or
            // settings that could not be loaded count as not weak.
            if (settings != null && settings.ContainsKey(Constants.SETTING_ALLOW_SYSTEM_GLOBAL_WEAK_PASSWORD) && "true".Equals(settings[Constants.SETTING_ALLOW_SYSTEM_GLOBAL_WEAK_PASSWORD]))
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Helper function to check with a HEAD request if the given url is reachable
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static bool checkUrl(string url)
        {
            // Only an exact, case-sensitive repeat of the last successful URL hits the cache, and
            // only if that URL is longer than two characters.
            try
            {
                //This reduces multiple webservice requests
                if (lastCheckedURL != null && lastCheckedURL.Length > 2 && url.Equals(lastCheckedURL))
                {
                    return true;
                }

                HttpWebRequest request = WebRequest.Create(GeneralFunctions.getParsedHTTPURL(url)) as HttpWebRequest;
                request.Method = "HEAD";
                request.ContentType = "application/json; charset=utf-8";

                // The proxy is chosen the same way as for the service endpoints, so the check goes
                // through the same route as later calls.
                if (Properties.Settings.Default.useProxy > 0)
                {
                    if (Properties.Settings.Default.useProxy == 1)
                    {
                        request.Proxy = getSystemWebProxy();
                    } else if (Properties.Settings.Default.useProxy == 2)
                    {
                        request.Proxy = getDefaultWebProxy();
                    }
                }

                // HttpWebRequest.GetResponse throws a WebException for error statuses, which the
                // catch below turns into false. A success status other than 200 also returns false
                // and is not cached.
                HttpWebResponse response = request.GetResponse() as HttpWebResponse;

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    lastCheckedURL = url;
                    return true;
                }
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }
        

        /// <summary>
        /// Function for receiving all global- and user-status
        /// </summary>
        /// <returns></returns>
        public async static Task<Dictionary<String, String>> getUserSettingsNew()
        {
            // Returns null when the request fails. A BadRequestException leaves loginInvalid
            // unchanged, while any other exception sets it. The shared token is sent as it stands,
            // and it is null before the first login.
            Dictionary<String, String> globalSettings = null;

            try
            {
                Logger.logNewTraceBlock("Get Settings");
                Logger.writeTrace("try to get settings");

                globalSettings = await configService.GetSystemSettings(token);

                Logger.writeTrace("received settings");
            }
            catch (BadRequestException e)
            {
                Logger.writeWebserviceExceptionLog("Config - GetSystemSettings", e);
                SessionVars.lastError = Branding.getValue("exception_settings_unknown_error", "Ein unerwarteter Fehler ist aufgetreten! Bitte versuchen Sie es später erneut!", "An unexpected error has occurred! Please try again later!");

                if (e.HttpStatusCode == 401)
                {
                    SessionVars.lastError = Branding.getValue("exception_login_invalidauth", "Ungültige Anmeldeinformationen! Bitte überprüfen Sie ihren Benutzernamen und Passwort!", "Invalid credentials! Please check your username and password!");
                }
            }
            catch (Exception exc)
            {
                SessionVars.lastError = Branding.getValue("exception_settings_unknown_error", "Ein unerwarteter Fehler ist aufgetreten! Bitte versuchen Sie es später erneut!", "An unexpected error has occurred! Please try again later!");
                SessionVars.loginInvalid = true;
                Logger.writeLog(exc.ToString());
            }
            Logger.logEndTraceBlock();
            return globalSettings;
        }


        /// <summary>
        /// Function to get users favorites
        /// </summary>
        /// <param name="files"></param>
        /// <returns></returns>
        public static async Task<BaseList<Node>> getFavorites(bool files = false)
        {
            // Runs one search for rooms and one for folders, plus one for files when asked. Each
            // search is sorted by name, and the lists are joined in that order rather than sorted
            // again. For example, 3 favorite rooms and 5 favorite folders give rooms A–C followed
            // by folders A–E, with Range.Total 8.
            BaseList<Node> nodeList = null;

            bool relogin = false;
            // Clearing lastError first lets the caller take a null lastError as success.
            SessionVars.lastError = null;

            try
            {
                string filter = "isFavorite:eq:true|type:eq:room";
                Logger.writeTrace("try to get favorites with filter: " + filter);
                nodeList = await nodesService.SearchNodes(token, "", -1, 0, filter, "name:asc", (Range)null);

                filter = "isFavorite:eq:true|type:eq:folder";
                Logger.writeTrace("try to get favorites with filter: " + filter);
                BaseList<Node> folderNodes = await nodesService.SearchNodes(token, "", -1, 0, filter, "name:asc", (Range)null);

                List<Node> items = nodeList.Items.ToList<Node>();
                items.AddRange(folderNodes.Items);
                nodeList.Items = items;
                // The totals are added together so that Range.Total counts the joined list and not
                // only the rooms.
                nodeList.Range.Total = nodeList.Range.Total + folderNodes.Range.Total;

                if (files)
                {
                    filter = "isFavorite:eq:true|type:eq:file";
                    Logger.writeTrace("try to get favorites with filter: " + filter);
                    BaseList<Node> fileNodes = await nodesService.SearchNodes(token, "", -1, 0, filter, "name:asc", (Range)null);

                    items = nodeList.Items.ToList<Node>();
                    items.AddRange(fileNodes.Items);
                    nodeList.Items = items;
                    nodeList.Range.Total = nodeList.Range.Total + fileNodes.Range.Total;
                }

                Logger.writeTrace("received favorites from webservice");
            }
            catch (BadRequestException e)
            {
                Logger.writeWebserviceExceptionLog("getFavorites - SearchNodes", e);
                SessionVars.lastError = Branding.getValue("exception_getfiles_unknown_error_favorites_with_message", "Ein unerwarteter Fehler ist beim Abruf der Favoriten aufgetreten! (Error: " + e.DebugInfo + ")", "An unexpected error occurred while retrieving the favorites! (Error: " + e.DebugInfo + ")");
                if (e.HttpStatusCode == 401)
                {
                    SessionVars.lastError = Branding.getValue("exception_login_invalidauth", "Ungültige Anmeldeinformationen! Bitte überprüfen Sie ihren Benutzernamen und Passwort!", "Invalid credentials! Please check your username and password!");
                    relogin = true;
                }

                // A 412 answer stores the EULA marker as lastError and keeps the server's error
                // code in SessionVars.lastErrorCode.
                if (e.HttpStatusCode == 412)
                {
                    SessionVars.lastError = Constants.ERRORCODE_EULA;
                    SessionVars.lastErrorCode = e.ErrorCode;
                }
            }
            catch (Exception exc)
            {
                SessionVars.lastError = Branding.getValue("exception_getfiles_unknown_error_favorites", "Ein unerwarteter Fehler ist beim Abruf der Favoriten aufgetreten!", "An unexpected error occurred while retrieving the favorites!");
                Logger.writeLog(exc.ToString());
            }

            // A re-login is tried only after a 401, and it shows the login form. An unreachable
            // server returns -1, so no retry happens then. After a successful login the whole read
            // runs again, and another 401 would repeat this cycle. If the user cancels, lastError
            // is cleared so no error is shown for the canceled login.
            if (relogin && await WebserviceClient.connectToWebservice(true, true) >= 0)
            {
                if (SessionVars.webserviceConnected)
                    nodeList = await WebserviceClient.getFavorites(files);
                else
                    SessionVars.lastError = null;
            }

            return nodeList;
        }

        /// <summary>
        /// Function to get all data from sds (rooms/folders/file-information)
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="settings"></param>
        /// <returns></returns>
        public static async Task<BaseList<Node>> getSDSStructureNew(TreeSettings settings, int parentId = 0)
        {
            // Reads one level of nodes under parentId. When settings.withFiles is false, the
            // filter limits the result to rooms and folders; otherwise the empty filter returns
            // every node type.
            BaseList<Node> nodeList = null;
            bool relogin = false;
            SessionVars.lastError = null;

            try
            {
                string filter = "";
                if(settings.withFiles == false)
                {
                    filter = "type:eq:room:folder";
                }

                Logger.writeTrace("try to get nodes with filter: " + filter);
                
                nodeList = await nodesService.GetNodes(token, 1, parentId, filter, "", (Range)null);
                    

                Logger.writeTrace("received nodes from webservice");
            }
            catch (BadRequestException e)
            {
                Logger.writeWebserviceExceptionLog("GetFiles - GetNodes", e);
                SessionVars.lastError = Branding.getValue("exception_getfiles_unknown_error_with_message", "Ein unerwarteter Fehler ist beim Abruf der Dateien aufgetreten! (Error: " + e.DebugInfo + ")", "An unexpected error occurred while retrieving the files! (Error: " + e.DebugInfo + ")");
                if (e.HttpStatusCode == 401)
                {
                    SessionVars.lastError = Branding.getValue("exception_login_invalidauth", "Ungültige Anmeldeinformationen! Bitte überprüfen Sie ihren Benutzernamen und Passwort!", "Invalid credentials! Please check your username and password!");
                    relogin = true;
                }

                if(e.HttpStatusCode == 412)
                {
                    SessionVars.lastError = Constants.ERRORCODE_EULA;
                    SessionVars.lastErrorCode = e.ErrorCode;
                }
            }
            catch (Exception exc)
            {
                SessionVars.lastError = Branding.getValue("exception_getfiles_unknown_error", "Ein unerwarteter Fehler ist beim Abruf der Dateien aufgetreten!", "An unexpected error occurred while retrieving the files!");
                Logger.writeLog(exc.ToString());
            }


            // Same re-login and retry as in getFavorites, called with the same settings and
            // parent.
            if (relogin && await WebserviceClient.connectToWebservice(true, true) >= 0)
            {
                if (SessionVars.webserviceConnected)
                    nodeList = await WebserviceClient.getSDSStructureNew(settings, parentId);
                else
                    SessionVars.lastError = null;
            }

            return nodeList;
        }

        /// <summary>
        /// Returns the share link, or null when none was created. lastError is not cleared, so
        /// callers should test the returned link. An empty password is sent as null, which creates
        /// the share without a password.
        /// </summary>
        public static async Task<String> createShareNew(int fileId, string password, Expiration linkExpiration, bool noticeDownload, int? maxDownloads)
        {
            DownloadShare downloadshare = null;
            String linkAddr = null;

            try
            {
                if (password != null && password.Length == 0)
                    password = null;

                downloadshare = await shareService.CreateDownloadShare(token, fileId, noticeDownload, false, null, null, null, linkExpiration, password, maxDownloads);
                // A response without a link counts as a failure, even though no exception was
                // thrown.
                if (downloadshare != null && downloadshare.ShareLink != null && downloadshare.ShareLink.Length > 0)
                {
                    linkAddr = downloadshare.ShareLink;
                }
                else
                {
                    SessionVars.lastError = Branding.getValue("exception_createShare_unknown_error", "Ein unerwarteter Fehler ist bei der Erstellung des Freigabelinks aufgetreten!", "An unexpected error has occurred on sharelink creation!");
                }
            }
            catch (BadRequestException e)
            {
                Logger.writeWebserviceExceptionLog("GetFiles - CreateDownloadShare", e);
                SessionVars.lastError = Branding.getValue("exception_createShare_unknown_error", "Ein unerwarteter Fehler ist bei der Erstellung des Freigabelinks aufgetreten!", "An unexpected error has occurred on sharelink creation!");

                if (e.HttpStatusCode == 403) {
                    SessionVars.lastError = Branding.getValue("exception_createShare_forbidden", "Sie haben nicht die benötigten Rechte um die Datei freizugeben.", "Permissions required to share files from this node.");
                }

                // The "not secure" message is chosen only when the 400 answer's debug text matches
                // exactly, case-sensitive.
                if (e.HttpStatusCode == 400 && e.DebugInfo.Equals("Password is not secure"))
                {
                    SessionVars.lastError = Branding.getValue("exception_createShare_pwnotsecure", "Dieses Passwort entspricht nicht den Sicherheitsrichtlinien. Bitte vergeben Sie ein anderes.", "This password does not meet the security policies. Please enter a other password.");
                }
            }
            catch (Exception exc)
            {
                SessionVars.lastError = Branding.getValue("exception_createShare_unknown_error", "Ein unerwarteter Fehler ist bei der Erstellung des Freigabelinks aufgetreten!", "An unexpected error has occurred on sharelink creation!");
                Logger.writeLog(exc.ToString());
            }

            return linkAddr;
        }

        /// <summary>
        /// Return codes: the new node id on success, -1 on a general failure, -2 when a file of
        /// that name already exists (409), and -99 on cancel. A progress window is open for the
        /// whole upload and is always disposed before the method returns.
        /// </summary>
        public static async Task<int> uploadFileNew(FileInfo fileInfo, int parentId, string filename, String parentpath, Expiration fileExpiration, Classification classification)
        {
            int targetId = -1;

            var cts = new CancellationTokenSource();
            var cancellationToken = cts.Token;

            frmUploadProgressBar uploadprogressbar = new frmUploadProgressBar(filename);

            uploadprogressbar.Show();
            uploadprogressbar.refreshMask();
            
            // Resetting the flag keeps a cancel left over from an earlier upload from stopping
            // this one at once.
            SessionVars.cancelCurrentFileUpload = false;

            // Progress<T> posts to the synchronization context present at construction, so
            // callbacks created on the UI thread update the window there. The float is truncated,
            // so 42.7 shows as 42. The cancel flag is checked only when a progress report arrives.
            var progressView = new Progress<float>((value) => {
                uploadprogressbar.setUploadBarValue((int)value);
                uploadprogressbar.refreshUploadBar();

                if (SessionVars.cancelCurrentFileUpload)
                {
                    cts.Cancel();
                }
            });

            try
            {
                // Builds the upload service with this upload's token, so a cancel affects only
                // this transfer.
                initializeNodesFilesServiceEndpoints(cancellationToken);

                Node node;

                // The file is only read, and others may read it meanwhile, so a read-only file or
                // one another program reads can be uploaded. A file that another program writes
                // fails here with an IOException, which is handled below.
                using (FileStream fileStream = File.OpenRead(fileInfo.FullName))
                {
                    // The stream length is passed so that the service can turn the bytes sent into
                    // the percentages reported above.
                    node = await nodesFilesService.UploadFileWithProgress(token, parentId, filename, classification, fileStream, progressView, fileStream.Length, null, fileExpiration, null, null, null);
                }

                // A null node throws here and ends in the general catch with -1.
                targetId = node.Id;
                
            }
            catch(InsufficientStorageException e)
            {
                Logger.writeWebserviceExceptionLog("FileUpload - UploadFileWithProgress", e);
                targetId = -1;

                SessionVars.lastError = Branding.getValue("exception_uploadFile_unknown_InsufficientStorageError", "Ein unerwarteter Speicherfehler ist beim Dateiupload aufgetreten!", "An unexpected error with quota has occurred on fileupload!");

                // The error code string selects a room, customer or physical-disk message. A null
                // or any other code keeps the generic storage message.
                if (e.ErrorCode != null)
                {
                   
                    if(e.ErrorCode == "-40200")
                    {
                        SessionVars.lastError = Branding.getValue(
                            "exception_uploadFile_InsufficientStorage_room", 
                            "Ein Fehler ist beim Dateiupload aufgetreten:" + Environment.NewLine + "Raum hat nicht genügend freien Speicherplatz!", 
                            "An error has occurred on fileupload:" + Environment.NewLine + "Room has not enough free storage!"
                        );
                    } else if (e.ErrorCode == "-90200")
                    {
                        SessionVars.lastError = Branding.getValue(
                            "exception_uploadFile_InsufficientStorage_customer",
                            "Ein Fehler ist beim Dateiupload aufgetreten:" + Environment.NewLine + "Kunde/Dataspace hat nicht genügend freien Speicherplatz!",
                            "An error has occurred on fileupload:" + Environment.NewLine + "Customer/Dataspace has not enough free storage!"
                        );
                    }
                    else if (e.ErrorCode == "-90201")
                    {
                        SessionVars.lastError = Branding.getValue(
                            "exception_uploadFile_InsufficientStorage_physical",
                            "Ein Fehler ist beim Dateiupload aufgetreten:" + Environment.NewLine + "Nicht genügend freier physischer Festplatten-Speicherplatz!",
                            "An error has occurred on fileupload:" + Environment.NewLine + "Not enough free physical disk space!"
                        );
                    }
                }

            }


            catch (BadRequestException e)
            {
                // Like other failures, 401 and 403 give -1, but with their own messages.
                Logger.writeWebserviceExceptionLog("FileUpload - UploadFileWithProgress", e);
                SessionVars.lastError = Branding.getValue("exception_uploadFile_unknown_error", "Ein unerwarteter Fehler ist beim Dateiupload aufgetreten!", "An unexpected error has occurred on fileupload!");

                if (e.HttpStatusCode == 401)
                {
                    SessionVars.lastError = Branding.getValue("exception_login_invalidauth", "Ungültige Anmeldeinformationen! Bitte überprüfen Sie ihren Benutzernamen und Passwort!", "Invalid credentials! Please check your username and password!");
                }

                if (e.HttpStatusCode == 403)
                {
                    SessionVars.lastError = Branding.getValue("exception_uploadFile_norights", "Sie haben keine Berechtigung Dateien in diesen Raum / in dieses Verzeichnis hochzuladen!", "You have no rights to upload files in this room / folder!");
                }

                // 409: a file of that name exists; -2 lets the caller ask for a new name.
                targetId = e.HttpStatusCode == 409 ? -2 : -1;
            }
            catch (IOException exc)
            {
                // The branded prefix is followed by the system's own IOException text, so the user
                // sees the actual reason.
                SessionVars.lastError = Branding.getValue("exception_file_isUsedByAnotherProcess", "Die Datei kann wegen eines Fehlers nicht verwendet werden: ", "The file can not be used because of an error: ") + exc.Message;

                Logger.writeLog("Wrapper-Error: Upload File Error - IOException: File is used by another process.");
                targetId = -1;
            }
            catch (AggregateException exc)
            {
                // An AggregateException is treated as a cancel, the same as
                // OperationCanceledException, and both give -99.
                SessionVars.lastError = Branding.getValue("exception_file_uploadCancelled", "Der Dateiupload wurde erfolgreich abgebrochen!", "Canceled the file upload was successful!");

                targetId = -99;
                Logger.writeLog("Wrapper-Error: AggregateException - Unknown Upload File Result Error. Exception: " + exc.Message);
            }
            catch (OperationCanceledException exc)
            {
                SessionVars.lastError = Branding.getValue("exception_file_uploadCancelled", "Der Dateiupload wurde erfolgreich abgebrochen!", "Canceled the file upload was successful!");

                targetId = -99;
                Logger.writeLog("Wrapper-Error: OperationCanceledException - Unknown Upload File Result Error. Exception: " + exc.Message);
            }
            catch (Exception exc)
            {
                SessionVars.lastError = Branding.getValue("exception_uploadFile_unknown_error", "Ein unerwarteter Fehler ist beim Dateiupload aufgetreten!", "An unexpected error has occurred on fileupload!");
                
                Logger.writeLog("Wrapper-Error: Unknown Upload File Result Error. Exception: " + exc.Message);
                targetId = -1;
            }


            // On every outcome, including failure and cancel, the bar ends at 100 and stays
            // visible for about half a second. Thread.Sleep blocks the calling thread during that
            // pause.
            uploadprogressbar.setUploadBarValue(100);
            uploadprogressbar.setUploadBarValue(99);
            uploadprogressbar.setUploadBarValue(100);
            uploadprogressbar.refreshUploadBar();
            Thread.Sleep(500);
            
            uploadprogressbar.Dispose();

            return targetId;
        }
        
        /// <summary>
        /// Returns the new folder's data, or null on failure. An invalid name gets its own message,
        /// while other server errors include the debug text.
        /// </summary>
        public static async Task<FolderData> createNewFolder(int parentId, String folderName)
        {
            FolderData responseFolderData = null;

            try
            {
                responseFolderData = await nodesFoldersService.CreateFolder(token, parentId, folderName);
            }
            catch (BadRequestException e)
            {
                Logger.writeWebserviceExceptionLog("CreateFolder - createNewFolder", e);
                SessionVars.lastError = Branding.getValue("exception_createfolder_unknown_error_with_message", "Ein unerwarteter Fehler ist beim Erstellen des Ordners aufgetreten! (Error: " + e.DebugInfo + ")", "An unexpected error occurred while creating the new folder! (Error: " + e.DebugInfo + ")");
            }
            catch (InvalidNameException)
            {
                SessionVars.lastError = Branding.getValue("exception_createfolder_invalidname_error_with_message", "Dieser Name ist nicht erlaubt oder enthält nicht erlaubte Sonderzeichen.", "This name is not allowed or does contain not allowed special characters.");
            }
            catch (Exception exc)
            {
                SessionVars.lastError = Branding.getValue("exception_createfolder_unknown_error", "Ein unerwarteter Fehler ist beim Erstellen des Ordners aufgetreten!", "An unexpected error occurred while creating the new folder!");
                Logger.writeLog(exc.ToString());
            }

            return responseFolderData;
        }

        /// <summary>
        /// Reads metadata through the files instance without a cancellation token, which
        /// initializeEndpoints has already built. Returns null on failure.
        /// </summary>
        public static async Task<Node> getFileData(int fileId)
        {
            Node node = null;

            try
            {
                node = await nodesFilesServiceWithoutToken.GetFile(token, fileId);
            }
            catch (BadRequestException e)
            {
                Logger.writeWebserviceExceptionLog("GetFileData - GetFile", e);
                SessionVars.lastError = Branding.getValue("exception_getfile_unknown_error_with_message", "Ein Fehler ist beim Abruf der Metadaten für die Datei aufgetreten! (Error: " + e.DebugInfo + ")", "An error occurred while receiving the meta data for the file! (Error: " + e.DebugInfo + ")");
            }
            catch (Exception exc)
            {
                SessionVars.lastError = Branding.getValue("exception_getfile_unknown_error", "Ein unerwarteter Fehler ist beim Abruf der Metadaten für die Datei aufgetreten!", "An unexpected error occurred while receiving the meta data for the file!");
                Logger.writeLog(exc.ToString());
            }

            return node;
        }
        
        /// <summary>
        /// Returns the created upload share, or null on failure. A null share argument throws
        /// inside the try and ends in the general catch.
        /// </summary>
        public static async Task<UploadShare> createUploadShare(int targetId, UploadShare uploadshare, String notes, String password)
        {
            UploadShare uploadShare = null;

            try
            {
                /*(Workaround To delete expireAt if expire-box is not checked)*/
                Expiration expiration = new Expiration();
                expiration.ExpireAt = uploadshare.ExpireAt;
                // Expiration is on only when a date is set and is not before today's midnight. For
                // example, a date yesterday turns it off, while today at 08:00 keeps it on. The
                // date is copied into the request even when expiration is off.
                expiration.enableExpiration = true;

                if(uploadshare.ExpireAt == null || uploadshare.ExpireAt != null && uploadshare.ExpireAt < System.DateTime.Today)
                {
                    expiration.enableExpiration = false;
                }

                // An empty password is sent as null, as in createShareNew.
                if (password != null && password.Length == 0)
                    password = null;

                uploadShare = await shareService.CreateUploadShare(token, targetId, uploadshare.Name, uploadshare.MaxSlots, uploadshare.MaxSize, uploadshare.NotifyCreator, false, null, null, null, expiration, notes, password, null);
            }
            catch (BadRequestException e)
            {
                Logger.writeWebserviceExceptionLog("CreateUploadShare - createUploadShare", e);
                SessionVars.lastError = Branding.getValue("exception_createuploadshare_unknown_error_with_message", "Ein unerwarteter Fehler ist beim Erstellen des Upload-Kontos aufgetreten! (Error: " + e.DebugInfo + ")", "An unexpected error occurred while creating the new uploadshare! (Error: " + e.DebugInfo + ")");
            }
            catch (Exception exc)
            {
                SessionVars.lastError = Branding.getValue("exception_createuploadshare_unknown_error", "Ein unerwarteter Fehler ist beim Erstellen des Upload-Kontos aufgetreten!", "An unexpected error occurred while creating the new uploadshare!");
                Logger.writeLog(exc.ToString());
            }

            return uploadShare;
        }

        /// <summary>
        /// Function for refreshing the available (active) authentication types
        /// </summary>
        public static async Task<AuthInitResources> refreshAvailableAuthTypes()
        {
            // Returns the raw resources, or null when the request fails. The filtered list goes
            // only to SessionVars.availableAuthTypes.
            AuthInitResources availableAuthInitResources = null;

            // The list is reset before the request and gets the types once all are read, so a
            // failure leaves it empty and two requests at a time don't add to one list.
            SessionVars.availableAuthTypes = new List<AuthType>();
            List<AuthType> authTypes = new List<AuthType>();

            try
            {
                availableAuthInitResources = await authentication.GetAuthenticationResources();

                if (availableAuthInitResources != null && availableAuthInitResources.AuthTypes != null)
                {
                    for (int i = 0; i < availableAuthInitResources.AuthTypes.Count; i++)
                    {
                        var element = availableAuthInitResources.AuthTypes.ElementAt(i);
                        // Each key must be a decimal number. A non-numeric key throws
                        // FormatException, which the general catch handles, and the session list
                        // then stays empty.
                        AuthType currentAuthType = new AuthType(Int32.Parse(element.Key), element.Value);

                        // Inactive types are dropped, so the session list holds only the types
                        // that can be chosen.
                        if (currentAuthType.isActive())
                        {
                            authTypes.Add(currentAuthType);
                        }
                    }
                    SessionVars.availableAuthTypes = authTypes;
                }
            }
            catch (BadRequestException e)
            {
                Logger.writeWebserviceExceptionLog("AuthInitResources - getAuthInitResources", e);
                SessionVars.lastError = Branding.getValue("exception_getAuthInitResources_unknown_error_with_message", "Ein unerwarteter Fehler ist beim Abruf der Ressourcen aufgetreten! (Error: " + e.DebugInfo + ")", "An unexpected error occurred while retrieving the resources! (Error: " + e.DebugInfo + ")");
                
            }
            catch (Exception exc)
            {
                SessionVars.lastError = Branding.getValue("exception_getAuthInitResources_unknown_error", "Ein unerwarteter Fehler ist beim Abruf der Ressourcen aufgetreten!", "An unexpected error occurred while retrieving the resources!");
                Logger.writeLog(exc.ToString());
            }

            return availableAuthInitResources;
        }

        /// <summary>
        /// Function for getting Default WebProxy settings
        /// </summary>
        /// <returns></returns>
        public static WebProxy getDefaultWebProxy()
        {
            WebProxy proxyObj = new WebProxy();

            try
            {
                Logger.logNewTraceBlock("getDefaultWebProxy()");
                Logger.logCurrentSettings();

                Logger.writeTrace("Use manually proxy settings");

                Uri proxyURI = new Uri("http://" + Properties.Settings.Default.proxyURL + ":" + Properties.Settings.Default.proxyPort + "/");
                proxyObj.Address = proxyURI;

                // Credentials are added only when proxy authentication is switched on. The stored
                // proxy password is decrypted for this.
                if (Properties.Settings.Default.useProxyAuth)
                {
                    proxyObj.Credentials = new NetworkCredential(Properties.Settings.Default.proxyUsername, DPAPI.Decrypt(Properties.Settings.Default.proxyPassword, Constants.ENCRYPTION_SALT));
                }

                Logger.logProxy(proxyObj);
                Logger.logEndTraceBlock();
            }
            catch (Exception exc)
            {
                Logger.writeLog(exc.ToString());
            }

            return proxyObj;
        }

        /// <summary>
        /// Function for getting the System WebProxy 
        /// </summary>
        /// <returns></returns>
        public static IWebProxy getSystemWebProxy()
        {
            // Returns the proxy configured in the system with the logged-on user's network
            // credentials, or null if either step throws.
            IWebProxy defaultProxyObj = null;

            try
            {
                Logger.logNewTraceBlock("getSystemWebProxy()");
                Logger.logCurrentSettings();

                Logger.writeTrace("Get default proxy from system");
                defaultProxyObj = WebRequest.GetSystemWebProxy();

                defaultProxyObj.Credentials = CredentialCache.DefaultNetworkCredentials;

                Logger.logDefaultNetworkCredentials();
                Logger.logEndTraceBlock();
            }
            catch (Exception exc)
            {
                Logger.writeLog(exc.ToString());
            }

            return defaultProxyObj;
        }

        /// <summary>
        /// Function for getting webservice url from settings
        /// </summary>
        /// <returns></returns>
        private static string getAPIURL()
        {
            // For a stored URL, the result is the parsed URL, a colon, the default port, the
            // service path and the version, each followed by a slash. Branding values replace the
            // default path and version when they are set. With no URL stored, the result is an
            // empty string.
            string sdsEndpointBaseUrl = "";

            if (SessionVars.webserviceURL != null && SessionVars.webserviceURL.Length > 0)
            {
                sdsEndpointBaseUrl = GeneralFunctions.getParsedHTTPURL(SessionVars.webserviceURL) + ":" + Constants.WEBSERVICE_DEFAULT_PORT + "/" + Branding.getValue("general_link_wspath", Constants.WEBSERVICE_DEFAULT_PATH, Constants.WEBSERVICE_DEFAULT_PATH) + "/" + Branding.getValue("general_link_version", Constants.WEBSERVICE_DEFAULT_PATH_VERSION, Constants.WEBSERVICE_DEFAULT_PATH_VERSION) + "/";
            }
            
            return sdsEndpointBaseUrl;
        }
    }
}
