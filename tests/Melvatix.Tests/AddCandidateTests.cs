/*
 * Tests the Add Candidate flow, driving it through the add-in module's buttons and forms. Each
 * test starts from Env.Fresh() and opens a Recruit and a Ui. It selects mail or contact items,
 * clicks a ribbon or bar button, and lets a Ui handler fill in the form that opens. It then checks
 * the candidate, clientContact and associated records in r.Data, the rows of commonmodule.errfrm
 * and the messages in ui.Messages. The staffing value given to r.Module decides which form a
 * button opens, and Add holds the shared select-click-submit path that most tests use.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Melvatix.Tests
{
    // Add Candidate: staffing "2" opens Addcandidatewithlatest, any other type Addcandidatewotcontactwithlatest.
    public class AddCandidateTests
    {
        /// <summary>
        /// Three lines: name, address and a "Phone:" line. The tests expect FIRSTNAME "Dana",
        /// LASTNAME "Cruz" and PHONENUMBER "+1 555 010 2030". Docx turns each line into its own
        /// paragraph; the .txt case writes the text unchanged.
        /// </summary>
        const string Cv = "Dana Cruz\ndana.cruz@mail.example\nPhone: +1 555 010 2030\n";

        // Selects the items, clicks the button, lets fill set the form's controls and presses Add.
        static Form Add(AddinModule m, Ui ui, string button, Action<Form> fill, params object[] items)
        {
            // Stays null until the handler runs. Assert.True(ui.Done) fails first when no form
            // opened, so a button that shows only a message ends the test there instead of with a
            // null reference on form.Visible.
            Form form = null;
            Mailbox.Select(items);
            // The handler is registered before the click because the form is filled and submitted
            // from inside it, while the button's handling is still running.
            ui.On<Form>(f => { form = f; fill(f); Ui.Click(f, "ok"); });
            Assert.True(Mailbox.Click(m, button));
            Assert.True(ui.Done);
            // A hidden form shows that pressing ok closed the dialog rather than leaving it open
            // with an error.
            Assert.False(form.Visible);
            return form;
        }

        /// <summary>
        /// WinForms clears the other radio buttons in the same container, so one call picks the
        /// mode.
        /// </summary>
        static void Radio(Form f, string name) { Ui.Get<RadioButton>(f, name).Checked = true; }


        static XElement Candidate(Recruit r, string email)
        {
            return r.Data.Descendants("candidate").Single(c => Field(c, "PERSONALMAIL").StartsWith(email));
        }

        internal static string Field(XElement rec, string name)
        {
            // Gives the first field with that name attribute, or "" when there is none, so
            // comparisons never meet null.
            return rec.Elements("field").Where(x => (string)x.Attribute("name") == name).Select(x => x.Value).FirstOrDefault() ?? "";
        }

        /// <summary>
        /// Trimmed, so a candidate with no last name gives just the first: "eve" + " " + "" becomes
        /// "eve".
        /// </summary>
        static string Name(XElement rec) { return (Field(rec, "FIRSTNAME") + " " + Field(rec, "LASTNAME")).Trim(); }

        static string[] Linked(Recruit r, string job)
        {
            // Single throws if no opening has that id. The result holds the candidate ids of its
            // associated elements, in document order.
            return r.Data.Descendants("jobOpening").Single(j => (string)j.Attribute("id") == job).Elements("associated").Select(a => (string)a.Attribute("candidate")).ToArray();
        }

        /// <summary>
        /// Builds the smallest Word file the parser is given: a zip with only word/document.xml,
        /// one paragraph per input line. The text goes in unescaped, so it must contain no "&amp;"
        /// or "&lt;".
        /// </summary>
        static string Docx(string text)
        {
            string path = Mailbox.File("cv.docx", "");
            // The inner StreamWriter is disposed first, flushing the entry before the archive
            // writes its directory on disposal.
            using (ZipArchive z = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
            using (StreamWriter w = new StreamWriter(z.CreateEntry("word/document.xml").Open()))
                w.Write("<w:document xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"><w:body>" +
                    string.Concat(text.Split('\n').Select(l => "<w:p><w:r><w:t>" + l + "</w:t></w:r></w:p>")) + "</w:body></w:document>");
            return path;
        }

        /// <summary>
        /// Each row gives the staffing type, the button, the resume format, the expected listBox1
        /// items joined by "|", the client to pick, the openings expected for it, and the id of the
        /// opening that should get the link.
        /// </summary>
        [Theory]
        [InlineData("2", "candidateBarButton", ".docx", "Acme Holdings|Bright & Co|Northwind Traders", "Bright & Co", "Sales Manager", "303")]
        [InlineData("1", "addcandidateribbon", ".txt", "Engineering|Finance", "Engineering", "Backend Developer", "304")]
        public void ResumeAttachedToAMailBecomesACandidateLinkedToTheChosenOpening(string staffing, string button, string kind, string clients, string client, string openings, string job)
        {
            Env.Fresh();
            using (Recruit r = new Recruit())
            using (Ui ui = new Ui())
            {
                AddinModule m = r.Module(staffing);
                string[] shown = null;
                Form form = Add(m, ui, button, f =>
                {
                    // The United Kingdom choice is what produces the document country
                    // "ECONN_UK_KEY" checked below.
                    Ui.Get<ComboBox>(f, "comboBoxcountry").SelectedItem = "United Kingdom";
                    // Ticked before the lists are read: ticking is what loads the client list into
                    // listBox1.
                    Ui.Get<CheckBox>(f, "checkBoxassociatecandidate").Checked = true;
                    string[] c = Ui.Items(f, "listBox1");
                    Ui.Get<ListBox>(f, "listBox1").SelectedItem = client;
                    // Read only after the client is chosen, since the openings shown depend on it;
                    // the first one is then picked and its status label read.
                    string[] o = Ui.Items(f, "listBox2");
                    Ui.Get<ListBox>(f, "listBox2").SelectedIndex = 0;
                    shown = new[] { string.Join("|", c), string.Join("|", o), Ui.Get<Label>(f, "labeljobstatus").Text };
                }, Mailbox.Received("Dana Cruz", "dana.cruz@mail.example", "My CV", "Please see attached", kind == ".txt" ? Mailbox.File("cv.txt", Cv) : Docx(Cv)));

                // Staffing "2" must open Addcandidatewithlatest, any other value
                // Addcandidatewotcontactwithlatest, whichever button was used.
                Assert.IsType(staffing == "2" ? typeof(Addcandidatewithlatest) : typeof(Addcandidatewotcontactwithlatest), form);
                Assert.Equal(new[] { clients, openings, "In-progress" }, shown);
                XElement dana = Candidate(r, "dana.cruz@mail.example");
                Assert.Equal(new[] { "Dana", "Cruz", "+1 555 010 2030" }, new[] { Field(dana, "FIRSTNAME"), Field(dana, "LASTNAME"), Field(dana, "PHONENUMBER") });
                // File name and country joined by a space, e.g. "cv.docx ECONN_UK_KEY" for the
                // first row.
                Assert.Equal("cv" + kind + " ECONN_UK_KEY", dana.Element("document").Attribute("fileName").Value + " " + dana.Element("document").Attribute("country").Value);
                // The chosen opening must list this candidate and no other.
                Assert.Equal(new[] { (string)dana.Attribute("id") }, Linked(r, job));
                // No message box may have appeared anywhere in the flow.
                Assert.Empty(ui.Messages);
            }
        }

        [Theory]
        [InlineData("2", "addcandidateribbon")]
        [InlineData("1", "candidateBarButton")]
        public void MailBodySenderAndRecipientsBecomeCandidates(string staffing, string button)
        {
            Env.Fresh();
            using (Recruit r = new Recruit())
            using (Ui ui = new Ui())
            {
                AddinModule m = r.Module(staffing);
                // Body lines are split at <br>, and the candidate comes from the body text, not
                // from the sender "Jobs Board".
                Add(m, ui, button, f => Radio(f, "radiowithmailcontentfirst"),
                    Mailbox.Received("Jobs Board", "jobs@board.example", "Applicant", "Kim Park<br>kim.park@mail.example<br>Mobile: 555 777 8888"));
                Add(m, ui, button, f =>
                {
                    Radio(f, "radiowithaddassender");
                    // Only the staffing "2" run ticks add-as-contact, so only that run expects a
                    // clientContact at the end.
                    if (staffing != "2") return;
                    Ui.Get<CheckBox>(f, "checkBoxaddascontacttoo").Checked = true;
                    Ui.Get<TextBox>(f, "textBoxclient").Text = "Acme Holdings";
                }, Mailbox.Received("Cruz, Dana", "dana.cruz@mail.example", "Hello", "Hi"));
                // A sent mail with add-as-sender: the checks below expect its two recipients eve
                // and finn as candidates.
                Add(m, ui, button, f => Radio(f, "radiowithaddassender"), Mailbox.Sent("Offer", "Hi", "eve@mail.example", "finn@mail.example"));

                XElement kim = Candidate(r, "kim.park@mail.example");
                Assert.Equal("Kim Park 555 777 8888", Name(kim) + " " + Field(kim, "PHONENUMBER"));
                XElement dana = Candidate(r, "dana.cruz@mail.example");
                Assert.Equal("Dana|Cruz", Field(dana, "FIRSTNAME") + "|" + Field(dana, "LASTNAME"));
                Assert.Equal("eve finn", Name(Candidate(r, "eve@mail.example")) + " " + Name(Candidate(r, "finn@mail.example")));
                // Four means Kim, Dana, eve and finn, and nothing else from the three adds.
                Assert.Equal(4, r.Data.Descendants("candidate").Count());
                // SingleOrDefault fails if more than one contact was made, and gives null in the
                // staffing "1" run.
                XElement contact = r.Data.Descendants("clientContact").SingleOrDefault();
                Assert.Equal(staffing == "2" ? "Dana|Cruz|dana.cruz@mail.example|Acme Holdings" : null,
                    contact == null ? null : string.Join("|", new[] { "CONTACTFIRSTNAME", "CONTACTLASTNAME", "CONTACTEMAIL", "CLIENTID" }.Select(n => Field(contact, n))));
                Assert.Empty(ui.Messages);
            }
        }

        // Names go as XML text: an "&" in a sender's or a contact's name reaches the record.
        [Theory]
        [InlineData("2")]
        [InlineData("1")]
        public void NamesWithAnAmpersandReachTheRecord(string staffing)
        {
            Env.Fresh();
            using (Recruit r = new Recruit())
            using (Ui ui = new Ui())
            {
                AddinModule m = r.Module(staffing);
                // Contains only checks that the "&" survived, whatever the name was split into.
                Add(m, ui, "candidateBarButton", f => Radio(f, "radiowithaddassender"), Mailbox.Received("Smith & Jones", "sj@mail.example", "Hello", "Hi"));
                // The fill does nothing: a contact item is submitted with the form's defaults.
                Add(m, ui, "candidateBarButton", f => { }, Mailbox.Contact("Gus", "Hale & Sons", "gus@mail.example"));
                Assert.Contains("&", Name(Candidate(r, "sj@mail.example")));
                // The whole last name "Hale & Sons" must reach LASTNAME.
                Assert.Equal("Gus Hale & Sons", Name(Candidate(r, "gus@mail.example")));
                Assert.Empty(ui.Messages);
            }
        }

        static Outlook.ContactItem Contact(string first, string last)
        {
            // The phone number depends on the first name's length: "Gus" gives "555 013" and "Jo"
            // gives "555 012". The tests expect "Clerk" in PREV_TITLE.
            Outlook.ContactItem c = Mailbox.Contact(first, last, first.ToLower() + "@mail.example", "Clerk", null, "555 01" + first.Length);
            c.Email2Address = first.ToLower() + "@home.example";
            c.BusinessAddress = "1 Main St";
            c.Body = "Notes on " + first;
            return c;
        }

        [Theory]
        [InlineData("2", "candidateBarButton")]
        [InlineData("1", "addcandidateribbon")]
        public void ContactsBecomeCandidatesWithTheirFields(string staffing, string button)
        {
            Env.Fresh();
            using (Recruit r = new Recruit())
            using (Ui ui = new Ui())
            {
                AddinModule m = r.Module(staffing);
                Add(m, ui, button, f =>
                {
                    if (staffing != "2") return;
                    Ui.Get<CheckBox>(f, "checkBoxaddascontacttoo").Checked = true;
                    Ui.Get<TextBox>(f, "textBoxclient").Text = "Zeta Partners";
                }, Contact("Gus", "Hale"));
                // The client contact is uploaded once: one failure for a client not in Recruit.
                Assert.Equal(staffing == "2" ? new[] { "Gus: No such client: Zeta Partners" } : new string[0], Errors());
                string heading = null;
                Outlook.ContactItem jo = Contact("Jo", "Kim");
                jo.BusinessAddress = null; // Jo has only a home address
                jo.HomeAddress = "1 Main St";
                // Three contacts go in one Add; the handler only records the heading.
                Add(m, ui, button, f => heading = Ui.Get<Label>(f, "labelheadingaddascandidate").Text, Contact("Ida", "Moe"), jo, Contact("Lea", "Ott"));

                // The heading starts with the number of selected items.
                Assert.StartsWith("3 ", heading);
                foreach (string[] p in new[] { new[] { "Gus", "Hale" }, new[] { "Ida", "Moe" }, new[] { "Jo", "Kim" }, new[] { "Lea", "Ott" } })
                {
                    string mail = p[0].ToLower();
                    XElement c = Candidate(r, mail + "@mail.example");
                    Assert.Equal(new[] { p[0], p[1], mail + "@mail.example," + mail + "@home.example,", "555 01" + p[0].Length, "Clerk", "1 Main St", "Notes on " + p[0] },
                        new[] { "FIRSTNAME", "LASTNAME", "PERSONALMAIL", "PHONENUMBER", "PREV_TITLE", "APPLICANTADDR", "ADDITIONALINFO" }.Select(n => Field(c, n)));
                }
                // Gus from the first Add plus the three from the second.
                Assert.Equal(4, r.Data.Descendants("candidate").Count());
                Assert.Empty(ui.Messages);
            }
        }

        // Nothing selected, more than 20 items, an item that is neither mail nor contact: a message and no form.
        [Fact]
        public void ButtonsRefuseSelectionsTheyCannotAdd()
        {
            Env.Fresh();
            using (Recruit r = new Recruit())
            using (Ui ui = new Ui())
            {
                AddinModule m = r.Module("2");
                // 21 contacts, one over the limit; the first 20 are reused below as the largest
                // accepted selection.
                object[] many = Enumerable.Range(1, 21).Select(i => (object)Mailbox.Contact("C" + i, "L", "c" + i + "@mail.example")).ToArray();
                object meeting = new Outlook.Application().CreateItem(Outlook.OlItemType.olAppointmentItem);
                foreach (string button in new[] { "candidateBarButton", "addcandidateribbon" })
                {
                    // Registered before the refused selections; since none of them opens a form,
                    // ui.Done stays false until the 20-item click.
                    ui.On<Addcandidatewithlatest>(f => Ui.Click(f, "buttoncancel"));
                    foreach (object[] sel in new[] { new object[0], many, new[] { meeting } })
                    {
                        // In order: an empty selection, too many items, then an appointment. Each
                        // click must still report itself handled.
                        Mailbox.Select(sel);
                        Assert.True(Mailbox.Click(m, button));
                    }
                    Assert.False(ui.Done);
                    // Twenty items are accepted: the form opens and the handler cancels it.
                    Mailbox.Select(many.Take(20).ToArray());
                    Assert.True(Mailbox.Click(m, button));
                    Assert.True(ui.Done);
                }
                string[] expected = { commonresource.addascandidate_withoutsingleitem_errorselectsingleitemforcandidate,
                    string.Format(commonresource.addascandidate_selectmorethantwentyitems, commonresource.errorformmessage_labelmodule_labelcandidate),
                    commonresource.addascandidate_selectotherthanmailcontact };
                // One message per refused selection, in the same order, for each of the two
                // buttons.
                Assert.Equal(expected.Concat(expected), ui.Messages);
                // Cancelling the accepted form adds no candidate.
                Assert.Empty(r.Data.Descendants("candidate"));
            }
        }

        static string[] Errors()
        {
            // Each row of the error form's grid is turned into "first cell: second cell". The
            // checks after each Add expect only that Add's rows: the eli.txt check no longer lists
            // cv.pdf.
            return commonmodule.errfrm.dataGridView1.Rows.Cast<DataGridViewRow>().Select(x => x.Cells[0].Value + ": " + x.Cells[1].Value).ToArray();
        }

        // An attachment in a format the parser does not list is not sent: the mail body is parsed
        // instead. A resume the server cannot parse is listed in the error form.
        [Theory]
        [InlineData("2")]
        [InlineData("1")]
        public void OnlySupportedAttachmentsAreParsedAndFailuresAreListed(string staffing)
        {
            Env.Fresh();
            using (Recruit r = new Recruit())
            using (Ui ui = new Ui())
            {
                AddinModule m = r.Module(staffing);
                // The PDF is refused, and the candidate is built from the body, whose lines come
                // from Cv.
                Add(m, ui, "candidateBarButton", f => { }, Mailbox.Received("Dana Cruz", "dana.cruz@mail.example", "My CV", Cv.Replace("\n", "<br>"), Mailbox.File("cv.pdf", "%PDF-1.4")));
                Assert.Equal(new[] { "cv.pdf: File extn not support for parsing" }, Errors());
                // The body-parsed candidate carries a document named "resume.doc", not the PDF.
                Assert.Equal("resume.doc", (string)Candidate(r, "dana.cruz@mail.example").Element("document").Attribute("fileName"));

                Add(m, ui, "candidateBarButton", f => { }, Mailbox.Received("Eli Fox", "eli@mail.example", "CV", "attached", Mailbox.File("eli.txt", "Eli Fox\n")));
                // A resume without an address adds nobody, so Dana is still the only candidate.
                Assert.Equal(new[] { "eli.txt: No email address found in eli.txt" }, Errors());
                Assert.Single(r.Data.Descendants("candidate"));

                // A cover letter and a resume: each upload sends its own document and the mail's two attachments.
                Add(m, ui, "candidateBarButton", f => { }, Mailbox.Received("Fay Lin", "fay@mail.example", "Application", "attached",
                    Mailbox.File("cover.txt", "Dear team\n"), Mailbox.File("cv.txt", "Fay Lin\nfay@mail.example\n")));
                // Rows come in attachment order: the cover letter fails and the resume succeeds.
                Assert.Equal(new[] { "cover.txt: No email address found in cover.txt", "cv.txt: Record(s) added successfully" }, Errors());
                XElement mail = Candidate(r, "fay@mail.example").Element("email");
                // The candidate's email record keeps the subject and both attachment names,
                // including the cover letter that failed.
                Assert.Equal("Application cover.txt cv.txt", (string)mail.Attribute("subject") + " " + string.Join(" ", mail.Elements("attachment").Select(a => (string)a.Attribute("name"))));
                Assert.Empty(ui.Messages);
            }
        }

        // The department list can't be loaded when the box is ticked: a message, and the contact is still added.
        [Fact]
        public void AListThatCannotBeLoadedIsReported()
        {
            Env.Fresh();
            using (Recruit r = new Recruit())
            using (Ui ui = new Ui())
            {
                AddinModule m = r.Module("1");
                Exception thrown = null;
                Add(m, ui, "candidateBarButton", f =>
                {
                    // Port 1 on the loopback address, where the department list cannot be fetched.
                    // The URL is restored before ok so the contact upload still reaches r's
                    // server.
                    commonmodule.recruiturl = "http://127.0.0.1:1/";
                    try { Ui.Get<CheckBox>(f, "checkBoxassociatecandidate").Checked = true; }
                    catch (Exception e) { thrown = e; }
                    commonmodule.recruiturl = r.Server.Url;
                }, Contact("Gus", "Hale"));
                // The failure must not leave the checkbox event as an exception.
                Assert.Null(thrown);
                Assert.Single(ui.Messages);
                // Candidate throws if Gus was not added, so this line is the check.
                Candidate(r, "gus@mail.example");
            }
        }

        // 205 more clients and 201 more openings of Acme: both lists ask for a second page. An opening
        // chosen and then left by picking another client links nothing.
        [Fact]
        public void ClientsAndOpeningsArePagedAndOnlyAChosenOpeningIsLinked()
        {
            Env.Fresh();
            using (Recruit r = new Recruit(d =>
            {
                // The data already holds three clients, so 205 more gives the 208 distinct names
                // expected below.
                d.Root.Element("clients").Add(Enumerable.Range(1, 205).Select(i => new XElement("client", new XAttribute("id", 1000 + i), new XAttribute("name", "Client " + i))));
                // Acme already has two openings, so 201 more gives 203.
                d.Root.Element("jobOpenings").Add(Enumerable.Range(1, 201).Select(i => new XElement("jobOpening", new XAttribute("id", 5000 + i), new XAttribute("title", "Job " + i),
                    new XAttribute("client", "Acme Holdings"), new XAttribute("status", "In-progress"))));
            }))
            using (Ui ui = new Ui())
            {
                AddinModule m = r.Module("2");
                string[] clients = null, openings = null;
                Add(m, ui, "candidateBarButton", f =>
                {
                    Ui.Get<CheckBox>(f, "checkBoxassociatecandidate").Checked = true;
                    clients = Ui.Items(f, "listBox1");
                    Ui.Get<ListBox>(f, "listBox1").SelectedItem = "Acme Holdings";
                    openings = Ui.Items(f, "listBox2");
                    // Job 201 is picked from the fully loaded list, then the client changes, which
                    // must drop that choice.
                    Ui.Get<ListBox>(f, "listBox2").SelectedItem = "Job 201";
                    Ui.Get<ListBox>(f, "listBox1").SelectedItem = "Northwind Traders";
                }, Contact("Gus", "Hale"));

                Assert.Equal(208, clients.Distinct().Count());
                Assert.Equal(203, openings.Distinct().Count());
                Assert.Contains("Job 201", openings);
                Candidate(r, "gus@mail.example");
                // Nothing is linked, because the opening picked belonged to a client that was no
                // longer chosen.
                Assert.Empty(r.Data.Descendants("associated"));
                Assert.Empty(ui.Messages);
            }
        }

        // The older dialog over one mail: a sender the add-in has added before is asked about first.
        [Fact]
        public void OlderDialogAsksBeforeAddingAKnownSenderAgain()
        {
            // The returned folder is used by plain concatenation, so it ends with a separator.
            string folder = Env.Fresh();
            using (Recruit r = new Recruit())
            using (Ui ui = new Ui())
            {
                r.Module("2");
                // Records Dana's address as already added as a candidate from a mail item, which
                // is what makes the dialog ask.
                File.WriteAllText(folder + "candidatexml.xml", "<candidatexml><candidateitem><candidateid>1</candidateid><emailid>dana.cruz@mail.example</emailid><module>mailitem</module></candidateitem></candidatexml>");
                Mailbox.Select(Mailbox.Received("Dana Cruz", "dana.cruz@mail.example", "Hello", "Hi"));
                bool asked = false;
                // On returns the Ui, so handlers chain. The main dialog is submitted and closed;
                // the question is answered "no".
                ui.On<frmAddcandidate>(f => { Ui.Click(f, "ok"); f.Close(); }).On<frmitemexisting>(f => { asked = true; Ui.Click(f, "buttonno"); });
                // The older dialog is opened directly, not through a button.
                new frmAddcandidate().ShowDialog();
                Assert.True(asked);
            }
        }

        // The older form, when the client list cannot be had: a message and the progress bar hidden.
        [Fact]
        public void OlderFormReportsAClientListItCannotLoad()
        {
            Env.Fresh();
            using (Recruit r = new Recruit())
            using (Ui ui = new Ui())
            {
                r.Module("2");
                Mailbox.Select(Mailbox.Contact("Gus", "Hale", "gus@mail.example"));
                Exception thrown = null;
                bool bar = true;
                ui.On<addcandidatewotcontact>(f =>
                {
                    // recruiturl is pointed at a different port from r's server while the box is
                    // ticked.
                    commonmodule.recruiturl = "http://127.0.0.1:" + RecruitServer.Server.FreePort() + "/";
                    try { Ui.Get<CheckBox>(f, "checkBoxassociatecandidate").Checked = true; }
                    catch (Exception e) { thrown = e; }
                    // Read before Close, while the form still holds its state after the failure.
                    bar = Ui.Get<ProgressBar>(f, "progressBar1").Visible;
                    f.Close();
                });
                new addcandidatewotcontact().ShowDialog();
                Assert.Null(thrown);
                Assert.False(bar);
                // Exactly one message, the client-list error, and no other.
                Assert.Equal(new[] { commonresource.associatejobopening_errorloadingclient }, ui.Messages);
            }
        }
    }
}
