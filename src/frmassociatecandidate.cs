/*
 * Lets the user pick a client and one of its job openings, then uploads each selected Outlook mail
 * or contact as a candidate to the recruiting web API and links it to that opening. Load checks
 * the Outlook selection, sets the heading and pages all client names into listBox1. Choosing a
 * client pages its openings into listBox2 and fills parallel list boxes, placed outside the form's
 * client area, in the same row order. Choosing an opening copies its details into labels and
 * stores its id in commonmodule.jobid. The Ok handler walks the selection again, posts one upload
 * per item, links any returned candidate id to that job id, and collects failures in an error form
 * shown at the end.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using AddinExpress.MSO;
using Outlook = Microsoft.Office.Interop.Outlook;
using System.Xml;
using System.Collections.Specialized;
using System.Net;
using System.Security;


namespace Melvatix
{
    public partial class frmassociatecandidate : Form
    {
        /// <summary>
        /// Helper instance: its APICall returns the XML text that the list loaders parse, and its
        /// other methods show message windows, write the log and prepare uploads.
        /// </summary>
        functionsss fn = new functionsss();
        /// <summary>
        /// One XML document is reused for every response this form parses; each LoadXml replaces
        /// the previous content.
        /// </summary>
        XmlDocument xmldom = new XmlDocument();
        /// <summary>
        /// Node lists from the latest parse; the job-opening loader reads several of them with the
        /// same index i, which keeps one index meaning one row only while every row carries each
        /// field.
        /// </summary>
        XmlNodeList nodelist, managerlist, jobtitle, noofjob, jobstatus, jobtype, jobidlist;
        System.Collections.Specialized.NameValueCollection NC = new System.Collections.Specialized.NameValueCollection();
        public frmassociatecandidate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the form opens. With nothing selected in Outlook it tells the user and closes;
        /// otherwise it sets the heading from the selection and loads every client name, one page
        /// at a time, into listBox1.
        /// </summary>
        private void frmassociatecandidate_Load(object sender, EventArgs e)
        {
            try
            {
                // The active explorer's Selection read here is the same collection that
                // buttonok_Click walks later.
                Outlook.Application application = new Outlook.Application();
                Outlook.MAPIFolder selectedFolder = application.ActiveExplorer().CurrentFolder;

                if (application.ActiveExplorer().Selection.Count > 0)
                {
                    // Outlook collections are 1-based, so the loop runs from 1 to Count inclusive.
                    for (int i = 1; i <= application.ActiveExplorer().Selection.Count; i++)
                    {
                        object item = application.ActiveExplorer().Selection.Item(i);
                        if (item is MailItem)
                        {
                            // For a single selected mail the heading is not changed here; only a
                            // multi-selection replaces it with the count caption.
                            if (application.ActiveExplorer().Selection.Count == 1)
                            {
                                Outlook.MailItem mailItem = (item as Outlook.MailItem);
                            }
                            else
                            {
                                // String.Format puts the selection count into the resource
                                // caption, e.g. 7 for a seven-item selection.
                                labelheadingassociatecandidate.Text = String.Format(commonresource.addascandidate_multipleselect_ok_captionnoofrecord, application.ActiveExplorer().Selection.Count);
                            }
                        }
                        else if (item is ContactItem)
                        {
                            if (application.ActiveExplorer().Selection.Count == 1)
                            {
                                Outlook.ContactItem contactItem = (item as Outlook.ContactItem);
                                // A single contact is shown as its first e-mail address and first
                                // name, separated by a comma and two spaces.
                                labelheadingassociatecandidate.Text = contactItem.Email1Address + ",  " + contactItem.FirstName;
                            }
                            else
                            {
                                labelheadingassociatecandidate.Text = String.Format(commonresource.addascandidate_multipleselect_ok_captionnoofrecord, application.ActiveExplorer().Selection.Count);
                            }
                        }

                    }
                    listBox1.Enabled = true;
                    listBox2.Enabled = true;
                    // Paging window: rows fromindex..toindex are requested 20 at a time, first
                    // 1-20, then 21-40 and so on.
                    int fromindex = 1, toindex = 20;
                    bool lastpage = false;
                    listBox1.Items.Clear();
                    while (!lastpage)
                    {
                        string qs;
                        string response;
                        // Paging values and includeAttrName=true go in the query string; the XPath
                        // below selects FL elements by their attrName attribute.
                        qs = "&fromIndex=" + fromindex + "&toIndex=" + toindex + "&includeAttrName=true";

                        // Credentials travel in the URL, paging values in qs; the call returns the
                        // whole response text before the loop continues, so the form waits for
                        // each page.
                        response = fn.APICall(commonmodule.recruiturl+"private/xml/Clients/getRecords?apikey=" + commonmodule.gzohoapikey + "&dynamicValue=YOUR_DYNAMIC_VALUE&AUTHTOKEN=" + commonmodule.gzohoticketid + "&SCOPE=zohopeople/recruitapi", qs, "Post");

                        xmldom.LoadXml(response);
                        // Selects the client-name field of every returned row.
                        nodelist = xmldom.SelectNodes("/response/result/Clients/row/FL[@attrName='CLIENTNAME']");

                        // A short page (fewer than 20 names) ends the loop. E.g. 45 clients arrive
                        // as 20, 20 and 5 names, so three requests are made; 40 clients need a
                        // third request that returns 0 names before the loop stops.
                        if (nodelist.Count < 20)
                        {
                            for (int i = 0; i <= nodelist.Count - 1; i++)
                            {
                                listBox1.Items.Add(nodelist.Item(i).InnerText);
                            }
                            lastpage = true;
                        }
                        else
                        {
                            for (int i = 0; i <= nodelist.Count - 1; i++)
                            {
                                listBox1.Items.Add(nodelist.Item(i).InnerText);
                            }
                            // Full page: the window moves forward by 20 and the next page is
                            // requested.
                            fromindex = fromindex + 20;
                            toindex = toindex + 20;
                        }
                    }
                    // With no clients the list shows one resource message and is disabled, so no
                    // selection can start the job-opening load.
                    if (listBox1.Items.Count == 0)
                    {
                        listBox1.Items.Add(commonresource.associatetojobopening_noclient_labelnoclient);
                        listBox1.Enabled = false;
                    }
                }

                else
                {
                    // Nothing is selected, so the user is told and the form closes without loading
                    // clients.
                    fn.Showmsgwindow(commonresource.addascandidate_withoutsingleitem_errorselectsingleitemforcandidate, 0);
                    this.Close();
                }


            }
            catch (System.Exception ex)
            {
                // A failure while reading the selection or loading clients shows the load error
                // and logs the message and stack trace; the form stays open.
                fn.Showmsgwindow(commonresource.associatejobopening_errorloadingclient, 1);
                fn.logthemessage("\n Associate job opening:" + ex.Message);
                fn.logthemessage("\n Associate job opening:" + ex.StackTrace);
            }

        }

        /// <summary>
        /// Reloads the openings of the chosen client. listBox2 gets the titles, and listBoxjobid,
        /// listBoxjobstatus, listBoxnoofjob and listBoxmanager get the matching values in the same
        /// order, so one index in listBox2 addresses the same opening in each of them.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int fromindex = 1, toindex = 20;
                bool lastpage = false;
                // Everything derived from the previous client is cleared, and Ok stays disabled
                // until an opening is chosen again.
                listBox2.Items.Clear();
                buttonok.Enabled = false;
                listBoxjobid.Items.Clear();
                listBoxjobstatus.Items.Clear();
                listBoxmanager.Items.Clear();
                listBoxnoofjob.Items.Clear();
                listBoxjobtype.Items.Clear();
                while (!lastpage)
                {
                    string qs;
                    string getjobopeningslist;
                    // Openings are filtered by client name; the name is URL-encoded, e.g. "A & B"
                    // becomes "A+%26+B", so spaces and ampersands do not break the query string.
                    qs = "&fromIndex=" + fromindex + "&toIndex=" + toindex + "&includeAttrName=true&searchCondition=(CLIENTNAME_Outlook|=|" + System.Web.HttpUtility.UrlEncode(listBox1.SelectedItem.ToString()) + ")";
                    getjobopeningslist = fn.APICall(commonmodule.recruiturl+"private/xml/JobOpenings/getRecords?apikey=" + commonmodule.gzohoapikey + "&dynamicValue=YOUR_DYNAMIC_VALUE&AUTHTOKEN=" + commonmodule.gzohoticketid + "&SCOPE=zohopeople/recruitapi", qs, "Post");
                    xmldom.LoadXml(getjobopeningslist);
                    // All field lists come from the same page of rows; position i in each of them
                    // is taken to be the same opening.
                    managerlist = xmldom.SelectNodes("/response/result/JobOpenings/row/FL[@attrName='ERECNOMANAGER']");
                    jobtitle = xmldom.SelectNodes("/response/result/JobOpenings/row/FL[@attrName='POSTINGTITLE']");
                    noofjob = xmldom.SelectNodes("/response/result/JobOpenings/row/FL[@attrName='NUMBEROFPOSITIONS']");
                    jobstatus = xmldom.SelectNodes("/response/result/JobOpenings/row/FL[@attrName='JOBOPENINGSTATUS']");
                    jobtype = xmldom.SelectNodes("/response/result/JobOpenings/row/FL[@attrName='JOBTYPE']");
                    // The opening id is matched by val='JOBOPENINGID' with an empty attrName,
                    // unlike the other fields, which are matched by attrName.
                    jobidlist = xmldom.SelectNodes("/response/result/JobOpenings/row/FL[@attrName='' and @val='JOBOPENINGID']");

                    // Paging is driven by the title count alone, with the same 20-row rule as the
                    // client list.
                    if (jobtitle.Count < 20)
                    {
                        for (int i = 0; i <= jobtitle.Count - 1; i++)
                        {
                            // Empty values become fixed markers such as "nojobtitle" instead of
                            // being skipped, so each list still gets exactly one entry per row and
                            // the indexes stay aligned.
                            if (jobtitle.Item(i).InnerText != "")
                            {
                                this.listBox2.Items.Add(jobtitle.Item(i).InnerText);
                            }
                            else
                            {
                                this.listBox2.Items.Add("nojobtitle");
                            }
                            if (jobidlist.Item(i).InnerText != "")
                            {
                                this.listBoxjobid.Items.Add(jobidlist.Item(i).InnerText);
                            }
                            else
                            {
                                this.listBoxjobid.Items.Add("nojobid");
                            }
                            if (jobstatus.Item(i).InnerText != "")
                            {
                                this.listBoxjobstatus.Items.Add(jobstatus.Item(i).InnerText);
                            }
                            else
                            {
                                this.listBoxjobstatus.Items.Add("nojobstatus");
                            }
                            if (noofjob.Item(i).InnerText != "")
                            {
                                this.listBoxnoofjob.Items.Add(noofjob.Item(i).InnerText);
                            }
                            else
                            {
                                this.listBoxnoofjob.Items.Add("nonoofjob");
                            }
                            if (managerlist.Item(i).InnerText != "")
                            {
                                this.listBoxmanager.Items.Add(managerlist.Item(i).InnerText);
                            }
                            else
                            {
                                this.listBoxmanager.Items.Add("nomanager");
                            }
                        }
                        lastpage = true;
                    }
                    else
                    {
                        // Same per-row copying as the short-page branch, after which the window
                        // advances by 20 for another request.
                        for (int i = 0; i <= jobtitle.Count - 1; i++)
                        {
                            if (jobtitle.Item(i).InnerText != "")
                            {
                                this.listBox2.Items.Add(jobtitle.Item(i).InnerText);
                            }
                            else
                            {
                                this.listBox2.Items.Add("nojobtitle");
                            }
                            if (jobidlist.Item(i).InnerText != "")
                            {
                                this.listBoxjobid.Items.Add(jobidlist.Item(i).InnerText);
                            }
                            else
                            {
                                this.listBoxjobid.Items.Add("nojobid");
                            }
                            if (jobstatus.Item(i).InnerText != "")
                            {
                                this.listBoxjobstatus.Items.Add(jobstatus.Item(i).InnerText);
                            }
                            else
                            {
                                this.listBoxjobstatus.Items.Add("nojobstatus");
                            }
                            if (noofjob.Item(i).InnerText != "")
                            {
                                this.listBoxnoofjob.Items.Add(noofjob.Item(i).InnerText);
                            }
                            else
                            {
                                this.listBoxnoofjob.Items.Add("nonoofjob");
                            }
                            if (managerlist.Item(i).InnerText != "")
                            {
                                this.listBoxmanager.Items.Add(managerlist.Item(i).InnerText);
                            }
                            else
                            {
                                this.listBoxmanager.Items.Add("nomanager");
                            }
                        }
                        fromindex = fromindex + 20;
                        toindex = toindex + 20;

                    }
                }

                // If the client has no openings, one resource message replaces the list and it is
                // disabled.
                listBox2.Enabled = true;
                if (listBox2.Items.Count == 0)
                {
                    listBox2.Items.Add(commonresource.associatetojobopening_nojobopening_labelnojobopening);
                    listBox2.Enabled = false;
                }
                // Details of a previously chosen opening are hidden until
                // listBox2_SelectedIndexChanged shows them for a new choice.
                labelrecruitername.Visible = false;
                labelmanager.Visible = false;
                labelassociated.Visible = false;
                labelnoofjobs.Visible = false;
                labelopeningstatus.Visible = false;
                labeljobstatus.Visible = false;
            }
            catch (System.Exception ex)
            {
                // Errors while loading openings show the job-loading message and are logged.
                fn.Showmsgwindow(commonresource.associatejobopening_errorloadingjob, 1);
                fn.logthemessage("\n Err:" + ex.Message);
                fn.logthemessage("\n Err:" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Copies the chosen opening's manager, position count and status from the parallel lists
        /// into labels, and publishes its id through commonmodule.jobid, which buttonok_Click
        /// reads.
        /// </summary>
        private void listBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The final state of Ok is decided at the end of this handler from
                // commonmodule.jobid.
                this.buttonok.Enabled = true;
                // SelectedIndex is -1 when nothing is selected; each check keeps -1 from being
                // used as an index into the parallel lists.
                if (listBoxmanager.Items.Count > 0 && listBox2.SelectedIndex != -1)
                {
                    this.labelmanager.Text = this.listBoxmanager.Items[listBox2.SelectedIndex].ToString();
                    this.labelrecruitername.Visible = true;
                    this.labelmanager.Visible = true;
                }
                if (this.listBoxnoofjob.Items.Count > 0 && listBox2.SelectedIndex != -1)
                {
                    this.labelnoofjobs.Text = this.listBoxnoofjob.Items[listBox2.SelectedIndex].ToString();
                    this.labelassociated.Visible = true;
                    this.labelnoofjobs.Visible = true;
                }
                if (this.listBoxjobstatus.Items.Count > 0 && listBox2.SelectedIndex != -1)
                {
                    this.labeljobstatus.Text = this.listBoxjobstatus.Items[listBox2.SelectedIndex].ToString();
                    this.labelopeningstatus.Visible = true;
                    this.labeljobstatus.Visible = true;
                }
                if (this.listBoxjobid.Items.Count > 0 && listBox2.SelectedIndex != -1)
                {
                    // commonmodule.jobid is shared state: the next upload links every new
                    // candidate to this id.
                    commonmodule.jobid = this.listBoxjobid.Items[listBox2.SelectedIndex].ToString();
                }
                // Ok is enabled only when a job id is present.
                if (commonmodule.jobid != "")
                    this.buttonok.Enabled = true;
                else
                    this.buttonok.Enabled = false;

            }
            catch (System.Exception ex)
            {
                fn.Showmsgwindow(commonresource.associatejobopening_errorloadingjob, 1);
                fn.logthemessage("\n Associate job opening:" + ex.Message);
                fn.logthemessage("\n Associate job opening:" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Uploads every selected mail or contact as a candidate and, when the server returns a
        /// candidate id and commonmodule.jobid is set, links that id to the chosen opening.
        /// Failures for an item are caught and added as rows in the error form instead of being
        /// thrown.
        /// </summary>
        private void buttonok_Click(object sender, EventArgs e)
        {
            Outlook.Application application = new Outlook.Application();
            Outlook.MAPIFolder selectedFolder = application.ActiveExplorer().CurrentFolder;
            string response = null; string candid = null; string xmldata = null;
            NameValueCollection nc = new NameValueCollection();
            NameValueCollection associatenvc = new NameValueCollection();
            // A new error form replaces any earlier one in commonmodule.errfrm; its grid collects
            // one row per error.
            commonmodule.errfrm = new Errform();

            commonmodule.errfrm.dataGridView1.Rows.Clear();
            if (application.ActiveExplorer().Selection.Count > 0)
            {
                for (int i = 1; i <= application.ActiveExplorer().Selection.Count; i++)
                {
                    object item = application.ActiveExplorer().Selection.Item(i);
                    labelprogressdisplay.Visible = true;
                    this.progressBar1.Visible = true;
                    this.progressBar1.Value = 20;
                    // DoEvents lets the label and progress bar repaint while this handler keeps
                    // the UI thread busy.
                    System.Windows.Forms.Application.DoEvents();
                    // Shows a running count, e.g. the third of ten selected items shows the
                    // caption followed by 3/10.
                    this.labelprogressdisplay.Text = commonresource.addascandidate_ok_captionadding + "   " + i + "/" + application.ActiveExplorer().Selection.Count;
                    System.Windows.Forms.Application.DoEvents();
                    // Throttle: before items 50, 100, 150 and so on the thread sleeps 60000 ms,
                    // one minute, and the window does not respond during the pause.
                    float remainder = i % 50;
                    if (remainder == 0)
                    {
                        System.Threading.Thread.Sleep(60000);
                    }
                    string senderemail = null; string attachmentpath = null;
                    // Fields left from the previous item are cleared so each upload starts with an
                    // empty field set.
                    nc.Clear();
                    if (item is MailItem)
                    {
                        Outlook.MailItem mailItem = (item as Outlook.MailItem);
                        Outlook.Attachments mailAttachments = mailItem.Attachments;
                        // Reply() builds a reply addressed to the original sender, so its
                        // recipients yield the sender's address; with several recipients the last
                        // one wins.
                        Outlook.MailItem reply = mailItem.Reply();
                        if (reply != null)
                        {
                            Outlook.Recipients recipsObj = reply.Recipients;
                            int recipCountObj = recipsObj.Count;
                            for (int idx = 1; idx <= recipCountObj; idx++)
                            {
                                Outlook.AddressEntry addrObj = recipsObj[idx].AddressEntry;

                                senderemail = addrObj.Address;
                            }
                        }
                        candid = null;
                        xmldata = "";
                        // One-row candidate record holding only the sender address and a fixed
                        // source value.
                        xmldata += "<Candidates>";
                        xmldata += "<row no=\"1\">";
                        this.progressBar1.Value = 40;
                        // SecurityElement.Escape replaces XML special characters such as < and &
                        // so the value cannot break the markup.
                        xmldata += "<FL val=\"PERSONALMAIL\">" + SecurityElement.Escape(senderemail) + "</FL>";
                        xmldata += "<FL val=\"SOURCE\">Outlook</FL>";
                        xmldata += "</row>";
                        xmldata += "</Candidates>";
                        // Form fields for the upload; duplicateCheck and ignoreMandatory are
                        // passed to the server exactly as given.
                        nc.Add("duplicateCheck", "2");
                        nc.Add("ignoreMandatory", "true");
                        nc.Add("AUTHTOKEN", commonmodule.gzohoticketid);
                        nc.Add("apikey", commonmodule.gzohoapikey);
                        if (!string.IsNullOrEmpty(mailItem.Subject))
                        {
                            nc.Add("subject", mailItem.Subject);
                        }
                        if (!string.IsNullOrEmpty(senderemail))
                        {
                            nc.Add("sentFrom", senderemail);
                        }
                        if (!string.IsNullOrEmpty(mailItem.To))
                        {
                            nc.Add("sentTo", mailItem.To);
                        }
                        // SentOn is sent as the value from fn.ConvertToTimestamp, with every '.'
                        // removed from its text.
                        if (!string.IsNullOrEmpty(mailItem.SentOn.ToString()))
                        {
                            nc.Add("sentOn", (fn.ConvertToTimestamp(mailItem.SentOn)).ToString().Replace(".", ""));
                        }
                        // Whether content is sent depends on the plain Body, but the value sent is
                        // HTMLBody.
                        if (!string.IsNullOrEmpty(mailItem.Body))
                        {
                            nc.Add("content", mailItem.HTMLBody);
                        }
                        this.progressBar1.Value = 60;
                        // Each attachment is saved into an attachments folder under the user
                        // folder from commonmodule, encoded by fn.convertattachmenttobase64, added
                        // as an attachmentNames and mailAttachments pair, then deleted.
                        // NameValueCollection keeps repeated keys as several values under one
                        // name, so names and contents pair up by position.
                        for (int j = 1; j <= mailAttachments.Count; j++)
                        {
                            Outlook.Attachment attachment = mailAttachments[j];
                            if (!(System.IO.Directory.Exists(commonmodule.gzohouserfolder + "\\attachments\\")))
                                System.IO.Directory.CreateDirectory(commonmodule.gzohouserfolder + "\\attachments\\");

                            // Path.GetFileName drops any directory part of the attachment name, so
                            // the file lands directly in the attachments folder.
                            string localattachmentfile = commonmodule.gzohouserfolder + "\\attachments\\" + System.IO.Path.GetFileName(attachment.FileName);
                            attachment.SaveAsFile(localattachmentfile);
                            attachmentpath = fn.convertattachmenttobase64(localattachmentfile);
                            nc.Add("attachmentNames", attachment.FileName);
                            nc.Add("mailAttachments", attachmentpath);
                            System.IO.File.Delete(localattachmentfile);
                        }
                        this.progressBar1.Value = 80;

                        ExtendedWebClient webClient = new ExtendedWebClient(3000000);
                        this.progressBar1.Value = 90;
                        nc.Add("xmlData", xmldata);
                        nc.Add("dynamicValue", "YOUR_DYNAMIC_VALUE");

                        try
                        {
                            // The configured proxy, when commonmodule says one is present, is set
                            // on this client before the upload.
                            if (commonmodule.proxypresent)
                            {
                                webClient.Proxy = commonmodule.cproxy;
                            }
                            // The POST sends the form fields and waits for the reply, which is
                            // decoded as UTF-8 XML.
                            byte[] responseArray = webClient.UploadValues(commonmodule.recruiturl+"private/xml/Candidates/uploadRecordFromOutlook", nc);
                            response = Encoding.UTF8.GetString(responseArray);
                            xmldom.LoadXml(response);
                            // The reply can carry the new record Id, error messages, or both; both
                            // are read.
                            XmlNodeList recordidlist = xmldom.SelectNodes("/response/result/recorddetail/FL[@val='Id']");
                            XmlNodeList errors = xmldom.SelectNodes("/response/error/message");
                            // Each server error becomes one grid row: mail subject, message text
                            // and the record kind.
                            for (int j = 0; j <= errors.Count - 1; j++)
                            {
                                commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                commonmodule.errfrm.dataGridView1.Rows.Add(mailItem.Subject, errors.Item(j).InnerText, "Candidate");
                            }
                            // If several Ids come back, the last one is kept.
                            for (int j = 0; j <= recordidlist.Count - 1; j++)
                            {
                                candid = recordidlist.Item(j).InnerText;
                            }
                            this.progressBar1.Value = 95;
                            // Linking happens only when both a candidate id and a job id exist;
                            // otherwise the candidate stays uploaded without a link.
                            if (!string.IsNullOrEmpty(candid) && !string.IsNullOrEmpty(commonmodule.jobid))
                            {
                                associatenvc.Add("jobId", commonmodule.jobid);
                                associatenvc.Add("candidateIds", candid);
                                response = fn.callapitorecruit(commonmodule.recruiturl+"private/xml/Candidates/associateJobOpening?apikey=" + commonmodule.gzohoapikey + "&dynamicValue=YOUR_DYNAMIC_VALUE&AUTHTOKEN=" + commonmodule.gzohoticketid + "", associatenvc);
                                associatenvc.Clear();
                                nc.Clear();
                            }
                        }
                        catch (System.Exception ex)
                        {
                            // Network and parse failures are recorded like server errors, using
                            // the exception message.
                            commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                            commonmodule.errfrm.dataGridView1.Rows.Add(mailItem.Subject, ex.Message, "Candidate");
                        }
                        this.progressBar1.Value = 100;
                        this.progressBar1.Visible = false;
                        this.Close();
                    }
                    else if (item is ContactItem)
                    {
                        // Builds a fuller record from the contact; each field that is empty in the
                        // contact is left out of the XML.
                        Outlook.ContactItem contactItem = (item as Outlook.ContactItem);
                        string firstname = null; string email = null; string phone = null; string address = null;
                        candid = null;
                        xmldata = "";
                        xmldata += "<Candidates>";
                        xmldata += "<row no=\"1\">";

                        this.progressBar1.Value = 40;
                        // Title, first and middle names are joined with no separator, e.g. "Dr",
                        // "Ann" and "Lee" give "DrAnnLee".
                        if (!string.IsNullOrEmpty(contactItem.Title))
                        {
                            firstname = contactItem.Title;
                        }
                        if (!string.IsNullOrEmpty(contactItem.FirstName))
                        {
                            firstname = firstname + contactItem.FirstName;
                        }
                        if (!string.IsNullOrEmpty(contactItem.MiddleName))
                        {
                            firstname = firstname + contactItem.MiddleName;
                        }
                        if (!string.IsNullOrEmpty(firstname))
                        {
                            xmldata += "<FL val=\"FIRSTNAME\">" + SecurityElement.Escape(firstname) + "</FL>";
                        }
                        if (!string.IsNullOrEmpty(contactItem.LastName))
                        {
                            xmldata += "<FL val=\"LASTNAME\">" + SecurityElement.Escape(contactItem.LastName) + "</FL>";
                        }
                        if (!string.IsNullOrEmpty(contactItem.JobTitle))
                        {
                            xmldata += "<FL val=\"PREV_TITLE\">" + SecurityElement.Escape(contactItem.JobTitle) + "</FL>";
                        }
                        // Up to three addresses joined by commas; with only the first two set the
                        // value is "A,B," and ends in a comma.
                        if (!string.IsNullOrEmpty(contactItem.Email1Address))
                        {
                            email = email + contactItem.Email1Address + ",";
                        }
                        if (!string.IsNullOrEmpty(contactItem.Email2Address))
                        {
                            email = email + contactItem.Email2Address + ",";
                        }
                        if (!string.IsNullOrEmpty(contactItem.Email3Address))
                        {
                            email = email + contactItem.Email3Address;
                        }
                        if (!string.IsNullOrEmpty(email))
                        {
                            xmldata += "<FL val=\"PERSONALMAIL\">" + SecurityElement.Escape(email) + "</FL>";
                        }
                        // The mobile number is used when present; the second home number only when
                        // mobile is empty.
                        if (!string.IsNullOrEmpty(contactItem.MobileTelephoneNumber))
                        {
                            phone += contactItem.MobileTelephoneNumber;
                        }
                        else if (!string.IsNullOrEmpty(contactItem.Home2TelephoneNumber))
                        {
                            phone += contactItem.Home2TelephoneNumber;
                        }
                        if (!string.IsNullOrEmpty(phone))
                        {
                            xmldata += "<FL val=\"PHONENUMBER\">" + SecurityElement.Escape(phone) + "</FL>";
                        }
                        // The business address is used when present, otherwise the home address.
                        if (!string.IsNullOrEmpty(contactItem.BusinessAddress))
                        {
                            address += contactItem.BusinessAddress;
                        }
                        else if (!string.IsNullOrEmpty(contactItem.HomeAddress))
                        {
                            address += contactItem.HomeAddress;
                        }
                        if (!string.IsNullOrEmpty(address))
                        {
                            xmldata += "<FL val=\"APPLICANTADDR\">" + SecurityElement.Escape(address) + "</FL>";
                        }
                        // The contact's notes body is sent as ADDITIONALINFO.
                        if (!string.IsNullOrEmpty(contactItem.Body))
                        {
                            xmldata += "<FL val=\"ADDITIONALINFO\">" + SecurityElement.Escape(contactItem.Body) + "</FL>";
                        }
                        xmldata += "<FL val=\"SOURCE\">Outlook</FL>";
                        xmldata += "</row>";
                        xmldata += "</Candidates>";
                        this.progressBar1.Value = 60;
                        // Same upload fields as the mail branch, without mail metadata or
                        // attachments.
                        ExtendedWebClient webClient = new ExtendedWebClient(3000000);
                        nc.Add("duplicateCheck", "2");
                        nc.Add("ignoreMandatory", "true");
                        nc.Add("AUTHTOKEN", commonmodule.gzohoticketid);
                        nc.Add("apikey", commonmodule.gzohoapikey);
                        nc.Add("xmlData", xmldata);
                        nc.Add("dynamicValue", "YOUR_DYNAMIC_VALUE");
                        this.progressBar1.Value = 80;

                        try
                        {
                            if (commonmodule.proxypresent)
                            {
                                webClient.Proxy = commonmodule.cproxy;
                            }
                            byte[] responseArray = webClient.UploadValues(commonmodule.recruiturl+"private/xml/Candidates/uploadRecordFromOutlook", nc);
                            response = Encoding.UTF8.GetString(responseArray);
                            xmldom.LoadXml(response);
                            XmlNodeList recordidlist = xmldom.SelectNodes("/response/result/recorddetail/FL[@val='Id']");
                            XmlNodeList errors = xmldom.SelectNodes("/response/error/message");
                            for (int j = 0; j <= errors.Count - 1; j++)
                            {
                                commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                commonmodule.errfrm.dataGridView1.Rows.Add(contactItem.FirstName, errors.Item(j).InnerText, "Candidate");
                            }
                            // For each returned Id a category is appended (with a leading comma)
                            // to the contact and the contact is saved in Outlook; the last Id is
                            // the one linked.
                            for (int j = 0; j <= recordidlist.Count - 1; j++)
                            {
                                candid = recordidlist.Item(j).InnerText;
                                contactItem.Categories += ",Evdeza Recruit";
                                contactItem.Save();
                            }
                            this.progressBar1.Value = 90;

                            if (!string.IsNullOrEmpty(candid) && !string.IsNullOrEmpty(commonmodule.jobid))
                            {
                                associatenvc.Add("jobId", commonmodule.jobid);
                                associatenvc.Add("candidateIds", candid);
                                response = fn.callapitorecruit(commonmodule.recruiturl+"private/xml/Candidates/associateJobOpening?apikey=" + commonmodule.gzohoapikey + "&dynamicValue=YOUR_DYNAMIC_VALUE&AUTHTOKEN=" + commonmodule.gzohoticketid + "", associatenvc);
                                associatenvc.Clear();
                                nc.Clear();
                            }
                            this.progressBar1.Value = 100;
                            this.progressBar1.Visible = false;
                        }
                        catch (System.Exception ex)
                        {
                            commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                            commonmodule.errfrm.dataGridView1.Rows.Add(contactItem.FirstName, ex.Message, "Candidate");
                        }
                    }
                }
                // After the loop the form is hidden, and the error form is shown modally only if
                // some item added a row.
                labelprogressdisplay.Visible = true;
                this.progressBar1.Visible = true;
                this.Hide();
                if (commonmodule.errfrm.dataGridView1.Rows.Count > 0)
                {
                    commonmodule.errfrm.ShowDialog();
                }

            }
            // Reached for every outcome, including an empty selection.
            this.Close();
        }

        /// <summary>
        /// Closes without uploading; commonmodule.jobid keeps whatever the last opening selection
        /// stored.
        /// </summary>
        private void buttoncancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #region linkHTTPSetCulture

        /// <summary>
        /// Sets both the formatting culture and the UI culture of the current thread to the given
        /// name, then reassigns captions from commonresource. An unknown culture name makes the
        /// CultureInfo constructor throw before anything is changed.
        /// </summary>
        private void SetCultureInfo(string culture)
        {
            System.Globalization.CultureInfo cultureinfo = new System.Globalization.CultureInfo(culture);
            System.Threading.Thread.CurrentThread.CurrentCulture = cultureinfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = cultureinfo;
            this.Text = commonresource.associatetojobopenin_formheading_labelassociatejobopening;            
            this.labelchoosecompanyname.Text = commonresource.associatetojobopening_labelchooseclientname;
            this.labelchoosejobopening.Text = commonresource.associatetojobopening_labelchoosejobopening;            
            this.labelrecruitername.Text = commonresource.associatetojobopening_selectjobopening_labelrecruitername;
            this.labeljobstatus.Text = commonresource.associatetojobopening_choosejobopening_labeljobopeningstatus;            
            this.buttonok.Text = commonresource.signin_labelok;
            this.buttoncancel.Text = commonresource.signin_labelcancel;
            this.linkhelp.Text = commonresource.signin_labelhelp;
        }
        #endregion
    }
}
