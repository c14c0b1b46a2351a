/*
 * Signs a user in from a fixed-size dialog and records the session in shared commonmodule fields.
 * On load it reads the service URLs, any stored token, the encrypted credentials and the proxy
 * settings from a per-user registry key, revokes a stored token, and fills the fields. On OK it
 * asks the accounts service for an auth token with the typed email and password, checks the
 * license with that token and fetches the parser languages. It then reads the duplicate-record
 * choice from an XML file in the user folder and writes the encrypted credentials, token and URLs
 * back to the same registry key. OK builds its first request from the accounts URL that Load
 * places in commonmodule.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Xml;
using System.Web;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Collections.Specialized;
using Microsoft.Win32;
using System.Globalization;

namespace Melvatix
{
    /// <summary>
    /// Holds no session state of its own; everything a later form needs is written to commonmodule
    /// or to the registry.
    /// </summary>
    public class frmlogin : Form
    {

        internal System.Windows.Forms.CheckBox checkrememberme;
        internal System.Windows.Forms.Button btloginok;
        internal System.Windows.Forms.Label Labelpassword;
        internal System.Windows.Forms.TextBox txtpass;
        internal System.Windows.Forms.TextBox txtusername;
        internal System.Windows.Forms.Button btlogincancel;
        internal System.Windows.Forms.Label Labelusername;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Used only for parseOutput, which turns the token response into name/value pairs that are
        /// read by the keys RESULT, AUTHTOKEN and CAUSE.
        /// </summary>
        AddinModule addmod = new AddinModule();
        private LinkLabel linkhelp;
        private LinkLabel linksettings;
        private Label labelsigninheadingtext;
        private Label label4;
        private LinkLabel linkLabelnewuser;
        private Label label1;
        /// <summary>
        /// Writes the registry values after a successful sign-in; Load reads them through its own
        /// registryclass instance instead.
        /// </summary>
        private registryclass regmod = new registryclass();
        /// <summary>
        /// Encrypt in the OK handler and Decrypt in Load must get identical passphrase, salt, hash,
        /// iteration, vector and key-size arguments, or the saved values will not read back.
        /// </summary>
        private encryptionclass encryp = new encryptionclass();
        /// <summary>
        /// Hidden until a sign-in starts, and hidden again on every path that reports an error.
        /// </summary>
        public ProgressBar progressBar1;
        functionsss fn = new functionsss();
        /// <summary>
        /// Open only between OpenSubKey and Close inside the OK handler.
        /// </summary>
        RegistryKey rkey;
        public frmlogin()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton is OK, so Enter signs in, and CancelButton is Cancel, so Esc closes. The
        /// remember-me box starts checked and the progress bar starts hidden; Load later replaces
        /// most captions with resource strings.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmlogin));
            this.checkrememberme = new System.Windows.Forms.CheckBox();
            this.btloginok = new System.Windows.Forms.Button();
            this.Labelpassword = new System.Windows.Forms.Label();
            this.txtpass = new System.Windows.Forms.TextBox();
            this.txtusername = new System.Windows.Forms.TextBox();
            this.btlogincancel = new System.Windows.Forms.Button();
            this.Labelusername = new System.Windows.Forms.Label();
            this.linkhelp = new System.Windows.Forms.LinkLabel();
            this.linksettings = new System.Windows.Forms.LinkLabel();
            this.labelsigninheadingtext = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.linkLabelnewuser = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // checkrememberme
            // 
            this.checkrememberme.AutoSize = true;
            this.checkrememberme.BackColor = System.Drawing.Color.Transparent;
            this.checkrememberme.Checked = true;
            this.checkrememberme.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkrememberme.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkrememberme.ForeColor = System.Drawing.Color.Black;
            this.checkrememberme.Location = new System.Drawing.Point(139, 146);
            this.checkrememberme.Name = "checkrememberme";
            this.checkrememberme.Size = new System.Drawing.Size(131, 24);
            this.checkrememberme.TabIndex = 39;
            this.checkrememberme.Text = "Keep me signed in";
            this.checkrememberme.UseVisualStyleBackColor = false;
            // 
            // btloginok
            // 
            this.btloginok.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btloginok.Location = new System.Drawing.Point(137, 175);
            this.btloginok.Name = "btloginok";
            this.btloginok.Size = new System.Drawing.Size(77, 27);
            this.btloginok.TabIndex = 40;
            this.btloginok.Text = "OK";
            this.btloginok.UseVisualStyleBackColor = true;
            this.btloginok.Click += new System.EventHandler(this.btloginok_Click);
            // 
            // Labelpassword
            // 
            this.Labelpassword.AutoSize = true;
            this.Labelpassword.BackColor = System.Drawing.Color.Transparent;
            this.Labelpassword.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Labelpassword.ForeColor = System.Drawing.Color.Black;
            this.Labelpassword.Location = new System.Drawing.Point(136, 91);
            this.Labelpassword.Name = "Labelpassword";
            this.Labelpassword.Size = new System.Drawing.Size(65, 16);
            this.Labelpassword.TabIndex = 42;
            this.Labelpassword.Text = "Password";
            // 
            // txtpass
            // 
            this.txtpass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtpass.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtpass.Location = new System.Drawing.Point(137, 111);
            this.txtpass.Name = "txtpass";
            this.txtpass.Size = new System.Drawing.Size(215, 24);
            this.txtpass.TabIndex = 38;
            this.txtpass.UseSystemPasswordChar = true;
            // 
            // txtusername
            // 
            this.txtusername.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtusername.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtusername.Location = new System.Drawing.Point(137, 65);
            this.txtusername.Name = "txtusername";
            this.txtusername.Size = new System.Drawing.Size(215, 24);
            this.txtusername.TabIndex = 37;
            // 
            // btlogincancel
            // 
            this.btlogincancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btlogincancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btlogincancel.Location = new System.Drawing.Point(223, 175);
            this.btlogincancel.Name = "btlogincancel";
            this.btlogincancel.Size = new System.Drawing.Size(77, 27);
            this.btlogincancel.TabIndex = 41;
            this.btlogincancel.Text = "Cancel";
            this.btlogincancel.UseVisualStyleBackColor = true;
            this.btlogincancel.Click += new System.EventHandler(this.btlogincancel_Click);
            // 
            // Labelusername
            // 
            this.Labelusername.AutoSize = true;
            this.Labelusername.BackColor = System.Drawing.Color.Transparent;
            this.Labelusername.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Labelusername.ForeColor = System.Drawing.Color.Black;
            this.Labelusername.Location = new System.Drawing.Point(134, 46);
            this.Labelusername.Name = "Labelusername";
            this.Labelusername.Size = new System.Drawing.Size(67, 16);
            this.Labelusername.TabIndex = 43;
            this.Labelusername.Text = "Username";
            // 
            // linkhelp
            // 
            this.linkhelp.AutoSize = true;
            this.linkhelp.BackColor = System.Drawing.Color.Transparent;
            this.linkhelp.Location = new System.Drawing.Point(436, 223);
            this.linkhelp.Name = "linkhelp";
            this.linkhelp.Size = new System.Drawing.Size(29, 13);
            this.linkhelp.TabIndex = 44;
            this.linkhelp.TabStop = true;
            this.linkhelp.Text = "Help";
            this.linkhelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkhelp_LinkClicked);
            // 
            // linksettings
            // 
            this.linksettings.AutoSize = true;
            this.linksettings.BackColor = System.Drawing.Color.Transparent;
            this.linksettings.Location = new System.Drawing.Point(382, 223);
            this.linksettings.Name = "linksettings";
            this.linksettings.Size = new System.Drawing.Size(45, 13);
            this.linksettings.TabIndex = 45;
            this.linksettings.TabStop = true;
            this.linksettings.Text = "Settings";
            this.linksettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linksettings_LinkClicked);
            // 
            // labelsigninheadingtext
            // 
            this.labelsigninheadingtext.BackColor = System.Drawing.Color.Transparent;
            this.labelsigninheadingtext.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.labelsigninheadingtext.Location = new System.Drawing.Point(127, 10);
            this.labelsigninheadingtext.Name = "labelsigninheadingtext";
            this.labelsigninheadingtext.Size = new System.Drawing.Size(338, 23);
            this.labelsigninheadingtext.TabIndex = 46;
            this.labelsigninheadingtext.Text = "Use your Zoho Recruit account to Sign In";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Silver;
            this.label4.Location = new System.Drawing.Point(426, 223);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(11, 13);
            this.label4.TabIndex = 47;
            this.label4.Text = "|";
            // 
            // linkLabelnewuser
            // 
            this.linkLabelnewuser.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelnewuser.Location = new System.Drawing.Point(267, 222);
            this.linkLabelnewuser.Name = "linkLabelnewuser";
            this.linkLabelnewuser.Size = new System.Drawing.Size(106, 14);
            this.linkLabelnewuser.TabIndex = 48;
            this.linkLabelnewuser.TabStop = true;
            this.linkLabelnewuser.Text = "New User? Sign Up";
            this.linkLabelnewuser.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelnewuser_LinkClicked);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Silver;
            this.label1.Location = new System.Drawing.Point(370, 223);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 13);
            this.label1.TabIndex = 49;
            this.label1.Text = "|";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(319, 180);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(139, 22);
            this.progressBar1.TabIndex = 50;
            this.progressBar1.Visible = false;
            // 
            // frmlogin
            // 
            this.AcceptButton = this.btloginok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = Resource_image.zrecruit_login;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.CancelButton = this.btlogincancel;
            this.ClientSize = new System.Drawing.Size(470, 242);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.linkLabelnewuser);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.labelsigninheadingtext);
            this.Controls.Add(this.linksettings);
            this.Controls.Add(this.linkhelp);
            this.Controls.Add(this.checkrememberme);
            this.Controls.Add(this.btloginok);
            this.Controls.Add(this.Labelpassword);
            this.Controls.Add(this.txtpass);
            this.Controls.Add(this.txtusername);
            this.Controls.Add(this.btlogincancel);
            this.Controls.Add(this.Labelusername);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmlogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Zoho Recruit -  Sign In";
            this.Load += new System.EventHandler(this.frmlogin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Runs the sign-in chain in order: get a token, check the license, fetch the languages,
        /// then persist the state. Each step depends on the one before it, and a step that fails
        /// stops the chain and shows a message. All network calls run on the UI thread, so the form
        /// does not respond until they return.
        /// </summary>
        private void btloginok_Click(object sender, EventArgs e)
        {
            string url = commonmodule.accounturl;
            try
            {
                progressBar1.Value = 10;
                progressBar1.Value = 5;
                progressBar1.Visible = true;
                fn.logthemessage("\n Before login :" + url);
                fn.logthemessage("\n Before login :" + url + "apiauthtoken/nb/create?SCOPE=zohopeople/recruitapi&EMAIL_ID=" + HttpUtility.UrlEncode(txtusername.Text));
                // Turns on TLS 1.2, 1.1 and 1.0 for the whole process before the first request, so
                // this setting also applies to later requests made elsewhere.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls;
                string tokenresponse = fn.APICall(url + "apiauthtoken/nb/create?", "SCOPE=zohopeople/recruitapi&EMAIL_ID=" + HttpUtility.UrlEncode(txtusername.Text) + "&PASSWORD=" + HttpUtility.UrlEncode(txtpass.Text), "POST");
                fn.logthemessage("\n After login :" + tokenresponse);
                progressBar1.Value = 20;
                System.Collections.Specialized.NameValueCollection resultarray = addmod.parseOutput(tokenresponse);
                progressBar1.Value = 40;
                // When parseOutput returns null, no branch runs and no message is shown.
                if (resultarray != null)
                {
                    string result = resultarray.Get("RESULT");
                    // The comparison is case-sensitive, so only "TRUE" counts as success. A
                    // missing RESULT leaves result null, and the NullReferenceException lands in
                    // the catch below, which shows the access error.
                    if (result.Equals("TRUE"))
                    {
                        // Every later call in this handler, and the registry write below, uses
                        // this token.
                        commonmodule.gzohoticketid = resultarray.Get("AUTHTOKEN");
                        fn.logthemessage("\n Before licenseUrl :" + commonmodule.recruiturl + "private/json/License/getLicenseDetails?");
                        fn.logthemessage("\n Before licenseUrl :&SCOPE=zohopeople/recruitapi");
                        string output = fn.APICall(commonmodule.recruiturl + "private/json/License/getLicenseDetails?", "&dynamicValue=YOUR_DYNAMIC_VALUE&AUTHTOKEN=" + commonmodule.gzohoticketid + "&apikey=" + commonmodule.gzohoapikey + "&SCOPE=zohopeople/recruitapi", "Post");
                        fn.logthemessage("\n After license response:" + output);
                        progressBar1.Value = 50;
                        // A false result is reported to the user with the same message as a wrong
                        // username or password.
                        bool licenseresult = fn.licenseparse(output);
                        progressBar1.Value = 60;
                        if (licenseresult == true)
                        {
                            progressBar1.Value = 70;
                            // The raw response text is stored as countryformat without being
                            // parsed.
                            commonmodule.countryformat = fn.APICall(commonmodule.recruiturl + "private/xml/Parser/parserLanguages?apikey=" + commonmodule.gzohoapikey + "&dynamicValue=YOUR_DYNAMIC_VALUE&AUTHTOKEN=" + commonmodule.gzohoticketid + "&SCOPE=zohopeople/recruitapi", "", "post");
                            progressBar1.Value = 80;
                            commonmodule.gloginsuccess = true;
                            // The typed email becomes the user folder only when no folder is set
                            // yet. The XML path below joins the folder and the file name with no
                            // separator, so the folder value must end with one for the file to
                            // land inside it.
                            if (String.IsNullOrEmpty(commonmodule.gzohouserfolder))
                                commonmodule.gzohouserfolder = txtusername.Text;
                            fn.bIntializeLogFile(commonmodule.gzohouserfolder);
                            progressBar1.Value = 90;
                            commonmodule.gzohousername = txtusername.Text;
                            commonmodule.gzohopassword = txtpass.Text;
                            XmlDocument xmlDoc = new XmlDocument();
                            XmlElement rootElement;
                            // On first sign-in, an empty userxml root is created and saved, so
                            // later sign-ins load an existing document.
                            if (!File.Exists(commonmodule.gzohouserfolder + "userxml.xml"))
                            {
                                xmlDoc.LoadXml("<userxml></userxml>");
                                xmlDoc.Save(commonmodule.gzohouserfolder + "userxml.xml");
                                rootElement = xmlDoc.DocumentElement;
                            }
                            else
                            {
                                xmlDoc.Load(commonmodule.gzohouserfolder + "userxml.xml");
                                rootElement = xmlDoc.DocumentElement;
                            }
                            string duplicatevalue = null;
                            string duplicatecheck = null;
                            // "Skip" in any letter case maps to "1"; any other text, or a missing
                            // duplicaterecord element, maps to "2". For example, "skip" gives "1"
                            // and "Overwrite" gives "2".
                            XmlNode duplicateNode = rootElement.SelectSingleNode("duplicaterecord");
                            if (duplicateNode != null)
                            {
                                duplicatevalue = rootElement.SelectSingleNode("duplicaterecord").InnerText;
                                if (String.Compare(duplicatevalue, "Skip", true) == 0)
                                    commonmodule.duplicatecheck = "1";
                                else
                                    commonmodule.duplicatecheck = "2";
                            }
                            else
                            {
                                commonmodule.duplicatecheck = "2";
                            }
                            // Username and password each use their own passphrase and salt pair;
                            // Load decrypts them with the same pairs.
                            commonmodule.encryptname = encryp.Encrypt(commonmodule.gzohousername, "USER_PASSPHRASE", "USER_SALT", "SHA1", 3, "@1B2c3D4e5F6g7H8", 256);
                            commonmodule.encryptpass = encryp.Encrypt(commonmodule.gzohopassword, "PASS_PASSPHRASE", "PASS_SALT", "SHA1", 3, "@1B2c3D4e5F6g7H8", 256);
                            registryclass registrymodule = new registryclass();
                            // OpenSubKey returns null when the key does not exist. The
                            // create_regkey calls and Close then receive null, and the resulting
                            // exception goes to the catch below even though the token and license
                            // checks already succeeded.
                            rkey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Office\Outlook\Addins\Melvatix.AddinModule", true);
                            regmod.create_regkey(rkey, "zohousername", commonmodule.encryptname);
                            regmod.create_regkey(rkey, "zohopassword", commonmodule.encryptpass);
                            regmod.create_regkey(rkey, "zohoticketid", commonmodule.gzohoticketid);
                            regmod.create_regkey(rkey, "melvatixurl", commonmodule.recruiturl);
                            regmod.create_regkey(rkey, "zohoaccountsurl", commonmodule.accounturl);
                            rkey.Close();
                            progressBar1.Value = 100;
                            progressBar1.Visible = false;
                            // Only the flag is set here; the registry writes above happen whether
                            // or not the box is checked.
                            if (checkrememberme.Checked == true)
                            {

                                commonmodule.storecredentials = true;
                            }
                            else
                            {
                                commonmodule.storecredentials = false;
                            }
                            // Closes whichever form commonmodule.frmlog refers to, not necessarily
                            // this instance.
                            commonmodule.frmlog.Close();
                        }
                        else if (licenseresult == false)
                        {
                            // The password field keeps its text, so the user can correct it and
                            // press OK again.
                            commonmodule.gloginsuccess = false;
                            fn.Showmsgwindow(commonresource.signin_ok_erroruserpass, 1);
                            progressBar1.Visible = false;
                        }
                    }
                    else
                    {
                        // The checks are substring matches tried in order, and the first one that
                        // matches wins. Any other cause is shown verbatim. A missing CAUSE gives
                        // null, and the exception is handled by the catch below.
                        string cause = resultarray.Get("CAUSE");
                        if (cause.Contains("EXCEEDED_MAXIMUM_ALLOWED_AUTHTOKENS"))
                        {
                            fn.Showmsgwindow("EXCEEDED_MAXIMUM_ALLOWED_AUTHTOKENS", 1);
                            progressBar1.Visible = false;
                        }
                        else if (cause.Contains("WEB_LOGIN_REQUIRED"))
                        {
                            fn.Showmsgwindow("PLEASE ENTER YOUR TWO FACTOR AUTHENTICATION PASSWORD", 1);
                            progressBar1.Visible = false;
                        }
                        else if (cause.Contains("NO_SUCH_USER"))
                        {
                            fn.Showmsgwindow("INVALID EMAIL ADDRESS OR PASSWORD", 1);
                            progressBar1.Visible = false;
                        }
                        else
                        {
                            fn.Showmsgwindow(cause, 1);
                            progressBar1.Visible = false;
                        }
                    }
                }

            }
            catch (Exception)
            {
                // Network, parsing, file and registry failures from anywhere above all end here
                // with one generic message.
                progressBar1.Visible = false;
                fn.Showmsgwindow(commonresource.signin_ok_erroraccessrecruit, 1);
            }
            finally
            {

            }
        }



        /// <summary>
        /// Resolves the URLs and credentials that the OK handler needs. A token saved from an
        /// earlier session is revoked here, so each sign-in issues a fresh token. Any exception
        /// stops the remaining steps and is only logged, so fields after the failing step keep
        /// their earlier values.
        /// </summary>
        private void frmlogin_Load(object sender, EventArgs e)
        {
            try
            {
                Labelusername.Text = commonresource.signin_labelusername;
                Labelpassword.Text = commonresource.signin_labelpassword;
                labelsigninheadingtext.Text = commonresource.signin_formheading_title;
                this.Text = commonresource.signin_formheading_frmsignincaption;
                btloginok.Text = commonresource.signin_labelok;
                btlogincancel.Text = commonresource.signin_labelcancel;
                linksettings.Text = commonresource.commandar_settings;
                linkhelp.Text = commonresource.commandbar_help;
                linkLabelnewuser.Text = commonresource.signin_newusersignup;
                registryclass registrymodule = new registryclass();


                commonmodule.recruiturl = registrymodule.get_regkey(@"Software\Microsoft\Office\Outlook\Addins\Melvatix.AddinModule", "melvatixurl");
                // Only an empty string triggers the default URL; the accounts URL below follows
                // the same rule.
                if (commonmodule.recruiturl == "")
                    commonmodule.recruiturl = "https://recruit.zoho.com/ats/";
                commonmodule.accounturl = registrymodule.get_regkey(@"Software\Microsoft\Office\Outlook\Addins\Melvatix.AddinModule", "zohoaccountsurl");
                if (commonmodule.accounturl == "")
                    commonmodule.accounturl = "https://accounts.zoho.com/";
                commonmodule.gzohoticketid = registrymodule.get_regkey(@"Software\Microsoft\Office\Outlook\Addins\Melvatix.AddinModule", "zohoticketid");
                // Revocation runs only when a token is stored. If the request throws, the old
                // token stays in commonmodule and the error is only logged.
                if (commonmodule.gzohoticketid != "")
                {
                    try
                    {
                        string Url = commonmodule.accounturl + "apiauthtoken/delete?AUTHTOKEN=" + commonmodule.gzohoticketid;
                        WebClient client = new WebClient();
                        // The shared proxy is applied only when proxypresent is set; otherwise the
                        // WebClient default is used.
                        if (commonmodule.proxypresent == true)
                        {
                            client.Proxy = commonmodule.cproxy;
                        }
                        client.DownloadString(Url);
                        // The token and the success flag are cleared only after the delete request
                        // returns without throwing.
                        commonmodule.gzohoticketid = "";
                        commonmodule.gloginsuccess = false;
                    }
                    catch (Exception ex)
                    {
                        fn.logthemessage("\n Error occurred while doing logout:" + ex.Message);
                        fn.logthemessage("\n Error occurred while doing logout:" + ex.StackTrace);
                    }
                }
                commonmodule.encryptname = registrymodule.get_regkey(@"Software\Microsoft\Office\Outlook\Addins\Melvatix.AddinModule", "zohousername");
                if (commonmodule.encryptname != "")
                {

                    // Pre-fills the username with the same passphrase and salt pair that the OK
                    // handler used to encrypt it.
                    txtusername.Text = encryp.Decrypt(commonmodule.encryptname, "USER_PASSPHRASE", "USER_SALT", "SHA1", 3, "@1B2c3D4e5F6g7H8", 256);
                }
                commonmodule.encryptpass = registrymodule.get_regkey(@"Software\Microsoft\Office\Outlook\Addins\Melvatix.AddinModule", "zohopassword");
                if (commonmodule.encryptpass != "")
                {

                    txtpass.Text = encryp.Decrypt(commonmodule.encryptpass, "PASS_PASSPHRASE", "PASS_SALT", "SHA1", 3, "@1B2c3D4e5F6g7H8", 256);
                }
                commonmodule.encryptproxyuser = registrymodule.get_regkey(@"Software\Microsoft\Office\Outlook\Addins\Melvatix.AddinModule", "zohoproxyuser");
                if (commonmodule.encryptproxyuser != "")
                {
                    // Proxy credentials use passphrase and salt pairs that differ from the
                    // username and password pairs, so whatever writes them must use these same
                    // pairs.
                    commonmodule.gzohoproxyuser = encryp.Decrypt(commonmodule.encryptproxyuser, "USER_PASSPHRASE_PLACEHOLDER", "USER_SALT_PLACEHOLDER", "SHA1", 3, "@1B2c3D4e5F6g7H8", 256);
                }
                commonmodule.encryptproxypass = registrymodule.get_regkey(@"Software\Microsoft\Office\Outlook\Addins\Melvatix.AddinModule", "zohoproxypass");
                if (commonmodule.encryptproxypass != "")
                {
                    commonmodule.gzohoproxypass = encryp.Decrypt(commonmodule.encryptproxypass, "PASS_PASSPHRASE_PLACEHOLDER", "PASS_SALT_PLACEHOLDER", "SHA1", 3, "@1B2c3D4e5F6g7H8", 256);
                }
                // Server and port are kept as raw strings and are not checked here.
                commonmodule.gzohoproxyserver = registrymodule.get_regkey(@"Software\Microsoft\Office\Outlook\Addins\Melvatix.AddinModule", "zohoproxyserver");
                commonmodule.gzohoproxyport = registrymodule.get_regkey(@"Software\Microsoft\Office\Outlook\Addins\Melvatix.AddinModule", "zohoproxyport");
            }

            catch (Exception ex)
            {
                fn.logthemessage("\n Error occurred while login:" + ex.Message);
                fn.logthemessage("\n Error occurred while login:" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Shown modally, so this handler returns only after the settings dialog closes.
        /// </summary>
        private void linksettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmsettings frmsett = new frmsettings();
            frmsett.ShowDialog();
        }

        private void btlogincancel_Click(object sender, EventArgs e)
        {
            // The same button is also the form's CancelButton with DialogResult Cancel, so Esc
            // reaches this handler too.
            this.Close();
        }
        /// <summary>
        /// Setting both cultures on the current thread makes the following resource lookups return
        /// that culture's strings. Unlike Load, this also sets the remember-me caption. The font
        /// switch below tests commonmodule.cultureinfo, not the culture argument, so callers must
        /// set that field first.
        /// </summary>
        public void SetCultureInfo(string culture)
        {
            CultureInfo ci = new CultureInfo(culture);
            Thread.CurrentThread.CurrentCulture = ci;
            Thread.CurrentThread.CurrentUICulture = ci;
            Labelusername.Text = commonresource.signin_labelusername;
            Labelpassword.Text = commonresource.signin_labelpassword;
            labelsigninheadingtext.Text = commonresource.signin_formheading_title;
            this.Text = commonresource.signin_formheading_frmsignincaption;
            checkrememberme.Text = commonresource.signin_labelremember;
            btloginok.Text = commonresource.signin_labelok;
            btlogincancel.Text = commonresource.signin_labelcancel;
            linksettings.Text = commonresource.commandar_settings;
            linkhelp.Text = commonresource.commandbar_help;
            linkLabelnewuser.Text = commonresource.signin_newusersignup;
            // Any culture other than en-US gets smaller Arial Narrow fonts: 8 point for labels and
            // buttons, and 7 point for the links.
            if (commonmodule.cultureinfo != "en-US")
            {
                Labelusername.Font = new System.Drawing.Font("Arial Narrow", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                labelsigninheadingtext.Font = new System.Drawing.Font("Arial Narrow", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                Labelpassword.Font = new System.Drawing.Font("Arial Narrow", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                checkrememberme.Font = new System.Drawing.Font("Arial Narrow", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                btloginok.Font = new System.Drawing.Font("Arial Narrow", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                btlogincancel.Font = new System.Drawing.Font("Arial Narrow", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                linksettings.Font = new System.Drawing.Font("Arial Narrow", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                linkhelp.Font = new System.Drawing.Font("Arial Narrow", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                linkLabelnewuser.Font = new System.Drawing.Font("Arial Narrow", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            }
        }

        private void linkLabelnewuser_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the sign-up page with the shell's default handler; only a Win32Exception
            // triggers the xdg-open retry.
            try { System.Diagnostics.Process.Start(@"https://www.zoho.com/recruit/sign-up.html"); }
            catch (System.ComponentModel.Win32Exception) { System.Diagnostics.Process.Start("xdg-open", @"https://www.zoho.com/recruit/sign-up.html"); } // Mono on Linux can't shell-open a URL
        }

        private void linkhelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the help page the same way, with the same fallback; any other exception
            // propagates out of the handler.
            try { System.Diagnostics.Process.Start(@"https://zoho.com/recruit/help/index.html#ms-outlook"); }
            catch (System.ComponentModel.Win32Exception) { System.Diagnostics.Process.Start("xdg-open", @"https://zoho.com/recruit/help/index.html#ms-outlook"); } // Mono on Linux can't shell-open a URL
        }
    }
    
}
