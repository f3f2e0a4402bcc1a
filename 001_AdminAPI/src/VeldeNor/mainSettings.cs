using System;
using System.Windows.Forms;
using CommonAppAPI;
using CommonAppAPI.WinForms;

namespace VeldeNor
{
    /// <summary>
    /// Třída mainSettings obsahuje část pro editaci nastavení všech aplikací,
    /// například nastavení jazyka aplikace. Dále obsahuje specifická nastavení
    /// pouze této aplikace - nastavení z okna Login.
    /// </summary>
    public partial class mainSettings : AppSettings
    {
        public mainSettings()
        {
            InitializeComponent();
            // Saving the shared settings also saves the adminSettings1 page, so its changes are
            // stored together with them.
            SettingsSaved += mainSettings_SettingsSaved;
            Shown += mainSettings_Shown;
        }

        /// <summary>
        /// Init runs on Shown rather than in the constructor, so the page loads its values each
        /// time the form is displayed.
        /// </summary>
        private void mainSettings_Shown(object sender, EventArgs e)
        {
            adminSettings1.Init();
        }

        private void mainSettings_SettingsSaved()
        {
            adminSettings1.SaveSettings();
        }
    }
}
