using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
// *************************************************************************
using CommonUtils;
// *************************************************************************
namespace Wrapper
{
    /// <summary>
    /// Treeview naplnenej hieraraichiou aplikan,ch konexn, uchovvan v konfiguranm XML
    /// </summary>
    public class PbxTree : UserControl
    {

        #region Pbx filler to PbxTree class
        /// <summary>
        /// Uzl pro skupinu
        /// </summary>
        public class TreeNodePbxGroup : TreeNode
        {
            public PbxGroup m_Group;
            public TreeNodePbxGroup()
            {
            }
            
        }
        /// <summary>
        /// Uzl pro jednotlivou pbx
        /// </summary>
        public class TreeNodePbx : TreeNode
        {
            public Pbx m_Pbx;
            public TreeNodePbx()
            {
            }
        }
        /// <summary>
        /// Uzl pro jednotlivou konexi
        /// </summary>            
        public class TreeNodePbxConnection : TreeNode
        {
            /// <summary>
            /// Konex
            /// </summary>
            public PbxConnection m_Con;
            /// <summary>
            /// Pznak, e se jedn o konexi k jednotlivm sluebnm
            /// </summary>
            public bool m_Online;
            /// <summary>
            /// Porovnej z objektem
            /// </summary>
            /// <param name="obj">Tento objekt</param>
            /// <returns>true, pokud se shoduje</returns>
            public bool Cmp(object obj)
            {
                // Another node matches when it has the same connection and the same side. A bare
                // PbxConnection matches on the connection alone, so it matches both sides of a
                // Login connection.
                if (obj is TreeNodePbxConnection)
                {
                    return ((TreeNodePbxConnection)obj).m_Con == m_Con && ((TreeNodePbxConnection)obj).m_Online == m_Online;
                }
                if (obj is PbxConnection)
                {
                    return (PbxConnection)obj == m_Con;
                }

                // Any other object, including null, never matches.
                return false;
            }
        }

        /// <summary>
        /// Trda provd vizualizaci konex aplikan v PbxTree
        /// </summary>
        public class Filler
        {
            public static System.Drawing.Bitmap GroupOpened 
            {
                get { return Wrapper.Properties.Resources.GroupOpened; }
            }
            public static System.Drawing.Bitmap Group
            {
                get { return Wrapper.Properties.Resources.Group; }
            }
            public static System.Drawing.Bitmap Pbx
            {
                get { return Wrapper.Properties.Resources.Pbx; }
            }
            public static System.Drawing.Bitmap Connection
            {
                get { return Wrapper.Properties.Resources.Connection; }
            }
            public static System.Drawing.Bitmap AutoConnect
            {
                get { return Wrapper.Properties.Resources.AutoConnect; }
            }

            /// <summary>
            /// Konstruktor filleru
            /// </summary>
            /// <param name="Tree">Vizualizan Tree</param>
            /// <param name="VisibledNodes">Uren viditelnch uzl</param>
            public Filler(TreeView Tree, EVisibledNodes VisibledNodes)
            {
                m_Tree = Tree;
                m_VisibledNodes = VisibledNodes;
            }
            /// <summary>
            /// Konstruktor filleru
            /// </summary>
            /// <param name="Tree">Vizualizan Tree</param>
            public Filler(TreeView Tree)
                : this(Tree, EVisibledNodes.Connections)
            {
            }

            /// <summary>
            /// Tdic kompartor pro sortov podu pbx v treeview
            /// </summary>
            public class NodeSorter : System.Collections.IComparer
            {
                /// <summary>
                /// Groups sort before any other node. Nodes of the same kind sort by Text with the
                /// culture-sensitive String.Compare. Example: a group "Z" comes before a pbx "A".
                /// </summary>
                public int Compare(object x, object y)
                {
                    if (x is TreeNodePbxGroup)
                    {
                        if (!(y is TreeNodePbxGroup))
                        {
                            return -1;
                        }
                    } 
                    else
                    {
                        if (y is TreeNodePbxGroup)
                        {
                            return 1;
                        }
                    }
                    return String.Compare(((TreeNode)x).Text, ((TreeNode)y).Text);
                }
            }
            /// <summary>
            /// Uzli, kter byl vybran a mlo by zstat oznaen i po pekreslen Tree
            /// </summary>
            public TreeNode m_SelectedNode = null;
            /// <summary>
            /// Typ viditelnch uzli
            /// </summary>
            public EVisibledNodes m_VisibledNodes = PbxTree.EVisibledNodes.Pbxs;

            /// <summary>
            /// Prom, do nho se ve Fill vloh konknra strom aplikace
            /// </summary>
            private TreeView m_Tree;

