/*
 * Builds and edits a three-level tree of groups, users and stations from three data views that the
 * constructor registers with AddPar and that are later read back through GetPar. SetData rebuilds
 * the whole tree from those views, picks which node to select, and restores which groups and users
 * were expanded. SelectRow, Rename, MoveGroupUser, MoveStation and Move change the rows behind the
 * nodes and do not rebuild the tree themselves. Rename calls SelectRow after its edit.
 * GetSelectedNode maps the selected node back to its data row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Wrapper;
using AdminAPI.CC.Add;

namespace AdminAPI.CC.Summary
{
/// <summary>
/// Переназначения для сводки.
/// </summary>
public class AssignSummary: DbAssignCommon
{
  /// <summary>
  /// Host control whose treeView1 is cleared, filled and queried by every method here.
  /// </summary>
  SummaryTree m_Summary;

  /// <summary>
  /// Passed by Rename to SelectRow to decide which tree level to search after a rename. The shown
  /// code never sets it, so callers must set it before Rename.
  /// </summary>
  public SelectType m_SelectType = SelectType.None;

  /// <summary>
  /// Id-to-node maps for the tree built by the last SetData call. They are replaced on every
  /// rebuild. The previous group and user maps are kept just long enough to copy expansion state.
  /// </summary>
  private Dictionary<int, SumNode> m_Groups = null;
  private Dictionary<int, SumNode> m_Users = null;
  private Dictionary<int, SumNode> m_Stations = null;

  /// <summary>
  /// Handles returned by AddPar. They are the only way to reach each view again through GetPar.
  /// </summary>
  private int m_GroupsPar;
  private int m_UsersPar;
  private int m_StationsPar;

  /// <summary>
  /// Text of the form "GROUP:7" or "USER:42" naming the node to select on the first rebuild.
  /// SetData clears it after one use.
  /// </summary>
  private object m_JumpPar;

  /// <summary>
  /// Конфигурация, задающая положение дерева и его свойства.
  /// </summary>
  /// <param name="summary">Родительский класс для дерева.</param>
  /// <param name="jump_par">Задает узел для выделения при инициализации дерева.</param>
  /// <param name="cfg">Задает конфигурацию дерева.</param>
  public AssignSummary(  SummaryTree summary, object jump_par, SummaryTreeCfg cfg)
    :base(summary)
  {
    m_Summary = summary;

    // Column lists for each view. The constructor registers groups, users and stations in that
    // order. SetData looks columns up by these names, so renaming a column here breaks the tree
    // build.
    m_GroupsPar  = AddPar(summary.m_Groups,  true
      , new DbAssignColumn("Id",             typeof(decimal))
      , new DbAssignColumn("Name",           typeof(string))
      , new DbAssignColumn("GroupId",        typeof(decimal))
      , new DbAssignColumn("PropertiesId",   typeof(decimal))
      );

    m_UsersPar   = AddPar(summary.m_Users,   true
      , new DbAssignColumn("Id",             typeof(decimal))
      , new DbAssignColumn("Name",           typeof(string))
      , new DbAssignColumn("GroupId",        typeof(decimal))
      , new DbAssignColumn("InternalNumber", typeof(string))
      , new DbAssignColumn("PropertiesId",   typeof(decimal))
      );

    m_StationsPar= AddPar(summary.m_Stations,true
      , new DbAssignColumn("Id",             typeof(decimal))
      , new DbAssignColumn("Name",           typeof(string))
      , new DbAssignColumn("UserId",         typeof(decimal))
      , new DbAssignColumn("PropertiesId",   typeof(decimal))
      , new DbAssignColumn("Contact_pInfo",  typeof(string))
      , new DbAssignColumn("StationClass",   typeof(string))
      );

    // Both values are only read in SetData. m_Cfg is used only if no jump parameter was given.
    m_JumpPar     = jump_par;
    m_Cfg         = cfg;
  }

  /// <summary>
  /// Полностью перестраивает дерево.
  /// </summary>
  public override void SetData(SetDataEvent e)
  { 
    // make list of items
    List<DataRow> list = new List<DataRow>();
    DataView v;
    bool chg;
    int i;
    SumNode sn;
    DataRow row;

    SummaryType type = SummaryType.None;
    int id = 0;

    // The node to select comes from one source, in this order: the pending jump parameter, then
    // the configuration (first call only), then the node selected before the rebuild. A jump
    // string containing both GROUP and USER is treated as a group. Any other string leaves type
    // None, so no node matches even though the id is still parsed.
    if (m_JumpPar != null)
    {
      if (m_JumpPar.ToString().IndexOf("GROUP") > -1)
        type = SummaryType.Group;
      else if (m_JumpPar.ToString().IndexOf("USER") > -1)
        type = SummaryType.User;

      // Example: "GROUP:7" gives index 5, so Substring(6, 1) yields "7" and id is 7. With no
      // colon, index is -1 and the whole string is parsed. That fails for text, so id becomes -1.
      int index = m_JumpPar.ToString().IndexOf(":");
      try
      {
        id = Convert.ToInt32(m_JumpPar.ToString().Substring(index + 1, m_JumpPar.ToString().Length - index - 1));
      }
      catch
      {
        id = -1;
      }
      // Cleared so that later refreshes keep the user's current selection instead of jumping
      // again.
      m_JumpPar = null;
    }
    else if (!was_cfg)
    {
      // m_Id is converted to int. A non-numeric value throws here rather than falling back to -1
      // as the jump path does.
      type = m_Cfg.m_Type;
      id = Convert.ToInt32(m_Cfg.m_Id);
      was_cfg = true;
    }
    else if (m_Summary.treeView1.SelectedNode != null)
    {
      if (m_Summary.treeView1.SelectedNode is SumNode)
      {
        type = (m_Summary.treeView1.SelectedNode as SumNode).m_Type;
        id = (m_Summary.treeView1.SelectedNode as SumNode).m_Id;
      }
    }

    SumNode s;
    SumNode selected = null;
    // Keep the old maps before they are replaced so expansion can be copied by Id after the
    // rebuild. Stations have no children, so their map is not kept.
    Dictionary<int, SumNode> s_Groups = m_Groups;
    Dictionary<int, SumNode> s_Users = m_Users;

    #region tree clearing

    m_Groups = new Dictionary<int, SumNode>();
    m_Users = new Dictionary<int, SumNode>();
    m_Stations = new Dictionary<int, SumNode>();

    m_Summary.treeView1.Nodes.Clear();

    #endregion

    #region Groups

    v = GetPar(m_GroupsPar);
    // If a view is unavailable the method returns with a partly built or empty tree. Selection and
    // expansion are not restored in that case.
    if (v == null)
      return;

    int m_Groups_Name = v.Table.Columns.IndexOf("Name");
    int m_Groups_Id = v.Table.Columns.IndexOf("Id");
    int m_Groups_GroupId = v.Table.Columns.IndexOf("GroupId");
    int m_Groups_PropertiesId = v.Table.Columns.IndexOf("PropertiesId");

    foreach (DataRowView rv in v)
      list.Add(rv.Row);

    // Repeated passes let a child group be placed even when it comes before its parent in the
    // view. Each pass attaches every row whose parent already exists. The loop ends when a pass
    // attaches nothing. Rows left over, such as those whose parent is missing or that form a
    // cycle, are silently left out of the tree.
    chg = true;
    while (chg)
    {
      chg = false;

      for (i = 0; i < list.Count; i++)
      {
        row = list[i];
        // root
        if ((int)(decimal)row[m_Groups_GroupId] == -1)
        {
          sn = new SumNode(SummaryType.Group, (int)(decimal)row[m_Groups_Id], (string)row[m_Groups_Name]);
          sn.m_PropertiesId = (decimal)row[m_Groups_PropertiesId];
          sn.Text = (string)row[m_Groups_Name];
          sn.ImageIndex = 0;
          m_Summary.treeView1.Nodes.Add(sn);
          // Dictionary.Add throws if two rows share an Id, which aborts the rebuild midway.
          m_Groups.Add(sn.m_Id, sn);
          // Removing the row and stepping i back makes the loop look next at the row that moved
          // into this slot.
          list.RemoveAt(i);
          i--;
          chg = true;
          if (type == SummaryType.Group && sn.m_Id == id)
            selected = sn;
        }
        else
        {
          SumNode pn;

          if (m_Groups.TryGetValue((int)(decimal)row[m_Groups_GroupId], out pn))
          {
            sn = new SumNode(SummaryType.Group, (int)(decimal)row[m_Groups_Id], (string)row[m_Groups_Name]);
            sn.m_PropertiesId = (decimal)row[m_Groups_PropertiesId];
            sn.Text = (string)row[m_Groups_Name];
            pn.Nodes.Add(sn);
            sn.ImageIndex = 0;
            m_Groups.Add(sn.m_Id, sn);
            list.RemoveAt(i);
            i--;
            chg = true;
            if (type == SummaryType.Group && sn.m_Id == id)
              selected = sn;
          }
        }
      }
    }

    #endregion

    #region Users

    v = GetPar(m_UsersPar);
    if (v == null)
      return;

    // The same index variables are reused for the users view. Their names no longer match the
    // table.
    m_Groups_Name = v.Table.Columns.IndexOf("Name");
    int m = v.Table.Columns.IndexOf("InternalNumber");
    m_Groups_Id = v.Table.Columns.IndexOf("Id");
    m_Groups_GroupId = v.Table.Columns.IndexOf("GroupId");
    m_Groups_PropertiesId = v.Table.Columns.IndexOf("PropertiesId");

    list.Clear();
    foreach (DataRowView rv in v)
      list.Add(rv.Row);

    chg = true;
    while (chg)
    {
      chg = false;

      for (i = 0; i < list.Count; i++)
      {
        row = list[i];

        SumNode p;

        // Users are attached only under groups, never under other users. A user whose group was
        // not placed is left out, and its stations are lost with it.
        if (m_Groups.TryGetValue((int)(decimal)row[m_Groups_GroupId], out p))
        {
          s = new SumNode(SummaryType.User, (int)(decimal)row[m_Groups_Id], (string)row[m_Groups_Name]);
          s.m_PropertiesId = (decimal)row[m_Groups_PropertiesId];
          // A null internal number shows as empty parentheses. Example: Name "Desk" with number
          // "101" gives "Desk (101)", and with DBNull it gives "Desk ()".
          string Number = DBNull.Value.Equals(row[m]) ? "" : (string)row[m];
          s.Text = string.Format("{0} ({1})", (string)row[m_Groups_Name], Number);
          s.ImageIndex = 1;
          s.SelectedImageIndex = 1;
          p.Nodes.Add(s);
          m_Users.Add(s.m_Id, s);
          list.RemoveAt(i);
          i--;
          chg = true;
          if (type == SummaryType.User && s.m_Id == id)
            selected = s;
        }
      }
    }

    #endregion

    #region Stations

    v = GetPar(m_StationsPar);
    if (v == null)
      return;

    m_Groups_Name = v.Table.Columns.IndexOf("Name");
    m = v.Table.Columns.IndexOf("Contact_pInfo");
    m_Groups_Id = v.Table.Columns.IndexOf("Id");
    // In the stations view the parent key is UserId, so the reused "GroupId" index now points at
    // UserId.
    m_Groups_GroupId = v.Table.Columns.IndexOf("UserId");
    int m_Groups_StationClass = v.Table.Columns.IndexOf("StationClass");
    m_Groups_PropertiesId = v.Table.Columns.IndexOf("PropertiesId");

    list.Clear();
    foreach (DataRowView rv in v)
      list.Add(rv.Row);

    chg = true;
    while (chg)
    {
      chg = false;

      for (i = 0; i < list.Count; i++)
      {
        row = list[i];

        SumNode p;

        if (m_Users.TryGetValue((int)(decimal)row[m_Groups_GroupId], out p))
        {
          s = new SumNode(SummaryType.Station, (int)(decimal)row[m_Groups_Id], (string)row[m_Groups_Name]);
          s.m_PropertiesId = (decimal)row[m_Groups_PropertiesId];
          string Number = DBNull.Value.Equals(row[m]) ? "" : (string)row[m];

          s.Text = string.Format("{0} ({1})", (string)row[m_Groups_Name], Number);

          // The image depends on StationClass: EXTERNAL uses 3, EMAIL uses 4, and anything else,
          // including DBNull, uses 2. The comparison is case-sensitive.
          if (row[m_Groups_StationClass].ToString() == "EXTERNAL")
          {
            s.ImageIndex = 3;
            s.SelectedImageIndex = 3;
          }
          else if (row[m_Groups_StationClass].ToString() == "EMAIL")
          {
            s.ImageIndex = 4;
            s.SelectedImageIndex = 4;
          }
          else
          {
            s.ImageIndex = 2;
            s.SelectedImageIndex = 2;
          }
          p.Nodes.Add(s);
          m_Stations.Add(s.m_Id, s);
          list.RemoveAt(i);
          i--;
          chg = true;
          if (type == SummaryType.Station && s.m_Id == id)
            selected = s;
        }
      }
    }

    #endregion

    // if collections not null - restore expanded state
    if (s_Groups != null)
    {
      // A new node is expanded only if the node with the same Id in the previous tree was
      // expanded. Nodes that are new or gone are ignored.
      foreach (KeyValuePair<int, SumNode> kvp in s_Groups)
        if (m_Groups.TryGetValue(kvp.Key, out sn))
          if (kvp.Value.IsExpanded)
            sn.Expand();
      s_Groups.Clear();
    }

    if (s_Users != null)
    {
      foreach (KeyValuePair<int, SumNode> kvp in s_Users)
        if (m_Users.TryGetValue(kvp.Key, out sn))
          if (kvp.Value.IsExpanded)
            sn.Expand();
      s_Users.Clear();
    }
    // If no node matched, selected is null and the tree ends up with no selection.
    m_Summary.treeView1.SelectedNode = selected;
    // After the rebuild, the UserId and TelId columns of DATA_USER_TELS are read through the
    // view's accessor, with the read placed between Begin and End.
    m_View.m_Accessor.Begin(null);
    m_View.m_Accessor.ReadColumns("DATA_USER_TELS", "UserId,TelId");
    m_View.m_Accessor.End();
  }

  /// <summary>
  /// Выделяет добавленный узел.
  /// </summary>
  /// <param name="row">Строка таблици для добавления в дерево.</param>
  /// <param name="type">Задает типа узел( User, Station...)</param>
  /// <param name="rename">Задает переименуется ли данный узел.</param>
  public void SelectRow(DataRow row, SelectType type, bool rename)
  {
    // Only one level of the tree is searched, never the whole tree. So the level must be chosen
    // from the currently selected node, which is where the new or renamed row's node is expected
    // to sit.
    TreeNodeCollection col = m_Summary.treeView1.Nodes;

    switch (type)
    {
      // Assumes a node is selected. With no selection this dereferences null.
      case SelectType.SubGroup:
        col = m_Summary.treeView1.SelectedNode.Nodes;
        break;
      case SelectType.Group:
        if (m_Summary.treeView1.SelectedNode != null)
        {
          if (m_Summary.treeView1.SelectedNode.Parent != null)
            col = m_Summary.treeView1.SelectedNode.Parent.Nodes;
          else
            col = m_Summary.treeView1.Nodes;
        }
        else
          col = m_Summary.treeView1.Nodes;
        break;
      case SelectType.Station:
        // A renamed node is a sibling of the selected node, so its parent's children are searched.
        // At top level or with no selection, the roots are searched.
        if (rename)
        {
          col = (m_Summary.treeView1.SelectedNode == null) || (m_Summary.treeView1.SelectedNode.Parent == null) ?
            m_Summary.treeView1.Nodes : m_Summary.treeView1.SelectedNode.Parent.Nodes;
        }
        else
        {
          // When adding a station: if a user is selected, its children are searched; if a station
          // is selected, its siblings are searched. Otherwise col stays at the roots, where no
          // station can be found.
          if (m_Summary.treeView1.SelectedNode != null)
          {
            switch ((m_Summary.treeView1.SelectedNode as SumNode).m_Type)
            {
              case SummaryType.User:
                col = m_Summary.treeView1.SelectedNode.Nodes;
                break;
              case SummaryType.Station:
                col = m_Summary.treeView1.SelectedNode.Parent.Nodes;
                break;
            }
          }
        }
        break;
      case SelectType.User:
        if (rename)
        {
          col = (m_Summary.treeView1.SelectedNode == null) || (m_Summary.treeView1.SelectedNode.Parent == null) ?
            m_Summary.treeView1.Nodes : m_Summary.treeView1.SelectedNode.Parent.Nodes;
        }
        else
        {
          // When adding a user: with a group selected its children are searched, with a user its
          // siblings, and with a station its parent user's siblings. With no selection the roots
          // are searched.
          col = m_Summary.treeView1.Nodes;
          if (m_Summary.treeView1.SelectedNode != null)
            switch ((m_Summary.treeView1.SelectedNode as SumNode).m_Type)
            {
              case SummaryType.Group:
                col = m_Summary.treeView1.SelectedNode.Nodes;
                break;
              case SummaryType.User:
                col = m_Summary.treeView1.SelectedNode.Parent.Nodes;
                break;
              case SummaryType.Station:
                col = m_Summary.treeView1.SelectedNode.Parent.Parent.Nodes;
                break;
            }
        }
        break;
    }

    SumNode s, rt = null;

    foreach (TreeNode n in col)
    {
      s = (SumNode)n;
      // A node matches only if both Id and PropertiesId are equal. Both row columns must hold
      // decimals or the casts throw.
      if (((decimal)s.m_Id == (decimal)row["Id"]) && s.m_PropertiesId == (decimal)row["PropertiesId"])
      {
        rt = s;
        break;
      }
    }

    // rt may be null, which clears the selection. The after-select handler is then run directly
    // with null sender and arguments either way.
    m_Summary.treeView1.SelectedNode = rt;
    m_Summary.treeView1_AfterSelect(null, null);
  }

  /// <summary>
  /// Переименовывет данный элемент.
  /// </summary>
  /// <param name="column">столбец по которому будут осуществлятся сравнения.</param>
  public void Rename(string column)
  {
    // Nothing is renamed when no node is selected.
    if (m_Summary.treeView1.SelectedNode == null)
      return;

    DataView v = null;
    string tag = "";

    switch ((m_Summary.treeView1.SelectedNode as SumNode).m_Type)
    {
      case SummaryType.Group:
        v = GetPar(m_GroupsPar);
        tag = "GROUPS_0";
        break;
      case SummaryType.User:
        v = GetPar(m_UsersPar);
        tag = "USERS_0";
        break;
      case SummaryType.Station:
        v = GetPar(m_StationsPar);
        tag = "STATIONS_0";
        break;
    }

    if (v == null)
      return;

    // The dialog caption text comes from a localized string chosen by the node type.
    DbStdName n = new DbStdName();
    n.Text = CommonUtils.National.GetText(tag);

    string new_name = (m_Summary.treeView1.SelectedNode as SumNode).m_Name;

    bool exists = false;

    DataRow[] rows;

    // цикл проверки наличия такого имени, если
    // имя занято, то запрашивается другое
    for(;;)
    {
      if (n.ShowDialog(exists, new_name) != DialogResult.OK)
        return;

      decimal id = Convert.ToDecimal((m_Summary.treeView1.SelectedNode as SumNode).m_Id);

      // Id<> excludes the node's own row, so keeping the current name is accepted. Single quotes
      // are doubled for the filter syntax: O'Hara becomes 'O''Hara'.
      rows = v.Table.Select("Id<>" + id + " AND " + column + "='" + n.textBox1.Text.Replace("'", "''") + "'");

      if (rows.Length <= 0)
        break;

      new_name = n.textBox1.Text;

      exists = true;
    }

    // если переименовываем пользователя,
    // выбираем по "name" и "GroupId"
    if (v.Table.TableName == "CCT_USERS")
      rows = v.Table.Select(column + "='" + (m_Summary.treeView1.SelectedNode as SumNode).m_Name.Replace("'", "''") + "' AND GroupId=" + (m_Summary.treeView1.SelectedNode.Parent as SumNode).m_Id);
    else
      rows = v.Table.Select(column + "='" + (m_Summary.treeView1.SelectedNode as SumNode).m_Name.Replace("'", "''") + "'");
      
    // If the old name matches no row or several rows, the rename is dropped silently after the
    // dialog has closed.
    if (rows.Length != 1)
      return;

    SummaryType type = (m_Summary.treeView1.SelectedNode as SumNode).m_Type;

    // Only the row is edited, and the tree is not rebuilt here. SelectRow finds the existing node
    // by Id and PropertiesId and reselects it.
    rows[0][column] = n.textBox1.Text;

    rows[0].EndEdit();
    SelectRow(rows[0], m_SelectType, true);

    switch (type)
    {
      case SummaryType.Group:

        // Groups and users also have the new name pushed through a named command that takes the
        // row's Id and Name. Stations get no such call. Because the Name column is read, a rename
        // on another column passes the unchanged Name.
        DbXmlExecutor.Execute("RenameDataTelFromCCGroup", null,
          (decimal)rows[0]["Id"], (string)rows[0]["Name"]);
        break;

      case SummaryType.User:

        DbXmlExecutor.Execute("RenameDataTelFromCCUser", null,
          (decimal)rows[0]["Id"], (string)rows[0]["Name"]);
        break;
    }
  }

  /// <summary>
  /// Перемещает узел в другую группу.
  /// </summary>
  /// <param name="node">Задает перемещаемый узел.</param>
  /// <param name="groupid">Группа в которую нужно перемесить узел.</param>
  public void MoveGroupUser(SumNode node, decimal groupid)
  {
    // Only the GroupId value of the row changes. Station nodes are ignored, and the tree shows the
    // move only after the next SetData.
    switch (node.m_Type)
    {
      case SummaryType.Group:
        SetId(m_GroupsPar, "GroupId", node, groupid);
        break;
      case SummaryType.User:
        SetId(m_UsersPar, "GroupId", node, groupid);
        break;
    }
  }

  /// <summary>
  /// Перемещает станцию в другого пользователя.
  /// </summary>
  /// <param name="node">Задает узел станции.</param>
  /// <param name="userid">Пользоватлеь в которользователя перемещается станция.</param>
  public void MoveStation(SumNode node, decimal userid)
  {
    // -1 is the value for "no user chosen" and leaves the station unchanged.
    if (userid == -1)
      return;

    SetId(m_StationsPar, "UserId", node, userid);
  }

  /// <summary>
  /// Finds the row by Id alone and writes the value into the first match. Unlike Rename it does not
  /// call EndEdit. The groupid parameter also carries a user id when stations are moved.
  /// </summary>
  private void SetId(int par, string colname, SumNode node, decimal groupid)
  {
    DataView v = GetPar(par);

    if (v != null)
    {
      DataRow[] row = v.Table.Select("Id=" + node.m_Id);
      if (row.Length > 0)
      {
        row[0][colname] = groupid;
      }
    }
  }

  /// <summary>
  /// Осуществляет перемещение члена группы.
  /// </summary>
  /// <param name="column">Имя столбца для сравнения.</param>
  /// <param name="text">Текст для заголовка окна.</param>
  public void Move(string column, string text)
  {
    // Image index 1 is set only on user nodes in SetData, so other nodes are ignored. A node must
    // be selected, or this line throws.
    if (m_Summary.treeView1.SelectedNode.ImageIndex != 1)
      return;

    SumNode me = (SumNode)m_Summary.treeView1.SelectedNode.Parent;
    if (me == null)
      return;

    // A user's parent is its group. The dialog offers every group except the current one.
    decimal my_id = me.m_Id;
    decimal previous;

    AddCombo per;

    previous = (decimal)(m_Summary.treeView1.SelectedNode as SumNode).m_Id;

    DataView v = GetPar(m_GroupsPar);
    if (v == null)
      return;

    DataRow[] rows = v.Table.Select("Id<>" + Convert.ToString(my_id));
    List<CCAddComboItem> l = new List<CCAddComboItem>();
    foreach (DataRow row in rows)
    {

      l.Add(new CCAddComboItem((string)row["Name"], (decimal)row["Id"]));
    }
    per = new AddCombo(l, text);
    DataRow[] new_rows;

    if (per.ShowDialog() == DialogResult.OK)
    {
      // AddCombo returns -1 when nothing was chosen. In that case the user row stays unchanged.
      decimal new_par = per.m_RetValue;
      if (new_par == -1)
        return;

      // The users view is assumed to be available. Unlike the groups view, it is not checked for
      // null.
      DataView u = GetPar(m_UsersPar);
      new_rows = u.Table.Select("Id=" + Convert.ToString(previous));
      if (new_rows.Length != 1)
        return;

      // column is expected to be the user's group column. The tree reflects the change only after
      // the next rebuild.
      new_rows[0][column] = new_par;

      new_rows[0].EndEdit();
    }
  }

  /// <summary>
  /// Возвращает выделенный узел.
  /// </summary>
  /// <returns>Выделенный узел.</returns>
  public DataRow GetSelectedNode()
  {
    // Returns null when nothing is selected, when the view is unavailable, or when the Id does not
    // match exactly one row.
    if (m_Summary.treeView1.SelectedNode == null)
      return null;

    DataRow[] rows;
    DataView v;
    SumNode b = (m_Summary.treeView1.SelectedNode as SumNode);

    switch (b.m_Type)
    {
      case SummaryType.User:

        // Rows are fetched through m_View.GetNeededPar with a null first argument, rather than
        // through GetPar as elsewhere in this class.
        v = m_View.GetNeededPar(null, m_UsersPar);
        if (v == null)
          return null;

        rows = v.Table.Select("Id=" + Convert.ToString(b.m_Id));

        if (rows.Length != 1)
          return null;

        return rows[0];

      case SummaryType.Station:

        v = m_View.GetNeededPar(null, m_StationsPar);
        if (v == null)
          return null;

        rows = v.Table.Select("Id=" + Convert.ToString(b.m_Id));

        if (rows.Length != 1)
          return null;

        return rows[0];

      case SummaryType.Group:

        v = m_View.GetNeededPar(null, m_GroupsPar);
        if (v == null)
          return null;

        rows = v.Table.Select("Id=" + Convert.ToString(b.m_Id));

        if (rows.Length != 1)
          return null;

        return rows[0];
    }

    return null;
  }

  /// <summary>
  /// Initial selection settings. was_cfg ensures SetData applies them only once, so later rebuilds
  /// keep the user's own selection.
  /// </summary>
  private SummaryTreeCfg m_Cfg;
  private bool was_cfg = false;
};

}
