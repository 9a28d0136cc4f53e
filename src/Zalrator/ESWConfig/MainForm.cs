using System.Windows.Forms;

namespace Zalrator.ESWConfig
{
    // SKELETON: the window is written by issue 4.
    public partial class MainForm : Form
    {
    }
}
