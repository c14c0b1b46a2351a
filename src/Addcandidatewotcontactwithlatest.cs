/*
 * Adds the items selected in the active Outlook explorer as candidates on a recruiting web
 * service, and can link each new candidate to a chosen job opening. Load reads the selection to
 * set the heading and to fill the country list used for resume parsing. Ticking the check box
 * pages in clients or departments; picking one pages its job openings into listBox2 and hidden
 * parallel list boxes; picking an opening stores its Id in commonmodule.jobid. ok_Click then walks
 * the selection again: mails go to doparser, domailenable or addassendercandidate according to the
 * radio buttons, and contacts are posted directly as an XML record. Each path that gets back a
 * candidate Id passes it to associatecandidate, which sends the link only when associateval is
 * "true" and commonmodule.jobid is set. Progress is drawn on commonmodule.frmwotcontact and
 * per-item errors collect in the grid of commonmodule.errfrm, so both must hold live forms before
 * the upload paths run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Net.Mail;
using System.Diagnostics;
using System.Collections.Specialized;
using System.Web;

using Outlook = Microsoft.Office.Interop.Outlook;
using Redemption;
using System.Security;

namespace Melvatix
{
    public partial class Addcandidatewotcontactwithlatest : Form
    {
        functionsss fn = new functionsss();
        /// <summary>
        /// Shared by Load, the check box handler and the listBox1 handler. Each LoadXml call
        /// replaces the whole document, so it holds only the most recently loaded response.
        /// </summary>
        XmlDocument xmldom = new XmlDocument();

        XmlNodeList nodelist;
        XmlNodeList managerlist;
        /// <summary>
        /// jobtitle, jobstatus and jobidlist are each selected from the same page of job openings.
        /// The listBox1 handler reads them with one shared index c, which relies on every row
        /// carrying all three fields in the same order.
        /// </summary>
        XmlNodeList jobtitle, noofjob, jobstatus;
        XmlNodeList jobtype;
        /// <summary>
        /// ok_Click reads countrylist by comboBoxcountry.SelectedIndex, so the combo items must
        /// stay in the same order as these nodes. doparser tests attachment names against
        /// formatlist, and Load tests them against formatsupport.
        /// </summary>
        XmlNodeList jobidlist, countrylist, formatlist, formatsupport;

        /// <summary>
        /// Only associatecandidate uses this field, and it clears it before and after each request.
        /// domailenable, doparser, ok_Click and addassendercandidate each declare a local NC that
        /// hides this field, so clearing it never touches their form data.
        /// </summary>
        NameValueCollection NC = new NameValueCollection();
        /// <summary>
        /// Of these flags, associateval is the one that is read: associatecandidate sends nothing
        /// unless it equals the string "true". It is set to "true" when the check box is ticked,
        /// and in ok_Click when the box is ticked and a job Id exists.
        /// </summary>
        string parseval = "false", associateval = "false", contactval = "false", addcandidate = "false";
        Boolean mailselected, contactselected;
        /// <summary>
        /// Holds the string returned by fn.checkcandidate when one item is selected, or "true" when
        /// several items are selected.
        /// </summary>
        string continueloop = null;
        string ClientID = null;
        public Addcandidatewotcontactwithlatest()
        {

            InitializeComponent();
        }

        /// <summary>
        /// Runs when the form opens and reads the current Outlook selection once to choose the
        /// heading. A single mail shows its sender or its recipients and is passed to
        /// fn.checkcandidate by address. A single contact shows its name and first address, and
        /// several items show a count taken from the resource strings. It then fills
        /// comboBoxcountry from the supported countries in commonmodule.countryformat and
        /// preselects the country saved in userxml.xml, falling back to the first entry starting
        /// with "USA/CANADA". An empty selection shows a message and closes the form.
        /// </summary>
        private void Addcandidatewotcontactwithlatest_Load(object sender, EventArgs e)
        {
            try
            {
                // Load, ok_Click and each per-item method build their own Outlook.Application and
                // read ActiveExplorer().Selection afresh by 1-based position. So the later methods
                // act on whatever is selected when they run, not on what was selected here.
                Outlook.Application outlookobj = new Outlook.Application();
                Outlook.MAPIFolder olFolder = outlookobj.ActiveExplorer().CurrentFolder;
                bool parsersuccess = false;
                // Cleared on every load, so an opening chosen in an earlier use of the form is not
                // associated. Only the listBox2 handler sets it again.
                commonmodule.jobid = null;
                string extrafunction = null;
                string module = null;

                if (outlookobj.ActiveExplorer().Selection.Count > 0)
                {

                    // Outlook collections are 1-based, so k runs from 1 to Count inclusive. For a
                    // mixed selection, the last item visited decides the heading.
                    for (int k = 1; k <= outlookobj.ActiveExplorer().Selection.Count; k++)
                    {
                        object item = outlookobj.ActiveExplorer().Selection.Item(k);

                        if (item is Outlook.MailItem)
                        {
                            mailselected = true;
                            Outlook.MailItem omsg = item as Outlook.MailItem;
                            // Only a single item gets the detailed lookup and the checkcandidate
                            // call. With several items, only the count is shown.
                            if (outlookobj.ActiveExplorer().Selection.Count == 1)
                            {
                                string useraddress = null;
                                string senderEmailAddress = null;
                                string To = null;
                                Redemption.SafeCurrentUser user;
                                user = new Redemption.SafeCurrentUser();
                                // The current user's address is resolved to SMTP here, but
                                // useraddress is not used afterwards.
                                user.Address = outlookobj.ActiveExplorer().Session.CurrentUser.Address;
                                useraddress = user.SMTPAddress;
                                Redemption.SafeMailItem safe = new SafeMailItem();
                                safe.Item = omsg;
                                Redemption.AddressEntry mailsender = safe.Sender;

                                // checkcandidate looks up the sender's address, under which a
                                // candidate added from a mail is recorded.
                                senderEmailAddress = mailsender.SMTPAddress;
                                Redemption.SafeRecipients recips = safe.Recipients;
                                // With no ReceivedByName but a To line, every recipient's SMTP
                                // address is joined with commas and no trailing comma. To starts
                                // null, so recipients a, b, c give "a,", then "a,b,", then
                                // "a,b,c". This branch and the next are exclusive, so To is built
                                // at most once.
                                if (string.IsNullOrEmpty(omsg.ReceivedByName) && !string.IsNullOrEmpty(omsg.To))
                                {
                                    for (int i = 1; i <= recips.Count; i++)
                                    {
                                        // Get access to one recipient:
                                        Redemption.SafeRecipient recip = recips.Item(i);
                                        if (i == recips.Count)
                                        {
                                            To += recip.AddressEntry.SMTPAddress;
                                        }
                                        else
                                        {
                                            To = To + recip.AddressEntry.SMTPAddress + ",";
                                        }


                                    }
                                }
                                // The same join runs when ReceivedByName is set. If ReceivedByName
                                // is empty and the To line is empty too, neither join runs and To
                                // stays null.
                                if (!string.IsNullOrEmpty(omsg.ReceivedByName))
                                {
                                    for (int i = 1; i <= recips.Count; i++)
                                    {
                                        // Get access to one recipient:
                                        Redemption.SafeRecipient recip = recips.Item(i);
                                        if (i == recips.Count)
                                        {
                                            To += recip.AddressEntry.SMTPAddress;
                                        }
                                        else
                                        {
                                            To = To + recip.AddressEntry.SMTPAddress + ",";
                                        }


                                    }
                                }

                                // When ReceivedByName is set, the heading names the sender by
                                // display name, whether or not that name holds an "@".
                                if (!string.IsNullOrEmpty(omsg.ReceivedByName))
                                {
                                    if (mailsender.Name.Contains("@"))
                                    {
                                        labelheadingaddascandidate.Text = "From:" + mailsender.Name;
                                    }
                                    else
                                    {
                                        labelheadingaddascandidate.Text = "From:" + mailsender.Name;
                                    }
                                }

                                // Otherwise the heading lists the recipient addresses joined
                                // above.
                                if (string.IsNullOrEmpty(omsg.ReceivedByName) && !string.IsNullOrEmpty(omsg.To))
                                {
                                    if (mailsender.Name.Contains("@"))
                                    {
                                        labelheadingaddascandidate.Text = "To:" + To;
                                    }
                                    else
                                    {
                                        labelheadingaddascandidate.Text = "To:" + To;
                                    }
                                }


                                // commonmodule.countryformat must already hold the supported
                                // countries and formats as XML. LoadXml throws on text that is not
                                // well-formed XML, which sends control to the catch below.
                                XmlDocument formatdoc = new XmlDocument();
                                formatdoc.LoadXml(commonmodule.countryformat);
                                formatsupport = formatdoc.SelectNodes("/response/result/recorddetail/FL[@val='Supported Formats']/FORMAT");
                                bool checkparse = false;
                                Outlook.Attachments attach = omsg.Attachments;
                                // The assignment inside the condition keeps the result of the
                                // latest check, and the loop breaks at the first attachment that
                                // checkfileparseformat accepts. So checkparse ends true if any
                                // attachment qualifies, and a mail without attachments leaves it
                                // false.
                                for (int i = 1; i <= attach.Count; i++)
                                {
                                    Outlook.Attachment attobj = attach.Item(i);
                                    fn.logthemessage("\nBefore checking file format:" + attobj.FileName);
                                    fn.logthemessage("\nBefore checking file format-support:");
                                    if(checkparse=fn.checkfileparseformat(attobj.FileName,formatsupport))
                                    {
                                        break;
                                    }
                                }

                                // This visibility does not last: after the try block both controls
                                // are hidden, then shown again whenever radiowithparsefirst is
                                // checked.
                                if (checkparse)
                                {
                                    labelresumeformat.Visible = true;
                                    comboBoxcountry.Visible = true;
                                }
                                else
                                {
                                    labelresumeformat.Visible = false;
                                    comboBoxcountry.Visible = false;
                                }
                                // A new error form is placed in commonmodule.errfrm before
                                // checkcandidate runs, and its grid is emptied afterwards, so the
                                // grid starts empty for the upload that follows.
                                commonmodule.errfrm = new Errform();
                                fn.logthemessage("\nBefore checkcandidate:" + senderEmailAddress + ",mailitem:" + omsg);
                                // The inputs are the sender's SMTP address and the item kind.
                                // Whatever string comes back is kept in continueloop.
                                continueloop = fn.checkcandidate(senderEmailAddress, "mailitem");
                                commonmodule.errfrm.dataGridView1.Rows.Clear();
                            }
                            else
                            {
                                // parsersuccess lives outside the selection loop. Once one mail is
                                // found with an accepted attachment, the remaining mails are not
                                // scanned.
                                if (!parsersuccess)
                                {
                                    XmlDocument formatdoc = new XmlDocument();
                                    formatdoc.LoadXml(commonmodule.countryformat);
                                    formatsupport = formatdoc.SelectNodes("/response/result/recorddetail/FL[@val='Supported Formats']/FORMAT");

                                    Outlook.Attachments attach = omsg.Attachments;
                                    for (int r = 1; r <= attach.Count; r++)
                                    {
                                        Outlook.Attachment attchobj = attach.Item(r);
                                        fn.logthemessage("\nBefore checking file format:" + attchobj.FileName);
                                        fn.logthemessage("\nBefore checking file format-support:");
                                        if (parsersuccess = fn.checkfileparseformat(attchobj.FileName, formatsupport))
                                        {
                                            if (parsersuccess)
                                            {
                                                break;
                                            }
                                        }

                                    }
                                }


                                // The resource string is a format with one placeholder, which is
                                // filled with the selection count.
                                labelheadingaddascandidate.Text = string.Format(commonresource.signin_addcandidatemulitplemails, outlookobj.ActiveExplorer().Selection.Count);
                                labelresumeformat.Visible = true;
                                comboBoxcountry.Visible = true;
                                // With several items checkcandidate is never called; continueloop
                                // and commonmodule.itemoverwrite are set to "true" directly.
                                continueloop = "true";
                                commonmodule.itemoverwrite = "true";
                            }


                        }
                        else if (item is Outlook.ContactItem)
                        {
                            contactselected = true;
                            // A single contact is looked up by its first e-mail address, with
                            // "contactitem" as the kind.
                            if (outlookobj.ActiveExplorer().Selection.Count == 1)
                            {
                                Outlook.ContactItem ocont = item as Outlook.ContactItem;
                                labelheadingaddascandidate.Text = ocont.FirstName + ", " + ocont.Email1Address;
                                commonmodule.errfrm = new Errform();
                                fn.logthemessage("\nBefore checkcandidate:" + ocont.Email1Address + ",contactitem:");
                                continueloop = fn.checkcandidate(ocont.Email1Address, "contactitem");
                                commonmodule.errfrm.dataGridView1.Rows.Clear();
                            }
                            else
                            {
                                // Several contacts show only the count, as several mails do.
                                labelheadingaddascandidate.Text = string.Format(commonresource.signin_addcandiatemultiplecontacts, outlookobj.ActiveExplorer().Selection.Count);
                                continueloop = "true";
                                commonmodule.itemoverwrite = "true";
                            }
                            labelresumeformat.Visible = false;
                            comboBoxcountry.Visible = false;
                        }



                    }
                }
                else
                {
                    // With nothing selected, the message is shown and the form closes. The rest of
                    // Load still runs after this branch.
                    fn.Showmsgwindow(commonresource.addascandidate_withoutsingleitem_errorselectsingleitemforcandidate, 0);
                    this.Close();
                }
                // staffingtype "2" labels the first list as clients and "1" as departments; any
                // other value leaves the designer text. The check box handler sets the same label
                // again when it loads the names.
                if (commonmodule.staffingtype == "2")
                {
                    module = "Clients";
                    extrafunction = "&selectColumns=CLIENTNAME&selectColumnType=attributeName";
                    labelchoosecompanyname.Text = commonresource.associatetojobopening_labelchooseclientname;
                }
                else if (commonmodule.staffingtype == "1")
                {
                    module = "Departments";
                    extrafunction = "&selectColumns=DEPARTMENT&selectColumnType=attributeName";
                    labelchoosecompanyname.Text = commonresource.associatetojobopening_labelchoosedepartmentname;
                }
            }
            catch (Exception ex1)
            {
                // Any failure above, including Outlook or XML errors, shows the select-an-item
                // message. The form stays open, and the country setup below still runs.
                fn.Showmsgwindow(commonresource.addascandidate_withoutsingleitem_errorselectsingleitemforcandidate, 0);
            }

            // Both controls are hidden first, then shown only when attachment parsing is chosen.
            // radiowithparsefirst is checked in the designer, so on a fresh form the first branch
            // runs.
            comboBoxcountry.Visible = false;
            labelresumeformat.Visible = false;
            if (radiowithparsefirst.Checked)
            {
                // The combo is empty only on the first load of this instance; then the countries
                // and the saved choice are loaded. Otherwise the USA/CANADA entry is simply
                // selected again.
                if (comboBoxcountry.Items.Count < 1)
                {

                    // Countries are added in node order, which keeps combo index i pointing at
                    // countrylist node i for ok_Click.
                    xmldom.LoadXml(commonmodule.countryformat);
                    countrylist = xmldom.SelectNodes("/response/result/recorddetail/FL[@val='Supported Countries']/COUNTRY");
                    formatlist = xmldom.SelectNodes("/response/result/recorddetail/FL[@val='Supported Formats']/FORMAT");
                    fn.logthemessage("\nFormat--------:" + xmldom.DocumentElement.OuterXml);
                    for (int c = 0; c <= countrylist.Count - 1; c++)
                    {
                        comboBoxcountry.Items.Add(countrylist.Item(c).InnerText);
                    }
                    comboBoxcountry.Visible = true;
                    labelresumeformat.Visible = true;
                    comboBoxcountry.SelectedIndex = 0;
                    XmlDocument xmldomuser = new XmlDocument();
                    XmlElement docvalue;
                    // gzohouserfolder is joined to the file name without a separator, so it must
                    // end with one. A missing file is created with an empty userxml root, which
                    // has no parsercountry element and so leads to the default country.
                    if (!File.Exists(commonmodule.gzohouserfolder + "userxml.xml"))
                    {
                        xmldomuser.LoadXml("<userxml></userxml>");
                        xmldomuser.Save(commonmodule.gzohouserfolder + "userxml.xml");
                        docvalue = xmldomuser.DocumentElement;
                    }
                    else
                    {
                        xmldomuser.Load(commonmodule.gzohouserfolder + "userxml.xml");
                        docvalue = xmldomuser.DocumentElement;
                    }
                    XmlNode isstore = docvalue.SelectSingleNode("parsercountry");
                    string parsercountry = null;
                    // FindString returns the first item that begins with the saved text, ignoring
                    // case, or -1; setting -1 leaves the combo with no selection. ok_Click indexes
                    // countrylist with that SelectedIndex, so a mail processed with no selection
                    // fails there, and ok_Click's outer catch reports the error.
                    if (isstore != null)
                    {
                        parsercountry = docvalue.SelectSingleNode("parsercountry").InnerText;
                        int index = comboBoxcountry.FindString(parsercountry);
                        comboBoxcountry.SelectedIndex = index;
                    }
                    else
                    {
                        // With nothing saved, the first item starting with "USA/CANADA" is chosen,
                        // or -1 if no item matches.
                        int index = comboBoxcountry.FindString("USA/CANADA");
                        comboBoxcountry.SelectedIndex = index;
                    }

                }
                else
                {
                    // On a later load the items are kept and the default is selected again, not
                    // the saved country.
                    comboBoxcountry.Visible = true;
                    labelresumeformat.Visible = true;
                    int index = comboBoxcountry.FindString("USA/CANADA");
                    comboBoxcountry.SelectedIndex = index;
                }
                fn.logthemessage("\nformatlist-check-parsing-withcontact:" + formatlist.Count);
            }
            else if (!radiowithparsefirst.Checked)
            {
                comboBoxcountry.Visible = false;
                labelresumeformat.Visible = false;
                fn.logthemessage("\nformatlist-uncheck-parsing-withcontact:" + formatlist.Count);
            }
        }

        /// <summary>
        /// Uploads the mail at selectionpos as a document built from its HTML body, for the service
        /// to parse. The raw HTML body goes as base64 documentData, and every attachment goes along
        /// as mailAttachments with its attachmentNames entry. The country key that ok_Click put in
        /// commonmodule.countryresume goes in the query string. Any Id in the reply is handed to
        /// associatecandidate. Returns false for items that are not mails, for bodies with no
        /// visible text and for any exception, which is logged; otherwise returns true.
        /// </summary>
        private bool domailenable(int selectionpos)
        {

            try
            {
                // The number given is the timeout passed to ExtendedWebClient. The proxy, when
                // one is set, is applied before the upload, as on the other upload paths.
                ExtendedWebClient wc = new ExtendedWebClient(3000000);
                Outlook.Application outlookobj = new Outlook.Application();
                Outlook.MAPIFolder olFolder = outlookobj.ActiveExplorer().CurrentFolder;


                NameValueCollection NC = new NameValueCollection();
                object item = outlookobj.ActiveExplorer().Selection.Item(selectionpos);
                // Progress is drawn on commonmodule.frmwotcontact. The DoEvents calls let the bar
                // and the "adding i / count" caption repaint before the blocking upload.
                commonmodule.frmwotcontact.progressBar1.Value = 20;
                Application.DoEvents();
                commonmodule.frmwotcontact.labelprogressdisplay.Text = commonresource.addascandidate_ok_captionadding + "   " + selectionpos + "   /  " + outlookobj.ActiveExplorer().Selection.Count;
                Application.DoEvents();
                commonmodule.frmwotcontact.labelheadingaddascandidate.Visible = true;
                bool parsersuccess = false;
                if (item is Outlook.MailItem)
                {
                    Outlook.MailItem omsg = item as Outlook.MailItem;

                    Outlook.Attachments attach = omsg.Attachments;
                    if (item is Outlook.MailItem)
                    {
                        // The tag stripping only tests whether the body has visible text. Script
                        // and style blocks go first, then every tag, whitespace-only lines and
                        // "&nbsp;". For "<p>&nbsp;</p>" the steps give "&nbsp;" and then "", so
                        // nothing is sent and the method returns false. If HTMLBody is null,
                        // Regex.Replace throws and the catch returns false.
                        string body = omsg.HTMLBody;
                        string strip = "<.*?>";
                        Regex r = new Regex("(\\<script(.+?)\\</script\\>)|(\\<style(.+?)\\</style\\>)", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                        body = r.Replace(body, string.Empty);
                        body = Regex.Replace(body, strip, string.Empty);
                        body = Regex.Replace(body, "^\\s+$[\r\n]*", "", RegexOptions.Multiline);
                        body = body.Replace("&nbsp;", string.Empty);
                        if (body != "")
                        {
                            NC.Clear();
                            // The untouched HTMLBody is what gets sent, not the stripped text: its
                            // UTF-8 bytes, encoded as base64.
                            byte[] bytes = Encoding.UTF8.GetBytes(omsg.HTMLBody);
                            string documentdata = Convert.ToBase64String(bytes);
                            NC.Add("documentData", documentdata);
                                NC.Add("subject", omsg.Subject);
                                NC.Add("duplicateCheck", "2");
                                NC.Add("source", "Outlook");


                            // Every attachment is sent, whatever its format. Each one is written
                            // to the attachments folder, read back as base64 and deleted at once,
                            // so attachments with the same name never clash.
                            for (int p = 1; p <= attach.Count; p++)
                            {

                                Outlook.Attachment oattach = attach.Item(p);


                                if (!Directory.Exists(commonmodule.gzohouserfolder + "\\attachments\\"))
                                {
                                    Directory.CreateDirectory(commonmodule.gzohouserfolder + "\\attachments\\");
                                }

                                string attachfilename = Path.GetFileName(oattach.FileName);
                                oattach.SaveAsFile(commonmodule.gzohouserfolder + "\\attachments\\" + attachfilename);
                                String attachmentData = fn.convertattachmenttobase64(commonmodule.gzohouserfolder + "\\attachments\\" + attachfilename);

                                NC.Add("mailAttachments", attachmentData);
                                NC.Add("attachmentNames",oattach.FileName);
                                File.Delete(commonmodule.gzohouserfolder + "\\attachments\\" + attachfilename);

                            }

                                // The key, token, country and a fixed fileName go in the query
                                // string, while NC travels as the form body.
                                // commonmodule.countryresume must already be set; ok_Click sets it
                                // before calling here.
                                string[] urlparts = new string[8];
                                urlparts[0] = commonmodule.recruiturl;
                                urlparts[1] = "private/xml/Candidates/uploadDocument?apikey=";
                                urlparts[2] = commonmodule.gzohoapikey;
                                urlparts[3] = "&AUTHTOKEN=";
                                urlparts[4] = commonmodule.gzohoticketid;
                                urlparts[5] = "&SCOPE=zohopeople/recruitapi&dynamicValue=YOUR_DYNAMIC_VALUE&country=";
                                urlparts[6] = commonmodule.countryresume;
                                urlparts[7] = "&fileName=resume.doc";
                                if (commonmodule.proxypresent)
                                    wc.Proxy = commonmodule.cproxy;
                                // UploadValues posts NC form-encoded and blocks until the reply
                                // arrives or the client's timeout ends. A failure throws into the
                                // catch.
                                byte[] domailresponse = wc.UploadValues(string.Concat(urlparts),NC);
                                string responsetext = Encoding.ASCII.GetString(domailresponse);

                                XmlDocument doc = new XmlDocument();
                                doc.LoadXml(responsetext);
                                XmlNodeList domailmessage = doc.SelectNodes("/response/result/Candidates/message");

                                XmlNodeList idlist = doc.SelectNodes("/response/result/Candidates/recorddetail/FL[@val='Id']");
                                string candidateid = "";
                                // If the reply lists several Ids, the last one wins. With none,
                                // candidateid stays "" and associatecandidate sends nothing.
                                for (int j = 0; j <= idlist.Count - 1; j++)
                                {
                                    candidateid = idlist.Item(j).InnerText;

                                }
                                // parsersuccess is set once the upload returns parsable XML, even when the
                                // response holds no Id. So returning true does not mean a
                                // candidate was created.
                                parsersuccess = true;
                                // A null jobid also passes this test. associatecandidate repeats
                                // the check with IsNullOrEmpty and then does nothing.
                                if (commonmodule.jobid != "")
                                {
                                    associatecandidate(commonmodule.jobid, candidateid);
                                }

                            }

                        }

                    if (parsersuccess)
                        return true;
                    else
                        return false;


                }
                else
                {
                    // Contacts and other item kinds are never sent through this path.
                    return false;
                }
            }
            catch (Exception e)
            {

                // Only the stack trace is logged. The caller sees false and, when this method was
                // tried first, calls doparser next.
                fn.logthemessage("Error occured while domailenable:" + e.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Uploads, as its own resume document, each attachment of the mail at selectionpos that
        /// checkfileparseformat accepts against formatlist. For each such file of at most 10 MB, NC
        /// gets that file as documentData plus every attachment of the mail as mailAttachments, and
        /// fn.uploadfile sends it. The string it returns is passed to associatecandidate as the
        /// candidate Id. Returns true once any upload call returns without throwing. Returns false
        /// for items that are not mails, for mails without accepted attachments, and for
        /// exceptions, which are logged.
        /// </summary>
        private bool doparser(int selectionpos)
        {
            try
            {
                Outlook.Application outlookobj = new Outlook.Application();
                Outlook.MAPIFolder olFolder = outlookobj.ActiveExplorer().CurrentFolder;

                // This local instance hides the field inside the try. The catch block lies outside
                // its scope, so it logs through the field.
                functionsss fn = new functionsss();
                string candiurl = null;
                bool parsersuccess = false;

                // Every call swaps in a new error form with an empty grid, so afterwards
                // commonmodule.errfrm refers to this latest form.
                commonmodule.errfrm = new Errform();
                commonmodule.errfrm.dataGridView1.Rows.Clear();
                NameValueCollection NC = new NameValueCollection();
                NC.Clear();
                commonmodule.frmwotcontact.progressBar1.Visible = true;
                commonmodule.frmwotcontact.labelprogressdisplay.Visible = true;
                object item = outlookobj.ActiveExplorer().Selection.Item(selectionpos);
                commonmodule.frmwotcontact.progressBar1.Value = 20;
                Application.DoEvents();
                commonmodule.frmwotcontact.labelprogressdisplay.Text = commonresource.addascandidate_ok_captionadding + "   " + selectionpos + "   /  " + outlookobj.ActiveExplorer().Selection.Count;
                Application.DoEvents();
                commonmodule.frmwotcontact.labelheadingaddascandidate.Visible = true;
                if (item is Outlook.MailItem)
                {
                    Outlook.MailItem omsg = item as Outlook.MailItem;
                    Outlook.Attachments attach = omsg.Attachments;
                    // A mail with no attachments returns false, which lets ok_Click fall back to
                    // domailenable when parsing comes first.
                    if (omsg.Attachments.Count > 0)
                    {
                        for (int p = 1; p <= attach.Count; p++)
                        {

                            Outlook.Attachment oattach = attach.Item(p);

                            // formatlist is filled in Load when the country list is first built.
                            // The file name is the only input checked here.
                            bool parseable = fn.checkfileparseformat(oattach.FileName, formatlist);
                            fn.logthemessage("\naftercalling fileformat:");
                            if (parseable)
                            {

                                if (!Directory.Exists(commonmodule.gzohouserfolder + "\\attachments\\"))
                                    Directory.CreateDirectory(commonmodule.gzohouserfolder + "\\attachments\\");

                                string attachfilename = Path.GetFileName(oattach.FileName);
                                oattach.SaveAsFile(commonmodule.gzohouserfolder + "\\attachments\\" + attachfilename);

                                String attachmentData = fn.convertattachmenttobase64(commonmodule.gzohouserfolder + "\\attachments\\" + attachfilename);

                                System.IO.FileInfo fileInfo = new System.IO.FileInfo(commonmodule.gzohouserfolder + "\\attachments\\" + attachfilename);
                                // 1024 * 1024 * 10 is 10,485,760 bytes. A larger file is skipped
                                // after it has already been saved and converted, and parsersuccess
                                // is left as it was, so a mail whose only accepted attachment is
                                // 12 MB returns false.
                                if (fileInfo.Length > 1024 * 1024 * 10)
                                {
                                    continue;
                                }

                                // NC is cleared for each parseable attachment, so each upload
                                // sends its own documentData and the mail's attachments once.
                                NC.Clear();
                                NC.Add("documentData", attachmentData);
                                NC.Add("source", "Outlook");
                                NC.Add("duplicateCheck", "2");
                                if (!string.IsNullOrEmpty(omsg.Subject))
                                {
                                    NC.Add("subject", omsg.Subject);
                                }
                                // The copies made for mailAttachments are saved and deleted in a
                                // nested attachments folder. These deletes therefore never remove
                                // the file saved above in the outer folder.
                                for (int r = 1; r <= attach.Count; r++)
                                {

                                    Outlook.Attachment attchobj = attach.Item(r);
                                    if (!Directory.Exists(commonmodule.gzohouserfolder + "\\attachments\\\\attachments\\"))
                                    {
                                        Directory.CreateDirectory(commonmodule.gzohouserfolder + "\\attachments\\\\attachments\\");
                                    }

                                    string attchfilename = Path.GetFileName(attchobj.FileName);
                                    attchobj.SaveAsFile(commonmodule.gzohouserfolder + "\\attachments\\\\attachments\\" + attchfilename);
                                    String att = fn.convertattachmenttobase64(commonmodule.gzohouserfolder + "\\attachments\\\\attachments\\" + attchfilename);
                                    NC.Add("mailAttachments", att);
                                    NC.Add("attachmentNames", attchobj.FileName);
                                    File.Delete(commonmodule.gzohouserfolder + "\\attachments\\\\attachments\\" + attchfilename);

                                }

                            // There is one upload per accepted attachment. A mail with two
                            // accepted resumes makes two upload calls, each carrying all the
                            // attachments, and each result is associated separately.
                            String resumeid = fn.uploadfile(NC, oattach.FileName,omsg.Subject);
                            parsersuccess = true;
                            if (commonmodule.jobid != "")
                            {
                                associatecandidate(commonmodule.jobid, resumeid);
                            }

                        }
                    }
                }
                }
                // True means at least one accepted attachment under the size limit was uploaded.
                if (parsersuccess)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                

                    // A failure partway through the loop returns false even if earlier attachments
                    // were already uploaded, so the fallback in ok_Click may still run.
                    fn.logthemessage("Error occured while doing parser:" + ex.StackTrace);
                    return false;
            }
        }

        /// <summary>
        /// Adds every selected item in turn, then closes the form. For each mail it first sets
        /// commonmodule.countryresume from the chosen country, and sets associateval when the box
        /// is ticked and an opening is chosen. The checked radio button then picks the upload:
        /// attachment first with the body as fallback, body first with attachments as fallback, or
        /// the sender and recipients as candidates. Each contact becomes one XML record and is
        /// posted. Errors on a contact go into the commonmodule.errfrm grid and the loop goes on.
        /// An exception escaping the per-item work ends the loop, shows a message and leaves the
        /// form open.
        /// </summary>
        private void ok_Click_1(object sender, EventArgs e)
        {
            try
            {

                Outlook.Application outlookobj = new Outlook.Application();
                Outlook.MAPIFolder olFolder = outlookobj.ActiveExplorer().CurrentFolder;

                NameValueCollection NC = new NameValueCollection();

                commonmodule.frmwotcontact.progressBar1.Visible = true;
                commonmodule.frmwotcontact.labelprogressdisplay.Visible = true;
                // The selection is read again here, and each item is passed on by its 1-based
                // position, which the called methods use to fetch the same item.
                for (int i = 1; i <= outlookobj.ActiveExplorer().Selection.Count; i++)
                {
                    object item = outlookobj.ActiveExplorer().Selection.Item(i);
                    if (item is Outlook.MailItem)
                    {
                        commonmodule.frmwotcontact.progressBar1.Value = 20;
                        Application.DoEvents();
                        commonmodule.frmwotcontact.labelprogressdisplay.Text = commonresource.addascandidate_ok_captionadding + "   " + i + "   /  " + outlookobj.ActiveExplorer().Selection.Count;
                        Application.DoEvents();
                        commonmodule.frmwotcontact.labelheadingaddascandidate.Visible = true;
                        // The first attribute of the chosen COUNTRY node is the key sent as the
                        // country; an empty attribute falls back to the fixed key below. A node
                        // with no attributes makes Item(0) null, and the outer catch reports the
                        // error.
                        if (!string.IsNullOrEmpty(countrylist.Item(comboBoxcountry.SelectedIndex).Attributes.Item(0).InnerText))
                        {
                            commonmodule.countryresume = countrylist.Item(comboBoxcountry.SelectedIndex).Attributes.Item(0).InnerText;
                        }
                        else
                        {
                            commonmodule.countryresume = "ECONN_US_KEY";
                        }
                        // associateval only ever becomes "true", here and in the check box
                        // handler. Unticking the box clears commonmodule.jobid instead, and
                        // associatecandidate needs both, so association stops anyway.
                        if (checkBoxassociatecandidate.Checked == true && !string.IsNullOrEmpty(commonmodule.jobid))
                        {
                            associateval = "true";
                        }
                        // The empty bodies do no work; what matters is that the second call runs
                        // only when the first returns false. A mail whose accepted attachment
                        // uploads never has its body sent, and a mail with no attachments falls
                        // through to domailenable.
                        if (radiowithparsefirst.Checked)
                        {
                            if (doparser(i))
                            {
                            }
                            else if (domailenable(i))
                            {
                            }
                        }
                        // This is the reverse order: the body is sent first, and attachments are
                        // parsed only when the body upload returns false, for example when the
                        // body has no visible text.
                        if (radiowithmailcontentfirst.Checked)
                        {

                            if (domailenable(i))
                            {
                            }
                            else if (doparser(i))
                            {
                            }
                        }
                        // The sender path has no fallback. addassendercandidate returns nothing
                        // and catches its own errors.
                        if (radiowithaddassender.Checked)
                        {
                            addassendercandidate(i);
                        }
                    }

                    else if (item is Outlook.ContactItem)
                    {
                        Outlook.ContactItem ocont = item as Outlook.ContactItem;

                        // The contact's fields are gathered into plain strings, each left null
                        // when its source is empty, so only filled fields reach the XML below.
                        string fname = null, lastname = null, personalmail = null, phoneno = null, address = null, additioninfo = null;
                        commonmodule.frmwotcontact.progressBar1.Value = 10;
                        string candidateid = null;
                        XmlDocument doc = new XmlDocument();
                        string contactxmldata = "";

                        // Title, first name and middle name are joined with no separator: "Dr",
                        // "Ann" and "May" give "DrAnnMay". The last name goes to its own field.
                        if (!string.IsNullOrEmpty(ocont.Title))
                            fname = ocont.Title;
                        if (!string.IsNullOrEmpty(ocont.FirstName))
                            fname += ocont.FirstName;
                        if (!string.IsNullOrEmpty(ocont.MiddleName))
                            fname += ocont.MiddleName;
                        if (!string.IsNullOrEmpty(ocont.LastName))
                            lastname = ocont.LastName;
                        if (!string.IsNullOrEmpty(ocont.Email1Address))
                            personalmail = personalmail + ocont.Email1Address + ",";
                        if (!string.IsNullOrEmpty(ocont.Email2Address))
                            personalmail = personalmail + ocont.Email2Address + ",";
                        if (!string.IsNullOrEmpty(ocont.Email3Address))
                            personalmail += ocont.Email3Address;

                        commonmodule.frmwotcontact.progressBar1.Value = 20;

                        // The mobile number is preferred; Home2TelephoneNumber is used only when
                        // the mobile number is empty. Appending to the null start gives just the
                        // number.
                        if (!string.IsNullOrEmpty(ocont.MobileTelephoneNumber))
                            phoneno += ocont.MobileTelephoneNumber;
                        else if (!string.IsNullOrEmpty(ocont.Home2TelephoneNumber))
                            phoneno += ocont.Home2TelephoneNumber;
                        commonmodule.frmwotcontact.progressBar1.Value = 50;
                        // In the same way, the business address wins over the home address.
                        if (!string.IsNullOrEmpty(ocont.BusinessAddress))
                            address += ocont.BusinessAddress;
                        else if (!string.IsNullOrEmpty(ocont.HomeAddress))
                            address += ocont.HomeAddress;
                        
                        if (!string.IsNullOrEmpty(ocont.Body))
                            additioninfo = ocont.Body;

                        contactxmldata = "";
                        // The record is a single row: <Candidates><row no="1"> holding one FL
                        // element per filled field, named by its val attribute, with SOURCE always
                        // last.
                        contactxmldata += "<Candidates>";
                        contactxmldata += "<row no=\"1\">";
                        // Field values are XML-escaped; the notes body is wrapped in CDATA.
                        if (!string.IsNullOrEmpty(fname))
                            contactxmldata = contactxmldata + "<FL val=\"FIRSTNAME\">" + SecurityElement.Escape(fname) + "</FL>";
                        if (!string.IsNullOrEmpty(lastname))
                            contactxmldata = contactxmldata + "<FL val=\"LASTNAME\">" + SecurityElement.Escape(lastname) + "</FL>";
                        if (!string.IsNullOrEmpty(ocont.JobTitle))
                            contactxmldata = contactxmldata + "<FL val=\"PREV_TITLE\">" + SecurityElement.Escape(ocont.JobTitle) + "</FL>";
                        if (!string.IsNullOrEmpty(personalmail))
                            contactxmldata = contactxmldata + "<FL val=\"PERSONALMAIL\">" + SecurityElement.Escape(personalmail) + "</FL>";
                        if (!string.IsNullOrEmpty(phoneno))
                            contactxmldata = contactxmldata + "<FL val=\"PHONENUMBER\">" + SecurityElement.Escape(phoneno) + "</FL>";
                        if (!string.IsNullOrEmpty(address))
                            contactxmldata = contactxmldata + "<FL val=\"APPLICANTADDR\">" + SecurityElement.Escape(address) + "</FL>";
                        if (!string.IsNullOrEmpty(additioninfo))
                            contactxmldata = contactxmldata + "<FL val=\"ADDITIONALINFO\"><![CDATA[" + additioninfo + "]]></FL>";
                        commonmodule.frmwotcontact.progressBar1.Value = 80;

                        contactxmldata += "<FL val=\"SOURCE\">Outlook</FL>";

                        contactxmldata += "</row>";
                        contactxmldata += "</Candidates>";
                        // The local NC is cleared for each contact. On this path the token and key
                        // travel in the form body rather than in the URL, together with
                        // duplicateCheck and source.
                        NC.Clear();
                        NC.Add("AUTHTOKEN", commonmodule.gzohoticketid);
                        NC.Add("apikey", commonmodule.gzohoapikey);
                        NC.Add("xmlData", contactxmldata);
                        NC.Add("dynamicValue", "YOUR_DYNAMIC_VALUE");
                        NC.Add("source", "Outlook");
                        NC.Add("duplicateCheck", "2");
                        ExtendedWebClient wc = new ExtendedWebClient(3000000);
                        try
                        {
                            if(commonmodule.proxypresent)
                            wc.Proxy = commonmodule.cproxy;
                            fn.logthemessage("\n Before uploadvalues six:" + commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook");
                            // Every form field is logged except AUTHTOKEN, apikey and any key
                            // containing mailAttachments or content, so the credentials stay out
                            // of the log.
                            for (int ncindex = 0; ncindex <= NC.Count - 1; ncindex++)
                            {
                                if (NC.GetKey(ncindex).Contains("mailAttachments") || NC.GetKey(ncindex).Contains("content") || NC.GetKey(ncindex) == "AUTHTOKEN" || NC.GetKey(ncindex) == "apikey")
                                { }
                                else
                                {
                                    fn.logthemessage("\n" + NC.GetKey(ncindex) + "=");
                                    fn.logthemessage(NC.Get(ncindex));
                                }
                            }
                            // The reply is parsed for error messages and for the new record's Id.
                            // A reply that is not XML throws into the inner catch.
                            byte[] contactresponse = wc.UploadValues(commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook", NC);
                            string responsetext = Encoding.ASCII.GetString(contactresponse);
                            fn.logthemessage("\n After uploadvalues six:" + responsetext);
                            doc.LoadXml(responsetext);
                            XmlNodeList contactresponsemessage = doc.SelectNodes("/response/result/message");
                            XmlNodeList idlist = doc.SelectNodes("/response/result/recorddetail/FL[@val='Id']");
                            XmlNodeList errmessage = doc.SelectNodes("/response/error/message");
                            // Each error message becomes a row of first name, message and
                            // "Candidate" in the shared error grid, and the grid's title is set to
                            // the add-candidate error text.
                            for (int k = 0; k <= errmessage.Count - 1; k++)
                            {
                                commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                commonmodule.errfrm.dataGridView1.Rows.Add(ocont.FirstName, errmessage.Item(k).InnerText, "Candidate");

                            }
                            // As elsewhere, the last Id listed wins. With none, candidateid stays
                            // null and nothing is associated.
                            for (int j = 0; j <= idlist.Count - 1; j++)
                            {
                                candidateid = idlist.Item(j).InnerText;

                            }
                            // For contacts, the box and jobid are checked here before the call,
                            // and associatecandidate checks associateval and jobid again.
                            if (checkBoxassociatecandidate.Checked == true && !string.IsNullOrEmpty(commonmodule.jobid))
                            {
                                associatecandidate(commonmodule.jobid, candidateid);
                            }
                            commonmodule.frmwotcontact.progressBar1.Value = 100;
                        }
                        catch (Exception ex)
                        {
                            // A failed contact is recorded in the grid by first name and exception
                            // message, and the loop moves on to the next item.
                            commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                            commonmodule.errfrm.dataGridView1.Rows.Add(ocont.FirstName, ex.Message, "Candidate");
                        }
                    }

                }
                // Reached only when the whole selection has been walked.
                Close();

            }
            catch (Exception e1)
            {
                // An exception that escapes the per-item work stops the loop. Items handled before
                // it stay added, and the form stays open.
                fn.logthemessage("Errror:" + e1.StackTrace);
                fn.Showmsgwindow("Errror:" + e1.Message, 1);
            }

        }
        /// <summary>
        /// Links one candidate to the opening in commonmodule.jobid by posting jobId and
        /// candidateIds, with the key and token in the query string. Nothing is sent unless
        /// associateval is "true" and both commonmodule.jobid and contact are non-empty, so callers
        /// can pass a null or empty Id and nothing happens. Any exception only changes the title of
        /// commonmodule.errfrm; no grid row is added, and the caller carries on.
        /// </summary>
        public void associatecandidate(string jobid, string contact)
        {
            try
            {
                if (associateval == "true" && !string.IsNullOrEmpty(commonmodule.jobid) && !string.IsNullOrEmpty(contact))
                {
                    // The field NC is cleared before use and again after the post, so no jobId or
                    // candidateIds pair carries over into the next call.
                    NC.Clear();
                    NC.Add("jobId", commonmodule.jobid);
                    NC.Add("candidateIds", contact);
                    fn.logthemessage("\n Before callapitorecruit one:" + commonmodule.recruiturl + "private/xml/Candidates/associateJobOpening");
                    for (int ncindex = 0; ncindex <= NC.Count - 1; ncindex++)
                    {
                        if (NC.GetKey(ncindex).Contains("mailAttachments") || NC.GetKey(ncindex).Contains("content"))
                        { }
                        else
                        {
                            fn.logthemessage("\n" + NC.GetKey(ncindex) + "=");
                            fn.logthemessage(NC.Get(ncindex));
                        }
                    }
                    ExtendedWebClient wc = new ExtendedWebClient(3000000);
                    if(commonmodule.proxypresent)
                        wc.Proxy = commonmodule.cproxy;
                    // The reply bytes are logged but not otherwise checked. A request that throws
                    // lands in the catch.
                    byte[] response = wc.UploadValues(commonmodule.recruiturl + "private/xml/Candidates/associateJobOpening?apikey=" + commonmodule.gzohoapikey + "&dynamicValue=YOUR_DYNAMIC_VALUE&AUTHTOKEN=" + commonmodule.gzohoticketid, NC);
                    fn.logthemessage("\n After callapitorecruit one:" + response);

                    NC.Clear();
                }

            }
            catch (Exception)
            {
                commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
            }
        }

        private void buttoncancel_Click_2(object sender, EventArgs e)
        {
            this.Close();
        }

        private void linkhelp_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try { Process.Start("https://www.evdeza.com/recruit/help/add-candidate-from-outlook.html"); }
            catch (System.ComponentModel.Win32Exception) { Process.Start("xdg-open", "https://www.evdeza.com/recruit/help/add-candidate-from-outlook.html"); } // Mono on Linux can't shell-open a URL
        }
        /// <summary>
        /// Creates candidates from the people on the mail at selectionpos rather than from its
        /// content. It works out the sender's address and the comma-joined recipient list, derives
        /// first and last name parts, then takes one of two paths. With no ReceivedByName and a To
        /// line, each recipient becomes its own candidate, keyed by address. With a ReceivedByName,
        /// the sender becomes one candidate. Each record goes to uploadRecordFromOutlook with
        /// ignoreMandatory set; errors go into the error grid under the mail's subject, and each
        /// returned Id is offered to associatecandidate.
        /// </summary>
        public void addassendercandidate(int selectionpos)
        {
            try
            {
                Outlook.Application outlookobj = new Outlook.Application();
                Outlook.MAPIFolder olFolder = outlookobj.ActiveExplorer().CurrentFolder;
                string responsetext = null;
                string xmldata = null;
                object item = outlookobj.ActiveExplorer().Selection.Item(selectionpos);
                string email = null, To = null;
                XmlDocument doc = new XmlDocument();
                string candidateid = null;
                // Contacts and other item kinds are ignored here.
                if (item is Outlook.MailItem)
                {
                    Outlook.MailItem omails = item as Outlook.MailItem;
                    Outlook.Attachments attachobj = omails.Attachments;
                    string useraddress = null;
                    Redemption.SafeCurrentUser user;
                    user = new Redemption.SafeCurrentUser();
                    user.Address = outlookobj.ActiveExplorer().Session.CurrentUser.Address;
                    useraddress = user.SMTPAddress;

                    Redemption.SafeMailItem safe = new SafeMailItem();
                    safe.Item = omails;
                    Redemption.AddressEntry mailsender = safe.Sender;
                    Redemption.SafeRecipients recips1 = safe.Recipients;

                    // For a sender of type "SMTP", the address comes from a reply. Reply()
                    // addresses the original sender, so the reply's recipients hold that address,
                    // and the loop keeps the last one. The reply is only read, never displayed or
                    // sent.
                    if (mailsender.Type.Equals("SMTP"))
                    {
                        omails = item as Outlook.MailItem;
                        Outlook.MailItem reply = omails.Reply();
                        if (reply != null)
                        {
                            Outlook.Recipients recips = reply.Recipients;
                            int iRecipCount = recips.Count;
                            for (int i = 1; i <= iRecipCount; i++)
                            {
                                Outlook.AddressEntry rec = recips.Item(i).AddressEntry;
                                email = rec.Address;
                            }

                        }
                    }
                    else
                    {
                        // Other sender types are resolved to an SMTP address through Redemption.
                        email = mailsender.SMTPAddress;

                    }
                    recips1 = safe.Recipients;
                    // Recipients are joined exactly as in Load, as "a,b,c" with no trailing comma,
                    // reading recips1 again from the same SafeMailItem.
                    for (int i = 1; i <= recips1.Count; i++)
                    {
                        // Get access to one recipient:
                        Redemption.SafeRecipient recip = recips1.Item(i);
                        if (i == recips1.Count)
                        {
                            To += recip.AddressEntry.SMTPAddress;
                        }
                        else
                        {
                            To = To + recip.AddressEntry.SMTPAddress + ",";
                        }
                    }
                    string fname = null, lname = null;
                    if (string.IsNullOrEmpty(omails.ReceivedByName) && (!string.IsNullOrEmpty(omails.To)))
                    {
                        if (!mailsender.Name.Contains("@"))
                        {
                            string[] nameparts = null;
                            int n = 0;
                            nameparts = To.Split(' ');
                            n = 0;
                            while (n <= nameparts.Length - 1)
                            {
                                if (To.Contains(","))
                                {
                                    if ((nameparts[n].Contains(",")) && (n == 0))
                                    {
                                        lname = nameparts[n];
                                        lname = lname.Replace(",", "");
                                    }
                                    else if ((!nameparts[n].Contains(",")) || (n == 0))
                                    {
                                        fname = (fname + " ") + nameparts[n];
                                    }
                                }
                                else if (!To.Contains(","))
                                {
                                    if (n != nameparts.Length - 1)
                                    {
                                        fname = fname + nameparts[n];
                                    }
                                    else if (n == nameparts.Length - 1)
                                    {
                                        lname = lname + nameparts[n];
                                    }
                                }
                                n = n + 1;
                            }
                        }
                    }

                    else if (!(string.IsNullOrEmpty(omails.ReceivedByName)))
                    {
                        // Here the sender's display name is split on spaces. "Smith, John" gives
                        // lname "Smith" and fname " John", the leading space coming from the null
                        // start. "John Smith" gives fname "John" and lname "Smith", and "Mary Ann
                        // Lee" gives fname "MaryAnn" and lname "Lee". A display name containing
                        // "@" leaves both null, so only the address is sent.
                        if (!mailsender.Name.Contains("@"))
                        {
                            string[] nameparts = null;
                            int n = 0;
                            nameparts = mailsender.Name.Split(' ');
                            n = 0;
                            while (n <= nameparts.Length - 1)
                            {
                                if (mailsender.Name.Contains(","))
                                {
                                    if ((nameparts[n].Contains(",")) && (n == 0))
                                    {
                                        lname = nameparts[n];
                                        lname = lname.Replace(",", "");
                                    }
                                    else if ((!nameparts[n].Contains(",")) || (n == 0))
                                    {
                                        fname = (fname + " ") + nameparts[n];
                                    }
                                }
                                else if (!mailsender.Name.Contains(","))
                                {
                                    if (n != nameparts.Length - 1)
                                    {
                                        fname = fname + nameparts[n];
                                    }
                                    else if (n == nameparts.Length - 1)
                                    {
                                        lname = lname + nameparts[n];
                                    }
                                }
                                n = n + 1;
                            }
                        }
                    }

                    // One web client serves every request below. When a proxy is present, it is
                    // set before each post.
                    ExtendedWebClient wc = new ExtendedWebClient(3000000);

                    NameValueCollection NC = new NameValueCollection();
                    NC.Clear();
                    NC.Add("dynamicValue", "YOUR_DYNAMIC_VALUE");
                    NC.Add("source", "Outlook");
                    NC.Add("duplicateCheck", "2");
                    // Unlike the contact path, this request sends ignoreMandatory "true"; the
                    // records built below can hold nothing but an address and the source.
                    NC.Add("ignoreMandatory", "true");
                    NC.Add("AUTHTOKEN", commonmodule.gzohoticketid);
                    NC.Add("apikey", commonmodule.gzohoapikey);
                    // Each recipient in the joined To list is posted as a separate record, in
                    // turn.
                    if (string.IsNullOrEmpty(omails.ReceivedByName) && (!string.IsNullOrEmpty(omails.To)))
                    {
                        string[] recipientaddresses = null;
                        recipientaddresses = To.Split(',');
                        for (int recipientindex = 0; recipientindex <= recipientaddresses.Length - 1; recipientindex++)
                        {
                            recipientaddresses[recipientindex] = recipientaddresses[recipientindex].Replace(",", "");
                            // NameValueCollection.Add appends to an existing key, so xmlData is
                            // removed before each recipient; without that, the second request
                            // would carry both records' XML joined by a comma. Both branches do
                            // the same.
                            if (0 < recipientindex)
                            {
                                NC.Remove("xmlData");
                            }
                            else
                            {
                                NC.Remove("xmlData");
                            }
                            try
                            {
                                xmldata = "";
                                xmldata += "<Candidates>";
                                xmldata += "<row no=\"1\">";
                                string[] addressparts = recipientaddresses[recipientindex].Split('@');

                                // fname and lname act only as switches here: whichever is
                                // non-empty gets the local part of the current address. With
                                // addresses that contain no spaces, the traces above show that
                                // only LASTNAME is written.
                                if (!string.IsNullOrEmpty(fname))
                                    xmldata = xmldata + "<FL val=\"FIRSTNAME\">" + SecurityElement.Escape(addressparts[0]) + "</FL>";
                                if (!string.IsNullOrEmpty(lname))
                                    xmldata = xmldata + "<FL val=\"LASTNAME\">" + SecurityElement.Escape(addressparts[0]) + "</FL>";
                                xmldata = xmldata + "<FL val=\"PERSONALMAIL\">" + SecurityElement.Escape(recipientaddresses[recipientindex]) + "</FL>";
                                xmldata += "<FL val=\"SOURCE\">Outlook</FL>";
                                xmldata += "</row>";
                                xmldata += "</Candidates>";
                                NC.Add("xmlData", xmldata);
                                if (commonmodule.proxypresent)
                                    wc.Proxy = commonmodule.cproxy;
                                for (int ncindex = 0; ncindex <= NC.Count - 1; ncindex++)
                                {
                                    if (NC.GetKey(ncindex).Contains("mailAttachments") || NC.GetKey(ncindex).Contains("content") || NC.GetKey(ncindex) == "AUTHTOKEN" || NC.GetKey(ncindex) == "apikey")
                                    { }
                                    else
                                    {
                                        fn.logthemessage("\n" + NC.GetKey(ncindex) + "=");
                                        fn.logthemessage(NC.Get(ncindex));
                                    }
                                }
                                byte[] contactresponse = wc.UploadValues(commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook", NC);
                                responsetext = Encoding.ASCII.GetString(contactresponse);

                                doc.LoadXml(responsetext);
                                fn.logthemessage("\n After UploadValues two:" + responsetext);
                                XmlNodeList contactresponsemessage = doc.SelectNodes("/response/result/message");
                                XmlNodeList idlist = doc.SelectNodes("/response/result/recorddetail/FL[@val='Id']");
                                XmlNodeList errmessage = doc.SelectNodes("/response/error/message");

                                for (int k = 0; k <= errmessage.Count - 1; k++)
                                {
                                    commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;

                                    commonmodule.errfrm.dataGridView1.Rows.Add(omails.Subject, errmessage.Item(k).InnerText, "Candidate");
                                }
                                candidateid = null;
                                for (int k = 0; k <= idlist.Count - 1; k++)
                                {
                                    candidateid = idlist.Item(k).InnerText;
                                }
                                // The association runs for each recipient with that recipient's
                                // new Id. If no Id came back, nothing is associated.
                                if (commonmodule.jobid != "")
                                {
                                    associatecandidate(commonmodule.jobid, candidateid);
                                }
                            }
                            catch (Exception e)
                            {
                                commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                commonmodule.errfrm.dataGridView1.Rows.Add(omails.Subject, e.Message, "Candidate");
                            }
                        }
                    }
                    else if (!string.IsNullOrEmpty(omails.ReceivedByName))
                    {
                        try
                        {
                            xmldata = "";
                            xmldata += "<Candidates>";
                            xmldata += "<row no=\"1\">";
                            if (!string.IsNullOrEmpty(fname))
                                xmldata = xmldata + "<FL val=\"FIRSTNAME\">" + SecurityElement.Escape(fname) + "</FL>";
                            if (!string.IsNullOrEmpty(lname))
                                xmldata = xmldata + "<FL val=\"LASTNAME\">" + SecurityElement.Escape(lname) + "</FL>";
                            // SecurityElement.Escape returns null for null, so a sender without a
                            // resolved address gets an empty PERSONALMAIL element.
                            xmldata = xmldata + "<FL val=\"PERSONALMAIL\">" + SecurityElement.Escape(email) + "</FL>";
                            xmldata += "<FL val=\"SOURCE\">Outlook</FL>";
                            xmldata += "</row>";
                            xmldata += "</Candidates>";
                            NC.Add("xmlData", xmldata);
                            if (commonmodule.proxypresent)
                                wc.Proxy = commonmodule.cproxy;
                            fn.logthemessage("\n ################URL##########################" + commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook");
                            fn.logthemessage("\n $$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$" + xmldata + "$$$$$$$$$$$$$$$$$$$$$$$$$$");
                            // Fields are logged with the same exclusions as in ok_Click, keeping
                            // the token, the key and attachment-like keys out of the log.
                            for (int ncindex = 0; ncindex <= NC.Count - 1; ncindex++)
                            {
                                if (NC.GetKey(ncindex).Contains("mailAttachments") || NC.GetKey(ncindex).Contains("content") || NC.GetKey(ncindex) == "AUTHTOKEN" || NC.GetKey(ncindex) == "apikey")
                                { }
                                else
                                {
                                    fn.logthemessage("\n" + NC.GetKey(ncindex) + "=");
                                    fn.logthemessage(NC.Get(ncindex));
                                }
                            }
                            fn.logthemessage("\n Before UploadValues four:" + commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook");
                            for (int ncindex = 0; ncindex <= NC.Count - 1; ncindex++)
                            {
                                if (NC.GetKey(ncindex).Contains("mailAttachments") || NC.GetKey(ncindex).Contains("content") || NC.GetKey(ncindex) == "AUTHTOKEN" || NC.GetKey(ncindex) == "apikey")
                                { }
                                else
                                {
                                    fn.logthemessage("\n" + NC.GetKey(ncindex) + "=");
                                    fn.logthemessage(NC.Get(ncindex));
                                }
                            }
                            byte[] contactresponse = wc.UploadValues(commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook", NC);
                            responsetext = Encoding.ASCII.GetString(contactresponse);
                            fn.logthemessage("\n After UploadValues four:" + responsetext);
                            doc.LoadXml(responsetext);
                            XmlNodeList contactresponsemessage = doc.SelectNodes("/response/result/message");
                            XmlNodeList idlist = doc.SelectNodes("/response/result/recorddetail/FL[@val='Id']");
                            XmlNodeList errmessage = doc.SelectNodes("/response/error/message");

                            for (int k = 0; k <= errmessage.Count - 1; k++)
                            {
                                commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                commonmodule.errfrm.dataGridView1.Rows.Add(omails.Subject, errmessage.Item(k).InnerText, "Candidate");
                            }
                            for (int k = 0; k <= idlist.Count - 1; k++)
                            {
                                candidateid = idlist.Item(k).InnerText;
                            }
                            // The sender's Id is offered once. associatecandidate drops it if no
                            // Id came back.
                            if (commonmodule.jobid != "")
                            {
                                associatecandidate(commonmodule.jobid, candidateid);
                            }
                        }
                        catch (Exception e)
                        {
                            commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                            commonmodule.errfrm.dataGridView1.Rows.Add(omails.Subject, e.Message, "Candidate");
                        }
                    }
                }
            }
            catch (System.Exception er)
            {
                // Failures outside the per-request try blocks, such as Outlook or Redemption
                // errors, are logged and shown. The exception does not reach ok_Click, which goes
                // on with the next item.
                fn.logthemessage("Err:" + er.StackTrace);
                fn.Showmsgwindow("Addsender as candidate:" + er.Message, 1);
            }
        }

        /// <summary>
        /// Switches the dialog between plain adding and adding with association. When ticked, it
        /// sets associateval, relabels the button, and loads every client or department name into
        /// listBox1 through fn.APICall, 200 records per request. When unticked, it clears
        /// commonmodule.jobid and every list and hides the opening details, so no association can
        /// follow. Any error is logged and shown, and the lists keep whatever they held when it
        /// struck.
        /// </summary>
        private void checkBoxassociatecandidate_CheckedChanged_1(object sender, EventArgs e)
        {
            try
            {
            progressBar1.Visible = true;
            progressBar1.Value = 10;
            // Both lists are enabled again first, because an earlier empty result disables them.
            listBox1.Enabled = true;
            listBox2.Enabled = true;
            if (checkBoxassociatecandidate.Checked == true)
            {
                associateval = "true";
                progressBar1.Value = 20;
                ok.Visible = true;
                ok.Text = "Add and associate";
                progressBar1.Value = 50;
                bool lastpage = false;
                // Records are requested by index range: 1-200, then 201-400, and so on. With 450
                // names, the pages return 200, 200 and 50 rows, and the short third page ends the
                // loop with 450 items listed. Exactly 400 names need a third request, which
                // returns none.
                int fromindex = 1, toindex = 200;

                listBox1.Items.Clear();
                string module = null;
                string extrafunction = null;

                // staffingtype picks both the module requested and the attribute read back: "2"
                // for clients, "1" for departments.
                if (commonmodule.staffingtype == "2")
                {
                    module = "Clients";
                    extrafunction = "&selectColumns=CLIENTNAME&selectColumnType=attributeName";
                    labelchoosecompanyname.Text = commonresource.associatetojobopening_labelchooseclientname;
                }
                else if (commonmodule.staffingtype == "1")
                {
                    module = "Departments";
                    extrafunction = "&selectColumns=DEPARTMENTNAME&selectColumnType=attributeName";
                    labelchoosecompanyname.Text = commonresource.associatetojobopening_labelchoosedepartmentname;
                }
                progressBar1.Value = 70;

                // This loop repeats only while every page comes back full. If a request fails,
                // the catch below shows the error.
                while (!(lastpage))
                {
                    string post = "&fromIndex=" + fromindex + "&toIndex=" + toindex + "&includeAttrName=true";
                    string result = fn.APICall(commonmodule.recruiturl + "private/xml/" + module + "/getRecords?apikey=" + commonmodule.gzohoapikey + "&dynamicValue=YOUR_DYNAMIC_VALUE&AUTHTOKEN=" + commonmodule.gzohoticketid + "&SCOPE=zohopeople/recruitapi" + extrafunction, post, "Post");
                    xmldom.LoadXml(result);
                    if (commonmodule.staffingtype == "2")
                    {
                        module = "Clients";
                        nodelist = xmldom.SelectNodes("/response/result/Clients/row/FL[@attrName='CLIENTNAME']");
                    }
                    else if (commonmodule.staffingtype == "1")
                    {
                        module = "Departments";
                        nodelist = xmldom.SelectNodes("/response/result/Departments/row/FL[@attrName='DEPARTMENTNAME']");
                    }
                    if (nodelist.Count < 200)
                    {
                            for (int d = 0; d <= nodelist.Count - 1; d++)
                            {
                                // The service returns "&" inside names as "&amp;", so it is turned
                                // back into "&" for display; the same text is later URL-encoded
                                // into the job search condition.
                                listBox1.Items.Add(nodelist.Item(d).InnerText.Replace("&amp;", "&"));
                            }
                        lastpage = true;
                    }
                    else
                    {
                        for (int d = 0; d <= nodelist.Count - 1; d++)
                        {
                            listBox1.Items.Add(nodelist.Item(d).InnerText.Replace("&amp;", "&"));
                        }
                        fromindex = fromindex + 200;
                        toindex = toindex + 200;
                    }
                }
                progressBar1.Value = 80;
                // With no names, a single resource message is listed and the box is disabled, so
                // it cannot be selected to start a job search.
                if (listBox1.Items.Count == 0)
                {
                    if (commonmodule.staffingtype == "2")
                    {
                        listBox1.Items.Add(commonresource.associatetojobopening_noclient_labelnoclient);
                    }
                    else if (commonmodule.staffingtype == "1")
                    {
                        listBox1.Items.Add(commonresource.associatetojobopening_nodepartment_labelnoclient);
                    }
                    listBox1.Enabled = false;
                }
                progressBar1.Value = 90;
                progressBar1.Value = 100;
                progressBar1.Visible = false;
                fn.logthemessage("\nformatlist-check-parsing:" + nodelist.Count);
            }
            else if (checkBoxassociatecandidate.Checked == false)
            {
                // Clearing jobid is what stops association, because associateval stays "true" once
                // set. All job lists are emptied too, so listBox2 indexes cannot point into data
                // from an earlier search.
                commonmodule.jobid = null;
                progressBar1.Value = 20;
                ok.Visible = true;
                ok.Text = "Add";
                progressBar1.Value = 50;
                listBox1.Items.Clear();
                listBox2.Items.Clear();
                listBoxjobid.Items.Clear();
                listBoxjobstatus.Items.Clear();
                listBoxmanager.Items.Clear();
                listBoxnoofjob.Items.Clear();
                listBoxjobtype.Items.Clear();
                labelrecruitername.Visible = false;
                labelmanager.Visible = false;
                progressBar1.Value = 80;
                labelassociated.Visible = false;
                labelopeningstatus.Visible = false;
                labeljobstatus.Visible = false;
                progressBar1.Value = 100;
                progressBar1.Visible = false;
                commonmodule.jobid = null;
                fn.logthemessage("\nformatlist-check-parsing:" + nodelist.Count);
            }
            }
            catch (Exception ex)
            {
                fn.logthemessage("Err:" + ex.StackTrace);
                fn.Showmsgwindow("Err:" + ex.Message, 1);
            }
        }

        /// <summary>
        /// Loads the job openings of the client or department picked in listBox1. It first clears
        /// commonmodule.jobid and the hidden lists, then pages through the openings 200 at a time
        /// with a searchCondition on the chosen name. Each title goes into listBox2, with its Id
        /// and status at the same position in listBoxjobid and listBoxjobstatus. An empty result
        /// lists the no-opening message and disables listBox2; a failure hides the bar and shows
        /// the load error.
        /// </summary>
        private void listBox1_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            try
            {
                progressBar1.Value = 5;
                progressBar1.Visible = true;
                bool lastpage = false;
                int fromindex = 1, toindex = 200;
                progressBar1.Value = 15;
                listBox2.Items.Clear();
                // Picking a new client or department voids any opening chosen before, so jobid
                // stays cleared until listBox2 sets it again.
                commonmodule.jobid = null;
                listBoxjobid.Items.Clear();
                listBoxjobstatus.Items.Clear();
                listBoxmanager.Items.Clear();
                listBoxnoofjob.Items.Clear();
                listBoxjobtype.Items.Clear();
                progressBar1.Value = 45;
                // The loop needs a selection. When SelectedIndex is -1 it is skipped, and listBox2
                // ends up holding only the no-opening message.
                while (!lastpage && listBox1.SelectedIndex != -1)
                {
                        string post = null;
                        if (commonmodule.staffingtype == "2")
                        {
                            // The name is URL-encoded before it goes into the post, so "A&B Ltd"
                            // becomes "A%26B+Ltd" and its "&" cannot split the form fields.
                            post = "&fromIndex=" + fromindex + "&selectColumns=POSTINGTITLE,ERECNOMANAGER,JOBOPENINGSTATUS&selectColumnType=attributeName&toIndex=" + toindex + "&includeAttrName=true&searchCondition=(CLIENTNAME_Outlook|=|" + HttpUtility.UrlEncode(listBox1.SelectedItem.ToString()) + ")";
                        }
                        else if (commonmodule.staffingtype == "1")
                        {
                            post = "&fromIndex=" + fromindex + "&selectColumns=POSTINGTITLE,ERECNOMANAGER,JOBOPENINGSTATUS&selectColumnType=attributeName&toIndex=" + toindex + "&includeAttrName=true&searchCondition=(DEPARTMENTNAME_Outlook|=|" + HttpUtility.UrlEncode(listBox1.SelectedItem.ToString()) + ")";
                        }
                        string result = fn.APICall(commonmodule.recruiturl + "private/xml/JobOpenings/getRecords?apikey=" + commonmodule.gzohoapikey + "&dynamicValue=YOUR_DYNAMIC_VALUE&AUTHTOKEN=" + commonmodule.gzohoticketid + "&SCOPE=zohopeople/recruitapi", post, "Post");
                        xmldom.LoadXml(result);
                        if (commonmodule.staffingtype == "2")
                        {
                            managerlist = xmldom.SelectNodes("/response/result/JobOpenings/row/FL[@attrName='ERECNOMANAGER']");
                        }
                        else
                        {
                            managerlist = xmldom.SelectNodes("/response/result/JobOpenings/row/FL[@attrName='ERECNOMANAGER']");
                        }
                        jobtitle = xmldom.SelectNodes("/response/result/JobOpenings/row/FL[@attrName='POSTINGTITLE']");
                        jobstatus = xmldom.SelectNodes("/response/result/JobOpenings/row/FL[@attrName='JOBOPENINGSTATUS']");
                        // jobidlist stays in the field after the loop, and the listBox2 handler
                        // checks it. It holds the last page only.
                        jobidlist = xmldom.SelectNodes("/response/result/JobOpenings/row/FL[@attrName='JOBOPENINGID']");
                        if (jobtitle.Count < 200)
                        {
                            for (int c = 0; c <= jobtitle.Count - 1; c++)
                            {
                                // Empty fields still add a placeholder entry, "nojobtitle",
                                // "nojobid" or "nojobstatus", so position c means the same opening
                                // in all three lists. If the third opening has no status, index 2
                                // of listBoxjobstatus reads "nojobstatus" while index 2 of
                                // listBox2 still shows its title.
                                if (jobtitle.Item(c).InnerText != "")
                                {
                                    listBox2.Items.Add(jobtitle.Item(c).InnerText.Replace("&amp;", "&"));
                                }
                                else
                                {
                                    listBox2.Items.Add("nojobtitle");
                                }


                                if (jobidlist.Item(c).InnerText != "")
                                {
                                    listBoxjobid.Items.Add(jobidlist.Item(c).InnerText);
                                }
                                else
                                {
                                    listBoxjobid.Items.Add("nojobid");
                                }


                                if (jobstatus.Item(c).InnerText != "")
                                {
                                    listBoxjobstatus.Items.Add(jobstatus.Item(c).InnerText);
                                }
                                else
                                {
                                    listBoxjobstatus.Items.Add("nojobstatus");
                                }
                            }

                            lastpage = true;
                        }
                        else
                        {
                            for (int c = 0; c <= jobtitle.Count - 1; c++)
                            {
                                if (jobtitle.Item(c).InnerText != "")
                                {
                                    listBox2.Items.Add(jobtitle.Item(c).InnerText.Replace("&amp;", "&"));
                                }
                                else
                                {
                                    listBox2.Items.Add("nojobtitle");
                                }


                                if (jobidlist.Item(c).InnerText != "")
                                {
                                    listBoxjobid.Items.Add(jobidlist.Item(c).InnerText);
                                }
                                else
                                {
                                    listBoxjobid.Items.Add("nojobid");
                                }


                                if (jobstatus.Item(c).InnerText != "")
                                {
                                    listBoxjobstatus.Items.Add(jobstatus.Item(c).InnerText);
                                }
                                else
                                {
                                    listBoxjobstatus.Items.Add("nojobstatus");
                                }
                            }

                            fromindex = fromindex + 200;
                            toindex = toindex + 200;
                        }

                }
                listBox2.Enabled = true;
                progressBar1.Value = 65;
                // With no openings found, the resource message is listed and the box is disabled,
                // so jobid cannot be set from it.
                if (listBox2.Items.Count == 0)
                {
                    listBox2.Items.Add(commonresource.associatetojobopening_nojobopening_labelnojobopening);
                    listBox2.Enabled = false;
                }
                progressBar1.Value = 85;
                // The detail labels stay hidden until an opening is picked in listBox2.
                labelrecruitername.Visible = false;
                labelmanager.Visible = false;
                labelassociated.Visible = false;
                labelopeningstatus.Visible = false;
                labeljobstatus.Visible = false;
                progressBar1.Value = 100;
                progressBar1.Visible = false;
            }
            catch (Exception e1)
            {
                // Errors here include failed requests and responses that are not XML. Lists filled
                // partway are left as they are.
                progressBar1.Visible = false;
                fn.Showmsgwindow(commonresource.associatejobopening_errorloadingjob, 1);
                fn.logthemessage("\n clientcontact-clientlist:" + e1.Message);
                fn.logthemessage("\n clientcontact-clientlist:" + e1.StackTrace);
            }
        }

        /// <summary>
        /// Shows details for the chosen opening and stores its Id. The selected index is used
        /// directly on the hidden lists, which the listBox1 handler fills in step with listBox2.
        /// Each label changes only when its list has entries; listBoxmanager and listBoxnoofjob are
        /// emptied by the listBox1 handler, so after a job search only the status label and jobid
        /// change.
        /// </summary>
        private void listBox2_SelectedIndexChanged_1(object sender, EventArgs e)
        {
                if (listBoxmanager.Items.Count > 0 && listBox2.SelectedIndex != -1)
                {
                    labelmanager.Text = listBoxmanager.Items[listBox2.SelectedIndex].ToString();
                    labelrecruitername.Visible = true;
                    labelmanager.Visible = true;
                }

                if (listBoxnoofjob.Items.Count > 0 && listBox2.SelectedIndex != -1)
                {
                    labelassociated.Visible = true;
                }

                if (listBoxjobstatus.Items.Count > 0 && listBox2.SelectedIndex != -1)
                {
                    labeljobstatus.Text = listBoxjobstatus.Items[listBox2.SelectedIndex].ToString();
                    labelopeningstatus.Visible = true;
                    labeljobstatus.Visible = true;
                }

                if (jobidlist.Count > 0 && listBox2.SelectedIndex != -1)
                {
                    // This is the value that ok_Click checks and that associatecandidate posts as
                    // jobId.
                    commonmodule.jobid = listBoxjobid.Items[listBox2.SelectedIndex].ToString();
                }
        }
    }

}
