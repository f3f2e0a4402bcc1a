/*
 * Declares the handler signature for grab events: sender, receiver and mouse arguments.
 */
using System.Windows.Forms;

namespace CommonUtils
{
    public delegate void GrabEventHandler(Control sender, Control receiver, MouseEventArgs e);
}
