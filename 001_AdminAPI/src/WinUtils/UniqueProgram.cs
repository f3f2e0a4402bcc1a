using System;
using System.Threading;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Windows.Forms;

namespace WinUtils
{
    /// <summary>
    /// Zpristupni funckionalitu UniqueProgramInstance
    /// </summary>
    public class UniqueProgram
    {

        /// <summary>
        /// Kod zpracovava unikatnost komponenty.Prevezme jej od programatora a vola UniqueProgramInstance
        /// </summary>
        /// <param name="programName">Nazev komponenty, pro kterou se zajistuje unikatni instance.</param>
        /// <param name="showDialogIfAlreadyRunning">Zda se bude zobrazovat Dialog komponenta uz bezi.</param>
        /// <param name="showForm">Zda se bude zobrazovat okno aplikace.</param>
        /// <param name="mainFormType">Typ tridy hlavniho okna komponenty.</param>
        public static void StartUnique(string programName, bool showDialogIfAlreadyRunning, bool showForm, Type mainFormType)
        {
            UniqueProgramInstance.SetUniqueInstance(programName, showDialogIfAlreadyRunning, showForm, mainFormType);
        }

        /// <summary>
        /// Kod zpracovava unikatnost komponenty.Prevezme jej od programatora a vola UniqueProgramInstance
        /// </summary>
        /// <param name="programName">Nazev komponenty, pro kterou se zajistuje unikatni instance.</param>
        /// <param name="showDialogIfAlreadyRunning">Zda se bude zobrazovat Dialog komponenta uz bezi.</param>
        /// <param name="createdNewDel">Uzivatelsky kod pokud se komponenta spusti poprve.</param>
        /// <param name="alreadyRunningDel">Uzivatelsky kod pokud je komponenta uz spustena.</param>
        public static void StartUnique(string programName, bool showDialogIfAlreadyRunning, UniqueProgramInstance.CreatedNewDel createdNewDel, UniqueProgramInstance.AlreadyRunningDel alreadyRunningDel)
        {
            UniqueProgramInstance.SetUniqueInstance(programName, showDialogIfAlreadyRunning, createdNewDel, alreadyRunningDel);
        }
    }



    // Uniqueness is guaranteed within each Client session. In Remote Desktop scenarios, all instances of the program started by the same user on different Terminal Server sessions will be permitted.
    /// <summary>
    /// Zajisti ze program bude otevren pouze jednou.Vola se ji prostednictvi vestavene metody SetUniqueInstance
    /// </summary>
    public class UniqueProgramInstance
    {
        /// <summary>
        /// Typ delegate pro uzivatelsky program, pokud program nebyl doposud spusten. Bez parametru
        /// </summary>
        public delegate void CreatedNewDel();
        /// <summary>
        /// Typ delegate pro uzivatelsky program, pokud byl program uz spusten. Parametrem je window handle existujiciho okna v programu.
        /// </summary>
        public delegate void AlreadyRunningDel(IntPtr mainWindowHandle);

        /// <summary>
        /// Static state set by SetUniqueInstance and used by CreatedNew, so only one configuration
        /// per process can be active.
        /// </summary>
        private static System.Type m_MainFormType;
        private static bool m_ShowForm;

        /// <summary>
        /// Metoda zajisti unikatni instanci programu
        /// </summary>
        /// <param name="programName">Nazev komponenty, pro kterou se zajistuje unikatni instance.</param>
        /// <param name="showDialogIfAlreadyRunning">Zda se bude zobrazovat Dialog komponenta uz bezi.</param>
        /// <param name="showForm">Zda se bude zobrazovat okno aplikace.</param>
        /// <param name="mainFormType">Typ tridy hlavniho okna komponenty.</param>
        public static void SetUniqueInstance(string programName, bool showDialogIfAlreadyRunning, bool showForm, Type mainFormType)
        {
            m_MainFormType = mainFormType;
            m_ShowForm = showForm;
            // The mutex is held for the whole of the callbacks, so the CreatedNew message loop
            // keeps other instances out until it ends.
            SetUniqueInstance(programName, showDialogIfAlreadyRunning, CreatedNew, AlreadyRunning);
        }

