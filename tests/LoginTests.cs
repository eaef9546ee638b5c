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
                    // Leaving the server field loads the authentication types the server offers.
                    Ui.Type(form, "txtServerURL", Ui.Server);
                    Ui.Leave(form, "txtServerURL");
                    Ui.Type(form, "txtUsername", "anna");
                    Ui.Type(form, "txtPassword", "Anna-2026!");
                    Ui.Type(form, "txtServerURL", "https://unreachable.example");
                    Ui.Click(form, "btnOK");
                    Ui.Type(form, "txtServerURL", Ui.Server);
                    Ui.Type(form, "txtPassword", "wrong");
                    Ui.Click(form, "btnOK");
                    Ui.Type(form, "txtPassword", "Anna-2026!");
                    Ui.Click(form, "btnOK");
                });

                // The default server is not reachable, so the login form comes.
                ui.Wait(WebserviceClient.connectToWebservice(false, true));

                Assert.Equal(new[] { "Dieser Server ist nicht erreichbar!", "Bitte geben Sie gültige Login-Daten ein!" }, ui.Messages);
                Assert.True(SessionVars.webserviceConnected);
                Assert.Equal(3, SessionVars.availableAuthTypes.Count);
                Assert.Equal(Ui.Server, Properties.Settings.Default.webserviceURL);
            });
        }
    }
}
