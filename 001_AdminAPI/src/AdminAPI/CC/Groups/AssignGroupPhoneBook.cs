/*
 * Keeps two list views in step with phone book entries for the group chosen by Par(GroupId). The
 * first list shows entries not yet assigned to that group, and the second shows the entries that
 * are. SetData updates both lists in place: it removes items that no longer qualify and adds rows
 * not yet shown, applying the type check boxes and a case-insensitive name filter. Items are
 * sorted into list view groups by entry type, and user entries move under their user's group when
 * one is known. The assign and unassign buttons insert or delete DATA_USER_TELS rows inside one
 * accessor Begin/End pair.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Wrapper;
using CommonUtils;
using System.Data;
using System.Linq;

namespace AdminAPI.CC.Groups
{
  public class AssignGroupPhoneBook : DbAssignCommon
  {
    /// <summary>
    /// m_ListView holds unassigned entries and m_ListBox holds assigned ones; both are ListView
    /// controls despite the second name.
    /// </summary>
    private ListView
      m_ListView,
      m_ListBox;
    private int
      m_AssignedDataTels,
      m_DataTels,
      m_Groups,
      m_Users;
    /// <summary>
    /// Maps a key to its list view group, one map per list. Keys 0, 1 and 3 are the fixed type
    /// groups, and negative keys are group Ids negated.
    /// </summary>
    private Dictionary<decimal, ListViewGroup>
      m_ListGroups,
      m_ListGroups1;
    private CheckBox
      m_CheckUser,
      m_CheckGroup,
      m_CheckCommon;
    private Button
      m_BtnAssign,
      m_BtnUnAssign;
    private TextBox
      m_TextBox;

    /// <summary>
    /// Registers the four data parameters, builds the fixed groups and wires every control event to
    /// a refresh or an accessor write.
    /// </summary>
    public AssignGroupPhoneBook(DbBasicView view,
      ListView unassignedList, ListView assignedList,
      int dataTels, int assignedDataTels, int cctGroups, int cctUsers,
      CheckBox checkUser, CheckBox checkGroup, CheckBox checkCommon,
      Button assign, Button unassign, TextBox textFilter
      )
      : base(view)
    {
      m_ListBox = assignedList;
      m_ListView = unassignedList;

      m_DataTels = AddPar(dataTels, true,
        new DbAssignColumn("Type", typeof(decimal)),
        new DbAssignColumn("Name", typeof(string))
        );
      m_AssignedDataTels = AddPar(assignedDataTels, true,
        new DbAssignColumn("UserId", typeof(decimal)),
        new DbAssignColumn("GroupId", typeof(decimal)),
        new DbAssignColumn("TelId", typeof(decimal))
        );
      m_Users = AddPar(cctUsers, true,
        new DbAssignColumn("GroupId", typeof(decimal)),
        new DbAssignColumn("Name", typeof(string))
        );
      m_Groups = AddPar(cctGroups, true,
        "Name", typeof(string)
        );


      m_DataTels = AddPar(dataTels, true,
        new DbAssignColumn("Type", typeof(decimal)),
        new DbAssignColumn("Name", typeof(string))
        );

      // The lists are emptied before the fixed groups are added, so SetData always starts from
      // blank lists.
      m_ListView.ShowGroups = true;
      ClearData();
      // Each list gets its own group objects. The Tag keeps the text key next to the translated
      // header.
      ListViewGroup lgrp1 = new ListViewGroup(National.GetText("GROUPS_PB_FILTER_USER"));
      lgrp1.Tag = "GROUPS_PB_FILTER_USER";
      ListViewGroup lgrp2 = new ListViewGroup(National.GetText("GROUPS_PB_FILTER_GROUP"));
      lgrp2.Tag = "GROUPS_PB_FILTER_GROUP";
      ListViewGroup lgrp3 = new ListViewGroup(National.GetText("GROUPS_PB_FILTER_COMMON"));
      lgrp3.Tag = "GROUPS_PB_FILTER_COMMON";
      ListViewGroup lgrp4 = new ListViewGroup(National.GetText("GROUPS_PB_FILTER_USER"));
      lgrp4.Tag = "GROUPS_PB_FILTER_USER";
      ListViewGroup lgrp5 = new ListViewGroup(National.GetText("GROUPS_PB_FILTER_GROUP"));
      lgrp5.Tag = "GROUPS_PB_FILTER_GROUP";
      ListViewGroup lgrp6 = new ListViewGroup(National.GetText("GROUPS_PB_FILTER_COMMON"));
      lgrp6.Tag = "GROUPS_PB_FILTER_COMMON";

      m_ListView.Groups.Add(lgrp1);
      m_ListView.Groups.Add(lgrp2);
      m_ListView.Groups.Add(lgrp3);
      m_ListBox.Groups.Add(lgrp4);
      m_ListBox.Groups.Add(lgrp5);
      m_ListBox.Groups.Add(lgrp6);

      // Types 0, 1 and 3 match the codes that IsAllowed tests against the user, group and common
      // check boxes.
      m_ListGroups = new Dictionary<decimal, ListViewGroup>();
      m_ListGroups.Add(new decimal(0), lgrp1);
      m_ListGroups.Add(new decimal(1), lgrp2);
      m_ListGroups.Add(new decimal(3), lgrp3);
      m_ListGroups1 = new Dictionary<decimal, ListViewGroup>();
      m_ListGroups1.Add(new decimal(0), lgrp4);
      m_ListGroups1.Add(new decimal(1), lgrp5);
      m_ListGroups1.Add(new decimal(3), lgrp6);
      m_CheckCommon = checkCommon;
      m_CheckGroup = checkGroup;
      m_CheckUser = checkUser;
      // All three check boxes share one handler, because any change of type filter needs the same
      // full refresh.
      m_CheckCommon.CheckedChanged += new EventHandler(m_CheckCommon_CheckedChanged);
      m_CheckUser.CheckedChanged += new EventHandler(m_CheckCommon_CheckedChanged);
      m_CheckGroup.CheckedChanged += new EventHandler(m_CheckCommon_CheckedChanged);
      m_BtnAssign = assign;
      m_BtnUnAssign = unassign;
      m_BtnAssign.Click += new EventHandler(m_BtnAssign_Click);
      m_BtnUnAssign.Click += new EventHandler(m_BtnUnAssign_Click);
      m_TextBox = textFilter;
      m_TextBox.TextChanged += new EventHandler(m_TextBox_TextChanged);
    }
    /// <summary>
    /// Each keystroke in the filter box reruns SetData, which drops items that no longer match and
    /// adds ones that now do.
    /// </summary>
    void m_TextBox_TextChanged(object sender, EventArgs e)
    {
      SetData(null);
    }
    private void m_BtnUnAssign_Click(object sender, EventArgs e)
    {
      if (m_ListBox.SelectedItems == null || m_ListBox.SelectedItems.Count == 0)
        return;

      m_View.Accessor.Begin();
      // Walks the selection backwards and deletes the underlying DATA_USER_TELS rows; the list
      // items themselves are not removed here.
      for (int i = m_ListBox.SelectedItems.Count - 1; i > -1; i--)
      {
        DataTelAssignedItem item = (DataTelAssignedItem)m_ListBox.SelectedItems[i];
        m_View.Accessor.Delete(item.m_UserTelRow);
      }
      m_View.Accessor.End();
    }
    private void m_BtnAssign_Click(object sender, EventArgs e)
    {
      if (m_ListView.SelectedItems == null || m_ListView.SelectedItems.Count == 0)
        return;

      // Without a resolvable group there is nothing to assign to, so the click does nothing.
      decimal? groupId = GetGroupId();
      if (!groupId.HasValue)
        return;

      m_View.Accessor.Begin();
      // Each selected entry becomes one new row pairing the current group with the entry's Id, all
      // inside one Begin/End batch.
      foreach (DataTelUnassignedItem item in m_ListView.SelectedItems)
      {
        m_View.Accessor.Insert("DATA_USER_TELS", "",
          new DbColFill("GroupId", groupId.Value),
          new DbColFill("TelId", (decimal)item.m_DataTelRow["Id"])
          );
      }

      m_View.Accessor.End();

    }
    void m_CheckCommon_CheckedChanged(object sender, EventArgs e)
    {
      SetData(null);
    }
    public override void ClearData()
    {
      m_ListBox.Items.Clear();
      m_ListView.Items.Clear();
    }
    /// <summary>
    /// FormatParam gives the parameter as text. An empty result counts as no group, and any other
    /// text is converted to a decimal.
    /// </summary>
    private decimal? GetGroupId()
    {
      string strGroupId = m_View.Accessor.FormatParam("Par(GroupId)");
      if (string.IsNullOrEmpty(strGroupId))
        return null;
      else
        return Convert.ToDecimal(strGroupId);
    }
    /// <summary>
    /// Does nothing until the entries, the assignments and the group Id are all available.
    /// </summary>
    public override void SetData(SetDataEvent e)
    {
      DataView dataTels = GetPar(m_DataTels);
      if (dataTels == null)
        return;

      DataView assignedTels = GetPar(m_AssignedDataTels);
      if (assignedTels == null)
        return;

      decimal? groupId = GetGroupId();
      if (!groupId.HasValue)
        return;

      DataView cctGroups = GetPar(m_Groups);

      // Creates or renames one list view group per group row, in both lists, so entries can be
      // filed under their group's name.
      if (cctGroups != null)
        foreach (DataRowView row in cctGroups)
        {
          // The Id is negated so group keys stay apart from the positive type codes. For example,
          // group Id 2 becomes key -2.
          decimal id = -(decimal)row["Id"];
          if (m_ListGroups.ContainsKey(id))
          {
            m_ListGroups[id].Header = row["Name"].ToString();
            m_ListGroups1[id].Header = row["Name"].ToString();
          }
          else
          {
            ListViewGroup group = new ListViewGroup(row["Name"].ToString());
            m_ListGroups.Add(id, group);
            // Inserting at Count - 3 puts each new group before the three fixed type groups, which
            // were added last. With only those three present, the first new group goes to index 0.
            this.m_ListView.Groups.Insert(m_ListView.Groups.Count - 3, group);

            group = new ListViewGroup(row["Name"].ToString());
            m_ListGroups1.Add(id, group);
            this.m_ListBox.Groups.Insert(m_ListBox.Groups.Count - 3, group);
          }
        }

      DataView cctUsers = GetPar(m_Users);
      // Iterates backwards so removing an item does not shift the items still to be visited. An
      // item is removed if its row is gone, it is now assigned, its type is unchecked, or its name
      // fails the filter.
      for (int i = m_ListView.Items.Count - 1; i > -1; i--)
      {
        DataTelUnassignedItem item = (DataTelUnassignedItem)m_ListView.Items[i];
        if (item.m_DataTelRow.RowState == DataRowState.Deleted ||
          item.m_DataTelRow.RowState == DataRowState.Detached ||
          IsAssigned((decimal)item.m_DataTelRow["Id"], groupId.Value, assignedTels) ||
          !IsAllowed((decimal)item.m_DataTelRow["Type"]) ||
          !IsFiltered((string)item.m_DataTelRow["Name"], m_TextBox.Text)
          )
          m_ListView.Items.Remove(item);
      }
      // Adds every remaining entry that passes the same tests and is not already listed.
      foreach (DataRowView row in dataTels)
      {
        if (
            row.Row.RowState != DataRowState.Deleted && row.Row.RowState != DataRowState.Detached &&
            !IsAssigned((decimal)row["Id"], groupId.Value, assignedTels) &&
            NotInUnAssignedList((decimal)row.Row["Id"]) &&
            IsAllowed((decimal)row["Type"]) &&
            IsFiltered((string)row["Name"], m_TextBox.Text)
          )
        {
          decimal type = (decimal)row["Type"];
          DataTelUnassignedItem item = new DataTelUnassignedItem(row.Row);
          m_ListView.Items.Add(item);

          // A type 0 entry that some user holds on its own (UserId above -1, GroupId -1) is
          // refiled under that user's group key.
          if ((int)type == 0)
          {
            DataRow[] selection = assignedTels.Table.Select("TelId=" + row["Id"].ToString() + " AND UserId>-1 AND GroupId=-1");
            type = SolveUserTel(cctUsers, ref type, selection);
          }
          // Any key without a list view group, for example when the group rows were unavailable,
          // falls back to the user group 0.
          if (!m_ListGroups.ContainsKey(type))
            type = new decimal(0);
          m_ListGroups[type].Items.Add(item);
        }
      }

      // Drops assigned items whose entry row is gone or which are no longer assigned to the
      // current group.
      for (int i = m_ListBox.Items.Count - 1; i > -1; i--)
      {
        DataTelAssignedItem item = (DataTelAssignedItem)m_ListBox.Items[i];
        if (item.m_DataTelRow.RowState == DataRowState.Deleted ||
          item.m_DataTelRow.RowState == DataRowState.Detached ||
          !IsAssigned((decimal)item.m_DataTelRow["Id"], groupId.Value, assignedTels)
          )
          m_ListBox.Items.Remove(item);
      }

      // Adds each live assignment row of the current group whose entry is not yet listed. The
      // entry row is found by Id so its name and type can be shown.
      foreach (DataRowView assigned in assignedTels)
      {
        if (assigned.Row.RowState != DataRowState.Deleted && assigned.Row.RowState != DataRowState.Detached &&
          (decimal)assigned["GroupId"] == groupId.Value && NotInAssignedList((decimal)assigned["TelId"]))
        {
          DataRow[] tels = dataTels.Table.Select("Id=" + assigned["TelId"].ToString());

          decimal type = (decimal)tels[0]["Type"];
          ListViewItem itemNew = new DataTelAssignedItem(assigned.Row, tels[0]);
          m_ListBox.Items.Add(itemNew);

          if ((int)type == 0)
          {
            DataRow[] selection = assignedTels.Table.Select("TelId=" + assigned["TelId"].ToString() + " AND UserId>-1 AND GroupId=-1");
            type = SolveUserTel(cctUsers, ref type, selection);
          }
          if (!m_ListGroups1.ContainsKey(type))
            type = new decimal(0);
          m_ListGroups1[type].Items.Add(itemNew);
        }
      }


    }

    /// <summary>
    /// Looks up the user from the first matching assignment row and returns that user's group Id
    /// negated. For example, UserId 5 whose GroupId is 2 gives -2. With no rows, no matching user,
    /// or a GroupId of -1 or below, it returns the type unchanged.
    /// </summary>
    private static decimal SolveUserTel(DataView cct_users, ref decimal type, DataRow[] tel_rows)
    {
      if (tel_rows.Length > 0)
      {
        decimal user_id = (decimal)tel_rows[0]["UserId"];
        var user = from cct_user in cct_users.Cast<DataRowView>()
                   where (decimal)cct_user["Id"] == user_id
                   select cct_user;
        if (user.Count() > 0)
        {
          DataRowView cctUser = user.ElementAt(0);
          decimal groupId = (decimal)cctUser["GroupId"];
          if (groupId > -1) type = -groupId;
        }
      }
      return type;
    }
    /// <summary>
    /// An entry type is shown only when its check box is ticked. Types other than 0, 1 and 3 are
    /// never shown.
    /// </summary>
    private bool IsAllowed(decimal type)
    {
      if (m_CheckUser.Checked && type == new decimal(0))
        return true;
      if (m_CheckGroup.Checked && type == new decimal(1))
        return true;
      if (m_CheckCommon.Checked && type == new decimal(3))
        return true;
      return false;
    }
    /// <summary>
    /// Linear scan that compares the row Id with boxed Equals, so the Id must be a decimal to
    /// match.
    /// </summary>
    private bool NotInUnAssignedList(decimal telId)
    {
      foreach (DataTelUnassignedItem item in m_ListView.Items)
        if (item.m_DataTelRow["Id"].Equals(telId))
          return false;
      return true;
    }
    private bool NotInAssignedList(decimal telId)
    {
      foreach (DataTelAssignedItem item in m_ListBox.Items)
        if (item.m_DataTelRow["Id"].Equals(telId))
          return false;
      return true;
    }
    /// <summary>
    /// An empty filter passes every name. Otherwise the comparison is a case-insensitive substring
    /// test, for example "ann" matches "Joanna".
    /// </summary>
    private bool IsFiltered(string sourceString, string filter)
    {
      return string.IsNullOrEmpty(filter) || sourceString.ToUpper().Contains(filter.ToUpper());
    }
    /// <summary>
    /// True if any assignment row in the view links this entry to this group.
    /// </summary>
    private bool IsAssigned(decimal telId, decimal groupId, DataView assigned)
    {
      foreach (DataRowView row in assigned)
      {
        if ((decimal)row["GroupId"] != groupId)
          continue;

        if ((decimal)row["TelId"] == telId)
          return true;
      }
      return false;
    }

    #region Telephone

    /// <summary>
    /// List item that keeps the entry row it shows, so SetData can recheck its state and Id.
    /// </summary>
    public class DataTelUnassignedItem : ListViewItem
    {
      public DataRow m_DataTelRow;
      public DataTelUnassignedItem(DataRow row)
      {
        m_DataTelRow = row;
        Text = m_DataTelRow["Name"].ToString();
      }
    }
    /// <summary>
    /// List item that keeps both the assignment row, which unassign deletes, and the entry row it
    /// displays.
    /// </summary>
    public class DataTelAssignedItem : ListViewItem
    {
      public DataRow m_DataTelRow;
      public DataRow m_UserTelRow;
      public DataTelAssignedItem(DataRow userTelRow, DataRow dataTelRow)
      {
        m_DataTelRow = dataTelRow;
        m_UserTelRow = userTelRow;
        Text = m_DataTelRow["Name"].ToString();
      }
    }

    #endregion
  }
}
