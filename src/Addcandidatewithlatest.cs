/*
 * Turns mail or contact items selected in Outlook into candidate records on the service at
 * commonmodule.recruiturl, optionally linked to a job opening and also added as client contacts.
 * Ticking the associate box fills listBox1 with clients or departments, choosing one fills
 * listBox2 and hidden parallel lists with job openings, and choosing a job sets
 * commonmodule.jobid. ok_Click sends each mail through doparser, domailenable or
 * addassendercandidate as the radio buttons choose, posts contacts directly, and the ids the
 * service returns go to associatecandidate. countrylist and formatlist must be filled by Load or a
 * radio handler before ok_Click reads them.
 */
#region Using Directives
using System;
using System.Xml;
using System.Xml.Xsl;

using System.Text;
using System.Xml.XPath;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Resources;
using System.Collections.Specialized;
using System.Web;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;
using System.Security;

#endregion

namespace Melvatix
{
    /// <summary>
    /// Class to with properties and methods to addcandidatewithlatest
    /// </summary>
    public class Addcandidatewithlatest : Form
    {
        #region Declaration Part
        /// <summary>
        /// Shared helper for logging, message windows, format checks and service calls; doparser
        /// and checkBoxaddascontacttoo_CheckedChanged create their own local instance instead of
        /// using this one.
        /// </summary>
        functionsss fn = new functionsss();
        /// <summary>
        /// Name nodes from the latest page of clients or departments; Load, the associate handler
        /// and the add-as-contact handler each overwrite it, and a Count below 200 marks the last
        /// page.
        /// </summary>
        XmlNodeList nodelist;
        /// <summary>
        /// ERECNOMANAGER nodes of the latest job-openings page; the same XPath is used whichever
        /// staffing type is set.
        /// </summary>
        XmlNodeList managerlist;
        /// <summary>
        /// POSTINGTITLE nodes of the latest job-openings page; their Count decides whether another
        /// page is requested and how many rows go into listBox2 and the hidden lists.
        /// </summary>
        XmlNodeList jobtitle;
        XmlNodeList noofjob;
        /// <summary>
        /// JOBOPENINGSTATUS nodes, read by the same row index as jobtitle, so the nth status
        /// belongs to the nth title.
        /// </summary>
        XmlNodeList jobstatus;
        XmlNodeList jobtype;
        /// <summary>
        /// JOBOPENINGID nodes of the latest page only, while listBoxjobid keeps the ids of every
        /// page loaded; listBox2_SelectedIndexChanged tests this Count but reads the id from
        /// listBoxjobid.
        /// </summary>
        XmlNodeList jobidlist;
        /// <summary>
        /// COUNTRY nodes from commonmodule.countryformat, added to comboBoxcountry in the same
        /// order, so ok_Click can use the combo box SelectedIndex as an index into this list.
        /// </summary>
        XmlNodeList countrylist;
        /// <summary>
        /// FORMAT nodes from the same document; doparser passes them to fn.checkfileparseformat for
        /// every attachment name.
        /// </summary>
        XmlNodeList formatlist;
        /// <summary>
        /// FORMAT nodes loaded by Load only to decide whether any attachment of the selected mails
        /// passes fn.checkfileparseformat.
        /// </summary>
        XmlNodeList formatsupport;
        /// <summary>
        /// One document reused by Load, the radio handlers and the list handlers; each of them
        /// reloads it with LoadXml before selecting nodes, so none depends on what an earlier
        /// handler left in it.
        /// </summary>
        XmlDocument xmldom = new XmlDocument();
        /// <summary>
        /// Form-level parameters read only by associatecandidate; the upload methods declare a
        /// local collection with the same name, which hides this one inside them.
        /// </summary>
        NameValueCollection NC = new NameValueCollection();
        /// <summary>
        /// Set true by Load when any selected item is a mail.
        /// </summary>
        bool mailselected = false;
        /// <summary>
        /// Set true by Load when any selected item is a contact.
        /// </summary>
        bool contactselected = false;
        string parseval = "false";
        /// <summary>
        /// Set to "true" while the associate check box is ticked; associatecandidate posts nothing
        /// unless it is "true", which is what stops association after the box is cleared even
        /// though doparser, domailenable and addassendercandidate call associatecandidate whenever
        /// commonmodule.jobid is not the empty string.
        /// </summary>
        string associateval = "false";
        /// <summary>
        /// Mirrors the add-as-contact check box as the strings "true" or "false".
        /// </summary>
        string contactval = "false";
        string addcandidate = "false";
        /// <summary>
        /// Holds the string returned by fn.checkcandidate or fn.checkclient when exactly one item
        /// is selected, or "true" when several are selected.
        /// </summary>
        string continueloop = null;
        /// <summary>
        /// Receives each Id the service returns for a client contact made from an Outlook contact,
        /// just before it is passed to fn.addclient.
        /// </summary>
        string ClientID = null;
        #endregion Declaration Part

        #region Designer Declarations
        /// <summary>
        /// Designer container; Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Client or department name for client-contact uploads; it starts hidden with the hint
        /// text "Select Clients", which the mouse handlers swap with an empty string and
        /// addclntcontact refuses to send as CLIENTID.
        /// </summary>
        private TextBox textBoxclient;
        /// <summary>
        /// Shows whom the selection concerns: "To:" with the recipients, "Sender:" with the sender
        /// name, a contact's name and address, or a count for several items; it keeps its designer
        /// text when none of these applies.
        /// </summary>
        public Label labelheadingaddascandidate;
        private Label labelchoosejobopening;
        private Label labelchoosecompanyname;
        private Label labelopeningstatus;
        private Label labelrecruitername;
        private Label labeljobstatus;
        /// <summary>
        /// Client or department names; choosing one loads that entry's job openings into listBox2.
        /// </summary>
        private ListBox listBox1;
        private Label labelmanager;
        private CheckBox checkBoxassociatecandidate;
        /// <summary>
        /// Job opening titles; its SelectedIndex also indexes listBoxjobid and listBoxjobstatus,
        /// which are filled row for row with it.
        /// </summary>
        private ListBox listBox2;
        private CheckBox checkBoxaddascontacttoo;
        private LinkLabel linkhelp;
        public Label labelprogressdisplay;
        public ProgressBar progressBar1;
        /// <summary>
        /// The three radio buttons share panel1, so one is checked at a time; parse-first is
        /// checked by the designer, which is why Load normally fills the country list.
        /// </summary>
        private RadioButton radiowithparsefirst;
        private RadioButton radiowithmailcontentfirst;
        private Panel panel1;
        private Button ok;
        private Button buttoncancel;
        /// <summary>
        /// These five list boxes sit between x 672 and 776 on a form whose client area is 579 wide,
        /// so they are not seen; they act as arrays kept beside listBox2.
        /// </summary>
        private ListBox listBoxjobtype;
        private ListBox listBoxjobid;
        private ListBox listBoxnoofjob;
        private ListBox listBoxjobstatus;
        private ListBox listBoxmanager;
        private Label labelassociated;
        private Label labelresumeformat;
        /// <summary>
        /// Resume country choice; its items mirror countrylist, and its SelectedIndex picks the
        /// country key that ok_Click stores for domailenable.
        /// </summary>
        private ComboBox comboBoxcountry;
        private RadioButton radiowithaddassender;
        #endregion Designer Declarations

        #region Constructor
        /// <summary>
        /// To initialize Addcandidatewithlatest class.
        /// </summary>
        public Addcandidatewithlatest()
        {
            // Builds the controls and wires their events, so it must run before Load or any
            // handler touches a control.
            InitializeComponent();
        }
        #endregion Constructor

