/*
 * Delegate shapes for link callbacks that return nothing, a boolean, or text built from a format
 * string.
 */
using System.Windows.Forms;

namespace CommonUtils.ContextLinks
{
    public delegate void  LinkVoidDelegate();
    public delegate bool LinkBoolDelegate();
    public delegate string LinkStringDelegate(string format);
}
