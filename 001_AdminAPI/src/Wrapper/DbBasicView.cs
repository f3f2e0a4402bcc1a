/*
 * A WinForms user control that binds child controls to data sets, which it fetches through indexed
 * "needed parameters", and tracks the loads still running so it can refill its assign items when
 * they finish. It also holds named "provided parameters" whose changes reload this view, its child
 * views and, through a queue, their descendants. Layout state such as splitter positions and
 * column widths is written into a per-view DbSerializableConfig keyed by the view's dotted
 * parent-chain name. A static registry of live views serves BeginUpdate/EndUpdate, and a static
 * nesting counter holds back the final disposal of nested views until the outermost Dispose
 * finishes. The usual order is construct, add child links, then InitView, which sets config and
 * parameters, runs Init, wires configs and keys, and applies national texts; Reload and
 * SetProvidedPar then drive refreshes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonUtils;

namespace Wrapper
{
    public class DbBasicView : UserControl
    {
        /// <summary>
        /// Ordered list whose indexes are the "par" ids returned by AddNeededPar and passed to
        /// Assign and GetNeededPar, so entries are replaced in place and never reordered.
        /// </summary>
        private List<DbNeededPar> m_NeededPars;
        /// <summary>
        /// Provided parameters by name; read by GetProvidedPar and changed through SetProvidedPar,
        /// where a change starts the reload cascade.
        /// </summary>
        private Dictionary<string, DbProvidedPar> m_ProvidedPars;
        /// <summary>
        /// Assign items of this view; each is detached and refilled by Refill, and selectively
        /// refilled by NeededParLoaded.
        /// </summary>
        private List<DbAssignItem> m_Items;
        /// <summary>
        /// Number of needed-parameter loads in flight. Reload and GetNeededPar raise it when a
        /// parameter enters Loading, and NeededParLoaded lowers it; at zero the action stored in
        /// m_State runs.
        /// </summary>
        private int m_ReqCount;
        /// <summary>
        /// Tells NeededParLoaded what to do once m_ReqCount drops to zero.
        /// </summary>
        private DbViewState m_State;
        /// <summary>
        /// Every constructed view until its Dispose() removes it; BeginUpdate/EndUpdate act on all
        /// of them.
        /// </summary>
        private static List<DbBasicView> m_AllViews = new List<DbBasicView>();
        /// <summary>
        /// Shared store of custom config items, at most one per item type when filled through
        /// GetCustomConfig.
        /// </summary>
        public static List<DbCustomConfig> m_AllCustomConfigs = new List<DbCustomConfig>();
        public object m_Parameter;
        public object m_JumpParameter;

        /// <summary>
        /// Filled by AddChildView; these views are reloaded when a provided parameter of this view
        /// changes.
        /// </summary>
        private List<DbBasicView> m_Childs;
        /// <summary>
        /// Parent link used by MakeViewName and GetProvidedParFromParent; null for a top-level
        /// view.
        /// </summary>
        private DbBasicView m_Parent;
        public DbAccessor m_Accessor;
        /// <summary>The view's accessor, as the assign items name it (m_View.Accessor).</summary>
        public DbAccessor Accessor { get { return m_Accessor; } }
        /// <summary>
        /// Created on the first AddProvidedParFromParent call and reused by later calls.
        /// </summary>
        private DbAssignProvidedFromParent m_ProvidedFromParent;
        /// <summary>
        /// Set when a reload or a new assign item arrives while the view is not visible;
        /// DbBasicView_VisibleChanged consumes it.
        /// </summary>
        private bool m_NeedReload;
        /// <summary>
        /// Global handler for F1, shared by all views.
        /// </summary>
        private static EventHandler m_HelpHandler;
        private static bool m_ShowBasicViewName = false;
        private static bool m_ShowVisiblePar = false;
        /// <summary>
        /// Layout config of this view; null unless SetViewConfigs supplied a config list before
        /// InitView.
        /// </summary>
        private DbSerializableConfig m_Config;
        private Type m_CustomConfigType;
        private bool m_SerializeCustomConfig;

        public string m_VisibleParName;
        public Label[] m_ParLabels;
        /// <summary>
        /// Set by KeyDown of Keys.N and cleared by its KeyUp or after a handled click; it enables
        /// the name dialog in DbBasicView_MouseClick.
        /// </summary>
        private bool m_CtrlPressed;

        /// <summary>
        /// When custom config is loaded
        /// </summary>
        [Description("When custom config is loaded"), DefaultValue(null)]
        public event DbCustomConfigEvent LoadCustomConfig;

        /// <summary>
        /// When custom config is saved
        /// </summary>
        [Description("When custom config is saved"), DefaultValue(null)]
        public event DbCustomConfigEvent SaveCustomConfig;

        /// <summary>
        /// Signature of LoadCustomConfig and SaveCustomConfig handlers, which receive the shared
        /// item of the view's registered custom config type.
        /// </summary>
        public delegate void DbCustomConfigEvent(DbCustomItem CustomItem);

        /// <summary>
        /// What a view does once its outstanding loads reach zero.
        /// </summary>
        public enum DbViewState
        {
            /// <summary>
            /// Nothing pending; completed loads only refill items flagged with m_NeedRefill.
            /// </summary>
            Ready = 0,
            /// <summary>
            /// Reload was requested while loads were still pending, so Reload runs again when they
            /// finish.
            /// </summary>
            NeedReload = 1,
            /// <summary>
            /// Reload started loads itself, so every item is refilled when they finish.
            /// </summary>
            Reload = 2,
        }

        public DbBasicView()
        {
            InitializeComponent();
            
            m_NeededPars = new List<DbNeededPar>();
            m_ProvidedPars = new Dictionary<string, DbProvidedPar>();
            m_Items = new List<DbAssignItem>();
            m_ReqCount = 0;
            m_Childs = new List<DbBasicView>();
            // Registering here and removing only in Dispose() keeps BeginUpdate/EndUpdate and the
            // count shown by WrapperMain in step.
            m_AllViews.Add(this);
            WrapperMain.ViewsCountChanged(m_AllViews.Count);
            Paint += DbBasicView_Paint;
            KeyDown += DbBasicView_KeyDown;
            KeyUp += DbBasicView_KeyUp;
            MouseClick += DbBasicView_MouseClick;
            
            // The accessor gets this view, and PrepapareVisiblePar formats parameters through it.
            m_Accessor = new DbAccessor(this);

            m_VisibleParName = null;

            m_CtrlPressed = false;

            // Custom config is serialized by default; AddCustomConfig can change this.
            m_SerializeCustomConfig = true;
        }

        /// <summary>
        /// Walks one control for setup. Containers are descended into, a SplitContainer also gets
        /// its saved config applied, and a nested DbBasicView is fully initialized like InitView
        /// does, but keeps its current parameters and gets no national texts. SplitContainer,
        /// TabControl and GroupBox are tested before Panel.
        /// </summary>
        public void InitControl(Control control)
        {
            if (control is SplitContainer)
            {
                SplitContainer sc = (SplitContainer)control;

                InitControls(sc.Panel1.Controls);
                InitControls(sc.Panel2.Controls);

                // The name and config are this view's, because nested views are set up by their
                // own Init. SplitterMoved is attached only after this call, so whatever this call
                // does to the splitter is not reported back through SplitContainer_SplitterMoved.
                DbSerializableConfigs.SetItemConfig(MakeViewName(this), m_Config, sc);

                sc.SplitterMoved += SplitContainer_SplitterMoved;
            }
            else if (control is TabControl)
            {
                TabControl tc = (TabControl)control;

                foreach (TabPage page in tc.TabPages)
                {
                    InitControls(page.Controls);
                }
            }
            else if (control is GroupBox)
            {
                GroupBox gb = (GroupBox)control;

                InitControls(gb.Controls);
            }
            else if (control is Panel)
            {
                Panel p = (Panel)control;

                InitControls(p.Controls);
            }
            else if (control is DbBasicView)
            {
                DbBasicView dbv = (DbBasicView)control;

                // Config persistence happens only after SetViewConfigs has given a list; otherwise
                // nested views run without config.
                if (DbBasicViewConfigs.m_AllConfigs != null)
                {
                    DbSerializableConfig config = DbBasicViewConfigs.FindViewConfig(dbv);
                    if (config == null)
                    {
                        config = new DbSerializableConfig(MakeViewName(dbv));
                        DbBasicViewConfigs.m_AllConfigs.Add(config);
                    }
                    dbv.SetViewConfig(config);
                }

                // Here keys and mouse are hooked before Init, so controls that the nested view's
                // Init creates are not hooked; InitView does it after Init.
                InitKeyMouse(dbv.Controls);

                dbv.Init();

                if (DbBasicViewConfigs.m_AllConfigs != null)
                    InitConfigs(dbv.Controls);
            }
            else if (control is TableLayoutPanel)
            {
                TableLayoutPanel tlp = (TableLayoutPanel)control;

                InitControls(tlp.Controls);
            }
        }

        public void InitControls(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                InitControl(c);
            }
        }

        /// <summary>
        /// Default setup only walks existing controls; derived views override this to add needed
        /// parameters and assign items.
        /// </summary>
        public virtual void Init()
        {
            InitControls(this.Controls);
        }

        public void SetParameter(object par)
        {
            m_Parameter = par;
        }

        public void SetJumpParameter(object par)
        {
            m_JumpParameter = par;
        }

        public static void InitView(DbBasicView view, object par)
        {
            InitView(view, par, null);
        }

        /// <summary>
        /// The order matters: the config comes first, so LoadCustomConfig fires before Init;
        /// parameters are set before Init reads them; InitConfigs and InitKeyMouse run after Init,
        /// so controls created there are included; texts are applied last.
        /// </summary>
        public static void InitView(DbBasicView view, object par, object jump_par)
        {
            if (DbBasicViewConfigs.m_AllConfigs != null)
            {
                DbSerializableConfig config = DbBasicViewConfigs.FindViewConfig(view);
                if (config == null)
                {
                    config = new DbSerializableConfig(MakeViewName(view));
                    DbBasicViewConfigs.m_AllConfigs.Add(config);
                }
                view.SetViewConfig(config);
            }

            view.SetParameter(par);
            view.SetJumpParameter(jump_par);
            view.Init();

            if (DbBasicViewConfigs.m_AllConfigs != null)
                view.InitConfigs(view.Controls);

            view.InitKeyMouse(view.Controls);

            National.SetTexts(view);
        }

        /// <summary>
        /// Add object to use for storing custom configurations
        /// </summary>
        /// <param name="ConfigType">The type (inherit from DbCustomItem) of custom config structure 
        /// that will be stored by this object</param>
        /// <param name="Serialize">true if custom configuration will be serialized, false othervise</param>
        public void AddCustomConfig(Type ConfigType, Boolean Serialize)
        {
            if (ConfigType == null)
                return;

            // Only the direct base type is checked, so a class derived from a subclass of
            // DbCustomItem is rejected too.
            if (ConfigType.BaseType != typeof(DbCustomItem))
            {
                throw new SystemException(string.Format("Type '{0}' does not inherit from DbCustomItem",
                    ConfigType.ToString()));
            }
            m_CustomConfigType = ConfigType;
            m_SerializeCustomConfig = Serialize;
        }


        /// <summary>
        /// Hooks column-width tracking for grids and list views. It descends through other controls
        /// but never into a nested DbBasicView or a FastDataGrid, and it skips a ListView that has
        /// no parent or sits directly in a FastDataGrid.
        /// </summary>
        private void InitConfigs(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                if (c is FastDataGrid)
                    DbSerializableConfigs.InitFastDataGrid(MakeViewName(this), m_Config,
                                                           (FastDataGrid) c, FastDataGrid_ColumnWidthChanged);
                else if (c is ListView)
                {
                    if (c.Parent == null || c.Parent is FastDataGrid) continue;

                    DbSerializableConfigs.InitListView(MakeViewName(this), m_Config, (ListView) c, ListView_ColumnWidthChanged);
                }
                else if (!(c is DbBasicView))
                    InitConfigs(c.Controls);
            }
        }

        /// <summary>
        /// Stores the config and, when a custom config type is registered and someone listens,
        /// raises LoadCustomConfig with the shared item, creating it on first use.
        /// </summary>
        private void SetViewConfig(DbSerializableConfig config)
        {
            m_Config = config;

            if (m_CustomConfigType == null)
                return;
            if (LoadCustomConfig != null)
                LoadCustomConfig(GetCustomConfig(m_CustomConfigType, m_SerializeCustomConfig));
        }

        public static void SetViewConfigs(List<DbSerializableConfig> configs)
        {
            DbBasicViewConfigs.m_AllConfigs = configs;
        }

        public static void SetCustomConfigItems(List<DbCustomItem> items, bool erase, bool serializable)
        {
            DbCustomConfigs.SetAllCustomConfigs(m_AllCustomConfigs, items, erase, serializable);
        }

        public static List<DbCustomItem> GetCustomConfigItems(bool serializable)
        {
            return DbCustomConfigs.GetAllCustomItems(m_AllCustomConfigs, serializable);
        }

        /// <summary>
        /// The first entry whose item has exactly ItemType is returned, and Serialize is then
        /// ignored. Otherwise a new item is built through the public parameterless constructor
        /// (GetConstructor returns null without one, so Invoke then throws) and registered with the
        /// given Serialize flag.
        /// </summary>
        internal static DbCustomItem GetCustomConfig(Type ItemType, Boolean Serialize)
        {
            foreach (DbCustomConfig c in m_AllCustomConfigs)
            {
                if (c.m_Item.GetType() == ItemType)
                    return c.m_Item;
            }

            System.Reflection.ConstructorInfo ci = ItemType.GetConstructor(new Type[] {});
            DbCustomItem new_item = (DbCustomItem)ci.Invoke(new object[] {});

            DbCustomConfig new_config = new DbCustomConfig(new_item, Serialize);
            m_AllCustomConfigs.Add(new_config);

            return new_item;
        }


        /// <summary>
        /// Make a unique name of DbBasicView for saving and loading configuration
        /// </summary>
        /// <param name="view">DbBasicView object</param>
        /// <returns>string with unique name</returns>
        public static string MakeViewName(DbBasicView view)
        {
            string name;

            // Names are collected leaf-first and joined in reverse. For example, "Grid" under
            // "Detail" under "Main" gives "Main.Detail.Grid", so the result depends on parent
            // links existing when it is called.
            List<string> names = new List<string>();

            names.Add(view.Name);

            while (view.m_Parent != null)
            {
                names.Add(view.m_Parent.Name);

                view = view.m_Parent;
            }

            name = "";
            for (int i=names.Count-1; i>=0; i--)
            {
                name += names[i]+".";
            }

            if(name.Length>0)
            {
                // remove last character -> '.'
                name = name.Substring(0, name.Length-1);
            }

            return name;
        }

        /// <summary>
        /// Writes current layout into m_Config; called by Reload and Dispose(). It descends only
        /// into SplitContainer, TabControl pages, GroupBox and TableLayoutPanel, so grids inside
        /// other containers are not visited here.
        /// </summary>
        private void RefreshConfigs(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                if (c is SplitContainer)
                {
                    SplitContainer sc = (SplitContainer)c;

                    RefreshConfigs(sc.Panel1.Controls);
                    RefreshConfigs(sc.Panel2.Controls);

                    DbSerializableConfigs.SetItemConfig(MakeViewName(this), m_Config, sc);
                }
                else if (c is TabControl)
                {
                    TabControl tc = (TabControl)c;

                    foreach (TabPage page in tc.TabPages)
                    {
                        RefreshConfigs(page.Controls);
                    }
                }
                else if (c is GroupBox)
                {
                    GroupBox gb = (GroupBox)c;

                    RefreshConfigs(gb.Controls);
                }
                else if (c is FastDataGrid)
                {
                    // For a FastDataGrid, GetItemConfig is called and then SetItemConfig, both
                    // with this view's name and config.
                    DbSerializableConfigs.GetItemConfig(MakeViewName(this), m_Config, (FastDataGrid)c);

                    DbSerializableConfigs.SetItemConfig(MakeViewName(this), m_Config, (FastDataGrid)c);
                }
                else if (c is TableLayoutPanel)
                {
                    TableLayoutPanel tlp = (TableLayoutPanel)c;

                    RefreshConfigs(tlp.Controls);
                }
            }
        }

        /// <summary>
        /// Keeps the config current on every user resize, so the state is saved even if Dispose()
        /// is never reached.
        /// </summary>
        private void FastDataGrid_ColumnWidthChanged(Object sender, ColumnWidthChangedEventArgs e)
        {
            DbSerializableConfigs.GetItemConfig(MakeViewName(this), m_Config, (FastDataGrid)sender);
        }
        private void SplitContainer_SplitterMoved(Object sender, SplitterEventArgs e)
        {
            DbSerializableConfigs.GetItemConfig(MakeViewName(this), m_Config, (SplitContainer)sender);
        }
        private void ListView_ColumnWidthChanged(Object sender, ColumnWidthChangedEventArgs e)
        {
            DbSerializableConfigs.GetItemConfig(MakeViewName(this), m_Config, (ListView)sender);
        }


        /// <summary>
        /// These three switches are static and affect every view at once.
        /// </summary>
        public static void InitHelpHandler(EventHandler help_handler)
        {
            m_HelpHandler = help_handler;
        }

        public static void ShowBasicViewName(bool show)
        {
            m_ShowBasicViewName = show;
        }

        public static void ShowVisiblePar(bool show)
        {
            m_ShowVisiblePar = show;
        }

        /// <summary>
        /// Hooks this view's key and mouse handlers on every descendant, depth-first, children
        /// before their container. Nested views and TabControls are skipped with all of their
        /// contents.
        /// </summary>
        private void InitKeyMouse(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                if(c is DbBasicView || c is TabControl)
                    continue;

                if(c.Controls.Count>0)
                {
                    InitKeyMouse(c.Controls);
                }

                InitKeyMouse(c);
            }
        }

        private void InitKeyMouse(Control control)
        {
            control.KeyDown += DbBasicView_KeyDown;
            control.KeyUp += DbBasicView_KeyUp;
            control.MouseClick += DbBasicView_MouseClick;
        }

        /// <summary>
        /// A left click while N is held and names are shown walks up from the clicked control to
        /// the nearest enclosing DbBasicView and shows its ToString() in a read-only DbStdName
        /// dialog.
        /// </summary>
        private void DbBasicView_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && m_CtrlPressed && m_ShowBasicViewName && sender is Control)
            {
                Control c = (Control)sender;
                // The loop stops at the top-level control when no view encloses the sender, so the
                // type test below is needed.
                while (c.Parent != null)
                {
                    if (c is DbBasicView)
                        break;
                    c = c.Parent;
                }

                if ((c != null) && (c is DbBasicView))
                {
                    // show dialog
                    DbStdName dlg = new DbStdName();
                    dlg.textBox1.Text = c.ToString();
                    dlg.textBox1.ReadOnly = true;
                    dlg.ShowDialog();
                }

                // Cleared after every qualifying click, so each dialog needs a fresh N press.
                m_CtrlPressed = false;
            }
        }
        /// <summary>
        /// Runs the reload that was deferred while the view was hidden, once it becomes visible.
        /// </summary>
        private void DbBasicView_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && m_NeedReload)
            {
                Reload();
                m_NeedReload = false;
            }
        }

        /// <summary>
        /// Detaches events of all items and needed parameters in every view; pair it with
        /// EndUpdate, which reattaches them and reloads.
        /// </summary>
        public static void BeginUpdate()
        {
            foreach (DbBasicView v in m_AllViews)
            {
                foreach (DbAssignItem i in v.m_Items)
                {
                    i.DisposeEvents();
                }

                foreach (DbNeededPar p in v.m_NeededPars)
                {
                    p.DisposeEvents();
                }
            }
        }

        public static void EndUpdate()
        {
            // The snapshot lets Reload create or dispose views, which changes m_AllViews, without
            // breaking the enumeration; views created during the loop are not handled here.
            List<DbBasicView> lv = new List<DbBasicView>();
            
            foreach (DbBasicView v in m_AllViews)
            {
                lv.Add(v);
            }

            foreach (DbBasicView v in lv)
            {
                foreach (DbAssignItem i in v.m_Items)
                {
                    i.SetEvents();
                }
                foreach (DbNeededPar p in v.m_NeededPars)
                {
                    p.SetEvents();
                }

                v.Reload();
            }
        }

        /// <summary>
        /// The task argument is not used.
        /// </summary>
        public static void EndUpdate(DbXmlTask task)
        {
            EndUpdate();
        }

        /// <summary>
        /// F1 searches from the sender itself upward, because the do-while tests before it climbs,
        /// and calls the help handler with the nearest view as sender and null args. N only sets
        /// the flag used by clicks.
        /// </summary>
        private void DbBasicView_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.F1)
            {
                if(m_HelpHandler!=null && sender is Control)
                {
                    Control c = (Control)sender;

                    do
                    {
                        if (c is DbBasicView)
                            break;
                        c = c.Parent;
                    }
                    while (c != null);

                    if ((c != null) && (c is DbBasicView))
                    {
                        m_HelpHandler(c, null);
                    }
                }
            }
            else if(e.KeyCode == Keys.N)
            {
                m_CtrlPressed = true;
            }
        }
        
        private void DbBasicView_KeyUp(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.N)
            {
                m_CtrlPressed = false;
            }
        }

        
        /// <summary>
        /// Returns the formatted visible parameter, or null when display is off, no name is set, or
        /// the accessor returns null. A bare name is wrapped, so "Id" is passed as "Par(Id)", while
        /// "Par(Id)" passes unchanged.
        /// </summary>
        private string PrepapareVisiblePar()
        {
            if (m_ShowVisiblePar && m_VisibleParName != null)
            {
                string par = m_Accessor.FormatParam(m_VisibleParName.IndexOf("Par(") > -1 ? m_VisibleParName : "Par(" + m_VisibleParName + ")");

                if (par != null)
                    return par;
            }

            return null;
        }

        /// <summary>
        /// Writes the formatted value into every registered label; when there are no labels or no
        /// value, the labels keep their old text.
        /// </summary>
        private void ReloadParLabels()
        {
            string par = PrepapareVisiblePar();

            if(m_ParLabels!=null && par!=null)
            {
                if(m_ParLabels!=null || par!=null)
                {
                        foreach (Label l in m_ParLabels)
                        {
                            l.Text = par;
                        }
                    }
            }
        }


        /// <summary>
        /// Draws an overlay in the bottom-right corner made of the visible parameter and/or the
        /// last '.'-separated part of ToString().
        /// </summary>
        void DbBasicView_Paint(object sender, PaintEventArgs e)
        {
            string str = PrepapareVisiblePar();

            string comma = "";
            // The comma is added only when a parameter precedes. With no parameter, str is null
            // and concatenation treats null as empty, so only the name is drawn.
            if (str != null)
                comma = ",";

            if (m_ShowBasicViewName)
            {
                string[] names = this.ToString().Split('.');
                if (names.Length > 0)
                    str += comma + names[names.Length - 1];
            }

            if (str == null)
                return;

            // Right-aligned by measured width, and placed one default font height above the bottom
            // edge.
            Point pos = new Point((ClientSize.Width - (int)(e.Graphics.MeasureString(str, SystemFonts.DefaultFont)).Width), 
                ClientSize.Height - SystemFonts.DefaultFont.Height);

            e.Graphics.DrawString(str, SystemFonts.DefaultFont, SystemBrushes.ControlDark, pos);
        }

        /// <summary>
        /// Nested views get this class's own Dispose(), because the cast selects the new method;
        /// other controls are only searched for nested views.
        /// </summary>
        public void DisposeControls(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                if(c is DbBasicView)
                {
                    ((DbBasicView)c).Dispose();
                }
                else
                {
                    DisposeControls(c.Controls);
                }
            }
        }

        /// <summary>
        /// Depth of nested Dispose() calls; m_DisposeList collects inner views until the outermost
        /// call finishes.
        /// </summary>
        private static int m_DisposeNesting = 0;
        private static List<Control> m_DisposeList = null;
        /// <summary>
        /// This hides Component.Dispose, so it runs only through a DbBasicView-typed reference. It
        /// saves layout and custom config first, detaches and clears all bindings, disposes nested
        /// views, and unregisters. For A containing B containing C, C and then B are queued, and
        /// when A's depth returns to 0 it disposes C, then B, then itself.
        /// </summary>
        public new void Dispose()
        {
            // Layout is captured while the controls still exist.
            RefreshConfigs(this.Controls);

            if (SaveCustomConfig != null && m_CustomConfigType != null)
                SaveCustomConfig(GetCustomConfig(m_CustomConfigType, m_SerializeCustomConfig));

            // Only the outermost call creates the queue.
            if(m_DisposeNesting==0)
                m_DisposeList = new List<Control>();

            m_DisposeNesting++;

            foreach (DbAssignItem item in m_Items)
            {
                item.DisposeEvents();
            }
            m_Items.Clear();

            foreach (DbNeededPar par in m_NeededPars )
            {
                par.DisposeEvents();
            }
            m_NeededPars.Clear();

            m_ProvidedPars.Clear();

            // Child views are only unlinked here; they are disposed only if they also sit in
            // Controls.
            m_Childs.Clear();

            DisposeControls(Controls);

            m_AllViews.Remove(this);

            WrapperMain.ViewsCountChanged(m_AllViews.Count);

            m_DisposeNesting--;

            if (m_DisposeNesting == 0)
            {
                foreach (Control c in m_DisposeList)
                    c.Dispose();
                base.Dispose();

                m_DisposeList.Clear();
                m_DisposeList = null;
            }
            else
            {
                // An inner view is queued rather than disposed at once, and its base disposal
                // happens when the outermost call empties the queue.
                m_DisposeList.Add(this);
            }
        }
 
        /// <summary>
        /// Returns the new index, which is the par id for Assign and GetNeededPar: the first call
        /// gives 0, the next 1.
        /// </summary>
        public int AddNeededPar(DbNeededPar par)
        {
            m_NeededPars.Add(par);
            return m_NeededPars.Count - 1;
        }

        public int AddNeededPar(string table_name, string pk, string columns)
        {
            m_NeededPars.Add(new DbNeededParConst(this, table_name, pk, columns, null, null));

            return m_NeededPars.Count - 1;
        }

        public int AddNeededPar(string table_name, string pk, string columns, string filter, string order)
        {
            m_NeededPars.Add(new DbNeededParConst(this, table_name, pk, columns, filter, order));

            return m_NeededPars.Count - 1;
        }

        public int AddXmlTablePar(string name)
        {
            m_NeededPars.Add(new DbXmlTablePar(this, name, null, null));

            return m_NeededPars.Count - 1;
        }

        public int AddXmlTablePar(string name, string filter, string order)
        {
            m_NeededPars.Add(new DbXmlTablePar(this, name, filter, order));

            return m_NeededPars.Count - 1;
        }

        /// <summary>
        /// Replaces the entry in place so existing par ids stay valid. An index at or beyond Count
        /// is silently ignored, and nothing is reloaded here.
        /// </summary>
        public void ChangeNeededPar(int par_id, string table_name, string pk, string columns, string filter, string order)
        {
            if (m_NeededPars.Count > par_id)
                m_NeededPars[par_id] = new DbNeededParConst(this, table_name, pk, columns, filter, order);
        }

        public void ChangeNeededPar(int par_id, string table_name, string pk, string columns)
        {
            if (m_NeededPars.Count > par_id)
                m_NeededPars[par_id] = new DbNeededParConst(this, table_name, pk, columns, null, null);
        }

        public void ChangeNeededPar(int par_id, DbNeededPar par)
        {
            if (m_NeededPars.Count > par_id)
                m_NeededPars[par_id] = par;
        }

        /// <summary>
        /// Refills every item, clearing its pending-refill flag first; each Fill may call
        /// GetNeededPar and start new loads.
        /// </summary>
        internal void Refill()
        {
            foreach (DbAssignItem item in m_Items)
            {
                item.m_NeedRefill = false;
                item.DisposeEvents();
                item.Fill();
            }            
        }

        /// <summary>
        /// Reload DbBasicView
        /// DataSets are discarded and new are loaded
        /// All DbAssignItems are reassigned with new DataSet and filled
        /// </summary>
        public void Reload()
        {
            // A view disposed during a reload cascade (a variable view replacing its view) may
            // still be queued: it is not filled.
            if (Visible && !IsDisposed)
            {
                // Layout is saved before the refill so current widths and splitters survive it.
                RefreshConfigs(this.Controls);

                ReloadParLabels();

                Invalidate();

                foreach (DbAssignItem item in m_Items)
                {
                    item.DisposeEvents();
                }

                // Loads are still in flight: record NeedReload and return; NeededParLoaded runs
                // Reload again when the count reaches zero.
                if(m_ReqCount>0)
                {
                    m_State = DbViewState.NeedReload;
                    return;
                }

                // Only parameters already Loaded are fetched again here. Parameters still in None
                // are loaded lazily when Fill asks for them through GetNeededPar.
                foreach (DbNeededPar par in m_NeededPars)
                {
                    if(par.State == DbNeededParState.Loaded)
                    {
                        par.LoadData();
                        if(par.State == DbNeededParState.Loading)
                        {
                            m_ReqCount++;
                        }
                    }
                }

                // If every reload finished at once, the items refill now; otherwise the Reload
                // state makes NeededParLoaded refill them all later.
                if(m_ReqCount<=0)
                {
                    Refill();
                }
                else
                {
                    m_State = DbViewState.Reload;
                }
            }
            else
            {
                // Hidden views only note the request; DbBasicView_VisibleChanged replays it.
                m_NeedReload = true;
            }
        }

        /// <summary>
        /// Get needed parameter DataView 
        /// </summary>
        /// <param name="par">Parameter id (DbNeededPar[par] we are requesting</param>
        /// <returns>DataView corresponding with parameter par. Null if not available</returns>
        public DataView GetNeededPar(DbAssignItem item, int par)
        {
            // A negative id passes this test and fails in the list indexer instead.
            if (par >= m_NeededPars.Count)
                throw new Exception("Parametr not defined");

            switch (m_NeededPars[par].State)
            {
                case DbNeededParState.Inaccessible:
                    {
                        return null;
                    }
                // A DataView is not available yet; the item is flagged so NeededParLoaded refills
                // it when the load ends.
                case DbNeededParState.Loading:
                    {
                        if(item!=null)
                        {
                            item.m_NeedRefill = true;
                        }
                        return null;
                    }
                case DbNeededParState.Loaded:
                    {
                        return m_NeededPars[par].DataView;
                    }
                // The first request starts the load. Data returned at once is handed back; if the
                // parameter moved to Loading, the item is flagged and m_ReqCount raised, and null
                // is returned either way.
                case DbNeededParState.None:
                    {
                        DataView dv = m_NeededPars[par].LoadData();
                        if(dv == null)
                        {
                            if(m_NeededPars[par].State == DbNeededParState.Loading)
                            {
                                if(item!=null)
                                {
                                    item.m_NeedRefill = true;
                                }
                                m_ReqCount++;
                            }
                        }
                        else
                            return dv;
                        break;
                    }
            }
            
            return null;
        }

        /// <summary>
        /// Called once per finished load. For example, two items that asked for par 0 while it
        /// loaded are both flagged, and when the count drops from 1 to 0 in the Ready state both
        /// are refilled.
        /// </summary>
        internal void NeededParLoaded()
        {
            m_ReqCount--;

            if(m_ReqCount <= 0)
            {
                if(m_State == DbViewState.NeedReload)
                {
                    Reload();
                }
                else if(m_State == DbViewState.Reload)
                {
                    Refill();
                    m_State = DbViewState.Ready;
                }
                else
                {
                    foreach(DbAssignItem item in m_Items)
                    {
                        if(item.m_NeedRefill)
                        {
                            item.m_NeedRefill = false;
                            item.DisposeEvents();
                            item.Fill();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses a single shared assign item; AddingStart and AddingEnd enclose each batch of names,
        /// and later calls add more names to the same item.
        /// </summary>
        public virtual void AddProvidedParFromParent(params string[] parent_par_names)
        {
            if (m_ProvidedFromParent == null)
            {
                m_ProvidedFromParent = new DbAssignProvidedFromParent(this);
                AddAssign(m_ProvidedFromParent);
            }

            m_ProvidedFromParent.AddingStart();
            foreach (string name in parent_par_names)
            {
                m_ProvidedFromParent.AddParam(name);
            }
            m_ProvidedFromParent.AddingEnd();
        }

        /// <summary>
        /// Each call adds a separate assign item that exposes one column of needed parameter par
        /// under the given name.
        /// </summary>
        public void AddProvidedParFromColumn(string name, int par, string column)
        {
            DbAssignItem assign = new DbAssignProvidedFromPar(this, name, par, column);
            AddAssign(assign);
        }

        /// <summary>
        /// m_IsSelf marks a parameter whose change reloads this view too, not only its children.
        /// </summary>
        public class DbProvidedPar
        {
            public object m_Value;
            public bool m_IsSelf;

            public DbProvidedPar(object value)
            {
                m_Value = value;
                m_IsSelf = false;
            }
        }

        /// <summary>
        /// Nesting depth of ProvidedUpdateBegin/End; the two flags gather changes across the whole
        /// bracket.
        /// </summary>
        private int m_ProvidedUpdateCount = 0; 
        private bool m_ProvidedChange = false;
        private bool m_ProvidedSelf = false;
        /// <summary>
        /// Static, so only one reload cascade runs at a time over all views; m_ProvViews queues
        /// views for it.
        /// </summary>
        private static bool m_ProvUpdating = false;
        private static List<DbBasicView> m_ProvViews = null;
        /// <summary>
        /// Flags reset only at the outermost begin, so nested brackets add to the same change.
        /// </summary>
        public void ProvidedUpdateBegin()
        {
            if(m_ProvidedUpdateCount == 0)
            {
                m_ProvidedChange = false;
                m_ProvidedSelf = false;
            }

            m_ProvidedUpdateCount++;
        }

        /// <summary>
        /// At the outermost end, a change starts a cascade when none is running: reload self if a
        /// self parameter changed, then the children. Any ProvidedUpdateEnd reached during those
        /// reloads finds m_ProvUpdating set and only queues its own children, and the loop reloads
        /// them generation by generation. A view queued twice is reloaded twice.
        /// </summary>
        public void ProvidedUpdateEnd()
        {
            m_ProvidedUpdateCount--;
            
            if(m_ProvidedUpdateCount>0)
                return;

            if (m_ProvidedChange)
            {
                if (!m_ProvUpdating)
                {
                    m_ProvUpdating = true;
                    m_ProvViews = new List<DbBasicView>();

                    if (m_ProvidedSelf)
                        this.Reload();

                    foreach (DbBasicView v in m_Childs)
                    {
                        v.Reload();
                    }

                    while (m_ProvViews.Count > 0)
                    {
                        List<DbBasicView> lv = m_ProvViews;
                        m_ProvViews = new List<DbBasicView>();
                        foreach(DbBasicView v in lv)
                        {
                            v.Reload();
                        }
                    }

                    m_ProvUpdating = false;
                }
                else
                {
                    foreach (DbBasicView v in m_Childs)
                    {
                        m_ProvViews.Add(v);
                    }  
                }
            }
        }

        /// <summary>
        /// Change detection uses Equals: setting 5 then 5 again reloads nothing, while 5 then 6, a
        /// value then null, or null then a value counts as a change. A new name always counts as a
        /// change, but never as a self change. Outside a bracket the call acts as its own one-level
        /// bracket.
        /// </summary>
        public void SetProvidedPar(string name, object obj)
        {
            if(m_ProvidedUpdateCount == 0)
            {
                m_ProvidedChange = false;
                m_ProvidedSelf = false;
            }
            
            DbProvidedPar p;

            if(!m_ProvidedPars.TryGetValue(name, out p))
            {
                p = new DbProvidedPar(obj);
                m_ProvidedPars.Add(name, p);
                m_ProvidedChange = true;
            }
            else
            {
                if(p.m_Value != null)
                {
                    if(!p.m_Value.Equals(obj))
                    {
                        p.m_Value = obj;
                        m_ProvidedChange = true;
                        if(p.m_IsSelf)
                            m_ProvidedSelf = true;
                    }
                }
                else
                {
                    if(obj != null)
                    {
                        p.m_Value = obj;
                        m_ProvidedChange = true;
                        if(p.m_IsSelf)
                            m_ProvidedSelf = true;
                    }
                }
            }

            if(m_ProvidedUpdateCount == 0)
            {
                m_ProvidedUpdateCount = 1;
                ProvidedUpdateEnd();
            }
        }

        /// <summary>
        /// Null both for an unknown name and for a stored null.
        /// </summary>
        public object GetProvidedPar(string name)
        {
            DbProvidedPar par;
            if(m_ProvidedPars.TryGetValue(name, out par))
            {
                return par.m_Value;
            }

            return null;
        }

        public object GetProvidedParFromParent(string name)
        {
            if (m_Parent == null)
                return null;

            return m_Parent.GetProvidedPar(name);
        }

        /// <summary>
        /// Marks an existing entry, or creates one holding null, so a later SetProvidedPar that
        /// changes its value also reloads this view.
        /// </summary>
        public void SetProvidedParAsSelf(string name)
        {
            DbProvidedPar par;
            if (m_ProvidedPars.TryGetValue(name, out par))
            {
                par.m_IsSelf = true;
                return;
            }

            par = new DbProvidedPar(null);
            par.m_IsSelf = true;
            m_ProvidedPars.Add(name, par);        
        }

        /// <summary>
        /// The labels are updated on Reload, and the overlay is drawn only while ShowVisiblePar is
        /// on.
        /// </summary>
        public void SetVisiblePar(string par_name, params Label[] labels)
        {
            m_VisibleParName = par_name;
            m_ParLabels = labels;
        }

        /// <summary>
        /// Links both directions; do this before InitView, since MakeViewName builds the config
        /// name from the parent chain.
        /// </summary>
        public void AddChildView(DbBasicView view)
        {
            m_Childs.Add(view);
            view.m_Parent = this;
        }

        public void AddChildView(DbBasicView view, object par)
        {
            m_Childs.Add(view);
            view.m_Parent = this;
            view.SetParameter(par);
        }

        public void RemoveChildView(DbBasicView view)
        {
            m_Childs.Remove(view);
            view.m_Parent = null;
        }

        public DbBasicView GetParentView()
        {
            return m_Parent;
        }


         /// <summary>
         /// Jump from one view to the another one
         /// </summary>
         /// <param name="view">View to be activated</param>
         /// <param name="view_par">Activated view parameter</param>
         /// <param name="jump_par">Jump parameter</param>
        public static void Jump(Type view, object view_par, object jump_par)
        {
            // The view is not opened here; the request goes out as a JumpInvoked info event
            // with the type and both parameters.
            WrapperMain.InfoEventDelegate(WrapperInfoEvent.JumpInvoked, new object[] { view, view_par, jump_par });
        }
        

        

        /// <summary>
        /// Null is rejected. The item is filled at once when the view is visible; otherwise it
        /// waits for the deferred reload.
        /// </summary>
        public void AddAssign(DbAssignItem item)
        {
            if (item == null)
                throw new SystemException("Assign item cannot be null");
                
            m_Items.Add(item);
            item.DisposeEvents();

            if(Visible)
            {
                item.Fill();
            }
            else
            {
                m_NeedReload = true;
            }
        }

        /// <summary>
        /// Each Assign overload builds the binding for one control, column and par id, registers it
        /// through AddAssign and returns it for further setup.
        /// </summary>
        public DbAssignControl Assign(Control control, Control caption, int par, string column)
        {
            DbAssignControl assign = new DbAssignControl(this, control, caption, par, column);

            AddAssign(assign);

            return assign;
        }

        public DbAssignEnumControl Assign(Control control, Control caption, int par, string column, string enum_prefix)
        {
            DbAssignEnumControl assign = new DbAssignEnumControl(this, control, caption, par, column);

            // The enum filler is added before AddAssign, so the first Fill already uses it.
            assign.AddEnumFiller(null, enum_prefix);

            AddAssign(assign);

            return assign;
        }

        public DbAssignCheckBox Assign(CheckBox checkbox, Control caption, int par, string column)
        {
            DbAssignCheckBox assign = new DbAssignCheckBox(this, checkbox, caption, par, column);

            AddAssign(assign);

            return assign;
        }

        public DbAssignFastDataGrid Assign(FastDataGrid grid, Label caption, int par)
        {
            DbAssignFastDataGrid assign = new DbAssignFastDataGrid(this, grid, caption, par);

            AddAssign(assign);

            return assign;
        }

        public DbAssignNumericUpDown Assign(NumericUpDown up_down, Label caption, int par, string column, decimal mult)
        {
            DbAssignNumericUpDown assign = new DbAssignNumericUpDown(this, up_down, caption, par, column, mult);

            AddAssign(assign);

            return assign;
        }

        public DbAssignComboBox Assign(ComboBox combo, Control caption, int par, string column, string enum_prefix)
        {
            DbAssignComboBox assign = new DbAssignComboBox(this, combo, caption, par, column);

            assign.AddEnumFiller(null, enum_prefix);

            AddAssign(assign);

            return assign;
        }

        public DbAssignBitEdit Assign(CommonUtils.BitEdit bitedit, Control caption, int par, string column_name)
        {
            DbAssignBitEdit assign = new DbAssignBitEdit(this, bitedit, caption, par, column_name);
            AddAssign(assign);

            return assign;
        }

        public DbAssignIpAddress Assign(IpAddress ipAddr, Label caption, int par, string column_name, bool disappearing)
        {
            DbAssignIpAddress assign = new DbAssignIpAddress(this, ipAddr, caption, par, column_name, disappearing);
            AddAssign(assign);

            return assign;
        }





        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Reached from Component.Dispose(), which base.Dispose() in Dispose() calls; it
            // releases designer components and then the control itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DbBasicView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Name = "DbBasicView";
            this.Size = new System.Drawing.Size(604, 474);
            this.VisibleChanged += new System.EventHandler(this.DbBasicView_VisibleChanged);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
