/*
 * Shows a message window whose OK button closes it; on load, the button caption is read from the
 * shared resource strings and a narrow font is used whenever the app culture is not en-US.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
namespace Melvatix
{
    public partial class showmsg : Form
    {
        public showmsg()
        {
            InitializeComponent();
            

        }
        
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
 
        }

        private void showmsg_Load(object sender, EventArgs e)
        {
   
                button1.Text = Melvatix.commonresource.signin_labelok;
                 // This is an exact string comparison, so "en-GB" or "en-us" also get the narrow
                 // font.
                 if (commonmodule.cultureinfo != "en-US")
                 {
                     button1.Font = new Font("Arial Narrow", 8, FontStyle.Regular, GraphicsUnit.Point, 0);
                 }
          

        }



        private void SetCultureInfo(string culture)
        {
            // An unrecognized culture name throws here, before either thread culture changes.
            CultureInfo cultureinfo = new CultureInfo(culture);
            Thread.CurrentThread.CurrentCulture = cultureinfo;
            Thread.CurrentThread.CurrentUICulture = cultureinfo;
                button1.Text = Melvatix.commonresource.signin_labelok;
 
                // The font check reads commonmodule.cultureinfo, not the culture argument, so the
                // two can disagree.
                if (commonmodule.cultureinfo != "en-US")
                {
                    button1.Font = new Font("Arial Narrow", 8, FontStyle.Regular, GraphicsUnit.Point, 0);
                }
            

        }
 

    }
}