            /// <summary>
            /// Vlo pbx grupu do Tree
            /// </summary>
            /// <param name="nodes">Uzli kolekce, do kterch se msto grupy vlo</param>
            /// <param name="group">PbxGroup, kter se pidv</param>
            /// <param name="selected">Prvek, kter by ml zstat oznaen i po pekreslen Tree</param>
            private void Insert(TreeNodeCollection nodes, PbxGroup group, object selected)
            {
                // vtvo uzel 
                TreeNodePbxGroup node = new TreeNodePbxGroup();
                node.Text = group.m_Name;
                node.m_Group = group;
                // Indices follow the order of the images added in the PbxTree constructor: 0 open
                // group, 1 group, 2 pbx, 3 connection, 4 auto login.
                node.SelectedImageIndex = 1;
                node.ImageIndex = 1;
                nodes.Add(node);

                // Compared with Equals against the model object, so a group or pbx stays selected
                // across rebuilds.
                if (selected != null && selected.Equals(group))
                    m_SelectedNode = node;

                // pibal pbx group
                foreach (PbxGroup g in group.m_PbxGroups)
                {
                    Insert(node.Nodes, g, selected);
                }

                // pibal pbxs
                foreach (Pbx p in group.m_Pbxs)
                {
                    Insert(node.Nodes, p, selected);
                }

                // Expand raises AfterExpand on the hosting PbxTree, which switches the group to
                // the open icon and writes m_Expanded back. It is called after the children have
                // been added.
                if (group.m_Expanded) node.Expand();
            }


            /// <summary>
            /// Vlo pbx do Tree
            /// </summary>
            /// <param name="nodes">Uzli kolekce, do kterch se msto pbx vlo</param>
            /// <param name="pbx">Pbx, kter se pidv</param>
            /// <param name="selected">Prvek, kter by ml zstat oznaen i po pekreslen Tree</param>
            private void Insert(TreeNodeCollection nodes, Pbx pbx, object selected)
            {
                TreeNodePbxConnection n;
                TreeNodePbxConnection f;
                // vlo pbx 
                TreeNodePbx pn = new TreeNodePbx();
                pn.Text = pbx.m_Name;
                pn.m_Pbx = pbx;
                pn.SelectedImageIndex = 2;
                pn.ImageIndex = 2;
                nodes.Add(pn);

                if (selected != null && selected.Equals(pbx))
                    m_SelectedNode = pn;
                

                if (m_VisibledNodes != EVisibledNodes.Pbxs)
                {
                    // pibal pbx connections
                    foreach (PbxConnection c in pbx.m_Connections)
                    {
                        // A connection in Login mode yields two nodes, an online one and an
                        // offline one. Both point at the same PbxConnection and differ only in
                        // m_Online. Online and Offline modes yield one node each.
                        if (c.m_Mode == DbMode.Online || c.m_Mode == DbMode.Login)
                        {
                            n = new TreeNodePbxConnection();
                            n.m_Con = c;
                            n.m_Online = true;
                            n.Text = c.m_Name + " - " + National.GetText("WRAPPER_ONLINE");
                            // Only the side named by m_AutoLogin gets the auto login icon (index
                            // 4). The value Login, written by AutoLoadAllNone, matches neither
                            // side, so it marks no node.
                            if (n.m_Con.m_AutoLogin == DbMode.Online)
                            {
                                n.SelectedImageIndex = 4;
                                n.ImageIndex = 4;
                            } 
                            else
                            {
                                n.SelectedImageIndex = 3;
                                n.ImageIndex = 3;
                            }
                                

                            pn.Nodes.Add(n);
                            // Only the first match is kept. A PbxConnection passed as selected
                            // matches both sides of a Login connection, so the online node wins.
                            // An old TreeNodePbxConnection matches only its own side.
                            if (m_SelectedNode == null && n.Cmp(selected) == true)
                                m_SelectedNode = n;
                        }
                        if (c.m_Mode == DbMode.Offline || c.m_Mode == DbMode.Login)
                        {
                            f = new TreeNodePbxConnection();
                            f.m_Con = c;
                            f.m_Online = false;
                            f.Text = c.m_Name + " - " + National.GetText("WRAPPER_OFFLINE");
                            if (f.m_Con.m_AutoLogin == DbMode.Offline)
                            {
                                f.SelectedImageIndex = 4;
                                f.ImageIndex = 4;
                            }
                            else
                            {
                                f.SelectedImageIndex = 3;
                                f.ImageIndex = 3;
                            }

                            pn.Nodes.Add(f);
                            if (m_SelectedNode == null && f.Cmp(selected) == true)
                                m_SelectedNode = f;
                        }
                    }

                    // Reached only when connections are shown; in Pbxs mode a pbx has no child
                    // nodes.
                    if (pbx.m_Expanded) pn.Expand();
                }
            }


