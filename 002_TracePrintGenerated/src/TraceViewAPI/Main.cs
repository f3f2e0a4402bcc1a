/*
 * Sets up program-wide state in a static constructor: it picks a settings folder, loads languages,
 * initialises the Wrapper library and then reads the user's window preferences from an XML file.
 * The constructor runs before any member of Main is first used, so the preferences are loaded
 * before SetMainForm applies them to the registered form. SaveSettings copies the form's current
 * bounds back into the preferences and serialises them to the same file.
 */
using System;
using System.Collections.Generic;
using Wrapper;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace TraceViewAPI
{
    public static class AppConsts
    {
		public static string LangName = "Lang.ini";
		public static string IniDir = "IniDir";
    }

	public static class Main
	{
        public static UserPref m_UserPref;

        public static List<List<int>> m_AddressFilter = null;

        public static System.Drawing.Font m_Font = null;

        public static bool m_TimeValid = false;

        public static uint m_Time = 0;

        private static string m_IniFileName;

        public static Form m_MainForm;

        public static mainForm m_Main = null;

        public static About m_About;

		static Main()
		{
            string[] args = Environment.GetCommandLineArgs();

            // args[0] is the program path, so a length of 2 means exactly one switch; any other
            // argument list uses the per-user folder.
            if (args.Length == 2 && (args[1] == "-c" || args[1] == "-C"))
            {
                m_IniFileName = System.IO.Directory.GetCurrentDirectory();
            }
            else
            {
                m_IniFileName = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), AppConsts.IniDir);
                
                // Create folder if not exists
                if (!System.IO.Directory.Exists(m_IniFileName))
                {
                    System.IO.Directory.CreateDirectory(m_IniFileName);
                }
            }

			// Load languages.
			CommonUtils.National.LoadLanguages(AppConsts.LangName);
			CommonUtils.National.SwitchLanguage("Cz");

            // Load Wrapper user settings
            Wrapper.WrapperMain.TraceMain.IniFileName = "TraceMain.xml";
            
            // Init receives the folder path, and only afterwards does the variable become the full
            // file path that LoadSettings and SaveSettings use.
            Wrapper.WrapperMain.Init(m_IniFileName, 17);
            m_IniFileName = System.IO.Path.Combine(m_IniFileName, "TraceView.xml");

            LoadSettings();

            m_About = new About();
        }

        public static void SetMainForm(Form frm)
        {
            m_MainForm = frm;
            WrapperMain.MainForm = frm;

            // A zero width means no size was ever saved, as in a new UserPref, so the form keeps
            // its own bounds. Negative coordinates are clamped to 0, so (-8, 20) becomes (0, 20).
            if (m_UserPref.m_MainSizeX != 0 && m_MainForm != null)
            {
                if (m_UserPref.m_MainX < 0)
                {
                    m_UserPref.m_MainX = 0;
                }
                if (m_UserPref.m_MainY < 0)
                {
                    m_UserPref.m_MainY = 0;
                }

                m_MainForm.Location = new System.Drawing.Point(m_UserPref.m_MainX, m_UserPref.m_MainY);
                m_MainForm.Size = new System.Drawing.Size(m_UserPref.m_MainSizeX, m_UserPref.m_MainSizeY);
            }
        }

        public static void SetMain(mainForm main)
        {
            m_Main = main;
        }

        public static void SaveSettings()
        {
            // Without a registered form, the values last loaded are written back unchanged.
            if (m_MainForm != null)
            {
                m_UserPref.m_MainX = m_MainForm.Location.X;
                m_UserPref.m_MainY = m_MainForm.Location.Y;
                m_UserPref.m_MainSizeX = m_MainForm.Size.Width;
                m_UserPref.m_MainSizeY = m_MainForm.Size.Height;
            }

            XmlSerializer s = new XmlSerializer(typeof(UserPref));
            
            // FileMode.Create replaces any existing settings file.
            System.IO.Stream fOut = new System.IO.FileStream(m_IniFileName, System.IO.FileMode.Create);
            
            s.Serialize(fOut, m_UserPref);

            fOut.Close();
        }

        public static void LoadSettings()
        {
            XmlSerializer s = new XmlSerializer(typeof(UserPref));

            // A missing file or invalid XML is swallowed here, leaving m_UserPref as it was.
            try
            {
                System.IO.Stream fIn = new System.IO.FileStream(m_IniFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                m_UserPref = (UserPref)s.Deserialize(fIn);
                fIn.Close();
            }
            catch { }

            // From here on m_UserPref is not null, which SetMainForm and SaveSettings depend on.
            if (m_UserPref == null)
            {
                m_UserPref = new UserPref();
            }
        }
    };
}
