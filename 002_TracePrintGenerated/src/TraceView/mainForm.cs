/*
 * Host window for the trace viewer. The constructor sets static path and language settings on two
 * libraries, then embeds the viewer's own form so it fills this client area. It then registers
 * this window with the viewer and puts the wrapper's version in the title; closing the window
 * saves settings and exits the wrapper.
 */
using System;
using System.Windows.Forms;
using Wrapper;

namespace TraceView
{
    public partial class mainForm : Form
    {
        public mainForm()
        {
            InitializeComponent();

            Wrapper.AppConsts.CacheDir = @"BRILEVIO-telekomunikace\NSDatabaseCache";
            Wrapper.AppConsts.IniDir   = @"Netstar tools";

            TraceViewAPI.AppConsts.LangName = "VeldeNorIni.txt";
            TraceViewAPI.AppConsts.IniDir   = @"Netstar tools";

            TraceViewAPI.mainForm w = new TraceViewAPI.mainForm();
                    
            w.Parent = this;
            w.Dock = DockStyle.Fill;                          

            TraceViewAPI.Main.SetMainForm(this);
            
            this.Text = String.Format("Netstar trace view {0}", WrapperExternal.GetVersion());
        }

        private void mainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Settings are saved first and the wrapper is exited second; FormClosed fires only
            // after the window has already closed.
            TraceViewAPI.Main.SaveSettings();
            WrapperMain.Exit();
        }
    }
}
