/*
 * Round-trips the settings dialog. Choices saved through one ribbon button are checked in
 * userxml.xml, commonmodule and the registry, then read back when the dialog reopens through
 * another button and when frmlogin loads. Unticking Remember Me is then saved, and frmlogin must
 * restore no proxy credentials. The second test checks that the calendar folder picker rejects a
 * folder that is not a calendar.
 */
using System.Windows.Forms;
using System.Xml;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Melvatix.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void ChoicesAreSavedAndReadBackBySettingsAndSignIn()
        {
            string folder = Env.Fresh();
            AddinModule module = new AddinModule();
            using (Ui ui = new Ui())
            {
                ui.On<frmsettings>(f =>
                {
                    Ui.Get<RadioButton>(f, "radioskip").Checked = true;
                    f.Textboxproxyuser.Text = "puser";
                    f.Textboxproxypass.Text = "ppass";
                    f.Textboxproxyserver.Text = "127.0.0.1";
                    f.Textboxproxyport.Text = "3128";
                    f.CheckBoxproxy.Checked = true;
                    f.okButton.PerformClick();
                });
                // The handler must be queued before the click, since the dialog blocks until the
                // handler presses OK.
                Assert.True(Mailbox.Click(module, "adxsettings"));

                XmlDocument doc = new XmlDocument();
                doc.Load(folder + "userxml.xml");
                Assert.Equal("Skip", doc.SelectSingleNode("/userxml/duplicaterecord").InnerText);
                Assert.Equal("1", commonmodule.duplicatecheck);
                // The proxy user is not written to the registry as the plain text typed, while the
                // server address is.
                Assert.NotEqual("puser", Env.Reg("zohoproxyuser"));
                Assert.Equal("127.0.0.1", Env.Reg("zohoproxyserver"));

                // The globals are cleared so the values seen next can only come from stored
                // settings.
                commonmodule.gzohoproxyuser = commonmodule.gzohoproxypass = "";
                bool skip = false, remember = false;
                string[] shown = null;
                ui.On<frmsettings>(f =>
                {
                    skip = Ui.Get<RadioButton>(f, "radioskip").Checked;
                    remember = f.CheckBoxproxy.Checked;
                    shown = new[] { f.Textboxproxyuser.Text, f.Textboxproxypass.Text, f.Textboxproxyport.Text };
                    // Closed without OK, so this inspection saves nothing.
                    f.Close();
                });
                Assert.True(Mailbox.Click(module, "settingribbon"));
                Assert.True(skip && remember);
                Assert.Equal(new[] { "puser", "ppass", "3128" }, shown);

                commonmodule.gzohoproxyuser = commonmodule.gzohoproxypass = "";
                // Showing frmlogin is what loads the stored proxy credentials into the globals.
                new frmlogin().Show();
                Assert.Equal("puser", commonmodule.gzohoproxyuser);
                Assert.Equal("ppass", commonmodule.gzohoproxypass);

                // Remember Me unticked: the proxy user name and password are no longer kept.
                ui.On<frmsettings>(f => { f.CheckBoxproxy.Checked = false; f.okButton.PerformClick(); });
                Assert.True(Mailbox.Click(module, "adxsettings"));
                commonmodule.gzohoproxyuser = commonmodule.gzohoproxypass = "";
                new frmlogin().Show();
                // Concatenating the two values checks that both are empty in one assertion.
                Assert.Equal("", commonmodule.gzohoproxyuser + commonmodule.gzohoproxypass);
            }
        }

        // A folder that holds no appointments is refused with a message and not recorded.
        [Fact]
        public void OnlyACalendarFolderIsRecorded()
        {
            Env.Fresh();
            AddinModule module = new AddinModule();
            using (Ui ui = new Ui())
            {
                Outlook.NameSpace session = Mailbox.Session;
                string shown = null;
                ui.On<frmsettings>(f =>
                {
                    // The session's folder picker is made to return the Inbox, which holds no
                    // appointments.
                    session.PickedFolder = session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox);
                    Ui.Click(f, "buttonselect");
                    shown = Ui.Get<TextBox>(f, "textBoxcalendar").Text;
                    f.Close();
                });
                Assert.True(Mailbox.Click(module, "adxsettings"));
                // Exactly one message, the folder error; the concatenation below shows that
                // neither the stored id nor the text box took a value.
                Assert.Equal(new[] { commonresource.errorselectcalendarfolder }, ui.Messages);
                Assert.Equal("", commonmodule.calendarfolderid + shown);
            }
        }
    }
}
