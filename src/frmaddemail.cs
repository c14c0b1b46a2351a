/*
 * Takes the mail selected in the Outlook explorer and uploads it to the recruitment web service as
 * an email record linked to candidates, client contacts or both. When the form loads, it shows the
 * mail's plain body and its sender or recipients, and lists each attachment with a check box. On
 * Add, the handler reads the selection again through Redemption's Safe wrappers and fills two
 * parallel NameValueCollections with the same mail fields, one for client contacts and one for
 * candidates. It then posts each collection once per person, with that person's record as xmlData.
 * Server errors and exceptions go into the shared commonmodule.errfrm grid, which is shown after
 * this form closes.
 */
namespace Melvatix
{
    using Outlook = Microsoft.Office.Interop.Outlook;
    using Redemption;
    using System;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;
    using System.Security;

    public class frmaddemail : Form
    {
        private Button buttonadd;
        private Button buttoncancel;
        /// <summary>
        /// The check box column is named Attachmentsize. Its checked state decides whether the
        /// attachment in that row is uploaded, and buttonadd_Click reads the cell by this column
        /// name.
        /// </summary>
        private DataGridViewCheckBoxColumn Attachmentsize;
        private DataGridViewTextBoxColumn AttachmentName;
        private IContainer components = null;
        private DataGridView dataGridView1;
        /// <summary>
        /// Holds the size text written at load, for example "20480 Bytes"; it is display only and
        /// is never read back.
        /// </summary>
        private DataGridViewTextBoxColumn attachsize;
        private Label labelattachmentheading;
        private Label labelchoosemodule;
        private Label labeladdemailhead;
        private LinkLabel linkhelp;
        private Panel panel1;
        private RadioButton radioboth;
        private RadioButton radioclient;
        private RadioButton radiocandidate;
        private RichTextBox richTextBox1;

        public frmaddemail()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Credential keys. Every logging loop in buttonadd_Click tests keys with this so the token
        /// and key values are not written to the log.
        /// </summary>
        private static bool IsSecretKey(string key)
        {
            return (key == "AUTHTOKEN") || (key == "apikey");
        }

        /// <summary>
        /// Path.GetFileName strips any directory part from the attachment's name, so
        /// "..\x\report.pdf" becomes gzohouserfolder\attachments\report.pdf. Each file is deleted
        /// right after it is read, so attachments that share a name can reuse the same path one
        /// after another.
        /// </summary>
        private static string AttachmentPath(string fileName)
        {
            return commonmodule.gzohouserfolder + @"\attachments\" + Path.GetFileName(fileName);
        }