        #region Methods and Properties
        /// <summary>
        /// Reads the Outlook selection, sets the heading, runs the single-item checks and fetches
        /// client or department names for autocomplete, then fills the country list when the
        /// parse-first option is checked. Errors in the selection part are caught and reported with
        /// the single-selection message, and the country part after that try still runs.
        /// </summary>
        private void Addcandidatewithlatest_Load(object sender, EventArgs e)
        {
            Outlook.Application outlookApp;
            Outlook.MAPIFolder myInbox;

            // Declared outside the selection loop so that, with several mails selected, the
            // attachment scan stops being repeated once one mail had an accepted attachment.
            bool parsersuccess = false;

            try
            {
                // Each handler gets its own Outlook application object and reads the selection
                // from its active explorer, so the items handled are whatever is selected when
                // that handler runs.
                outlookApp = new Outlook.Application();
                myInbox = outlookApp.ActiveExplorer().CurrentFolder;

                // Cleared so a job chosen during an earlier use of the form is not linked to new
                // candidates; only listBox2_SelectedIndexChanged sets it again.
                commonmodule.jobid = null;
                string module=null;
                string extrafunction=null;

                // With nothing selected the else branch shows the single-item message and closes
                // the form.
                if (outlookApp.ActiveExplorer().Selection.Count > 0)
                {
                    // Outlook collections are 1-based, so the loop runs from 1 to Count inclusive;
                    // Count is read again through the explorer on every pass.
                    for (int i = 1; i <= outlookApp.ActiveExplorer().Selection.Count; i++)
                    {
                        object selectionobj;
                        selectionobj = outlookApp.ActiveExplorer().Selection.Item(i);
                        
                        // Mail items: the heading and checks depend on whether this is the only
                        // selected item.
                        if (selectionobj is Outlook.MailItem)
                        {
                            mailselected = true;
                            Outlook.MailItem mailitemclient = selectionobj as Outlook.MailItem;

                           
                            // Only a single mail gets the address heading, the attachment scan and
                            // the fn.checkcandidate call; several mails get a count heading
                            // instead.
                            if (outlookApp.ActiveExplorer().Selection.Count == 1)
                            {

                                string useraddress = null, ccaddress = null, senderEmailAddress = null;
                                // Redemption objects supply the SMTP addresses of the current
                                // user, the sender and each recipient.
                                Redemption.SafeCurrentUser user = new Redemption.SafeCurrentUser();
                                user.Address = outlookApp.Session.CurrentUser.Address;
                                useraddress = user.SMTPAddress;
                                Redemption.SafeMailItem item = new Redemption.SafeMailItem();
                                item.Item = mailitemclient;
                                Redemption.AddressEntry mailsender = item.Sender;

                                Redemption.SafeRecipients recips = item.Recipients;
                                senderEmailAddress = mailsender.SMTPAddress;
                                // Builds a comma-separated list of recipient SMTP addresses with
                                // no trailing comma, e.g. recipients A and B give "A,B"; the list
                                // is built only when ReceivedByName or To has text, otherwise
                                // ccaddress stays null.
                                if (!String.IsNullOrEmpty(mailitemclient.ReceivedByName) || !String.IsNullOrEmpty(mailitemclient.To))
                                {
                                    for (int j = 1; j <= recips.Count; j++)
                                    {

                                        // Redemption recipient collections are indexed from 1 as
                                        // well.
                                        Redemption.SafeRecipient oRecip = recips[j];
                                        if (j == recips.Count)
                                            ccaddress += oRecip.AddressEntry.SMTPAddress;

                                        else
                                        {
                                            ccaddress += oRecip.AddressEntry.SMTPAddress;
                                            ccaddress += ",";

                                        }
                                    }
                                }
                                // With no ReceivedByName but a To line the heading lists the
                                // recipients, e.g. "To:A,B"; both branches of the "@" test give
                                // the same text, the second assignment replacing the first.
                                if (String.IsNullOrEmpty(mailitemclient.ReceivedByName) && !String.IsNullOrEmpty(mailitemclient.To))
                                {
                                    if (mailsender.Name.Contains("@"))
                                    {
                                        labelheadingaddascandidate.Text = ccaddress;
                                        labelheadingaddascandidate.Text = "To:" + ccaddress;

                                    }
                                    else
                                    {
                                        labelheadingaddascandidate.Text = ccaddress;
                                        labelheadingaddascandidate.Text = "To:" + ccaddress;

                                    }

                                }
                                // With a ReceivedByName the heading names the sender instead; this
                                // test and the one above exclude each other, and when both fields
                                // are empty the heading keeps its designer text.
                                if (!String.IsNullOrEmpty(mailitemclient.ReceivedByName))
                                {
                                    if (mailsender.Name.Contains("@"))
                                    {
                                        labelheadingaddascandidate.Text = mailsender.Name;
                                        labelheadingaddascandidate.Text = "Sender:" + mailsender.Name;

                                    }
                                    else
                                    {
                                        labelheadingaddascandidate.Text = mailsender.Name;
                                        labelheadingaddascandidate.Text = "Sender:" + mailsender.Name;

                                    }

                                }


                                // Supported formats come from the country-format document held as
                                // a string in commonmodule.countryformat.
                                XmlDocument xmlformat = new XmlDocument();
                                xmlformat.LoadXml(commonmodule.countryformat);
                                formatsupport = xmlformat.SelectNodes("/response/result/recorddetail/FL[@val='Supported Formats']/FORMAT");
                                parsersuccess = false;
                                Outlook.Attachments AttachmentsDMC = mailitemclient.Attachments;
                                // Attachments are scanned from 1; the assignment inside the if
                                // both stores and tests the result, so the loop stops at the first
                                // attachment fn.checkfileparseformat accepts, and parsersuccess
                                // stays false when none is accepted or there are none.
                                for (int k = 1; k <= AttachmentsDMC.Count; k++)
                                {
                                    Outlook.Attachment oAttachment;
                                    oAttachment = AttachmentsDMC.Item(k);
                                    // Two log lines are written for each attachment before its
                                    // check.
                                    fn.logthemessage("\nBefore checking file format:" + oAttachment.FileName);
                                    fn.logthemessage("\nBefore checking file format-support:");
                                    if (parsersuccess = fn.checkfileparseformat(oAttachment.FileName, formatsupport))
                                        break;
                                }


                                // The visibility set here is reset at the end of Load, where only
                                // the parse-first radio button decides whether the country
                                // controls show.
                                if (parsersuccess)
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
                                // fn.checkcandidate runs and its grid is emptied afterwards, so
                                // errors recorded later by the upload code start on an empty grid.
                                commonmodule.errfrm = new Errform();
                                fn.logthemessage("\nBefore checkcandidate:" + senderEmailAddress + ",mailitem:" + mailitemclient);
                                continueloop = fn.checkcandidate(senderEmailAddress, "mailitem");
                                commonmodule.errfrm.dataGridView1.Rows.Clear();
                               
                            }
                            else
                            {
                                
                                // With several mails the scan runs only until one mail has an
                                // accepted attachment, because parsersuccess keeps its value from
                                // one selected item to the next.
                                if (!parsersuccess)
                                {
                                    // Same scan as for a single mail; the nested if repeats the
                                    // test the assignment already made and breaks at the first
                                    // accepted attachment.
                                    XmlDocument xmlformat = new XmlDocument();
                                    xmlformat.LoadXml(commonmodule.countryformat);
                                    formatsupport = xmlformat.SelectNodes("/response/result/recorddetail/FL[@val='Supported Formats']/FORMAT");
                                    parsersuccess = false;
                                    Outlook.Attachments AttachmentsDMC = mailitemclient.Attachments;
                                    for (int k = 1; k <= AttachmentsDMC.Count; k++)
                                    {
                                        Outlook.Attachment oAttachment;
                                        oAttachment = AttachmentsDMC.Item(k);
                                        fn.logthemessage("\nBefore checking file format:" + oAttachment.FileName);
                                        fn.logthemessage("\nBefore checking file format-support:");
                                        if (parsersuccess = fn.checkfileparseformat(oAttachment.FileName, formatsupport))
                                            if (parsersuccess)
                                            {
                                                break;
                                            }
                                    }
                                }

                                // The heading becomes a count from a resource format string, e.g.
                                // three selected mails put 3 into its format item.
                                labelheadingaddascandidate.Text = string.Format(commonresource.signin_addcandidatemulitplemails, outlookApp.ActiveExplorer().Selection.Count);
                                labelresumeformat.Visible = true;
                                comboBoxcountry.Visible = true;
                                // Several items skip fn.checkcandidate; continueloop and
                                // commonmodule.itemoverwrite are set to "true" instead.
                                continueloop = "true";
                                commonmodule.itemoverwrite = "true";
                            }
                            // The name list is fetched again for every selected mail, and the
                            // collection from the last fetch is the one left on textBoxclient.
                            AutoCompleteStringCollection clientnames = new AutoCompleteStringCollection();
                            try
                            {

                                // Pages of 200: fromIndex 1 to 200, then 201 to 400, and so on,
                                // until a page returns fewer than 200 names; 450 names take three
                                // requests (200, 200, 50), and exactly 400 names also take three,
                                // the last returning none.
                                bool lastpage = false;
                                int fromindex = 1;
                                int toindex = 200;

                                while (!lastpage)
                                {
                                    // staffingtype "2" reads the Clients module and "1" the
                                    // Departments module, each limited to its name column.
                                    if (commonmodule.staffingtype == "2")
                                    {
                                        module = "Clients";
                                        extrafunction = "&selectColumns=CLIENTNAME&selectColumnType=attributeName";
                                    }
                                    else if (commonmodule.staffingtype == "1")
                                    {
                                        module = "Departments";
                                        extrafunction = "&selectColumns=DEPARTMENT&selectColumnType=attributeName";
                                    }



                                    String post = "&fromIndex=" + fromindex + "&toIndex=" + toindex + "&includeAttrName=true";
                                    // The key, ticket and scope travel in the query string and the
                                    // paging values in the posted body; the reply replaces
                                    // xmldom's content.
                                    string xmlresponsedc = fn.APICall(commonmodule.recruiturl + "private/xml/" + module + "/getRecords?apikey=" + commonmodule.gzohoapikey + "&dynamicValue=DYNAMIC_VALUE_PLACEHOLDER&AUTHTOKEN=" + commonmodule.gzohoticketid + "&SCOPE=zohopeople/recruitapi" + extrafunction, post, "Post");
                                    xmldom.LoadXml(xmlresponsedc);
                                    fn.logthemessage("\nThe client contact candidate response:" + xmlresponsedc);
                                    // The node list is picked by the same staffing type as the
                                    // request, so the XPath names the module of the page just
                                    // fetched.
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

                                    // A page with fewer than 200 names is the last; both branches
                                    // add the page's names, and only a full page moves the window
                                    // on.
                                    if (nodelist.Count < 200)
                                    {
                                        for (int n = 0; n <= nodelist.Count - 1; n++)
                                        {

                                            // InnerText has already undone one level of XML
                                            // escaping; the Replace undoes a second, so a name
                                            // sent as "A &amp;amp; B" ends as "A & B".
                                            clientnames.Add(nodelist.Item(n).InnerText.Replace("&amp;", "&"));

                                        }
                                        lastpage = true;
                                    }
                                    else
                                    {
                                        for (int n = 0; n <= nodelist.Count - 1; n++)
                                        {
                                            clientnames.Add(nodelist.Item(n).InnerText.Replace("&amp;", "&"));


                                        }
                                        // Both ends move by 200, e.g. 1 to 200 becomes 201 to 400.
                                        fromindex = fromindex + 200;
                                        toindex = toindex + 200;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failed page is logged and shown, but Load goes on and the
                                // textbox gets the names gathered before the failure.
                                fn.logthemessage("Err:" + ex.StackTrace);
                                fn.Showmsgwindow("Error while loading add candidate:" + ex.Message, 1);
                            }
                            // SuggestAppend with a custom source makes textBoxclient offer and
                            // complete the fetched names while the user types.
                            textBoxclient.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                            textBoxclient.AutoCompleteCustomSource = clientnames;
                            textBoxclient.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        }
                        else if (selectionobj is Outlook.ContactItem)
                        {
                            contactselected = true;
                            if (outlookApp.ActiveExplorer().Selection.Count == 1)
                            {
                                Outlook.ContactItem contactitemclient = selectionobj as Outlook.ContactItem;

                                // A contact with first name A and first address E gives the
                                // heading "A, E".
                                labelheadingaddascandidate.Text = contactitemclient.FirstName + ", " + contactitemclient.Email1Address;
                                commonmodule.errfrm = new Errform();
                                fn.logthemessage("\nBefore checkcandidate:" + contactitemclient.Email1Address + ",contactitem:");
                                continueloop = fn.checkcandidate(contactitemclient.Email1Address, "contactitem");
                                commonmodule.errfrm.dataGridView1.Rows.Clear();
                            }

                            else
                            {
                                labelheadingaddascandidate.Text = string.Format(commonresource.signin_addcandiatemultiplecontacts, outlookApp.ActiveExplorer().Selection.Count);
                                continueloop = "true";
                                commonmodule.itemoverwrite = "true";
                            }
                            // The country controls are hidden for contacts; the end of Load sets
                            // them again from the radio button.
                            labelresumeformat.Visible = false;
                            comboBoxcountry.Visible = false;
                        }
                    }
                }
                else
                {
                    // Empty selection: the message is shown and the form closes, while execution
                    // still continues to the staffing-type labels below.
                    fn.Showmsgwindow(commonresource.addascandidate_withoutsingleitem_errorselectsingleitemforcandidate, 0);

                    this.Close();
                }
                // Labels the first list as clients or departments according to
                // commonmodule.staffingtype.
                if (commonmodule.staffingtype == "2")
                {
                    module = "Clients";
                    extrafunction = "&selectColumns=CLIENTNAME&selectColumnType=attributeName";
                    labelchoosecompanyname.Text=commonresource.associatetojobopening_labelchooseclientname;
                }
                else if (commonmodule.staffingtype == "1")
                {
                    module = "Departments";
                    extrafunction = "&selectColumns=DEPARTMENT&selectColumnType=attributeName";
                    labelchoosecompanyname.Text=commonresource.associatetojobopening_labelchoosedepartmentname;
                }
            }
            catch (Exception)
            {
                // Any failure while reading the selection or calling the service shows the
                // single-item message, whatever the real cause.
                fn.Showmsgwindow(commonresource.addascandidate_withoutsingleitem_errorselectsingleitemforcandidate, 0);
            }

            // Hidden first, then shown again only when parse-first is checked; these steps repeat
            // radiowithparsefirst_CheckedChanged, which Load does not call.
            comboBoxcountry.Visible = false;
            labelresumeformat.Visible = false;
            if (radiowithparsefirst.Checked)
            {
                // The combo box is filled only while it is empty; when it already has items only
                // the default country is reselected.
                if (comboBoxcountry.Items.Count < 1)
                {
                    // xmldom is reloaded with the country-format document, replacing any page of
                    // names it held.
                    xmldom.LoadXml(commonmodule.countryformat);
                    countrylist = xmldom.SelectNodes("/response/result/recorddetail/FL[@val='Supported Countries']/COUNTRY");
                    formatlist = xmldom.SelectNodes("/response/result/recorddetail/FL[@val='Supported Formats']/FORMAT");

                    // The whole format document is logged each time the list is filled.
                    fn.logthemessage("\nFormat--------:" + xmldom.DocumentElement.OuterXml);
                    // Countries are added in document order, which keeps combo box indexes equal
                    // to countrylist indexes for ok_Click.
                    for (int i = 0; i <= countrylist.Count - 1; i++)
                    {
                        comboBoxcountry.Items.Add(countrylist.Item(i).InnerText);

                    }
                    comboBoxcountry.Visible = true;
                    labelresumeformat.Visible = true;
                    // Index 0 is selected first so a country is chosen even before the stored
                    // preference is applied.
                    comboBoxcountry.SelectedIndex = 0;
                    XmlDocument xmldomuser = new XmlDocument();
                    XmlElement docvalue;
                    // userxml.xml in commonmodule.gzohouserfolder holds user preferences; when
                    // missing it is written with an empty userxml root, which has no parsercountry
                    // node and so leads to the default country.
                    if (!File.Exists(commonmodule.gzohouserfolder + "userxml.xml"))
                    {
                        xmldomuser.LoadXml("<userxml></userxml>");
                        // Writing the file here means later loads read it instead of creating it
                        // again.
                        xmldomuser.Save(commonmodule.gzohouserfolder + "userxml.xml");
                        docvalue = xmldomuser.DocumentElement;

                    }
                    else
                    {

                        xmldomuser.Load(commonmodule.gzohouserfolder + "userxml.xml");
                        docvalue = xmldomuser.DocumentElement;

                    }
                    // A stored parsercountry text is matched with FindString, which returns the
                    // first item starting with that text, ignoring case, or -1 when none does; -1
                    // leaves the combo box with no selection.
                    XmlNode isstore = docvalue.SelectSingleNode("parsercountry");
                    string countryvalue = null;
                    if (isstore != null)
                    {
                        countryvalue = docvalue.SelectSingleNode("parsercountry").InnerText;

                        int index = comboBoxcountry.FindString(countryvalue);
                        comboBoxcountry.SelectedIndex = index;
                    }
                    else
                    {
                        // Without a stored choice the default is the first item starting with
                        // "USA/CANADA".
                        int index = comboBoxcountry.FindString("USA/CANADA");
                        comboBoxcountry.SelectedIndex = index;
                    }

                }
                else
                {
                    // Already filled: the stored preference is not read again here, and the
                    // default country is selected instead.
                    comboBoxcountry.Visible = true;
                    labelresumeformat.Visible = true;
                    int index = comboBoxcountry.FindString("USA/CANADA");
                    comboBoxcountry.SelectedIndex = index;

                }


                // Logs how many formats formatlist holds after the fill.
                fn.logthemessage("\nformatlist-check-parsing-withcontact:" + formatlist.Count);
            }
            else if (!radiowithparsefirst.Checked)
            {
                // Any other radio button leaves the country controls hidden.
                comboBoxcountry.Visible = false;
                labelresumeformat.Visible = false;
                fn.logthemessage("\nformatlist-uncheck-parsing-withcontact:" + formatlist.Count);
            }
        }
       
        /// <summary>
        /// To set cultureinfo which is needed for localize
        /// </summary>
        /// <param name="culture"></param>
        private void SetCultureInfo(string culture)
        {
            // Sets both culture and UI culture on the current thread before reading
            // commonresource, since resource strings are looked up for the current UI culture;
            // every text assigned below then comes in that language.
            CultureInfo ci = new CultureInfo(culture);
            Thread.CurrentThread.CurrentCulture = ci;
            Thread.CurrentThread.CurrentUICulture = ci;
            // The window title is a format string filled with the candidate module name from the
            // same resources.
            this.Text = string.Format(commonresource.addascandidate_formheading_labeladdascandidate, commonresource.errorformmessage_labelmodule_labelcandidate);
            buttoncancel.Text = commonresource.signin_labelcancel;
            linkhelp.Text = commonresource.signin_labelhelp;
            checkBoxassociatecandidate.Text = commonresource.addascandidate_labelassociatecandidate;
            checkBoxaddascontacttoo.Text = commonresource.addascandidate_labeladdascontacttoo;
            labelrecruitername.Text = commonresource.associatetojobopening_selectjobopening_labelrecruitername;
            labeljobstatus.Text = commonresource.associatetojobopening_choosejobopening_labeljobopeningstatus;
            labelchoosecompanyname.Text = commonresource.associatetojobopening_labelchooseclientname;
            labelchoosejobopening.Text = commonresource.associatetojobopening_labelchoosejobopening;
            // The font switch follows commonmodule.cultureinfo, not the culture argument: any
            // value other than "en-US" sets the listed controls to Arial Narrow 8 pt.
            if (commonmodule.cultureinfo!="en-US")
        {
			this.Font = new Font("Arial Narrow", 8, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			buttoncancel.Font = new Font("Arial Narrow", 8, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			linkhelp.Font = new Font("Arial Narrow", 8, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			checkBoxassociatecandidate.Font = new Font("Arial Narrow", 8, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			checkBoxaddascontacttoo.Font = new Font("Arial Narrow", 8, FontStyle.Regular,GraphicsUnit.Point, ((byte)(0)));
			labelrecruitername.Font = new Font("Arial Narrow", 8, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			labeljobstatus.Font = new Font("Arial Narrow", 8, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			labelchoosecompanyname.Font = new Font("Arial Narrow", 8, FontStyle.Regular,GraphicsUnit.Point, ((byte)(0)));
						labelchoosejobopening.Font = new Font("Arial Narrow", 8, FontStyle.Regular,GraphicsUnit.Point, ((byte)(0)));

        }
        }
        



        /// <summary>
        /// To detect which parsing adapter is going to enable.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radiowithparsefirst_CheckedChanged(object sender, EventArgs e)
        {
            // Runs both when this button becomes checked and when it is cleared: it hides the
            // country controls, then, if checked, fills comboBoxcountry once and selects the
            // stored or default country, the same steps as the end of Load. radiowithaddassender
            // has no handler, so choosing it leaves the controls hidden by the handler of the
            // button it cleared.
            comboBoxcountry.Visible = false;
            labelresumeformat.Visible = false;
            if (radiowithparsefirst.Checked)
            {
                // Filling happens only while the combo box is empty, and that fill is also what
                // sets countrylist and formatlist for ok_Click and doparser.
                if (comboBoxcountry.Items.Count < 1)
                {
                    // xmldom is reloaded from commonmodule.countryformat, so any page of names it
                    // held is gone.
                    xmldom.LoadXml(commonmodule.countryformat);
                    countrylist = xmldom.SelectNodes("/response/result/recorddetail/FL[@val='Supported Countries']/COUNTRY");
                    formatlist = xmldom.SelectNodes("/response/result/recorddetail/FL[@val='Supported Formats']/FORMAT");

                    fn.logthemessage("\nFormat--------:" + xmldom.DocumentElement.OuterXml);
                    for (int i = 0; i <= countrylist.Count - 1; i++)
                    {
                        comboBoxcountry.Items.Add(countrylist.Item(i).InnerText);

                    }
                    comboBoxcountry.Visible = true;
                    labelresumeformat.Visible = true;
                    // Index 0 is chosen first so a country is selected before the stored
                    // preference is looked up.
                    comboBoxcountry.SelectedIndex = 0;
                    XmlDocument xmldomuser = new XmlDocument();
                    XmlElement docvalue;
                    // The preference file is written with an empty root when it does not exist, so
                    // the first run falls back to the default country.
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
                    // A stored country is matched by prefix ignoring case; -1 from FindString
                    // clears the selection.
                    XmlNode isstore = docvalue.SelectSingleNode("parsercountry");
                    string countryvalue = null;
                    if (isstore != null)
                    {
                        countryvalue = docvalue.SelectSingleNode("parsercountry").InnerText;

                        int index = comboBoxcountry.FindString(countryvalue);
                        comboBoxcountry.SelectedIndex = index;
                    }
                    else
                    {
                        int index = comboBoxcountry.FindString("USA/CANADA");
                        comboBoxcountry.SelectedIndex = index;
                    }

                }
                else
                {
                    // On later checks only the default country is reselected, not the stored one.
                    comboBoxcountry.Visible = true;
                    labelresumeformat.Visible = true;
                    int index = comboBoxcountry.FindString("USA/CANADA");
                    comboBoxcountry.SelectedIndex = index;

                }
                // Logs the format count; formatlist was set when the combo box was first filled.
                fn.logthemessage("\nformatlist-check-parsing-withcontact:" + formatlist.Count);
            }

        }

        /// <summary>
        /// To load the clients or departments for associating the candidate to a job opening.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxassociatecandidate_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking loads every client or department into listBox1 with the same 200-row paging
            // as Load and turns association on through associateval; clearing turns it off, nulls
            // commonmodule.jobid, empties all job lists and hides the detail labels. Any exception
            // is logged and shown.
            try
            {
                progressBar1.Visible = true;
                // The progress values in this handler are fixed steps, not measured progress.
                progressBar1.Value = 10;
                listBox1.Enabled = true;
                listBox2.Enabled = true;
                if (checkBoxassociatecandidate.Checked)
                {
                    string module= null;
                    string extrafunction=null;

                    // associateval "true" is what later lets associatecandidate post; the button
                    // caption changes with it.
                    ok.Text = "Add and associate";
                    associateval = "true";
                    progressBar1.Value = 20;

                    progressBar1.Value = 50;


                    bool lastpage = false;
                    int fromindex = 1;
                    int toindex = 200;
                    // Emptied before paging so a second tick does not add the names twice.
                    listBox1.Items.Clear();

                    // Labels the first list by staffing type before it is loaded.
                    if (commonmodule.staffingtype == "2")
                    {
                        module = "Clients";
                        extrafunction = "&selectColumns=CLIENTNAME&selectColumnType=attributeName";
                        labelchoosecompanyname.Text=commonresource.associatetojobopening_labelchooseclientname;
                    }
                    else if (commonmodule.staffingtype == "1")
                    {
                        module = "Departments";
                        extrafunction = "&selectColumns=DEPARTMENT&selectColumnType=attributeName";
                        labelchoosecompanyname.Text=commonresource.associatetojobopening_labelchoosedepartmentname;
                    }
                    progressBar1.Value = 70;
                    // Same paging as Load: windows of 200 until a page comes back short.
                    while (!lastpage)
                    {
                        // Each request's body and its URL without key and ticket are logged before
                        // the call, and the reply after it.
                        String post = "&fromIndex=" + fromindex + "&toIndex=" + toindex + "&includeAttrName=true";
                        fn.logthemessage("\nBefore calling stafftypevalue:" + post);
                        fn.logthemessage("\n" + commonmodule.recruiturl + "private/xml/" + module + "/getRecords" + extrafunction);
                        string xmlresponsedc = fn.APICall(commonmodule.recruiturl + "private/xml/" + module + "/getRecords?apikey=" + commonmodule.gzohoapikey + "&dynamicValue=DYNAMIC_VALUE_PLACEHOLDER&AUTHTOKEN=" + commonmodule.gzohoticketid + "&SCOPE=zohopeople/recruitapi" + extrafunction, post, "Post");
                        fn.logthemessage("\nResponse calling stafftypevalue:" + xmlresponsedc);



                        xmldom.LoadXml(xmlresponsedc);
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

                        // A page under 200 names ends paging; a full page moves the window by 200
                        // after its names are added.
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
                    // With no names a resource message becomes the only item and the list is
                    // disabled, so the message cannot be chosen and searched for as a client or
                    // department.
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
                    // Logs the size of the last page read.
                    fn.logthemessage("\nformatlist-check-associate-withcontact:" + nodelist.Count);

                }
                else if (!checkBoxassociatecandidate.Checked)
                {

                    // Cleared state: associateval "false" makes associatecandidate send nothing,
                    // and commonmodule.jobid is nulled so no job carries over.
                    ok.Text = "Add";
                    associateval = "false";
                    commonmodule.jobid = null;

                    progressBar1.Value = 20;
                    progressBar1.Value = 50;


                    // All visible and hidden job lists are emptied together so their indexes stay
                    // aligned.
                    listBox1.Items.Clear();
                    listBox2.Items.Clear();

                    listBoxjobid.Items.Clear();
                    listBoxjobstatus.Items.Clear();
                    listBoxmanager.Items.Clear();
                    listBoxnoofjob.Items.Clear();
                    listBoxjobtype.Items.Clear();

                    // Detail labels are hidden because no job is chosen any more.
                    labelrecruitername.Visible = false;
                    labelmanager.Visible = false;

                    progressBar1.Value = 80;


                    labelassociated.Visible = false;
                    labelopeningstatus.Visible = false;
                    labeljobstatus.Visible = false;

                    progressBar1.Value = 100;
                    progressBar1.Visible = false;
                    commonmodule.jobid = null;
                    fn.logthemessage("\nformatlist-uncheck-associate-withcontact:" + nodelist.Count);

                }
            }
            catch (Exception ex)
            {
                fn.logthemessage("Err:" + ex.StackTrace);
                fn.Showmsgwindow("Err:" + ex.Message, 1);
            }
        }

        /// <summary>
        /// To process listbox1 index changing event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Loads the job openings of the chosen client or department into listBox2 and, row for
            // row, their ids and statuses into listBoxjobid and listBoxjobstatus. Everything from
            // a previous choice, commonmodule.jobid included, is cleared first so no job of
            // another client stays chosen. Errors hide the progress bar, show a resource message
            // and are logged.
            try
            {
                // The progress values here are fixed steps, not measured progress.
                progressBar1.Value = 5;
                progressBar1.Visible = true;
                bool lastpage = false;
                int fromindex = 1;
                int toindex = 200;
                progressBar1.Value = 15;
                // Clearing before the request keeps the three lists the same length even if the
                // request fails.
                listBox2.Items.Clear();

                commonmodule.jobid = null;
                listBoxjobid.Items.Clear();
                listBoxjobstatus.Items.Clear();
                listBoxmanager.Items.Clear();
                listBoxnoofjob.Items.Clear();
                listBoxjobtype.Items.Clear();
                progressBar1.Value = 45;
                while (!lastpage)
                {
                    // With no selected entry SelectedIndex is -1 and the loop ends before any
                    // request, leaving the lists empty.
                    if (listBox1.SelectedIndex == -1)
                        break;

                    String post;
                    // The search condition matches the chosen name against CLIENTNAME_Outlook or
                    // DEPARTMENTNAME_Outlook; UrlEncode turns "A & B" into "A+%26+B", so the
                    // ampersand cannot split the posted body. Any other staffing type posts a null
                    // body.
                    if (commonmodule.staffingtype == "2")
                    {
                        post = "&fromIndex=" + fromindex + "&selectColumns=POSTINGTITLE,ERECNOMANAGER,JOBOPENINGSTATUS" +
                            "&selectColumnType=attributeName" +
                            "&toIndex=" + toindex + "&includeAttrName=true&searchCondition=(CLIENTNAME_Outlook|=|" + HttpUtility.UrlEncode(listBox1.SelectedItem.ToString()) + ")";
                    }
                    else if (commonmodule.staffingtype == "1")
                    {
                        post = "&fromIndex=" + fromindex + "&selectColumns=POSTINGTITLE,ERECNOMANAGER,JOBOPENINGSTATUS" +
                            "&selectColumnType=attributeName" +
                            "&toIndex=" + toindex + "&includeAttrName=true&searchCondition=(DEPARTMENTNAME_Outlook|=|" + HttpUtility.UrlEncode(listBox1.SelectedItem.ToString()) + ")";
                    }
                    else
                        post = null;

                    fn.logthemessage("\nD value=:" + post);
                    fn.logthemessage("\nBefore calling Jobopenings");
                    // Job openings are requested from the JobOpenings module with the key and
                    // ticket in the query string and the paging and search in the body.
                    string xmlresponse = fn.APICall(commonmodule.recruiturl + "private/xml/JobOpenings/getRecords?apikey=" + commonmodule.gzohoapikey + "&dynamicValue=DYNAMIC_VALUE_PLACEHOLDER&AUTHTOKEN=" + commonmodule.gzohoticketid + "&SCOPE=zohopeople/recruitapi", post, "Post");
                    fn.logthemessage("\nJobopenings response:" + xmlresponse);
                    xmldom.LoadXml(xmlresponse);
                    // Both staffing types read the manager from the same attribute.
                    if (commonmodule.staffingtype == "2")
                        managerlist = xmldom.SelectNodes("/response/result/JobOpenings/row/FL[@attrName='ERECNOMANAGER']");
                    else
                        managerlist = xmldom.SelectNodes("/response/result/JobOpenings/row/FL[@attrName='ERECNOMANAGER']");

                    // Title, status and id lists are all taken from the same reply, so their items
                    // line up by row.
                    jobtitle = xmldom.SelectNodes("/response/result/JobOpenings/row/FL[@attrName='POSTINGTITLE']");
                    jobstatus = xmldom.SelectNodes("/response/result/JobOpenings/row/FL[@attrName='JOBOPENINGSTATUS']");
                    jobidlist = xmldom.SelectNodes("/response/result/JobOpenings/row/FL[@attrName='JOBOPENINGID']");
                    fn.logthemessage("\nAfter taking all values of jobopenings");
                    // Each row adds one entry to each of the three lists, with "nojobtitle",
                    // "nojobid" or "nojobstatus" used for empty text so the lists keep equal
                    // length; this relies on every row carrying all three fields in the same
                    // order. A full page of 200 titles asks for the next window, a shorter one
                    // ends paging.
                    if (jobtitle.Count < 200)
                    {
                        for (int i = 0; i <= jobtitle.Count - 1; i++)
                        {
                            // Titles get the same second-level "&amp;" undoing as client names;
                            // ids and statuses are added as read.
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
                        }
                        lastpage = true;
                    }
                    else
                    {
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
                        }
                        // Both window ends move by 200, e.g. 1 to 200 becomes 201 to 400.
                        fromindex = fromindex + 200;
                        toindex = toindex + 200;
                    }


                }
                fn.logthemessage("\nAfter finishing Jobcount loop");

                // Re-enabled in case an earlier empty result disabled it.
                listBox2.Enabled = true;
                progressBar1.Value = 65;
                // With no openings a resource message is the only, disabled entry, so no
                // selectable index can point past listBoxjobid.
                if (listBox2.Items.Count == 0)
                {
                    listBox2.Items.Add(commonresource.associatetojobopening_nojobopening_labelnojobopening);
                    listBox2.Enabled = false;
                }
                progressBar1.Value = 85;
                // Detail labels stay hidden until a job is chosen in listBox2.
                labelrecruitername.Visible = false;
                labelmanager.Visible = false;
                labelassociated.Visible = false;
                labelopeningstatus.Visible = false;
                labeljobstatus.Visible = false;


                progressBar1.Value = 100;
                progressBar1.Visible = false;
            }
            catch (Exception ex)
            {
                // Any failure hides the progress bar, shows a resource message and logs message
                // and stack trace.
                progressBar1.Visible = false;
                fn.Showmsgwindow(commonresource.associatejobopening_errorloadingjob, 1);
                fn.logthemessage("\n clientcontact-clientlist:" + ex.Message);
                fn.logthemessage("\n clientcontact-clientlist:" + ex.StackTrace);
            }





        }

        /// <summary>
        /// To process listbox2 index changing event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows details of the chosen job and stores its id in commonmodule.jobid, which the
            // upload paths pass on to associatecandidate. listBox2's index is used directly in the
            // hidden lists, e.g. the third title reads listBoxjobid.Items[2]. Each block checks
            // SelectedIndex against -1, since the handler also runs when no entry is selected.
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
            // The status label shows the listBoxjobstatus entry at the same index.
            if (listBoxjobstatus.Items.Count > 0 && listBox2.SelectedIndex != -1)
            {
                labeljobstatus.Text = listBoxjobstatus.Items[listBox2.SelectedIndex].ToString();
                labelopeningstatus.Visible = true;
                labeljobstatus.Visible = true;
            }
            // The id comes from listBoxjobid, which holds every page loaded, while the Count test
            // looks at jobidlist, the latest page only.
            if (jobidlist.Count > 0 && listBox2.SelectedIndex != -1)
            {
                commonmodule.jobid = listBoxjobid.Items[listBox2.SelectedIndex].ToString();
            }
            fn.logthemessage("\nListbox 2 items processings");
        }
        /// <summary>
        /// To add candidate.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ok_Click(object sender, EventArgs e)
        {
            // Handles each selected item in order and then closes the form. Mails get the resume
            // country, the radio-button choice and an optional client contact; contacts get
            // candidate XML built here, a post, errors recorded in commonmodule.errfrm and
            // association of the new id. A failed contact post is recorded and the loop goes on;
            // any other exception ends the loop, skips the Close and is shown.
            Outlook.Application outlookApp;
            Outlook.MAPIFolder myInbox;
            // This local collection hides the form-level NC and is reused for every contact in the
            // loop, which is why it is cleared after each successful post.
            NameValueCollection NC = new NameValueCollection();

            try
            {
                outlookApp = new Outlook.Application();
                myInbox = outlookApp.ActiveExplorer().CurrentFolder;

                // Progress goes through commonmodule.Formaddingcandidate; DoEvents lets the bar
                // and caption repaint while this loop keeps the UI thread busy.
                commonmodule.Formaddingcandidate.progressBar1.Visible = true;
                commonmodule.Formaddingcandidate.labelprogressdisplay.Visible = true;
                for (int i = 1; i <= outlookApp.ActiveExplorer().Selection.Count; i++)
                {
                    object selectionobj;
                    selectionobj = outlookApp.ActiveExplorer().Selection.Item(i);
                    if (selectionobj is Outlook.MailItem)
                    {
                        commonmodule.Formaddingcandidate.progressBar1.Value = 20;
                        System.Windows.Forms.Application.DoEvents();
                        // The caption reads e.g. "<adding text>   2   /  5" for the second of five
                        // items.
                        commonmodule.Formaddingcandidate.labelprogressdisplay.Text = commonresource.addascandidate_ok_captionadding + "   " + i + "   /  " + outlookApp.ActiveExplorer().Selection.Count;
                        System.Windows.Forms.Application.DoEvents();
                        commonmodule.Formaddingcandidate.labelheadingaddascandidate.Visible = true;

                        // The first attribute of the COUNTRY node at the combo box index becomes
                        // commonmodule.countryresume for domailenable, and an empty attribute
                        // falls back to "ECONN_US_KEY"; this needs countrylist filled and a
                        // country selected.
                        if (!string.IsNullOrEmpty(countrylist.Item(comboBoxcountry.SelectedIndex).Attributes.Item(0).InnerText))
                            commonmodule.countryresume = countrylist.Item(comboBoxcountry.SelectedIndex).Attributes.Item(0).InnerText;
                        else
                            commonmodule.countryresume = "ECONN_US_KEY";

                        // Parse-first runs doparser and falls back to domailenable only when it
                        // returns false; the empty bodies mean only this order matters.
                        if (radiowithparsefirst.Checked)
                        {
                            if (doparser(i))
                            {
                            }
                            else if (domailenable(i))
                            { }
                        }

                        // Mail-content-first is the reverse order: doparser runs only when
                        // domailenable returns false.
                        if (radiowithmailcontentfirst.Checked)
                        {

                            if (domailenable(i))
                            {
                            }
                            else if (doparser(i))
                            { }
                        }
                        // Add-as-sender skips both parsers and creates candidates from names and
                        // addresses alone.
                        if (radiowithaddassender.Checked)
                        {
                            addassendercandidate(i);
                        }

                        // textBoxclient.Text may still be the hint "Select Clients";
                        // addclntcontact leaves CLIENTID out in that case.
                        if (checkBoxaddascontacttoo.Checked)
                        {
                            addclntcontact(i, textBoxclient.Text);
                        }
                    }
                    else if (selectionobj is Outlook.ContactItem)
                    {
                        // A contact is posted as one Candidates row built from its Outlook fields,
                        // each value passed through SecurityElement.Escape so &, <, >, quotes and
                        // apostrophes cannot break the XML.
                        string xmldata = null;
                        string responsetext = null;
                        XmlDocument xmldomnewcontact = new XmlDocument();
                        string id = null;
                        ExtendedWebClient wc = new ExtendedWebClient(3000000);
                        Outlook.ContactItem contactitemclient = selectionobj as Outlook.ContactItem;


                        string fullname = null;
                        string emailaddress = null;
                        string mobilenum = null;
                        string address = null;

                        commonmodule.Formaddingcandidate.progressBar1.Value = 10;

                        // xmldata starts null; += on a null string treats it as empty, so the
                        // first append gives just "<Candidates>".
                        xmldata += "<Candidates>";
                        xmldata += "<row no=\"1\">";
                        // Name parts join without spaces, e.g. title "Dr.", first "A" and middle
                        // "B" give FIRSTNAME "Dr.AB"; the field is left out when all three are
                        // empty.
                        if (!String.IsNullOrEmpty(contactitemclient.Title))
                        {
                            fullname = contactitemclient.Title;

                        }
                        if (!String.IsNullOrEmpty(contactitemclient.FirstName))
                        {
                            fullname +=contactitemclient.FirstName;

                        }
                        if (!String.IsNullOrEmpty(contactitemclient.MiddleName))
                        {
                            fullname +=contactitemclient.MiddleName;

                        }
                        if (!String.IsNullOrEmpty(fullname))
                        {
                            xmldata += "<FL val=\"FIRSTNAME\">" + SecurityElement.Escape(fullname) + "</FL>";
                        }

                        if (!String.IsNullOrEmpty(contactitemclient.LastName))
                        {
                            xmldata += "<FL val=\"LASTNAME\">" + SecurityElement.Escape(contactitemclient.LastName) + "</FL>";
                        }
                        if (!String.IsNullOrEmpty(contactitemclient.JobTitle))
                        {
                            xmldata += "<FL val=\"PREV_TITLE\">" + SecurityElement.Escape(contactitemclient.JobTitle) + "</FL>";
                        }
                        // Up to three addresses join with commas, e.g. only Email1 "A" gives "A,"
                        // and all three give "A,B,C".
                        if (!String.IsNullOrEmpty(contactitemclient.Email1Address))
                        {

                            emailaddress = emailaddress + contactitemclient.Email1Address + ",";
                        }
                        if (!String.IsNullOrEmpty(contactitemclient.Email2Address))
                        {

                            emailaddress = emailaddress + contactitemclient.Email2Address + ",";
                        }
                        if (!String.IsNullOrEmpty(contactitemclient.Email3Address))
                        {
                            emailaddress +=
                              contactitemclient.Email3Address;
                        }
                        commonmodule.Formaddingcandidate.progressBar1.Value = 20;
                        if (!String.IsNullOrEmpty(emailaddress))
                        {
                            xmldata += "<FL val=\"PERSONALMAIL\">" + SecurityElement.Escape(emailaddress) + "</FL>";
                        }
                        // The mobile number is used when present, the second home number only when
                        // it is empty.
                        if (!String.IsNullOrEmpty(contactitemclient.MobileTelephoneNumber))
                        {
                            mobilenum +=
                              contactitemclient.MobileTelephoneNumber;
                        }
                        else if (!String.IsNullOrEmpty(contactitemclient.Home2TelephoneNumber))
                        {
                            mobilenum +=
                              contactitemclient.Home2TelephoneNumber;
                        }
                        commonmodule.Formaddingcandidate.progressBar1.Value = 50;
                        if (!String.IsNullOrEmpty(mobilenum))
                        {
                            xmldata += "<FL val=\"PHONENUMBER\">" + SecurityElement.Escape(mobilenum) + "</FL>";
                        }

                        // The business address is used when present, the home address only when it
                        // is empty.
                        if (!String.IsNullOrEmpty(contactitemclient.BusinessAddress))
                        {
                            address +=
                              contactitemclient.BusinessAddress;
                        }
                        else if (!String.IsNullOrEmpty(contactitemclient.HomeAddress))
                        {
                            address +=
                              contactitemclient.HomeAddress;
                        }

                        if (!String.IsNullOrEmpty(address))
                        {
                            xmldata += "<FL val=\"APPLICANTADDR\">" + SecurityElement.Escape(address) + "</FL>";
                        }
                        // The contact notes go into a CDATA section unescaped, so line breaks and
                        // markup in the body arrive as written.
                        if (!String.IsNullOrEmpty(contactitemclient.Body))
                        {
                            xmldata += "<FL val=\"ADDITIONALINFO\"><![CDATA[" + contactitemclient.Body + "]]></FL>";
                        }
                        commonmodule.Formaddingcandidate.progressBar1.Value = 80;
                        xmldata += "<FL val=\"SOURCE\">Outlook</FL>";
                        xmldata += "</row>";
                        xmldata += "</Candidates>";
                        // The token and key travel in the posted form here, together with the XML
                        // and the duplicateCheck and ignoreMandatory settings.
                        NC.Add("duplicateCheck", "2");
                        NC.Add("ignoreMandatory", "true");
                        NC.Add("AUTHTOKEN", commonmodule.gzohoticketid);
                        NC.Add("apikey", commonmodule.gzohoapikey);
                        NC.Add("xmlData", xmldata);
                        NC.Add("dynamicValue", "DYNAMIC_VALUE_PLACEHOLDER");
                        NC.Add("source", "Outlook");
                        try
                        {


                            // The proxy from commonmodule is applied only when one is configured.
                            if (commonmodule.proxypresent)
                            {
                                wc.Proxy = commonmodule.cproxy;
                            }

                            fn.logthemessage("\n Before uploadvalues six:" + commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook");
                            // Logs every parameter except attachment and content values and the
                            // token and key, so those values stay out of the log.
                            for (int ncindex = 0; ncindex <= NC.Count - 1; ncindex++)
                            {
                                if (NC.GetKey(ncindex).Contains("mailAttachments") || NC.GetKey(ncindex).Contains("content") || NC.GetKey(ncindex) == "AUTHTOKEN" || NC.GetKey(ncindex) == "apikey")
                                {
                                }
                                else
                                {


                                    fn.logthemessage("\n" + NC.GetKey(ncindex) + "=");


                                    fn.logthemessage(NC.Get(ncindex));
                                }
                            }
                            // UploadValues posts NC as a form to uploadRecordFromOutlook; the
                            // reply is decoded as ASCII, so every non-ASCII byte becomes "?"
                            // before the XML is parsed.
                            byte[] response = wc.UploadValues(commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook", NC);
                            responsetext = System.Text.Encoding.ASCII.GetString(response);
                            fn.logthemessage("\n After uploadvalues six:" + responsetext);
                            xmldomnewcontact.LoadXml(responsetext);
                            XmlNodeList messlist = xmldomnewcontact.SelectNodes("/response/result/message");
                            XmlNodeList idlist = xmldomnewcontact.SelectNodes("/response/result/recorddetail/FL[@val='Id']");
                            XmlNodeList errmesslist = xmldomnewcontact.SelectNodes("/response/error/message");
                            // Each error message from the service becomes a grid row of first
                            // name, message and "Candidate".
                            for (int j = 0; j <= errmesslist.Count - 1; j++)
                            {

                                commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                commonmodule.errfrm.dataGridView1.Rows.Add(contactitemclient.FirstName, errmesslist.Item(j).InnerText, "Candidate");
                            }
                            // When several Id nodes come back, the last one is kept.
                            for (int j = 0; j <= idlist.Count - 1; j++)
                            {
                                id = idlist.Item(j).InnerText;
                            }
                            // Association needs the box ticked and a chosen job;
                            // associatecandidate then also checks associateval and a non-empty id.
                            if (checkBoxassociatecandidate.Checked)
                                if (!String.IsNullOrEmpty(commonmodule.jobid))
                                {
                                    associatecandidate(commonmodule.jobid, id);
                                }

                            // Cleared only after a successful post; the next contact adds its
                            // values to this same collection.
                            NC.Clear();
                            commonmodule.Formaddingcandidate.progressBar1.Value = 100;
                        }
                        catch (Exception ee)
                        {
                            // A failed post records a row for this contact and the loop moves to
                            // the next item.
                            commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                            commonmodule.errfrm.dataGridView1.Rows.Add(contactitemclient.FirstName, ee.Message, "Candidate");
                        }
                        // Runs whether or not the candidate post succeeded.
                        if (checkBoxaddascontacttoo.Checked)
                        {
                            addclntcontact(i, textBoxclient.Text);
                        }
                    }
                }

                // Reached only when no exception got to the outer catch.
                this.Close();

            }
            catch (Exception ex)
            {
                // The stack trace is logged and the message shown; items after the failing one are
                // not handled.
                fn.logthemessage("Errror:" + ex.StackTrace);
                fn.Showmsgwindow("Errror:" + ex.Message, 1);
            }

        }

        /// <summary>
        /// To do addassender function.
        /// </summary>
        /// <param name="selectionpos">the position of the item in the Outlook selection</param>
        public void addassendercandidate(int selectionpos)
        {
            // Creates candidates from addresses rather than content. For a mail with no
            // ReceivedByName but a To line and a sender name without "@", every recipient becomes
            // a candidate named by the text before "@"; for a mail with a ReceivedByName, one
            // candidate is made from the sender's display name and reply address. A contact is
            // posted as in ok_Click, which calls this method only for mails. Each new id goes to
            // associatecandidate.
            Outlook.Application outlookApp;
            Outlook.MAPIFolder myInbox;

            try
            {
                outlookApp = new Outlook.Application();
                myInbox = outlookApp.ActiveExplorer().CurrentFolder;
                // xmldata and the response lists are shared by both branches below.
                string xmldata = null;
                string responsetext = null;
                object selectionobj;
                selectionobj = outlookApp.ActiveExplorer().Selection.Item(selectionpos);
                string toAddress = null, ccaddress = null;
                string id = null;
                XmlDocument xmldomnewcontact = new XmlDocument();
                XmlNodeList messlist;
                XmlNodeList idlist;
                XmlNodeList errmesslist;

                if (selectionobj is Outlook.MailItem)
                {
                    Outlook.MailItem mailitemclient = selectionobj as Outlook.MailItem;
                    Outlook.Attachments AttachmentsDMC = mailitemclient.Attachments;
                    string useraddress = null;
                    Redemption.SafeCurrentUser user = new Redemption.SafeCurrentUser();
                    user.Address = outlookApp.Session.CurrentUser.Address;
                    useraddress = user.SMTPAddress;
                    Redemption.SafeMailItem item = new Redemption.SafeMailItem();
                    item.Item = mailitemclient;
                    Redemption.AddressEntry sender = item.Sender;

                    Redemption.SafeRecipients recips = item.Recipients;


                    // NC is filled once with the fixed parameters; xmlData is removed and added
                    // again for every post.
                    ExtendedWebClient wc = new ExtendedWebClient(3000000);
                    NameValueCollection NC = new NameValueCollection();
                    NC.Clear();

                    NC.Add("dynamicValue", "DYNAMIC_VALUE_PLACEHOLDER");
                    NC.Add("source", "Outlook");
                    NC.Add("duplicateCheck", "2");
                    NC.Add("ignoreMandatory", "true");
                    NC.Add("AUTHTOKEN", commonmodule.gzohoticketid);
                    NC.Add("apikey", commonmodule.gzohoapikey);

                    // For an SMTP sender the address comes from the recipients of a reply, which
                    // Outlook addresses to the original sender; the reply item is only read, never
                    // sent or saved here. Other sender types use Redemption's SMTPAddress.
                    if (sender.Type.Equals("SMTP"))
                    {
                        mailitemclient = selectionobj as Outlook.MailItem;

                        Outlook.MailItem reply = mailitemclient.Reply();
                        if (reply != null)
                        {

                            Outlook.Recipients recip = reply.Recipients;
                            int recipnum = recip.Count;

                            for (int g = 1; g <= recipnum; g++)
                            {
                                Outlook.AddressEntry recipa = recip.get_Item(g).AddressEntry;

                                // Only the last reply recipient's address is kept.
                                toAddress = recipa.Address;

                            }
                        }
                    }
                    else
                    {
                        toAddress = sender.SMTPAddress;
                    }

                    // Every recipient address gets a trailing comma, e.g. A and B give "A,B,";
                    // both branches add the same text, and the final comma is cut further down.
                    recips = item.Recipients;
                    for (int k = 1; k <= recips.Count; k++)
                    {
                        Redemption.SafeRecipient oRecip = recips[k];
                        if (k == recips.Count)
                            ccaddress += oRecip.AddressEntry.SMTPAddress + ",";
                        else
                            ccaddress += oRecip.AddressEntry.SMTPAddress + ",";
                    }



                    string last = null,
                        first = null,
                        ccaddress1 = null;

                    // Recipient mode: taken only when ReceivedByName is empty and To has text; the
                    // recipients are used only if the sender's display name has no "@".
                    if (String.IsNullOrEmpty(mailitemclient.ReceivedByName) && !String.IsNullOrEmpty(mailitemclient.To))
                    {
                        if (!sender.Name.Contains("@"))
                        {

                            ccaddress1 = "";
                            string[] ccf = null;
                            int cctot = 0;
                            // Cuts the final comma: "A,B," becomes "A,B", which splits into A and
                            // B.
                            ccaddress1 = ccaddress.Substring(0, ccaddress.LastIndexOf(','));

                            char[] separators ={ ',' };
                            ccf = ccaddress1.Split(separators);
                            cctot = 0;
                            // This pass only decides which name fields are sent. After splitting
                            // on commas no part holds one, so every part lands in first (" A B"
                            // for A and B) and last stays null, giving FIRSTNAME but no LASTNAME.
                            for (cctot = 0; cctot <= ccf.Length - 1; cctot++)
                            {
                                if (ccaddress.Contains(","))
                                {
                                    if (ccf[cctot].Contains(",") && cctot == 0)
                                    {

                                        last = ccf[cctot];
                                        last = last.Replace(",", "");
                                    }
                                    else
                                    {
                                        if (!ccf[cctot].Contains(",") || cctot == 0)
                                        {

                                            first = first + " " + ccf[cctot];
                                        }
                                    }
                                }
                                else
                                {
                                    if (!ccaddress.Contains(","))
                                    {
                                        if (cctot != ccf.Length - 1)
                                            first = first + ccf[cctot];
                                        else if (cctot == ccf.Length - 1)
                                            last = last + ccf[cctot];
                                    }
                                }
                            }
                            // The parts are split again and each gets its own post.
                            ccf = ccaddress1.Split(separators);
                            cctot = 0;
                            // xmlData is removed before each rebuild, so every post carries only
                            // the current recipient's row.
                            for (cctot = 0; cctot <= ccf.Length - 1; cctot++)
                            {
                                ccf[cctot] = ccf[cctot].Replace(",", "");
                                if (cctot > 0)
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
                                    // The name sent is the text before "@" in the address, and the
                                    // whole address goes as PERSONALMAIL.
                                    string[] addressparts = ccf[cctot].Split('@');
                                    if (!String.IsNullOrEmpty(first))
                                    {

                                        xmldata += "<FL val=\"FIRSTNAME\">" + SecurityElement.Escape(addressparts[0]) + "</FL>";
                                    }
                                    if (!String.IsNullOrEmpty(last))
                                    {
                                        xmldata += "<FL val=\"LASTNAME\">" + SecurityElement.Escape(addressparts[0]) + "</FL>";

                                    }
                                    xmldata += "<FL val=\"PERSONALMAIL\">" + SecurityElement.Escape(ccf[cctot]) + "</FL>";
                                    xmldata += "<FL val=\"SOURCE\">Outlook</FL>";
                                    xmldata += "</row>";
                                    xmldata += "</Candidates>";
                                    // The rebuilt row is added under xmlData just before the post.
                                    NC.Add("xmlData", xmldata);
                                    NC.Add("source", "Outlook");

                                    if (commonmodule.proxypresent)
                                    {
                                        wc.Proxy = commonmodule.cproxy;
                                    }

                                    for (int ncindex = 0; ncindex <= NC.Count - 1; ncindex++)
                                    {

                                        if (NC.GetKey(ncindex).Contains("mailAttachments") || NC.GetKey(ncindex).Contains("content") || NC.GetKey(ncindex) == "AUTHTOKEN" || NC.GetKey(ncindex) == "apikey")
                                        {
                                        }
                                        else
                                        {

                                            fn.logthemessage("\n" + NC.GetKey(ncindex) + "=");

                                            fn.logthemessage(NC.Get(ncindex));
                                        }
                                    }
                                    // Each recipient is a separate post to
                                    // uploadRecordFromOutlook, decoded as ASCII like the contact
                                    // post.
                                    byte[] response = wc.UploadValues(commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook", NC);
                                    responsetext = System.Text.Encoding.ASCII.GetString(response);
                                    xmldomnewcontact.LoadXml(responsetext);
                                    fn.logthemessage("\n After UploadValues two:" + responsetext);
                                    messlist = xmldomnewcontact.SelectNodes("/response/result/message");
                                    idlist = xmldomnewcontact.SelectNodes("/response/result/recorddetail/FL[@val='Id']");
                                    errmesslist = xmldomnewcontact.SelectNodes("/response/error/message");
                                    // id is reset per recipient so a failed reply does not reuse
                                    // the previous recipient's id.
                                    id = null;
                                    for (int j = 0; j <= idlist.Count - 1; j++)
                                    {
                                        id = idlist.Item(j).InnerText;
                                    }
                                    // Only the empty string is excluded here; associatecandidate
                                    // itself rejects a null job id, an unticked box or a missing
                                    // candidate id.
                                    if (commonmodule.jobid != "")
                                    {
                                        associatecandidate(commonmodule.jobid, id);
                                    }
                                }
                                catch (Exception ee)
                                {
                                    // A failure is recorded under the mail subject and the next
                                    // recipient is tried.
                                    commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                    commonmodule.errfrm.dataGridView1.Rows.Add(mailitemclient.Subject, ee.Message, "Candidate");
                                }
                            }
                        }
                    }
                    else if (!String.IsNullOrEmpty(mailitemclient.ReceivedByName))
                    {
                        // Sender mode: the collection is reset to the fixed parameters before one
                        // candidate is built from the sender.
                        NC.Clear();
                        NC.Add("dynamicValue", "DYNAMIC_VALUE_PLACEHOLDER");
                        NC.Add("source", "Outlook");
                        NC.Add("duplicateCheck", "2");
                        NC.Add("ignoreMandatory", "true");
                        NC.Add("AUTHTOKEN", commonmodule.gzohoticketid);
                        NC.Add("apikey", commonmodule.gzohoapikey);


                        ccaddress1 = "";
                        last = null;
                        first = null;
                        string[] ccf = null;
                        int cctot = 0;

                        // The display name is split on spaces: "B, A" gives last "B" and first "
                        // A"; "A B" gives first "A" and last "B"; "A B C" gives first "AB" and
                        // last "C", as parts join without spaces when the name has no comma.
                        ccf = sender.Name.Split(' ');
                        cctot = 0;
                        for (cctot = 0; cctot <= ccf.Length - 1; cctot++)
                        {
                            if (sender.Name.Contains(","))
                            {
                                if (ccf[cctot].Contains(",") && cctot == 0)
                                {
                                    last = ccf[cctot];
                                    last = last.Replace(",", "");
                                }
                                else
                                {
                                    if (!ccf[cctot].Contains(",") || cctot == 0)
                                    {

                                        first = first + " " + ccf[cctot];
                                    }
                                }
                            }
                            else
                            {
                                if (!sender.Name.Contains(","))
                                {
                                    if (cctot != ccf.Length - 1)
                                        first = first + ccf[cctot];
                                    else if (cctot == ccf.Length - 1)
                                        last = last + ccf[cctot];
                                }
                            }
                        }
                            cctot = 0;
                            // This pass only strips commas from the parts and removes any xmlData;
                            // first and last already hold the results.
                            for (cctot = 0; cctot <= ccf.Length - 1; cctot++)
                            {
                                ccf[cctot] = ccf[cctot].Replace(",", "");
                                if (cctot > 0)
                                {
                                    NC.Remove("xmlData");
                                }
                                else
                                {
                                    NC.Remove("xmlData");
                                }
                            }

                            // One post for the sender; a failure is recorded under the mail
                            // subject.
                            try
                            {
                                xmldata = "";
                                xmldata += "<Candidates>";
                                xmldata += "<row no=\"1\">";
                                if (!String.IsNullOrEmpty(first))
                                {

                                    xmldata += "<FL val=\"FIRSTNAME\">" + SecurityElement.Escape(first) + "</FL>";
                                }
                                if (!String.IsNullOrEmpty(last))
                                {
                                    xmldata += "<FL val=\"LASTNAME\">" + SecurityElement.Escape(last) + "</FL>";

                                }
                                // PERSONALMAIL is the reply address found above, not the display
                                // name.
                                xmldata += "<FL val=\"PERSONALMAIL\">" + SecurityElement.Escape(toAddress) + "</FL>";
                                xmldata += "<FL val=\"SOURCE\">Outlook</FL>";
                                xmldata += "</row>";
                                xmldata += "</Candidates>";
                                NC.Add("xmlData", xmldata);
                                NC.Add("source", "Outlook");

                                if (commonmodule.proxypresent)
                                {
                                    wc.Proxy = commonmodule.cproxy;
                                }

                                fn.logthemessage("\n ################URL##########################" + commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook");
                                fn.logthemessage("\n $$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$" + xmldata + "$$$$$$$$$$$$$$$$$$$$$$$$$$");

                                // The parameters are logged twice before the post, token, key and
                                // attachment values excluded.
                                for (int ncindex = 0; ncindex <= NC.Count - 1; ncindex++)
                                {

                                    if (NC.GetKey(ncindex).Contains("mailAttachments") || NC.GetKey(ncindex).Contains("content") || NC.GetKey(ncindex) == "AUTHTOKEN" || NC.GetKey(ncindex) == "apikey")
                                    {
                                    }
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
                                    {
                                    }
                                    else
                                    {

                                        fn.logthemessage("\n" + NC.GetKey(ncindex) + "=");


                                        fn.logthemessage(NC.Get(ncindex));
                                    }
                                }
                                // The sender's row goes to uploadRecordFromOutlook and the reply
                                // is decoded as ASCII.
                                byte[] response = wc.UploadValues(commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook", NC);
                                responsetext = System.Text.Encoding.ASCII.GetString(response);

                                fn.logthemessage("\n After UploadValues four:" + responsetext);
                                xmldomnewcontact.LoadXml(responsetext);
                                messlist = xmldomnewcontact.SelectNodes("/response/result/message");
                                idlist = xmldomnewcontact.SelectNodes("/response/result/recorddetail/FL[@val='Id']");
                                errmesslist = xmldomnewcontact.SelectNodes("/response/error/message");
                                for (int j = 0; j <= idlist.Count - 1; j++)
                                {
                                    id = idlist.Item(j).InnerText;
                                }
                                if (commonmodule.jobid != "")
                                {
                                    associatecandidate(commonmodule.jobid, id);
                                }
                            }
                            catch (Exception ee)
                            {
                                // A failed post records a row under the mail subject.
                                commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                commonmodule.errfrm.dataGridView1.Rows.Add(mailitemclient.Subject, ee.Message, "Candidate");
                            }
                    }
                    // Reached for mails whatever branch ran, including when neither name rule
                    // applied.
                    commonmodule.Formaddingcandidate.progressBar1.Value = 80;
                }
                else if (selectionobj is Outlook.ContactItem)
                {
                    // Same candidate row as ok_Click builds for a contact, with a collection local
                    // to this branch.
                    ExtendedWebClient wc = new ExtendedWebClient(3000000);
                    NameValueCollection NC = new NameValueCollection();

                    Outlook.ContactItem contactitemclient = selectionobj as Outlook.ContactItem;
                    string fullname = null;
                    string emailaddress = null;
                    string mobilenum = null;
                    string address = null;
                    commonmodule.Formaddingcandidate.progressBar1.Value = 10;
                    // xmldata is still null here, so the first += starts the text.
                    xmldata += "<Candidates>";
                    xmldata += "<row no=\"1\">";
                    if (!String.IsNullOrEmpty(contactitemclient.Title))
                    {
                        fullname = contactitemclient.Title;

                    }
                    if (!String.IsNullOrEmpty(contactitemclient.FirstName))
                    {
                        fullname +=contactitemclient.FirstName;

                    }
                    if (!String.IsNullOrEmpty(contactitemclient.MiddleName))
                    {
                        fullname +=contactitemclient.MiddleName;

                    }
                    if (!String.IsNullOrEmpty(fullname))
                    {
                        xmldata += "<FL val=\"FIRSTNAME\">" + SecurityElement.Escape(fullname) + "</FL>";
                    }

                    if (!String.IsNullOrEmpty(contactitemclient.LastName))
                    {
                        xmldata += "<FL val=\"LASTNAME\">" + SecurityElement.Escape(contactitemclient.LastName) + "</FL>";
                    }
                    if (!String.IsNullOrEmpty(contactitemclient.JobTitle))
                    {
                        xmldata += "<FL val=\"PREV_TITLE\">" + SecurityElement.Escape(contactitemclient.JobTitle) + "</FL>";
                    }
                    if (!String.IsNullOrEmpty(contactitemclient.Email1Address))
                    {

                        emailaddress = emailaddress + contactitemclient.Email1Address + ",";
                    }
                    if (!String.IsNullOrEmpty(contactitemclient.Email2Address))
                    {

                        emailaddress = emailaddress + contactitemclient.Email2Address + ",";
                    }
                    if (!String.IsNullOrEmpty(contactitemclient.Email3Address))
                    {
                        emailaddress +=
                          contactitemclient.Email3Address;
                    }
                    commonmodule.Formaddingcandidate.progressBar1.Value = 20;
                    if (!String.IsNullOrEmpty(emailaddress))
                    {
                        xmldata += "<FL val=\"PERSONALMAIL\">" + SecurityElement.Escape(emailaddress) + "</FL>";
                    }
                    if (!String.IsNullOrEmpty(contactitemclient.MobileTelephoneNumber))
                    {
                        mobilenum +=
                          contactitemclient.MobileTelephoneNumber;
                    }
                    else if (!String.IsNullOrEmpty(contactitemclient.Home2TelephoneNumber))
                    {
                        mobilenum +=
                          contactitemclient.Home2TelephoneNumber;
                    }
                    commonmodule.Formaddingcandidate.progressBar1.Value = 50;
                    if (!String.IsNullOrEmpty(mobilenum))
                    {
                        xmldata += "<FL val=\"PHONENUMBER\">" + SecurityElement.Escape(mobilenum) + "</FL>";
                    }

                    if (!String.IsNullOrEmpty(contactitemclient.BusinessAddress))
                    {
                        address +=
                          contactitemclient.BusinessAddress;
                    }
                    else if (!String.IsNullOrEmpty(contactitemclient.HomeAddress))
                    {
                        address +=
                          contactitemclient.HomeAddress;
                    }

                    if (!String.IsNullOrEmpty(address))
                    {
                        xmldata += "<FL val=\"APPLICANTADDR\">" + SecurityElement.Escape(address) + "</FL>";
                    }
                    if (!String.IsNullOrEmpty(contactitemclient.Body))
                    {
                        xmldata += "<FL val=\"ADDITIONALINFO\"><![CDATA[" + contactitemclient.Body + "]]></FL>";
                    }
                    commonmodule.Formaddingcandidate.progressBar1.Value =80;
                    xmldata += "<FL val=\"SOURCE\">Outlook</FL>";
                    xmldata += "</row>";
                    xmldata += "</Candidates>";
                    // The fixed parameters and the row are added to the empty branch-local
                    // collection.
                    NC.Clear();
                    NC.Add("duplicateCheck", "2");
                    NC.Add("ignoreMandatory", "true");
                    NC.Add("AUTHTOKEN", commonmodule.gzohoticketid);
                    NC.Add("apikey", commonmodule.gzohoapikey);
                    NC.Add("xmlData", xmldata);
                    NC.Add("dynamicValue", "DYNAMIC_VALUE_PLACEHOLDER");

                    NC.Add("source", "Outlook");
                    try
                    {


                        if (commonmodule.proxypresent)
                        {
                            wc.Proxy = commonmodule.cproxy;
                        }
                        fn.logthemessage("\n Before uploadvalues six:" + commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook");
                        for (int ncindex = 0; ncindex <= NC.Count - 1; ncindex++)
                        {
                            if (NC.GetKey(ncindex).Contains("mailAttachments") || NC.GetKey(ncindex).Contains("content") || NC.GetKey(ncindex) == "AUTHTOKEN" || NC.GetKey(ncindex) == "apikey")
                            {
                            }
                            else
                            {


                                fn.logthemessage("\n" + NC.GetKey(ncindex) + "=");


                                fn.logthemessage(NC.Get(ncindex));
                            }
                        }
                        // Posted to uploadRecordFromOutlook; each error message in the reply
                        // becomes a grid row under the contact's first name.
                        byte[] response = wc.UploadValues(commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook", NC);
                        responsetext = System.Text.Encoding.ASCII.GetString(response);
                        fn.logthemessage("\n After uploadvalues six:" + responsetext);
                        xmldomnewcontact.LoadXml(responsetext);
                        messlist = xmldomnewcontact.SelectNodes("/response/result/message");
                        idlist = xmldomnewcontact.SelectNodes("/response/result/recorddetail/FL[@val='Id']");
                        errmesslist = xmldomnewcontact.SelectNodes("/response/error/message");
                        for (int j = 0; j <= errmesslist.Count - 1; j++)
                        {

                            commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                            commonmodule.errfrm.dataGridView1.Rows.Add(contactitemclient.FirstName, errmesslist.Item(j).InnerText, "Candidate");
                        }
                        for (int j = 0; j <= idlist.Count - 1; j++)
                        {
                            id = idlist.Item(j).InnerText;
                        }
                        // Association needs the box ticked and a chosen job, and
                        // associatecandidate checks again.
                        if (checkBoxassociatecandidate.Checked)
                            if (!String.IsNullOrEmpty(commonmodule.jobid))
                            {

                                associatecandidate(commonmodule.jobid, id);
                            }
                        commonmodule.Formaddingcandidate.progressBar1.Value = 100;
                    }
                    catch (Exception ee)
                    {
                        // A failed post records a row for this contact.
                        commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                        commonmodule.errfrm.dataGridView1.Rows.Add(contactitemclient.FirstName, ee.Message, "Candidate");
                    }
                    
                }
            }
            catch (Exception ex)
            {
                // Any other failure is logged and shown with the add-sender prefix.
                fn.logthemessage("Add sender as candidate:" + ex.StackTrace);
                fn.Showmsgwindow("Add sender as candidate:" + ex.Message, 1);
            }

        }

        /// <summary>
        /// To associate the candidate with the selected job opening.
        /// </summary>
        /// <param name="jobid"></param>
        /// <param name="contact"></param>
        public void associatecandidate(string jobid, string contact)
        {

            // Links a created candidate to the chosen job. It posts only when associateval is
            // "true", commonmodule.jobid has text and a candidate id was given, so an unticked box
            // or a reply without an id sends nothing; the job id posted is commonmodule.jobid. It
            // uses the form-level NC, cleared before and after. A failure only retitles
            // commonmodule.errfrm and adds no row.
            try
            {
                if (associateval == "true" && !String.IsNullOrEmpty(commonmodule.jobid) && !String.IsNullOrEmpty(contact))
                {

                    NC.Clear();
                    NC.Add("jobId", commonmodule.jobid);
                    NC.Add("candidateIds", contact);
                    fn.logthemessage("\n Before callapitorecruit one:" + commonmodule.recruiturl + "private/xml/Candidates/associateJobOpening");
                    // Logs the two parameters; the key and ticket are in the URL, not in NC.
                    for (int ncindex = 0; ncindex <= NC.Count - 1; ncindex++)
                    {
                        if (NC.GetKey(ncindex).Contains("mailAttachments") || NC.GetKey(ncindex).Contains("content"))
                        {
                        }
                        else
                        {


                            fn.logthemessage("\n" + NC.GetKey(ncindex) + "=");


                            fn.logthemessage(NC.Get(ncindex));
                        }
                    }
                    // The proxy from commonmodule is applied only when one is configured.
                    ExtendedWebClient wc = new ExtendedWebClient(3000000);
                    if (commonmodule.proxypresent)
                    {
                        wc.Proxy = commonmodule.cproxy;
                    }
                    // The key and ticket travel in the query string, jobId and candidateIds in the
                    // posted form.
                    byte[] response = wc.UploadValues(commonmodule.recruiturl + "private/xml/Candidates/associateJobOpening?apikey=" + commonmodule.gzohoapikey + "&dynamicValue=DYNAMIC_VALUE_PLACEHOLDER&AUTHTOKEN=" + commonmodule.gzohoticketid, NC);
                    fn.logthemessage("\n After callapitorecruit one:" + response);
                    // Cleared so the next call starts from an empty collection.
                    NC.Clear();

                }
            }
            catch (Exception)
            {
                // The error form is retitled but no row is added.
                commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;

            }

        }

        /// <summary>
        /// To process cancel event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttoncancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// To do parser function.
        /// </summary>
        /// <param name="selectionpos">the position of the item in the Outlook selection</param>
        /// <returns></returns>
        private bool doparser(int selectionpos)
        {
            // Uploads accepted attachments of one mail as parsed resumes. Each accepted attachment
            // of at most 10485760 bytes is saved, base64-encoded and sent through fn.uploadfile
            // with all the mail's attachments, and the returned string goes to associatecandidate.
            // With no break, two accepted attachments make two uploads. The result is the check of
            // the last attachment; exceptions are logged and return false, letting ok_Click try
            // domailenable.
            Outlook.Application outlookApp;
            Outlook.MAPIFolder myInbox;

            try
            {
                outlookApp = new Outlook.Application();
                myInbox = outlookApp.ActiveExplorer().CurrentFolder;
                // A local helper hides the form-level fn inside this method.
                functionsss fn = new functionsss();

                string maincandidateid = null;
                bool parsersuccess = false;
                // A new error form with an empty grid is put in commonmodule.errfrm for this mail.
                commonmodule.errfrm = new Errform();
                commonmodule.errfrm.dataGridView1.Rows.Clear();
                // Local parameters, rebuilt for every accepted attachment.
                NameValueCollection NC = new NameValueCollection();
                commonmodule.Formaddingcandidate.progressBar1.Visible = true;
                commonmodule.Formaddingcandidate.labelprogressdisplay.Visible = true;
                object selectionobj = outlookApp.ActiveExplorer().Selection.Item(selectionpos);

                commonmodule.Formaddingcandidate.progressBar1.Value = 20;
                System.Windows.Forms.Application.DoEvents();
                commonmodule.Formaddingcandidate.labelprogressdisplay.Text = commonresource.addascandidate_ok_captionadding + "   " + selectionpos + "   /  " + outlookApp.ActiveExplorer().Selection.Count;
                System.Windows.Forms.Application.DoEvents();
                commonmodule.Formaddingcandidate.labelheadingaddascandidate.Visible = true;
                if (selectionobj is Outlook.MailItem)
                {
                    Outlook.MailItem mailitemclient = selectionobj as Outlook.MailItem;
                    Outlook.Attachments AttachmentsDMC = mailitemclient.Attachments;
                    
                    // A mail without attachments returns false, so in parse-first mode ok_Click
                    // moves on to domailenable.
                    if (mailitemclient.Attachments.Count > 0)
                    {

                        for (int j = 1; j <= AttachmentsDMC.Count; j++)
                        {
                            Outlook.Attachment oAttachment;
                            oAttachment = AttachmentsDMC.Item(j);
                            // The result is overwritten per attachment, e.g. an accepted document
                            // followed by an unaccepted image ends false even though the document
                            // was uploaded.
                            parsersuccess = fn.checkfileparseformat(oAttachment.FileName, formatlist);
                            fn.logthemessage("\naftercalling fileformat:");
                            if (parsersuccess)
                            {
                                // The attachments folder under the user folder is created on
                                // demand before saving.
                                if (!Directory.Exists(commonmodule.gzohouserfolder + "\\attachments\\"))
                                    Directory.CreateDirectory(commonmodule.gzohouserfolder + "\\attachments\\");

                                // Path.GetFileName keeps only the name, so the copy lands directly
                                // in the attachments folder.
                                string attachmentfile = commonmodule.gzohouserfolder + "\\attachments\\" + Path.GetFileName(oAttachment.FileName);
                                oAttachment.SaveAsFile(attachmentfile);
                                string base64 = fn.convertattachmenttobase64(attachmentfile);

                                System.IO.FileInfo fileInfo = new System.IO.FileInfo(attachmentfile);
                                // Files over 10485760 bytes are not uploaded, while parsersuccess
                                // stays as the format check left it.
                                if (fileInfo.Length <= 10485760)
                                {
                                    // NC is rebuilt per accepted attachment: the file being parsed
                                    // as documentData, then every attachment of the mail, that one
                                    // included, as a mailAttachments and attachmentNames pair.
                                    NC.Clear();
                                    NC.Add("documentData", base64);
                                    NC.Add("source", "Outlook");
                                    // The subject is sent only when the mail has one.
                                    if (!string.IsNullOrEmpty(mailitemclient.Subject))
                                    {
                                        NC.Add("subject", mailitemclient.Subject);
                                    }

                                    for (int j2 = 1; j2 <= AttachmentsDMC.Count; j2++)
                                    {
                                        Outlook.Attachment oAttachment1;
                                        oAttachment1 = AttachmentsDMC.Item(j2);
                                        // The copies for mailAttachments go to a nested
                                        // attachments folder, and each is deleted right after
                                        // encoding.
                                        if (!Directory.Exists(commonmodule.gzohouserfolder + "\\attachments\\" + "\\attachments\\"))
                                        {
                                            Directory.CreateDirectory(commonmodule.gzohouserfolder + "\\attachments\\" + "\\attachments\\");
                                        }
                                        string attachmentfile1 = commonmodule.gzohouserfolder + "\\attachments\\" + "\\attachments\\" + Path.GetFileName(oAttachment1.FileName);
                                        oAttachment1.SaveAsFile(attachmentfile1);
                                        string base641 = fn.convertattachmenttobase64(attachmentfile1);
                                        NC.Add("mailAttachments", base641);
                                        NC.Add("attachmentNames", oAttachment1.FileName);

                                        System.IO.File.Delete(attachmentfile1);
                                    }

                                    // The string fn.uploadfile returns is used as the candidate id
                                    // for association.
                                    maincandidateid = fn.uploadfile(NC, oAttachment.FileName, mailitemclient.Subject);
                                    
                                    parsersuccess = true;
                                    // Only the empty string is excluded here; associatecandidate
                                    // rejects a null job id itself.
                                    if (commonmodule.jobid != "")
                                    {

                                        associatecandidate(commonmodule.jobid, maincandidateid);
                                    }
                                }
                            }
                        }
                    }


                }
                if (parsersuccess)
                    return true;
                return false;

            }
            catch (Exception ee)
            {

                // Message and stack trace are logged, and false makes ok_Click try the other
                // method.
                fn.logthemessage("Error occured while doing parser:" + ee.Message);
                fn.logthemessage("Error occured while doing parser:" + ee.StackTrace);
                return false;

            }
        }

        /// <summary>
        /// To do domailenable function.
        /// </summary>
        /// <param name="selectionpos">the position of the item in the Outlook selection</param>
        /// <returns></returns>
        private bool domailenable(int selectionpos)
        {
            // Uploads the mail body as a resume document. The HTML body is stripped of script and
            // style blocks, tags, blank lines and &nbsp; only to test for text: "<p>&nbsp;</p>"
            // strips to nothing and returns false without a request. Otherwise the raw HTML body,
            // UTF-8 and base64-encoded, goes to uploadDocument with every attachment, the country
            // key from commonmodule.countryresume and the file name resume.doc. True follows any
            // reply that parses, and exceptions return false.
            ExtendedWebClient wc;
            Outlook.Application outlookApp;
            Outlook.MAPIFolder myInbox;
            NameValueCollection NC;
            object selectionobj;
            try
            {
                wc = new ExtendedWebClient(3000000);
                outlookApp = new Outlook.Application();
                myInbox = outlookApp.ActiveExplorer().CurrentFolder;
                NC = new NameValueCollection();

                selectionobj = outlookApp.ActiveExplorer().Selection.Item(selectionpos);

                System.Text.RegularExpressions.Regex rex;

                commonmodule.Formaddingcandidate.progressBar1.Value = 20;
                System.Windows.Forms.Application.DoEvents();
                commonmodule.Formaddingcandidate.labelprogressdisplay.Text = commonresource.addascandidate_ok_captionadding + "   " + selectionpos + "   /  " + outlookApp.ActiveExplorer().Selection.Count;
                System.Windows.Forms.Application.DoEvents();
                commonmodule.Formaddingcandidate.labelheadingaddascandidate.Visible = true;


                bool parsersuccess = false;
                // The cast and the attachments read come before the type test; ok_Click calls this
                // only for mail items.
                Outlook.MailItem mailitemclient = selectionobj as Outlook.MailItem;
                Outlook.Attachments AttachmentsDMC = mailitemclient.Attachments;
                if (selectionobj is Outlook.MailItem)
                {
                    string strHTML = mailitemclient.HTMLBody;
                    string regexPattern = "<.*?>";
                    // Singleline lets the script and style pattern span lines, and IgnoreCase
                    // matches upper-case tags as well.
                    rex = new System.Text.RegularExpressions.Regex(@"(\<script(.+?)\</script\>)|(\<style(.+?)\</style\>)", System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                    strHTML = rex.Replace(strHTML, string.Empty);
                    // The lazy "<.*?>" removes each tag up to its first ">"; without Singleline a
                    // tag broken across lines stays in place.
                    strHTML = System.Text.RegularExpressions.Regex.Replace(strHTML, regexPattern, string.Empty);
                    // Multiline makes ^ and $ match at every line, so lines holding only
                    // whitespace are removed.
                    strHTML = System.Text.RegularExpressions.Regex.Replace(strHTML, @"^\s+$[\r\n]*", "", System.Text.RegularExpressions.RegexOptions.Multiline);
                    // Non-breaking space entities are dropped so a body of only "&nbsp;" counts as
                    // empty.
                    strHTML = strHTML.Replace("&nbsp;", string.Empty);
                    if (strHTML != "")
                    {
                        NC.Clear();
                        // The stripped text only decides whether to send; the original HTML body
                        // is what gets encoded.
                        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(mailitemclient.HTMLBody);

                        string documentdata = Convert.ToBase64String(bytes);
                        NC.Add("documentData", documentdata);
                        NC.Add("subject", mailitemclient.Subject);
                        NC.Add("source", "Outlook");

                        // Every attachment is saved, base64-encoded and deleted in turn, adding
                        // one mailAttachments and one attachmentNames value per file.
                        for (int j = 1; j <= AttachmentsDMC.Count; j++)
                        {
                            Outlook.Attachment oAttachment;
                            oAttachment = AttachmentsDMC.Item(j);
                            if (!Directory.Exists(commonmodule.gzohouserfolder + "\\attachments\\"))
                            {
                                Directory.CreateDirectory(commonmodule.gzohouserfolder + "\\attachments\\");
                            }
                            string attachmentfile = commonmodule.gzohouserfolder + "\\attachments\\" + Path.GetFileName(oAttachment.FileName);
                            oAttachment.SaveAsFile(attachmentfile);
                            string base64 = fn.convertattachmenttobase64(attachmentfile);
                            NC.Add("mailAttachments", base64);
                            NC.Add("attachmentNames", oAttachment.FileName);

                            System.IO.File.Delete(attachmentfile);
                        }


                        if (commonmodule.proxypresent)
                        {
                            wc.Proxy = commonmodule.cproxy;
                        }
                        // Key, ticket, country and the fixed file name travel in the query string;
                        // NC carries the document, subject and attachments.
                        byte[] response = wc.UploadValues(commonmodule.recruiturl + "private/xml/Candidates/uploadDocument?apikey=" + commonmodule.gzohoapikey + "&AUTHTOKEN=" + commonmodule.gzohoticketid + "&SCOPE=zohopeople/recruitapi&dynamicValue=DYNAMIC_VALUE_PLACEHOLDER&country=" + commonmodule.countryresume + "&fileName=resume.doc", NC);


                        // The reply is decoded as ASCII before parsing, so non-ASCII bytes become
                        // "?".
                        string responsetext = System.Text.Encoding.ASCII.GetString(response);

                        XmlDocument xmldomdupmail = new XmlDocument();
                        xmldomdupmail.LoadXml(responsetext);
                        XmlNodeList messlistclient = xmldomdupmail.SelectNodes("/response/result/Candidates/message");
                        // The Id is read under Candidates in this reply, a different path from the
                        // uploadRecordFromOutlook replies.
                        XmlNodeList idlist = xmldomdupmail.SelectNodes("/response/result/Candidates/recorddetail/FL[@val='Id']");
                        string candidateids = "";

                        for (int j = 0; j <= idlist.Count - 1; j++)
                        {
                            candidateids = idlist.Item(j).InnerText;
                        }

                        // Success does not depend on an Id being found; associatecandidate then
                        // skips the empty id.
                        parsersuccess = true;
                        if (commonmodule.jobid != "")
                        {
                            associatecandidate(commonmodule.jobid, candidateids);
                        }

                    }
                }


                if (parsersuccess)
                    return true;
                return false;
            }
            catch (Exception ee)
            {
                // Stack trace and message are logged, and false makes ok_Click try the other
                // method.
                fn.logthemessage("Error occured while domailenable:" + ee.StackTrace);
                fn.logthemessage("Error occured while domailenable:" + ee.Message);
                return false;

            }
        }

        /// <summary>
        /// Ticking prepares client-contact creation: for each selected item it loads client or
        /// department names into textBoxclient's autocomplete with 200-row paging, and for a single
        /// item calls fn.checkclient with the sender's or contact's address; a single contact also
        /// fills textBoxclient with its company name. With nothing selected it shows a message and
        /// closes the form. Clearing the box hides textBoxclient.
        /// </summary>
        private void checkBoxaddascontacttoo_CheckedChanged(object sender, EventArgs e)
        {
            // contactval follows the box as "true" or "false".
            if (checkBoxaddascontacttoo.Checked)
                contactval = "true";
            else
                contactval = "false";
            if (checkBoxaddascontacttoo.Checked)
            {
                Outlook.Application outlookApp = new Outlook.Application();
                Outlook.MAPIFolder myInbox = outlookApp.ActiveExplorer().CurrentFolder;
                int i;
                functionsss fn = new functionsss();
                // An empty selection goes to the else branch, which shows the message and closes
                // the form.
                if (outlookApp.ActiveExplorer().Selection.Count > 0)
                {
                    for (i = 1; i <= outlookApp.ActiveExplorer().Selection.Count; i++)
                    {
                        object selectionobj;
                        selectionobj = outlookApp.ActiveExplorer().Selection.Item(i);

                        if (selectionobj is Outlook.MailItem)
                        {


                            // A single mail is checked by its sender's SMTP address; several mails
                            // set continueloop and commonmodule.itemoverwrite to "true".
                            if (outlookApp.ActiveExplorer().Selection.Count == 1)
                            {
                                Outlook.MailItem mailitemclient = selectionobj as Outlook.MailItem;
                                string useraddress = null, ccaddress = null;
                                Redemption.SafeCurrentUser user = new Redemption.SafeCurrentUser();
                                user.Address = outlookApp.Session.CurrentUser.Address;
                                useraddress = user.SMTPAddress;
                                Redemption.SafeMailItem item = new Redemption.SafeMailItem();
                                item.Item = mailitemclient;
                                Redemption.AddressEntry mailsender = item.Sender;
                                string senderEmailAddress = mailsender.SMTPAddress;

                                // A new error form is in place during fn.checkclient and its grid
                                // is emptied afterwards.
                                commonmodule.errfrm = new Errform();
                                continueloop = fn.checkclient(senderEmailAddress, "mailitem");
                                commonmodule.errfrm.dataGridView1.Rows.Clear();
                            }

                            else
                            {
                                continueloop = "true";
                                commonmodule.itemoverwrite = "true";
                            }

                            // Names are fetched again for each selected mail; the last collection
                            // is the one left on textBoxclient.
                            AutoCompleteStringCollection clientnames = new AutoCompleteStringCollection();
                            try
                            {

                                bool lastpage = false;
                                int fromindex = 1;
                                int toindex = 200;

                                string module=null;
                                string extrafunction=null;

                                if (commonmodule.staffingtype == "2")
                                {
                                    module = "Clients";
                                    extrafunction = "&selectColumns=CLIENTNAME&selectColumnType=attributeName";
                                }
                                else if (commonmodule.staffingtype == "1")
                                {
                                    module = "Departments";
                                    extrafunction = "&selectColumns=DEPARTMENT&selectColumnType=attributeName";
                                }


                                // Same paging as Load: windows of 200 until a page comes back
                                // short, e.g. 450 names take three requests.
                                while (!lastpage)
                                {


                                    String post = "&fromIndex=" + fromindex + "&toIndex=" + toindex + "&includeAttrName=true";
                                    string xmlresponsedc = fn.APICall(commonmodule.recruiturl + "private/xml/" + module + "/getRecords?apikey=" + commonmodule.gzohoapikey + "&dynamicValue=DYNAMIC_VALUE_PLACEHOLDER&AUTHTOKEN=" + commonmodule.gzohoticketid + "&SCOPE=zohopeople/recruitapi" + extrafunction, post, "Post");
                                    xmldom.LoadXml(xmlresponsedc);
                                    fn.logthemessage("\nThe client contact candidate response:" + xmlresponsedc);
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
                                        for (int n = 0; n <= nodelist.Count - 1; n++)
                                        {
                                            clientnames.Add(nodelist.Item(n).InnerText.Replace("&amp;", "&"));

                                        }
                                        lastpage = true;
                                    }
                                    else
                                    {
                                        for (int n = 0; n <= nodelist.Count - 1; n++)
                                        {
                                            clientnames.Add(nodelist.Item(n).InnerText.Replace("&amp;", "&"));

                                        }
                                        fromindex = fromindex + 200;
                                        toindex = toindex + 200;
                                    }


                                }
                            }
                            catch (Exception ex)
                            {
                                fn.logthemessage("Err:" + ex.StackTrace);
                                fn.Showmsgwindow("Err:" + ex.Message, 1);
                            }
                            textBoxclient.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                            textBoxclient.AutoCompleteCustomSource = clientnames;
                            textBoxclient.AutoCompleteSource = AutoCompleteSource.CustomSource;


                        }
                        else if (selectionobj is Outlook.ContactItem)
                        {

                            // For contacts the names are loaded before the single-item check,
                            // unlike the mail branch.
                            AutoCompleteStringCollection clientnames = new AutoCompleteStringCollection();
                            try
                            {

                                bool lastpage = false;
                                int fromindex = 1;
                                int toindex = 200;

                                string module =null;
                                string extrafunction = null;
                                if (commonmodule.staffingtype == "2")
                                {
                                    module = "Clients";
                                    extrafunction = "&selectColumns=CLIENTNAME&selectColumnType=attributeName";
                                }
                                else if (commonmodule.staffingtype == "1")
                                {
                                    module = "Departments";
                                    extrafunction = "&selectColumns=DEPARTMENT&selectColumnType=attributeName";
                                }

                                while (!lastpage)
                                {
                                    String post = "&fromIndex=" + fromindex + "&toIndex=" + toindex + "&includeAttrName=true";
                                    string xmlresponsedc = fn.APICall(commonmodule.recruiturl + "private/xml/" + module + "/getRecords?apikey=" + commonmodule.gzohoapikey + "&dynamicValue=DYNAMIC_VALUE_PLACEHOLDER&AUTHTOKEN=" + commonmodule.gzohoticketid + "&SCOPE=zohopeople/recruitapi" + extrafunction, post, "Post");
                                    xmldom.LoadXml(xmlresponsedc);
                                    fn.logthemessage("\nThe client contact candidate response:" + xmlresponsedc);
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
                                        for (int n = 0; n <= nodelist.Count - 1; n++)
                                        {
                                            clientnames.Add(nodelist.Item(n).InnerText.Replace("&amp;", "&"));

                                        }
                                        lastpage = true;
                                    }
                                    else
                                    {
                                        for (int n = 0; n <= nodelist.Count - 1; n++)
                                        {
                                            clientnames.Add(nodelist.Item(n).InnerText.Replace("&amp;", "&"));

                                        }
                                        fromindex = fromindex + 200;
                                        toindex = toindex + 200;
                                    }


                                }
                            }
                            catch (Exception ex)
                            {
                                fn.logthemessage("Err:" + ex.StackTrace);
                                fn.Showmsgwindow("Err:" + ex.Message, 1);
                            }
                            textBoxclient.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                            textBoxclient.AutoCompleteCustomSource = clientnames;
                            textBoxclient.AutoCompleteSource = AutoCompleteSource.CustomSource;
                           
                            
                            // Several contacts skip fn.checkclient and set continueloop and
                            // commonmodule.itemoverwrite to "true".
                            if (outlookApp.ActiveExplorer().Selection.Count == 1)
                            {
                                Outlook.ContactItem contactitemclient = selectionobj as Outlook.ContactItem;
                                commonmodule.errfrm = new Errform();
                                continueloop = fn.checkclient(contactitemclient.Email1Address, "contactitem");
                                commonmodule.errfrm.dataGridView1.Rows.Clear();
                                // The company name replaces the "Select Clients" hint; without one
                                // the text becomes empty, and textBoxclient_MouseLeave puts the
                                // hint back.
                                if (!String.IsNullOrEmpty(contactitemclient.CompanyName))
                                    textBoxclient.Text = contactitemclient.CompanyName;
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
                    // Shown once all selected items have been handled.
                    textBoxclient.Visible = true;
                   
                }
                else
                {
                    // The message's format item is filled with the client-contact module name from
                    // commonresource.
                    fn.Showmsgwindow(string.Format(commonresource.addascandidate_withoutsingleitem_errorselectsingleitemforcandidate,commonresource.errorformmessage_labelmodule_labelclientcontact), 0);
                    this.Close();
                }
            }
            else if (!checkBoxaddascontacttoo.Checked)
            {
                // Unticking only hides the box; its text stays and is still passed by ok_Click
                // only when the box is ticked.
                textBoxclient.Visible = false;
            }
        }


        /// <summary>
        /// Creates client contacts from the item at selectionpos, sending client as CLIENTID unless
        /// it is empty or exactly "Select Clients". Mails follow the recipient and sender rules of
        /// addassendercandidate but post ClientContacts rows; a contact item is posted with its own
        /// fields and each returned id goes to fn.addclient. Upload failures in the mail branches
        /// are swallowed without a record, while exceptions outside the inner try blocks reach
        /// ok_Click and end its loop.
        /// </summary>
        public void addclntcontact(int selectionpos, string client)
        {

            Outlook.Application outlookApp;
            Outlook.MAPIFolder myInbox;

            // These setup lines run outside any try in this method.
            outlookApp = new Outlook.Application();
            myInbox = outlookApp.ActiveExplorer().CurrentFolder;
            string xmldata = null;
            string responsetext = null;

            object selectionobj;
            selectionobj = outlookApp.ActiveExplorer().Selection.Item(selectionpos);
            string toAddress = null, ccaddress = null;
            string id = null;
            XmlDocument xmlcontact = new XmlDocument();
            XmlNodeList messlist;
            XmlNodeList idlist;
            XmlNodeList errmesslist;
            // One client and one collection serve every post made by this call.
            ExtendedWebClient wc = new ExtendedWebClient(3000000);
            NameValueCollection NC = new NameValueCollection();
            if (selectionobj is Outlook.MailItem)
            {
                Outlook.MailItem mailitemclient = selectionobj as Outlook.MailItem;
                Outlook.Attachments AttachmentsDMC = mailitemclient.Attachments;
                string useraddress = null;
                Redemption.SafeCurrentUser user = new Redemption.SafeCurrentUser();
                user.Address = outlookApp.Session.CurrentUser.Address;
                useraddress = user.SMTPAddress;
                Redemption.SafeMailItem item = new Redemption.SafeMailItem();
                item.Item = mailitemclient;
                Redemption.AddressEntry sender = item.Sender;

                Redemption.SafeRecipients recips = item.Recipients;

                // The fixed parameters are added once; xmlData is removed and added again for
                // every post.
                NC.Clear();
                NC.Add("dynamicValue", "DYNAMIC_VALUE_PLACEHOLDER");
                NC.Add("source", "Outlook");
                NC.Add("duplicateCheck", "2");
                NC.Add("ignoreMandatory", "true");
                NC.Add("AUTHTOKEN", commonmodule.gzohoticketid);
                NC.Add("apikey", commonmodule.gzohoapikey);

                // Same address rule as addassendercandidate: SMTP senders use the reply's
                // recipient, others Redemption's SMTPAddress.
                if (sender.Type.Equals("SMTP"))
                {
                    mailitemclient = selectionobj as Outlook.MailItem;

                    Outlook.MailItem reply = mailitemclient.Reply();
                    if (reply != null)
                    {

                        Outlook.Recipients recip = reply.Recipients;
                        int recipnum = recip.Count;

                        for (int g = 1; g <= recipnum; g++)
                        {
                            Outlook.AddressEntry recipa = recip.get_Item(g).AddressEntry;

                            toAddress = recipa.Address;

                        }
                    }
                }
                else
                {
                    toAddress = sender.SMTPAddress;
                }

                recips = item.Recipients;
                // Each recipient gets a trailing comma, e.g. "A,B,"; the last comma is cut before
                // splitting.
                for (int k = 1; k <= recips.Count; k++)
                {
                    Redemption.SafeRecipient oRecip = recips[k];
                    if (k == recips.Count)
                        ccaddress += oRecip.AddressEntry.SMTPAddress + ",";
                    else
                        ccaddress += oRecip.AddressEntry.SMTPAddress + ",";
                }



                string last = null,
                    first = null,
                    ccaddress1 = null;

                // Recipient mode: taken when ReceivedByName is empty, To has text and the sender's
                // display name has no "@".
                if (String.IsNullOrEmpty(mailitemclient.ReceivedByName) && !String.IsNullOrEmpty(mailitemclient.To))
                {
                    if (!sender.Name.Contains("@"))
                    {

                        ccaddress1 = "";
                        string[] ccf = null;
                        int cctot = 0;
                        // "A,B," becomes "A,B", which splits into A and B.
                        ccaddress1 = ccaddress.Substring(0, ccaddress.LastIndexOf(','));

                        char[] separators ={ ',' };
                        ccf = ccaddress1.Split(separators);
                        cctot = 0;
                        // As in addassendercandidate, no part holds a comma after the split, so
                        // first collects every part and last stays null.
                        for (cctot = 0; cctot <= ccf.Length - 1; cctot++)
                        {
                            if (ccaddress.Contains(","))
                            {
                                if (ccf[cctot].Contains(",") && cctot == 0)
                                {

                                    last = ccf[cctot];
                                    last = last.Replace(",", "");
                                }
                                else
                                {
                                    if (!ccf[cctot].Contains(",") || cctot == 0)
                                    {

                                        first = first + " " + ccf[cctot];
                                    }
                                }
                            }
                            else
                            {
                                if (!ccaddress.Contains(","))
                                {
                                    if (cctot != ccf.Length - 1)
                                        first = first + ccf[cctot];
                                    else if (cctot == ccf.Length - 1)
                                        last = last + ccf[cctot];
                                }
                            }
                        }
                        ccf = ccaddress1.Split(separators);
                        cctot = 0;
                        // One post per recipient, each with only that recipient's row.
                        for (cctot = 0; cctot <= ccf.Length - 1; cctot++)
                        {
                            ccf[cctot] = ccf[cctot].Replace(",", "");
                            if (cctot > 0)
                            {
                                NC.Remove("xmlData");
                            }
                            else
                            {
                                NC.Remove("xmlData");
                            }

                            // Per-recipient failures are caught with no record, and the next
                            // recipient is tried.
                            try
                            {
                                xmldata = "";


                                xmldata += "<ClientContacts>";
                                xmldata += "<row no=\"1\">";
                                // CONTACTFIRSTNAME and CONTACTLASTNAME both take the text before
                                // "@" when the matching name part is set; with recipients only
                                // first is set, so only the first name is sent.
                                string[] addressparts = ccf[cctot].Split('@');
                                if (!String.IsNullOrEmpty(first))
                                {

                                    xmldata += "<FL val=\"CONTACTFIRSTNAME\">" + SecurityElement.Escape(addressparts[0]) + "</FL>";
                                }
                                if (!String.IsNullOrEmpty(last))
                                {
                                    xmldata += "<FL val=\"CONTACTLASTNAME\">" + SecurityElement.Escape(addressparts[0]) + "</FL>";

                                }
                                if (!String.IsNullOrEmpty(client)) 
                                {
                                    // string.Compare with ignoreCase false is case-sensitive:
                                    // "Select Clients" is left out, but "select clients" would be
                                    // sent.
                                    if (string.Compare("Select Clients", client, false) != 0)
                                        xmldata += "<FL val=\"CLIENTID\">" + SecurityElement.Escape(client) + "</FL>";

                                }
                                xmldata += "<FL val=\"CONTACTEMAIL\">" + SecurityElement.Escape(ccf[cctot]) + "</FL>";
                                xmldata += "</row>";
                                xmldata += "</ClientContacts>";
                                // The row is added under xmlData just before the post.
                                NC.Add("xmlData", xmldata);
                                NC.Add("source", "Outlook");

                                if (commonmodule.proxypresent)
                                {
                                    wc.Proxy = commonmodule.cproxy;
                                }
                                for (int ncindex = 0; ncindex <= NC.Count - 1; ncindex++)
                                {

                                    if (NC.GetKey(ncindex).Contains("mailAttachments") || NC.GetKey(ncindex).Contains("content") || NC.GetKey(ncindex) == "AUTHTOKEN" || NC.GetKey(ncindex) == "apikey")
                                    {
                                    }
                                    else
                                    {

                                        fn.logthemessage("\n" + NC.GetKey(ncindex) + "=");


                                        fn.logthemessage(NC.Get(ncindex));
                                    }
                                }
                                // Posted to ClientContacts; the last Id in the reply is kept in
                                // id.
                                byte[] response = wc.UploadValues(commonmodule.recruiturl + "private/xml/ClientContacts/uploadRecordFromOutlook", NC);
                                responsetext = System.Text.Encoding.ASCII.GetString(response);
                                xmlcontact.LoadXml(responsetext);
                                fn.logthemessage("\n After UploadValues two:" + responsetext);
                                messlist = xmlcontact.SelectNodes("/response/result/message");
                                idlist = xmlcontact.SelectNodes("/response/result/recorddetail/FL[@val='Id']");
                                errmesslist = xmlcontact.SelectNodes("/response/error/message");
                                for (int j = 0; j <= idlist.Count - 1; j++)
                                {
                                    id = idlist.Item(j).InnerText;

                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
                else if (!String.IsNullOrEmpty(mailitemclient.ReceivedByName))
                {
                    // Sender mode: the collection is reset to the fixed parameters before one
                    // contact is built from the sender.
                    NC.Clear();
                    NC.Add("dynamicValue", "DYNAMIC_VALUE_PLACEHOLDER");
                    NC.Add("source", "Outlook");
                    NC.Add("duplicateCheck", "2");
                    NC.Add("ignoreMandatory", "true");
                    NC.Add("AUTHTOKEN", commonmodule.gzohoticketid);
                    NC.Add("apikey", commonmodule.gzohoapikey);


                    ccaddress1 = "";
                    last = null;
                    first = null;
                    string[] ccf = null;
                    int cctot = 0;

                    // Same name split as addassendercandidate, e.g. "B, A" gives last "B" and
                    // first " A", and "A B C" gives first "AB" and last "C".
                    ccf = sender.Name.Split(' ');
                    cctot = 0;
                    for (cctot = 0; cctot <= ccf.Length - 1; cctot++)
                    {
                        if (sender.Name.Contains(","))
                        {
                            if (ccf[cctot].Contains(",") && cctot == 0)
                            {
                                last = ccf[cctot];
                                last = last.Replace(",", "");
                            }
                            else
                            {
                                if (!ccf[cctot].Contains(",") || cctot == 0)
                                {

                                    first = first + " " + ccf[cctot];
                                }
                            }
                        }
                        else
                        {
                            if (!sender.Name.Contains(","))
                            {
                                if (cctot != ccf.Length - 1)
                                    first = first + ccf[cctot];
                                else if (cctot == ccf.Length - 1)
                                    last = last + ccf[cctot];
                            }
                        }
                    }
                        cctot = 0;
                        // This pass only strips commas from the parts and removes any xmlData left
                        // from before.
                        for (cctot = 0; cctot <= ccf.Length - 1; cctot++)
                        {
                            ccf[cctot] = ccf[cctot].Replace(",", "");
                            if (cctot > 0)
                            {
                                NC.Remove("xmlData");
                            }
                            else
                            {
                                NC.Remove("xmlData");
                            }
                        }

                        // One post for the sender; a failure is swallowed with no record.
                        try
                        {
                            xmldata = "";
                            xmldata += "<ClientContacts>";
                            xmldata += "<row no=\"1\">";
                            if (!String.IsNullOrEmpty(first))
                            {

                                xmldata += "<FL val=\"CONTACTFIRSTNAME\">" + SecurityElement.Escape(first) + "</FL>";
                            }
                            if (!String.IsNullOrEmpty(last))
                            {
                                xmldata += "<FL val=\"CONTACTLASTNAME\">" + SecurityElement.Escape(last) + "</FL>";

                            }
                            // The test reads textBoxclient.Text while the value sent is the client
                            // argument; ok_Click passes that same text.
                            if (!String.IsNullOrEmpty(textBoxclient.Text) )
                            {
                                if(string.Compare("Select Clients",client,false) != 0)
                                xmldata += "<FL val=\"CLIENTID\">" + SecurityElement.Escape(client) + "</FL>";

                            }
                            // The reply address found above is sent as the contact's e-mail.
                            xmldata += "<FL val=\"CONTACTEMAIL\">" + SecurityElement.Escape(toAddress) + "</FL>";
                            xmldata += "</row>";
                            xmldata += "</ClientContacts>";


                            NC.Add("xmlData", xmldata);
                            NC.Add("source", "Outlook");

                            if (commonmodule.proxypresent)
                            {
                                wc.Proxy = commonmodule.cproxy;
                            }

                            fn.logthemessage("\n ################URL##########################" + commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook");
                            fn.logthemessage("\n $$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$" + xmldata + "$$$$$$$$$$$$$$$$$$$$$$$$$$");

                            // The parameters are logged twice before the post, token, key and
                            // attachment values excluded.
                            for (int ncindex = 0; ncindex <= NC.Count - 1; ncindex++)
                            {

                                if (NC.GetKey(ncindex).Contains("mailAttachments") || NC.GetKey(ncindex).Contains("content") || NC.GetKey(ncindex) == "AUTHTOKEN" || NC.GetKey(ncindex) == "apikey")
                                {
                                }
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
                                {
                                }
                                else
                                {

                                    fn.logthemessage("\n" + NC.GetKey(ncindex) + "=");


                                    fn.logthemessage(NC.Get(ncindex));
                                }
                            }
                            // The sender's row is posted to ClientContacts and the reply decoded
                            // as ASCII.
                            byte[] response = wc.UploadValues(commonmodule.recruiturl + "private/xml/ClientContacts/uploadRecordFromOutlook", NC);
                            responsetext = System.Text.Encoding.ASCII.GetString(response);

                            fn.logthemessage("\n After UploadValues four:" + responsetext);
                            xmlcontact.LoadXml(responsetext);
                            messlist = xmlcontact.SelectNodes("/response/result/message");
                            idlist = xmlcontact.SelectNodes("/response/result/recorddetail/FL[@val='Id']");
                            errmesslist = xmlcontact.SelectNodes("/response/error/message");
                            for (int j = 0; j <= idlist.Count - 1; j++)
                            {
                                id = idlist.Item(j).InnerText;

                            }
                        }
                        catch (Exception)
                        {
                        }
                }
            }



            // Contact items build the ClientContacts row from their own fields.
            if (selectionobj is Outlook.ContactItem)
            {
                Outlook.ContactItem contactitemclient = selectionobj as Outlook.ContactItem;
                string fullname = null;
                string emailaddress = null;
                string mobilenum = null;
                string address = null;
                NameValueCollection NC1 = new NameValueCollection();
                // xmldata is still null, so the first += starts the text; NC, the same local
                // collection the mail branches use, is emptied before use.
                xmldata += "<ClientContacts>";
                xmldata += "<row no=\"1\">";
                NC1.Clear();
                NC.Clear();
                if (!String.IsNullOrEmpty(contactitemclient.Title))
                {
                    fullname = contactitemclient.Title;

                }
                if (!String.IsNullOrEmpty(contactitemclient.FirstName))
                {
                    fullname +=contactitemclient.FirstName;

                }
                if (!String.IsNullOrEmpty(contactitemclient.MiddleName))
                {
                    fullname +=contactitemclient.MiddleName;

                }
                if (!String.IsNullOrEmpty(fullname))
                {
                    xmldata += "<FL val=\"CONTACTFIRSTNAME\">" + SecurityElement.Escape(fullname) + "</FL>";
                }

                if (!String.IsNullOrEmpty(contactitemclient.LastName))
                {
                    xmldata += "<FL val=\"CONTACTLASTNAME\">" + SecurityElement.Escape(contactitemclient.LastName) + "</FL>";
                }
                if (!String.IsNullOrEmpty(contactitemclient.JobTitle))
                {
                    xmldata += "<FL val=\"CONTACTDESG\">" + SecurityElement.Escape(contactitemclient.JobTitle) + "</FL>";
                }
                // The contact's company name wins; textBoxclient's text is used only when there is
                // no company and the text is neither empty nor the hint.
                if (!String.IsNullOrEmpty(contactitemclient.CompanyName))
                {
                    xmldata += "<FL val=\"CLIENTID\">" + SecurityElement.Escape(contactitemclient.CompanyName) + "</FL>";
                }
                else if (textBoxclient.Text != "" && textBoxclient.Text != "Select Clients")
                    xmldata += "<FL val=\"CLIENTID\">" + SecurityElement.Escape(textBoxclient.Text) + "</FL>";

                // Addresses join with commas as in ok_Click, e.g. two addresses A and B give
                // "A,B,".
                if (!String.IsNullOrEmpty(contactitemclient.Email1Address))
                {

                    emailaddress = emailaddress + contactitemclient.Email1Address + ",";
                }
                if (!String.IsNullOrEmpty(contactitemclient.Email2Address))
                {

                    emailaddress = emailaddress + contactitemclient.Email2Address + ",";
                }
                if (!String.IsNullOrEmpty(contactitemclient.Email3Address))
                {
                    emailaddress +=
                      contactitemclient.Email3Address;
                }
                if (!String.IsNullOrEmpty(emailaddress))
                {
                    xmldata += "<FL val=\"CONTACTEMAIL\">" + SecurityElement.Escape(emailaddress) + "</FL>";
                }
                // The mobile number is used when present, the second home number only when it is
                // empty.
                if (!String.IsNullOrEmpty(contactitemclient.MobileTelephoneNumber))
                {
                    mobilenum +=
                      contactitemclient.MobileTelephoneNumber;
                }
                else if (!String.IsNullOrEmpty(contactitemclient.Home2TelephoneNumber))
                {
                    mobilenum +=
                      contactitemclient.Home2TelephoneNumber;
                }


                if (!String.IsNullOrEmpty(mobilenum))
                {
                    xmldata += "<FL val=\"CONTACTCELLPHONE\">" + SecurityElement.Escape(mobilenum) + "</FL>";
                }


                if (!String.IsNullOrEmpty(contactitemclient.BusinessAddress))
                {
                    address +=
                      contactitemclient.BusinessAddress;
                }
                else if (!String.IsNullOrEmpty(contactitemclient.HomeAddress))
                {
                    address +=
                      contactitemclient.HomeAddress;
                }

                xmldata += "</row>";
                xmldata += "</ClientContacts>";

                // These progress values move this form's own progressBar1, not the one reached
                // through commonmodule.Formaddingcandidate.
                progressBar1.Value = 40;

                // The token and key travel in the posted form with the XML and settings.
                NC.Add("duplicateCheck", "2");
                NC.Add("ignoreMandatory", "true");
                NC.Add("AUTHTOKEN", commonmodule.gzohoticketid);
                NC.Add("apikey", commonmodule.gzohoapikey);
                NC.Add("xmlData", xmldata);
                NC.Add("dynamicValue", "DYNAMIC_VALUE_PLACEHOLDER");
                NC.Add("source", "Outlook");

                progressBar1.Value = 60;

                try
                {
                    fn.logthemessage("\n Before proxy connection 3");
                    if (commonmodule.proxypresent)
                    {
                        wc.Proxy = commonmodule.cproxy;
                    }
                    fn.logthemessage("\n After proxy connection 3");
                    fn.logthemessage("\n Before API clientDC 2 :" + commonmodule.recruiturl + "private/xml/ClientContacts/uploadRecordFromOutlook");
                    fn.logthemessage("\n Before API clientDC 2 value:");
                    for (int ncindex = 0; ncindex <= NC.Count - 1; ncindex++)
                    {

                        if (NC.GetKey(ncindex).Contains("mailAttachments") || NC.GetKey(ncindex).Contains("content") || NC.GetKey(ncindex) == "AUTHTOKEN" || NC.GetKey(ncindex) == "apikey")
                        {
                        }
                        else
                        {

                            fn.logthemessage("\n" + NC.GetKey(ncindex) + "=");


                            fn.logthemessage(NC.Get(ncindex));
                        }
                    }
                    // Posted to ClientContacts and decoded as ASCII before parsing.
                    byte[] response = wc.UploadValues(commonmodule.recruiturl + "private/xml/ClientContacts/uploadRecordFromOutlook", NC);
                    responsetext = System.Text.Encoding.ASCII.GetString(response);
                    fn.logthemessage("\n After API clientDC Response 3 :" + responsetext);
                    xmlcontact.LoadXml(responsetext);
                    messlist = xmlcontact.SelectNodes("/response/result/message");
                    idlist = xmlcontact.SelectNodes("/response/result/recorddetail/FL[@val='Id']");
                    errmesslist = xmlcontact.SelectNodes("/response/error/message");
                    progressBar1.Value = 80;

                    // Error messages become grid rows under the contact's first name, marked
                    // "Client contact".
                    for (int j = 0; j <= errmesslist.Count - 1; j++)
                    {

                        commonmodule.errfrm.Text = commonresource.addasclient_erroraddclient;
                        commonmodule.errfrm.dataGridView1.Rows.Add(contactitemclient.FirstName, errmesslist.Item(j).InnerText, "Client contact");
                    }
                    // Each returned Id is stored in ClientID and passed to fn.addclient with the
                    // contact's first address; the bool result changes nothing.
                    for (int j = 0; j <= idlist.Count - 1; j++)
                    {
                        ClientID = idlist.Item(j).InnerText;
                        if (fn.addclient(ClientID, contactitemclient.Email1Address, "contactitem"))
                        {
                        }
                    }
                    
                    // Both collections are emptied after a successful post.
                    NC.Clear();
                    NC1.Clear();

                }
                catch (Exception ee)
                {
                    // A failed post is recorded as a "Client contact" row under the contact's
                    // first name.
                    commonmodule.errfrm.Text = commonresource.addasclient_erroraddclient;
                    commonmodule.errfrm.dataGridView1.Rows.Add(contactitemclient.FirstName, ee.Message, "Client contact");
                }

            }
        }

        /// <summary>
        /// Clears the "Select Clients" hint when the pointer enters and moves focus to the ok
        /// button; with MouseLeave below, the text is either user input or the hint that
        /// addclntcontact filters out.
        /// </summary>
        private void textBoxclient_MouseEnter(object sender, EventArgs e)
        {
            if (textBoxclient.Text == "Select Clients")
            {
                textBoxclient.Text = "";
                ok.Focus();
            }
        }

        /// <summary>
        /// Puts the hint back when the pointer leaves an empty box.
        /// </summary>
        private void textBoxclient_MouseLeave(object sender, EventArgs e)
        {
            if (textBoxclient.Text == "")
            {
                textBoxclient.Text = "Select Clients";
                ok.Focus();
            }
        }

        /// <summary>
        /// Works like radiowithparsefirst_CheckedChanged for the mail-content option: ok_Click
        /// reads the country for every mail, so checking this option fills the list when it is
        /// still empty and shows it; clearing it only hides the controls.
        /// </summary>
        private void radiowithmailcontentfirst_CheckedChanged(object sender, EventArgs e)
        {
            comboBoxcountry.Visible = false;
            labelresumeformat.Visible = false;
            if (radiowithmailcontentfirst.Checked)
            {
                // Filling happens only while the combo box is empty, and that fill also sets
                // countrylist and formatlist.
                if (comboBoxcountry.Items.Count < 1)
                {
                    // xmldom is reloaded from commonmodule.countryformat before the country and
                    // format nodes are selected.
                    xmldom.LoadXml(commonmodule.countryformat);
                    countrylist = xmldom.SelectNodes("/response/result/recorddetail/FL[@val='Supported Countries']/COUNTRY");
                    formatlist = xmldom.SelectNodes("/response/result/recorddetail/FL[@val='Supported Formats']/FORMAT");

                    fn.logthemessage("\nFormat--------:" + xmldom.DocumentElement.OuterXml);
                    for (int i = 0; i <= countrylist.Count - 1; i++)
                    {
                        comboBoxcountry.Items.Add(countrylist.Item(i).InnerText);

                    }
                    comboBoxcountry.Visible = true;
                    labelresumeformat.Visible = true;
                    comboBoxcountry.SelectedIndex = 0;
                    XmlDocument xmldomuser = new XmlDocument();
                    XmlElement docvalue;
                    // The preference file is written with an empty root when missing, which leads
                    // to the default country.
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
                    // A stored country is matched by prefix ignoring case; -1 from FindString
                    // clears the selection.
                    XmlNode isstore = docvalue.SelectSingleNode("parsercountry");
                    string countryvalue = null;
                    if (isstore != null)
                    {
                        countryvalue = docvalue.SelectSingleNode("parsercountry").InnerText;

                        int index = comboBoxcountry.FindString(countryvalue);
                        comboBoxcountry.SelectedIndex = index;
                    }
                    else
                    {
                        int index = comboBoxcountry.FindString("USA/CANADA");
                        comboBoxcountry.SelectedIndex = index;
                    }

                }
                else
                {
                    // On later checks only the default country is reselected, not the stored one.
                    comboBoxcountry.Visible = true;
                    labelresumeformat.Visible = true;
                    int index = comboBoxcountry.FindString("USA/CANADA");
                    comboBoxcountry.SelectedIndex = index;

                }
                // Logs the format count after the fill.
                fn.logthemessage("\nformatlist-check-parsing-withcontact:" + formatlist.Count);
            }
        }

      

        /// <summary>
        /// Wired by the designer to the cancel button; closes the form without uploading.
        /// </summary>
        private void buttoncancel_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion Methods and Properties

        #region Designer Code
        /// <summary>
        /// components is disposed only on an explicit Dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: radiowithparsefirst starts checked, textBoxclient starts hidden with
        /// its hint, the detail labels and progress controls start hidden, and the cancel button is
        /// wired to buttoncancel_Click_1. The five job list boxes are placed beyond the 579-pixel
        /// client width, so they stay out of view.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Addcandidatewithlatest));
            this.textBoxclient = new TextBox();
            this.labelheadingaddascandidate = new Label();
            this.labelchoosejobopening = new Label();
            this.labelchoosecompanyname = new Label();
            this.labelopeningstatus = new Label();
            this.labelrecruitername = new Label();
            this.labeljobstatus = new Label();
            this.listBox1 = new ListBox();
            this.labelmanager = new Label();
            this.checkBoxassociatecandidate = new CheckBox();
            this.listBox2 = new ListBox();
            this.checkBoxaddascontacttoo = new CheckBox();
            this.linkhelp = new LinkLabel();
            this.labelprogressdisplay = new Label();
            this.progressBar1 = new ProgressBar();
            this.radiowithparsefirst = new RadioButton();
            this.radiowithmailcontentfirst = new RadioButton();
            this.panel1 = new Panel();
            this.radiowithaddassender = new RadioButton();
            this.ok = new Button();
            this.buttoncancel = new Button();
            this.listBoxjobtype = new ListBox();
            this.listBoxjobid = new ListBox();
            this.listBoxnoofjob = new ListBox();
            this.listBoxjobstatus = new ListBox();
            this.listBoxmanager = new ListBox();
            this.labelassociated = new Label();
            this.labelresumeformat = new Label();
            this.comboBoxcountry = new ComboBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxclient
            // 
            this.textBoxclient.Location = new Point(292, 194);
            this.textBoxclient.Name = "textBoxclient";
            this.textBoxclient.Size = new Size(106, 20);
            this.textBoxclient.TabIndex = 84;
            this.textBoxclient.Text = "Select Clients";
            this.textBoxclient.Visible = false;
            this.textBoxclient.MouseEnter += new EventHandler(this.textBoxclient_MouseEnter);
            this.textBoxclient.MouseLeave += new EventHandler(this.textBoxclient_MouseLeave);
            // 
            // labelheadingaddascandidate
            // 
            this.labelheadingaddascandidate.BackColor = Color.Transparent;
            this.labelheadingaddascandidate.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelheadingaddascandidate.Location = new Point(1, 9);
            this.labelheadingaddascandidate.Name = "labelheadingaddascandidate";
            this.labelheadingaddascandidate.Size = new Size(572, 24);
            this.labelheadingaddascandidate.TabIndex = 83;
            this.labelheadingaddascandidate.Text = "label1";
            // 
            // labelchoosejobopening
            // 
            this.labelchoosejobopening.BackColor = Color.Transparent;
            this.labelchoosejobopening.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelchoosejobopening.ForeColor = Color.DimGray;
            this.labelchoosejobopening.Location = new Point(181, 68);
            this.labelchoosejobopening.Name = "labelchoosejobopening";
            this.labelchoosejobopening.Size = new Size(140, 20);
            this.labelchoosejobopening.TabIndex = 82;
            this.labelchoosejobopening.Text = "Choose job opening";
            // 
            // labelchoosecompanyname
            // 
            this.labelchoosecompanyname.BackColor = Color.Transparent;
            this.labelchoosecompanyname.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelchoosecompanyname.ForeColor = Color.DimGray;
            this.labelchoosecompanyname.Location = new Point(16, 69);
            this.labelchoosecompanyname.Name = "labelchoosecompanyname";
            this.labelchoosecompanyname.Size = new Size(157, 16);
            this.labelchoosecompanyname.TabIndex = 81;
            this.labelchoosecompanyname.Text = "Choose client name";
            // 
            // labelopeningstatus
            // 
            this.labelopeningstatus.BackColor = Color.Transparent;
            this.labelopeningstatus.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelopeningstatus.ForeColor = Color.DimGray;
            this.labelopeningstatus.Location = new Point(348, 113);
            this.labelopeningstatus.Name = "labelopeningstatus";
            this.labelopeningstatus.Size = new Size(162, 18);
            this.labelopeningstatus.TabIndex = 80;
            this.labelopeningstatus.Text = "Job opening status";
            this.labelopeningstatus.Visible = false;
            // 
            // labelrecruitername
            // 
            this.labelrecruitername.BackColor = Color.Transparent;
            this.labelrecruitername.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelrecruitername.ForeColor = Color.DimGray;
            this.labelrecruitername.Location = new Point(349, 45);
            this.labelrecruitername.Name = "labelrecruitername";
            this.labelrecruitername.Size = new Size(128, 18);
            this.labelrecruitername.TabIndex = 79;
            this.labelrecruitername.Text = "Recruiter name";
            this.labelrecruitername.Visible = false;
            // 
            // labeljobstatus
            // 
            this.labeljobstatus.BackColor = Color.Transparent;
            this.labeljobstatus.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labeljobstatus.Location = new Point(348, 136);
            this.labeljobstatus.Name = "labeljobstatus";
            this.labeljobstatus.Size = new Size(162, 18);
            this.labeljobstatus.TabIndex = 74;
            this.labeljobstatus.Text = "job";
            this.labeljobstatus.Visible = false;
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new Point(19, 93);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new Size(154, 95);
            this.listBox1.TabIndex = 76;
            this.listBox1.SelectedIndexChanged += new EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // labelmanager
            // 
            this.labelmanager.BackColor = Color.Transparent;
            this.labelmanager.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelmanager.Location = new Point(349, 62);
            this.labelmanager.Name = "labelmanager";
            this.labelmanager.Size = new Size(177, 18);
            this.labelmanager.TabIndex = 73;
            this.labelmanager.Text = "job";
            this.labelmanager.Visible = false;
            // 
            // checkBoxassociatecandidate
            // 
            this.checkBoxassociatecandidate.BackColor = Color.WhiteSmoke;
            this.checkBoxassociatecandidate.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxassociatecandidate.Location = new Point(22, 46);
            this.checkBoxassociatecandidate.Name = "checkBoxassociatecandidate";
            this.checkBoxassociatecandidate.Size = new Size(209, 19);
            this.checkBoxassociatecandidate.TabIndex = 75;
            this.checkBoxassociatecandidate.Text = "Associate candidate to job opening";
            this.checkBoxassociatecandidate.UseVisualStyleBackColor = false;
            this.checkBoxassociatecandidate.CheckedChanged += new EventHandler(this.checkBoxassociatecandidate_CheckedChanged);
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.Location = new Point(184, 93);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new Size(154, 95);
            this.listBox2.TabIndex = 78;
            this.listBox2.SelectedIndexChanged += new EventHandler(this.listBox2_SelectedIndexChanged);
            // 
            // checkBoxaddascontacttoo
            // 
            this.checkBoxaddascontacttoo.BackColor = Color.Transparent;
            this.checkBoxaddascontacttoo.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxaddascontacttoo.Location = new Point(19, 195);
            this.checkBoxaddascontacttoo.Name = "checkBoxaddascontacttoo";
            this.checkBoxaddascontacttoo.Size = new Size(177, 16);
            this.checkBoxaddascontacttoo.TabIndex = 77;
            this.checkBoxaddascontacttoo.Text = "Add as client contact";
            this.checkBoxaddascontacttoo.UseVisualStyleBackColor = false;
            this.checkBoxaddascontacttoo.CheckedChanged += new EventHandler(this.checkBoxaddascontacttoo_CheckedChanged);
            // 
            // linkhelp
            // 
            this.linkhelp.AutoSize = true;
            this.linkhelp.BackColor = Color.Transparent;
            this.linkhelp.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.linkhelp.Location = new Point(544, 331);
            this.linkhelp.Name = "linkhelp";
            this.linkhelp.Size = new Size(28, 14);
            this.linkhelp.TabIndex = 87;
            this.linkhelp.TabStop = true;
            this.linkhelp.Text = "Help";
            // 
            // labelprogressdisplay
            // 
            this.labelprogressdisplay.BackColor = Color.Transparent;
            this.labelprogressdisplay.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelprogressdisplay.Location = new Point(313, 319);
            this.labelprogressdisplay.Name = "labelprogressdisplay";
            this.labelprogressdisplay.Size = new Size(126, 14);
            this.labelprogressdisplay.TabIndex = 86;
            this.labelprogressdisplay.Text = "Adding";
            this.labelprogressdisplay.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(308, 341);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(131, 20);
            this.progressBar1.TabIndex = 85;
            this.progressBar1.Visible = false;
            // 
            // radiowithparsefirst
            // 
            this.radiowithparsefirst.BackColor = Color.Transparent;
            this.radiowithparsefirst.Checked = true;
            this.radiowithparsefirst.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.radiowithparsefirst.Location = new Point(8, 3);
            this.radiowithparsefirst.Name = "radiowithparsefirst";
            this.radiowithparsefirst.Size = new Size(316, 28);
            this.radiowithparsefirst.TabIndex = 88;
            this.radiowithparsefirst.TabStop = true;
            this.radiowithparsefirst.Text = "Parse mail attachment.";
            this.radiowithparsefirst.UseVisualStyleBackColor = false;
            this.radiowithparsefirst.CheckedChanged += new EventHandler(this.radiowithparsefirst_CheckedChanged);
            // 
            // radiowithmailcontentfirst
            // 
            this.radiowithmailcontentfirst.BackColor = Color.Transparent;
            this.radiowithmailcontentfirst.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.radiowithmailcontentfirst.Location = new Point(7, 32);
            this.radiowithmailcontentfirst.Name = "radiowithmailcontentfirst";
            this.radiowithmailcontentfirst.Size = new Size(313, 21);
            this.radiowithmailcontentfirst.TabIndex = 89;
            this.radiowithmailcontentfirst.TabStop = true;
            this.radiowithmailcontentfirst.Text = "Parse mail content.";
            this.radiowithmailcontentfirst.UseVisualStyleBackColor = false;
            this.radiowithmailcontentfirst.CheckedChanged += new EventHandler(this.radiowithmailcontentfirst_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Transparent;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.radiowithaddassender);
            this.panel1.Controls.Add(this.radiowithmailcontentfirst);
            this.panel1.Controls.Add(this.radiowithparsefirst);
            this.panel1.Location = new Point(17, 222);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(381, 84);
            this.panel1.TabIndex = 90;
            // 
            // radiowithaddassender
            // 
            this.radiowithaddassender.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.radiowithaddassender.Location = new Point(7, 54);
            this.radiowithaddassender.Name = "radiowithaddassender";
            this.radiowithaddassender.Size = new Size(313, 25);
            this.radiowithaddassender.TabIndex = 90;
            this.radiowithaddassender.TabStop = true;
            this.radiowithaddassender.Text = "Add sender as candidate.";
            this.radiowithaddassender.UseVisualStyleBackColor = true;
            // 
            // ok
            // 
            this.ok.Font = new Font("Arial Narrow", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ok.Location = new Point(66, 321);
            this.ok.Name = "ok";
            this.ok.Size = new Size(87, 40);
            this.ok.TabIndex = 104;
            this.ok.Text = "Add";
            this.ok.UseVisualStyleBackColor = true;
            this.ok.Click += new EventHandler(this.ok_Click);
            // 
            // buttoncancel
            // 
            this.buttoncancel.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttoncancel.Location = new Point(184, 321);
            this.buttoncancel.Name = "buttoncancel";
            this.buttoncancel.Size = new Size(77, 40);
            this.buttoncancel.TabIndex = 100;
            this.buttoncancel.Text = "Cancel";
            this.buttoncancel.UseVisualStyleBackColor = true;
            this.buttoncancel.Click += new EventHandler(this.buttoncancel_Click_1);
            // 
            // listBoxjobtype
            // 
            this.listBoxjobtype.FormattingEnabled = true;
            this.listBoxjobtype.Location = new Point(687, 228);
            this.listBoxjobtype.Name = "listBoxjobtype";
            this.listBoxjobtype.Size = new Size(88, 56);
            this.listBoxjobtype.TabIndex = 110;
            // 
            // listBoxjobid
            // 
            this.listBoxjobid.FormattingEnabled = true;
            this.listBoxjobid.Location = new Point(776, 141);
            this.listBoxjobid.Name = "listBoxjobid";
            this.listBoxjobid.Size = new Size(67, 69);
            this.listBoxjobid.TabIndex = 109;
            // 
            // listBoxnoofjob
            // 
            this.listBoxnoofjob.FormattingEnabled = true;
            this.listBoxnoofjob.Location = new Point(682, 138);
            this.listBoxnoofjob.Name = "listBoxnoofjob";
            this.listBoxnoofjob.Size = new Size(68, 69);
            this.listBoxnoofjob.TabIndex = 108;
            // 
            // listBoxjobstatus
            // 
            this.listBoxjobstatus.FormattingEnabled = true;
            this.listBoxjobstatus.Location = new Point(762, 45);
            this.listBoxjobstatus.Name = "listBoxjobstatus";
            this.listBoxjobstatus.Size = new Size(64, 69);
            this.listBoxjobstatus.TabIndex = 107;
            // 
            // listBoxmanager
            // 
            this.listBoxmanager.FormattingEnabled = true;
            this.listBoxmanager.Location = new Point(672, 46);
            this.listBoxmanager.Name = "listBoxmanager";
            this.listBoxmanager.Size = new Size(57, 69);
            this.listBoxmanager.TabIndex = 106;
            // 
            // labelassociated
            // 
            this.labelassociated.BackColor = Color.Transparent;
            this.labelassociated.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelassociated.ForeColor = Color.DimGray;
            this.labelassociated.Location = new Point(737, 287);
            this.labelassociated.Name = "labelassociated";
            this.labelassociated.Size = new Size(128, 18);
            this.labelassociated.TabIndex = 105;
            this.labelassociated.Text = "Associated";
            this.labelassociated.Visible = false;
            // 
            // labelresumeformat
            // 
            this.labelresumeformat.AutoSize = true;
            this.labelresumeformat.BackColor = Color.Transparent;
            this.labelresumeformat.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelresumeformat.Location = new Point(463, 255);
            this.labelresumeformat.Name = "labelresumeformat";
            this.labelresumeformat.Size = new Size(80, 14);
            this.labelresumeformat.TabIndex = 112;
            this.labelresumeformat.Text = "Resume format";
            // 
            // comboBoxcountry
            // 
            this.comboBoxcountry.FormattingEnabled = true;
            this.comboBoxcountry.Location = new Point(466, 274);
            this.comboBoxcountry.Name = "comboBoxcountry";
            this.comboBoxcountry.Size = new Size(106, 21);
            this.comboBoxcountry.TabIndex = 111;
            // 
            // Addcandidatewithlatest
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new Size(579, 373);
            this.Controls.Add(this.labelresumeformat);
            this.Controls.Add(this.comboBoxcountry);
            this.Controls.Add(this.listBoxjobtype);
            this.Controls.Add(this.listBoxjobid);
            this.Controls.Add(this.listBoxnoofjob);
            this.Controls.Add(this.listBoxjobstatus);
            this.Controls.Add(this.listBoxmanager);
            this.Controls.Add(this.labelassociated);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.buttoncancel);
            this.Controls.Add(this.linkhelp);
            this.Controls.Add(this.labelprogressdisplay);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.textBoxclient);
            this.Controls.Add(this.labelheadingaddascandidate);
            this.Controls.Add(this.labelchoosejobopening);
            this.Controls.Add(this.labelchoosecompanyname);
            this.Controls.Add(this.labelopeningstatus);
            this.Controls.Add(this.labelrecruitername);
            this.Controls.Add(this.labeljobstatus);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.labelmanager);
            this.Controls.Add(this.checkBoxassociatecandidate);
            this.Controls.Add(this.listBox2);
            this.Controls.Add(this.checkBoxaddascontacttoo);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Addcandidatewithlatest";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Zoho Recruit - Add candidate";
            this.Load += new EventHandler(this.Addcandidatewithlatest_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Designer Code
    }
}
