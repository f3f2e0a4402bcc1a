/*
 * Shows five settings pages in tabs. Init loads each page, and SaveSettings saves each page in
 * turn and then raises SettingsChanged once.
 */
using System.Windows.Forms;

namespace AdminAPI 
{
    public partial class MainSettings : UserControl
    {
        #region Events
        /// <summary>
        /// Static, so subscribers hear saves from every MainSettings instance.
        /// </summary>
        public static event Wrapper.WrapperVoidDel SettingsChanged;
        #endregion
        public MainSettings()
        {
            InitializeComponent();
        }

        public void Init()
        {
            stationsSettings1.Init();
            loginsSettings1.Init();
            portsSettings1.Init();
            tabsSettings1.Init();
            advancedSettings1.Init();
        }

        public void SaveSettings()
        {
            stationsSettings1.SaveSettings();
            loginsSettings1.SaveSettings();
            portsSettings1.SaveSettings();
            tabsSettings1.SaveSettings();
            advancedSettings1.SaveSettings();

            if (SettingsChanged != null) SettingsChanged();
        }
    }
}
