using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;

namespace WinUtils.TaskbarExtensions
{
    /// <summary>
    /// Provides the access to the TaskbarList3 COM Interface using a Singleton pattern.
    /// </summary>
    public static class TaskbarListManager
    {
        #region Private fields
        private static ITaskbarList3 _taskbarList;
        private static object _syncLock = new object();
        #endregion

        #region Public properties

        /// <summary>
        /// Gets the TaskbarList3 interface.
        /// </summary>
        internal static ITaskbarList3 TaskbarList
        {
            get
            {
                // Double checked locking.
                if (_taskbarList == null)
                {
                    // The second null check inside the lock stops two threads from both creating
                    // and initializing the COM object.
                    lock (_syncLock)
                        if (_taskbarList == null)
                        {
                            _taskbarList = (ITaskbarList3)new TaskbarList(); // create a new one.
                            // HrInit has to succeed before any other taskbar call is made; its
                            // HRESULT is not checked here.
                            _taskbarList.HrInit();
                        }
                }
                return _taskbarList;
            }
        }

        #endregion
    }
}
