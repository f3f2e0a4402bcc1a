/*
 * Window form whose constructor only builds its controls through InitializeComponent.
 */
using System.Windows.Forms;

namespace solid_tools
{
    public partial class TraceWindow : Form
    {
        public TraceWindow()
        {
            InitializeComponent();
        }
    }
}
