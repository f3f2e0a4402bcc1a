/*
 * Holds the main window's layout and display preferences as public fields that XML serialization
 * can write and read back. The constructor sets the defaults, and SetLocation and SetSize each
 * update one coordinate pair together.
 */
namespace CommonAppAPI
{
    using System;
    using System.Xml.Serialization;

    [Serializable]
    public class AppPref
    {
        /// <summary>
        /// Neither the XML nor the binary serializer stores this field, so after loading it keeps
        /// the default false.
        /// </summary>
        [XmlIgnore, NonSerialized]
        public bool firstRun;
        public bool m_IsMaximized;
        /// <summary>
        /// Static, so these are not serialized; they hold the default window size, 648 by 488, that
        /// new instances copy.
        /// </summary>
        public static int m_InitialSizeX = 0x288;
        public static int m_InitialSizeY = 0x1e8;
        public bool m_ShowBasicViewName;
        public bool m_ShowDebugTexts;
        public bool m_ShowVisiblePar;
        public string m_Language;
        public int m_MainSizeX;
        public int m_MainSizeY;
        public int m_MainX;
        public int m_MainY;
        public string m_StartView;
        public int m_XmlDebugTab;
        public int m_XmlDebugType;
        public int m_MainTabControlPosition;
        public bool m_showPassword;

        public AppPref()
        {
            this.m_ShowDebugTexts = true;
            this.m_MainSizeX = m_InitialSizeX;
            this.m_MainSizeY = m_InitialSizeY;
            this.m_XmlDebugTab = 6;
            this.m_ShowBasicViewName = false;
            this.m_ShowVisiblePar = false;
            // AppTreeManipulator overwrites this with the text of the tree node that was selected
            // last.
            this.m_StartView = "TREE_SESSIONS_WPF";
            this.m_Language = "En";
            this.m_MainTabControlPosition = 0;
            this.m_IsMaximized = false;
        }

        public void SetLocation(int x, int y)
        {
            this.m_MainX = x;
            this.m_MainY = y;
        }

        public void SetSize(int x, int y)
        {
            this.m_MainSizeX = x;
            this.m_MainSizeY = y;
        }
    }
}
