/*
 * Builds Outlook items for the tests, selects them in the active explorer, and raises the add-in's
 * buttons as the host would. Received puts a mail in the inbox, Sent sends one, and Contact saves
 * a contact; Select then replaces the explorer's selection with any mix of these. File writes
 * attachment source files under Env.Temp, which Env's static constructor empties when a run
 * starts.
 */
using System;
using System.IO;
using AddinExpress.MSO;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Melvatix.Tests
{
    // Items in the stand-in Outlook's session, selected in its explorer, and the host's clicks.
    static class Mailbox
    {
        public static Outlook.NameSpace Session { get { return new Outlook.Application().Session; } }

        static Outlook.MAPIFolder Folder(Outlook.OlDefaultFolders f) { return Session.GetDefaultFolder(f); }

        public static Outlook.MailItem Received(string fromName, string from, string subject, string body, params string[] files)
        {
            Outlook.MailItem m = (Outlook.MailItem)new Outlook.Application().CreateItem(Outlook.OlItemType.olMailItem);
            m.SenderName = fromName;
            m.SenderEmailAddress = from;
            // The current user is recorded as receiver and added as recipient, so the mail reads
            // as received by that user.
            m.ReceivedByName = Session.CurrentUser.Name;
            m.Recipients.Add(Session.CurrentUser.Address).Name = Session.CurrentUser.Name;
            m.Subject = subject;
            m.Body = body;
            m.HTMLBody = "<html><body>" + body + "</body></html>";
            m.SentOn = new DateTime(2026, 3, 1, 10, 0, 0);
            // Files are attached by path in the order given, and the add-in's attachment grid rows
            // follow that order in these tests.
            foreach (string f in files) m.Attachments.Add(f);
            Folder(Outlook.OlDefaultFolders.olFolderInbox).Items.Add(m);
            return m;
        }

        public static Outlook.MailItem Sent(string subject, string body, params string[] to)
        {
            Outlook.MailItem m = (Outlook.MailItem)new Outlook.Application().CreateItem(Outlook.OlItemType.olMailItem);
            m.To = string.Join("; ", to);
            m.Subject = subject;
            m.Body = body;
            m.HTMLBody = "<html><body>" + body + "</body></html>";
            // Sending the item is what gives the mail a sent rather than received origin; the
            // tests expect "Sent" as its folder.
            m.Send();
            return m;
        }

        public static Outlook.ContactItem Contact(string first, string last, string email, string jobTitle = null, string company = null, string mobile = null)
        {
            Outlook.ContactItem c = (Outlook.ContactItem)new Outlook.Application().CreateItem(Outlook.OlItemType.olContactItem);
            c.FirstName = first;
            c.LastName = last;
            c.Email1Address = email;
            c.JobTitle = jobTitle;
            c.CompanyName = company;
            c.MobileTelephoneNumber = mobile;
            c.Save();
            return c;
        }

        public static void Select(params object[] items)
        {
            Outlook.Explorer e = new Outlook.Application().ActiveExplorer();
            // Clearing first leaves exactly the given items selected, and Select() with no
            // arguments leaves the selection empty.
            e.Selection.Clear();
            foreach (object i in items) e.Selection.Add(i);
        }

        // A file for an attachment, in a folder of its own.
        public static string File(string name, string text)
        {
            // Each file gets its own GUID-named folder, so repeated names such as cv.txt never
            // collide and each attachment keeps its given name.
            string dir = Path.Combine(Env.Temp, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            System.IO.File.WriteAllText(path, text);
            return path;
        }

        // Raises a command bar or ribbon button's event as the host does; false when it is disabled or hidden.
        public static bool Click(AddinModule module, string button)
        {
            object b = Ui.Get<object>(module, button);
            // Any object that is not an ADXCommandBarButton is cast to ADXRibbonButton, so a name
            // bound to anything else throws InvalidCastException.
            return b is ADXCommandBarButton ? ((ADXCommandBarButton)b).DoClick() : ((ADXRibbonButton)b).DoClick(false);
        }
    }
}
