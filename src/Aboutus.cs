/*
 * Shows the add-in's About dialog. On Load it replaces the designer placeholder texts with
 * commonresource strings and a fixed version line, and OK closes the form.
 */
using System;
using System.Windows.Forms;
namespace Melvatix
{
    public partial class Aboutus : Form
    {
        public Aboutus()
        {
            InitializeComponent();
        }

        private void Aboutus_Load(object sender, EventArgs e)
        {
            this.Text = commonresource.commandbar_aboutus;
            labeltitle.Text = commonresource.plugin_title;
            labelname.Text = commonresource.melvatix;
            labelversion.Text = "Plug-In Version: 3.0";
            buttonok.Text = commonresource.signin_labelok;
        }

        private void buttonok_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
