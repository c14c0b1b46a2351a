/*
 * A one-button message window: callers set the public labelmessagebox text, Load sets the title
 * and OK caption from commonresource, and the button closes it.
 */
using System;
using System.Windows.Forms;
namespace Melvatix
{
    public partial class showmsgwithtextonly : Form
    {
        public showmsgwithtextonly()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void showmsgwithtextonly_Load(object sender, EventArgs e)
        {
            this.Text = commonresource.plugin_title;
            button1.Text = commonresource.signin_labelok;
        }
    }
}
