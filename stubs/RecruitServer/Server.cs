// Stand-in for the recruiting service's web API and its sign-in service (a plain stand-in): one HTTP
// server on 127.0.0.1 answering "apiauthtoken/..." (sign-in) and "private/xml|json/<Module>/<call>"
// under any root, working on the data of Store.
// getRecords searchCondition (query string or body, raw or URL-encoded): one or more conditions
// (FIELD|op|value), several joined by AND and optionally wrapped in parentheses, e.g.
//   (CLIENTNAME_Outlook|=|Acme Holdings)
//   ((SMOWNERID_Outlook|=|recruiter@agency.example)AND(STARTDATETIME|>=|2026-03-01 00:00:00))
// FIELD is a row's attrName, with or without the suffix "_Outlook" (Events: EVENTID, SMOWNERID = owner
// email, SUBJECT, STARTDATETIME, ENDDATETIME, LOCATION, DESCRIPTION). op is "=" (ignoring case; a
// date "yyyy-MM-dd" equals any time of that day) or ">=" (as dates "yyyy-MM-dd[ HH:mm[:ss]]" when
// both sides are, else as text). No OR; a value cannot hold "|".
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Xml.Linq;

namespace RecruitServer
{
    public class Server
    {
        readonly Store store;
        HttpListener listener;
        public string Url { get; private set; }

        public Server(string dataFile) { store = new Store(dataFile); }

        public void Start(int port)
        {
            Url = "http://127.0.0.1:" + port + "/";
            listener = new HttpListener();
            listener.Prefixes.Add(Url);
            listener.Start();
            Thread t = new Thread(Loop);
            t.IsBackground = true;
            t.Start();
        }

        public void Stop() { if (listener != null) listener.Close(); }

        public static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        void Loop()
        {
            while (true)
            {
                HttpListenerContext c;
                try { c = listener.GetContext(); }
                catch (Exception) { return; }
                string type = "text/xml", answer;
                try { answer = Handle(c.Request, ref type); }
                catch (Exception e) { answer = Err(4500, "Internal error: " + e.Message); }
                try
                {
                    byte[] b = Encoding.ASCII.GetBytes(answer);
                    c.Response.StatusCode = 200;
                    c.Response.ContentType = type;
                    c.Response.ContentLength64 = b.Length;
                    c.Response.OutputStream.Write(b, 0, b.Length);
                    c.Response.Close();
                }
                catch (Exception) { }
            }
        }

        string Handle(HttpListenerRequest req, ref string type)
        {
            string raw = req.RawUrl;
            int q = raw.IndexOf('?');
            string path = q < 0 ? raw : raw.Substring(0, q), query = q < 0 ? "" : raw.Substring(q + 1), body;
            using (StreamReader r = new StreamReader(req.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
            NameValueCollection p = HttpUtility.ParseQueryString(query, Encoding.UTF8);
            p.Add(HttpUtility.ParseQueryString(body, Encoding.UTF8));

            int i = path.IndexOf("apiauthtoken/");
            if (i >= 0) { type = "text/plain"; return SignIn(path.Substring(i + 13), p); }
            i = path.IndexOf("private/");
            string[] parts = i < 0 ? new string[0] : path.Substring(i + 8).Split('/');
            if (parts.Length < 3) return Err(4500, "Unknown API " + path);
            string module = parts[1], call = parts[2];
            XElement ticket = store.Ticket(One(p, "AUTHTOKEN"));
            if (parts[0] == "json")
            {
                type = "application/json";
                if (ticket == null) return "{\"response\":{\"error\":{\"code\":\"4834\",\"message\":\"Invalid ticket\"}}}";
                if (module == "License" && call == "getLicenseDetails") return License(ticket);
                return "{\"response\":{\"error\":{\"code\":\"4500\",\"message\":" + J("Unknown API " + path) + "}}}";
            }
            if (ticket == null) return Err(4834, "Invalid ticket");
            if (call == "getRecords") return GetRecords(module, p, query, body);
            if (module == "Parser" && call == "parserLanguages") return Languages();
            if ((module == "Candidates" || module == "ClientContacts") && call == "uploadRecordFromOutlook") return Upload(module, p);
            if (module == "Candidates" && call == "uploadDocument") return UploadDocument(p);
            if (module == "Candidates" && call == "associateJobOpening") return Associate(p);
            return Err(4500, "Unknown API " + path);
        }

        // The first value given for a key (query first), up to a comma: for single-valued keys a
        // repeated key comes joined by ",".
        static string One(NameValueCollection p, string key)
        {
            string[] v = p.GetValues(key);
            return v == null ? null : v[0].Split(',')[0].Trim();
        }

        static string Text(NameValueCollection p, string key)
        {
            string[] v = p.GetValues(key);
            return v == null ? null : v[0];
        }

        static List<string> All(NameValueCollection p, string key)
        {
            string[] v = p.GetValues(key);
            return v == null ? new List<string>() : string.Join(",", v).Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
        }

        static int Int(string s, int dflt) { int n; return int.TryParse(s, out n) ? n : dflt; }

        // XML text with every non-ASCII character as a character reference.
        static string XmlText(string s)
        {
            StringBuilder sb = new StringBuilder();
            s = Store.Clean(s);
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '&') sb.Append("&amp;");
                else if (c == '<') sb.Append("&lt;");
                else if (c == '>') sb.Append("&gt;");
                else if (c == '"') sb.Append("&quot;");
                else if (c > 126) sb.Append("&#").Append(char.ConvertToUtf32(s, i)).Append(';');
                else sb.Append(c);
                if (char.IsHighSurrogate(c)) i++;
            }
            return sb.ToString();
        }

