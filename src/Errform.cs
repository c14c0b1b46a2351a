using System;
using System.Windows.Forms;
namespace Melvatix
{
    /// <summary>
    /// Lists the items that could not be added: item, reason, module. The callers fill the rows
    /// and set the caption before showing it.
    /// </summary>
    public partial class Errform : Form
    {
        public Errform()
        {
            InitializeComponent();
            this.Text = commonresource.Errorfrm;
            labelerrorheadingtext.Text = commonresource.errormessageform_formtitlelabelerrordisplayitemreasonmodule;
            item.HeaderText = commonresource.errormessageform_labelitem;
            reason.HeaderText = commonresource.errorformmessage_labelreason;
            module.HeaderText = commonresource.errormessageform_labelmodule;
            buttonok.Text = commonresource.signin_labelok;
        }

        private void buttonok_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
