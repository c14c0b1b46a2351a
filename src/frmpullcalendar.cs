/*
 * Copies event records from the recruiting API into an Outlook calendar folder as appointments. A
 * pull click turns the radio buttons and date picker into a search condition, then requests
 * records in pages of 200 until a page comes back short. Each row is compared with the folder's
 * items by subject and start, and only new rows are saved. Response errors and failed rows collect
 * in the shared commonmodule.errfrm grid, whose row count picks the closing message.
 */
using System;
using System.Globalization;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using Outlook = Microsoft.Office.Interop.Outlook;
namespace Melvatix
{
    /// <summary>
    /// Pulls Recruit events (the user's own or everyone's, all or from a date) into the calendar
    /// folder chosen in the settings, else the default calendar, as appointments.
    /// </summary>
    public partial class frmpullcalendar : Form
    {
        functionsss fn = new functionsss();

        public frmpullcalendar()
        {
            InitializeComponent();
        }

        private void frmpullcalendar_Load(object sender, EventArgs e)
        {
            this.Text = commonresource.pullevents_formheading_title;
            labelpulleventheading.Text = commonresource.pullevents_formheading_labelpulleventheading;
            labeleventtype.Text = commonresource.pullevents_labeleventtype;
            radiomyevents.Text = commonresource.pullevents_labelfetchmyevent;
            radioallevents.Text = commonresource.pullevents_labelfetchallevent;
            labeleventdate.Text = commonresource.pullevents_labeleventdate;
            radioalldata.Text = commonresource.pullevents_labelfetchalldata;
            radiofromdate.Text = commonresource.pullevents_labelfetchdatafrom;
            radioafterdate.Text = commonresource.pullevents_labelfetchdataafter;
            buttonpull.Text = commonresource.commandbar_pullevents;
            buttoncancel.Text = commonresource.signin_labelcancel;
            radiomyevents.Checked = true;
            radioalldata.Checked = true;
        }

        /// <summary>
        /// FL text for that attrName, or "" when there is none; an empty date later fails
        /// ParseExact, so that row is reported rather than added.
        /// </summary>
        static string Field(XmlNode row, string name)
        {
            XmlNode n = row.SelectSingleNode("FL[@attrName='" + name + "']");
            return n == null ? "" : n.InnerText;
        }

        private void buttonpull_Click(object sender, EventArgs e)
        {
            int added = 0;
            try
            {
                // Never re-enabled, because both exits of this handler close the form.
                buttonpull.Enabled = false;
                // A new error form for each pull, so rows from an earlier run do not carry over.
                commonmodule.errfrm = new Errform();
                commonmodule.errfrm.Text = commonresource.pullevents_ok_labelpulleventserror;
                Outlook.NameSpace ns = new Outlook.Application().GetNamespace("MAPI");
                // An empty calendarfolderid means no folder was chosen in the settings.
                Outlook.MAPIFolder calendar = commonmodule.calendarfolderid != "" ? ns.GetFolderFromID(commonmodule.calendarfolderid) : ns.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderCalendar);

                string condition = "";
                if (radiomyevents.Checked)
                    condition = "(SMOWNERID_Outlook|=|" + HttpUtility.UrlEncode(commonmodule.gzohousername) + ")";
                if (!radioalldata.Checked)
                {
                    // A picker value of day D at 14:30 gives D 00:00:00 for 'from' and D+1
                    // 00:00:00 for 'after', so 'after' skips the whole picked day.
                    DateTime from = dateTimePicker1.Value.Date.AddDays(radioafterdate.Checked ? 1 : 0);
                    condition += (condition == "" ? "" : "AND") + "(STARTDATETIME|>=|" + HttpUtility.UrlEncode(from.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)) + ")";
                    // With both filters the result is
                    // ((SMOWNERID_Outlook|=|user)AND(STARTDATETIME|>=|date)); a date condition on
                    // its own stays unwrapped and has no AND.
                    if (radiomyevents.Checked) condition = "(" + condition + ")";
                }

