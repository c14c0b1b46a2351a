// Example host for the add-in: does Outlook's and Add-in Express's part, no more.
//   mono MelvatixHost.exe <server url> <mailbox file> [host version, default 16.0.0.4266]
// Registers the add-in, points its two URL registry values at the server, fills the stand-in Outlook
// from the mailbox file, creates AddinModule and raises AddinInitialize. The window shows the current
// folder's items (their selection is the explorer's Selection) and the add-in's controls: the ribbon
// for a host version of 14 or later, else the explorer command bar. Closing it raises Outlook's Quit.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using AddinExpress.MSO;
using Melvatix;
using Microsoft.Win32;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace MelvatixHost
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            // With fewer than two arguments nothing is registered or written, and the process
            // returns exit code 2.
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: mono MelvatixHost.exe <server url> <mailbox file> [host version]");
                return 2;
            }
            AddinModule.AddinRegister(typeof(AddinModule));
            using (RegistryKey k = Registry.CurrentUser.CreateSubKey(ADXAddinModule.AddinsKey + "Melvatix.AddinModule"))
            {
                k.SetValue("melvatixurl", args[0].TrimEnd('/') + "/");
                k.SetValue("zohoaccountsurl", args[0].TrimEnd('/') + "/");
            }
            // The mailbox is loaded before the module exists and before AddinInitialize is raised,
            // so the current user and items are already in place when the add-in's handlers run.
            Mailbox.Load(args[1]);
            AddinModule module = new AddinModule();
            module.HostApplication = new Outlook.Application();
            // HostVersion must be set before AddinInitialize and the Host constructor. Host parses
            // the part before the first dot, so "16.0.0.4266" gives 16 and the ribbon. A value
            // with no leading integer throws FormatException when the window is built.
            module.HostVersion = args.Length > 2 ? args[2] : "16.0.0.4266";
            // If AddinInitialize throws, the error is shown in a message box and the window still
            // opens.
            Host.Guard(module.RaiseAddinInitialize);
            // Run blocks until the window closes, and the exit code is 0 either way.
            Application.Run(new Host(module));
            return 0;
        }
    }

    // A mailbox file: <mailbox name address> holding <received> and <sent> mails and <contact>s. Their
    // attributes and plain child elements are the Outlook items' own property names (SenderName,
    // SentOn, Subject, Body, HTMLBody, FirstName, Email1Address, ...); a mail's <to name address/> is a
    // recipient, its <attachment> a file named relative to the mailbox file.
    static class Mailbox
    {
        public static void Load(string file)
        {
            // A missing file or malformed XML throws here, before the session is touched.
            XElement box = XElement.Load(file);
            Outlook.NameSpace session = new Outlook.Application().Session;
            // A missing name or address attribute casts to null and is stored as null.
            session.CurrentUser.Name = (string)box.Attribute("name");
            session.CurrentUser.Address = (string)box.Attribute("address");
            foreach (XElement e in box.Elements())
            {
                // Only elements named "contact" become contact items. Every other element becomes
                // a mail, and any name but "sent" is treated as received and goes to the Inbox.
                bool contact = e.Name == "contact";
                object item = new Outlook.Application().CreateItem(contact ? Outlook.OlItemType.olContactItem : Outlook.OlItemType.olMailItem);
                Outlook.MailItem mail = item as Outlook.MailItem;
                // The sender or receiver defaults are set before the attributes are applied, so a
                // SenderName or ReceivedByName in the file overrides them.
                if (e.Name == "sent")
                {
                    mail.SenderName = session.CurrentUser.Name;
                    mail.SenderEmailAddress = session.CurrentUser.Address;
                }
                else if (!contact) mail.ReceivedByName = session.CurrentUser.Name;
                // Attributes are applied first and child elements after, so a child element wins
                // over an attribute with the same property name.
                foreach (XAttribute a in e.Attributes()) Set(item, a.Name.LocalName, a.Value);
                foreach (XElement c in e.Elements())
                    if (c.Name == "to") mail.Recipients.Add((string)c.Attribute("address")).Name = (string)c.Attribute("name");
                    else if (c.Name == "attachment") mail.Attachments.Add(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(file)), c.Value));
                    else Set(item, c.Name.LocalName, c.Value);
                // Contacts are only saved, while mails are added to the Sent Mail or Inbox
                // folder's Items.
                if (contact) ((Outlook.ContactItem)item).Save();
                else session.GetDefaultFolder(e.Name == "sent" ? Outlook.OlDefaultFolders.olFolderSentMail : Outlook.OlDefaultFolders.olFolderInbox).Items.Add(item);
            }
        }

        static void Set(object item, string name, string value)
        {
            // The property is looked up by its exact, case-sensitive name. An unknown name stops
            // loading with a FormatException that names the item type.
            PropertyInfo p = item.GetType().GetProperty(name);
            if (p == null) throw new FormatException(item.GetType().Name + " has no property " + name);
            // Conversion uses the invariant culture, so dates and numbers in the file parse the
            // same way on any machine locale. A value that cannot be converted throws.
            p.SetValue(item, Convert.ChangeType(value, p.PropertyType, CultureInfo.InvariantCulture), null);
        }
    }

    class Host : Form
    {
        /// <summary>
        /// The combo box entries follow this array's order, so combo index i selects folders[i].
        /// </summary>
        static readonly Outlook.OlDefaultFolders[] folders = { Outlook.OlDefaultFolders.olFolderInbox,
            Outlook.OlDefaultFolders.olFolderSentMail, Outlook.OlDefaultFolders.olFolderContacts, Outlook.OlDefaultFolders.olFolderCalendar };
        readonly AddinModule module;
        readonly Outlook.Explorer explorer = new Outlook.Application().ActiveExplorer();
        readonly FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(4) };
        readonly ComboBox folder = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        readonly ListBox list = new ListBox { Dock = DockStyle.Fill, SelectionMode = SelectionMode.MultiExtended, IntegralHeight = false };
        /// <summary>
        /// Holds the item objects in the same order as list.Items, so a list index maps back to its
        /// item. The Describe strings cannot be mapped back.
        /// </summary>
        readonly List<object> shown = new List<object>();

        public Host(AddinModule module)
        {
            this.module = module;
            Text = "Outlook (example host) - " + module.AddinName + " - host version " + module.HostVersion;
            Size = new Size(1000, 600);
            foreach (Outlook.OlDefaultFolders f in folders) folder.Items.Add(explorer.Session.GetDefaultFolder(f).Name);
            folder.SelectedIndexChanged += delegate
            {
                // Selection is cleared before ShowItems, so nothing from the old folder is kept
                // selected in the new one.
                explorer.CurrentFolder = explorer.Session.GetDefaultFolder(folders[folder.SelectedIndex]);
                explorer.Selection.Clear();
                ShowItems();
            };
            list.SelectedIndexChanged += delegate
            {
                explorer.Selection.Clear();
                // explorer.Selection is rebuilt from scratch on every change, in list order.
                foreach (int i in list.SelectedIndices) explorer.Selection.Add(shown[i]);
            };
            Controls.Add(list);
            Controls.Add(folder);
            // The control added last docks outermost, so bar sits at the top, the folder combo
            // below it, and the list fills the rest.
            Controls.Add(bar);
            // Setting the index after the handler is attached fires it, which makes the Inbox the
            // current folder and fills the list.
            folder.SelectedIndex = 0;
            ShowControls();
            // Each DoQuit is guarded on its own, so one handler's exception does not stop the
            // rest.
            FormClosed += delegate { foreach (ADXOutlookAppEvents e in module.FindControls<ADXOutlookAppEvents>()) Guard(e.DoQuit); };
        }

        // An exception from the add-in's handler is caught and shown, as Add-in Express does.
        public static void Guard(Action act)
        {
            try { act(); }
            catch (Exception e) { MessageBox.Show(e.ToString(), "Add-in Express", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        void ShowItems()
        {
            // The selection is copied first because clearing the list and SetSelected can raise
            // SelectedIndexChanged, whose handler rewrites explorer.Selection.
            List<object> keep = explorer.Selection.Cast<object>().ToList();
            list.Items.Clear();
            shown.Clear();
            foreach (object i in explorer.CurrentFolder.Items)
            {
                // The item is added to shown before its list entry, so shown[i] exists when
                // SetSelected fires the selection handler for index i.
                shown.Add(i);
                list.Items.Add(Describe(i));
                if (keep.Contains(i)) list.SetSelected(list.Items.Count - 1, true);
            }
        }

        /// <summary>
        /// Mails show date, sender, To, subject and each attachment's file name in brackets.
        /// Contacts show name, e-mail, job and company, and appointments show start, subject and
        /// location. Any other item falls back to ToString.
        /// </summary>
        static string Describe(object i)
        {
            Outlook.MailItem m = i as Outlook.MailItem;
            if (m != null)
                return m.SentOn.ToString("yyyy-MM-dd HH:mm") + "   From: " + m.SenderName + "   To: " + m.To + "   " + m.Subject
                    + string.Concat(m.Attachments.Cast<Outlook.Attachment>().Select(a => "   [" + a.FileName + "]"));
            Outlook.ContactItem c = i as Outlook.ContactItem;
            if (c != null) return c.FirstName + " " + c.LastName + "   <" + c.Email1Address + ">   " + c.JobTitle + "   " + c.CompanyName;
            Outlook.AppointmentItem appointment = i as Outlook.AppointmentItem;
            return appointment != null ? appointment.Start.ToString("yyyy-MM-dd HH:mm") + "   " + appointment.Subject + "   " + appointment.Location : i.ToString();
        }

        // The ribbon tab for Outlook 2010 and later, else the explorer command bar, as the add-in sets them now.
        void ShowControls()
        {
            bar.Controls.Clear();
            bool ribbon = int.Parse(module.HostVersion.Split('.')[0]) >= 14;
            // Only top-level tabs or explorer command bars are passed to Add, which walks their
            // children itself.
            foreach (ADXControl c in module.FindControls<ADXControl>())
                if (ribbon ? c is ADXRibbonTab : c is ADXOlExplorerCommandBar) Add(c);
        }

        void Add(ADXControl c)
        {
            // Buttons become plain buttons. Popups and menus become a button with a down arrow
            // that opens a context menu of their direct children. Anything else (a tab, group or
            // bar) becomes a bold caption label followed by its children.
            if (c is ADXCommandBarButton || c is ADXRibbonButton)
            {
                Button b = Make(c, c.Caption);
                b.Click += delegate { Press(c); };
            }
            else if (c is ADXCommandBarPopup || c is ADXRibbonMenu)
            {
                Button b = Make(c, c.Caption + " \u25BE");
                ContextMenuStrip menu = new ContextMenuStrip();
                foreach (ADXControl k in c.Controls.OfType<ADXControl>())
                {
                    ToolStripMenuItem t = new ToolStripMenuItem(k.Caption, Picture(k)) { Enabled = k.Enabled, Visible = k.Visible };
                    t.Click += delegate { Press(k); };
                    menu.Items.Add(t);
                }
                b.Click += delegate { menu.Show(b, 0, b.Height); };
            }
            else
            {
                // A null Caption falls back to the command bar's CommandBarName.
                bar.Controls.Add(new Label { Text = (c.Caption ?? ((ADXOlExplorerCommandBar)c).CommandBarName) + ":", AutoSize = true, Margin = new Padding(6, 10, 0, 0), Font = new Font(Font, FontStyle.Bold) });
                foreach (ADXControl k in c.Controls.OfType<ADXControl>()) Add(k);
            }
        }

        Button Make(ADXControl c, string text)
        {
            // Enabled, Visible and the picture are copied when the button is built, so they only
            // change when ShowControls rebuilds the bar.
            Button b = new Button { Text = text, Enabled = c.Enabled, Visible = c.Visible, AutoSize = true, Image = Picture(c), TextImageRelation = TextImageRelation.ImageBeforeText };
            bar.Controls.Add(b);
            return b;
        }

        static Image Picture(ADXControl c)
        {
            // Returns no picture unless an ImageList is set and Image is a valid index, so an
            // Image of -1 means no picture.
            return c.ImageList != null && c.Image >= 0 && c.Image < c.ImageList.Images.Count ? c.ImageList.Images[c.Image] : null;
        }

        // Raises the control's Click/OnClick as the host does, then shows what the add-in changed.
        void Press(ADXControl c)
        {
            // Command bar buttons get DoClick(); any other control is treated as a ribbon button.
            // The call is guarded, so the rebuild below still runs after an exception.
            Guard(() => { if (c is ADXCommandBarButton) ((ADXCommandBarButton)c).DoClick(); else ((ADXRibbonButton)c).DoClick(false); });
            ShowControls();
            ShowItems();
        }
    }
}
