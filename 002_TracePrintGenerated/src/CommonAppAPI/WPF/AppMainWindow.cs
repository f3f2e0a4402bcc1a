/*
 * Connects a WPF main window to the static AppMain and WrapperMain objects that run the
 * application. Init copies the file-name settings into AppMain, subscribes to its language
 * changes, starts AppMain for WPF and then registers OnWrapperInfo as the wrapper's info callback.
 * From then on, wrapper notifications come in through OnWrapperInfo and are re-raised as this
 * class's own events (ModeChanged, RightsChanged, ShowDebugOutput), or they enable the window.
 * Several properties have no field of their own and read and write the static AppMain or
 * WrapperMain state directly, so every instance sees the same values.
 */
using System.Windows;
using System.Windows.Controls;

using Wrapper;
using Wrapper.TracePrint;

using CommonUtils;
using CommonUtils.Shortcuts;
using CommonUtils.National;

using CommonAppAPI.WinForms;


namespace CommonAppAPI.WPF
{
  public class AppMainWindow
  {
    //******************************************************************************************
    // Objects
    //******************************************************************************************
    #region Objects

    public delegate void ModeChangedDel(DbMode mode);
    public delegate void RightsChangedDel(int rights);

    private Window m_MainWindow;
    private Control m_AppContainer;
    private Frame m_AppParentFrame;

    private bool m_ShowSavePrompt;
    private DbMode m_Mode;

    /// <summary>
    /// The {0} is a composite format item. This value, like the other file names, reaches AppMain
    /// only when Init runs, so setting it after Init does not change AppMain.
    /// </summary>
    public string m_HelpFileName = "Help{0}.chm";
    private string m_HixFileName = "Hix.xml";
    public string m_IniFileName = "App.xml";
    private string m_LangFileName = "Lang.ini";

    #endregion

    //******************************************************************************************
    // Properties
    //******************************************************************************************
    #region Properties

    /// <summary>
    /// Wrapper Components
    /// </summary>
    public WrapperComponent WrapperComponents
    {
      // There is no backing field: the get and set go to static AppMain state.
      get { return AppMain.WrapperComponents; }
      set { AppMain.WrapperComponents = value; }
    }

    public Control AppContainer
    {
      get { return m_AppContainer; }
      set { m_AppContainer = value; }
    }

    /// <summary>
    /// Application parent Frame.
    /// </summary>
    public Frame AppParentFrame
    {
      get { return m_AppParentFrame; }
      set { m_AppParentFrame = value; }
    }


    #region File Names
    public string HelpFileName
    {
      get { return m_HelpFileName; }
      set { m_HelpFileName = value; }
    }

    public string HixFileName
    {
      get { return m_HixFileName; }
      set { m_HixFileName = value; }
    }

    public string IniFileName
    {
      get { return m_IniFileName; }
      set { m_IniFileName = value; }
    }

    public string LangFileName
    {
      get { return m_LangFileName; }
      set { m_LangFileName = value; }
    }
    #endregion

    /// <summary>
    /// Read only once, in Init, when it is handed to WrapperMain. It must be set before Init to
    /// have any effect there.
    /// </summary>
    public ILogin ILogin
    {
      get;
      set;
    }

    /// <summary>
    /// Main DbViewer of application. The application will serialize and deserialize its properties.
    /// </summary>
    public static DbViewer DbViewer
    {
      // Static pass-through to WrapperMain, so it is shared by every instance and by any other
      // code that uses WrapperMain.
      get { return WrapperMain.DbViewer; }
      set { WrapperMain.DbViewer = value; }
    }

    /// <summary>
    /// DebugControl of the application (winForms version of Output Window). 
    /// </summary>
    public static DebugOutput DebugOutput
    {
      get { return WrapperMain.DebugOutput; }
      set { WrapperMain.DebugOutput = value; }
    }

    public bool ShowAuthenticationDialog
    {
      get { return WrapperMain.ShowAuthenticationDialog; }
      set { WrapperMain.ShowAuthenticationDialog = value; }
    }

    public bool ShowSavePrompt
    {
      get { return m_ShowSavePrompt; }
      set { m_ShowSavePrompt = value; }
    }

    /// <summary>
    /// Read-only. It changes only through OnModeChanged, which runs when the wrapper reports
    /// WrapperInfoEvent.ModeChanged; until then it holds default(DbMode).
    /// </summary>
    public DbMode Mode
    {
      get { return m_Mode; }
    }

    /// <summary>
    /// Sets the application main form maximal size.
    /// </summary>
    public bool SolveWindowSize
    {
      // Forwards to a public static field on AppMain.
      get { return AppMain.m_SolveSize; }
      set { AppMain.m_SolveSize = value; }
    }
    #endregion

