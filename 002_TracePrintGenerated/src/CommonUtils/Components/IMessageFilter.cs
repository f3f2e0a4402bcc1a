/*
 * Extends the Windows Forms message filter with an event whose handlers receive the message and
 * the result flag by reference.
 */
using System.Windows.Forms;

namespace CommonUtils.Components
{
    public delegate void MessageFilterEventHandler(ref Message m, ref bool returnVal);

    public interface IMessageFilterExt: IMessageFilter
    {
        event MessageFilterEventHandler PreFilterMessageOccured;
    }
}
