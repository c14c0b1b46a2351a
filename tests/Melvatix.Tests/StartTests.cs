/*
 * Starts the module as a host would, through Start, and checks ribbon and command-bar state
 * through SignedOut. Other tests fire Outlook's Quit with and without stored credentials, reading
 * the data file to see whether the ticket was revoked. They also click the help, about and
 * send-log buttons. Help pages are captured by a small xdg-open script put first on PATH, while
 * the about and send-log dialogs are answered through Ui.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AddinExpress.MSO;
using Microsoft.Win32;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Melvatix.Tests
{
    // The host's part: AddinInitialize, the help/about/log buttons and Outlook's Quit.
    public class StartTests
    {
        /// <summary>
        /// Sets a host application and version before raising AddinInitialize, so start-up code
        /// that reads them finds values.
        /// </summary>
        static AddinModule Start()
        {
            AddinModule m = new AddinModule();
            m.HostApplication = new Outlook.Application();
            m.HostVersion = "16.0.0.4266";
            m.RaiseAddinInitialize();
            return m;
        }

        /// <summary>
        /// Signed out means sign-in is enabled on both ribbon and command bar, sign-out is hidden
        /// and the send-log menu is disabled; all four must hold.
        /// </summary>
        static bool SignedOut(AddinModule m)
        {
            return Ui.Get<ADXRibbonButton>(m, "Signinribbon").Enabled && !Ui.Get<ADXRibbonButton>(m, "signoutribbon").Visible
                && !Ui.Get<ADXRibbonButton>(m, "menusendlogfile").Enabled && Ui.Get<ADXCommandBarButton>(m, "signinBarButton").Enabled;
        }

        [Fact]
        public void StartsSignedOutAndStaysSoWhenTheStoredTicketHasNoLicence()
        {
            Env.Fresh();
            using (Recruit r = new Recruit())
            using (Ui ui = new Ui())
            {
                AddinModule m = Start();
                Assert.Empty(ui.Messages);
                Assert.True(SignedOut(m));

                // A fresh ticket from the server is stored as if remembered. Start-up then tries
                // it, the licence is refused and exactly one message is shown.
                using (RegistryKey k = Registry.CurrentUser.OpenSubKey(Env.Key, true)) k.SetValue("zohoticketid", r.Ticket("recruiter@agency.example", "secret2"));
                m = Start();
                Assert.Equal(new[] { commonresource.signin_userwithoutlookdisabled }, ui.Messages);
                Assert.False(commonmodule.gloginsuccess);
                Assert.True(SignedOut(m));
            }
        }

        [Fact]
        public void QuitSignsOutOnlyWhenCredentialsAreNotStored()
        {
            Env.Fresh();
            using (Recruit r = new Recruit())
            {
                r.SignIn("recruiter@agency.example", "secret2", "2");
                AddinModule m = new AddinModule();
                m.getstatus();
                ADXOutlookAppEvents events = m.FindControls<ADXOutlookAppEvents>().Single();
                // Finds the single ticket element whose value is the current ticket and reports
                // whether it is marked revoked; Single throws unless there is exactly one.
                Func<bool> revoked = () => r.Data.Descendants("ticket").Single(t => (string)t.Attribute("value") == commonmodule.gzohoticketid).Attribute("revoked").Value == "true";

                // With credentials stored, Quit keeps the ticket valid and the server URL in the
                // registry.
                commonmodule.storecredentials = true;
                events.DoQuit();
                Assert.False(revoked());
                Assert.Equal(r.Server.Url, Env.Reg("melvatixurl"));

                // Without stored credentials, the same Quit revokes the ticket, empties the URL
                // and ticket values and leaves the buttons signed out.
                commonmodule.storecredentials = false;
                events.DoQuit();
                Assert.True(revoked());
                Assert.Equal("", Env.Reg("melvatixurl") + Env.Reg("zohoaccountsurl") + Env.Reg("zohoticketid"));
                Assert.True(SignedOut(m));
            }
        }

        [Fact]
        public void HelpButtonsOpenTheHelpPageInTheBrowser()
        {
            Env.Fresh();
            // The script appends its first argument to a urls file beside itself; once made
            // executable and put first on PATH, it receives every URL the add-in opens.
            string dir = Path.GetDirectoryName(Mailbox.File("xdg-open", "#!/bin/sh\necho \"$1\" >> \"$(dirname \"$0\")/urls\"\n"));
            Process.Start(new ProcessStartInfo("chmod", "+x " + dir + "/xdg-open") { UseShellExecute = false }).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", dir + ":" + Environment.GetEnvironmentVariable("PATH"));
            using (Recruit r = new Recruit())
            {
                AddinModule m = r.Module("2");
                Assert.True(Mailbox.Click(m, "helpribbon"));
                Assert.True(Mailbox.Click(m, "adxhelp"));
                // A contact is selected so that clientBarButton opens the add-client-contact form,
                // whose help link is clicked next.
                Mailbox.Select(Mailbox.Contact("Dee", "Park", "dee@nw.example"));
                Assert.True(Mailbox.Click(m, "clientBarButton"));
                Ui.Invoke(commonmodule.frmaddclientcontact, "linkhelp_LinkClicked", null, null);
                frmlogin login = new frmlogin();
                login.Show();
                Ui.Invoke(login, "linkLabelnewuser_LinkClicked", null, null);
                string urls = Path.Combine(dir, "urls");
                // The script runs in separate processes, so this polls up to 100 times at 100 ms,
                // about ten seconds, until four lines have arrived.
                for (int i = 0; i < 100 && (!File.Exists(urls) || File.ReadAllLines(urls).Length < 4); i++) Thread.Sleep(100);
                string[] opened = File.ReadAllLines(urls);
                Assert.Equal(new[] { "https://help.example/recruit/help/index.html#ms-outlook", "https://help.example/recruit/help/index.html#ms-outlook",
                    "https://www.recruit-help.example/recruit/help/add-client-contact-from-outlook.html" }, opened.Take(3));
                // Only the end of the sign-up URL is checked.
                Assert.EndsWith("/recruit/sign-up.html", opened[3]);
                // Clicking the links leaves both forms open.
                Assert.True(commonmodule.frmaddclientcontact.Visible && login.Visible);
                commonmodule.frmaddclientcontact.Close();
                login.Close();
            }
        }

        [Fact]
        public void AboutButtonsOpenAboutus()
        {
            Env.Fresh();
            using (Ui ui = new Ui())
            {
                string version = null;
                Action<Aboutus> ok = f => { version = Ui.Get<Label>(f, "labelversion").Text; Ui.Click(f, "buttonok"); };
                // The same handler is queued twice, once for each about button; version keeps the
                // text from the second dialog.
                ui.On(ok).On(ok);
                AddinModule m = new AddinModule();
                Assert.True(Mailbox.Click(m, "adxRibbonaboutus"));
                Assert.True(Mailbox.Click(m, "adxbaraboutus"));
                Assert.True(ui.Done);
                Assert.Equal("Plug-In Version: 3.0", version);
            }
        }

        [Fact]
        public void SendLogFileMailsTheLogOrSaysItFailed()
        {
            Env.Fresh();
            using (Recruit r = new Recruit())
            using (Ui ui = new Ui())
            {
                r.SignIn("recruiter@agency.example", "secret2", "2");
                AddinModule m = new AddinModule();
                m.getstatus();
                new functionsss().bIntializeLogFile("Riley Recruiter");
                new functionsss().logthemessage("\n a line");
                ui.On<sendlogfile>(f => Ui.Click(f, "buttonsend"));
                Assert.True(Mailbox.Click(m, "menusendlogfile"));
                // Outlook collections are 1-based, so Items[1] and Attachments[1] are the first
                // entries.
                Outlook.MailItem sent = (Outlook.MailItem)Mailbox.Session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderSentMail).Items[1];
                Assert.Equal("melvatix.log", sent.Attachments[1].FileName);
                // Saved to disk so the attachment's content can be compared with the line logged
                // above.
                sent.Attachments[1].SaveAsFile(commonmodule.gzohouserfolder + "sent.log");
                Assert.EndsWith("a line", File.ReadAllText(commonmodule.gzohouserfolder + "sent.log"));
                Assert.Equal(new[] { commonresource.commandbar_sendlogsuccessful }, ui.Messages);

                Env.Fresh();
                // With the log file deleted after the reset, sending has nothing to attach: no
                // mail reaches the Sent folder and the last message is the error.
                File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/melvatix.log");
                ui.On<sendlogfile>(f => Ui.Click(f, "buttonsend"));
                Assert.True(Mailbox.Click(m, "CommandBarButtonlogfile"));
                Assert.Equal(0, Mailbox.Session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderSentMail).Items.Count);
                Assert.Equal(commonresource.commandbar_sendlogfileerror, ui.Messages.Last());
            }
        }
    }
}
