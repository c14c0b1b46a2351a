using System.Windows.Forms;
using System.Xml;
using Xunit;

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
                    f.okButton.PerformClick();
                });
                Assert.True(Mailbox.Click(module, "adxsettings"));

                XmlDocument doc = new XmlDocument();
                doc.Load(folder + "userxml.xml");
                Assert.Equal("Skip", doc.SelectSingleNode("/userxml/duplicaterecord").InnerText);
                Assert.Equal("1", commonmodule.duplicatecheck);
                Assert.NotEqual("puser", Env.Reg("zohoproxyuser"));
                Assert.Equal("127.0.0.1", Env.Reg("zohoproxyserver"));

                commonmodule.gzohoproxyuser = commonmodule.gzohoproxypass = "";
                bool skip = false;
                string[] shown = null;
                ui.On<frmsettings>(f =>
                {
                    skip = Ui.Get<RadioButton>(f, "radioskip").Checked;
                    shown = new[] { f.Textboxproxyuser.Text, f.Textboxproxypass.Text, f.Textboxproxyport.Text };
                    f.Close();
                });
                Assert.True(Mailbox.Click(module, "settingribbon"));
                Assert.True(skip);
                Assert.Equal(new[] { "puser", "ppass", "3128" }, shown);

                commonmodule.gzohoproxyuser = commonmodule.gzohoproxypass = "";
                new frmlogin().Show();
                Assert.Equal("puser", commonmodule.gzohoproxyuser);
                Assert.Equal("ppass", commonmodule.gzohoproxypass);
            }
        }
    }
}