    //******************************************************************************************
    // Events
    //******************************************************************************************
    #region Events

    #region ModeChanged
    public event ModeChangedDel ModeChanged;

    private void OnModeChanged(DbMode mode)
    {
      // The field is updated before the event is raised, so handlers that read Mode see the new
      // value.
      m_Mode = mode;
      if (ModeChanged != null)
      {
        ModeChanged(mode);
      }
    }
    #endregion

    #region RightsChanged
    public event RightsChangedDel RightsChanged;

    private void OnRightsChanged(int rights)
    {
      if (RightsChanged != null)
      {
        RightsChanged(rights);
      }
    }
    #endregion

    /// <summary>
    /// Raised only when the wrapper reports ActivateDebugOutput, and only if a handler is attached.
    /// </summary>
    public event WrapperVoidDel ShowDebugOutput;

    [System.ComponentModel.Description("Occurs when application language is changed.")]
    [System.ComponentModel.Browsable(true)]
    public event LanguageChanged LanguageChanged;
    #endregion


    //******************************************************************************************
    // Methods
    //******************************************************************************************
    #region Methods

    public void Init(AppStorage appStorage, Control parent, Window mainWindow, TraceMain TraceMain, string startParam)
    {
      // Stored first because OnWrapperInfo uses it to enable the window on InitDone.
      m_MainWindow = mainWindow;
      // Copies the four file names into AppMain so they are in place before InitWPF runs.
      SetAppMainFileNames();      
      // Subscribed before InitWPF, so every LanguageChanged that AppMain raises from this point on
      // is relayed.
      AppMain.LanguageChanged +=new LanguageChanged(AppMain_LanguageChanged);
      AppMain.InitWPF(appStorage, TraceMain, startParam);
      AppMain.SetMainForm(new CommonUtils.Proxies.CommonForm(mainWindow));
      // Installed after AppMain has been initialized. Wrapper notifications are routed to
      // OnWrapperInfo only from here on.
      WrapperMain.InfoEventDelegate = new WrapperInfoEventDel(OnWrapperInfo);
      // Copies the current ILogin reference. Assigning the property later does not update
      // WrapperMain.
      WrapperMain.ILogin = ILogin;
    }

    void AppMain_LanguageChanged(string lang_id)
    {
      if (LanguageChanged != null)
      {
        LanguageChanged(lang_id);
      }
    }

    /// <summary>
    /// Call on main window closing. Saves application settings, user settings and exit application.
    /// </summary>
    public void Exit()
    {
      // Application and user settings are saved before WrapperMain.Exit is called.
      AppMain.SaveAll(true);
      WrapperMain.Exit();
    }

    private void SetAppMainFileNames()
    {
      AppMain.m_HelpFileName = m_HelpFileName;
      AppMain.m_HixFileName = m_HixFileName;
      AppMain.m_IniFileName = m_IniFileName;
      AppMain.m_LangFileName = m_LangFileName;
    }

    /// <summary>
    /// Starts logout process and prompts user to save settings and exit application
    /// </summary>
    public void Logout()
    {
      // m_ShowSavePrompt defaults to false, so unless ShowSavePrompt is set to true, logout runs
      // without prompts.
      if (!m_ShowSavePrompt)
      {
        WrapperMain.LogoutWithoutPrompts();
      }
      else
      {
        WrapperMain.Logout();
      }
    }

    private void OnWrapperInfo(WrapperInfoEvent ev, params object[] pars)
    {
      // Any event not listed here falls through and is ignored.
      switch (ev)
      {
        case WrapperInfoEvent.InitDone:
          m_MainWindow.IsEnabled = true;
          break;
        case WrapperInfoEvent .ModeChanged:
          // The new mode is read from WrapperMain.Mode, not from pars.
          SetMode(WrapperMain.Mode);
          break;
        case WrapperInfoEvent.ActivateDebugOutput:
          if (ShowDebugOutput != null)
          {
            ShowDebugOutput();
          }
          break;
        case WrapperInfoEvent.DeactivateDebugOutput:
          // DeactivateDebugOutput is received but has no handling.
          break;
        case WrapperInfoEvent.RightsChanged:
          // pars[0] must be a boxed int. An empty pars array throws IndexOutOfRangeException, and
          // a value of another type throws InvalidCastException.
          int rights = (int)pars[0];
          OnRightsChanged(rights);
          break;
      }

    }

    private void SetMode(DbMode dbMode)
    {
      OnModeChanged(dbMode);
    }

    #endregion

  }
}
