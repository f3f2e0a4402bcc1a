using System.Security;

namespace WinUtils
{
    /// <summary>
    ///  Styly trid oken
    /// </summary>
    public class WindowClassStyles
    {
        /// <summary>
        /// Lets the window receive double-click messages.
        /// </summary>
        public const int CS_DBLCLKS = 0x0008;
    }

    /// <summary>
    /// Standardni styly oken
    /// </summary>
    public class WindowStyles
    {
        /// <summary>
        /// Keeps a parent from painting over its child controls.
        /// </summary>
        public const int WS_CLIPCHILDREN = 0x02000000;
        public const int WS_SYSMENU = 0x00080000;
        public const int WS_MINIMIZEBOX = 0x00020000;
        public const int WS_MAXIMIZEBOX = 0x00010000;
    }
}
