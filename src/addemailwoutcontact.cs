/*
 * Files the first selected mail as an email record against one or more candidates built from its
 * addresses. On load it reads the mail through Outlook interop and Redemption, shows the sender or
 * the recipients in the heading, puts the plain body in the text box and lists each attachment
 * with a checked box and its size in bytes. Add reads the same mail again and builds a form-field
 * collection from its metadata, HTML body and the checked attachments of at most 10 MB. It posts
 * that collection once per recipient for a sent mail, or once for the sender of a received mail.
 * Problems become rows on the shared error form in commonmodule, which is shown after this form
 * closes if it has any rows.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Outlook = Microsoft.Office.Interop.Outlook;
using System.Security;

namespace Melvatix
{
    public partial class addemailwoutcontact : Form
    {
        /// <summary>
        /// Helper used here for logging, timestamp conversion, base64 encoding of attachment files
        /// and message windows.
        /// </summary>
        functionsss fn = new functionsss();
        #region Constructor
        public addemailwoutcontact()
        {
            InitializeComponent();
        }
        #endregion

        #region Private
        /// <summary>
        /// Closes the form without reading the mail or posting anything.
        /// </summary>
        private void buttoncancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Gathers everything from the live Outlook selection rather than from the controls, apart
        /// from the attachment check boxes and the emptiness of the text box. Failures inside a
        /// single post become error rows and the loop goes on. Anything thrown outside those inner
        /// blocks lands in the outer catch, which leaves the form open.
        /// </summary>
        private void buttonadd_Click(object sender, EventArgs e)
        {
            try
            {
                // Kept disabled while uploads run so a second click cannot start another round of
                // posts; it is enabled again before closing or in the outer catch.
                buttonadd.Enabled = false;
                Outlook.Application outlookApp1 = new Outlook.Application();
                Outlook._MailItem mailItem;
                Outlook.MAPIFolder selectedFolder = outlookApp1.ActiveExplorer().CurrentFolder;
                XmlDocument xmlresponse = new XmlDocument();
                String strEvdezaID = null;
                // Holds the file names of the rows the user unchecked. Slots that are never filled
                // stay null, and a null slot never matches a real file name in the compare below.
                string[] attachmentNamenotTobeAdded = new string[50];
                string strResult = null;
                string strCode = null;
                string strMessage = null;
                // A fresh error form replaces the shared one on each click, so rows from an
                // earlier click are not shown again.
                commonmodule.errfrm = new Errform();
                commonmodule.errfrm.dataGridView1.Rows.Clear();
                // Collects every POST field. Values added more than once under the same key, such
                // as mailAttachments and attachmentNames, are kept together under that key rather
                // than replacing each other.
                NameValueCollection nvc = new NameValueCollection();
                NameValueCollection header = new NameValueCollection();

                // With nothing selected, no request is made and the form simply closes further
                // down.
                if (outlookApp1.ActiveExplorer().Selection.Count > 0)
                {
                    // Outlook collections start at 1, so this is the first selected item.
                    Object selectedObject = outlookApp1.ActiveExplorer().Selection[1];
                    // Items of any other type are passed over without a message.
                    if (selectedObject is Outlook.MailItem)
                    {
                        mailItem = selectedObject as Outlook.MailItem;
                        Outlook.Attachments omAttachments = mailItem.Attachments;

                        // Redemption turns the current user's address into SMTP form; the result
                        // is sent as inboxName.
                        Redemption.SafeCurrentUser safecurrentuser = new Redemption.SafeCurrentUser();
                        safecurrentuser.Address = outlookApp1.ActiveExplorer().Session.CurrentUser.Address;
                        String currentUserEmailID = safecurrentuser.SMTPAddress;
                        Redemption.AddressEntry senderEntry;

                        // Wrapping the mail lets the sender and recipient SMTP addresses be read
                        // through Redemption instead of the Outlook object model.
                        Redemption.SafeMailItem safemailitem = new Redemption.SafeMailItem();
                        safemailitem.Item = mailItem;
                        senderEntry = safemailitem.Sender;
                        string senderemail;
                        string recemailid = null;
                        string senderName = null;

                        senderemail = senderEntry.SMTPAddress;
                        Redemption.SafeRecipients recipients = safemailitem.Recipients;
                        Redemption.SafeRecipient saferec;

                        // Joins the recipients' SMTP addresses with commas and no trailing comma:
                        // two recipients give "first,second". Concatenating onto null yields just
                        // the text, so the first pass needs no special case. With no recipients
                        // the value stays null.
                        for (int i = 1; i <= recipients.Count; i++)
                        {
                            saferec = recipients[i];
                            if (i == recipients.Count)
                            {
                                recemailid = recemailid + saferec.AddressEntry.SMTPAddress;
                            }
                            else
                                recemailid = recemailid + saferec.AddressEntry.SMTPAddress + ",";
                        }

                        // A display name containing '@' is treated as a bare address, so
                        // senderName stays null and no name fields are written for a received
                        // mail.
                        if (!senderEntry.Name.Contains("@"))
                        {
                            senderName = senderEntry.Name;
                        }

                        // A non-empty ReceivedByName marks the mail as received. The same test
                        // later picks between the per-recipient branch and the sender branch.
                        if ((!string.IsNullOrEmpty(mailItem.ReceivedByName)))
                        {
                            nvc.Add("folderName", "Received");
                        }
                        else
                        {
                            nvc.Add("folderName", "Sent");
                        }
                        // Optional fields are added only when they have a value, so empty keys are
                        // never posted.
                        if (!string.IsNullOrEmpty(currentUserEmailID))
                        {
                            nvc.Add("inboxName", currentUserEmailID);
                        }
                        if (!string.IsNullOrEmpty(mailItem.Subject))
                        {
                            nvc.Add("subject", mailItem.Subject);
                        }
                        if (!string.IsNullOrEmpty(senderemail))
                        {
                            nvc.Add("sentFrom", senderemail);
                        }

                        // The test uses Outlook's display To string, while the value sent is the
                        // SMTP list built from the Redemption recipients.
                        if (!string.IsNullOrEmpty(mailItem.To))
                        {
                            nvc.Add("sentTo", recemailid);
                        }
                        if (!string.IsNullOrEmpty(senderEntry.Name))
                        {
                            nvc.Add("sentBy", senderEntry.Name);
                        }
                        // SentOn is a DateTime, and its ToString is never empty, so sentOn is sent
                        // for every mail. Any '.' is removed from the text form of the converted
                        // timestamp.
                        if (!string.IsNullOrEmpty(mailItem.SentOn.ToString()))
                        {
                            nvc.Add("sentOn", fn.ConvertToTimestamp(mailItem.SentOn).ToString().Replace(".", ""));
                        }
                        // Whether the body is sent depends on the text box being non-empty, but
                        // the value sent is the mail's HTML body. Edits in the box never reach the
                        // server; clearing it drops the content field.
                        if (!string.IsNullOrEmpty(richTextBox1.Text))
                        {
                            nvc.Add("content", mailItem.HTMLBody);
                        }
                        // Counts unchecked rows and is also the next free slot in the array above.
                        int number = 0;

                        for (int j = 0; j < dataGridView1.Rows.Count; j++)
                        {
                            DataGridViewRow row = dataGridView1.Rows[j];

                            // Convert.ToBoolean on a null cell value gives false, so a check box
                            // with no value counts as unchecked. Load adds every row with true.
                            if (!Convert.ToBoolean(row.Cells["Attachmentsize"].Value))
                            {
                                attachmentNamenotTobeAdded[number] = row.Cells["Attachmentname"].Value.ToString();
                                number++;
                            }
                        }
                        // Each attachment is written to disk only to measure its size and read its
                        // bytes. It is then deleted, whether or not it was sent.
                        for (int n = 1; n <= omAttachments.Count; n++)
                        {

                            Outlook.Attachment oAttachment = omAttachments[n];
                            // SaveAsFile needs the folder to exist, so it is created on first use.
                            if (!Directory.Exists(commonmodule.gzohouserfolder + "\\attachments\\")) Directory.CreateDirectory(commonmodule.gzohouserfolder + "\\attachments\\");
                            string attachmentfile = attachmentpath(oAttachment.FileName);
                            oAttachment.SaveAsFile(attachmentfile);
                            FileInfo DocumentFile = new FileInfo(attachmentfile);
                            bool attachmentisadded = true;
                            // The compare ignores case, so an unchecked "Report.PDF" row also
                            // matches an attachment named "report.pdf". Matching is by name, so
                            // attachments sharing a name are all skipped if any row with that name
                            // is unchecked.
                            for (int k = 0; k <= attachmentNamenotTobeAdded.Length - 1; k++)
                            {
                                if (string.Compare(oAttachment.FileName, attachmentNamenotTobeAdded[k], true) == 0)
                                {

                                    attachmentisadded = false;
                                    break;

                                }
                            }
                            // The limit is 10 * 1024 * 1024 = 10,485,760 bytes. A file of exactly
                            // that size is sent, and one byte more gives an error row. Unchecked
                            // attachments are neither sent nor reported.
                            if ((attachmentisadded) && (DocumentFile.Length <= 10 * 1024 * 1024))
                            {

                                // Content and name are added together, so the nth mailAttachments
                                // value belongs to the nth attachmentNames value.
                                String base64String = fn.convertattachmenttobase64(attachmentfile);
                                nvc.Add("mailAttachments", base64String);
                                nvc.Add("attachmentNames", oAttachment.FileName);

                            }
                            else if (attachmentisadded)
                            {
                                commonmodule.errfrm.dataGridView1.Rows.Add(oAttachment.FileName, "Attachment size greater than 10 MB", "Add email");
                            }
                            File.Delete(attachmentfile);
                        }
                        strResult = "";
                        strCode = "";
                        // These fixed fields are added once and go out unchanged with every upload
                        // in this click.
                        nvc.Add("duplicateCheck", "2");
                        nvc.Add("ignoreMandatory", "true");
                        // The token and key come from commonmodule; the logging loops below leave
                        // them out by exact key name.
                        nvc.Add("AUTHTOKEN", commonmodule.gzohoticketid);
                        nvc.Add("apikey", commonmodule.gzohoapikey);

                        nvc.Add("action", "addAsEmail");
                        // A single client serves every post made in this click.
                        ExtendedWebClient wc = new ExtendedWebClient(3000000);
                        nvc.Add("dynamicValue", "BEx9Fxu3qPR1nDnCBOpTJA--");
                        nvc.Add("source", "Outlook");
                        
                        // Sent mail: one candidate record is posted for each recipient address,
                        // each with the same mail fields and attachments.
                        if ((string.IsNullOrEmpty(mailItem.ReceivedByName)) && (!string.IsNullOrEmpty(mailItem.To)))
                        {
                            String[] emailidwithoutcomma = null;

                            emailidwithoutcomma = recemailid.Split(new char[] { ',' });

                            for (int i = 0; i < emailidwithoutcomma.Length; i++)
                            {
                                // Single quotes are stripped from each address before it goes into
                                // the record.
                                emailidwithoutcomma[i] = emailidwithoutcomma[i].Replace("'", "");

                                // On the second and later recipients the previous record is
                                // removed first, so each post carries exactly one xmlData value.
                                if (i > 0)
                                {
                                    nvc.Remove("xmlData");
                                }
                                //add candidate
                                try
                                {
                                    strResult = "";


                                    // Builds a one-row candidate record. The escape turns
                                    // characters such as <, > and & into entities, so address text
                                    // cannot break the XML.
                                    strResult += "<Candidates>";
                                    strResult += "<row no=\"1\">";
                                    // The text before the first '@' becomes the first name. An
                                    // address that starts with '@' gives an empty part, and
                                    // FIRSTNAME is left out.
                                    String[] splitname = emailidwithoutcomma[i].Split('@');

                                    if (!string.IsNullOrEmpty(splitname[0]))
                                    {
                                        strResult += "<FL val=\"FIRSTNAME\">" + SecurityElement.Escape(splitname[0]) + "</FL>";
                                    }
                                    strResult += "<FL val=\"PERSONALMAIL\">" + SecurityElement.Escape(emailidwithoutcomma[i]) + "</FL>";
                                    strResult += "<FL val=\"SOURCE\">Outlook</FL>";
                                    strResult += "</row>";
                                    strResult += "</Candidates>";
                                    nvc.Add("xmlData", strResult);
                                    // The configured proxy is applied only when commonmodule
                                    // reports one.
                                    if (commonmodule.proxypresent)
                                    {
                                        wc.Proxy = commonmodule.cproxy;
                                    }
                                    // Logs each field except attachments, body, token and key. The
                                    // first two are matched anywhere in the key name, and the last
                                    // two only by exact name.
                                    for (int n = 0; n <= nvc.Count - 1; n++)
                                    {
                                        if ((nvc.GetKey(n).Contains("mailAttachments")) || (nvc.GetKey(n).Contains("content")) || (nvc.GetKey(n) == "AUTHTOKEN") || (nvc.GetKey(n) == "apikey"))
                                        {

                                        }
                                        else
                                        {
                                            fn.logthemessage(nvc.GetKey(n) + "=");
                                            fn.logthemessage(nvc.Get(n));
                                            fn.logthemessage("********************************************************");
                                        }
                                    }
                                    fn.logthemessage("\n Before API Add-Email wocontact add candidate 3:");
                                    for (int n = 0; n <= nvc.Count - 1; n++)
                                    {
                                        if ((nvc.GetKey(n).Contains("mailAttachments")) || (nvc.GetKey(n).Contains("content")) || (nvc.GetKey(n) == "AUTHTOKEN") || (nvc.GetKey(n) == "apikey"))
                                        {

                                        }
                                        else
                                        {
                                            fn.logthemessage("\n********************************************************");
                                            fn.logthemessage("\n" + nvc.GetKey(n) + "=");
                                            fn.logthemessage(nvc.Get(n));
                                            fn.logthemessage("\n********************************************************");
                                        }
                                    }
                                    fn.logthemessage("\n Before API Add-Email wocontact add candidate 3:" + commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook");
                                    // The fields are posted as a form, and the reply is decoded as
                                    // UTF-8 and parsed as XML. A reply that is not XML throws into
                                    // the catch below, which records a row for this recipient; the
                                    // loop then moves on to the next address.
                                    Byte[] s = wc.UploadValues(commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook", nvc);
                                    strResult = Encoding.UTF8.GetString(s);
                                    fn.logthemessage("\n After API Add-Email wocontact add candidate 3 response:" + strResult);
                                    xmlresponse.LoadXml(strResult);
                                    XmlNodeList startMessageNodeList = xmlresponse.SelectNodes("/response/result/message");
                                    XmlNodeList strEvdezaIDNodeList = xmlresponse.SelectNodes("/response/result/recorddetail/FL[@val='Id']");
                                    XmlNodeList errormessage = xmlresponse.SelectNodes("/response/error/message");

                                    // Each error message in the reply becomes a row labelled with
                                    // the mail subject, and the error form takes the add-candidate
                                    // error title.
                                    for (int j = 0; j <= errormessage.Count - 1; j++)
                                    {
                                        commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                        commonmodule.errfrm.dataGridView1.Rows.Add(mailItem.Subject, errormessage.Item(j).InnerText, "Candidate");
                                    }
                                    // When the reply holds several Id fields, the last one is
                                    // kept.
                                    for (int j = 0; j <= strEvdezaIDNodeList.Count - 1; j++)
                                    {
                                        strEvdezaID = strEvdezaIDNodeList.Item(j).InnerText;
                                    }
                                }
                                catch (System.Exception ex)
                                {
                                    commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                    commonmodule.errfrm.dataGridView1.Rows.Add(mailItem.Subject, ex.Message, "Candidate");
                                }
                            }

                        }
                        else
                            if (!string.IsNullOrEmpty(mailItem.ReceivedByName))
                            {
                                try
                                {
                                    strResult = "";


                                    strResult += "<Candidates>";
                                    strResult += "<row no=\"1\">";
                                    // Name fields are written only when the sender has a display
                                    // name without '@'; otherwise the record carries just the
                                    // address.
                                    if (!string.IsNullOrEmpty(senderName))
                                    {
                                        // "Doe, Jane" and "Jane Doe" both give Jane and Doe; a single word is the last name.
                                        int cut = senderName.Contains(",") ? senderName.IndexOf(',') : senderName.LastIndexOf(' ');
                                        // Traced: "Doe, Jane" gives cut 3, first name from
                                        // position 4 trimmed and last name from positions 0 to 2.
                                        // "Jane Doe" gives cut 4, first name from positions 0 to 3
                                        // and last name from position 5. "Jane" gives cut -1, so
                                        // there is no first name and the last name is the whole
                                        // text. A leading comma gives cut 0 and an empty last
                                        // name.
                                        if (cut > 0)
                                            strResult += "<FL val=\"FIRSTNAME\">" + SecurityElement.Escape(senderName.Contains(",") ? senderName.Substring(cut + 1).Trim() : senderName.Substring(0, cut)) + "</FL>";
                                        strResult += "<FL val=\"LASTNAME\">" + SecurityElement.Escape(senderName.Contains(",") ? senderName.Substring(0, cut) : senderName.Substring(cut + 1)) + "</FL>";
                                    }
                                    strResult += "<FL val=\"PERSONALMAIL\">" + SecurityElement.Escape(senderemail) + "</FL>";
                                    strResult += "<FL val=\"SOURCE\">Outlook</FL>";
                                    strResult += "</row>";
                                    strResult += "</Candidates>";
                                    nvc.Add("xmlData", strResult);
                                    if (commonmodule.proxypresent)
                                    {
                                        wc.Proxy = commonmodule.cproxy;
                                    }
                                    for (int n = 0; n <= nvc.Count - 1; n++)
                                    {
                                        if ((nvc.GetKey(n).Contains("mailAttachments")) || (nvc.GetKey(n).Contains("content")) || (nvc.GetKey(n) == "AUTHTOKEN") || (nvc.GetKey(n) == "apikey"))
                                        {

                                        }
                                        else
                                        {
                                            fn.logthemessage(nvc.GetKey(n) + "=");
                                            fn.logthemessage(nvc.Get(n));
                                            fn.logthemessage("********************************************************");
                                        }
                                    }
                                    fn.logthemessage("\n Before API Add-Email wocontact add candidate 4:");
                                    for (int n = 0; n <= nvc.Count - 1; n++)
                                    {
                                        if ((nvc.GetKey(n).Contains("mailAttachments")) || (nvc.GetKey(n).Contains("content")) || (nvc.GetKey(n) == "AUTHTOKEN") || (nvc.GetKey(n) == "apikey"))
                                        {

                                        }
                                        else
                                        {
                                            fn.logthemessage("\n********************************************************");
                                            fn.logthemessage("\n" + nvc.GetKey(n) + "=");
                                            fn.logthemessage(nvc.Get(n));
                                            fn.logthemessage("\n********************************************************");
                                        }
                                    }
                                    fn.logthemessage("\n Before API Add-Email wocontact add candidate 4:" + commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook");
                                    // Same endpoint and fields as the per-recipient post, but with
                                    // the single sender record.
                                    Byte[] s = wc.UploadValues(commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook", nvc);
                                    strResult = Encoding.UTF8.GetString(s);
                                    xmlresponse.LoadXml(strResult);
                                    fn.logthemessage("\n Before API Add-Email wocontact add candidate 4:" + strResult);
                                    XmlNodeList startMessageNodeList = xmlresponse.SelectNodes("/response/result/message");
                                    XmlNodeList strEvdezaIDNodeList = xmlresponse.SelectNodes("/response/result/recorddetail/FL[@val='Id']");
                                    XmlNodeList errormessage = xmlresponse.SelectNodes("/response/error/message");

                                    for (int j = 0; j <= errormessage.Count - 1; j++)
                                    {
                                        commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                        commonmodule.errfrm.dataGridView1.Rows.Add(mailItem.Subject, errormessage.Item(j).InnerText, "Candidate");
                                    }
                                    for (int j = 0; j <= strEvdezaIDNodeList.Count - 1; j++)
                                    {
                                        strEvdezaID = strEvdezaIDNodeList.Item(j).InnerText;
                                    }
                                }
                                catch (System.Exception ex)
                                {
                                    commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                    commonmodule.errfrm.dataGridView1.Rows.Add(mailItem.Subject, ex.Message, "Candidate");
                                }
                            }
                            else {
                                // A mail with neither ReceivedByName nor To gets a message window
                                // and nothing is posted.
                                fn.Showmsgwindow(commonresource.addascandidate_contactwithnullemailid_labelcheckemailidisnull, 0);
                            }
                        nvc.Clear();
                    }
                    strEvdezaID = null;
                    strMessage = null;

                }
                // This form closes before the error form opens, so the error dialog stands alone.
                // It appears only if at least one row was collected.
                buttonadd.Enabled = true;
                this.Close();
                if (commonmodule.errfrm.dataGridView1.Rows.Count > 0)
                {
                    commonmodule.errfrm.ShowDialog();
                }
            }
            catch (System.Exception ex)
            {
                fn.logthemessage("\n Add email without contact_Error:" + ex.Message);
                fn.logthemessage("\n Add email without contact_Error:" + ex.StackTrace);
                buttonadd.Enabled = true;
                commonmodule.errfrm.dataGridView1.Rows.Add(commonresource.errorformmessage_labelmodule_labelmail, ex.Message, "Add email");
                commonmodule.errfrm.ShowDialog();
            }
        }

        /// <summary>
        /// Fills the preview only when exactly one mail is selected; otherwise the controls keep
        /// their designer values. Any failure is only logged, and the form still opens.
        /// </summary>
        private void addemailwoutcontact_Load(object sender, EventArgs e)
        {
            try
            {
                Outlook.Application outlookApp1 = new Outlook.Application();
                Outlook.MAPIFolder selectedFolder = outlookApp1.ActiveExplorer().CurrentFolder;

                if (outlookApp1.ActiveExplorer().Selection.Count > 0)
                {
                    Object selectedObject = outlookApp1.ActiveExplorer().Selection[1];
                    if (selectedObject is Outlook.MailItem)
                    {
                        if (outlookApp1.ActiveExplorer().Selection.Count == 1)
                        {
                            Outlook.MailItem mailItem = selectedObject as Outlook.MailItem;

                            Redemption.SafeCurrentUser safecurrentuser = new Redemption.SafeCurrentUser();
                            safecurrentuser.Address = outlookApp1.ActiveExplorer().Session.CurrentUser.Address;
                            String currentUserEmailID = safecurrentuser.SMTPAddress;
                            Redemption.AddressEntry senderEntry;

                            Redemption.SafeMailItem safemailitem = new Redemption.SafeMailItem();
                            safemailitem.Item = mailItem;
                            senderEntry = safemailitem.Sender;
                            Redemption.SafeRecipients recipients = safemailitem.Recipients;
                            Redemption.SafeRecipient saferec;
                            string senderemail;
                            string recemailid = null;

                            senderemail = senderEntry.SMTPAddress;

                            for (int i = 1; i <= recipients.Count; i++)
                            {
                                saferec = recipients[i];
                                if (i == recipients.Count)
                                {
                                    recemailid = recemailid + saferec.AddressEntry.SMTPAddress;
                                }
                                else
                                    recemailid = recemailid + saferec.AddressEntry.SMTPAddress + ",";
                            }


                            // Received mail: whichever way the '@' test goes, the heading ends as
                            // "Sender:" followed by the sender's display name.
                            if ((!string.IsNullOrEmpty(mailItem.ReceivedByName)))
                            {
                                if ((senderEntry.Name).Contains("@"))
                                {

                                    labeladdemailhead.Text = senderEntry.Name;
                                    labeladdemailhead.Text = "Sender:" + senderEntry.Name;
                                }
                                else
                                {

                                    labeladdemailhead.Text = senderEntry.Name;
                                    labeladdemailhead.Text = "Sender:" + senderEntry.Name;
                                }
                            }
                            // Sent mail: the heading shows "To:" with Outlook's display To string,
                            // not the SMTP list built above.
                            if ((string.IsNullOrEmpty(mailItem.ReceivedByName)) && (!string.IsNullOrEmpty(mailItem.To)))
                            {
                                if ((senderEntry.Name).Contains("@"))
                                {

                                    labeladdemailhead.Text = recemailid;
                                    labeladdemailhead.Text = "To:" + mailItem.To;
                                }
                                else
                                {

                                    labeladdemailhead.Text = recemailid;
                                    labeladdemailhead.Text = "To:" + mailItem.To;
                                }
                            }
                            // Shows the plain-text body; Add sends the HTML body instead.
                            richTextBox1.Text = mailItem.Body;
                            Outlook.Attachments omAttachments = mailItem.Attachments;
                            // With no attachments, the list and the size warning stay hidden.
                            if (omAttachments.Count < 1)
                            {
                                labelattachmentheading.Visible = false;
                                dataGridView1.Visible = false;
                            }
                            for (int n = 1; n <= omAttachments.Count; n++)
                            {
                                Outlook.Attachment oAttachment = omAttachments[n];
                                // Each attachment is saved only to read its length, added as a
                                // checked row with its size in bytes, and deleted right away. Add
                                // later matches rows to attachments by file name, not by row
                                // position.
                                if (!Directory.Exists(commonmodule.gzohouserfolder + "\\attachments\\")) Directory.CreateDirectory(commonmodule.gzohouserfolder + "\\attachments\\");
                                string attachmentfile = attachmentpath(oAttachment.FileName);
                                oAttachment.SaveAsFile(attachmentfile);
                                FileInfo DocumentFile = new FileInfo(attachmentfile);

                                dataGridView1.Rows.Add(true, oAttachment.FileName, DocumentFile.Length + " Bytes");
                                File.Delete(DocumentFile.FullName);
                                // The 10 MB warning shows whenever there is at least one
                                // attachment, whatever the sizes.
                                labelattachmentheading.Visible = true;
                                dataGridView1.Visible = true;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                fn.logthemessage("\n Add email without contact load_Error:" + ex.Message);
                fn.logthemessage("\n Add email without contact load_Error:" + ex.StackTrace);
            }
        }


        /// <summary>
        /// Builds the temporary path for an attachment. Any directory part of the name is dropped,
        /// the path is normalised, and the result must lie strictly inside the attachments folder.
        /// Otherwise it throws IOException, which Add reports through its outer catch and Load only
        /// logs.
        /// </summary>
        private static string attachmentpath(string fileName)
        {
            // GetFullPath keeps the trailing separator, so the prefix test below cannot accept a
            // sibling folder whose name merely begins with "attachments".
            string folder = Path.GetFullPath(commonmodule.gzohouserfolder + "\\attachments\\");
            string path = Path.GetFullPath(Path.Combine(folder, Path.GetFileName(fileName)));
            // Traced: "..\\a.txt" keeps only "a.txt" and passes. An empty name resolves to the
            // folder itself, so the lengths are equal and it is rejected. A name of ".." resolves
            // to the parent folder without a trailing separator, so the prefix test fails.
            if (!path.StartsWith(folder, StringComparison.OrdinalIgnoreCase) || path.Length == folder.Length)
            {
                throw new IOException("Invalid attachment file name: " + fileName);
            }
            return path;
        }

        /// <summary>
        /// Opens the help page in the default handler; only a Win32Exception leads to the second
        /// attempt.
        /// </summary>
        private void linkhelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try { System.Diagnostics.Process.Start("https://www.evdeza.com/recruit/help/add-email-to-candidate-clientcontact.html"); }
            catch (System.ComponentModel.Win32Exception) { System.Diagnostics.Process.Start("xdg-open", "https://www.evdeza.com/recruit/help/add-email-to-candidate-clientcontact.html"); } // Mono on Linux can't shell-open a URL
        }
        #endregion
    }
}
