/*
 * Fills a DragDropTreeView with port types and their ports from two view parameters and publishes
 * the selected node back to the view. Each reload runs through SetData: it brackets the work with
 * SetTreeBegin and then SetGoodReturn or SetBadReturn, saves the old top-level nodes to restore
 * their expanded state, builds type nodes and hangs the ports under them, then restores or picks a
 * selection. While a reload runs, m_Updating is raised so the AfterSelect and AfterExpand handlers
 * ignore the events the rebuild causes. UpdateProvided writes PortTreeType, PortId, PortTypeId and
 * PropertiesId, using -1 for whatever does not apply.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AdminAPI.CC.Common;
using CommonUtils;
using System.Collections.Generic;
using Wrapper;

namespace AdminAPI.CC.Ports
{
	/**
	 * Pripojenie DB prvkov k TreeView ovladaniu.
	 */
    public class AssignPortTree : DbAssignCommon
	{
        // Zoznam vsetkych portTypes pre danu configuraciu.
        private Dictionary<int, PortTreeItem> m_PortTypes =
              new Dictionary<int, PortTreeItem>();

        public DragDropTreeView m_TreeView;
        /// <summary>
        /// Handles returned by AddPar for the port types parameter and the ports parameter; GetPar
        /// uses them to fetch each DataView.
        /// </summary>
        private int m_PortTypesPar;
        private int m_PortsPar;

        private string m_Filter;

        // Do TreeView donacitaj tie
        // PortTypes, ktore nemaju ziadne porty pridelene.
        private bool m_ShowEmptyTypes;
        /// <summary>
        /// Decides in SetData whether the first port is selected, the last selection is restored,
        /// or no selection is set.
        /// </summary>
        private SelectPortMode m_SelectPort;

        // Konfiguracia
        private CCPortColors m_PortColors;

        /// <summary>
        /// Consumed by the next SetData, for example "PORT:12" or "PORT_TYPE:3", then cleared.
        /// </summary>
        private object m_JumpPar; // Aktivuj Port alebo PortType pri nacitani.
        /// <summary>
        /// True while the tree is rebuilt; AfterSelect and m_Tree_AfterExpand return at once while
        /// it is set, and SetSelectedNode lowers it to let a jump publish its target.
        /// </summary>
        private bool m_Updating;

        // Odkaz na aktualne vybrany prvok.
        private PortTreeItem m_SelectedNode;

        // Konfiguracia pre pristup.
        private PortTreeItemCfg m_Cfg;
        /// <summary>
        /// Set after the first SetData without a jump, so m_Cfg preselects a node only once; a
        /// pending jump takes precedence and leaves it unset.
        /// </summary>
        private bool was_cfg;

        // Funkcia na prepracovanie filtra.
        public PrepareFilter m_PrepareFilter;

        /// <summary>
        /// A null result makes SetData end the reload through SetBadReturn.
        /// </summary>
        public delegate string PrepareFilter(string Filter);

		public AssignPortTree(DbBasicView view, object jump_par,
                DragDropTreeView tree, int ports_par, int port_types_par,
                string filter, bool show_empty_port_types,
                SelectPortMode select_port, CCPortColors port_colors, PortTreeItemCfg cfg)
		  : base(view)
		{
          m_TreeView = tree;
          // Both handlers stay attached for the life of the tree; m_Updating gates them.
          m_TreeView.AfterSelect += new TreeViewEventHandler(this.AfterSelect);
          m_TreeView.AfterExpand += new TreeViewEventHandler(m_Tree_AfterExpand);

          // Inicializuj premenne.
          m_Filter = filter;

          m_View = view;

          // Registers the two parameters with the columns that SetData and UpdateProvided read
          // from their rows.
          m_PortTypesPar = AddPar(port_types_par, true,
            new DbAssignColumn("Id",   typeof(decimal)),
            new DbAssignColumn("PropertiesId",   typeof(decimal)),
            new DbAssignColumn("Name", typeof(string)));
          
            m_PortsPar = AddPar(ports_par, true,
              new DbAssignColumn("VirtId",       typeof(decimal)),
              new DbAssignColumn("VirtName",     typeof(string)),
              new DbAssignColumn("PortTypeId",   typeof(decimal)),
              new DbAssignColumn("PropertiesId", typeof(decimal)),
              new DbAssignColumn("Stack",        typeof(object)));


          m_ShowEmptyTypes = show_empty_port_types;
          m_SelectPort = select_port;
          m_PortColors = port_colors;

          m_JumpPar = jump_par;
          m_Updating = false;
          m_SelectedNode = null;

          m_Cfg = cfg;
          was_cfg = false;
		}			
		
        /// <summary>
        /// Rebuilds the whole tree from the current parameter data. Missing data or a null prepared
        /// filter ends the reload through SetBadReturn, leaving the tree disabled; a normal run
        /// ends with SetGoodReturn and UpdateProvided.
        /// </summary>
        public override void SetData(SetDataEvent e)
        {
            SetTreeBegin();

            // Pomocne premenne.
            DataRow[] rows;
            DataView tbl;
            int port_type_index;

            string filter;
            int item_index;
            bool jump = false;

            // Spracuj jump na konkretny porttype, port.
            if (m_JumpPar != null)
            {
                PortTreeType type = PortTreeType.None;
                // The text after the first colon is the id, so "PORT_TYPE:3" gives a PortType jump
                // to id 3; a value with neither prefix is cleared without a jump.
                if (m_JumpPar.ToString().IndexOf("PORT:") > -1)
                {
                    type = PortTreeType.Port;
                }
                else if (m_JumpPar.ToString().IndexOf("PORT_TYPE:") > -1)
                {
                    type = PortTreeType.PortType;
                }

                item_index = m_JumpPar.ToString().IndexOf(":");
                try
                {
                    item_index = System.Convert.ToInt32(m_JumpPar.ToString().Substring(item_index + 1, m_JumpPar.ToString().Length - item_index - 1));
                }
                catch
                {
                    // A non-numeric id leaves -1, so the placeholder matches only a node whose id
                    // is -1.
                    item_index = -1;
                }

                if (type != PortTreeType.None)
                {
                    // Placeholder carrying only type and id; SetSelectedNode later compares real
                    // nodes against it.
                    m_SelectedNode = new PortTreeItem(null, m_TreeView, (decimal)item_index, null, type, Color.Black, null);
                    jump = true;
                }
           
                // A jump is used once; later reloads fall back to the last selection.
                m_JumpPar = null;
            }
            else if (!was_cfg)
            {
                // Nastav konfiguraciu.
                if (m_Cfg.m_Type != PortTreeType.None)
                {
                    m_SelectedNode = new PortTreeItem(null, m_TreeView, (decimal)m_Cfg.m_Id, null, m_Cfg.m_Type, Color.Black, null);
                    jump = true;
                }
           
                was_cfg = true;
            }

                // The previous top-level nodes keep their m_IsExpanded flags, so Expand can
                // reapply them to rebuilt type nodes with the same id.
                List<PortTreeItem> old_types = new List<PortTreeItem>(); // Ulozenie TreeView expanded stavu.
                foreach (PortTreeItem item in m_TreeView.Nodes)
                {
                    old_types.Add(item);
                }

                // Vyplnanie TreeView.
                m_TreeView.Nodes.Clear();
                // Filled only by the branch that hides empty types.
                m_PortTypes = new Dictionary<int, PortTreeItem>();

                // With empty types shown, every port type gets a node sorted by Name; otherwise a
                // type appears only if at least one filtered port refers to it.
                if (m_ShowEmptyTypes)
                {
                    // Vyplnanie vsetkych PortTypes.
                    tbl = GetPar(m_PortTypesPar);
                    if (tbl == null) { SetBadReturn(); return; }
                    rows = tbl.Table.Select("", "Name");
                    
                    List<PortTreeItem> all_port_types = new List<PortTreeItem>();
                    port_type_index = 0;
                    foreach (DataRow row in rows)
                    {
                        m_TreeView.Nodes.Add(new PortTreeItem(row, m_TreeView, (decimal)row["Id"],
                          (string)row["Name"], PortTreeType.PortType, Color.Black,
                          PortsStackImagesDefs.GetStackImagesDef(StackType.None)));

                        all_port_types.Add((PortTreeItem)m_TreeView.Nodes[port_type_index]);
                        Expand((PortTreeItem)m_TreeView.Nodes[port_type_index++], old_types);
                    }
                    
                    // Pridaj porty ku porttypes.
                    tbl = GetPar(m_PortsPar);
                    if (tbl == null) { SetBadReturn(); return; }

                    filter = m_Filter;
                    if (m_PrepareFilter != null)
                    {
                        filter = m_PrepareFilter(filter);
                    }

                    if (filter == null) { SetBadReturn(); return; }

                    // The raw filter decides here: an empty m_Filter takes every port, and only a
                    // non-empty one passes the prepared text through FormatParam.
                    if (m_Filter == "")
                    {
                        rows = tbl.Table.Select("", "VirtName");
                    }
                    else
                    {
                        rows = tbl.Table.Select(m_View.m_Accessor.FormatParam(filter), "VirtName");
                    }


                    port_type_index = 0;
                    if (rows.Length == 0)
                    {
                        AfterSelect(null, null);
                    }
                    foreach (DataRow row in rows)
                    {
                       // Najdi PortType.
                       foreach (PortTreeItem port_type_item in all_port_types)
                        {
                            // Each port row is compared with every type node; a port with a null
                            // PortTypeId or an unknown type id is left out of the tree.
                            if (!(row["PortTypeId"] is System.DBNull) && (decimal)port_type_item.m_Row["Id"] == (decimal)row["PortTypeId"])
                            {
                                // Najdena.
                                StackType stack = (StackType)row["Stack"];
                                Color color = StackTypeDef.GetColor(stack);
                                PortTreeItem item = new PortTreeItem(row, m_TreeView, (decimal)row["VirtId"],
                                  (string)row["VirtName"], PortTreeType.Port, color, PortsStackImagesDefs.GetStackImagesDef(stack));
                                port_type_item.Nodes.Add(item);
                            }
                            // Sits inside the type loop, so the saved state is reapplied once per
                            // port row and type; with no port rows it is not reached in this
                            // branch.
                            Expand(port_type_item, old_types);
                       }
                    }
                }
                else
                {
                    DataView port_def = GetPar(m_PortsPar);
                    if (port_def == null) { SetBadReturn(); return; }

                    filter = m_Filter;
                    if (m_PrepareFilter != null)
                    {
                        filter = m_PrepareFilter(filter);
                    }

                    if (filter == null) { SetBadReturn(); return; }

                    // Unlike the other branch, FormatParam is applied even when the filter is
                    // empty.
                    rows = port_def.Table.Select(m_View.m_Accessor.FormatParam(filter), "VirtName");
                    // No matching port ends the reload with an empty, disabled tree, because the
                    // nodes were already cleared.
                    if (rows.Length == 0) { SetBadReturn(); return; }

                    DataView port_types = GetPar(m_PortTypesPar);
                    if (port_types == null) { SetBadReturn(); return; }

                    if (m_TreeView.Nodes != null)
                    {
                        m_TreeView.Nodes.Clear();
                    }

                    DataRow[] all_port_types_row = port_types.Table.Select("", "Name");
                    List<PortTreeItem> all_port_types =
                      new List<PortTreeItem>();

                    port_type_index = 0;
                    foreach (DataRow port_type_row in all_port_types_row)
                    {
                        // Over, ci je PortType asociovany k portu.
                        foreach (DataRow row in rows)
                        {
                            // Example: with types A (Id 1) and B (Id 2) and filtered ports only of
                            // type 2, only B gets a node. The break stops at the first matching
                            // port so a type is added once, and port_type_index stays the index of
                            // the node just added.
                            if (!(row["PortTypeId"] is System.DBNull) && (decimal)row["PortTypeId"] == (decimal)port_type_row["Id"])
                            {
                                // PortType je asociovany k portu. Vloz ho.
                                m_TreeView.Nodes.Add(new PortTreeItem(port_type_row, m_TreeView,
                                  (decimal)port_type_row["Id"], (string)port_type_row["Name"],
                                  PortTreeType.PortType, Color.Black,
                                  PortsStackImagesDefs.GetStackImagesDef(StackType.None)));

                                all_port_types.Add((PortTreeItem)m_TreeView.Nodes[port_type_index]);
                                // Keyed by the type id cast to int; two type rows with the same Id
                                // would make Add throw.
                                m_PortTypes.Add((int)(decimal)port_type_row["Id"], (PortTreeItem)m_TreeView.Nodes[port_type_index]);
                                
                                port_type_index++;
                                break;
                            }
                        }
                    }
                    port_type_index = 0;
                    foreach (DataRow row in rows)
                    {
                        foreach (PortTreeItem port_type in all_port_types)
                        {
                            if (!(row["PortTypeId"] is System.DBNull) && (decimal)port_type.m_Row["Id"] == (decimal)row["PortTypeId"])
                            {
                                // Vloz port pre dany typ.
                                StackType stack = (StackType)row["Stack"];
                                Color color = StackTypeDef.GetColor(stack);
                                PortTreeItem item = new PortTreeItem(row, m_TreeView, (decimal)row["VirtId"],
                                  (string)row["VirtName"], PortTreeType.Port, color, PortsStackImagesDefs.GetStackImagesDef(stack));
                                port_type.Nodes.Add(item);
                            }
                        }
                    }
                }
                // Expands every node while m_Updating is still set, so m_Tree_AfterExpand ignores
                // these events; ExpandAll then marks each type node expanded for the next reload.
                m_TreeView.ExpandAll();
                ExpandAll();
                // Nastav select.
                if (m_SelectPort == SelectPortMode.UniquePort)
                {
                    // An empty tree ends the reload without publishing anything.
                    if (m_TreeView.Nodes.Count < 1) { SetGoodReturn(); return; }

                    // Over, ci existuje prvok.
                    foreach (TreeNode item in m_TreeView.Nodes)
                    {
                        // Each type with ports overwrites the selection, so the first port of the
                        // last such type stays selected; m_Updating keeps AfterSelect quiet and
                        // UpdateProvided publishes explicitly.
                        if (item.Nodes.Count > 0)
                        {
                            m_TreeView.SelectedNode = item.Nodes[0];
                        }
                    }
                    UpdateProvided();
                }
                else if (m_SelectPort == SelectPortMode.PriorLastSelected)
                {
                    // With no earlier selection, jump or configured node, nothing is selected and
                    // the tree only scrolls to the first type.
                    if (m_SelectedNode == null)
                    {
                        m_Updating = !jump;
                        
                       if (m_TreeView.Nodes.Count > 0)
                       {
                             m_TreeView.TopNode = m_TreeView.Nodes[0];
                       }

                        // Select sme nestavali, ale vsetky nodes sme rozrobili.
                       SetGoodReturn(); return;
                    }

                    // Setni posledne selecnuty prvok.
                    SetSelectedNode(jump, false);
                }
                
                // When SetSelectedNode found no match, this call is what re-enables the tree.
                SetGoodReturn();

                if (m_TreeView.SelectedNode != null)
                {
                    m_TreeView.SelectedNode.EnsureVisible();
                }

                // Publishes the final selection, including none, in every mode that gets this far.
                UpdateProvided();
          }

        /// <summary>
        /// Freezes drawing and input and raises m_Updating; each return path in SetData goes
        /// through SetGoodReturn or SetBadReturn to undo it.
        /// </summary>
        private void SetTreeBegin()
        {
            m_TreeView.BeginUpdate();
            m_TreeView.Enabled = false;
            m_Updating = true;
        }

        /// <summary>
        /// Leaves the tree disabled after a failed reload. In PriorLastSelected mode it does not
        /// publish, so the view keeps the previously published ids; other modes publish the tree's
        /// current selection.
        /// </summary>
        private void SetBadReturn()
        {
            m_TreeView.EndUpdate();
            m_TreeView.Enabled = false;
            m_Updating = false;

            if (m_SelectPort != SelectPortMode.PriorLastSelected)
            {
              UpdateProvided();
            }
        }

        private void SetGoodReturn()
        {
            m_TreeView.EndUpdate();
            m_TreeView.Enabled = true;
            m_Updating = false;
        }

        /// <summary>
        /// Looks among the type nodes and their direct ports for a node with the same type and id
        /// as m_SelectedNode; for example, a previously selected Port 12 matches the rebuilt port
        /// with id 12. When set_provided is true, m_Updating is lowered before selecting so
        /// AfterSelect publishes the target. If nothing matches, it returns false and the tree
        /// stays in update mode.
        /// </summary>
        private bool SetSelectedNode(bool set_provided, bool select_first)
        {
            // Hlada prvy typ.
            foreach (PortTreeItem item in m_TreeView.Nodes)
            {
                if (item.m_Type == m_SelectedNode.m_Type && item.m_Id == m_SelectedNode.m_Id)
                {
                    m_Updating = !set_provided;
                    m_TreeView.SelectedNode = item;
                    SetGoodReturn();

                    m_TreeView.SelectedNode.EnsureVisible();
                    return true;
                }
                

                foreach (PortTreeItem child in item.Nodes)
                {
                    if (child.m_Type == m_SelectedNode.m_Type && child.m_Id == m_SelectedNode.m_Id)
                    {
                        m_Updating = !set_provided;
                        m_TreeView.SelectedNode = child;
                        SetGoodReturn();
                        
                        m_TreeView.SelectedNode.EnsureVisible();
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// A new type node is expanded when an old top-level node with the same id was marked
        /// expanded. Only ids are compared, and a null list does nothing.
        /// </summary>
        private void Expand(PortTreeItem key, List<PortTreeItem> old_types)
        {
			if (old_types != null) {  
	            foreach (PortTreeItem type in old_types)
	            {
	              if (key.m_Id == type.m_Id && type.m_IsExpanded)
	              {
	                key.Expand();
	                key.m_IsExpanded = true;
	              }            
	            }			
			}
        }

        /// <summary>
        /// Publishes only selections made outside a reload.
        /// </summary>
        private void AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (m_Updating) return;

            UpdateProvided();
        }

        private void UpdateProvided()
        {
            // Remembered so the next reload can reselect a node with the same type and id.
            m_SelectedNode = (PortTreeItem)m_TreeView.SelectedNode;
            PortTreeItem item = (PortTreeItem)m_TreeView.SelectedNode;
            // A node whose port was deleted (the tree keeps it selected after Nodes.Clear) counts as
            // no selection.
            if (item != null && item.m_Row != null && item.m_Row.RowState == System.Data.DataRowState.Detached)
                m_SelectedNode = item = null;
            // No selection publishes -1 for all four parameters.
            if (item == null)
            {
                m_View.ProvidedUpdateBegin();
                m_View.SetProvidedPar("PortTreeType",   (decimal)(-1));
                m_View.SetProvidedPar("PortId",         (decimal)(-1));
                m_View.SetProvidedPar("PortTypeId",     (decimal)(-1));
                m_View.SetProvidedPar("PropertiesId",   (decimal)(-1));
                m_View.ProvidedUpdateEnd();
                return;
            }

            // Example: a port node whose row has VirtId 7 publishes PortTreeType Port, PortId 7,
            // PortTypeId -1 and the row's PropertiesId. A type node publishes its Id as PortTypeId
            // and -1 as PortId. Any other m_Type publishes nothing.
            switch (item.m_Type)
            {
                case PortTreeType.Port:
                    m_View.ProvidedUpdateBegin();
                    m_View.SetProvidedPar("PortTreeType",   item.m_Type);
                    m_View.SetProvidedPar("PortId",         item.m_Row["VirtId"]);
                    m_View.SetProvidedPar("PortTypeId",     (decimal)(-1));
                    m_View.SetProvidedPar("PropertiesId",   item.m_Row["PropertiesId"]);
                    m_View.ProvidedUpdateEnd();
                    break;

                case PortTreeType.PortType:
                    m_View.ProvidedUpdateBegin();
                    m_View.SetProvidedPar("PortTreeType",   item.m_Type);
                    m_View.SetProvidedPar("PortTypeId",     item.m_Row["Id"]);
                    m_View.SetProvidedPar("PortId",         (decimal)(-1));
                    m_View.SetProvidedPar("PropertiesId",   item.m_Row["PropertiesId"]);
                    m_View.ProvidedUpdateEnd();
                    break;
            }
        }

        /// <summary>
        /// Marks only top-level type nodes; port nodes keep their own flags.
        /// </summary>
        private void ExpandAll()
        {
            foreach (PortTreeItem item in m_TreeView.Nodes)
            {
                item.m_IsExpanded = true;
            }
        }

        /// <summary>
        /// Records expansions done by the user so the next reload can restore them through Expand;
        /// events raised during a rebuild are ignored.
        /// </summary>
        private void m_Tree_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if (m_Updating) return;
            PortTreeItem node = e.Node as PortTreeItem;
            node.m_IsExpanded = e.Node.IsExpanded;
        }

        /// <summary>
        /// Returns the selected type or port node, or null; callers read m_Row and m_Type from it.
        /// </summary>
        public PortTreeItem GetSelectedRow()
        {
            if (m_TreeView.SelectedNode == null) return null;

            return (PortTreeItem)m_TreeView.SelectedNode;
        }

      /// <summary>
      /// Selects the first top-level type node whose row Id equals the given row's Id and scrolls
      /// it into view; nothing changes if none matches. Outside a reload, AfterSelect then
      /// publishes it.
      /// </summary>
      public void SelectPortType(DataRow row)
      {
        foreach (PortTreeItem item in m_TreeView.Nodes)
        {
          if ((decimal)item.m_Row["Id"] == (decimal)row["Id"])
          {
            m_TreeView.SelectedNode = item;
            m_TreeView.SelectedNode.EnsureVisible();
            break;
          }
        }
      }
	}
}
