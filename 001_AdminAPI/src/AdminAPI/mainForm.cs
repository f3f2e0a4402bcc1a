/*
 * Shows the login panel while logged out and, in a database mode, a split with the page tree, the
 * current page and an optional side panel. The constructor registers its login control, viewers
 * and status labels with WrapperMain and installs OnWrapperInfo, through which mode changes,
 * rights changes and jumps arrive. SetMode swaps the panels, greys entries not enabled in the mode
 * and reopens the remembered start page. Choosing a tree node creates a page from its AdminTreeDef
 * type, disposing the previous page. The host must call SetBasicTree, SetCheckWizards and
 * SetCloseApp for the tree, the wizard check and Exit to work.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonUtils;
using CommonAppAPI;
using CommonAppAPI.WinForms;
using Wrapper;

namespace AdminAPI
{
	/// <summary>
	/// The administrator's main window content: the exchange list while logged out, and the page
	/// tree with the chosen page once a database is open (offline, offline connected or online).
	/// The program docks it into its own form and hands it the tree, the wizard check and the close
	/// callback.
	/// </summary>
	public class mainForm : UserControl
	{
		public delegate void WizardCheck();
		public delegate void CloseAppDelegate();

		private AdminTreeDef[] m_Tree;
		private WizardCheck m_WizardCheck;
		/// <summary>
		/// True while the wizard check is due. It is set at start, at logout and in Offline, and
		/// cleared when the check runs in any other database mode.
		/// </summary>
		private bool m_WizardCheckerEnabled;
		private CloseAppDelegate m_CloseApp;
		private AppSettings m_AppSettings;
		/// <summary>
		/// m_ActView and m_ActDef are set together by ShowView and cleared together by CloseView.
		/// </summary>
		private DbBasicView m_ActView;
		private AdminTreeDef m_ActDef;
		/// <summary>
		/// A mode bit from AppMode.GetMode. IsEnabled tests it against each entry's m_Mode mask.
		/// </summary>
		private int m_Mode;
		private Login m_Login;
		private DbViewer m_DbViewer;
		private StatViewer m_StatViewer;
		/// <summary>
		/// Each viewer window is created on its first use and then kept.
		/// </summary>
		private Form m_DbViewerForm;
		private Form m_StatViewerForm;
		/// <summary>
		/// Only one floating control exists at a time. The jump-back fields name the page that the
		/// back button opens.
		/// </summary>
		private Control m_FloatingView;
		private Type m_JumpBackType;
		private object m_JumpBackPar;
		private object m_JumpBackJumpPar;

		private MenuStrip menuStrip1;
		private ToolStripMenuItem menuFile;
		private ToolStripMenuItem menuConnect;
		private ToolStripMenuItem menuDisconnect;
		private ToolStripMenuItem menuLogout;
		private ToolStripMenuItem menuSave;
		private ToolStripMenuItem menuUndo;
		private ToolStripMenuItem menuExit;
		private ToolStripMenuItem menuView;
		private ToolStripMenuItem menuDbViewer;
		private ToolStripMenuItem menuStatViewer;
		private ToolStripMenuItem menuTools;
		private ToolStripMenuItem menuSettings;
		private ToolStripMenuItem menuLanguage;
		private ToolStripMenuItem menuHelp;
		private ToolStripMenuItem menuHelpView;
		private ToolStrip toolStrip1;
		private ToolStripButton toolConnect;
		private ToolStripButton toolDisconnect;
		private ToolStripButton toolSave;
		private ToolStripButton toolUndo;
		private StatusStrip statusStrip1;
		private ToolStripStatusLabel statusPbx;
		private ToolStripStatusLabel statusMode;
		private ToolStripStatusLabel statusViews;
		private SplitContainer splitContainer1;
		private TreeView treeView1;
		private Panel panelView;
		private Panel panelFloating;
		private Panel panelFloatingHeader;
		private Button buttonJumpBack;
		private Button buttonFloatingClose;
		private Panel panelLogin;

		public mainForm()
		{
			InitializeComponent();
			// Main's static constructor runs here: settings, language file and the wrapper are
			// ready before anything below is shown.
			Main.SetMain(this);
			m_WizardCheckerEnabled = true;
			m_Mode = AppMode.GetMode(DbMode.Login);

			m_Login = new Login();
			m_Login.Dock = DockStyle.Fill;
			m_Login.Parent = panelLogin;
			WrapperMain.Login = m_Login;
			m_DbViewer = new DbViewer();
			m_DbViewer.Dock = DockStyle.Fill;
			WrapperMain.DbViewer = m_DbViewer;
			m_StatViewer = new StatViewer();
			m_StatViewer.Dock = DockStyle.Fill;
			WrapperMain.StatViewer = m_StatViewer;
			WrapperMain.PbxInfoControl = statusPbx;
			WrapperMain.ModeInfoControl = statusMode;
			WrapperMain.ViewsCountInfoControl = statusViews;
			// Mode, rights and jump events from the wrapper are handled in OnWrapperInfo.
			WrapperMain.InfoEventDelegate = OnWrapperInfo;

			National.FeedSubMenu(menuLanguage.DropDownItems);
			National.OnLanguageChanged += new National.LanguageChanged(National_OnLanguageChanged);
			MainSettings.SettingsChanged += new WrapperVoidDel(MainSettings_SettingsChanged);
			National.SetTexts(this);
			// Starts with the login panel shown. The tree is still empty here, so UpdateTree has
			// nothing to colour.
			SetMode(DbMode.Login);
		}

		/// <summary>
		/// Fills the tree: a level 0 entry is a root node, a deeper entry goes under the nearest
		/// earlier entry one level up.
		/// </summary>
		public void SetBasicTree(AdminTreeDef[] tree)
		{
			m_Tree = tree;
			treeView1.BeginUpdate();
			treeView1.Nodes.Clear();
			// parents[n] holds the latest node of level n, for n from 0 to 2.
			TreeNode[] parents = new TreeNode[3];
			foreach (AdminTreeDef def in tree)
			{
				TreeNode node = new TreeNode(def.ToString());
				node.Tag = def;
				// An entry whose parent slot is empty becomes a root. For example, with entries A
				// at level 0 and then B at level 2, parents[1] is null, so B is placed at the top.
				if (def.m_Level == 0 || parents[def.m_Level - 1] == null)
					treeView1.Nodes.Add(node);
				else
					parents[def.m_Level - 1].Nodes.Add(node);
				if (def.m_Level < parents.Length)
				{
					parents[def.m_Level] = node;
					// Deeper slots are cleared so that a later entry cannot attach under a node
					// from an earlier branch.
					for (int i = def.m_Level + 1; i < parents.Length; i++)
						parents[i] = null;
				}
			}
			treeView1.ExpandAll();
			treeView1.EndUpdate();
			UpdateTree();
		}

		public void SetCheckWizards(WizardCheck check)
		{
			m_WizardCheck = check;
		}

		public void SetCloseApp(CloseAppDelegate close)
		{
			m_CloseApp = close;
		}

		/// <summary>
		/// The program's settings dialog, opened from the menu.
		/// </summary>
		public AppSettings AppSettings
		{
			get { return m_AppSettings; }
			set { m_AppSettings = value; }
		}

		/// <summary>
		/// The page shown now, null when none is.
		/// </summary>
		public DbBasicView ActView
		{
			get { return m_ActView; }
		}

		/// <summary>
		/// Application mode bit of the current mode (AdminMode values).
		/// </summary>
		public int Mode
		{
			get { return m_Mode; }
		}

		public static bool IsEnabled(AdminTreeDef def, int mode)
		{
			// The entry is enabled when its mode mask shares at least one bit with the given mode
			// bit.
			return (def.m_Mode & mode) != 0;
		}

		private void OnWrapperInfo(WrapperInfoEvent ev, params object[] pars)
		{
			switch (ev)
			{
				case WrapperInfoEvent.ModeChanged:
					SetMode(WrapperMain.Mode);
					break;
				case WrapperInfoEvent.RightsChanged:
					SetMenuEnabled();
					break;
				case WrapperInfoEvent.JumpInvoked:
					// A jump carries the page type, the view parameter and the jump parameter in
					// pars[0], pars[1] and pars[2].
					OpenView((Type)pars[0], pars[1], pars[2]);
					break;
			}
		}

		/// <summary>
		/// Logging out closes the page; in a database mode the entries of that mode are enabled and
		/// the wizard check runs once per connection.
		/// </summary>
		public void SetMode(DbMode mode)
		{
			m_Mode = AppMode.GetMode(mode);
			bool login = (mode == DbMode.Login);
			if (login)
			{
				// The page is disposed before the login panel replaces the tree split.
				CloseView();
				// no entry stays chosen, so the start page is chosen anew at the next login
				treeView1.SelectedNode = null;
				HideFloatingPanel();
				m_WizardCheckerEnabled = true;
			}
			panelLogin.Visible = login;
			splitContainer1.Visible = !login;
			UpdateTree();
			SetMenuEnabled();
			if (login)
				return;
			// A page survives a mode change only if its entry is enabled in the new mode.
			if (m_ActDef != null && !IsEnabled(m_ActDef, m_Mode))
				CloseView();
			// Offline re-arms the check. The sequence Login, Online, OfflineConnected, Offline,
			// Online runs it on the first Online and again on the second, but not on
			// OfflineConnected.
			if (mode == DbMode.Offline)
				m_WizardCheckerEnabled = true;
			else if (m_WizardCheckerEnabled && m_WizardCheck != null)
			{
				m_WizardCheckerEnabled = false;
				m_WizardCheck();
			}
			// After a login, or when the page was just closed, the remembered start page is
			// reopened if its entry is enabled.
			if (m_ActView == null)
				SelectStartView();
		}

		private void SetMenuEnabled()
		{
			DbMode mode = WrapperMain.Mode;
			// OfflineTrace does not count as a database mode here, so Save, Undo and the database
			// viewer are disabled in it.
			bool db = (mode == DbMode.Online || mode == DbMode.Offline || mode == DbMode.OfflineConnected);
			// Connect is enabled only from Offline, and Disconnect only from OfflineConnected.
			menuConnect.Enabled = toolConnect.Enabled = (mode == DbMode.Offline);
			menuDisconnect.Enabled = toolDisconnect.Enabled = (mode == DbMode.OfflineConnected);
			menuLogout.Enabled = (mode != DbMode.Login);
			menuSave.Enabled = toolSave.Enabled = db && DbMain.m_SaveEnabled;
			menuUndo.Enabled = toolUndo.Enabled = db && DbMain.m_SaveEnabled;
			menuDbViewer.Enabled = db;
			menuStatViewer.Enabled = WrapperMain.IsConnected;
		}

		/// <summary>
		/// Entries of other modes are greyed and cannot be chosen; groups stay as they are.
		/// </summary>
		private void UpdateTree()
		{
			foreach (TreeNode node in AllNodes(treeView1.Nodes))
			{
				AdminTreeDef def = (AdminTreeDef)node.Tag;
				// Group nodes, which have a null m_Type, always keep the normal colour.
				node.ForeColor = (def.m_Type == null || IsEnabled(def, m_Mode)) ? treeView1.ForeColor : System.Drawing.SystemColors.GrayText;
			}
		}

		/// <summary>
		/// Yields each node before its children, depth first, so first-match searches prefer the
		/// upper and earlier entries.
		/// </summary>
		private static IEnumerable<TreeNode> AllNodes(TreeNodeCollection nodes)
		{
			foreach (TreeNode node in nodes)
			{
				yield return node;
				foreach (TreeNode child in AllNodes(node.Nodes))
					yield return child;
			}
		}

		private void treeView1_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			AdminTreeDef def = (AdminTreeDef)e.Node.Tag;
			// Cancelling here blocks a disabled entry, including when the code sets SelectedNode
			// itself.
			if (def.m_Type != null && !IsEnabled(def, m_Mode))
				e.Cancel = true;
		}

		private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
		{
			AdminTreeDef def = (AdminTreeDef)e.Node.Tag;
			// Groups open nothing. Reselecting the open entry does not rebuild its page.
			if (def.m_Type == null || def == m_ActDef)
				return;
			ShowView(def, null);
		}

		/// <summary>
		/// Creates the entry's page, hands it the entry's parameter and shows it in place of the
		/// previous one.
		/// </summary>
		public DbBasicView ShowView(AdminTreeDef def, object jump_par)
		{
			// The old page is detached and disposed before the new one is created.
			CloseView();
			DbBasicView view = (DbBasicView)Activator.CreateInstance(def.m_Type);
			view.Dock = DockStyle.Fill;
			DbBasicView.InitView(view, def.m_Param, jump_par);
			view.Parent = panelView;
			m_ActView = view;
			m_ActDef = def;
			// The page is remembered by its entry text, which SelectStartView compares with
			// m_Text.
			Main.m_UserPref.m_StartView = def.m_Text;
			return view;
		}

		private void CloseView()
		{
			if (m_ActView != null)
			{
				m_ActView.Parent = null;
				m_ActView.Dispose();
				m_ActView = null;
			}
			m_ActDef = null;
		}

		private void SelectStartView()
		{
			foreach (TreeNode node in AllNodes(treeView1.Nodes))
			{
				AdminTreeDef def = (AdminTreeDef)node.Tag;
				// Selecting the node raises AfterSelect, which opens the page.
				if (def.m_Type != null && def.m_Text == Main.m_UserPref.m_StartView && IsEnabled(def, m_Mode))
				{
					treeView1.SelectedNode = node;
					return;
				}
			}
		}

		/// <summary>
		/// Opens the page of the given type (the entry with the given parameter where there is one)
		/// and hands it the jump parameter.
		/// </summary>
		public void OpenView(Type type, object view_par, object jump_par)
		{
			TreeNode found = null;
			foreach (TreeNode node in AllNodes(treeView1.Nodes))
			{
				AdminTreeDef def = (AdminTreeDef)node.Tag;
				if (def.m_Type != type || !IsEnabled(def, m_Mode))
					continue;
				// The first enabled entry of the type is the fallback, and a later entry whose
				// m_Param equals view_par replaces it. For example, with X (param 1) and Y (param
				// 2): view_par 2 gives Y, and view_par 3 gives X.
				if (found == null || object.Equals(def.m_Param, view_par))
					found = node;
			}
			if (found == null)
				return;
			treeView1.SelectedNode = null;
			// ShowView is called directly so that jump_par reaches the page. Selecting the node
			// afterwards only highlights it, because AfterSelect then sees def equal to m_ActDef
			// and returns.
			ShowView((AdminTreeDef)found.Tag, jump_par);
			treeView1.SelectedNode = found;
		}

		//-----------------------------------------------------------------
		// Floating panel: a side panel with a control that pages open beside themselves; its back
		// button returns to the view given by SetJumpBackView.

		public static void SetFloatingPanel(Type type, object par)
		{
			mainForm m = Main.m_Main;
			if (m == null)
				return;
			// The previous floating control is detached and disposed first.
			m.RemoveFloatingView();
			Control c = (Control)Activator.CreateInstance(type);
			c.Dock = DockStyle.Fill;
			// A DbBasicView is initialised with par. Any other control only gets its texts
			// translated.
			if (c is DbBasicView)
				DbBasicView.InitView((DbBasicView)c, par);
			else
				National.SetTexts(c);
			c.Parent = m.panelFloating;
			c.BringToFront();
			m.m_FloatingView = c;
			// A new floating view drops any earlier back target, so SetJumpBackView must be called
			// after SetFloatingPanel.
			m.m_JumpBackType = null;
		}

		public static void SetJumpBackView(Type type, object view_par, object jump_par)
		{
			mainForm m = Main.m_Main;
			if (m == null)
				return;
			m.m_JumpBackType = type;
			m.m_JumpBackPar = view_par;
			m.m_JumpBackJumpPar = jump_par;
		}

		public static void ShowFloatingPanel()
		{
			mainForm m = Main.m_Main;
			if (m == null || m.m_FloatingView == null)
				return;
			// The panel is shown only when a floating view exists. The back button is enabled only
			// when a target has been set.
			m.buttonJumpBack.Enabled = (m.m_JumpBackType != null);
			m.panelFloating.Visible = true;
		}

		private void RemoveFloatingView()
		{
			if (m_FloatingView != null)
			{
				m_FloatingView.Parent = null;
				m_FloatingView.Dispose();
				m_FloatingView = null;
			}
		}

		private void HideFloatingPanel()
		{
			panelFloating.Visible = false;
			RemoveFloatingView();
		}

		private void buttonJumpBack_Click(object sender, EventArgs e)
		{
			if (m_JumpBackType != null)
				OpenView(m_JumpBackType, m_JumpBackPar, m_JumpBackJumpPar);
		}

		private void buttonFloatingClose_Click(object sender, EventArgs e)
		{
			HideFloatingPanel();
		}

		//-----------------------------------------------------------------
		// Menu and tool bar

		private void menuConnect_Click(object sender, EventArgs e)
		{
			WrapperMain.Connect();
		}

		private void menuDisconnect_Click(object sender, EventArgs e)
		{
			WrapperMain.Disconnect();
		}

		private void menuLogout_Click(object sender, EventArgs e)
		{
			WrapperMain.Logout();
		}

		private void menuSave_Click(object sender, EventArgs e)
		{
			DbMain.Save();
		}

		private void menuUndo_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(National.GetText("WRAPPER_DB_UNDO_QUESTION"), National.GetText("COMMON_APP_NAME"),
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				DbMain.Undo();
		}

		/// <summary>
		/// The program closes itself, so its closing check for unsaved data runs.
		/// </summary>
		private void menuExit_Click(object sender, EventArgs e)
		{
			if (m_CloseApp != null)
				m_CloseApp();
		}

		private void menuDbViewer_Click(object sender, EventArgs e)
		{
			ShowViewer(ref m_DbViewerForm, m_DbViewer, "TREE_DATABASE");
		}

		private void menuStatViewer_Click(object sender, EventArgs e)
		{
			ShowViewer(ref m_StatViewerForm, m_StatViewer, "TREE_STATISTICS");
		}

		/// <summary>
		/// A viewer lives as long as this form, so it keeps what it received while its window is
		/// closed; closing only hides the window.
		/// </summary>
		private void ShowViewer(ref Form form, Control viewer, string tag)
		{
			if (form == null)
			{
				form = new Form();
				form.Tag = tag;
				form.Size = new System.Drawing.Size(700, 500);
				form.ShowInTaskbar = false;
				viewer.Parent = form;
				// A user close only hides the window, so the form and its viewer are not disposed.
				// Closes for other reasons go ahead.
				form.FormClosing += delegate(object s, FormClosingEventArgs ev)
				{
					if (ev.CloseReason == CloseReason.UserClosing)
					{
						ev.Cancel = true;
						((Form)s).Hide();
					}
				};
			}
			National.SetTexts(form);
			// The window is owned by the main form, so it stays above it.
			form.Show(ParentForm);
			form.Activate();
		}

		private void menuSettings_Click(object sender, EventArgs e)
		{
			if (m_AppSettings != null)
				m_AppSettings.ShowDialog(ParentForm);
		}

		private void menuHelpView_Click(object sender, EventArgs e)
		{
			// Help is asked for the current page, or for this control when no page is open.
			Main.m_HelpPref.HelpHandler(m_ActView != null ? (object)m_ActView : this, EventArgs.Empty);
		}

		/// <summary>
		/// Settings are written as soon as they are saved, and the page is built again so that it
		/// shows the new colours.
		/// </summary>
		private void MainSettings_SettingsChanged()
		{
			Main.SaveSettings();
			if (m_ActDef != null)
				ShowView(m_ActDef, null);
		}

		private void National_OnLanguageChanged(string lang_id)
		{
			Main.m_UserPref.m_Language = lang_id;
			National.SetTexts(this);
			foreach (TreeNode node in AllNodes(treeView1.Nodes))
				node.Text = node.Tag.ToString();
			if (m_DbViewerForm != null)
				National.SetTexts(m_DbViewerForm);
			if (m_StatViewerForm != null)
				National.SetTexts(m_StatViewerForm);
			// The wrapper writes the status texts only when the mode changes.
			statusMode.Text = National.GetText(ModeTags[(int)WrapperMain.Mode]);
			Pbx pbx = WrapperMain.GetActPbx();
			PbxConnection con = WrapperMain.GetActCon();
			// In OfflineTrace the PBX label is left unchanged.
			if (WrapperMain.Mode != DbMode.OfflineTrace)
				statusPbx.Text = (pbx != null && con != null)
					? National.GetText("WRAPPER_PBX") + " " + string.Format("'{0} - {1}'", pbx.m_Name, con.m_Name)
					: National.GetText("WRAPPER_NO_PBX");
		}

		static readonly string[] ModeTags = { "WRAPPER_LOGIN", "WRAPPER_ONLINE", "WRAPPER_OFFLINE", "WRAPPER_OFFLINE_CONNECTED", "WRAPPER_OFFLINE_TRACE" };

		private void InitializeComponent()
		{
			this.menuStrip1 = new MenuStrip();
			this.menuFile = new ToolStripMenuItem();
			this.menuConnect = new ToolStripMenuItem();
			this.menuDisconnect = new ToolStripMenuItem();
			this.menuLogout = new ToolStripMenuItem();
			this.menuSave = new ToolStripMenuItem();
			this.menuUndo = new ToolStripMenuItem();
			this.menuExit = new ToolStripMenuItem();
			this.menuView = new ToolStripMenuItem();
			this.menuDbViewer = new ToolStripMenuItem();
			this.menuStatViewer = new ToolStripMenuItem();
			this.menuTools = new ToolStripMenuItem();
			this.menuSettings = new ToolStripMenuItem();
			this.menuLanguage = new ToolStripMenuItem();
			this.menuHelp = new ToolStripMenuItem();
			this.menuHelpView = new ToolStripMenuItem();
			this.toolStrip1 = new ToolStrip();
			this.toolConnect = new ToolStripButton();
			this.toolDisconnect = new ToolStripButton();
			this.toolSave = new ToolStripButton();
			this.toolUndo = new ToolStripButton();
			this.statusStrip1 = new StatusStrip();
			this.statusPbx = new ToolStripStatusLabel();
			this.statusMode = new ToolStripStatusLabel();
			this.statusViews = new ToolStripStatusLabel();
			this.splitContainer1 = new SplitContainer();
			this.treeView1 = new TreeView();
			this.panelView = new Panel();
			this.panelFloating = new Panel();
			this.panelFloatingHeader = new Panel();
			this.buttonJumpBack = new Button();
			this.buttonFloatingClose = new Button();
			this.panelLogin = new Panel();
			this.menuStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.panelFloating.SuspendLayout();
			this.panelFloatingHeader.SuspendLayout();
			this.SuspendLayout();
			//
			// menuStrip1
			//
			this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.menuFile, this.menuView, this.menuTools, this.menuHelp });
			this.menuStrip1.Name = "menuStrip1";
			this.menuFile.DropDownItems.AddRange(new ToolStripItem[] {
				this.menuConnect, this.menuDisconnect, this.menuLogout, new ToolStripSeparator(),
				this.menuSave, this.menuUndo, new ToolStripSeparator(), this.menuExit });
			this.menuFile.Name = "menuFile";
			this.menuFile.Tag = "MAIN_MENU_FILE";
			this.menuConnect.Name = "menuConnect";
			this.menuConnect.Tag = "MAIN_MENU_CONNECT";
			this.menuConnect.Click += new EventHandler(this.menuConnect_Click);
			this.menuDisconnect.Name = "menuDisconnect";
			this.menuDisconnect.Tag = "MAIN_MENU_DISCONNECT";
			this.menuDisconnect.Click += new EventHandler(this.menuDisconnect_Click);
			this.menuLogout.Name = "menuLogout";
			this.menuLogout.Tag = "MAIN_MENU_LOGOUT";
			this.menuLogout.Click += new EventHandler(this.menuLogout_Click);
			this.menuSave.Name = "menuSave";
			this.menuSave.ShortcutKeys = Keys.Control | Keys.S;
			this.menuSave.Tag = "MAIN_MENU_SAVE";
			this.menuSave.Click += new EventHandler(this.menuSave_Click);
			this.menuUndo.Name = "menuUndo";
			this.menuUndo.Tag = "MAIN_MENU_UNDO";
			this.menuUndo.Click += new EventHandler(this.menuUndo_Click);
			this.menuExit.Name = "menuExit";
			this.menuExit.Tag = "MAIN_MENU_EXIT";
			this.menuExit.Click += new EventHandler(this.menuExit_Click);
			this.menuView.DropDownItems.AddRange(new ToolStripItem[] { this.menuDbViewer, this.menuStatViewer });
			this.menuView.Name = "menuView";
			this.menuView.Tag = "MAIN_MENU_VIEW";
			this.menuDbViewer.Name = "menuDbViewer";
			this.menuDbViewer.Tag = "TREE_DATABASE";
			this.menuDbViewer.Click += new EventHandler(this.menuDbViewer_Click);
			this.menuStatViewer.Name = "menuStatViewer";
			this.menuStatViewer.Tag = "TREE_STATISTICS";
			this.menuStatViewer.Click += new EventHandler(this.menuStatViewer_Click);
			this.menuTools.DropDownItems.AddRange(new ToolStripItem[] { this.menuSettings, this.menuLanguage });
			this.menuTools.Name = "menuTools";
			this.menuTools.Tag = "MAIN_MENU_TOOLS";
			this.menuSettings.Name = "menuSettings";
			this.menuSettings.Tag = "MAIN_MENU_SETTINGS";
			this.menuSettings.Click += new EventHandler(this.menuSettings_Click);
			this.menuLanguage.Name = "menuLanguage";
			this.menuLanguage.Tag = "MAIN_MENU_LANGUAGE";
			this.menuHelp.DropDownItems.AddRange(new ToolStripItem[] { this.menuHelpView });
			this.menuHelp.Name = "menuHelp";
			this.menuHelp.Tag = "MAIN_MENU_HELP";
			this.menuHelpView.Name = "menuHelpView";
			this.menuHelpView.ShortcutKeys = Keys.F1;
			this.menuHelpView.Tag = "MAIN_MENU_HELP_VIEW";
			this.menuHelpView.Click += new EventHandler(this.menuHelpView_Click);
			//
			// toolStrip1
			//
			this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolConnect, this.toolDisconnect, new ToolStripSeparator(), this.toolSave, this.toolUndo });
			this.toolStrip1.Name = "toolStrip1";
			this.toolConnect.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.toolConnect.Name = "toolConnect";
			this.toolConnect.Tag = "MAIN_MENU_CONNECT";
			this.toolConnect.Click += new EventHandler(this.menuConnect_Click);
			this.toolDisconnect.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.toolDisconnect.Name = "toolDisconnect";
			this.toolDisconnect.Tag = "MAIN_MENU_DISCONNECT";
			this.toolDisconnect.Click += new EventHandler(this.menuDisconnect_Click);
			this.toolSave.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.toolSave.Name = "toolSave";
			this.toolSave.Tag = "MAIN_MENU_SAVE";
			this.toolSave.Click += new EventHandler(this.menuSave_Click);
			this.toolUndo.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.toolUndo.Name = "toolUndo";
			this.toolUndo.Tag = "MAIN_MENU_UNDO";
			this.toolUndo.Click += new EventHandler(this.menuUndo_Click);
			//
			// statusStrip1
			//
			this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.statusPbx, this.statusMode, this.statusViews });
			this.statusStrip1.Name = "statusStrip1";
			this.statusPbx.Name = "statusPbx";
			this.statusPbx.Spring = true;
			this.statusPbx.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.statusMode.Name = "statusMode";
			this.statusViews.Name = "statusViews";
			//
			// splitContainer1
			//
			this.splitContainer1.Dock = DockStyle.Fill;
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.treeView1);
			this.splitContainer1.Panel2.Controls.Add(this.panelView);
			this.splitContainer1.Panel2.Controls.Add(this.panelFloating);
			this.splitContainer1.Size = new System.Drawing.Size(800, 490);
			this.splitContainer1.FixedPanel = FixedPanel.Panel1;
			this.splitContainer1.SplitterDistance = 220;
			this.treeView1.Dock = DockStyle.Fill;
			this.treeView1.HideSelection = false;
			this.treeView1.Name = "treeView1";
			this.treeView1.BeforeSelect += new TreeViewCancelEventHandler(this.treeView1_BeforeSelect);
			this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
			this.panelView.Dock = DockStyle.Fill;
			this.panelView.Name = "panelView";
			//
			// panelFloating
			//
			this.panelFloating.Controls.Add(this.panelFloatingHeader);
			this.panelFloating.Dock = DockStyle.Right;
			this.panelFloating.Name = "panelFloating";
			this.panelFloating.Size = new System.Drawing.Size(260, 300);
			this.panelFloating.Visible = false;
			this.panelFloatingHeader.Controls.Add(this.buttonJumpBack);
			this.panelFloatingHeader.Controls.Add(this.buttonFloatingClose);
			this.panelFloatingHeader.Dock = DockStyle.Top;
			this.panelFloatingHeader.Name = "panelFloatingHeader";
			this.panelFloatingHeader.Size = new System.Drawing.Size(260, 28);
			this.buttonJumpBack.Location = new System.Drawing.Point(3, 3);
			this.buttonJumpBack.Name = "buttonJumpBack";
			this.buttonJumpBack.Size = new System.Drawing.Size(90, 22);
			this.buttonJumpBack.Tag = "MAIN_JUMP_BACK";
			this.buttonJumpBack.Click += new EventHandler(this.buttonJumpBack_Click);
			this.buttonFloatingClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.buttonFloatingClose.Location = new System.Drawing.Point(167, 3);
			this.buttonFloatingClose.Name = "buttonFloatingClose";
			this.buttonFloatingClose.Size = new System.Drawing.Size(90, 22);
			this.buttonFloatingClose.Tag = "COMMON_CLOSE";
			this.buttonFloatingClose.Click += new EventHandler(this.buttonFloatingClose_Click);
			//
			// panelLogin
			//
			this.panelLogin.Dock = DockStyle.Fill;
			this.panelLogin.Name = "panelLogin";
			//
			// mainForm
			//
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.panelLogin);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.statusStrip1);
			this.Name = "mainForm";
			this.Size = new System.Drawing.Size(800, 560);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.panelFloating.ResumeLayout(false);
			this.panelFloatingHeader.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
