/*
 * Drives the connection to a PBX and the user interface around it, as one static class shared by
 * the whole application. Init starts a 1 ms main timer whose tick drains messages from
 * WrapperExternal and turns each event (ready, authentication, connect, disconnect, info, rights)
 * into a mode change through SetMode, a dialog, or a call into DbMain, TraceMain or StatExternal.
 * Login, Logout and the connecting dialog change which connection is chosen in m_ActPbx and
 * m_ActCon; StartPbx and StartCommunication then open the link. Activate counts nested operations,
 * disabling the main form while any run and re-enabling it through a short timer. The progress
 * helpers send one shared value and maximum to whichever progress display is visible.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Wrapper.TracePrint;

namespace Wrapper {
public static partial class WrapperMain {

  /// <summary>
  /// Folder given to Init; stored before PbxStorage.LoadSettings runs there.
  /// </summary>
  internal static string m_StorageDir;
  /// <summary>
  /// Bit set of EComponent flags from Init; each part is initialized and its events handled only
  /// when its bit is set.
  /// </summary>
  internal static int m_Components;
  /// <summary>
  /// Set once an authentication request has been answered, automatically or by the dialog, so
  /// stored credentials are tried at most once; the DataLayerActive info clears it again.
  /// </summary>
  internal static bool m_AutoAuthTried;
  internal static string m_ActTraceFile;
  /// <summary>
  /// Ticks every 1 ms once Init has run; its existence is what Inited reports.
  /// </summary>
  private static Timer m_MainTimer;
  /// <summary>
  /// Counts down to an automatic reconnect; m_TryAgainStart holds its start time in DateTime ticks.
  /// </summary>
  private static Timer m_TryAgainTimer;
  internal static Pbx m_ActPbx;
  internal static PbxConnection m_ActCon;
  /// <summary>
  /// True when the chosen connection should go online at once; otherwise StartPbx only starts the
  /// database for offline work.
  /// </summary>
  internal static bool m_ActOnline;
  internal static long m_TryAgainStart;

  public static Progress Progress { get { return m_Progress; } }

  // main form set by user
  private static Form m_MainForm;
  public static Form MainForm {
    get { return m_MainForm; }
    set { m_MainForm = value; }
  }
  
  // control forms of user interface
  private static Login m_Login;
  /// <summary>
  /// The old form's handler is detached before the new one is attached, so replacing the form never
  /// leaves OnLogin subscribed twice or to a stale form.
  /// </summary>
  public static Login Login {
    get { return m_Login; }
    set {
      if (m_Login != null) m_Login.OnLogin -= new EventHandler(OnLogin);
      m_Login = value;
      if (m_Login != null) m_Login.OnLogin += new EventHandler(OnLogin);
    }
  }
  internal static Connecting m_Connecting;
  private static StatViewer m_StatViewer;
  /// <summary>
  /// Settings load here only when Init has already run; a viewer assigned before that gets them at
  /// the end of Init.
  /// </summary>
  public static StatViewer StatViewer {
    get { return m_StatViewer; }
    set { 
      m_StatViewer = value;
      if (m_StatViewer != null && Inited) m_StatViewer.LoadSettings();
    }
  }
  private static DbViewer m_DbViewer;
  public static DbViewer DbViewer {
    get { return m_DbViewer; }
    set {
      m_DbViewer = value;
      if (m_DbViewer != null && Inited) m_DbViewer.LoadSettings();
    }
  }
  internal static DbSaveForm    m_DbSaveForm;
  private static DebugOutput       m_DebugOutput;
  public static DebugOutput DebugOutput {
    get { return m_DebugOutput; }
    set { m_DebugOutput = value; }
  }
  internal static Authentication m_Authentication;
  internal static Progress       m_Progress; 
  private static DbMode         m_Mode;
  public static DbMode Mode { get { return m_Mode; } }
  /// <summary>
  /// Both modes with a live link count as connected: Online and OfflineConnected.
  /// </summary>
  public static bool IsConnected { get { 
    return m_Mode == DbMode.OfflineConnected || m_Mode == DbMode.Online;
  } }

  // status bar controls
  public static ToolStripItem PbxInfoControl;
  public static ToolStripItem ModeInfoControl;
  public static ToolStripItem MemUsedInfoControl;
  public static ToolStripItem ViewsCountInfoControl;

  private static void DefaultInfoEvent(WrapperInfoEvent ev, params Object[] pars) {}
  /// <summary>
  /// Receives mode, rights and init-done notices; the default does nothing, so callers never need a
  /// null check.
  /// </summary>
  public static WrapperInfoEventDel InfoEventDelegate = DefaultInfoEvent;

  // actual authenticated user
  public static bool Inited { get { return (m_MainTimer != null); } }
  private static string m_ActUser;
  public static string ActualUser {
    get { return m_ActUser; }
    set { m_ActUser = value; }
  }

  private static TraceMain m_TraceMain;
  public static TraceMain TraceMain { get { return m_TraceMain; } }

  /// <summary>
  ///  Wrapper parts initialization
  /// </summary>
  static WrapperMain() {
    m_Connecting = new Connecting();
    m_DbSaveForm = new DbSaveForm();
    m_Progress = new Progress();
    m_TraceMain = new TraceMain();
  }

  /// <summary>
  ///  initialize whole wrapper library to communication with the machine
  /// </summary>
  public static void Init(string storage_dir, int components) {
    // A second call throws, because the timers and external parts would be set up twice.
    if (Inited)
      throw new SystemException("Wrapper can be initialized only once");
    m_MainTimer = new Timer();
    m_MainTimer.Interval = 1;
    m_MainTimer.Enabled = true;
    m_MainTimer.Tick += m_MainTimer_Tick;
    m_TryAgainTimer = new Timer();
    m_TryAgainTimer.Interval = 100;
    m_TryAgainTimer.Tick += m_TryAgainTimer_Tick;
    m_Components = components;
    // Every selected external part is initialized between WrapperExternal.Init and
    // WrapperExternal.InitDone.
    WrapperExternal.Init();
    if ((m_Components & (int) EComponent.Trace) != 0) TraceExternal.Init();
    if ((m_Components & (int) EComponent.Db) != 0)    DbExternal.Init();
    if ((m_Components & (int) EComponent.Zenlavik) != 0)  ZenlavikExternal.Init();
    if ((m_Components & (int) EComponent.Cti) != 0)   CtiWrapper.Init();
    if ((m_Components & (int) EComponent.Stat) != 0)  StatExternal.Init();
    if ((m_Components & (int) EComponent.Audio) != 0)  AudioExternal.Init();
    WrapperExternal.InitDone();
    m_StorageDir = storage_dir;
    PbxStorage.LoadSettings();
    if (m_TraceMain != null) m_TraceMain.Init();
    if (m_StatViewer != null) m_StatViewer.LoadSettings();
    if (m_DbViewer != null)   m_DbViewer.LoadSettings();
  }

  public static void Exit() {
  } // Exit

  /// <summary>
  ///  Communication progress visualisation.
  /// </summary>
  private static void m_ProgressTimer_Tick(Object sender, EventArgs e) {
    // Runs only while an activation keeps the main form disabled and no progress dialog is open;
    // in every other case the timer stays armed and checks again later.
    if ((m_MainForm != null && m_MainForm.Enabled) || m_Progress.Visible) 
      return;
    m_ProgressTimer.Enabled = false;
    
    // initialize and present m_Progress
    m_Progress.SetTextLoc("PROGRESS_PROGRESS", "COMMON_CANCEL", m_ProgressWant);
    // Centres the dialog over the main form; an offset is clamped to 0 when the dialog is larger.
    // Example: form 400 wide, dialog 500 wide gives (400-500)/2 = -50, so the dialog starts at the
    // form's left edge.
    int l = (m_MainForm.Size.Width - m_Progress.Size.Width) / 2;
    int t = (m_MainForm.Size.Height - m_Progress.Size.Height) / 2;        
    if (l <= 0) l = 0; if (t <= 0) t = 0;
    m_Progress.Location = new Point(l + m_MainForm.Location.X,  
                                    t + m_MainForm.Location.Y);
    m_Progress.progressBar.Value = 0;
    m_Progress.progressBar.Maximum = m_ProgressMaximum;
    m_Progress.progressBar.Value = m_ProgressValue;
    m_ProgressWant = false;
    // Cancelling the progress dialog abandons the connection by returning to login mode.
    if (m_Progress.ShowDialog(m_MainForm) == DialogResult.Cancel) 
      SetMode(DbMode.Login);
  }

  /// <summary>
  ///  Enable main form after deactivation
  /// </summary>
  private static void m_ActivationTimer_Tick(Object sender, EventArgs e) {
    // Fires 100 ms after the activation count has fallen to zero; if a new activation has started
    // meanwhile, the form stays disabled.
    if (m_ProcessReq == 0) {
      if (m_MainForm != null)
        m_MainForm.Enabled = true;
      if (m_FocusedControl != null && m_FocusedControl.CanFocus &&
          m_FocusedControl.Visible)
        m_FocusedControl.Focus();
      m_ActivationTimer.Enabled = false;
      // Closes the progress dialog opened by the progress timer, unless SetActivateProgress turned
      // that behaviour off.
      if (m_Progress.Visible && m_ActivateProgressEnabled)
        m_Progress.DialogResult = DialogResult.OK;
      m_ProgressWant = false; // konec po zavreni formulare
      DbModalForm.SetAllEnabled(true);
    }
    m_ProgressTimer.Enabled = false;
  } // m_ActivationTimer_Tick
  /// <summary>
  /// Also decides whether Activate arms the progress timer at all.
  /// </summary>
  static bool m_ActivateProgressEnabled = true;

  /// <summary>
  ///  distribute debug output
  /// </summary>
  public static void OutDebug(WrapperOutputType type, string text) {
    if (m_DebugOutput != null) m_DebugOutput.ProcessOutput(type, text);
  }

  /// <summary>
  ///  initial auto login
  /// </summary>
  private static void CheckAutoLoad(Pbx pbx) {
    // Every connection in the PBX is checked and none stops the loop, so the last connection with
    // an automatic mode wins; m_ActOnline is true only when that mode is Online.
    foreach (PbxConnection c in pbx.m_Connections)
      if (c.m_AutoLogin != DbMode.Login) {
        m_ActPbx = pbx; m_ActCon = c;
        m_ActOnline = (c.m_AutoLogin == DbMode.Online);
      }
  } // CheckAutoLoad(Pbx)
  /// <summary>
  /// Walks subgroups depth first, then this group's PBXs, so a later match anywhere in the tree
  /// replaces an earlier one.
  /// </summary>
  private static void CheckAutoLoad(PbxGroup group) {
    foreach (PbxGroup g in group.m_PbxGroups) CheckAutoLoad(g);
    foreach (Pbx p in group.m_Pbxs) CheckAutoLoad(p);
  } // CheckAutoLoad(PbxGroup)

  /// <summary>
  /// Empty unless both a PBX and a connection are chosen; otherwise the result is quoted, as in
  /// 'Name - Connection'.
  /// </summary>
  private static string GetActConnName() {
  	if (m_ActCon != null && m_ActPbx != null)
      return string.Format("'{0} - {1}'", m_ActPbx.m_Name, m_ActCon.m_Name);
    return "";
  }

  /// <summary>
  /// Clears the user, since any earlier authentication belonged to another connection.
  /// </summary>
  private static void StartPbx() {
    ShowPbxName();
    m_ActUser = null;
    if ((m_Components & (int) EComponent.Db) != 0) {
      DbMain.Start();
      // An unfinished stored transaction (anything other than -1) when working offline means
      // asking the user: Yes connects to finish it, No drops the selection and returns to login.
      if (!m_ActOnline && DbMain.m_StoredTransaction != -1) {
        DialogResult r = MessageBox.Show(
                  CommonUtils.National.GetText("WRAPPER_TRANSACTION_UNFINISHED"),
                  CommonUtils.National.GetText("COMMON_APP_NAME"),
                  MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        if (r == DialogResult.Yes) StartCommunication(true);
        else {
          m_ActPbx = null; m_ActCon = null;
          SetMode(DbMode.Login);
          return;
        }
      }
    } 
    // Online connections always start communication here; offline ones start it only when the
    // question above was answered Yes.
    if (m_ActOnline)
      StartCommunication(true);
  } // StartPbx()

  private static int m_WasTick;
  private static void ShowBytesRead() {
    if (!m_Connecting.Visible) return;
    // Refreshes at most every 300 ms, because this runs for every processed message.
    if (Environment.TickCount - m_WasTick < 300) return;
    m_WasTick = Environment.TickCount;
    if (WrapperExternal.m_BytesRead == 0) {
      m_Connecting.label7.Text = "0 B";
      return;
    }
    int val = WrapperExternal.m_BytesRead;
    string resstr = "";
    // Groups the count in threes with dots, padding inner groups to three digits. Example: 1234567
    // gives part 567 then 234 then 1, so the label reads "1.234.567 B".
    while (true) {
      int part = val % 1000;
      val /= 1000;
      if (val <= 0) {
        resstr = part.ToString() + resstr;
        break;
      } else
        resstr = string.Format(".{0:D3}", part) + resstr;
    }
    m_Connecting.label7.Text = resstr + " B";
  }

  /// <summary>
  /// One spare timer per nesting depth; none is ever removed, so after the first nested tick these
  /// timers keep calling this handler alongside the main timer.
  /// </summary>
  private static List<Timer> m_NestedTimers = new List<Timer>();
  private static int m_TickDepth;

  /// <summary>
  ///  Mono does not tick a timer again while its own tick runs, so a modal dialog opened from a
  ///  tick (the connecting dialog of an automatic login, a dialog after a database answer) would
  ///  stop the polling; a timer of the next depth polls meanwhile, as the re-entered tick does
  ///  on Windows.
  /// </summary>
  private static void m_MainTimer_Tick(Object sender, EventArgs e) {
    // A new timer is created only when the current depth has no spare timer yet. Example: the
    // first tick runs at depth 0 with none, creates one and runs at depth 1; if a modal dialog
    // opens, that timer's tick finds depth 1 with one timer and adds a second.
    if (m_TickDepth == m_NestedTimers.Count) {
      Timer t = new Timer();
      t.Interval = 1;
      t.Tick += m_MainTimer_Tick;
      t.Enabled = true;
      m_NestedTimers.Add(t);
    }
    m_TickDepth++;
    // The depth is restored in finally, so an exception or early return in MainTick never leaves
    // the count raised.
    try { MainTick(); } finally { m_TickDepth--; }
  }

  /// <summary>
  ///  main timer - check communication results periodically
  /// </summary>
  private static void MainTick() {
    // process messages from communication thread
    while (WrapperExternal.Process()) {
      // The loop ends when WrapperExternal.Process returns false; each pass handles one main event
      // and then any database, trace and statistics data pending with it.
      ShowBytesRead();
      switch (WrapperExternal.m_Event) {
      case EExternalMainEvent.Ready:
        // wrapper has initialize all components => init application
        m_ActCon = null;
        InfoEventDelegate(WrapperInfoEvent.InitDone);
        SetMode(DbMode.Login);
        CheckAutoLoad(PbxStorage.m_MainPbxGroup);
        if (m_ActCon != null)
          StartPbx();
        break;
      case EExternalMainEvent.Authentication:
        // user needs to login into machine
        m_ActUser = null;
        if (m_AutoAuthTried) {
          AddStatus("WRAPPER_AUTH_UNSUC");
        } else {
          AddStatus("WRAPPER_AUTH_NEEDED");
        }
        // Stored credentials are tried once, only when the connection keeps a password and has a
        // user name; the return leaves the rest of the queue for the next tick.
        if (!m_AutoAuthTried && m_ActCon.m_UsePassw && m_ActCon.m_Username.Length > 0) {
          // automatic login
          m_AutoAuthTried = true;
          string pass = PbxStorage.DecryptString(m_ActCon.m_Password);
          WrapperExternal.Authentize(m_ActCon.m_Username, pass);
          m_ActUser = m_ActCon.m_Username;
          return;
        } else {
          // user authentication dialog
          m_AutoAuthTried = true;
          // A non-null m_Authentication means a dialog is already open further up the stack, so a
          // nested tick shows no second one; other events close it with DialogResult.Abort.
          if (m_Authentication == null) {
            m_Authentication = new Authentication();
            DialogResult r = m_Authentication.ShowDialog(m_MainForm);
            if (r == DialogResult.OK) {
              if (string.IsNullOrEmpty(m_Authentication.User))
                NotAuthenticated();
              WrapperExternal.Authentize(
                      m_Authentication.User, m_Authentication.Password);
              m_ActUser = m_Authentication.User;
            } else if (r == DialogResult.Cancel)
              NotAuthenticated();
            m_Authentication = null;
          }
        }
        break;
      case EExternalMainEvent.Connect:
        // communication is ready
        RightsChanged();
        // With the database part, the Online mode comes later from database handling;
        // DbMain.Connect runs now only if m_StartDb is set, otherwise on the later StartDb event.
        if ((m_Components & (int) EComponent.Db) != 0) {
          AddStatus("WRAPPER_WAIT_DB");
          if (WrapperExternal.m_StartDb)
            DbMain.Connect();
        } else {
          // Without the database part the link alone makes the application online, so the
          // connecting dialog is closed here.
          if (m_Connecting.Visible)
            m_Connecting.DialogResult = DialogResult.OK;
          SetMode(DbMode.Online);
        }
        if (m_TraceMain != null) m_TraceMain.OnConnect();
        if ((m_Components & (int) EComponent.Stat) != 0)
          StatExternal.ReadCores();
        if (m_Authentication != null) // cancel forgotten authentication
          m_Authentication.DialogResult = DialogResult.Abort;
        if (WrapperExternal.m_PeerVersion != null) // log peer's version
          m_Connecting.oponentLabel.Text = WrapperExternal.m_PeerVersion;
        break;
      case EExternalMainEvent.StartDb:
        if ((m_Components & (int) EComponent.Db) != 0)
          DbMain.Connect();
        break;
      case EExternalMainEvent.Disconnect:
        AddStatus("WRAPPER_DISCONNECTED");
        if ((m_Components & (int) EComponent.Db) != 0)
          DbMain.Disconnect();
        if (m_Authentication != null) // cancel forgotten authentication
          m_Authentication.DialogResult = DialogResult.Abort;
        if (m_Progress.Visible)
          m_Progress.DialogResult = DialogResult.OK;
        if ((m_Components & (int) EComponent.Stat) != 0)
          StatExternal.ReadCores();
        // Online drops back to login; OfflineConnected keeps the offline data and becomes Offline.
        if (m_Mode == DbMode.Online) SetMode(DbMode.Login);
        else if (m_Mode == DbMode.OfflineConnected) SetMode(DbMode.Offline);
        m_Connecting.lastErrorLabel.Text = CommonUtils.National.GetText("WRAPPER_DISCONNECTED");
        m_Connecting.lastErrorLabel.Tag = "WRAPPER_DISCONNECTED";
        m_Connecting.lastErrorLabel.ForeColor = m_Connecting.oponentLabel.ForeColor;
        m_Connecting.nextTrylabel.Text = CommonUtils.National.GetText("WRAPPER_DISCONNECTED");
        m_Connecting.nextTrylabel.Tag = "WRAPPER_DISCONNECTED";
        m_Connecting.buttonTryAgain.Enabled = true;
        // try to reconnect after defined timeout
        if (m_ActCon != null && m_ActCon.m_TryAgain) {
          m_TryAgainTimer.Enabled = true;
          m_TryAgainStart = DateTime.Now.Ticks;
        } else {
          m_TryAgainTimer.Enabled = false;
        }
        ShowConnecting();
        break;
      case EExternalMainEvent.Info:
        if (WrapperExternal.m_Event == 0) break; // dummy event
        // A reconnect request stops the link; calling the timer handler at once refreshes the
        // countdown label without waiting 100 ms.
        if (WrapperExternal.m_Info == EExternalInfo.Reconnect) {
          bool tryagain = false;
          StopCommunication();
          if (m_ActCon != null) tryagain = m_ActCon.m_TryAgain;
          m_Connecting.buttonTryAgain.Enabled = true;
          if (tryagain) {
            m_TryAgainStart = DateTime.Now.Ticks;
            m_TryAgainTimer.Enabled = true;
            m_TryAgainTimer_Tick(null, null);
          } else {
            m_Connecting.nextTrylabel.Text = CommonUtils.National.GetText("WRAPPER_ENDED");
            m_Connecting.nextTrylabel.Tag = "WRAPPER_ENDED";
          }
        } else {
          // status log
          string albl = WrapperExternal.m_Info.ToString();
          string rs = albl;
          // The tag keeps the resource key, or null when no localized text exists and the raw enum
          // name is shown.
          string tagval = "WRAPPER_CON_INFO_" + WrapperExternal.m_Info.ToString();
          if (CommonUtils.National.TextExists(tagval))
            rs = CommonUtils.National.GetText("WRAPPER_CON_INFO_" + albl);
          else tagval = null;
          AddStatusString(rs);
          // show detailed error status
          if (m_Authentication != null) // cancel forgotten authentication
            m_Authentication.DialogResult = DialogResult.Abort;
          if (WrapperExternal.m_PeerVersion != null) { // peer version string
            m_Connecting.oponentLabel.Text = WrapperExternal.m_PeerVersion;
            m_Connecting.oponentLabel.Tag = null;
          }
          // Info values that are normal steps of connecting leave the last-error label alone; any
          // other value is shown there in red.
          if (WrapperExternal.m_Info != EExternalInfo.Reconnect &&
              WrapperExternal.m_Info != EExternalInfo.Done &&
              WrapperExternal.m_Info != EExternalInfo.DeviceAlloc &&
              WrapperExternal.m_Info != EExternalInfo.ModemDialing &&
              WrapperExternal.m_Info != EExternalInfo.ModemProceeding &&
              WrapperExternal.m_Info != EExternalInfo.ModemClearingNormal &&
              WrapperExternal.m_Info != EExternalInfo.DataLayerActive &&
              WrapperExternal.m_Info != EExternalInfo.None) { 
            m_Connecting.lastErrorLabel.Text = rs;
            m_Connecting.lastErrorLabel.Tag = tagval;
            m_Connecting.lastErrorLabel.ForeColor = Color.Red;
          } 
        }
        // authentication
        if (WrapperExternal.m_Info == EExternalInfo.DataLayerActive)
          m_AutoAuthTried = false;
        ShowConnecting();
        break; 
      case EExternalMainEvent.Rights:
        // access rights changed
        RightsChanged();
        break;
      } // switch
      // These checks run for every processed message, whatever its main event was.
      if (DbExternal.m_Event != 0)
        DbMain.ProcessEvent();
      if (TraceExternal.m_HasTrace && m_TraceMain != null &&
          !m_TraceMain.OfflineTrace) {
        // The trace records are handed over only while the trace view is not showing a trace
        // loaded from file.
        MemoryStream backup = new MemoryStream(TraceExternal.m_Bytes);
        m_TraceMain.AddRecords(backup, TraceExternal.m_Count, false, true, null);
      }
      if (StatExternal.m_Event != 0 && m_StatViewer != null)
        m_StatViewer.StatEvent();
    } // while
    ShowBytesRead();
  } // m_MainTimer_Tick

  /// <summary>
  ///  Disable communication - either cancelled or finished
  /// </summary>
  public static void StopCommunication() {
    // Closes any open authentication or progress dialog before the link stops, so nothing waits on
    // a dead connection.
    if (m_Authentication != null) // opened authentication dialog
      m_Authentication.DialogResult = DialogResult.Abort;
    if (m_Progress.Visible) // opened progress dialog
      m_Progress.DialogResult = DialogResult.OK;
    WrapperExternal.StopCommunication();
  }

  /// <summary>
  ///  Return device settings according to actual name
  /// </summary>
  public static Device GetDevice(string name) {
    // Matches by exact name; when none matches, the first device in the list is returned.
    foreach (Device dev in WrapperExternal.m_Devices)
      if (dev.Name == name)
        return dev;
    return WrapperExternal.m_Devices[0];
  }

  /// <summary>
  ///  Change module mode. Furthermore, display new status in status bar.
  /// </summary>
  internal static void SetMode(DbMode mode) {
    // The mode is stored and announced before the switch, so handlers of the notice already see
    // the new mode.
    m_Mode = mode;
    InfoEventDelegate(WrapperInfoEvent.ModeChanged);
    switch (mode) {
    case DbMode.Login:
      // Login mode ends everything: database, pending reconnect and communication, then resets the
      // login form.
      if ((m_Components & (int) EComponent.Db) != 0)
        DbMain.Stop();
      m_TryAgainTimer.Enabled = false;
      StopCommunication();
      if (ModeInfoControl != null)
        ModeInfoControl.Text = CommonUtils.National.GetText("WRAPPER_LOGIN");
      if (m_Login != null) m_Login.Init();
      break;
    case DbMode.Offline:
      if (ModeInfoControl != null)
        ModeInfoControl.Text = CommonUtils.National.GetText("WRAPPER_OFFLINE");
      // Working offline grants all group and user rights, since no PBX restricts them.
      WrapperExternal.m_Rights = (int) (EDataRight.GroupAll | EDataRight.UserAll);
      RightsChanged();
      break;
    case DbMode.OfflineConnected:
      if (ModeInfoControl != null)
        ModeInfoControl.Text = CommonUtils.National.GetText("WRAPPER_OFFLINE_CONNECTED");
      break;
    case DbMode.Online:
      if (ModeInfoControl != null)
        ModeInfoControl.Text = CommonUtils.National.GetText("WRAPPER_ONLINE");
      break;
    case DbMode.OfflineTrace:
      if (ModeInfoControl != null)
        ModeInfoControl.Text = CommonUtils.National.GetText("WRAPPER_OFFLINE_TRACE");
      break;
    }
    if (m_TraceMain != null) m_TraceMain.ModeChanged(Mode);
    ShowPbxName();
    if (MemUsedInfoControl != null)
      MemUsedInfoControl.Text = "0 bytes used";
    // Any pending activation is ended: the count is cut to 1 and released through Activate(false),
    // so a mode change never leaves the main form disabled.
    if (m_ProcessReq > 0) {
      m_ProcessReq = 1;
      Activate(false);
    }
  }
  
  /// <summary>
  ///  Show pbx name status bar
  /// </summary>
  private static void ShowPbxName() {
    if (PbxInfoControl == null) return;
    if (m_Mode == DbMode.OfflineTrace)
      PbxInfoControl.Text = String.Format("Offline log from file '{0}'...", m_ActTraceFile);
    else if (m_ActPbx != null)
      PbxInfoControl.Text = CommonUtils.National.GetText("WRAPPER_PBX") + " " + GetActConnName();
    else
      PbxInfoControl.Text = CommonUtils.National.GetText("WRAPPER_NO_PBX");
  }

  // get actual pbx for external static data
  public static Pbx GetActPbx() { return m_ActPbx; }

  private static int m_ProcessReq;
  private static Timer m_ActivationTimer;
  private static Timer m_ProgressTimer;
  private static Control m_FocusedControl;
  /// <summary>
  ///  find focused control among the controls and their children
  /// </summary>
  internal static void FindFocus(Control.ControlCollection controls) {
    foreach (Control c in controls) { 
      if (c.Focused) {
        m_FocusedControl = c;
        break;
      }
      FindFocus(c.Controls);
      if (m_FocusedControl != null) break;
    }
  }

  /// <summary>
  ///  begin activation - disable main form, end it - enable main form again
  /// </summary>
  internal static void Activate(bool active) {
    // Timers are created on first use.
    if (m_ActivationTimer == null || m_ProgressTimer == null) {
      m_ActivationTimer = new Timer();
      m_ActivationTimer.Interval = 100;
      m_ActivationTimer.Tick += m_ActivationTimer_Tick;
      m_ProgressTimer = new Timer();
      m_ProgressTimer.Interval = 500;
      m_ProgressTimer.Tick += m_ProgressTimer_Tick;
    }
    // Calls nest: each true adds one, each false removes one, and the count never drops below
    // zero.
    if (active) m_ProcessReq++;
    else if (m_ProcessReq > 0) m_ProcessReq--;
    if (m_ProcessReq > 0) {
      if (ViewsCountInfoControl != null)
        ViewsCountInfoControl.Text = "P" + m_ProcessReq.ToString();
      // Only the first level saves focus, disables the main form and modal forms, and arms the
      // progress timer, which shows the dialog 500 ms later if the operation still runs.
      if (m_ProcessReq == 1) {
        m_FocusedControl = null;
        if (m_MainForm != null) {
          FindFocus(m_MainForm.Controls);
          m_MainForm.Enabled = false;
        }
        if (!m_Progress.Visible)
          m_ProgressTimer.Enabled = m_ActivateProgressEnabled;
        DbModalForm.SetAllEnabled(false);
        m_ActivationTimer.Enabled = false; // wait until it is complete
      }
    } else {
      if (ViewsCountInfoControl != null)
        ViewsCountInfoControl.Text = m_ViewsCount.ToString();
      // Disabling then enabling restarts the 100 ms interval, so a quick new activation can still
      // cancel the re-enable.
      m_ActivationTimer.Enabled = false; // wait until it is complete
      m_ActivationTimer.Enabled = true;
    }
  }

  /// <summary>
  ///  disable showing of progress bar after some operation
  /// </summary>
  public static void SetActivateProgress(bool enabled) {
    m_ActivateProgressEnabled = enabled;
  }

  private static int m_ViewsCount;
  /// <summary>
  /// The status label shows the view count only when no activation is running; otherwise it shows
  /// "P" and the activation count.
  /// </summary>
  internal static void ViewsCountChanged(int count) {
    m_ViewsCount = count;
    if (m_ProcessReq == 0 && ViewsCountInfoControl != null)
      ViewsCountInfoControl.Text = m_ViewsCount.ToString();
  }

  /// <summary>
  ///  Display modal dialog with progress bar. Send text via resources.
  /// </summary>
  public static DialogResult ShowProgress(
              string text, string text_but, int maximum) {
    // A null button text stays null, which later selects a modeless dialog without a cancel
    // button.
    return ShowProgressNoLoc(CommonUtils.National.GetText(text),
      text_but == null ? null : CommonUtils.National.GetText(text_but), maximum);
  } // ShowProgress

  /// <summary>
  ///  Display modal dialog with progress bar. Don't send text via resources.
  /// </summary>
  public static DialogResult ShowProgressNoLoc(
              string text, string text_but, int maximum) {
    m_ProgressValue = 0;
    m_ProgressMaximum = maximum;
    // Progress goes to the connecting dialog if it is open, else to the database save form, else
    // to the shared progress dialog.
    if (m_Connecting.Visible) {
      AddStatusString(text);
      if (maximum != 0) m_Connecting.ShowProgress(maximum);
      m_Connecting.Refresh();
    } else if (m_DbSaveForm.Visible) {
      // Removing before adding when there are more than 15 entries keeps at most 16 lines.
      if (m_DbSaveForm.listBox1.Items.Count > 15) m_DbSaveForm.listBox1.Items.RemoveAt(0);
      m_DbSaveForm.listBox1.Items.Add(text);
      if (maximum != 0) m_DbSaveForm.ShowProgress(maximum);
      m_DbSaveForm.Refresh();
    } else {      
      m_Progress.SetText(text, text_but, maximum > 0);
      m_Progress.Refresh();
      m_Progress.progressBar.Value = 0;
      m_Progress.progressBar.Maximum = maximum;
      if (m_Progress.Visible) {
        CommonUtils.National.SetTexts(m_Progress);
        m_Progress.Refresh();
      } else {
        int l = (m_MainForm.Size.Width - m_Progress.Size.Width) / 2;
        int t = (m_MainForm.Size.Height - m_Progress.Size.Height) / 2;      
        if (l <= 0) l = 0; if (t <= 0) t = 0;
        m_Progress.Location = new Point(l + m_MainForm.Location.X,  
                                        t + m_MainForm.Location.Y);
        CommonUtils.National.SetTexts(m_Progress);
        // Without a button the dialog is modeless and the method returns OK at once; with a button
        // it blocks and returns the user's choice.
        if (text_but == null) {
          m_Progress.Show(m_MainForm);
          m_Progress.Refresh();
        } else {
          return m_Progress.ShowDialog(m_MainForm);
        }
      }
    }
    return DialogResult.OK;
  } // ShowProgressNoLoc

  /// <summary>
  ///  Close progress dialog
  /// </summary>
  public static void HideProgress() {
    m_Progress.ControlBox = true;
    m_Progress.Hide();
    m_Connecting.progressBar.Visible = false;
    m_DbSaveForm.progressBar.Visible = false;
  }

  /// <summary>
  ///  Initialize progress bar in progress dialog
  /// </summary>
  internal static void InitProgress(int maximum) {
    // When the dialog is not open yet, the request is remembered in m_ProgressWant so the progress
    // timer shows it with a bar.
    if (m_Progress.Visible) {
      m_Progress.progressBar.Value = 0;
      m_Progress.progressBar.Maximum = maximum;
      m_Progress.SetProgress(true);
    } else 
      m_ProgressWant = true;
    if (m_Connecting.Visible) m_Connecting.ShowProgress(maximum);
    if (m_DbSaveForm.Visible) m_DbSaveForm.ShowProgress(maximum);
    m_ProgressValue = 0;
    m_ProgressMaximum = maximum;
  }

  /// <summary>
  ///  Add some progress part
  /// </summary>
  public static void AddProgress(int add) {
    // Clamped to the maximum; each visible bar is updated only when the value fits its own
    // maximum, because the bars may have different ranges.
    m_ProgressValue += add;
    if (m_ProgressValue > m_ProgressMaximum)
      m_ProgressValue = m_ProgressMaximum;
    if (m_Connecting.Visible &&
       m_ProgressValue <= m_Connecting.progressBar.Maximum)
      m_Connecting.progressBar.Value = m_ProgressValue;
    if (m_DbSaveForm.Visible &&
       m_ProgressValue <= m_DbSaveForm.progressBar.Maximum)
      m_DbSaveForm.progressBar.Value = m_ProgressValue;
    if (m_Progress.Visible &&
       m_ProgressValue <= m_Progress.progressBar.Maximum)
      m_Progress.progressBar.Value = m_ProgressValue;
  }

  /// <summary>
  ///  Set actual value in progress bar
  /// </summary>
  public static void SetProgressValue(int val) {
    m_ProgressValue = val;
    if (m_ProgressValue > m_ProgressMaximum)
      m_ProgressValue = m_ProgressMaximum;
    if (m_Progress.Visible)
      m_Progress.progressBar.Value = m_ProgressValue;
  }

  private static int m_ProgressValue;
  private static int m_ProgressMaximum;
  private static bool m_ProgressWant; // wanted before control form opening

  public static PbxConnection GetActCon() { return m_ActCon; }

  /// <summary>
  ///  Log out from actual connection if data are saved
  /// </summary>
  public static void Logout() {
    // Logs out only when DbMain.CheckSaved returns true; LogoutForced skips that check.
    if (DbMain.CheckSaved()) {
      m_ActCon = null; m_ActPbx = null;
      SetMode(DbMode.Login);
    }
  }

  /// <summary>
  ///  Log out from actual connection without checking saved data
  /// </summary>
  public static void LogoutForced() {
    m_ActCon = null; m_ActPbx = null;
    SetMode(DbMode.Login);
  }

  /// <summary>
  ///  event handler from login form: connect to PBX
  /// </summary>
  private static void OnLogin(Object sender, EventArgs e) {
    // Copies the login form's choice into the shared selection before StartPbx reads it.
    if (m_Login == null) return;
    m_ActPbx = m_Login.m_ChosenPbx;
    m_ActCon = m_Login.m_ChosenPbxConnection;
    m_ActOnline = m_Login.m_ChosenIsOnline;
    StartPbx();
  }

} // class Wrapper
} // namespace Wrapper
