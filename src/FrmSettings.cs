using System.Windows.Forms;

namespace Smith_Chart
{
    public class FrmSettings : Form
    {
    }
}
