/*
 * A WinForms view shows routers and router groups in a drag-and-drop tree and acts on them through
 * a context menu. Init reads m_Parameter to choose between the plain and the complex router
 * tables, registers those tables and builds an AssignRoutersTreeView that ties them to treeView1.
 * Most menu handlers either create a CCAddDb or CCDeleteDb helper or run a named script through
 * DbXmlExecutor, passing a callback that runs when the task finishes. Multi-step actions chain
 * these callbacks, and state such as m_Init, m_Handle and openFileDialog1.FileName carries from
 * one step to the next. Each script run that is started after BeginUpdate gets its matching
 * EndUpdate in the callback.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using Wrapper;
using CommonUtils;

namespace AdminAPI.CC.Routers
{
    public partial class RoutersList : DbBasicView
    {
        /// <summary>
        /// Links the router and group tables to treeView1. It is created in Init, so every menu
        /// handler and callback depends on Init having run.
        /// </summary>
        AssignRoutersTreeView m_ListBox;
        /// <summary>
        /// Handle returned by AddNeededPar for the routers table. The delete confirmations and
        /// GetNeededPar use it to refer to that table.
        /// </summary>
        int m_Routers;
        int m_RoutersGroup;
        /// <summary>
        /// Handle of the XML file loaded in initFromFileDone. RemoveHandle frees it after
        /// CCInitRouters completes.
        /// </summary>
        int m_Handle;
        /// <summary>
        /// The profile dialog is kept here so that initDone, which runs after the removal script
        /// finishes, can still read the profile chosen in comboBox1.
        /// </summary>
        AdminAPI.CC.Xml.CCInitXmlProfile m_Init;
        /// <summary>
        /// Filled by RoutersList_LoadCustomConfig and passed to the tree view in Init.
        /// RoutersList_SaveCustomConfig writes the selected node's type and id back into it.
        /// </summary>
        public RouterTreeCfg m_Cfg;
        bool m_IsComplex;

        public RoutersList()
        {
            InitializeComponent();
            // RoutersList_LoadCustomConfig casts the item it receives to RouterTreeCfg, so the
            // type registered here must match that cast.
            AddCustomConfig(typeof(RouterTreeCfg), true);
        }

        public override void Init()
        {
            // Complex mode is chosen only when the parameter's text is exactly "complex". A null
            // parameter, or any other value, gives plain routers.
            m_IsComplex = m_Parameter != null && m_Parameter.ToString() == "complex";
            if (m_IsComplex)
            {
                // The complex routers table is requested without a RouterType column. For this
                // reason contextMenuStrip1_Opening checks Columns.Contains before it reads that
                // column.
                m_Routers = AddNeededPar("CCT_COMPLEX_ROUTERS", "", "Name,RouterGroupId", null, "Name");
                m_RoutersGroup = AddNeededPar("CCT_COMPLEX_ROUTERS_GROUPS", "", "Name,RouterGroupId", null, "Name");
            }
            else
            {
                m_Routers = AddNeededPar("CCT_ROUTERS", "", "Name,RouterType,RouterGroupId", null, "Name");
                m_RoutersGroup = AddNeededPar("CCT_ROUTERS_GROUPS", "", "Name,RouterGroupId", null, "Name");
            }
            // m_Cfg is passed with whatever value it holds at this point. If no configuration has
            // been loaded yet, it is still null.
            m_ListBox = new AssignRoutersTreeView(this, treeView1, m_Routers, m_RoutersGroup, m_IsComplex, m_Cfg);
            AddAssign(m_ListBox);
            treeView1.DragDropDone += new DragDropTreeView.DragDropDoneHandler(treeView1_DragDropDone);
            // The handlers behind these items run plain-router scripts such as CCRemoveAllRouters,
            // CCInitRouters and CCExportRouters. They are therefore hidden in complex mode.
            defaultToolStripMenuItem.Visible = !m_IsComplex;
            toolStripMenuItem2.Visible = !m_IsComplex;
            inicializujZeSouboruToolStripMenuItem.Visible = !m_IsComplex;
            aktualizovatRouterToolStripMenuItem.Visible = !m_IsComplex;
            aktualizovatZeSouboruToolStripMenuItem.Visible = !m_IsComplex;
            exportovatDoSouboruToolStripMenuItem.Visible = !m_IsComplex;
            exportovatRouterToolStripMenuItem.Visible = !m_IsComplex;
        }

        void treeView1_DragDropDone(TreeNode drag_node, TreeNode drop_node)
        {
            m_ListBox.DoDragDrop(drag_node, drop_node);
        }
        
        /// <summary>
        /// Returns the group that a new item should go into. If a group is selected, this is that
        /// group's own Id. If a router inside a group is selected, it is the parent group's Id. If
        /// nothing is selected, or the selected router sits at the root, it is -1. For example, a
        /// router under the group with Id 5 gives 5.
        /// </summary>
        decimal GetGroupId()
        {
            decimal id = -1;
            DataRow list_row = m_ListBox.GetSelectedRow();
            if (list_row != null)
            {
                if (m_ListBox.GetSelectedNodeType() == NodeType.Group)
                    id = (decimal)list_row["Id"];
                else
                {
                    RouterNode node = treeView1.SelectedNode as RouterNode;
                    if (node != null && node.Parent != null)
                    {
                        RouterNode parent = node.Parent as RouterNode;
                        if (parent != null)
                            id = (decimal)parent.m_Row["Id"];
                    }
                }
            }
            return id;
        }

        /// <summary>
        /// RouterDone receives the finished insert task and selects the new router in the tree.
        /// </summary>
        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AdminAPI.CC.Add.CCAddDb db = new AdminAPI.CC.Add.CCAddDb(m_Accessor, m_ListBox);
            if (m_IsComplex)
                db.InsertComplexRouter(GetGroupId(), RouterDone);
            else
                db.InsertRouter("ROUTERS_0", "RouterType", GetGroupId(), RouterDone);
        }

        /// <summary>
        /// The new group is placed next to the selected row, not inside it: its parent is the
        /// selected row's RouterGroupId. Selecting a top-level group (RouterGroupId -1) therefore
        /// creates another top-level group. To add a group inside the selection, use
        /// pridatPodskupinuToolStripMenuItem_Click.
        /// </summary>
        private void addGroupStripMenuItem_Click(object sender, EventArgs e)
        {
            AdminAPI.CC.Add.CCAddDb db = new AdminAPI.CC.Add.CCAddDb(m_Accessor, m_ListBox);

            DataRow row = m_ListBox.GetSelectedRow();
            decimal parent = -1;
            if (row != null)
                parent = (decimal)row["RouterGroupId"];

            db.InsertRouterGroup(m_IsComplex, parent, GroupDone);
        }

        /// <summary>
        /// Only a router deletion passes a callback that refreshes the selection. A group deletion
        /// passes none.
        /// </summary>
        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow row = m_ListBox.GetSelectedRow();
            if (row == null)
                return;
            AdminAPI.CC.Delete.CCDeleteDb db = new AdminAPI.CC.Delete.CCDeleteDb(m_Accessor, m_ListBox);
            switch (m_ListBox.GetSelectedNodeType())
            {
                case NodeType.Router:
                    db.DeleteRouter(row, m_IsComplex, RouterDeleteDone);
                    break;
                case NodeType.Group:
                    db.DeleteRouterGroup(row, m_IsComplex);
                    break;
            }
        }

        /// <summary>
        /// Calls AfterSelect so the tree view runs its selection handling again once the deleted
        /// rows are gone.
        /// </summary>
        private void RouterDeleteDone(DbXmlTask task)
        {
            m_ListBox.AfterSelect();
        }
        private void renameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_ListBox.Rename("Name", "ROUTERS_0");
        }

        /// <summary>
        /// Steps: confirm, choose a profile, remove all routers, then let initDone insert the
        /// chosen profile. The menu item is hidden in complex mode, which matches the fact that
        /// this handler always runs the plain removal script.
        /// </summary>
        private void defaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!AdminAPI.CC.Common.Utils.ConfirmDeleteDialog(this, m_Routers))
                return;

            m_Init = new AdminAPI.CC.Xml.CCInitXmlProfile("CCInitRoutersProfile");
            if (m_Init.ShowDialog() == DialogResult.OK)
            {
                BeginUpdate();
                DbXmlExecutor.Execute("CCRemoveAllRouters", initDone);
            }
        }

        /// <summary>
        /// Removes everything without inserting a profile afterwards. Complex mode runs the complex
        /// removal script instead.
        /// </summary>
        private void odebratVšeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!AdminAPI.CC.Common.Utils.ConfirmDeleteDialog(this, m_Routers))
                return;

            if(m_IsComplex)
                DbXmlExecutor.Execute("CCRemoveAllComplexRouters", RouterDeleteDone);
            else
                DbXmlExecutor.Execute("CCRemoveAllRouters", RouterDeleteDone);
        }

        /// <summary>
        /// Unlike the default action, this runs the chosen profile directly, without first removing
        /// the existing routers.
        /// </summary>
        private void inicializujZeSouboruToolStripMenuItem_Click(object sender, EventArgs e)
        {
             m_Init = new AdminAPI.CC.Xml.CCInitXmlProfile("CCInitRoutersProfile");
            if(m_Init.ShowDialog() == DialogResult.OK)
            {
                BeginUpdate();
                DbXmlExecutor.Execute(m_Init.comboBox1, ActualizeDone);
            }
        }

        /// <summary>
        /// An id of -1 means all routers are exported. exportovatRouterToolStripMenuItem_Click
        /// passes the selected router's Id instead.
        /// </summary>
        private void exportovatDoSouboruToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                FileInfo info = new FileInfo(saveFileDialog1.FileName);
                DbXmlExecutor.Execute("CCExportRouters",
                    null, saveFileDialog1.FileName, info.Name, (decimal)-1);
            }
        }

        /// <summary>
        /// Copies the selected row through CCAddDb. This helper is built without the list box, and
        /// it receives the routers view fetched with m_Routers.
        /// </summary>
        private void exportovatRouterDoSouboruToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow row = m_ListBox.GetSelectedRow();
            if (row == null)
                return;

            DataView view = GetNeededPar(null, m_Routers);

            AdminAPI.CC.Add.CCAddDb db = new AdminAPI.CC.Add.CCAddDb(m_Accessor);
            if (m_IsComplex)
                db.CCCopyObject(view, (decimal)row["Id"], "ROUTERS_COPY", "ROUTERS_DEST",
                    "CCCopyComplexRouter", null);
            else
                db.CCCopyObject(view, (decimal)row["Id"], "ROUTERS_COPY", "ROUTERS_DEST",
                    "CCCopyRouter", null);
        }

        /// <summary>
        /// Steps: confirm, pick a file, remove all routers, then let initFromFileDone load the file
        /// and insert its contents.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (!AdminAPI.CC.Common.Utils.ConfirmDeleteDialog(this, m_Routers))
                return;
            
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                BeginUpdate();
                DbXmlExecutor.Execute("CCRemoveAllRouters", initFromFileDone);
            }
        }

        /// <summary>
        /// Ends the update opened for the removal and opens a new one for the profile insert.
        /// DefaultInsertDone closes that new update.
        /// </summary>
        void initDone(DbXmlTask task)
        {
            EndUpdate();
            BeginUpdate();
            DbXmlExecutor.Execute(m_Init.comboBox1, DefaultInsertDone);
        }

        /// <summary>
        /// Loads the file chosen in openFileDialog1 and feeds its tables into CCInitRouters. Loaded
        /// tables are named as the file name, including its extension, followed by "_" and the
        /// table name. For example, routers.xml gives "routers.xml_CCT_ROUTERS". Callers have
        /// always called BeginUpdate first, so the EndUpdate below balances it.
        /// </summary>
        void initFromFileDone(DbXmlTask task)
        {
            EndUpdate();
            string filename = Path.GetFileName(openFileDialog1.FileName);

            m_Handle = DbXmlExecutor.AddFile(Path.GetDirectoryName(openFileDialog1.FileName),
                filename);

            // CCT_ROUTERS is the only required table. Without it, an error is shown and no script
            // is run.
            if(DbXmlExecutor.GetTable(filename + "_" + "CCT_ROUTERS") == null)
            {
                (new DbMessageBox("ROUTERS_34", "COMMON_ERROR", true)).ShowDialog();
                return;
            }

            // Each optional table is passed by its loaded name, or as "" when the file lacks it.
            // The argument order below is the order the script takes.
            string cct_groups = DbXmlExecutor.GetTable(filename + "_" + "CCT_GROUPS") == null ? "" : filename + "_" + "CCT_GROUPS";
            string cct_port_types = DbXmlExecutor.GetTable(filename + "_" + "CCT_PORT_TYPES") == null ? "" : filename + "_" + "CCT_PORT_TYPES";
            string cct_ports = DbXmlExecutor.GetTable(filename + "_" + "CCT_PORTS") == null ? "" : filename + "_" + "CCT_PORTS";
            string cct_bundles = DbXmlExecutor.GetTable(filename + "_" + "CCT_BUNDLES") == null ? "" : filename + "_" + "CCT_BUNDLES";
            string sst_disas = DbXmlExecutor.GetTable(filename + "_" + "SST_DISAS") == null ? "" : filename + "_" + "SST_DISAS";
            string cct_routers_number = DbXmlExecutor.GetTable(filename + "_" + "CCT_ROUTERS_NUMBER") == null ? "" : filename + "_" + "CCT_ROUTERS_NUMBER";
            string cct_routers_string = DbXmlExecutor.GetTable(filename + "_" + "CCT_ROUTERS_STRING") == null ? "" : filename + "_" + "CCT_ROUTERS_STRING";
            string cct_routers_int = DbXmlExecutor.GetTable(filename + "_" + "CCT_ROUTERS_INT") == null ? "" : filename + "_" + "CCT_ROUTERS_INT";

            BeginUpdate();
            DbXmlExecutor.Execute("CCInitRouters", RemoveHandle,
                filename + "_" + "CCT_ROUTERS", cct_routers_int, cct_routers_number, cct_routers_string, sst_disas,
                cct_bundles, cct_ports, cct_port_types, cct_groups, "", "", "");
        }

        /// <summary>
        /// Closes the update around CCInitRouters and frees the tables loaded from the file under
        /// m_Handle.
        /// </summary>
        void RemoveHandle(DbXmlTask task)
        {
            EndUpdate();
            DbXmlExecutor.DeleteItems(m_Handle);
        }

        void RemoveXml(DbXmlTask task)
        {
            DbXmlExecutor.Execute(m_Init.comboBox1, null);
        }
        
        /// <summary>
        /// Ends the update around the profile insert and shows the result on the main form.
        /// </summary>
        void DefaultInsertDone(DbXmlTask task)
        {
            EndUpdate();
            AdminAPI.CC.Common.Utils.ShowDefaultResult(Main.m_MainForm);
        }

        /// <summary>
        /// Updating from a file skips the removal step and calls initFromFileDone directly with no
        /// task. The BeginUpdate here balances the EndUpdate at the start of that method.
        /// </summary>
        private void aktualizovatZeSouboruToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                BeginUpdate();
                initFromFileDone(null);
            }
        }

        /// <summary>
        /// Enabled states are recomputed from the current selection every time the menu opens. The
        /// router update is offered only for plain router rows that have a RouterType column whose
        /// value is CALLING_NUMBER, CALLED_NUMBER or TEXT.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DataRow row = m_ListBox.GetSelectedRow();
            if (row == null || m_IsComplex || !row.Table.Columns.Contains("RouterType"))
                aktualizovatRouterToolStripMenuItem.Enabled = false;
            else if (((string)row["RouterType"] == "CALLING_NUMBER") ||
                ((string)row["RouterType"] == "CALLED_NUMBER") ||
                ((string)row["RouterType"] == "TEXT"))
                    aktualizovatRouterToolStripMenuItem.Enabled = true;
            else
                aktualizovatRouterToolStripMenuItem.Enabled = false;

            bool b = row != null && m_ListBox.GetSelectedNodeType() == NodeType.Router;
            exportovatRouterDoSouboruToolStripMenuItem.Enabled = b;
            exportovatRouterToolStripMenuItem.Enabled = b;
            zobrazitObjektyRoutujiciDoRouteruToolStripMenuItem.Enabled = b;
            // A subgroup can only be added under a row from one of the groups tables. These are
            // recognised by table name.
            pridatPodskupinuToolStripMenuItem.Enabled = row != null && 
                (row.Table.TableName == "CCT_ROUTERS_GROUPS" || row.Table.TableName == "CCT_COMPLEX_ROUTERS_GROUPS");
            moveToRootToolStripMenuItem.Enabled = row != null && m_ListBox.GetSelectedNodeType() == NodeType.Group;
        }

        /// <summary>
        /// The dialog's first choice selects the action. 0 adds the default user, 1 adds the
        /// station chosen in comboBox2, and 2 adds the default services. Any other value, or any
        /// other router type, does nothing. The scripts run without a callback.
        /// </summary>
        private void aktualizovatRouterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow row = m_ListBox.GetSelectedRow();
            if (row == null)
                return;
            string type = (string)row["RouterType"];
            RouterActualize dlg = new RouterActualize(m_Accessor, type);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                if ((decimal)((AdminAPI.CC.Add.CCAddComboItem)dlg.comboBox1.SelectedItem).m_Value == 0)
                {
                    switch (type)
                    {
                        case "CALLING_NUMBER":
                        case "CALLED_NUMBER":
                            DbXmlExecutor.Execute("CCAddDefaultUserToNumberRouter", null, (decimal)row["Id"]);
                            break;
                        case "TEXT":
                            DbXmlExecutor.Execute("CCAddDefaultUserToStringRouter", null, (decimal)row["Id"]);
                            break;
                        default:
                            return;
                    }
                }
                else if ((decimal)((AdminAPI.CC.Add.CCAddComboItem)dlg.comboBox1.SelectedItem).m_Value == 1)
                {
                    decimal station = (decimal)((AdminAPI.CC.Add.CCAddComboItem)dlg.comboBox2.SelectedItem).m_Value;
                    switch ((string)row["RouterType"])
                    {
                        case "CALLING_NUMBER":
                        case "CALLED_NUMBER":
                            DbXmlExecutor.Execute("CCAddDefaultStationToNumberRouter", null, 
                                (decimal)row["Id"], station);
                            break;
                        case "TEXT":
                            DbXmlExecutor.Execute("CCAddDefaultStationToStringRouter", null,
                                (decimal)row["Id"], station);
                            break;
                        default:
                            return;
                    }
                }
                else if ((decimal)((AdminAPI.CC.Add.CCAddComboItem)dlg.comboBox1.SelectedItem).m_Value == 2)
                {
                    switch (type)
                    {
                        case "CALLING_NUMBER":
                        case "CALLED_NUMBER":
                            DbXmlExecutor.Execute("CCAddDefaultServicesToNumberRouter", null, 
                                (decimal)row["Id"]);
                            break;
                        case "TEXT":
                            DbXmlExecutor.Execute("CCAddDefaultServicesToStringRouter", null,
                               (decimal)row["Id"]);
                            break;
                    }
                }
            }
        }

        void ActualizeDone(DbXmlTask task)
        {
            EndUpdate();
        }

        /// <summary>
        /// Opens a floating panel for objects routing into the selected router. It also sets the
        /// jump-back view to the main view for this mode, keyed by the router Id. A non-decimal Id,
        /// such as DBNull, stops the handler early.
        /// </summary>
        private void zobrazitObjektyRoutujiciDoRouteruToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow row = m_ListBox.GetSelectedRow();
            if (row == null)
                return;
            if (!(row["Id"] is decimal))
                return;
            decimal routerId = (decimal)row["Id"];
            mainForm.SetFloatingPanel(typeof(RoutersJump),
                new RoutersJumpParameter(m_IsComplex, routerId));
            if (m_IsComplex)
                mainForm.SetJumpBackView(typeof(AdminAPI.CC.ComplexRouters.ComplexRoutersMain), null, row["Id"]);
            else
                mainForm.SetJumpBackView(typeof(RoutersMain), null, row["Id"]);
            mainForm.ShowFloatingPanel();
        }

        /// <summary>
        /// Exports only the selected row, by passing its Id where the export-all action passes -1.
        /// </summary>
        private void exportovatRouterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow row = m_ListBox.GetSelectedRow();
            if (row == null)
                return;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                FileInfo info = new FileInfo(saveFileDialog1.FileName);
                DbXmlExecutor.Execute("CCExportRouters",
                    null, saveFileDialog1.FileName, info.Name, (decimal)row["Id"]);
            }
        }

        /// <summary>
        /// The new group goes inside the selected group, or inside the group that holds the
        /// selected router, as GetGroupId resolves it.
        /// </summary>
        private void pridatPodskupinuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AdminAPI.CC.Add.CCAddDb db = new AdminAPI.CC.Add.CCAddDb(m_Accessor, m_ListBox);
            db.InsertRouterGroup(m_IsComplex, GetGroupId(), GroupDone);
        }

        private void RoutersList_LoadCustomConfig(DbCustomItem Item)
        {
            m_Cfg = (RouterTreeCfg)Item;
        }

        /// <summary>
        /// When nothing is selected, m_Cfg keeps its previous values. The cast assumes every node
        /// in the tree is a RouterNode.
        /// </summary>
        private void RoutersList_SaveCustomConfig(DbCustomItem Item)
        {
            if (treeView1.SelectedNode == null)
                return;
            m_Cfg.m_Type = ((RouterNode)treeView1.SelectedNode).m_Type;
            m_Cfg.m_Id = ((RouterNode)treeView1.SelectedNode).m_Id;
        }

        /// <summary>
        /// Looks up the newly inserted group row through m_Accessor.m_LastInserted and selects it
        /// in the tree. Only after that is EndEdit called to finish the row's edit.
        /// </summary>
        public void GroupDone()
        {
            if (m_Accessor.m_LastInserted != null)
            {
                SelectGroup((decimal)m_Accessor.m_LastInserted["Id"], treeView1.Nodes);
                m_Accessor.m_LastInserted.EndEdit();
            }
        }

        /// <summary>
        /// Reads the "rout" variable from the finished insert task, takes its first row and selects
        /// the router with that Id. A missing variable, row or Id ends the method silently.
        /// </summary>
        public void RouterDone(DbXmlTask Task)
        {
            DataRow row;

            // the executor hands null when the script failed or is missing
            if (Task == null)
                return;
            DbXmlDataRow par = (DbXmlDataRow)Task.GetVar("rout", false);
            if (par != null)
            {
                row = AdminAPI.CC.Add.CCAddDb.CCGetFirstRow(par);
                if (row == null)
                    return;

                decimal? id = row["Id"] as decimal?;
                if (id == null)
                    return;

                SelectRouter(id.Value, treeView1.Nodes);                
            }
        }

        /// <summary>
        /// Searches depth-first for the group. It only descends into group nodes that do not match,
        /// and router nodes are skipped. The return stops only the current level of recursion.
        /// </summary>
        public void SelectGroup(decimal GroupId, TreeNodeCollection Nodes)
        {
            if (Nodes == null)
                return;

            foreach (RouterNode node in Nodes)
                if (node.m_Type == NodeType.Group)
                    if (node.m_Id == GroupId)
                    {
                        treeView1.SelectedNode = node;
                        return;
                    }
                    else
                        SelectGroup(GroupId, node.Nodes);
        }

        /// <summary>
        /// Descends into every group node and compares router nodes at each level. This lets it
        /// find routers nested at any depth.
        /// </summary>
        public void SelectRouter(decimal RouterId, TreeNodeCollection Nodes)
        {
            if (Nodes == null)
                return;

            foreach (RouterNode node in Nodes)
                if (node.m_Type == NodeType.Group)
                    SelectRouter(RouterId , node.Nodes);
                else if (node.m_Type == NodeType.Router)
                    if (node.m_Id == RouterId)
                    {
                        treeView1.SelectedNode = node;
                        return;
                    }
        }

        /// <summary>
        /// Expands every node at every depth of the tree.
        /// </summary>
        private void rozbalitVšeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            treeView1.ExpandAll();
        }

        /// <summary>
        /// Collapses every node at every depth of the tree.
        /// </summary>
        private void sbalitVšeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            treeView1.CollapseAll();
        }

        /// <summary>
        /// -1 is the same "no group" value that GetGroupId and the add actions use, so setting it
        /// moves the group to the top level. EndEdit finishes the row edit. A selected router node
        /// is left unchanged.
        /// </summary>
        private void moveToRootToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RouterNode node = (RouterNode)treeView1.SelectedNode;
            if (node.m_Type == NodeType.Group)
            {
                node.m_Row["RouterGroupId"] = (decimal)-1;
                node.m_Row.EndEdit();
            }
        }
    }
}
