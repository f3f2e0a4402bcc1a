/*
 * Copies a router record into another router, or into the same grid. A context submenu lists
 * destination routers taken from a view parameter, and picking one runs the CCInsertRouterRec
 * task. When the task completes, the row that was selected at the time is copied into the newly
 * created row. The static overloads instead append a row to the grid itself, keyed by router
 * parameter and TimeCond, and fill it from the selected row. In every path, the columns named as
 * preserved keep their values in the new row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Wrapper;
using CommonUtils;

namespace AdminAPI.CC.Routers
{
  public class CopyRouterRecs
  {
    /// <summary>
    /// Columns left untouched by the copy. Here it holds only the priority column.
    /// </summary>
    string[] m_PreservedColumns1;
    DbAssignFastDataGrid m_Grid;
    string m_TableName, m_RecTableName;
    string m_PriorityCol;
    public CopyRouterRecs(DbBasicView view,
      DbAssignFastDataGrid grid, string tableName,
      string recTableName,
      string columns, string filter, string priorityCol,
      ToolStripMenuItem menuItem)
    {
      m_PriorityCol = priorityCol;
      m_PreservedColumns1 = new string[] { priorityCol };
      m_Grid = grid;
      m_TableName = tableName;
      m_RecTableName = recTableName;
      // Requests the router list ordered by Name and hands its index to the submenu filler.
      int par = view.AddNeededPar(tableName, "", columns, filter, "Name");
      view.AddAssign(new AssignDestRouters(view, par, menuItem, CopyRouterRec));

    }
    /// <summary>
    /// Called with the Id of the chosen destination router. With no grid selection, nothing is
    /// sent.
    /// </summary>
    void CopyRouterRec(decimal id)
    {
      DataRow selRow = m_Grid.m_Grid.GetSelectedRow();
      if (selRow == null)
        return;

      // The last argument tells the task whether a priority column exists, based on whether one
      // was given. The lambda captures selRow so the copy uses the original selection even if it
      // changes meanwhile.
      DbXmlExecutor.Execute("CCInsertRouterRec", new DbXmlTaskDone(task => CopyRouterRecDone(task, selRow)), m_RecTableName, id, selRow["TimeCond"], !string.IsNullOrEmpty(m_PriorityCol));
    }
    /// <summary>
    /// Copies from the row that was selected when the task was started.
    /// </summary>
    private void CopyRouterRecDone(DbXmlTask task, DataRow selRow)
    {
      if (task != null)
      {
        // The task's "row" variable holds the inserted record. If it is missing or of another
        // type, nothing is copied.
        object var = task.GetVar("row", true);
        DbXmlDataRow rows = var as DbXmlDataRow;
        if (rows != null)
        {
          DbCopy.CopyRow(selRow, rows.GetRow(0), m_PreservedColumns1);
        }
      }
    }

    /// <summary>
    /// Shortcut that keeps the Priority column and targets Par(RouterId).
    /// </summary>
    internal static void CopyRouterRec(DbAssignFastDataGrid grid)
    {
      CopyRouterRec(grid, new string[] { "Priority" });
    }

    internal static void CopyRouterRec(string routerId, DbAssignFastDataGrid grid, string[] preservedColumns)
    {
      DataRow selRow = grid.m_Grid.GetSelectedRow();
      if (selRow == null)
        return;

      // The key passes the router parameter and the source TimeCond, joined by a comma. The row
      // selected now then fills the inserted row.
      grid.InsertInTheEnd(routerId.ToString() + "," + selRow["TimeCond"].ToString(), null,
        dest => DbCopy.CopyRow(selRow, dest, preservedColumns));
    }
    internal static void CopyRouterRec(DbAssignFastDataGrid grid, string[] preservedColumns)
    {
      CopyRouterRec("Par(RouterId)", grid, preservedColumns);
    }

    private class CopyRouterDestItem : ToolStripMenuItem
    {
      public decimal
        m_Id;
      CopyRouterItemClickedDel m_ClickedDel;
      /// <summary>
      /// Menu entry that carries the destination router Id and passes it to the delegate on click.
      /// </summary>
      public CopyRouterDestItem(string name,
        decimal id, CopyRouterItemClickedDel clickedDel)
      {
        Text = name;
        m_Id = id;
        m_ClickedDel = clickedDel;
        Click += new EventHandler(CopyRouterDestItem_Click);
      }
      void CopyRouterDestItem_Click(object sender, EventArgs e)
      {
        if (m_ClickedDel != null) m_ClickedDel(m_Id);
      }
    }
    public class AssignDestRouters : DbAssignCommon
    {
      int m_Par;
      ToolStripMenuItem m_MenuItem;
      ContextMenuStrip m_MenuStrip;
      CopyRouterItemClickedDel m_ItemClickedDel;
      public AssignDestRouters(DbBasicView view, int par,
        ToolStripMenuItem item, CopyRouterItemClickedDel itemClickedDel)
        : base(view)
      {
        // Needs only the router Name column, plus the Id that SetData reads.
        m_Par = AddPar(par, true,
          new DbAssignColumn("Name", typeof(string))
          );
        m_MenuItem = item;
        m_MenuStrip = (ContextMenuStrip)((ToolStripMenuItem)item).Owner;
        m_ItemClickedDel = itemClickedDel;
      }
      /// <summary>
      /// Rebuilds the submenu from scratch on each refresh and disables it when there are no
      /// routers or the parameter is not ready.
      /// </summary>
      public override void SetData(SetDataEvent e)
      {
        m_MenuItem.DropDownItems.Clear();
        DataView par = GetPar(m_Par);
        if (par != null && par.Count > 0)
        {
          foreach (DataRowView row in par)
          {
            m_MenuItem.DropDownItems.Add(new CopyRouterDestItem(row["Name"].ToString(), (decimal)row["Id"], m_ItemClickedDel));
          }
          SetEnabled(true);
        }
        else
          SetEnabled(false);
      }
      public override void SetEnabled(bool value)
      {
        m_MenuItem.Enabled = value;
      }
    }
    public delegate void CopyRouterItemClickedDel(decimal destId);
  }
}
