/*
 * Drives the pull-calendar form against the local server's events and checks the Outlook
 * appointments it creates. The first test opens the form twice through the module's click handler,
 * answering it each time through Ui, and expects the second pull to add nothing. The theory fills
 * in the form directly and checks how owner and date choices filter events into a folder of their
 * own.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Melvatix.Tests
{
    public class PullEventsTests
    {
        const string Added = "Events were added to the calendar.", None = "There are no events to pull.";

        /// <summary>
        /// Sorting before joining makes the result independent of item order, and an empty folder
        /// gives an empty string, which the theory's last case relies on.
        /// </summary>
        static string Subjects(Outlook.MAPIFolder folder)
        {
            return string.Join("|", folder.Items.Cast<Outlook.AppointmentItem>().Select(a => a.Subject).OrderBy(s => s));
        }

        [Fact]
        public void MyEventsBecomeAppointmentsOnceThroughTheHandler()
        {
            Env.Fresh();
            using (Recruit r = new Recruit())
            using (Ui ui = new Ui())
            {
                r.SignIn("recruiter@agency.example", "secret2", "2");
                AddinModule module = new AddinModule();
                Outlook.MAPIFolder calendar = Mailbox.Session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderCalendar);
                // Two identical pulls: the second must find every event already present, so it
                // reports None and leaves the calendar unchanged.
                for (int i = 0; i < 2; i++)
                {
                    // Queued before each click so the form that the handler opens is answered,
                    // with one handler for each iteration.
                    ui.On<frmpullcalendar>(f => Ui.Click(f, "buttonpull"));
                    Ui.Invoke(module, "pullevents_Click", (object)null);
                }
                Assert.Equal("Client call: Acme Holdings|Interview with candidate", Subjects(calendar));
                Outlook.AppointmentItem a = calendar.Items.Cast<Outlook.AppointmentItem>().First(x => x.Subject == "Interview with candidate");
                Assert.Equal(new DateTime(2026, 3, 2, 9, 0, 0), a.Start);
                Assert.Equal(new DateTime(2026, 3, 2, 10, 0, 0), a.End);
                Assert.Equal("Meeting room 1", a.Location);
                Assert.Equal("First round", a.Body);
                Assert.Equal(new[] { Added, None }, ui.Messages);
            }
        }

        [Theory]
        [InlineData("radioallevents", "radiofromdate", "2026-03-05", "Client call: Acme Holdings|Hiring panel")]
        [InlineData("radioallevents", "radioafterdate", "2026-03-05", "Client call: Acme Holdings")]
        [InlineData("radiomyevents", "radiofromdate", "2026-03-03", "Client call: Acme Holdings")]
        [InlineData("radiomyevents", "radiofromdate", "2026-03-11", "")]
        public void OwnerAndDateFilterTheEventsIntoTheChosenFolder(string type, string when, string date, string expected)
        {
            Env.Fresh();
            using (Recruit r = new Recruit())
            using (Ui ui = new Ui())
            {
                r.SignIn("recruiter@agency.example", "secret2", "2");
                // Pulled events go to the folder whose id is in calendarfolderid, so a new
                // subfolder keeps them apart from the default calendar's contents.
                Outlook.MAPIFolder folder = Mailbox.Session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderCalendar).Folders.Add("Recruit");
                commonmodule.calendarfolderid = folder.EntryID;
                frmpullcalendar f = new frmpullcalendar();
                f.Show();
                Ui.Get<RadioButton>(f, type).Checked = true;
                Ui.Get<RadioButton>(f, when).Checked = true;
                Ui.Get<DateTimePicker>(f, "dateTimePicker1").Value = DateTime.Parse(date);
                Ui.Click(f, "buttonpull");
                Assert.Equal(expected, Subjects(folder));
                // Exactly one message for one pull; an empty expected string means nothing matched
                // and None is shown.
                Assert.Equal(expected == "" ? None : Added, ui.Messages.Single());
            }
        }
    }
}
