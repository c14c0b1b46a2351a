/*
 * Moves Outlook mail and contact items into a remote recruiting service through HTTP form posts,
 * and keeps a local XML record of what it sent. The parse methods read the active explorer's
 * selection and build a candidate or client-contact record as an XML string inside a
 * NameValueCollection. They post it with ExtendedWebClient, load the XML reply into the shared
 * xmldom, and record each returned Id through addcandidate or addclient, whose files
 * checkcandidate and checkclient read later to skip duplicates. Problems found along the way
 * become rows in commonmodule.errfrm's grid, which is shown modally at the end. Sign-out, API
 * calls, license parsing, folder and log setup, and masked logging support this flow through
 * static commonmodule settings such as the ticket id, api key, service URLs, proxy and user
 * folder.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Net;
using System.Web;
using System.Resources;
using System.Xml;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Timers;
using System.IO;
using System.Text;
using Microsoft.Win32;
using Jayrock.Json;
using Outlook = Microsoft.Office.Interop.Outlook;
using Jayrock.Json.Conversion;
using System.Security.AccessControl;
using System.Security;

namespace Melvatix
{
    /// <summary>
    /// Every parse method overwrites the instance fields below instead of keeping per-call copies,
    /// so a single instance holds the state of one upload at a time. Two runs on the same instance
    /// at once would read each other's ids and node lists.
    /// </summary>
    public class functionsss
    {
        /// <summary>
        /// Every upload path shares this document. Each reply is loaded with LoadXml, which
        /// replaces the previous content, so the node lists below always belong to the reply loaded
        /// most recently.
        /// </summary>
        private System.Xml.XmlDocument xmldom = new System.Xml.XmlDocument();
        /// <summary>
        /// Message nodes of the last reply. uploadfile turns each one into a grid row. The record
        /// upload paths select them and loop over them without reading them.
        /// </summary>
        private XmlNodeList Messagenodelist;
        /// <summary>
        /// Id field nodes of the records the last reply created. When there are several, the last
        /// one copied wins in candidateID or ClientID.
        /// </summary>
        private XmlNodeList IDnodelist;
        /// <summary>
        /// Error message nodes of the last record-upload reply. Each one becomes one grid row
        /// naming the item and the kind of record.
        /// </summary>
        private XmlNodeList Errornodelist;
        /// <summary>
        /// Id of the most recent candidate created through this instance. The parse methods reset
        /// it at their start and read it in the job-opening association step, so after an item it
        /// holds the last Id seen from the resume parse or the record upload. uploadfile declares a
        /// local of the same name and never touches this field.
        /// </summary>
        private string candidateID;
        /// <summary>
        /// Id of the most recent client contact returned by the service. It is only handed on to
        /// addclient for the local record.
        /// </summary>
        private string ClientID;
        /// <summary>
        /// Proxy credential that APICall builds from the stored proxy user and password and
        /// attaches to commonmodule.cproxy. Later requests reuse that proxy object through
        /// proxypresent.
        /// </summary>
        private System.Net.NetworkCredential cred = null;
       
        /// <summary>
        /// Returns the milliseconds between the Unix epoch and value, as a double that can carry a
        /// fraction. Callers turn it into text and strip the decimal point before sending it as
        /// sentOn.
        /// </summary>
        public double ConvertToTimestamp(DateTime value)
        {
            // The epoch is built with an unspecified Kind, which ToLocalTime treats as UTC, so a
            // local value minus the local epoch gives the true elapsed time. In a zone two hours
            // ahead of UTC the epoch becomes 02:00 local on its day, and a local value one second
            // after that yields 1000.
            TimeSpan span = value - new DateTime(1970, 1, 1, 0, 0, 0, 0).ToLocalTime();
            return span.TotalMilliseconds;
        }

        /// <summary>
        /// Signs the user out. When credentials are not kept, it asks the server to delete the
        /// current auth token and then blanks the stored login values in the registry. With stored
        /// credentials it does neither, so the next start can reuse them.
        /// </summary>
        public void logout()
        {
            frmlogin frm = new frmlogin();
            WebClient client = null;
            string url=null;
            try
            {
                //Deleting the authentication token when the credentials are not stored
                if (!commonmodule.storecredentials)
                {
                    // The token travels in the query string of a plain GET. The reply body is
                    // discarded, so a failure only shows up as an exception caught below.
                    url = commonmodule.accounturl + "apiauthtoken/delete?AUTHTOKEN=" + commonmodule.gzohoticketid;
                    client = new WebClient();
                    if (commonmodule.proxypresent)
                    {
                        // The proxy object comes from the last APICall, which sets proxypresent.
                        // Without that call, proxypresent keeps whatever value it had before.
                        client.Proxy = commonmodule.cproxy;
                    }

                    client.DownloadString(url);
                    // The logged-in flag is cleared only after DownloadString returns. If the
                    // request throws, the flag keeps its value, but the registry values below are
                    // still blanked.
                    commonmodule.gloginsuccess = false;
                }
            }
            catch (Exception ex)
            {
                // Network failures during sign-out are only written to the log, so logout always
                // goes on to the local clearing step.
                logthemessage("\n Error occurred while doing logout:" + ex.Message);
                logthemessage("\n Error occurred while doing logout:" + ex.StackTrace);
            }

            registryclass rc = new registryclass();
            // This part sits outside the try, so unlike the server call, any exception it raises
            // goes straight to the caller.
            if (!commonmodule.storecredentials)
            {
                // Opens the add-in's key under the current user's hive for writing. The stored
                // user name, password, token and two service URLs are overwritten with empty
                // strings rather than deleted.
                RegistryKey registry = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Office\\Outlook\\Addins\\Melvatix.AddinModule", true);
                rc.create_regkey(registry, "zohousername", "");
                rc.create_regkey(registry, "zohopassword", "");
                rc.create_regkey(registry, "zohoticketid", "");
                rc.create_regkey(registry, "melvatixurl", "");
                rc.create_regkey(registry, "zohoaccountsurl", "");
            }
        }
        /// <summary>
        /// Sends streambytes as a UTF-8 request body with the given HTTP method and returns the
        /// reply text, or null on any failure. The body must already be URL-encoded form data,
        /// since the content type says so and nothing here encodes it. As a side effect, it
        /// rebuilds commonmodule.cproxy and proxypresent from the stored proxy settings, which
        /// every later upload in this class reuses.
        /// </summary>
        public string APICall(string url, string streambytes, string methodtype)
        {
            try
            {
                byte[] requestarray = Encoding.UTF8.GetBytes(streambytes);
                HttpWebRequest apiReq = null;
                // A proxy is set up only when both a proxy user and a password are stored. A proxy
                // server stored without credentials leaves proxypresent false, and requests then
                // go out without the stored proxy.
                if ((!string.IsNullOrEmpty(commonmodule.gzohoproxyuser)) && (!string.IsNullOrEmpty(commonmodule.gzohoproxypass)))
                {
                    // int.Parse throws on a missing or non-numeric port. That exception lands in
                    // the catch below, and the call returns null without showing a message unless
                    // the URL or message matches one of the checks there.
                    commonmodule.cproxy = new WebProxy(commonmodule.gzohoproxyserver, int.Parse(commonmodule.gzohoproxyport));
                    cred = new NetworkCredential();
                    cred.UserName = commonmodule.gzohoproxyuser;
                    cred.Password = commonmodule.gzohoproxypass;
                    commonmodule.cproxy.Credentials = cred;
                    commonmodule.proxypresent = true;
                }
                else
                {
                    commonmodule.proxypresent = false;
                }

                // WebRequest.Create picks the request type from the URL scheme. The cast to
                // HttpWebRequest assumes an http or https URL and throws InvalidCastException
                // otherwise, which the catch also turns into null.
                apiReq = (HttpWebRequest)WebRequest.Create(url);
                apiReq.Method = methodtype;
                apiReq.ContentType = "application/x-www-form-urlencoded";
                apiReq.UserAgent = "Evdeza Outlook plugin for Evdeza recruit";
                apiReq.Headers.Add("Translate", "f");
                apiReq.Headers.Add("Brief", "t");
                // The proxy goes on the request only after the check above, so this request always
                // follows the proxy state computed a few lines earlier.
                if (commonmodule.proxypresent)
                {
                    apiReq.Proxy = commonmodule.cproxy;
                }
                // The body is written and the stream closed before GetResponse is called, because
                // the request is only complete once its body has been written.
                using (Stream requestStream = apiReq.GetRequestStream())
                {
                    requestStream.Write(requestarray, 0, requestarray.Length);
                    requestStream.Flush();
                    requestStream.Close();
                }
                HttpWebResponse response = null;
                // GetResponse throws WebException for non-success status codes as well as for
                // network faults, so both end in the catch and return null.
                response = (HttpWebResponse)apiReq.GetResponse();
                StreamReader reader = null;
                // StreamReader decodes the reply as UTF-8 by default and honours a byte-order mark
                // if one is present.
                reader = new StreamReader(response.GetResponseStream());
                string responseMessage = null;
                responseMessage = reader.ReadToEnd();
                response.Close();
                return responseMessage;
            }
            catch (Exception ex)
            {
                frmlogin f=new frmlogin ();
                // Any failure on the token creation endpoint is reported as a bad email or
                // password, whatever the real cause. This check runs before the proxy check, so a
                // proxy authentication failure on that call shows both message boxes one after the
                // other.
                if(url.Contains("apiauthtoken/nb/create"))
                {
                    Showmsgwindow("Invalid email address or password", 1);
                    f.progressBar1.Visible = false;
                }
                // Proxy authentication failures are recognised only by the text of the exception
                // message. A localised message without that phrase shows no box.
                if (ex.Message.Contains("Proxy Authentication"))
                {
                    Showmsgwindow(commonresource.settings_ok_errorproxysetting, 1);
                    f.progressBar1.Visible = false;
                }
                // Null is the only failure signal. A successful but empty reply returns an empty
                // string, so callers must test for null, not for emptiness.
                return null;
            }
        }

        /// <summary>
        /// Posts one attachment's form fields to the document parsing endpoint, reports each reply
        /// message in the error grid, and links every returned candidate Id to commonmodule.jobid
        /// when one is set. It returns the last Id or null. Network and XML errors are not caught
        /// here and reach the caller.
        /// </summary>
        public string uploadfile(NameValueCollection formvalues, string filename,string mailitemsubject)
        {
            //uploading attachments to recruit
            ExtendedWebClient client = new ExtendedWebClient(3000000);
            // Uses whatever proxy APICall last configured. A client without a proxy set uses the
            // default route.
            if (commonmodule.proxypresent)
            {
                client.Proxy = commonmodule.cproxy;
            }
            byte[] responsebytes;
            string responsetext;
            // This local hides the candidateID field, so uploadfile never changes the instance's
            // stored id. Callers copy the return value into the field themselves.
            string candidateID = null;
            NameValueCollection associatenvc = new NameValueCollection();

            // The ticket id and api key in this logged URL are masked by logthemessage before
            // anything is written to disk.
            logthemessage("\n Before Uploading parsing:" + commonmodule.recruiturl + "private/xml/Candidates/uploadDocument?apikey=" + commonmodule.gzohoapikey + "&AUTHTOKEN=" + commonmodule.gzohoticketid + "&dynamicValue=YOUR_DYNAMIC_VALUE&country=" + commonmodule.countryresume + "&fileName=" + filename);
            
            // Logs each form field except those whose key contains mailAttachments, content or
            // documentData, which carry base64 or HTML payloads that would bloat the log. The test
            // uses Contains, so any key that merely includes one of these words is skipped too.
            for (int nvccount = 0; nvccount <= formvalues.Count - 1; nvccount++)
            {
                if ((formvalues.GetKey(nvccount).Contains("mailAttachments")) || (formvalues.GetKey(nvccount).Contains("content")) || (formvalues.GetKey(nvccount).Contains("documentData")))
                {
                    //do not consider this block
                }
                else
                {
                    logthemessage("\n" + formvalues.GetKey(nvccount) + "=");
                    logthemessage(formvalues.Get(nvccount));
                }
            }
            logthemessage("\n Before Uploading parsing subject:" + mailitemsubject);

            // UploadValues sends the collection as URL-encoded form data with POST. A key added
            // several times, such as mailAttachments, is sent once with its values joined by
            // commas, because WebClient reads each key through the collection's indexer. Network
            // or HTTP failures throw here and are not caught in this method.
            responsebytes = client.UploadValues(commonmodule.recruiturl + "private/xml/Candidates/uploadDocument?apikey=" + commonmodule.gzohoapikey + "&AUTHTOKEN=" + commonmodule.gzohoticketid + "&SCOPE=zohopeople/recruitapi&dynamicValue=YOUR_DYNAMIC_VALUE&country=" + commonmodule.countryresume + "&fileName=" + filename, formvalues);
            // The reply is decoded as ASCII, so any byte above 0x7F becomes a question mark before
            // the XML is parsed.
            responsetext = System.Text.Encoding.ASCII.GetString(responsebytes);
            logthemessage("\n After Uploading parsing:" + responsetext);
            // LoadXml throws XmlException on a reply that is not XML, and that also propagates to
            // the caller. Loading replaces whatever an earlier call left in the shared document.
            xmldom.LoadXml(responsetext);
            Messagenodelist = xmldom.SelectNodes("/response/result/Candidates/message");
            IDnodelist = xmldom.SelectNodes("/response/result/Candidates/recorddetail/FL[@val='Id']");

            // Each message adds one grid row. The row is tagged success if the reply holds any Id
            // at all, and failure otherwise. For example, a reply with one message and no Id gives
            // a single failure row naming the file.
            for (int i = 0; i <= Messagenodelist.Count - 1; i++)
            {
                // commonmodule.errfrm must already exist. Both parse methods create a fresh one
                // before any attachment reaches this point.
                commonmodule.errfrm.labelerrorheadingtext.Visible = false;
                if (IDnodelist.Count == 0)
                {
                    commonmodule.errfrm.Text = "Add candidate-Parse Candidate";
                    commonmodule.errfrm.dataGridView1.Rows.Add(filename, Messagenodelist.Item(i).InnerText, "Parse attachment-Failure");
                }
                else if (IDnodelist.Count > 0)
                {
                    commonmodule.errfrm.Text = "Add candidate-Parse Candidate";
                    commonmodule.errfrm.dataGridView1.Rows.Add(filename, Messagenodelist.Item(i).InnerText, "Parse attachment-Successfull");
                }
            }
            // Each returned Id is linked to the current job opening when commonmodule.jobid is
            // set. This depends only on jobid, not on any associate option the caller holds.
            for (int j = 0; j <= IDnodelist.Count - 1; j++)
            {
                candidateID = IDnodelist.Item(j).InnerText;
                // Clearing formvalues empties the caller's own collection, so the upload fields
                // are gone once this returns. Later clears on further Ids change nothing more.
                formvalues.Clear();
                if ((!string.IsNullOrEmpty(IDnodelist.Item(j).InnerText)) && (!string.IsNullOrEmpty(commonmodule.jobid)))
                {
                    associatenvc.Add("jobId", commonmodule.jobid);
                    associatenvc.Add("candidateIds", IDnodelist.Item(j).InnerText);
                    logthemessage("\n Before callapitorecruit:" + commonmodule.recruiturl + "private/xml/Candidates/associateJobOpening?apikey=" + commonmodule.gzohoapikey + "&dynamicValue=YOUR_DYNAMIC_VALUE&AUTHTOKEN=" + commonmodule.gzohoticketid);
                    logthemessage("\n Before callapitorecruit:" + associatenvc);
                    // callapitorecruit returns null on failure and the result is only logged, so a
                    // failed association leaves no grid row.
                    responsetext = callapitorecruit(commonmodule.recruiturl + "private/xml/Candidates/associateJobOpening?apikey=" + commonmodule.gzohoapikey + "&dynamicValue=YOUR_DYNAMIC_VALUE&AUTHTOKEN=" + commonmodule.gzohoticketid, associatenvc);
                    logthemessage("\n After callapitorecruit:" + responsetext);
                    // Clearing keeps jobId and candidateIds from piling up across Ids. Without it,
                    // the second post would send the Ids A and B joined as A,B.
                    associatenvc.Clear();
                }
            }

            // Returns the last Id in document order, so with Ids A and B the caller gets B. With
            // no Id, or an empty Id text, it returns null.
            if (!string.IsNullOrEmpty(candidateID))
            {
                return candidateID;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Reads the license JSON returned at sign-in and decides whether the user may use the
        /// add-in. It returns true for an enabled or trial account and false otherwise, showing a
        /// message box for the permission, trial and disabled cases. On success it stores the
        /// license user name in commonmodule.gzohouserfolder and always stores the staffing type.
        /// </summary>
        public bool licenseparse(string licensestring)
        {
            // A second instance is created only to reach logthemessage and Showmsgwindow. Both
            // work on static commonmodule state, so they behave the same as calling them on this
            // instance.
            functionsss f = new functionsss();
            // Jayrock parses the text into JsonObject and JsonArray values. The casts below assume
            // response, then result or error, then License and FL. A reply of another shape raises
            // an exception that this method does not catch.
            JsonObject jsonObj = (JsonObject)JsonConvert.Import(licensestring);
            JsonObject obj = (JsonObject)jsonObj["response"];
            f.logthemessage("\nRes:" + licensestring);

            // The permission case is found by searching the raw text for the message before the
            // structure is read. The user sees a resource string rather than the error text taken
            // from the JSON.
            if ((licensestring).Contains("The logged in user don't have permission to access API"))
            {
                JsonObject obj1_1 = (JsonObject)obj["error"];
                string errormsg = (String)obj1_1["message"];
                f.Showmsgwindow(commonresource.signin_userwithoutapiaccess, 1);
                return false;
            }
            else
            {
                JsonObject obj1 = (JsonObject)obj["result"];

                JsonObject obj1_0 = (JsonObject)obj1["License"];
                JsonArray objJSONArray = (JsonArray)obj1_0["FL"];
                String zohooutlookenabled = null;
                String zohooutlooktrialenabled = null;
                String zohooutlooktrialexpirydate = null;
                String zohousername = null;
                // Each FL entry is a name and value pair. Names are compared case-insensitively,
                // and a later entry with the same name overwrites an earlier one. Staffing Type is
                // stored globally at once, even when the method later returns false.
                for (int i = 0; i <= objJSONArray.Length - 1; i++)
                {
                    JsonObject obj1_1 = (JsonObject)objJSONArray[i];                   
                    if (String.Compare((String)obj1_1["name"], "Outlook Enabled", true) == 0)
                        zohooutlookenabled = (String)obj1_1["value"];
                    if (String.Compare((String)obj1_1["name"], "Staffing Type", true) == 0)
                        commonmodule.staffingtype = (String)obj1_1["value"];
                    if (String.Compare((String)obj1_1["name"], "Outlook Trial Enabled", true) == 0)
                        zohooutlooktrialenabled = (String)obj1_1["value"];
                    if (String.Compare((String)obj1_1["name"], "Outlook Trial Expiry Date", true) == 0)
                        zohooutlooktrialexpirydate = (String)obj1_1["value"];
                    if (String.Compare((String)obj1_1["name"], "userName", true) == 0)
                        zohousername = (String)obj1_1["value"];
                }
                // Values are compared with ==, which is case-sensitive, so only the exact text
                // true or false counts. True, or a missing entry that leaves null, falls to the
                // last branch and returns false with no message.
                if (zohooutlookenabled == "true")
                {
                    // On success the license user name becomes the user-folder setting.
                    // bIntializeLogFile overwrites it with a full folder path when it runs.
                    commonmodule.gzohouserfolder = zohousername;
                    return true;
                }
                else if (zohooutlookenabled == "false")
                {
                    if (zohooutlooktrialenabled == "true")
                    {
                        // Trial users see the informational box (style 0), which appends the
                        // expiry text exactly as received, and then continue as licensed.
                        Showmsgwindow(commonresource.signin_userwithtrialversion + " " + zohooutlooktrialexpirydate, 0);
                        commonmodule.gzohouserfolder = zohousername;
                        return true;
                    }
                    else
                    {
                        // A disabled account with no trial gets the warning box (style 1) and is
                        // refused.
                        Showmsgwindow(commonresource.signin_userwithoutlookdisabled, 1);
                        return false;
                    }
                }
                else
                {
                     return false;
                }
            }
        }

        /// <summary>
        /// Reads the whole file at fileurl into memory and returns it as a Base64 string. A missing
        /// or locked file throws from the FileStream constructor, and the exception goes to the
        /// caller.
        /// </summary>
        public string convertattachmenttobase64(string fileurl)
        {
            FileStream fileStream = null;
            BinaryReader binaryReader = null;
            fileStream = new FileStream(fileurl, FileMode.Open, FileAccess.Read);
            binaryReader = new BinaryReader(fileStream);
            // Convert.ToInt32 throws OverflowException for files larger than int.MaxValue bytes.
            // Base64 uses 4 characters for every 3 bytes, rounded up, so a 10485760-byte file
            // becomes 13981016 characters.
            Byte[] fileasbyte = binaryReader.ReadBytes(Convert.ToInt32(fileStream.Length));
            string fileasbase64=null;
            fileasbase64 = Convert.ToBase64String(fileasbyte);
            fileStream.Close();
            return fileasbase64;
        }

        /// <summary>
        /// Uploads the single Outlook item at selectionpos. For a mail item it can parse resume
        /// attachments, create client contacts for the sender or recipients, create candidates, and
        /// link the candidate to a job opening. For a contact item it builds candidate and optional
        /// client-contact records from the contact's fields. Duplicate checks against the local
        /// record files, per-record failures and oversize attachments become grid rows shown at the
        /// end. Errors not caught inside end in one message box.
        /// </summary>
        public void parseselecteditem(string parseval, string associateval, string addascontactval, XmlNodeList formatlist, bool addascandidate, string contactID, int selectionpos)
        {
            try
            {
                // Outlook runs as a single instance, so creating an Application object here
                // attaches to the running Outlook. The selection read below belongs to its active
                // explorer.
                Outlook.Application ol = new Outlook.Application();
                Outlook.MAPIFolder oInbox = ol.ActiveExplorer().CurrentFolder;
                string output = null;
                string associateresponse=null;
                string clientContactXml=null;
                // The id fields are reset first so that the association step cannot pick up an id
                // left over from an earlier run on this instance.
                candidateID = null;
                ClientID = null;
                // Each call gets a fresh error form. Every helper that reports a problem, such as
                // checkfileparseformat, checkcandidate, checkclient and uploadfile, writes into
                // this same grid, which is shown at the end only if it has rows.
                commonmodule.errfrm = new Errform();
                commonmodule.errfrm.dataGridView1.Rows.Clear();
                NameValueCollection contactnvc = new NameValueCollection();
                NameValueCollection candidatenvc = new NameValueCollection();
                NameValueCollection nvc = new NameValueCollection();
                commonmodule.Formaddingcandidate.progressBar1.Visible = true;
                commonmodule.Formaddingcandidate.labelprogressdisplay.Visible = true;
                // An empty selection shows an error box. Otherwise only the item at selectionpos
                // is handled, so uploading several items takes one call per position.
                if (ol.ActiveExplorer().Selection.Count > 0)
                {
                    // Outlook collections are 1-based. selectionpos must lie between 1 and
                    // Selection.Count, or Item throws and the outer catch reports the failure.
                    object selectionobj = ol.ActiveExplorer().Selection.Item(selectionpos);
                    //progress bar-start
                    commonmodule.Formaddingcandidate.progressBar1.Value = 20;
                    // The label reads as the adding caption followed by a position and total. For
                    // example, the third of five selected items shows 3 / 5.
                    commonmodule.Formaddingcandidate.labelprogressdisplay.Text = commonresource.addascandidate_ok_captionadding + "   " + selectionpos + "   /  " + ol.ActiveExplorer().Selection.Count;

                    commonmodule.Formaddingcandidate.labelheadingaddascandidate.Visible = true;
                    String email = null;
                    String alltoemails = null;

                    if (selectionobj is Outlook.MailItem)
                    {
                        Outlook.MailItem mailItem = selectionobj as Outlook.MailItem;
                        Outlook.Attachments attachments = mailItem.Attachments;
                        String inboxname = null;
                        // Redemption resolves the current profile user's address to an SMTP
                        // address. It is sent as inboxName whenever it is non-empty.
                        Redemption.SafeCurrentUser su = new Redemption.SafeCurrentUser();
                        su.Address = ol.ActiveExplorer().Session.CurrentUser.Address;
                        inboxname = su.SMTPAddress;
                        // The mail is wrapped in Redemption's SafeMailItem, and the sender and
                        // recipient entries are read through that wrapper rather than through the
                        // Outlook item itself.
                        Redemption.SafeMailItem rsi = new Redemption.SafeMailItem();
                        rsi.Item = mailItem;
                        Redemption.AddressEntry aeEntry = rsi.Sender;
                        Redemption.SafeRecipients recipients = rsi.Recipients;
                        // For an SMTP sender, the address comes from a generated reply: Reply()
                        // addresses the original sender, and the loop keeps the Address of the
                        // last reply recipient. For other entry types, such as Exchange entries,
                        // SMTPAddress gives the address directly.
                        if (aeEntry.Type.Equals("SMTP"))
                        {
                            mailItem = selectionobj as Outlook.MailItem;
                            // Reply builds a new unsent item. It is neither saved nor shown here,
                            // only read for its recipients.
                            Outlook.MailItem replyMessage = mailItem.Reply() as Outlook.MailItem;
                            // non modified reply
                            if (replyMessage != null)
                            {
                                Outlook.Recipients replyRecipients = replyMessage.Recipients;
                                int count = replyRecipients.Count;
                                for (int i = 1; i <= count; i++)
                                {
                                    Outlook.AddressEntry replyEntry = replyRecipients.Item(i).AddressEntry;
                                    email = replyEntry.Address;
                                }
                            }
                        }
                        else
                        {
                            email = aeEntry.SMTPAddress;
                        }

                        // The recipient list is read again through the wrapper before the join
                        // below.
                        recipients = rsi.Recipients;
                        //this loop is used to get all email addresses
                        for (int j = 1; j <= recipients.Count; j++)
                        {
                            Redemption.SafeRecipient recipient = recipients.Item(j);
                            if (j == recipients.Count)
                            {
                                alltoemails = alltoemails + recipient.AddressEntry.SMTPAddress;
                            }
                            else
                            {
                                alltoemails = alltoemails + recipient.AddressEntry.SMTPAddress + ",";
                            }
                        }                
                        // Resume parsing runs only when the mail has attachments and parseval is
                        // exactly the string true.
                        if (mailItem.Attachments.Count > 0)
                        {
                            if (parseval == "true")
                            {
                                for (int i = 1; i <= attachments.Count; i++)
                                {
                                    Outlook.Attachment attachment = attachments.Item(i);
                                    logthemessage("\nbeforecalling fileformat:"+attachment.FileName);
                                    // Unsupported extensions add their own grid row inside
                                    // checkfileparseformat and are skipped here.
                                    bool ispresent = checkfileparseformat(attachment.FileName, formatlist);
                                    logthemessage("\naftercalling fileformat:");
                                    if (ispresent)
                                    {
                                        // The resume is saved under the user folder's attachments
                                        // subfolder using only its file name part, then read back
                                        // for encoding and deleted after the upload.
                                        Directory.CreateDirectory(commonmodule.gzohouserfolder + "\\" + "attachments" + "\\");
                                        attachment.SaveAsFile(commonmodule.gzohouserfolder + "\\" + "attachments" + "\\" + Path.GetFileName(attachment.FileName));
                                        // The file is encoded before its size is checked, so an
                                        // oversize file is still read in full before it is
                                        // rejected.
                                        String attachmentbase64 = convertattachmenttobase64(commonmodule.gzohouserfolder + "\\" + "attachments" + "\\" + Path.GetFileName(attachment.FileName));
                                        System.IO.FileInfo fi = new System.IO.FileInfo(commonmodule.gzohouserfolder + "\\" + "attachments" + "\\" + Path.GetFileName(attachment.FileName));
                                        // 10485760 bytes is 10 × 1024 × 1024, the 10 MB limit the
                                        // grid message names. A file of exactly that size is still
                                        // accepted.
                                        if (fi.Length <= 10485760)
                                        {
                                            // documentData carries the resume itself. The fields
                                            // that follow describe the mail it came from, each
                                            // added only when its source value is non-empty.
                                            nvc.Add("documentData", attachmentbase64);
                                            if (!string.IsNullOrEmpty(inboxname))
                                            {
                                                nvc.Add("inboxName", inboxname);
                                            }
                                            if (!string.IsNullOrEmpty(mailItem.Subject))
                                            {
                                                nvc.Add("subject", mailItem.Subject);
                                            }
                                            if (!string.IsNullOrEmpty(email))
                                            {
                                                nvc.Add("sentFrom", email);
                                            }
                                            if (!string.IsNullOrEmpty(mailItem.To))
                                            {
                                                // sentTo is gated on the To display string, but it
                                                // carries the comma-joined SMTP list built above.
                                                nvc.Add("sentTo", alltoemails);
                                            }
                                            if (!string.IsNullOrEmpty(aeEntry.Name))
                                            {
                                                nvc.Add("sentBy", aeEntry.Name);
                                            }
                                            // DateTime.ToString never returns an empty string, so
                                            // sentOn is added for every mail. The decimal point of
                                            // the timestamp is removed before sending.
                                            if (!string.IsNullOrEmpty((mailItem.SentOn).ToString()))
                                            {
                                                nvc.Add("sentOn", (ConvertToTimestamp(mailItem.SentOn)).ToString().Replace(".", ""));
                                            }
                                            // The plain-text Body decides whether the field is
                                            // sent, but the value sent is the HTML body.
                                            if (!string.IsNullOrEmpty(mailItem.Body))
                                            {
                                                nvc.Add("content", mailItem.HTMLBody);
                                            }
                                            // Every attachment of the mail, the resume included,
                                            // is sent again as mailAttachments with a matching
                                            // attachmentNames entry. Repeated keys are posted
                                            // comma-joined, so a.pdf and b.doc give
                                            // attachmentNames a.pdf,b.doc. Each copy exists in a
                                            // nested folder only while it is encoded, and these
                                            // copies are not size-checked.
                                            for (int j = 1; j <= attachments.Count; j++)
                                            {
                                                Outlook.Attachment mailAttachment = attachments.Item(j);
                                                Directory.CreateDirectory(commonmodule.gzohouserfolder + "\\" + "attachments" + "\\" + "\\" + "attachments" + "\\");
                                                mailAttachment.SaveAsFile(commonmodule.gzohouserfolder + "\\" + "attachments" + "\\" + "\\" + "attachments" + "\\" + Path.GetFileName(mailAttachment.FileName));
                                                String mailAttachmentBase64 = convertattachmenttobase64(commonmodule.gzohouserfolder + "\\" + "attachments" + "\\" + "\\" + "attachments" + "\\" + Path.GetFileName(mailAttachment.FileName));
                                                nvc.Add("mailAttachments", mailAttachmentBase64);
                                                nvc.Add("attachmentNames", mailAttachment.FileName);
                                                File.Delete(commonmodule.gzohouserfolder + "\\" + "attachments" + "\\" + "\\" + "attachments" + "\\" + Path.GetFileName(mailAttachment.FileName));
                                            }

                                            string candidateid = null;
                                            // uploadfile posts the resume, may already link the
                                            // returned Id to commonmodule.jobid, and clears nvc
                                            // before returning. Its exceptions are not caught
                                            // here, so one failed upload ends the whole item in
                                            // the outer catch.
                                            candidateid = uploadfile(nvc, attachment.FileName,mailItem.Subject);
                                            if (!string.IsNullOrEmpty(candidateid))
                                            {
                                                // candidateID holds the Id from the latest parsed
                                                // attachment. A failed parse resets it to null, so a
                                                // later association step sees only the last result.
                                                candidateID = candidateid;
                                            }
                                            else
                                            {
                                                candidateID = null;
                                            }
                                            logthemessage("\ncandidateid:" + candidateID);
                                            logthemessage("\nassociateval:" + associateval);
                                            logthemessage("\njobid:" + commonmodule.jobid);
                                            // The job link runs only when the associate option is
                                            // the string true, a job id is set and a candidate Id
                                            // came back.
                                            if ((associateval == "true") && (!string.IsNullOrEmpty(commonmodule.jobid)) && (!string.IsNullOrEmpty(candidateID)))
                                            {
                                                logthemessage("\ncoming-inside-forloop:");
                                                candidatenvc.Add("jobId", commonmodule.jobid);
                                                candidatenvc.Add("candidateIds", candidateID);

                                                try
                                                {
                                                    logthemessage("\n Before callapitorecruit one:" + commonmodule.recruiturl + "private/xml/Candidates/associateJobOpening?apikey=" + commonmodule.gzohoapikey + "&dynamicValue=YOUR_DYNAMIC_VALUE&AUTHTOKEN=" + commonmodule.gzohoticketid);
                                                    // The keys here are only jobId and candidateIds, so
                                                    // the filter never skips anything. Both values are
                                                    // logged.
                                                    for (int nvccount = 0; nvccount <= candidatenvc.Count - 1; nvccount++)
                                                    {
                                                        if ((candidatenvc.GetKey(nvccount).Contains("mailAttachments")) || (candidatenvc.GetKey(nvccount).Contains("content")))
                                                        {
                                                            //do not consider this block
                                                        }
                                                        else
                                                        {
                                                            logthemessage("\n" + candidatenvc.GetKey(nvccount) + "=");
                                                            logthemessage(candidatenvc.Get(nvccount));
                                                        }
                                                    }

                                                    //call api to recruit
                                                    associateresponse = callapitorecruit(commonmodule.recruiturl + "private/xml/Candidates/associateJobOpening?apikey=" + commonmodule.gzohoapikey + "&dynamicValue=YOUR_DYNAMIC_VALUE&AUTHTOKEN=" + commonmodule.gzohoticketid, candidatenvc);
                                                    logthemessage("\n After callapitorecruit one:" + associateresponse);
                                                    // Clearing stops jobId and candidateIds from piling
                                                    // up when several attachments are parsed. Without
                                                    // it, a second post would join the two Ids with a
                                                    // comma.
                                                    candidatenvc.Clear();
                                                }
                                                catch (Exception e)
                                                {
                                                    // Only exceptions raised while building or logging
                                                    // the request arrive here. callapitorecruit catches
                                                    // its own network errors and returns null, which
                                                    // adds no grid row.
                                                    logthemessage("\nAdd candidate with contact:" + e.Message);
                                                    logthemessage("\nAdd candidate with contact:" + e.StackTrace);
                                                    commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                                    commonmodule.errfrm.dataGridView1.Rows.Add(mailItem.Subject, e.Message, "Associate to job opening");
                                                }
                                            }

                                            // The fields are cleared so the next parsed attachment
                                            // starts from an empty collection. The second clear
                                            // below also covers the oversize path.
                                            nvc.Clear();
                                        }
                                        else
                                        {
                                            // An oversize resume is reported and skipped, and the
                                            // loop moves on to the next attachment.
                                            commonmodule.errfrm.dataGridView1.Rows.Add(attachment.FileName, "Attachment size greater than 10 MB", "Add candidate");
                                        }
                                        nvc.Clear();
                                        //delete the resume time being uploaded
                                        File.Delete(commonmodule.gzohouserfolder + "\\" + "attachments" + "\\" + Path.GetFileName(attachment.FileName));
                                    }
                                }
                            }
                        }

                        //clientparse-logic
                        String fname = null; String lastname = null;
                        // Name parsing depends on the direction of the mail. For a sent item
                        // (empty ReceivedByName with a To value) it splits alltoemails, and for a
                        // received item it splits the sender's display name. Either way, a sender
                        // name containing @ skips parsing and leaves both names null.
                        if (string.IsNullOrEmpty(mailItem.ReceivedByName) && (!string.IsNullOrEmpty(mailItem.To)))
                        {
                            if ((!aeEntry.Name.Contains("@")))
                            {
                                string wholename = null;
                                string[] words = null;
                                wholename = alltoemails;
                                words = wholename.Split(' ');
                                // Splits on spaces. With a comma anywhere in the text, a first
                                // word containing a comma becomes the last name with commas
                                // removed, and later words without a comma are appended to fname
                                // after a space. Without a comma, every word except the last is
                                // joined into fname with no spaces, and the last word becomes the
                                // last name.
                                for (int j = 0; j <= words.Length - 1; j++)
                                {
                                    if (alltoemails.Contains(","))
                                    {
                                        if ((words[j].Contains(",")) && (j == 0))
                                        {
                                            lastname = words[j];
                                            lastname = lastname.Replace(",", "");
                                        }
                                        else if (!(words[j].Contains(",")) || (j == 0))
                                        {
                                            fname = fname + " " + words[j];
                                        }
                                    }
                                    else if (!(alltoemails.Contains(",")))
                                    {
                                        if (!(j == words.Length - 1))
                                        {
                                            fname = fname + words[j];
                                        }
                                        else if (j == words.Length - 1)
                                        {
                                            lastname = lastname + words[j];
                                        }
                                    }
                                }
                            }
                        }
                        else if (!string.IsNullOrEmpty(mailItem.ReceivedByName))
                        {
                            if ((!aeEntry.Name.Contains("@")))
                            {
                                string wholename = null;
                                string[] words = null;
                                wholename = aeEntry.Name;
                                words = wholename.Split(' ');
                                // Worked cases: Alpha, Beta Gamma gives lastname Alpha and fname
                                // Beta Gamma with a leading space. Alpha Beta Gamma gives fname
                                // AlphaBeta and lastname Gamma. A single word gives only a last
                                // name.
                                for (int j = 0; j <= words.Length - 1; j++)
                                {
                                    if (aeEntry.Name.Contains(","))
                                    {
                                        if ((words[j].Contains(",")) && (j == 0))
                                        {
                                            lastname = words[j];
                                            lastname = lastname.Replace(",", "");
                                        }
                                        else if (!(words[j].Contains(",")) || (j == 0))
                                        {
                                            fname = fname + " " + words[j];
                                        }
                                    }
                                    else if (!(aeEntry.Name.Contains(",")))
                                    {
                                        if (!(j == words.Length - 1))
                                        {
                                            fname = fname + words[j];
                                        }
                                        else if (j == words.Length - 1)
                                        {
                                            lastname = lastname + words[j];
                                        }
                                    }
                                }
                            }
                        }
                        //candidate parsing-logic
                        if ((commonmodule.duplicatecheck == "2") || (checkcandidate(email, "mailitem") == "true"))
                        {
                            // output and clientContactXml are built by hand as XML. Each value
                            // passes through SecurityElement.Escape, which turns <, >, &, quote
                            // and apostrophe into entities and returns null for null, so a null
                            // email gives an empty element.
                            output = "";
                            clientContactXml = "";
                            output += "<Candidates>";
                            clientContactXml += "<ClientContacts>";
                            output += "<row no=\"1\">";
                            clientContactXml += "<row no=\"1\">";
                            if (!string.IsNullOrEmpty(fname))
                            {
                                output = output + "<FL val=\"FIRSTNAME\">" + SecurityElement.Escape(fname) + "</FL>";
                                clientContactXml = clientContactXml + "<FL val=\"CONTACTFIRSTNAME\">" + SecurityElement.Escape(fname) + "</FL>";
                            }
                            if (!string.IsNullOrEmpty(lastname))
                            {
                                output = output + "<FL val=\"LASTNAME\">" + SecurityElement.Escape(lastname) + "</FL>";
                                clientContactXml = clientContactXml + "<FL val=\"CONTACTLASTNAME\">" + SecurityElement.Escape(lastname) + "</FL>";
                            }
                            // The literal Select Clients counts as no choice, so CLIENTID is left
                            // out. The comparison is case-sensitive.
                            if (!string.IsNullOrEmpty(contactID) && (string.Compare("Select Clients", contactID, false) != 0))
                            {
                                clientContactXml = clientContactXml + "<FL val=\"CLIENTID\">" + SecurityElement.Escape(contactID) + "</FL>";
                            }
                            output = output + "<FL val=\"PERSONALMAIL\">" + SecurityElement.Escape(email) + "</FL>";
                            clientContactXml = clientContactXml + "<FL val=\"CONTACTEMAIL\">" + SecurityElement.Escape(email) + "</FL>";
                            output += "<FL val=\"SOURCE\">Outlook</FL>";
                            output += "</row>";
                            clientContactXml += "</row>";
                            output += "</Candidates>";
                            clientContactXml += "</ClientContacts>";

                            // Both collections carry the same auth and mail fields, so the contact
                            // and candidate posts describe the same mail. Here the token and key
                            // travel as form fields rather than in the URL.
                            nvc.Add("duplicateCheck", "2");
                            nvc.Add("ignoreMandatory", "true");
                            contactnvc.Add("duplicateCheck", "2");
                            contactnvc.Add("ignoreMandatory", "true");
                            nvc.Add("AUTHTOKEN", commonmodule.gzohoticketid);
                            nvc.Add("apikey", commonmodule.gzohoapikey);
                            contactnvc.Add("AUTHTOKEN", commonmodule.gzohoticketid);
                            contactnvc.Add("apikey", commonmodule.gzohoapikey);
                            if (!string.IsNullOrEmpty(inboxname))
                            {
                                nvc.Add("inboxName", inboxname);
                                contactnvc.Add("inboxName", inboxname);
                            }
                            // An item with a ReceivedByName is tagged Received and anything else
                            // Sent. The same test picks between the per-recipient and
                            // single-sender paths below.
                            if ((!string.IsNullOrEmpty(mailItem.ReceivedByName)))
                            {
                                nvc.Add("folderName", "Received");
                                contactnvc.Add("folderName", "Received");
                            }
                            else
                            {
                                nvc.Add("folderName", "Sent");
                                contactnvc.Add("folderName", "Sent");
                            }
                            if (!string.IsNullOrEmpty(mailItem.Subject))
                            {
                                nvc.Add("subject", mailItem.Subject);
                                contactnvc.Add("subject", mailItem.Subject);
                            }
                            if (!string.IsNullOrEmpty(email))
                            {
                                nvc.Add("sentFrom", email);
                                contactnvc.Add("sentFrom", email);
                            }
                            if (!string.IsNullOrEmpty(mailItem.To))
                            {
                                nvc.Add("sentTo", alltoemails);
                                contactnvc.Add("sentTo", alltoemails);
                            }
                            if (!string.IsNullOrEmpty(aeEntry.Name))
                            {
                                nvc.Add("sentBy", aeEntry.Name);
                                contactnvc.Add("sentBy", aeEntry.Name);
                            }
                            if (!string.IsNullOrEmpty((mailItem.SentOn).ToString()))
                            {
                                nvc.Add("sentOn", (ConvertToTimestamp(mailItem.SentOn)).ToString().Replace(".", ""));
                                contactnvc.Add("sentOn", (ConvertToTimestamp(mailItem.SentOn)).ToString().Replace(".", ""));
                            }
                            if (!string.IsNullOrEmpty(mailItem.Body))
                            {
                                nvc.Add("content", mailItem.HTMLBody);
                                contactnvc.Add("content", mailItem.HTMLBody);
                            }

                            // All attachments go on both records. Unlike the parse step, there is
                            // no extension filter here. Files over the limit are left out with a
                            // grid row, and each saved copy is deleted right after encoding.
                            for (int j = 1; j <= attachments.Count; j++)
                            {
                                Outlook.Attachment attachment = attachments.Item(j);
                                Directory.CreateDirectory(commonmodule.gzohouserfolder + "\\" + "attachments" + "\\");
                                attachment.SaveAsFile(commonmodule.gzohouserfolder + "\\" + "attachments" + "\\" + Path.GetFileName(attachment.FileName));
                                String mailAttachmentBase64 = convertattachmenttobase64(commonmodule.gzohouserfolder + "\\" + "attachments" + "\\" + Path.GetFileName(attachment.FileName));
                                System.IO.FileInfo fi = new System.IO.FileInfo(commonmodule.gzohouserfolder + "\\" + "attachments" + "\\" + Path.GetFileName(attachment.FileName));
                                if (fi.Length <= 10485760)
                                {
                                    nvc.Add("mailAttachments", mailAttachmentBase64);
                                    nvc.Add("attachmentNames", attachment.FileName);
                                    contactnvc.Add("mailAttachments", mailAttachmentBase64);
                                    contactnvc.Add("attachmentNames", attachment.FileName);
                                }
                                else
                                {
                                    commonmodule.errfrm.dataGridView1.Rows.Add(attachment.FileName, "Attachment size greater than 10 MB", "Client contact");
                                }
                                File.Delete(commonmodule.gzohouserfolder + "\\" + "attachments" + "\\" + Path.GetFileName(attachment.FileName));
                            }

                            // One client instance serves both the contact posts and the candidate
                            // posts for this mail.
                            ExtendedWebClient client = new ExtendedWebClient(3000000);
                            commonmodule.Formaddingcandidate.progressBar1.Value = 40;
                            //client contact first and candidate second
                            if ((addascontactval == "true") && (commonmodule.duplicatecheck == "2" || (checkclient(email, "mailitem") == "true")))
                            {
                                // Reached only when the contact option is the string true and
                                // either duplicatecheck is "2" or checkclient finds no client
                                // record for this address. These two fields are added once, before
                                // any per-recipient loop.
                                contactnvc.Add("dynamicValue", "YOUR_DYNAMIC_VALUE");
                                contactnvc.Add("source", "Outlook");

                                if ((string.IsNullOrEmpty(mailItem.ReceivedByName)) && (!string.IsNullOrEmpty(mailItem.To)))
                                {
                                    string wholename = null;
                                    string[] words = null;
                                    wholename = mailItem.To;
                                    // mailItem.To holds display text. It is split on commas and
                                    // apostrophes are stripped from each part, which then goes
                                    // into CONTACTEMAIL as it stands.
                                    words = wholename.Split(new Char[] { ',' });
                                    for (int j = 0; j <= words.Length - 1; j++)
                                    {
                                        words[j] = words[j].Replace("'", "");
                                        if (j > 0)
                                        {
                                            // The previous xmlData must be removed before the next
                                            // is added. NameValueCollection.Add appends, and
                                            // UploadValues would otherwise send both XML documents
                                            // joined by a comma.
                                            contactnvc.Remove("xmlData");
                                        }

                                        try
                                        {
                                            clientContactXml = "";
                                            clientContactXml += "<ClientContacts>";
                                            clientContactXml += "<row no=\"1\">";
                                            if (!string.IsNullOrEmpty(fname))
                                            {
                                                clientContactXml = clientContactXml + "<FL val=\"CONTACTFIRSTNAME\">" + SecurityElement.Escape(fname) + "</FL>";
                                            }
                                            if (!string.IsNullOrEmpty(lastname))
                                            {
                                                clientContactXml = clientContactXml + "<FL val=\"CONTACTLASTNAME\">" + SecurityElement.Escape(lastname) + "</FL>";
                                            }
                                            if (!string.IsNullOrEmpty(contactID) && (string.Compare("Select Clients", contactID, false) != 0))
                                            {
                                                clientContactXml = clientContactXml + "<FL val=\"CLIENTID\">" + SecurityElement.Escape(contactID) + "</FL>";
                                            }
                                            clientContactXml = clientContactXml + "<FL val=\"CONTACTEMAIL\">" + SecurityElement.Escape(words[j]) + "</FL>";
                                            clientContactXml += "</row>";
                                            clientContactXml += "</ClientContacts>";
                                            contactnvc.Add("xmlData", clientContactXml);
                                            if (commonmodule.proxypresent)
                                            {
                                                client.Proxy = commonmodule.cproxy;
                                            }
                                            logthemessage("\n Before UploadValues common-modules:" + commonmodule.recruiturl + "private/xml/ClientContacts/uploadRecordFromOutlook");
                                            for (int nvccount = 0; nvccount <= contactnvc.Count - 1; nvccount++)
                                            {
                                                if ((contactnvc.GetKey(nvccount).Contains("mailAttachments")) || (contactnvc.GetKey(nvccount).Contains("content")))
                                                {
                                                    //do not consider this block
                                                }
                                                else
                                                {
                                                    logthemessage("\n" + contactnvc.GetKey(nvccount) + "=");
                                                    logthemessage(contactnvc.Get(nvccount));
                                                }
                                            }
                                            // Each part gets its own post to the client-contact
                                            // endpoint. A thrown network or XML error is caught
                                            // below for this part only.
                                            byte[] responsebytes = client.UploadValues(commonmodule.recruiturl + "private/xml/ClientContacts/uploadRecordFromOutlook", contactnvc);
                                            output = System.Text.Encoding.ASCII.GetString(responsebytes);
                                            logthemessage("\n After UploadValues common-modules:" + output);
                                            xmldom.LoadXml(output);
                                            Messagenodelist = xmldom.SelectNodes("/response/result/message");
                                            IDnodelist = xmldom.SelectNodes("/response/result/recorddetail/FL[@val='Id']");
                                            // Error messages in the reply become grid rows
                                            // labelled Client contact. Each returned Id is then
                                            // recorded through addclient under the sender address
                                            // in email, which is the value checkclient tests on a
                                            // later run.
                                            Errornodelist = xmldom.SelectNodes("/response/error/message");
                                            //to get error message node in XML
                                            for (int i = 0; i <= Errornodelist.Count - 1; i++)
                                            {
                                                commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                                commonmodule.errfrm.dataGridView1.Rows.Add(mailItem.Subject, Errornodelist.Item(i).InnerText, "Client contact");
                                            }

                                            for (int i = 0; i <= Messagenodelist.Count - 1; i++)
                                            {
                                            }
                                            //to get the id node in XML
                                            for (int i = 0; i <= IDnodelist.Count - 1; i++)
                                            {
                                                ClientID = IDnodelist.Item(i).InnerText;
                                                if (addclient(ClientID, email, "mailitem"))
                                                {
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // A failure for one part adds a grid row, and the loop
                                            // carries on with the next part.
                                            commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                            commonmodule.errfrm.dataGridView1.Rows.Add(mailItem.Subject, ex.Message, "Candidate");
                                        }
                                    }//for each email
                                }
                                else if (!string.IsNullOrEmpty(mailItem.ReceivedByName))
                                {
                                    try
                                    {
                                        // Received mail yields one contact whose address is the
                                        // sender address found earlier.
                                        clientContactXml = "";
                                        clientContactXml += "<ClientContacts>";
                                        clientContactXml += "<row no=\"1\">";
                                        if (!string.IsNullOrEmpty(fname))
                                        {
                                            clientContactXml = clientContactXml + "<FL val=\"CONTACTFIRSTNAME\">" + SecurityElement.Escape(fname) + "</FL>";
                                        }
                                        if (!string.IsNullOrEmpty(lastname))
                                        {
                                            clientContactXml = clientContactXml + "<FL val=\"CONTACTLASTNAME\">" + SecurityElement.Escape(lastname) + "</FL>";
                                        }
                                        if (!string.IsNullOrEmpty(contactID) && (string.Compare("Select Clients", contactID, false) != 0))
                                        {
                                            clientContactXml = clientContactXml + "<FL val=\"CLIENTID\">" + SecurityElement.Escape(contactID) + "</FL>";
                                        }
                                        clientContactXml = clientContactXml + "<FL val=\"CONTACTEMAIL\">" + SecurityElement.Escape(email) + "</FL>";
                                        clientContactXml += "</row>";
                                        clientContactXml += "</ClientContacts>";
                                        contactnvc.Add("xmlData", clientContactXml);
                                        if (commonmodule.proxypresent)
                                        {
                                            client.Proxy = commonmodule.cproxy;
                                        }
                                        logthemessage("\n Before UploadValues one:" + commonmodule.recruiturl + "private/xml/ClientContacts/uploadRecordFromOutlook");
                                        for (int nvccount = 0; nvccount <= contactnvc.Count - 1; nvccount++)
                                        {
                                            if ((contactnvc.GetKey(nvccount).Contains("content")) || (contactnvc.GetKey(nvccount).Contains("mailAttachments")))
                                            {
                                                //do not consider this block
                                            }
                                            else
                                            {
                                                logthemessage("\n" + contactnvc.GetKey(nvccount) + "=");
                                                logthemessage(contactnvc.Get(nvccount));
                                            }
                                        }
                                        byte[] responsebytes = client.UploadValues(commonmodule.recruiturl + "private/xml/ClientContacts/uploadRecordFromOutlook", contactnvc);
                                        output = System.Text.Encoding.ASCII.GetString(responsebytes);
                                        logthemessage("\n After UploadValues one:" + output);
                                        xmldom.LoadXml(output);
                                        Messagenodelist = xmldom.SelectNodes("/response/result/message");
                                        IDnodelist = xmldom.SelectNodes("/response/result/recorddetail/FL[@val='Id']");
                                        Errornodelist = xmldom.SelectNodes("/response/error/message");
                                        //to get error message node in XML
                                        for (int i = 0; i <= Errornodelist.Count - 1; i++)
                                        {
                                            commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                            commonmodule.errfrm.dataGridView1.Rows.Add(mailItem.Subject, Errornodelist.Item(i).InnerText, "Client contact");
                                        }

                                        for (int i = 0; i <= Messagenodelist.Count - 1; i++)
                                        {
                                        }
                                        //to get the id node in XML
                                        for (int i = 0; i <= IDnodelist.Count - 1; i++)
                                        {
                                            ClientID = IDnodelist.Item(i).InnerText;
                                            if (addclient(ClientID, email, "mailitem"))
                                            {
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                        commonmodule.errfrm.dataGridView1.Rows.Add("111:" + mailItem.Subject, ex.Message, "Candidate");
                                    }
                                }
                                else
                                {
                                    // With neither a ReceivedByName nor a To value, a text-only
                                    // box reports the missing address and no contact is posted.
                                    Showmsgwindow(commonresource.addascandidate_contactwithnullemailid_labelcheckemailidisnull, 0);
                                }
                            }
                            // These candidate fields are added once. Only xmlData changes from one
                            // recipient to the next.
                            nvc.Add("dynamicValue", "YOUR_DYNAMIC_VALUE");
                            nvc.Add("source", "Outlook");

                            if ((string.IsNullOrEmpty(mailItem.ReceivedByName)) && (!string.IsNullOrEmpty(mailItem.To)))
                            {
                                string wholename = null;
                                string[] words = null;
                                wholename = alltoemails;
                                words = wholename.Split(new Char[] { ',' });
                                for (int j = 0; j <= words.Length - 1; j++)
                                {
                                    // The parts come from alltoemails, which already holds
                                    // comma-separated SMTP addresses, so only semicolons are
                                    // stripped here.
                                    words[j] = words[j].Replace(";", "");
                                    if (j > 0)
                                    {
                                        // Same reason as for contacts: without the removal, the
                                        // next post would carry every earlier candidate XML joined
                                        // by commas.
                                        nvc.Remove("xmlData");
                                    }

                                    try
                                    {
                                        output = "";
                                        output += "<Candidates>";
                                        output += "<row no=\"1\">";
                                        // For each recipient, FIRSTNAME and LASTNAME, when
                                        // present, take the part of the address before @, while
                                        // PERSONALMAIL takes the whole address. Whether the name
                                        // fields appear at all depends on the names parsed
                                        // earlier.
                                        string[] addressParts = words[j].Split(new Char[] { '@' });
                                        if (!string.IsNullOrEmpty(fname))
                                        {
                                            output = output + "<FL val=\"FIRSTNAME\">" + SecurityElement.Escape(addressParts[0]) + "</FL>";
                                        }
                                        if (!string.IsNullOrEmpty(lastname))
                                        {
                                            output = output + "<FL val=\"LASTNAME\">" + SecurityElement.Escape(addressParts[0]) + "</FL>";
                                        }
                                        output = output + "<FL val=\"PERSONALMAIL\">" + SecurityElement.Escape(words[j]) + "</FL>";
                                        output += "<FL val=\"SOURCE\">Outlook</FL>";
                                        output += "</row>";
                                        output += "</Candidates>";
                                        nvc.Add("xmlData", output);
                                        if (commonmodule.proxypresent)
                                        {
                                            client.Proxy = commonmodule.cproxy;
                                        }
                                        for (int nvccount = 0; nvccount <= nvc.Count - 1; nvccount++)
                                        {
                                            if ((nvc.GetKey(nvccount).Contains("mailAttachments")) || (nvc.GetKey(nvccount).Contains("content")))
                                            {
                                                //do not consider this block
                                            }
                                            else
                                            {
                                                logthemessage("\n" + nvc.GetKey(nvccount) + "=");
                                                logthemessage(nvc.Get(nvccount));
                                            }
                                        }
                                        // The post happens only when addascandidate is true.
                                        // Otherwise the record is built and logged but never sent.
                                        if (addascandidate)
                                        {
                                            logthemessage("\n Before UploadValues two:" + commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook");
                                            for (int nvccount = 0; nvccount <= nvc.Count - 1; nvccount++)
                                            {
                                                if ((nvc.GetKey(nvccount).Contains("mailAttachments")) || (nvc.GetKey(nvccount).Contains("content")))
                                                {
                                                    //do not consider this block
                                                }
                                                else
                                                {
                                                    logthemessage("\n" + nvc.GetKey(nvccount) + "=");
                                                    logthemessage(nvc.Get(nvccount));
                                                }
                                            }
                                            // Posts one candidate per recipient. Failures throw
                                            // into the catch below, which records one grid row and
                                            // moves on.
                                            byte[] responsebytes = client.UploadValues(commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook", nvc);
                                            output = System.Text.Encoding.ASCII.GetString(responsebytes);
                                            xmldom.LoadXml(output);
                                            logthemessage("\n After UploadValues two:" + output);
                                            Messagenodelist = xmldom.SelectNodes("/response/result/message");
                                            IDnodelist = xmldom.SelectNodes("/response/result/recorddetail/FL[@val='Id']");
                                            Errornodelist = xmldom.SelectNodes("/response/error/message");
                                            //to get error message node in XML
                                            for (int i = 0; i <= Errornodelist.Count - 1; i++)
                                            {
                                                commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                                commonmodule.errfrm.dataGridView1.Rows.Add(mailItem.Subject, Errornodelist.Item(i).InnerText, "Candidate");
                                            }

                                            for (int i = 0; i <= Messagenodelist.Count - 1; i++)
                                            {
                                            }
                                            //to get the id node in XML
                                            for (int i = 0; i <= IDnodelist.Count - 1; i++)
                                            {
                                                // Each returned Id becomes candidateID and is
                                                // recorded in the local candidate file under the
                                                // sender address. The last Id of the last recipient
                                                // is what the association step uses.
                                                candidateID = IDnodelist.Item(i).InnerText;
                                                if (addcandidate(candidateID, email, "mailitem"))
                                                {
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                        commonmodule.errfrm.dataGridView1.Rows.Add(mailItem.Subject, ex.Message, "Candidate");
                                    }
                                }//for each email
                            }
                            else if (!string.IsNullOrEmpty(mailItem.ReceivedByName))
                            {
                                try
                                {
                                    // Received mail yields one candidate for the sender, built
                                    // with the parsed names and the sender address.
                                    output = "";
                                    output += "<Candidates>";
                                    output += "<row no=\"1\">";
                                    if (!string.IsNullOrEmpty(fname))
                                    {
                                        output = output + "<FL val=\"FIRSTNAME\">" + SecurityElement.Escape(fname) + "</FL>";
                                    }
                                    if (!string.IsNullOrEmpty(lastname))
                                    {
                                        output = output + "<FL val=\"LASTNAME\">" + SecurityElement.Escape(lastname) + "</FL>";
                                    }
                                    output = output + "<FL val=\"PERSONALMAIL\">" + SecurityElement.Escape(email) + "</FL>";
                                    output += "<FL val=\"SOURCE\">Outlook</FL>";
                                    output += "</row>";
                                    output += "</Candidates>";
                                    nvc.Add("xmlData", output);
                                    if (commonmodule.proxypresent)
                                    {
                                        client.Proxy = commonmodule.cproxy;
                                    }
                                    // These lines log the target URL and the full candidate XML,
                                    // including the parsed names and the sender address.
                                    logthemessage("\n ################URL##########################"+commonmodule.recruiturl+"private/xml/Candidates/uploadRecordFromOutlook");
                                    logthemessage("\n $$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$" + output + "$$$$$$$$$$$$$$$$$$$$$$$$$$");
                                    for (int nvccount = 0; nvccount <= nvc.Count - 1; nvccount++)
                                    {
                                        if ((nvc.GetKey(nvccount).Contains("mailAttachments")) || (nvc.GetKey(nvccount).Contains("content")))
                                        {
                                            //do not consider this block
                                        }
                                        else
                                        {
                                            logthemessage("\n" + nvc.GetKey(nvccount) + "=");
                                            logthemessage(nvc.Get(nvccount));
                                        }
                                    }
                                    if (addascandidate)
                                    {
                                        logthemessage("\n Before UploadValues four:" + commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook");
                                        for (int nvccount = 0; nvccount <= nvc.Count - 1; nvccount++)
                                        {
                                            if ((nvc.GetKey(nvccount).Contains("mailAttachments")) || (nvc.GetKey(nvccount).Contains("content")))
                                            {
                                                //do not consider this block
                                            }
                                            else
                                            {
                                                logthemessage("\n" + nvc.GetKey(nvccount) + "=");
                                                logthemessage(nvc.Get(nvccount));
                                            }
                                        }
                                        byte[] responsebytes = client.UploadValues(commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook", nvc);
                                        output = System.Text.Encoding.ASCII.GetString(responsebytes);
                                        logthemessage("\n After UploadValues four:" + output);
                                        xmldom.LoadXml(output);
                                        Messagenodelist = xmldom.SelectNodes("/response/result/message");
                                        IDnodelist = xmldom.SelectNodes("/response/result/recorddetail/FL[@val='Id']");
                                        Errornodelist = xmldom.SelectNodes("/response/error/message");
                                        //to get error message node in XML
                                        for (int i = 0; i <= Errornodelist.Count - 1; i++)
                                        {
                                            commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                            commonmodule.errfrm.dataGridView1.Rows.Add(mailItem.Subject, Errornodelist.Item(i).InnerText, "Candidate");
                                        }

                                        for (int i = 0; i <= Messagenodelist.Count - 1; i++)
                                        {
                                        }
                                        //to get the id node in XML
                                        for (int i = 0; i <= IDnodelist.Count - 1; i++)
                                        {
                                            // The Id is stored for the association step and
                                            // recorded locally so that checkcandidate treats this
                                            // sender as known next time.
                                            candidateID = IDnodelist.Item(i).InnerText;
                                            if (addcandidate(candidateID, email, "mailitem"))
                                            {
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                    commonmodule.errfrm.dataGridView1.Rows.Add(mailItem.Subject, ex.Message, "Candidate");
                                }
                            }
                            else
                            {
                                // Neither direction applies, so no candidate is posted and a
                                // text-only box reports the missing address.
                                Showmsgwindow(commonresource.addascandidate_contactwithnullemailid_labelcheckemailidisnull, 0);
                            }

                            // Both collections are emptied once the record posts are done, so none
                            // of their fields reach the association post.
                            nvc.Clear();
                            contactnvc.Clear();
                            //end-of-candidate-parse-logic
                            commonmodule.Formaddingcandidate.progressBar1.Value = 60;
                            commonmodule.Formaddingcandidate.progressBar1.Value = 80;
                            // The link needs the associate option as the string true, a job id,
                            // and a candidate Id from either the resume parse or the record
                            // upload.
                            if ((associateval == "true") && (!string.IsNullOrEmpty(commonmodule.jobid)) && (!string.IsNullOrEmpty(candidateID)))
                            {
                                candidatenvc.Add("jobId", commonmodule.jobid);
                                candidatenvc.Add("candidateIds", candidateID);

                                try
                                {
                                    logthemessage("\n Before callapitorecruit one:" + commonmodule.recruiturl + "private/xml/Candidates/associateJobOpening?apikey=" + commonmodule.gzohoapikey + "&dynamicValue=YOUR_DYNAMIC_VALUE&AUTHTOKEN=" + commonmodule.gzohoticketid);
                                    for (int nvccount = 0; nvccount <= candidatenvc.Count - 1; nvccount++)
                                    {
                                        if ((candidatenvc.GetKey(nvccount).Contains("mailAttachments")) || (candidatenvc.GetKey(nvccount).Contains("content")))
                                        {
                                            //do not consider this block
                                        }
                                        else
                                        {
                                            logthemessage("\n" + candidatenvc.GetKey(nvccount) + "=");
                                            logthemessage(candidatenvc.Get(nvccount));
                                        }
                                    }

                                    //call api to recruit
                                    associateresponse = callapitorecruit(commonmodule.recruiturl + "private/xml/Candidates/associateJobOpening?apikey=" + commonmodule.gzohoapikey + "&dynamicValue=YOUR_DYNAMIC_VALUE&AUTHTOKEN=" + commonmodule.gzohoticketid, candidatenvc);
                                    logthemessage("\n After callapitorecruit one:" + associateresponse);
                                    candidatenvc.Clear();
                                }
                                catch (Exception e)
                                {
                                    commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                    commonmodule.errfrm.dataGridView1.Rows.Add(mailItem.Subject, e.Message, "Associate to job opening");
                                }
                            }
                        }
                    }
                    else if (selectionobj is Outlook.ContactItem)
                    {
                        // A contact item maps its own fields straight into the candidate and
                        // client-contact XML. There is no name parsing and no attachment handling
                        // on this path.
                        Outlook.ContactItem ci = selectionobj as Outlook.ContactItem;
                        string firstname = null; string email1 = null; string mobilenumber = null; string resadd = null;
                        // A contact item is always uploaded as a candidate, whatever the caller
                        // passed in.
                        addascandidate = true;
                        output = "";
                        clientContactXml = "";

                        output += "<Candidates>";
                        output += "<row no=\"1\">";
                        clientContactXml += "<ClientContacts>";
                        clientContactXml += "<row no=\"1\">";

                        // Title, first name and middle name are joined with no separator, so title
                        // Dr. and first name Alpha give Dr.Alpha.
                        if (!string.IsNullOrEmpty(ci.Title))
                        {
                            firstname = ci.Title;
                        }
                        if (!string.IsNullOrEmpty(ci.FirstName))
                        {
                            firstname = firstname + ci.FirstName;
                        }
                        if (!string.IsNullOrEmpty(ci.MiddleName))
                        {
                            firstname = firstname + ci.MiddleName;
                        }
                        if (!string.IsNullOrEmpty(firstname))
                        {
                            output = output + "<FL val=\"FIRSTNAME\">" + SecurityElement.Escape(firstname) + "</FL>";
                            clientContactXml = clientContactXml + "<FL val=\"CONTACTFIRSTNAME\">" + SecurityElement.Escape(firstname) + "</FL>";
                        }
                        if (!string.IsNullOrEmpty(ci.LastName))
                        {
                            output = output + "<FL val=\"LASTNAME\">" + SecurityElement.Escape(ci.LastName) + "</FL>";
                            clientContactXml = clientContactXml + "<FL val=\"CONTACTLASTNAME\">" + SecurityElement.Escape(ci.LastName) + "</FL>";
                        }
                        if (!string.IsNullOrEmpty(ci.JobTitle))
                        {
                            output = output + "<FL val=\"PREV_TITLE\">" + SecurityElement.Escape(ci.JobTitle) + "</FL>";
                            clientContactXml = clientContactXml + "<FL val=\"CONTACTDESG\">" + SecurityElement.Escape(ci.JobTitle) + "</FL>";
                        }
                        if (!string.IsNullOrEmpty(ci.CompanyName))
                        {
                            // The company name goes into CLIENTID, so for contact items the
                            // contactID argument is not used.
                            clientContactXml = clientContactXml + "<FL val=\"CLIENTID\">" + SecurityElement.Escape(ci.CompanyName) + "</FL>";
                        }

                        // The three addresses are joined with commas. The first two keep a
                        // trailing comma, so only Email1 a@x and Email2 b@y give a@x,b@y, ending
                        // in a comma. The whole string is sent as one address field.
                        if (!string.IsNullOrEmpty(ci.Email1Address))
                        {
                            email1 = email1 + ci.Email1Address + ",";
                        }
                        if (!string.IsNullOrEmpty(ci.Email2Address))
                        {
                            email1 = email1 + ci.Email2Address + ",";
                        }
                        if (!string.IsNullOrEmpty(ci.Email3Address))
                        {
                            email1 = email1 + ci.Email3Address;
                        }
                        if (!string.IsNullOrEmpty(email1))
                        {
                            output = output + "<FL val=\"PERSONALMAIL\">" + SecurityElement.Escape(email1) + "</FL>";
                            clientContactXml = clientContactXml + "<FL val=\"CONTACTEMAIL\">" + SecurityElement.Escape(email1) + "</FL>";
                        }

                        // The mobile number is preferred. The second home number is used only when
                        // there is no mobile number, and no other phone field is read.
                        if (!string.IsNullOrEmpty(ci.MobileTelephoneNumber))
                        {
                            mobilenumber = mobilenumber + ci.MobileTelephoneNumber;
                        }
                        else if (!string.IsNullOrEmpty(ci.Home2TelephoneNumber))
                        {
                            mobilenumber = mobilenumber + ci.Home2TelephoneNumber;
                        }
                        if (!string.IsNullOrEmpty(mobilenumber))
                        {
                            output = output + "<FL val=\"PHONENUMBER\">" + SecurityElement.Escape(mobilenumber) + "</FL>";
                            clientContactXml = clientContactXml + "<FL val=\"CONTACTCELLPHONE\">" + SecurityElement.Escape(mobilenumber) + "</FL>";
                        }
                        // The business address is preferred, and the home address is used only
                        // when the business address is empty.
                        if (!string.IsNullOrEmpty(ci.BusinessAddress))
                        {
                            resadd = resadd + ci.BusinessAddress;
                        }
                        else if (!string.IsNullOrEmpty(ci.HomeAddress))
                        {
                            resadd = resadd + ci.HomeAddress;
                        }
                        if (!string.IsNullOrEmpty(resadd))
                        {
                            output = output + "<FL val=\"APPLICANTADDR\">" + SecurityElement.Escape(resadd) + "</FL>";
                        }
                        if (!string.IsNullOrEmpty(ci.Body))
                        {
                            // The notes go inside a CDATA section instead of through
                            // SecurityElement.Escape, so characters such as < and & in them need
                            // no escaping.
                            output = output + "<FL val=\"ADDITIONALINFO\"><![CDATA[" + ci.Body + "]]></FL>";
                        }
                        // The duplicate check uses only Email1Address with module contactitem, so
                        // a record saved for the same address from a mail item does not count.
                        if ((commonmodule.duplicatecheck == "2") || (checkcandidate(ci.Email1Address, "contactitem") == "true"))
                        {
                            output += "<FL val=\"SOURCE\">Outlook</FL>";
                            output += "</row>";
                            output += "</Candidates>";
                            clientContactXml += "</row>";
                            clientContactXml += "</ClientContacts>";
                            // Both collections are complete before any post. They share auth,
                            // duplicate and source fields and differ only in their xmlData.
                            nvc.Add("duplicateCheck", "2");
                            nvc.Add("ignoreMandatory", "true");
                            nvc.Add("AUTHTOKEN", commonmodule.gzohoticketid);
                            nvc.Add("apikey", commonmodule.gzohoapikey);
                            nvc.Add("xmlData", output);
                            nvc.Add("dynamicValue", "YOUR_DYNAMIC_VALUE");
                            nvc.Add("source", "Outlook");
                            contactnvc.Add("duplicateCheck", "2");
                            contactnvc.Add("ignoreMandatory", "true");
                            contactnvc.Add("AUTHTOKEN", commonmodule.gzohoticketid);
                            contactnvc.Add("apikey", commonmodule.gzohoapikey);
                            contactnvc.Add("xmlData", clientContactXml);
                            contactnvc.Add("dynamicValue", "YOUR_DYNAMIC_VALUE");
                            contactnvc.Add("source", "Outlook");

                            ExtendedWebClient client = new ExtendedWebClient(3000000);
                            // The client contact is posted only when the contact option is the
                            // string true and either duplicatecheck is "2" or checkclient finds no
                            // contact-item record for Email1Address.
                            if ((addascontactval == "true") && (commonmodule.duplicatecheck == "2" || (checkclient(ci.Email1Address, "contactitem") == "true")))
                            {
                                addascandidate = true;
                                try
                                {
                                    if (commonmodule.proxypresent)
                                    {
                                        client.Proxy = commonmodule.cproxy;
                                    }
                                    logthemessage("\n Before uploadvalues five:" + commonmodule.recruiturl + "private/xml/ClientContacts/uploadRecordFromOutlook");
                                    for (int nvccount = 0; nvccount <= contactnvc.Count - 1; nvccount++)
                                    {
                                        if ((contactnvc.GetKey(nvccount).Contains("mailAttachments")) || (contactnvc.GetKey(nvccount).Contains("content")))
                                        {
                                            //do not consider this block
                                        }
                                        else
                                        {
                                            logthemessage("\n" + contactnvc.GetKey(nvccount) + "=");
                                            logthemessage(contactnvc.Get(nvccount));
                                        }
                                    }
                                    byte[] responsebytes = client.UploadValues(commonmodule.recruiturl + "private/xml/ClientContacts/uploadRecordFromOutlook", contactnvc);
                                    output = System.Text.Encoding.ASCII.GetString(responsebytes);
                                    logthemessage("\n After uploadvalues five:" + output);
                                    xmldom.LoadXml(output);
                                    Messagenodelist = xmldom.SelectNodes("/response/result/message");
                                    IDnodelist = xmldom.SelectNodes("/response/result/recorddetail/FL[@val='Id']");
                                    Errornodelist = xmldom.SelectNodes("/response/error/message");
                                    //to get error message node in XML
                                    for (int i = 0; i <= Errornodelist.Count - 1; i++)
                                    {
                                        commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                        commonmodule.errfrm.dataGridView1.Rows.Add(ci.FirstName, Errornodelist.Item(i).InnerText, "Client contact");
                                    }

                                    for (int i = 0; i <= Messagenodelist.Count - 1; i++)
                                    {
                                    }
                                    //to get the id node in XML
                                    for (int i = 0; i <= IDnodelist.Count - 1; i++)
                                    {
                                        ClientID = IDnodelist.Item(i).InnerText;
                                        // Outlook stores Categories as one comma-separated string,
                                        // so appending keeps the existing categories, and Save
                                        // writes the change to the store. addclient always returns
                                        // true, so this runs for every returned Id.
                                        if (addclient(ClientID, ci.Email1Address, "contactitem"))
                                        {
                                            ci.Categories += ",Evdeza Recruit"; //Added as inbuilt category so that uploded records can be deleted.
                                            ci.Save();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                    commonmodule.errfrm.dataGridView1.Rows.Add(ci.FirstName, ex.Message, "Candidate");
                                }
                            }
                            try
                            {
                                // The candidate post always runs for contact items, because
                                // addascandidate is forced to true.
                                addascandidate = true;
                                if (commonmodule.proxypresent)
                                {
                                    client.Proxy = commonmodule.cproxy;
                                }
                                if (addascandidate)
                                {
                                    logthemessage("\n Before uploadvalues six:" + commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook");
                                    for (int nvccount = 0; nvccount <= nvc.Count - 1; nvccount++)
                                    {
                                        if ((nvc.GetKey(nvccount).Contains("mailAttachments")) || (nvc.GetKey(nvccount).Contains("content")))
                                        {
                                            //do not consider this block
                                        }
                                        else
                                        {
                                            logthemessage("\n" + nvc.GetKey(nvccount) + "=");
                                            logthemessage(nvc.Get(nvccount));
                                        }
                                    }
                                    byte[] responsebytes = client.UploadValues(commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook", nvc);
                                    output = System.Text.Encoding.ASCII.GetString(responsebytes);
                                    logthemessage("\n After uploadvalues six:" + output);
                                    xmldom.LoadXml(output);
                                    Messagenodelist = xmldom.SelectNodes("/response/result/message");
                                    IDnodelist = xmldom.SelectNodes("/response/result/recorddetail/FL[@val='Id']");
                                    Errornodelist = xmldom.SelectNodes("/response/error/message");
                                    //to get error message node in XML
                                    for (int i = 0; i <= Errornodelist.Count - 1; i++)
                                    {
                                        commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                        commonmodule.errfrm.dataGridView1.Rows.Add(ci.FirstName, Errornodelist.Item(i).InnerText, "Candidate");
                                    }

                                    for (int i = 0; i <= Messagenodelist.Count - 1; i++)
                                    {
                                    }
                                    //to get the id node in XML
                                    for (int i = 0; i <= IDnodelist.Count - 1; i++)
                                    {
                                        // The Id is recorded under Email1Address with module
                                        // contactitem, the same key checkcandidate tests, and the
                                        // contact gets the category as well.
                                        candidateID = IDnodelist.Item(i).InnerText;
                                        if (addcandidate(candidateID, ci.Email1Address, "contactitem"))
                                        {
                                            ci.Categories += ",Evdeza Recruit";
                                            ci.Save();
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                commonmodule.errfrm.dataGridView1.Rows.Add(ci.FirstName, ex.Message, "Candidate");
                            }
                            // Both collections are cleared before the association step so no
                            // record field goes along with it.
                            nvc.Clear();
                            contactnvc.Clear();

                            // Unlike the mail path, this association has no try of its own.
                            // callapitorecruit still handles network errors and returns null, so
                            // only a failure while building or logging the request reaches the
                            // outer catch.
                            if ((associateval == "true") && (!string.IsNullOrEmpty(commonmodule.jobid)) && (!string.IsNullOrEmpty(candidateID)))
                            {
                                candidatenvc.Add("jobId", commonmodule.jobid);
                                candidatenvc.Add("candidateIds", candidateID);
                                logthemessage("\n Before callapitorecruit six:" + commonmodule.recruiturl + "private/xml/Candidates/associateJobOpening?apikey=" + commonmodule.gzohoapikey + "&dynamicValue=YOUR_DYNAMIC_VALUE&AUTHTOKEN=" + commonmodule.gzohoticketid);
                                for (int nvccount = 0; nvccount <= candidatenvc.Count - 1; nvccount++)
                                {
                                    if ((candidatenvc.GetKey(nvccount).Contains("mailAttachments")) || (candidatenvc.GetKey(nvccount).Contains("content")))
                                    {
                                        //do not consider this block
                                    }
                                    else
                                    {
                                        logthemessage("\n" + candidatenvc.GetKey(nvccount) + "=");
                                        logthemessage(candidatenvc.Get(nvccount));
                                    }
                                }
                                associateresponse = callapitorecruit(commonmodule.recruiturl + "private/xml/Candidates/associateJobOpening?apikey=" + commonmodule.gzohoapikey + "&dynamicValue=YOUR_DYNAMIC_VALUE&AUTHTOKEN=" + commonmodule.gzohoticketid, candidatenvc);
                                logthemessage("\n After callapitorecruit six:" + associateresponse);
                                candidatenvc.Clear();
                            }
                        }

                        // The ids are reset after a contact item, so the next call starts without
                        // them.
                        commonmodule.Formaddingcandidate.progressBar1.Value = 100;
                        candidateID = null;
                        ClientID = null;
                    }
                    commonmodule.Formaddingcandidate.labelprogressdisplay.Visible = false;
                    commonmodule.Formaddingcandidate.progressBar1.Visible = false;
                    // The grid collects every problem from this item. If it has any row, the
                    // adding form is hidden and the grid is shown modally, which blocks until the
                    // user closes it.
                    if (commonmodule.errfrm.dataGridView1.Rows.Count>0)
                    {
                        commonmodule.Formaddingcandidate.Hide();
                        commonmodule.errfrm.ShowDialog();
                    }
                }
                else
                {
                    // With no selection, the heading is hidden and a warning box asks for an item.
                    commonmodule.Formaddingcandidate.labelheadingaddascandidate.Visible = false;
                    Showmsgwindow(commonresource.addascandidate_withoutsingleitem_errorselectsingleitemforcandidate, 1);
                }
            }
            catch(Exception e)
            {
                // Any exception not caught by an inner try ends processing here, such as a failed
                // resume upload or an Outlook COM error. An error box appears, the message and
                // stack trace are logged, and the progress controls are hidden. The error grid is
                // not shown on this path.
                Showmsgwindow(commonresource.addascandidate_ok_erroraddcandidate, 1);
                logthemessage("\n Parseselecteditem:" + e.Message);
                logthemessage("\n Parseselecteditem:" + e.StackTrace);
                commonmodule.Formaddingcandidate.labelprogressdisplay.Visible = false;
                commonmodule.Formaddingcandidate.progressBar1.Visible = false;
            }
        }

        /// <summary>
        /// Posts formvalues as URL-encoded form data to URL and returns the reply decoded as ASCII,
        /// or null after logging on any failure. Callers only log the result, so a null return
        /// never stops their flow.
        /// </summary>
        public string callapitorecruit(string URL,NameValueCollection formvalues)
        {
            try
            {
                byte[] responsebytes;
                ExtendedWebClient client = new ExtendedWebClient(3000000);
                // The stored proxy is applied only when the last APICall found proxy credentials.
                if (commonmodule.proxypresent)
                {
                    client.Proxy = commonmodule.cproxy;
                }
                responsebytes = client.UploadValues(URL, formvalues);
                return System.Text.Encoding.ASCII.GetString(responsebytes);
            }
            catch (Exception e)
            {
                logthemessage("\n Apitorecruit:" + e.Message);
                logthemessage("\n Apitorecruit:" + e.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Sets up the per-user folder and log for the given user id, and does nothing else.
        /// </summary>
        public void DoUserConfiguration(string UserId)
        {
            bIntializeLogFile(UserId);
        }
        /// <summary>
        /// Points commonmodule.gzohouserfolder at the user's documents subfolder and starts a new
        /// log there with a header holding the user id, the time of day, the Outlook version and
        /// fixed add-in version lines. Errors are shown and logged only at log level Info.
        /// </summary>
        public void bIntializeLogFile(string zohoemailid)
        {
            try
            {
                // sGetEvdezaUserFldr returns null on failure, and the check below then skips
                // writing the header.
                commonmodule.gzohouserfolder = sGetEvdezaUserFldr(zohoemailid, "melvatix");
                Outlook.Application outlookApp = new Outlook.Application();

                if(!string.IsNullOrEmpty(commonmodule.gzohouserfolder))
                {
                // WriteAllText truncates any existing log, so each sign-in starts a new file that
                // begins with this separator line.
                System.IO.File.WriteAllText(commonmodule.gzohouserfolder + "\\melvatix.log", "------------------------------------------------------------");
                System.IO.File.AppendAllText(commonmodule.gzohouserfolder + "\\melvatix.log", "\r\nEvdeza Recruit Outlook Addin Log - " + zohoemailid + "---\nTime:" + DateTime.Now.TimeOfDay);

                // The Outlook version is read from the Application object created above.
                System.IO.File.AppendAllText(commonmodule.gzohouserfolder + "\\melvatix.log", "\r\nVersion:" + outlookApp.Version);
                System.IO.File.AppendAllText(commonmodule.gzohouserfolder + "\\melvatix.log", "\r\nPlug-In Version:3.0");
                System.IO.File.AppendAllText(commonmodule.gzohouserfolder + "\\melvatix.log", "\r\nPlug-In Version:From SSL3 to TLS");
                System.IO.File.AppendAllText(commonmodule.gzohouserfolder + "\\melvatix.log", "\r\n------------------------------------------------------------");
                }
            }
            catch (Exception e)
            {
                // Setup failures are shown and logged only when the log level is exactly Info,
                // with case-sensitive matching. Otherwise they pass silently.
                if (String.Compare(commonmodule.gzohologlevel, "Info", false) == 0)
                {
                    Showmsgwindow(commonresource.signin_ok_errorsetup, 1);
                    logthemessage("\n Binitializelogfile:" + e.Message);
                    logthemessage("\n Binitializelogfile:" + e.StackTrace);
                }
            }
        }
        /// <summary>
        /// Returns the per-user folder under the Documents folder, creating the parent subfolder
        /// and the user subfolder if needed. The result ends with a backslash, so a user id a@b
        /// with surrounding spaces gives a path ending in a@b followed by a backslash. The id is
        /// trimmed, apptype is not read, and any failure is logged and returns null.
        /// </summary>
        public string sGetEvdezaUserFldr(string zohoemailid, string apptype)
        {
            try
            {
                string documentsFolder = null;

                //returning my documents folder path
                documentsFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                //creating the file path that will created by this app
                if (!Directory.Exists(documentsFolder.Trim() + "\\melvatix\\".Trim()))
                {
                    Directory.CreateDirectory(documentsFolder.Trim() + "\\melvatix\\".Trim());
                }
                // Directory.CreateDirectory creates any missing parents as well, and it does
                // nothing when the folder already exists.
                if (!Directory.Exists(documentsFolder.Trim() + "\\melvatix\\".Trim() + zohoemailid.Trim()))
                {
                    Directory.CreateDirectory(documentsFolder.Trim() + "\\melvatix\\" + zohoemailid.Trim() + "\\".Trim());
                }
                // The trailing backslash lets callers such as addclient append a file name
                // straight onto the path.
                return documentsFolder.Trim() + "\\melvatix\\".Trim() + zohoemailid.Trim() + "\\".Trim();
            }
            catch(Exception e)
            {
                // A null user id throws on Trim and ends here, so the caller receives null.
                logthemessage("\n Sgetzohouserfldr:" + e.Message);
                logthemessage("\n Sgetzohouserfldr:" + e.StackTrace);
                return null;
            }
        }
        /// <summary>
        /// Works like sGetEvdezaUserFldr but under the roaming application data folder, and returns
        /// the full path of the log file inside the user's subfolder rather than the folder itself.
        /// It returns null on failure.
        /// </summary>
        public string sGetLogFile(string zohoemailid, string apptype)
        {
            try
            {
                string appDataFolder = null;

                //returning application data folder path
                appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

                //creating the file path that will created by this app
                if (!Directory.Exists(appDataFolder.Trim() + "\\melvatix\\".Trim()))
                {
                    Directory.CreateDirectory(appDataFolder.Trim() + "\\melvatix\\".Trim());
                }
                if (!Directory.Exists(appDataFolder.Trim() + "\\melvatix\\".Trim() + zohoemailid.Trim()))
                {
                    Directory.CreateDirectory(appDataFolder.Trim() + "\\melvatix\\".Trim() + zohoemailid.Trim() + "\\".Trim());
                }
                return appDataFolder.Trim() + "\\melvatix\\".Trim() + zohoemailid.Trim() + "\\".Trim()+ "melvatix.log";
            }
            catch(Exception e)
            {
                logthemessage("\n Sgetlogfile:" + e.Message);
                logthemessage("\n Sgetlogfile:" + e.StackTrace);
                return null;
            }
        }
        /// <summary>
        /// Shows SMsg in a modal box. Style 0 uses the text-only form and style 1 the other message
        /// form. Any other value shows nothing. The form is stored in commonmodule before it opens,
        /// and the call blocks until the user closes it.
        /// </summary>
        public void Showmsgwindow(string SMsg, int img)
        {
            if (img == 0)
            {
                commonmodule.frmtextmessage = new showmsgwithtextonly();
                commonmodule.frmtextmessage.labelmessagebox.Text = SMsg;
                commonmodule.frmtextmessage.ShowDialog();
            }
            else if (img == 1)
            {
                commonmodule.frmmessage = new showmsg();
                commonmodule.frmmessage.labelmessagebox.Text = SMsg;
                commonmodule.frmmessage.ShowDialog();
            }
        }
        /// <summary>
        /// Appends logmessage to the current user's log with the ticket id and api key masked. The
        /// text is written as given, so callers add their own line breaks.
        /// </summary>
        public void logthemessage(string logmessage)
        {
            if (!string.IsNullOrEmpty(logmessage))
            {
                // Each non-empty secret is replaced wherever it appears. With a ticket id T1,
                // AUTHTOKEN=T1&x becomes AUTHTOKEN=****&x. The masking works only within one
                // call's text, so a secret split across two calls would stay readable.
                if (!string.IsNullOrEmpty(commonmodule.gzohoticketid))
                {
                    logmessage = logmessage.Replace(commonmodule.gzohoticketid, "****");
                }
                if (!string.IsNullOrEmpty(commonmodule.gzohoapikey))
                {
                    logmessage = logmessage.Replace(commonmodule.gzohoapikey, "****");
                }
            }
            // The user-folder log is used only once it exists, which bIntializeLogFile ensures.
            // Before that, messages go to a log file directly in the Documents folder.
            if(File.Exists(commonmodule.gzohouserfolder + "\\melvatix.log"))
            {
                System.IO.File.AppendAllText(commonmodule.gzohouserfolder + "\\melvatix.log",logmessage);
            }
            else
            {
                string localfolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                System.IO.File.AppendAllText(localfolder + "\\melvatix.log", logmessage);
            }
        }
        /// <summary>
        /// Returns true when filename ends with any entry of formatlist, compared without regard to
        /// case, and stops at the first match. When no entry matches, or on an error, it returns
        /// false, and the no-match case adds a grid row.
        /// </summary>
        public bool checkfileparseformat(string filename,XmlNodeList formatlist)
        {
            logthemessage("\nlist:"+formatlist.Count);
            bool ispresent=false;
            try
            {
                int i = 0;
                while (i <= (formatlist.Count-1))
                {
                    // OrdinalIgnoreCase means an entry .pdf matches CV.PDF. An entry without a dot
                    // such as pdf also matches a name like notapdf, and an empty entry matches
                    // every file name.
                    if (filename.EndsWith(formatlist.Item(i).InnerText, StringComparison.OrdinalIgnoreCase))
                    {
                        logthemessage("\nfilename=" + filename);
                        logthemessage("\ni=" + formatlist.Item(i).InnerText);
                        ispresent = true;
                        return ispresent;
                    }
                    i++;
                }
                if (!ispresent)
                {
                    // This writes to commonmodule.errfrm, so the error form must have been created
                    // before this check runs.
                    commonmodule.errfrm.dataGridView1.Rows.Add(filename, "File extn not support for parsing", "Parse attachment");
                }
                return ispresent;
            }
            catch (Exception e)
            {
                // A null filename or a missing error form ends here. The result is then false, so
                // the attachment is skipped rather than uploaded.
                logthemessage("\n Error occured parse attachment:" + e.Message);
                logthemessage("\n Error occured parse attachment:" + e.StackTrace);
                return ispresent;
            }
        }
 
        /// <summary>
        /// Creates an element named sNodeName, appends it to the parent, and sets its text.
        /// InnerText stores the value as text, so special characters are escaped when the document
        /// is saved.
        /// </summary>
        public void AddChild(ref XmlDocument xmlDoc, ref XmlElement xmlParentNode, string sNodeName, string sValue)
        {
            //add new node and values

            XmlElement xmlNewElement = null;

            xmlNewElement = xmlDoc.CreateElement(sNodeName);
            xmlParentNode.AppendChild(xmlNewElement);
            xmlNewElement.InnerText = sValue;
        }

        /// <summary>
        /// Wraps value as an XPath string literal for the lookups below. Null gives an empty
        /// literal, text without apostrophes is single-quoted, text with apostrophes but no double
        /// quote is double-quoted, and text with both is built with concat.
        /// </summary>
        private string xpathliteral(string value)
        {
            if (value == null)
            {
                return "''";
            }
            if (!value.Contains("'"))
            {
                return "'" + value + "'";
            }
            if (!value.Contains("\""))
            {
                return "\"" + value + "\"";
            }
            // Worked case: a'b"c becomes concat('a',"'",'b"c'), where each apostrophe is closed
            // off and re-added as a double-quoted piece.
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }

        /// <summary>
        /// Records a client Id in the local client file, keyed by Id and storing the email and
        /// source module. It always returns true. The file is read and saved on each call, so load
        /// or save errors reach the caller.
        /// </summary>
        public bool addclient(string clientID,string emailID,string module)
        {
            XmlDocument clientrecorddom = new XmlDocument();
            XmlElement xmlRoot;
            // commonmodule.gzohouserfolder must end with a path separator, as the value from
            // sGetEvdezaUserFldr does, because the file name is appended directly.
            if (System.IO.File.Exists(commonmodule.gzohouserfolder + "clientxml.xml"))
            {
                clientrecorddom.Load(commonmodule.gzohouserfolder + "clientxml.xml");
                xmlRoot = clientrecorddom.DocumentElement;
            }
            else
            {
                // A missing file is created at once with an empty root element, so later reads
                // always find a valid document.
                clientrecorddom.LoadXml("<clientxml></clientxml>");
                clientrecorddom.Save(commonmodule.gzohouserfolder + "clientxml.xml");
                xmlRoot = clientrecorddom.DocumentElement;
            }
            
                XmlElement itemElement;
                // A client Id already present leaves the file unchanged, so this method never adds
                // a second item for the same Id.
                XmlNodeList records = xmlRoot.SelectNodes("clientitem[clientid=" + xpathliteral(clientID) + "]");
                if (records.Count < 1)
                {
                    itemElement = clientrecorddom.CreateElement("clientitem");
                    xmlRoot.AppendChild(itemElement);
                    AddChild(ref clientrecorddom, ref itemElement, "clientid", clientID);
                    AddChild(ref clientrecorddom, ref itemElement, "emailid", emailID);
                    AddChild(ref clientrecorddom, ref itemElement, "module", module);
                    clientrecorddom.Save(commonmodule.gzohouserfolder + "clientxml.xml");
                }
                else
                {
                }
                // The result is true for new and known Ids alike, so the callers' if blocks, such
                // as setting an Outlook category, run in both cases.
                return true;
        }

        /// <summary>
        /// Does for the candidate file what addclient does for the client file: one item per
        /// candidate Id with its email and module, saved immediately, and the result is always
        /// true.
        /// </summary>
        public bool addcandidate(string candidateID, string emailID, string module)
        {
            XmlDocument candidaterecorddom = new XmlDocument();
            XmlElement xmlRoot;
            if (System.IO.File.Exists(commonmodule.gzohouserfolder + "candidatexml.xml"))
            {
                candidaterecorddom.Load(commonmodule.gzohouserfolder + "candidatexml.xml");
                xmlRoot = candidaterecorddom.DocumentElement;
            }
            else
            {
                candidaterecorddom.LoadXml("<candidatexml></candidatexml>");
                candidaterecorddom.Save(commonmodule.gzohouserfolder + "candidatexml.xml");
                xmlRoot = candidaterecorddom.DocumentElement;
            }

            XmlElement itemElement;
            XmlNodeList records = xmlRoot.SelectNodes("candidateitem[candidateid=" + xpathliteral(candidateID) + "]");
            if (records.Count < 1)
            {
                itemElement = candidaterecorddom.CreateElement("candidateitem");
                xmlRoot.AppendChild(itemElement);
                AddChild(ref candidaterecorddom, ref itemElement, "candidateid", candidateID);
                AddChild(ref candidaterecorddom, ref itemElement, "emailid", emailID);
                AddChild(ref candidaterecorddom, ref itemElement, "module", module);
                candidaterecorddom.Save(commonmodule.gzohouserfolder + "candidatexml.xml");
            }
            else
            {
            }
            return true;
        }

        /// <summary>
        /// Returns the string true when the client file holds no item with both this email and this
        /// module, and false otherwise, adding a grid row for the duplicate. For example, an
        /// address recorded for mailitem still returns true when checked for contactitem. There is
        /// no try, so file errors reach the caller.
        /// </summary>
        public string checkclient(string emailID, string module)
        {
            XmlDocument clientrecorddom = new XmlDocument();
            XmlElement xmlRoot;
            if (System.IO.File.Exists(commonmodule.gzohouserfolder + "clientxml.xml"))
            {
                clientrecorddom.Load(commonmodule.gzohouserfolder + "clientxml.xml");
                xmlRoot = clientrecorddom.DocumentElement;
            }
            else
            {
                clientrecorddom.LoadXml("<clientxml></clientxml>");
                clientrecorddom.Save(commonmodule.gzohouserfolder + "clientxml.xml");
                xmlRoot = clientrecorddom.DocumentElement;
            }
            // The whole client file is written to the log on every check, so the log grows with
            // the number of recorded clients.
            logthemessage("clientdom:" + xmlRoot.OuterXml);

            // Both conditions must match exactly, with case-sensitive comparison. A null email
            // becomes an empty literal and matches only items stored with an empty email.
            XmlNodeList records = xmlRoot.SelectNodes("clientitem[emailid=" + xpathliteral(emailID) + " and module=" + xpathliteral(module) + "]");
            if (records.Count < 1)
            {
                return "true";
            }
            else
            {
                commonmodule.errfrm.Text = commonresource.addasclient_erroraddclient;
                commonmodule.errfrm.dataGridView1.Rows.Add(emailID, "Item already in the Evdeza recruit", "Add Client contact");
                return "false";
            }
        }
        /// <summary>
        /// Works like checkclient but against the candidate file. The difference is that any
        /// exception, such as an unreadable file, returns true so the upload goes ahead.
        /// </summary>
        public string checkcandidate(string emailID, string module)
        {
            try
            {
                XmlDocument candidaterecorddom = new XmlDocument();

                XmlElement xmlRoot;
                if (System.IO.File.Exists(commonmodule.gzohouserfolder + "candidatexml.xml"))
                {
                    candidaterecorddom.Load(commonmodule.gzohouserfolder + "candidatexml.xml");
                    xmlRoot = candidaterecorddom.DocumentElement;
                }
                else
                {
                    candidaterecorddom.LoadXml("<candidatexml></candidatexml>");
                    candidaterecorddom.Save(commonmodule.gzohouserfolder + "candidatexml.xml");
                    xmlRoot = candidaterecorddom.DocumentElement;
                }

                XmlNodeList records = xmlRoot.SelectNodes("candidateitem[emailid=" + xpathliteral(emailID) + " and module=" + xpathliteral(module) + "]");
                if (records.Count < 1)
                {
                    return "true";
                }
                else
                {
                    commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                    commonmodule.errfrm.dataGridView1.Rows.Add(emailID, "Item already in the Evdeza recruit", "Add Candidate");
                    return "false";
                }
            }
            catch(Exception e)
            {
                // A failure reading the local file counts as not a duplicate, so the caller
                // continues with the upload.
                return "true";
            }
        }

        /// <summary>
        /// Uploads every selected item as a candidate only, with no client contacts. Mail items can
        /// have resume attachments parsed and are then sent as candidate records. Contact items are
        /// mapped field by field, and each candidate can be linked to commonmodule.jobid. Progress
        /// is shown on commonmodule.frmwotcontact, and the errors collected across all items appear
        /// in one grid at the end. addascandidate is a string that must be exactly true for
        /// mail-record posts.
        /// </summary>
        public void parseselecteditemforinternal(string parseval, string associateval, XmlNodeList formatlist, string addascandidate, int numb)
        {
            try
            {
                commonmodule.frmwotcontact.progressBar1.Value = 20;
                Outlook.Application ol = new Outlook.Application();
                Outlook.MAPIFolder oInbox = ol.ActiveExplorer().CurrentFolder;
                string output = null;
                string associateresponse = null;
                string clientContactXml = null;
                candidateID = null;
                ClientID = null;
                // One error form covers every selected item, so the grid shown at the end lists
                // the problems of all of them.
                commonmodule.errfrm = new Errform();
                commonmodule.errfrm.dataGridView1.Rows.Clear();
                NameValueCollection nvc = new NameValueCollection();
                NameValueCollection candidatenvc = new NameValueCollection();
                //to enable progress bar, progressbar visibility true
                commonmodule.frmwotcontact.progressBar1.Visible = true;
                commonmodule.frmwotcontact.labelprogressdisplay.Visible = true;
                if (ol.ActiveExplorer().Selection.Count > 0)
                {
                    // Walks the selection from position 1 to Count. Selection.Count is read again
                    // on each pass, so the loop follows the selection as it stands at that moment.
                    for (int selectionpos = 1; selectionpos <= ol.ActiveExplorer().Selection.Count; selectionpos++)
                    {
                        object selectionobj = ol.ActiveExplorer().Selection.Item(selectionpos);
                        commonmodule.frmwotcontact.progressBar1.Value = 40;
                        // DoEvents lets the form repaint its progress during this synchronous
                        // loop. It also lets other queued UI events run in the middle of
                        // processing.
                        System.Windows.Forms.Application.DoEvents();
                        commonmodule.frmwotcontact.labelprogressdisplay.Text = commonresource.addascandidate_ok_captionadding + "   " + selectionpos + "   /  " + ol.ActiveExplorer().Selection.Count;
                        System.Windows.Forms.Application.DoEvents();
                        commonmodule.frmwotcontact.labelheadingaddascandidate.Visible = true;
                        String email = null; String alltoemail = null;
                        //mailparseprocesses
                        if (selectionobj is Outlook.MailItem)
                        {
                            Outlook.MailItem mailItem = selectionobj as Outlook.MailItem;
                            Outlook.Attachments olAttachments = mailItem.Attachments;
                            String inboxname = null;
                            Redemption.SafeCurrentUser su = new Redemption.SafeCurrentUser();
                            su.Address = ol.ActiveExplorer().Session.CurrentUser.Address;
                            inboxname = su.SMTPAddress;
                            Redemption.SafeMailItem rsi = new Redemption.SafeMailItem();
                            rsi.Item = mailItem;
                            Redemption.AddressEntry aeEntry = rsi.Sender;
                            // On this path the sender address always comes from SMTPAddress, with
                            // no lookup through a reply.
                            email = aeEntry.SMTPAddress;
                            Redemption.SafeRecipients recipients = rsi.Recipients;
                            for (int j = 1; j <= recipients.Count; j++)
                            {
                                Redemption.SafeRecipient recipient = recipients.Item(j);
                                if (j == recipients.Count)
                                {
                                    alltoemail = alltoemail + recipient.AddressEntry.SMTPAddress;
                                }
                                else
                                {
                                    alltoemail = alltoemail + recipient.AddressEntry.SMTPAddress + ",";
                                }
                            }
                            commonmodule.frmwotcontact.progressBar1.Value = 40;
                            if (mailItem.Attachments.Count > 0)
                            {
                                if (parseval == "true")
                                {
                                    for (int i = 1; i <= olAttachments.Count; i++)
                                    {
                                        Outlook.Attachment oAttachment = olAttachments.Item(i);
                                        bool ispresent = checkfileparseformat(oAttachment.FileName, formatlist);
                                        if (ispresent)
                                        {
                                            Directory.CreateDirectory(commonmodule.gzohouserfolder + "\\" + "attachments" + "\\");
                                            oAttachment.SaveAsFile(commonmodule.gzohouserfolder + "\\" + "attachments" + "\\" + Path.GetFileName(oAttachment.FileName));
                                            String attachmentbase64 = convertattachmenttobase64(commonmodule.gzohouserfolder + "\\" + "attachments" + "\\" + Path.GetFileName(oAttachment.FileName));
                                            System.IO.FileInfo fi = new System.IO.FileInfo(commonmodule.gzohouserfolder + "\\" + "attachments" + "\\" + Path.GetFileName(oAttachment.FileName));

                                            // Same 10 MB limit as elsewhere. A file of exactly
                                            // 10485760 bytes is still accepted.
                                            if (fi.Length <= 10485760)
                                            {
                                                nvc.Add("documentData", attachmentbase64);

                                                if (!string.IsNullOrEmpty(inboxname))
                                                {
                                                    nvc.Add("inboxName", inboxname);
                                                }
                                                if (!string.IsNullOrEmpty(mailItem.Subject))
                                                {
                                                    nvc.Add("subject", mailItem.Subject);
                                                }
                                                if (!string.IsNullOrEmpty(email))
                                                {
                                                    nvc.Add("sentFrom", email);
                                                }
                                                if (!string.IsNullOrEmpty(mailItem.To))
                                                {
                                                    nvc.Add("sentTo", alltoemail);
                                                }
                                                if (!string.IsNullOrEmpty(aeEntry.Name))
                                                {
                                                    nvc.Add("sentBy", aeEntry.Name);
                                                }
                                                if (!string.IsNullOrEmpty((mailItem.SentOn).ToString()))
                                                {
                                                    nvc.Add("sentOn", (ConvertToTimestamp(mailItem.SentOn)).ToString().Replace(".", ""));
                                                }
                                                if (!string.IsNullOrEmpty(mailItem.Body))
                                                {
                                                    nvc.Add("content", mailItem.HTMLBody);
                                                }
                                                for (int j = 1; j <= olAttachments.Count; j++)
                                                {
                                                    commonmodule.frmwotcontact.progressBar1.Value = 60;
                                                    Outlook.Attachment mailAttachment = olAttachments.Item(j);
                                                    Directory.CreateDirectory(commonmodule.gzohouserfolder + "\\" + "attachments" + "\\" + "\\" + "attachments" + "\\");
                                                    mailAttachment.SaveAsFile(commonmodule.gzohouserfolder + "\\" + "attachments" + "\\" + "\\" + "attachments" + "\\" + Path.GetFileName(mailAttachment.FileName));
                                                    String mailAttachmentBase64 = convertattachmenttobase64(commonmodule.gzohouserfolder + "\\" + "attachments" + "\\" + "\\" + "attachments" + "\\" + Path.GetFileName(mailAttachment.FileName));
                                                    nvc.Add("mailAttachments", mailAttachmentBase64);
                                                    nvc.Add("attachmentNames", mailAttachment.FileName);
                                                    File.Delete(commonmodule.gzohouserfolder + "\\" + "attachments" + "\\" + "\\" + "attachments" + "\\" + Path.GetFileName(mailAttachment.FileName));
                                                }

                                                commonmodule.frmwotcontact.progressBar1.Value = 80;
                                                // As in parseselecteditem, uploadfile clears nvc and
                                                // may already link the Id to commonmodule.jobid. Its
                                                // exceptions reach this method's outer catch and
                                                // stop all remaining items.
                                                String candidateid = uploadfile(nvc, oAttachment.FileName,mailItem.Subject);
                                                if (!string.IsNullOrEmpty(candidateid))
                                                {
                                                    candidateID = candidateid;
                                                }
                                                else
                                                {
                                                    candidateID = null;
                                                }
                                                if ((associateval == "true") && (!string.IsNullOrEmpty(commonmodule.jobid)) && (!string.IsNullOrEmpty(candidateID)))
                                                {
                                                    candidatenvc.Add("jobId", commonmodule.jobid);
                                                    candidatenvc.Add("candidateIds", candidateID);

                                                    try
                                                    {
                                                        logthemessage("\n Before call associate jobopening api to recruit-1:" + commonmodule.recruiturl + "private/xml/Candidates/associateJobOpening?apikey=" + commonmodule.gzohoapikey + "&dynamicValue=YOUR_DYNAMIC_VALUE&AUTHTOKEN=" + commonmodule.gzohoticketid);
                                                        for (int nvccount = 0; nvccount <= candidatenvc.Count - 1; nvccount++)
                                                        {
                                                            if ((candidatenvc.GetKey(nvccount).Contains("mailAttachments")) || (candidatenvc.GetKey(nvccount).Contains("content")))
                                                            {
                                                                //do not consider this block
                                                            }
                                                            else
                                                            {
                                                                logthemessage("\n" + candidatenvc.GetKey(nvccount) + "=");
                                                                logthemessage(candidatenvc.Get(nvccount));
                                                            }
                                                        }
                                                        commonmodule.frmwotcontact.progressBar1.Value = 90;
                                                        associateresponse = callapitorecruit(commonmodule.recruiturl + "private/xml/Candidates/associateJobOpening?apikey=" + commonmodule.gzohoapikey + "&dynamicValue=YOUR_DYNAMIC_VALUE&AUTHTOKEN=" + commonmodule.gzohoticketid, candidatenvc);
                                                        logthemessage("\n After call api associateJobOpening to recruit:-1" + associateresponse);
                                                        candidatenvc.Clear();
                                                        commonmodule.frmwotcontact.progressBar1.Value = 100;
                                                    }
                                                    catch (Exception e)
                                                    {
                                                        logthemessage("\nAdd candidate without contact:" + e.Message);
                                                        logthemessage("\nAdd candidate without contact:" + e.StackTrace);
                                                        commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                                        commonmodule.errfrm.dataGridView1.Rows.Add(mailItem.Subject, e.Message, "Associate to job opening");
                                                    }
                                                }
                                                nvc.Clear();
                                            }
                                            else
                                            {
                                                commonmodule.errfrm.dataGridView1.Rows.Add(oAttachment.FileName, "Attachment size greater than 10 MB", "Add candidate");
                                            }
                                            //delete the resume time being uploaded
                                            File.Delete(commonmodule.gzohouserfolder + "\\" + "attachments" + "\\" + Path.GetFileName(oAttachment.FileName));
                                        }
                                    }
                                }
                            }
                            commonmodule.frmwotcontact.progressBar1.Value = 20;

                            String fname = null; String lastname = null;
                            // Names always come from the sender's display name here, for sent and
                            // received mail alike, using the same split rules as
                            // parseselecteditem.
                            if ((!aeEntry.Name.Contains("@")))
                            {
                                string wholename = null;
                                string[] words = null;
                                wholename = aeEntry.Name;
                                words = wholename.Split(' ');
                                for (int j = 0; j <= words.Length - 1; j++)
                                {
                                    if (aeEntry.Name.Contains(","))
                                    {
                                        if ((words[j].Contains(",")) && (j == 0))
                                        {
                                            lastname = words[j];
                                            lastname = lastname.Replace(",", "");
                                        }
                                        else if (!(words[j].Contains(",")) || (j == 0))
                                        {
                                            fname = fname + " " + words[j];
                                        }
                                    }
                                    else if (!(aeEntry.Name.Contains(",")))
                                    {
                                        if (!(j == words.Length - 1))
                                        {
                                            fname = fname + words[j];
                                        }
                                        else if (j == words.Length - 1)
                                        {
                                            lastname = lastname + words[j];
                                        }
                                    }
                                }
                            }
                            //candidate parsing-logic
                            if ((commonmodule.duplicatecheck == "2") || (checkcandidate(email, "mailitem") == "true"))
                            {
                                // Past the duplicate check, the candidate XML for the sender is
                                // built, although on the sent path each recipient gets its own XML
                                // below.
                                commonmodule.frmwotcontact.progressBar1.Value = 40;
                                output = "";
                                clientContactXml = "";
                                output += "<Candidates>";
                                clientContactXml = "<ClientContacts>";

                                output += "<row no=\"1\">";
                                clientContactXml += "<row no=\"1\">";

                                if (!string.IsNullOrEmpty(fname))
                                {
                                    output = output + "<FL val=\"FIRSTNAME\">" + SecurityElement.Escape(fname) + "</FL>";
                                }
                                if (!string.IsNullOrEmpty(lastname))
                                {
                                    output = output + "<FL val=\"LASTNAME\">" + SecurityElement.Escape(lastname) + "</FL>";
                                }
                                output = output + "<FL val=\"PERSONALMAIL\">" + SecurityElement.Escape(email) + "</FL>";
                                output += "<FL val=\"SOURCE\">Outlook</FL>";
                                output += "</row>";
                                output += "</Candidates>";

                                nvc.Add("duplicateCheck", "2");
                                nvc.Add("ignoreMandatory", "true");
                                nvc.Add("AUTHTOKEN", commonmodule.gzohoticketid);
                                nvc.Add("apikey", commonmodule.gzohoapikey);
                                if (!string.IsNullOrEmpty(inboxname))
                                {
                                    nvc.Add("inboxName", inboxname);
                                }
                                if ((!string.IsNullOrEmpty(mailItem.ReceivedByName)))
                                {
                                    nvc.Add("folderName", "Received");
                                }
                                else
                                {
                                    nvc.Add("folderName", "Sent");
                                }
                                if (!string.IsNullOrEmpty(mailItem.Subject))
                                {
                                    nvc.Add("subject", mailItem.Subject);
                                }
                                if (!string.IsNullOrEmpty(email))
                                {
                                    nvc.Add("sentFrom", email);
                                }
                                if (!string.IsNullOrEmpty(mailItem.To))
                                {
                                    nvc.Add("sentTo", alltoemail);
                                }
                                if (!string.IsNullOrEmpty(aeEntry.Name))
                                {
                                    nvc.Add("sentBy", aeEntry.Name);
                                }
                                if (!string.IsNullOrEmpty((mailItem.SentOn).ToString()))
                                {
                                    nvc.Add("sentOn", (ConvertToTimestamp(mailItem.SentOn)).ToString().Replace(".",""));
                                }
                                if (!string.IsNullOrEmpty(mailItem.Body))
                                {
                                    nvc.Add("content", mailItem.HTMLBody);
                                }
                                // All attachments go on the record without an extension filter.
                                // Oversize files are reported and left out, and each saved copy is
                                // deleted right after encoding.
                                for (int j = 1; j <= olAttachments.Count; j++)
                                {
                                    Outlook.Attachment oAttachment = olAttachments.Item(j);
                                    Directory.CreateDirectory(commonmodule.gzohouserfolder + "\\" + "attachments" + "\\");
                                    oAttachment.SaveAsFile(commonmodule.gzohouserfolder + "\\" + "attachments" + "\\" + Path.GetFileName(oAttachment.FileName));
                                    String mailAttachmentBase64 = convertattachmenttobase64(commonmodule.gzohouserfolder + "\\" + "attachments" + "\\" + Path.GetFileName(oAttachment.FileName));
                                    System.IO.FileInfo fi = new System.IO.FileInfo(commonmodule.gzohouserfolder + "\\" + "attachments" + "\\" + Path.GetFileName(oAttachment.FileName));
                                    commonmodule.frmwotcontact.progressBar1.Value = 60;
                                    if (fi.Length <= 10485760)
                                    {
                                        nvc.Add("mailAttachments", mailAttachmentBase64);
                                        nvc.Add("attachmentNames", oAttachment.FileName);
                                    }
                                    else
                                    {
                                        commonmodule.errfrm.dataGridView1.Rows.Add(oAttachment.FileName, "Attachment size greater than 10 MB", "Client contact");
                                    }
                                    File.Delete(commonmodule.gzohouserfolder + "\\" + "attachments" + "\\" + Path.GetFileName(oAttachment.FileName));
                                }

                                ExtendedWebClient client = new ExtendedWebClient(3000000);
                                commonmodule.frmwotcontact.progressBar1.Value = 80;
                                // These fields are added once. Only xmlData changes per recipient.
                                nvc.Add("dynamicValue", "YOUR_DYNAMIC_VALUE");
                                nvc.Add("source", "Outlook");

                                if ((string.IsNullOrEmpty(mailItem.ReceivedByName)) && (!string.IsNullOrEmpty(mailItem.To)))
                                {
                                    string wholename = null;
                                    string[] words = null;
                                    wholename = alltoemail;
                                    // Recipients come from the comma-joined SMTP list.
                                    // Apostrophes, not semicolons, are stripped on this path.
                                    words = wholename.Split(',');
                                    for (int j = 0; j <= words.Length - 1; j++)
                                    {
                                        words[j] = words[j].Replace("'", "");
                                        if (j > 0)
                                        {
                                            // The old xmlData is removed so that each post carries
                                            // exactly one candidate XML instead of all earlier
                                            // ones joined by commas.
                                            nvc.Remove("xmlData");
                                        }

                                        try
                                        {
                                            output = "";
                                            output += "<Candidates>";
                                            output += "<row no=\"1\">";
                                            string[] addressParts = words[j].Split(new Char[] { '@' });
                                            if (!string.IsNullOrEmpty(fname))
                                            {
                                                output = output + "<FL val=\"FIRSTNAME\">" + SecurityElement.Escape(addressParts[0]) + "</FL>";
                                            }
                                            if (!string.IsNullOrEmpty(lastname))
                                            {
                                                output = output + "<FL val=\"LASTNAME\">" + SecurityElement.Escape(addressParts[0]) + "</FL>";
                                            }
                                            output = output + "<FL val=\"PERSONALMAIL\">" + SecurityElement.Escape(words[j]) + "</FL>";
                                            output += "<FL val=\"SOURCE\">Outlook</FL>";
                                            output += "</row>";
                                            output += "</Candidates>";
                                            nvc.Add("xmlData", output);
                                            if (commonmodule.proxypresent)
                                            {
                                                client.Proxy = commonmodule.cproxy;
                                            }
                                            for (int nvccount = 0; nvccount <= nvc.Count - 1; nvccount++)
                                            {
                                                if ((nvc.GetKey(nvccount).Contains("mailAttachments")) || (nvc.GetKey(nvccount).Contains("content")))
                                                {
                                                    //do not consider this block
                                                }
                                                else
                                                {
                                                    logthemessage("\n" + nvc.GetKey(nvccount) + "=");
                                                    logthemessage(nvc.Get(nvccount));
                                                }
                                            }
                                            // addascandidate must be exactly the string true. Any
                                            // other value builds and logs the record without
                                            // posting it.
                                            if (addascandidate == "true")
                                            {
                                                commonmodule.frmwotcontact.progressBar1.Value = 90;
                                                byte[] responsebytes = client.UploadValues(commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook", nvc);
                                                output = System.Text.Encoding.ASCII.GetString(responsebytes);
                                                logthemessage("\n After uploadvalues for add candidates from mail -1" + output);
                                                xmldom.LoadXml(output);
                                                Messagenodelist = xmldom.SelectNodes("/response/result/message");
                                                IDnodelist = xmldom.SelectNodes("/response/result/recorddetail/FL[@val='Id']");
                                                Errornodelist = xmldom.SelectNodes("/response/error/message");
                                                //to get error message node in XML
                                                for (int i = 0; i <= Errornodelist.Count - 1; i++)
                                                {
                                                    commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                                    commonmodule.errfrm.dataGridView1.Rows.Add(mailItem.Subject, Errornodelist.Item(i).InnerText, "Candidate");
                                                }

                                                for (int i = 0; i <= Messagenodelist.Count - 1; i++)
                                                {
                                                }
                                                //to get the id node in XML
                                                for (int i = 0; i <= IDnodelist.Count - 1; i++)
                                                {
                                                    // Each Id is recorded under the sender address,
                                                    // which is the key checkcandidate uses for mail
                                                    // items on later runs.
                                                    candidateID = IDnodelist.Item(i).InnerText;
                                                    if (addcandidate(candidateID, email, "mailitem"))
                                                    {
                                                    }
                                                }
                                            }
                                            commonmodule.frmwotcontact.progressBar1.Value = 100;
                                        }
                                        catch (Exception ex)
                                        {
                                            commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                            commonmodule.errfrm.dataGridView1.Rows.Add(mailItem.Subject, ex.Message, "Candidate");
                                        }
                                    }
                                }
                                else if (!string.IsNullOrEmpty(mailItem.ReceivedByName))
                                {
                                    try
                                    {
                                        string wholename = null;
                                        string[] words = null;
                                        wholename = aeEntry.Name;
                                        // The received path wraps the sender name in a one-element
                                        // array, so the loop runs exactly once and the xmlData
                                        // removal never triggers.
                                        words = new string[] { wholename };
                                        commonmodule.frmwotcontact.progressBar1.Value = 20;
                                        for (int j = 0; j <= words.Length - 1; j++)
                                        {
                                            words[j] = words[j].Replace("'", "");
                                            if (j > 0)
                                            {
                                                nvc.Remove("xmlData");
                                            }

                                            output = "";
                                            output += "<Candidates>";
                                            output += "<row no=\"1\">";
                                            if (!string.IsNullOrEmpty(fname))
                                            {
                                                output = output + "<FL val=\"FIRSTNAME\">" + SecurityElement.Escape(fname) + "</FL>";
                                            }
                                            if (!string.IsNullOrEmpty(lastname))
                                            {
                                                output = output + "<FL val=\"LASTNAME\">" + SecurityElement.Escape(lastname) + "</FL>";
                                            }
                                            output = output + "<FL val=\"PERSONALMAIL\">" + SecurityElement.Escape(email) + "</FL>";
                                            output += "<FL val=\"SOURCE\">Outlook</FL>";
                                            output += "</row>";
                                            output += "</Candidates>";
                                            nvc.Add("xmlData", output);
                                            if (commonmodule.proxypresent)
                                            {
                                                client.Proxy = commonmodule.cproxy;
                                            }
                                            commonmodule.frmwotcontact.progressBar1.Value = 40;
                                            if (addascandidate == "true")
                                            {
                                                for (int nvccount = 0; nvccount <= nvc.Count - 1; nvccount++)
                                                {
                                                    if ((nvc.GetKey(nvccount).Contains("mailAttachments")) || (nvc.GetKey(nvccount).Contains("content")))
                                                    {
                                                        //do not consider this block
                                                    }
                                                    else
                                                    {
                                                        logthemessage("\n" + nvc.GetKey(nvccount) + "=");
                                                        logthemessage(nvc.Get(nvccount));
                                                    }
                                                }
                                                commonmodule.frmwotcontact.progressBar1.Value = 80;
                                                logthemessage("\n Before uploadvalues candidates 2:" + commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook");
                                                byte[] responsebytes = client.UploadValues(commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook", nvc);
                                                output = System.Text.Encoding.ASCII.GetString(responsebytes);
                                                commonmodule.frmwotcontact.progressBar1.Value = 90;
                                                logthemessage("\n After uploadvalues candidates 2:" + output);
                                                xmldom.LoadXml(output);
                                                Messagenodelist = xmldom.SelectNodes("/response/result/message");
                                                IDnodelist = xmldom.SelectNodes("/response/result/recorddetail/FL[@val='Id']");
                                                Errornodelist = xmldom.SelectNodes("/response/error/message");
                                                //to get error message node in XML
                                                for (int i = 0; i <= Errornodelist.Count - 1; i++)
                                                {
                                                    commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                                    commonmodule.errfrm.dataGridView1.Rows.Add(mailItem.Subject, Errornodelist.Item(i).InnerText, "Candidate");
                                                }

                                                for (int i = 0; i <= Messagenodelist.Count - 1; i++)
                                                {
                                                }
                                                //to get the id node in XML
                                                for (int i = 0; i <= IDnodelist.Count - 1; i++)
                                                {
                                                    candidateID = IDnodelist.Item(i).InnerText;
                                                    if (addcandidate(candidateID, email, "mailitem"))
                                                    {
                                                    }
                                                }
                                            }
                                            commonmodule.frmwotcontact.progressBar1.Value = 100;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                        commonmodule.errfrm.dataGridView1.Rows.Add(mailItem.Subject, ex.Message, "Candidate");
                                    }
                                }
                                else
                                {
                                    Showmsgwindow(commonresource.addascandidate_contactwithnullemailid_labelcheckemailidisnull, 0);
                                }

                                // The record fields are cleared before the association step and
                                // before the next selected item.
                                nvc.Clear();
                                commonmodule.frmwotcontact.progressBar1.Value = 60;
                                //end-of-candidate-parse-logic
                                commonmodule.frmwotcontact.progressBar1.Value = 80;
                                // The link needs the associate option as the string true, a job
                                // id, and a candidate Id from the resume parse or the record
                                // upload.
                                if ((associateval == "true") && (!string.IsNullOrEmpty(commonmodule.jobid)) && (!string.IsNullOrEmpty(candidateID)))
                                {
                                    commonmodule.frmwotcontact.progressBar1.Value = 20;
                                    candidatenvc.Add("jobId", commonmodule.jobid);
                                    candidatenvc.Add("candidateIds", candidateID);

                                    try
                                    {
                                        logthemessage("\n Before call api to recruit-3:" + commonmodule.recruiturl + "private/xml/Candidates/associateJobOpening?apikey=" + commonmodule.gzohoapikey + "&dynamicValue=YOUR_DYNAMIC_VALUE&AUTHTOKEN=" + commonmodule.gzohoticketid);
                                        for (int nvccount = 0; nvccount <= nvc.Count - 1; nvccount++)
                                        {
                                            commonmodule.frmwotcontact.progressBar1.Value = 40;
                                            if ((nvc.GetKey(nvccount).Contains("mailAttachments")) || (nvc.GetKey(nvccount).Contains("content")))
                                            {
                                                //do not consider this block
                                            }
                                            else
                                            {
                                                logthemessage("\n" + nvc.GetKey(nvccount) + "=");
                                                logthemessage(nvc.Get(nvccount));
                                            }
                                        }
                                        commonmodule.frmwotcontact.progressBar1.Value = 70;
                                        associateresponse = callapitorecruit(commonmodule.recruiturl + "private/xml/Candidates/associateJobOpening?apikey=" + commonmodule.gzohoapikey + "&dynamicValue=YOUR_DYNAMIC_VALUE&AUTHTOKEN=" + commonmodule.gzohoticketid, candidatenvc);
                                        commonmodule.frmwotcontact.progressBar1.Value = 90;
                                        logthemessage("\n After call api to recruit -3:" + associateresponse);
                                        candidatenvc.Clear();
                                    }
                                    catch (Exception e)
                                    {
                                        commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                        commonmodule.errfrm.dataGridView1.Rows.Add(mailItem.Subject, e.Message, "Associate to job opening");
                                    }
                                }
                            }
                        }
                        else if (selectionobj is Outlook.ContactItem)
                        {
                            // Contact items always become candidates here. Only the candidate XML
                            // is built, with no client-contact fields or company.
                            commonmodule.frmwotcontact.progressBar1.Value = 20;
                            addascandidate = "true";
                            Outlook.ContactItem ci = selectionobj as Outlook.ContactItem;
                            string firstname = null;string email1=null;string mobilenumber=null;string resadd=null;
                            output = "";
                            output += "<Candidates>";
                            output += "<row no=\"1\">";
                            commonmodule.frmwotcontact.progressBar1.Value = 40;
                            if (!string.IsNullOrEmpty(ci.Title))
                            {
                                firstname = ci.Title;
                            }
                            // Title, first name and middle name are joined with no separator, as
                            // in parseselecteditem.
                            if (!string.IsNullOrEmpty(ci.FirstName))
                            {
                                firstname = firstname + ci.FirstName;
                            }
                            if (!string.IsNullOrEmpty(ci.MiddleName))
                            {
                                firstname = firstname + ci.MiddleName;
                            }
                            if (!string.IsNullOrEmpty(firstname))
                            {
                                output = output + "<FL val=\"FIRSTNAME\">" + SecurityElement.Escape(firstname) + "</FL>";
                            }
                            commonmodule.frmwotcontact.progressBar1.Value = 60;
                            if (!string.IsNullOrEmpty(ci.LastName))
                            {
                                output = output + "<FL val=\"LASTNAME\">" + SecurityElement.Escape(ci.LastName) + "</FL>";
                            }
                            if (!string.IsNullOrEmpty(ci.JobTitle))
                            {
                                output = output + "<FL val=\"PREV_TITLE\">" + SecurityElement.Escape(ci.JobTitle) + "</FL>";
                            }

                            // The three addresses are joined with commas, the first two keeping a
                            // trailing comma, and sent as one PERSONALMAIL value.
                            if (!string.IsNullOrEmpty(ci.Email1Address))
                            {
                                email1 = email1 + ci.Email1Address + ",";
                            }
                            if (!string.IsNullOrEmpty(ci.Email2Address))
                            {
                                email1 = email1 + ci.Email2Address + ",";
                            }
                            if (!string.IsNullOrEmpty(ci.Email3Address))
                            {
                                email1 = email1 + ci.Email3Address;
                            }
                            if (!string.IsNullOrEmpty(email1))
                            {
                                output = output + "<FL val=\"PERSONALMAIL\">" + SecurityElement.Escape(email1) + "</FL>";
                            }

                            if (!string.IsNullOrEmpty(ci.MobileTelephoneNumber))
                            {
                                mobilenumber = mobilenumber + ci.MobileTelephoneNumber;
                            }
                            else if (!string.IsNullOrEmpty(ci.Home2TelephoneNumber))
                            {
                                mobilenumber = mobilenumber + ci.Home2TelephoneNumber;
                            }
                            if (!string.IsNullOrEmpty(mobilenumber))
                            {
                                output = output + "<FL val=\"PHONENUMBER\">" + SecurityElement.Escape(mobilenumber) + "</FL>";
                            }
                            if (!string.IsNullOrEmpty(ci.BusinessAddress))
                            {
                                resadd = resadd + ci.BusinessAddress;
                            }
                            else if (!string.IsNullOrEmpty(ci.HomeAddress))
                            {
                                resadd = resadd + ci.HomeAddress;
                            }
                            commonmodule.frmwotcontact.progressBar1.Value = 60;
                            if (!string.IsNullOrEmpty(resadd))
                            {
                                output = output + "<FL val=\"APPLICANTADDR\">" + SecurityElement.Escape(resadd) + "</FL>";
                            }
                            if (!string.IsNullOrEmpty(ci.Body))
                            {
                                output = output + "<FL val=\"ADDITIONALINFO\"><![CDATA[" + ci.Body + "]]></FL>";
                            }
                            // The duplicate test uses Email1Address with module contactitem,
                            // unless duplicatecheck is "2".
                            if ((commonmodule.duplicatecheck == "2") || (checkcandidate(ci.Email1Address, "contactitem") == "true"))
                            {
                                addascandidate = "true";
                                output += "<FL val=\"SOURCE\">Outlook</FL>";
                                output += "</row>";
                                output += "</Candidates>";
                                commonmodule.frmwotcontact.progressBar1.Value = 80;
                                nvc.Add("duplicateCheck", "2");
                                nvc.Add("ignoreMandatory", "true");
                                nvc.Add("AUTHTOKEN", commonmodule.gzohoticketid);
                                nvc.Add("apikey", commonmodule.gzohoapikey);

                                nvc.Add("xmlData", output);
                                nvc.Add("dynamicValue", "YOUR_DYNAMIC_VALUE");
                                nvc.Add("source", "Outlook");

                                ExtendedWebClient client = new ExtendedWebClient(3000000);
                                try
                                {
                                    addascandidate = "true";
                                    if (commonmodule.proxypresent)
                                    {
                                        client.Proxy = commonmodule.cproxy;
                                    }
                                    logthemessage("\n Before uploadvalues for contact-1:" + commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook");
                                    for (int nvccount = 0; nvccount <= nvc.Count - 1; nvccount++)
                                    {
                                        if ((nvc.GetKey(nvccount).Contains("mailAttachments")) || (nvc.GetKey(nvccount).Contains("content")))
                                        {
                                            //do not consider this block
                                        }
                                        else
                                        {
                                            logthemessage("\n" + nvc.GetKey(nvccount) + "=");
                                            logthemessage(nvc.Get(nvccount));
                                        }
                                    }
                                    commonmodule.frmwotcontact.progressBar1.Value = 90;
                                    // The candidate post for a contact item. Errors are caught
                                    // below and become a grid row named after the contact's first
                                    // name.
                                    byte[] responsebytes = client.UploadValues(commonmodule.recruiturl + "private/xml/Candidates/uploadRecordFromOutlook", nvc);
                                    output = System.Text.Encoding.ASCII.GetString(responsebytes);
                                    commonmodule.frmwotcontact.progressBar1.Value = 100;
                                    logthemessage("\n After uploadvalues nine:" + output);
                                    xmldom.LoadXml(output);
                                    Messagenodelist = xmldom.SelectNodes("/response/result/message");
                                    IDnodelist = xmldom.SelectNodes("/response/result/recorddetail/FL[@val='Id']");
                                    Errornodelist = xmldom.SelectNodes("/response/error/message");
                                    //to get error message node in XML
                                    for (int i = 0; i <= Errornodelist.Count - 1; i++)
                                    {
                                        commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                        commonmodule.errfrm.dataGridView1.Rows.Add(ci.FirstName, Errornodelist.Item(i).InnerText, "Candidate");
                                    }

                                    for (int i = 0; i <= Messagenodelist.Count - 1; i++)
                                    {
                                    }
                                    //to get the id node in XML
                                    for (int i = 0; i <= IDnodelist.Count - 1; i++)
                                    {
                                        candidateID = IDnodelist.Item(i).InnerText;
                                        if (addcandidate(candidateID, ci.Email1Address, "contactitem"))
                                        {
                                            // The category is appended and the contact saved for
                                            // every returned Id, since addcandidate always returns
                                            // true.
                                            ci.Categories += ",Evdeza Recruit";
                                            ci.Save();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                    commonmodule.errfrm.dataGridView1.Rows.Add(ci.FirstName, ex.Message, "Candidate");
                                }
                                nvc.Clear();

                                // The association runs right after each contact's upload, outside
                                // any local try. callapitorecruit catches network errors itself.
                                if ((associateval == "true") && (!string.IsNullOrEmpty(commonmodule.jobid)) && (!string.IsNullOrEmpty(candidateID)))
                                {
                                    commonmodule.frmwotcontact.progressBar1.Value = 20;
                                    addascandidate = "true";
                                    candidatenvc.Add("jobId", commonmodule.jobid);
                                    candidatenvc.Add("candidateIds", candidateID);
                                    logthemessage("\n Before callapitorecruit seven:" + commonmodule.recruiturl + "private/xml/Candidates/associateJobOpening?apikey=" + commonmodule.gzohoapikey + "&dynamicValue=YOUR_DYNAMIC_VALUE&AUTHTOKEN=" + commonmodule.gzohoticketid);
                                    for (int nvccount = 0; nvccount <= candidatenvc.Count - 1; nvccount++)
                                    {
                                        if ((candidatenvc.GetKey(nvccount).Contains("mailAttachments")) || (candidatenvc.GetKey(nvccount).Contains("content")))
                                        {
                                            //do not consider this block
                                        }
                                        else
                                        {
                                            logthemessage("\n" + candidatenvc.GetKey(nvccount) + "=");
                                            logthemessage(candidatenvc.Get(nvccount));
                                        }
                                    }
                                    commonmodule.frmwotcontact.progressBar1.Value = 80;
                                    associateresponse = callapitorecruit(commonmodule.recruiturl + "private/xml/Candidates/associateJobOpening?apikey=" + commonmodule.gzohoapikey + "&dynamicValue=YOUR_DYNAMIC_VALUE&AUTHTOKEN=" + commonmodule.gzohoticketid, candidatenvc);
                                    logthemessage("\n After callapitorecruit seven:" + associateresponse);
                                    commonmodule.frmwotcontact.progressBar1.Value = 100;
                                    candidatenvc.Clear();
                                }
                            }
                            commonmodule.frmwotcontact.progressBar1.Value = 100;
                            // The candidate Id is cleared after each contact item so the next
                            // item's association cannot reuse it.
                            candidateID = null;
                        }
                    }

                    commonmodule.frmwotcontact.labelprogressdisplay.Visible = false;
                    commonmodule.frmwotcontact.progressBar1.Visible = false;
                    // If any item reported a problem, the progress form is hidden and the combined
                    // grid is shown modally.
                    if (commonmodule.errfrm.dataGridView1.Rows.Count > 0)
                    {
                        commonmodule.frmwotcontact.Hide();
                        commonmodule.errfrm.ShowDialog();
                    }
                }
                else
                {
                    // With no selection, the heading is hidden and a warning box asks for an item.
                    commonmodule.frmwotcontact.labelheadingaddascandidate.Visible = false;
                    Showmsgwindow(commonresource.addascandidate_withoutsingleitem_errorselectsingleitemforcandidate, 1);
                }
            }
            catch (Exception e)
            {
                // An exception not caught inside ends the whole loop, so later selected items are
                // not processed. The progress controls are hidden, and the grid is not shown.
                Showmsgwindow("Error occurred while adding candidate", 1);
                logthemessage("\n Parseselecteditemfrominternal:" + e.Message);
                logthemessage("\n Parseselecteditem:" + e.StackTrace);
                commonmodule.frmwotcontact.labelprogressdisplay.Visible = false;
                commonmodule.frmwotcontact.progressBar1.Visible = false;
            }
        }
        /// <summary>
        /// Maps a language display name to a culture code in commonmodule.cultureinfo. Spanish maps
        /// to es-AR, and any unlisted value, null included, falls to en-US. Matching is exact and
        /// case-sensitive.
        /// </summary>
        public void languageselection(String lang)
        {
            switch (lang)
            {
                case "French":
                    commonmodule.cultureinfo="fr-FR";
                    break;
                case "Italian":
                    commonmodule.cultureinfo="it-IT";
                    break;
                case "German":
                    commonmodule.cultureinfo="de-DE";
                    break;
                case "Spanish":
                    commonmodule.cultureinfo="es-AR";
                    break;
                case "Dutch":
                    commonmodule.cultureinfo="nl-NL";
                    break;
                case "Korean":
                    commonmodule.cultureinfo="ko-KR";
                    break;
                case "Russian":
                    commonmodule.cultureinfo="ru-RU";
                    break;
                case "Swedish":
                    commonmodule.cultureinfo="sv-SE";
                    break;
                case "Portuguese":
                    commonmodule.cultureinfo="pt-PT";
                    break;
                case "Polish":
                    commonmodule.cultureinfo="pl-PL";
                    break;
                default :
                    commonmodule.cultureinfo="en-US";
                    break;
            }
        }
        /// <summary>
        /// Uploads every selected item as a client contact only, tied to contactID unless it is the
        /// Select Clients placeholder. Mail items give one contact per part of the To line for sent
        /// mail, or one for the sender for received mail. Contact items give one contact built from
        /// their fields. Grid rows go into whatever commonmodule.errfrm currently holds, because
        /// this method neither creates nor shows that form.
        /// </summary>
        public void parseclientcontact(string contactID)
        {
            try
            {
                Outlook.Application ol = new Outlook.Application();
                Outlook.MAPIFolder oInbox = ol.ActiveExplorer().CurrentFolder;
                System.Collections.Specialized.NameValueCollection nvc = new System.Collections.Specialized.NameValueCollection();
                string output = null;
                string clientContactXml = null;
                candidateID = null;
                ClientID = null;
                string fnamemanual=null;
                string mmanualnumber=null;
                // One client instance serves every post for every selected item.
                ExtendedWebClient client = new ExtendedWebClient(3000000);
                commonmodule.Formaddingcandidate.progressBar1.Visible = true;
                commonmodule.Formaddingcandidate.labelprogressdisplay.Visible = true;
                // With no selection nothing further happens here.
                if (ol.ActiveExplorer().Selection.Count > 0)
                {
                    for (int selectionpos = 1; selectionpos <= ol.ActiveExplorer().Selection.Count; selectionpos++)
                    {
                        object selectionobj = ol.ActiveExplorer().Selection.Item(selectionpos);
                        commonmodule.Formaddingcandidate.progressBar1.Value = 20;
                        System.Windows.Forms.Application.DoEvents();
                        commonmodule.Formaddingcandidate.labelprogressdisplay.Text = commonresource.addascandidate_ok_captionadding + "   " + selectionpos + "   /  " + ol.ActiveExplorer().Selection.Count;
                        System.Windows.Forms.Application.DoEvents();
                        commonmodule.Formaddingcandidate.labelheadingaddascandidate.Visible = true;
                        String email = null; String alltoemail = null;
                        //mailparseprocesses
                        if (selectionobj is Outlook.MailItem)
                        {
                            Outlook.MailItem mailItem = selectionobj as Outlook.MailItem;
                            Outlook.Attachments olAttachments = mailItem.Attachments;
                            String inboxname = null;
                            Redemption.SafeCurrentUser su = new Redemption.SafeCurrentUser();
                            su.Address = ol.ActiveExplorer().Session.CurrentUser.Address;
                            inboxname = su.SMTPAddress;
                            Redemption.SafeMailItem rsi = new Redemption.SafeMailItem();
                            rsi.Item = mailItem;
                            Redemption.AddressEntry aeEntry = rsi.Sender;
                            Redemption.SafeRecipients recipients = rsi.Recipients;

                            // The sender address is found the same way as in parseselecteditem:
                            // through a reply for SMTP senders, and through SMTPAddress otherwise.
                            if (aeEntry.Type.Equals("SMTP"))
                            {
                                mailItem = selectionobj as Outlook.MailItem;
                                Outlook.MailItem replyMessage = mailItem.Reply() as Outlook.MailItem;
                                // non modified reply
                                if (replyMessage != null)
                                {
                                    Outlook.Recipients replyRecipients = replyMessage.Recipients;
                                    int count = replyRecipients.Count;
                                    for (int i = 1; i <= count; i++)
                                    {
                                        Outlook.AddressEntry replyEntry = replyRecipients.Item(i).AddressEntry;
                                        email = replyEntry.Address;
                                    }
                                }
                            }
                            else
                            {
                                email = aeEntry.SMTPAddress;
                            }
                            // The comma-joined recipient list is built as in the other paths, but
                            // the contact posts below take their addresses from the To line and
                            // the sender instead.
                            recipients = rsi.Recipients;
                            for (int j = 1; j <= recipients.Count; j++)
                            {
                                Redemption.SafeRecipient recipient = recipients.Item(j);
                                if (j == recipients.Count)
                                {
                                    alltoemail = alltoemail + recipient.AddressEntry.SMTPAddress;
                                }
                                else
                                {
                                    alltoemail = alltoemail + recipient.AddressEntry.SMTPAddress + ",";
                                }
                            }
                            if (string.IsNullOrEmpty(mailItem.ReceivedByName) && (!string.IsNullOrEmpty(mailItem.To)))
                            {
                                string wholename = null;
                                string[] words = null;
                                wholename = mailItem.To;
                                // The To display text is split on commas, and each part becomes
                                // one contact after its apostrophes are removed.
                                words = wholename.Split(',');
                                // The base fields are added once before the loop, and only xmlData
                                // changes per part.
                                nvc.Add("duplicateCheck", "2");
                                nvc.Add("ignoreMandatory", "true");
                                nvc.Add("AUTHTOKEN", commonmodule.gzohoticketid);
                                nvc.Add("apikey", commonmodule.gzohoapikey);
                                nvc.Add("dynamicValue", "YOUR_DYNAMIC_VALUE");
                                nvc.Add("source", "Outlook");
                                for (int i = 0; i <= words.Length - 1; i++)
                                {
                                    words[i] = words[i].Replace("'", "");
                                    if (i > 0)
                                    {
                                        // The previous xmlData is removed so each post carries one
                                        // contact XML instead of all earlier ones joined by
                                        // commas.
                                        nvc.Remove("xmlData");
                                    }

                                    try
                                    {
                                        clientContactXml = "";
                                        clientContactXml += "<ClientContacts>";
                                        clientContactXml += "<row no=\"1\">";
                                        if (!string.IsNullOrEmpty(fnamemanual))
                                        {
                                            clientContactXml = clientContactXml + "<FL val=\"CONTACTFIRSTNAME\">" + SecurityElement.Escape(fnamemanual) + "</FL>";
                                        }
                                        if (!string.IsNullOrEmpty(mmanualnumber))
                                        {
                                            clientContactXml = clientContactXml + "<FL val=\"CONTACTLASTNAME\">" + SecurityElement.Escape(mmanualnumber) + "</FL>";
                                        }
                                        // A real client choice goes into CLIENTID. The literal
                                        // Select Clients is left out, with case-sensitive
                                        // matching.
                                        if (!string.IsNullOrEmpty(contactID) && (string.Compare("Select Clients", contactID, false) != 0))
                                        {
                                            clientContactXml = clientContactXml + "<FL val=\"CLIENTID\">" + SecurityElement.Escape(contactID) + "</FL>";
                                        }
                                        clientContactXml = clientContactXml + "<FL val=\"CONTACTEMAIL\">" + SecurityElement.Escape(words[i]) + "</FL>";
                                        clientContactXml += "</row>";
                                        clientContactXml += "</ClientContacts>";
                                        nvc.Add("xmlData", clientContactXml);
                                        if (commonmodule.proxypresent)
                                        {
                                            client.Proxy = commonmodule.cproxy;
                                        }
                                        logthemessage("\n Before UploadValues common-modules:" + commonmodule.recruiturl + "private/xml/ClientContacts/uploadRecordFromOutlook");
                                        for (int nvccount = 0; nvccount <= nvc.Count - 1; nvccount++)
                                        {
                                            if ((nvc.GetKey(nvccount).Contains("mailAttachments")) || (nvc.GetKey(nvccount).Contains("content")))
                                            {
                                                //do not consider this block
                                            }
                                            else
                                            {
                                                logthemessage("\n" + nvc.GetKey(nvccount) + "=");
                                                logthemessage(nvc.Get(nvccount));
                                            }
                                        }
                                        byte[] responsebytes = client.UploadValues(commonmodule.recruiturl + "private/xml/ClientContacts/uploadRecordFromOutlook", nvc);
                                        output = System.Text.Encoding.ASCII.GetString(responsebytes);
                                        logthemessage("\n After UploadValues common-modules:" + output);
                                        xmldom.LoadXml(output);
                                        Messagenodelist = xmldom.SelectNodes("/response/result/message");
                                        IDnodelist = xmldom.SelectNodes("/response/result/recorddetail/FL[@val='Id']");
                                        Errornodelist = xmldom.SelectNodes("/response/error/message");
                                        //to get error message node in XML
                                        for (int i1 = 0; i1 <= Errornodelist.Count - 1; i1++)
                                        {
                                            commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                            commonmodule.errfrm.dataGridView1.Rows.Add(mailItem.Subject, Errornodelist.Item(i1).InnerText, "Client contact");
                                        }

                                        for (int i1 = 0; i1 <= Messagenodelist.Count - 1; i1++)
                                        {
                                        }
                                        //to get the id node in XML
                                        for (int i1 = 0; i1 <= IDnodelist.Count - 1; i1++)
                                        {
                                            ClientID = IDnodelist.Item(i1).InnerText;
                                            // Each returned Id is recorded under the sender
                                            // address in the local client file.
                                            if (addclient(ClientID, email, "mailitem"))
                                            {
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                        commonmodule.errfrm.dataGridView1.Rows.Add(mailItem.Subject, ex.Message, "Candidate");
                                    }
                                }
                                // Clearing after the loop lets the next selected item add its base
                                // fields again without doubling them.
                                nvc.Clear();
                            }
                            else if (!string.IsNullOrEmpty(mailItem.ReceivedByName))
                            {
                                try
                                {
                                    // Received mail yields one contact for the sender address,
                                    // with the same base fields added just before the post.
                                    clientContactXml = "";
                                    clientContactXml += "<ClientContacts>";
                                    clientContactXml += "<row no=\"1\">";
                                    if (!string.IsNullOrEmpty(fnamemanual))
                                    {
                                        clientContactXml = clientContactXml + "<FL val=\"CONTACTFIRSTNAME\">" + SecurityElement.Escape(fnamemanual) + "</FL>";
                                    }
                                    if (!string.IsNullOrEmpty(mmanualnumber))
                                    {
                                        clientContactXml = clientContactXml + "<FL val=\"CONTACTLASTNAME\">" + SecurityElement.Escape(mmanualnumber) + "</FL>";
                                    }
                                    if (!string.IsNullOrEmpty(contactID) && (string.Compare("Select Clients", contactID, false) != 0))
                                    {
                                        clientContactXml = clientContactXml + "<FL val=\"CLIENTID\">" + SecurityElement.Escape(contactID) + "</FL>";
                                    }
                                    clientContactXml = clientContactXml + "<FL val=\"CONTACTEMAIL\">" + SecurityElement.Escape(email) + "</FL>";
                                    clientContactXml += "</row>";
                                    clientContactXml += "</ClientContacts>";
                                    nvc.Add("duplicateCheck", "2");
                                    nvc.Add("ignoreMandatory", "true");
                                    nvc.Add("AUTHTOKEN", commonmodule.gzohoticketid);
                                    nvc.Add("apikey", commonmodule.gzohoapikey);
                                    nvc.Add("dynamicValue", "YOUR_DYNAMIC_VALUE");
                                    nvc.Add("source", "Outlook");
                                    nvc.Add("xmlData", clientContactXml);
                                    if (commonmodule.proxypresent)
                                    {
                                        client.Proxy = commonmodule.cproxy;
                                    }
                                    logthemessage("\n Before UploadValues one:" + commonmodule.recruiturl + "private/xml/ClientContacts/uploadRecordFromOutlook");
                                    for (int nvccount = 0; nvccount <= nvc.Count - 1; nvccount++)
                                    {
                                        if ((nvc.GetKey(nvccount).Contains("content")) || (nvc.GetKey(nvccount).Contains("mailAttachments")))
                                        {
                                            //do not consider this block
                                        }
                                        else
                                        {
                                            logthemessage("\n" + nvc.GetKey(nvccount) + "=");
                                            logthemessage(nvc.Get(nvccount));
                                        }
                                    }
                                    byte[] responsebytes = client.UploadValues(commonmodule.recruiturl + "private/xml/ClientContacts/uploadRecordFromOutlook", nvc);
                                    output = System.Text.Encoding.ASCII.GetString(responsebytes);
                                    logthemessage("\n After UploadValues one:" + output);
                                    xmldom.LoadXml(output);
                                    Messagenodelist = xmldom.SelectNodes("/response/result/message");
                                    IDnodelist = xmldom.SelectNodes("/response/result/recorddetail/FL[@val='Id']");
                                    Errornodelist = xmldom.SelectNodes("/response/error/message");
                                    //to get error message node in XML
                                    for (int i = 0; i <= Errornodelist.Count - 1; i++)
                                    {
                                        commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                        commonmodule.errfrm.dataGridView1.Rows.Add(mailItem.Subject, Errornodelist.Item(i).InnerText, "Client contact");
                                    }

                                    for (int i = 0; i <= Messagenodelist.Count - 1; i++)
                                    {
                                    }
                                    //to get the id node in XML
                                    for (int i = 0; i <= IDnodelist.Count - 1; i++)
                                    {
                                        ClientID = IDnodelist.Item(i).InnerText;
                                        if (addclient(ClientID, email, "mailitem"))
                                        {
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                    commonmodule.errfrm.dataGridView1.Rows.Add("111:" + mailItem.Subject, ex.Message, "Candidate");
                                }
                                // Cleared so the next selected item starts with an empty
                                // collection.
                                nvc.Clear();
                            }
                        }
                        else if (selectionobj is Outlook.ContactItem)
                        {
                            // Contact items map title and names, job title, company, addresses and
                            // phone straight into contact fields. The company name goes into
                            // CLIENTID, and the contactID argument is not used.
                            Outlook.ContactItem ci = selectionobj as Outlook.ContactItem;
                            string firstname = null; string email1 = null; string mobilenumber = null; string resadd = null;
                            clientContactXml = "";
                            clientContactXml += "<ClientContacts>";
                            clientContactXml += "<row no=\"1\">";
                            if (!string.IsNullOrEmpty(ci.Title))
                            {
                                firstname = ci.Title;
                            }
                            if (!string.IsNullOrEmpty(ci.FirstName))
                            {
                                firstname = firstname + ci.FirstName;
                            }
                            if (!string.IsNullOrEmpty(ci.MiddleName))
                            {
                                firstname = firstname + ci.MiddleName;
                            }
                            if (!string.IsNullOrEmpty(firstname))
                            {
                                clientContactXml = clientContactXml + "<FL val=\"CONTACTFIRSTNAME\">" + SecurityElement.Escape(firstname) + "</FL>";
                            }
                            if (!string.IsNullOrEmpty(ci.LastName))
                            {
                                clientContactXml = clientContactXml + "<FL val=\"CONTACTLASTNAME\">" + SecurityElement.Escape(ci.LastName) + "</FL>";
                            }
                            if (!string.IsNullOrEmpty(ci.JobTitle))
                            {
                                clientContactXml = clientContactXml + "<FL val=\"CONTACTDESG\">" + SecurityElement.Escape(ci.JobTitle) + "</FL>";
                            }
                            if (!string.IsNullOrEmpty(ci.CompanyName))
                                clientContactXml = clientContactXml + "<FL val=\"CLIENTID\">" + SecurityElement.Escape(ci.CompanyName) + "</FL>";
                            // The three addresses are joined with commas, the first two keeping a
                            // trailing comma, and sent as one CONTACTEMAIL value.
                            if (!string.IsNullOrEmpty(ci.Email1Address))
                            {
                                email1 = email1 + ci.Email1Address + ",";
                            }
                            if (!string.IsNullOrEmpty(ci.Email2Address))
                            {
                                email1 = email1 + ci.Email2Address + ",";
                            }
                            if (!string.IsNullOrEmpty(ci.Email3Address))
                            {
                                email1 = email1 + ci.Email3Address;
                            }
                            if (!string.IsNullOrEmpty(email1))
                            {
                                clientContactXml = clientContactXml + "<FL val=\"CONTACTEMAIL\">" + SecurityElement.Escape(email1) + "</FL>";
                            }
                            // The mobile number is preferred, and the second home number is used
                            // only when there is no mobile number.
                            if (!string.IsNullOrEmpty(ci.MobileTelephoneNumber))
                            {
                                mobilenumber = mobilenumber + ci.MobileTelephoneNumber;
                            }
                            else if (!string.IsNullOrEmpty(ci.Home2TelephoneNumber))
                            {
                                mobilenumber = mobilenumber + ci.Home2TelephoneNumber;
                            }
                            if (!string.IsNullOrEmpty(mobilenumber))
                            {
                                clientContactXml = clientContactXml + "<FL val=\"CONTACTCELLPHONE\">" + SecurityElement.Escape(mobilenumber) + "</FL>";
                            }
                            if (!string.IsNullOrEmpty(ci.BusinessAddress))
                            {
                                resadd = resadd + ci.BusinessAddress;
                            }
                            else if (!string.IsNullOrEmpty(ci.HomeAddress))
                            {
                                resadd = resadd + ci.HomeAddress;
                            }

                            if ((commonmodule.duplicatecheck == "2") || (checkcandidate(ci.Email1Address, "contactitem") == "true"))
                            {
                                clientContactXml += "</row>";
                                clientContactXml += "</ClientContacts>";

                                nvc.Add("duplicateCheck", "2");
                                nvc.Add("ignoreMandatory", "true");
                                nvc.Add("AUTHTOKEN", commonmodule.gzohoticketid);
                                nvc.Add("apikey", commonmodule.gzohoapikey);

                                nvc.Add("xmlData", clientContactXml);
                                nvc.Add("dynamicValue", "YOUR_DYNAMIC_VALUE");
                                nvc.Add("source", "Outlook");

                                try
                                {
                                    if (commonmodule.proxypresent)
                                    {
                                        client.Proxy = commonmodule.cproxy;
                                    }
                                    logthemessage("\n Before uploadvalues five:" + commonmodule.recruiturl + "private/xml/ClientContacts/uploadRecordFromOutlook");
                                    for (int nvccount = 0; nvccount <= nvc.Count - 1; nvccount++)
                                    {
                                        if ((nvc.GetKey(nvccount).Contains("mailAttachments")) || (nvc.GetKey(nvccount).Contains("content")))
                                        {
                                            //do not consider this block
                                        }
                                        else
                                        {
                                            logthemessage("\n" + nvc.GetKey(nvccount) + "=");
                                            logthemessage(nvc.Get(nvccount));
                                        }
                                    }
                                    // One contact post per contact item. Failures become a grid
                                    // row named after the contact's first name.
                                    byte[] responsebytes = client.UploadValues(commonmodule.recruiturl + "private/xml/ClientContacts/uploadRecordFromOutlook", nvc);
                                    output = System.Text.Encoding.ASCII.GetString(responsebytes);
                                    logthemessage("\n After uploadvalues five:" + output);
                                    xmldom.LoadXml(output);
                                    Messagenodelist = xmldom.SelectNodes("/response/result/message");
                                    IDnodelist = xmldom.SelectNodes("/response/result/recorddetail/FL[@val='Id']");
                                    Errornodelist = xmldom.SelectNodes("/response/error/message");
                                    //to get error message node in XML
                                    for (int i = 0; i <= Errornodelist.Count - 1; i++)
                                    {
                                        commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                        commonmodule.errfrm.dataGridView1.Rows.Add(ci.FirstName, Errornodelist.Item(i).InnerText, "Client contact");
                                    }

                                    for (int i = 0; i < Messagenodelist.Count; i++)
                                    {
                                    }
                                    //to get the id node in XML
                                    for (int i = 0; i <= IDnodelist.Count - 1; i++)
                                    {
                                        ClientID = IDnodelist.Item(i).InnerText;
                                        // Each returned Id is recorded under Email1Address with
                                        // module contactitem, and the contact gets the category
                                        // and is saved.
                                        if (addclient(ClientID, ci.Email1Address, "contactitem"))
                                        {
                                            ci.Categories += ",Evdeza Recruit"; //Added as inbuilt category so that uploded records can be deleted.
                                            ci.Save();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    commonmodule.errfrm.Text = commonresource.addascandidate_ok_erroraddcandidate;
                                    commonmodule.errfrm.dataGridView1.Rows.Add(ci.FirstName, ex.Message, "Candidate");
                                }
                                // Cleared so the next selected item's fields start from empty.
                                nvc.Clear();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On an unhandled error, the stack trace itself is shown in the message box, and
                // then the message and trace are both logged.
                Showmsgwindow("Res:" + ex.StackTrace, 1);
                logthemessage("\nError occured while adding client contact:" + ex.Message);
                logthemessage("\nError occured while adding client contact:" + ex.StackTrace);
            }
        }
    }
}
