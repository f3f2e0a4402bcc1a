/*
 * A WinForms control that shows ports grouped under their port types in a tree and edits them
 * through a context menu. Init uses m_Parameter to choose which ports to load: all ports, a board
 * view, or one stack family. It then builds an AssignPortTree over treeView1, and most actions
 * read the current selection through it, so Init must run before them. Database work runs
 * asynchronously, and callbacks carry each operation forward. Fields hold state between steps: the
 * rename queue and its force flag, and the source id, type and stack of a port copy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Wrapper;

using AdminAPI.CC.Common;

namespace AdminAPI.CC.Ports
{
  public class PortsTree : DbBasicView
  {
    public bool m_Add;

    /// <summary>
    /// Limits which node kind Rename and Delete may act on; the menu handlers pass Both, so either
    /// a port or a port type is accepted.
    /// </summary>
    public enum EnabledPortMenu
    { 
      Port = 0,
      PortType = 1,
      Both = 2
    }

    private bool m_ShowContextMenu;

    [DefaultValue(false)]
    [Description("Enabling context menu.")]
    public bool ShowContextMenu
    {
      get
      {
        return m_ShowContextMenu;
      }
      set
      {
        m_ShowContextMenu = value;
        // Attaches or detaches whatever strip m_ContextMenuStrip currently holds, so assigning
        // MenuStrip first and then this flag decides the final state.
        if (m_ShowContextMenu)
          treeView1.ContextMenuStrip = m_ContextMenuStrip;
        else
          treeView1.ContextMenuStrip = null;
      }
    }

    private ContextMenuStrip m_ContextMenuStrip;

    [Description("Context menustrip.")]
    [DefaultValue(null)]
    public ContextMenuStrip MenuStrip
    {
      get { return m_ContextMenuStrip; }
      // The new strip is attached at once, even if ShowContextMenu is false.
      set 
      { 
        m_ContextMenuStrip = value;
        treeView1.ContextMenuStrip = m_ContextMenuStrip;
      }
    }

    /// <summary>
    /// m_Ports and m_PortTypes are the handles returned by AddNeededPar; they are later passed to
    /// AssignPortTree and GetNeededPar to reach the loaded data.
    /// </summary>
    AssignPortTree m_Tree;
    int m_Ports;
    int m_PortTypes;
    /// <summary>
    /// Stack type passed to AddPort from the menu; it stays None for the unfiltered and BOARDS
    /// views.
    /// </summary>
    StackType m_Stack;

    /// <summary>
    /// Set by the load-config event and passed to AssignPortTree inside Init, so a config loaded
    /// after Init does not reach the tree.
    /// </summary>
    PortTreeItemCfg m_Cfg;

    /// <summary>
    /// Only the BOARDS view hands this to the tree, and it is read during Init, so callers must
    /// assign it before Init.
    /// </summary>
    public AssignPortTree.PrepareFilter m_PrepareFilter;

    public PortsTree()
      : base()
    {
      InitializeComponent();

      // Defaults the exposed strip to the designer-built menu, so MenuStrip and ShowContextMenu
      // work without further setup.
      m_ContextMenuStrip = this.contextMenuStrip1;

      // Registers PortTreeItemCfg as this view's custom config type, which is the type the load
      // and save handlers cast to.
      AddCustomConfig(typeof(PortTreeItemCfg), true);
    }

    public override void Init()
    {
      // Port types are loaded in every mode, because the tree groups ports under them and Rename
      // and Copy look names up in them.
      m_PortTypes = AddNeededPar("CCT_PORT_TYPES", "", "Id,Name,PropertiesId", null, "Name");

      if (m_Parameter == null)
      {
        // No parameter: every port is loaded with no filter, and ports are not selected uniquely.
        m_Ports = AddNeededPar(new ParPorts(this, true, false, false, false, null));

        m_Tree = new AssignPortTree(this, m_JumpParameter, treeView1, m_Ports, m_PortTypes, "", true, SelectPortMode.None, Main.m_UserPref.m_PortColors, m_Cfg);
        AddAssign(m_Tree);
      }
      else
      {
        m_Stack = StackType.None;
        // BOARDS shows ports whose VirtId matches the PortIdVis parameter, in UniquePort selection
        // mode; m_Stack stays None.
        if ((string)m_Parameter == "BOARDS")
        {
          m_Ports = AddNeededPar(new ParPorts(this, true, false, false, false, null));

          m_Tree = new AssignPortTree(this, m_JumpParameter, treeView1, m_Ports, m_PortTypes, "VirtId=Par(PortIdVis)", true, SelectPortMode.UniquePort, Main.m_UserPref.m_PortColors, m_Cfg);
          m_Tree.m_PrepareFilter = m_PrepareFilter;
        }
        else if ((string)m_Parameter == "CORNET")
          m_Stack = StackType.Cornet;
        else if ((string)m_Parameter == "AVL")
          m_Stack = StackType.Avl;
        else if ((string)m_Parameter == "ASL")
          m_Stack = StackType.Asl;
        else if ((string)m_Parameter == "AUX")
          m_Stack = StackType.Aux;
        else if ((string)m_Parameter == "GSM")
          m_Stack = StackType.Gsm;
        else if ((string)m_Parameter == "DSS1")
        {
          // DSS1, SIP and SMTP each cover two stack values, so they use an OR filter through
          // SetStackAssign and return at once, because that helper already registers the tree and
          // initializes the tab.
          SetStackAssign("Stack=2 OR Stack=1",
            StackType.Bri);
          return;
        }
        else if ((string)m_Parameter == "SIP")
        {
          SetStackAssign("Stack=10 OR Stack=9",
            StackType.SipGateway);
          return;
        }
        else if ((string)m_Parameter == "SMTP")
        {
          SetStackAssign("Stack=13 OR Stack=14",
            StackType.Smtp);
          return;
        }

        // Single-stack cases build the filter from the enum's numeric value, and the same filter
        // is used for both the data read and the tree.
        if (m_Stack != StackType.None)
        {
          m_Ports = AddNeededPar(new ParPorts(this, true, false, false, false, "Stack=" + ((int)m_Stack).ToString()));
          m_Tree = new AssignPortTree(this, m_JumpParameter, treeView1, m_Ports, m_PortTypes, "Stack=" + ((int)m_Stack).ToString(), true, SelectPortMode.None, Main.m_UserPref.m_PortColors, m_Cfg);
        }

        AddAssign(m_Tree);
      }

      CCActualTab.Init();
    }

    /// <summary>
    /// Builds the port data and tree with a custom filter, records the stack that new ports should
    /// get, and finishes Init's tab setup.
    /// </summary>
    private void SetStackAssign(string query, StackType stack)
    {
      m_Ports = AddNeededPar(new ParPorts(this, true, false, false, false, query));
      m_Tree = new AssignPortTree(this, m_JumpParameter, treeView1, m_Ports, m_PortTypes, query, true, SelectPortMode.None, Main.m_UserPref.m_PortColors, m_Cfg);
      AddAssign(m_Tree);
      m_Stack = stack;

      CCActualTab.Init();
    }

    private void addToolStripMenuItem_Click(object sender, EventArgs e)
    {
      AddPort(m_Stack);
    }

    /// <summary>
    /// Finds the port type that should receive the new port. A selected port type is used directly;
    /// for a selected port, its parent node is used; with no selection the name stays empty.
    /// </summary>
    public void AddPort(params StackType[] StackType)
    {
      AdminAPI.CC.Add.CCAddDb add = new AdminAPI.CC.Add.CCAddDb(m_Accessor);

      string selected_parent_type = "";

      PortTreeItem row = m_Tree.GetSelectedRow();
      if (row != null)
      {
        if (row.m_Type == PortTreeType.PortType)
          selected_parent_type = row.m_Row["Name"].ToString();
        else if (row.m_Type == PortTreeType.Port)
          selected_parent_type = ((PortTreeItem)row.Parent).m_Row["Name"].ToString();
      }
      add.InsertPort("PORTS_0", selected_parent_type, m_Tree, StackType);
    }

    private void removeToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Delete(EnabledPortMenu.Both);
    }

    /// <summary>
    /// Adapts EndDelete to the DbXmlTaskDone signature used by the port-type delete task.
    /// </summary>
    private void EndDelete(DbXmlTask t)
    {
      EndDelete();
    }

    /// <summary>
    /// Closes both BeginUpdate calls opened in Delete; the port and port-type delete paths both end
    /// here.
    /// </summary>
    private void EndDelete()
    {
      DbBasicView.EndUpdate();
      treeView1.EndUpdate();
    }

    private void renameToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Rename(EnabledPortMenu.Both);
    }

    private void regenAllNamesToolStripMenuItem_Click(object sender, EventArgs e)
    {
      RegenAllNames();
    }

    private void regenNamesToolStripMenuItem_Click(object sender, EventArgs e)
    {
      RegenNames();
    }

    /// <summary>
    /// The BeginUpdate here is matched by EndUpdate in RegenItemDone once the queue is empty.
    /// RegenCacheDone runs after the column read completes.
    /// </summary>
    private void RegenStart()
    {
      BeginUpdate();
      m_Accessor.Begin(new Wrapper.WrapperVoidDel(RegenCacheDone));
      m_Accessor.ReadColumns("CCT_PORTS", "Name,StackId,Pars_FlagsValues_PORT_GENERATED_NAME");
      m_Accessor.End();
    }

    /// <summary>
    /// m_RegenList holds the port ids that still need a new name, and m_RegenForce decides whether
    /// manually named ports are included.
    /// </summary>
    AdminAPI.CC.Add.CCAddDbPort m_RegenAddObj;
    List<decimal> m_RegenList;
    
    bool m_RegenForce;

    /// <summary>
    /// Builds the queue of port ids to rename. Deleted and detached rows are skipped, and when a
    /// parameter is set, only rows whose StackId equals it are taken.
    /// </summary>
    private void RegenCacheDone()
    {
      m_RegenAddObj = new AdminAPI.CC.Add.CCAddDbPort(m_Accessor);
      m_RegenList = new List<decimal>();

      DataTable t = m_Accessor.GetTable("CCT_PORTS");
      if (t == null) return;
      foreach (DataRow r in t.Rows)
      {
        if (r.RowState != DataRowState.Deleted && r.RowState != DataRowState.Detached)
        {
          if (m_Parameter == null || ((string)m_Parameter == (string)r["StackId"]))
          {
            // Forced mode sets the generated-name flag on every port in scope so that all of them
            // are queued. Otherwise only ports still flagged as generated are queued, and manually
            // renamed ports keep their names.
            if (m_RegenForce == true)
              r["Pars_FlagsValues_PORT_GENERATED_NAME"] = true;
            else
            {
              if ((bool)r["Pars_FlagsValues_PORT_GENERATED_NAME"] == false)
              {
                continue;
              }
            }

            m_RegenList.Add((decimal)r["Id"]);
          }
        }
      }

      RegenItemDone();
    }

    /// <summary>
    /// Renames ports one at a time, passing itself as the callback. For example, with the queue [7,
    /// 9] it runs NameByPhys(7), is called back, runs NameByPhys(9), is called back, finds the
    /// queue empty and ends the update.
    /// </summary>
    private void RegenItemDone()
    {
      if (m_RegenList.Count > 0)
      {
        decimal id = m_RegenList[0];
        // Remove takes out the first matching value, which is the id just read from index 0.
        m_RegenList.Remove(id);
        m_RegenAddObj.NameByPhys(id, m_RegenForce, new Wrapper.WrapperVoidDel(RegenItemDone));
      }
      else
        DbBasicView.EndUpdate();
    }

    /// <summary>
    /// Returns 0xFFFFFFFF when nothing is selected, the same value the selection event uses for "no
    /// port".
    /// </summary>
    public decimal GetSelectedPortId()
    {
      PortTreeItem item = m_Tree.GetSelectedRow();
      DataRow row = item == null ? null : item.m_Row;
      if (row == null)
        return 0xFFFFFFFF;

      return (decimal)row["VirtId"];
    }

    private void přidatTypPortuToolStripMenuItem_Click(object sender, EventArgs e)
    {
      AddPortType();
    }

    /// <summary>
    /// A drop onto a port is treated as a drop onto that port's parent type, so the dragged port is
    /// always re-parented under a port type row.
    /// </summary>
    private void treeView1_DragDropDone(TreeNode drag_node, TreeNode drop_node)
    {
      TreeNode node = drop_node;
      if (drop_node.Parent != null)
        node = drop_node.Parent;

      PortTreeItem n = (PortTreeItem)node;
      PortTreeItem drag = (PortTreeItem)drag_node;

      treeView1.SelectedNode = drag_node;

      // Only the PortTypeId column changes; EndEdit commits the row before UpdatePortTypeId saves
      // it.
      drag.m_Row["PortTypeId"] = n.m_Row["Id"];
      drag.m_Row.EndEdit();

      AdminAPI.CC.Add.CCAddDb add = new AdminAPI.CC.Add.CCAddDb(m_Accessor, null);
      add.UpdatePortTypeId(drag.m_Row);
    }

    public delegate void OnSelectedPortChanged(decimal port_id);
    public OnSelectedPortChanged SelectedPortChanged;

    /// <summary>
    /// Subscribers receive the port's VirtId, or 0xFFFFFFFF when the selection is empty or is a
    /// port type.
    /// </summary>
    private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
    {
      if (SelectedPortChanged != null)
      {
        PortTreeItem row = m_Tree.GetSelectedRow();
        if (row == null)
        {
          SelectedPortChanged(0xFFFFFFFF);
          return;
        }

        if (row.m_Type == PortTreeType.Port)
          SelectedPortChanged((decimal)row.m_Row["VirtId"]);
        else
          SelectedPortChanged(0xFFFFFFFF);
      }
    }

    /// <summary>
    /// Every item starts disabled. A port type enables copy and both default items; a port enables
    /// copy unless its stack is SipProxy.
    /// </summary>
    private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
    {
      PortTreeItem row = m_Tree.GetSelectedRow();
      bool enabled = false;

      nastavJakoDefaultIN.Enabled = false;
      nastavJakoDefaultOut.Enabled = false;

      if (row != null)
      {
        if (row.m_Type == PortTreeType.PortType)
        {
          enabled = true;
          nastavJakoDefaultIN.Enabled = true;
          nastavJakoDefaultOut.Enabled = true;
        }
        else if (row.m_Type == PortTreeType.Port)
          enabled = ((row.m_ImageDef.m_Stack != StackType.SipProxy));
      }

      kopírovatToolStripMenuItem.Enabled = enabled;
    }

    /// <summary>
    /// The value -1 means no port copy has started. Copy sets these three fields, and ReadPortsDone
    /// and InsertPortXmlDone read them later.
    /// </summary>
    private decimal m_CopyPortId = -1;
    private string m_CopyPortType;
    private string m_CopyStack;

    private void kopírovatToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Copy();
    }

    public void Rename(EnabledPortMenu Enabled)
    {
      if (m_Tree.GetSelectedRow() == null)
        return;

      DataRow row = m_Tree.GetSelectedRow().m_Row;

      // The port row is looked up again in CCT_PORTS by VirtId, and that row is the one renamed.
      // Quotes are doubled for the Select filter, so O'Neil becomes 'O''Neil'. The dialog is shown
      // again with the error flag until the name is unique among other ports, or until it is
      // cancelled.
      if (m_Tree.GetSelectedRow().m_Type == PortTreeType.Port)
      {
        if (Enabled == EnabledPortMenu.Port || Enabled == EnabledPortMenu.Both)
        {
          if (row == null)
            return;

          DataTable t = m_Accessor.GetTable("CCT_PORTS");
          if (t == null)
            return;

          DataRow[] rows = t.Select("Id=" + row["VirtId"].ToString());
          if (rows == null || rows.Length == 0)
            return;

          row = rows[0];

          DbStdName name = new DbStdName();
          name.Text = CommonUtils.National.GetText("PORTS_0");
          bool err = false;

          string Default = (string)row["Name"];

          while (true)
          {
            if (name.ShowDialog(err, Default) != DialogResult.OK)
              return;

            rows = t.Select("Id<>" + row["Id"].ToString() + " AND Name='" + name.textBox1.Text.Replace("'", "''") + "'");
            if (rows.Length == 0)
              break;

            Default = name.textBox1.Text;
            err = true;
          }

          row["Name"] = name.textBox1.Text;
          // Clearing the generated flag stops a non-forced name refresh from overwriting the
          // manual name.
          row["Pars_FlagsValues_PORT_GENERATED_NAME"] = false;
          row.EndEdit();
          return;
        }
      }

      // Port types are renamed on the tree's own row, and uniqueness is checked against the loaded
      // port types table.
      if (m_Tree.GetSelectedRow().m_Type == PortTreeType.PortType)
      {
        if (Enabled == EnabledPortMenu.PortType || Enabled == EnabledPortMenu.Both)
        {
          DbStdName name = new DbStdName();
          name.Text = CommonUtils.National.GetText("COMMON_RENAME");

          DataView v = GetNeededPar(null, m_PortTypes);
          if (v == null) return;

          string Default = (string)row["Name"];

          bool err = false;

          while (true)
          {
            if (name.ShowDialog(err, Default) != DialogResult.OK)
              return;

            DataRow[] rows = v.Table.Select("Id<>" + row["Id"].ToString() + " AND Name='" + name.textBox1.Text.Replace("'", "''") + "'");
            if (rows.Length == 0)
              break;

            Default = name.textBox1.Text;
            err = true;
          }

          row["Name"] = name.textBox1.Text;
          row.EndEdit();
        }
      }
    }

    public void Delete(EnabledPortMenu Enabled)
    {
      PortTreeItem sel = m_Tree.GetSelectedRow();
      if (sel == null) return;

      // Ports are deleted by VirtId; the tree and view updates stay suspended until EndDelete runs
      // as the callback.
      if (sel.m_Type == PortTreeType.Port)
      {
        if (Enabled == EnabledPortMenu.Port || Enabled == EnabledPortMenu.Both)
        {
          treeView1.BeginUpdate();
          DbBasicView.BeginUpdate();

          DataRow port_row = m_Tree.GetSelectedRow().m_Row;
          if (port_row == null)
            return;

          AdminAPI.CC.Add.CCAddDbPort add = new AdminAPI.CC.Add.CCAddDbPort(m_Accessor);
          add.DeletePort((decimal)port_row["VirtId"], new Wrapper.WrapperVoidDel(EndDelete));
          return;
        }
      }

      // Port types are deleted by their Id through the CCDeletePortType XML task.
      if (sel.m_Type == PortTreeType.PortType)
      {
        if (Enabled == EnabledPortMenu.PortType || Enabled == EnabledPortMenu.Both)
        {
          treeView1.BeginUpdate();
          DbBasicView.BeginUpdate();

          DataRow port_row = m_Tree.GetSelectedRow().m_Row;
          if (port_row != null)
            DbXmlExecutor.Execute("CCDeletePortType", new DbXmlTaskDone(EndDelete), (decimal)port_row["Id"]);
        }
      }
    }

    /// <summary>
    /// A port type is copied in one call with its own dialog keys. A port copy records its source
    /// and then rereads Id and Name, so that ReadPortsDone checks the new name against current
    /// data.
    /// </summary>
    public void Copy()
    {
      PortTreeItem row = m_Tree.GetSelectedRow();
      if (row.m_Type == PortTreeType.PortType)
      {
        DataRow PortType = m_Tree.GetSelectedRow().m_Row;
        if (PortType == null) return;

        DataView StdName = GetNeededPar(null, m_PortTypes);

        AdminAPI.CC.Add.CCAddDb add = new AdminAPI.CC.Add.CCAddDb(m_Accessor);
        add.CCCopyObject(StdName, (decimal)PortType["Id"], "PORT_TYPES_COPY", "PORT_TYPES_DEST", "CCCopyPortType", null);
      }
      else if (row.m_Type == PortTreeType.Port)
      {
        DataRow Port = m_Tree.GetSelectedRow().m_Row;

        if (Port == null)
          return;

        m_CopyPortId = (decimal)Port["VirtId"];
        m_CopyPortType = row.Parent.Text;
        // The Stack value is cast to StackType and sent as the enum's name, not its number.
        m_CopyStack = ((StackType)Port["Stack"]).ToString();

        m_Accessor.Begin(new Wrapper.WrapperVoidDel(ReadPortsDone));
        m_Accessor.ReadColumns("CCT_PORTS", "Id,Name");
        m_Accessor.End();
      }
    }

    /// <summary>
    /// Repeats the name dialog until it is cancelled or gets a name no port uses, then inserts a
    /// port of the source's type and stack with default InsertPortsAttr values.
    /// </summary>
    public void ReadPortsDone()
    {
      DbStdName name = new DbStdName();

      bool err = false;

      while (name.ShowDialog(err, null, "PORTS_COPY", "PORTS_COPY_DEST") == DialogResult.OK)
      {
        Wrapper.DbDataTable tm = m_Accessor.GetTable("CCT_PORTS");
        DataRow[] rows = tm.Select(String.Format("Name='{0}'", name.textBox1.Text.Replace("'", "''")));

        if (rows.Length > 0)
        {
          err = true;
          continue;
        }

        AdminAPI.CC.Add.InsertPortsAttr attr = new AdminAPI.CC.Add.InsertPortsAttr();
        DbXmlExecutor.Execute("InsertPort", new DbXmlTaskDone(InsertPortXmlDone), name.textBox1.Text, m_CopyPortType, m_CopyStack,
          attr.BriMpt, attr.BriNt);

        break;
      }
    }

    /// <summary>
    /// Reads the new port's VirtAddr from the finished task and copies the source port's settings
    /// onto it.
    /// </summary>
    private void InsertPortXmlDone(DbXmlTask task)
    {
      if (task == null)
        return;

      object VirtAddr = task.GetVar("VirtAddr", false);
      DbXmlExecutor.Execute("CCCopyVirtPort", null, m_CopyPortId, (decimal)VirtAddr);
    }

    public void AddPortType()
    {
      AdminAPI.CC.Add.CCAddDb add = new AdminAPI.CC.Add.CCAddDb(m_Accessor, m_Tree);
      add.InsertPortType();
    }

    public void RegenNames()
    {
      m_RegenForce = false;
      RegenStart();
    }

    public void RegenAllNames()
    {
      m_RegenForce = true;
      RegenStart();
    }

    /// <summary>
    /// Keeps the loaded config so that Init can pass it to the tree.
    /// </summary>
    private void PortsTree_LoadCustomConfig(DbCustomItem Item)
    {
      m_Cfg = (PortTreeItemCfg)Item;
    }

    /// <summary>
    /// Saves the selected node's id and kind; with no selection, nothing is written to the item.
    /// </summary>
    private void PortsTree_SaveCustomConfig(DbCustomItem Item)
    {
      if (treeView1.SelectedNode == null)
        return;

      ((PortTreeItemCfg)Item).m_Id = ((PortTreeItem)treeView1.SelectedNode).m_Id;
      ((PortTreeItemCfg)Item).m_Type = ((PortTreeItem)treeView1.SelectedNode).m_Type;
      m_Cfg = (PortTreeItemCfg)Item;
    }

    private void rozbalitVšeToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ExpandAll();
    }

    public void CollapseAll()
    {
      treeView1.CollapseAll();
    }

    public void ExpandAll()
    {
      treeView1.ExpandAll();
    }

    private void sbalitVšeToolStripMenuItem_Click(object sender, EventArgs e)
    {
      CollapseAll();
    }

    private void nastavJakoDefaultIN_Click(object sender, EventArgs e)
    {
      SetPortTypeAsDefIn();
    }

    private void nastavJakoDefaultOut_Click(object sender, EventArgs e)
    {
      SetPortTypeAsDefOut();
    }

    public void SetPortTypeAsDefIn()
    {
      SetPortTypeAs("SetAsDefaultInPortType");
    }

    public void SetPortTypeAsDefOut()
    {
      SetPortTypeAs("SetAsDefaultOutPortType");
    }

    /// <summary>
    /// Only port type nodes are acted on; the named XML function gets the node's id.
    /// </summary>
    private void SetPortTypeAs(string XmlFunc)
    {
      if (treeView1.SelectedNode == null)
        return;

      PortTreeItem n = treeView1.SelectedNode as PortTreeItem;
      if (n == null)
        return;

      if (n.m_Type == PortTreeType.PortType)
        DbXmlExecutor.Execute(XmlFunc, null, n.m_Id);
    }

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Disposes designer components before the base view.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer setup. Menu Tag values use the same text-key form that this class passes to
    /// National.GetText, and image index 0 is the port type icon.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PortsTree));
      this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.kopírovatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.přidatTypPortuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
      this.regenNamesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.regenAllNamesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
      this.rozbalitVšeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.sbalitVšeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
      this.nastavJakoDefaultIN = new System.Windows.Forms.ToolStripMenuItem();
      this.nastavJakoDefaultOut = new System.Windows.Forms.ToolStripMenuItem();
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.treeView1 = new CommonUtils.DragDropTreeView();
      this.contextMenuStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // contextMenuStrip1
      // 
      this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.addToolStripMenuItem,
        this.removeToolStripMenuItem,
        this.renameToolStripMenuItem,
        this.kopírovatToolStripMenuItem,
        this.toolStripSeparator1,
        this.přidatTypPortuToolStripMenuItem,
        this.toolStripMenuItem1,
        this.regenNamesToolStripMenuItem,
        this.regenAllNamesToolStripMenuItem,
        this.toolStripMenuItem2,
        this.rozbalitVšeToolStripMenuItem,
        this.sbalitVšeToolStripMenuItem,
        this.toolStripMenuItem3,
        this.nastavJakoDefaultIN,
        this.nastavJakoDefaultOut});
      this.contextMenuStrip1.Name = "contextMenuStrip1";
      this.contextMenuStrip1.Size = new System.Drawing.Size(202, 270);
      this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
      // 
      // addToolStripMenuItem
      // 
      this.addToolStripMenuItem.Name = "addToolStripMenuItem";
      this.addToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
      this.addToolStripMenuItem.Tag = "PORTS_ADD";
      this.addToolStripMenuItem.Text = "Přidat port";
      this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
      // 
      // removeToolStripMenuItem
      // 
      this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
      this.removeToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
      this.removeToolStripMenuItem.Tag = "COMMON_REMOVE";
      this.removeToolStripMenuItem.Text = "Odebrat";
      this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
      // 
      // renameToolStripMenuItem
      // 
      this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
      this.renameToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
      this.renameToolStripMenuItem.Tag = "COMMON_RENAME";
      this.renameToolStripMenuItem.Text = "Přejmenovat";
      this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
      // 
      // kopírovatToolStripMenuItem
      // 
      this.kopírovatToolStripMenuItem.Name = "kopírovatToolStripMenuItem";
      this.kopírovatToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
      this.kopírovatToolStripMenuItem.Tag = "COMMON_COPY";
      this.kopírovatToolStripMenuItem.Text = "Kopírovat";
      this.kopírovatToolStripMenuItem.Click += new System.EventHandler(this.kopírovatToolStripMenuItem_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(198, 6);
      // 
      // přidatTypPortuToolStripMenuItem
      // 
      this.přidatTypPortuToolStripMenuItem.Name = "přidatTypPortuToolStripMenuItem";
      this.přidatTypPortuToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
      this.přidatTypPortuToolStripMenuItem.Tag = "PORTS_ADD_TYPE";
      this.přidatTypPortuToolStripMenuItem.Text = "Přidat typ portu";
      this.přidatTypPortuToolStripMenuItem.Click += new System.EventHandler(this.přidatTypPortuToolStripMenuItem_Click);
      // 
      // toolStripMenuItem1
      // 
      this.toolStripMenuItem1.Name = "toolStripMenuItem1";
      this.toolStripMenuItem1.Size = new System.Drawing.Size(198, 6);
      // 
      // regenNamesToolStripMenuItem
      // 
      this.regenNamesToolStripMenuItem.Name = "regenNamesToolStripMenuItem";
      this.regenNamesToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
      this.regenNamesToolStripMenuItem.Tag = "PORTS_SET_GEN_NAME";
      this.regenNamesToolStripMenuItem.Text = "regenNames";
      this.regenNamesToolStripMenuItem.Click += new System.EventHandler(this.regenNamesToolStripMenuItem_Click);
      // 
      // regenAllNamesToolStripMenuItem
      // 
      this.regenAllNamesToolStripMenuItem.Name = "regenAllNamesToolStripMenuItem";
      this.regenAllNamesToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
      this.regenAllNamesToolStripMenuItem.Tag = "PORTS_SET_ALL_GEN_NAME";
      this.regenAllNamesToolStripMenuItem.Text = "regenAllNames";
      this.regenAllNamesToolStripMenuItem.Click += new System.EventHandler(this.regenAllNamesToolStripMenuItem_Click);
      // 
      // toolStripMenuItem2
      // 
      this.toolStripMenuItem2.Name = "toolStripMenuItem2";
      this.toolStripMenuItem2.Size = new System.Drawing.Size(198, 6);
      // 
      // rozbalitVšeToolStripMenuItem
      // 
      this.rozbalitVšeToolStripMenuItem.Name = "rozbalitVšeToolStripMenuItem";
      this.rozbalitVšeToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
      this.rozbalitVšeToolStripMenuItem.Tag = "COMMON_EXPAND_ALL";
      this.rozbalitVšeToolStripMenuItem.Text = "Rozbalit vše";
      this.rozbalitVšeToolStripMenuItem.Click += new System.EventHandler(this.rozbalitVšeToolStripMenuItem_Click);
      // 
      // sbalitVšeToolStripMenuItem
      // 
      this.sbalitVšeToolStripMenuItem.Name = "sbalitVšeToolStripMenuItem";
      this.sbalitVšeToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
      this.sbalitVšeToolStripMenuItem.Tag = "COMMON_COLLAPSE_ALL";
      this.sbalitVšeToolStripMenuItem.Text = "Sbalit vše";
      this.sbalitVšeToolStripMenuItem.Click += new System.EventHandler(this.sbalitVšeToolStripMenuItem_Click);
      // 
      // toolStripMenuItem3
      // 
      this.toolStripMenuItem3.Name = "toolStripMenuItem3";
      this.toolStripMenuItem3.Size = new System.Drawing.Size(198, 6);
      // 
      // nastavJakoDefaultIN
      // 
      this.nastavJakoDefaultIN.Name = "nastavJakoDefaultIN";
      this.nastavJakoDefaultIN.Size = new System.Drawing.Size(201, 22);
      this.nastavJakoDefaultIN.Tag = "PORT_TYPES_SET_AS_IN";
      this.nastavJakoDefaultIN.Text = "Nastav jako Default IN";
      this.nastavJakoDefaultIN.Click += new System.EventHandler(this.nastavJakoDefaultIN_Click);
      // 
      // nastavJakoDefaultOut
      // 
      this.nastavJakoDefaultOut.Name = "nastavJakoDefaultOut";
      this.nastavJakoDefaultOut.Size = new System.Drawing.Size(201, 22);
      this.nastavJakoDefaultOut.Tag = "PORT_TYPES_SET_AS_OUT";
      this.nastavJakoDefaultOut.Text = "Nastav jako Default Out";
      this.nastavJakoDefaultOut.Click += new System.EventHandler(this.nastavJakoDefaultOut_Click);
      // 
      // imageList1
      // 
      this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
      this.imageList1.TransparentColor = System.Drawing.Color.White;
      this.imageList1.Images.SetKeyName(0, "PortType.png");
      this.imageList1.Images.SetKeyName(1, "port_sip_p.PNG");
      this.imageList1.Images.SetKeyName(2, "port_asl_cz.png");
      this.imageList1.Images.SetKeyName(3, "port_asl_en.PNG");
      this.imageList1.Images.SetKeyName(4, "port_avl_cz.png");
      this.imageList1.Images.SetKeyName(5, "port_avl_en.PNG");
      this.imageList1.Images.SetKeyName(6, "port_cornet.png");
      this.imageList1.Images.SetKeyName(7, "port_gsm.png");
      this.imageList1.Images.SetKeyName(8, "port_isdn_bri.png");
      this.imageList1.Images.SetKeyName(9, "port_isdn_e1.png");
      this.imageList1.Images.SetKeyName(10, "port_sip_g.PNG");
      this.imageList1.Images.SetKeyName(11, "port_smtp.png");
      this.imageList1.Images.SetKeyName(12, "port_smtpd.png");
      // 
      // treeView1
      // 
      this.treeView1.AllowDrop = true;
      this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.treeView1.HideSelection = false;
      this.treeView1.ImageIndex = 0;
      this.treeView1.ImageList = this.imageList1;
      this.treeView1.Images = this.imageList1;
      this.treeView1.Location = new System.Drawing.Point(0, 0);
      this.treeView1.MoveRootEnabled = false;
      this.treeView1.Name = "treeView1";
      this.treeView1.SelectedImageIndex = 0;
      this.treeView1.Size = new System.Drawing.Size(243, 469);
      this.treeView1.TabIndex = 1;
      this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
      this.treeView1.DragDropDone += new CommonUtils.DragDropTreeView.DragDropDoneHandler(this.treeView1_DragDropDone);
      // 
      // PortsTree
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.treeView1);
      this.Name = "PortsTree";
      this.Size = new System.Drawing.Size(243, 469);
      this.LoadCustomConfig += new Wrapper.DbBasicView.DbCustomConfigEvent(this.PortsTree_LoadCustomConfig);
      this.SaveCustomConfig += new Wrapper.DbBasicView.DbCustomConfigEvent(this.PortsTree_SaveCustomConfig);
      this.contextMenuStrip1.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.ImageList imageList1;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem regenNamesToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem regenAllNamesToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem přidatTypPortuToolStripMenuItem;
    /// <summary>
    /// A drag-and-drop tree whose DragDropDone event drives port re-parenting.
    /// </summary>
    private CommonUtils.DragDropTreeView treeView1;
    private System.Windows.Forms.ToolStripMenuItem kopírovatToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
    private System.Windows.Forms.ToolStripMenuItem rozbalitVšeToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem sbalitVšeToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
    private System.Windows.Forms.ToolStripMenuItem nastavJakoDefaultIN;
    private System.Windows.Forms.ToolStripMenuItem nastavJakoDefaultOut;
  }
}
