using System.Collections.Specialized;
using System.Xml;
using Xunit;

namespace Melvatix.Tests
{
    // The replacement server's rules that the add-in's jobs rest on, called the way the add-in calls it.
    public class ServerRulesTests
    {
        static XmlDocument Call(string call, string body)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(new functionsss().APICall(commonmodule.recruiturl + "private/xml/" + call + "?AUTHTOKEN=" + commonmodule.gzohoticketid, body, "Post"));
            return doc;
        }

        [Fact]
        public void GetRecordsHonoursThePageAndTheSearchCondition()
        {
            Env.Fresh();
            using (Recruit r = new Recruit())
            {
                r.SignIn("recruiter@agency.example", "secret2", "2");
                Assert.Equal(2, Call("Clients/getRecords", "&fromIndex=1&toIndex=2").SelectNodes("/response/result/Clients/row").Count);
                XmlNodeList last = Call("Clients/getRecords", "&fromIndex=3&toIndex=4").SelectNodes("/response/result/Clients/row/FL[@attrName='CLIENTNAME']");
                Assert.Equal(1, last.Count);
                Assert.Equal("Northwind Traders", last[0].InnerText);
                XmlNodeList jobs = Call("JobOpenings/getRecords", "&fromIndex=1&toIndex=20&searchCondition=(CLIENTNAME_Outlook|=|Acme Holdings)").SelectNodes("//row/FL[@attrName='JOBOPENINGID']");
                Assert.Equal(new[] { "301", "302" }, new[] { jobs[0].InnerText, jobs[1].InnerText });
                Assert.Equal(2, jobs.Count);
            }
        }

        [Fact]
        public void UploadFindsTheRecordByItsEmailElseCreatesIt()
        {
            Env.Fresh();
            using (Recruit r = new Recruit())
            {
                r.SignIn("recruiter@agency.example", "secret2", "2");
                string[] ids = new string[2];
                for (int i = 0; i < 2; i++)
                {
                    NameValueCollection nc = new NameValueCollection();
                    nc.Add("xmlData", "<Candidates><row no=\"1\"><FL val=\"FIRSTNAME\">Ann</FL><FL val=\"PERSONALMAIL\">ann@mail.example</FL></row></Candidates>");
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(new functionsss().callapitorecruit(r.Server.Url + "private/xml/Candidates/uploadRecordFromOutlook?AUTHTOKEN=" + commonmodule.gzohoticketid, nc));
                    ids[i] = doc.SelectSingleNode("/response/result/recorddetail/FL[@val='Id']").InnerText;
                }
                Assert.Equal(ids[0], ids[1]);
                Assert.Single(r.Data.Descendants("candidate"));
                XmlDocument none = Call("Candidates/uploadRecordFromOutlook", "xmlData=<Candidates><row no=\"1\"><FL val=\"FIRSTNAME\">Bo</FL></row></Candidates>");
                Assert.NotNull(none.SelectSingleNode("/response/error/message"));
            }
        }
    }
}
