/*
 * Runs an Outlook dialog that turns the selected mails or contacts into candidate requests. Load
 * reads the Explorer selection, sets the heading, asks fn.checkcandidate whether a single sender
 * or contact already exists, and shows only the options that fit. Checking the associate box pages
 * client or department names from the remote getRecords API into listBox1; picking one pages that
 * name's job openings into listBox2 and hidden lists kept in step by index, and picking an opening
 * sets commonmodule.jobid. The add-as-contact box loads the same names as autocomplete for
 * textBoxclient. Either Add button then checks the choices, saves the parser country to
 * userxml.xml, sets string flags and ClientID, and closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Resources;
using System.Web;
using System.Threading;
using Outlook=Microsoft.Office.Interop.Outlook;
using System.Xml;
namespace Melvatix
{
    public partial class frmAddcandidate : Form
    {
        /// <summary>
        /// Helper instance used by every handler except checkBoxaddascontacttoo_CheckedChanged for
        /// logging, remote calls, message windows, file-format checks and XML edits. That handler
        /// builds its own instance, svc.
        /// </summary>
        private functionsss fn = new functionsss();
        /// <summary>
        /// One document is reused for each server response and for commonmodule.countryformat.
        /// Every LoadXml replaces the previous content, so nodes are selected from it right after
        /// the load they belong to.
        /// </summary>
        private XmlDocument xmldom = new XmlDocument();
        /// <summary>
        /// Name nodes from the most recent page of clients or departments. Its Count decides
        /// whether another page is fetched, and the associate handler logs it.
        /// </summary>
        private XmlNodeList nodelist;
        /// <summary>
        /// Node lists from the latest page of job openings. The loading loops read managerlist,
        /// jobtitle, jobstatus and jobidlist with the same index i, so they rely on each list
        /// holding at least as many nodes as jobtitle.
        /// </summary>
        private XmlNodeList managerlist;
        private XmlNodeList jobtitle;
        private XmlNodeList noofjob;
        private XmlNodeList jobstatus;
        private XmlNodeList jobtype;
        private XmlNodeList jobidlist;
        /// <summary>
        /// Filled by checkBoxparseattachment_CheckedChanged in the same order as comboBoxcountry's
        /// items. That shared order is what lets the Add handlers read
        /// countrylist.Item(comboBoxcountry.SelectedIndex) for the chosen country.
        /// </summary>
        private XmlNodeList countrylist;
        private XmlNodeList formatlist;
        /// <summary>
        /// Supported resume formats, read in Load from commonmodule.countryformat and passed to
        /// fn.checkfileparseformat together with each attachment's file name.
        /// </summary>
        private XmlNodeList formatsupport;
        /// <summary>
        /// Option flags are held as the strings "true" and "false" and tested with ==. This file
        /// only ever sets parseval, associateval and contactval to "true", so once set they stay
        /// set for the life of the form. addcandidate is recomputed on every Add click.
        /// </summary>
        string parseval="false";
        string associateval="false";
        string contactval="false";
        string addcandidate = "false";
        
        /// <summary>
        /// Holds the answer from fn.checkcandidate or svc.checkclient for a single item, or "true"
        /// for any multi-item selection, and is null until Load sets it. The Add handlers show
        /// frmitemexisting when it is "false". A value of "true" lets them past the overwrite gate
        /// without commonmodule.itemoverwrite.
        /// </summary>
        string continueloop=null;
        
        /// <summary>
        /// mailselected is set when the selection holds a mail, contactselected for a contact. Both can be
        /// true at once.
        /// </summary>
        private bool mailselected=false;
        private bool contactselected = false;
        
        /// <summary>
        /// Client text taken from textBoxclient by a successful Add click. It stays null when the
        /// box is empty or still shows the "Select Clients" placeholder.
        /// </summary>
        string ClientID = null;
        public frmAddcandidate()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Click handler for buttonok, the button shown while the associate box is checked. It
        /// rejects over-long client text and may show the existing-item dialog. Everything else
        /// runs only when both the main option test and the overwrite gate pass: it saves the
        /// parser country, sets the option flags, blocks association without a chosen opening, and
        /// closes the form when at least one action is set.
        /// </summary>
        private void buttonok_Click(System.Object sender, System.EventArgs e)
        {
            fn.logthemessage("\n hi coming in to loop 1:");
            try
            {
                // Limits the client text to 250 characters. The untouched placeholder "Select
                // Clients" is 14 characters, so it passes.
                if (textBoxclient.Text.Length <= 250)
                {
                    fn.logthemessage("\n hi coming in to loop 2:");
                    fn.logthemessage("\n hi coming in to loop 3:");
                    // For continueloop "false", frmitemexisting is shown modally and this handler
                    // resumes only after it closes. The gate below then reads
                    // commonmodule.itemoverwrite, which this file itself only sets to "true" for
                    // multi-item selections.
                    if (continueloop == "false")
                    {
                        frmitemexisting existing_lead = new Melvatix.frmitemexisting();
                        existing_lead.ShowDialog();
                    }

                    fn.logthemessage("\n hi coming in to loop 4:");
                    // Worked case: associate checked, add-sender unchecked, and add-as-contact and
                    // parse unchecked gives false here. Control then falls to the else-if chain,
                    // which closes the form for a contact selection and otherwise shows the
                    // add-sender message.
                    if ((this.checkBoxassociatecandidate.Checked && this.checkAddascandidate.Checked && mailselected || checkBoxaddascontacttoo.Checked) || checkBoxparseattachment.Checked)
                    {
                        // When neither commonmodule.itemoverwrite nor continueloop is "true",
                        // nothing below runs. The button is re-enabled and the dialog stays open
                        // without a message.
                        if (commonmodule.itemoverwrite == "true" || continueloop == "true")
                        {

                            fn.logthemessage("\n hi coming in to loop 5:");
                            if (checkBoxparseattachment.Checked)
                            {
                                parseval = "true";
                                fn.logthemessage("\n hi coming in to loop 6:");
                                // Reads the first attribute of the COUNTRY node at the combo's
                                // index as the parser country value; an empty attribute falls back
                                // to the fixed key in the else branch. countrylist is filled the
                                // first time the parse box is checked, and that check is what
                                // makes this branch reachable.
                                if (string.IsNullOrEmpty(countrylist.Item(comboBoxcountry.SelectedIndex).Attributes.Item(0).InnerText) == false)
                                {
                                    commonmodule.countryresume = countrylist.Item(comboBoxcountry.SelectedIndex).Attributes.Item(0).InnerText;
                                }
                                else
                                {
                                    commonmodule.countryresume = "ECONN_US_KEY";
                                }
                                
                                XmlNode n;
                                
                                XmlDocument doc = new XmlDocument();
                                XmlElement root;
                                // The path is built by plain concatenation, so
                                // commonmodule.gzohouserfolder must end with a path separator. A
                                // missing file is created with an empty userxml root and saved at
                                // once, so both branches yield a root element.
                                if (System.IO.File.Exists(commonmodule.gzohouserfolder + "userxml.xml") == false)
                                {
                                    
                                    doc.LoadXml("<userxml></userxml>");
                                    doc.Save(commonmodule.gzohouserfolder + "userxml.xml");
                                    root = doc.DocumentElement;
                                }
                                else
                                {
                                    doc.Load(commonmodule.gzohouserfolder + "userxml.xml");
                                    root = doc.DocumentElement;
                                }

                                // An existing parsercountry entry is replaced with the current
                                // combo text; when none exists yet, the combo text is added.
                                n = root.SelectSingleNode("parsercountry");
                                if (n != null)
                                {
                                    XmlNode node = root.SelectSingleNode("parsercountry");
                                    root.RemoveChild(node);
                                    fn.AddChild(ref doc, ref root, "parsercountry", comboBoxcountry.Text);
                                }
                                else
                                {
                                    fn.AddChild(ref doc, ref root, "parsercountry", comboBoxcountry.Text);
                                }
                                // Saving here lets checkBoxparseattachment_CheckedChanged
                                // preselect this country the first time the parse box is checked
                                // in a later session.
                                doc.Save(commonmodule.gzohouserfolder + "userxml.xml");
                            }
                            fn.logthemessage("\n hi coming in to loop 7:");
                            if (checkBoxaddascontacttoo.Checked)
                            {
                                contactval = "true";
                            }
                            fn.logthemessage("\n hi coming in to loop 8:");
                            // associateval may already be "true" from checking the associate box.
                            // This step only adds it when an opening has been picked.
                            if (checkBoxassociatecandidate.Checked)
                            {
                                if (!string.IsNullOrEmpty(commonmodule.jobid))
                                {
                                    associateval = "true";
                                }
                            }
                            // Unlike the other flags, addcandidate mirrors the add-sender box on
                            // every click.
                            if (checkAddascandidate.Checked)
                            {
                                addcandidate = "true";
                            }
                            else
                            {
                                addcandidate = "false";
                            }

                            fn.logthemessage("\n hi coming in to loop 9:");
                            // This check runs before the flag test. With the associate box checked
                            // and no opening picked, the form stays open even if parsing or
                            // contact creation alone would have been enough.
                            if (checkBoxassociatecandidate.Checked && string.IsNullOrEmpty(commonmodule.jobid))
                            {
                                fn.Showmsgwindow(commonresource.addascandidate_selectwithoutjob,1);
                            }
                            else 
                            {
                                // addcandidate only counts when a mail is selected (mailselected). For
                                // contacts another option must be active.
                                if (contactval == "true" || associateval == "true" || parseval == "true" || (addcandidate == "true" && mailselected))
                                {
                                    fn.logthemessage("\n if condition part-parseval:" + parseval);
                                    fn.logthemessage("\n if condition part-associatevalval:" + associateval);
                                    fn.logthemessage("\n if condition part-contactval:" + contactval);
                                    // Case-sensitive comparison: text equal to the placeholder is
                                    // ignored, while the same words in other casing would be taken
                                    // as a client.
                                    if (!string.IsNullOrEmpty(textBoxclient.Text) && string.Compare("Select Clients", textBoxclient.Text, false)!= 0)
                                    {
                                        ClientID = textBoxclient.Text;
                                    }
                                    fn.logthemessage("\n hi coming in to loop 11:");
                                    this.buttonok.Enabled = true;
                                    // Close runs only after the flags and ClientID are set, so
                                    // they hold their final values when the form closes.
                                    Close();
                                }
                            }
                        }
                        // Runs on every pass through the main branch, including those that closed
                        // the form or showed the no-opening message.
                        this.buttonok.Enabled = true;
                    }
                    else if (this.checkAddascandidate.Checked)
                    {
                        // Reached when the main test fails but add-sender is checked, for example
                        // a single mail with only add-sender checked and association off. The form
                        // closes without setting addcandidate on this click.
                        Close();
                    }
                    else if (this.contactselected)
                    {
                        // A contact selection has the add-sender box hidden, so with no other
                        // option checked this branch closes the form.
                        Close();
                    }
                    else
                    {
                        fn.Showmsgwindow(commonresource.addassender, 1);
                    
                    }
                }
                else
                {
                    // Over-length client text leaves every flag untouched and the dialog open.
                    fn.Showmsgwindow("Please use the client string value less than or eaual to 250 characters", 1);
                    this.buttonok.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and shown, and the dialog stays open.
                fn.logthemessage("\nError occured while adding candidate:"+ex.Message);
                fn.logthemessage("\nError occured while adding candidate:" + ex.StackTrace);
                fn.Showmsgwindow("Error occured while adding candidate:" + ex.Message, 1);
            }
        }

        /// <summary>
        /// Loads the job openings of the client (staffingtype "2") or department (staffingtype "1")
        /// selected in listBox1. It first clears listBox2, the hidden lists and commonmodule.jobid.
        /// It then pages through the openings, adding one entry per row to listBox2 and to each
        /// hidden list, so a row's index is the same in all of them.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The progress values are fixed milestones, not measurements of work done.
                progressBar1.Value = 5;
                progressBar1.Visible = true;
                bool lastpage = false;
                int fromindex = 1;
                int toindex = 200;
                progressBar1.Value = 15;
                listBox2.Items.Clear();
                // Clearing jobid here stops an opening picked under the previous client from being
                // used after the client changes.
                commonmodule.jobid = null;
                listBoxjobid.Items.Clear();
                listBoxjobstatus.Items.Clear();
                listBoxmanager.Items.Clear();
                listBoxnoofjob.Items.Clear();
                listBoxjobtype.Items.Clear();
                progressBar1.Value = 45;

                // The SelectedIndex test skips loading when nothing is selected in listBox1.
                while (lastpage == false && listBox1.SelectedIndex != -1)
                {
                    string post = null;
                    string Response;
                    // For any staffingtype other than "1" or "2", post stays null.
                    if (commonmodule.staffingtype == "2")
                    {
                        // The search condition filters openings whose client name equals the
                        // selected text, URL-encoded. fromIndex and toIndex ask for a 200-row
                        // window: 1 to 200 first, then 201 to 400.
                        post = "&fromIndex=" + fromindex + "&selectColumns=POSTINGTITLE,ERECNOMANAGER,JOBOPENINGSTATUS&selectColumnType=attributeName&toIndex=" + toindex + "&includeAttrName=true&searchCondition=(CLIENTNAME_Outlook|=|" + HttpUtility.UrlEncode(listBox1.SelectedItem.ToString()) + ")";
                    }
                    else if (commonmodule.staffingtype == "1")
                    {
                        // Same request, filtered on the department name instead of the client
                        // name.
                        post = "&fromIndex=" + fromindex + "&selectColumns=POSTINGTITLE,ERECNOMANAGER,JOBOPENINGSTATUS&selectColumnType=attributeName&toIndex=" + toindex + "&includeAttrName=true&searchCondition=(DEPARTMENTNAME_Outlook|=|" + HttpUtility.UrlEncode(listBox1.SelectedItem.ToString()) + ")";
                    }
                    fn.logthemessage("\nD value=:" + post);
                    fn.logthemessage("\nBefore calling Jobopenings");
                    // The response must be XML. LoadXml throws on anything else, and the catch at
                    // the end shows the job-loading error.
                    Response = fn.APICall(commonmodule.recruiturl + "private/xml/JobOpenings/getRecords?apikey=" + commonmodule.gzohoapikey + "&dynamicValue=DYNAMIC_VALUE_PLACEHOLDER&AUTHTOKEN=" + commonmodule.gzohoticketid+"&SCOPE=zohopeople/recruitapi",post, "Post");
                    
                    fn.logthemessage("\nJobopenings response:"+Response);

                    xmldom.LoadXml(Response);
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
                    jobidlist = xmldom.SelectNodes("/response/result/JobOpenings/row/FL[@attrName='JOBOPENINGID']");
                    fn.logthemessage("\nAfter taking all values of jobopenings");

                    // A page with fewer than 200 titles is treated as the last. For example, 450
                    // openings give pages of 200, 200 and 50, so three calls; exactly 400 gives a
                    // fourth call that returns 0 rows and ends the loop.
                    if (jobtitle.Count < 200)
                    {
                        // Each pass adds exactly one entry to listBox2, listBoxjobid,
                        // listBoxjobstatus and listBoxmanager, using "nojobtitle", "nojobid" or
                        // "nojobstatus" for empty values. That keeps index i pointing at the same
                        // opening in all four lists.
                        for (int i = 0; i <= jobtitle.Count - 1; i++)
                        {
                            if (jobtitle.Item(i).InnerText != "")
                            {
                                // InnerText has already undone one level of XML escaping, so this
                                // Replace undoes a second level, for names that arrive as
                                // &amp;amp;.
                                listBox2.Items.Add(jobtitle.Item(i).InnerText.Replace("&amp;", "&"));
                            }
                            else
                            {
                                listBox2.Items.Add("nojobtitle");
                            }
                            if (jobidlist.Item(i).InnerText != "")
                            {
                                listBoxjobid.Items.Add(jobidlist.Item(i).InnerText);
                            }
                            else
                            {
                                listBoxjobid.Items.Add("nojobid");
                            }

                            if (jobstatus.Item(i).InnerText != "")
                            {
                                listBoxjobstatus.Items.Add(jobstatus.Item(i).InnerText);
                            }
                            else
                            {
                                listBoxjobstatus.Items.Add("nojobstatus");
                            }
                            // Manager text is added as it comes, empty or not; an empty string
                            // still takes its slot.
                            listBoxmanager.Items.Add(managerlist.Item(i).InnerText);

                        }
                        lastpage = true;
                        
                    }
                    else
                    {
                        // A full page: the lists are filled the same way, then the window moves on
                        // by 200 and the loop asks again.
                        for (int i = 0; i <= jobtitle.Count - 1; i++)
                        {
                            if (jobtitle.Item(i).InnerText != "")
                            {
                                listBox2.Items.Add(jobtitle.Item(i).InnerText.Replace("&amp;", "&"));
                            }
                            else
                            {
                                listBox2.Items.Add("nojobtitle");
                            }
                            if (jobidlist.Item(i).InnerText != "")
                            {
                                listBoxjobid.Items.Add(jobidlist.Item(i).InnerText);
                            }
                            else
                            {
                                listBoxjobid.Items.Add("nojobid");
                            }

                            if (jobstatus.Item(i).InnerText != "")
                            {
                                listBoxjobstatus.Items.Add(jobstatus.Item(i).InnerText);
                            }
                            else
                            {
                                listBoxjobstatus.Items.Add("nojobstatus");
                            }
                            listBoxmanager.Items.Add(managerlist.Item(i).InnerText);
                        }
                        fromindex = fromindex + 200;
                        toindex = toindex + 200;
                    }
                    
                }
                fn.logthemessage("\nAfter finishing Jobcount loop");
                
                listBox2.Enabled = true;
                progressBar1.Value = 65;
                // With no openings, a single message row is added and the list is disabled. The
                // row therefore can't be selected and mapped onto the empty hidden lists.
                if (listBox2.Items.Count == 0)
                {

                    listBox2.Items.Add(commonresource.associatetojobopening_nojobopening_labelnojobopening);
                    listBox2.Enabled = false;
                }
                progressBar1.Value = 85;
                // The detail labels stay hidden until listBox2_SelectedIndexChanged fills them for
                // a picked opening.
                labelrecruitername.Visible = false;
                labelmanager.Visible = false;
                labelassociated.Visible = false;
                labelnoofjobs.Visible = false;
                labelopeningstatus.Visible = false;
                labeljobstatus.Visible = false;
                progressBar1.Value = 100;
                progressBar1.Visible = false;
            }
            catch (Exception exe)
            {
                // On failure, the lists keep whatever pages were loaded before the error.
                progressBar1.Visible = false;
                fn.Showmsgwindow(commonresource.associatejobopening_errorloadingjob, 1);
                fn.logthemessage("\n clientcontact-clientlist:" + exe.Message);
                fn.logthemessage("\n clientcontact-clientlist:" + exe.StackTrace);
            }
        }

        /// <summary>
        /// Maps the selected row of listBox2 to the same index in the hidden lists, which depends
        /// on the placeholders added when the openings were loaded. Adding or removing a row in one
        /// list but not the others would attach the wrong job id. listBoxnoofjob is only ever
        /// cleared in this file, so its Count guard keeps those labels hidden.
        /// </summary>
        private void listBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxmanager.Items.Count > 0 && listBox2.SelectedIndex != -1)
            {
                labelmanager.Text = listBoxmanager.Items[listBox2.SelectedIndex].ToString();
                labelrecruitername.Visible = true;
                labelmanager.Visible = true;
            }
            if (listBoxnoofjob.Items.Count > 0 && listBox2.SelectedIndex != -1)
            {
                labelnoofjobs.Text = listBoxnoofjob.Items[listBox2.SelectedIndex].ToString();
                labelassociated.Visible = true;
                labelnoofjobs.Visible = true;
            }
            if (listBoxjobstatus.Items.Count > 0 && listBox2.SelectedIndex != -1)
            {
                labeljobstatus.Text = listBoxjobstatus.Items[listBox2.SelectedIndex].ToString();
                labelopeningstatus.Visible = true;
                labeljobstatus.Visible = true;
            }
            if (listBoxjobid.Items.Count > 0 && listBox2.SelectedIndex != -1)
            {
                // An opening whose id came back empty stores the text "nojobid" here. The Add
                // handlers' IsNullOrEmpty check treats that as a chosen opening.
                commonmodule.jobid = listBoxjobid.Items[listBox2.SelectedIndex].ToString();
            }
            fn.logthemessage("\nListbox 2 items processings");
        }

        /// <summary>
        /// Turning association on swaps the visible Add button to buttonok and pages every client
        /// or department name into listBox1. Turning it off swaps back to ok, clears jobid and
        /// every list, and hides the detail labels.
        /// </summary>
        private void checkBoxassociatecandidate_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                progressBar1.Visible = true;
                
                progressBar1.Value = 10;
                // Both lists are enabled first, undoing any disabled state left by an earlier
                // empty result.
                listBox1.Enabled = true;
                listBox2.Enabled = true;
                if (checkBoxassociatecandidate.Checked == true)
                {
                    // Unchecking the box later does not reset associateval.
                    associateval = "true";
                    progressBar1.Value = 20;
                    // ok and buttonok sit at nearly the same spot, so only one of them is shown at
                    // a time. Which one is shown decides which Click handler runs.
                    this.ok.Visible = false;
                    this.buttonok.Visible = true;
                    buttonok.Text = commonresource.addbuttonaddandassociatelabel;
                    progressBar1.Value = 50;
                    bool lastpage = false;
                    int fromindex = 1;
                    int toindex = 200;

                    // Names are reloaded from scratch on each check, so toggling the box repeats
                    // the full download.
                    listBox1.Items.Clear();
                    String modulename = null;
                    String columnname = null;
                    if (commonmodule.staffingtype == "2")
                    {
                        modulename = "Clients";
                        columnname = "&selectColumns=CLIENTNAME&selectColumnType=attributeName";
                        labelchoosecompanyname.Text = commonresource.associatetojobopening_labelchooseclientname;

                    }
                    else if (commonmodule.staffingtype == "1")
                    {
                        modulename = "Departments";
                        columnname = "&selectColumns=DEPARTMENT&selectColumnType=attributeName";
                        labelchoosecompanyname.Text = commonresource.associatetojobopening_labelchoosedepartmentname;
                    }
                    progressBar1.Value = 70;
                    // Uses the same paging as the job-opening load: 200 names per call, stopping
                    // on the first short page. staffingtype must be "1" or "2" for modulename and
                    // nodelist to be set.
                    while (lastpage == false)
                    {
                        // No search condition is sent, so every name is returned, 200 per call.
                        string post = "&fromIndex=" + fromindex + "&toIndex=" + toindex + "&includeAttrName=true";
                        
                        String Response;
                        fn.logthemessage("\nBefore calling stafftypevalue:" + post);
                        fn.logthemessage("\n" + commonmodule.recruiturl + "private/xml/" + modulename + "/getRecords" + columnname);
                        
                        Response = fn.APICall(commonmodule.recruiturl + "private/xml/" + modulename + "/getRecords?apikey=" + commonmodule.gzohoapikey + "&dynamicValue=DYNAMIC_VALUE_PLACEHOLDER&AUTHTOKEN=" + commonmodule.gzohoticketid + "&SCOPE=zohopeople/recruitapi" + columnname, post, "Post");
                        
                        fn.logthemessage("\nResponse calling stafftypevalue:" + Response.ToString());
                        xmldom.LoadXml(Response);

                        if (commonmodule.staffingtype == "2")
                        {
                            modulename = "Clients";
                            nodelist = xmldom.SelectNodes("/response/result/Clients/row/FL[@attrName='CLIENTNAME']");
                          
                        }
                        else if (commonmodule.staffingtype == "1")
                        {
                            modulename = "Departments";
                            nodelist = xmldom.SelectNodes("/response/result/Departments/row/FL[@attrName='DEPARTMENTNAME']");
                        }

                        if (nodelist.Count < 200)
                        {
                            for (int i = 0; i <= nodelist.Count - 1; i++)
                            {

                                listBox1.Items.Add(nodelist.Item(i).InnerText.Replace("&amp;", "&"));

                            }

                            lastpage = true;
                        }
                        else
                        {
                            for (int i = 0; i <= nodelist.Count - 1; i++)
                            {

                                listBox1.Items.Add(nodelist.Item(i).InnerText.Replace("&amp;", "&"));
                            }
                            fromindex = fromindex + 200;
                            toindex = toindex + 200;
                        }
                    }
                    progressBar1.Value = 80;
                    // An empty result leaves one message row for the staffing type in a disabled
                    // list, so the user can't pick it and start a job-opening search.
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
                    fn.logthemessage("\nformatlist-check-associate-withcontact:"+nodelist.Count);
                }
                else if (checkBoxassociatecandidate.Checked == false)
                {
                    // With association off, no opening may carry over to an Add click.
                    commonmodule.jobid = null;
                    progressBar1.Value = 20;
                    buttonok.Visible = false;
                    buttonok.Text = commonresource.addbuttonaddandassociatelabel;
                    ok.Visible = true;
                    ok.Text = commonresource.addascandidateaddbutton;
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
                    labelnoofjobs.Visible = false;
                    labelopeningstatus.Visible = false;
                    labeljobstatus.Visible = false;

                    progressBar1.Value = 100;
                    progressBar1.Visible = false;
                    commonmodule.jobid = null;
                    fn.logthemessage("\nformatlist-uncheck-associate-withcontact:"+nodelist.Count);
                }
            }
            catch (Exception exe)
            {
                fn.Showmsgwindow("Err:" + exe.Message, 1);
                fn.Showmsgwindow("Err:" + exe.StackTrace, 1);
            }
        }

        /// <summary>
        /// Closing here leaves ClientID null, and the option flags keep whatever earlier clicks
        /// set.
        /// </summary>
        private void buttoncancel_Click(System.Object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Reads the Outlook selection, whose items are numbered from 1, to set up the dialog. Any
        /// mail in the selection sets mailselected and any contact sets contactselected. With a
        /// mixed selection both are set, and the item processed last decides shared controls such
        /// as the parse check box.
        /// </summary>
        private void frmAddcandidate_Load(object sender, EventArgs e)
        {
            try
            {
                Outlook.Application outlookObj;
                Outlook.MAPIFolder folder;

                // ActiveExplorer() supplies the window whose selection is read. It is called again
                // for each property rather than kept in a variable.
                outlookObj = new Outlook.ApplicationClass();
                folder = outlookObj.ActiveExplorer().CurrentFolder;

                // Culture is applied before any resource text below is read, so headings and
                // messages come out in commonmodule.cultureinfo.
                SetCultureInfo(commonmodule.cultureinfo);
                int i;
                // For multi-mail selections, parseflag stops the attachment scan once one mail
                // with a supported attachment has been found.
                bool parseflag = false;

                commonmodule.jobid = null;

                // An empty selection shows the select-item message and closes the form.
                if (outlookObj.ActiveExplorer().Selection.Count > 0)
                {
                    // Outlook collections are numbered from 1, so i runs from 1 to Count
                    // inclusive.
                    for (i = 1; i <= outlookObj.ActiveExplorer().Selection.Count; i++)
                    {
                        Object selObject = outlookObj.ActiveExplorer().Selection.Item(i);

                        if (selObject is Outlook.MailItem)
                        {
                            mailselected = true;
                            Outlook.MailItem mailitem = selObject as Outlook.MailItem;

                            // Only a single selected mail gets the sender lookup, heading text,
                            // format scan and candidate check. Several mails fall to the else
                            // branch.
                            if (outlookObj.ActiveExplorer().Selection.Count == 1)
                            {
                                String senderemail = null;
                                string user = null;
                                string recipient = null;
                            	Redemption.SafeCurrentUser safeuser = new Redemption.SafeCurrentUser();
                                // The Redemption wrappers are used to read the SMTP addresses of
                                // the current user, the sender and each recipient.
                                safeuser.Address = outlookObj.ActiveExplorer().Session.CurrentUser.Address;
                                user = safeuser.SMTPAddress;
                                
                                Redemption.SafeMailItem safemailitem = new Redemption.SafeMailItem();
                                safemailitem.Item = mailitem;
                                Redemption.AddressEntry mailsender = safemailitem.Sender;
                                senderemail = mailsender.SMTPAddress;
                                Redemption.SafeRecipients recipients = safemailitem.Recipients;
                                // With ReceivedByName empty and To set, the recipients' SMTP
                                // addresses are joined with commas. The last one gets no comma, so
                                // three recipients a, b and c give "a,b,c".
                                if (string.IsNullOrEmpty(mailitem.ReceivedByName) == true && string.IsNullOrEmpty(mailitem.To) == false)
                                {
                                    for (int j = 1; j <= recipients.Count; j++)
                                    {
                                        Redemption.SafeRecipient rec = recipients.Item(j);
                                        if (j == recipients.Count)
                                        {
                                            recipient = recipient + rec.AddressEntry.SMTPAddress;
                                        }
                                        else
                                        {
                                            recipient = recipient + rec.AddressEntry.SMTPAddress + ",";
                                        }
                                    }
                                }
                                // With ReceivedByName set, the same recipient list is built, but
                                // the heading below uses the sender's name instead.
                                if (string.IsNullOrEmpty(mailitem.ReceivedByName) == false)
                                {
                                    for (int j = 1; j <= recipients.Count; j++)
                                    {
                                        Redemption.SafeRecipient rec = recipients.Item(j);
                                        if (j == recipients.Count)
                                        {
                                            recipient = recipient + rec.AddressEntry.SMTPAddress;
                                        }
                                        else
                                        {
                                            recipient = recipient + rec.AddressEntry.SMTPAddress + ",";
                                        }

                                    }
                                }
                                // When ReceivedByName and To are both empty, neither heading block
                                // runs and the heading keeps its designer text.
                                if (string.IsNullOrEmpty(mailitem.ReceivedByName) == false)
                                {
                                    if (mailsender.Name.Contains("@"))
                                        labelheadingaddascandidate.Text = mailsender.Name;
                                    else
                                        labelheadingaddascandidate.Text = mailsender.Name;
                                }
                                if (string.IsNullOrEmpty(mailitem.ReceivedByName) == true && string.IsNullOrEmpty(mailitem.To) == false)
                                {
                                    if (mailsender.Name.Contains("@"))
                                        labelheadingaddascandidate.Text = recipient;
                                    else
                                        labelheadingaddascandidate.Text = recipient;                                    
                                }
                                XmlDocument doc = new XmlDocument();
                                // commonmodule.countryformat must hold XML with a Supported
                                // Formats field. LoadXml throws otherwise, and Load's catch shows
                                // the select-item message.
                                doc.LoadXml(commonmodule.countryformat);
                                formatsupport = doc.SelectNodes("/response/result/recorddetail/FL[@val='Supported Formats']/FORMAT");
                                
                                bool resumeformatsupport = false;

                                // Attachments are checked in order and the scan stops at the first
                                // supported one, so the parse box is shown as soon as any
                                // attachment qualifies.
                                foreach (Outlook.Attachment attachment in mailitem.Attachments)
                                {
                                    fn.logthemessage("\nBefore checking file format:" + attachment.FileName);
                                    fn.logthemessage("\nBefore checking file format-support:");
                                    resumeformatsupport = fn.checkfileparseformat(attachment.FileName, formatsupport);
                                   
                                    if (resumeformatsupport == true)
                                    {
                                        break;
                                    }
                                }
                                if (resumeformatsupport == true)
                                {
                                    checkBoxparseattachment.Visible = true; 
                                }
                                else
                                {
                                    checkBoxparseattachment.Visible = false; 
                                    labelresumeformat.Visible = false;
                                    comboBoxcountry.Visible = false;
                                }

                                // A fresh Errform is put in commonmodule.errfrm before the check,
                                // and its grid rows are cleared right after.
                                commonmodule.errfrm = new Errform();

                                fn.logthemessage("\nBefore checkcandidate:" + senderemail + ",mailitem:" + mailitem);
                                // The returned string becomes continueloop, which the Add handlers
                                // test against "false" and "true".
                                continueloop = fn.checkcandidate(senderemail, "mailitem");
                                commonmodule.errfrm.dataGridView1.Rows.Clear();

                            }
                            else
                            {
                                // With several mails, the parse box is shown whether or not any
                                // attachment is supported; the scan only sets parseflag.
                                checkBoxparseattachment.Visible = true;
                                if (parseflag == false)
                                {
                                    XmlDocument doc = new XmlDocument();
                                    doc.LoadXml(commonmodule.countryformat);
                                    formatsupport = doc.SelectNodes("/response/result/recorddetail/FL[@val='Supported Formats']/FORMAT");

                                    bool resumeformatsupport = false;
                                    foreach (Outlook.Attachment attachment in mailitem.Attachments)
                                    {

                                        fn.logthemessage("\nBefore checking file format:" + attachment.FileName);

                                        fn.logthemessage("\nBefore checking file format-support:");
                                        resumeformatsupport = fn.checkfileparseformat(attachment.FileName, formatsupport);
                                        if (resumeformatsupport==true)
                                        {
                                            if (resumeformatsupport == true)
                                            {
                                                checkBoxparseattachment.Visible = true; 
                                                parseflag = true;
                                                break;
                                            }
                                        }
                                    }
                                }

                                // The heading shows the selection count, for example 3 for three
                                // selected mails.
                                labelheadingaddascandidate.Text = string.Format(commonresource.signin_addcandidatemulitplemails, outlookObj.ActiveExplorer().Selection.Count);
                                comboBoxcountry.Visible = true;
                                // Setting both to "true" lets the Add handlers skip the
                                // existing-item dialog and pass the overwrite gate for multi-item
                                // selections.
                                continueloop = "true";
                                commonmodule.itemoverwrite="true";
                            }
                        }
                        else if (selObject is Outlook.ContactItem)
                        {
                            // The add-sender box is hidden for contacts, so clicks close through
                            // the contactselected branch when no other option is checked.
                            contactselected = true;
                            this.checkAddascandidate.Visible = false;
                            if (outlookObj.ActiveExplorer().Selection.Count == 1)
                            {
                                Outlook.ContactItem contactitem = selObject as Outlook.ContactItem;

                                // The heading is the first name, a comma and the first email
                                // address.
                                labelheadingaddascandidate.Text = contactitem.FirstName + ", " + contactitem.Email1Address;

                                commonmodule.errfrm = new Errform();
                                fn.logthemessage("\nBefore checkcandidate:" + contactitem.Email1Address + ",contactitem:");
                                continueloop = fn.checkcandidate(contactitem.Email1Address, "contactitem");
                                commonmodule.errfrm.dataGridView1.Rows.Clear();
                            }
                            else
                            {
                                labelheadingaddascandidate.Text = string.Format(commonresource.signin_addcandiatemultiplecontacts, outlookObj.ActiveExplorer().Selection.Count);
                                continueloop = "true";
                                commonmodule.itemoverwrite = "true";
                            }
                            // These lines run for every contact, so in a mixed selection a contact
                            // processed after a mail hides the parse controls again.
                            checkBoxparseattachment.Visible = false;
                            labelresumeformat.Visible = false;
                            comboBoxcountry.Visible = false;
                        }
                    }
                }
                else
                {
                    fn.Showmsgwindow(commonresource.addascandidate_withoutsingleitem_errorselectsingleitemforcandidate,0);
                    Close();
                    
                }

                // SetCultureInfo always sets the client label; this step swaps in the department
                // label for staffingtype "1".
                if (commonmodule.staffingtype == "2")
                {
                    labelchoosecompanyname.Text = commonresource.associatetojobopening_labelchooseclientname;
                }
                else if (commonmodule.staffingtype == "1")
                {
                    labelchoosecompanyname.Text = commonresource.associatetojobopening_labelchoosedepartmentname;
                }

            }
            catch (Exception)
            {
                // Any failure, such as having no active explorer, ends here with the select-item
                // message. Unlike the empty-selection branch, the form is not closed.
                fn.Showmsgwindow(commonresource.addascandidate_withoutsingleitem_errorselectsingleitemforcandidate, 0);
            }
        }

        /// <summary>
        /// Sets both culture and UI culture on the current thread, then rewrites each visible
        /// caption from commonresource. An unknown culture name makes the CultureInfo constructor
        /// throw, and the exception reaches Load's catch.
        /// </summary>
        private void SetCultureInfo(string culture)
        {
            CultureInfo selectedculture = new CultureInfo(culture);

            Thread.CurrentThread.CurrentCulture = selectedculture;
            Thread.CurrentThread.CurrentUICulture = selectedculture;  
                     
            // The form title is the form-heading resource formatted with the candidate module
            // label.
            this.Text = string.Format(commonresource.addascandidate_formheading_labeladdascandidate, commonresource.errorformmessage_labelmodule_labelcandidate);            
            buttonok.Text = commonresource.addascandidateaddbutton;
            buttoncancel.Text = commonresource.signin_labelcancel;
            linkhelp.Text= commonresource.signin_labelhelp;
            checkBoxparseattachment.Text= commonresource.addascandidate_labelparseattachment;
            checkBoxassociatecandidate.Text= commonresource.addascandidate_labelassociatecandidate;
            checkBoxaddascontacttoo.Text= commonresource.addascandidate_labeladdascontacttoo;
            labelrecruitername.Text = commonresource.associatetojobopening_selectjobopening_labelrecruitername;
            labeljobstatus.Text = commonresource.associatetojobopening_choosejobopening_labeljobopeningstatus;
            labelchoosecompanyname.Text = commonresource.associatetojobopening_labelchooseclientname;
            labelchoosejobopening.Text = commonresource.associatetojobopening_labelchoosejobopening;
            labelresumeformat.Text = commonresource.addascandidate_selectparseattachment_labelresumeformat;
            checkAddascandidate.Text = commonresource.addassender;
            // Every culture other than exactly "en-US" switches the form and the listed controls
            // to 8-point Arial Narrow.
            if (commonmodule.cultureinfo != "en-US")
            {
                this.Font = new Font("Arial Narrow", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                buttonok.Font = new Font("Arial Narrow", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                buttoncancel.Font = new Font("Arial Narrow", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                linkhelp.Font = new Font("Arial Narrow", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                checkAddascandidate.Font = new Font("Arial Narrow", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                checkBoxparseattachment.Font = new Font("Arial Narrow", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                checkBoxassociatecandidate.Font = new Font("Arial Narrow", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                checkBoxaddascontacttoo.Font = new Font("Arial Narrow", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                labelrecruitername.Font = new Font("Arial Narrow", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                labeljobstatus.Font = new Font("Arial Narrow", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                labelchoosecompanyname.Font = new Font("Arial Narrow", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                labelchoosejobopening.Font = new Font("Arial Narrow", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                labelresumeformat.Font = new Font("Arial Narrow", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            }           
        }

        /// <summary>
        /// Shows the country combo and its label only while the parse box is checked. The combo is
        /// filled once, from the Supported Countries nodes of commonmodule.countryformat. On that
        /// first fill, the selection is restored from the parsercountry entry in userxml.xml or set
        /// to "USA/CANADA"; later checks always reset it to "USA/CANADA".
        /// </summary>
        private void checkBoxparseattachment_CheckedChanged(object sender, EventArgs e)
        {
            // Hiding first means every path starts from the hidden state.
            comboBoxcountry.Visible = false;
            labelresumeformat.Visible = false;
            if (checkBoxparseattachment.Checked == true)
            {
                int i;

                if (comboBoxcountry.Items.Count < 1)
                {
                    // This reuses xmldom, so any client or job response loaded into it earlier is
                    // replaced.
                    xmldom.LoadXml(commonmodule.countryformat);

                    countrylist = xmldom.SelectNodes("/response/result/recorddetail/FL[@val='Supported Countries']/COUNTRY");
                    formatlist = xmldom.SelectNodes("/response/result/recorddetail/FL[@val='Supported Formats']/FORMAT");
                    fn.logthemessage("\nFormat--------:" + xmldom.DocumentElement.OuterXml);
                    for (i = 0; i <= countrylist.Count - 1; i++)
                    {

                        comboBoxcountry.Items.Add(countrylist.Item(i).InnerText);

                    }
                    comboBoxcountry.Visible = true;
                    labelresumeformat.Visible = true;
                    // Index 0 is a default that the lookup below overrides.
                    comboBoxcountry.SelectedIndex = 0;
                    XmlDocument doc = new XmlDocument();
                    XmlElement root;
                    if (System.IO.File.Exists(commonmodule.gzohouserfolder + "userxml.xml") == false)
                    {

                        doc.LoadXml("<userxml></userxml>");
                        doc.Save(commonmodule.gzohouserfolder + "userxml.xml");
                        root = doc.DocumentElement;
                    }
                    else
                    {
                        doc.Load(commonmodule.gzohouserfolder + "userxml.xml");
                        root = doc.DocumentElement;
                    }
                    
                    XmlNode n;
                    n = root.SelectSingleNode("parsercountry");
                    string country = null;
                    if (n != null)
                    {
                        country = root.SelectSingleNode("parsercountry").InnerText;
                        int index;
                        // FindString does a case-insensitive prefix search and returns -1 when
                        // nothing matches. Setting SelectedIndex to -1 leaves the combo with no
                        // selection.
                        index = comboBoxcountry.FindString(country);
                        comboBoxcountry.SelectedIndex = index;
                    }
                    else
                    {
                        int index;
                        index = comboBoxcountry.FindString("USA/CANADA");
                        comboBoxcountry.SelectedIndex = index;
                    }
                }
                else
                {
                    comboBoxcountry.Visible = true;
                    labelresumeformat.Visible = true;
                    int index;
                    index = comboBoxcountry.FindString("USA/CANADA");
                    comboBoxcountry.SelectedIndex = index;
                }
               
                // formatlist was set by the first fill, so its Count is available here.
                fn.logthemessage("\nformatlist-check-parsing-withcontact:" + formatlist.Count);

            }
            else if (checkBoxparseattachment.Checked == false) 
            {
                comboBoxcountry.Visible = false;
                labelresumeformat.Visible = false;
                // This branch only runs after a check, because the box starts unchecked and the
                // event fires on change. formatlist is therefore already set.
                fn.logthemessage("\nformatlist-uncheck-parsing-withcontact:" + formatlist.Count);
            }
        }

        private void linkhelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the help page with the system's default handler for web addresses.
            System.Diagnostics.Process.Start("https://www.recruitdesk.example/help/add-candidate-from-outlook.html");
        }

        /// <summary>
        /// When checked, walks the Outlook selection again. For a single mail it shows the
        /// add-sender box and asks svc.checkclient about the sender. For a single contact it asks
        /// about the contact's first email and copies its company name into textBoxclient. For each
        /// selected item it pages every client or department name into an autocomplete list for
        /// textBoxclient, and finally shows the box.
        /// </summary>
        private void checkBoxaddascontacttoo_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxaddascontacttoo.Checked)
            {
                Outlook.Application outlookObj;
                Outlook.MAPIFolder folder;

                outlookObj = new Outlook.ApplicationClass();
                folder = outlookObj.ActiveExplorer().CurrentFolder;
               
                int i;
                // A separate helper instance is used for this handler's calls, logging and
                // messages.
                functionsss svc = new functionsss();
                if (outlookObj.ActiveExplorer().Selection.Count > 0)
                {
                    for (i = 1; i <= outlookObj.ActiveExplorer().Selection.Count; i++)
                    {
                        Object selObject = outlookObj.ActiveExplorer().Selection.Item(i);

                        if (selObject is Outlook.MailItem)
                        {
                            if(outlookObj.ActiveExplorer().Selection.Count==1)
                            {
                                Outlook.MailItem mailitem = selObject as Outlook.MailItem;
                                String senderemail = null;
                                String user = null;
                                // Shows the add-sender box again, which a contact in the Load
                                // selection may have hidden.
                                checkAddascandidate.Visible = true;
                            	Redemption.SafeCurrentUser safeuser = new Redemption.SafeCurrentUser();
                                safeuser.Address = outlookObj.ActiveExplorer().Session.CurrentUser.Address;
                                user = safeuser.SMTPAddress;
                                
                                Redemption.SafeMailItem safemailitem = new Redemption.SafeMailItem();
                                safemailitem.Item = mailitem;
                                Redemption.AddressEntry mailsender = safemailitem.Sender;
                                senderemail = mailsender.SMTPAddress;

                                commonmodule.errfrm = new Errform();
                                // The client check result replaces the candidate check result from
                                // Load, so the next Add click acts on this value.
                                continueloop = svc.checkclient(senderemail, "mailitem");
                                commonmodule.errfrm.dataGridView1.Rows.Clear();
                            }
                            else
                            {
                                continueloop = "true";
                                commonmodule.itemoverwrite="true";
                            }
                            // A new collection is built for every selected item. The names are
                            // therefore downloaded once per item, and the textbox keeps the
                            // collection assigned last.
                            AutoCompleteStringCollection collectionclient = new AutoCompleteStringCollection();
                            try
                            {
                                bool lastpage = false;
                                int fromindex = 1;
                                int toindex = 200;
                                String modulename = null;
                                String columnname = null;
                                if (commonmodule.staffingtype == "2")
                                {
                                    modulename = "Clients";
                                    columnname = "&selectColumns=CLIENTNAME&selectColumnType=attributeName";
                                }
                                else if (commonmodule.staffingtype == "1")
                                {
                                    modulename = "Departments";
                                    columnname = "&selectColumns=DEPARTMENT&selectColumnType=attributeName";
                                }

                                while (lastpage == false)
                                {
                                    // Same 200-row paging as the other name loads; a page shorter
                                    // than 200 ends the loop.
                                    string post = "&fromIndex=" + fromindex + "&toIndex=" + toindex + "&includeAttrName=true";

                                    String response = svc.APICall(commonmodule.recruiturl + "private/xml/" + modulename + "/getRecords?apikey=" + commonmodule.gzohoapikey + "&dynamicValue=DYNAMIC_VALUE_PLACEHOLDER&AUTHTOKEN=" + commonmodule.gzohoticketid + "&SCOPE=zohopeople/recruitapi" + columnname, post, "Post");
                                    xmldom.LoadXml(response);
                                    svc.logthemessage("\nThe client contact candidate response:" + response);

                                    if (commonmodule.staffingtype == "2")
                                    {
                                        modulename = "Clients";
                                        nodelist = xmldom.SelectNodes("/response/result/Clients/row/FL[@attrName='CLIENTNAME']");
                                    }
                                    else if (commonmodule.staffingtype == "1")
                                    {
                                        modulename = "Departments";
                                        nodelist = xmldom.SelectNodes("/response/result/Departments/row/FL[@attrName='DEPARTMENTNAME']");
                                    }
                                    if (nodelist.Count < 200)
                                    {
                                        for (int k = 0; k <= nodelist.Count - 1; k++)
                                        {

                                            collectionclient.Add(nodelist.Item(k).InnerText.Replace("&amp;", "&"));

                                        }
                                        lastpage = true;
                                    }
                                    else
                                    {
                                        for (int k = 0; k <= nodelist.Count - 1; k++)
                                        {

                                            collectionclient.Add(nodelist.Item(k).InnerText.Replace("&amp;", "&"));
                                        }
                                        fromindex = fromindex + 200;
                                        toindex = toindex + 200;
                                    }

                                }
                            }
                            catch (Exception exe)
                            {
                                // Errors show the message and then the stack trace in two windows.
                                // The textbox still receives whatever names were collected before
                                // the failure.
                                svc.Showmsgwindow("Err:" + exe.Message, 1);
                                svc.Showmsgwindow("Err:" + exe.StackTrace, 1);
                            }
                            // SuggestAppend completes the text inline and also drops down matching
                            // names from the custom source.
                            textBoxclient.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                            textBoxclient.AutoCompleteCustomSource = collectionclient;
                            textBoxclient.AutoCompleteSource = AutoCompleteSource.CustomSource;

                            

                        }
                        else if (selObject is Outlook.ContactItem)
                        {
                            // Contacts get the same name download as mails. The single-contact
                            // check runs after the autocomplete list is set.
                            AutoCompleteStringCollection collectionclient = new AutoCompleteStringCollection();
                            try
                            {
                                bool lastpage = false;
                                int fromindex = 1;
                                int toindex = 200;
                                String modulename = null;
                                String columnname = null;
                                if (commonmodule.staffingtype == "2")
                                {
                                    modulename = "Clients";
                                    columnname = "&selectColumns=CLIENTNAME&selectColumnType=attributeName";
                                }
                                else if (commonmodule.staffingtype == "1")
                                {
                                    modulename = "Departments";
                                    columnname = "&selectColumns=DEPARTMENT&selectColumnType=attributeName";
                                }

                                while (lastpage == false)
                                {
                                    string post = "&fromIndex=" + fromindex + "&toIndex=" + toindex + "&includeAttrName=true";

                                    String response = svc.APICall(commonmodule.recruiturl + "private/xml/" + modulename + "/getRecords?apikey=" + commonmodule.gzohoapikey + "&dynamicValue=DYNAMIC_VALUE_PLACEHOLDER&AUTHTOKEN=" + commonmodule.gzohoticketid + "&SCOPE=zohopeople/recruitapi" + columnname, post, "Post");
                                    xmldom.LoadXml(response);
                                    svc.logthemessage("\nThe client contact candidate response:" + response);

                                    if (commonmodule.staffingtype == "2")
                                    {
                                        modulename = "Clients";
                                        nodelist = xmldom.SelectNodes("/response/result/Clients/row/FL[@attrName='CLIENTNAME']");
                                    }
                                    else if (commonmodule.staffingtype == "1")
                                    {
                                        modulename = "Departments";
                                        nodelist = xmldom.SelectNodes("/response/result/Departments/row/FL[@attrName='DEPARTMENTNAME']");
                                    }

                                    if (nodelist.Count < 200)
                                    {
                                        for (int k = 0; k <= nodelist.Count - 1; k++)
                                        {

                                            collectionclient.Add(nodelist.Item(k).InnerText.Replace("&amp;", "&"));

                                        }
                                        lastpage = true;
                                    }
                                    else
                                    {
                                        for (int k = 0; k <= nodelist.Count - 1; k++)
                                        {
                                            collectionclient.Add(nodelist.Item(k).InnerText.Replace("&amp;", "&"));
                                        }
                                        fromindex = fromindex + 200;
                                        toindex = toindex + 200;
                                    }

                                }
                            }
                            catch (Exception exe)
                            {
                                svc.logthemessage("Err:" + exe.StackTrace);
                                svc.Showmsgwindow("Err:" + exe.Message, 1);
                            }
                            textBoxclient.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                            textBoxclient.AutoCompleteCustomSource = collectionclient;
                            textBoxclient.AutoCompleteSource = AutoCompleteSource.CustomSource;
                            if (outlookObj.ActiveExplorer().Selection.Count == 1)
                            {
                                Outlook.ContactItem contact = selObject as Outlook.ContactItem;
                                commonmodule.errfrm = new Errform();
                                // The contact's first email address is checked as a client, and
                                // the result replaces continueloop.
                                continueloop = svc.checkclient(contact.Email1Address, "contactitem");
                                commonmodule.errfrm.dataGridView1.Rows.Clear();
                                // An empty company name leaves the box blank; moving the mouse out
                                // of it then brings back the placeholder.
                                if (!string.IsNullOrEmpty(contact.CompanyName))
                                    textBoxclient.Text = contact.CompanyName;
                                else
                                    textBoxclient.Text = "";
                            }
                            else
                            {
                                continueloop = "true";
                                commonmodule.itemoverwrite = "true";
                            }
                        }
                    }
                    // Shown once after the loop, for any mix of mails and contacts.
                    textBoxclient.Visible = true;
                }
                else
                {
                    // Same select-item message as Load, formatted with the client-contact label,
                    // then the form closes.
                    svc.Showmsgwindow(string.Format(commonresource.addascandidate_withoutsingleitem_errorselectsingleitemforcandidate, commonresource.errorformmessage_labelmodule_labelclientcontact), 0);
                    Close();
                }
            }
            else if (checkBoxaddascontacttoo.Checked == false)
            {
                // Hiding keeps the typed text, and the Add handlers read textBoxclient.Text
                // whether or not the box is visible.
                textBoxclient.Visible = false;
            }
        }

        /// <summary>
        /// Placeholder handling: an exact "Select Clients" is cleared when the mouse enters, and an
        /// empty box gets the placeholder back when the mouse leaves. Focus moves to buttonok in
        /// both cases.
        /// </summary>
        private void textBoxclient_MouseEnter(object sender, EventArgs e)
        {
            if (this.textBoxclient.Text =="Select Clients")
            {
                textBoxclient.Text = "";
                buttonok.Focus();
            }
        }

        private void textBoxclient_MouseLeave(object sender, EventArgs e)
        {
            if (this.textBoxclient.Text == "")
            {
                textBoxclient.Text = "Select Clients";
                buttonok.Focus();
            }
        }

        /// <summary>
        /// Line for line the same as buttonok_Click. This is the Click handler of ok, the button
        /// shown while association is off.
        /// </summary>
        private void ok_Click(object sender, EventArgs e)
        {
            fn.logthemessage("\n hi coming in to loop 1:");
            try
            {
                if (textBoxclient.Text.Length <= 250)
                {
                    fn.logthemessage("\n hi coming in to loop 2:");
                    fn.logthemessage("\n hi coming in to loop 3:");
                    if (continueloop == "false")
                    {
                        frmitemexisting existing_lead = new Melvatix.frmitemexisting();
                        existing_lead.ShowDialog();
                    }

                    fn.logthemessage("\n hi coming in to loop 4:");
                    // Same grouping as in buttonok_Click: (associate and add-sender and a mail) or
                    // add-as-contact or parse. Keep both handlers identical. buttonok runs
                    // buttonok_Click and ok runs this one, and which of the two is visible depends
                    // on the associate check box.
                    if ((this.checkBoxassociatecandidate.Checked && this.checkAddascandidate.Checked && mailselected || checkBoxaddascontacttoo.Checked) || checkBoxparseattachment.Checked)
                    {
                        // A single-item selection only passes when the check in Load or in the
                        // contact handler returned "true", or when commonmodule.itemoverwrite is
                        // "true".
                        if (commonmodule.itemoverwrite == "true" || continueloop == "true")
                        {

                            fn.logthemessage("\n hi coming in to loop 5:");
                            if (checkBoxparseattachment.Checked)
                            {
                                parseval = "true";
                                fn.logthemessage("\n hi coming in to loop 6:");
                                // The combo index must match the countrylist order built by the
                                // parse handler for this lookup to pick the chosen country.
                                if (string.IsNullOrEmpty(countrylist.Item(comboBoxcountry.SelectedIndex).Attributes.Item(0).InnerText) == false)
                                {
                                    commonmodule.countryresume = countrylist.Item(comboBoxcountry.SelectedIndex).Attributes.Item(0).InnerText;
                                }
                                else
                                {
                                    commonmodule.countryresume = "ECONN_US_KEY";
                                }

                                XmlNode n;

                                XmlDocument doc = new XmlDocument();
                                XmlElement root;
                                if (System.IO.File.Exists(commonmodule.gzohouserfolder + "userxml.xml") == false)
                                {

                                    doc.LoadXml("<userxml></userxml>");
                                    doc.Save(commonmodule.gzohouserfolder + "userxml.xml");
                                    root = doc.DocumentElement;
                                }
                                else
                                {
                                    doc.Load(commonmodule.gzohouserfolder + "userxml.xml");
                                    root = doc.DocumentElement;
                                }

                                n = root.SelectSingleNode("parsercountry");
                                if (n != null)
                                {
                                    XmlNode node = root.SelectSingleNode("parsercountry");
                                    root.RemoveChild(node);
                                    fn.AddChild(ref doc, ref root, "parsercountry", comboBoxcountry.Text);
                                }
                                else
                                {
                                    fn.AddChild(ref doc, ref root, "parsercountry", comboBoxcountry.Text);
                                }
                                doc.Save(commonmodule.gzohouserfolder + "userxml.xml");
                            }
                            fn.logthemessage("\n hi coming in to loop 7:");
                            if (checkBoxaddascontacttoo.Checked)
                            {
                                contactval = "true";
                            }
                            fn.logthemessage("\n hi coming in to loop 8:");
                            if (checkBoxassociatecandidate.Checked)
                            {
                                if (!string.IsNullOrEmpty(commonmodule.jobid))
                                {
                                    associateval = "true";
                                }
                            }
                            if (checkAddascandidate.Checked)
                            {
                                addcandidate = "true";
                            }
                            else
                            {
                                addcandidate = "false";
                            }

                            fn.logthemessage("\n hi coming in to loop 9:");
                            // Example: association on, the client list showed its no-opening row,
                            // so jobid is null; the message is shown and the form stays open.
                            if (checkBoxassociatecandidate.Checked && string.IsNullOrEmpty(commonmodule.jobid))
                            {
                                fn.Showmsgwindow(commonresource.addascandidate_selectwithoutjob, 1);
                            }
                            else
                            {
                                // Example: a single mail with only parse checked gives parseval
                                // "true" and closes the form even with add-sender off.
                                if (contactval == "true" || associateval == "true" || parseval == "true" || (addcandidate == "true" && mailselected))
                                {
                                    fn.logthemessage("\n if condition part-parseval:" + parseval);
                                    fn.logthemessage("\n if condition part-associatevalval:" + associateval);
                                    fn.logthemessage("\n if condition part-contactval:" + contactval);
                                    if (!string.IsNullOrEmpty(textBoxclient.Text) && string.Compare("Select Clients", textBoxclient.Text, false) != 0)
                                    {
                                        ClientID = textBoxclient.Text;
                                    }
                                    fn.logthemessage("\n hi coming in to loop 11:");
                                    this.buttonok.Enabled = true;
                                    Close();
                                }
                            }
                        }
                        this.buttonok.Enabled = true;
                    }
                    else if (this.checkAddascandidate.Checked)
                    {
                        // A single mail with only add-sender checked and association off ends
                        // here.
                        Close();
                    }
                    else if (this.contactselected)
                    {
                        Close();
                    }
                    else
                    {
                        fn.Showmsgwindow(commonresource.addassender, 1);

                    }
                }
                else
                {
                    // Over-length client text keeps the dialog open with every flag unchanged.
                    fn.Showmsgwindow("Please use the client string value less than or eaual to 250 characters", 1);
                    this.buttonok.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                fn.logthemessage("\nError occured while adding candidate:" + ex.Message);
                fn.logthemessage("\nError occured while adding candidate:" + ex.StackTrace);
                fn.Showmsgwindow("Error occured while adding candidate:" + ex.Message, 1);
            }
        }       
    }
}