            /// <summary>
            /// Naplnn pbx tree informacemi z XML
            /// </summary>
            /// <param name="selected">Prvek, kter by ml zstat oznaen i po pekreslen Tree</param>
            public void FeedTreeView(object selected)
            {
                // The current selection is read before the nodes are cleared, so it can be
                // restored after the rebuild.
                TreeNode last_selected = m_Tree.SelectedNode;

                m_Tree.BeginUpdate();
                m_Tree.TreeViewNodeSorter = new NodeSorter();
                m_Tree.SuspendLayout();

                m_Tree.SelectedNode = last_selected;
                if (selected == null)
                {
                    if (m_Tree.SelectedNode is PbxTree.TreeNodePbxGroup)
                    {
                        selected = ((PbxTree.TreeNodePbxGroup)m_Tree.SelectedNode).m_Group;
                    }
                    else if (m_Tree.SelectedNode is PbxTree.TreeNodePbx)
                    {
                        selected = ((PbxTree.TreeNodePbx)m_Tree.SelectedNode).m_Pbx;
                    }
                    else if (m_Tree.SelectedNode is PbxTree.TreeNodePbxConnection)
                    {
                        // The old connection node is kept rather than its PbxConnection, so that
                        // Cmp also matches m_Online and the same side is reselected. Groups and
                        // pbxs are matched through their model objects, because every node is
                        // recreated.
                        selected = m_Tree.SelectedNode;
                    }
                }
                // From here every node is rebuilt from PbxStorage, so references to old nodes no
                // longer belong to the tree.
                m_Tree.Nodes.Clear();
                m_SelectedNode = null;

                // nejprve grupy
                foreach (PbxGroup g in PbxStorage.m_MainPbxGroup.m_PbxGroups)
                {
                    Insert(m_Tree.Nodes,g, selected);
                }

                // pbx, to uzivateli v rootu
                foreach (Pbx p in PbxStorage.m_MainPbxGroup.m_Pbxs)
                {
                    Insert(m_Tree.Nodes, p, selected);
                }

                // Orders each level with NodeSorter, so the insertion order above does not decide
                // what is shown.
                m_Tree.Sort();

                // Becomes null when nothing matched, which leaves the tree without a selection.
                m_Tree.SelectedNode = m_SelectedNode;
                m_Tree.ResumeLayout();
                m_Tree.EndUpdate();

                if (m_Tree.SelectedNode != null)
                {
                    m_Tree.SelectedNode.EnsureVisible();
                }
            }

            /// <summary>
            /// Naplnn pbx tree informacemi z XML
            /// </summary>
            public void FeedTreeView()
            {
                FeedTreeView(null);
            }
        }

        #endregion
        #region Events


        /// <summary>
        /// Raised from treeView1_AfterSelect, with the inner tree view as sender.
        /// </summary>
        TreeViewEventHandler m_AfterSelect;
        /// <summary>
        /// Occurs after selection any node in pbx tree.
        /// </summary>   
        [
        Description("Occurs after selection any node in pbx tree.")
        ]
        public event TreeViewEventHandler AfterSelect
        {
            add { m_AfterSelect += value; }
            remove { m_AfterSelect -= value; }
        }

        /// <summary>
        /// Raised from treeView1_DoubleClick, with the inner tree view as sender.
        /// </summary>
        EventHandler m_TreeDoubleClick;
        /// <summary>
        /// Occurs when tree is double clicked.
        /// </summary>
        [
        Description("Occurs when tree is double clicked.")
        ]
        public event EventHandler TreeDoubleClick
        {
            add { m_TreeDoubleClick += value; }
            remove { m_TreeDoubleClick -= value; }
        }


        #endregion

        #region Properties

        /// <summary>
        /// After a drop the tree raises DragDropDone, which treeView1_DragDropDone handles to
        /// update the stored settings.
        /// </summary>
        CommonUtils.DragDropTreeView treeView1; private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList1;

        /// <summary>
        /// Determine which nodes are visible. 
        /// </summary>   
        [
        Browsable(true),
        Description("Determine which nodes are visible.")
        ]
        public EVisibledNodes VisibledNodes
        {
            // Takes effect on the next Feed; the tree is not refilled here.
            set { m_TreeFiller.m_VisibledNodes = value; }
            get { return m_TreeFiller.m_VisibledNodes; }
        }

        /// <summary>
        /// Context menu of pbx tree.
        /// </summary>   
        [
        Browsable(true),
        Description("Context menu of pbx tree.")
        ]
        public ContextMenuStrip TreeMenuStrip
        {
            set { treeView1.ContextMenuStrip = value; }
            get { return treeView1.ContextMenuStrip; }
        }

        /// <summary>
        /// SelectedNode
        /// </summary>
        public TreeNode SelectedNode
        {
            get { return treeView1.SelectedNode; }
        }
        /// <summary>
        /// Tree font 
        /// </summary>
        public Font TreeFont
        {
            set { treeView1.Font = value; }
            get { return treeView1.Font; }
        }

