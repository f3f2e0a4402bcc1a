/*
 * Enables visual styles and GDI-based text rendering, then runs mainForm's message loop on the STA
 * thread.
 */
using System;
using System.Windows.Forms;

namespace VeldeNor {
    static class Program {
        [STAThread]
        static void Main(){
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new mainForm());
        }
    }
}
