/*
 * Runs sign-in through frmlogin against the local server, and sign-out through the module's
 * button. A correct password yields a server ticket, yet the add-in stays signed out because the
 * licence is refused. Wrong or empty credentials yield the invalid-credentials message and no
 * ticket. Sign-out makes the old ticket fail on the server and empties the registry values.
 */
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Melvatix.Tests
{
    public class SignInTests
    {
        /// <summary>
        /// Returns a Ui that fills in and submits the next frmlogin, then closes it; the caller
        /// opens the form and disposes the Ui.
        /// </summary>
        static Ui SignInWith(string email, string password)
        {
            return new Ui().On<frmlogin>(f =>
            {
                f.txtusername.Text = email;
                f.txtpass.Text = password;
                f.btloginok.PerformClick();
                f.Close();
            });
        }

        [Fact]
        public void RightPasswordGetsATicketButTheRefusedLicenceKeepsTheAddinSignedOut()
        {
            Env.Fresh();
            using (Recruit r = new Recruit())
            using (Ui ui = SignInWith("recruiter@agency.example", "secret2"))
            {
                AddinModule module = new AddinModule();
                Assert.True(Mailbox.Click(module, "signinBarButton"));
                Assert.True(ui.Done);
                // The data file holds exactly one ticket, so the password check passed and the
                // server issued a ticket.
                Assert.Single(r.Data.Descendants("ticket"));
                Assert.Contains(commonresource.signin_userwithoutlookdisabled, ui.Messages);
                Assert.False(commonmodule.gloginsuccess);
                Assert.Equal("", Env.Reg("zohoticketid"));
                Assert.True(Ui.Get<AddinExpress.MSO.ADXCommandBarButton>(module, "signinBarButton").Enabled);
            }
        }

        [Fact]
        public void WrongPasswordOrEmptyFieldsAreRefused()
        {
            Env.Fresh();
            using (Recruit r = new Recruit())
            {
                // Each case gets its own Ui, so messages from one case do not count in the other.
                foreach (string[] c in new[] { new[] { "recruiter@agency.example", "wrong" }, new[] { "", "" } })
                    using (Ui ui = SignInWith(c[0], c[1]))
                    {
                        Mailbox.Click(new AddinModule(), "Signinribbon");
                        Assert.Equal(new[] { "INVALID EMAIL ADDRESS OR PASSWORD" }, ui.Messages);
                        Assert.False(commonmodule.gloginsuccess);
                    }
                // Neither attempt made the server issue a ticket.
                Assert.Empty(r.Data.Descendants("ticket"));
            }
        }

        [Fact]
        public void SignOutRevokesTheTicketAndClearsTheRegistry()
        {
            Env.Fresh();
            using (Recruit r = new Recruit())
            {
                r.SignIn("recruiter@agency.example", "secret2", "2");
                string ticket = commonmodule.gzohoticketid;
                // Stored values give sign-out something to clear.
                using (Microsoft.Win32.RegistryKey k = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(Env.Key, true))
                {
                    k.SetValue("zohoticketid", ticket);
                    k.SetValue("zohousername", "x");
                }
                AddinModule module = new AddinModule();
                // getstatus sets the buttons as they are after sign-in, so the sign-out button is
                // available.
                module.getstatus();
                Assert.True(Mailbox.Click(module, "signoutBarButton"));

                Assert.False(commonmodule.gloginsuccess);
                foreach (string name in new[] { "zohoticketid", "zohousername", "zohopassword", "melvatixurl", "zohoaccountsurl" })
                    Assert.Equal("", Env.Reg(name));
                // The revoked ticket is sent straight to the server, which answers with an error
                // element instead of records.
                string answer = new functionsss().APICall(r.Server.Url + "private/xml/Clients/getRecords?AUTHTOKEN=" + ticket, "&fromIndex=1&toIndex=20", "Post");
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(answer);
                Assert.NotNull(doc.SelectSingleNode("/response/error/message"));
                Assert.False(Ui.Get<AddinExpress.MSO.ADXCommandBarButton>(module, "candidateBarButton").Enabled);
            }
        }
    }
}
