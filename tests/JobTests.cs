/*
 * Drives the add-in from start to finish through its ribbon callbacks, forms and mail item, with
 * one test per user job, each inside Ui.Run. Each test first registers handlers with ui.On for the
 * dialogs it expects, and only then fires the ribbon callback or the mail send that opens those
 * dialogs. Node walks a tree one level at a time, pumping the message loop until each child that
 * loads asynchronously appears. TempFile writes input files of a known size. The assertions then
 * read the mail body, the messages ui collected, the saved settings and the state of the server
 * the tests talk to.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using SSP.SecureDataSpace.Client.Models;
using Xunit;

namespace SDSOutlookAddIn.Tests
{
    /// <summary>One test a job, each through the ribbon and dialogs as the user meets them.</summary>
    public class JobTests
    {
        /// <summary>Expands the path as the user does, waiting for each level to load.</summary>
        internal static TreeNode Node(Ui ui, TreeView tree, params string[] path)
        {
            // The search starts at the root collection, and after each name it moves into the
            // children of the node just found.
            TreeNodeCollection nodes = tree.Nodes;
            // This stays null when path is empty, so calling Node with no names returns null.
            TreeNode node = null;
            foreach (string name in path)
            {
                // Children exist only after their level has loaded, so the loop is pumped until a
                // node with exactly this text appears, as a user would wait for it.
                ui.Pump(() => nodes.Cast<TreeNode>().Any(n => n.Text == name));
                // Single throws if two siblings share the name, so every level of a test path must
                // be unique.
                node = nodes.Cast<TreeNode>().Single(n => n.Text == name);
                // The node is expanded as a user click would expand it, so the next level can
                // load; the next pass of the loop then waits for it.
                node.Expand();
                nodes = node.Nodes;
            }
            // For the path "Projekte", "notizen.txt" this is the file node two levels down, which
            // callers can then tick or select.
            return node;
        }

        /// <summary>
        /// All test files share one subfolder of the temp path, so writing the same name again
        /// overwrites the earlier file.
        /// </summary>
        internal static string TempFile(string name, int size)
        {
            string folder = Path.Combine(Path.GetTempPath(), "sds-tests");
            // CreateDirectory does nothing when the folder already exists, so it is fine to call
            // it on every use.
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, name);
            // The cast (byte)i wraps modulo 256, so the length always equals size while the
            // content repeats: for size 300, byte 256 is 0 again.
            File.WriteAllBytes(path, Enumerable.Range(0, size).Select(i => (byte)i).ToArray());
            return path;
        }

        /// <summary>
        /// Reads the ribbon XML for the mail compose window, then checks its load callback, its
        /// button tags in order and the texts per language.
        /// </summary>
        [Fact]
        public void RibbonHasFourButtonsLabelledInTheChosenLanguage()
        {
            Ui.Run(ui =>
            {
                // The button elements are in the customUI namespace, so Descendants finds them
                // only with this namespace attached.
                XNamespace ns = "http://schemas.microsoft.com/office/2009/07/customui";
                XElement ribbon = XElement.Parse(ui.Ribbon.GetCustomUI("Microsoft.Outlook.Mail.Compose"));
                Assert.Equal("Ribbon_Load", (string)ribbon.Attribute("onLoad"));
                Assert.Equal(new[] { "shareFile", "uploadFile", "uploadShare", "settings" }, ribbon.Descendants(ns + "button").Select(b => (string)b.Attribute("tag")));
                // Before any login, the service address is still the default constant.
                Assert.Equal(Constants.WEBSERVICE_DEFAULT_URL, SessionVars.webserviceURL);

                // The default language gives the German label; after language is set to 2, the
                // same getter returns English without the ribbon being reloaded.
                Assert.Equal("Datei von Secure Data Space freigeben", ui.Ribbon.getText(Ui.Button("shareFile")));
                Properties.Settings.Default.language = 2;
                Assert.Equal("Share file from Secure Data Space", ui.Ribbon.getText(Ui.Button("shareFile")));
                Assert.Equal("Settings", ui.Ribbon.getScreentip(Ui.Button("settings")));
                Assert.NotNull(ui.Ribbon.getIcon(Ui.Button("uploadShare")));
            });
        }

        /// <summary>
        /// The file chooser handler ticks one file in the tree and confirms, and the link dialog is
        /// accepted with its defaults.
        /// </summary>
        [Fact]
        public void ShareFileWritesTheDownloadLinkIntoTheMail()
        {
            Ui.Run(ui =>
            {
                ui.LogIn();
                ui.On<frmChooseSDSFile>(form =>
                {
                    TreeView tree = Ui.Find<TreeView>(form, "treeSDSFiles");
                    // The file is ticked rather than selected, because the share chooser works on
                    // checked nodes.
                    Node(ui, tree, "Projekte", "notizen.txt").Checked = true;
                    Ui.Click(form, "btnGetSDSFile");
                });
                ui.On<frmShareLinkSpecification>(form => Ui.Click(form, "btnShareFile"));

                ui.Ribbon.onShareFile(Ui.Button("shareFile"));

                // The pattern \w+ stands in for the share key, which the test cannot know in
                // advance.
                Assert.Matches("notizen.txt<br><a href=\"https://localhost/public/download-shares/\\w+\" title=\"notizen.txt\">", ui.Mail.HTMLBody);
                // The test expects the default link lifetime to be 14 days from today, written as
                // dd.MM.yyyy.
                Assert.Contains("Die Datei wurde mit Secure Data Space freigegeben; der Freigabelink ist bis zum " + DateTime.Today.AddDays(14).ToString("dd.MM.yyyy"), ui.Mail.HTMLBody);
            });
        }

        /// <summary>
        /// Uploads two local files to one folder; the second name already exists there, so the
        /// rename dialog comes up once and both links get shared.
        /// </summary>
        [Fact]
        public void UploadFileAsksForANewNameWhenTheNameExistsAndSharesBoth()
        {
            Ui.Run(ui =>
            {
                ui.LogIn();
                // The sizes 100 and 200 let the test tell the two server copies apart by their
                // length.
                string[] files = { TempFile("bericht.txt", 100), TempFile("notizen.txt", 200) };
                ui.OnFileDialog(files);
                ui.On<frmChooseSDSFolder>(form =>
                {
                    TreeView tree = Ui.Find<TreeView>(form, "treeSDSFolders");
                    // An upload target is chosen by selecting it, not by ticking it.
                    tree.SelectedNode = Node(ui, tree, "Projekte");
                    Ui.Click(form, "btnUploadAndShare");
                });
                ui.On<frmRenameUploadFile>(form =>
                {
                    Ui.Type(form, "txtNewFilename", "notizen-neu.txt");
                    Ui.Click(form, "btnOK");
                });
                ui.On<frmShareLinkSpecification>(form => Ui.Click(form, "btnShareFile"));

                // Another program reads the first file meanwhile.
                using (File.OpenRead(files[0])) ui.Ribbon.onUploadFile(Ui.Button("uploadFile"));

                // Both links land in the mail, each titled with the name it has on the server, so
                // the renamed file shows its new name.
                Assert.Contains("title=\"bericht.txt\"", ui.Mail.HTMLBody);
                Assert.Contains("title=\"notizen-neu.txt\"", ui.Mail.HTMLBody);
                // Lists the children of node 1 to find the renamed upload.
                BaseList<Node> projekte = ui.Wait(WebserviceClient.getSDSStructureNew(new TreeSettings(true, false, false), 1));
                Node renamed = projekte.Items.Single(n => n.Name == "notizen-neu.txt");
                // A length of 200 bytes proves that the renamed entry holds the second file and
                // not the first.
                Assert.Equal(200, SecureDataSpaceStandIn.SdsServer.Instance.fileContent(renamed.Id).Length);
                // The test expects the uploaded file to expire 30 days from today.
                Assert.Equal(DateTime.Today.AddDays(30), renamed.ExpireAt);
            });
        }

        /// <summary>
        /// Inside the upload-share chooser, the folder dialog first meets an empty name and then a
        /// valid one; the chooser is closed once the new folder shows up.
        /// </summary>
        [Fact]
        public void CreateFolderAddsItUnderTheSelectedRoom()
        {
            Ui.Run(ui =>
            {
                ui.LogIn();
                ui.On<frmChooseSDSNodeForUploadShare>(form =>
                {
                    TreeView tree = Ui.Find<TreeView>(form, "treeSDSFolders");
                    tree.SelectedNode = Node(ui, tree, "Projekte");
                    Ui.Click(form, "btnCreateNewFolder");
                    // The chooser is disposed only after the new folder appears under the selected
                    // room, so the test ends on a finished tree without making a share.
                    ui.Pump(() => tree.SelectedNode.Nodes.Cast<TreeNode>().Any(n => n.Text == "Eingang"));
                    form.Dispose();
                });
                ui.On<frmCreateNewFolder>(form =>
                {
                    // Create is clicked before anything is typed, to raise the empty-name message
                    // exactly once, as the assertion expects.
                    Ui.Click(form, "btnCreate");
                    Ui.Type(form, "txtFolderName", "Eingang");
                    Ui.Click(form, "btnCreate");
                });

                ui.Ribbon.onCreateUploadShare(Ui.Button("uploadShare"));

                Assert.Equal(new[] { "Der Ordnername ist leer. Bitte geben Sie einen gültigen Namen ein!" }, ui.Messages);
            });
        }

        /// <summary>
        /// The first click comes with an empty alias and must give only the required-fields
        /// message; the second click, after the alias is typed, creates the share.
        /// </summary>
        [Fact]
        public void CreateUploadShareWritesItsLinkIntoTheMail()
        {
            Ui.Run(ui =>
            {
                ui.LogIn();
                ui.On<frmChooseSDSNodeForUploadShare>(form =>
                {
                    TreeView tree = Ui.Find<TreeView>(form, "treeSDSFolders");
                    tree.SelectedNode = Node(ui, tree, "Projekte", "Berichte");
                    Ui.Click(form, "btnCreateUploadShare");
                });
                ui.On<frmUploadShareSpecification>(form =>
                {
                    Ui.Click(form, "btnCreateUploadShare");
                    Ui.Type(form, "txtAlias", "Angebote");
                    Ui.Click(form, "btnCreateUploadShare");
                });

                ui.Ribbon.onCreateUploadShare(Ui.Button("uploadShare"));

                Assert.Equal(new[] { "Bitte füllen Sie alle Pflichtfelder aus!" }, ui.Messages);
                // The .* in the pattern spans the text between the opening line and the link
                // titled with the alias.
                Assert.Matches("Für Sie wurde in Berichte ein neues Upload-Konto erstellt.*<a href=\"https://localhost/public/upload-shares/\\w+\" title=\"Angebote\">", ui.Mail.HTMLBody);
                var share = SecureDataSpaceStandIn.SdsServer.Instance.shares.Single();
                // The test expects the new upload share to expire 7 days from today.
                Assert.Equal(DateTime.Today.AddDays(7), share.ExpireAt);
            });
        }

        [Fact]
        public void SettingsSaveStoresTheChoicesAndReconnects()
        {
            Ui.Run(ui =>
            {
                ui.On<frmSettings>(form =>
                {
                    // No server reached yet: the probe of one elsewhere offers no authentication.
                    Ui.Type(form, "txtServerURL", "https://sds.example");
                    Ui.Leave(form, "txtServerURL");
                    // Waits until the failed probe has set lastError, and only then switches the
                    // field to the reachable server.
                    ui.Pump(() => SessionVars.lastError != null);
                    Ui.Type(form, "txtServerURL", Ui.Server);
                    Ui.Leave(form, "txtServerURL");
                    Ui.Type(form, "txtUsername", "anna");
                    Ui.Type(form, "txtPassword", "Anna-2026!");
                    Ui.Find<CheckBox>(form, "cbxSaveLoginData").Checked = true;
                    // List index 1 is saved as language 2, as the assertion below checks.
                    Ui.Find<ComboBox>(form, "cbxLanguage").SelectedIndex = 1;
                    // List index 4 is saved as an attachment limit of 10.
                    Ui.Find<ComboBox>(form, "cbxAttachmentLimit").SelectedIndex = 4;
                    Ui.Click(form, "btnSaveSettings");
                });

                ui.Ribbon.onSettingsClick(Ui.Button("settings"));

                Assert.Equal(2, Properties.Settings.Default.language);
                Assert.Equal(10, Properties.Settings.Default.attachmentLimit);
                // The password is stored encrypted with DPAPI and the salt, and it must decrypt
                // back to what was typed.
                Assert.Equal("Anna-2026!", DPAPI.Decrypt(Properties.Settings.Default.password, Constants.ENCRYPTION_SALT));
                // Saving leads to exactly one ribbon invalidation, and the connection is up
                // afterwards.
                Assert.Equal(1, ui.RibbonInvalidations);
                Assert.True(SessionVars.webserviceConnected);
            });
        }

        [Fact]
        public void ProxySettingsAreSavedAndUsedForTheServiceCalls()
        {
            Ui.Run(ui =>
            {
                ui.On<frmProxySettings>(form =>
                {
                    // Choosing the third radio button is saved as useProxy 2.
                    Ui.Find<RadioButton>(form, "rbtnProxySettings3").Checked = true;
                    Ui.Type(form, "txtProxyUrl", "proxy.example");
                    Ui.Type(form, "txtProxyPort", "3128");
                    Ui.Find<CheckBox>(form, "cbxProxyAuthRequired").Checked = true;
                    Ui.Type(form, "txtProxyUsername", "px");
                    Ui.Type(form, "txtProxyPassword", "geheim");
                    Ui.Click(form, "btnSaveProxySettings");
                });
                new frmProxySettings().ShowDialog();

                Assert.Equal(2, Properties.Settings.Default.useProxy);
                System.Net.WebProxy proxy = WebserviceClient.getDefaultWebProxy();
                // A host and port given without a scheme become an http address with a trailing
                // slash.
                Assert.Equal(new Uri("http://proxy.example:3128/"), proxy.Address);
                Assert.Equal("geheim", ((System.Net.NetworkCredential)proxy.Credentials).Password);
                SessionVars.webserviceURL = Ui.Server;
                // With the proxy saved, the reachability probe against the test server must still
                // succeed.
                Assert.True(ui.Wait(WebserviceClient.isWebserviceReachable()));
            });
        }

        /// <summary>
        /// Covers three cases: asking while logged in, uploading without asking while logged in,
        /// and uploading without asking when the login is only asked for during sending.
        /// </summary>
        [Theory]
        [InlineData(false, true)]
        [InlineData(true, true)]
        [InlineData(true, false)]
        public void SendingLargeAttachmentsUploadsThemAndWritesTheirLinksAtTheTop(bool withoutAsking, bool loggedIn)
        {
            Ui.Run(ui =>
            {
                if (loggedIn) ui.LogIn();
                // This handler is registered in every case, so the not-logged-in case can answer
                // the login prompt.
                ui.LogInWhenAsked("anna", "Anna-2026!");
                // The limit is 1 MB, or 1048576 bytes, and neither file exceeds it alone, but
                // together they do: 614400 + 512000 = 1126400.
                Properties.Settings.Default.attachmentLimit = 1;
                Properties.Settings.Default.uploadWithoutDemand = withoutAsking;
                ui.Mail.Attachments.Add(TempFile("plan.pdf", 600 * 1024));
                ui.Mail.Attachments.Add(TempFile("foto.jpg", 500 * 1024));
                ui.On<frmChooseSDSFolder>(form =>
                {
                    TreeView tree = Ui.Find<TreeView>(form, "treeSDSFolders");
                    tree.SelectedNode = Node(ui, tree, "Projekte");
                    Ui.Click(form, "btnUploadAndShare");
                });
                ui.On<frmShareLinkSpecification>(form => Ui.Click(form, "btnShareFile"));

                ui.Mail.Send();

                // The one question appears only when asking is switched on.
                Assert.Equal(withoutAsking ? new string[0] : new[] { "Möchten Sie statt der Datei einen Download-Link versenden?" }, ui.Messages);
                Assert.True(ui.Mail.Sent);
                Assert.Equal(0, ui.Mail.Attachments.Count);
                // The links go in front of the original body, which stays at the end, and no
                // attachments are left.
                Assert.StartsWith("<br>plan.pdf<br><a href=", ui.Mail.HTMLBody);
                Assert.Contains("title=\"foto.jpg\"", ui.Mail.HTMLBody);
                Assert.EndsWith("<p>Hallo,</p>", ui.Mail.HTMLBody);
                // The mail item held for the send event is cleared once sending is done.
                Assert.Null(SessionVars.mailItemOnSendEvent);
            });
        }

        /// <summary>
        /// Case 1: limit 2 with a file of 1536 KB (1572864 bytes) stays below 2097152 bytes. Case
        /// 2: limit -1 turns the check off. Case 3: limit 1 is exceeded, but the answer No keeps
        /// the attachment, and it is the only case with a message.
        /// </summary>
        [Theory]
        [InlineData(2, "OK")]
        [InlineData(-1, "OK")]
        [InlineData(1, "No")]
        public void AMailUnderTheLimitNeverOrNoIsSentAsItIs(int limit, string answer)
        {
            Ui.Run(ui =>
            {
                Properties.Settings.Default.attachmentLimit = limit;
                // This is the answer the message box gives if one is shown.
                ui.MessageBoxButton = answer;
                ui.Mail.Attachments.Add(TempFile("plan.pdf", 1536 * 1024));

                ui.Mail.Send();

                Assert.True(ui.Mail.Sent);
                Assert.Equal(1, ui.Mail.Attachments.Count);
                Assert.Equal("<p>Hallo,</p>", ui.Mail.HTMLBody);
                Assert.Equal(answer == "No" ? 1 : 0, ui.Messages.Count);
            });
        }

        [Theory]
        [InlineData("shareFile")]
        [InlineData("uploadFile")]
        [InlineData("uploadShare")]
        public void AnOpenLicenceAgreementIsShownInsteadOfTheFiles(string button)
        {
            Ui.Run(ui =>
            {
                // The test expects this login to bring up the licence agreement before any
                // chooser.
                ui.LogInWhenAsked("eva", "Eva-2026!");
                ui.OnFileDialog(TempFile("bericht.txt", 100));
                bool shown = false;
                ui.On<frmEULAMustbeAccepted>(form => { shown = true; Ui.Click(form, "btnOK"); });

                // The ribbon waits for the login without holding up the message loop.
                ui.Press(button);
                // Waits up to 10000 ms until the licence form has been seen and every form is
                // hidden, so no chooser was left open.
                ui.Pump(() => shown && Application.OpenForms.Cast<Form>().All(f => !f.Visible), 10000);

                Assert.Empty(ui.Messages);
            });
        }

        [Theory]
        [InlineData("shareFile")]
        [InlineData("uploadFile")]
        [InlineData("uploadShare")]
        public void ALoginLongerThanTheWaitIsFollowedByTheButtonsDialog(string button)
        {
            Ui.Run(ui =>
            {
                // The ribbon's wait for the login gives up after 30 seconds.
                ui.LogInWhenAsked("anna", "Anna-2026!", 31000);
                ui.OnFileDialog(TempFile("bericht.txt", 100));
                bool shown = false;
                // One handler serves all three choosers, because each button opens a different
                // one.
                Action<Form> close = form => { shown = true; Ui.Click(form, "btnCloseSDSChooser"); };
                ui.On<frmChooseSDSFile>(close);
                ui.On<frmChooseSDSFolder>(close);
                ui.On<frmChooseSDSNodeForUploadShare>(close);

                ui.Press(button);
                // 45000 ms leaves room for the 31-second login and the chooser that follows it.
                ui.Pump(() => shown && Application.OpenForms.Cast<Form>().All(f => !f.Visible), 45000);

                Assert.Empty(ui.Messages);
            });
        }

        [Fact]
        public void DebugTraceIsWrittenToTheLogOnlyWhenSwitchedOn()
        {
            Ui.Run(ui =>
            {
                // The log file lives in a vendor folder under the roaming application data.
                string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Example Vendor Ltd") + @"\SDSOutlookAddInLog.txt";
                Directory.CreateDirectory(Path.GetDirectoryName(log));
                // The file is deleted first, so what is read later holds only this test's traces.
                File.Delete(log);
                // Debug is still off here, so this line must not reach the file.
                Logger.writeTrace("nicht geschrieben");
                Properties.Settings.Default.debug = true;
                Logger.writeTrace("geschrieben");
                string text = File.ReadAllText(log);
                Assert.Contains("DEBUG: geschrieben", text);
                Assert.DoesNotContain("nicht geschrieben", text);
            });
        }
    }
}
