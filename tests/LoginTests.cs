using System.Windows.Forms;
using Xunit;

namespace SDSOutlookAddIn.Tests
{
    public class LoginTests
    {
        [Fact]
        public void LoginFormTriesAnUnreachableServerAndAWrongPasswordThenConnects()
        {
            Ui.Run(ui =>
            {
                ui.On<frmLogin>(form =>
                {
                    // OK right after the server field, whose probe for the authentication types is
                    // still running: first with none known yet, last after another server.
                    Ui.Type(form, "txtUsername", "anna");
                    Ui.Type(form, "txtPassword", "wrong");
                    Ui.Type(form, "txtServerURL", Ui.Server);
                    Ui.Leave(form, "txtServerURL");
                    Ui.Click(form, "btnOK");
                    ui.Pump(() => ui.Messages.Count == 1);
                    Ui.Type(form, "txtServerURL", "https://unreachable.example");
                    Ui.Click(form, "btnOK");
                    ui.Pump(() => ui.Messages.Count == 2);
                    Ui.Type(form, "txtPassword", "Anna-2026!");
                    Ui.Type(form, "txtServerURL", Ui.Server);
                    Ui.Leave(form, "txtServerURL");
                    Ui.Click(form, "btnOK");
                });

                // The default server is not reachable, so the login form comes.
                ui.Wait(WebserviceClient.connectToWebservice(false, true));

                Assert.Equal(new[] { "Bitte geben Sie gültige Login-Daten ein!", "Dieser Server ist nicht erreichbar!" }, ui.Messages);
                Assert.True(SessionVars.webserviceConnected);
                Assert.Equal(Ui.Server, SessionVars.webserviceURL);
                Assert.Equal(3, SessionVars.availableAuthTypes.Count);
                Assert.Equal(Ui.Server, Properties.Settings.Default.webserviceURL);
            });
        }
    }
}
