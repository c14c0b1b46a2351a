using System;
using System.IO;
using System.Net;
using System.Xml.Linq;
using Microsoft.Win32;

namespace Melvatix.Tests
{
    // The replacement server on a free loopback port, over a copy of its data file, with the add-in's
    // registry values pointing at it; edit changes the copy before the server starts. Call Env.Fresh() first.
    public sealed class Recruit : IDisposable
    {
        public readonly RecruitServer.Server Server;
        public readonly string DataFile = Path.Combine(Env.Temp, "recruitdata-" + Guid.NewGuid().ToString("N") + ".xml");

        public Recruit(Action<XDocument> edit = null)
        {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "recruitdata.xml"), DataFile);
            if (edit != null) { XDocument d = Data; edit(d); d.Save(DataFile); }
            Server = new RecruitServer.Server(DataFile);
            Server.Start(RecruitServer.Server.FreePort());
            using (RegistryKey k = Registry.CurrentUser.OpenSubKey(Env.Key, true))
            {
                k.SetValue("melvatixurl", Server.Url);
                k.SetValue("zohoaccountsurl", Server.Url);
            }
            commonmodule.recruiturl = commonmodule.accounturl = Server.Url;
        }

        public XDocument Data { get { return XDocument.Load(DataFile); } }

        // A ticket straight from the sign-in service.
        public string Ticket(string email, string password)
        {
            string body = new WebClient().UploadString(Server.Url + "apiauthtoken/nb/create?", "SCOPE=s&EMAIL_ID=" + email + "&PASSWORD=" + password);
            foreach (string line in body.Split('\n'))
                if (line.StartsWith("AUTHTOKEN=")) return line.Substring(10).Trim();
            return null;
        }

        // The state frmlogin leaves after a good licence, set directly since the licence is refused.
        public void SignIn(string email, string password, string staffingtype)
        {
            commonmodule.gzohoticketid = Ticket(email, password);
            commonmodule.staffingtype = staffingtype;
            commonmodule.gzohousername = email;
            commonmodule.countryformat = new functionsss().APICall(Server.Url + "private/xml/Parser/parserLanguages?apikey=" + commonmodule.gzohoapikey + "&AUTHTOKEN=" + commonmodule.gzohoticketid, "", "post");
            commonmodule.gloginsuccess = true;
        }

        // A module signed in as the data file's user of that staffing type, its buttons as after sign-in.
        public AddinModule Module(string staffingtype)
        {
            if (staffingtype == "2") SignIn("recruiter@agency.example", "secret2", "2");
            else SignIn("hr@company.example", "secret1", "1");
            AddinModule m = new AddinModule();
            m.getstatus();
            return m;
        }

        public void Dispose()
        {
            Server.Stop();
        }
    }
}
