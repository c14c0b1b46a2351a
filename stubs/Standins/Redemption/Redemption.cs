// Stand-in for Redemption (Safe* wrappers): reads the in-memory Outlook stand-in's session and items.
using System.Collections.Generic;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Redemption
{
    public class AddressEntry
    {
        public string Name { get; set; }
        public string Address { get; set; }
        public string Type { get; set; }
        /// <summary>
        /// SMTPAddress returns Address unchanged in this stub, whereas Redemption resolves an
        /// Exchange entry to its SMTP address.
        /// </summary>
        public string SMTPAddress { get { return Address; } }
    }

    // The session's current user.
    public class SafeCurrentUser : AddressEntry
    {
        public SafeCurrentUser()
        {
            Outlook.Recipient me = new Outlook.Application().Session.CurrentUser;
            Name = me.Name;
            Address = me.Address;
            Type = "SMTP";
        }
    }

    public class SafeCurrentUserClass : SafeCurrentUser { }

    public class SafeRecipient
    {
        public string Name { get; set; }
        public string Address { get; set; }
        public AddressEntry AddressEntry { get { return new AddressEntry { Name = Name, Address = Address, Type = "SMTP" }; } }
    }

    public class SafeRecipients
    {
        internal List<SafeRecipient> list = new List<SafeRecipient>();
        public int Count { get { return list.Count; } }
        [System.Runtime.CompilerServices.IndexerName("Index")]
        public SafeRecipient this[int index] { get { return list[index - 1]; } }
        public SafeRecipient Item(int index) { return list[index - 1]; }
    }

    // Wraps the Outlook mail set in Item.
    public class SafeMailItem
    {
        public object Item { get; set; }
        Outlook._MailItem Mail { get { return (Outlook._MailItem)Item; } }

        public AddressEntry Sender
        {
            get { return new AddressEntry { Name = Mail.SenderName, Address = Mail.SenderEmailAddress, Type = Mail.SenderEmailType }; }
        }

        public SafeRecipients Recipients
        {
            get
            {
                SafeRecipients rs = new SafeRecipients();
                foreach (Outlook.Recipient r in Mail.Recipients)
                    rs.list.Add(new SafeRecipient { Name = r.Name, Address = r.Address });
                return rs;
            }
        }
    }

    public class SafeMailItemClass : SafeMailItem { }
}
