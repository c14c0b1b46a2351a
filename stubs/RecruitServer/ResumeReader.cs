// Stand-in for the recruiting service's resume parser (a plain stand-in, not a real parser): reads the
// text of plain text, HTML (tags stripped) and .docx (word/document.xml) files, and takes from it the
// first email address, the first phone number and a name (the first line that is neither of those).
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml.Linq;

namespace RecruitServer
{
    public static class ResumeReader
    {
        public static readonly string[] Formats = { ".txt", ".htm", ".html", ".docx" };

        // The document's text, or null when it is a format this reader cannot read. The kind is read
        // off the bytes: the add-in names the mail body it sends "resume.doc" whatever it holds.
        public static string Read(byte[] data, string fileName)
        {
            if (data.Length >= 4 && data[0] == 'P' && data[1] == 'K' && data[2] == 3 && data[3] == 4) return Docx(data);
            string text;
            using (StreamReader r = new StreamReader(new MemoryStream(data), Encoding.UTF8, true)) text = r.ReadToEnd();
            if (text.IndexOf('\0') >= 0 || text.StartsWith("%PDF")) return null;
            string ext = Path.GetExtension(fileName ?? "").ToLowerInvariant();
            if (ext == ".htm" || ext == ".html" || Regex.IsMatch(text, @"<(html|body|div|p|br|table)\b", RegexOptions.IgnoreCase)) text = Html(text);
            return text;
        }

        static string Html(string s)
        {
            s = Regex.Replace(s, @"<(script|style|head)\b.*?</\1\s*>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<br\s*/?>|</(p|div|tr|li|h[1-6]|table)\s*>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, "<[^>]*>", "");
            return HttpUtility.HtmlDecode(s);
        }

        static string Docx(byte[] data)
        {
            try
            {
                using (ZipArchive z = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read))
                {
                    ZipArchiveEntry e = z.GetEntry("word/document.xml");
                    if (e == null) return null;
                    XDocument x;
                    using (Stream s = e.Open()) x = XDocument.Load(s);
                    XNamespace w = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
                    StringBuilder sb = new StringBuilder();
                    foreach (XElement p in x.Descendants(w + "p"))
                    {
                        foreach (XElement n in p.Descendants())
                        {
                            if (n.Name == w + "t") sb.Append(n.Value);
                            else if (n.Name == w + "tab") sb.Append('\t');
                            else if (n.Name == w + "br") sb.Append('\n');
                        }
                        sb.Append('\n');
                    }
                    return sb.ToString();
                }
            }
            catch (Exception) { return null; }
        }

        public static void Parse(string text, out string email, out string phone, out string name)
        {
            Match m = Regex.Match(text, @"[A-Za-z0-9._%+'-]+@[A-Za-z0-9-]+(\.[A-Za-z0-9-]+)*\.[A-Za-z]{2,}");
            email = m.Success ? m.Value : null;
            phone = null;
            name = null;
            string[] lines = text.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0).ToArray();
            foreach (string l in lines.Where(l => Regex.IsMatch(l, "phone|mobile|tel|cell", RegexOptions.IgnoreCase)).Concat(lines))
            {
                foreach (Match p in Regex.Matches(l, @"\+?\(?\d[\d ().-]{5,}\d"))
                {
                    int digits = p.Value.Count(char.IsDigit);
                    if (digits >= 7 && digits <= 15) { phone = p.Value.Trim(); break; }
                }
                if (phone != null) break;
            }
            foreach (string l in lines)
            {
                if ((email != null && l.Contains(email)) || (phone != null && l.Contains(phone))) continue;
                name = Regex.Replace(l, @"^name\s*:\s*", "", RegexOptions.IgnoreCase).Trim();
                if (name.Length > 0) break;
            }
        }
    }
}
