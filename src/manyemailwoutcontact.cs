/*
 * Sends the mails selected in Outlook's active explorer to the recruiting service's
 * uploadRecordFromOutlook endpoint as email records, each carrying candidate XML. Clicking Add
 * walks the selection and fills one form-value collection per mail. The values come from the
 * sender, the recipients, the subject, the sent time, the HTML body and any attachments up to 10
 * MB. A mail with no receiver name but a non-empty To line is posted once per recipient, each
 * recipient as the candidate; any other mail is posted once, with the sender as the candidate.
 * Service URL, tokens, proxy, attachment folder and the shared error form come from commonmodule,
 * text from commonresource, and problems are shown as rows on that error form after the dialog
 * closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Melvatix;
using Outlook = Microsoft.Office.Interop.Outlook;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Diagnostics;
using System.Security;

namespace Melvatix
{
	public partial class manyemailwoutcontact : Form
	{
        /// <summary>
        /// These controls are built and placed by InitializeComponent. The progress label and bar
        /// start hidden and are shown only while a mail is being processed.
        /// </summary>
        private Label labelshowaddclient;
        private LinkLabel linkhelp;
        private Button button2;
        private Button button1;
        private Label labelprogressdisplay;
        private ProgressBar progressBar1;
		
		/// <summary>
		/// InitializeComponent also hooks Load, so captions and fonts are set through
		/// SetCultureInfo before the form first appears.
		/// </summary>
		public manyemailwoutcontact()
		{
			InitializeComponent();
		}
		

        /// <summary>
        /// Uploads each selected mail to the recruiting service and creates candidates from its
        /// addresses. One form-value collection is reused for all items and cleared after each.
        /// Errors collect in commonmodule.errfrm and are shown once at the end, or when a failure
        /// outside an upload stops the run.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Any exception not caught by the per-upload handlers below, such as a failed Outlook
            // call or attachment save, jumps to the outer catch and stops the rest of the
            // selection.
            try
            {
                {
                    // The Add button stays disabled while the loop runs, because DoEvents pumps
                    // window messages and would otherwise let a second click start another run.
                    button1.Enabled = false;
                    Outlook.Application outlookapp = new Outlook.ApplicationClass();
                    Outlook.MAPIFolder currfolder = outlookapp.ActiveExplorer().CurrentFolder;
                    // One XmlDocument serves every response; each LoadXml call replaces what the
                    // previous upload left in it.
                    XmlDocument doc = new XmlDocument();
                    functionsss func = new functionsss();
                    string recordid = null;
                    string candidateXml = null;
                    string xmldata = null;

                    #region

             
                    // A new error form is made on each click, so rows from an earlier run are not
                    // shown again. It is kept in commonmodule so the outer catch can add to the
                    // same form.
                    commonmodule.errfrm = new Errform();
                    commonmodule.errfrm.dataGridView1.Rows.Clear();

                    // One collection serves the whole run. It is cleared at the end of each
                    // selected item so fields from one mail are not sent with the next.
                    NameValueCollection formvalues = new System.Collections.Specialized.NameValueCollection();
                    #endregion
                    
                    if (outlookapp.ActiveExplorer().Selection.Count > 0)
                    {
                        // Outlook collections are 1-based, so k runs from 1 to Count inclusive.
                        // Count is read again on every pass.
                        for (int k = 1; k <= outlookapp.ActiveExplorer().Selection.Count; k++)
                        {
                            labelshowaddclient.Text = string.Format(commonresource.signin_addmultipleemails, outlookapp.ActiveExplorer().Selection.Count);

                            object item = outlookapp.ActiveExplorer().Selection.Item(k);
                            labelprogressdisplay.Visible = true;
                            progressBar1.Visible = true;
                            // DoEvents lets the label and bar repaint while this handler holds the
                            // UI thread.
                            System.Windows.Forms.Application.DoEvents();
                            // For the second of five selected items this shows the caption
                            // followed by "   2   /  5".
                            labelprogressdisplay.Text = commonresource.addascandidate_ok_captionadding + "   " + k + "   /  " + outlookapp.ActiveExplorer().Selection.Count;
                           
                            System.Windows.Forms.Application.DoEvents();
                            // selected item is mail
                            progressBar1.Value = 30;
                            // Items that are not MailItem get no upload; for them only the form
                            // values and recordid are reset below.
                            if (item is Outlook.MailItem) // Replies and Forwards are MailItem's too
                            {
                                Outlook.MailItem itemval = item as Outlook.MailItem;
                                Outlook.Attachments attachments = itemval.Attachments;
                                
                                // The Redemption wrappers supply SMTP addresses: inboxname is the
                                // current user's address, and senderaddress and the recipient list
                                // come from the wrapped mail.
                                Redemption.SafeCurrentUser safecurrentuser = new Redemption.SafeCurrentUser();

                                safecurrentuser.Address = outlookapp.ActiveExplorer().Session.CurrentUser.Address;
                                string inboxname = safecurrentuser.SMTPAddress;
                                Redemption.SafeMailItem safemailitem = new Redemption.SafeMailItem();
                                safemailitem.Item = itemval;
                                Redemption.AddressEntry senderinfo = safemailitem.Sender;
                                string senderaddress = senderinfo.SMTPAddress;
                                Redemption.SafeRecipients recipients = safemailitem.Recipients;

                                string allrecipients = null;
                                // Joins the recipients' SMTP addresses with commas and no trailing
                                // comma, so three recipients A, B and C give "A,B,C". With no
                                // recipients the string stays null.
                                for (int j = 1; j <= recipients.Count; j++)
                                {
                                    Redemption.SafeRecipient recipient = recipients.Item(j);
                                    if (j == recipients.Count)
                                        allrecipients = allrecipients + recipient.AddressEntry.SMTPAddress;
                                    else
                                        allrecipients = allrecipients + recipient.AddressEntry.SMTPAddress + ",";
                                }



                                progressBar1.Value = 40;

                                // Fields are added only when they have a value. folderName is the
                                // exception and always gets one of its two values.
                                if (!string.IsNullOrEmpty(inboxname))
                                {
                                    formvalues.Add("inboxName", inboxname);

                                }
                                // A non-empty ReceivedByName marks the mail as received. Otherwise
                                // it counts as sent, and the same test selects the per-recipient
                                // branch further down.
                                if (!string.IsNullOrEmpty(itemval.ReceivedByName))
                                {
                                    formvalues.Add("folderName", "Received");

                                }
                                else
                                {
                                    formvalues.Add("folderName", "Sent");
                                }
                                if (!string.IsNullOrEmpty(itemval.Subject))
                                {
                                    formvalues.Add("subject", itemval.Subject);
                                }
                                if (!string.IsNullOrEmpty(senderaddress))
                                {
                                    formvalues.Add("sentFrom", senderaddress);

                                }
                                // Only a non-empty To line adds sentTo, but the value sent is the
                                // SMTP list built above, not the display text of To.
                                if (!string.IsNullOrEmpty(itemval.To))
                                {
                                    formvalues.Add("sentTo", allrecipients);

                                }
                                if (!string.IsNullOrEmpty(senderinfo.Name))
                                {
                                    formvalues.Add("sentBy", senderinfo.Name);

                                }
                                // SentOn is a DateTime, whose string is never empty, so sentOn is
                                // always added. Dots in the timestamp's string form are removed,
                                // so "1234.5" would become "12345".
                                if (!string.IsNullOrEmpty(itemval.SentOn.ToString()))
                                {
                                    formvalues.Add("sentOn", func.ConvertToTimestamp(itemval.SentOn).ToString().Replace(".", ""));

                                }
                                // The test looks at the plain-text Body, but the value sent under
                                // content is the HTML body.
                                if (!string.IsNullOrEmpty(itemval.Body))
                                {
                                    formvalues.Add("content", itemval.HTMLBody);

                                }
                                progressBar1.Value = 50;

                                
                                string firstname = null;
                                string lastname = null;

                                // A name holding "@" is an address, so both names stay null. With
                                // a comma the first word is the last name: "Doe, John A" gives
                                // lastname "Doe" and firstname " John A", with a leading space.
                                // Without a comma the last word is the last name and the rest are
                                // the first name: "John Paul Smith" gives "John Paul" and
                                // "Smith". A single word gives only a last name.
                                if (!senderinfo.Name.Contains("@"))
                                {
                                    string[] nameparts = null;
                                    int part = 0;

                                    char[] charArr = new char[] { ' ' };
                                    nameparts = senderinfo.Name.Split(charArr);

                                    for (part = 0; part <= nameparts.Length - 1; part++)
                                    {
                                        if (senderinfo.Name.Contains(","))
                                        {
                                            if (nameparts[part].Contains(",") && part == 0)
                                            {
                                                lastname = nameparts[part];
                                                lastname = lastname.Replace(",", "");
                                            }
                                            else if (nameparts[part].Contains(",") == false || part == 0)
                                            {
                                                firstname = firstname + " " + nameparts[part];
                                            }
                                        }
                                        else if (senderinfo.Name.Contains(",") == false)
                                        {
                                            if (part != nameparts.Length - 1)
                                            {
                                                firstname = (firstname + " " + nameparts[part]).Trim();
                                            }
                                            else if (part == nameparts.Length - 1)
                                            {
                                                lastname = lastname + nameparts[part];
                                            }
                                        }
                                    }
                                }

                                // adding attachments
                                for (int i = 1; i <= attachments.Count; i++)
                                {
                                    // Each attachment is saved under the attachments subfolder of
                                    // the user folder, its size is checked, and the file is then
                                    // deleted. Files over 10485760 bytes (10 × 1024 × 1024) add an
                                    // error row instead of data. Repeated Add calls keep one
                                    // mailAttachments key and one attachmentNames key, each
                                    // holding several values in matching order.
                                    Outlook.Attachment attachment = attachments.Item(i);
                                    if (!Directory.Exists(commonmodule.gzohouserfolder + "\\attachments\\"))
                                        Directory.CreateDirectory(commonmodule.gzohouserfolder + "\\attachments\\");
                                    // attachmentfilename keeps only the last part of the name, so
                                    // a name that contains directory parts is still saved inside
                                    // the attachments folder.
                                    string attachmentpath = commonmodule.gzohouserfolder + "\\attachments\\" + attachmentfilename(attachment.FileName);
                                    attachment.SaveAsFile(attachmentpath);
                                    FileInfo f = new FileInfo(attachmentpath);

                                    if (f.Length <= 10485760)
                                    {
                                        string encodedData = func.convertattachmenttobase64(attachmentpath);
                                        formvalues.Add("mailAttachments", encodedData);
                                        formvalues.Add("attachmentNames", attachment.FileName);
                                    }
                                    else
                                    {
                                        commonmodule.errfrm.dataGridView1.Rows.Add(attachment.FileName, "Attachment size greater than 10 MB", "Add email");
                                    }
                                    // The saved copy is deleted in both branches, whether its data
                                    // was added or it was rejected for size.
                                    File.Delete(attachmentpath);
                                }
                                progressBar1.Value = 60;
                                progressBar1.Value = 70;
                                xmldata = "";
                                candidateXml = "";
                                // The fixed request fields are appended after the mail's own
                                // fields. The auth token and API key are read from commonmodule on
                                // every mail.
                                formvalues.Add("duplicateCheck", "2");
                                formvalues.Add("ignoreMandatory", "true");
                                formvalues.Add("AUTHTOKEN", commonmodule.gzohoticketid);
                                formvalues.Add("apikey", commonmodule.gzohoapikey);
                                formvalues.Add("action", "addAsEmail");
                                // One client is built per mail and reused for every recipient
                                // request of that mail. The proxy is assigned before each upload
                                // whenever commonmodule.proxypresent is set.
                                ExtendedWebClient wc = new ExtendedWebClient(3000000);
                                formvalues.Add("dynamicValue", "YOUR_DYNAMIC_VALUE");
                                formvalues.Add("source", "Outlook");
                                progressBar1.Value = 80;
                                // The same test that picked folderName "Sent", combined with a
                                // non-empty To, chooses one request per recipient. Every other
                                // mail takes the single-request branch, which uses the sender.
                                if (string.IsNullOrEmpty(itemval.ReceivedByName) && !string.IsNullOrEmpty(itemval.To))
                                {
                                    string[] recipientparts = null;
                                    int idx = 0;

                                    char[] charArr = new char[] { ',' };
                                    // The list is split on the commas added above, and single
                                    // quotes are stripped from each address before it is used.
                                    recipientparts = allrecipients.Split(charArr);
                                    for (idx = 0; idx <= recipientparts.Length - 1; idx++)
                                    {
                                        recipientparts[idx] = recipientparts[idx].Replace("'", "");

                                        // From the second recipient on, the previous xmlData is
                                        // removed first. Without this, Add would append a second
                                        // value under the same key and the request would carry the
                                        // XML for both candidates.
                                        if (idx > 0)
                                        {
                                            formvalues.Remove("xmlData");
                                        
                                        }
                                        // Each recipient has its own try, so a failed upload only
                                        // adds an error row with the mail subject and the loop
                                        // goes on to the next recipient.
                                        try
                                        {
                                            progressBar1.Value = 80;
                                            candidateXml = "";
                                            candidateXml += "<Candidates>";
                                            candidateXml += "<row no=\"1\">";
                                            // Everything before the first '@' becomes FIRSTNAME.
                                            // An address that starts with '@' gives an empty first
                                            // part and no FIRSTNAME field.
                                            string[] emailsplitter = recipientparts[idx].Split(new Char[] { '@' });
                                            if (!string.IsNullOrEmpty(emailsplitter[0]))
                                            {
                                                candidateXml += "<FL val=\"FIRSTNAME\">" + SecurityElement.Escape(emailsplitter[0]) + "</FL>";
                                            }
                                            // SecurityElement.Escape replaces &, <, >, quotes and
                                            // apostrophes with entities, so these characters in
                                            // names and addresses can't break the XML.
                                            candidateXml = candidateXml + "<FL val=\"PERSONALMAIL\">" + SecurityElement.Escape(recipientparts[idx]) + "</FL>";

                                            candidateXml += "<FL val=\"SOURCE\">Outlook</FL>";
                                            candidateXml += "</row>";
                                            candidateXml += "</Candidates>";
                                            formvalues.Add("xmlData", candidateXml);
                                            if (commonmodule.proxypresent)
                                            {
                                                wc.Proxy = commonmodule.cproxy;
                                            }

                                            func.logthemessage("\n Before API manymail wocontact add candidate:");
                                            // Every field is written to the log except attachment
                                            // data, content, AUTHTOKEN, apikey and dynamicValue.
                                            // The first two are matched by Contains and the rest
                                            // by exact key.
                                            for (int n = 0; n <= formvalues.Count - 1; n++)
                                            {
                                                if (formvalues.GetKey(n).Contains("mailAttachments") || formvalues.GetKey(n).Contains("content") || formvalues.GetKey(n) == "AUTHTOKEN" || formvalues.GetKey(n) == "apikey" || formvalues.GetKey(n) == "dynamicValue")
                                                {

                                                }
                                                else
                                                {
                                                    func.logthemessage("\n********************************************************");
                                                    func.logthemessage("\n" + formvalues.GetKey(n) + "=");
                                                    func.logthemessage(formvalues.Get(n));
                                                    func.logthemessage("\n********************************************************");
                                                }

                                            }
                                            func.logthemessage("\n Before API manymail wocontact add candidate:" + commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook");
                                            
                                            // UploadValues posts the fields as a form and returns
                                            // the raw reply, which is decoded as UTF-8 and parsed.
                                            // A reply that is not XML makes LoadXml throw, and the
                                            // catch turns that into an error row.
                                            byte[] responseArray = wc.UploadValues(commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook", formvalues);
                                            xmldata = System.Text.Encoding.UTF8.GetString(responseArray);
                                            func.logthemessage("\n After API manymail wocontact add candidate:" + xmldata);
                                            doc.LoadXml(xmldata);
                                            // Each /response/error/message node adds one error
                                            // row. recordid keeps the last Id found. Both lists
                                            // may be empty.
                                            XmlNodeList nodesidval = doc.SelectNodes("/response/result/recorddetail/FL[@val='Id']");
                                            XmlNodeList errormessage = doc.SelectNodes("/response/error/message");
                                            progressBar1.Value = 90;
                                            for (int j = 0; j <= errormessage.Count - 1; j++)
                                            {
                                                commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                                commonmodule.errfrm.dataGridView1.Rows.Add(itemval.Subject, errormessage.Item(j).InnerText, "Candidate");

                                            }

                                            for (int j = 0; j <= nodesidval.Count - 1; j++)
                                            {
                                                recordid = nodesidval.Item(j).InnerText;
                                            }
                                            progressBar1.Value = 100;
                                        }
                                        catch (System.Exception ex)
                                        {
                                            commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                            commonmodule.errfrm.dataGridView1.Rows.Add(itemval.Subject, ex.Message, "Candidate");
                                        }


                                    }
                                }
                                else
                                {
                                    // This branch covers received mail, and sent mail with an
                                    // empty To. It makes one candidate from the sender's parsed
                                    // name and SMTP address.
                                    try
                                    {

                                        progressBar1.Value = 80;
                                        candidateXml = "";
                                        candidateXml += "<Candidates>";
                                        candidateXml += "<row no=\"1\">";
                                        // In the comma form of a name, firstname keeps a leading
                                        // space. The space is not trimmed here, so it is escaped
                                        // and sent as it is.
                                        if (!string.IsNullOrEmpty(firstname))
                                        {
                                            candidateXml += "<FL val=\"FIRSTNAME\">" + SecurityElement.Escape(firstname) + "</FL>";
                                        }
                                        if (!string.IsNullOrEmpty(lastname))
                                        {
                                            candidateXml = candidateXml + "<FL val=\"LASTNAME\">" + SecurityElement.Escape(lastname) + "</FL>";
                                        }
                                        candidateXml = candidateXml + "<FL val=\"PERSONALMAIL\">" + SecurityElement.Escape(senderaddress) + "</FL>";

                                        candidateXml += "<FL val=\"SOURCE\">Outlook</FL>";
                                        candidateXml += "</row>";
                                        candidateXml += "</Candidates>";
                                        formvalues.Add("xmlData", candidateXml);
                                        if (commonmodule.proxypresent)
                                        {
                                            wc.Proxy = commonmodule.cproxy;
                                        }
                                        func.logthemessage("\n Before API manymail wocontact add candidate 2:");
                                        for (int n = 0; n <= formvalues.Count - 1; n++)
                                        {
                                            if (formvalues.GetKey(n).Contains("mailAttachments") || formvalues.GetKey(n).Contains("content") || formvalues.GetKey(n) == "AUTHTOKEN" || formvalues.GetKey(n) == "apikey" || formvalues.GetKey(n) == "dynamicValue")
                                            {

                                            }
                                            else
                                            {
                                                func.logthemessage("\n********************************************************");
                                                func.logthemessage("\n" + formvalues.GetKey(n) + "=");
                                                func.logthemessage(formvalues.Get(n));
                                                func.logthemessage("\n********************************************************");
                                            }

                                        }
                                        func.logthemessage("\n Before API manymail wocontact add candidate 2:" + commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook");
                                       
                                        byte[] responseArray = wc.UploadValues(commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook", formvalues);
                                        xmldata = System.Text.Encoding.UTF8.GetString(responseArray);
                                        func.logthemessage("\n After API manymail wocontact add candidate 2:" + xmldata);
                                        doc.LoadXml(xmldata);
                                        progressBar1.Value = 90;
                                        XmlNodeList nodesidval = doc.SelectNodes("/response/result/recorddetail/FL[@val='Id']");
                                        XmlNodeList errormessage = doc.SelectNodes("/response/error/message");

                                        for (int j = 0; j <= errormessage.Count - 1; j++)
                                        {
                                            commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                            commonmodule.errfrm.dataGridView1.Rows.Add(itemval.Subject, errormessage.Item(j).InnerText, "Candidate");

                                        }

                                        for (int j = 0; j <= nodesidval.Count - 1; j++)
                                        {
                                            recordid = nodesidval.Item(j).InnerText;
                                        }
                                        progressBar1.Value = 100;
                                    }
                                    catch (System.Exception ex)
                                    {
                                        commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                        commonmodule.errfrm.dataGridView1.Rows.Add(itemval.Subject, ex.Message, "Candidate");

                                    }
                                }
                                // The progress controls are hidden after each mail, and the next
                                // pass shows them again.
                                labelprogressdisplay.Visible = false;
                                progressBar1.Visible = false;
                               
                               
                            }
                            // This runs for mail and non-mail items alike, so each item starts
                            // with an empty collection and a null recordid.
                            formvalues.Clear();
                            recordid = null;
                        }
                       
                    }
                    // The form is closed before the error dialog opens, so collected errors appear
                    // only after this dialog is gone.
                    button1.Enabled = true;
                    this.Close();
                    if (commonmodule.errfrm.dataGridView1.Rows.Count > 0)
                    {
                        commonmodule.errfrm.ShowDialog();
                    }
                }
            }
            catch (System.Exception excp)
            {
                // An outer failure restores the controls, adds one row for the mail module and
                // shows the error form while this form stays open. Rows collected from earlier
                // mails in the run are shown with it.
                labelprogressdisplay.Visible = false;
                progressBar1.Visible = false;
                button1.Enabled = true;
                commonmodule.errfrm.dataGridView1.Rows.Add(commonresource.errorformmessage_labelmodule_labelmail, excp.Message, "Add email");
                commonmodule.errfrm.ShowDialog();
            }
        

        }

        /// <summary>
        /// Path.GetFileName drops any directory part, and null is treated as empty. A result that
        /// is empty or only dots and spaces becomes "attachment", so ".." gives "attachment" and
        /// "dir\cv.pdf" gives "cv.pdf".
        /// </summary>
        private static string attachmentfilename(string name)
        {
            string filename = Path.GetFileName(name ?? "");
            if (filename.Trim('.', ' ').Length == 0)
                filename = "attachment";
            return filename;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Cancel only closes the form; nothing is sent.
            this.Close();
        }

        private void manyemailwoutcontact_Load(object sender, EventArgs e)
        {
            // SetCultureInfo is given the culture stored in commonmodule.
            SetCultureInfo(commonmodule.cultureinfo);
        }

        private void linkhelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the help page with the shell's default handler. If that throws Win32Exception,
            // xdg-open is tried instead.
            try { System.Diagnostics.Process.Start("https://www.recruithelp.example/recruit/help/add-email-to-candidate-clientcontact.html"); }
            catch (System.ComponentModel.Win32Exception) { System.Diagnostics.Process.Start("xdg-open", "https://www.recruithelp.example/recruit/help/add-email-to-candidate-clientcontact.html"); } // Mono on Linux can't shell-open a URL
        }
        /// <summary>
        /// Sets the title, button and link captions from commonresource; the title formats the
        /// heading with the mail module label. Only "en-US" keeps the designer fonts. Every other
        /// culture gets 8-point Arial Narrow on the form, the heading label, both buttons and the
        /// help link. The progress label keeps its designer font because it sets its own.
        /// </summary>
        public void SetCultureInfo(string culture)
        {

            this.Text = string.Format(commonresource.addascandidate_formheading_labeladdasmail,commonresource.errorformmessage_labelmodule_labelmail);
            button1.Text = commonresource.addascandidateaddbutton;
            button2.Text = commonresource.signin_labelcancel;
            linkhelp.Text = commonresource.commandbar_help;




           



            if (commonmodule.cultureinfo != "en-US")
            {
                this.Font = new Font("Arial Narrow", 8, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                labelshowaddclient.Font = new Font("Arial Narrow", 8, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
               

               

                button1.Font = new Font("Arial Narrow", 8, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                button2.Font = new Font("Arial Narrow", 8, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                linkhelp.Font = new Font("Arial Narrow", 8, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            }


           
        }
	}
}
