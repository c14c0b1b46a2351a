// Stand-in for the data behind the recruiting service's API and its sign-in service (a plain stand-in):
// an XML file with users, clients, departments, job openings, events and the parser's countries and
// formats; what the add-in adds (candidates, client contacts, filed emails, parsed documents, job links,
// tickets) is kept in the same file, written back after each change.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace RecruitServer
{
    public class Store
    {
        readonly string file;
        public readonly XDocument Doc;

        public Store(string file)
        {
            this.file = file;
            Doc = XDocument.Load(file);
        }

        public XElement Section(string name)
        {
            XElement e = Doc.Root.Element(name);
            if (e == null) { e = new XElement(name); Doc.Root.Add(e); }
            return e;
        }

        public void Save() { Doc.Save(file); }

        public static string A(XElement e, string name) { return (string)e.Attribute(name) ?? ""; }

        static bool Eq(string a, string b) { return string.Equals(a, b, StringComparison.OrdinalIgnoreCase); }

        // Drops the characters XML 1.0 cannot hold (a lone surrogate, most control characters).
        public static string Clean(string s)
        {
            if (s == null) return "";
            StringBuilder sb = new StringBuilder(s.Length);
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (char.IsHighSurrogate(c) && i + 1 < s.Length && char.IsLowSurrogate(s[i + 1])) { sb.Append(c).Append(s[++i]); continue; }
                if (c == '\t' || c == '\n' || c == '\r' || (c >= ' ' && c <= '\uD7FF') || (c >= '\uE000' && c <= '\uFFFD')) sb.Append(c);
            }
            return sb.ToString();
        }

        public XElement User(string email, string password)
        {
            return Section("users").Elements("user").FirstOrDefault(u => Eq(A(u, "email"), email) && A(u, "password") == password);
        }

        public XElement UserOf(string email) { return Section("users").Elements("user").FirstOrDefault(u => Eq(A(u, "email"), email)); }

        public XElement Issue(string email)
        {
            byte[] b = new byte[16];
            using (RandomNumberGenerator r = RandomNumberGenerator.Create()) r.GetBytes(b);
            XElement t = new XElement("ticket", new XAttribute("value", BitConverter.ToString(b).Replace("-", "").ToLowerInvariant()),
                new XAttribute("email", email), new XAttribute("issued", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")), new XAttribute("revoked", "false"));
            Section("tickets").Add(t);
            Save();
            return t;
        }

        // The live ticket of that value, or null.
        public XElement Ticket(string value)
        {
            if (string.IsNullOrEmpty(value)) return null;
            return Section("tickets").Elements("ticket").FirstOrDefault(t => A(t, "value") == value && A(t, "revoked") != "true");
        }

        public bool Revoke(string value)
        {
            XElement t = Ticket(value);
            if (t == null) return false;
            t.SetAttributeValue("revoked", "true");
            Save();
            return true;
        }

        public string NewId()
        {
            long max = 1000, n;
            foreach (XAttribute a in Doc.Root.Descendants().Attributes("id"))
                if (long.TryParse(a.Value, out n) && n > max) max = n;
            return (max + 1).ToString();
        }

        static List<string[]> Row(params string[] x)
        {
            List<string[]> row = new List<string[]>();
            for (int i = 0; i + 2 < x.Length; i += 3) row.Add(new[] { x[i], x[i + 1], x[i + 2] });
            return row;
        }

        // The rows getRecords gives for a module, each a list of {label, attrName, value}; null for an unknown module.
        public List<List<string[]>> Rows(string module)
        {
            switch (module)
            {
                case "Clients":
                    return Section("clients").Elements("client").Select(e => Row("Client Id", "CLIENTID", A(e, "id"), "Client Name", "CLIENTNAME", A(e, "name"))).ToList();
                case "Departments":
                    return Section("departments").Elements("department").Select(e => Row("Department Id", "DEPARTMENTID", A(e, "id"), "Department Name", "DEPARTMENTNAME", A(e, "name"))).ToList();
                case "JobOpenings":
                    return Section("jobOpenings").Elements("jobOpening").Select(e => Row("Job Opening Id", "JOBOPENINGID", A(e, "id"),
                        "Posting Title", "POSTINGTITLE", A(e, "title"), "Client Name", "CLIENTNAME", A(e, "client"),
                        "Department Name", "DEPARTMENTNAME", A(e, "department"), "Recruiter", "ERECNOMANAGER", A(e, "manager"),
                        "Job Opening Status", "JOBOPENINGSTATUS", A(e, "status"), "Number of Positions", "NUMBEROFPOSITIONS", A(e, "positions"),
                        "Job Type", "JOBTYPE", A(e, "jobType"), "JOBOPENINGID", "", A(e, "id"))).ToList();
                case "Events":
                    return Section("events").Elements("event").Select(e => Row("Event Id", "EVENTID", A(e, "id"), "Event Owner", "SMOWNERID", A(e, "owner"),
                        "Subject", "SUBJECT", A(e, "subject"), "Start DateTime", "STARTDATETIME", A(e, "start"),
                        "End DateTime", "ENDDATETIME", A(e, "end"), "Location", "LOCATION", A(e, "location"),
                        "Description", "DESCRIPTION", A(e, "description"))).ToList();
            }
            return null;
        }

        public XElement Client(string nameOrId)
        {
            return Section("clients").Elements("client").FirstOrDefault(c => Eq(A(c, "name"), nameOrId) || A(c, "id") == nameOrId);
        }

        public XElement Job(string id) { return Section("jobOpenings").Elements("jobOpening").FirstOrDefault(j => A(j, "id") == id); }

        public XElement Candidate(string id) { return Section("candidates").Elements("candidate").FirstOrDefault(c => A(c, "id") == id); }

        public bool HasCountry(string key) { return Section("countries").Elements("country").Any(c => A(c, "key") == key); }

        public static string Field(XElement rec, string name)
        {
            return rec.Elements("field").Where(f => A(f, "name") == name).Select(f => f.Value).FirstOrDefault();
        }

        public static void SetField(XElement rec, string name, string value)
        {
            XElement f = rec.Elements("field").FirstOrDefault(x => A(x, "name") == name);
            if (f == null) rec.Add(new XElement("field", new XAttribute("name", name), Clean(value)));
            else f.Value = Clean(value);
        }

        // The record (candidate or client contact) whose mail field's first address is that email.
        public XElement Find(string section, string mailField, string email)
        {
            return Section(section).Elements().FirstOrDefault(r => Eq(Server.FirstMail(Field(r, mailField)), email));
        }

        public XElement Add(string section, string element)
        {
            XElement r = new XElement(element, new XAttribute("id", NewId()));
            Section(section).Add(r);
            return r;
        }
    }
}
