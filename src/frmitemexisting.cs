using System;
using System.Windows.Forms;
namespace Melvatix
{
    /// <summary>
    /// Asks whether an item already in Recruit is to be added once again. The answer goes to
    /// commonmodule.itemoverwrite: "true" for yes, "false" for no or when closed otherwise.
    /// </summary>
    public partial class frmitemexisting : Form
    {
        public frmitemexisting()
        {
            InitializeComponent();
            commonmodule.itemoverwrite = "false";
        }

        private void frmitemexisting_Load(object sender, EventArgs e)
        {
            this.Text = commonresource.plugin_title;
            labelonceagain.Text = commonresource.addsameitem_onceagain;
            buttonyes.Text = commonresource.addsameitem_yes;
            buttonno.Text = commonresource.addsameitem_no;
        }

        private void buttonyes_Click(object sender, EventArgs e)
        {
            commonmodule.itemoverwrite = "true";
            this.Close();
        }

        private void buttonno_Click(object sender, EventArgs e)
        {
            commonmodule.itemoverwrite = "false";
            this.Close();
        }
    }
}
