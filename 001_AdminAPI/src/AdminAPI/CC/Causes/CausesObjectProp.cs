/*
 * Edits one cause object: its name in a bold label, its enumerated flag in a combo box, and its
 * cause records in a grid. Init requests two parameter tables, both keyed by "Par(CauseObjectId)",
 * plus the parameters that the shared cause column needs, and then binds each control to them. The
 * grid's context menu adds, removes or clears records. Each database write is wrapped in an
 * m_Accessor Begin/End pair.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using CommonUtils;

namespace AdminAPI.CC.Causes  
{
	public class CausesObjectProp : Wrapper.DbBasicView
	{
    /// <summary>
    /// Index returned by AddNeededPar for the cause-object table; Assign calls use it to pick the
    /// parameter.
    /// </summary>
    private int m_CauseObjects;
    /// <summary>
    /// Index for the cause-object records table that fills the grid.
    /// </summary>
    private int m_CauseObjectsRecords;
    /// <summary>
    /// Parameter index returned by DbFastDataGridCause.AddParams and handed to the cause column so
    /// it can resolve its values.
    /// </summary>
    private int m_CausesPar;

    private Wrapper.DbAssignFastDataGrid m_Grid;

    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.ComboBox comboBox1;
    private CommonUtils.FastDataGrid fastDataGrid1;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem odebratVšeToolStripMenuItem;

    public CausesObjectProp()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
    }

    /// <summary>
    /// The parameter indexes must be obtained before any Assign call that uses them, so the
    /// registration lines come first.
    /// </summary>
    public override void Init()
    {
      m_CauseObjects = AddNeededPar("CCT_CAUSE_OBJECTS", "Par(CauseObjectId)", "");
      m_CauseObjectsRecords = AddNeededPar("CCT_CAUSE_OBJECTS_RECORDS", "Par(CauseObjectId)", "");

      m_CausesPar = AdminAPI.CC.Common.DbFastDataGridCause.AddParams(this);

      Assign(label2, label1, m_CauseObjects, "Name");

      Wrapper.DbAssignComboBox assign_combo;

      // The boolean column Flags_NOT_ENUMERATED is shown as text: false gives the
      // CAUSE_OBJECTS_ENUMERATED entry and true gives CAUSE_OBJECTS_NOT_ENUMERATED.
      assign_combo = new Wrapper.DbAssignComboBox(this, comboBox1, label3, m_CauseObjects, "Flags_NOT_ENUMERATED");
      assign_combo.AddConstFiller(false, "CAUSE_OBJECTS_ENUMERATED", true);
      assign_combo.AddConstFiller(true, "CAUSE_OBJECTS_NOT_ENUMERATED", true);
      AddAssign(assign_combo);

      // Assign returns the grid wrapper, and its inner grid gets a single cause column on
      // CauseValue, 286 px wide inside the 287 px grid.
      m_Grid = Assign(fastDataGrid1, null, m_CauseObjectsRecords);
      AdminAPI.CC.Common.DbFastDataGridCause gr_item = new AdminAPI.CC.Common.DbFastDataGridCause(m_Grid, m_CausesPar, false);
      gr_item.HeaderText = "CAUSE_OBJECTS_CAUSE";
      gr_item.ColumnName = "CauseValue";
      gr_item.Width = 286;
      m_Grid.m_Grid.Items.Add(gr_item);
    }

    private void addToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // The new record only sets CauseValue to "NORMAL_CALL_CLEARING"; the key comes from the same
      // "Par(CauseObjectId)" expression used in Init.
      m_Accessor.Begin(null);
      m_Accessor.Insert("CCT_CAUSE_OBJECTS_RECORDS", "Par(CauseObjectId)", new Wrapper.DbColFill("CauseValue", "NORMAL_CALL_CLEARING"));
      m_Accessor.End();
    }

    private void removeToolStripMenuItem_Click(object sender, EventArgs e)
    {
      DataRow row = fastDataGrid1.GetSelectedRow();

      // If no row is selected, nothing is deleted.
      if (row == null)
      {
        return;
      }

      m_Accessor.Begin(null);
      m_Accessor.Delete(row);
      m_Accessor.End();
    }

    private void odebratVšeToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Clearing only goes ahead once the user confirms the dialog.
      if (!AdminAPI.CC.Common.Utils.ConfirmDeleteDialog(this, m_CauseObjectsRecords))
      {
        return;
      }

      AdminAPI.CC.Delete.CCDeleteDb del = new AdminAPI.CC.Delete.CCDeleteDb(m_Accessor);
      // Deletes every record of m_CauseObjectsRecords whose CauseObjectId matches the
      // "Par(CauseObjectId)" value.
      del.RemoveAll(this, m_CauseObjectsRecords, "CauseObjectId", "Par(CauseObjectId)");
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
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.comboBox1 = new System.Windows.Forms.ComboBox();
      this.fastDataGrid1 = new CommonUtils.FastDataGrid();
      this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.odebratVšeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.contextMenuStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(19, 16);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(38, 13);
      this.label1.TabIndex = 49;
      this.label1.Tag = "COMMON_TITLE";
      this.label1.Text = "Jméno";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.label2.Location = new System.Drawing.Point(132, 16);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(41, 13);
      this.label2.TabIndex = 50;
      this.label2.Text = "label2";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(19, 49);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(72, 13);
      this.label3.TabIndex = 51;
      this.label3.Tag = "CAUSE_OBJECTS_REACT_ON";
      this.label3.Text = "Reagovat na:";
      // 
      // comboBox1
      // 
      this.comboBox1.FormattingEnabled = true;
      this.comboBox1.Location = new System.Drawing.Point(135, 46);
      this.comboBox1.Name = "comboBox1";
      this.comboBox1.Size = new System.Drawing.Size(174, 21);
      this.comboBox1.Sorted = true;
      this.comboBox1.TabIndex = 52;
      this.comboBox1.Tag = "CAUSE_OBJECTS_REACT_ON";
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
      this.fastDataGrid1.Location = new System.Drawing.Point(22, 81);
      this.fastDataGrid1.Name = "fastDataGrid1";
      this.fastDataGrid1.SelectedColumn = -1;
      this.fastDataGrid1.SelectedRow = -1;
      this.fastDataGrid1.Size = new System.Drawing.Size(287, 376);
      this.fastDataGrid1.TabIndex = 53;
      this.fastDataGrid1.Tag = "BUNDLES_16";
      // 
      // contextMenuStrip1
      // 
      this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.removeToolStripMenuItem,
            this.odebratVšeToolStripMenuItem});
      this.contextMenuStrip1.Name = "contextMenuStrip1";
      this.contextMenuStrip1.Size = new System.Drawing.Size(146, 70);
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
      // CausesObjectProp
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Controls.Add(this.fastDataGrid1);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.comboBox1);
      this.Name = "CausesObjectProp";
      this.Size = new System.Drawing.Size(331, 474);
      this.contextMenuStrip1.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
	}
}
