// Stand-in for Microsoft.Office.Interop.Outlook (mail, contact and appointment items, recipients,
// attachments): plain in-memory objects.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Outlook
{
    public class OutlookItem
    {
        /// <summary>
        /// Each item gets an EntryID as soon as it is created, while Outlook leaves a new item's
        /// EntryID empty until the item is first saved.
        /// </summary>
        internal OutlookItem() { EntryID = Guid.NewGuid().ToString("N").ToUpper(); }
        public string EntryID { get; private set; }
        public MAPIFolder Parent { get; internal set; }
        public string Subject { get; set; }
        public string Body { get; set; }

        // Saving an item that is in no folder puts it in its default folder (mail: Drafts).
        public void Save() { if (Parent == null) _Application.Shared.DefaultFolderFor(this).Items.Add(this); }
    }

    public class _MailItem : OutlookItem
    {
        internal _MailItem()
        {
            Recipients = new Recipients();
            Attachments = new Attachments();
            SenderEmailType = "SMTP";
        }
        public string HTMLBody { get; set; }
        public string SenderName { get; set; }
        public string SenderEmailAddress { get; set; }
        public string SenderEmailType { get; set; }
        public string ReceivedByName { get; set; }
        public DateTime SentOn { get; set; }
        public Recipients Recipients { get; private set; }
        public Attachments Attachments { get; private set; }
        public string To { get { return Recipients.Names(OlMailRecipientType.olTo); } set { Recipients.SetNames(OlMailRecipientType.olTo, value); } }

        public MailItem Reply()
        {
            MailItem reply = new MailItem();
            // The reply gets no body, while Outlook's Reply quotes the original message in the new
            // item's body.
            reply.Subject = "RE: " + Subject;
            Recipient r = reply.Recipients.Add(SenderEmailAddress);
            r.Name = SenderName ?? SenderEmailAddress;
            return reply;
        }

        // Sends from the current user: the mail goes to Sent Items.
        public void Send()
        {
            Recipient me = _Application.Shared.CurrentUser;
            if (SenderEmailAddress == null) { SenderName = me.Name; SenderEmailAddress = me.Address; }
            SentOn = DateTime.Now;
            // Nothing is delivered to the recipients; the mail is only added to Sent Items.
            _Application.Shared.GetDefaultFolder(OlDefaultFolders.olFolderSentMail).Items.Add(this);
        }
    }

    public class MailItem : _MailItem { }

    public class ContactItem : OutlookItem
    {
        public string Title { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Email1Address { get; set; }
        public string Email2Address { get; set; }
        public string Email3Address { get; set; }
        public string JobTitle { get; set; }
        public string CompanyName { get; set; }
        public string MobileTelephoneNumber { get; set; }
        public string Home2TelephoneNumber { get; set; }
        public string BusinessAddress { get; set; }
        public string HomeAddress { get; set; }
        public string Categories { get; set; }
    }

    public class AppointmentItem : OutlookItem
    {
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public string Location { get; set; }
    }

    public class AddressEntry
    {
        public string Name { get; set; }
        public string Address { get; set; }
    }

    public class Recipient
    {
        public Recipient(string address) { Name = address; Address = address; Type = (int)OlMailRecipientType.olTo; }
        public string Name { get; set; }
        public string Address { get; set; }
        public int Type { get; set; }
        public AddressEntry AddressEntry { get { return new AddressEntry { Name = Name, Address = Address }; } }
    }

    public class Recipients : OlCollection<Recipient>
    {
        public Recipient Add(string name) { Recipient r = new Recipient(name); list.Add(r); return r; }

        internal string Names(OlMailRecipientType type)
        {
            List<string> names = new List<string>();
            foreach (Recipient r in list) if (r.Type == (int)type) names.Add(r.Name);
            return string.Join("; ", names.ToArray());
        }

        internal void SetNames(OlMailRecipientType type, string names)
        {
            list.RemoveAll(r => r.Type == (int)type);
            foreach (string n in (names ?? "").Split(';'))
                if (n.Trim() != "") Add(n.Trim()).Type = (int)type;
        }
    }

    public class Attachment
    {
        internal byte[] data;
        public string FileName { get; set; }
        public void SaveAsFile(string path) { File.WriteAllBytes(path, data); }
    }

    public class Attachments : OlCollection<Attachment>
    {
        // Attaches a copy of the file at source.
        public Attachment Add(string source)
        {
            Attachment a = new Attachment { data = File.ReadAllBytes(source), FileName = source.Substring(source.LastIndexOfAny(new[] { '/', '\\' }) + 1) };
            list.Add(a);
            return a;
        }
    }
}