        static string J(string s)
        {
            StringBuilder sb = new StringBuilder("\"");
            foreach (char c in s ?? "")
            {
                if (c == '"' || c == '\\') sb.Append('\\').Append(c);
                else if (c < ' ' || c > 126) sb.Append("\\u").Append(((int)c).ToString("x4"));
                else sb.Append(c);
            }
            return sb.Append('"').ToString();
        }

        static string Err(int code, string message)
        {
            return "<response><error><code>" + code + "</code><message>" + XmlText(message) + "</message></error></response>";
        }

        static string Ok(string message, string id)
        {
            return "<response><result><message>" + XmlText(message) + "</message><recorddetail><FL val=\"Id\">" + XmlText(id) + "</FL></recorddetail></result></response>";
        }

        string SignIn(string call, NameValueCollection p)
        {
            if (call.StartsWith("nb/create"))
            {
                XElement u = store.User(One(p, "EMAIL_ID"), Text(p, "PASSWORD"));
                if (u == null) return "#\n# " + DateTime.UtcNow.ToString("R") + "\nCAUSE=NO_SUCH_USER\nRESULT=FALSE\n";
                return "#\n# " + DateTime.UtcNow.ToString("R") + "\nAUTHTOKEN=" + Store.A(store.Issue(Store.A(u, "email")), "value") + "\nRESULT=TRUE\n";
            }
            if (call.StartsWith("delete"))
                return store.Revoke(One(p, "AUTHTOKEN")) ? "RESULT=TRUE\n" : "CAUSE=INVALID_TICKET\nRESULT=FALSE\n";
            return "CAUSE=UNKNOWN_CALL\nRESULT=FALSE\n";
        }

        // Always refuses: neither the add-in nor its trial is enabled for anyone.
        string License(XElement ticket)
        {
            XElement u = store.UserOf(Store.A(ticket, "email"));
            string[] fl = { "Outlook Enabled", "false", "Outlook Trial Enabled", "false",
                "Outlook Trial Expiry Date", Store.A(ticket, "issued").Split(' ')[0],
                "Staffing Type", u == null ? "" : Store.A(u, "staffingType"), "userName", u == null ? "" : Store.A(u, "name") };
            StringBuilder sb = new StringBuilder("{\"response\":{\"result\":{\"License\":{\"FL\":[");
            for (int i = 0; i < fl.Length; i += 2)
                sb.Append(i == 0 ? "" : ",").Append("{\"name\":").Append(J(fl[i])).Append(",\"value\":").Append(J(fl[i + 1])).Append('}');
            return sb.Append("]}},\"uri\":\"/private/json/License/getLicenseDetails\"}}").ToString();
        }

