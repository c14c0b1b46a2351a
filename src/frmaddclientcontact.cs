/*
 * Adds the Outlook items selected in the active explorer as client contacts in a remote recruiting
 * service. On load it inspects the selection. For one mail or contact item it shows the sender or
 * contact details and calls fn.checkclient. For several items it shows a count and sets
 * continueloop and commonmodule.itemoverwrite to "true". It then pages client or department names,
 * 200 at a time, into an autocomplete list on textBox1. The Add button walks the selection again:
 * mail items go to Addcandidatewithlatest.addclntcontact, contact items are posted as an XML row,
 * and server errors collect in commonmodule.errfrm's grid, which is shown at the end.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Xml;
using System.Threading;

using Outlook = Microsoft.Office.Interop.Outlook;
using System.Drawing;
using System.Diagnostics;

using System.Data;

using Redemption;

using AddinExpress.MSO;
using TextBox = System.Windows.Forms.TextBox;
using Button = System.Windows.Forms.Button;
using Label = System.Windows.Forms.Label;
using System.Security;

namespace Melvatix
{
    public partial class frmaddclientcontact : Form
    {
        /// <summary>
        /// Set only during Load: to the result of fn.checkclient when exactly one mail or contact
        /// item is selected, or to "true" when several are selected.
        /// </summary>
        private string continueloop = null;
        string toaddress = null;
        public frmaddclientcontact()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One document is reused for every page of the client list; each LoadXml call replaces the
        /// previous page's content.
        /// </summary>
        XmlDocument xmldom = new XmlDocument();
        functionsss fn = new functionsss();
        /// <summary>
        /// Holds the name nodes of the most recent page. If commonmodule.staffingtype is neither
        /// "1" nor "2" it is never assigned, so the page-size check throws and the inner catch in
        /// Load reports the error.
        /// </summary>
        XmlNodeList nodelist;

        /// <summary>
        /// Fills the captions from the current Outlook selection, then builds the autocomplete list
        /// of client or department names. The name fetch sits inside the per-item loop, so it runs
        /// once for each selected item, and the list from the last fetch is the one left on
        /// textBox1.
        /// </summary>
        public void frmaddclientcontact_Load(object sender, System.EventArgs e)
        {

            try
            {
                fn.logthemessage("\nThe URL for calling client contact :" +
                    2);
                Outlook.Application app = new Microsoft.Office.Interop.Outlook.Application();

                Outlook.MAPIFolder selected = app.ActiveExplorer().CurrentFolder;
                // Outlook selections are 1-based, so the loop runs from 1 to Count inclusive. An
                // empty selection skips everything, leaving the designer captions and no
                // autocomplete list.
                if (app.ActiveExplorer().Selection.Count > 0)
                {
                    for (int n = 1; n <= app.ActiveExplorer().Selection.Count; n++)
                    {

                        object nextitem = app.ActiveExplorer().Selection[n];
                        if (nextitem is Microsoft.Office.Interop.Outlook.MailItem)
                        {
                            // Per-item details and the duplicate check only happen for a single
                            // selection; with several items the form shows a count instead.
                            if (app.ActiveExplorer().Selection.Count == 1)
                            {
                                Microsoft.Office.Interop.Outlook.MailItem MailItem =
                               nextitem as Microsoft.Office.Interop.Outlook.MailItem;
                                string fromaddress = null;
                                string useraddress = null;


                                // The Redemption wrappers resolve the sender's SMTP address from
                                // the mail item. fromaddress is the value passed to checkclient.
                                Redemption.SafeCurrentUser cuser = new Redemption.SafeCurrentUser();
                                cuser.Address = app.ActiveExplorer().Session.CurrentUser.Address;
                                useraddress = cuser.SMTPAddress;
                                SafeMailItem safemailitem = new SafeMailItem();
                                safemailitem.Item = MailItem;
                                AddressEntry addresssender = safemailitem.Sender;
                                fromaddress = addresssender.SMTPAddress;

                                this.Text = commonresource.addasclient_Labelthiswilladdasclinetcontact;
                                labelshowaddclient.Text = commonresource.addasclient_Labelthiswilladdasclinetcontact;

                                // When ReceivedByName is set, the heading ends up as "Sender:"
                                // followed by the sender's display name; the first assignment in
                                // each branch is overwritten at once.
                                if (!string.IsNullOrEmpty(MailItem.ReceivedByName))
                                    if (addresssender.Name.Contains("@"))
                                    {
                                        labelheadingaddasclient.Text = addresssender.Name;
                                        labelheadingaddasclient.Text = "Sender:" + addresssender.Name;
                                    }
                                    else
                                    {
                                        labelheadingaddasclient.Text = addresssender.Name;
                                        labelheadingaddasclient.Text = "Sender:" + addresssender.Name;
                                    }
                                // Runs only when ReceivedByName is empty and the To line is not;
                                // the heading then shows "To:" plus the raw To text. If both are
                                // empty, the heading keeps its designer text "label1".
                                if (string.IsNullOrEmpty(MailItem.ReceivedByName) && !string.IsNullOrEmpty(MailItem.To))
                                    if (addresssender.Name.Contains("@"))
                                    {
                                        labelheadingaddasclient.Text = toaddress;
                                        labelheadingaddasclient.Text = "To:" + MailItem.To;
                                    }
                                    else
                                    {
                                        labelheadingaddasclient.Text = toaddress;
                                        labelheadingaddasclient.Text = "To:" + MailItem.To;
                                    }

                                // The formatted resource text is replaced on the next line, so the
                                // label always shows the fixed English sentence.
                                labelshowaddclient.Text =
                                    string.Format(commonresource.addasclient_labelshowselectsinglecontactitem, commonresource.errorformmessage_labelmodule_labelmail,
                                    commonresource.errorformmessage_labelmodule_labelclientcontact);
                                labelshowaddclient.Text = "The selected email will be added as client contact";

                                // checkclient gets a fresh commonmodule.errfrm, and the grid is
                                // emptied right after the call, so Load leaves no rows behind for
                                // the Add run.
                                commonmodule.errfrm = new Errform();
                                continueloop = fn.checkclient(fromaddress, "mailitem");
                                commonmodule.errfrm.dataGridView1.Rows.Clear();

                            }
                            else
                            {
                                // With several items selected, the heading shows the item count
                                // and the body shows the count, the module and the target. No
                                // per-item check is made at this point.
                                labelheadingaddasclient.Text =
                                    string.Format(commonresource.addascandidate_multipleselect_ok_captionnoofrecord, app.
                                    ActiveExplorer().Selection.Count);
                                labelshowaddclient.Text =
                                    string.Format(commonresource.addasclient_youhaveselectedmultipleitems, app.ActiveExplorer().Selection.Count,
                                    commonresource.errorformmessage_labelmodule_labelmail, commonresource.
                                    errorformmessage_labelmodule_labelclientcontact);
                                continueloop = "true";
                                commonmodule.itemoverwrite = "true";
                            }

                        }
                        else if (nextitem is Outlook.ContactItem)
                        {
                            labelshowaddclient.Text = commonresource.addasclient_labelshowselectsinglecontactitem;
                            this.Text = commonresource.addasclient_labelshowselectsinglecontactitem;
                            if (app.ActiveExplorer().Selection.Count == 1)
                            {
                                Outlook.ContactItem contactitem = nextitem as Outlook.ContactItem;
                                labelheadingaddasclient.Text = contactitem.FirstName + ",  " + contactitem.Email1Address;
                                labelshowaddclient.Text =
                                    string.Format(commonresource.addasclient_labelshowselectsinglecontactitem,
                                    commonresource.errormessageform_labelitem, commonresource.errorformmessage_labelmodule_labelclientcontact);

                                commonmodule.errfrm = new Errform();
                                // A contact item is checked by its first e-mail address, with
                                // "contactitem" as the type argument instead of "mailitem".
                                continueloop = fn.checkclient(contactitem.Email1Address, "contactitem");
                                commonmodule.errfrm.dataGridView1.Rows.Clear();

                                // Pre-fills the client box with the contact's company. An empty
                                // company clears the "Select Clients" placeholder, which
                                // textBox1_MouseLeave puts back when the pointer leaves.
                                if (!string.IsNullOrEmpty(contactitem.CompanyName))
                                    textBox1.Text = contactitem.CompanyName;
                                else
                                    textBox1.Text = "";
                            }
                            else
                            {
                                labelheadingaddasclient.Text =
                                   string.Format(commonresource.addascandidate_multipleselect_ok_captionnoofrecord, app.
                                   ActiveExplorer().Selection.Count);
                                labelshowaddclient.Text =
                                   string.Format(commonresource.addasclient_labelshowmultiplecontactitem, app.
                                   ActiveExplorer().Selection.Count, commonresource.errormessageform_labelitem, commonresource.
                                   errorformmessage_labelmodule_labelclientcontact);
                                continueloop = "true";
                                commonmodule.itemoverwrite = "true";
                            }
                        }

                        // Failures while loading the name list are reported with an "Addclient:"
                        // prefix and do not stop the outer selection loop.
                        try
                        {

                            AutoCompleteStringCollection col =
                            new AutoCompleteStringCollection();

                            // The paging window starts at records 1 to 200. Each full page moves
                            // both ends by 200, so the second request asks for 201 to 400.
                            bool lastpage = false;
                            int fromindex = 1;
                            int toindex = 200;
                            string modulename =null;
                            string selectcolumn = null;

                            // staffingtype "2" lists client names and "1" lists department names.
                            // Any other value leaves modulename and selectcolumn null.
                            if (commonmodule.staffingtype == "2")
                            {
                                modulename = "Clients";
                                selectcolumn = "&selectColumns=CLIENTNAME&selectColumnType=attributeName";
                            }
                            if (commonmodule.staffingtype == "1")
                            {
                                modulename = "Departments";
                                selectcolumn = "&selectColumns=DEPARTMENT&selectColumnType=attributeName";
                            }
                            fn.logthemessage("Before API clients callings");
                            while (!lastpage)
                            {
                                fn.logthemessage("Coming inside the while loop API clients");
                                // The paging part of the query is rebuilt on every pass; on the
                                // second page it reads
                                // "&fromIndex=201&toIndex=400&includeAttrName=true".
                                string queryallclientcand = "&fromIndex=" + fromindex + "&toIndex=" + toindex +
                                       "&includeAttrName=true";

                                // The logged URL writes "****" in place of the API key and the
                                // auth token.
                                fn.logthemessage("\nThe URL for calling client contact :" + commonmodule.recruiturl +
                                     "private/xml/" +modulename + "/getRecords?apikey=" + "****" +
                                   "&dynamicValue=YOUR_DYNAMIC_VALUE" + "&AUTHTOKEN=" + "****" +
                                   selectcolumn + queryallclientcand);

                                // The base URL carries the module, credentials, scope and column
                                // selection. The paging string is passed as a separate argument
                                // together with "Post".
                                string response = fn.APICall(commonmodule.recruiturl + "private/xml/" +
                                modulename + "/getRecords?apikey=" + commonmodule.gzohoapikey +
                                    "&dynamicValue=YOUR_DYNAMIC_VALUE" + "&AUTHTOKEN=" + commonmodule.gzohoticketid +
                                    "&SCOPE=zohopeople/recruitapi" + selectcolumn, queryallclientcand, "Post");

                                // A response that is not well-formed XML throws here and ends the
                                // fetch through the inner catch, so textBox1 gets no list.
                                xmldom.LoadXml(response);
                                fn.logthemessage("\nThe client contact client frm response:" + response);
                                if (commonmodule.staffingtype == "2")
                                {
                                    modulename = "Clients";
                                    nodelist = xmldom.SelectNodes("/response/result/Clients/row/FL[@attrName='CLIENTNAME']");
                                }
                                if (commonmodule.staffingtype == "1")
                                {
                                    modulename = "Departments";
                                    nodelist = xmldom.SelectNodes("/response/result/Departments/row/FL[@attrName='DEPARTMENTNAME']");
                                }

                                // A page with fewer than 200 names is taken as the last one. For
                                // 450 names the calls return 200, 200 and 50 nodes, so three
                                // requests are made. When the total is an exact multiple of 200,
                                // one extra request returns 0 nodes and ends the loop.
                                if (nodelist.Count < 200)
                                {

                                    for (int i = 0; i <= nodelist.Count - 1; i++)
                                    {
                                        // InnerText already decodes one level of XML entities, so
                                        // this Replace only affects names that still contain a
                                        // literal "&amp;", such as text that was escaped twice at
                                        // the source.
                                        col.Add(nodelist.Item(i).InnerText.Replace("&amp;", "&"));
                                    }
                                    lastpage = true;
                                }
                                else
                                {
                                    for (int i = 0; i <= nodelist.Count - 1; i++)
                                    {
                                        col.Add(nodelist.Item(i).InnerText.Replace("&amp;", "&"));
                                    }
                                    fromindex = fromindex + 200; toindex = toindex + 200;
                                }

                            }
                            fn.logthemessage("After response from the API clients records");
                            // The suggestion list is attached only after all pages have loaded;
                            // SuggestAppend both drops down matches and completes the typed text
                            // inline.
                            textBox1.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                            textBox1.AutoCompleteCustomSource = col;
                            textBox1.AutoCompleteSource = AutoCompleteSource.CustomSource;
                            fn.logthemessage("After successfully loading Clients");

                        }
                        catch (Exception ex1)
                        {
                            fn.logthemessage("Addclient:" + ex1.StackTrace);
                            fn.Showmsgwindow("Addclient:" + ex1.Message, 1);
                        }



                    }
                }

            }
            catch (Exception ex)
            {
                // Errors outside the name fetch, such as failing Outlook or Redemption calls, are
                // logged with their stack trace and shown with a generic resource message.
                fn.logthemessage(ex.StackTrace);
                fn.Showmsgwindow(commonresource.signin_addemailwithcontact, 1);

            }

        }

        /// <summary>
        /// Sets both the culture and the UI culture of the current thread to the given name, then
        /// reloads the captions from commonresource. An unknown culture name makes the CultureInfo
        /// constructor throw, which is not caught here.
        /// </summary>
        private void SetCultureInfo(string culture)
        {
            System.Globalization.CultureInfo selectedculture = new System.Globalization.CultureInfo(culture);
            System.Threading.Thread.CurrentThread.CurrentCulture = selectedculture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = selectedculture;
            this.Text = string.Format(commonresource.addasclient_Labelthiswilladdasclinetcontact);
            button1.Text = commonresource.signin_labelok;
            button2.Text = commonresource.signin_labelcancel;
            linkhelp.Text = commonresource.commandbar_help;

            // Any value other than exactly "en-US", including null or another English culture,
            // switches the form, both buttons and the help link to 8-point Arial Narrow.
            if (commonmodule.cultureinfo != "en-US")
            {
                this.Font = new System.Drawing.Font("Arial Narrow", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                button1.Font = new System.Drawing.Font("Arial Narrow", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                button2.Font = new System.Drawing.Font("Arial Narrow", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                linkhelp.Font = new System.Drawing.Font("Arial Narrow", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            }
        }
        /// <summary>
        /// Opens the help page with the default shell handler; if that raises Win32Exception, it
        /// retries through xdg-open.
        /// </summary>
        private void linkhelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try { System.Diagnostics.Process.Start("https://www.recruit-help.example/recruit/help/add-client-contact-from-outlook.html"); }
            catch (System.ComponentModel.Win32Exception) { System.Diagnostics.Process.Start("xdg-open", "https://www.recruit-help.example/recruit/help/add-client-contact-from-outlook.html"); } // Mono on Linux can't shell-open a URL
        }

        /// <summary>
        /// Adds every selected item as a client contact, drives the progress bar, shows collected
        /// errors, and closes the form in every case, including when the client text is rejected.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // The client text may be at most 250 characters. For 251 characters no request is
            // sent, a message is shown, and the form still closes.
            if (textBox1.Text.Length <= 250)
            {
                try
                {
                    // The progress values are fixed steps, not measured progress; with several
                    // items the bar jumps back and forth between steps.
                    progressBar1.Visible = true;
                    progressBar1.Value = 0;
                    functionsss func = new functionsss();
                    // A new error form is created for this run, so the grid checked at the end
                    // only holds rows added after this point.
                    commonmodule.errfrm = new Errform();
                    progressBar1.Value = 30;
                    Addcandidatewithlatest addcandidateform = new Addcandidatewithlatest();
                    progressBar1.Value = 60;

                    Outlook.Application app = new Microsoft.Office.Interop.Outlook.Application();

                    Outlook.MAPIFolder selected = app.ActiveExplorer().CurrentFolder;

                    progressBar1.Value = 80;
                    // The selection is read again here, not taken from Load, so it reflects
                    // whatever is selected when Add is clicked.
                    for (int i = 1; i <= app.ActiveExplorer().Selection.Count; i++)
                    {
                        object nextitem = app.ActiveExplorer().Selection[i];
                        if (nextitem is Microsoft.Office.Interop.Outlook.MailItem)
                        {
                            // A mail item is handed over by its 1-based selection index together
                            // with the raw client text, which may still be the "Select Clients"
                            // placeholder.
                            addcandidateform.addclntcontact(i, textBox1.Text);

                            progressBar1.Value = 100;

                        }
                        else if (nextitem is Microsoft.Office.Interop.Outlook.ContactItem)
                        {
                            Outlook.ContactItem contactitem = nextitem as Outlook.ContactItem;
                            string firstname = null;
                            string email = null;
                            string phone = null;
                            string location = null;
                            string qs = "";

                            NameValueCollection nvc = new NameValueCollection();
                            ExtendedWebClient client = new ExtendedWebClient(3000000);

                            // Builds one <ClientContacts> document with a single row per contact.
                            // Every value goes through SecurityElement.Escape, which replaces <,
                            // >, &, " and ' with entities.
                            qs += "<ClientContacts>";
                            qs += "<row no=\"1\">";
                            nvc.Clear();
                            // Title, first and middle names are joined with no separator; Title
                            // "Dr" and FirstName "Ann" give "DrAnn". With no title the null string
                            // plus "Ann" gives "Ann".
                            if (!string.IsNullOrEmpty(contactitem.Title))
                                firstname = contactitem.Title;

                            if (!string.IsNullOrEmpty(contactitem.FirstName))
                                firstname += contactitem.FirstName;

                            if (!string.IsNullOrEmpty(contactitem.MiddleName))
                                firstname += contactitem.MiddleName;

                            if (!string.IsNullOrEmpty(firstname))
                                qs += "<FL val=\"CONTACTFIRSTNAME\">" + SecurityElement.Escape(firstname) + "</FL>";

                            if (!string.IsNullOrEmpty(contactitem.LastName))
                                qs += "<FL val=\"CONTACTLASTNAME\">" + SecurityElement.Escape(contactitem.LastName) + "</FL>";

                            if (!string.IsNullOrEmpty(contactitem.JobTitle))
                                qs += "<FL val=\"CONTACTDESG\">" + SecurityElement.Escape(contactitem.JobTitle) + "</FL>";

                            // The contact's own company wins. Otherwise the typed client is used
                            // unless it is empty or still the placeholder; if neither applies, no
                            // CLIENTID field is sent.
                            if (!string.IsNullOrEmpty(contactitem.CompanyName))
                                qs += "<FL val=\"CLIENTID\">" + SecurityElement.Escape(contactitem.CompanyName) + "</FL>";
                            else if (textBox1.Text != "" && textBox1.Text != "Select Clients")
                                qs += "<FL val=\"CLIENTID\">" + SecurityElement.Escape(textBox1.Text) + "</FL>";

                            // Addresses are joined with commas. Email1 "a@x" and Email2 "b@x" with
                            // no Email3 give "a@x,b@x," with a trailing comma, while all three
                            // give "a@x,b@x,c@x".
                            if (!string.IsNullOrEmpty(contactitem.Email1Address))
                                email = email + contactitem.Email1Address + ",";
                            if (!string.IsNullOrEmpty(contactitem.Email2Address))
                                email = email + contactitem.Email2Address + ",";
                            if (!string.IsNullOrEmpty(contactitem.Email3Address))
                                email += contactitem.Email3Address;

                            if (!string.IsNullOrEmpty(email))
                                qs += "<FL val=\"CONTACTEMAIL\">" + SecurityElement.Escape(email) + "</FL>";

                            // Only one number is sent: the mobile number, or the second home
                            // number when there is no mobile.
                            if (!string.IsNullOrEmpty(contactitem.MobileTelephoneNumber))
                                phone += contactitem.MobileTelephoneNumber;
                            else if (!string.IsNullOrEmpty(contactitem.Home2TelephoneNumber))
                                phone += contactitem.Home2TelephoneNumber;

                            if (!string.IsNullOrEmpty(phone))
                                qs += "<FL val=\"CONTACTCELLPHONE\">" + SecurityElement.Escape(phone) + "</FL>";

                            if (!string.IsNullOrEmpty(contactitem.BusinessAddress))
                                location += contactitem.BusinessAddress;
                            else if (!string.IsNullOrEmpty(contactitem.HomeAddress))
                                location += contactitem.HomeAddress;

                            qs += "</row>";
                            qs += "</ClientContacts>";

                            progressBar1.Value = 40;

                            nvc.Clear();
                            // Form fields for the upload: duplicateCheck "2", ignoreMandatory
                            // "true", the credentials from commonmodule, the XML row and the
                            // source "Outlook".
                            nvc.Add("duplicateCheck", "2");

                            nvc.Add("ignoreMandatory", "true");
                            nvc.Add("AUTHTOKEN", commonmodule.gzohoticketid);
                            nvc.Add("apikey", commonmodule.gzohoapikey);
                            nvc.Add("xmlData", qs);
                            nvc.Add("dynamicValue", "YOUR_DYNAMIC_VALUE");
                            nvc.Add("source", "Outlook");
                            progressBar1.Value = 60;
                            try
                            {


                                func.logthemessage("\n Before proxy connection 3");
                                // The shared proxy is applied only when commonmodule.proxypresent
                                // is set; otherwise the client keeps its default proxy handling.
                                if (commonmodule.proxypresent)
                                {
                                    client.Proxy = commonmodule.cproxy;
                                }
                                func.logthemessage("\n After proxy connection 3");
                                func.logthemessage("\n Before API clientDC 2 :" + commonmodule.recruiturl + "private/xml/ClientContacts/uploadRecordFromOutlook");
                                func.logthemessage("\n Before API clientDC 2 value:");

                                // Every field is logged except keys containing "mailAttachments"
                                // or "content", and AUTHTOKEN and apikey are written as "****".
                                // The xmlData field, with the contact's details, is logged in
                                // full.
                                for (int k = 0; k <= nvc.Count - 1; k++)
                                {
                                    if (nvc.GetKey(k).Contains("mailAttachments") || nvc.GetKey(k).Contains("content"))
                                    {

                                    }
                                    else
                                    {
                                        func.logthemessage("\n" + nvc.GetKey(k) + "=");
                                        if (nvc.GetKey(k) == "AUTHTOKEN" || nvc.GetKey(k) == "apikey")
                                            func.logthemessage("****");
                                        else
                                            func.logthemessage(nvc.Get(k));
                                    }
                                }

                                XmlDocument xmldoc = new XmlDocument();
                                // The response bytes are decoded as UTF-8 and parsed as XML. A
                                // network or parse failure for one contact falls to the catch
                                // below and the loop moves on to the next item.
                                Byte[] inByte = client.UploadValues(commonmodule.recruiturl + "private/xml/ClientContacts/uploadRecordFromOutlook", nvc);

                                string read = Encoding.UTF8.GetString(inByte);


                                func.logthemessage("\n After API clientDC Response 3 :" + read);
                                xmldoc.LoadXml(read);

                                // Success messages, created record ids and error messages are read
                                // from separate paths of the response; only the error messages
                                // affect what the user sees.
                                XmlNodeList nodelistmessage = xmldoc.SelectNodes("/response/result/message");
                                XmlNodeList recordidlist = xmldoc.SelectNodes("/response/result/recorddetail/FL[@val='Id']");
                                XmlNodeList errors = xmldoc.SelectNodes("/response/error/message");

                                progressBar1.Value = 80;

                                // Each error message becomes one grid row with the contact's first
                                // name, the server text and the type "Client contact", and the
                                // error form gets its caption.
                                for (int i1 = 0; i1 <= errors.Count - 1; i1++)
                                {
                                    commonmodule.errfrm.Text = commonresource.addasclient_erroraddclient;
                                    commonmodule.errfrm.dataGridView1.Rows.Add(contactitem.FirstName,
                                    errors.Item(i1).InnerText, "Client contact");
                                }

                                for (int i1 = 0; i1 <= nodelistmessage.Count - 1; i1++)
                                {
                                }

                                for (int i1 = 0; i1 <= recordidlist.Count - 1; i1++)
                                {
                                    string id = recordidlist.Item(i1).InnerText;
                                }

                            }
                            catch (Exception ex1)
                            {
                                // The message says "as candidate" although this path adds a client
                                // contact; any search of the logs has to use this exact text.
                                func.logthemessage("Error while adding contact as candidate:" + ex1.StackTrace);
                                func.Showmsgwindow("Error while adding contact as candidate:" + ex1.Message, 1);
                            }
                        }
                    }
                    // The error form opens modally only if rows were added during this run;
                    // otherwise the form closes without a summary.
                    if (commonmodule.errfrm.dataGridView1.Rows.Count > 0)
                        commonmodule.errfrm.ShowDialog();
                }

                catch (Exception ex)
                {
                    // Exceptions outside the per-contact try, for example while creating the
                    // Outlook application or the helper forms, stop processing of the remaining
                    // items.
                    fn.logthemessage( "Error occured while adding client contact:" + ex.StackTrace);
                    fn.Showmsgwindow("Error occured while adding client contact:" + ex.Message, 1);

                }
            }
            else
            {
                fn.Showmsgwindow("Please use the client string value less than or eaual to 250 characters", 1);
            }

            // Runs after success, after a reported error and after the length check fails, so each
            // click on Add closes the form.
            Close();
        }

        /// <summary>
        /// Cancel closes the form without sending anything.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Clears the "Select Clients" placeholder when the pointer enters the box and moves focus
        /// to the Add button.
        /// </summary>
        private void textBox1_MouseEnter(object sender, EventArgs e)
        {

            if (textBox1.Text == "Select Clients")
            {
                textBox1.Text = "";
                button1.Focus();
            }

        }

        /// <summary>
        /// Puts the placeholder back only when the box is empty, so typed text survives the pointer
        /// leaving.
        /// </summary>
        private void textBox1_MouseLeave(object sender, EventArgs e)
        {

            if (textBox1.Text == "")
            {
                textBox1.Text = "Select Clients";
                button1.Focus();
            }
        }

        /// <summary>
        /// Makes sure textBox1 is visible whenever the pointer hovers over the form surface.
        /// </summary>
        private void frmaddclientcontact_MouseHover(object sender, EventArgs e)
        {
            textBox1.Visible = true;
        }



    }
}
