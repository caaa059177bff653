using System.Windows.Forms;

namespace Smith_Chart
{
    public class FrmGainGraphs : Form
    {
    }
}
