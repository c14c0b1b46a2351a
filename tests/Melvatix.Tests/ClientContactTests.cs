/*
 * Checks adding mail senders, mail recipients and contacts as client contacts of a client. Add
 * clicks a button, reads commonmodule.frmaddclientcontact after the click returns, types the
 * client name, and presses button1. Contact then reads the resulting clientContact back from
 * r.Data as a field dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Melvatix.Tests
{
    public class ClientContactTests
    {
        // Clicks the button over the selection and adds with the client name typed in the form.
        static void Add(AddinModule m, string button, string client)
        {
            Assert.True(Mailbox.Click(m, button));
            frmaddclientcontact f = commonmodule.frmaddclientcontact;
            TextBox t = Ui.Get<TextBox>(f, "textBox1");
            // A null client takes the second autocomplete entry; in these tests that is "Bright &
            // Co".
            t.Text = client ?? t.AutoCompleteCustomSource[1];
            Ui.Click(f, "button1");
            // In every use here, the form ends disposed, including the 251-character name that is
            // refused with a message.
            Assert.True(f.IsDisposed);
        }

        // The client contact of that email on the server, as field name => value.
        static Dictionary<string, string> Contact(Recruit r, string email)
        {
            // StartsWith lets the stored address carry text after it. Single fails if no contact,
            // or more than one, matches.
            XElement c = r.Data.Descendants("clientContact").Single(e => e.Elements("field").Any(x => (string)x.Attribute("name") == "CONTACTEMAIL" && x.Value.StartsWith(email)));
            // ToDictionary throws if a record repeats a field name.
            return c.Elements("field").ToDictionary(x => (string)x.Attribute("name"), x => x.Value);
        }

        [Fact]
        public void MailSenderAndRecipientsBecomeClientContacts()
        {
            Env.Fresh();
            using (Recruit r = new Recruit())
            using (Ui ui = new Ui())
            {
                AddinModule m = r.Module("2");
                Mailbox.Select(Mailbox.Received("Ann Lee", "ann.lee@client.example", "Hello", "Hi"));
                Add(m, "clientBarButton", null);
                Assert.Equal("Bright & Co", Contact(r, "ann.lee@client.example")["CLIENTID"]);

                Mailbox.Select(Mailbox.Sent("Offer", "Hi", "bo@client.example", "cy@client.example"));
                Add(m, "addclientribbon", "Acme Holdings");
                // A recipient without a display name gets its address's local part as first name.
                Assert.Equal("bo", Contact(r, "bo@client.example")["CONTACTFIRSTNAME"]);
                Assert.Equal("Acme Holdings", Contact(r, "cy@client.example")["CLIENTID"]);
                Assert.Empty(ui.Messages);
            }
        }

        // A contact the service refuses (no email address) is listed in the error form.
        [Fact]
        public void ContactsBecomeClientContactsOfTheirCompany()
        {
            Env.Fresh();
            using (Recruit r = new Recruit())
            using (Ui ui = new Ui())
            {
                AddinModule m = r.Module("2");
                // The first two contacts carry their own company and the third carries none; the
                // fourth has no email address.
                Mailbox.Select(Mailbox.Contact("Dee", "Park", "dee@nw.example", "Buyer", "Northwind Traders", "555-0101"),
                    Mailbox.Contact("Eli", "Moss", "eli@acme.example", null, "Acme Holdings"), Mailbox.Contact("Fay", "Ng", "fay@bright.example"), Mailbox.Contact("Gil", "Ray", null));
                List<string> errors = new List<string>();
                ui.On<Errform>(Ui.Errors(errors));
                Add(m, "clientBarButton", "Bright & Co");
                // Only the contact without an address is refused, and it is listed under
                // CONTACTEMAIL.
                Assert.Equal(new[] { "Gil: Email address is missing (CONTACTEMAIL)" }, errors);
                // A contact with no company takes the client typed in the form.
                Assert.Equal("Bright & Co", Contact(r, "fay@bright.example")["CLIENTID"]);
                Dictionary<string, string> dee = Contact(r, "dee@nw.example");
                // A contact's own company becomes CLIENTID instead of the typed client, and its
                // job title and mobile number are filed as well.
                Assert.Equal(new[] { "Dee", "Park", "Buyer", "Northwind Traders", "555-0101" },
                    new[] { dee["CONTACTFIRSTNAME"], dee["CONTACTLASTNAME"], dee["CONTACTDESG"], dee["CLIENTID"], dee["CONTACTCELLPHONE"] });
                Assert.Equal("Acme Holdings", Contact(r, "eli@acme.example")["CLIENTID"]);
                Assert.Empty(ui.Messages);
            }
        }

        [Theory]
        [InlineData("clientBarButton")]
        [InlineData("addclientribbon")]
        public void ErrorPathsShowTheirMessagesAndSendNothing(string button)
        {
            Env.Fresh();
            using (Recruit r = new Recruit())
            using (Ui ui = new Ui())
            {
                AddinModule m = r.Module("2");
                Mailbox.Select(Mailbox.Received("Ann Lee", "ann.lee@client.example", "Hello", "Hi"));
                // A 251-character name is one over the 250 allowed, which gives the first message.
                Add(m, button, new string('x', 251));
                Mailbox.Select();
                Assert.True(Mailbox.Click(m, button));
                // 21 mails exceed the 20-item limit.
                Mailbox.Select(Enumerable.Range(0, 21).Select(i => (object)Mailbox.Received("A", "a" + i + "@x.example", "s", "b")).ToArray());
                Assert.True(Mailbox.Click(m, button));
                // An appointment item is neither a mail nor a contact.
                Mailbox.Select(new Outlook.Application().CreateItem(Outlook.OlItemType.olAppointmentItem));
                Assert.True(Mailbox.Click(m, button));
                // The messages appear in click order: overlong name, empty selection, too many
                // items, wrong item type.
                Assert.Equal(new[] { "Please use the client string value less than or eaual to 250 characters",
                    commonresource.addascandidate_withoutsingleitem_errorselectsingleitemforclient,
                    string.Format(commonresource.addascandidate_selectmorethantwentyitems, commonresource.errorformmessage_labelmodule_labelclientcontact),
                    commonresource.addclientcontact_selectotherthanmailcontact }, ui.Messages);
                // None of the four paths created any client contact.
                Assert.Empty(r.Data.Descendants("clientContact"));
            }
        }
    }
}
