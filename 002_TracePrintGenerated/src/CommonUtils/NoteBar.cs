/*
 * Delegate that turns unprocessed note bar text into another string.
 */
using System.Windows.Forms;

using Timer = System.Windows.Forms.Timer;


namespace CommonUtils
{
    public delegate string NoteBarTextTransform(string unprocessedText);
}
