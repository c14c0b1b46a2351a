/*
 * The constructor settles the log path before Load shows it in the label. The send button builds a
 * mail item, attaches the log and sends it, then closes the form and reports success or failure.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;
namespace Melvatix
{
    /// <summary>
    /// Mails the add-in's log file to support through Outlook.
    /// </summary>
    public partial class sendlogfile : Form
    {
        functionsss fn = new functionsss();
        string logpath;

        public sendlogfile()
        {
            InitializeComponent();
            // The same file logthemessage writes to.
            logpath = commonmodule.gzohouserfolder + "\\melvatix.log";
            // Falls back to the copy in the Personal folder when the user-folder log is missing;
            // the fallback is used whether or not it exists.
            if (!File.Exists(logpath))
            {
                logpath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\melvatix.log";
            }
        }

        private void sendlogfile_Load(object sender, EventArgs e)
        {
            this.Text = commonresource.send_logfile;
            labellogfile.Text = logpath;
            buttonsend.Text = commonresource.send_logfile;
            buttoncancel.Text = commonresource.signin_labelcancel;
        }

        private void buttonsend_Click(object sender, EventArgs e)
        {
            try
            {
                Outlook.Application app = new Outlook.ApplicationClass();
                Outlook.MailItem mail = (Outlook.MailItem)app.CreateItem(Outlook.OlItemType.olMailItem);
                mail.To = "support@recruit.example";
                mail.Subject = "Outlook add-in log - " + commonmodule.gzohousername;
                mail.Body = "Log file of the Outlook add-in (plug-in version 3.0), user " + commonmodule.gzohousername + ".";
                // Attaches the path chosen in the constructor. A failure here, as anywhere in this
                // block, goes to the catch below, which logs it and reports it without sending.
                mail.Attachments.Add(logpath);
                mail.Send();
                // The form closes before the result message, on both success and failure.
                this.Close();
                fn.Showmsgwindow(commonresource.commandbar_sendlogsuccessful, 0);
            }
            catch (Exception ex)
            {
                fn.logthemessage("\n sendlogfile:" + ex.Message);
                fn.logthemessage("\n sendlogfile:" + ex.StackTrace);
                this.Close();
                fn.Showmsgwindow(commonresource.commandbar_sendlogfileerror, 1);
            }
        }

        private void buttoncancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