        /// <summary>
        /// Allows moving pbxs.
        /// </summary>   
        [
        Browsable(true),
        Description("Allows moving pbxs.")
        ]
        public bool AllowDragDrop
        {
            set { treeView1.AllowDragDrop = value; }
            get { return treeView1.AllowDragDrop; }
        }


        #endregion

        #region Private members

        /// <summary>
        /// Tda vykonvajc plnn pbx tree
        /// </summary>
        private Filler m_TreeFiller;

        /// <summary>
        /// Typu zobrazench dat v tree.
        /// </summary>
        public enum EVisibledNodes
        {
            /// <summary>
            /// na tree se zobrazuj jen pbxko bez uzlu jejich spojen.
            /// </summary>
            Pbxs = 0,
            /// <summary>
            /// na tree se zobrazuj veker dostupn sp sluebn databze. 
            /// </summary>
            Connections = 1
        }
        #endregion

        #region Construction
        /// <summary>
        /// Konkruktor pbxtree
        /// </summary>
        public PbxTree()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // This constructor shows connection nodes. The field initializer Pbxs is always
            // overwritten by a Filler constructor.
            m_TreeFiller = new Filler(treeView1);
            // Dragging is on by default; AllowDragDrop turns it off.
            treeView1.AllowDragDrop = true;

            // Replaces the 8-bit depth set in InitializeComponent.
            imageList1.ColorDepth = ColorDepth.Depth24Bit;
            imageList1.Images.Clear();
            // The order of these Add calls fixes the image indices used by Filler and by the
            // expand and collapse handlers. Reordering them changes every icon.
            imageList1.Images.Add(Wrapper.Properties.Resources.GroupOpened);
            imageList1.Images.Add(Wrapper.Properties.Resources.Group);
            imageList1.Images.Add(Wrapper.Properties.Resources.Pbx);
            imageList1.Images.Add(Wrapper.Properties.Resources.Connection);
            imageList1.Images.Add(Wrapper.Properties.Resources.AutoConnect);

            treeView1.AfterExpand += new TreeViewEventHandler(treeView1_AfterExpand);
            treeView1.AfterCollapse += new TreeViewEventHandler(treeView1_AfterCollapse);
        }
        #endregion
        #region Exported functions
        /// <summary>
        /// Naplnn pbx tree informacemi z XML
        /// </summary>
        public void Feed()
        {
            m_TreeFiller.FeedTreeView();
        }

