/*
 * Checks the command that links selected mail senders and contacts to a job opening. Each test
 * calls the module's Associatetojobopeningsbtn_Click through Ui.Invoke. The frmassociatecandidate
 * handler picks a client in listBox1, which fills listBox2 with that client's openings, then
 * confirms or cancels. Results are read from the jobOpening's associated elements and the
 * candidate records in r.Data.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace Melvatix.Tests
{
    public class AssociateTests
    {

        // A contact without an email address is refused and listed; the items after it still go.
        [Fact]
        public void MailSenderAndContactBecomeCandidatesLinkedToTheChosenOpening()
        {
            Env.Fresh();
            using (Recruit r = new Recruit())
            using (Ui ui = new Ui())
            {
                AddinModule module = r.Module("2");
                // The items are a contact with no email address, a received mail, and a contact
                // whose last name holds "&".
                Mailbox.Select(Mailbox.Contact("Al", "Ng", null), Mailbox.Received("Ann Lee", "ann@mail.example", "CV", "Hello"), Mailbox.Contact("Bo", "Chan & Co", "bo@mail.example"));
                string[] seen = null;
                List<string> errors = new List<string>();
                ui.On<frmassociatecandidate>(f =>
                {
                    Ui.Get<ListBox>(f, "listBox1").SelectedItem = "Acme Holdings";
                    Ui.Get<ListBox>(f, "listBox2").SelectedItem = "Warehouse Lead";
                    // seen is the listBox2 openings followed by the heading, manager and status
                    // labels. The heading counts all three selected items, including the one later
                    // refused.
                    seen = Ui.Items(f, "listBox2").Concat(new[] { "labelheadingassociatecandidate", "labelmanager", "labeljobstatus" }.Select(l => Ui.Get<Label>(f, l).Text)).ToArray();
                    Ui.Click(f, "buttonok");
                }).On<Errform>(Ui.Errors(errors));
                Ui.Invoke(module, "Associatetojobopeningsbtn_Click", (object)null);
                Assert.True(ui.Done);
                Assert.Equal(new[] { "Senior Accountant", "Warehouse Lead", "3 item(s) selected", "Riley Recruiter", "Waiting for approval" }, seen);
                Assert.Equal(new[] { "Al: Email address is missing (PERSONALMAIL)" }, errors);
                XDocument d = r.Data;
                // The chosen opening is the jobOpening with id 302, and its associated elements
                // name candidate ids.
                string[] linked = d.Descendants("jobOpening").Single(j => (string)j.Attribute("id") == "302").Elements("associated").Select(a => (string)a.Attribute("candidate")).ToArray();
                string[] mails = d.Descendants("candidate").Where(c => linked.Contains((string)c.Attribute("id")))
                    .Select(c => c.Elements("field").Single(x => (string)x.Attribute("name") == "PERSONALMAIL").Value.TrimEnd(',')).OrderBy(s => s).ToArray();
                // Only the two items with addresses are linked; the contact without an email
                // address is absent.
                Assert.Equal(new[] { "ann@mail.example", "bo@mail.example" }, mails);
                Assert.Empty(ui.Messages);
            }
        }

        // 40 clients: two full pages and an empty third; a client name holding "&" lists its openings; a
        // client without openings leaves OK disabled.
        [Fact]
        public void ListsEveryClientAndNoOpeningKeepsOkDisabled()
        {
            Env.Fresh();
            // 37 clients are added to the seeded data, so the 40 expected in the list include
            // three from the seed.
            using (Recruit r = new Recruit(d => d.Root.Element("clients").Add(Enumerable.Range(1, 37).Select(i => new XElement("client", new XAttribute("id", 900 + i), new XAttribute("name", "Client " + i))))))
            using (Ui ui = new Ui())
            {
                AddinModule module = r.Module("2");
                Mailbox.Select(Mailbox.Contact("Bo", "Chan", "bo@mail.example"));
                string[] clients = null, openings = null;
                bool okWithOpening = false, okWithout = true, listEnabled = true;
                ui.On<frmassociatecandidate>(f =>
                {
                    clients = Ui.Items(f, "listBox1");
                    Ui.Get<ListBox>(f, "listBox1").SelectedItem = "Bright & Co";
                    // Selecting the first opening enables OK, which is read right after.
                    Ui.Get<ListBox>(f, "listBox2").SelectedIndex = 0;
                    okWithOpening = Ui.Get<Button>(f, "buttonok").Enabled;
                    openings = Ui.Items(f, "listBox2");
                    // Client 37 has no openings, so listBox2 shows the single "No job opening"
                    // entry.
                    Ui.Get<ListBox>(f, "listBox1").SelectedItem = "Client 37";
                    openings = openings.Concat(Ui.Items(f, "listBox2")).ToArray();
                    listEnabled = Ui.Get<ListBox>(f, "listBox2").Enabled;
                    okWithout = Ui.Get<Button>(f, "buttonok").Enabled;
                    Ui.Click(f, "buttoncancel");
                });
                Ui.Invoke(module, "Associatetojobopeningsbtn_Click", (object)null);
                Assert.True(ui.Done);
                Assert.Equal(40, clients.Length);
                // Distinct confirms that no client appears twice across the pages.
                Assert.Equal(40, clients.Distinct().Count());
                Assert.True(okWithOpening);
                Assert.Equal(new[] { "Sales Manager", "No job opening" }, openings);
                // Both the openings list and OK must be disabled for a client without openings.
                Assert.False(listEnabled || okWithout);
                Assert.Empty(ui.Messages);
            }
        }

        [Fact]
        public void NothingSelectedShowsTheMessageAndCloses()
        {
            Env.Fresh();
            using (Recruit r = new Recruit())
            using (Ui ui = new Ui())
            {
                AddinModule module = r.Module("2");
                Mailbox.Select();
                bool stayed = false;
                // A Windows Forms timer ticks on the UI thread's message loop, so it runs while
                // the message box is up. It closes the form if the form is still visible during
                // the message, and records that it did.
                Timer t = new Timer { Interval = 1000 };
                t.Tick += delegate { if (ui.Messages.Count > 0 && commonmodule.frmassociatecan.Visible) { stayed = true; commonmodule.frmassociatecan.Close(); } };
                t.Start();
                Ui.Invoke(module, "Associatetojobopeningsbtn_Click", (object)null);
                t.Dispose();
                // With an empty selection, the only message shown asks for one item.
                Assert.Equal(new[] { "Please select one item to add." }, ui.Messages);
                // stayed stays false, so the form was never visible while the message was shown.
                Assert.False(stayed);
                Assert.Empty(r.Data.Descendants("candidate"));
            }
        }
    }
}
