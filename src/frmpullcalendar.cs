using System;
using System.Windows.Forms;
namespace Melvatix
{
    public partial class frmpullcalendar : Form
    {
    }
}
