/*
 * An Outlook add-in module that puts the same set of actions on an explorer command bar and on a
 * ribbon tab, then switches them between a signed-out and a signed-in layout. At start-up,
 * AddinModule_AddinInitialize reads settings from the registry. If a stored credential value is
 * present, it calls a license API; on success it sets commonmodule.gloginsuccess and calls
 * getstatus, which mirrors that flag onto every control. Most click handlers check the current
 * Outlook selection first and then open a form. The selection check requires 1 to 20 items, and
 * for most actions the first item must be a mail or contact. The static fields on commonmodule
 * carry the login state, the staffing type and the open form references between this module and
 * the forms. On Outlook quit, the user is logged out unless the session came from stored
 * credentials.
 */
using System;
using AddinExpress.MSO;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Collections.Specialized;
using System.Diagnostics;
using Melvatix;
using System.Drawing;
using Jayrock.Json;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Melvatix
{
  /// <summary>
  ///   Add-in Express Add-in Module
  /// </summary>
  [GuidAttribute("203A151A-51AC-45F6-B3B3-9D9FC63675C7"),
  ProgId("Melvatix.AddinModule")]
  public class AddinModule : ADXAddinModule
  {
      /// <summary>
      /// Explorer command bar shown for mail, contact and appointment folders. Whether it is also
      /// used in ribbon-based Outlook is decided at initialization from the host version.
      /// </summary>
      private ADXOlExplorerCommandBar MelvatixCommandBar;
      private ADXCommandBarButton signinBarButton;
      private ADXCommandBarButton signoutBarButton;
      private ADXCommandBarButton candidateBarButton;
      private ADXCommandBarButton clientBarButton;
      /// <summary>
      /// Raises Quit when Outlook closes, which is handled by adxOutlookEvents_Quit.
      /// </summary>
      private ADXOutlookAppEvents adxOutlookEvents;
      private ADXCommandBarButton pullevents;
      private ADXCommandBarButton Associatetojobopeningsbtn;
      private ADXCommandBarButton adxsettings;
      private ADXCommandBarButton adxhelp;
      /// <summary>
      /// Drop-down on the command bar that holds the sign-in, sign-out, log file and about entries,
      /// matching adxRibbonMenu1 on the ribbon.
      /// </summary>
      private ADXCommandBarPopup Popupmelvatix;
      private ADXCommandBarButton CommandBarButtonsignin;
      private ADXCommandBarButton CommandBarButtonsignout;
      private ADXCommandBarButton CommandBarButtonlogfile;
      private ADXCommandBarButton adxaddemail;
      /// <summary>
      /// Ribbon tab shown in the Outlook explorer and in the mail read and compose windows, holding
      /// Melvatixgroup.
      /// </summary>
      private ADXRibbonTab Melvatixribbon;
      private ADXRibbonGroup Melvatixgroup;
      private ADXRibbonButton signoutribbon;
      private ADXRibbonButton addcandidateribbon;
      private ADXRibbonButton addclientribbon;
      private ADXRibbonButton addemailribbon;
      private ADXRibbonButton pulleventsribbon;
      private ADXRibbonButton Signinribbon;
      private ADXRibbonMenu adxRibbonMenu1;
      private ADXRibbonButton signinmenubutton;
      private ADXRibbonButton menusignout;
      private ADXRibbonButton menusendlogfile;
      private ADXRibbonButton settingribbon;
      private ADXRibbonButton helpribbon;
      /// <summary>
      /// Shared icon strip whose indices 0 to 9 are named in InitializeComponent. Each control's
      /// Image value is an index into this list, so reordering the images changes every button
      /// icon.
      /// </summary>
      private ImageList imageList7;
      private ADXCommandBarButton adxbaraboutus;
      private ADXRibbonButton adxRibbonaboutus;
      /// <summary>
      /// Owns every control created in InitializeComponent so they are disposed together.
      /// GetContainer hands it to the base module.
      /// </summary>
      private System.ComponentModel.IContainer components;
	
    public AddinModule()
    {
      //Application.EnableVisualStyles needs to be called before any Windows Form are created
      Application.EnableVisualStyles();
      // All controls and their event handlers are created and wired here, before Outlook asks the
      // module for its UI.
      InitializeComponent();
    }
	
	/// <summary>
	/// Builds the command bar and the ribbon with matching buttons and hooks their click handlers,
	/// the Quit event and AddinInitialize. Sign-out, send log file and all add/pull actions start
	/// disabled, and the ribbon sign-out and pull-events buttons start hidden, so the UI begins in
	/// the signed-out layout until getstatus runs. Pull events and job-opening association are also
	/// hidden on the command bar, and getstatus only changes their Enabled state. Temporary
	/// controls are not persisted by Office between sessions.
	/// </summary>
	private void InitializeComponent()
	{
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddinModule));
        this.MelvatixCommandBar = new AddinExpress.MSO.ADXOlExplorerCommandBar(this.components);
        this.Popupmelvatix = new AddinExpress.MSO.ADXCommandBarPopup(this.components);
        this.CommandBarButtonsignin = new AddinExpress.MSO.ADXCommandBarButton(this.components);
        this.imageList7 = new System.Windows.Forms.ImageList(this.components);
        this.CommandBarButtonsignout = new AddinExpress.MSO.ADXCommandBarButton(this.components);
        this.CommandBarButtonlogfile = new AddinExpress.MSO.ADXCommandBarButton(this.components);
        this.adxbaraboutus = new AddinExpress.MSO.ADXCommandBarButton(this.components);
        this.signinBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
        this.signoutBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
        this.candidateBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
        this.clientBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
        this.adxaddemail = new AddinExpress.MSO.ADXCommandBarButton(this.components);
        this.pullevents = new AddinExpress.MSO.ADXCommandBarButton(this.components);
        this.Associatetojobopeningsbtn = new AddinExpress.MSO.ADXCommandBarButton(this.components);
        this.adxsettings = new AddinExpress.MSO.ADXCommandBarButton(this.components);
        this.adxhelp = new AddinExpress.MSO.ADXCommandBarButton(this.components);
        this.adxOutlookEvents = new AddinExpress.MSO.ADXOutlookAppEvents(this.components);
        this.Melvatixribbon = new AddinExpress.MSO.ADXRibbonTab(this.components);
        this.Melvatixgroup = new AddinExpress.MSO.ADXRibbonGroup(this.components);
        this.adxRibbonMenu1 = new AddinExpress.MSO.ADXRibbonMenu(this.components);
        this.signinmenubutton = new AddinExpress.MSO.ADXRibbonButton(this.components);
        this.menusignout = new AddinExpress.MSO.ADXRibbonButton(this.components);
        this.menusendlogfile = new AddinExpress.MSO.ADXRibbonButton(this.components);
        this.adxRibbonaboutus = new AddinExpress.MSO.ADXRibbonButton(this.components);
        this.Signinribbon = new AddinExpress.MSO.ADXRibbonButton(this.components);
        this.signoutribbon = new AddinExpress.MSO.ADXRibbonButton(this.components);
        this.addcandidateribbon = new AddinExpress.MSO.ADXRibbonButton(this.components);
        this.addclientribbon = new AddinExpress.MSO.ADXRibbonButton(this.components);
        this.addemailribbon = new AddinExpress.MSO.ADXRibbonButton(this.components);
        this.pulleventsribbon = new AddinExpress.MSO.ADXRibbonButton(this.components);
        this.settingribbon = new AddinExpress.MSO.ADXRibbonButton(this.components);
        this.helpribbon = new AddinExpress.MSO.ADXRibbonButton(this.components);
        // 
        // MelvatixCommandBar
        // 
        this.MelvatixCommandBar.CommandBarName = "Melvatix";
        this.MelvatixCommandBar.CommandBarTag = "bd07dbab-77c0-4ade-9a45-e68c370f85f9";
        this.MelvatixCommandBar.Controls.Add(this.Popupmelvatix);
        this.MelvatixCommandBar.Controls.Add(this.signinBarButton);
        this.MelvatixCommandBar.Controls.Add(this.signoutBarButton);
        this.MelvatixCommandBar.Controls.Add(this.candidateBarButton);
        this.MelvatixCommandBar.Controls.Add(this.clientBarButton);
        this.MelvatixCommandBar.Controls.Add(this.adxaddemail);
        this.MelvatixCommandBar.Controls.Add(this.pullevents);
        this.MelvatixCommandBar.Controls.Add(this.Associatetojobopeningsbtn);
        this.MelvatixCommandBar.Controls.Add(this.adxsettings);
        this.MelvatixCommandBar.Controls.Add(this.adxhelp);
        this.MelvatixCommandBar.ItemTypes = AddinExpress.MSO.ADXOlExplorerItemTypes.olMailItem | AddinExpress.MSO.ADXOlExplorerItemTypes.olContactItem | AddinExpress.MSO.ADXOlExplorerItemTypes.olAppointmentItem;
        this.MelvatixCommandBar.Temporary = true;
        this.MelvatixCommandBar.UpdateCounter = 23;
        // 
        // Popupmelvatix
        // 
        this.Popupmelvatix.BeginGroup = true;
        this.Popupmelvatix.Caption = commonresource.plugin_title;
        this.Popupmelvatix.Controls.Add(this.CommandBarButtonsignin);
        this.Popupmelvatix.Controls.Add(this.CommandBarButtonsignout);
        this.Popupmelvatix.Controls.Add(this.CommandBarButtonlogfile);
        this.Popupmelvatix.Controls.Add(this.adxbaraboutus);
        this.Popupmelvatix.ControlTag = "a5fef864-e613-40d8-ac91-a60f4aeee801";
        this.Popupmelvatix.Temporary = true;
        this.Popupmelvatix.UpdateCounter = 5;
        // 
        // CommandBarButtonsignin
        // 
        this.CommandBarButtonsignin.Caption = commonresource.commandbar_signin;
        this.CommandBarButtonsignin.ControlTag = "9c747e30-d9ed-49c2-8875-5b6c68b9663b";
        this.CommandBarButtonsignin.Image = 6;
        this.CommandBarButtonsignin.ImageList = this.imageList7;
        this.CommandBarButtonsignin.ImageTransparentColor = System.Drawing.Color.Transparent;
        this.CommandBarButtonsignin.Temporary = true;
        this.CommandBarButtonsignin.UpdateCounter = 10;
        this.CommandBarButtonsignin.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.CommandBarButtonsignin_Click);
        // 
        // imageList7
        // 
        this.imageList7.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList7.ImageStream")));
        this.imageList7.TransparentColor = System.Drawing.Color.Transparent;
        this.imageList7.Images.SetKeyName(0, "add-candidate.png");
        this.imageList7.Images.SetKeyName(1, "add-client.png");
        this.imageList7.Images.SetKeyName(2, "email.png");
        this.imageList7.Images.SetKeyName(3, "help.png");
        this.imageList7.Images.SetKeyName(4, "pull-event.png");
        this.imageList7.Images.SetKeyName(5, "settings.png");
        this.imageList7.Images.SetKeyName(6, "sign-in.png");
        this.imageList7.Images.SetKeyName(7, "logout.png");
        this.imageList7.Images.SetKeyName(8, "log.png");
        this.imageList7.Images.SetKeyName(9, "chair2.png");
        // 
        // CommandBarButtonsignout
        // 
        this.CommandBarButtonsignout.Caption = commonresource.commandbar_signout;
        this.CommandBarButtonsignout.ControlTag = "d6d2b2bf-2c18-4ada-abb7-c84014f31638";
        this.CommandBarButtonsignout.Enabled = false;
        this.CommandBarButtonsignout.Image = 7;
        this.CommandBarButtonsignout.ImageList = this.imageList7;
        this.CommandBarButtonsignout.ImageTransparentColor = System.Drawing.Color.Transparent;
        this.CommandBarButtonsignout.Temporary = true;
        this.CommandBarButtonsignout.UpdateCounter = 11;
        this.CommandBarButtonsignout.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.CommandBarButtonsignout_Click);
        // 
        // CommandBarButtonlogfile
        // 
        this.CommandBarButtonlogfile.Caption = commonresource.send_logfile;
        this.CommandBarButtonlogfile.ControlTag = "e2e74953-9164-483f-bbd6-9a182d9de9b9";
        this.CommandBarButtonlogfile.Enabled = false;
        this.CommandBarButtonlogfile.Image = 8;
        this.CommandBarButtonlogfile.ImageList = this.imageList7;
        this.CommandBarButtonlogfile.ImageTransparentColor = System.Drawing.Color.Transparent;
        this.CommandBarButtonlogfile.Temporary = true;
        this.CommandBarButtonlogfile.UpdateCounter = 11;
        this.CommandBarButtonlogfile.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.CommandBarButtonlogfile_Click);
        // 
        // adxbaraboutus
        // 
        this.adxbaraboutus.Caption = commonresource.commandbar_aboutus;
        this.adxbaraboutus.ControlTag = "6d7e40a3-eecf-4d26-8d6a-d997953e24c1";
        this.adxbaraboutus.ImageTransparentColor = System.Drawing.Color.Transparent;
        this.adxbaraboutus.Temporary = true;
        this.adxbaraboutus.UpdateCounter = 8;
        this.adxbaraboutus.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxbaraboutus_Click);
        // 
        // signinBarButton
        // 
        this.signinBarButton.BeginGroup = true;
        this.signinBarButton.Caption = commonresource.commandbar_signin;
        this.signinBarButton.ControlTag = "ee9ef6c8-4c59-4a94-adfb-20f2b39132ab";
        this.signinBarButton.FaceID = 1018;
        this.signinBarButton.Image = 6;
        this.signinBarButton.ImageList = this.imageList7;
        this.signinBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
        this.signinBarButton.Temporary = true;
        this.signinBarButton.UpdateCounter = 18;
        this.signinBarButton.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.signinBarButton_Click);
        // 
        // signoutBarButton
        // 
        this.signoutBarButton.BeginGroup = true;
        this.signoutBarButton.Caption = commonresource.commandbar_signout;
        this.signoutBarButton.ControlTag = "24527799-c047-4417-bdd1-74630db453b5";
        this.signoutBarButton.Enabled = false;
        this.signoutBarButton.FaceID = 1017;
        this.signoutBarButton.Image = 7;
        this.signoutBarButton.ImageList = this.imageList7;
        this.signoutBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
        this.signoutBarButton.Temporary = true;
        this.signoutBarButton.UpdateCounter = 24;
        this.signoutBarButton.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.signoutBarButton_Click);
        // 
        // candidateBarButton
        // 
        this.candidateBarButton.BeginGroup = true;
        this.candidateBarButton.Caption = "Add Candidate";
        this.candidateBarButton.ControlTag = "6361272c-500d-4edf-9de2-78ca0997b2e1";
        this.candidateBarButton.Enabled = false;
        this.candidateBarButton.FaceID = 1015;
        this.candidateBarButton.Image = 0;
        this.candidateBarButton.ImageList = this.imageList7;
        this.candidateBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
        this.candidateBarButton.Temporary = true;
        this.candidateBarButton.UpdateCounter = 20;
        this.candidateBarButton.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.candidateBarButton_Click);
        // 
        // clientBarButton
        // 
        this.clientBarButton.BeginGroup = true;
        this.clientBarButton.Caption = "Add Client contact";
        this.clientBarButton.ControlTag = "2f2c809c-25ed-454f-84b3-3e40ac7a7bd9";
        this.clientBarButton.Enabled = false;
        this.clientBarButton.Image = 1;
        this.clientBarButton.ImageList = this.imageList7;
        this.clientBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
        this.clientBarButton.Temporary = true;
        this.clientBarButton.UpdateCounter = 16;
        this.clientBarButton.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.clientBarButton_Click);
        // 
        // adxaddemail
        // 
        this.adxaddemail.BeginGroup = true;
        this.adxaddemail.Caption = "Add Email";
        this.adxaddemail.ControlTag = "5b0d3a06-4524-4378-bd5a-b748dfbc1123";
        this.adxaddemail.Enabled = false;
        this.adxaddemail.Image = 2;
        this.adxaddemail.ImageList = this.imageList7;
        this.adxaddemail.ImageTransparentColor = System.Drawing.Color.Transparent;
        this.adxaddemail.Temporary = true;
        this.adxaddemail.UpdateCounter = 15;
        this.adxaddemail.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxaddemail_Click);
        // 
        // pullevents
        // 
        this.pullevents.BeginGroup = true;
        this.pullevents.Caption = commonresource.commandbar_pullevents;
        this.pullevents.ControlTag = "d3c2f8b2-b072-4330-aa90-78f822402004";
        this.pullevents.Enabled = false;
        this.pullevents.Image = 4;
        this.pullevents.ImageList = this.imageList7;
        this.pullevents.ImageTransparentColor = System.Drawing.Color.Transparent;
        this.pullevents.Temporary = true;
        this.pullevents.UpdateCounter = 17;
        this.pullevents.Visible = false;
        this.pullevents.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.pullevents_Click);
        // 
        // Associatetojobopeningsbtn
        // 
        this.Associatetojobopeningsbtn.BeginGroup = true;
        this.Associatetojobopeningsbtn.Caption = "Associate to job opening";
        this.Associatetojobopeningsbtn.ControlTag = "0dd8b102-888c-4dc6-8bcb-5214a80e39b2";
        this.Associatetojobopeningsbtn.Enabled = false;
        this.Associatetojobopeningsbtn.ImageTransparentColor = System.Drawing.Color.Transparent;
        this.Associatetojobopeningsbtn.Temporary = true;
        this.Associatetojobopeningsbtn.UpdateCounter = 13;
        this.Associatetojobopeningsbtn.Visible = false;
        this.Associatetojobopeningsbtn.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.Associatetojobopeningsbtn_Click);
        // 
        // adxsettings
        // 
        this.adxsettings.BeginGroup = true;
        this.adxsettings.Caption = commonresource.commandar_settings;
        this.adxsettings.ControlTag = "e6e31c78-1977-4730-a624-88cb8b4e832c";
        this.adxsettings.Image = 5;
        this.adxsettings.ImageList = this.imageList7;
        this.adxsettings.ImageTransparentColor = System.Drawing.Color.Transparent;
        this.adxsettings.Temporary = true;
        this.adxsettings.UpdateCounter = 11;
        this.adxsettings.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxsettings_Click);
        // 
        // adxhelp
        // 
        this.adxhelp.BeginGroup = true;
        this.adxhelp.Caption = commonresource.commandbar_help;
        this.adxhelp.ControlTag = "42996d5b-1bfa-4356-af5b-0cfb9a87a025";
        this.adxhelp.Image = 3;
        this.adxhelp.ImageList = this.imageList7;
        this.adxhelp.ImageTransparentColor = System.Drawing.Color.Transparent;
        this.adxhelp.Temporary = true;
        this.adxhelp.UpdateCounter = 11;
        this.adxhelp.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxhelp_Click);
        // 
        // adxOutlookEvents
        // 
        this.adxOutlookEvents.Quit += new System.EventHandler(this.adxOutlookEvents_Quit);
        // 
        // Melvatixribbon
        // 
        this.Melvatixribbon.Caption = commonresource.plugin_title;
        this.Melvatixribbon.Controls.Add(this.Melvatixgroup);
        this.Melvatixribbon.Id = "adxRibbonTab_418f7930ef1e4ce09638d2bcc8793f34";
        this.Melvatixribbon.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead | AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose | AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
        // 
        // Melvatixgroup
        // 
        this.Melvatixgroup.Caption = commonresource.plugin_title;
        this.Melvatixgroup.Controls.Add(this.adxRibbonMenu1);
        this.Melvatixgroup.Controls.Add(this.Signinribbon);
        this.Melvatixgroup.Controls.Add(this.signoutribbon);
        this.Melvatixgroup.Controls.Add(this.addcandidateribbon);
        this.Melvatixgroup.Controls.Add(this.addclientribbon);
        this.Melvatixgroup.Controls.Add(this.addemailribbon);
        this.Melvatixgroup.Controls.Add(this.pulleventsribbon);
        this.Melvatixgroup.Controls.Add(this.settingribbon);
        this.Melvatixgroup.Controls.Add(this.helpribbon);
        this.Melvatixgroup.Id = "adxRibbonGroup_9f3b2aa7ef5c46f98850f3c405ec3ea2";
        this.Melvatixgroup.ImageTransparentColor = System.Drawing.Color.Transparent;
        this.Melvatixgroup.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead | AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose | AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
        // 
        // adxRibbonMenu1
        // 
        this.adxRibbonMenu1.Caption = commonresource.plugin_title;
        this.adxRibbonMenu1.Controls.Add(this.signinmenubutton);
        this.adxRibbonMenu1.Controls.Add(this.menusignout);
        this.adxRibbonMenu1.Controls.Add(this.menusendlogfile);
        this.adxRibbonMenu1.Controls.Add(this.adxRibbonaboutus);
        this.adxRibbonMenu1.Id = "adxRibbonMenu_4329d2ac2a1f4e1abc53bd543f150403";
        this.adxRibbonMenu1.Image = 9;
        this.adxRibbonMenu1.ImageList = this.imageList7;
        this.adxRibbonMenu1.ImageTransparentColor = System.Drawing.Color.White;
        this.adxRibbonMenu1.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead | AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose | AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
        this.adxRibbonMenu1.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonXControlSizeLarge;
        // 
        // signinmenubutton
        // 
        this.signinmenubutton.Caption = commonresource.commandbar_signin;
        this.signinmenubutton.Id = "adxRibbonButton_5373d5813ee44db284f70d0c41ddcbdf";
        this.signinmenubutton.Image = 6;
        this.signinmenubutton.ImageList = this.imageList7;
        this.signinmenubutton.ImageTransparentColor = System.Drawing.Color.Transparent;
        this.signinmenubutton.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead | AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose | AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
        this.signinmenubutton.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.signinmenubutton_OnClick);
        // 
        // menusignout
        // 
        this.menusignout.Caption = commonresource.commandbar_signout;
        this.menusignout.Id = "adxRibbonButton_5664510578204421be3503af5d373c9b";
        this.menusignout.Image = 7;
        this.menusignout.ImageList = this.imageList7;
        this.menusignout.ImageTransparentColor = System.Drawing.Color.Transparent;
        this.menusignout.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead | AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose | AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
        this.menusignout.Visible = false;
        this.menusignout.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.menusignout_OnClick);
        // 
        // menusendlogfile
        // 
        this.menusendlogfile.Caption = commonresource.send_logfile;
        this.menusendlogfile.Enabled = false;
        this.menusendlogfile.Id = "adxRibbonButton_20fb37e5e8034b7684e625ca7498c2e9";
        this.menusendlogfile.Image = 8;
        this.menusendlogfile.ImageList = this.imageList7;
        this.menusendlogfile.ImageTransparentColor = System.Drawing.Color.Transparent;
        this.menusendlogfile.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead | AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose | AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
        this.menusendlogfile.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.menusendlogfile_OnClick);
        // 
        // adxRibbonaboutus
        // 
        this.adxRibbonaboutus.Caption = commonresource.commandbar_aboutus;
        this.adxRibbonaboutus.Id = "adxRibbonButton_1b6fe8c31e9a46288815e0600555186d";
        this.adxRibbonaboutus.ImageTransparentColor = System.Drawing.Color.Transparent;
        this.adxRibbonaboutus.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead | AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose | AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
        this.adxRibbonaboutus.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonaboutus_OnClick);
        // 
        // Signinribbon
        // 
        this.Signinribbon.Caption = commonresource.commandbar_signin;
        this.Signinribbon.Id = "adxRibbonButton_51d7003534834f829c44df1954800edb";
        this.Signinribbon.Image = 6;
        this.Signinribbon.ImageList = this.imageList7;
        this.Signinribbon.ImageTransparentColor = System.Drawing.Color.Transparent;
        this.Signinribbon.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead | AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose | AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
        this.Signinribbon.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonXControlSizeLarge;
        this.Signinribbon.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.Signinribbon_OnClick);
        // 
        // signoutribbon
        // 
        this.signoutribbon.Caption = commonresource.commandbar_signout;
        this.signoutribbon.Enabled = false;
        this.signoutribbon.Id = "adxRibbonButton_76fbc3912cdb493e91829dc5337b96e9";
        this.signoutribbon.Image = 7;
        this.signoutribbon.ImageList = this.imageList7;
        this.signoutribbon.ImageTransparentColor = System.Drawing.Color.Transparent;
        this.signoutribbon.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead | AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose | AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
        this.signoutribbon.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonXControlSizeLarge;
        this.signoutribbon.Visible = false;
        this.signoutribbon.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.signoutribbon_OnClick);
        // 
        // addcandidateribbon
        // 
        this.addcandidateribbon.Caption = "Add Candidate";
        this.addcandidateribbon.Enabled = false;
        this.addcandidateribbon.Id = "adxRibbonButton_cbd75fc5a2e94702b857f95d017670fb";
        this.addcandidateribbon.Image = 0;
        this.addcandidateribbon.ImageList = this.imageList7;
        this.addcandidateribbon.ImageTransparentColor = System.Drawing.Color.Transparent;
        this.addcandidateribbon.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead | AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose | AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
        this.addcandidateribbon.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonXControlSizeLarge;
        this.addcandidateribbon.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.addcandidateribbon_OnClick);
        // 
        // addclientribbon
        // 
        this.addclientribbon.Caption = "Add Client contact";
        this.addclientribbon.Enabled = false;
        this.addclientribbon.Id = "adxRibbonButton_e352d79df7ed41eda77a63b97ec0799f";
        this.addclientribbon.Image = 1;
        this.addclientribbon.ImageList = this.imageList7;
        this.addclientribbon.ImageTransparentColor = System.Drawing.Color.Transparent;
        this.addclientribbon.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead | AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose | AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
        this.addclientribbon.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonXControlSizeLarge;
        this.addclientribbon.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.addclientribbon_OnClick);
        // 
        // addemailribbon
        // 
        this.addemailribbon.Caption = "Add  Mail";
        this.addemailribbon.Enabled = false;
        this.addemailribbon.Id = "adxRibbonButton_d0b465b0533948489aab7db5252dd483";
        this.addemailribbon.Image = 2;
        this.addemailribbon.ImageList = this.imageList7;
        this.addemailribbon.ImageTransparentColor = System.Drawing.Color.Transparent;
        this.addemailribbon.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead | AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose | AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
        this.addemailribbon.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonXControlSizeLarge;
        this.addemailribbon.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.addemailribbon_OnClick);
        // 
        // pulleventsribbon
        // 
        this.pulleventsribbon.Caption = commonresource.commandbar_pullevents;
        this.pulleventsribbon.Enabled = false;
        this.pulleventsribbon.Id = "adxRibbonButton_b8dd2d63419b4466937e86be70930a57";
        this.pulleventsribbon.Image = 4;
        this.pulleventsribbon.ImageList = this.imageList7;
        this.pulleventsribbon.ImageTransparentColor = System.Drawing.Color.Transparent;
        this.pulleventsribbon.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead | AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose | AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
        this.pulleventsribbon.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonXControlSizeLarge;
        this.pulleventsribbon.Visible = false;
        this.pulleventsribbon.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.pulleventsribbon_OnClick);
        // 
        // settingribbon
        // 
        this.settingribbon.Caption = commonresource.commandar_settings;
        this.settingribbon.Id = "adxRibbonButton_291c563749a3454bb304c9e9242ead06";
        this.settingribbon.Image = 5;
        this.settingribbon.ImageList = this.imageList7;
        this.settingribbon.ImageTransparentColor = System.Drawing.Color.Transparent;
        this.settingribbon.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead | AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose | AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
        this.settingribbon.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonXControlSizeLarge;
        this.settingribbon.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.settingribbon_OnClick);
        // 
        // helpribbon
        // 
        this.helpribbon.Caption = commonresource.commandbar_help;
        this.helpribbon.Id = "adxRibbonButton_3051667dfc2e49d6b7c627391584ba9b";
        this.helpribbon.Image = 3;
        this.helpribbon.ImageList = this.imageList7;
        this.helpribbon.ImageTransparentColor = System.Drawing.Color.Transparent;
        this.helpribbon.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead | AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose | AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
        this.helpribbon.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonXControlSizeLarge;
        this.helpribbon.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.helpribbon_OnClick);
        // 
        // AddinModule
        // 
        this.AddinName = "Melvatix";
        this.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaOutlook;
        this.AddinInitialize += new AddinExpress.MSO.ADXEvents_EventHandler(this.AddinModule_AddinInitialize);

    }
	
	/// <summary>
	/// Returns the component container, creating one if InitializeComponent has not yet done so, so
	/// the base class never receives null.
	/// </summary>
	public override System.ComponentModel.IContainer GetContainer()
	{
		if (components == null)
			components = new System.ComponentModel.Container();
		return components;
	}
	
	/// <summary>
	/// Runs when the assembly is registered for COM and passes the type to the Add-in Express
	/// registration helper, which sets up the add-in with Outlook.
	/// </summary>
	[ComRegisterFunction()]
	public static void AddinRegister(Type t)
	{
		ADXRegister(t);
	}
	
	/// <summary>
	/// Counterpart to AddinRegister, run on COM unregistration.
	/// </summary>
	[ComUnregisterFunction()]
	public static void AddinUnregister(Type t)
	{
		ADXUnregister(t);
	}

		/// <summary>
		/// Adds nothing to the base behaviour; it exists only as an override point.
		/// </summary>
		public override void UninstallControls()
		{
			base.UninstallControls();
		}
		
		///<summary>
		/// Add-in Express Add-in Module 
		///</summary>
		///<remarks>
		/// Use this property to get a strong-typed reference to the current instance of the Add-in Express Add-in Module
		///</remarks>
		public static AddinModule CurrentInstance
		{
			// Uses an 'as' cast, so it yields null when the current module is not an AddinModule.
			get
			{ return((ADXAddinModule.CurrentInstance) as AddinModule);}
		}
			
		/// <summary>
		/// Returns the host application as an Outlook application object.
		/// </summary>
		public Outlook._Application OutlookApp
		{
			// Also an 'as' cast, so it is null if the host is not Outlook.
			get { return base.HostApplication as Outlook._Application; }
		}

        /// <summary>
        /// Shows the login form modally. getstatus is called only if gloginsuccess is true after
        /// the form closes, so a cancelled or failed login leaves the controls as they were. The
        /// same pattern is used by the three other sign-in handlers.
        /// </summary>
        private void signinBarButton_Click(object sender)
        {
            commonmodule.frmlog = new frmlogin();
            commonmodule.frmlog.ShowDialog();
            if (commonmodule.gloginsuccess) { getstatus(); }
        }
        /// <summary>
        /// Turns "key=value" lines into a collection. Lines starting with '#' and lines without '='
        /// are dropped. For example, "a=1\n#x\nb=c=d" yields a=1 and b="c=d", because the split
        /// stops at the first '='. Null or empty input returns null rather than an empty
        /// collection.
        /// </summary>
        public NameValueCollection parseOutput(string result)
        {
            if (string.IsNullOrEmpty(result)) { return null; }
            NameValueCollection output = new NameValueCollection();
            StringReader sr = new StringReader(result);
            while (true)
            {
                string s = sr.ReadLine();
                if (s == null) break;
                if (!s.StartsWith("#"))
                {
                    string[] keyval = s.Split(new char[] { '=' }, 2);
                    if (keyval.Length > 1)
                    {
                        // NameValueCollection.Add keeps duplicate keys: GetValues returns both
                        // values, while Get returns them joined with commas.
                        output.Add(keyval[0], keyval[1]);
                    }
                }
            }
            return output;
        }
        /// <summary>
        /// Sets Enabled and Visible on every command-bar and ribbon control from gloginsuccess, so
        /// it must be called after anything that changes that flag. Each branch sets the opposite
        /// values of the other, apart from the client-contact visibility rules.
        /// </summary>
        public void getstatus()
        {
            if (commonmodule.gloginsuccess)
            {
                this.signoutBarButton.Enabled = true;
                this.signinBarButton.Enabled = false;
                this.signinBarButton.Visible = false;
                this.signoutBarButton.Visible = true;
                this.candidateBarButton.Enabled = true;
                this.clientBarButton.Enabled = true;
                this.pullevents.Enabled = true;
                this.Associatetojobopeningsbtn.Enabled = true;
                this.adxaddemail.Enabled = true;
                this.CommandBarButtonsignin.Visible = false;
                this.CommandBarButtonsignout.Visible = true;
                this.CommandBarButtonsignout.Enabled = true;
                this.CommandBarButtonlogfile.Enabled = true;
                this.signoutribbon.Enabled = true;
                this.Signinribbon.Enabled = false;
                this.Signinribbon.Visible = false;
                this.signoutribbon.Visible = true;
                this.addcandidateribbon.Enabled = true;
                this.addclientribbon.Enabled = true;
                
                // Client-contact buttons are shown only when commonmodule.staffingtype is the
                // string "2"; any other value, including null, hides them.
                if (commonmodule.staffingtype == "2")
                {
                    this.addclientribbon.Visible = true;
                    this.clientBarButton.Visible = true;
                }
                else
                {
                    this.addclientribbon.Visible = false;
                    this.clientBarButton.Visible = false;
                }
                this.pulleventsribbon.Enabled = true;
                this.addemailribbon.Enabled = true;
                this.menusignout.Enabled = true;
                this.menusignout.Visible = true;
                this.signinmenubutton.Enabled = false;
                this.signinmenubutton.Visible = false;
                this.menusendlogfile.Enabled = true;
            }
            else if (!commonmodule.gloginsuccess)
            {
                this.signoutBarButton.Enabled = false;
                this.signinBarButton.Enabled = true;
                this.signinBarButton.Visible = true;
                this.signoutBarButton.Visible = false;
                this.candidateBarButton.Enabled = false;
                this.clientBarButton.Enabled = false;
                this.pullevents.Enabled = false;
                this.Associatetojobopeningsbtn.Enabled = false;
                this.adxaddemail.Enabled = false;
                this.CommandBarButtonsignin.Visible = true;
                this.CommandBarButtonsignout.Visible = false;
                this.CommandBarButtonsignout.Enabled = false;
                this.CommandBarButtonlogfile.Enabled = false;
                this.signoutribbon.Enabled = false;
                this.signoutribbon.Visible = false;
                this.Signinribbon.Enabled = true;
                this.Signinribbon.Visible = true;
                this.addcandidateribbon.Enabled = false;
                this.addclientribbon.Enabled = false;
                // When signed out, only the ribbon client button's visibility follows
                // staffingtype; the command-bar client button keeps whatever visibility it last
                // had.
                if (commonmodule.staffingtype == "2")
                {
                    this.addclientribbon.Visible = true;
                }
                else
                {
                    this.addclientribbon.Visible = false;
                }
                this.pulleventsribbon.Enabled = false;
                this.addemailribbon.Enabled = false;
                this.menusignout.Enabled = false;
                this.menusignout.Visible = false;
                this.signinmenubutton.Enabled = true;
                this.signinmenubutton.Visible = true;
                this.menusendlogfile.Enabled = false;
            }
        }


        /// <summary>
        /// Clearing storecredentials first means the Quit handler will also log out later.
        /// getstatus runs after logout, so the buttons reflect whatever gloginsuccess logout
        /// leaves. The other three sign-out handlers follow the same order.
        /// </summary>
        private void signoutBarButton_Click(object sender)
        {
            functionsss commonfunctionss = new functionsss();
            commonmodule.storecredentials = false;
            commonfunctionss.logout();
            getstatus();
        }

        /// <summary>
        /// Reads the active explorer's selection through a new Outlook application object and
        /// decides between a form and an error message. For example, 0 items gives the "select an
        /// item" message, 21 items gives the over-twenty message, and 5 items with a mail first
        /// opens a candidate form. This handler has no try/catch, so COM exceptions escape to the
        /// host.
        /// </summary>
        private void candidateBarButton_Click(object sender)
        {
            Outlook.Application outlookapp = new Outlook.ApplicationClass();
            Outlook.MAPIFolder crntfldr = outlookapp.ActiveExplorer().CurrentFolder;
            functionsss commonfunctionss = new functionsss();
            bool add = true;
            if (outlookapp.ActiveExplorer().Selection.Count > 0)
            {
                // Selections above 20 items are refused. The limit is also inserted into the
                // message, which is formatted with the candidate label.
                if (outlookapp.ActiveExplorer().Selection.Count > 20) { add = false; }
                if (add == true)
                {
                    // Outlook collections are 1-based, and only this first item's type is checked;
                    // the rest of the selection is not inspected here.
                    object item = outlookapp.ActiveExplorer().Selection.Item(1);
                    if (item is Outlook.MailItem)
                    {
                        // staffingtype "2" opens Addcandidatewithlatest; any other value opens
                        // Addcandidatewotcontactwithlatest. Either form is stored on commonmodule
                        // and shown modally.
                        if (commonmodule.staffingtype == "2")
                        {
                            commonmodule.Formaddingcandidate = new Addcandidatewithlatest();
                            commonmodule.Formaddingcandidate.ShowDialog();

                        }
                        else
                        {
                            commonmodule.frmwotcontact = new Addcandidatewotcontactwithlatest();
                            commonmodule.frmwotcontact.ShowDialog();
                        }
                    }
                    else if (item is Outlook.ContactItem)
                    {
                        if (commonmodule.staffingtype == "2")
                        {

                            commonmodule.Formaddingcandidate = new Addcandidatewithlatest();
                            commonmodule.Formaddingcandidate.ShowDialog();
                        }
                        else
                        {
                            commonmodule.frmwotcontact = new Addcandidatewotcontactwithlatest();
                            commonmodule.frmwotcontact.ShowDialog();
                        }

                    }
                    else { commonfunctionss.Showmsgwindow(commonresource.addascandidate_selectotherthanmailcontact, 1); }
                }
                else { commonfunctionss.Showmsgwindow(String.Format(commonresource.addascandidate_selectmorethantwentyitems, commonresource.errorformmessage_labelmodule_labelcandidate), 1); }
            }
            else
            {
                commonfunctionss.Showmsgwindow(commonresource.addascandidate_withoutsingleitem_errorselectsingleitemforcandidate, 1);
            }
        }

        /// <summary>
        /// Same selection checks as adding a candidate. The client-contact form is opened with
        /// Show, not ShowDialog, so the handler returns while the form stays open, referenced from
        /// commonmodule.frmaddclientcontact.
        /// </summary>
        private void clientBarButton_Click(object sender)
        {
            functionsss commonfunctionss = new functionsss();
            try
            {
                Outlook.Application outlookapp = new Outlook.ApplicationClass();
                Outlook.MAPIFolder crntfldr = outlookapp.ActiveExplorer().CurrentFolder;

                bool add = true;
                if (outlookapp.ActiveExplorer().Selection.Count > 0)
                {
                    if (outlookapp.ActiveExplorer().Selection.Count > 20) { add = false; }
                    if (add == true)
                    {
                        object item = outlookapp.ActiveExplorer().Selection.Item(1);
                        if (item is Outlook.MailItem)
                        {
                            commonmodule.frmaddclientcontact = new Melvatix.frmaddclientcontact();
                            commonmodule.frmaddclientcontact.Show();
                        }
                        else if (item is Outlook.ContactItem)
                        {
                            commonmodule.frmaddclientcontact = new Melvatix.frmaddclientcontact();
                            commonmodule.frmaddclientcontact.Show();

                        }
                        else { commonfunctionss.Showmsgwindow(commonresource.addclientcontact_selectotherthanmailcontact, 1); }
                    }
                    else { commonfunctionss.Showmsgwindow(String.Format(commonresource.addascandidate_selectmorethantwentyitems, commonresource.errorformmessage_labelmodule_labelclientcontact), 1); }

                }
                else
                {
                    commonfunctionss.Showmsgwindow(commonresource.addascandidate_withoutsingleitem_errorselectsingleitemforclient, 1);
                }
            }
            catch (Exception ex)
            {

                // Any exception from the Outlook calls or form creation is reported to the user
                // and its message and stack trace are written to the log.
                commonfunctionss.Showmsgwindow(commonresource.addasclient_erroraddclient, 1);
                commonfunctionss.logthemessage("\n Clientbarbuttonclick:" + ex.Message);
                commonfunctionss.logthemessage("\n Clientbarbuttonclick:" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Opens the calendar pull form modally. This button starts hidden, and getstatus only
        /// toggles its Enabled state.
        /// </summary>
        private void pullevents_Click(object sender)
        {
            commonmodule.frmpullcal = new frmpullcalendar();
            commonmodule.frmpullcal.ShowDialog();
        }

        private void Associatetojobopeningsbtn_Click(object sender)
        {
            functionsss commonfunctionss = new functionsss();
            try
            {
                // The form reference is kept on commonmodule; construction or display errors are
                // reported to the user and logged.
                commonmodule.frmassociatecan = new frmassociatecandidate();
                commonmodule.frmassociatecan.ShowDialog();
            }
            catch (Exception ex) { commonfunctionss.Showmsgwindow(commonresource.associatejobopening_ok_erroraddjobopening, 1); commonfunctionss.logthemessage("\n Associatejobopening:" + ex.Message); commonfunctionss.logthemessage("\n Associatejobopening:" + ex.StackTrace); }
        }

        private void adxsettings_Click(object sender)
        {
            frmsettings fsett = new frmsettings();
            fsett.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed
            // explicitly here once the dialog returns.
            fsett.Dispose();
        }

        private void CommandBarButtonlogfile_Click(object sender)
        {
            functionsss commonfunctionss = new functionsss();
            try
            {
                // Any exception while opening the send-log form is logged first and then reported
                // to the user.
                sendlogfile slf = new sendlogfile();
                slf.ShowDialog();
            }
            catch (Exception ex)
            {
                commonfunctionss.logthemessage("\n Error-sendlogfile:" + ex.Message);
                commonfunctionss.logthemessage("\n Error-sendlogfile:" + ex.StackTrace);
                commonfunctionss.Showmsgwindow(commonresource.commandbar_sendlogfileerror, 1);
            }
        }

        /// <summary>
        /// Chooses the single-mail or many-mail form from the selection size and staffingtype. For
        /// example, 1 mail opens frmaddemail or addemailwoutcontact, and 2 to 20 items with a mail
        /// first opens frmaddmanymail or manyemailwoutcontact. If the first item is not a mail, no
        /// form and no message appear.
        /// </summary>
        private void adxaddemail_Click(object sender)
        {
            Outlook.Application outlookapp = new Outlook.ApplicationClass();
            Outlook.MAPIFolder crntfldr = outlookapp.ActiveExplorer().CurrentFolder;
            functionsss commonfunctionss = new functionsss();
            bool add = true;
            if (outlookapp.ActiveExplorer().Selection.Count > 0)
            {
                // Over 20 items shows the limit message with type 0, and add = false skips the
                // rest.
                if (outlookapp.ActiveExplorer().Selection.Count > 20) { add = false; commonfunctionss.Showmsgwindow(String.Format(commonresource.addascandidate_selectmorethantwentyitems, "Mail"), 0); }
                if (add == true)
                {
                    object item = outlookapp.ActiveExplorer().Selection.Item(1);
                    if (item is Outlook.MailItem)
                    {
                        // The count is checked again here because one mail and several mails go to
                        // different forms.
                        if (outlookapp.ActiveExplorer().Selection.Count == 1)
                        {
                            if (commonmodule.staffingtype == "2")
                            {
                                frmaddemail frmemail = new frmaddemail();
                                frmemail.ShowDialog();
                            }
                            else
                            {

                                addemailwoutcontact frmadd = new addemailwoutcontact();
                                frmadd.ShowDialog();
                            }

                        }
                        else
                        {
                            if (commonmodule.staffingtype == "2")
                            {

                                frmaddmanymail add_manymail = new frmaddmanymail();
                                add_manymail.ShowDialog();

                            }
                            else
                            {
                                manyemailwoutcontact fmany = new manyemailwoutcontact();
                                fmany.ShowDialog();
                            }
                        }
                    }
                }

            }

            else
            {
                // An empty selection reuses the candidate "select an item" message.
                commonfunctionss.Showmsgwindow(commonresource.addascandidate_withoutsingleitem_errorselectsingleitemforcandidate, 1);
            }

        }

        private void CommandBarButtonsignin_Click(object sender)
        {
            commonmodule.frmlog = new frmlogin();
            commonmodule.frmlog.ShowDialog();
            if (commonmodule.gloginsuccess) { getstatus(); }
        }

        private void CommandBarButtonsignout_Click(object sender)
        {

            functionsss commonfunctionss = new functionsss();
            commonmodule.storecredentials = false;
            commonfunctionss.logout();
            getstatus();

        }

        /// <summary>
        /// Ribbon counterpart of signinBarButton_Click, with the same refresh-only-on-success rule.
        /// </summary>
        private void Signinribbon_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            commonmodule.frmlog = new frmlogin();
            commonmodule.frmlog.ShowDialog();
            if (commonmodule.gloginsuccess) { getstatus(); }
        }

        private void signoutribbon_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            functionsss commonfunctionss = new functionsss();
            commonmodule.storecredentials = false;
            commonfunctionss.logout();
            getstatus();
        }

        /// <summary>
        /// Same flow as candidateBarButton_Click but inside try/catch. Any exception is logged with
        /// its stack trace only and shown to the user as the "select an item" message.
        /// </summary>
        private void addcandidateribbon_OnClick(object sender, IRibbonControl control, bool pressed)
        {

            try
            {
                Outlook.Application outlookapp = new Outlook.ApplicationClass();
                Outlook.MAPIFolder crntfldr = outlookapp.ActiveExplorer().CurrentFolder;
                functionsss commonfunctionss = new functionsss();
                bool add = true;
                if (outlookapp.ActiveExplorer().Selection.Count > 0)
                {
                    if (outlookapp.ActiveExplorer().Selection.Count > 20) { add = false; }
                    if (add == true)
                    {
                        object item = outlookapp.ActiveExplorer().Selection.Item(1);
                        if (item is Outlook.MailItem)
                        {
                            if (commonmodule.staffingtype == "2")
                            {
                                commonmodule.Formaddingcandidate = new Addcandidatewithlatest();
                                commonmodule.Formaddingcandidate.ShowDialog();
                            }
                            else
                            {
                                commonmodule.frmwotcontact = new Addcandidatewotcontactwithlatest();
                                commonmodule.frmwotcontact.ShowDialog();
                            }

                        }
                        else if (item is Outlook.ContactItem)
                        {
                            if (commonmodule.staffingtype == "2")
                            {
                                commonmodule.Formaddingcandidate = new Addcandidatewithlatest();
                                commonmodule.Formaddingcandidate.ShowDialog();
                            }
                            else
                            {
                                commonmodule.frmwotcontact = new Addcandidatewotcontactwithlatest();
                                commonmodule.frmwotcontact.ShowDialog();
                            }
                        }
                        else { commonfunctionss.Showmsgwindow(commonresource.addascandidate_selectotherthanmailcontact, 1); }
                    }
                    else { commonfunctionss.Showmsgwindow(String.Format(commonresource.addascandidate_selectmorethantwentyitems, commonresource.errorformmessage_labelmodule_labelcandidate), 1); }
                }
                else
                {
                    commonfunctionss.Showmsgwindow(commonresource.addascandidate_withoutsingleitem_errorselectsingleitemforcandidate, 1);
                }
            }
            catch (Exception ex)
            {
                functionsss commonfunctionss = new functionsss();
                commonfunctionss.logthemessage("Ex---\n" + ex.StackTrace);
                commonfunctionss.Showmsgwindow(commonresource.addascandidate_withoutsingleitem_errorselectsingleitemforcandidate, 1);
            }
        }

        private void addclientribbon_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            functionsss commonfunctionss = new functionsss();
            try
            {
                Outlook.Application outlookapp = new Outlook.ApplicationClass();
                Outlook.MAPIFolder crntfldr = outlookapp.ActiveExplorer().CurrentFolder;

                // The form is created before the selection checks, so an instance is built and
                // stored on commonmodule even when a message is shown instead.
                commonmodule.frmaddclientcontact = new Melvatix.frmaddclientcontact();
                bool add = true;
                if (outlookapp.ActiveExplorer().Selection.Count > 0)
                {
                    if (outlookapp.ActiveExplorer().Selection.Count > 20) { add = false; }
                    if (add == true)
                    {
                        object item = outlookapp.ActiveExplorer().Selection.Item(1);
                        if (item is Outlook.MailItem)
                        {
                            commonmodule.frmaddclientcontact.Show();
                        }
                        else if (item is Outlook.ContactItem)
                        {
                            commonmodule.frmaddclientcontact.Show();

                        }
                        else { commonfunctionss.Showmsgwindow(commonresource.addclientcontact_selectotherthanmailcontact, 1); }
                    }
                    else { commonfunctionss.Showmsgwindow(String.Format(commonresource.addascandidate_selectmorethantwentyitems, commonresource.errorformmessage_labelmodule_labelclientcontact), 1); }
                }
                else
                {
                    commonfunctionss.Showmsgwindow(commonresource.addascandidate_withoutsingleitem_errorselectsingleitemforclient, 1);
                }
            }
            catch (Exception ex)
            {
                // Failures here show the signin_addemailwithcontact message and log under the
                // "Clientbarbuttonclick" label.
                commonfunctionss.Showmsgwindow(commonresource.signin_addemailwithcontact, 1);
                commonfunctionss.logthemessage("\n Clientbarbuttonclick:" + ex.Message);
                commonfunctionss.logthemessage("\n Clientbarbuttonclick:" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Ribbon version of adding mail. Unlike the command-bar handler, a non-mail first item
        /// shows a message, and an empty selection uses the mail-specific text. Exceptions show a
        /// message with type 0 but are not logged.
        /// </summary>
        private void addemailribbon_OnClick(object sender, IRibbonControl control, bool pressed)
        {

            try
            {
                Outlook.Application outlookapp = new Outlook.ApplicationClass();
                Outlook.MAPIFolder crntfldr = outlookapp.ActiveExplorer().CurrentFolder;
                functionsss commonfunctionss = new functionsss();
                bool add = true;
                if (outlookapp.ActiveExplorer().Selection.Count > 0)
                {
                    if (outlookapp.ActiveExplorer().Selection.Count > 20) { add = false; commonfunctionss.Showmsgwindow(String.Format(commonresource.addascandidate_selectmorethantwentyitems, "Mail"), 0); }
                    if (add == true)
                    {
                        object item = outlookapp.ActiveExplorer().Selection.Item(1);
                        if (item is Outlook.MailItem)
                        {
                            if (outlookapp.ActiveExplorer().Selection.Count == 1)
                            {
                                if (commonmodule.staffingtype == "2")
                                {
                                    frmaddemail frmemail = new frmaddemail();
                                    frmemail.ShowDialog();
                                }
                                else
                                {
                                    addemailwoutcontact frmadd = new addemailwoutcontact();
                                    frmadd.ShowDialog();
                                }
                            }
                            else
                            {
                                if (commonmodule.staffingtype == "2")
                                {
                                    frmaddmanymail add_manymail = new frmaddmanymail();
                                    add_manymail.ShowDialog();
                                }
                                else
                                {
                                    manyemailwoutcontact fmany = new manyemailwoutcontact();
                                    fmany.ShowDialog();
                                }
                            }
                        }
                        else { commonfunctionss.Showmsgwindow(commonresource.signin_addemailwithcontact, 0); }
                    }
                    
                }
                else
                {
                    commonfunctionss.Showmsgwindow(commonresource.addascandidate_withoutsingleitem_errorselectsingleitemformail, 1);
                }
            }
            catch (Exception)
            {
                functionsss commonfunctionss = new functionsss();
                commonfunctionss.Showmsgwindow(commonresource.signin_addemailwithcontact, 0);
            }
        }

        /// <summary>
        /// Opens the calendar pull form modally and stores it on commonmodule.
        /// </summary>
        private void pulleventsribbon_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            commonmodule.frmpullcal = new frmpullcalendar();
            commonmodule.frmpullcal.ShowDialog();
        }

        private void signinmenubutton_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            commonmodule.frmlog = new frmlogin();
            commonmodule.frmlog.ShowDialog();
            if (commonmodule.gloginsuccess) { getstatus(); }
        }

        private void menusignout_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            functionsss commonfunctionss = new functionsss();
            commonmodule.storecredentials = false;
            commonfunctionss.logout();
            getstatus();
        }

        /// <summary>
        /// Errors are logged but no message is shown, unlike CommandBarButtonlogfile_Click.
        /// </summary>
        private void menusendlogfile_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            functionsss commonfunctionss = new functionsss();
            try
            {
                sendlogfile slf = new sendlogfile();
                slf.ShowDialog();
            }
            catch(Exception ex)
            {
                commonfunctionss.logthemessage("\n open-sendlogfile:" + ex.Message);
                commonfunctionss.logthemessage("\n open-sendlogfile:" + ex.StackTrace);
            }
        }

        private void settingribbon_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            // Disposed after the modal dialog returns, as in adxsettings_Click.
            frmsettings fsett = new frmsettings();
            fsett.ShowDialog();
            fsett.Dispose();
        }

        private void helpribbon_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            // A Win32Exception from the shell launch triggers a second attempt through xdg-open.
            // Other exception types are not caught here.
            try { Process.Start("https://help.example/recruit/help/index.html#ms-outlook"); }
            catch (System.ComponentModel.Win32Exception) { Process.Start("xdg-open", "https://help.example/recruit/help/index.html#ms-outlook"); } // Mono on Linux can't shell-open a URL
        }

        /// <summary>
        /// Runs once when the add-in loads. It chooses the command-bar mode, reads the service URLs
        /// and stored credential from the registry, and only when a credential exists and the
        /// license check passes does it sign in silently. Any exception stops the rest of the
        /// sequence and is shown and logged.
        /// </summary>
        private void AddinModule_AddinInitialize(object sender, EventArgs e)
        {
			functionsss commonfunctionss = new functionsss();
            frmlogin commonfrmlogin = new frmlogin();
            try
            {
                string outlookhostversion = base.HostVersion;
                outlookhostversion = outlookhostversion.Split('.')[0];
                long versionnumber = Convert.ToInt64(outlookhostversion);
                if (versionnumber > 12)
                {
                    this.MelvatixCommandBar.UseForRibbon = false;
                }
                else
                {
                    this.MelvatixCommandBar.UseForRibbon = true;
                }
                AddinModule globaladdin = new AddinModule();
                encryptionclass clsenc = new encryptionclass();
                registryclass regclass = new registryclass();
                commonmodule.recruiturl = regclass.get_regkey(@"Software\Microsoft\Office\Outlook\Addins\Melvatix.AddinModule", "melvatixurl");
                // An empty registry value falls back to the built-in base URL. All API addresses
                // below are built by appending paths to this value.
                if (commonmodule.recruiturl == "") commonmodule.recruiturl = "https://recruit.example/ats/";
                commonmodule.accounturl = regclass.get_regkey(@"Software\Microsoft\Office\Outlook\Addins\Melvatix.AddinModule", "zohoaccountsurl");
                if (commonmodule.accounturl == "")
                {
                    commonmodule.accounturl = "https://accounts.example/";                    
                }
                string accurl = commonmodule.accounturl;
                commonmodule.gzohoticketid = regclass.get_regkey(@"Software\Microsoft\Office\Outlook\Addins\Melvatix.AddinModule", "zohoticketid");
                // A non-empty stored value marks the session as using stored credentials, which
                // stops the Quit handler from logging out.
                if (commonmodule.gzohoticketid != "")
                {
                    commonmodule.storecredentials = true;
                    // Assigning SecurityProtocol is process-wide and replaces any protocols set
                    // earlier, so only TLS 1.2 is used for these and later ServicePointManager
                    // requests.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    string returnedresult = commonfunctionss.APICall(commonmodule.recruiturl + "private/json/License/getLicenseDetails?", "&dynamicValue=DYNAMIC_VALUE_PLACEHOLDER&AUTHTOKEN=" + commonmodule.gzohoticketid + "&apikey=" + commonmodule.gzohoapikey + "&SCOPE=zohopeople/recruitapi", "Post");
                    commonfunctionss.logthemessage("\n After license response:" + returnedresult);
                    // The raw response is logged before parsing. If licenseparse returns false,
                    // the flag and UI stay in the signed-out layout from InitializeComponent.
                    bool licensestatus = commonfunctionss.licenseparse(returnedresult);
                    if (licensestatus)
                    {
                        commonmodule.countryformat = commonfunctionss.APICall(commonmodule.recruiturl + "private/xml/Parser/parserLanguages?apikey=" + commonmodule.gzohoapikey + "&dynamicValue=DYNAMIC_VALUE_PLACEHOLDER&AUTHTOKEN=" + commonmodule.gzohoticketid + "&SCOPE=zohopeople/recruitapi", "", "post");
                        commonmodule.encryptname = regclass.get_regkey(@"Software\Microsoft\Office\Outlook\Addins\Melvatix.AddinModule", "zohousername");
                        // The stored user name is decrypted only when the registry value is
                        // present; otherwise gzohousername keeps its previous value.
                        if (commonmodule.encryptname != "")
                        {
                            commonmodule.gzohousername = clsenc.Decrypt(commonmodule.encryptname, "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", "SHA1", 3, "IV_PLACEHOLDER16", 256);
                        }
                        // The log file is set up for the user folder before gloginsuccess is set,
                        // and getstatus then switches every control to the signed-in layout.
                        commonfunctionss.bIntializeLogFile(commonmodule.gzohouserfolder);
                        commonmodule.gloginsuccess = true;
                        getstatus();
                    }

                }
                else
                {
                    // Without a stored credential, Quit will run logout.
                    commonmodule.storecredentials = false;
                }
            }
            catch (Exception Ex)
            {
                // The exception message is shown in the dialog, and only the stack trace is
                // logged.
                commonfunctionss.Showmsgwindow("Error Occured while initializing the Plug in:" + Ex.Message, 1);
                commonfunctionss.logthemessage("\n Err:" + Ex.StackTrace);
            }
        }

        private void adxbaraboutus_Click(object sender)
        {
            // The about form is shown modally and is not disposed afterwards.
            Aboutus abt = new Aboutus();
            abt.ShowDialog();

        }

        private void adxRibbonaboutus_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            Aboutus abt = new Aboutus();
            abt.ShowDialog();
        }

        private void adxhelp_Click(object sender)
        {
            // Same help launch and xdg-open fallback as helpribbon_OnClick.
            try { Process.Start("https://help.example/recruit/help/index.html#ms-outlook"); }
            catch (System.ComponentModel.Win32Exception) { Process.Start("xdg-open", "https://help.example/recruit/help/index.html#ms-outlook"); } // Mono on Linux can't shell-open a URL
        }

        private void adxOutlookEvents_Quit(object sender, EventArgs e)
        {
            functionsss commonfunctionss = new functionsss();
            // AddinModule_AddinInitialize sets storecredentials true when a stored credential
            // exists, and every sign-out handler sets it false. When it is false at exit, logout
            // runs and getstatus resets the controls to the signed-out layout.
            if (!commonmodule.storecredentials)
            {
                commonfunctionss.logout();
                getstatus();
            }

        }
    }
}
