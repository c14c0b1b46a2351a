/*
 * Adds the Outlook items selected in the active explorer as candidates. It can also link them to a
 * job opening picked from client or department lists, and can parse mail attachments using a
 * chosen country format. On load the form reads the selection, fills in the heading and checks
 * whether the single selected sender or contact already exists, keeping that result in
 * continueloop. Ticking the associate box pages clients or departments into listBox1. Choosing one
 * pages that owner's job openings into listBox2 and into hidden parallel list boxes, and choosing
 * a job stores its id in commonmodule.jobid. The two add buttons validate the choices, save the
 * parser country to userxml.xml and close the form, leaving the outcome in shared commonmodule
 * fields.
 */
namespace Melvatix
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Resources;
    using System.Web;
    using System.Web.Configuration;
    using System.Windows.Forms;
    using System.Xml;
    using Microsoft.Win32;
    using Outlook = Microsoft.Office.Interop.Outlook;
    using Jayrock.Json;

    public class addcandidatewotcontact : Form
    {
        private CheckBox checkBox1;
        private Label labelresumeformat;
        private ComboBox comboBoxcountry;
        private ListBox listBoxjobtype;
        private ListBox listBoxjobid;
        private ListBox listBoxnoofjob;
        private ListBox listBoxjobstatus;
        private ListBox listBoxmanager;
        public Label labelheadingaddascandidate;
        private Label labelchoosejobopening;
        private Label labelchoosecompanyname;
        private Label labelopeningstatus;
        private Label labelassociated;
        private Label labelrecruitername;
        private Label labeltype;
        private LinkLabel linkhelp;
        private Label labeljobstatus;
        private ListBox listBox1;
        private Label labelnoofjobs;
        private Label labelmanager;
        private CheckBox checkBoxassociatecandidate;
        private ListBox listBox2;
        public Label labelprogressdisplay;
        public ProgressBar progressBar1;
        private Button buttoncancel;
        private Button buttonok;
        private CheckBox checkBoxparseattachment;
        private CheckBox checkBoxaddascandidatetoo;
        private Button ok;
        private IContainer components = null;
        /// <summary>
        /// Helper object used for API calls, message windows, logging, candidate lookup, format
        /// checks and XML child creation.
        /// </summary>
        private functionsss fn = new functionsss();
        /// <summary>
        /// Reused for every API response and for parsing commonmodule.countryformat, so each
        /// LoadXml replaces the previous content.
        /// </summary>
        private XmlDocument xmldom = new XmlDocument();
        private XmlNodeList nodelist;
        private XmlNodeList managerlist;
        private XmlNodeList jobtitle;
        private XmlNodeList noofjob;
        private XmlNodeList jobstatus;
        private XmlNodeList jobtype;
        private XmlNodeList jobidlist;
        /// <summary>
        /// Filled only when parsing is first ticked. The add handlers index it with
        /// comboBoxcountry.SelectedIndex, which works because the combo items are added in the same
        /// order as these nodes.
        /// </summary>
        private XmlNodeList countrylist;
        private XmlNodeList formatlist;
        private XmlNodeList formatsupport;
        /// <summary>
        /// String flags holding "true" or "false". parseval and associateval are set to "true" in
        /// the add handlers, and associateval also in the associate checkbox handler. Neither is
        /// reset to "false" in this form.
        /// </summary>
        private string parseval = "false";
        private string associateval = "false";
        /// <summary>
        /// Set by the load handler from the type of the selected items. contactselected lets a
        /// contact selection close the form even when no option box is ticked.
        /// </summary>
        private bool mailselected;
        private bool contactselected;
        /// <summary>
        /// Holds checkcandidate's answer for a single selected item, or "true" for several items.
        /// Only the value "false" makes the add handlers show the frmitemexisting dialog before
        /// they check commonmodule.itemoverwrite.
        /// </summary>
        private string continueloop = null;

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The client area is 0x21e by 0x127 (542 by 295). listBoxmanager (x
        /// 0x249), listBoxjobstatus (0x2a3), listBoxnoofjob (0x253), listBoxjobid (0x2b1) and
        /// listBoxjobtype (600) all sit past the right edge, so they act as hidden storage aligned
        /// with listBox2. The "ok" and "buttonok" buttons share the bottom-left spot, and the
        /// associate checkbox decides which one is visible.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(addcandidatewotcontact));
            this.checkBox1 = new CheckBox();
            this.labelresumeformat = new Label();
            this.comboBoxcountry = new ComboBox();
            this.listBoxjobtype = new ListBox();
            this.listBoxjobid = new ListBox();
            this.listBoxnoofjob = new ListBox();
            this.listBoxjobstatus = new ListBox();
            this.listBoxmanager = new ListBox();
            this.labelheadingaddascandidate = new Label();
            this.labelchoosejobopening = new Label();
            this.labelchoosecompanyname = new Label();
            this.labelopeningstatus = new Label();
            this.labelassociated = new Label();
            this.labelrecruitername = new Label();
            this.labeltype = new Label();
            this.linkhelp = new LinkLabel();
            this.labeljobstatus = new Label();
            this.listBox1 = new ListBox();
            this.labelnoofjobs = new Label();
            this.labelmanager = new Label();
            this.checkBoxassociatecandidate = new CheckBox();
            this.listBox2 = new ListBox();
            this.labelprogressdisplay = new Label();
            this.progressBar1 = new ProgressBar();
            this.buttoncancel = new Button();
            this.buttonok = new Button();
            this.checkBoxparseattachment = new CheckBox();
            this.checkBoxaddascandidatetoo = new CheckBox();
            this.ok = new Button();
            base.SuspendLayout();
            this.checkBox1.AutoSize = true;
            this.checkBox1.BackColor = Color.Transparent;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = CheckState.Checked;
            this.checkBox1.Enabled = false;
            this.checkBox1.Location = new Point(0x1d1, 0x16e);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(0x5f, 0x11);
            this.checkBox1.TabIndex = 0x60;
            this.checkBox1.Text = "Add candidate";
            this.checkBox1.UseVisualStyleBackColor = false;
            this.labelresumeformat.AutoSize = true;
            this.labelresumeformat.BackColor = Color.Transparent;
            this.labelresumeformat.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelresumeformat.Location = new Point(0xcc, 0xdf);
            this.labelresumeformat.Name = "labelresumeformat";
            this.labelresumeformat.Size = new Size(80, 0xe);
            this.labelresumeformat.TabIndex = 0x5f;
            this.labelresumeformat.Text = "Resume format";
            this.labelresumeformat.Visible = false;
            this.comboBoxcountry.FormattingEnabled = true;
            this.comboBoxcountry.Location = new Point(0x132, 220);
            this.comboBoxcountry.Name = "comboBoxcountry";
            this.comboBoxcountry.Size = new Size(0x6a, 0x15);
            this.comboBoxcountry.TabIndex = 0x5e;
            this.comboBoxcountry.Visible = false;
            this.listBoxjobtype.FormattingEnabled = true;
            this.listBoxjobtype.Location = new Point(600, 0xd4);
            this.listBoxjobtype.Name = "listBoxjobtype";
            this.listBoxjobtype.Size = new Size(0x58, 0x38);
            this.listBoxjobtype.TabIndex = 0x5d;
            this.listBoxjobid.FormattingEnabled = true;
            this.listBoxjobid.Location = new Point(0x2b1, 0x7d);
            this.listBoxjobid.Name = "listBoxjobid";
            this.listBoxjobid.Size = new Size(0x43, 0x45);
            this.listBoxjobid.TabIndex = 0x5c;
            this.listBoxnoofjob.FormattingEnabled = true;
            this.listBoxnoofjob.Location = new Point(0x253, 0x7a);
            this.listBoxnoofjob.Name = "listBoxnoofjob";
            this.listBoxnoofjob.Size = new Size(0x44, 0x45);
            this.listBoxnoofjob.TabIndex = 0x5b;
            this.listBoxjobstatus.FormattingEnabled = true;
            this.listBoxjobstatus.Location = new Point(0x2a3, 0x1d);
            this.listBoxjobstatus.Name = "listBoxjobstatus";
            this.listBoxjobstatus.Size = new Size(0x40, 0x45);
            this.listBoxjobstatus.TabIndex = 90;
            this.listBoxmanager.FormattingEnabled = true;
            this.listBoxmanager.Location = new Point(0x249, 30);
            this.listBoxmanager.Name = "listBoxmanager";
            this.listBoxmanager.Size = new Size(0x39, 0x45);
            this.listBoxmanager.TabIndex = 0x59;
            this.labelheadingaddascandidate.BackColor = Color.Transparent;
            this.labelheadingaddascandidate.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelheadingaddascandidate.Location = new Point(5, 8);
            this.labelheadingaddascandidate.Name = "labelheadingaddascandidate";
            this.labelheadingaddascandidate.Size = new Size(0x210, 0x18);
            this.labelheadingaddascandidate.TabIndex = 0x58;
            this.labelheadingaddascandidate.Text = "label1";
            this.labelchoosejobopening.BackColor = Color.Transparent;
            this.labelchoosejobopening.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelchoosejobopening.ForeColor = Color.DimGray;
            this.labelchoosejobopening.Location = new Point(0xae, 70);
            this.labelchoosejobopening.Name = "labelchoosejobopening";
            this.labelchoosejobopening.Size = new Size(140, 20);
            this.labelchoosejobopening.TabIndex = 0x57;
            this.labelchoosejobopening.Text = "Choose job opening";
            this.labelchoosecompanyname.BackColor = Color.Transparent;
            this.labelchoosecompanyname.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelchoosecompanyname.ForeColor = Color.DimGray;
            this.labelchoosecompanyname.Location = new Point(9, 70);
            this.labelchoosecompanyname.Name = "labelchoosecompanyname";
            this.labelchoosecompanyname.Size = new Size(0x9d, 0x10);
            this.labelchoosecompanyname.TabIndex = 0x56;
            this.labelchoosecompanyname.Text = "Choose client name";
            this.labelopeningstatus.BackColor = Color.Transparent;
            this.labelopeningstatus.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelopeningstatus.ForeColor = Color.DimGray;
            this.labelopeningstatus.Location = new Point(0x160, 0x73);
            this.labelopeningstatus.Name = "labelopeningstatus";
            this.labelopeningstatus.Size = new Size(0xa2, 0x12);
            this.labelopeningstatus.TabIndex = 0x55;
            this.labelopeningstatus.Text = "Job opening status";
            this.labelopeningstatus.Visible = false;
            this.labelassociated.BackColor = Color.Transparent;
            this.labelassociated.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelassociated.ForeColor = Color.DimGray;
            this.labelassociated.Location = new Point(650, 0x10f);
            this.labelassociated.Name = "labelassociated";
            this.labelassociated.Size = new Size(0x80, 0x12);
            this.labelassociated.TabIndex = 0x54;
            this.labelassociated.Text = "Associated";
            this.labelrecruitername.BackColor = Color.Transparent;
            this.labelrecruitername.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelrecruitername.ForeColor = Color.DimGray;
            this.labelrecruitername.Location = new Point(0x161, 0x2e);
            this.labelrecruitername.Name = "labelrecruitername";
            this.labelrecruitername.Size = new Size(0x80, 0x12);
            this.labelrecruitername.TabIndex = 0x53;
            this.labelrecruitername.Text = "Recruiter name";
            this.labelrecruitername.Visible = false;
            this.labeltype.Location = new Point(0x278, 0x160);
            this.labeltype.Name = "labeltype";
            this.labeltype.Size = new Size(0x7c, 0x10);
            this.labeltype.TabIndex = 0x4d;
            this.labeltype.Text = "job";
            this.labeltype.Visible = false;
            this.linkhelp.AutoSize = true;
            this.linkhelp.BackColor = Color.Transparent;
            this.linkhelp.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.linkhelp.Location = new Point(0x1f9, 0x107);
            this.linkhelp.Name = "linkhelp";
            this.linkhelp.Size = new Size(0x1c, 14);
            this.linkhelp.TabIndex = 0x52;
            this.linkhelp.TabStop = true;
            this.linkhelp.Text = "Help";
            this.linkhelp.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkhelp_LinkClicked);
            this.labeljobstatus.BackColor = Color.Transparent;
            this.labeljobstatus.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labeljobstatus.Location = new Point(0x160, 0x88);
            this.labeljobstatus.Name = "labeljobstatus";
            this.labeljobstatus.Size = new Size(0xa2, 0x12);
            this.labeljobstatus.TabIndex = 0x4b;
            this.labeljobstatus.Text = "job";
            this.labeljobstatus.Visible = false;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new Point(12, 0x5c);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new Size(0x9a, 0x5f);
            this.listBox1.TabIndex = 0x4c;
            this.listBox1.SelectedIndexChanged += new EventHandler(this.listBox1_SelectedIndexChanged);
            this.labelnoofjobs.BackColor = Color.Transparent;
            this.labelnoofjobs.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelnoofjobs.Location = new Point(0x27d, 0x14a);
            this.labelnoofjobs.Name = "labelnoofjobs";
            this.labelnoofjobs.Size = new Size(0xa2, 0x12);
            this.labelnoofjobs.TabIndex = 70;
            this.labelnoofjobs.Text = "job";
            this.labelnoofjobs.Visible = false;
            this.labelmanager.BackColor = Color.Transparent;
            this.labelmanager.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelmanager.Location = new Point(0x161, 0x3f);
            this.labelmanager.Name = "labelmanager";
            this.labelmanager.Size = new Size(0xb1, 0x12);
            this.labelmanager.TabIndex = 0x45;
            this.labelmanager.Text = "job";
            this.labelmanager.Visible = false;
            this.checkBoxassociatecandidate.BackColor = Color.WhiteSmoke;
            this.checkBoxassociatecandidate.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.checkBoxassociatecandidate.Location = new Point(11, 0x2d);
            this.checkBoxassociatecandidate.Name = "checkBoxassociatecandidate";
            this.checkBoxassociatecandidate.Size = new Size(0xd1, 0x13);
            this.checkBoxassociatecandidate.TabIndex = 0x49;
            this.checkBoxassociatecandidate.Text = "Associate candidate to job opening";
            this.checkBoxassociatecandidate.UseVisualStyleBackColor = false;
            this.checkBoxassociatecandidate.CheckedChanged += new EventHandler(this.checkBoxassociatecandidate_CheckedChanged);
            this.listBox2.FormattingEnabled = true;
            this.listBox2.Location = new Point(0xb1, 0x5d);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new Size(0x9a, 0x5f);
            this.listBox2.TabIndex = 0x4e;
            this.listBox2.SelectedIndexChanged += new EventHandler(this.listBox2_SelectedIndexChanged_1);
            this.labelprogressdisplay.BackColor = Color.Transparent;
            this.labelprogressdisplay.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelprogressdisplay.Location = new Point(0x13f, 0xf4);
            this.labelprogressdisplay.Name = "labelprogressdisplay";
            this.labelprogressdisplay.Size = new Size(0x7e, 14);
            this.labelprogressdisplay.TabIndex = 0x51;
            this.labelprogressdisplay.Text = "Adding";
            this.labelprogressdisplay.Visible = false;
            this.progressBar1.Location = new Point(0x13c, 260);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(0x83, 0x14);
            this.progressBar1.TabIndex = 80;
            this.progressBar1.Visible = false;
            this.buttoncancel.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.buttoncancel.Location = new Point(0xb1, 0xfd);
            this.buttoncancel.Name = "buttoncancel";
            this.buttoncancel.Size = new Size(0x4d, 0x1b);
            this.buttoncancel.TabIndex = 0x4a;
            this.buttoncancel.Text = "Cancel";
            this.buttoncancel.UseVisualStyleBackColor = true;
            this.buttoncancel.Click += new EventHandler(this.buttoncancel_Click);
            this.buttonok.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.buttonok.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.buttonok.Location = new Point(12, 0xfd);
            this.buttonok.Name = "buttonok";
            this.buttonok.Size = new Size(0xa1, 0x1b);
            this.buttonok.TabIndex = 0x48;
            this.buttonok.Text = "Add and associate";
            this.buttonok.TextAlign = ContentAlignment.MiddleLeft;
            this.buttonok.UseVisualStyleBackColor = true;
            this.buttonok.Visible = false;
            this.buttonok.Click += new EventHandler(this.buttonok_Click);
            this.checkBoxparseattachment.BackColor = Color.Transparent;
            this.checkBoxparseattachment.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.checkBoxparseattachment.Location = new Point(10, 0xdd);
            this.checkBoxparseattachment.Name = "checkBoxparseattachment";
            this.checkBoxparseattachment.Size = new Size(0x9a, 0x17);
            this.checkBoxparseattachment.TabIndex = 0x47;
            this.checkBoxparseattachment.Text = "Parse attachment";
            this.checkBoxparseattachment.UseVisualStyleBackColor = false;
            this.checkBoxparseattachment.CheckedChanged += new EventHandler(this.checkBoxparseattachment_CheckedChanged);
            this.checkBoxaddascandidatetoo.BackColor = Color.Transparent;
            this.checkBoxaddascandidatetoo.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.checkBoxaddascandidatetoo.Location = new Point(11, 0xc1);
            this.checkBoxaddascandidatetoo.Name = "checkBoxaddascandidatetoo";
            this.checkBoxaddascandidatetoo.Size = new Size(0x9b, 0x10);
            this.checkBoxaddascandidatetoo.TabIndex = 0x61;
            this.checkBoxaddascandidatetoo.Text = "Add sender as candidate";
            this.checkBoxaddascandidatetoo.UseVisualStyleBackColor = false;
            this.ok.Font = new Font("Arial Narrow", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ok.Location = new Point(8, 0xfd);
            this.ok.Name = "ok";
            this.ok.Size = new Size(0x57, 0x1b);
            this.ok.TabIndex = 0x62;
            this.ok.Text = "Add";
            this.ok.UseVisualStyleBackColor = true;
            this.ok.Click += new EventHandler(this.ok_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Resource_image.bigbg;
            this.BackgroundImageLayout = ImageLayout.None;
            base.ClientSize = new Size(0x21e, 0x127);
            base.Controls.Add(this.ok);
            base.Controls.Add(this.checkBoxaddascandidatetoo);
            base.Controls.Add(this.checkBox1);
            base.Controls.Add(this.labelresumeformat);
            base.Controls.Add(this.comboBoxcountry);
            base.Controls.Add(this.listBoxjobtype);
            base.Controls.Add(this.listBoxjobid);
            base.Controls.Add(this.listBoxnoofjob);
            base.Controls.Add(this.listBoxjobstatus);
            base.Controls.Add(this.listBoxmanager);
            base.Controls.Add(this.labelheadingaddascandidate);
            base.Controls.Add(this.labelchoosejobopening);
            base.Controls.Add(this.labelchoosecompanyname);
            base.Controls.Add(this.labelopeningstatus);
            base.Controls.Add(this.labelassociated);
            base.Controls.Add(this.labelrecruitername);
            base.Controls.Add(this.labeltype);
            base.Controls.Add(this.linkhelp);
            base.Controls.Add(this.labeljobstatus);
            base.Controls.Add(this.listBox1);
            base.Controls.Add(this.labelnoofjobs);
            base.Controls.Add(this.labelmanager);
            base.Controls.Add(this.checkBoxassociatecandidate);
            base.Controls.Add(this.listBox2);
            base.Controls.Add(this.labelprogressdisplay);
            base.Controls.Add(this.progressBar1);
            base.Controls.Add(this.buttoncancel);
            base.Controls.Add(this.buttonok);
            base.Controls.Add(this.checkBoxparseattachment);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.Name = "addcandidatewotcontact";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Evdeza Recruit - Add candidate";
            base.Load += new EventHandler(this.addcandidatewotcontact_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public addcandidatewotcontact()
        {
            // Wires every control and event handler, including Load, which does the selection
            // setup.
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form opens. It sets the heading text, which parse controls are
        /// visible and continueloop from the current explorer selection. Any exception is logged
        /// with its stack trace and shown in a message window, and the form stays open.
        /// </summary>
        private void addcandidatewotcontact_Load(object sender, System.EventArgs e)
        {
            
            try
            {

                Microsoft.Office.Interop.Outlook.Application outlookApp = new Outlook.Application();
                Microsoft.Office.Interop.Outlook.MAPIFolder selectedFolder = outlookApp.ActiveExplorer().CurrentFolder;
                // Clears any job id left in the shared module, so a job picked earlier is not
                // associated by mistake.
                commonmodule.jobid = null;

                // With nothing selected, the else branch shows an error and closes the form. The
                // staffing-type label code after this block still runs.
                if (outlookApp.ActiveExplorer().Selection.Count > 0)
                {

                    // COM selection collections are 1-based, so the loop runs from 1 to Count
                    // inclusive. Each item rewrites the same heading and visibility settings, so
                    // with a mixed selection the last item's type decides the final state.
                    for (int i = 1; i <= outlookApp.ActiveExplorer().Selection.Count; i++)
                    {
                        object item = outlookApp.ActiveExplorer().Selection[i];

                        if (item is Outlook.MailItem)
                        {

                            mailselected = true;
                            // The single-mail path resolves SMTP addresses through the Redemption
                            // library, sets the heading and checks whether the sender already
                            // exists as a candidate.
                            if (outlookApp.ActiveExplorer().Selection.Count == 1)
                            {
                                Outlook.MailItem mailItem = item as Outlook.MailItem;
                                buttonok.Text = commonresource.addascandidateaddbutton;

                                string emailUser = null;
                                string emailSender = null;
                                string emailRecipient = null;

                                Redemption.SafeCurrentUser oCurrUser = new Redemption.SafeCurrentUser();
                                oCurrUser.Address = outlookApp.ActiveExplorer().Session.CurrentUser.Address;

                                emailUser = oCurrUser.SMTPAddress;

                                Redemption.SafeMailItem SafeItem = new Redemption.SafeMailItem();
                                SafeItem.Item = mailItem;

                                // The sender's SMTP address is the key passed to checkcandidate
                                // further down.
                                Redemption.AddressEntry senderEntry = SafeItem.Sender;
                                emailSender = senderEntry.SMTPAddress;

                                Redemption.SafeRecipients recips = SafeItem.Recipients;

                                // This and the next block are exclusive, because one requires
                                // ReceivedByName to be empty and the other requires it to be set.
                                // At most one of them builds the recipient string. If
                                // ReceivedByName and To are both empty, emailRecipient stays null.
                                if (string.IsNullOrEmpty(mailItem.ReceivedByName) && !string.IsNullOrEmpty(mailItem.To))
                                {
                                    // Joins recipient SMTP addresses with commas and no comma
                                    // after the last one. With two recipients a and b, round 1
                                    // gives "a," and round 2 gives "a,b".
                                    for (int r = 1; r <= recips.Count; r++)
                                    {
                                        Redemption.SafeRecipient recip = recips.Item(r);
                                        if (r == recips.Count)
                                        {
                                            emailRecipient += recip.AddressEntry.SMTPAddress;
                                        }
                                        else
                                        {
                                            emailRecipient = emailRecipient + recip.AddressEntry.SMTPAddress + ",";
                                        }

                                    }
                                }
                                if (!string.IsNullOrEmpty(mailItem.ReceivedByName))
                                {
                                    for (int r = 1; r <= recips.Count; r++)
                                    {
                                        Redemption.SafeRecipient recip = recips.Item(r);
                                        if (r == recips.Count)
                                        {
                                            emailRecipient += recip.AddressEntry.SMTPAddress;
                                        }
                                        else
                                        {
                                            emailRecipient = emailRecipient + recip.AddressEntry.SMTPAddress + ",";
                                        }

                                    }
                                }


                                // A mail with ReceivedByName shows the sender's display name.
                                // Otherwise, when To is set, the heading shows the joined
                                // recipient list. Both branches of each inner test produce the
                                // same text.
                                if (!string.IsNullOrEmpty(mailItem.ReceivedByName))
                                {
                                    if (senderEntry.Name.Contains("@"))
                                    {
                                        labelheadingaddascandidate.Text = senderEntry.Name;
                                    }
                                    else
                                    {
                                        labelheadingaddascandidate.Text = senderEntry.Name;
                                    }
                                }
                                if (string.IsNullOrEmpty(mailItem.ReceivedByName) && !string.IsNullOrEmpty(mailItem.To))
                                {
                                    if (senderEntry.Name.Contains("@"))
                                    {
                                        labelheadingaddascandidate.Text = emailRecipient;
                                    }
                                    else
                                    {
                                        labelheadingaddascandidate.Text = emailRecipient;
                                    }
                                }
                                // Reads the supported attachment formats from the shared
                                // country/format XML so each attachment name can be checked
                                // against them.
                                XmlDocument xmldoc = new XmlDocument();
                                xmldoc.LoadXml(commonmodule.countryformat);
                                formatsupport = xmldoc.SelectNodes("/response/result/recorddetail/FL[@val='Supported Formats']/FORMAT");
                                bool parseenable = false;
                                Outlook.Attachments attachments = mailItem.Attachments;
                                for (int j = 1; j <= attachments.Count; j++)
                                {
                                    Outlook.Attachment attachment = attachments.Item(j);
                                    // The assignment inside the condition keeps the last check's
                                    // result. The loop stops at the first attachment in a
                                    // supported format, so parseenable is true exactly when some
                                    // attachment qualifies.
                                    if (parseenable = fn.checkfileparseformat(attachment.FileName, formatsupport))
                                    {
                                        break;
                                    }
                                }
                                if (parseenable)
                                {
                                    checkBoxparseattachment.Visible = true;
                                }
                                else
                                {
                                    checkBoxparseattachment.Visible = false;
                                    labelresumeformat.Visible = false;
                                    comboBoxcountry.Visible = false;
                                }
                                // A fresh error form is created before the candidate check, and
                                // its grid is cleared right after the check returns.
                                commonmodule.errfrm = new Errform();
                                // The returned string is kept for the add handlers. "false" there
                                // leads to the existing-item dialog.
                                continueloop = this.fn.checkcandidate(emailSender, "mailitem");
                                commonmodule.errfrm.dataGridView1.Rows.Clear();
                            }

                            else
                            {
                                // With several mails, the heading shows the count and the parse
                                // controls are shown without checking any attachments.
                                // continueloop and itemoverwrite are both forced to "true", so no
                                // existing-item dialog appears later.
                                labelheadingaddascandidate.Text = string.Format(commonresource.signin_addcandidatemulitplemails, outlookApp.ActiveExplorer().Selection.Count);
                                checkBoxparseattachment.Visible = true;
                                labelresumeformat.Visible = true;
                                comboBoxcountry.Visible = true;
                                continueloop = "true";
                                commonmodule.itemoverwrite = "true";
                            }
                        }
                        else if (item is Outlook.ContactItem)
                        {
                            // Contacts cannot be added "as sender", so that option is hidden.
                            // Attachment parsing is also hidden after either branch below.
                            contactselected = true;
                            checkBoxaddascandidatetoo.Visible = false;
                            if (outlookApp.ActiveExplorer().Selection.Count == 1)
                            {
                                Outlook.ContactItem contact = item as Outlook.ContactItem;
                                // The heading shows the first name and first e-mail address. That
                                // address is the key checked for an existing candidate.
                                labelheadingaddascandidate.Text = contact.FirstName + ", " + contact.Email1Address;
                                commonmodule.errfrm = new Errform();
                                continueloop = this.fn.checkcandidate(contact.Email1Address, "contactitem");
                                commonmodule.errfrm.dataGridView1.Rows.Clear();
                            }
                            else
                            {
                                // Multiple contacts use the count heading and skip the existence
                                // check in the same way multiple mails do.
                                labelheadingaddascandidate.Text = string.Format(commonresource.signin_addcandiatemultiplecontacts, outlookApp.ActiveExplorer().Selection.Count);
                                continueloop = "true";
                                commonmodule.itemoverwrite = "true";
                            }
                            checkBoxparseattachment.Visible = false;
                            labelresumeformat.Visible = false;
                            comboBoxcountry.Visible = false;
                        }
                    }



                }
                else
                {
                    fn.Showmsgwindow(commonresource.addascandidate_withoutsingleitem_errorselectsingleitemforcandidate, 0);
                    base.Close();

                }


                // "2" labels the first list as clients and "1" as departments. Any other value
                // keeps the designer text.
                if (commonmodule.staffingtype == "2")
                {
                    labelchoosecompanyname.Text = commonresource.associatetojobopening_labelchooseclientname;
                }
                else if (commonmodule.staffingtype == "1")
                {
                    labelchoosecompanyname.Text = commonresource.associatetojobopening_labelchoosedepartmentname;

                }
            }

            catch (Exception ex)
            {
                fn.logthemessage("\n addcandidate-load:" + ex.Message);
                fn.logthemessage("\n addcandidate-load:" + ex.StackTrace);
                fn.Showmsgwindow("Err:" + ex.Message, 1);
            }
        }

        /// <summary>
        /// Ticking the box loads every client or department into listBox1 and swaps in the "add and
        /// associate" button. Unticking it clears the job id, all job lists and the job detail
        /// labels, and restores the plain add button. A failure hides the progress bar and shows a
        /// client-loading error.
        /// </summary>
        private void checkBoxassociatecandidate_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
            // The progress values are fixed milestones and do not measure the paging below.
            this.progressBar1.Visible = true;
            this.progressBar1.Value = 10;
            this.listBox1.Enabled = true;
            this.listBox2.Enabled = true;
            if (this.checkBoxassociatecandidate.Checked)
            {
                this.associateval = "true";
                this.progressBar1.Value = 20;
                this.ok.Visible = false;
                this.buttonok.Visible = true;
                this.buttonok.Text = commonresource.addbuttonaddandassociatelabel;
                this.progressBar1.Value = 50;
                bool lastpage = false;
                // Records are requested in windows of 200, for example 1–200, 201–400 and so on.
                // With 450 clients the calls return 200, 200 and then 50, and the third short page
                // ends the loop.
                int fromIndex = 1;
                int toIndex = 200;
                this.listBox1.Items.Clear();
                string modulename = null;
                string modulevalue = null;
                // modulename picks the API path segment and modulevalue restricts the response to
                // the name column. If staffingtype is neither "1" nor "2", both stay null.
                if (commonmodule.staffingtype == "2")
                {
                    modulename = "Clients";
                    modulevalue = "&selectColumns=CLIENTNAME&selectColumnType=attributeName";
                    labelchoosecompanyname.Text = commonresource.associatetojobopening_labelchooseclientname;
                }
                else if (commonmodule.staffingtype == "1")
                {
                    modulename = "Departments";
                    modulevalue = "&selectColumns=DEPARTMENTNAME&selectColumnType=attributeName";
                    labelchoosecompanyname.Text = commonresource.associatetojobopening_labelchoosedepartmentname;
                }
                this.progressBar1.Value = 70;
                while (!lastpage)
                {
                    string post = "&fromIndex=" + fromIndex + "&toIndex=" + toIndex + "&includeAttrName=true";
                    // The paging bounds travel in the POST body, while the credentials and column
                    // selection go in the query string. The response must be XML, because LoadXml
                    // throws otherwise and the catch below takes over.
                    string response = fn.APICall(commonmodule.recruiturl + "private/xml/" + modulename + "/getRecords?apikey=" + commonmodule.gzohoapikey + "&dynamicValue=YOUR_DYNAMIC_VALUE&AUTHTOKEN=" + commonmodule.gzohoticketid + "&SCOPE=zohopeople/recruitapi" + modulevalue, post, "Post");
                    this.xmldom.LoadXml(response);
                    if (commonmodule.staffingtype == "2")
                    {
                        modulename = "Clients";
                        this.nodelist = this.xmldom.SelectNodes("/response/result/Clients/row/FL[@attrName='CLIENTNAME']");
                    }
                    else if (commonmodule.staffingtype == "1")
                    {
                        modulename = "Departments";
                        this.nodelist = this.xmldom.SelectNodes("/response/result/Departments/row/FL[@attrName='DEPARTMENTNAME']");
                    }
                    // A page with fewer than 200 rows is treated as the last one. If the total is
                    // an exact multiple of 200, one more request returns 0 rows and then ends the
                    // loop.
                    if (this.nodelist.Count < 200)
                    {
                        for (int i = 0; i <= (this.nodelist.Count - 1); i++)
                        {
                            // The inner text is unescaped for "&amp;" so names display with a
                            // plain ampersand.
                            this.listBox1.Items.Add(this.nodelist.Item(i).InnerText.Replace("&amp;", "&"));
                        }
                        lastpage = true;
                    }
                    else
                    {
                        for (int j = 0; j <= (this.nodelist.Count - 1); j++)
                        {
                            this.listBox1.Items.Add(this.nodelist.Item(j).InnerText.Replace("&amp;", "&"));
                        }
                        fromIndex += 200;
                        toIndex += 200;
                    }
                }
                this.progressBar1.Value = 80;
                // An empty result is replaced by a "no client" or "no department" message item,
                // and the list is disabled so the message cannot be selected.
                if (this.listBox1.Items.Count == 0)
                {
                    if (commonmodule.staffingtype == "2")
                    {
                        this.listBox1.Items.Add(commonresource.associatetojobopening_noclient_labelnoclient);
                    }
                    else if (commonmodule.staffingtype == "1")
                    {
                        this.listBox1.Items.Add(commonresource.associatetojobopening_nodepartment_labelnoclient);
                    }
                    this.listBox1.Enabled = false;
                }
                this.progressBar1.Value = 90;
                this.progressBar1.Value = 100;
                this.progressBar1.Visible = false;
                fn.logthemessage("\nformatlist-check-parsing:" + this.nodelist.Count);
            }
            else if (!this.checkBoxassociatecandidate.Checked)
            {
                // The job id is cleared both at the start and at the end of this branch, so
                // nothing can be associated after the box is unticked.
                commonmodule.jobid = null;
                this.progressBar1.Value = 20;
                this.buttonok.Visible = false;
                this.buttonok.Text = commonresource.addascandidate_labelassociatecandidate;
                this.ok.Visible = true;
                this.ok.Text = commonresource.addascandidateaddbutton;
                this.progressBar1.Value = 50;
                this.listBox1.Items.Clear();
                this.listBox2.Items.Clear();
                this.listBoxjobid.Items.Clear();
                this.listBoxjobstatus.Items.Clear();
                this.listBoxmanager.Items.Clear();
                this.listBoxnoofjob.Items.Clear();
                this.listBoxjobtype.Items.Clear();
                this.labelrecruitername.Visible = false;
                this.labelmanager.Visible = false;
                this.progressBar1.Value = 80;
                this.labelassociated.Visible = false;
                this.labelnoofjobs.Visible = false;
                this.labelopeningstatus.Visible = false;
                this.labeljobstatus.Visible = false;
                this.progressBar1.Value = 100;
                this.progressBar1.Visible = false;
                commonmodule.jobid = null;
                fn.logthemessage("\nformatlist-check-parsing:" + this.nodelist.Count);
            }
            }
            catch (Exception exception)
            {
                this.progressBar1.Visible = false;
                fn.Showmsgwindow(commonresource.associatejobopening_errorloadingclient, 1);
                fn.logthemessage("\n candidate-clientlist:" + exception.Message);
                fn.logthemessage("\n candidate-clientlist:" + exception.StackTrace);
            }
        }

        /// <summary>
        /// Loads the job openings of the selected client or department into listBox2, with their
        /// ids, statuses and managers in the hidden lists at matching indexes. The old jobs and job
        /// id are cleared first, so a change of owner never keeps a job from the previous owner.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {

                this.progressBar1.Value = 5;
                this.progressBar1.Visible = true;
                bool lastpage = false;
                int fromIndex = 1;
                int toIndex = 200;
                this.progressBar1.Value = 15;
                this.listBox2.Items.Clear();
                commonmodule.jobid = null;
                this.listBoxjobid.Items.Clear();
                this.listBoxjobstatus.Items.Clear();
                this.listBoxmanager.Items.Clear();
                this.listBoxnoofjob.Items.Clear();
                this.listBoxjobtype.Items.Clear();
                this.progressBar1.Value = 45;
                // Clearing a list resets its SelectedIndex to -1, and the handler also fires then.
                // The selection test keeps such calls from sending a request.
                while (!lastpage && this.listBox1.SelectedIndex != -1)
                {
                    string post = null;
                    if (commonmodule.staffingtype == "2")
                    {
                        // The selected name is URL-encoded into the search condition. It is
                        // matched against CLIENTNAME_Outlook or DEPARTMENTNAME_Outlook depending
                        // on staffingtype.
                        post = "&fromIndex=" + fromIndex + "&selectColumns=POSTINGTITLE,ERECNOMANAGER,JOBOPENINGSTATUS&selectColumnType=attributeName&toIndex=" + toIndex + "&includeAttrName=true&searchCondition=(CLIENTNAME_Outlook|=|" + System.Web.HttpUtility.UrlEncode(this.listBox1.SelectedItem.ToString()) + ")";                          
                    }
                    else if (commonmodule.staffingtype == "1")
                    {
                        post = "&fromIndex=" + fromIndex + "&selectColumns=POSTINGTITLE,ERECNOMANAGER,JOBOPENINGSTATUS&selectColumnType=attributeName&toIndex=" + toIndex + "&includeAttrName=true&searchCondition=(DEPARTMENTNAME_Outlook|=|" + System.Web.HttpUtility.UrlEncode(this.listBox1.SelectedItem.ToString()) + ")";
                    }
                    string response = fn.APICall(commonmodule.recruiturl + "private/xml/JobOpenings/getRecords?apikey=" + commonmodule.gzohoapikey + "&dynamicValue=YOUR_DYNAMIC_VALUE&AUTHTOKEN=" + commonmodule.gzohoticketid + "&SCOPE=zohopeople/recruitapi", post, "Post");
                    this.xmldom.LoadXml(response);
                    if (commonmodule.staffingtype == "2")
                    {
                        this.managerlist = this.xmldom.SelectNodes("/response/result/JobOpenings/row/FL[@attrName='ERECNOMANAGER']");
                    }
                    else
                    {
                        this.managerlist = this.xmldom.SelectNodes("/response/result/JobOpenings/row/FL[@attrName='ERECNOMANAGER']");
                    }
                    // These node lists are read by the same index j below, which assumes every
                    // returned row carries each requested field.
                    this.jobtitle = this.xmldom.SelectNodes("/response/result/JobOpenings/row/FL[@attrName='POSTINGTITLE']");
                    this.jobstatus = this.xmldom.SelectNodes("/response/result/JobOpenings/row/FL[@attrName='JOBOPENINGSTATUS']");
                    this.jobidlist = this.xmldom.SelectNodes("/response/result/JobOpenings/row/FL[@attrName='JOBOPENINGID']");
                    // Uses the same 200-row paging as the client list, ending when jobtitle
                    // returns fewer than 200 nodes.
                    if (this.jobtitle.Count < 200)
                    {
                        for (int j = 0; j <= (this.jobtitle.Count - 1); j++)
                        {
                            // Empty values are replaced with placeholder strings rather than
                            // skipped. This keeps listBox2 and the hidden lists the same length,
                            // so an index in listBox2 points to the same job in each of them.
                            if (this.jobtitle.Item(j).InnerText != "")
                            {
                                this.listBox2.Items.Add(this.jobtitle.Item(j).InnerText.Replace("&amp;", "&"));
                            }
                            else
                            {
                                this.listBox2.Items.Add("nojobtitle");
                            }
                            if (this.jobidlist.Item(j).InnerText != "")
                            {
                                this.listBoxjobid.Items.Add(this.jobidlist.Item(j).InnerText);
                            }
                            else
                            {
                                this.listBoxjobid.Items.Add("nojobid");
                            }

                            if (this.jobstatus.Item(j).InnerText != "")
                            {
                                this.listBoxjobstatus.Items.Add(this.jobstatus.Item(j).InnerText);
                            }
                            else
                            {
                                this.listBoxjobstatus.Items.Add("nojobstatus");
                            }
                            this.listBoxmanager.Items.Add(this.managerlist.Item(j).InnerText);
                        }
                        lastpage = true;
                    }
                    else
                    {
                        for (int j = 0; j <= (this.jobtitle.Count - 1); j++)
                        {
                            if (this.jobtitle.Item(j).InnerText != "")
                            {
                                this.listBox2.Items.Add(this.jobtitle.Item(j).InnerText.Replace("&amp;", "&"));
                            }
                            else
                            {
                                this.listBox2.Items.Add("nojobtitle");
                            }
                            if (this.jobidlist.Item(j).InnerText != "")
                            {
                                this.listBoxjobid.Items.Add(this.jobidlist.Item(j).InnerText);
                            }
                            else
                            {
                                this.listBoxjobid.Items.Add("nojobid");
                            }
                            if (this.jobstatus.Item(j).InnerText != "")
                            {
                                this.listBoxjobstatus.Items.Add(this.jobstatus.Item(j).InnerText);
                            }
                            else
                            {
                                this.listBoxjobstatus.Items.Add("nojobstatus");
                            }
                            this.listBoxmanager.Items.Add(this.managerlist.Item(j).InnerText);
                        }
                        fromIndex += 200;
                        toIndex += 200;
                    }
                }
                this.listBox2.Enabled = true;
                this.progressBar1.Value = 65;
                // With no openings, a message item is shown and the list is disabled, so no job id
                // can be picked.
                if (this.listBox2.Items.Count == 0)
                {
                    this.listBox2.Items.Add(commonresource.associatetojobopening_nojobopening_labelnojobopening);
                    this.listBox2.Enabled = false;
                }
                this.progressBar1.Value = 85;
                // The detail labels stay hidden until a job in listBox2 is chosen.
                this.labelrecruitername.Visible = false;
                this.labelmanager.Visible = false;
                this.labelassociated.Visible = false;
                this.labelnoofjobs.Visible = false;
                this.labelopeningstatus.Visible = false;
                this.labeljobstatus.Visible = false;
                this.progressBar1.Value = 100;
                this.progressBar1.Visible = false;
            }
                

            catch (Exception exception)
            {
                    // On failure the progress bar is hidden and a job-loading error is shown.
                    // Lists cleared earlier in the try block stay empty.
                    this.progressBar1.Visible = false;
                    fn.Showmsgwindow(commonresource.associatejobopening_errorloadingjob, 1);
                    fn.logthemessage("\n clientcontact-clientlist:" + exception.Message);
                    fn.logthemessage("\n clientcontact-clientlist:" + exception.StackTrace);    
            }
        }

        /// <summary>
        /// Shows the chosen job's manager, count and status by reading the hidden lists at
        /// listBox2's index, and stores its id in commonmodule.jobid. Each block runs only when its
        /// list has items and a row is selected, so an empty hidden list leaves its label hidden.
        /// </summary>
        private void listBox2_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            if ((this.listBoxmanager.Items.Count > 0) && (this.listBox2.SelectedIndex != -1))
            {
                this.labelmanager.Text = this.listBoxmanager.Items[this.listBox2.SelectedIndex].ToString();
                this.labelrecruitername.Visible = true;
                this.labelmanager.Visible = true;
            }

            if ((this.listBoxnoofjob.Items.Count > 0) && (this.listBox2.SelectedIndex != -1))
            {
                this.labelnoofjobs.Text = this.listBoxnoofjob.Items[this.listBox2.SelectedIndex].ToString();
                this.labelassociated.Visible = true;
                this.labelnoofjobs.Visible = true;
            }

            if ((this.listBoxjobstatus.Items.Count > 0) && (this.listBox2.SelectedIndex != -1))
            {
                this.labeljobstatus.Text = this.listBoxjobstatus.Items[this.listBox2.SelectedIndex].ToString();
                this.labelopeningstatus.Visible = true;
                this.labeljobstatus.Visible = true;
            }

            if ((this.listBoxjobid.Items.Count > 0) && (this.listBox2.SelectedIndex != -1))
            {
                commonmodule.jobid = this.listBoxjobid.Items[this.listBox2.SelectedIndex].ToString();
            }
        }

        /// <summary>
        /// Handles listBox2 selection changes. The row index of listBox2 is used in each hidden
        /// list, so the manager, status and job id shown belong to the same job. Setting
        /// commonmodule.jobid here is what allows the add handlers to associate the candidate.
        /// </summary>
        private void listBox2_SelectedIndexChanged_1(object sender, System.EventArgs e)
        {

            if ((this.listBoxmanager.Items.Count > 0) && (this.listBox2.SelectedIndex != -1))
            {
                this.labelmanager.Text = this.listBoxmanager.Items[this.listBox2.SelectedIndex].ToString();
                this.labelrecruitername.Visible = true;
                this.labelmanager.Visible = true;
            }
            if ((this.listBoxnoofjob.Items.Count > 0) && (this.listBox2.SelectedIndex != -1))
            {
                this.labelnoofjobs.Text = this.listBoxnoofjob.Items[this.listBox2.SelectedIndex].ToString();
                this.labelassociated.Visible = true;
                this.labelnoofjobs.Visible = true;
            }
            if ((this.listBoxjobstatus.Items.Count > 0) && (this.listBox2.SelectedIndex != -1))
            {
                this.labeljobstatus.Text = this.listBoxjobstatus.Items[this.listBox2.SelectedIndex].ToString();
                this.labelopeningstatus.Visible = true;
                this.labeljobstatus.Visible = true;
            }
            if ((this.listBoxjobid.Items.Count > 0) && (this.listBox2.SelectedIndex != -1))
            {
                commonmodule.jobid = this.listBoxjobid.Items[this.listBox2.SelectedIndex].ToString();
            }
        }

        /// <summary>
        /// Shows the country picker while parsing is ticked. On the first tick the combo is filled
        /// from the supported countries and the saved parser country is restored. Later ticks reuse
        /// the filled combo and select "USA/CANADA".
        /// </summary>
        private void checkBoxparseattachment_CheckedChanged(object sender, System.EventArgs e)
        {
            this.comboBoxcountry.Visible = false;
            this.labelresumeformat.Visible = false;
            if (this.checkBoxparseattachment.Checked)
            {
            
               
                    if (this.comboBoxcountry.Items.Count < 1)
                {
                    // formatlist is filled here, and both branches below read it when they log its
                    // count.
                    this.xmldom.LoadXml(commonmodule.countryformat);
                    this.countrylist = this.xmldom.SelectNodes("/response/result/recorddetail/FL[@val='Supported Countries']/COUNTRY");
                    this.formatlist = this.xmldom.SelectNodes("/response/result/recorddetail/FL[@val='Supported Formats']/FORMAT");
                    for (int i = 0; i <= (this.countrylist.Count - 1); i++)
                    {
                        this.comboBoxcountry.Items.Add(this.countrylist.Item(i).InnerText);
                    }
                    this.comboBoxcountry.Visible = true;
                    this.labelresumeformat.Visible = true;
                    // Selects the first country as a start value. It is then overridden by the
                    // saved or default entry.
                    this.comboBoxcountry.SelectedIndex = 0;
                    XmlElement ele;
                    XmlDocument userxml = new XmlDocument();
                    // A missing userxml.xml is created with an empty root element, so the
                    // parsercountry lookup below returns null and the default is used.
                    if (!File.Exists(commonmodule.gzohouserfolder + "userxml.xml"))
                    {
                        userxml.LoadXml("<userxml></userxml>");
                        userxml.Save(commonmodule.gzohouserfolder + "userxml.xml");
                        ele = userxml.DocumentElement;
                    }
                    else
                    {
                        userxml.Load(commonmodule.gzohouserfolder + "userxml.xml");
                        ele = userxml.DocumentElement;
                    }
                    XmlNode tempnode = ele.SelectSingleNode("parsercountry");
                    string country = null;
                    int selectedindex;
                    if (tempnode != null)
                    {
                        country = ele.SelectSingleNode("parsercountry").InnerText;
                        // FindString returns -1 when no entry starts with the text, and setting
                        // SelectedIndex to -1 leaves nothing selected.
                        selectedindex = this.comboBoxcountry.FindString(country);
                        this.comboBoxcountry.SelectedIndex = selectedindex;
                    }
                    else
                    {
                        selectedindex = this.comboBoxcountry.FindString("USA/CANADA");
                        this.comboBoxcountry.SelectedIndex = selectedindex;
                    }
                }
                else
                {
                    this.comboBoxcountry.Visible = true;
                    this.labelresumeformat.Visible = true;
                    int selectedindex = this.comboBoxcountry.FindString("USA/CANADA");
                    this.comboBoxcountry.SelectedIndex = selectedindex;
                }
                fn.logthemessage("\nformatlist-check-parsing:" + this.formatlist.Count);
            }
            else if (!this.checkBoxparseattachment.Checked)
            {
                this.comboBoxcountry.Visible = false;
                this.labelresumeformat.Visible = false;
                fn.logthemessage("\nformatlist-uncheck-parsing:" + this.formatlist.Count);
            }
        }

        /// <summary>
        /// Validates the chosen options and closes the form when there is something to do. The
        /// final choices stay in the shared module, such as jobid and countryresume, plus
        /// userxml.xml. The button is disabled while this runs and enabled again on every path.
        /// </summary>
        private void buttonok_Click(object sender, System.EventArgs e)
        {
            this.buttonok.Enabled = false;
            string addassender = null;
            // The full validation path runs only when parsing is ticked, or when associating and
            // adding the sender are both ticked. Other cases fall through to the simpler branches
            // below.
            if (((this.checkBoxassociatecandidate.Checked && this.checkBoxaddascandidatetoo.Checked) || this.checkBoxparseattachment.Checked))
            {
                if (this.checkBoxaddascandidatetoo.Checked)
                {
                    addassender = "true";
                }
                else
                {
                    addassender = "false";
                }
                // The dialog is shown modally, so it closes before commonmodule.itemoverwrite is
                // read on the next test.
                if (continueloop == "false")
                {
                    frmitemexisting f = new frmitemexisting();
                    f.ShowDialog();

                }
                if (commonmodule.itemoverwrite == "true" || continueloop == "true")
                {

                    if (this.checkBoxparseattachment.Checked)
                    {
                        this.parseval = "true";
                        // The country key is the first attribute of the COUNTRY node at the
                        // combo's index. If that attribute is empty, the fixed default key is
                        // used. This needs a valid SelectedIndex into countrylist.
                        if (!string.IsNullOrEmpty(this.countrylist.Item(this.comboBoxcountry.SelectedIndex).Attributes.Item(0).InnerText))
                        {
                            commonmodule.countryresume = this.countrylist.Item(this.comboBoxcountry.SelectedIndex).Attributes.Item(0).InnerText;
                        }
                        else
                        {
                            commonmodule.countryresume = "ECONN_US_KEY";
                        }
                        XmlElement ele;
                        XmlNode tempnode;
                        XmlDocument userxml = new XmlDocument();
                        // Same load-or-create step as in the parse handler. It makes sure a root
                        // element exists before the parsercountry node is replaced.
                        if (!File.Exists(commonmodule.gzohouserfolder + "userxml.xml"))
                        {
                            userxml.LoadXml("<userxml></userxml>");
                            userxml.Save(commonmodule.gzohouserfolder + "userxml.xml");
                            ele = userxml.DocumentElement;
                        }
                        else
                        {
                            userxml.Load(commonmodule.gzohouserfolder + "userxml.xml");
                            ele = userxml.DocumentElement;
                        }
                        tempnode = ele.SelectSingleNode("parsercountry");
                        // An existing parsercountry node is removed before adding the new one,
                        // keeping a single saved value.
                        if (tempnode != null)
                        {
                            XmlNode element = ele.SelectSingleNode("parsercountry");
                            ele.RemoveChild(element);
                            fn.AddChild(ref userxml, ref ele, "parsercountry", this.comboBoxcountry.Text);
                        }
                        else
                        {
                            fn.AddChild(ref userxml, ref ele, "parsercountry", this.comboBoxcountry.Text);
                        }
                        userxml.Save(commonmodule.gzohouserfolder + "userxml.xml");
                    }

                    // Association counts only once a job id has been set by selecting a job in
                    // listBox2.
                    if (checkBoxassociatecandidate.Checked && !string.IsNullOrEmpty(commonmodule.jobid))
                    {
                        associateval = "true";
                    }

                    // Ticking associate without picking a job shows a message and keeps the form
                    // open. Otherwise the form closes if any of the three flags is "true".
                    if (checkBoxassociatecandidate.Checked && string.IsNullOrEmpty(commonmodule.jobid))
                        fn.Showmsgwindow(commonresource.addascandidate_selectwithoutjob, 1);
                    else
                        if (associateval == "true" || parseval == "true" || addassender == "true")
                        {
                            fn.logthemessage("\n parseval:" + parseval);
                            fn.logthemessage("\n associatevalval:" + associateval);
                            fn.logthemessage("\n addascandidate:" + addassender);
                            this.buttonok.Enabled = true;
                            base.Close();
                        }
                        else
                        {
                            buttonok.Enabled = true;
                        }
                }
            }
            else if (this.checkBoxaddascandidatetoo.Checked)
            {
                addassender = "true";
                base.Close();
            }
            else if (contactselected)
            {
                this.buttonok.Enabled = true;
                base.Close();
            }
            else
            {
                this.fn.Showmsgwindow(commonresource.addassender, 1);
            }
            this.buttonok.Enabled = true;
        }

        private void buttoncancel_Click(object sender, EventArgs e)
        {
            // Closes the form without touching commonmodule.jobid. The load handler has already
            // cleared it, and the list handlers may have set it since.
            Close();
        }

        private void linkhelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the help page through the shell, which uses the default browser.
            System.Diagnostics.Process.Start("https://www.evdeza.com/recruit/help/add-candidate-from-outlook.html");
        }

        /// <summary>
        /// Handles the plain "Add" button shown while associate is unticked. It follows the same
        /// steps as buttonok_Click: the existence dialog, saving the parser country, the job check
        /// and closing. The only difference is that it toggles this button's Enabled state.
        /// </summary>
        private void ok_Click(object sender, EventArgs e)
        {
            this.ok.Enabled = false;
            string addassender = null;
            if (((this.checkBoxassociatecandidate.Checked && this.checkBoxaddascandidatetoo.Checked) || this.checkBoxparseattachment.Checked))
            {
                if (this.checkBoxaddascandidatetoo.Checked)
                {
                    addassender = "true";
                }
                else
                {
                    addassender = "false";
                }
                if (continueloop == "false")
                {
                    frmitemexisting f = new frmitemexisting();
                    f.ShowDialog();

                }
                // The same continue rule applies: proceed when the overwrite flag or the load-time
                // check says "true".
                if (commonmodule.itemoverwrite == "true" || continueloop == "true")
                {

                    if (this.checkBoxparseattachment.Checked)
                    {
                        this.parseval = "true";
                        // The country key is taken from the selected COUNTRY node's first
                        // attribute, with the fixed default key when it is empty, as in
                        // buttonok_Click.
                        if (!string.IsNullOrEmpty(this.countrylist.Item(this.comboBoxcountry.SelectedIndex).Attributes.Item(0).InnerText))
                        {
                            commonmodule.countryresume = this.countrylist.Item(this.comboBoxcountry.SelectedIndex).Attributes.Item(0).InnerText;
                        }
                        else
                        {
                            commonmodule.countryresume = "ECONN_US_KEY";
                        }
                        XmlElement ele;
                        XmlNode tempnode;
                        XmlDocument userxml = new XmlDocument();
                        if (!File.Exists(commonmodule.gzohouserfolder + "userxml.xml"))
                        {
                            userxml.LoadXml("<userxml></userxml>");
                            userxml.Save(commonmodule.gzohouserfolder + "userxml.xml");
                            ele = userxml.DocumentElement;
                        }
                        else
                        {
                            userxml.Load(commonmodule.gzohouserfolder + "userxml.xml");
                            ele = userxml.DocumentElement;
                        }
                        // Any existing parsercountry node is removed before the new one is added,
                        // so the file holds one saved country for the next parse-box tick.
                        tempnode = ele.SelectSingleNode("parsercountry");
                        // An existing parsercountry node is removed before adding the new one,
                        // keeping a single saved value.
                        if (tempnode != null)
                        {
                            XmlNode element = ele.SelectSingleNode("parsercountry");
                            ele.RemoveChild(element);
                            fn.AddChild(ref userxml, ref ele, "parsercountry", this.comboBoxcountry.Text);
                        }
                        else
                        {
                            fn.AddChild(ref userxml, ref ele, "parsercountry", this.comboBoxcountry.Text);
                        }
                        userxml.Save(commonmodule.gzohouserfolder + "userxml.xml");
                    }

                    if (checkBoxassociatecandidate.Checked && !string.IsNullOrEmpty(commonmodule.jobid))
                    {
                        associateval = "true";
                    }

                    // Associate is normally unticked while this button is visible, so this message
                    // shows only if the box is ticked without a job having been picked.
                    if (checkBoxassociatecandidate.Checked && string.IsNullOrEmpty(commonmodule.jobid))
                        fn.Showmsgwindow(commonresource.addascandidate_selectwithoutjob, 1);
                    else if (associateval == "true" || parseval == "true" || addassender == "true")
                    {
                        fn.logthemessage("\n parseval:" + parseval);
                        fn.logthemessage("\n associatevalval:" + associateval);
                        fn.logthemessage("\n addascandidate:" + addassender);

                        this.ok.Enabled = true;
                        base.Close();
                    }
                    else
                    {
                        ok.Enabled = true;
                    }
                }
            }
            else if (this.checkBoxaddascandidatetoo.Checked)
            {
                addassender = "true";
                base.Close();
            }
            else if (contactselected)
            {
                this.ok.Enabled = true;
                base.Close();
            }
            else
            {
                this.fn.Showmsgwindow(commonresource.addassender, 1);
            }
            // Re-enabled on every path, including the ones that close the form or only show a
            // message.
            this.ok.Enabled = true;
        }
    }
}
