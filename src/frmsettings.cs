using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;
using System.Threading;
using System.IO;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Melvatix
{
    /// <summary>
    /// Implements the settings form.
    /// </summary>
    public partial class frmsettings : Form
    {
        /// <summary>
        /// Used only by okButton_Click; Load decrypts with its own instance.
        /// </summary>
        encryptionclass encryp = new encryptionclass();
        /// <summary>
        /// Initializes a new instance of the <see cref="frmsettings"/> class.
        /// </summary>
        public frmsettings()
        {
            InitializeComponent();
        }
       
        /// <summary>
        /// Handles the Load event of the frmsettings control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void frmsettings_Load(object sender, EventArgs e)
        {
            //Setting the xml's path
            XmlDocument doc = new XmlDocument();
            XmlElement root;
            functionsss functi = new functionsss();

            // If userxml.xml is missing, an empty userxml root is created and saved at once, so
            // the rest of the method always has a root element. The path is plain concatenation,
            // so gzohouserfolder must end with a directory separator.
            if (!File.Exists(commonmodule.gzohouserfolder + "userxml.xml"))
            {
                doc.LoadXml("<userxml></userxml>");
                doc.Save(commonmodule.gzohouserfolder + "userxml.xml");
                root = doc.DocumentElement;
            }
            else
            {
                doc.Load(commonmodule.gzohouserfolder + "userxml.xml");
                root = doc.DocumentElement;
            }

            string dupcheck = null;
            string userlanguage = null;
           

            // check for duplicate record and store language.
            XmlNode tosearch = root.SelectSingleNode("duplicaterecord");
            // A missing duplicaterecord node selects Overwrite, overriding the designer default of
            // Skip. The comparison ignores case, and any value other than "Skip" also selects
            // Overwrite.
            if (tosearch != null)
            {
                dupcheck = root.SelectSingleNode("duplicaterecord").InnerText;
                if (string.Compare(dupcheck, "Skip", true) == 0)
                {
                    radioskip.Checked = true;
                    
                }
                else
                { radiooverwrite.Checked = true;  }
            }
            else
            {
                radiooverwrite.Checked = true;
            }
            tosearch = root.SelectSingleNode("language");
            if (tosearch != null)
            {
                userlanguage = root.SelectSingleNode("language").InnerText;
                // FindString ignores case, matches by prefix and returns the first hit, or -1 if
                // none. A stored "Portuguese" finds index 7 before "Portuguese (Brazil)" at 8.
                // Setting SelectedIndex raises SelectedIndexChanged, which updates
                // commonmodule.cultureinfo.
                combolanguage.SelectedIndex = combolanguage.FindString(userlanguage);
            }
            else
            {
                // Index 1 is "English (US)", which the SelectedIndexChanged handler maps to en-US
                // through its default branch.
                combolanguage.SelectedIndex = 1;
            }
            encryptionclass encrypobj = new encryptionclass();
            registryclass regobj = new registryclass();
          
           
             commonmodule.encryptproxyuser = regobj.get_regkey(@"Software\Microsoft\Office\Outlook\Addins\Melvatix.AddinModule", "zohoproxyuser");
             // Only a non-empty stored value is decrypted. Otherwise gzohoproxyuser keeps whatever
             // it held before the form opened, and that value is shown below.
             if (commonmodule.encryptproxyuser != "")
             {
                 // The passphrase, salt, hash name, iteration count, IV and key size must match
                 // the Encrypt call in okButton_Click exactly, or decryption throws or returns
                 // wrong text. The user name and the password each use their own passphrase and
                 // salt.
                 commonmodule.gzohoproxyuser = encrypobj.Decrypt(commonmodule.encryptproxyuser, "USER_PASSPHRASE_PLACEHOLDER", "USER_SALT_PLACEHOLDER", "SHA1", 3, "@1B2c3D4e5F6g7H8", 256);
             }

             commonmodule.encryptproxypass = regobj.get_regkey(@"Software\Microsoft\Office\Outlook\Addins\Melvatix.AddinModule", "zohoproxypass");
             if (commonmodule.encryptproxypass != "")
             {
                 commonmodule.gzohoproxypass = encrypobj.Decrypt(commonmodule.encryptproxypass, "PASS_PASSPHRASE_PLACEHOLDER", "PASS_SALT_PLACEHOLDER", "SHA1", 3, "@1B2c3D4e5F6g7H8", 256);
             }
             // Server and port are stored and read as plain text.
             commonmodule.gzohoproxyserver = regobj.get_regkey(@"Software\Microsoft\Office\Outlook\Addins\Melvatix.AddinModule", "zohoproxyserver");
             commonmodule.gzohoproxyport = regobj.get_regkey(@"Software\Microsoft\Office\Outlook\Addins\Melvatix.AddinModule", "zohoproxyport");
            
             Textboxproxyuser.Text = commonmodule.gzohoproxyuser; 
             Textboxproxypass.Text = commonmodule.gzohoproxypass;
             Textboxproxyserver.Text = commonmodule.gzohoproxyserver;
             Textboxproxyport.Text = commonmodule.gzohoproxyport;
             CheckBoxproxy.Checked = commonmodule.encryptproxypass != "";
           
        }
         /// <summary>
        /// Handles the Click event of the buttonselect control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonselect_Click(object sender, EventArgs e)
        {
            functionsss functi = new functionsss();
            try {
                //Creating the instance for application.
                Outlook.Application outlookappcalendar = new Outlook.Application();
                //Getting the MAPI's namespace
                Outlook.NameSpace outlookns = outlookappcalendar.GetNamespace("MAPI");
                //Letting the user pick the calendar folder.
                Outlook.MAPIFolder calendarfolder = outlookns.PickFolder();

                // The folder is recorded only when it has an EntryID and holds appointments.
                // Cancelling the picker ends in the catch block below, which only logs.
                if (calendarfolder.EntryID != "" && calendarfolder.DefaultMessageClass == "IPM.Appointment")
                {
                    commonmodule.calendarfolderid = calendarfolder.EntryID;
                    commonmodule.calendarfoldername = calendarfolder.Name;
                    textBoxcalendar.Text = calendarfolder.Name;
                }
                if (calendarfolder.DefaultMessageClass != "IPM.Appointment")
                {
                    functi.Showmsgwindow(commonresource.errorselectcalendarfolder, 1);
                }
            }
            catch (Exception de)
            {
                // Failures are only logged, and the user sees no message.
                functi.logthemessage("\n settings:" + de.Message);
                functi.logthemessage("\n settings:" + de.StackTrace);
            }

        }
        
        /// <summary>
        /// Handles the Click event of the cancelButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Closes without writing anything to the registry or the XML file.
            this.Close();
        }
        /// <summary>
        /// Handles the Click event of the okButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void okButton_Click(object sender, EventArgs e)
        {
            //Create the instance for registry class.
            registryclass regobj = new registryclass();
            //Create the instance for xmldocument.
            XmlDocument doc = new XmlDocument();
            XmlElement root;
            functionsss functi = new functionsss();
            // to access the addin key in Registry
            Microsoft.Win32.RegistryKey regaddinkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Office\Outlook\Addins\Melvatix.AddinModule", true);
            //to set the value

            regobj.create_regkey(regaddinkey, "language", combolanguage.Text);
            // allowduplicate comes from combooverwriteitems (Yes or No), not from the Skip and
            // Overwrite radio buttons that are saved to the XML below.
            regobj.create_regkey(regaddinkey, "allowduplicate", combooverwriteitems.Text);
            commonmodule.gzohoproxyserver = Textboxproxyserver.Text;
            commonmodule.gzohoproxyport = Textboxproxyport.Text;
            commonmodule.gzohoproxyuser = Textboxproxyuser.Text;
            commonmodule.gzohoproxypass = Textboxproxypass.Text;
            // The proxy user name and password are kept in the registry only when Remember Me is
            // checked; otherwise empty values replace them. An empty field still encrypts to one
            // padding block of 16 bytes, or 24 Base64 characters, so Load later sees a non-empty
            // value and decrypts it back to an empty string.
            commonmodule.encryptproxyuser   = encryp.Encrypt(commonmodule.gzohoproxyuser, "USER_PASSPHRASE_PLACEHOLDER", "USER_SALT_PLACEHOLDER", "SHA1", 3, "@1B2c3D4e5F6g7H8", 256);
            commonmodule.encryptproxypass  = encryp.Encrypt(commonmodule.gzohoproxypass, "PASS_PASSPHRASE_PLACEHOLDER", "PASS_SALT_PLACEHOLDER", "SHA1", 3, "@1B2c3D4e5F6g7H8", 256);
            regobj.create_regkey(regaddinkey, "zohoproxyuser", CheckBoxproxy.Checked ? commonmodule.encryptproxyuser : "");
            regobj.create_regkey(regaddinkey, "zohoproxypass", CheckBoxproxy.Checked ? commonmodule.encryptproxypass : "");
            regobj.create_regkey(regaddinkey, "zohoproxyserver", commonmodule.gzohoproxyserver);
            regobj.create_regkey(regaddinkey, "zohoproxyport", commonmodule.gzohoproxyport);
            regaddinkey.Close();
          
            if (!File.Exists(commonmodule.gzohouserfolder + "userxml.xml"))
            {
                doc.LoadXml("<userxml></userxml>");
                doc.Save(commonmodule.gzohouserfolder + "userxml.xml");
                root = doc.DocumentElement;
            }
            else
            {
                doc.Load(commonmodule.gzohouserfolder + "userxml.xml");
                root = doc.DocumentElement;
            }
             // code for setting the duplicate record option
            XmlNode existingnode = root.SelectSingleNode("duplicaterecord");
            string dupoption = null;
            if (existingnode != null)
            {
                // The old node is removed before AddChild writes the new value, so
                // SelectSingleNode cannot find a stale duplicaterecord first.
                root.RemoveChild(existingnode);
                if (radiooverwrite.Checked == true)
                {
                    dupoption = "Overwrite";
                    // Overwrite is kept as duplicatecheck "2" and Skip as "1".
                    commonmodule.duplicatecheck = "2";
                }
                else { dupoption = "Skip";
                commonmodule.duplicatecheck = "1";
                }
                functi.AddChild(ref doc, ref root, "duplicaterecord", dupoption);
            }
            else
            {
                dupoption = radiooverwrite.Checked ? "Overwrite" : "Skip";
                commonmodule.duplicatecheck = radiooverwrite.Checked ? "2" : "1";
                functi.AddChild(ref doc, ref root, "duplicaterecord", dupoption);

            }
            // code for setting the language
            existingnode = root.SelectSingleNode("language");
            if ((existingnode != null))
            {
                root.RemoveChild(existingnode);
                functi.AddChild(ref doc, ref root, "language", combolanguage.Text);
                // The language is stored as display text such as "French", because Load finds it
                // again with FindString.
                commonmodule.languagevalue = combolanguage.Text;  //static value

            }
            else
            {
                functi.AddChild(ref doc, ref root, "language", combolanguage.Text);
                commonmodule.languagevalue = combolanguage.Text;    //static value

            }
            // One save writes both nodes. When the file was just created above, it is first saved
            // empty and then saved again here.
            doc.Save(commonmodule.gzohouserfolder + "userxml.xml");
            
            // The credentials were already written to the registry above (or cleared there).
            if (CheckBoxproxy.Checked == true)
            {
                
                commonmodule.storeproxycredentials = true;
                
              
            }
            else
            {
                commonmodule.storeproxycredentials = false;
                
            }
           
          
            this.Close();
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the combolanguage control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void combolanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items without a case here, "English (US)" and "Portuguese (Brazil)", fall through to
            // en-US. Spanish maps to es-AR. This only records the culture name and changes no
            // thread culture.
            switch (combolanguage.SelectedItem.ToString())
            {
                case "French":
                    commonmodule.cultureinfo = "fr-FR";   
                    break;
                case "Italian":
                    commonmodule.cultureinfo = "it-IT";

                    break;
                case "German":
                    commonmodule.cultureinfo = "de-DE";
                    break;
                case "Spanish":
                    commonmodule.cultureinfo = "es-AR";
                    break;
                case "Dutch":
                    commonmodule.cultureinfo = "nl-NL";
                    break;
                case "Korean":
                    commonmodule.cultureinfo = "ko-KR";
                    break;
                case "Russian":
                    commonmodule.cultureinfo = "ru-RU";
                    break;
                case "Swedish":
                    commonmodule.cultureinfo = "sv-SE";
                    break;
                case "Portuguese":
                    commonmodule.cultureinfo = "pt-PT";
                    break;
                case "Polish":
                    commonmodule.cultureinfo = "pl-PL";
                    break;
                default:
                    commonmodule.cultureinfo = "en-US";
                    break;
            }
        }
        /// <summary>
        /// Sets the culture info to selected language text.
        /// </summary>
        /// <param name="culture">The selected language info.</param>
        private void SetCultureInfo(string culture)
         {
            // CultureInfo throws for an unknown name. CurrentCulture drives formatting, and
            // CurrentUICulture picks the resource set that the commonresource strings below come
            // from. Both stay changed for the whole thread after this form.
            CultureInfo c = new CultureInfo(culture);
            System.Threading.Thread.CurrentThread.CurrentCulture = c;
            System.Threading.Thread.CurrentThread.CurrentUICulture = c;

            labeloversettings.Text = commonresource.settings_labeloverwrite;
            labellanguage.Text = commonresource.settings_labelselectlanguage;
            Text = commonresource.settings_formheading;
            labelproxyheading.Text = commonresource.settings_labelproxysetting;
            Labelproxyuser.Text = commonresource.settings_labelproxyuser;
            Labelproxypass.Text = commonresource.settings_labelproxypass;
            Labelproxyserver.Text = commonresource.settings_labelproxyserver;
            Labelproxyport.Text = commonresource.settings_labelproxyport;
            okButton.Text = commonresource.signin_labelok;
            cancelButton.Text = commonresource.signin_labelcancel;
            CheckBoxproxy.Text = commonresource.signin_labelremember;

            // This tests commonmodule.cultureinfo rather than the culture argument, so the font
            // follows the global setting. Every culture other than en-US gets Arial Narrow 8 pt on
            // these controls.
            if (commonmodule.cultureinfo != "en-US")
            {
                this.Font = new System.Drawing.Font("Arial Narrow", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                labelproxyheading.Font = new System.Drawing.Font("Arial Narrow", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                Labelproxyuser.Font = new System.Drawing.Font("Arial Narrow", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                Labelproxypass.Font = new System.Drawing.Font("Arial Narrow", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                Labelproxyserver.Font = new System.Drawing.Font("Arial Narrow", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                Labelproxyport.Font = new System.Drawing.Font("Arial Narrow", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                okButton.Font= new System.Drawing.Font("Arial Narrow", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                cancelButton.Font = new System.Drawing.Font("Arial Narrow", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                CheckBoxproxy.Font = new System.Drawing.Font("Arial Narrow", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                
            }
        }

    }
}
