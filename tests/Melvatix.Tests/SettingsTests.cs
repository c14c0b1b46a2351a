using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Melvatix.Tests
{
    public class SettingsTests
    {
        static frmsettings Open()
        {
            frmsettings f = new frmsettings();
            f.Show();
            return f;
        }

        [Fact]
        public void ChoicesAreSavedAndReadBackBySettingsAndSignIn()
        {
            string folder = Env.Fresh();
            using (new Ui())
            {
                frmsettings f = Open();
                Ui.Get<RadioButton>(f, "radioskip").Checked = true;
                Ui.Get<TextBox>(f, "Textboxproxyuser").Text = "puser";
                Ui.Get<TextBox>(f, "Textboxproxypass").Text = "ppass";
                Ui.Get<TextBox>(f, "Textboxproxyserver").Text = "127.0.0.1";
                Ui.Get<TextBox>(f, "Textboxproxyport").Text = "3128";
                Ui.Click(f, "okButton");

                XmlDocument doc = new XmlDocument();
                doc.Load(folder + "userxml.xml");
                Assert.Equal("Skip", doc.SelectSingleNode("/userxml/duplicaterecord").InnerText);
                Assert.Equal("1", commonmodule.duplicatecheck);
                Assert.NotEqual("puser", Env.Reg("zohoproxyuser"));
                Assert.Equal("127.0.0.1", Env.Reg("zohoproxyserver"));

                commonmodule.gzohoproxyuser = commonmodule.gzohoproxypass = "";
                f = Open();
                Assert.True(Ui.Get<RadioButton>(f, "radioskip").Checked);
                Assert.Equal("puser", Ui.Get<TextBox>(f, "Textboxproxyuser").Text);
                Assert.Equal("ppass", Ui.Get<TextBox>(f, "Textboxproxypass").Text);
                Assert.Equal("3128", Ui.Get<TextBox>(f, "Textboxproxyport").Text);
                f.Close();

                commonmodule.gzohoproxyuser = commonmodule.gzohoproxypass = "";
                new frmlogin().Show();
                Assert.Equal("puser", commonmodule.gzohoproxyuser);
                Assert.Equal("ppass", commonmodule.gzohoproxypass);
            }
        }
    }
}