        string Languages()
        {
            StringBuilder sb = new StringBuilder("<response><result><recorddetail><FL val=\"Supported Countries\">");
            foreach (XElement c in store.Section("countries").Elements("country"))
                sb.Append("<COUNTRY key=\"").Append(XmlText(Store.A(c, "key"))).Append("\">").Append(XmlText(c.Value)).Append("</COUNTRY>");
            sb.Append("</FL><FL val=\"Supported Formats\">");
            foreach (XElement f in store.Section("formats").Elements("format"))
                if (ResumeReader.Formats.Contains(f.Value.Trim().ToLowerInvariant())) sb.Append("<FORMAT>").Append(XmlText(f.Value.Trim())).Append("</FORMAT>");
            return sb.Append("</FL></recorddetail></result></response>").ToString();
        }

        // A key's raw text in a query or body: up to the next "&name=" (a raw value may hold "&").
        static string RawParam(string raw, string key)
        {
            Match m = Regex.Match(raw, "(?:^|&)" + key + "=(.*?)(?=&[A-Za-z_]+=|$)", RegexOptions.Singleline);
            return m.Success ? m.Groups[1].Value : null;
        }

        static bool Matches(List<string[]> row, string cond)
        {
            MatchCollection ms = Regex.Matches(cond, @"\(([A-Za-z0-9_]+)\|(>=|=)\|([^|]*)\)(?=\s*AND|\)*\s*$)", RegexOptions.IgnoreCase);
            if (ms.Count == 0) return false;
            foreach (Match m in ms)
            {
                string field = Regex.Replace(m.Groups[1].Value, "_Outlook$", "", RegexOptions.IgnoreCase);
                string[] f = row.FirstOrDefault(x => string.Equals(x[1], field, StringComparison.OrdinalIgnoreCase));
                if (f == null) return false;
                string v = m.Groups[3].Value.Trim();
                DateTime a, b = DateTime.MinValue;
                bool dates = Date(f[2], out a) && Date(v, out b);
                if (m.Groups[2].Value == "=")
                {
                    if (dates ? (v.Length == 10 ? a.Date != b : a != b) : !string.Equals(f[2], v, StringComparison.OrdinalIgnoreCase)) return false;
                }
                else if (dates ? a < b : string.Compare(f[2], v, StringComparison.OrdinalIgnoreCase) < 0) return false;
            }
            return true;
        }