        /// <summary>
        /// Reads the first selected item afresh instead of using state from the load handler.
        /// Non-mail selections and an empty selection skip straight to closing the form.
        /// </summary>
        private void buttonadd_Click(object sender, EventArgs e)
        {
            // Stays disabled while the uploads run synchronously on this thread, and is re-enabled
            // just before the form closes.
            this.buttonadd.Enabled = false;
            Outlook.Application application = new Outlook.ApplicationClass();
            Outlook.MAPIFolder currentFolder = application.ActiveExplorer().CurrentFolder;
            XmlDocument document = new XmlDocument();
            functionsss _functions = new functionsss();
            // Names of attachments the user unchecked, filled from slot 0. Slots left null never
            // compare equal to a real file name in the exclusion test below.
            string[] attachmentNamenotTobeAdded = new string[50];
            string response = null;
            string candidateXml = null;
            string clientContactXml = null;
            // A new error form is created for each click, so rows from an earlier run never
            // appear. It is shown at the end only if some row was added.
            commonmodule.errfrm = new Errform();
            commonmodule.errfrm.dataGridView1.Rows.Clear();
            // outputcandidate is posted to the candidate endpoint and data to the client-contact
            // endpoint. Each field is added to both, so each post carries its own copy and its own
            // xmlData.
            NameValueCollection outputcandidate = new NameValueCollection();
            NameValueCollection data = new NameValueCollection();
            if (application.ActiveExplorer().Selection.Count > 0)
            {
                // The Outlook Selection collection is 1-based, so index 1 is the first selected
                // item.
                object selectedObject = application.ActiveExplorer().Selection[1];
                string senderemail = null;
                string recipLists = null;
                if (selectedObject is Outlook.MailItem)
                {
                    Outlook.MailItem item = selectedObject as Outlook.MailItem;
                    Outlook.Attachments attachments = item.Attachments;
                    string firstName = null;
                    string lastName = null;
                    string currentUserEmailID = null;
                    // Resolves the profile owner's SMTP address, which is sent as inboxName when
                    // it is not empty.
                    SafeCurrentUserClass safeCurrentUserClass = new SafeCurrentUserClass();
                    safeCurrentUserClass.Address = application.ActiveExplorer().Session.CurrentUser.Address;
                    currentUserEmailID = safeCurrentUserClass.SMTPAddress;
                    // Wrapping the item lets sender and recipient SMTP addresses be read through
                    // Redemption instead of the Outlook object model.
                    SafeMailItemClass safemailitem = new SafeMailItemClass();
                    safemailitem.Item =  item;
                    Redemption.AddressEntry mailSender = safemailitem.Sender;
                    senderemail = mailSender.SMTPAddress;
                    SafeRecipients recipients = safemailitem.Recipients;
                    for (int r = 1; r <= recipients.Count; r++)
                    {
                        SafeRecipient recipient = recipients.Item(r);
                        if (r == recipients.Count)
                        {
                            recipLists = recipLists + recipient.AddressEntry.SMTPAddress;
                        }
                        else
                            recipLists = recipLists + recipient.AddressEntry.SMTPAddress + ",";
                    }
                    // A display name that is itself an address is not split, so firstName and
                    // lastName stay null and the XML records omit those fields.
                    if (!mailSender.Name.Contains("@"))
                    {
                        string[] nameparts = null;
                        string nameformatted = mailSender.Name;
                        char[] spliter = new char[] { ' ' };
                        nameparts = nameformatted.Split(spliter);
                        for (int part = 0; part <= (nameparts.Length - 1); part++)
                        {
                            // "Last, First" form. For "Smith, John", the parts are "Smith," and
                            // "John": part 0 gives lastName "Smith", and part 1 appends to
                            // firstName without trimming, giving " John".
                            if (mailSender.Name.Contains(","))
                            {
                                if (nameparts[part].Contains(",") && (part == 0))
                                {
                                    lastName = nameparts[part];
                                    lastName = lastName.Replace(",", "");
                                }
                                else if (!nameparts[part].Contains(",") || (part == 0))
                                {
                                    firstName = firstName + " " + nameparts[part];
                                }
                            }
                            else if (part != (nameparts.Length - 1))
                            {
                                // No comma: every part except the last builds the first name.
                                // "John Paul Smith" gives firstName "John Paul" and lastName
                                // "Smith". A single word such as "Cher" becomes lastName only.
                                firstName = (firstName + " " + nameparts[part]).Trim();
                            }
                            else
                            {
                                lastName = lastName + nameparts[part];
                            }
                        }
                    }
                    // An empty ReceivedByName marks mail the user sent. The same test later
                    // chooses between per-recipient records (sent) and one sender record
                    // (received).
                    if (!string.IsNullOrEmpty(item.ReceivedByName))
                    {
                        outputcandidate.Add("folderName", "Received");
                        data.Add("folderName", "Received");
                    }
                    else
                    {
                        outputcandidate.Add("folderName", "Sent");
                        data.Add("folderName", "Sent");
                    }
                    if (!string.IsNullOrEmpty(currentUserEmailID))
                    {
                        outputcandidate.Add("inboxName", currentUserEmailID);
                        data.Add("inboxName", currentUserEmailID);
                    }
                    if (!string.IsNullOrEmpty(item.Subject))
                    {
                        outputcandidate.Add("subject", item.Subject);
                        data.Add("subject", item.Subject);
                    }
                    if (!string.IsNullOrEmpty(senderemail))
                    {
                        outputcandidate.Add("sentFrom", senderemail);
                        data.Add("sentFrom", senderemail);
                    }
                    // The condition checks the To text, but the value is the SMTP list built from
                    // the whole Recipients collection.
                    if (!string.IsNullOrEmpty(item.To))
                    {
                        outputcandidate.Add("sentTo", recipLists);
                        data.Add("sentTo", recipLists);
                    }
                    if (!string.IsNullOrEmpty(mailSender.Name))
                    {
                        outputcandidate.Add("sentBy", mailSender.Name);
                        data.Add("sentBy", mailSender.Name);
                    }
                    if (!string.IsNullOrEmpty(item.SentOn.ToString()))
                    {
                        // Any "." in the timestamp's text form is removed, so a value printed as
                        // 12.5 is sent as "125".
                        outputcandidate.Add("sentOn", _functions.ConvertToTimestamp(item.SentOn).ToString().Replace(".", ""));
                        data.Add("sentOn", _functions.ConvertToTimestamp(item.SentOn).ToString().Replace(".", ""));
                    }
                    // The HTML body is sent as content only when the preview box is non-empty. The
                    // load handler filled the box with the plain Body, so a mail whose plain body
                    // is empty sends no content.
                    if (!string.IsNullOrEmpty(this.richTextBox1.Text))
                    {
                        outputcandidate.Add("content", item.HTMLBody);
                        data.Add("content", item.HTMLBody);
                    }
                    // index counts the unchecked rows copied into attachmentNamenotTobeAdded.
                    int index = 0;
                    for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
                    {
                        DataGridViewRow row = this.dataGridView1.Rows[i];
                        if (!Convert.ToBoolean(row.Cells["Attachmentsize"].Value))
                        {
                            attachmentNamenotTobeAdded[index] = row.Cells["Attachmentname"].Value.ToString();
                            index++;
                        }
                    }
                    // Every attachment is saved to disk again, so its size can be read and its
                    // bytes base64-encoded. The file is then deleted, whatever the outcome.
                    for (int j = 1; j <= attachments.Count; j++)
                    {
                        Outlook.Attachment attachment = attachments[j];
                        if (!Directory.Exists(commonmodule.gzohouserfolder + @"\attachments\"))
                        {
                            Directory.CreateDirectory(commonmodule.gzohouserfolder + @"\attachments\");
                        }
                        string attachmentPath = AttachmentPath(attachment.FileName);
                        attachment.SaveAsFile(attachmentPath);
                        FileInfo info = new FileInfo(attachmentPath);
                        bool attachmentisadded = true;
                        // The match ignores case, so "Report.PDF" unchecked in the grid also
                        // excludes "report.pdf".
                        for (int k = 0; k <= (attachmentNamenotTobeAdded.Length - 1); k++)
                        {
                            if (string.Compare(attachment.FileName, attachmentNamenotTobeAdded[k], true) == 0)
                            {
                                attachmentisadded = false;
                                break;
                            }
                        }
                        // 10485760 is 10 × 1024 × 1024. A checked file up to that size is added, a
                        // checked file above it becomes an error row, and an unchecked file is
                        // skipped without a row. Repeated Adds keep several values under one key,
                        // so mailAttachments and attachmentNames list the files in the same order.
                        if (attachmentisadded && (info.Length <= 10485760))
                        {
                            string base64String = _functions.convertattachmenttobase64(attachmentPath);
                            outputcandidate.Add("mailAttachments", base64String);
                            outputcandidate.Add("attachmentNames", attachment.FileName);
                            data.Add("mailAttachments", base64String);
                            data.Add("attachmentNames", attachment.FileName);
                        }
                        else if (attachmentisadded)
                        {
                            commonmodule.errfrm.dataGridView1.Rows.Add(new object[] { attachment.FileName, "Attachment size greater than 10 MB", "Add email" });
                        }
                        File.Delete(attachmentPath);
                        _functions.logthemessage("end:" + attachment.FileName);
                    }
                    candidateXml = "";
                    clientContactXml = "";
                    // Fixed request parameters shared by every post below, added identically to
                    // both collections.
                    outputcandidate.Add("duplicateCheck", "2");
                    outputcandidate.Add("ignoreMandatory", "true");
                    data.Add("duplicateCheck", "2");
                    data.Add("ignoreMandatory", "true");
                    // Credentials come from commonmodule and are filtered out of the logs by
                    // IsSecretKey.
                    outputcandidate.Add("AUTHTOKEN", commonmodule.gzohoticketid);
                    outputcandidate.Add("apikey", commonmodule.gzohoapikey);
                    data.Add("AUTHTOKEN", commonmodule.gzohoticketid);
                    data.Add("apikey", commonmodule.gzohoapikey);
                    data.Add("action", "addAsEmail");
                    outputcandidate.Add("action", "addAsEmail");
                    // One client serves every post in this click. The proxy is assigned before
                    // each post when commonmodule.proxypresent is set.
                    ExtendedWebClient client = new ExtendedWebClient(3000000);
                    data.Add("dynamicValue", "YOUR_DYNAMIC_VALUE");
                    data.Add("source", "Outlook");
                    outputcandidate.Add("dynamicValue", "YOUR_DYNAMIC_VALUE");
                    outputcandidate.Add("source", "Outlook");
                    // With "both" selected, the client-contact posts run first and the candidate
                    // posts follow. The two collections keep the xmlData values of the two steps
                    // apart.
                    if (this.radioboth.Checked || this.radioclient.Checked)
                    {
                        // Sent mail gives one client contact per recipient, and received mail
                        // gives one for the sender. Mail that is neither received nor addressed
                        // only shows a message.
                        if (string.IsNullOrEmpty(item.ReceivedByName) && !string.IsNullOrEmpty(item.To))
                        {
                            string[] recipientparts = recipLists.Split(new char[] { ',' });
                            for (int idx = 0; idx <= (recipientparts.Length - 1); idx++)
                            {
                                recipientparts[idx] = recipientparts[idx].Replace("'", "");
                                // Adding to a key that already exists appends the value in a
                                // NameValueCollection. Without this removal, the second
                                // recipient's post would carry both records under one xmlData key,
                                // joined by a comma.
                                if (idx > 0)
                                {
                                    data.Remove("xmlData");
                                }
                                try
                                {
                                    clientContactXml = "";
                                    clientContactXml = clientContactXml + "<ClientContacts>";
                                    clientContactXml = clientContactXml + "<row no=\"1\">";
                                    string[] emailsplitter = recipientparts[idx].Split(new char[] { '@' });
                                    if (!string.IsNullOrEmpty(emailsplitter[0]))
                                    {
                                        clientContactXml = clientContactXml + "<FL val=\"CONTACTFIRSTNAME\">" + SecurityElement.Escape(emailsplitter[0]) + "</FL>";
                                    }
                                    clientContactXml = clientContactXml + "<FL val=\"CONTACTEMAIL\">" + SecurityElement.Escape(recipientparts[idx]) + "</FL>";
                                    clientContactXml = clientContactXml + "</row>";
                                    clientContactXml = clientContactXml + "</ClientContacts>";
                                    data.Add("xmlData", clientContactXml);
                                    _functions.logthemessage("\n Before proxy connection 4");
                                    if (commonmodule.proxypresent)
                                    {
                                        client.Proxy = commonmodule.cproxy;
                                    }
                                    _functions.logthemessage("\n After proxy connection 4");
                                    // Logs outputcandidate's fields, which at this point hold the
                                    // same values as data except for xmlData.
                                    for (int n = 0; n <= (outputcandidate.Count - 1); n++)
                                    {
                                        if (outputcandidate.GetKey(n).Contains("mailAttachments") || outputcandidate.GetKey(n).Contains("content") || IsSecretKey(outputcandidate.GetKey(n)))
                                        {
                                        }
                                        else
                                        {
                                            _functions.logthemessage(outputcandidate.GetKey(n) + "=");
                                            _functions.logthemessage(outputcandidate.Get(n));
                                            _functions.logthemessage("********************************************************");
                                        }
                                    }
                                    _functions.logthemessage("\n Before API Add email client-contact:" + commonmodule.recruiturl + "private/xml/ClientContacts/uploadRecordFromOutlook");
                                    _functions.logthemessage("\n Before API Add email client-contact:");
                                    for (int n = 0; n <= (data.Count - 1); n++)
                                    {
                                        if (!data.GetKey(n).Contains("mailAttachments") && !data.GetKey(n).Contains("content") && !IsSecretKey(data.GetKey(n)))
                                        {
                                            _functions.logthemessage("\n" + data.GetKey(n) + "=");
                                            _functions.logthemessage(data.Get(n));
                                        }
                                    }
                                    // Each post runs synchronously. A network or parse failure is
                                    // caught per recipient, so the remaining recipients are still
                                    // posted.
                                    byte[] bytes = client.UploadValues(commonmodule.recruiturl + "private/xml/ClientContacts/uploadRecordFromOutlook", data);
                                    response = Encoding.UTF8.GetString(bytes);
                                    _functions.logthemessage("\n After API Add email response:" + response);
                                    document.LoadXml(response);
                                    // Each /response/error/message node in the reply becomes a
                                    // grid row labeled with the subject and module. A reply
                                    // without such nodes adds nothing.
                                    XmlNodeList errormessage = document.SelectNodes("/response/error/message");
                                    for (int j = 0; j <= (errormessage.Count - 1); j++)
                                    {
                                        commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                        commonmodule.errfrm.dataGridView1.Rows.Add(new object[] { item.Subject, errormessage.Item(j).InnerText, "Client contact" });
                                    }
                                }
                                catch (Exception ex)
                                {
                                    commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                    commonmodule.errfrm.dataGridView1.Rows.Add(new object[] { item.Subject, ex.Message, "Client contact" });
                                }
                            }
                        }
                        else if (!string.IsNullOrEmpty(item.ReceivedByName))
                        {
                            // Received mail: one record built from the parsed sender name and the
                            // sender's SMTP address.
                            clientContactXml = "";
                            clientContactXml = clientContactXml + "<ClientContacts>";
                            clientContactXml = clientContactXml + "<row no=\"1\">";
                            if (!string.IsNullOrEmpty(firstName))
                            {
                                clientContactXml = clientContactXml + "<FL val=\"CONTACTFIRSTNAME\">" + SecurityElement.Escape(firstName) + "</FL>";
                            }
                            if (!string.IsNullOrEmpty(lastName))
                            {
                                clientContactXml = clientContactXml + "<FL val=\"CONTACTLASTNAME\">" + SecurityElement.Escape(lastName) + "</FL>";
                            }
                            clientContactXml = clientContactXml + "<FL val=\"CONTACTEMAIL\">" + SecurityElement.Escape(senderemail) + "</FL>";
                            clientContactXml = clientContactXml + "</row>";
                            clientContactXml = clientContactXml + "</ClientContacts>";
                            try
                            {
                                // This branch runs once per click, so data holds no earlier
                                // xmlData value to remove first.
                                data.Add("xmlData", clientContactXml);
                                if (commonmodule.proxypresent)
                                {
                                    client.Proxy = commonmodule.cproxy;
                                }
                                for (int n = 0; n <= (data.Count - 1); n++)
                                {
                                    if (!data.GetKey(n).Contains("mailAttachments") && !data.GetKey(n).Contains("content") && !IsSecretKey(data.GetKey(n)))
                                    {
                                        _functions.logthemessage(data.GetKey(n) + "=");
                                        _functions.logthemessage(data.Get(n));
                                        _functions.logthemessage("********************************************************");
                                    }
                                }
                                _functions.logthemessage("\n Before API Add email received item client-contact:" + commonmodule.recruiturl + "private/xml/ClientContacts/uploadRecordFromOutlook");
                                _functions.logthemessage("\n Before API Add email received item client-contact:");
                                for (int n = 0; n <= (data.Count - 1); n++)
                                {
                                    if (!data.GetKey(n).Contains("mailAttachments") && !data.GetKey(n).Contains("content") && !IsSecretKey(data.GetKey(n)))
                                    {
                                        _functions.logthemessage("\n" + data.GetKey(n) + "=");
                                        _functions.logthemessage(data.Get(n));
                                    }
                                }
                                byte[] bytes = client.UploadValues(commonmodule.recruiturl + "private/xml/ClientContacts/uploadRecordFromOutlook", data);
                                response = Encoding.UTF8.GetString(bytes);
                                _functions.logthemessage("\n After API Add email received response:" + response);
                                document.LoadXml(response);
                                XmlNodeList errormessage = document.SelectNodes("/response/error/message");
                                for (int j = 0; j <= (errormessage.Count - 1); j++)
                                {
                                    commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                    commonmodule.errfrm.dataGridView1.Rows.Add(new object[] { item.Subject, errormessage.Item(j).InnerText, "Client contact" });
                                }
                            }
                            catch (Exception ex)
                            {
                                commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                commonmodule.errfrm.dataGridView1.Rows.Add(new object[] { item.Subject, ex.Message, "Client contact" });
                            }
                        }
                        else
                        {
                            // Neither received nor addressed: only a message is shown, and nothing
                            // is posted to client contacts.
                            _functions.Showmsgwindow(commonresource.addascandidate_contactwithnullemailid_labelcheckemailidisnull, 0);
                        }
                    }
                    if (this.radioboth.Checked || this.radiocandidate.Checked)
                    {
                        // Unlike the client-contact block, the else below also covers sent mail
                        // with an empty To. In that case the sender's own details are posted as
                        // the candidate.
                        if (string.IsNullOrEmpty(item.ReceivedByName) && !string.IsNullOrEmpty(item.To))
                        {
                            string[] recipientparts = recipLists.Split(new char[] { ',' });
                            for (int idx = 0; idx <= (recipientparts.Length - 1); idx++)
                            {
                                recipientparts[idx] = recipientparts[idx].Replace("'", "");
                                if (idx > 0)
                                {
                                    // Same reason as the removal in the client-contact loop:
                                    // without it, the record values would accumulate under one
                                    // key.
                                    outputcandidate.Remove("xmlData");
                                }
                                try
                                {
                                    candidateXml = "";
                                    candidateXml = candidateXml + "<Candidates>";
                                    candidateXml = candidateXml + "<row no=\"1\">";
                                    string[] emailsplitter = recipientparts[idx].Split(new char[] { '@' });
                                    if (!string.IsNullOrEmpty(emailsplitter[0]))
                                    {
                                        candidateXml = candidateXml + "<FL val=\"FIRSTNAME\">" + SecurityElement.Escape(emailsplitter[0]) + "</FL>";
                                    }
                                    candidateXml = candidateXml + "<FL val=\"PERSONALMAIL\">" + SecurityElement.Escape(recipientparts[idx]) + "</FL>";
                                    // Candidate records also carry a fixed SOURCE field, which
                                    // client-contact records do not.
                                    candidateXml = candidateXml + "<FL val=\"SOURCE\">Outlook</FL>";
                                    candidateXml = candidateXml + "</row>";
                                    candidateXml = candidateXml + "</Candidates>";
                                    outputcandidate.Add("xmlData", candidateXml);
                                    if (commonmodule.proxypresent)
                                    {
                                        client.Proxy = commonmodule.cproxy;
                                    }
                                    for (int n = 0; n <= (outputcandidate.Count - 1); n++)
                                    {
                                        if (!outputcandidate.GetKey(n).Contains("mailAttachments") && !outputcandidate.GetKey(n).Contains("content") && !IsSecretKey(outputcandidate.GetKey(n)))
                                        {
                                            _functions.logthemessage(outputcandidate.GetKey(n) + "=");
                                            _functions.logthemessage(outputcandidate.Get(n));
                                            _functions.logthemessage("********************************************************");
                                        }
                                    }
                                    _functions.logthemessage("\n Before API Add email sent item candidate:" + commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook");
                                    _functions.logthemessage("\n Before API Add email sent item candidate:");
                                    for (int n = 0; n <= (outputcandidate.Count - 1); n++)
                                    {
                                        if (!outputcandidate.GetKey(n).Contains("mailAttachments") && !outputcandidate.GetKey(n).Contains("content") && !IsSecretKey(outputcandidate.GetKey(n)))
                                        {
                                            _functions.logthemessage("\n********************************************************");
                                            _functions.logthemessage("\n" + outputcandidate.GetKey(n) + "=");
                                            _functions.logthemessage(outputcandidate.Get(n));
                                            _functions.logthemessage("\n********************************************************");
                                        }
                                    }
                                    // Candidates are posted to their own endpoint, with
                                    // outputcandidate as the form body.
                                    byte[] bytes = client.UploadValues(commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook", outputcandidate);
                                    response = Encoding.UTF8.GetString(bytes);
                                    _functions.logthemessage("\n After API Add email response sent item candidate:" + response);
                                    document.LoadXml(response);
                                    XmlNodeList errormessage = document.SelectNodes("/response/error/message");
                                    for (int j = 0; j <= (errormessage.Count - 1); j++)
                                    {
                                        commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                        commonmodule.errfrm.dataGridView1.Rows.Add(new object[] { item.Subject, errormessage.Item(j).InnerText, "Candidate" });
                                    }
                                }
                                catch (Exception ex)
                                {
                                    commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                    commonmodule.errfrm.dataGridView1.Rows.Add(new object[] { item.Subject, ex.Message, "Candidate" });
                                }
                            }
                        }
                        else
                        {
                            try
                            {
                                // One candidate record for the sender, using the first and last
                                // names parsed from the sender's display name.
                                candidateXml = "";
                                candidateXml = candidateXml + "<Candidates>";
                                candidateXml = candidateXml + "<row no=\"1\">";
                                if (!string.IsNullOrEmpty(firstName))
                                {
                                    candidateXml = candidateXml + "<FL val=\"FIRSTNAME\">" + SecurityElement.Escape(firstName) + "</FL>";
                                }
                                if (!string.IsNullOrEmpty(lastName))
                                {
                                    candidateXml = candidateXml + "<FL val=\"LASTNAME\">" + SecurityElement.Escape(lastName) + "</FL>";
                                }
                                candidateXml = candidateXml + "<FL val=\"PERSONALMAIL\">" + SecurityElement.Escape(senderemail) + "</FL>";
                                candidateXml = candidateXml + "<FL val=\"SOURCE\">Outlook</FL>";
                                candidateXml = candidateXml + "</row>";
                                candidateXml = candidateXml + "</Candidates>";
                                outputcandidate.Add("xmlData", candidateXml);
                                if (commonmodule.proxypresent)
                                {
                                    client.Proxy = commonmodule.cproxy;
                                }
                                for (int n = 0; n <= (outputcandidate.Count - 1); n++)
                                {
                                    if (!outputcandidate.GetKey(n).Contains("mailAttachments") && !outputcandidate.GetKey(n).Contains("content") && !IsSecretKey(outputcandidate.GetKey(n)))
                                    {
                                        _functions.logthemessage(outputcandidate.GetKey(n) + "=");
                                        _functions.logthemessage(outputcandidate.Get(n));
                                        _functions.logthemessage("********************************************************");
                                    }
                                }
                                _functions.logthemessage("\n Before API Add email sent item contact:" + commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook");
                                _functions.logthemessage("\n Before API Add email sent item contact:");
                                for (int n = 0; n <= (outputcandidate.Count - 1); n++)
                                {
                                    if (!outputcandidate.GetKey(n).Contains("mailAttachments") && !outputcandidate.GetKey(n).Contains("content") && !IsSecretKey(outputcandidate.GetKey(n)))
                                    {
                                        _functions.logthemessage("\n********************************************************");
                                        _functions.logthemessage("\n" + outputcandidate.GetKey(n) + "=");
                                        _functions.logthemessage(outputcandidate.Get(n));
                                        _functions.logthemessage("\n********************************************************");
                                    }
                                }
                                byte[] bytes = client.UploadValues(commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook", outputcandidate);
                                response = Encoding.UTF8.GetString(bytes);
                                _functions.logthemessage("\n After API Add email sent item contact response:" + response);
                                document.LoadXml(response);
                                XmlNodeList errormessage = document.SelectNodes("/response/error/message");
                                for (int j = 0; j <= (errormessage.Count - 1); j++)
                                {
                                    commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                    commonmodule.errfrm.dataGridView1.Rows.Add(new object[] { item.Subject, errormessage.Item(j).InnerText, "Candidate" });
                                }
                            }
                            catch (Exception ex)
                            {
                                commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                commonmodule.errfrm.dataGridView1.Rows.Add(new object[] { item.Subject, ex.Message, "Candidate" });
                            }
                        }
                        // Both collections are emptied here, at the end of the candidate block.
                        data.Clear();
                        outputcandidate.Clear();
                    }
                }
            }
            // commonmodule.errfrm is a separate form, so it can still be shown modally after this
            // one closes.
            this.buttonadd.Enabled = true;
            base.Close();
            if (commonmodule.errfrm.dataGridView1.Rows.Count > 0)
            {
                commonmodule.errfrm.ShowDialog();
            }
        }

        private void buttoncancel_Click(object sender, EventArgs e)
        {
            // Closes without posting anything; no attachment files exist on disk at this point.
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer pattern: components is disposed only on explicit disposal, not from a
            // finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fills the preview only when exactly one mail is selected. Any exception while reading
        /// the selection shows the resource message instead, leaving the form partly filled.
        /// </summary>
        private void frmaddemail_Load(object sender, EventArgs e)
        {
            try
            {
                Outlook.Application application = new Outlook.ApplicationClass();
                Outlook.MAPIFolder currentFolder = application.ActiveExplorer().CurrentFolder;
                if (application.ActiveExplorer().Selection.Count > 0)
                {
                    object selectedObject = application.ActiveExplorer().Selection[1];
                    if (selectedObject is Outlook.MailItem)
                    {
                        // With several items selected, the form stays empty, though the Add
                        // handler still uploads the first one.
                        if (application.ActiveExplorer().Selection.Count == 1)
                        {
                            Outlook.MailItem item = selectedObject as Outlook.MailItem;
                            SafeCurrentUserClass safeCurrentUserClass = new SafeCurrentUserClass();
                            safeCurrentUserClass.Address = application.ActiveExplorer().Session.CurrentUser.Address;
                            SafeMailItemClass safemailitem = new SafeMailItemClass();
                            safemailitem.Item = item;
                            Redemption.AddressEntry mailSender = safemailitem.Sender;
                            string senderemail = null;
                            string recipLists = null;
                            senderemail = mailSender.SMTPAddress;
                            SafeRecipients recipients = safemailitem.Recipients;
                            for (int r = 1; r <= recipients.Count; r++)
                            {
                                SafeRecipient recipient = recipients.Item(r);
                                if (r == recipients.Count)
                                {
                                    recipLists = recipLists + recipient.AddressEntry.SMTPAddress;
                                }
                                else
                                    recipLists = recipLists + recipient.AddressEntry.SMTPAddress + ",";
                            }
                            // The plain-text body is shown here. The Add handler tests this box
                            // for emptiness before sending the HTML body.
                            this.richTextBox1.Text = item.Body;
                            // Received mail shows "Sender:" and the display name. Both branches
                            // set the same text.
                            if (!string.IsNullOrEmpty(item.ReceivedByName))
                            {
                                if (mailSender.Name.Contains("@"))
                                {
                                    this.labeladdemailhead.Text = mailSender.Name;
                                    this.labeladdemailhead.Text = "Sender:" + mailSender.Name;
                                }
                                else
                                {
                                    this.labeladdemailhead.Text = mailSender.Name;
                                    this.labeladdemailhead.Text = "Sender:" + mailSender.Name;
                                }
                            }
                            // Sent mail shows "To:" and the To display text. Mail that is neither
                            // received nor addressed leaves the label empty.
                            if (string.IsNullOrEmpty(item.ReceivedByName) && !string.IsNullOrEmpty(item.To))
                            {
                                if (mailSender.Name.Contains("@"))
                                {
                                    this.labeladdemailhead.Text = recipLists;
                                    this.labeladdemailhead.Text = "To:" + item.To;
                                }
                                else
                                {
                                    this.labeladdemailhead.Text = recipLists;
                                    this.labeladdemailhead.Text = "To:" + item.To;
                                }
                            }
                            Outlook.Attachments attachments = item.Attachments;
                            // With no attachments, the grid and the size warning stay hidden. The
                            // loop below shows them once any row exists.
                            if (attachments.Count < 1)
                            {
                                this.labelattachmentheading.Visible = false;
                                this.dataGridView1.Visible = false;
                            }
                            for (int i = 1; i <= attachments.Count; i++)
                            {
                                Outlook.Attachment attachment = attachments[i];
                                if (!Directory.Exists(commonmodule.gzohouserfolder + @"\attachments\"))
                                {
                                    Directory.CreateDirectory(commonmodule.gzohouserfolder + @"\attachments\");
                                }
                                string attachmentPath = AttachmentPath(attachment.FileName);
                                attachment.SaveAsFile(attachmentPath);
                                FileInfo info = new FileInfo(attachmentPath);
                                // Row values follow the column order: checked box, file name, size
                                // text, for example true, "cv.pdf", "20480 Bytes". Every
                                // attachment starts checked.
                                this.dataGridView1.Rows.Add(new object[] { true, attachment.FileName, info.Length + " Bytes" });
                                File.Delete(info.FullName);
                                this.labelattachmentheading.Visible = true;
                                this.dataGridView1.Visible = true;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // The second argument is passed unchanged to Showmsgwindow.
                new functionsss().Showmsgwindow(commonresource.signin_addemailwithcontact, 1);
            }
        }

        /// <summary>
        /// Builds the designer layout: Candidates is the default module, the attachment grid and
        /// the size warning start hidden, and the three grid columns are check box, name and size.
        /// The English texts set here are replaced with resource strings when SetCultureInfo runs.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmaddemail));
            this.labeladdemailhead = new Label();
            this.richTextBox1 = new RichTextBox();
            this.dataGridView1 = new DataGridView();
            this.Attachmentsize = new DataGridViewCheckBoxColumn();
            this.AttachmentName = new DataGridViewTextBoxColumn();
            this.attachsize = new DataGridViewTextBoxColumn();
            this.labelattachmentheading = new Label();
            this.buttonadd = new Button();
            this.buttoncancel = new Button();
            this.linkhelp = new LinkLabel();
            this.panel1 = new Panel();
            this.radioboth = new RadioButton();
            this.radioclient = new RadioButton();
            this.radiocandidate = new RadioButton();
            this.labelchoosemodule = new Label();
            ((ISupportInitialize) this.dataGridView1).BeginInit();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.labeladdemailhead.BackColor = Color.Transparent;
            this.labeladdemailhead.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labeladdemailhead.Location = new Point(8, 5);
            this.labeladdemailhead.Name = "labeladdemailhead";
            this.labeladdemailhead.Size = new Size(500, 0x1d);
            this.labeladdemailhead.TabIndex = 0;
            this.richTextBox1.Location = new Point(5, 0xa6);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new Size(0x1f8, 0x85);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = "";
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.ColumnHeadersVisible = false;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.Attachmentsize, this.AttachmentName, this.attachsize });
            this.dataGridView1.GridColor = Color.White;
            this.dataGridView1.Location = new Point(8, 340);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.DefaultCellStyle.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dataGridView1.RowTemplate.DefaultCellStyle.ForeColor = SystemColors.ControlText;
            this.dataGridView1.RowTemplate.DefaultCellStyle.SelectionBackColor = SystemColors.Window;
            this.dataGridView1.RowTemplate.DefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            this.dataGridView1.Size = new Size(0x1f8, 0x4d);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.Visible = false;
            this.Attachmentsize.HeaderText = "Column1";
            this.Attachmentsize.Name = "Attachmentsize";
            this.Attachmentsize.Resizable = DataGridViewTriState.True;
            this.Attachmentsize.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Attachmentsize.Width = 50;
            this.AttachmentName.HeaderText = "Column1";
            this.AttachmentName.Name = "AttachmentName";
            this.AttachmentName.Width = 250;
            this.attachsize.HeaderText = "Column1";
            this.attachsize.Name = "attachsize";
            this.attachsize.Resizable = DataGridViewTriState.True;
            this.attachsize.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.attachsize.Width = 200;
            this.labelattachmentheading.BackColor = Color.Transparent;
            this.labelattachmentheading.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelattachmentheading.ForeColor = Color.Red;
            this.labelattachmentheading.Location = new Point(10, 0x13e);
            this.labelattachmentheading.Name = "labelattachmentheading";
            this.labelattachmentheading.Size = new Size(0x1f3, 0x15);
            this.labelattachmentheading.TabIndex = 3;
            this.labelattachmentheading.Text = "Attachment with size more than 10MB cannot be added";
            this.labelattachmentheading.Visible = false;
            this.buttonadd.Location = new Point(13, 0x1b7);
            this.buttonadd.Name = "buttonadd";
            this.buttonadd.Size = new Size(0x4d, 0x1b);
            this.buttonadd.TabIndex = 4;
            this.buttonadd.Text = "Add";
            this.buttonadd.UseVisualStyleBackColor = true;
            this.buttonadd.Click += new EventHandler(this.buttonadd_Click);
            this.buttoncancel.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.buttoncancel.Location = new Point(0x70, 0x1b7);
            this.buttoncancel.Name = "buttoncancel";
            this.buttoncancel.Size = new Size(0x4d, 0x1b);
            this.buttoncancel.TabIndex = 5;
            this.buttoncancel.Text = "Cancel";
            this.buttoncancel.UseVisualStyleBackColor = true;
            this.buttoncancel.Click += new EventHandler(this.buttoncancel_Click);
            this.linkhelp.AutoSize = true;
            this.linkhelp.BackColor = Color.Transparent;
            this.linkhelp.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.linkhelp.Location = new Point(0x1ce, 450);
            this.linkhelp.Name = "linkhelp";
            this.linkhelp.Size = new Size(0x1c, 14);
            this.linkhelp.TabIndex = 0x30;
            this.linkhelp.TabStop = true;
            this.linkhelp.Text = "Help";
            this.linkhelp.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkhelp_LinkClicked);
            this.panel1.BackColor = Color.Transparent;
            this.panel1.Controls.Add(this.radioboth);
            this.panel1.Controls.Add(this.radioclient);
            this.panel1.Controls.Add(this.radiocandidate);
            this.panel1.Location = new Point(7, 0x48);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x1f2, 0x4f);
            this.panel1.TabIndex = 0x31;
            this.radioboth.AutoSize = true;
            this.radioboth.Location = new Point(11, 0x36);
            this.radioboth.Name = "radioboth";
            this.radioboth.Size = new Size(0xaf, 0x11);
            this.radioboth.TabIndex = 2;
            this.radioboth.Text = "Candidates and  Client contacts";
            this.radioboth.UseVisualStyleBackColor = true;
            this.radioclient.AutoSize = true;
            this.radioclient.Location = new Point(11, 0x1f);
            this.radioclient.Name = "radioclient";
            this.radioclient.Size = new Size(0x5f, 0x11);
            this.radioclient.TabIndex = 1;
            this.radioclient.Text = "Client contacts";
            this.radioclient.UseVisualStyleBackColor = true;
            this.radiocandidate.AutoSize = true;
            this.radiocandidate.Checked = true;
            this.radiocandidate.Location = new Point(11, 6);
            this.radiocandidate.Name = "radiocandidate";
            this.radiocandidate.Size = new Size(0x4e, 0x11);
            this.radiocandidate.TabIndex = 0;
            this.radiocandidate.TabStop = true;
            this.radiocandidate.Text = "Candidates";
            this.radiocandidate.UseVisualStyleBackColor = true;
            this.labelchoosemodule.BackColor = Color.Transparent;
            this.labelchoosemodule.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelchoosemodule.Location = new Point(0x15, 0x2f);
            this.labelchoosemodule.Name = "labelchoosemodule";
            this.labelchoosemodule.Size = new Size(0x13d, 0x13);
            this.labelchoosemodule.TabIndex = 0x39;
            this.labelchoosemodule.Text = "Choose Module";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Resource_image.bigbg;
            this.BackgroundImageLayout = ImageLayout.None;
            base.ClientSize = new Size(0x202, 0x1e1);
            base.Controls.Add(this.labelchoosemodule);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.linkhelp);
            base.Controls.Add(this.buttoncancel);
            base.Controls.Add(this.buttonadd);
            base.Controls.Add(this.labelattachmentheading);
            base.Controls.Add(this.dataGridView1);
            base.Controls.Add(this.richTextBox1);
            base.Controls.Add(this.labeladdemailhead);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.Name = "frmaddemail";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Evdeza Recruit - Add Email";
            base.Load += new EventHandler(this.frmaddemail_Load);
            ((ISupportInitialize) this.dataGridView1).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void linkhelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the help page through the shell's default handler for the address.
            try { Process.Start("https://help.recruit.example/add-email-to-candidate-clientcontact.html"); }
            catch (System.ComponentModel.Win32Exception) { Process.Start("xdg-open", "https://help.recruit.example/add-email-to-candidate-clientcontact.html"); } // Mono on Linux can't shell-open a URL
        }

        /// <summary>
        /// Sets both thread cultures before reading any resource strings, so the texts that follow
        /// are looked up for the new culture. The warning text is formatted with 10, matching the
        /// 10485760-byte limit in buttonadd_Click.
        /// </summary>
        private void SetCultureInfo(string culture)
        {
            CultureInfo info = new CultureInfo(culture);
            Thread.CurrentThread.CurrentCulture = info;
            Thread.CurrentThread.CurrentUICulture = info;
            this.Text = string.Format(commonresource.addascandidate_formheading_labeladdasmail, commonresource.errorformmessage_labelmodule_labelmail);
            this.labelattachmentheading.Text = string.Format(commonresource.addemail_attachmentsize, 10);
            this.buttonadd.Text = commonresource.addascandidateaddbutton;
            this.buttoncancel.Text = commonresource.signin_labelcancel;
            this.linkhelp.Text = commonresource.commandbar_help;
            this.radiocandidate.Text = commonresource.errorformmessage_labelmodule_labelcandidate;
            this.radioclient.Text = commonresource.errorformmessage_labelmodule_labelclientcontact;
            this.labelchoosemodule.Text = commonresource.addemail_choosemodule;
            this.radioboth.Text = commonresource.addmail_bothmodule;
            // The test uses commonmodule.cultureinfo, not the culture argument. Any value other
            // than "en-US" switches the form and the listed controls to 8 pt Arial Narrow.
            if (commonmodule.cultureinfo != "en-US")
            {
                this.Font = new Font("Arial Narrow", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
                this.labelattachmentheading.Font = new Font("Arial Narrow", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
                this.buttonadd.Font = new Font("Arial Narrow", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
                this.buttoncancel.Font = new Font("Arial Narrow", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
                this.linkhelp.Font = new Font("Arial Narrow", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
                this.radiocandidate.Font = new Font("Arial Narrow", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
                this.radioclient.Font = new Font("Arial Narrow", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
                this.radioboth.Font = new Font("Arial Narrow", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
                this.labelchoosemodule.Font = new Font("Arial Narrow", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            }
        }
    }
}
