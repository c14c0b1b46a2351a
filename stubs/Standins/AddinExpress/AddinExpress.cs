// Stand-in for AddinExpress.MSO (Add-in Express, the host's add-in framework): the module base class,
// the command bar / ribbon controls and the Outlook application events that AddinModule uses.
// A host creates the module, sets HostApplication/HostVersion, calls RaiseAddinInitialize(), finds the
// controls with FindControls<T>() and raises their events with DoClick()/DoQuit().
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

namespace AddinExpress.MSO
{
    public delegate void ADXEvents_EventHandler(object sender, EventArgs e);
    public delegate void ADXClick_EventHandler(object sender);
    public delegate void ADXRibbonOnAction_EventHandler(object sender, IRibbonControl control, bool pressed);

    public enum ADXOfficeHostApp { ohaOutlook }
    [Flags] public enum ADXOlExplorerItemTypes { olMailItem = 1, olContactItem = 2, olAppointmentItem = 4 }
    [Flags] public enum ADXRibbons { msrOutlookMailRead = 1, msrOutlookMailCompose = 2, msrOutlookExplorer = 4 }
    public enum ADXRibbonXControlSize { RibbonXControlSizeRegular, RibbonXControlSizeLarge }

    public class ADXAddinModule : Component
    {
        public const string AddinsKey = @"Software\Microsoft\Office\Outlook\Addins\";
        public static ADXAddinModule CurrentInstance { get; private set; }
        public string AddinName { get; set; }
        public ADXOfficeHostApp SupportedApps { get; set; }
        public object HostApplication { get; set; }
        public string HostVersion { get; set; }
        public event ADXEvents_EventHandler AddinInitialize;

        public ADXAddinModule() { if (CurrentInstance == null) CurrentInstance = this; }

        public virtual IContainer GetContainer() { return null; }

        public virtual void UninstallControls()
        {
            foreach (ADXControl c in FindControls<ADXControl>()) c.Controls.Clear();
        }

        public List<T> FindControls<T>() where T : class
        {
            List<T> list = new List<T>();
            IContainer container = GetContainer();
            if (container != null)
                foreach (IComponent c in container.Components) if (c is T) list.Add((T)c);
            return list;
        }

        public void RaiseAddinInitialize()
        {
            CurrentInstance = this;
            if (AddinInitialize != null) AddinInitialize(this, EventArgs.Empty);
        }

        static string KeyOf(Type t)
        {
            object[] a = t.GetCustomAttributes(typeof(ProgIdAttribute), false);
            return AddinsKey + (a.Length > 0 ? ((ProgIdAttribute)a[0]).Value : t.FullName);
        }

        public static void ADXRegister(Type t)
        {
            // Only the Outlook add-in key is written here and no COM class is registered, while
            // Office needs the ProgID registered as a COM class to load an add-in listed under
            // this key.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyOf(t)))
            {
                key.SetValue("FriendlyName", t.Name);
                key.SetValue("LoadBehavior", 3, RegistryValueKind.DWord);
            }
        }

        public static void ADXUnregister(Type t)
        {
            Registry.CurrentUser.DeleteSubKeyTree(KeyOf(t), false);
        }
    }

    public interface IRibbonControl
    {
        string Id { get; }
        string Tag { get; }
        object Context { get; }
    }

    public class RibbonControlInfo : IRibbonControl
    {
        public RibbonControlInfo(string id, string tag, object context) { Id = id; Tag = tag; Context = context; }
        public string Id { get; private set; }
        public string Tag { get; private set; }
        public object Context { get; private set; }
    }

    // Common base of every control: joins the module's container; Controls holds its children, if any.
    public class ADXControl : Component
    {
        public ADXControl(IContainer container) { if (container != null) container.Add(this); }
        public List<Component> Controls { get; } = new List<Component>();
        public string Caption { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public int Image { get; set; } = -1;
        public ImageList ImageList { get; set; }
        public Color ImageTransparentColor { get; set; }
    }

    public class ADXOlExplorerCommandBar : ADXControl
    {
        public ADXOlExplorerCommandBar(IContainer container) : base(container) { }
        public string CommandBarName { get; set; }
        public string CommandBarTag { get; set; }
        public ADXOlExplorerItemTypes ItemTypes { get; set; }
        public bool Temporary { get; set; }
        public int UpdateCounter { get; set; }
        public bool UseForRibbon { get; set; }
    }

    public class ADXCommandBarControl : ADXControl
    {
        public ADXCommandBarControl(IContainer container) : base(container) { }
        public string ControlTag { get; set; }
        public bool Temporary { get; set; }
        public int UpdateCounter { get; set; }
        public bool BeginGroup { get; set; }
    }

    public class ADXCommandBarPopup : ADXCommandBarControl
    {
        public ADXCommandBarPopup(IContainer container) : base(container) { }
    }

    public class ADXCommandBarButton : ADXCommandBarControl
    {
        public ADXCommandBarButton(IContainer container) : base(container) { }
        public int FaceID { get; set; }
        public event ADXClick_EventHandler Click;

        // Raises Click as the host does: only for an enabled, visible button. Returns whether it was raised.
        public bool DoClick()
        {
            if (!Enabled || !Visible || Click == null) return false;
            Click(this);
            return true;
        }
    }

    public class ADXRibbonControl : ADXControl
    {
        public ADXRibbonControl(IContainer container) : base(container) { }
        public string Id { get; set; }
        public ADXRibbons Ribbons { get; set; }
        public ADXRibbonXControlSize Size { get; set; }
    }

    public class ADXRibbonTab : ADXRibbonControl { public ADXRibbonTab(IContainer container) : base(container) { } }
    public class ADXRibbonGroup : ADXRibbonControl { public ADXRibbonGroup(IContainer container) : base(container) { } }
    public class ADXRibbonMenu : ADXRibbonControl { public ADXRibbonMenu(IContainer container) : base(container) { } }

    public class ADXRibbonButton : ADXRibbonControl
    {
        public ADXRibbonButton(IContainer container) : base(container) { }
        public event ADXRibbonOnAction_EventHandler OnClick;

        public bool DoClick(bool pressed)
        {
            if (!Enabled || !Visible || OnClick == null) return false;
            // Tag and Context reach the handler as null, while in Office the Context of a ribbon
            // control is the window it belongs to (an explorer or inspector in Outlook).
            OnClick(this, new RibbonControlInfo(Id, null, null), pressed);
            return true;
        }
    }

    public class ADXOutlookAppEvents : Component
    {
        public ADXOutlookAppEvents(IContainer container) { if (container != null) container.Add(this); }
        public event EventHandler Quit;
        public void DoQuit() { if (Quit != null) Quit(this, EventArgs.Empty); }
    }
}
