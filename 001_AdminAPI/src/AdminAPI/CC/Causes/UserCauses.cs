/*
 * Edits the user-defined causes table in one grid, with a read-only CauseValue column and an
 * editable Name column. Init registers the table with no filter and builds the columns. The
 * context menu adds a cause under the next free id, removes the selected row, or clears the whole
 * table after a confirmation. Each write sits between m_Accessor.Begin and End.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using CommonUtils;

namespace AdminAPI.CC.Causes
{
  public class UserCauses : Wrapper.DbBasicView
  {
    private Wrapper.DbAssignFastDataGrid m_Grid;
    private int m_UserCauses;

    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private CommonUtils.FastDataGrid fastDataGrid1;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem odebratVšeToolStripMenuItem;

    public UserCauses()
    {
      InitializeComponent();
    }

    public override void Init()
    {
      // The empty filter arguments load the whole CCT_USER_CAUSES table, not a subset keyed to a
      // parent.
      m_UserCauses = AddNeededPar("CCT_USER_CAUSES", "", "");

      m_Grid = Assign(fastDataGrid1, null, m_UserCauses);

      CommonUtils.FastDataGridItem gr_item = new CommonUtils.FastDataGridItem();
      gr_item.HeaderText = "USER_CAUSES_ID";
      gr_item.ColumnName = "CauseValue";
      // CauseValue is the id that the add handler allocates, so users cannot edit it in the grid.
      gr_item.ReadOnly = true;
      gr_item.Width = 100;
      m_Grid.m_Grid.Items.Add(gr_item);

      gr_item = new CommonUtils.FastDataGridItem();
      gr_item.HeaderText = "USER_CAUSES_TEXT";
      gr_item.ColumnName = "Name";
      gr_item.Width = 400;
      m_Grid.m_Grid.Items.Add(gr_item);
    }

    private void addToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // A null result means no free id is left; the user sees a stop message and nothing is
      // inserted.
      string new_id = Common.CausesHelper.GetFreeUserCauseId(m_Accessor);

      if (new_id == null)
      {
        MessageBox.Show(National.GetText("USER_CAUSES_OUT_OF_ID"),
              National.GetText("COMMON_APP_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
        return;
      }

      m_Accessor.Begin(null);
      // The default name joins the localized CAUSE_USER_CAUSE_DEFAULT text, a space and the number
      // that GetUserCauseId parses from new_id.
      m_Accessor.Insert("CCT_USER_CAUSES", "",
        new Wrapper.DbColFill("CauseValue", new_id),
        new Wrapper.DbColFill("Name", 
        National.GetText("CAUSE_USER_CAUSE_DEFAULT") + " " + Common.CausesHelper.GetUserCauseId(new_id).ToString())
        );
      m_Accessor.End();
    }

    private void removeToolStripMenuItem_Click(object sender, EventArgs e)
    {
      DataRow row = fastDataGrid1.GetSelectedRow();

      if (row == null)
      {
        // With no selected row the handler does nothing.
        return;
      }

      m_Accessor.Begin(null);
      m_Accessor.Delete(row);
      m_Accessor.End();
    }

    private void odebratVšeToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (!Common.Utils.ConfirmDeleteDialog(this, m_UserCauses))
      {
        return;
      }

      Delete.CCDeleteDb del = new Delete.CCDeleteDb(m_Accessor);
      // Unlike the cause-object records, no key column or parameter is passed, so the call covers
      // the whole unfiltered table.
      del.RemoveAll(this, m_UserCauses, "", "");
    }

    #region Component Designer generated code
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.fastDataGrid1 = new CommonUtils.FastDataGrid();
      this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.odebratVšeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.contextMenuStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // fastDataGrid1
      // 
      this.fastDataGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left))));
      this.fastDataGrid1.BackColor = System.Drawing.SystemColors.Window;
      this.fastDataGrid1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.fastDataGrid1.ContextMenuStrip = this.contextMenuStrip1;
      this.fastDataGrid1.DataView = null;
      this.fastDataGrid1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.fastDataGrid1.Location = new System.Drawing.Point(19, 21);
      this.fastDataGrid1.Name = "fastDataGrid1";
      this.fastDataGrid1.SelectedColumn = -1;
      this.fastDataGrid1.SelectedRow = -1;
      this.fastDataGrid1.Size = new System.Drawing.Size(559, 433);
      this.fastDataGrid1.TabIndex = 54;
      this.fastDataGrid1.Tag = "BUNDLES_16";
      // 
      // contextMenuStrip1
      // 
      this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.removeToolStripMenuItem,
            this.odebratVšeToolStripMenuItem});
      this.contextMenuStrip1.Name = "contextMenuStrip1";
      this.contextMenuStrip1.Size = new System.Drawing.Size(153, 92);
      // 
      // addToolStripMenuItem
      // 
      this.addToolStripMenuItem.Name = "addToolStripMenuItem";
      this.addToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
      this.addToolStripMenuItem.Tag = "COMMON_ADD";
      this.addToolStripMenuItem.Text = "Přidat";
      this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
      // 
      // removeToolStripMenuItem
      // 
      this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
      this.removeToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
      this.removeToolStripMenuItem.Tag = "COMMON_REMOVE";
      this.removeToolStripMenuItem.Text = "Odebrat";
      this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
      // 
      // odebratVšeToolStripMenuItem
      // 
      this.odebratVšeToolStripMenuItem.Name = "odebratVšeToolStripMenuItem";
      this.odebratVšeToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
      this.odebratVšeToolStripMenuItem.Tag = "COMMON_DELETE_ALL";
      this.odebratVšeToolStripMenuItem.Text = "Odebrat vše";
      this.odebratVšeToolStripMenuItem.Click += new System.EventHandler(this.odebratVšeToolStripMenuItem_Click);
      // 
      // UserCauses
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Controls.Add(this.fastDataGrid1);
      this.Name = "UserCauses";
      this.contextMenuStrip1.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
