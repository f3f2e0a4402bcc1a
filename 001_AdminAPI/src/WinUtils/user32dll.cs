/*
 * Declares three user32.dll window functions for P/Invoke, with the ShowWindow commands as a typed
 * enum. Each function returns the native BOOL marshalled to bool.
 */
using System;
using System.Runtime.InteropServices;

namespace WinUtils
{
    /// <summary>
    /// Commands of ShowWindow (values of the SW_ constants).
    /// </summary>
    public enum ShowWindowCommands
    {
        /// <summary>
        /// These numbers are passed unchanged as nCmdShow, so they must stay equal to the native
        /// constants.
        /// </summary>
        Hide = 0,
        Normal = 1,
        ShowMinimized = 2,
        Maximize = 3,
        ShowNoActivate = 4,
        Show = 5,
        Minimize = 6,
        ShowMinNoActive = 7,
        ShowNA = 8,
        Restore = 9,
        ShowDefault = 10,
        ForceMinimize = 11
    }

    /// <summary>
    /// Window functions of user32.dll.
    /// </summary>
    public static class user32dll
    {
        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool ShowWindow(IntPtr hWnd, ShowWindowCommands nCmdShow);

        /// <summary>
        /// The rectangle and the region are raw pointers, so IntPtr.Zero can be passed for either.
        /// </summary>
        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool RedrawWindow(IntPtr hWnd, IntPtr lprcUpdate, IntPtr hrgnUpdate, uint flags);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
    }
}
