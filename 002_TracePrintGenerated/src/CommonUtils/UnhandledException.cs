/*
 * Installs a process-wide handler for exceptions left uncaught on any thread and writes their
 * message and stack trace to the Windows Application event log, falling back to a message box and
 * exiting the application when logging fails.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace CommonUtils
{
    public class UnhandledException
    {
        public static void HandleUnhandledException(UnhandledExceptionEventArgs e)
        {
            try
            {
                // An exception object that is not an Exception makes this cast throw, which also
                // leads to the message box path.
                Exception ex = (Exception)e.ExceptionObject;
                string errorMsg = "An application error occurred. Please contact the adminstrator " +
                    "with the following information:\n\n";

                // Creating an event source usually needs administrative rights; a failure here
                // ends in the catch below.
                if (!EventLog.SourceExists("ThreadException"))
                {
                    EventLog.CreateEventSource("ThreadException", "Application");
                }


                EventLog myLog = new EventLog();
                myLog.Source = "ThreadException";
                myLog.WriteEntry(errorMsg + ex.Message + "\n\nStack Trace:\n" + ex.StackTrace);
            }
            catch (Exception exc)
            {
                try
                {
                    MessageBox.Show("Fatal Non-UI Error. Could not write the error to the event log. Reason: " + exc.Message,
                        "Fatal Non-UI Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                finally
                {
                    // Placed in finally so the application exits even when showing the box fails.
                    Application.Exit();
                }
            }
        }

        /// <summary>
        /// Windows Forms throws if the exception mode is set after the first window exists, so call
        /// this at startup before any form is created.
        /// </summary>
        public static void SetUnhandledException()
        {
            // Set the unhandled exception mode to force all Windows Forms errors to go through 
            // our handler.            
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            
            // Add the event handler for handling non-UI thread exceptions to the event. 
            AppDomain.CurrentDomain.UnhandledException +=
                new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
        }

        public static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            HandleUnhandledException(e);
        }
    }
}
