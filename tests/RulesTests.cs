/*
 * Checks, one rule per test, the pieces the jobs rely on: branding texts and images per language,
 * server address parsing, megabyte sizes, login and password policy, tree building, favourite
 * order, share texts and expiry, and the result codes of uploads. Pure helpers are called
 * directly. The rest runs inside Ui.Run, usually after ui.LogIn, and reads its results through
 * ui.Wait, the messages ui collected, the mail body and SdsServer.Instance. The node helper builds
 * nodes in memory with chosen permissions, so tree filtering can be tested without the server.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OutlookAddInBranding;
using SecureDataSpaceStandIn;
using SSP.SecureDataSpace.Client.Models;
using Xunit;

namespace SDSOutlookAddIn.Tests
{
    /// <summary>The rules, branches and error paths the jobs rest on.</summary>
    public class RulesTests
    {
        /// <summary>
        /// For a key with no branded text, language 1 gets the caller's German text, and both 2 and
        /// 3 get the English one, even though 3 has its own file.
        /// </summary>
        [Theory]
        [InlineData(1, "Deutsch")]
        [InlineData(2, "English")]
        [InlineData(3, "English")]
        public void BrandingFallsBackToTheCallersTextOfTheLanguage(int language, string expected)
        {
            Assert.Equal(expected, BrandingClass.getValue(language, "not_branded", "Deutsch", "English"));
        }

        [Fact]
        public void BrandingReadsTheFileOfTheLanguageAndKnowsNoOther()
        {
            // The same key gives a different text for each of the languages 1 to 3, so each one
            // reads its own file.
            Assert.Equal("Benutzername:", BrandingClass.getValue(1, "authtype_lbl_sql_username", "", ""));
            Assert.Equal("Username:", BrandingClass.getValue(2, "authtype_lbl_sql_username", "", ""));
            Assert.Equal("Usuario:", BrandingClass.getValue(3, "authtype_lbl_sql_username", "", ""));
            Assert.IsType<Bitmap>(BrandingClass.getImage(3, "ico_ordner"));
            Assert.IsType<Icon>(BrandingClass.getIcon(2, "ico_productIcon"));
            // Languages 0 and 4 have no file, so both text and image come back null, and the
            // caller's defaults are not used.
            Assert.Null(BrandingClass.getValue(0, "authtype_lbl_sql_username", "Deutsch", "English"));
            Assert.Null(BrandingClass.getImage(4, "ico_ordner"));
        }

        /// <summary>
        /// A path is dropped, a port is kept, http becomes https, a bare name without a port gives
        /// an empty string, and a double slash inside passes through unchanged.
        /// </summary>
        [Theory]
        [InlineData("https://sds.example/api/v4", "https://sds.example")]
        [InlineData("sds.example:8443/", "https://sds.example:8443")]
        [InlineData("http://sds.example", "https://sds.example")]
        [InlineData("a.de", "")]
        [InlineData("https://a//b", "https://a//b")]
        public void ServerAddressesAreReducedToTheirHostOverHttps(string url, string expected)
        {
            Assert.Equal(expected, GeneralFunctions.getParsedHTTPURL(url));
        }

        /// <summary>
        /// The value is multiplied by 1048576: 50 gives 52428800, -1 stays negative as -1048576,
        /// and 0 stays 0.
        /// </summary>
        [Theory]
        [InlineData(50, 52428800)]
        [InlineData(-1, -1048576)]
        [InlineData(0, 0)]
        public void AttachmentLimitsAreMegabytes(int megabyte, long bytes)
        {
            Assert.Equal(bytes, new AttachmentLimitFileSize(megabyte).getAsBytes());
        }

        [Fact]
        public void UploadShareSizesAreMegabytesWithoutOverflow()
        {
            // Compared as long: 1000 × 1048576 = 1048576000.
            Assert.Equal(1048576000L, new UploadShareFileSize(1000).getAsBytes());
            Assert.Equal(0L, new UploadShareFileSize(0).getAsBytes());
        }

        /// <summary>
        /// The cases are a wrong password, a locked account with the server's reason added in
        /// brackets, a wrong and a right token under authentication 3, and an empty password.
        /// </summary>
        [Theory]
        [InlineData("anna", "wrong", 1, null, "Ungültige Anmeldeinformationen! Bitte überprüfen Sie ihren Benutzernamen und Passwort!")]
        [InlineData("dieter", "Dieter-2026!", 1, null, "Dieser User wurde gesperrt oder ist abgelaufen! (Error: User is locked)")]
        [InlineData("clara", "Clara-2026!", 3, "000000", "Ungültige Anmeldeinformationen! Bitte überprüfen Sie ihren Benutzernamen und Passwort!")]
        [InlineData("clara", "Clara-2026!", 3, "246810", null)]
        [InlineData("anna", "", 1, null, "Bitte überprüfen Sie ihren Benutzernamen und Passwort!")]
        public void LoginChecksCredentialsLockAndToken(string user, string password, int authentication, string token, string error)
        {
            Ui.Run(ui =>
            {
                // The probe runs first so the authentication types are known before the login.
                SessionVars.webserviceURL = Ui.Server;
                Assert.True(ui.Wait(WebserviceClient.isWebserviceReachable()));
                // An empty password is passed on as empty rather than encrypted; any other is
                // DPAPI-encrypted the way the settings store it.
                string stored = password.Length == 0 ? "" : DPAPI.Encrypt(DPAPI.KeyType.UserKey, password, Constants.ENCRYPTION_SALT, "");
                bool loggedIn = ui.Wait(WebserviceClient.loginNew(user, stored, token, authentication));
                // loginInvalid is always the opposite of the login result, and lastError is
                // checked only when the login fails.
                Assert.Equal(error == null, loggedIn);
                Assert.Equal(error != null, SessionVars.loginInvalid);
                if (error != null) Assert.Equal(error, SessionVars.lastError);
            });
        }

        [Fact]
        public void AServerElsewhereIsUnreachable()
        {
            Ui.Run(ui =>
            {
                SessionVars.webserviceURL = "https://sds.example";
                // An unreachable server marks the login invalid and leaves no authentication
                // types.
                Assert.False(ui.Wait(WebserviceClient.isWebserviceReachable()));
                Assert.True(SessionVars.loginInvalid);
                Assert.Empty(SessionVars.availableAuthTypes);
            });
        }

        [Fact]
        public void PasswordPolicyIsStrictUnlessTheServerAllowsWeakPasswords()
        {
            Ui.Run(ui =>
            {
                ui.LogIn();
                // Under the strict policy, the same password fails once its capital letter is
                // removed.
                Assert.True(ui.Wait(WebserviceClient.isPasswordWeaknessOK("Abcdef1!")));
                Assert.False(ui.Wait(WebserviceClient.isPasswordWeaknessOK("abcdef1!")));
                SdsServer.Instance.settings[Constants.SETTING_ALLOW_SYSTEM_GLOBAL_WEAK_PASSWORD] = "true";
                // With weak passwords allowed, letters plus a digit pass, while letters alone or a
                // string with a space fail; removing the setting brings the strict rule back.
                Assert.True(ui.Wait(WebserviceClient.isPasswordWeaknessOK("abcdefg1")));
                Assert.False(ui.Wait(WebserviceClient.isPasswordWeaknessOK("abcdefgh")));
                Assert.False(ui.Wait(WebserviceClient.isPasswordWeaknessOK("abc defg1")));
                SdsServer.Instance.settings.Remove(Constants.SETTING_ALLOW_SYSTEM_GLOBAL_WEAK_PASSWORD);
                Assert.False(ui.Wait(WebserviceClient.isPasswordWeaknessOK("abcdefg1")));
            });
        }

        /// <summary>
        /// Builds a node in memory whose Create and ManageDownloadShare permissions can vary, while
        /// ManageUploadShare is always true; children sets AmountOfChildren.
        /// </summary>
        private static Node node(string name, string type, bool create = true, bool? downloadShare = true, int children = 0, bool encrypted = false)
        {
            return new Node
            {
                Name = name, Type = type, IsEncrypted = encrypted, AmountOfChildren = children,
                Permissions = new NodePermissions { Create = create, ManageDownloadShare = downloadShare, ManageUploadShare = true }
            };
        }

        [Fact]
        public void TreesShowWhatTheirJobNeedsAndGreyWhatIsNotAllowed()
        {
            Ui.Run(ui =>
            {
                // The list holds a room without permissions that has two children, an encrypted
                // room and a file.
                var nodes = new List<Node> { node("Archiv", "room", create: false, downloadShare: false, children: 2), node("Tresor", "room", encrypted: true), node("a.pdf", "file") };
                var list = new BaseList<Node> { Items = nodes, Range = new Range { Total = nodes.Count } };
                var functions = new GeneralFunctions();

                var upload = new TreeView();
                // The upload view lists only the unencrypted room and greys it, since it lacks
                // Create.
                functions.refreshTree(upload, list, new TreeSettings(false, false, true));
                Assert.Equal(new[] { "Archiv" }, upload.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(SystemColors.GrayText, upload.Nodes[0].ForeColor);
                // Two children that are announced but not yet loaded show up as a single
                // placeholder.
                Assert.True(functions.hasOnlyDummyNode(upload.Nodes[0]));
                Assert.False(upload.CheckBoxes);

                var share = new TreeView();
                // The share view also lists the file and shows checkboxes; the room stays grey
                // because it may not share downloads.
                functions.refreshTree(share, list, new TreeSettings(true, false, false));
                Assert.Equal(new[] { "Archiv", "a.pdf" }, share.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(SystemColors.GrayText, share.Nodes[0].ForeColor);
                Assert.NotEqual(SystemColors.GrayText, share.Nodes[1].ForeColor);
                Assert.True(share.CheckBoxes);
            });
        }

        [Fact]
        public void ExpandingLoadsTheChildrenInPlaceOfThePlaceholder()
        {
            Ui.Run(ui =>
            {
                ui.LogIn();
                var settings = new TreeSettings(false, false, true);
                var functions = new GeneralFunctions();
                var tree = new TreeView();
                functions.refreshTree(tree, ui.Wait(WebserviceClient.getSDSStructureNew(settings)), settings);
                TreeNode projekte = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "Projekte");
                // Right after the first load, the room holds only its placeholder.
                Assert.True(functions.hasOnlyDummyNode(projekte));

                // ContinueWith turns the refresh into a task that carries a value, which ui.Wait
                // can wait on.
                ui.Wait(functions.refreshTreeNode(settings, tree, projekte).ContinueWith(t => 0));

                // The loaded folders replace the placeholder.
                Assert.Equal(new[] { "Berichte", "Bilder" }, projekte.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.False(functions.hasOnlyDummyNode(projekte));
            });
        }

        [Fact]
        public void FavouritesAreRoomsThenFoldersThenFiles()
        {
            Ui.Run(ui =>
            {
                ui.LogIn();
                BaseList<Node> all = ui.Wait(WebserviceClient.getFavorites(true));
                // The expected order is room, then folder, then file, with a total of 3.
                Assert.Equal(new[] { "Projekte", "Bilder", "notizen.txt" }, all.Items.Select(n => n.Name));
                Assert.Equal(3, all.Range.Total);
                // With the flag false, the total is 2 instead of 3.
                Assert.Equal(2, ui.Wait(WebserviceClient.getFavorites(false)).Range.Total);
            });
        }

        [Fact]
        public void ShareTextNamesTheNodeTypeAndOmitsTheDateWithoutExpiry()
        {
            Ui.Run(ui =>
            {
                ui.LogIn();
                var nodes = new List<Node> { ui.Wait(WebserviceClient.getFileData(1)), ui.Wait(WebserviceClient.getFileData(2)) };
                ui.On<frmShareLinkSpecification>(form =>
                {
                    // Unticking the expiry box sends shares without an expiry date and leaves the
                    // date out of the mail text.
                    Ui.Find<CheckBox>(form, "cbxShareExpirationDate").Checked = false;
                    Ui.Click(form, "btnShareFile");
                });

                new frmShareLinkSpecification(nodes).ShowDialog();

                // A single confirmation message covers both nodes, naming a room and a folder.
                Assert.StartsWith("Sie sind dabei einen Data Room zum Download freizugeben.", ui.Messages.Single());
                Assert.Contains("Ordner zum Download freizugeben", ui.Messages.Single());
                Assert.Contains("Der Raum wurde mit Secure Data Space freigegeben.<br>", ui.Mail.HTMLBody);
                Assert.Contains("Das Verzeichnis wurde mit Secure Data Space freigegeben.<br>", ui.Mail.HTMLBody);
                Assert.All(SdsServer.Instance.shares, s => Assert.Null(s.ExpireAt));
            });
        }

        [Fact]
        public void ALinkExpiresNoLaterThanItsFileWhenTheServerSetsNoDefault()
        {
            Ui.Run(ui =>
            {
                ui.LogIn();
                // Without the server's default expiry, the file's own expiry 20 days ahead sets
                // the link's date.
                SdsServer.Instance.settings.Remove(Constants.SETTING_DOWNLOADSHARE_EXPIRATION_DATE_KEY);
                ui.On<frmShareLinkSpecification>(form => Ui.Click(form, "btnShareFile"));

                // The dictionary maps node id 7 to its name, and the second argument is the file's
                // expiry.
                new frmShareLinkSpecification(new Dictionary<int, string> { { 7, "notizen.txt" } }, DateTime.Today.AddDays(20)).ShowDialog();

                Assert.Equal(DateTime.Today.AddDays(20), SdsServer.Instance.shares.Single().ExpireAt.Value.Date);
                Assert.Contains("title=\"notizen.txt\"", ui.Mail.HTMLBody);
            });
        }

        [Fact]
        public void AnUploadShareLinkIsShownWhenNoMailIsOpen()
        {
            Ui.Run(ui =>
            {
                ui.LogIn();
                // A fresh Application with no open mail means the link cannot go into a mail, so
                // it appears in a message instead.
                Globals.ThisAddIn.Application = new Microsoft.Office.Interop.Outlook.Application();
                ui.On<frmUploadShareSpecification>(form =>
                {
                    Ui.Type(form, "txtAlias", "Angebote");
                    Ui.Click(form, "btnCreateUploadShare");
                });

                new frmUploadShareSpecification(ui.Wait(WebserviceClient.getFileData(1))).ShowDialog();

                Assert.Equal("Der Link konnte nicht in die E-Mail eingefügt werden:" + Environment.NewLine + SdsServer.Instance.shares.Single().Link, ui.Messages.Single());
            });
        }

        [Fact]
        public void OnlyAServerFolderIsAnUploadTarget()
        {
            Ui.Run(ui =>
            {
                ui.LogIn();
                ui.On<frmChooseSDSFolder>(form =>
                {
                    TreeView tree = Ui.Find<TreeView>(form, "treeSDSFolders");
                    TreeNode projekte = JobTests.Node(ui, tree, "Projekte");
                    // More than one child means the room's folders have loaded in place of its
                    // lone placeholder.
                    ui.Pump(() => projekte.Nodes.Count > 1);
                    // The first folder's only child is still a placeholder with no Tag, so
                    // selecting it selects no real target.
                    TreeNode placeholder = projekte.Nodes[0].Nodes[0];
                    Assert.Null(placeholder.Tag);
                    tree.SelectedNode = placeholder;
                    Ui.Click(form, "btnUploadAndShare");
                    // The form is disposed after the click so that ShowDialog returns.
                    form.Dispose();
                });

                new frmChooseSDSFolder(new FileInfo(JobTests.TempFile("bericht.txt", 100))).ShowDialog();

                Assert.Equal(new[] { "Bitte wählen Sie zuerst ein Ziel aus!" }, ui.Messages);
            });
        }

        [Fact]
        public void AConfidentialFileIsSharedOnlyWithAPasswordThePolicyAccepts()
        {
            Ui.Run(ui =>
            {
                ui.LogIn();
                Node contract = ui.Wait(WebserviceClient.getFileData(4));
                Assert.Equal(Classification.CONFIDENTIAL, contract.Classification);
                ui.On<frmShareLinkSpecification>(form =>
                {
                    // The first click, with no password, raises the confidential warning; the
                    // second uses a password the policy rejects; the third one passes.
                    Ui.Click(form, "btnShareFile");
                    Ui.Type(form, "txtLinkPassword", "geheim12");
                    Ui.Click(form, "btnShareFile");
                    Ui.Type(form, "txtLinkPassword", "Geheim-12");
                    Ui.Click(form, "btnShareFile");
                });

                new frmShareLinkSpecification(new List<Node> { contract }).ShowDialog();

                Assert.StartsWith("Sie sind im Begriff, eine 'vertraulich'", ui.Messages[0]);
                Assert.StartsWith("Ihr Passwort muss mindestens 8 Zeichen lang sein.", ui.Messages[1]);
                // Exactly two messages appear, so the accepted password raises none.
                Assert.Equal(2, ui.Messages.Count);
                Assert.Equal("Geheim-12", SdsServer.Instance.shares.Single().Password);
                Assert.Contains("title=\"Vertrag.docx\"", ui.Mail.HTMLBody);
            });
        }

        [Fact]
        public void UploadsFailWithoutPermissionInAFullRoomAndOnATakenName()
        {
            Ui.Run(ui =>
            {
                ui.LogIn();
                var file = new FileInfo(JobTests.TempFile("notizen.txt", 3000));
                var expiration = new Expiration();

                // The upload returns -1 with the reason in lastError, both for node 8 without
                // permission and for node 14 without space.
                Assert.Equal(-1, ui.Wait(WebserviceClient.uploadFileNew(file, 8, file.Name, "", expiration, Classification.PUBLIC)));
                Assert.Equal("Sie haben keine Berechtigung Dateien in diesen Raum / in dieses Verzeichnis hochzuladen!", SessionVars.lastError);
                Assert.Equal(-1, ui.Wait(WebserviceClient.uploadFileNew(file, 14, file.Name, "", expiration, Classification.PUBLIC)));
                Assert.EndsWith("Raum hat nicht genügend freien Speicherplatz!", SessionVars.lastError);
                // The result -2 marks a name that already exists in node 1, and no message text is
                // checked for it.
                Assert.Equal(-2, ui.Wait(WebserviceClient.uploadFileNew(file, 1, file.Name, "", expiration, Classification.PUBLIC)));
            });
        }

        [Fact]
        public void ACancelledUploadLeavesNoFile()
        {
            Ui.Run(ui =>
            {
                ui.LogIn();
                // 16 × 1024 × 1024 = 16777216 bytes, so the progress form is shown and its cancel
                // button gets clicked.
                var file = new FileInfo(JobTests.TempFile("gross.bin", 16 * 1024 * 1024));
                ui.On<frmUploadProgressBar>(form => Ui.Click(form, "btnCancelUpload"));

                // A cancelled upload returns -99.
                Assert.Equal(-99, ui.Wait(WebserviceClient.uploadFileNew(file, 1, file.Name, "", new Expiration(), Classification.PUBLIC)));

                Assert.Equal("Der Dateiupload wurde erfolgreich abgebrochen!", SessionVars.lastError);
                // The listing of node 1 must not contain the cancelled file.
                Assert.DoesNotContain(ui.Wait(WebserviceClient.getSDSStructureNew(new TreeSettings(true, false, false), 1)).Items, n => n.Name == "gross.bin");
            });
        }
    }
}
