/*
 * Defines combo-box grid columns for SID type/id pairs. SidTypeFastDataGridItem takes its choices
 * from a named enum. SidIdFastDataGridItem shows and edits the id column by handing each row to
 * one of four hidden SidItem columns, filled from the users, groups, ports and port types
 * parameters. The row's type string picks which column is used. Changing SidTypeName rebuilds
 * column positions through ViewChanged. SidIdName is copied to all four hidden items, so each of
 * them edits the same id column.
 */
namespace AdminAPI
{
  using System;
  using System.Data;
  using System.Windows.Forms;
  using System.ComponentModel;
  using CommonUtils;
  using Wrapper;

  public class SidTypeFastDataGridItem : DbFastDataGridComboBox
  {

    private string m_SidTypeName;

    public SidTypeFastDataGridItem(DbAssignFastDataGrid grid, string EnumName) : base(grid)
    {
      AddConstFillersFromEnum(EnumName, true, "SID_TYPE_");
    }

    [DefaultValue(null)]
    [Description("Sid Type column name in the DataView property")]
    public string SidTypeName
    {
      get { return m_SidTypeName; }
      set
      {
        m_SidTypeName = value;
        // The combo is bound to the type column itself, so the chosen enum constant is written
        // there.
        ColumnName = value;
      }
    }

  } // end of class SidTypeFastDataGridItem

  internal class SidItem : DbFastDataGridComboBox
  {

    public SidItem(DbAssignFastDataGrid grid) : base(grid)
    {
    }

    /// <summary>
    /// Never shown as its own column. It sits in the grid's item list only so SidIdFastDataGridItem
    /// can hand rows to it.
    /// </summary>
    public override bool IsVisible()
    {
      return false;
    }

  } // end of class SidItem

  public class SidIdFastDataGridItem : DbFastDataGridComboBox
  {

    private DbBasicView m_View;
    private SidItem m_Users;
    private SidItem m_Groups;
    private SidItem m_Ports;
    private SidItem m_PortTypes;
    private string m_SidTypeName;
    private string m_SidIdName;
    /// <summary>
    /// Both positions stay -1 until ViewChanged finds the columns, and -1 turns off all delegation.
    /// </summary>
    private int m_SidTypePos;
    private int m_SidIdPos;
    private int m_CctUser;
    private int m_CctGroup;
    private int m_CctPort;
    private int m_CctPortType;

    public SidIdFastDataGridItem(DbAssignFastDataGrid grid) : base(grid)
    {
      m_View = grid.GetView();
      // Registers each lookup parameter on the grid's view and keeps the returned index for its
      // filler.
      m_CctUser = m_View.AddNeededPar("CCT_USERS", String.Empty, "Name");
      m_CctGroup = m_View.AddNeededPar("CCT_GROUPS", "", "Name");
      m_CctPort = m_View.AddNeededPar("CCT_PORTS", String.Empty, "Name");
      m_CctPortType = m_View.AddNeededPar("CCT_PORT_TYPES", String.Empty, "Name");
      m_Users = new SidItem(grid);
      // Each hidden item shows "Name" and stores "Id" from its parameter, and is added to the
      // grid's items.
      m_Users.AddParFiller(m_CctUser, "Name", "Id");
      grid.m_Grid.Items.Add(m_Users);
      m_Groups = new SidItem(grid);
      m_Groups.AddParFiller(m_CctGroup, "Name", "Id");
      grid.m_Grid.Items.Add(m_Groups);
      m_Ports = new SidItem(grid);
      m_Ports.AddParFiller(m_CctPort, "Name", "Id");
      grid.m_Grid.Items.Add(m_Ports);
      m_PortTypes = new SidItem(grid);
      m_PortTypes.AddParFiller(m_CctPortType, "Name", "Id");
      grid.m_Grid.Items.Add(m_PortTypes);
    }

    [DefaultValue(null)]
    [Description("Sid Type column name in the DataView property")]
    public string SidTypeName
    {
      get { return m_SidTypeName; }
      set
      {
        m_SidTypeName = value;
        ItemChange(false);
        if (Grid != null) {
          // Changing the name moves m_SidTypePos, so it is refused while the grid paints rows with
          // the old position.
          if (Grid.Painting) throw new System.SystemException("Cannot change ColumnName while painting");
          ViewChanged(Grid.DataView);
        }
      }
    }

    [DefaultValue(null)]
    [Description("Sid Id column name in the DataView property")]
    public string SidIdName
    {
      get { return m_SidIdName; }
      set
      {
        m_SidIdName = value;
        ColumnName = value;
        // All four hidden items point at one id column, so whichever is chosen reads and writes
        // the same cell.
        m_Users.ColumnName = m_SidIdName;
        m_Groups.ColumnName = m_SidIdName;
        m_Ports.ColumnName = m_SidIdName;
        m_PortTypes.ColumnName = m_SidIdName;
      }
    }

    public override void ViewChanged(DataView data_view)
    {
      // A null view leaves both positions at -1. IndexOf also gives -1 for a name the table lacks.
      m_SidTypePos = -1;
      m_SidIdPos = -1;
      if (data_view != null) {
        m_SidTypePos = data_view.Table.Columns.IndexOf(m_SidTypeName);
        m_SidIdPos = data_view.Table.Columns.IndexOf(m_SidIdName);
        // Hidden items are told of the new view as well, so their fillers and columns match it.
        m_Users.ViewChanged(data_view);
        m_Groups.ViewChanged(data_view);
        m_Ports.ViewChanged(data_view);
        m_PortTypes.ViewChanged(data_view);
      }
      base.ViewChanged(data_view);
    }

    private FastDataGridItem GetItem(DataRow row)
    {
      if (m_SidTypePos == -1 || m_SidIdPos == -1) return null;
      // A null type is tested before the cast, so it matches no case. For example, "PORT" returns
      // m_Ports, and an unknown string returns null.
      switch (row.IsNull(m_SidTypePos) ? null : (string) row[m_SidTypePos]) {
        case "USER":
          return m_Users;
        case "GROUP":
          return m_Groups;
        case "PORT":
          return m_Ports;
        case "PORT_TYPE":
          return m_PortTypes;
      }
      return null;
    }

    public override string Get(DataRow row, bool edit)
    {
      FastDataGridItem item = GetItem(row);
      // With no matching type the cell text is null rather than an id.
      if (item == null || m_SidTypePos == -1 || m_SidIdPos == -1) return null;
      return item.Get(row, edit);
    }

    public override bool BeginEdit(DataRow row)
    {
      FastDataGridItem item = GetItem(row);
      // Returning false refuses the edit for rows whose type has no matching item.
      if (item == null || m_SidTypePos == -1 || m_SidIdPos == -1) return false;
      return item.BeginEdit(row);
    }

    public override void EndEdit(DataRow row)
    {
      // The item is chosen again from the row's current type, so the type should not change
      // between BeginEdit and EndEdit.
      FastDataGridItem item = GetItem(row);
      if (item == null || m_SidTypePos == -1 || m_SidIdPos == -1) return;
      item.EndEdit(row);
    }

  } // end of class SidIdFastDataGridItem

} // end of namespace AdminAPI