                // Indexes are 1-based, and each request spans fromindex to fromindex+199, giving
                // pages 1-200, 201-400 and so on.
                int fromindex = 1;
                while (true)
                {
                    string post = "&fromIndex=" + fromindex + "&toIndex=" + (fromindex + 199) + "&includeAttrName=true" + (condition == "" ? "" : "&searchCondition=" + condition);
                    string response = fn.APICall(commonmodule.recruiturl + "private/xml/Events/getRecords?apikey=" + commonmodule.gzohoapikey + "&dynamicValue=DYNAMIC_VALUE_PLACEHOLDER&AUTHTOKEN=" + commonmodule.gzohoticketid + "&SCOPE=zohopeople/recruitapi", post, "Post");
                    XmlDocument xml = new XmlDocument();
                    // A response that is not XML throws into the outer catch and ends the pull;
                    // appointments saved from earlier pages stay.
                    xml.LoadXml(response);
                    // These errors are listed but do not stop the loop; the short-page check below
                    // still decides whether to stop.
                    foreach (XmlNode error in xml.SelectNodes("/response/error/message"))
                        commonmodule.errfrm.dataGridView1.Rows.Add(commonresource.commandbar_pullevents, error.InnerText, commonresource.errorformmessage_labelmodule_labelcalendar);
                    XmlNodeList rows = xml.SelectNodes("/response/result/Events/row");
                    foreach (XmlNode row in rows)
                    {
                        string subject = Field(row, "SUBJECT");
                        try
                        {
                            DateTime start = DateTime.ParseExact(Field(row, "STARTDATETIME"), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                            bool pulled = false;
                            // The whole folder is scanned for each row. An appointment with the
                            // same subject and start counts as already pulled, so repeating a pull
                            // adds no duplicates.
                            foreach (object item in calendar.Items)
                            {
                                Outlook.AppointmentItem old = item as Outlook.AppointmentItem;
                                if (old != null && old.Subject == subject && old.Start == start)
                                    pulled = true;
                            }
                            if (pulled)
                                continue;
                            Outlook.AppointmentItem appointment = (Outlook.AppointmentItem)calendar.Items.Add(Outlook.OlItemType.olAppointmentItem);
                            appointment.Subject = subject;
                            appointment.Start = start;
                            // If End fails to parse, Save is never reached for this row.
                            appointment.End = DateTime.ParseExact(Field(row, "ENDDATETIME"), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                            appointment.Location = Field(row, "LOCATION");
                            appointment.Body = Field(row, "DESCRIPTION");
                            appointment.Save();
                            added++;
                        }
                        catch (Exception ex)
                        {
                            // One bad row is recorded under its subject, and the rest of the page
                            // goes on.
                            commonmodule.errfrm.dataGridView1.Rows.Add(subject, ex.Message, commonresource.errorformmessage_labelmodule_labelcalendar);
                        }
                    }
                    // With 450 matches the pages hold 200, 200 and 50 rows, and the last one ends
                    // the loop. With exactly 400, a third request is needed, and its zero rows end
                    // the loop.
                    if (rows.Count < 200)
                        break;
                    fromindex += 200;
                }
                this.Close();
                // Any error row outranks both notices, so a run with some failures shows the error
                // list even when appointments were added.
                if (commonmodule.errfrm.dataGridView1.Rows.Count > 0)
                    commonmodule.errfrm.ShowDialog();
                else if (added == 0)
                    fn.Showmsgwindow(commonresource.pullevents_ok_resultwithnoevents, 0);
                else
                    fn.Showmsgwindow(commonresource.pullevents_ok_addeventssuccess, 0);
            }
            catch (Exception ex)
            {
                // Failures outside a single row end here, such as Outlook access, the API call or
                // XML loading; appointments already saved stay.
                fn.logthemessage("\n pullevents:" + ex.Message);
                fn.logthemessage("\n pullevents:" + ex.StackTrace);
                this.Close();
                fn.Showmsgwindow(commonresource.pullevents_ok_labelpulleventserror, 1);
            }
        }

        private void buttoncancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