        /// <summary>
        /// Metoda zajisti unikatni instanci programu
        /// </summary>
        /// <param name="programName">Nazev komponenty, pro kterou se zajistuje unikatni instance.</param>
        /// <param name="showDialogIfAlreadyRunning">Zda se bude zobrazovat Dialog komponenta uz bezi.</param>
        /// <param name="createdNew">Uzivatelsky kod pokud se komponenta spusti poprve.</param>
        /// <param name="alreadyRunning">Uzivatelsky kod pokud je komponenta uz spustena.</param>
        public static void SetUniqueInstance(string programName, bool showDialogIfAlreadyRunning, UniqueProgramInstance.CreatedNewDel createdNew, UniqueProgramInstance.AlreadyRunningDel alreadyRunning)
        {
            bool createdNew_;
            // The mutex name decides the scope; without a Global\ prefix it is local to the
            // session, as the note above the class says.
            using (Mutex mutex = new Mutex(true, programName, out createdNew_))
            {
                if (createdNew_)
                {
                    if (createdNew != null)
                    {
                        createdNew();
                    }
                    // The mutex is released when the using block exits, which is after createdNew
                    // has returned.
                    return;
                }
                else
                {
                    Process curr = Process.GetCurrentProcess();
                    // Another instance is looked up by process name, not by mutex name; if no
                    // other process matches, nothing happens at all.
                    Process[] processes = Process.GetProcessesByName(curr.ProcessName);

                    foreach (Process process in processes)
                    {
                        // The current process must be skipped because it matches its own name.
                        if (process.Id != curr.Id)
                        {
                            if (showDialogIfAlreadyRunning)
                            {
                                MessageBox.Show(string.Format("Application '{0}' is already running.", curr.ProcessName), curr.ProcessName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            // MainWindowHandle may be zero if the other instance has no visible
                            // window yet.
                            IntPtr widow_handle = process.MainWindowHandle;
                            if (alreadyRunning == null)
                            {
                                break;
                            }
                            alreadyRunning(widow_handle);
                            // Only the first other instance found is handled.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Provadi-li se spusteni komponenta poprve, tak se spusti zadane GUI.
        /// </summary>
        public static void CreatedNew()
        {
            // The main form type needs a public parameterless constructor.
            System.Reflection.ConstructorInfo info = m_MainFormType.GetConstructor(new System.Type[] { });
            if (info == null)
            {
                throw new SystemException(string.Format("Type '{0}' has not no parametric constructor.", m_MainFormType));
            }
            Form formNave = null;
            try
            {
                formNave = (Form)info.Invoke(new object[] { });
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            if (m_ShowForm)
            {
                // Blocks until the form closes, holding the mutex the whole time.
                Application.Run(formNave);
            }
            else
            {
                // Runs a message loop without a form; it ends only when something calls
                // Application.Exit.
                Application.Run();
            }
        }

        /// <summary>
        /// Pokud komponenta uz bezi, tak se aktivuje a rozsvitne okno + okno se dostane na popredi
        /// </summary>
        /// <param name="mainWindowHandle">Window handle existujiciho okna v programu.</param>
        public static void AlreadyRunning(IntPtr mainWindowHandle)
        {
            // Minimizing and then restoring brings the window back even if it was minimized or
            // hidden behind others.
            user32dll.ShowWindow(mainWindowHandle, ShowWindowCommands.Minimize);
            user32dll.ShowWindow(mainWindowHandle, ShowWindowCommands.Restore);

            uint RDW_INVALIDATE = 1;
            uint RDW_UPDATENOW = 0x0100;
            uint RDW_FRAME = 0x0400;
            // 0x0501 together: invalidate, repaint at once and include the non-client frame.
            uint RDW_ALL_FLAGS = RDW_INVALIDATE | RDW_UPDATENOW | RDW_FRAME;
            user32dll.RedrawWindow(mainWindowHandle, IntPtr.Zero, IntPtr.Zero, RDW_ALL_FLAGS);

            user32dll.SetForegroundWindow(mainWindowHandle);

            // Ends this second instance's message loop once the first one has been activated.
            Application.Exit();
        }


    }
}
