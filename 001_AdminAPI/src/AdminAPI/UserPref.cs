/*
 * Preference objects that Main loads from XML and saves back. UserPref holds colors, window
 * geometry, language and tool options; HelpPref maps language names to help configurations;
 * SerializablePref holds view configurations. Each constructor sets defaults and creates its
 * nested objects and lists. XmlSerializer runs the parameterless constructor first, so elements
 * missing from a file keep those defaults.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using CommonUtils;
using AdminAPI.CC.Common;

namespace AdminAPI
{
	[Serializable]
	public class UserPref
	{
    public CCPortColors m_PortColors;
    public LoginColors m_LoginLocors;
    public StationColors m_StationColors;
    public int m_FastDataGridBackColor;
    public int m_AdvancedBackColor;
    public bool m_UsePortColors;
    public bool m_UseLoginColors;
    public bool m_UseStationsColors;
    public bool m_ShowBasicViewName;
    public bool m_ShowVisiblePar;

    /// <summary>
    /// Read by Main to switch the language and by HelpPref.ShowHelp to pick the help set; the
    /// default is "En".
    /// </summary>
    public string m_Language;

		/// <summary>
		/// Saved by Main.SaveSettings and restored by SetMainForm; a width of 0 makes SetMainForm
		/// skip the restore.
		/// </summary>
		public int m_MainX;
		public int m_MainY;
		public int m_MainSizeX;
		public int m_MainSizeY;

		public string m_StartView;

    public bool m_ShowDebugTexts;

    public int m_XmlDebugType;
    public int m_XmlDebugTab;

    public int m_MainTabControlPosition;

    public string m_CallingTestFromatString;
    public string m_CalledTestFromatString;
    public string m_TextTestFromatString;

    public bool m_ComplexRoutersHideSections;
    public bool m_GetDestBeforeDelete;

    public AdminAPI.Zenlavik.ZenlavikFileViewPref m_ZenlavikFileViewPref;

		public UserPref()
		{
			m_ShowDebugTexts = true;
      m_FastDataGridBackColor = System.Drawing.Color.OldLace.ToArgb();
      m_AdvancedBackColor = System.Drawing.Color.OldLace.ToArgb();
      m_PortColors = new CCPortColors();
      m_LoginLocors = new LoginColors();
      m_StationColors = new StationColors();
      m_UsePortColors = true;
      m_UseLoginColors = true;
      m_UseStationsColors = true;
      m_MainSizeX = 600;
			m_MainSizeY = 400;
      m_XmlDebugTab = 6;
      m_ShowBasicViewName = false;
      m_ShowVisiblePar = false;
      m_StartView = null;
      m_Language = "En";
			m_MainTabControlPosition = 0;
      m_CallingTestFromatString = "+420123456789";
      m_CalledTestFromatString = "012345678";
      m_TextTestFromatString = "Text";
      m_ComplexRoutersHideSections = false;
      m_GetDestBeforeDelete = true;
      m_ZenlavikFileViewPref = new AdminAPI.Zenlavik.ZenlavikFileViewPref();
    }

    /// <summary>
    /// Resets only the two grid colors, to the same OldLace value the constructor uses; the color
    /// sets and flags are left untouched.
    /// </summary>
    public void SetGridDefaultColors()
    {
      m_FastDataGridBackColor = System.Drawing.Color.OldLace.ToArgb();
      m_AdvancedBackColor = System.Drawing.Color.OldLace.ToArgb();
    }
	}

	[Serializable]
	public class HelpPref
	{
    /// <summary>
    /// Parallel to m_HelpNames: the list at index i serves the language named at m_HelpNames[i].
    /// </summary>
    public List<List<HelpConfig>> m_Helps;
    public List<string> m_HelpNames;

    public string m_HelpFile;

		public HelpPref()
		{
      m_HelpNames = new List<string>();
      m_Helps = new List<List<HelpConfig>>();
      // {0} is replaced by the current language code in ShowHelp, for example "En" gives
      // VeldeNorHelpEn.chm.
      m_HelpFile = "VeldeNorHelp{0}.chm";
		}

		public void HelpHandler( object sender, EventArgs e )
		{
			// The sender's ToString() text is what ShowHelp passes on to HelpService.ActHelp.
			if (sender == null)
				return;
			ShowHelp( sender.ToString() );
		}

		public void ShowHelp( string sender )
		{
      int i;
      // Reading Main.m_UserPref runs Main's static constructor if it has not run yet.
      string lang = Main.m_UserPref.m_Language;

      // Linear search where the first matching name wins. For example, with m_HelpNames
      // ["En","De"] and language "De", i is 1, which needs m_Helps.Count of at least 2; otherwise
      // the method returns without help. When no name matches, nothing is shown.
      for( i = 0; i < m_HelpNames.Count; i++)
      if (lang == m_HelpNames[ i ])
      {
        if (i >= m_Helps.Count)
          return;
        HelpService.ActHelp( m_Helps[ i ], sender, String.Format( m_HelpFile, lang ) );
        return;
      }
		}
	}

	[Serializable]
	public class SerializablePref
	{
    /// <summary>
    /// Loaded from Views.xml by Main.LoadSerializableSettings and passed to
    /// DbBasicView.SetViewConfigs; it starts as an empty list, not null.
    /// </summary>
    public List<Wrapper.DbSerializableConfig> m_Configs;

		public SerializablePref()
		{
      m_Configs = new List<Wrapper.DbSerializableConfig>();
		}
	}
}
