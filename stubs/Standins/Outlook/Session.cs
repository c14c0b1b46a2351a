// Stand-in for Microsoft.Office.Interop.Outlook (application, session, explorer, folders, collections):
// an in-memory Outlook shared by every Application object.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType { olMailItem = 0, olAppointmentItem = 1, olContactItem = 2 }
    public enum OlDefaultFolders { olFolderDeletedItems = 3, olFolderOutbox = 4, olFolderSentMail = 5, olFolderInbox = 6, olFolderCalendar = 9, olFolderContacts = 10, olFolderDrafts = 16 }
    public enum OlMailRecipientType { olOriginator = 0, olTo = 1, olCC = 2, olBCC = 3 }

    public class _Application
    {
        static NameSpace session;
        static Explorer explorer;

        static _Application() { Reset(); }

        // Starts a new empty session (for hosts and tests).
        public static void Reset()
        {
            session = new NameSpace();
            explorer = new Explorer(session);
        }

        internal static NameSpace Shared { get { return session; } }
        /// <summary>
        /// A fixed version here, while Outlook reports the version that is installed.
        /// </summary>
        public string Version { get { return "12.0.0.0"; } }
        public NameSpace Session { get { return session; } }
        /// <summary>
        /// The type argument is ignored here, while Outlook accepts only "MAPI".
        /// </summary>
        public NameSpace GetNamespace(string type) { return session; }
        public Explorer ActiveExplorer() { return explorer; }
        public object CreateItem(OlItemType type) { return NameSpace.NewItem(type); }
    }

    public class Application : _Application { }
    public class ApplicationClass : Application { }

    public class _Explorer
    {
        NameSpace session;
        internal _Explorer(NameSpace session)
        {
            this.session = session;
            CurrentFolder = session.GetDefaultFolder(OlDefaultFolders.olFolderInbox);
            Selection = new Selection();
        }
        public MAPIFolder CurrentFolder { get; set; }
        public Selection Selection { get; private set; }
        public NameSpace Session { get { return session; } }
    }

    public class Explorer : _Explorer { internal Explorer(NameSpace session) : base(session) { } }

    public class _NameSpace
    {
        Dictionary<OlDefaultFolders, MAPIFolder> defaults = new Dictionary<OlDefaultFolders, MAPIFolder>();

        internal _NameSpace()
        {
            CurrentUser = new Recipient(Environment.UserName + "@localhost") { Name = Environment.UserName };
            Folders = new Folders(null);
            MAPIFolder store = Folders.Add("Personal Folders");
            AddDefault(store, OlDefaultFolders.olFolderInbox, "Inbox", OlItemType.olMailItem);
            AddDefault(store, OlDefaultFolders.olFolderOutbox, "Outbox", OlItemType.olMailItem);
            AddDefault(store, OlDefaultFolders.olFolderSentMail, "Sent Items", OlItemType.olMailItem);
            AddDefault(store, OlDefaultFolders.olFolderDrafts, "Drafts", OlItemType.olMailItem);
            AddDefault(store, OlDefaultFolders.olFolderDeletedItems, "Deleted Items", OlItemType.olMailItem);
            AddDefault(store, OlDefaultFolders.olFolderCalendar, "Calendar", OlItemType.olAppointmentItem);
            AddDefault(store, OlDefaultFolders.olFolderContacts, "Contacts", OlItemType.olContactItem);
        }

        void AddDefault(MAPIFolder store, OlDefaultFolders which, string name, OlItemType type)
        {
            MAPIFolder f = store.Folders.Add(name);
            f.DefaultItemType = type;
            defaults[which] = f;
        }

        public Recipient CurrentUser { get; private set; }
        public Folders Folders { get; private set; }
        // The folder PickFolder answers; set by the host (null = the user cancelled).
        public MAPIFolder PickedFolder { get; set; }

        /// <summary>
        /// Only the seven folders made in the constructor exist, so any other folder throws
        /// KeyNotFoundException here, while Outlook also has Tasks, Notes and Journal.
        /// </summary>
        public MAPIFolder GetDefaultFolder(OlDefaultFolders folder) { return defaults[folder]; }
        public MAPIFolder PickFolder() { return PickedFolder; }

        public MAPIFolder GetFolderFromID(string entryID, object storeID = null)
        {
            MAPIFolder f = Find(Folders, entryID);
            if (f == null) throw new ArgumentException("No folder with this EntryID");
            return f;
        }

        static MAPIFolder Find(Folders folders, string id)
        {
            foreach (MAPIFolder f in folders)
            {
                MAPIFolder hit = f.EntryID == id ? f : Find(f.Folders, id);
                if (hit != null) return hit;
            }
            return null;
        }

        internal static object NewItem(OlItemType type)
        {
            if (type == OlItemType.olContactItem) return new ContactItem();
            if (type == OlItemType.olAppointmentItem) return new AppointmentItem();
            return new MailItem();
        }

        internal MAPIFolder DefaultFolderFor(object item)
        {
            if (item is ContactItem) return defaults[OlDefaultFolders.olFolderContacts];
            if (item is AppointmentItem) return defaults[OlDefaultFolders.olFolderCalendar];
            return defaults[OlDefaultFolders.olFolderDrafts];
        }
    }

    public class NameSpace : _NameSpace { }

    public class MAPIFolder
    {
        internal MAPIFolder(string name, MAPIFolder parent)
        {
            Name = name;
            EntryID = Guid.NewGuid().ToString("N").ToUpper();
            Items = new Items(this);
            Folders = new Folders(this);
            DefaultItemType = parent == null ? OlItemType.olMailItem : parent.DefaultItemType;
        }
        public string Name { get; set; }
        public string EntryID { get; private set; }
        public OlItemType DefaultItemType { get; set; }
        public string DefaultMessageClass
        {
            get { return DefaultItemType == OlItemType.olContactItem ? "IPM.Contact" : DefaultItemType == OlItemType.olAppointmentItem ? "IPM.Appointment" : "IPM.Note"; }
        }
        public Items Items { get; private set; }
        public Folders Folders { get; private set; }
    }

    // 1-based collection, as Outlook's: x[i], x.Item(i), get_Item(i), Count, foreach.
    public class OlCollection<T> : IEnumerable
    {
        internal List<T> list = new List<T>();
        public int Count { get { return list.Count; } }
        [System.Runtime.CompilerServices.IndexerName("Index")]
        public T this[int index] { get { return list[index - 1]; } }
        public T Item(int index) { return list[index - 1]; }
        public T get_Item(int index) { return list[index - 1]; }
        public IEnumerator GetEnumerator() { return list.ToArray().GetEnumerator(); }
    }

    public class Selection : OlCollection<object>
    {
        public void Add(object item) { list.Add(item); }
        public void Clear() { list.Clear(); }
    }

    public class Folders : OlCollection<MAPIFolder>
    {
        MAPIFolder owner;
        internal Folders(MAPIFolder owner) { this.owner = owner; }
        public MAPIFolder Add(string name)
        {
            MAPIFolder f = new MAPIFolder(name, owner);
            list.Add(f);
            return f;
        }
    }

    public class Items : OlCollection<object>
    {
        MAPIFolder folder;
        internal Items(MAPIFolder folder) { this.folder = folder; }

        // Add(OlItemType) makes a new item in this folder; Add(item) puts an existing item here.
        public object Add(object item)
        {
            // Outlook's Items.Add only creates a new item, whereas moving an existing item needs
            // Move; this stub also moves one here.
            if (item is OlItemType) item = NameSpace.NewItem((OlItemType)item);
            OutlookItem it = (OutlookItem)item;
            if (it.Parent != null) it.Parent.Items.list.Remove(item);
            it.Parent = folder;
            list.Add(item);
            return item;
        }
    }
}
