/*
 * Checks that emails selected in the mailbox end up filed as email elements on candidate and
 * client contact records in the Recruit's XML data. Each test follows the same steps: it calls
 * Env.Fresh, opens a Recruit and a Ui, and takes a module by staffing value. It then selects items
 * through Mailbox and registers ui.On handlers for the forms it expects. Only after that does it
 * raise a button with Mailbox.Click, so the selection and handlers must be in place first. Filed
 * and Names read the results back from r.Data, and the gathered errors and ui.Messages hold what
 * the user would have seen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace Melvatix.Tests
{
    public class AddEmailTests
    {
        // The emails filed on the records of a section (candidates, clientContacts) that hold that address.
        static List<XElement> Filed(Recruit r, string section, string mail)
        {
            // Matches a record when any of its field elements equals the address exactly. It
            // returns every email child of every matching record, so Count counts filed emails
            // rather than records; two mails on one candidate give 2.
            return r.Data.Root.Elements(section).Elements().Where(e => e.Elements("field").Any(f => f.Value == mail))
                .SelectMany(e => e.Elements("email")).ToList();
        }

        static string[] Names(XElement email)
        {
            // The explicit string cast turns an attachment without a name attribute into null
            // instead of throwing.
            return email.Elements("attachment").Select(a => (string)a.Attribute("name")).ToArray();
        }

        /// <summary>
        /// The params array lists the sections expected to receive the mail. For "radioboth" that
        /// is both sections; for the other two rows it is only the section of the ticked radio
        /// button.
        /// </summary>
        [Theory]
        [InlineData("radiocandidate", "candidates")]
        [InlineData("radioclient", "clientContacts")]
        [InlineData("radioboth", "candidates", "clientContacts")]
        public void OneReceivedMailIsFiledOnTheSenderWithItsTickedAttachment(string radio, params string[] sections)
        {
            Env.Fresh();
            using (Recruit r = new Recruit())
            using (Ui ui = new Ui())
            {
                // Across these tests, staffing "2" leads to the forms with candidate/client radio
                // buttons (frmaddemail, frmaddmanymail), and "1" leads to the ones without that
                // choice (addemailwoutcontact, manyemailwoutcontact).
                AddinModule m = r.Module("2");
                // The attachments take grid rows in the order given: cv.txt is row 0 and photo.txt
                // is row 1.
                Mailbox.Select(Mailbox.Received("Jane Doe", "jane@mail.example", "Interview", "See you",
                    Mailbox.File("cv.txt", "Jane's CV"), Mailbox.File("photo.txt", "a photo")));
                List<string> errors = new List<string>();
                ui.On<frmaddemail>(f =>
                {
                    Ui.Get<RadioButton>(f, radio).Checked = true;
                    // Unticking row 1 drops photo.txt, so each filed email must carry only cv.txt.
                    Ui.Get<DataGridView>(f, "dataGridView1").Rows[1].Cells[0].Value = false;
                    Ui.Click(f, "buttonadd");
                }).On<Errform>(Ui.Errors(errors));
                // Click returns false when the button is disabled or hidden, so true means the
                // command actually ran.
                Assert.True(Mailbox.Click(m, "adxaddemail"));
                Assert.Empty(errors);
                Assert.Empty(ui.Messages);
                foreach (string s in new[] { "candidates", "clientContacts" })
                {
                    List<XElement> filed = Filed(r, s, "jane@mail.example");
                    // Example: for "radiocandidate", candidates must hold 1 email for the address
                    // and clientContacts must hold 0.
                    Assert.Equal(sections.Contains(s) ? 1 : 0, filed.Count);
                    foreach (XElement e in filed)
                    {
                        // The four attributes are joined in the fixed order folder, subject, from,
                        // by. A missing attribute leaves an empty slot between two pipes and fails
                        // the comparison.
                        Assert.Equal("Received|Interview|jane@mail.example|Jane Doe", string.Join("|", new[] { "folder", "subject", "from", "by" }.Select(a => (string)e.Attribute(a))));
                        Assert.Contains("See you", e.Element("content").Value);
                        Assert.Equal(new[] { "cv.txt" }, Names(e));
                        // The attachment is stored as Base64 of the file's UTF-8 bytes; Element
                        // returns the first attachment, which is the only one here.
                        Assert.Equal(Convert.ToBase64String(Encoding.UTF8.GetBytes("Jane's CV")), e.Element("attachment").Value);
                    }
                }
            }
        }

        // A sender's name holding "&" goes as XML text, so the server reads the record whole.
        [Theory]
        [InlineData("1", 1)]
        [InlineData("2", 1)]
        [InlineData("1", 2)]
        [InlineData("2", 2)]
        public void ASenderNameWithAnAmpersandIsFiled(string staffing, int mails)
        {
            Env.Fresh();
            using (Recruit r = new Recruit())
            using (Ui ui = new Ui())
            {
                AddinModule m = r.Module(staffing);
                // The cast to object lets the mails go into the params object[] taken by Select;
                // one or two mails all share the same sender.
                Mailbox.Select(Enumerable.Range(1, mails).Select(i => (object)Mailbox.Received("Smith & Jones", "sj@mail.example", "Mail " + i, "Hi")).ToArray());
                List<string> errors = new List<string>();
                // The single-mail form adds with "buttonadd" and the several-mail form with
                // "button1", so one Form handler picks the button by count.
                ui.On<Form>(f => Ui.Click(f, mails == 1 ? "buttonadd" : "button1")).On<Errform>(Ui.Errors(errors));
                Assert.True(Mailbox.Click(m, "adxaddemail"));
                Assert.Empty(errors);
                Assert.Equal(mails, Filed(r, "candidates", "sj@mail.example").Count);
                // Single requires that both mails landed on one candidate. Value returns unescaped
                // text, so finding "&" shows the name was stored literally.
                Assert.Contains("&", r.Data.Descendants("candidate").Single().Elements("field").Single(f => (string)f.Attribute("name") == "FIRSTNAME").Value);
            }
        }

        [Fact]
        public void OneSentMailIsFiledOnEachRecipient()
        {
            Env.Fresh();
            using (Recruit r = new Recruit())
            using (Ui ui = new Ui())
            {
                AddinModule m = r.Module("1");
                // Mailbox.Sent joins the two recipients with "; ".
                Mailbox.Select(Mailbox.Sent("Offer", "Welcome", "ann@mail.example", "bob@mail.example"));
                List<string> errors = new List<string>();
                ui.On<addemailwoutcontact>(f => Ui.Click(f, "buttonadd")).On<Errform>(Ui.Errors(errors));
                // This runs the ribbon button rather than the command bar button used elsewhere.
                Assert.True(Mailbox.Click(m, "addemailribbon"));
                Assert.Empty(errors);
                foreach (string to in new[] { "ann@mail.example", "bob@mail.example" })
                {
                    XElement e = Filed(r, "candidates", to).Single();
                    // Each recipient's email carries the same to attribute, with both addresses
                    // joined by a comma and no space.
                    Assert.Equal("Sent|Offer|ann@mail.example,bob@mail.example", (string)e.Attribute("folder") + "|" + (string)e.Attribute("subject") + "|" + (string)e.Attribute("to"));
                }
            }
        }

        // The local part of a sent mail's recipient address is that candidate's (and client contact's) first name.
        [Theory]
        [InlineData("1", 1)]
        [InlineData("1", 2)]
        [InlineData("2", 2)]
        public void ASentMailsRecipientsGetTheirAddressLocalPartAsFirstName(string staffing, int mails)
        {
            Env.Fresh();
            using (Recruit r = new Recruit())
            using (Ui ui = new Ui())
            {
                AddinModule m = r.Module(staffing);
                // Every mail goes to the same single recipient, so all of them should gather on
                // one candidate.
                Mailbox.Select(Enumerable.Range(1, mails).Select(i => (object)Mailbox.Sent("Offer " + i, "Welcome", "ann@mail.example")).ToArray());
                List<string> errors = new List<string>();
                ui.On<Form>(f =>
                {
                    // Only the staffing "2" form has radioboth; ticking it also creates a client
                    // contact for the recipient.
                    if (staffing == "2") Ui.Get<RadioButton>(f, "radioboth").Checked = true;
                    Ui.Click(f, mails == 1 ? "buttonadd" : "button1");
                }).On<Errform>(Ui.Errors(errors));
                Assert.True(Mailbox.Click(m, "adxaddemail"));
                Assert.Empty(errors);
                Assert.Equal(mails, Filed(r, "candidates", "ann@mail.example").Count);
                XElement c = r.Data.Descendants("candidate").Single(e => AddCandidateTests.Field(e, "PERSONALMAIL") == "ann@mail.example");
                // "ann|" means the first name is the address's local part and the last name is
                // empty.
                Assert.Equal("ann|", AddCandidateTests.Field(c, "FIRSTNAME") + "|" + AddCandidateTests.Field(c, "LASTNAME"));
                if (staffing == "2")
                {
                    XElement cc = r.Data.Descendants("clientContact").Single(e => AddCandidateTests.Field(e, "CONTACTEMAIL") == "ann@mail.example");
                    Assert.Equal("ann|", AddCandidateTests.Field(cc, "CONTACTFIRSTNAME") + "|" + AddCandidateTests.Field(cc, "CONTACTLASTNAME"));
                }
            }
        }

        // One mail added alone is a candidate under the sender's first and last name.
        [Fact]
        public void OneReceivedMailsSenderIsSplitIntoFirstAndLastName()
        {
            Env.Fresh();
            using (Recruit r = new Recruit())
            using (Ui ui = new Ui())
            {
                AddinModule m = r.Module("1");
                Mailbox.Select(Mailbox.Received("Jane Doe", "jane@mail.example", "CV", "Hi"));
                // No Errform handler is registered here, so the test relies on the add finishing
                // without one.
                ui.On<addemailwoutcontact>(f => Ui.Click(f, "buttonadd"));
                Assert.True(Mailbox.Click(m, "adxaddemail"));
                XElement c = r.Data.Descendants("candidate").Single(e => AddCandidateTests.Field(e, "PERSONALMAIL") == "jane@mail.example");
                // The two-word sender name splits at the space: the first word becomes FIRSTNAME
                // and the second becomes LASTNAME.
                Assert.Equal("Jane|Doe", AddCandidateTests.Field(c, "FIRSTNAME") + "|" + AddCandidateTests.Field(c, "LASTNAME"));
            }
        }

        // A mail that fails outside an upload (a draft has no sender) is listed as an error, with the rows gathered before it.
        [Theory]
        [InlineData("1")]
        [InlineData("2")]
        public void AMailThatCannotBeReadIsListedAsAnError(string staffing)
        {
            Env.Fresh();
            using (Recruit r = new Recruit())
            using (Ui ui = new Ui())
            {
                AddinModule m = r.Module(staffing);
                // The item is created and saved but never sent, so it has a recipient but no
                // sender.
                Microsoft.Office.Interop.Outlook.MailItem draft = (Microsoft.Office.Interop.Outlook.MailItem)new Microsoft.Office.Interop.Outlook.Application().CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
                draft.To = "ann@mail.example";
                draft.Subject = "Draft";
                draft.Save();
                // The attachment is 10485761 bytes, one more than 10485760 (10 × 1024 × 1024),
                // which makes it oversized. The draft comes second in the selection.
                Mailbox.Select(Mailbox.Received("Jane Doe", "jane@mail.example", "CV", "Attached", Mailbox.File("big.txt", new string('x', 10485761))), draft);
                List<string> errors = new List<string>();
                Button add = null;
                ui.On<Form>(f =>
                {
                    // The button is kept so its state can be read after the form is closed.
                    add = Ui.Get<Button>(f, "button1");
                    Ui.Click(f, "button1");
                    // The handler closes the form itself once the click has run.
                    f.Close();
                }).On<Errform>(Ui.Errors(errors));
                Assert.True(Mailbox.Click(m, "adxaddemail"));
                Assert.True(ui.Done);
                // The errors keep selection order: first the first mail's oversized attachment,
                // then the draft's failure prefixed by the mail module label and ": ".
                Assert.Equal(2, errors.Count);
                Assert.Equal("big.txt: Attachment size greater than 10 MB", errors[0]);
                Assert.StartsWith(commonresource.errorformmessage_labelmodule_labelmail + ": ", errors[1]);
                // The add button is enabled again after a run that ended with errors.
                Assert.True(add.Enabled);
                // The first mail is still filed even though one of its attachments was refused and
                // the next mail failed.
                Assert.Single(Filed(r, "candidates", "jane@mail.example"));
            }
        }

        [Theory]
        [InlineData("1")]
        [InlineData("2")]
        public void SeveralMailsAreEachFiledWithProgressShownAndTheFormClosed(string staffing)
        {
            Env.Fresh();
            using (Recruit r = new Recruit())
            using (Ui ui = new Ui())
            {
                AddinModule m = r.Module(staffing);
                // Three mails of both kinds: a received mail with one valid and one oversized
                // attachment, a plain received mail, and a sent mail.
                Mailbox.Select(Mailbox.Received("Jane Doe", "jane@mail.example", "CV", "Attached", Mailbox.File("cv.txt", "CV"), Mailbox.File("big.txt", new string('x', 10485761))),
                    Mailbox.Received("Joe Bloggs", "joe@mail.example", "Hello", "Hi"),
                    Mailbox.Sent("Offer", "Welcome", "ann@mail.example"));
                List<string> progress = new List<string>(), errors = new List<string>();
                Form form = null;
                ui.On<Form>(f =>
                {
                    form = f;
                    Label l = Ui.Get<Label>(f, "labelprogressdisplay");
                    // TextChanged records every text the progress label is given, so the list
                    // shows each step in order.
                    l.TextChanged += delegate { progress.Add(l.Text); };
                    Ui.Click(f, "button1");
                }).On<Errform>(Ui.Errors(errors));
                Assert.True(Mailbox.Click(m, "adxaddemail"));
                Assert.True(ui.Done);
                // The several-mail form type follows staffing: frmaddmanymail for "2",
                // manyemailwoutcontact otherwise.
                Assert.IsType(staffing == "2" ? typeof(frmaddmanymail) : typeof(manyemailwoutcontact), form);
                // The form is hidden once all mails are done.
                Assert.False(form.Visible);
                // The expected texts are "Adding   1   /  3" up to "Adding   3   /  3", with three
                // spaces on each side of the index and two before the total; the label changes
                // once per mail.
                Assert.Equal(new[] { 1, 2, 3 }.Select(i => "Adding   " + i + "   /  3"), progress);
                Assert.Equal(new[] { "big.txt: Attachment size greater than 10 MB" }, errors);
                Assert.Equal(new[] { "cv.txt" }, Names(Filed(r, "candidates", "jane@mail.example").Single()));
                Assert.Equal("Received", (string)Filed(r, "candidates", "joe@mail.example").Single().Attribute("folder"));
                Assert.Equal("Sent", (string)Filed(r, "candidates", "ann@mail.example").Single().Attribute("folder"));
            }
        }

        [Fact]
        public void ARecipientAddressTheServerRefusesShowsItsMessage()
        {
            Env.Fresh();
            using (Recruit r = new Recruit())
            using (Ui ui = new Ui())
            {
                AddinModule m = r.Module("2");
                // Both recipients get records under each of the two sections that radioboth ticks.
                Mailbox.Select(Mailbox.Sent("Offer", "Welcome", "ann@mail.example", "bob@nowhere"));
                List<string> errors = new List<string>();
                ui.On<frmaddemail>(f =>
                {
                    Ui.Get<RadioButton>(f, "radioboth").Checked = true;
                    Ui.Click(f, "buttonadd");
                }).On<Errform>(Ui.Errors(errors));
                Assert.True(Mailbox.Click(m, "adxaddemail"));
                Assert.True(ui.Done);
                // Each refusal is prefixed by the mail's subject and names the field, with
                // CONTACTEMAIL listed before PERSONALMAIL.
                Assert.Equal(new[] { "Offer: Not a valid email address: bob@nowhere (CONTACTEMAIL)", "Offer: Not a valid email address: bob@nowhere (PERSONALMAIL)" }, errors);
                // The refused address does not stop ann's email from being filed in both sections.
                Assert.Single(Filed(r, "candidates", "ann@mail.example"));
                Assert.Single(Filed(r, "clientContacts", "ann@mail.example"));
            }
        }

        [Fact]
        public void TheButtonsRefuseMoreThanTwentyMailsAndAContactFirst()
        {
            Env.Fresh();
            using (Recruit r = new Recruit())
            using (Ui ui = new Ui())
            {
                AddinModule m = r.Module("2");
                // Two handlers that each close a frmaddmanymail are queued before any click.
                ui.On<frmaddmanymail>(f => f.Close()).On<frmaddmanymail>(f => f.Close());
                // 21 mails, one more than the 20 the commands take.
                Mailbox.Select(Enumerable.Range(1, 21).Select(i => (object)Mailbox.Received("Jane Doe", "jane@mail.example", "Mail " + i, "Hi")).ToArray());
                Assert.True(Mailbox.Click(m, "adxaddemail"));
                Assert.True(Mailbox.Click(m, "addemailribbon"));
                Mailbox.Select(Mailbox.Contact("Joe", "Bloggs", "joe@mail.example"), Mailbox.Received("Jane Doe", "jane@mail.example", "Hi", "Hi"));
                Assert.True(Mailbox.Click(m, "adxaddemail"));
                Assert.True(Mailbox.Click(m, "addemailribbon"));
                // The limit message is formatted with "Mail" as the item kind.
                string twenty = string.Format(commonresource.addascandidate_selectmorethantwentyitems, "Mail");
                // Four clicks give three messages: one for each 21-mail click, then one for the
                // selection that holds a contact.
                Assert.Equal(new[] { twenty, twenty, commonresource.signin_addemailwithcontact }, ui.Messages);
                // None of the refusals filed anything.
                Assert.Empty(r.Data.Descendants("email"));
            }
        }

        // Each attachment shows ticked; only ticked ones of at most 10 MB go, a larger one is listed as an error.
        [Theory]
        [InlineData("1")]
        [InlineData("2")]
        public void OnlyTickedAttachmentsUpToTenMegabytesAreFiled(string staffing)
        {
            Env.Fresh();
            using (Recruit r = new Recruit())
            using (Ui ui = new Ui())
            {
                AddinModule m = r.Module(staffing);
                Mailbox.Select(Mailbox.Received("Jane Doe", "jane@mail.example", "CV", "Attached", Mailbox.File("cv.txt", "CV"),
                    Mailbox.File("skip.txt", "no"), Mailbox.File("max.txt", new string('x', 10485760)), Mailbox.File("big.txt", new string('x', 10485761))));
                List<string> errors = new List<string>();
                object[] shown = null;
                ui.On<Form>(f =>
                {
                    DataGridView grid = Ui.Get<DataGridView>(f, "dataGridView1");
                    // FormattedValue of the check box cell is a bool, so the array shows how each
                    // row was first ticked.
                    shown = grid.Rows.Cast<DataGridViewRow>().Select(x => x.Cells[0].FormattedValue).ToArray();
                    // Unticking row 1 leaves skip.txt out.
                    grid.Rows[1].Cells[0].Value = false;
                    Ui.Click(f, "buttonadd");
                }).On<Errform>(Ui.Errors(errors));
                Assert.True(Mailbox.Click(m, "adxaddemail"));
                Assert.True(ui.Done);
                Assert.Equal(new object[] { true, true, true, true }, shown);
                Assert.Equal(new[] { "big.txt: Attachment size greater than 10 MB" }, errors);
                // Only the ticked attachments within the limit remain, in their original order.
                Assert.Equal(new[] { "cv.txt", "max.txt" }, Names(Filed(r, "candidates", "jane@mail.example").Single()));
            }
        }
    }
}