        static bool Date(string s, out DateTime d)
        {
            return DateTime.TryParseExact(s.Trim(), new[] { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd" },
                CultureInfo.InvariantCulture, DateTimeStyles.None, out d);
        }

        string GetRecords(string module, NameValueCollection p, string query, string body)
        {
            List<List<string[]>> rows = store.Rows(module);
            if (rows == null) return Err(4500, "getRecords is not available for " + module);
            string cond = RawParam(query, "searchCondition") ?? RawParam(body, "searchCondition");
            if (cond != null)
            {
                string decoded = HttpUtility.UrlDecode(cond, Encoding.UTF8);
                rows = rows.Where(r => Matches(r, cond) || Matches(r, decoded)).ToList();
            }
            int from = Math.Max(1, Int(One(p, "fromIndex"), 1)), to = Int(One(p, "toIndex"), from + 199);
            List<List<string[]>> page = rows.Skip(from - 1).Take(Math.Max(0, to - from + 1)).ToList();
            if (page.Count == 0) return "<response><nodata><code>4422</code><message>There is no data to show</message></nodata></response>";
            StringBuilder sb = new StringBuilder("<response><result><" + module + ">");
            for (int i = 0; i < page.Count; i++)
            {
                sb.Append("<row no=\"").Append(from + i).Append("\">");
                foreach (string[] f in page[i])
                    sb.Append("<FL val=\"").Append(XmlText(f[0])).Append("\" attrName=\"").Append(XmlText(f[1])).Append("\">").Append(XmlText(f[2])).Append("</FL>");
                sb.Append("</row>");
            }
            return sb.Append("</" + module + "></result></response>").ToString();
        }

        // The first address of a mail field ("a@x.example,b@y.example," or "Name <a@x.example>"), lower case.
        public static string FirstMail(string value)
        {
            string first = (value ?? "").Split(',', ';').Select(s => s.Trim()).FirstOrDefault(s => s.Length > 0);
            if (first == null) return null;
            Match m = Regex.Match(first, "<([^>]*)>");
            return (m.Success ? m.Groups[1].Value.Trim() : first).ToLowerInvariant();
        }

        static string BadMail(string value)
        {
            List<string> all = (value ?? "").Split(',', ';').Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
            if (all.Count == 0) return "Email address is missing";
            foreach (string s in all)
                if (!Regex.IsMatch(FirstMail(s), @"^[^@\s<>()\[\],;:""]+@[^@\s<>()\[\],;:""]+\.[A-Za-z]{2,}$")) return "Not a valid email address: " + s;
            return null;
        }

        // The FL fields of the first row of xmlData, read as XML (entities and CDATA decoded); a value
        // that is not well-formed XML throws XmlException.
        static List<KeyValuePair<string, string>> Fields(string xml)
        {
            XElement root = XDocument.Parse(xml ?? "").Root;
            XElement row = root.Descendants("row").FirstOrDefault() ?? root;
            return row.Descendants("FL").Select(f => new KeyValuePair<string, string>((string)f.Attribute("val") ?? "", f.Value.Trim())).ToList();
        }

        static string Get(List<KeyValuePair<string, string>> fields, string name)
        {
            return fields.Where(f => f.Key == name).Select(f => f.Value).FirstOrDefault();
        }

        // Creates the record, or finds it by its email and (unless duplicateCheck is "1", skip) updates
        // it with the given non-empty fields.
        XElement Put(string section, string element, string mailField, List<KeyValuePair<string, string>> fields, NameValueCollection p, out string message)
        {
            XElement rec = store.Find(section, mailField, FirstMail(Get(fields, mailField)));
            bool created = rec == null, update = created || One(p, "duplicateCheck") != "1";
            if (created) rec = store.Add(section, element);
            if (update)
                foreach (KeyValuePair<string, string> f in fields)
                    if (f.Value.Length > 0) Store.SetField(rec, f.Key, f.Value);
            message = created ? "Record(s) added successfully" : update ? "Record(s) updated successfully" : "Record(s) already exists";
            return rec;
        }

        static void FileMail(XElement rec, NameValueCollection p)
        {
            XElement m = new XElement("email");
            foreach (string[] k in new[] { new[] { "folder", "folderName" }, new[] { "inbox", "inboxName" }, new[] { "subject", "subject" },
                new[] { "from", "sentFrom" }, new[] { "to", "sentTo" }, new[] { "by", "sentBy" }, new[] { "on", "sentOn" } })
                if (Text(p, k[1]) != null) m.SetAttributeValue(k[0], Store.Clean(Text(p, k[1])));
            if (Text(p, "content") != null) m.Add(new XElement("content", Store.Clean(Text(p, "content"))));
            List<string> data = All(p, "mailAttachments"), names = All(p, "attachmentNames");
            for (int i = 0; i < data.Count; i++)
            {
                string d = data[i];
                int size = d.Length / 4 * 3 - (d.EndsWith("==") ? 2 : d.EndsWith("=") ? 1 : 0);
                m.Add(new XElement("attachment", new XAttribute("name", i < names.Count ? names[i] : "attachment" + (i + 1)), new XAttribute("size", size), d));
            }
            rec.Add(m);
        }

        string Upload(string module, NameValueCollection p)
        {
            bool cand = module == "Candidates";
            string mailField = cand ? "PERSONALMAIL" : "CONTACTEMAIL";
            List<KeyValuePair<string, string>> fields;
            try { fields = Fields(Text(p, "xmlData")); }
            catch (System.Xml.XmlException e) { return Err(4401, "xmlData is not well-formed: " + e.Message); }
            if (fields.Count == 0) return Err(4401, "xmlData holds no fields");
            string bad = BadMail(Get(fields, mailField));
            if (bad != null) return Err(bad.StartsWith("Email") ? 4401 : 4600, bad + " (" + mailField + ")");
            string client = Get(fields, "CLIENTID");
            if (!cand && !string.IsNullOrEmpty(client) && store.Client(client) == null) return Err(4600, "No such client: " + client);
            string message;
            XElement rec = cand ? Put("candidates", "candidate", mailField, fields, p, out message) : Put("clientContacts", "clientContact", mailField, fields, p, out message);
            if (One(p, "action") == "addAsEmail") { FileMail(rec, p); message += ", email added"; }
            store.Save();
            return Ok(message, Store.A(rec, "id"));
        }

        static string DocAnswer(string message, string id)
        {
            return "<response><result><Candidates><message>" + XmlText(message) + "</message>" +
                (id == null ? "" : "<recorddetail><FL val=\"Id\">" + XmlText(id) + "</FL></recorddetail>") + "</Candidates></result></response>";
        }

        string UploadDocument(NameValueCollection p)
        {
            string country = One(p, "country"), fileName = One(p, "fileName") ?? "";
            if (!store.HasCountry(country)) return DocAnswer("Country not supported by the parser: " + country, null);
            List<string> docs = All(p, "documentData");
            if (docs.Count == 0) return DocAnswer("documentData is missing", null);
            byte[] data;
            try { data = Convert.FromBase64String(docs[docs.Count - 1]); }
            catch (FormatException) { return DocAnswer("documentData is not base64", null); }
            string text = ResumeReader.Read(data, fileName);
            if (text == null) return DocAnswer("File format not supported: " + fileName, null);
            string email, phone, name;
            ResumeReader.Parse(text, out email, out phone, out name);
            if (email == null) return DocAnswer("No email address found in " + fileName, null);
            List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
            string[] words = (name ?? "").Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length > 1) fields.Add(new KeyValuePair<string, string>("FIRSTNAME", string.Join(" ", words.Take(words.Length - 1))));
            if (words.Length > 0) fields.Add(new KeyValuePair<string, string>("LASTNAME", words[words.Length - 1]));
            fields.Add(new KeyValuePair<string, string>("PERSONALMAIL", email));
            fields.Add(new KeyValuePair<string, string>("PHONENUMBER", phone ?? ""));
            fields.Add(new KeyValuePair<string, string>("SOURCE", One(p, "source") ?? ""));
            string message;
            XElement rec = Put("candidates", "candidate", "PERSONALMAIL", fields, p, out message);
            rec.Add(new XElement("document", new XAttribute("fileName", fileName), new XAttribute("country", country), new XAttribute("size", data.Length), Store.Clean(text)));
            if (Text(p, "subject") != null || Text(p, "mailAttachments") != null) FileMail(rec, p);
            store.Save();
            return DocAnswer(message, Store.A(rec, "id"));
        }

        string Associate(NameValueCollection p)
        {
            string jobId = One(p, "jobId");
            XElement job = store.Job(jobId);
            if (job == null) return Err(4600, "No such job opening: " + jobId);
            List<string> ids = All(p, "candidateIds");
            if (ids.Count == 0) return Err(4401, "candidateIds is missing");
            foreach (string id in ids)
                if (store.Candidate(id) == null) return Err(4600, "No such candidate: " + id);
            foreach (string id in ids.Distinct())
                if (!job.Elements("associated").Any(a => Store.A(a, "candidate") == id)) job.Add(new XElement("associated", new XAttribute("candidate", id)));
            store.Save();
            return "<response><result><message>Candidate(s) associated to job opening " + XmlText(jobId) + "</message></result></response>";
        }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length < 2 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: mono RecruitServer.exe <port> <datafile.xml>");
                return 2;
            }
            Server s = new Server(args[1]);
            s.Start(port);
            Console.WriteLine(s.Url);
            if (Console.IsInputRedirected) Thread.Sleep(Timeout.Infinite);
            while (Console.ReadLine() != null) { }
            s.Stop();
            return 0;
        }
    }
}
