/*
 * Hosts the application's main surface: a login control, an optional custom app control with a
 * navigator, and tabs for the database, trace and statistic viewers, above a debug output panel
 * that can be collapsed. Init wires this control into the static AppMain, WrapperMain, DbMain and
 * DbBasicView services, so most properties take effect only if set before Init runs. Afterwards
 * the wrapper drives it through OnWrapperInfo. Mode changes go to SetMode, which swaps visibility,
 * the global accessor, separate forms and wizard checks, while rights changes add or remove tab
 * pages. Tab choice is kept in AppMain.m_AppPref and reported through ActAppComponentChanged, and
 * Exit saves the view and custom config files before the wrapper shuts down.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Reflection;
using CommonUtils;
using CommonUtils.Navigator;
using CommonUtils.Misc;
using CommonUtils.Proxies;
using CommonUtils.SeparateForms;
using Wrapper;
using Wrapper.Trace;

namespace CommonAppAPI.WinForms {
  public partial class AppMainForm: UserControl {
    /// <summary>
    /// Bit flags tested against the rights value passed with WrapperInfoEvent.RightsChanged. For
    /// example, rights 17 (1 | 16) keeps the Database and Trace tabs, removes Statistic because bit
    /// 32 is clear, and disables the save button because bit 8 is clear.
    /// </summary>
    private const int RIGHT_DB_VIEW = 1;
    private const int RIGHT_DB_MODIFY = 8;
    private const int RIGHT_LOG_VIEW = 16;
    private const int RIGHT_STAT_VIEW = 32;

    /// <summary>
    /// Called at most once per online session by SetMode. It is re-armed by a return to Login or
    /// Offline mode through m_WizardCheckerEnabled.
    /// </summary>
    private WizardCheck m_WizardCheckDelegate;
    private WizardCheck m_OfflineWizardCheckDelegate;
    /// <summary>
    /// When false, SetMode fills the navigator on every non-login, non-OfflineTrace mode. When
    /// true, filling waits until Offline mode, after the offline wizard check has run.
    /// </summary>
    private bool m_WizardWaitWhileDone;
    private DbBasicView m_ActView;
    /// <summary>
    /// Set while tab pages are added, removed or selected by code, so that
    /// tabControl1_SelectedIndexChanged does not store those transient selections as the user's
    /// saved tab position.
    /// </summary>
    private bool m_TabPagesLock;
    private bool m_WizardCheckerEnabled;
    private List<CommonCreator.Def> m_CreatorDefs;
    /// <summary>
    /// Set by SetMode on each working mode; timer1_Tick consumes it to focus the trace viewer once.
    /// </summary>
    private bool m_FocusTraceViewerPending;
    private AppSeparateForms m_SeparateForms;
    private Dictionary<string, AppLanguageDef> m_Languages;
    private UserControl m_Login;
    private Control m_AppContainer;
    private CommonControlDef[] m_AppLogicStructure;
    private AppComponent m_AppComponents;
    private AppSettings m_AppSettings;
    private CommonNavigator m_Navigator;
    private CommonManipulator m_AppManipulator;
    private ProgressBarProxy m_SaveDataProgressBar;
    private DbAccessor m_GlobalAccessor;
    private DefaultBasicView m_DefaultUserControl;
    private AppVisibleComponent m_ActAppVisibleComponent;
    private UserControl m_ActAppUserControl;
    /// <summary>
    /// Static and public, so every AppMainForm shares one views preference object; Init loads it
    /// and SaveSerializableSettings writes it back.
    /// </summary>
    public static SerializablePref m_ViewsPref;
    private bool m_UseHistory;
    private UserControl m_AppControl;
    private AppLoginType m_LoginType;
    private ToolStripMenuItem m_LanguageToolStripMenuItem;
    private AppToolStrip m_AppToolStrip;
    private AppMenuStrip m_AppMenuStrip;
    private AppStatusStrip m_AppStatusStrip;
    private ToolStripItem m_ModeLabel;
    private ToolStripItem m_StatusLabel;
    private ToolStripItem m_ViewsCountLabel;
    private ToolStripItem m_SaveDataButton;
    private string m_AppText;
    private bool m_SaveDataImmediate;
    private bool m_ShowSavePrompt;
    private bool m_ClearCustomConfigsAfterLogout;
    private static XmlSerializer s_customConfigSerializer;
    private AppStorage m_AppStorage;
    private CommonForm m_MainForm;
    /// <summary>
    /// Marks a logout started by the user. SetMode(Login) uses it to decide the argument of
    /// CloseAll, then resets it.
    /// </summary>
    public bool m_UserLogout;

    /// <summary>
    /// Occurs when application mode is changed.
    /// </summary>
    [Description("Occurs when application mode is changed.")]
    [Browsable(true)]
    public event OnAppModeChanged AppModeChanged;
    /// <summary>
    /// Occurs when application language is changed.
    /// </summary>
    [Description("Occurs when application language is changed.")]
    [Browsable(true)]
    public event National.LanguageChanged LanguageChanged;
    /// <summary>
    /// Occurs when application is closed.
    /// </summary>
    [Browsable(true)]
    [Description("Occurs when application is closed.")]
    public event WrapperVoidDel AppClosed;
    /// <summary>
    /// Occurs when actual window is changed.
    /// </summary>
    [Browsable(true)]
    [Description("Occurs when actual window is changed.")]
    public event CommonNavigator.ActUserControlChangedDel ActUserControlChanged;
    /// <summary>
    /// Occurs when visibility of actual app component is changed.
    /// </summary>
    [Browsable(true)]
    [Description("Occurs when visibility of actual app component is changed.")]
    public event ActAppComponentChangedDel ActAppComponentChanged;
    /// <summary>
    /// Occurs when move to form control enabled have to be changed.
    /// </summary>
    [Description("Occurs when move to form control enabled have to be changed.")]
    [Browsable(true)]
    public event WrapperBoolDel MoveToFormEnabledChanged;

    /// <summary>
    /// Bit-flag mode value produced by AppMode.GetMode from a DbMode. Exit and SetMode test it with
    /// masks such as AppMode.Offline | AppMode.Online.
    /// </summary>
    internal int m_AppMode = AppMode.OfflineTrace;
    /// <summary>
    /// Set only if property 'LoginType' is set to custom. 
    /// </summary>
    [Description("Set only if property 'LoginType' is set to custom.")]
    [Browsable(false)]
    public UserControl Login {
      // Only read by GetLogin when LoginType is not Advance; Advance replaces whatever is stored
      // here with a new Login.
      get { return m_Login; }
      set { m_Login = value; }
    }
    /// <summary>
    /// Container where are database views displayed.
    /// </summary>
    [DefaultValue(null)]
    [Browsable(false)]
    [Category("Main application controls")]
    [Description("Container where are database views displayed.")]
    public Control AppContainer {
      // Required only when AppControl is set; Init then throws if this is still null.
      get { return m_AppContainer; }
      set { m_AppContainer = value; }
    }
    [DefaultValue(null)]
    [Browsable(false)]
    public CommonControlDef[] AppLogicStructure {
      get { return m_AppLogicStructure; }
      set { m_AppLogicStructure = value; }
    }
    /// <summary>
    /// Visible application components.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Description("Visible application components.")]
    [DefaultValue(AppComponent.All)]
    public AppComponent AppComponents {
      get { return m_AppComponents; }
      set { m_AppComponents = value; }
    }
    /// <summary>
    /// Available wrapper components. 
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Description("Available wrapper components.")]
    [DefaultValue(WrapperComponent.All)]
    public WrapperComponent WrapperComponents {
      // Proxies a static on AppMain, so the value is shared by all instances rather than stored
      // per form.
      get { return AppMain.WrapperComponents; }
      set { AppMain.WrapperComponents = value; }
    }
    [DefaultValue(null)]
    [Browsable(false)]
    public AppSettings AppSettings {
      get { return m_AppSettings; }
      set {
        // Gives the settings object a back-reference to this form; a null value simply clears the
        // field.
        m_AppSettings = value;
        if(m_AppSettings != null) {
          m_AppSettings.m_AppMainForm = this;
        }
      }
    }
    [Browsable(false)]
    [DefaultValue(null)]
    public CommonNavigator Navigator {
      // Stays null unless AppControl was set before Init, because only then does Init create the
      // navigator.
      get { return m_Navigator; }
    }
    [DefaultValue(null)]
    [Browsable(false)]
    public CommonManipulator AppManipulator {
      get { return m_AppManipulator; }
      set {
        m_AppManipulator = value;
        // Also pushed into the static DbBasicView, so every view uses the last manipulator
        // assigned here.
        DbBasicView.SetManipulator(value);
      }
    }
    [Browsable(false)]
    public DbViewer DbViewer {
      get { return this.dbViewer1; }
    }
    [Browsable(false)]
    public StatViewer StatViewer {
      get { return this.statViewer1; }
    }
    [Browsable(false)]
    public TraceTab TraceTab {
      get { return this.traceTab; }
    }
    [Browsable(false)]
    public TraceViewer TraceViewer {
      get { return this.traceTab.traceViewer1; }
    }
    [Browsable(false)]
    public TraceAnalyzerManagerViewer TraceAnalyzerViewer {
      get { return this.traceTab.traceAnalyzerManagerViewer1; }
    }
    [Browsable(false)]
    public ProgressBarProxy SaveDataProgressBar {
      get { return m_SaveDataProgressBar; }
      set {
        m_SaveDataProgressBar = value;
        // Forwarded at once to DbMain so database saves report progress through this proxy.
        DbMain.SetCusomProgressBar(value);
      }
    }

    public AppSeparateForms SeparateForms {
      get { return this.m_SeparateForms; }
    }
    public int Mode {
      get { return m_AppMode; }
    }
    public DbAccessor GlobalAccessor {
      get { return this.m_GlobalAccessor; }
    }

    /// <summary>
    /// If set before Init, the value is handed to the navigator in Init; if set later, the setter
    /// forwards it directly.
    /// </summary>
    public DefaultBasicView DefaultUserControl {
      get { return this.m_DefaultUserControl; }
      set {
        m_DefaultUserControl = value;
        if(m_DefaultUserControl != null) {
          // Back-reference so the default view can reach this form.
          m_DefaultUserControl.m_AppMainForm = this;
        }
        if(m_Navigator != null) {
          m_Navigator.DefaultUserControl = value;
        }
      }
    }
    [Browsable(false)]
    [DefaultValue(AppVisibleComponent.None)]
    [Description(" ")]
    public AppVisibleComponent ActAppVisibleComponent {
      get { return this.m_ActAppVisibleComponent; }
    }
    [Browsable(false)]
    [Description(" ")]
    [DefaultValue(AppVisibleComponent.None)]
    public UserControl ActAppUserControl {
      get { return this.m_ActAppUserControl; }
    }

    [DefaultValue(false)]
    [Description("Determines if navigator history is used.")]
    [Browsable(true)]
    [Category("Main application settings")]
    public bool UseHistory {
      get { return this.m_UseHistory; }
      set { this.m_UseHistory = value; }
    }
    /// <summary>
    /// Custom application window.
    /// </summary>
    [DefaultValue(null)]
    [Browsable(true)]
    [Description("Custom application window.")]
    [Category("Main application controls")]
    public UserControl AppControl {
      get { return this.m_AppControl; }
      set { this.m_AppControl = value; }
    }
    /// <summary>
    /// Sets login type.
    /// </summary>
    [Category("Main application controls")]
    [Browsable(true)]
    [Description("Sets login type.")]
    [DefaultValue(AppLoginType.Advance)]
    public AppLoginType LoginType {
      get { return this.m_LoginType; }
      set { this.m_LoginType = value; }
    }
    [DefaultValue(null)]
    [Description("Concrete instance of ToolStripMenuItem for displaying list of available languages.")]
    [Category("Main application controls")]
    public ToolStripMenuItem LanguageToolStripMenuItem {
      get { return this.m_LanguageToolStripMenuItem; }
      set {
        this.m_LanguageToolStripMenuItem = value;
        if(m_LanguageToolStripMenuItem != null) {
          // Fills the drop-down with the language entries at assignment; Init repeats this so late
          // assignment before Init also works.
          National.FeedSubMenu(m_LanguageToolStripMenuItem.DropDownItems);
        }
      }
    }
    /// <summary>
    /// Custom application tool strip.
    /// </summary>
    [Description("Custom application tool strip.")]
    [DefaultValue(null)]
    [Category("Main application controls")]
    public AppToolStrip AppToolStrip {
      get { return this.m_AppToolStrip; }
      set {
        m_AppToolStrip = value;
        if(m_AppToolStrip != null) {
          // Each assignment subscribes the handler on the new strip, so clicking an item moves
          // focus to the strip.
          m_AppToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(toolStrip1_ItemClicked);
        }
      }
    }
    /// <summary>
    /// Main application menu.
    /// </summary>
    [Category("Main application controls")]
    [Description("Main application menu.")]
    [DefaultValue(null)]
    public AppMenuStrip AppMenuStrip {
      get { return this.m_AppMenuStrip; }
      set {
        m_AppMenuStrip = value;
        if(m_AppMenuStrip != null) {
          m_AppMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(menuStrip1_ItemClicked);
        }
      }
    }
    /// <summary>
    /// Main application status strip.
    /// </summary>
    [DefaultValue(null)]
    [Description("Main application status strip.")]
    [Category("Main application controls")]
    public AppStatusStrip AppStatusStrip {
      get { return this.m_AppStatusStrip; }
      set {
        m_AppStatusStrip = value;
        if(m_AppStatusStrip != null) {
          // Copies the strip's three labels into the individual label fields, overwriting any
          // ModeLabel, StatusLabel or ViewsCountLabel set earlier; Init later hands these labels
          // to WrapperMain.
          m_ModeLabel = m_AppStatusStrip.ModeLabel;
          m_StatusLabel = m_AppStatusStrip.StatusLabel;
          m_ViewsCountLabel = m_AppStatusStrip.LoadLabel;
        }
      }
    }
    /// <summary>
    /// Label for display wrapper mode. Do not set if property 'AppStatusStrip' is set.
    /// </summary>
    [DefaultValue(null)]
    [Description("Label for display wrapper mode. Do not set if property 'AppStatusStrip' is set.")]
    [Browsable(true)]
    [Category("Main application controls")]
    public ToolStripItem ModeLabel {
      get { return this.m_ModeLabel; }
      set { this.m_ModeLabel = value; }
    }
    /// <summary>
    /// Label for display wrapper status. Do not set if property 'AppStatusStrip' is set.
    /// </summary>
    [DefaultValue(null)]
    [Description("Label for display wrapper status. Do not set if property 'AppStatusStrip' is set.")]
    [Browsable(true)]
    [Category("Main application controls")]
    public ToolStripItem StatusLabel {
      get { return this.m_StatusLabel; }
      set { this.m_StatusLabel = value; }
    }
    /// <summary>
    /// Label for display count of database views. Do not set if property 'AppStatusStrip' is set.
    /// </summary>
    [DefaultValue(null)]
    [Description("Label for display count of database views. Do not set if property 'AppStatusStrip' is set.")]
    [Category("Main application controls")]
    public ToolStripItem ViewsCountLabel {
      get { return this.m_ViewsCountLabel; }
      set { this.m_ViewsCountLabel = value; }
    }

    /// <summary>
    /// Button for saving database data.
    /// </summary>
    [DefaultValue(null)]
    [Description("Button for saving database data.")]
    [Category("Main application controls")]
    public ToolStripItem SaveDataButton {
      get { return this.m_SaveDataButton; }
      set { this.m_SaveDataButton = value; }
    }
    /// <summary>
    /// Application caption on application tab
    /// </summary>
    [DefaultValue(null)]
    [Description("Application caption on application tab")]
    [Category("Main application controls")]
    public string AppText {
      get { return this.m_AppText; }
      set { this.m_AppText = value; }
    }
    [DefaultValue(true)]
    [Category("Main application controls")]
    [Description("Application caption on application tab")]
    public bool ShowMainTabControl {
      // When false, Init and SetVisible place the app control, trace tab and viewers straight into
      // the upper split panel instead of tab pages.
      get { return this.m_ShowMainTabControl; }
      set { this.m_ShowMainTabControl = value; }
    }
    [DefaultValue(false)]
    [Browsable(true)]
    [Category("Main application settings")]
    [Description("Determines database data are saved after reloading each DbBasicView.")]
    public bool SaveDataImmediate {
      get { return this.m_SaveDataImmediate; }
      set { this.m_SaveDataImmediate = value; }
    }
    /// <summary>
    /// Determines if save prompt will be shown before logout.
    /// </summary>
    [DefaultValue(false)]
    [Browsable(true)]
    [Description("Determines if save prompt will be shown before logout.")]
    [Category("Main application settings")]
    public bool ShowSavePrompt {
      get { return this.m_ShowSavePrompt; }
      set { this.m_ShowSavePrompt = value; }
    }
    /// <summary>
    /// Determines if list of custom configs will be cleared after logout.
    /// </summary>
    [Browsable(true)]
    [Description("Determines if list of custom configs will be cleared after logout.")]
    [DefaultValue(false)]
    public bool ClearCustomConfigsAfterLogout {
      get { return this.m_ClearCustomConfigsAfterLogout; }
      set { this.m_ClearCustomConfigsAfterLogout = value; }
    }
    public bool ShowAuthenticationDialog {
      // Proxies a static on WrapperMain, so it is shared and not stored per form.
      get { return WrapperMain.ShowAuthenticationDialog; }
      set { WrapperMain.ShowAuthenticationDialog = value; }
    }
    /// <summary>
    /// Name of file with help.
    /// </summary>
    [DefaultValue(@"Help{0}.chm")]
    [Description("Name of file with help.")]
    [Browsable(true)]
    [Category("Application file names")]
    public string HelpFileName {
      get { return this.m_HelpFileName; }
      set { this.m_HelpFileName = value; }
    }
    /// <summary>
    /// Name of file with bookmarks to help.
    /// </summary>
    [DefaultValue(@"Hix.xml")]
    [Description("Name of file with bookmarks to help.")]
    [Browsable(true)]
    [Category("Application file names")]
    public string HixFileName {
      get { return this.m_HixFileName; }
      set { this.m_HixFileName = value; }
    }
    /// <summary>
    /// Name of file for serializing application settings.
    /// </summary>
    [DefaultValue(@"App.xml")]
    [Description("Name of file for serializing application settings.")]
    [Browsable(true)]
    [Category("Application file names")]
    public string IniFileName {
      get { return this.m_IniFileName; }
      set { this.m_IniFileName = value; }
    }
    /// <summary>
    /// Name of file with language settings.
    /// </summary>
    [DefaultValue(@"Lang.ini")]
    [Description("Name of file with language settings.")]
    [Browsable(true)]
    [Category("Application file names")]
    public string LangFileName {
      get { return this.m_LangFileName; }
      set { this.m_LangFileName = value; }
    }
    /// <summary>
    /// Name of file for serializing custom views settings.
    /// </summary>
    [DefaultValue(@"CustomConfigs.xml")]
    [Description("Name of file for serializing custom views settings.")]
    [Browsable(true)]
    [Category("Application file names")]
    public string CustomConfigsFileName {
      get { return this.m_CustomConfigsFileName; }
      set { this.m_CustomConfigsFileName = value; }
    }
    /// <summary>
    /// Name of file for serializing standart views settings.
    /// </summary>
    [DefaultValue(@"Views.xml")]
    [Description("Name of file for serializing standart views settings.")]
    [Browsable(true)]
    [Category("Application file names")]
    public string ViewsFileName {
      get { return m_ViewsFileName; }
      set { m_ViewsFileName = value; }
    }
    
    private bool m_ShowMainTabControl = true;
    public string m_HelpFileName = @"Help{0}.chm";
    private string m_HixFileName = @"Hix.xml";
    public string m_IniFileName = @"App.xml";
    private string m_LangFileName = @"Lang.ini";
    private string m_CustomConfigsFileName = @"CustomConfigs.xml";
    private string m_ViewsFileName = @"Views.xml";
    
    /// <summary>
    /// Starts disabled; the control is enabled only when the wrapper raises InitDone through
    /// OnWrapperInfo. The polling timer runs from construction on.
    /// </summary>
    public AppMainForm() {
      InitializeComponent();
      Enabled = false;
      timer1.Enabled = true;
      m_WizardWaitWhileDone = false;
      m_Languages = new Dictionary<string, AppLanguageDef>();
      m_CreatorDefs = new List<CommonCreator.Def>();
    }
    /// <summary>
    /// Ordering matters. File names reach AppMain before InitWinForms runs, the views preference is
    /// loaded (never left null) before DbBasicView takes its configs, and the login control must
    /// exist before SetMode(Login) and before it is docked. Tab pages are removed here and restored
    /// later by RightsChanged.
    /// </summary>
    public void Init(AppMainFormInitParams initParams) {
      m_AppStorage = initParams.appStorage;
      m_MainForm = new CommonForm(initParams.mainForm);
      SetAppMainFileNames();
      AppMain.InitWinForms(m_AppStorage, initParams.TraceMain, initParams.startParam);
      AppMain.SetMainForm(m_MainForm);
      AppMain.LanguageChanged += new National.LanguageChanged(AppMain_LanguageChanged);
      // LoadSerializableSettings always leaves m_ViewsPref non-null, so the next line can
      // dereference it.
      LoadSerializableSettings(ref m_ViewsPref, m_AppStorage.GetConfigFilePath(m_ViewsFileName));
      DbBasicView.SetViewConfigs(m_ViewsPref.m_Configs);
      DbSerializableCustomItems customItems = new DbSerializableCustomItems();
      // A load failure leaves customItems as the empty instance created above, so only a null
      // result from the serializer skips the call below.
      LoadCustomConfigsSettings(ref customItems, m_AppStorage.GetConfigFilePath(m_CustomConfigsFileName));
      if(customItems != null) {
        DbBasicView.SetCustomConfigItems(customItems.m_DbCustomItems, true, true);
      }
      if(m_StatusLabel != null) {
        m_StatusLabel.Text = National.GetText("MAIN_INITIALIZING");
      }
      WrapperMain.InfoEventDelegate = OnWrapperInfo;
      // Advance login creates a new Login; any other type relies on the Login property set
      // beforehand, and a null result causes the exception below.
      WrapperMain.ILogin = (ILogin)GetLogin();
      if(m_Login == null) {
        throw new SystemException("Login property cannot be set to null.");
      }
      Parent = initParams.parent;
      Dock = DockStyle.Fill;
      if(m_AppControl != null) {
        m_AppControl.Visible = true;
        if(m_ShowMainTabControl) {
          m_AppControl.Parent = tabPageApp;
        } else {
          m_AppControl.Parent = splitContainer3.Panel1;
        }
        m_AppControl.Dock = DockStyle.Fill;
      }
      if(m_AppMenuStrip != null) {
        this.m_AppMenuStrip.SetAppMainForm(this, m_AppMenuStrip.Items);
      }
      if(m_AppToolStrip != null) {
        this.m_AppToolStrip.SetAppMainForm(this, m_AppToolStrip.Items);
      }
      // Puts the UI into login state before the trace, viewer and label wiring below.
      SetMode(DbMode.Login);
      // Trace children are registered only when the Trace component is requested; otherwise the
      // trace tab stays where the designer put it.
      if((m_AppComponents & AppComponent.Trace) > 0) {
        WrapperMain.TraceMain.AddTraceChild(traceTab.traceViewer1);
        WrapperMain.TraceMain.AddTraceChild(traceTab.traceAnalyzerManagerViewer1.TraceAnalyzerManager);
        if(this.m_ShowMainTabControl) {
          traceTab.Parent = tabPageTrace;
        } else {
          traceTab.Parent = splitContainer3.Panel1;
        }
        traceTab.tabTrace.SelectedIndexChanged += new EventHandler(tabTrace_SelectedIndexChanged);
      }
      SetViewers(m_AppComponents);
      WrapperMain.DebugOutput = debugOutput1;
      WrapperMain.PbxInfoControl = m_StatusLabel;
      WrapperMain.ModeInfoControl = m_ModeLabel;
      WrapperMain.ViewsCountInfoControl = m_ViewsCountLabel;
      if(m_LanguageToolStripMenuItem != null) {
        National.FeedSubMenu(m_LanguageToolStripMenuItem.DropDownItems);
      }
      tabPageApp.Tag = m_AppText;
      National.SetToolTip(toolTip1);
      National.SetTexts(this.Controls);
      // The debug output starts hidden; ActivateDebugOutput from the wrapper reopens the lower
      // panel.
      splitContainer3.Panel2Collapsed = true;
      m_Login.Parent = splitContainer3.Panel1;
      m_Login.Dock = DockStyle.Fill;
      SetExecutorDebug();
      // With the tab control, all pages except App are removed here and re-added per rights, and
      // App is removed too when no AppControl exists; the lock keeps these removals from
      // overwriting the saved tab position.
      if(this.m_ShowMainTabControl) {
        this.m_TabPagesLock = true;
        if(m_AppControl == null) {
          this.tabControl1.Controls.Remove(this.tabPageApp);
        }
        if(this.tabControl1.Controls.Contains(this.tabPageDb)) {
          this.tabControl1.Controls.Remove(this.tabPageDb);
        }
        if(this.tabControl1.Controls.Contains(this.tabPageTrace)) {
          this.tabControl1.Controls.Remove(this.tabPageTrace);
        }
        if(this.tabControl1.Controls.Contains(this.tabPageStat)) {
          this.tabControl1.Controls.Remove(this.tabPageStat);
        }
        this.m_TabPagesLock = false;
      } else {
        this.tabControl1.Visible = false;
        this.dbViewer1.Parent = this.splitContainer3.Panel1;
        this.statViewer1.Parent = this.splitContainer3.Panel1;
      }
      m_WizardCheckerEnabled = true;
      // The navigator exists only with a custom app control. Creators added through AddCreator
      // before Init are registered after the two built-in ones for UserControl and DbBasicView.
      if(m_AppControl != null) {
        m_Navigator = new CommonNavigator();
        m_Navigator.UseHistory = m_UseHistory;
        m_Navigator.AddCreator(typeof(UserControl), new CommonCreator());
        m_Navigator.AddCreator(typeof(DbBasicView), new DbBasicViewCreator(m_SaveDataImmediate));
        foreach(CommonCreator.Def creatorDef in m_CreatorDefs) {
          m_Navigator.AddCreator(creatorDef.m_Type, creatorDef.m_Creator);
        }
        m_Navigator.SetLogicStructure(m_AppLogicStructure);
        if(m_AppContainer == null) {
          throw new SystemException("MainAppContainer property cannot be set to null.");
        }
        m_SeparateForms = new AppSeparateForms(this, initParams.mainForm, m_AppStorage, m_Navigator);
        m_SeparateForms.m_FormClosed += new SeparateForms.FormClosed(m_SeparateForms_m_FormClosed);
        // Lets the navigator ask this form whether a view may be shown, which refuses views
        // already moved to a separate form unless they are multi-separable.
        m_Navigator.CheckActUserControlEnabled = CheckActUserControlDef;
        m_Navigator.SetContainer(m_AppContainer);
        DbBasicView.SetNavigator(m_Navigator);
        m_Navigator.DefaultUserControl = m_DefaultUserControl;
        m_Navigator.ActUserControlChanged += this.m_Navigator_ActUserControlChanged;
      }
      // Applies the stored language once now so that all texts and the LanguageChanged subscribers
      // start from the saved preference.
      AppMain_LanguageChanged(AppMain.m_AppPref.m_Language);
    }
    /// <summary>
    /// Saves through AppMain first, then writes the views and custom config files; empty file names
    /// skip their file. Separate forms are closed only in Offline, OfflineConnected or Online
    /// modes, and the wrapper exits last.
    /// </summary>
    public void Exit() {
      AppMain.SaveAll(true);
      if(!String.IsNullOrEmpty(m_ViewsFileName)) {
        SaveSerializableSettings(m_AppStorage.GetConfigFilePath(m_ViewsFileName));
      }
      if(!String.IsNullOrEmpty(m_CustomConfigsFileName)) {
        SaveCustomConfigsSettings(m_AppStorage.GetConfigFilePath(m_CustomConfigsFileName));
      }
      if(m_SeparateForms != null && (m_AppMode & (AppMode.Offline | AppMode.OfflineConnected | AppMode.Online)) > 0) {
        m_SeparateForms.Exit(true);
      }
      WrapperMain.Exit();
    }
    /// <summary>
    /// The database viewer is cleared from WrapperMain when its component is absent, while the
    /// statistic viewer is only assigned when present.
    /// </summary>
    private void SetViewers(AppComponent app) {
      if((app & AppComponent.Database) > 0) {
        WrapperMain.DbViewer = dbViewer1;
      } else {
        WrapperMain.DbViewer = null;
      }
      if((app & AppComponent.Statistic) > 0) {
        WrapperMain.StatViewer = statViewer1;
      }
    }
    public void Logout() {
      // The flag makes the following SetMode(Login) pass false to CloseAll.
      m_UserLogout = true;
      if(!m_ShowSavePrompt) {
        WrapperMain.LogoutWithoutPrompts();
      } else {
        // With the prompt enabled, separate forms are exited before the wrapper's prompting
        // logout.
        if(m_SeparateForms != null) {
          m_SeparateForms.Exit(false);
        }
        WrapperMain.Logout();
      }
    }
    public void Disconnect() {
      WrapperMain.Disconnect();
    }
    public void Connect() {
      WrapperMain.Connect();
    }
    public void Save(AppSaveDataType saveDataType) {
      Save(saveDataType, true);
    }
    /// <summary>
    /// Flags may be combined: Db | Tables makes two DbMain.Save calls, first with true and then
    /// with false, each with the given prompt setting.
    /// </summary>
    public void Save(AppSaveDataType saveDataType, bool showPrompt) {
      if((saveDataType & AppSaveDataType.Db) > 0) {
        DbMain.Save(true, showPrompt, null);
      }
      if((saveDataType & AppSaveDataType.Tables) > 0) {
        DbMain.Save(false, showPrompt, null);
      }
    }
    public void Undo(bool useDialog, AppSaveDataType undoDataType) {
      // A single confirmation covers both undo kinds; declining returns before anything is undone.
      if(useDialog && !DbYesNoForm.Question("COMMON_APP_NAME", "WRAPPER_DB_UNDO_QUESTION")) {
        return;
      }
      if((undoDataType & AppSaveDataType.Db) > 0) {
        DbMain.Undo(true);
      }
      if((undoDataType & AppSaveDataType.Tables) > 0) {
        DbMain.Undo(false);
      }
    }
    public void Close() {
      // Subscribers to AppClosed take over closing entirely; only with no subscriber does this end
      // the whole application.
      if(AppClosed != null) {
        AppClosed();
      } else {
        Application.Exit();
      }
    }
    public void ShowHelp() {
      AppMain.ShowHelp();
    }
    public void LoadTraceFromFile() {
      traceTab.traceViewer1.OfflineLogFromFileClick();
    }
    public void SaveTraceToFile() {
      traceTab.traceViewer1.SaveLogToFileClick();
    }
    public void AppendTraceFromFile() {
      traceTab.traceViewer1.AppendLogfromFileClick();
    }
    public void ShowTraceAnalyzer() {
      // A fresh analyzer form is created for every call and shown modally.
      TraceAnalyzerManagerForm traceAnalyzerManagerForm = new TraceAnalyzerManagerForm();
      traceAnalyzerManagerForm.ShowDialog();
    }
    public void ShowSettings() {
      if(m_AppSettings != null) {
        // Executor debug settings are reapplied only when the dialog ends with OK.
        if(m_AppSettings.ShowDialog() == DialogResult.OK) {
          SetExecutorDebug();
        }
      }
    }
    private void SetExecutorDebug() {
      // Maps the stored debug type to two flags: 0 gives (false, false), 1 gives (true, true), and
      // any other value, for example 2, gives (true, false); the debug tab setting is passed
      // through unchanged.
      switch(AppMain.m_AppPref.m_XmlDebugType) {
      case 0:
        DbXmlExecutor.SetDebug(false, false, AppMain.m_AppPref.m_XmlDebugTab);
        break;
      case 1:
        DbXmlExecutor.SetDebug(true, true, AppMain.m_AppPref.m_XmlDebugTab);
        break;
      default:
        DbXmlExecutor.SetDebug(true, false, AppMain.m_AppPref.m_XmlDebugTab);
        break;
      }
    }
    /// <summary>
    /// Returns the current m_Login for any login type other than Advance, so a custom login must be
    /// assigned through the Login property first.
    /// </summary>
    private UserControl GetLogin() {
      switch(m_LoginType) {
      case AppLoginType.Advance:
        m_Login = new Login();
        break;
      }
      return m_Login;
    }
    /// <summary>
    /// Copies this form's file names into AppMain statics; Init calls it before
    /// AppMain.InitWinForms.
    /// </summary>
    private void SetAppMainFileNames() {
      AppMain.m_HelpFileName = m_HelpFileName;
      AppMain.m_HixFileName = m_HixFileName;
      AppMain.m_IniFileName = m_IniFileName;
      AppMain.m_LangFileName = m_LangFileName;
      AppMain.m_ViewsFileName = m_ViewsFileName;
      AppMain.m_CustomConfigsFileName = m_CustomConfigsFileName;
    }
    //--------------------------------------------------
    public void AddLanguage(string twoLetterISOLanguageName, ToolStripButton button) {
      // A null name or button, or a name already registered, throws; each language may be added
      // only once.
      if(twoLetterISOLanguageName == null) {
        throw new ArgumentNullException("Parameter cannot be null", "twoLetterISOLanguageName");
      }
      if(button == null) {
        throw new ArgumentNullException("Parameter cannot be null", "button");
      }
      if(m_Languages.ContainsKey(twoLetterISOLanguageName)) {
        throw new SystemException("This language has already been set");
      }
      m_Languages.Add(twoLetterISOLanguageName, new AppLanguageDef(twoLetterISOLanguageName, button));
    }
    private void SetLanguageButtons() {
      foreach(string lang in m_Languages.Keys) {
        National.AssignStripButton(m_Languages[lang].m_ToolStrip, lang);
      }
    }
    /// <summary>
    /// Subscribers hear the new language first, then the preference is stored and texts are applied
    /// to this control and to the login control.
    /// </summary>
    private void AppMain_LanguageChanged(string lang_id) {
      if(LanguageChanged != null) {
        LanguageChanged(lang_id);
      }
      AppMain.m_AppPref.m_Language = lang_id;
      National.SetText(this);
      if(m_Login != null) {
        National.SetText(m_Login);
      }
    }
    /// <summary>
    /// Definitions only take effect if added before Init, which is where they are registered with
    /// the navigator.
    /// </summary>
    public void AddCreator(Type type, CommonCreator creator) {
      m_CreatorDefs.Add(new CommonCreator.Def(type, creator));
    }
    /// <summary>
    /// Menu layout produced by FillStdTraceMenu, in this order: load, append, separator, save,
    /// separator, analyzer.
    /// </summary>
    private static Type[] m_StdTraceMenuDefs = new Type[] { 
      typeof(AppMenuStrip.TraceLoadFromFile), 
      typeof(AppMenuStrip.TraceAppendFromFile),
      typeof(ToolStripSeparator),
      typeof(AppMenuStrip.TraceSaveToFile),
      typeof(ToolStripSeparator),
      typeof(AppMenuStrip.TraceAnalyzer)
    };
    /// <summary>
    /// Builds each entry through its parameterless constructor by reflection, so every call adds
    /// new item instances. Command items receive this form as their owner, and a string Tag is
    /// treated as a text key for National.GetText.
    /// </summary>
    public void FillStdTraceMenu(ToolStripItemCollection items) {
      if(items == null) {
        throw new ArgumentNullException("Parameter 'items' cannot be set to null");
      }
      foreach(Type defType in m_StdTraceMenuDefs) {
        ToolStripItem item = null;
        ConstructorInfo ctor = defType.GetConstructor(new Type[] { });
        if(defType.IsSubclassOf(typeof(AppMenuStrip.CmdStripMenuItem))) {
          item = (AppMenuStrip.CmdStripMenuItem)ctor.Invoke(new object[] { });
          ((AppMenuStrip.CmdStripMenuItem)item).AppMainForm = this;
        } else {
          item = (ToolStripItem)ctor.Invoke(new object[] { });
        }
        if(item.Tag != null && item.Tag is string) {
          item.Text = National.GetText((string)item.Tag);
        }
        items.Add((ToolStripItem)item);
      }
    }
    /// <summary>
    /// Convenience overload that fills the item's drop-down list.
    /// </summary>
    public void FillStdTraceMenu(ToolStripMenuItem menuItem) {
      if(menuItem == null) {
        throw new ArgumentNullException("Parameter 'menuItem' cannot be set to null");
      }
      FillStdTraceMenu(menuItem.DropDownItems);
    }
    //--------------------------------------------------
    private void OnWrapperInfo(WrapperInfoEvent ev, params object[] pars) {
      // Callback installed into WrapperMain by Init; events not listed here are ignored.
      switch(ev) {
      case WrapperInfoEvent.InitDone:
        Enabled = true;
        break;
      case WrapperInfoEvent.ModeChanged:
        SetMode(WrapperMain.Mode);
        break;
      case WrapperInfoEvent.ActivateDebugOutput:
        splitContainer3.Panel2Collapsed = false;
        break;
      case WrapperInfoEvent.DeactivateDebugOutput:
        splitContainer3.Panel2Collapsed = true;
        break;
      case WrapperInfoEvent.RightsChanged:
        // The lock keeps page removals from being saved as the user's tab choice; after unlocking,
        // SelectTab restores the stored position among the pages that remain.
        m_TabPagesLock = true;
        int rights = (int)pars[0];
        if((rights & RIGHT_DB_VIEW) == 0) {
          if(tabControl1.Controls.Contains(tabPageDb)) {
            tabControl1.Controls.Remove(tabPageDb);
          }
        } else {
          // A page is added back only when rights allow it and the matching component was
          // requested in AppComponents.
          if(!tabControl1.Controls.Contains(tabPageDb) && (m_AppComponents & AppComponent.Database) > 0) {
            tabControl1.Controls.Add(tabPageDb);
          }
        }
        if((rights & RIGHT_LOG_VIEW) == 0) {
          if(tabControl1.Controls.Contains(tabPageTrace)) {
            tabControl1.Controls.Remove(tabPageTrace);
          }
        } else {
          if(!tabControl1.Controls.Contains(tabPageTrace) && (m_AppComponents & AppComponent.Trace) > 0) {
            tabControl1.Controls.Add(tabPageTrace);
          }
        }
        if((rights & RIGHT_STAT_VIEW) == 0) {
          if(tabControl1.Controls.Contains(tabPageStat)) {
            tabControl1.Controls.Remove(tabPageStat);
          }
        } else {
          if(!tabControl1.Controls.Contains(tabPageStat) && (m_AppComponents & AppComponent.Statistic) > 0) {
            tabControl1.Controls.Add(tabPageStat);
          }
        }
        if(m_SaveDataButton != null) {
          // Enabled only when the rights include RIGHT_DB_MODIFY (8).
          m_SaveDataButton.Enabled = ((rights & RIGHT_DB_MODIFY) != 0);
        }
        m_TabPagesLock = false;
        SelectTab();
        break;
      }
    }
    /// <summary>
    /// Login shows only the login control. OfflineTrace hides the main tab control or app control
    /// and shows the trace tab, inside the Trace page only when a database is active, otherwise
    /// directly in the upper panel. Other modes show everything, with the trace tab back on its
    /// page.
    /// </summary>
    public void SetVisible(DbMode mode) {
      m_Login.Visible = (mode == DbMode.Login);
      SetAppCompsVisible(!(mode == DbMode.Login));
      if(this.m_ShowMainTabControl) {
        this.tabControl1.Visible = (mode != DbMode.Login && mode != DbMode.OfflineTrace);
      } else if(this.m_AppControl != null) {
        this.m_AppControl.Visible = (mode != DbMode.Login && mode != DbMode.OfflineTrace);
      }
      if(mode == DbMode.OfflineTrace) {
        this.traceTab.Visible = true;
        if(this.m_ShowMainTabControl) {
          if(DbMain.m_ActDb == null) {
            this.tabControl1.Visible = false;
            this.traceTab.Parent = this.splitContainer3.Panel1;
          } else {
            this.traceTab.Parent = this.tabPageTrace;
            this.tabControl1.Visible = true;
          }
        } else {
          this.traceTab.Parent = this.splitContainer3.Panel1;
        }
      } else {
        if(m_ShowMainTabControl) {
          this.traceTab.Visible = true;
          this.traceTab.Parent = this.tabPageTrace;
        } else {
          this.traceTab.Visible = (mode != DbMode.Login);
        }
      }
    }
    /// <summary>
    /// Central mode switch called from Init and from ModeChanged. The old mode is kept so that
    /// leaving OfflineTrace for Login neither closes separate forms nor clears custom configs.
    /// </summary>
    public void SetMode(DbMode mode) {
      int oldMode = m_AppMode;
      m_AppMode = AppMode.GetMode(mode);
      SetVisible(mode);
      SetGlobalAccessor(mode);
      if(mode == DbMode.Login) {
        // Closes separate forms unless coming from OfflineTrace; the argument is true except after
        // a user logout.
        if(m_SeparateForms != null && (oldMode & (AppMode.OfflineTrace)) == 0) {
          m_SeparateForms.CloseAll(!m_UserLogout);
        }
        CloseView();
        m_WizardCheckerEnabled = true;
        m_UserLogout = false;
      } else if(mode != DbMode.OfflineTrace) {
        if(m_SeparateForms != null) {
          m_SeparateForms.Load();
        }
        // Trace: with wait false and an online wizard set, the navigator is filled, then the
        // wizard runs once and is disabled. Offline runs the offline wizard, fills the navigator
        // if waiting, and re-arms the online wizard.
        if(!m_WizardWaitWhileDone) {
          CheckWizardDone();
        }
        if(mode != DbMode.Offline && m_WizardCheckDelegate != null && m_WizardCheckerEnabled) {
          m_WizardCheckDelegate();
          m_WizardCheckerEnabled = false;
        } else if(mode == DbMode.Offline) {
          if(m_OfflineWizardCheckDelegate != null) {
            m_OfflineWizardCheckDelegate();
          }
          if(m_WizardWaitWhileDone) {
            CheckWizardDone();
          }
          m_WizardCheckerEnabled = true;
        }
        m_FocusTraceViewerPending = true;
      }
      // Viewers are reassigned on every working mode because SetViewers may have cleared
      // WrapperMain.DbViewer before.
      if(mode != DbMode.Login) {
        SetViewers(m_AppComponents);
      }
      if(m_AppToolStrip != null) {
        m_AppToolStrip.SetItemsVisibility(m_AppMode);
      }
      if(m_AppMenuStrip != null) {
        m_AppMenuStrip.SetItemsVisibility(m_AppMode);
        m_AppMenuStrip.SetItemsEnabled(m_AppMode);
      }
      if(AppModeChanged != null) {
        AppModeChanged(m_AppMode);
      }
      if(m_ClearCustomConfigsAfterLogout && mode == DbMode.Login && (oldMode & (AppMode.OfflineTrace)) == 0) {
        DbBasicView.ClearCustomConfigItems();
      }
    }
    /// <summary>
    /// Fills only when both a navigator (created only with AppControl) and a manipulator are
    /// present; otherwise it does nothing.
    /// </summary>
    public void CheckWizardDone() {
      if(m_Navigator != null && m_AppManipulator != null) {
        FillNavigator();
      }
    }
    public delegate void WizardCheck();
    public void SetCheckWizards(WizardCheck check) {
      SetCheckWizards(check, false);
    }
    /// <summary>
    /// Stores the online wizard callback; wait = true postpones navigator filling until Offline
    /// mode, as traced in SetMode.
    /// </summary>
    public void SetCheckWizards(WizardCheck check, bool wait) {
      m_WizardCheckDelegate = check;
      m_WizardWaitWhileDone = wait;
    }
    public void SetOfflineCheckWizard(WizardCheck check) {
      m_OfflineWizardCheckDelegate = check;
    }
    public void SetGlobalAccessor(DbMode mode) {
      switch(mode) {
      case DbMode.Online:
      case DbMode.OfflineConnected:
      case DbMode.Offline:
        // The accessor is kept across switches among Online, OfflineConnected and Offline and
        // created only when missing; Login, OfflineTrace and any other mode drop it.
        m_GlobalAccessor = m_GlobalAccessor == null ? new DbAccessor() : m_GlobalAccessor;
        break;
      default:
        m_GlobalAccessor = null;
        break;
      }
    }
    public void SetAppCompsVisible(bool value) {
      dbViewer1.Visible = value;
      statViewer1.Visible = value;
    }
    public void FillNavigator() {
      National.SetToolTip(toolTip1);
      // Starts from the view stored in AppMain.m_AppPref.m_StartView; the callback turns each
      // definition into a DbBasicViewTreeNode.
      m_AppManipulator.Fill(AppMain.m_AppPref.m_StartView, delegate(CommonControlDef def) {
        DbBasicViewDef dbDef = def as DbBasicViewDef;
        return new DbBasicViewTreeNode(dbDef);
      });
    }
    private void CloseView() {
      if(m_ActView != null) {
        // The view is disposed, then detached and forgotten, so later calls do nothing until a new
        // view is set.
        m_ActView.Dispose();
        m_ActView.Parent = null;
        m_ActView = null;
      }
    }
    private DbBasicView GetActView() {
      return m_ActView;
    }
    private void pokusToolStripMenuItem_Click(object sender, EventArgs e) {
    }
    private void tabControl1_SelectedIndexChanged(object sender, EventArgs e) {
      // Runs before the lock check so the active component and its event stay current even for
      // selections made by code.
      OnActAppComponentChanged();
      if(this.m_TabPagesLock) {
        return;
      }
      // Stores positions 0 to 3 for App, Database, Trace and Statistic; SelectTab reads the same
      // numbers back.
      if(tabControl1.SelectedTab == this.tabPageApp) {
        AppMain.m_AppPref.m_MainTabControlPosition = 0;
      } else if(tabControl1.SelectedTab == this.tabPageDb) {
        AppMain.m_AppPref.m_MainTabControlPosition = 1;
      } else if(tabControl1.SelectedTab == this.tabPageTrace) {
        AppMain.m_AppPref.m_MainTabControlPosition = 2;
      } else if(tabControl1.SelectedTab == this.tabPageStat) {
        AppMain.m_AppPref.m_MainTabControlPosition = 3;
      }
    }
    private void SelectTab() {
      // If the stored page is not currently in the tab control, the selection is left as it is.
      m_TabPagesLock = true;
      switch(AppMain.m_AppPref.m_MainTabControlPosition) {
      case 0: //App
        if(tabControl1.Controls.Contains(tabPageApp)) {
          this.tabControl1.SelectedTab = this.tabPageApp;
        }
        break;
      case 1: //Database
        if(tabControl1.Controls.Contains(tabPageDb)) {
          tabControl1.SelectedTab = tabPageDb;
        }
        break;
      case 2: //Trace
        if(tabControl1.Controls.Contains(tabPageTrace)) {
          tabControl1.SelectedTab = tabPageTrace;
        }
        break;
      case 3: //Statistic
        if(tabControl1.Controls.Contains(tabPageStat)) {
          tabControl1.SelectedTab = tabPageStat;
        }
        break;
      }
      m_TabPagesLock = false;
      // Reports the resulting selection once the lock is released, since the locked handler
      // skipped only the saving.
      OnActAppComponentChanged();
    }
    private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
      if(m_AppToolStrip != null) {
        m_AppToolStrip.Focus();
      }
    }
    private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
      if(m_AppMenuStrip != null) {
        m_AppMenuStrip.Focus();
      }
    }
    /// <summary>
    /// With a 1 ms interval this polls constantly. It focuses the trace viewer once after each
    /// SetMode that sets m_FocusTraceViewerPending.
    /// </summary>
    private void timer1_Tick(object sender, EventArgs e) {
      // Index 2 is a position in the current page collection, so it denotes the Trace page only
      // when that page sits third.
      if(this.tabControl1.Visible) {
        int tabIndex = tabControl1.SelectedIndex;
        switch(tabIndex) {
        case 2:
          if(m_FocusTraceViewerPending) {
            traceTab.traceViewer1.Focus();
            m_FocusTraceViewerPending = false;
          }
          break;
        }
      }
    }
    /// <summary>
    /// Any failure to open or deserialize is swallowed, and a missing result is replaced by a new
    /// SerializablePref, so callers always receive a non-null object. The stream is closed only on
    /// success.
    /// </summary>
    public static void LoadSerializableSettings(ref SerializablePref pref, string file_name) {
      XmlSerializer serializer = new XmlSerializer(typeof(SerializablePref));
      try {
        Stream stream = new FileStream(file_name, FileMode.Open, FileAccess.Read);
        pref = (SerializablePref)serializer.Deserialize(stream);
        stream.Close();
      } catch {
      }
      if(pref == null) {
        pref = new SerializablePref();
      }
    }
    public static void LoadCustomConfigsSettings(ref DbSerializableCustomItems pref, string file_name) {
      try {
        // The dedicated serializer is built only when extra item types are registered;
        // SaveCustomConfigsSettings reuses it. Load errors are swallowed and leave pref unchanged.
        if(DbSerializableCustomItems.m_CustomItemTypes != null && DbSerializableCustomItems.m_CustomItemTypes.Length > 0) {
          s_customConfigSerializer = new XmlSerializer(typeof(DbSerializableCustomItems), DbSerializableCustomItems.m_CustomItemTypes);
        }
        pref = GenericSerializer.Open<DbSerializableCustomItems>(file_name, DbSerializableCustomItems.m_CustomItemTypes);
      } catch {
      }
    }

    public static void SaveSerializableSettings(string fileName) {
      XmlSerializer serializer = new XmlSerializer(typeof(SerializablePref));
      // FileMode.Create overwrites any existing file. Errors here are not caught and reach the
      // caller, such as Exit.
      Stream stream = new FileStream(fileName, FileMode.Create);
      serializer.Serialize(stream, m_ViewsPref);
      stream.Close();
    }
    public static void SaveCustomConfigsSettings(string fileName) {
      try {
        DbSerializableCustomItems pref = new DbSerializableCustomItems();
        // Active views store their current configs first so that the saved list includes them.
        DbBasicView.SaveActCustomConfigs();
        pref.m_DbCustomItems = DbBasicView.GetCustomConfigItems(true);
        GenericSerializer.SaveAs<DbSerializableCustomItems>(pref, fileName, Encoding.UTF8, DbSerializableCustomItems.m_CustomItemTypes, s_customConfigSerializer);
      } catch {
        // On failure the user is asked whether to retry; each yes repeats the whole save, until it
        // succeeds or the user declines.
        if(DbYesNoForm.Question("CUSTOM_CONFIGS_SAVE_ERROR_TITLE", "CUSTOM_CONFIGS_SAVE_ERROR", true, DbYesNoFormImage.Error)) {
          SaveCustomConfigsSettings(fileName);
        }
      }
    }
    /// <summary>
    /// Switching between trace viewer and analyzer changes the active component.
    /// </summary>
    private void tabTrace_SelectedIndexChanged(object sender, EventArgs e) {
      OnActAppComponentChanged();
    }
    /// <summary>
    /// Closing a separate form may make moving the current component to a form possible again.
    /// </summary>
    private void m_SeparateForms_m_FormClosed(SeparateForms.FormItem item, System.Windows.Forms.FormClosedEventArgs e) {
      OnMoveToFormEnabledChanged();
    }

    private void OnMoveToFormEnabledChanged() {
      if(MoveToFormEnabledChanged != null) {
        // Subscribers receive the result of IsSeparateEnabled for the current component.
        MoveToFormEnabledChanged(IsSeparateEnabled());
      }
    }
    public delegate void ActAppComponentChangedDel(AppVisibleComponent actComponent);
    public delegate void OnAppModeChanged(int mode);
    internal void OnActAppComponentChanged() {
      // Maps the selected tab to a component; inside the Trace page, sub-tab 0 means the viewer
      // and any other index the analyzer. No selected page leaves None.
      m_ActAppVisibleComponent = AppVisibleComponent.None;
      if(tabControl1.SelectedTab == tabPageApp) {
        m_ActAppVisibleComponent = AppVisibleComponent.App; 
      } else if(tabControl1.SelectedTab == tabPageDb) {
        m_ActAppVisibleComponent = AppVisibleComponent.Database;
      } else if(tabControl1.SelectedTab == tabPageStat) {
        m_ActAppVisibleComponent = AppVisibleComponent.Statistics;
      } else if(tabControl1.SelectedTab == tabPageTrace) {
        if(traceTab.tabTrace.SelectedIndex == 0) {
          m_ActAppVisibleComponent = AppVisibleComponent.TraceViewer;
        } else {
          m_ActAppVisibleComponent = AppVisibleComponent.TraceAnalyzer;
        }
      }
      OnMoveToFormEnabledChanged();
      if(ActAppComponentChanged != null) {
        ActAppComponentChanged(m_ActAppVisibleComponent);
      }
    }
    /// <summary>
    /// Navigator callback: a null or multi-separable definition is always allowed, any other only
    /// while it is not already in a separate form.
    /// </summary>
    private bool CheckActUserControlDef(CommonControlDef def) {
      if(def == null) {
        return true;
      }
      
      if(def != null) {
        if(def.m_MultiSeparable) {
          return true;
        } else {
          return m_SeparateForms.IsSeparated(def) == false;
        }
      }
      return true;
    }

    private void m_Navigator_ActUserControlChanged(UserControl actUserControl) {
      this.m_ActAppUserControl = actUserControl;
      OnMoveToFormEnabledChanged();
      if(ActUserControlChanged != null) {
        ActUserControlChanged(actUserControl);
      }
    }
    public bool IsViewSeparted(string key) {
      return m_SeparateForms.IsSeparated(key);
    }
    public void MoveActToSeparateForm() {
      // Each built-in component moves under a fixed key, which IsSeparateEnabled checks. The App
      // component uses the overload without arguments, and None moves nothing.
      if(m_ActAppVisibleComponent == AppVisibleComponent.App) {
        SeparateForms.MoveToForm();
      } else if(m_ActAppVisibleComponent == AppVisibleComponent.Database) {
        SeparateForms.MoveToForm("TREE_DATABASE", dbViewer1);
      } else if(m_ActAppVisibleComponent == AppVisibleComponent.Statistics) {
        SeparateForms.MoveToForm("TREE_STATISTICS", statViewer1);
      } else if(m_ActAppVisibleComponent == AppVisibleComponent.TraceAnalyzer) {
        SeparateForms.MoveToForm("TREE_TRACE_ANALYZER", traceTab.traceAnalyzerManagerViewer1);
      } else if(m_ActAppVisibleComponent == AppVisibleComponent.TraceViewer) {
        SeparateForms.MoveToForm("TREE_TRACE", traceTab.traceViewer1);
      }
    }
    /// <summary>
    /// For App, moving requires a current control other than the default view; for the other
    /// components, their key must not already be separated. None returns false.
    /// </summary>
    public bool IsSeparateEnabled() {
      if(m_ActAppVisibleComponent == AppVisibleComponent.App) {
        return m_ActAppUserControl != null  && (m_ActAppUserControl != m_DefaultUserControl);
      } else if(m_ActAppVisibleComponent == AppVisibleComponent.Database) {
        return SeparateForms.IsSeparated("TREE_DATABASE") == false;
      } else if(m_ActAppVisibleComponent == AppVisibleComponent.Statistics) {
        return SeparateForms.IsSeparated("TREE_STATISTICS") == false;
      } else if(m_ActAppVisibleComponent == AppVisibleComponent.TraceAnalyzer) {
        return SeparateForms.IsSeparated("TREE_TRACE_ANALYZER") == false;
      } else if(m_ActAppVisibleComponent == AppVisibleComponent.TraceViewer) {
        return SeparateForms.IsSeparated("TREE_TRACE") == false;
      }
      return false;
    }

    /// <summary>
    /// Pairs a two-letter language name with the tool strip button that selects it; AddLanguage
    /// keys these by that name.
    /// </summary>
    public class AppLanguageDef {
      public string m_TwoLetterISOLanguageName;
      public ToolStripButton m_ToolStrip;
      public AppLanguageDef(string twoLetterIsoLanguageName, ToolStripButton toolStrip) {
        m_TwoLetterISOLanguageName = twoLetterIsoLanguageName;
        m_ToolStrip = toolStrip;
      }
    }
  }
}