        void treeView1_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            if (e.Node is TreeNodePbxGroup)
            {
                e.Node.SelectedImageIndex = 1;
                e.Node.ImageIndex = 1;
                ((TreeNodePbxGroup)e.Node).m_Group.m_Expanded = false;
            }
            else if (e.Node is TreeNodePbx)
            {
                ((TreeNodePbx)e.Node).m_Pbx.m_Expanded = false;
            }
        }

        void treeView1_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if (e.Node is TreeNodePbxGroup)
            {
                e.Node.SelectedImageIndex = 0;
                e.Node.ImageIndex = 0;
                ((TreeNodePbxGroup)e.Node).m_Group.m_Expanded = true;
            }
            else if (e.Node is TreeNodePbx)
            {
                ((TreeNodePbx)e.Node).m_Pbx.m_Expanded = true;
            }
        }

        void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // value
            if (m_AfterSelect != null)
            {
                // Invokes the delegates.
                m_AfterSelect(sender, e);
            }
        }

        /// <summary>
        /// Vytvoen grupy.
        /// </summary>
        public void CreateGroup()
        {
            // With nothing selected or a root-level node selected, the group goes to the root,
            // even when that node is a group. Otherwise it becomes a sibling of the selected node,
            // and only when that node's parent is a group. A connection's parent is a pbx, so in
            // that case nothing is created.
            if (treeView1.SelectedNode == null || treeView1.SelectedNode.Parent == null)
            {
                CreateGroup(null);
            } 
            else
            {
                if (treeView1.SelectedNode.Parent is TreeNodePbxGroup)
                {
                    TreeNodePbxGroup parent = ((TreeNodePbxGroup)treeView1.SelectedNode.Parent);
                    CreateGroup(parent);
                }
            }
        }

        /// <summary>
        /// Vytvoen grupy vnoen do selectnut grupy
        /// </summary>
        public void CreateToGroup()
        {
            // Creates a child of the selected group; any other selection does nothing.
            if (treeView1.SelectedNode != null && treeView1.SelectedNode is TreeNodePbxGroup)
            {
                TreeNodePbxGroup parent = ((TreeNodePbxGroup)treeView1.SelectedNode);
                CreateGroup(parent);
            }
        }

        private void CreateGroup(TreeNodePbxGroup parent)
        {
            // edituj jmno
            SelectName Sn = new SelectName();
            if (Sn.ShowDialog() == DialogResult.OK)
            {
                // A name must be unique across the whole group hierarchy, the main group included.
                // The comparison is case-sensitive, and pbx names are not checked.
                if (!CheckGroupName(PbxStorage.m_MainPbxGroup, Sn.textBox1.Text))
                {
                    MessageBox.Show(National.GetText("WRAPPER_LOGIN_CREATE_GROUP_EXISTS"),
                        National.GetText("COMMON_APP_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                
                PbxGroup g = new PbxGroup();
                g.m_Name = Sn.textBox1.Text;
                if (parent == null)
                {
                    PbxStorage.m_MainPbxGroup.m_PbxGroups.Add(g);
                }
                else
                {
                    parent.m_Group.m_PbxGroups.Add(g);
                }
                m_TreeFiller.FeedTreeView(g);
            }
            // Also saved when the dialog is cancelled; a rejected name returns before saving.
            PbxStorage.SaveSettings();
        }

        /// <summary>
        /// Returns true when no group in the subtree, the starting group included, has this name.
        /// It stops at the first match.
        /// </summary>
        private bool CheckGroupName(PbxGroup group, string name)
        {
            if (group.m_Name == name)
                return false;

            foreach (PbxGroup g in group.m_PbxGroups)
            {
                if (CheckGroupName(g, name) == false)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Vytvoen pbx
        /// </summary>
        public void CreatePbx()
        {
            // Same placement rules as CreateGroup.
            if (treeView1.SelectedNode == null || treeView1.SelectedNode.Parent == null)
            {
                CreatePbx(null);
            }
            else
            {
                if (treeView1.SelectedNode.Parent is TreeNodePbxGroup)
                {
                    TreeNodePbxGroup parent = ((TreeNodePbxGroup)treeView1.SelectedNode.Parent);
                    CreatePbx(parent);
                }
            }
        }

        /// <summary>
        /// Vytvoen pbx do grupy
        /// </summary>
        public void CreatePbxToGroup()
        {
            if (treeView1.SelectedNode != null && treeView1.SelectedNode is TreeNodePbxGroup)
            {
                TreeNodePbxGroup parent = ((TreeNodePbxGroup)treeView1.SelectedNode);
                CreatePbx(parent);
            }
        }

        private void CreatePbx(TreeNodePbxGroup parent)
        {
            // uloit do poadovaneho adresare po confirmu
            string temp_dir = Path.Combine(WrapperMain.m_StorageDir, "Pbx");
            string dir;
            int i = 1;
            // Takes the first free numbered folder. With Pbx1 and Pbx2 present, Pbx3 is created.
            // The folder exists before the dialog opens.
            while (true)
            {
                dir = temp_dir + i.ToString();
                if (Directory.Exists(dir) == false)
                {
                    // zaloi docasny adresar...
                    Directory.CreateDirectory(dir);
                    temp_dir = dir;
                    break;
                }
                i++;
            }

            PbxParams f = new PbxParams();
            Pbx pbx = new Pbx();

            pbx.m_Storage = temp_dir;
            f.m_Pbx = pbx;
            // kvli zobrazen defaultn ikony bude expanded = true
            pbx.m_Expanded = true;

            if (f.ShowDialog() == DialogResult.OK)
            {
                // The pbx is stored only if its first connection is also created. Cancelling
                // either dialog discards the pbx, and its new folder is deleted.
                if (CreateCon(pbx, false) == true)
                {
                    // i do PbxTree struktury
                    if (parent == null)
                    {
                        PbxStorage.m_MainPbxGroup.m_Pbxs.Add(pbx);
                    }
                    else
                    {
                        parent.m_Group.m_Pbxs.Add(pbx);
                    }

                    // The dialog may point m_Storage elsewhere. Full paths are compared, so two
                    // spellings of the same folder count as equal and a folder still in use is
                    // kept.
                    if (Path.GetFullPath(temp_dir) == Path.GetFullPath(pbx.m_Storage))
                        temp_dir = null;

                    m_TreeFiller.FeedTreeView(pbx);
                }
            }

            // pokud se docasna sloka nepouila, tak ji zrui
            if (temp_dir != null)
            {
                try
                {
                    // Without recursion the delete fails on a non-empty folder. The exception is
                    // swallowed and such a folder stays on disk.
                    Directory.Delete(temp_dir);
                }
                catch { ;}
            }
            // Runs even when the pbx was discarded.
            PbxStorage.SaveSettings();
        }

        /// <summary>
        /// Vytvoen konexe do Pbx
        /// </summary>
        public void CreateCon()
        {
            Pbx pbx = null;
            if (treeView1.SelectedNode == null)
                return;

            // The target is the selected pbx or the pbx above a selected connection. A selected
            // group gives no target.
            if (treeView1.SelectedNode is TreeNodePbx)
            {
                pbx = ((TreeNodePbx)treeView1.SelectedNode).m_Pbx;
            }
            else if (treeView1.SelectedNode.Parent is TreeNodePbx)
            {
                pbx = ((TreeNodePbx)treeView1.SelectedNode.Parent).m_Pbx;
            }
            if (pbx == null)
                return;

            CreateCon(pbx, true);
        }

        private bool CreateCon(Pbx pbx, bool feed)
        {
            // vytvo k ni connection a uloen v konfiguraci
            ConParams f = new ConParams();
            f.m_Connection = new PbxConnection();
            f.m_PbxName = pbx.m_Name;

            if (f.ShowDialog() == DialogResult.OK)
            {
                // The dialog fills in the new connection. It is appended only on OK, and the
                // settings are saved at once.
                pbx.m_Connections.Add(f.m_Connection);

                m_TreeFiller.FeedTreeView(f.m_Connection);

                // uloit cel konfiguraci do XML
                PbxStorage.SaveSettings();

                return true;
            }
            return false;
        }


        /// <summary>
        /// Smazn pbx with confirm 
        /// </summary>
        public void Delete(bool promptDialog)
        {
            // The confirmation is asked before checking that anything is selected.
            if (promptDialog)
            {
                if (MessageBox.Show(National.GetText("COMMON_OBJECT_DELETE_CONFIRM"),
                    National.GetText("COMMON_APP_NAME"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
            }

            if (treeView1.SelectedNode == null)
                return;
        
            // Removing a group drops its whole subtree of groups and pbxs from the stored
            // settings.
            if (treeView1.SelectedNode is TreeNodePbxGroup)
            {
                PbxGroup group = ((TreeNodePbxGroup)treeView1.SelectedNode).m_Group;
                //smazat z vnejsi konfigurace, ktera je v PbxStorage.m_MainPbxGroup
                if (treeView1.SelectedNode.Parent == null)
                {
                    PbxStorage.m_MainPbxGroup.m_PbxGroups.Remove(group);
                }
                else if (treeView1.SelectedNode.Parent is TreeNodePbxGroup)
                {
                    PbxGroup parent = ((TreeNodePbxGroup)treeView1.SelectedNode.Parent).m_Group;
                    parent.m_PbxGroups.Remove(group);
                }
            }
            else if (treeView1.SelectedNode is TreeNodePbx)
            {
                Pbx pbx = ((TreeNodePbx)treeView1.SelectedNode).m_Pbx;

                //smazat z vnejsi konfigurace, ktera je v PbxStorage.m_MainPbxGroup
                // Aplikace bez grupy
                if (treeView1.SelectedNode.Parent == null)
                {
                    PbxStorage.m_MainPbxGroup.m_Pbxs.Remove(pbx);
                }
                else if (treeView1.SelectedNode.Parent is TreeNodePbxGroup)
                {
                    PbxGroup group = ((TreeNodePbxGroup)treeView1.SelectedNode.Parent).m_Group;
                    group.m_Pbxs.Remove(pbx);
                }
            }
            else if (treeView1.SelectedNode is TreeNodePbxConnection)
            {
                PbxConnection con = ((TreeNodePbxConnection)treeView1.SelectedNode).m_Con;
                if (treeView1.SelectedNode.Parent is TreeNodePbx)
                {
                    Pbx pbx = ((TreeNodePbx)treeView1.SelectedNode.Parent).m_Pbx;

                    // For a Login connection only the selected side is removed, by switching the
                    // mode to the other side, and the connection is kept. Any other mode removes
                    // the whole connection.
                    if (con.m_Mode == DbMode.Login)
                    {
                        // jedna se o connection na pbx i do sluebny, jedna se primrn odebrat jednu z nich
                        if (((TreeNodePbxConnection)treeView1.SelectedNode).m_Online == true)
                        {
                            con.m_Mode = DbMode.Offline;
                        }
                        else
                        {
                            con.m_Mode = DbMode.Online;
                        }
                    }
                    else
                    {
                        pbx.m_Connections.Remove(con);
                    }
                }
            }
            PbxStorage.SaveSettings();
            // With null, FeedTreeView tries to reselect the node that was selected before the
            // delete.
            m_TreeFiller.FeedTreeView(null);
        }

        /// <summary>
        /// plna informac pro vybranou connection
        /// </summary>
        public void Edit()
        {
            if (treeView1.SelectedNode == null)
                return;

            if (treeView1.SelectedNode is TreeNodePbxGroup)
            {
                TreeNodePbxGroup p = (TreeNodePbxGroup)treeView1.SelectedNode;
                PbxGroup group = (p).m_Group;

                // edituj jmno
                SelectName Sn = new SelectName();
                Sn.textBox1.Text = group.m_Name;
                if (Sn.ShowDialog() == DialogResult.OK)
                {
                    group.m_Name = Sn.textBox1.Text;
                    m_TreeFiller.FeedTreeView(group);
                }
            }
            else if (treeView1.SelectedNode is TreeNodePbx)
            {
                TreeNodePbx p = (TreeNodePbx)treeView1.SelectedNode;
                Pbx pbx = (p).m_Pbx;

                PbxParams f = new PbxParams();
                f.m_Pbx = pbx;

                if (f.ShowDialog() == DialogResult.OK)
                {
                    // i do PbxTree struktury
                    m_TreeFiller.FeedTreeView(pbx);
                }
            }
            else if (treeView1.SelectedNode is TreeNodePbxConnection)
            {
                PbxConnection con = ((PbxTree.TreeNodePbxConnection)treeView1.SelectedNode).m_Con;

                // vytvo k ni connection a uloen v konfiguraci
                ConParams f = new ConParams();
                f.m_Connection = con;
                // The pbx name is passed only when the connection sits under a pbx node.
                if (treeView1.SelectedNode.Parent is TreeNodePbx)
                {
                    f.m_PbxName = ((TreeNodePbx)treeView1.SelectedNode.Parent).m_Pbx.m_Name;
                }


                if (f.ShowDialog() == DialogResult.OK)
                {
                    // pibal pbx
                    m_TreeFiller.FeedTreeView((PbxConnection)con);

                }
            }
            // Saved whether or not a dialog was confirmed.
            PbxStorage.SaveSettings();
        }

        /// <summary>
        /// Set autologin value for NONE
        /// </summary>
        /// <param name="pbx">Sln, jej se daj loginy zkontrolovat</param>
        private void AutoLoadAllNone(Pbx pbx)
        {
            // Login serves as the marker for no auto login, because Insert shows the auto login
            // icon only for Online or Offline.
            foreach (PbxConnection con in pbx.m_Connections)
            {
                // interne plati ze pokud je autologin zaskrtnuty bud k sluebne nebo na aplikaci, tak i zbytek je zaskrtnuty
                con.m_AutoLogin = DbMode.Login;
            }
        }

        /// <summary>
        /// Set autologin value for NONE
        /// </summary>
        /// <param name="group">Grupa, jej se daj loginy zkontrolovat</param>
        private void AutoLoadAllNone(PbxGroup group)
        {
            // Nested groups are reset before the pbxs of this group.
            foreach (PbxGroup g in group.m_PbxGroups) AutoLoadAllNone(g);

            foreach (Pbx pbx in group.m_Pbxs)
            {
                AutoLoadAllNone(pbx);
            }

        }

        /// <summary>
        /// Nastav auto login pro vybranou connection
        /// </summary>
        public bool SetAutoLogin()
        {
            TreeNodePbxConnection c;

            // Stays false when the selection is not a connection. The settings are still saved and
            // the tree refilled.
            bool Ret = false;
            if (treeView1.SelectedNode is TreeNodePbxConnection)
            {
                c = (TreeNodePbxConnection)treeView1.SelectedNode;
                // interne plati ze pokud je autologin zaskrtnuty bud k sluebne nebo na aplikaci, tak i zbytek je zaskrtnuty
                AutoLoadAllNone(PbxStorage.m_MainPbxGroup);


                // Every connection in the whole storage is reset first, so at most one connection
                // keeps auto login.
                if (c.m_Online == true)
                {
                    // jedna se o online login
                    c.m_Con.m_AutoLogin = DbMode.Online;
                }
                else
                {
                    // jedna se o offline login
                    c.m_Con.m_AutoLogin = DbMode.Offline;
                }
                Ret = true;                    
            }
            PbxStorage.SaveSettings();
            m_TreeFiller.FeedTreeView(null);
            return Ret;
        }

        /// <summary>
        /// Zruen auto login pro vbranou connection
        /// </summary>
        public void CancelAutoLogin()
        {
            // interne plati ze pokud je autologin zaskrtnuty bud k sluebne nebo na aplikaci, tak i zbytek je zaskrtnuty
            AutoLoadAllNone(PbxStorage.m_MainPbxGroup);
            PbxStorage.SaveSettings();
            m_TreeFiller.FeedTreeView(null);
        }

        #endregion Exported functions

        private void treeView1_DragDropDone(System.Windows.Forms.TreeNode drag_node, System.Windows.Forms.TreeNode drop_node)
        {
            // InSameBranch is true when drop is drag itself or lies below it. A group moved into
            // its own subtree would be detached from the tree, so such drops are ignored and
            // nothing is saved.
            if (InSameBranch(drag_node, drop_node) == false)
            {
                DoMove(drag_node, drop_node);
                PbxStorage.SaveSettings();
            }
        }

        #region Je se dostisk

        /// <summary>
        /// Funkce move provedn tahnutm mezi tree.
        /// </summary>
        /// <param name="drag">Zdrojov Node</param>
        /// <param name="drop">Clov node nebo null v pppad, e se m node umstit do rootu stromu</param>
        private void MoveNode(TreeNode drag, TreeNode drop)
        {
            this.treeView1.BeginUpdate();
            // 1. udlat strom
            if (drag.Parent != null)
            {
                // The model entry is removed while drag.Parent is still set, because removing the
                // node from its collection clears Parent. Insert places groups and pbxs only under
                // group nodes, so a non-null parent here is a group.
                if (drag is PbxTree.TreeNodePbxGroup)
                {
                    ((PbxTree.TreeNodePbxGroup)drag.Parent).m_Group.m_PbxGroups.Remove(((TreeNodePbxGroup)drag).m_Group);
                }
                else if (drag is PbxTree.TreeNodePbx)
                {
                    ((PbxTree.TreeNodePbxGroup)drag.Parent).m_Group.m_Pbxs.Remove(((TreeNodePbx)drag).m_Pbx);
                }
                drag.Parent.Nodes.Remove(drag);
            }
            else
            {
                if (drag is PbxTree.TreeNodePbxGroup)
                {
                    PbxStorage.m_MainPbxGroup.m_PbxGroups.Remove(((TreeNodePbxGroup)drag).m_Group);
                }
                else if (drag is PbxTree.TreeNodePbx)
                {
                    PbxStorage.m_MainPbxGroup.m_Pbxs.Remove(((TreeNodePbx)drag).m_Pbx);
                }
                this.treeView1.Nodes.Remove(drag);
            }

            if (drag is PbxTree.TreeNodePbxGroup)
            {
                if (drop != null)
                {
                    ((TreeNodePbxGroup)drop).m_Group.m_PbxGroups.Add(((TreeNodePbxGroup)drag).m_Group);
                }
                else
                {
                    PbxStorage.m_MainPbxGroup.m_PbxGroups.Add(((TreeNodePbxGroup)drag).m_Group);
                }
            }
            else if (drag is PbxTree.TreeNodePbx)
            {
                if (drop != null)
                {
                    ((TreeNodePbxGroup)drop).m_Group.m_Pbxs.Add(((TreeNodePbx)drag).m_Pbx);
                }
                else
                {
                    PbxStorage.m_MainPbxGroup.m_Pbxs.Add(((TreeNodePbx)drag).m_Pbx);
                }
            }

            // 2. udlat kolekci
            if (drop != null)
                drop.Nodes.Add(drag);
            else
                this.treeView1.Nodes.Add(drag);

            // The node itself is moved rather than rebuilt, so its children go with it.
            this.treeView1.EndUpdate();
        }

        /// <summary>
        /// Provedn pesunu z drag do drop.
        /// </summary>
        /// <param name="drag">Node, kter se bude pesouvat </param>
        /// <param name="drop">Node, dokud se m node pesunout</param>
        private void DoMove(TreeNode drag, TreeNode drop)
        {
            // Pokud je uzel konexe, tak se neda pesouvat
            if (drag is PbxTree.TreeNodePbxConnection)
                return;

            // A drop on a pbx moves drag into that pbx's parent, and a drop on a connection moves
            // it into its pbx's parent. A null parent means the root. A null drop matches no case,
            // so nothing moves.
            if (drop is PbxTree.TreeNodePbxGroup)
            {
                MoveNode(drag, drop);
            }
            if (drop is PbxTree.TreeNodePbx)
            {
                MoveNode(drag, drop.Parent);
            }
            if (drop is PbxTree.TreeNodePbxConnection)
            {
                if (drop.Parent != null)
                    MoveNode(drag, drop.Parent.Parent);
            }
        }


        /// <summary>  
        /// Function called from event DragOver and retrieves if drop node is child part of drag node.
        /// </summary>  
        /// <returns> true - drag is in the same branch as drop </returns> 
        /// <param name="drag">Node tahnut myi. </param> 
		/// <param name="drop">Node kam se probh.</param>
        private bool InSameBranch(TreeNode drag, TreeNode drop)
        {
            // Walks from drop up to the root; reaching null means drag is not an ancestor of drop.
            if (drop == null) return false;
            if (drag == drop) return true;
            return InSameBranch(drag, drop.Parent);
        }

        #endregion Je se dostisk

        private void treeView1_DoubleClick(object sender, EventArgs e)
        {
            // value
            if (m_TreeDoubleClick != null)
            {
                // Invokes the delegates.
                m_TreeDoubleClick(sender, e);
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Metoda povinn pro Designer Support - neupravujte
        /// obsah this metody v editoru kdu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.treeView1 = new CommonUtils.DragDropTreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.AllowDrop = true;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.treeView1.HideSelection = false;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.MoveRootEnabled = true;
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(402, 302);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.DoubleClick += new System.EventHandler(this.treeView1_DoubleClick);
            this.treeView1.DragDropDone += new CommonUtils.DragDropTreeView.DragDropDoneHandler(this.treeView1_DragDropDone);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
            // 
            // PbxTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeView1);
            this.Name = "PbxTree";
            this.Size = new System.Drawing.Size(402, 302);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
