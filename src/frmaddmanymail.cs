/*
 * Sends the Outlook mails selected in the active explorer to a remote recruiting service. Each
 * mail is posted as form values to a Candidates endpoint, a ClientContacts endpoint, or both,
 * depending on which radio button is checked. For each selected MailItem, button1_Click gathers
 * the sender, recipients, subject, sent time, HTML body and base64 attachments into two
 * NameValueCollections, one per module. It then adds a small XML row describing the person, posts
 * it with a web client, and scans the response XML for error messages and record ids. Failures are
 * collected as rows in the shared commonmodule.errfrm grid, which is shown once the form has
 * closed. frmaddmanymail_Load preselects Candidates, and SetCultureInfo relabels the controls from
 * commonresource strings.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;
using System.Security;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Melvatix
{
    public partial class frmaddmanymail : Form
    {
        public frmaddmanymail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles the whole selection in one pass on the UI thread, calling Application.DoEvents
        /// so the progress label and bar can repaint between steps. Each request has its own
        /// try/catch that writes a grid row and moves on, so one failing recipient or mail does not
        /// stop the rest. Anything thrown outside those inner blocks ends the whole run through the
        /// outer catch. Examples are reading the COM selection, splitting the sender name, or
        /// saving attachments.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // The button stays disabled while DoEvents pumps messages, so a second click
                // cannot start another pass over the same selection. It is re-enabled at the end
                // and in the outer catch.
                button1.Enabled = false;
                // Everything below reads from ActiveExplorer(), so an Outlook explorer window must
                // be open. If ActiveExplorer() returns null, the first member access throws and
                // the outer catch reports it.
                Outlook.Application activeoutlookapp = new Outlook.Application();
                Outlook.MAPIFolder selected_folder = activeoutlookapp.ActiveExplorer().CurrentFolder;
                XmlDocument xmlmsg = new XmlDocument();
                functionsss funcobj = new functionsss();
                string[] splitedtoEMail = new string[20];
                string xmlstringdata = null, xmlstringdata1 = null;                

                // A new error form is made for every click, so rows from an earlier run never show
                // up again. All mails in this run add their failures to this one grid, and the end
                // of the method checks it to decide whether to show it.
                commonmodule.errfrm = new Errform();
                commonmodule.errfrm.dataGridView1.Rows.Clear();

                // outputcandidate and outputclient are filled with the same mail fields in
                // parallel. Each is posted only to its own module's endpoint and is cleared at the
                // end of every mail.
                NameValueCollection outputcandidate = new NameValueCollection();
                NameValueCollection outputcandidateattach = new NameValueCollection();
                NameValueCollection outputclient = new NameValueCollection();

                if (activeoutlookapp.ActiveExplorer().Selection.Count > 0)
                {
                    // Outlook collections are 1-based, so i runs from 1 up to and including Count.
                    // Count is read again on each pass through the live Selection object.
                    for (int i = 1; i <= activeoutlookapp.ActiveExplorer().Selection.Count; i++)
                    {
                        // The selection may hold items other than mail. Only MailItem is processed
                        // below; any other item just has its (empty) collections cleared.
                        object selected_olstuff = activeoutlookapp.ActiveExplorer().Selection.Item(i);
                        labelprogressdisplay.Visible = true;
                        progressBar1.Visible = true;
                        Application.DoEvents();

                        // The caption shows the position in the selection, for example "<caption>
                        // 3   /  10" for the third of ten items.
                        labelprogressdisplay.Text = commonresource.addascandidate_ok_captionadding + "   " + i + "   /  " + activeoutlookapp.ActiveExplorer().Selection.Count;
                        Application.DoEvents();

                        // The bar moves through fixed milestones for each mail (30, 40, 50, 70,
                        // 80, 90, 100). It does not reflect how far through the selection the run
                        // is, and it starts again for every mail.
                        progressBar1.Value = 30;
                        
                        // Both are reset for each mail, because the recipient list below is built
                        // by appending to email_to_address.
                        string email_from_address = null, email_to_address = null;

                        if (selected_olstuff is Outlook.MailItem)
                        {
                            Outlook.MailItem selected_mailitem = selected_olstuff as Outlook.MailItem;
                            Outlook.Attachments mail_attachments = selected_mailitem.Attachments;
                            string recordid = null;
                            // The Redemption Safe* wrappers are used here to read SMTP addresses.
                            // The current user's SMTP address becomes inboxName, and the sender
                            // entry supplies both the from address and the display name that is
                            // split into first and last names further down.
                            Redemption.SafeCurrentUser currentu = new Redemption.SafeCurrentUser();
                            currentu.Address = activeoutlookapp.ActiveExplorer().Session.CurrentUser.Address;
                            string _inboxName = currentu.SMTPAddress;
                            Redemption.SafeMailItem safemailitem = new Redemption.SafeMailItem();
                            safemailitem.Item = selected_mailitem;
                            Redemption.AddressEntry senderEntry = safemailitem.Sender;
                            email_from_address = senderEntry.SMTPAddress;
                            Redemption.SafeRecipients _sendto = safemailitem.Recipients;
                            // Builds a comma-separated list of the SMTP addresses in the
                            // Recipients collection, with no trailing comma. Three recipients a@x,
                            // b@y and c@z give "a@x,b@y,c@z". With a single recipient, null +=
                            // "a@x" gives just "a@x".
                            for (int sendtoint = 1; sendtoint <= _sendto.Count; sendtoint++)
                            {
                                Redemption.SafeRecipient _sendtos = _sendto.Item(sendtoint);
                                if (sendtoint == _sendto.Count)
                                {
                                    email_to_address += _sendtos.AddressEntry.SMTPAddress;
                                }
                                else
                                    email_to_address = email_to_address + _sendtos.AddressEntry.SMTPAddress + ",";
                            }
                            progressBar1.Value = 40;
                            // Every field from here on is added only when its value is non-empty.
                            // A request can therefore reach the server without inboxName, subject,
                            // sentFrom, sentTo, sentBy or content.
                            if (!string.IsNullOrEmpty(_inboxName))
                            {
                                outputcandidate.Add("inboxName", _inboxName);
                                outputclient.Add("inboxName", _inboxName); 
                            }
                            // A non-empty ReceivedByName marks the mail as received; an empty one
                            // is treated as sent. The same test later decides whether records are
                            // made for each recipient (sent mail) or for the sender (received
                            // mail).
                            if (!string.IsNullOrEmpty(selected_mailitem.ReceivedByName))
                            {
                                outputcandidate.Add("folderName", "Received");
                                outputclient.Add("folderName", "Received");
                            }
                            else
                            {
                                outputcandidate.Add("folderName", "Sent");
                                outputclient.Add("folderName", "Sent"); 
                            }
                            if (!string.IsNullOrEmpty(selected_mailitem.Subject))
                            {
                                outputcandidate.Add("subject", selected_mailitem.Subject);
                                outputclient.Add("subject", selected_mailitem.Subject);
                            }
                            if (!string.IsNullOrEmpty(email_from_address))
                            {
                                outputcandidate.Add("sentFrom", email_from_address);
                                outputclient.Add("sentFrom", email_from_address);
                            }
                            // The test looks at the item's To text, but the value sent is the SMTP
                            // list built above from the Recipients collection.
                            if (!string.IsNullOrEmpty(selected_mailitem.To))
                            {
                                outputcandidate.Add("sentTo", email_to_address);
                                outputclient.Add("sentTo", email_to_address);
                            }

                            if (!string.IsNullOrEmpty(senderEntry.Name))
                            {
                                outputcandidate.Add("sentBy", senderEntry.Name);
                                outputclient.Add("sentBy", senderEntry.Name);
                            }
                            // SentOn is a DateTime, and its ToString() is never empty, so this
                            // branch always runs. Any dot in the converted timestamp text is
                            // removed; for example "12.5" would become "125".
                            if (!string.IsNullOrEmpty(selected_mailitem.SentOn.ToString()))
                            {
                                outputcandidate.Add("sentOn", funcobj.ConvertToTimestamp(selected_mailitem.SentOn).ToString().Replace(".", ""));
                                outputclient.Add("sentOn", funcobj.ConvertToTimestamp(selected_mailitem.SentOn).ToString().Replace(".", ""));
                            }
                            // The plain-text Body decides whether content is sent, but the value
                            // sent is HTMLBody.
                            if (!string.IsNullOrEmpty(selected_mailitem.Body))
                            {
                                outputcandidate.Add("content", selected_mailitem.HTMLBody);
                                outputclient.Add("content", selected_mailitem.HTMLBody);
                            }
                            progressBar1.Value = 50;
                            // Splits the sender's display name into first and last name. With a
                            // comma, "Doe, Jane Ann" gives lastname "Doe" and firstname " Jane
                            // Ann"; the leading space is kept because this branch does not trim.
                            // Tokens after the first that contain a comma are dropped. Without a
                            // comma, "Jane Ann Doe" gives firstname "Jane Ann" (trimmed) and
                            // lastname "Doe". A single word such as "Jane" becomes only the
                            // lastname. A name containing "@" leaves both null, so the XML row
                            // then carries only the email address.
                            string firstname = null, lastname = null; 
                            if (!(senderEntry.Name.Contains("@")))
                            {
                                string[] nameparts = null;
                                int part = 0;
                                char[] spaceSeparator = new char[] { ' ' };                               
                                nameparts = senderEntry.Name.Split(spaceSeparator);
                                part = 0;
                                while (part <= nameparts.Length - 1)
                                {
                                    if (senderEntry.Name.Contains(","))
                                    {
                                        if (nameparts[part].Contains(",") && part == 0)
                                        {
                                            lastname = nameparts[part];
                                            lastname = lastname.Replace(",", "");
                                        }
                                        else if (!(nameparts[part].Contains(",")) || part == 0)
                                        {
                                            firstname = firstname + " " + nameparts[part];
                                        }
                                    }
                                    else if (!(senderEntry.Name.Contains(",")))
                                    {
                                        if (part != nameparts.Length - 1)
                                        {
                                            firstname = (firstname + " " + nameparts[part]).Trim();
                                        }
                                        else if (part == nameparts.Length - 1)
                                        {
                                            lastname +=nameparts[part];
                                        }

                                    }
                                    part += 1;
                                }
                            }
                            // Each attachment is written to the attachments folder under
                            // gzohouserfolder, measured, and deleted again whether or not it was
                            // accepted. Files up to 10485760 bytes (10 × 1024 × 1024) are
                            // base64-encoded and added under the repeated keys mailAttachments and
                            // attachmentNames, so the collection holds several values per key.
                            // Larger files only produce an error row.
                            for (int h = 1; h <= mail_attachments.Count; h++)
                            {
                                Outlook.Attachment _attch = mail_attachments.Item(h);
                                if (!(Directory.Exists(commonmodule.gzohouserfolder + "\\attachments\\")))
                                    Directory.CreateDirectory(commonmodule.gzohouserfolder + "\\attachments\\");

                                // Path.GetFileName removes any directory part from the
                                // attachment's file name, so the file is written directly into the
                                // attachments folder. Each file is deleted before the next one is
                                // saved, so two attachments with the same name do not clash.
                                string _attch_path = commonmodule.gzohouserfolder + "\\attachments\\" + Path.GetFileName(_attch.FileName);
                                _attch.SaveAsFile(_attch_path);
                                FileInfo _fl_atch = new FileInfo(_attch_path);
                                if (!(_fl_atch.Length > 10485760))
                                {
                                    string attachment_nodetext = funcobj.convertattachmenttobase64(_attch_path);
                                    outputcandidate.Add("mailAttachments", attachment_nodetext);
                                    outputcandidate.Add("attachmentNames", _attch.FileName);
                                    outputclient.Add("mailAttachments", attachment_nodetext);
                                    outputclient.Add("attachmentNames", _attch.FileName);
                                   
                                }
                                else
                                {
                                    commonmodule.errfrm.dataGridView1.Rows.Add(_attch.FileName, "Attachment size greater than 10 MB", "Add email");
                                }
                                File.Delete(_attch_path);
                            }
                            progressBar1.Value = 60;
                            progressBar1.Value = 70;
                            xmlstringdata1 = "";
                            xmlstringdata = "";
                            // These request settings and the credentials that follow are added
                            // only after all mail fields. Every request made for this mail carries
                            // them, whichever module it goes to.
                            outputcandidate.Add("duplicateCheck", "2");
                            outputcandidate.Add("ignoreMandatory", "true");
                            outputclient.Add("duplicateCheck", "2");
                            outputclient.Add("ignoreMandatory", "true");

                            // The AUTHTOKEN and apikey values come from commonmodule. The logging
                            // loops below skip exactly these two keys, along with any key
                            // containing "content" or "mailAttachments".
                            outputcandidate.Add("AUTHTOKEN", commonmodule.gzohoticketid);
                            outputcandidate.Add("apikey", commonmodule.gzohoapikey);
                            outputclient.Add("AUTHTOKEN", commonmodule.gzohoticketid);
                            outputclient.Add("apikey", commonmodule.gzohoapikey);
                            outputclient.Add("action", "addAsEmail");
                            outputcandidate.Add("action", "addAsEmail");

                            // A single client instance is shared by every request made for this
                            // mail, in both module branches.
                            ExtendedWebClient wc = new ExtendedWebClient(3000000);

                            outputclient.Add("dynamicValue", "YOUR_DYNAMIC_VALUE");
                            // The source field is set the same way in both collections.
                            outputclient.Add("source", "Outlook");

                            outputcandidate.Add("dynamicValue", "YOUR_DYNAMIC_VALUE");
                            outputcandidate.Add("source", "Outlook");

                            progressBar1.Value = 80;
                            // The client-contact step runs when "Client contacts" or "both" is
                            // chosen. It is independent of the candidate step below, so with
                            // "both" each mail produces client requests first and candidate
                            // requests after them.
                            if (radioboth.Checked || radioclient.Checked)
                            {
                                if (string.IsNullOrEmpty(selected_mailitem.ReceivedByName) && !string.IsNullOrEmpty(selected_mailitem.To))
                                {
                                    string[] recipientparts = null;
                                    int idx = 0;
                                    char[] commaSeparator = new char[] { ',' };                                    
                                    recipientparts = email_to_address.Split(commaSeparator);
                                    idx = 0;
                                    while (idx <= recipientparts.Length - 1)
                                    {
                                        // Single quotes are stripped from the address before it is
                                        // used as both the first name and the email.
                                        recipientparts[idx] = recipientparts[idx].Replace("'", "");
                                       
                                        // Removing the previous xmlData before adding the new one
                                        // makes sure only the current recipient's row is posted.
                                        // Without the Remove, Add would keep a second value under
                                        // the same key. On the first pass there is no xmlData yet,
                                        // so nothing needs removing.
                                        if (idx > 0)
                                        {
                                            outputclient.Remove("xmlData");
                                        }
                                        try
                                        {
                                            xmlstringdata1 = "";
                                            xmlstringdata1 += "<ClientContacts>";
                                            xmlstringdata1 += "<row no=\"1\">";
                                                // The part before "@" is used as the first name. An
                                                // address without "@" uses the whole string, and an
                                                // empty part means the row holds only the email.
                                                string[] emailsplitter = recipientparts[idx].Split('@');
                                              if( !string.IsNullOrEmpty(emailsplitter[0]))
                                              {
                                                  // SecurityElement.Escape replaces the XML special
                                                  // characters (<, >, &, " and ') so the name cannot
                                                  // break the hand-built XML.
                                                  xmlstringdata1 = xmlstringdata1 + "<FL val=\"CONTACTFIRSTNAME\">" + SecurityElement.Escape(emailsplitter[0]) + "</FL>";

                                              }
                                            xmlstringdata1 = xmlstringdata1 + "<FL val=\"CONTACTEMAIL\">" + SecurityElement.Escape(recipientparts[idx]) + "</FL>";
                                            xmlstringdata1 += "</row>";
                                            xmlstringdata1 += "</ClientContacts>";
                                            outputclient.Add("xmlData", xmlstringdata1);

                                            // The proxy setting is read again from commonmodule
                                            // before each request, so the shared client always
                                            // uses the current proxy settings.
                                            if (commonmodule.proxypresent)
                                            {
                                                wc.Proxy = commonmodule.cproxy;
                                            }
                                            funcobj.logthemessage("\n Before API Add many-email Received Name client-contact:" + commonmodule.recruiturl + "private/xml/ClientContacts/uploadRecordFromOutlook");
                                            funcobj.logthemessage("\n Before API Add many-email Received Name client-contact:");
                                            int k1 = 0;
                                            // Logs each field as "key=" followed by its value.
                                            // Attachment data, the HTML body and both credentials
                                            // are left out of the log.
                                            while (k1 <= outputclient.Count - 1)
                                            {
                                                if ((outputclient.GetKey(k1).Contains("mailAttachments")) || (outputclient.GetKey(k1).Contains("content")) || (outputclient.GetKey(k1) == "AUTHTOKEN") || (outputclient.GetKey(k1) == "apikey"))
                                                {

                                                }
                                                else
                                                {
                                                    funcobj.logthemessage("\n" + outputclient.GetKey(k1) + "=");
                                                    funcobj.logthemessage(outputclient.Get(k1));
                                                }
                                                k1++;
                                            }
                                            // UploadValues sends the collection as a form-encoded
                                            // POST to the module's upload path under recruiturl.
                                            // The reply bytes are decoded as UTF-8 and parsed as
                                            // XML.
                                            byte[] responseArray = wc.UploadValues(commonmodule.recruiturl + "private/xml/ClientContacts/uploadRecordFromOutlook", outputclient);
                                            xmlstringdata = Encoding.UTF8.GetString(responseArray);

                                            funcobj.logthemessage("\n After API Add many-email Received Name client-contact:" + xmlstringdata);
                                            // A reply that is not well-formed XML makes LoadXml
                                            // throw. The catch below then records the exception
                                            // message against the mail subject, and the loop moves
                                            // on to the next recipient.
                                            xmlmsg.LoadXml(xmlstringdata);
                                            XmlNodeList xnlMessage, xnlRecordid, xnlError;
                                            xnlMessage = xmlmsg.SelectNodes("/response/result/message");
                                            xnlRecordid = xmlmsg.SelectNodes("/response/result/recorddetail/FL[@val='Id']");
                                            xnlError = xmlmsg.SelectNodes("/response/error/message");
                                            // Adds one grid row for each /response/error/message
                                            // node. In this recipient branch the row shows a fixed
                                            // hint instead of the server's text, while the sender
                                            // branch below shows the server's message.
                                            for (int j = 0; j <= xnlError.Count - 1; j++)
                                            {
                                                commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                                commonmodule.errfrm.dataGridView1.Rows.Add(selected_mailitem.Subject, "Check email ID is valid", "Client contact");
                                            }
                                            // When several Id nodes come back, the last one is the
                                            // value recordid keeps.
                                            for (int j = 0; j <= xnlRecordid.Count - 1; j++)
                                            {
                                                recordid = xnlRecordid.Item(j).InnerText;
                                            }
                                            progressBar1.Value = 100;
                                        }
                                        catch (Exception ex)
                                        {
                                            commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                            commonmodule.errfrm.dataGridView1.Rows.Add(selected_mailitem.Subject, ex.Message, "Client contact");
                                        }
                                        idx++;
                                    }

                                }
                                else
                                {
                                    // A received mail, or a sent mail with an empty To, produces a
                                    // single contact built from the sender. It uses the first and
                                    // last name split from the display name and the sender's SMTP
                                    // address.
                                    try
                                    {
                                        xmlstringdata1 = "";
                                        xmlstringdata1 += "<ClientContacts>";
                                        xmlstringdata1 += "<row no=\"1\">";
                                        // The name fields are optional. When the name split
                                        // produced nothing, the row holds only CONTACTEMAIL.
                                        if (!string.IsNullOrEmpty(firstname))
                                        {
                                            xmlstringdata1 = xmlstringdata1 + "<FL val=\"CONTACTFIRSTNAME\">" + SecurityElement.Escape(firstname) + "</FL>";

                                        }
                                        if (!string.IsNullOrEmpty(lastname))
                                        {
                                            xmlstringdata1 = xmlstringdata1 + "<FL val=\"CONTACTLASTNAME\">" + SecurityElement.Escape(lastname) + "</FL>";

                                        } 
                                        xmlstringdata1 = xmlstringdata1 + "<FL val=\"CONTACTEMAIL\">" + SecurityElement.Escape(email_from_address) + "</FL>";
                                        xmlstringdata1 += "</row>";
                                        xmlstringdata1 += "</ClientContacts>";
                                        outputclient.Add("xmlData", xmlstringdata1);

                                        if (commonmodule.proxypresent)
                                        {
                                            wc.Proxy = commonmodule.cproxy;
                                        }
                                        funcobj.logthemessage("\n Before API Add many-email contacts client-contact:" + commonmodule.recruiturl + "private/xml/ClientContacts/uploadRecordFromOutlook");
                                        funcobj.logthemessage("\n Before API Add many-email contacts client-contact:");
                                        int k1 = 0;
                                        while (k1 <= outputclient.Count - 1)
                                        {
                                            if ((outputclient.GetKey(k1).Contains("mailAttachments")) || (outputclient.GetKey(k1).Contains("content")) || (outputclient.GetKey(k1) == "AUTHTOKEN") || (outputclient.GetKey(k1) == "apikey"))
                                            {

                                            }
                                            else
                                            {
                                                funcobj.logthemessage("\n" + outputclient.GetKey(k1) + "=");
                                                funcobj.logthemessage(outputclient.Get(k1));
                                            }
                                            k1++;
                                        }
                                        // This posts to the same client-contact endpoint as the
                                        // recipient branch. The collection is identical apart from
                                        // the xmlData row.
                                        byte[] responseArray = wc.UploadValues(commonmodule.recruiturl + "private/xml/ClientContacts/uploadRecordFromOutlook", outputclient);
                                        xmlstringdata = Encoding.UTF8.GetString(responseArray);

                                        funcobj.logthemessage("\n after API Add many-email contacts client-contact:" + xmlstringdata);
                                        xmlmsg.LoadXml(xmlstringdata);
                                        XmlNodeList xnlMessage, xnlRecordid, xnlError;
                                        xnlMessage = xmlmsg.SelectNodes("/response/result/message");
                                        xnlRecordid = xmlmsg.SelectNodes("/response/result/recorddetail/FL[@val='Id']");
                                        xnlError = xmlmsg.SelectNodes("/response/error/message");
                                        progressBar1.Value = 90;

                                        // Unlike the recipient branch, the server's own error
                                        // message text goes into the grid here.
                                        for (int j = 0; j <= xnlError.Count - 1; j++)
                                        {
                                            commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                            commonmodule.errfrm.dataGridView1.Rows.Add(selected_mailitem.Subject, xnlError.Item(j).InnerText, "Client contact");
                                        }

                                        for (int j = 0; j <= xnlRecordid.Count - 1; j++)
                                        {
                                            recordid = xnlRecordid.Item(j).InnerText;
                                        }
                                        progressBar1.Value = 100;
                                    }
                                    catch (Exception ex)
                                    {
                                        commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                        commonmodule.errfrm.dataGridView1.Rows.Add(selected_mailitem.Subject, ex.Message, "Client contact");
                                    }
                                }
                            }
                            // The candidate step runs when "Candidates" or "both" is chosen. It
                            // posts outputcandidate, which holds the same mail fields as
                            // outputclient but has its own xmlData.
                            if (radioboth.Checked || radiocandidate.Checked)
                            {
                                // Sent mail with recipients produces one candidate per address, in
                                // the same way as the client-contact recipient loop. Received mail
                                // produces one candidate from the sender.
                                if (string.IsNullOrEmpty(selected_mailitem.ReceivedByName) && !string.IsNullOrEmpty(selected_mailitem.To))
                                {
                                    string[] recipientparts = null;
                                    int idx = 0;
                                    char[] commaSeparator = new char[] { ',' };
                                    recipientparts = email_to_address.Split(commaSeparator);
                                    idx = 0;
                                    while (idx <= recipientparts.Length - 1)
                                    {
                                        recipientparts[idx] =  recipientparts[idx].Replace("'", "");

                                        // As in the client loop, the previous recipient's xmlData
                                        // is removed so each request carries exactly one candidate
                                        // row.
                                        if (idx > 0)
                                        {
                                            outputcandidate.Remove("xmlData");
                                        }
                                        try
                                        {
                                            // The bar goes back to 80 because a client-contact
                                            // step that ran just before may have left it at 100.
                                            progressBar1.Value = 80;
                                            xmlstringdata = "";
                                            xmlstringdata += "<Candidates>";
                                            xmlstringdata += "<row no=\"1\">";
                                            string[] emailsplitter = recipientparts[idx].Split('@');
                                            if (!string.IsNullOrEmpty(emailsplitter[0]))
                                            {
                                                xmlstringdata = xmlstringdata + "<FL val=\"FIRSTNAME\">" + SecurityElement.Escape(emailsplitter[0]) + "</FL>";

                                            }
                                            xmlstringdata = xmlstringdata + "<FL val=\"PERSONALMAIL\">" + SecurityElement.Escape(recipientparts[idx]) + "</FL>";
                                            // Candidate rows also carry a SOURCE field inside the
                                            // XML, in addition to the source form field added
                                            // earlier.
                                            xmlstringdata += "<FL val=\"SOURCE\">Outlook</FL>";
                                            xmlstringdata += "</row>";
                                            xmlstringdata += "</Candidates>";
                                            outputcandidate.Add("xmlData", xmlstringdata);

                                            if (commonmodule.proxypresent)
                                            {
                                                wc.Proxy = commonmodule.cproxy;
                                            }

                                            funcobj.logthemessage("\n Before API Add many-email Received Name candidates:" + commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook" );
                                            funcobj.logthemessage("\n Before API Add many-email Received Name candidates:" );
                                            int k1 = 0;
                                            // The candidate log frames each logged field with
                                            // lines of asterisks. Otherwise it skips the same keys
                                            // as the client log.
                                            while (k1 <= outputcandidate.Count - 1)
                                            {
                                                if ((outputcandidate.GetKey(k1).Contains("mailAttachments")) || (outputcandidate.GetKey(k1).Contains("content")) || (outputcandidate.GetKey(k1) == "AUTHTOKEN") || (outputcandidate.GetKey(k1) == "apikey"))
                                                {

                                                }
                                                else
                                                {
                                                    funcobj.logthemessage("\n********************************************************");
                                                    funcobj.logthemessage("\n" + outputcandidate.GetKey(k1) + "=");
                                                    funcobj.logthemessage(outputcandidate.Get(k1));
                                                    funcobj.logthemessage("\n********************************************************");
                                                }
                                                k1++;
                                            }
                                            //import candidates
                                            byte[] responseArray = wc.UploadValues(commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook", outputcandidate);
                                            xmlstringdata = Encoding.UTF8.GetString(responseArray);

                                            funcobj.logthemessage("\n After API Add many-email Received Name candidates Response:" + xmlstringdata);
                                            xmlmsg.LoadXml(xmlstringdata);
                                            XmlNodeList xnlMessage, xnlRecordid, xnlError;
                                            xnlMessage = xmlmsg.SelectNodes("/response/result/message");
                                            xnlRecordid = xmlmsg.SelectNodes("/response/result/recorddetail/FL[@val='Id']");
                                            xnlError = xmlmsg.SelectNodes("/response/error/message");

                                            progressBar1.Value = 90;

                                            // Each error node adds a row containing the server's
                                            // message and labelled "Candidate", so failures can be
                                            // told apart from client-contact ones in the grid.
                                            for (int j = 0; j <= xnlError.Count - 1; j++)
                                            {
                                                commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                                commonmodule.errfrm.dataGridView1.Rows.Add(selected_mailitem.Subject, xnlError.Item(j).InnerText, "Candidate");
                                            }
                                            for (int j = 0; j <= xnlRecordid.Count - 1; j++)
                                            {
                                                recordid = xnlRecordid.Item(j).InnerText;
                                            }

                                            progressBar1.Value = 100;
                                        }
                                        catch (Exception ex)
                                        {
                                            commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                            commonmodule.errfrm.dataGridView1.Rows.Add(selected_mailitem.Subject, ex.Message, "Candidate");
                                        }
                                        idx++;
                                    }

                                }
                                else
                                {
                                    try
                                    {
                                        // Same reset as in the recipient loop, for a single
                                        // candidate made from the sender.
                                        progressBar1.Value = 80;
                                        xmlstringdata = "";
                                        xmlstringdata += "<Candidates>";
                                        xmlstringdata += "<row no=\"1\">";
                                        // A missing first or last name just leaves that field out
                                        // of the row. PERSONALMAIL is always written from the
                                        // sender's SMTP address.
                                        if (!string.IsNullOrEmpty(firstname))
                                        {
                                            xmlstringdata = xmlstringdata + "<FL val=\"FIRSTNAME\">" + SecurityElement.Escape(firstname) + "</FL>";

                                        }
                                        if (!string.IsNullOrEmpty(lastname))
                                        {
                                            xmlstringdata = xmlstringdata + "<FL val=\"LASTNAME\">" + SecurityElement.Escape(lastname) + "</FL>";

                                        } 
                                        xmlstringdata = xmlstringdata + "<FL val=\"PERSONALMAIL\">" + SecurityElement.Escape(email_from_address) + "</FL>";
                                        xmlstringdata += "<FL val=\"SOURCE\">Outlook</FL>";
                                        xmlstringdata += "</row>";
                                        xmlstringdata += "</Candidates>";
                                        outputcandidate.Add("xmlData", xmlstringdata);

                                        if (commonmodule.proxypresent)
                                        {
                                            wc.Proxy = commonmodule.cproxy;
                                        }

                                        funcobj.logthemessage("\n Before API Add many-email contact candidates:");
                                        int k1 = 0;
                                        while (k1 <= outputcandidate.Count - 1)
                                        {
                                            if ((outputcandidate.GetKey(k1).Contains("mailAttachments")) || (outputcandidate.GetKey(k1).Contains("content")) || (outputcandidate.GetKey(k1) == "AUTHTOKEN") || (outputcandidate.GetKey(k1) == "apikey"))
                                            {

                                            }
                                            else
                                            {
                                                funcobj.logthemessage("\n********************************************************");
                                                funcobj.logthemessage("\n" + outputcandidate.GetKey(k1) + "=");
                                                funcobj.logthemessage(outputcandidate.Get(k1));
                                                funcobj.logthemessage("\n********************************************************");
                                            }
                                            k1++;
                                        }
                                        //import candidates
                                        funcobj.logthemessage("\n Before API Add many-email contact candidates:" + commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook");
                                        // The request goes to the Candidates upload path. The URL
                                        // is logged just before this line, after the field dump.
                                        byte[] responseArray = wc.UploadValues(commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook", outputcandidate);
                                        xmlstringdata = Encoding.UTF8.GetString(responseArray);

                                        funcobj.logthemessage("\n After API Add many-email contact candidates Response:" + xmlstringdata);
                                        xmlmsg.LoadXml(xmlstringdata);
                                        progressBar1.Value = 90;
                                        XmlNodeList xnlMessage, xnlRecordid, xnlError;
                                        xnlMessage = xmlmsg.SelectNodes("/response/result/message");
                                        xnlRecordid = xmlmsg.SelectNodes("/response/result/recorddetail/FL[@val='Id']");
                                        xnlError = xmlmsg.SelectNodes("/response/error/message");
                                        // Each error node adds one "Candidate" row containing the
                                        // server's text. A reply with no error nodes adds nothing.
                                        for (int j = 0; j <= xnlError.Count - 1; j++)
                                        {
                                            commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                            commonmodule.errfrm.dataGridView1.Rows.Add(selected_mailitem.Subject, xnlError.Item(j).InnerText, "Candidate");
                                        }
                                        for (int j = 0; j <= xnlRecordid.Count - 1; j++)
                                        {
                                            recordid = xnlRecordid.Item(j).InnerText;
                                        }
                                        progressBar1.Value = 100;
                                    }
                                    catch (Exception ex)
                                    {
                                        commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                        commonmodule.errfrm.dataGridView1.Rows.Add(selected_mailitem.Subject, ex.Message, "Candidate");
                                    }
                                }
                                // The progress controls are hidden only at the end of the
                                // candidate step. When only "Client contacts" is chosen, they stay
                                // visible until the form closes.
                                labelprogressdisplay.Visible = false;
                                progressBar1.Visible = false;
                            }
                        }
                        // Both collections are emptied after every item. Without this, the next
                        // mail's Add calls would stack its values onto this mail's keys and send
                        // both mails' data together.
                        outputclient.Clear();
                        outputcandidate.Clear();
                    }
                }
                // The form closes first, and the error form is then shown modally only if some
                // request or attachment added a row.
                button1.Enabled = true;
                this.Close();
                if (commonmodule.errfrm.dataGridView1.Rows.Count > 0)
                {
                    commonmodule.errfrm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the per-request blocks. It resets the progress controls
                // and the button, so the form stays usable, then adds one row with the module
                // label and the exception message and shows the grid straight away.
                labelprogressdisplay.Visible = false;
                progressBar1.Visible = false;
                button1.Enabled = true;
                commonmodule.errfrm.dataGridView1.Rows.Add(commonresource.errorformmessage_labelmodule_labelmail, ex.Message, "Add email");
                commonmodule.errfrm.ShowDialog();
            }
        }

        /// <summary>
        /// Closes the form without reading the selection or sending anything.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Candidates is preselected, so one module is always chosen when the user first clicks
        /// Add.
        /// </summary>
        private void frmaddmanymail_Load(object sender, EventArgs e)
        {
            radiocandidate.Checked = true;
        }

        /// <summary>
        /// Opens the help page in the default browser. If the shell open throws Win32Exception, it
        /// is retried through xdg-open.
        /// </summary>
        private void linkhelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try { System.Diagnostics.Process.Start("https://help.example/help/add-email-to-candidate-clientcontact.html"); }
            catch (System.ComponentModel.Win32Exception) { System.Diagnostics.Process.Start("xdg-open", "https://help.example/help/add-email-to-candidate-clientcontact.html"); } // Mono on Linux can't shell-open a URL
        }



        /// <summary>
        /// Sets both the formatting culture and the UI culture of the current thread from the
        /// culture name. This makes the commonresource lookups below return strings for that
        /// culture, which then replace the designer's English captions. The controls must already
        /// exist, so this only works after InitializeComponent.
        /// </summary>
        private void SetCultureInfo(string culture)
        {
            // An unknown culture name makes the CultureInfo constructor throw, and nothing is
            // caught here.
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(culture);
            System.Threading.Thread.CurrentThread.CurrentCulture = ci;
            System.Threading.Thread.CurrentThread.CurrentUICulture = ci;


            labelshowaddclient.Text = commonresource.SelectedEmailsall;
            labelchoosemodule.Text = commonresource.addemail_choosemodule;

            radiocandidate.Text = commonresource.errorformmessage_labelmodule_labelcandidate;
            radioclient.Text = commonresource.errorformmessage_labelmodule_labelclientcontact;
            radioboth.Text=  commonresource.addmail_bothmodule;
            button1.Text = commonresource.addascandidateaddbutton;
            button2.Text = commonresource.signin_labelcancel;
            linkhelp.Text = commonresource.commandbar_help;

            // The test compares commonmodule.cultureinfo, not the culture argument. For any value
            // other than "en-US", every relabelled control switches to 8-point Arial Narrow,
            // narrower and smaller than the designer's Arial fonts.
            if (commonmodule.cultureinfo != "en-US")
            {
                labelshowaddclient.Font = new System.Drawing.Font("Arial Narrow", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                labelchoosemodule.Font = new System.Drawing.Font("Arial Narrow", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                radiocandidate.Font = new System.Drawing.Font("Arial Narrow", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                radioclient.Font = new System.Drawing.Font("Arial Narrow", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                radioboth.Font = new System.Drawing.Font("Arial Narrow", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                button1.Font = new System.Drawing.Font("Arial Narrow", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                button2.Font = new System.Drawing.Font("Arial Narrow", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                linkhelp.Font = new System.Drawing.Font("Arial Narrow", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            }



        }


    }
}
