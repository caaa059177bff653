using System.Windows.Forms;

namespace Smith_Chart
{
    public class FrmCopyToClipboard : Form
    {
    }
}
