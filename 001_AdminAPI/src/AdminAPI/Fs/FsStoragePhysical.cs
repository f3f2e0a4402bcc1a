/*
 * Shows the physical storage records of the FS_PHYSICAL_STORAGE parameter in an editable grid,
 * with a context menu for inserting, renaming, removing and defaulting rows. Init registers the
 * parameters, binds the grid and adds the columns in display order. The custom column classes
 * below look up the PhysicalKey_Type column each time the view changes. A cell shows and edits its
 * value only for the matching storage types, and is blank or read-only for the others. Other
 * columns convert the reopen interval between the stored value and the displayed value, or total
 * the quota of the logical maps that point at a storage.
 */
#region

using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;
#endregion

namespace AdminAPI.Fs
{
	public class FsStoragePhysical : DbBasicView
	{
		/// <summary>
		/// Init reads this as the enum used for the location column's choices and their prefix, and
		/// passes it to FsStorageDefaults, so it must be set before Init runs.
		/// </summary>
		public string StorageLocation;
		/// <summary>
		/// Handle returned by AddNeededPar, which Assign uses to bind the grid.
		/// </summary>
		private int m_Storages;
		private int m_LogicalStorageMaps;
		private DbAssignFastDataGrid m_DataGrid;
		private FsStorageDefaults  m_Defaults;

		#region "Methods"

		public FsStoragePhysical()
		{
			InitializeComponent();
		}

		public override void Init()
		{
			// Both parameters are registered before Assign, because Assign needs the m_Storages
			// handle.
			m_Storages = AddNeededPar("FS_PHYSICAL_STORAGE", string.Empty, string.Empty);
			m_LogicalStorageMaps = AddNeededPar("FS_LOGICAL_STORAGE_MAP", string.Empty, string.Empty);
			m_DataGrid = Assign(fastDataGrid1, null, m_Storages);
			// The Name column is read-only in the grid; names change only through the Insert and
			// Rename menu items, which work on the "Name" column.
			FastDataGridItem i = new FastDataGridItem();
			i.HeaderText = "COMMON_TITLE";
			i.ColumnName = "Name";
			i.Width = 120;
			i.ReadOnly = true;
			m_DataGrid.m_Grid.Items.Add(i);

			// Storage type
			DbFastDataGridComboBox t = new DbFastDataGridComboBox(m_DataGrid);
			t.HeaderText = "FS_STORAGE_TYPE";
			t.ColumnName = "PhysicalKey_Type";
			t.AddConstFillersFromEnum("FS_STORAGE_LOCATION_TYPE", true, "FS_STORAGE_LOCATION_TYPE_");
			t.Width = 80;
			m_DataGrid.m_Grid.Items.Add(t);
			// Location
			FsStoragePhysicalLocationGridItem s = new FsStoragePhysicalLocationGridItem(m_DataGrid);
			s.AddConstFillersFromEnumValue(StorageLocation, true, StorageLocation + "_");
			s.Width = 200;
			m_DataGrid.m_Grid.Items.Add(s);
			// Quota
			FastDataGridNumber y = new FastDataGridNumber();
			y.HeaderText = "FS_QUOTA_USAGE";
			y.ColumnName = "UseQuota";
			y.Width = 100;
			m_DataGrid.m_Grid.Items.Add(y);

			// Network type
			FsStoragePhysicalNetworkTypeGridItem l = new FsStoragePhysicalNetworkTypeGridItem(m_DataGrid);
			l.Width = 80;
			m_DataGrid.m_Grid.Items.Add(l);
			// Login
			FsStoragePhysicalGridItem i2 = new FsStoragePhysicalGridItem();
			i2.HeaderText = "COMMON_LOGIN";
			i2.ColumnName = "Login";
			i2.Width = 150;
			m_DataGrid.m_Grid.Items.Add(i2);
			// Password
			FsStoragePhysicalSecuredGridItem h = new FsStoragePhysicalSecuredGridItem();
			h.HeaderText = "COMMON_PASSW";
			h.ColumnName = "Password";
			h.Width = 150;
			m_DataGrid.m_Grid.Items.Add(h);
			// Reopen interval
			FsStoragePhysicalReopePeriodItem x = new FsStoragePhysicalReopePeriodItem();
			x.HeaderText = "FS_STORAGE_REOPEN_INTERVAL";
			x.ColumnName = "ReopenPeriod";
			x.Width = 150;
			m_DataGrid.m_Grid.Items.Add(x);

			// Built after the columns exist; the Defaults menu item uses it to fill in the default
			// physical storages.
			m_Defaults = new FsStorageDefaults(this, StorageLocation);

			// The base Init runs last, after all columns and parameters are registered.
			base.Init();
		}

		#endregion

		#region "Events handler"

		private void insertToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Adds a row whose "Name" value is unique among the existing rows.
			m_DataGrid.InsertUnicateNameRow(string.Empty, "Name");
		}

		private void renameToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			m_DataGrid.RenameSelectedRow("Name");
		}

		private void removeToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			m_DataGrid.RemoveSelectedRow();
		}

		private void removeAllToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			m_DataGrid.RemoveAll();
		}

		private void defaultsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			m_Defaults.DefaultPhysicalStorages(null);
		}

		#endregion

		#region Designer

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		// Required designer variable.
		private System.ComponentModel.Container components = null;
        private FastDataGrid fastDataGrid1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem insertToolStripMenuItem;
        private ToolStripMenuItem removeToolStripMenuItem;
        private ToolStripMenuItem renameToolStripMenuItem;
        private ToolStripMenuItem removeAllToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem defaultsToolStripMenuItem;

		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.fastDataGrid1 = new CommonUtils.FastDataGrid();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.insertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.defaultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // fastDataGrid1
            // 
            this.fastDataGrid1.BackColor = System.Drawing.SystemColors.Window;
            this.fastDataGrid1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fastDataGrid1.DataView = null;
            this.fastDataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fastDataGrid1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.fastDataGrid1.Location = new System.Drawing.Point(0, 0);
            this.fastDataGrid1.Name = "fastDataGrid1";
            this.fastDataGrid1.SelectedColumn = -1;
            this.fastDataGrid1.SelectedRow = -1;
            this.fastDataGrid1.Size = new System.Drawing.Size(604, 474);
            this.fastDataGrid1.TabIndex = 1;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertToolStripMenuItem,
            this.renameToolStripMenuItem,
            this.removeToolStripMenuItem,
            this.removeAllToolStripMenuItem,
            this.toolStripSeparator1,
            this.defaultsToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 142);
            // 
            // insertToolStripMenuItem
            // 
            this.insertToolStripMenuItem.Name = "insertToolStripMenuItem";
            this.insertToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.insertToolStripMenuItem.Tag = "COMMON_ADD";
            this.insertToolStripMenuItem.Text = "Insert";
            this.insertToolStripMenuItem.Click += new System.EventHandler(this.insertToolStripMenuItem_Click);
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.renameToolStripMenuItem.Tag = "COMMON_RENAME";
            this.renameToolStripMenuItem.Text = "Rename";
            this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.removeToolStripMenuItem.Tag = "COMMON_REMOVE";
            this.removeToolStripMenuItem.Text = "Remove";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // removeAllToolStripMenuItem
            // 
            this.removeAllToolStripMenuItem.Name = "removeAllToolStripMenuItem";
            this.removeAllToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.removeAllToolStripMenuItem.Tag = "COMMON_REMOVE_ALL";
            this.removeAllToolStripMenuItem.Text = "Remove All";
            this.removeAllToolStripMenuItem.Click += new System.EventHandler(this.removeAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // defaultsToolStripMenuItem
            // 
            this.defaultsToolStripMenuItem.Name = "defaultsToolStripMenuItem";
            this.defaultsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.defaultsToolStripMenuItem.Tag = "COMMON_DEFAULT";
            this.defaultsToolStripMenuItem.Text = "Defaults";
            this.defaultsToolStripMenuItem.Click += new System.EventHandler(this.defaultsToolStripMenuItem_Click);
            // 
            // FsStoragePhysical
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.fastDataGrid1);
            this.Name = "FsStoragePhysical";
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

    }

	/// <summary>
	/// The location cell is a combo box for ONBOARD and REMOVABLE storages; for any other type it
	/// is a free-text cell backed by the HostAddr column.
	/// </summary>
	public class FsStoragePhysicalLocationGridItem : DbFastDataGridComboBox
    {
        public FsStoragePhysicalLocationGridItem(DbAssignFastDataGrid grid) : base(grid)
        {
            HeaderText = "FS_STORAGE_LOCATION";
			ColumnName = "PhysicalKey_Location";
			m_LocationType = -1;
        }

        /// <summary>
        /// Returns true only when this column and PhysicalKey_Type are both present and the row's
        /// type is ONBOARD or REMOVABLE.
        /// </summary>
        private bool CheckAction(DataRow row)
        {
            if(ColumnPos == -1 || m_LocationType == -1)
                return false;
            
            switch((string)row[m_LocationType])
            {
                case "ONBOARD":
                case "REMOVABLE":
                    return true;
            }
            return false;
        }

		public override void ViewChanged(DataView data_view)
		{
			// Both indexes are reset first, so a null view, or a table without these columns,
			// leaves them at -1 (IndexOf returns -1 for a missing column), and the checks below
			// then skip them.
			m_LocationType = -1;
			m_HostAddr = -1;

			if(data_view != null)
			{
				m_LocationType = data_view.Table.Columns.IndexOf("PhysicalKey_Type");
				m_HostAddr = data_view.Table.Columns.IndexOf("HostAddr");
			}
			base.ViewChanged (data_view);
		}

        /// <summary>
        /// For example, a NETWORK row shows its HostAddr text; if the table has no HostAddr column
        /// the cell is empty.
        /// </summary>
        public override string Get(DataRow row, bool edit)
        {
            if(CheckAction(row))
                return base.Get(row, edit);
			if(m_HostAddr != -1)
				return row[m_HostAddr].ToString();
            return string.Empty;
        }

        /// <summary>
        /// For rows that are not combo-box rows, editing uses the grid's text box, prefilled with
        /// the current HostAddr text; without a grid there is nothing to edit.
        /// </summary>
        public override bool BeginEdit(DataRow row)
        {
            if(CheckAction(row))
                return base.BeginEdit(row);
			if(Grid == null)
				return false;
			Grid.SetTextBox(Get(row, true));
			return true;
        }

        /// <summary>
        /// The text typed for a non-combo row goes straight into HostAddr, not into this item's own
        /// column.
        /// </summary>
        public override void EndEdit(DataRow row)
        {
            if(CheckAction(row))
                base.EndEdit(row);
            else if(m_HostAddr != -1 && Grid != null)
                row[m_HostAddr] = Grid.GetTextBox().Text;
        }

		private int m_HostAddr;
		private int m_LocationType;
    }

	/// <summary>
	/// The network type combo box applies only to NETWORK rows; for other types it shows an empty
	/// cell and refuses to enter edit mode.
	/// </summary>
	public class FsStoragePhysicalNetworkTypeGridItem : DbFastDataGridComboBox
	{
		public FsStoragePhysicalNetworkTypeGridItem(DbAssignFastDataGrid grid) : base(grid)
		{
			HeaderText = "FS_STORAGE_NETWORK_TYPE";
			ColumnName = "NetworkType";
			AddConstFillersFromEnum("FS_STORAGE_NETWORK_TYPE", true, "FS_STORAGE_NETWORK_TYPE_");
			m_LocationType = -1;
		}
		private bool CheckAction(DataRow row)
		{
			if(ColumnPos == -1 || m_LocationType == -1)
				return false;
            
			switch((string)row[m_LocationType])
			{
					case "NETWORK":
					return true;
			}
			return false;
		}

		public override void ViewChanged(DataView data_view)
		{
			m_LocationType = -1;
			if(data_view != null)
			{
				m_LocationType = data_view.Table.Columns.IndexOf("PhysicalKey_Type");
			}
			base.ViewChanged (data_view);
		}

		public override string Get(DataRow row, bool edit)
		{
			if(CheckAction(row))
				return base.Get(row, edit);
			return string.Empty;
		}

		public override bool BeginEdit(DataRow row)
		{
			if(CheckAction(row))
				return base.BeginEdit(row);
			return false;
		}

		private int m_LocationType;
	}

	/// <summary>
	/// Login cell with the same NETWORK-only rule: it is blank and cannot be edited for other
	/// storage types.
	/// </summary>
	public class FsStoragePhysicalGridItem : FastDataGridItem
	{
		public FsStoragePhysicalGridItem() : base()
		{
			m_LocationType = -1;
		}
		private bool CheckAction(DataRow row)
		{
			if(ColumnPos == -1 || m_LocationType == -1)
				return false;
            
			switch((string)row[m_LocationType])
			{
				case "NETWORK":
					return true;
			}
			return false;
		}

		public override void ViewChanged(DataView data_view)
		{
			m_LocationType = -1;

			if(data_view != null)
			{
				m_LocationType = data_view.Table.Columns.IndexOf("PhysicalKey_Type");
			}
			base.ViewChanged (data_view);
		}

		public override string Get(DataRow row, bool edit)
		{
			if(CheckAction(row))
				return base.Get(row, edit);
			return string.Empty;
		}

		public override bool BeginEdit(DataRow row)
		{
			if(CheckAction(row))
				return base.BeginEdit(row);
			return false;
		}

		private int m_LocationType;
	}

	/// <summary>
	/// Password cell built on the secured column with '*' passed to its constructor; it is shown
	/// and edited only for NETWORK rows.
	/// </summary>
	public class FsStoragePhysicalSecuredGridItem : DbFastDataGridSecuredColumn
	{
		public FsStoragePhysicalSecuredGridItem() : base('*')
		{
			m_LocationType = -1;
		}
		private bool CheckAction(DataRow row)
		{
			if(ColumnPos == -1 || m_LocationType == -1)
				return false;
            
			switch((string)row[m_LocationType])
			{
				case "NETWORK":
					return true;
			}
			return false;
		}

		public override void ViewChanged(DataView data_view)
		{
			m_LocationType = -1;

			if(data_view != null)
			{
				m_LocationType = data_view.Table.Columns.IndexOf("PhysicalKey_Type");
			}
			base.ViewChanged (data_view);
		}

		public override string Get(DataRow row, bool edit)
		{
			if(CheckAction(row))
				return base.Get(row, edit);
			return string.Empty;
		}

		public override bool BeginEdit(DataRow row)
		{
			if(CheckAction(row))
				return base.BeginEdit(row);
			return false;
		}

		private int m_LocationType;
	}

	/// <summary>
	/// Read-only cell that compares the quotas of all logical maps pointing at this physical
	/// storage with the storage's own UseQuota.
	/// </summary>
	public class FsStoragePhysicalMapUsageGridItem : FastDataGridItem
	{
		public FsStoragePhysicalMapUsageGridItem(DbAssignFastDataGrid Grid, int Maps)
		{
			HeaderText = "FS_STORAGE_MAP_USAGE_QUOTA";
			ColumnName = "UseQuota";
			m_Grid = Grid;
			m_LogicalStorageMaps = Maps;
		}

		public override string Get(DataRow row, bool edit)
		{
			// If the map parameter has no data view, the cell stays empty.
			DataView d = m_Grid.GetNeededPar(m_LogicalStorageMaps);
			if(d == null)
				return string.Empty;
			DataRow[] r;
			// Single quotes in the id are doubled, because DataTable.Select uses quoted string
			// literals in its filter expression.
			r = d.Table.Select("PhysicalStorageId='" + row["PhysicalKey_Id"].ToString().Replace("'", "''") + "'");
			if(r.Length == 0)
				return string.Empty;

			// A negative quota on any map makes the total -1 and stops the sum.
			decimal use = new decimal(0), use1;
			foreach(DataRow v in r)
			{
				// Both UseQuota columns must hold decimals, or the casts throw.
				use1 = (decimal)v["UseQuota"];
				if(use1 < new decimal(0))
				{
					use = new decimal(-1);
					break;
				}
				use += (decimal)v["UseQuota"];
			}
			use1 = (decimal)row["UseQuota"];
			// When the storage's own quota is negative, the total is shown without any check.
			if(use1 < new decimal(0))
				return use.ToString();
			// Example: maps with 30 and 50 and an own quota of 100 give "80"; with an own quota of
			// 60, or a total of 0 or -1, the excess warning text is appended.
			if(use > new decimal(0) && use <= use1)
				return use.ToString();
			return use.ToString() +" " + CommonUtils.National.GetText("FS_STORAGE_EXCESS_WARNING");
		}
		/// <summary>
		/// The value is derived from other rows, so the cell can never be edited.
		/// </summary>
		public override bool BeginEdit(DataRow row)
		{
			return false;
		}
		private DbAssignFastDataGrid m_Grid;
		private int m_LogicalStorageMaps;
	}

	/// <summary>
	/// The reopen period is stored in thousandths of the displayed unit, and -1 is a value that
	/// passes through unscaled.
	/// </summary>
	public class FsStoragePhysicalReopePeriodItem : FastDataGridItem
	{
		public FsStoragePhysicalReopePeriodItem() : base()
		{
		}

		public override string Get(DataRow row, bool edit)
		{
			decimal v = new decimal(-1);

			// With no bound column, the cell shows "-1".
			if(ColumnPos != -1)
			{
				v = (decimal)row[ColumnPos];
				// Example: a stored 5000 shows as "5", and a stored -1 shows as "-1".
				if(v != new decimal(-1))
					v = v/1000;
			}
			return v.ToString();
		}

		public override void EndEdit(DataRow row)
		{
			decimal v = new decimal(-1);

			if(ColumnPos != -1 && Grid != null)
			{
				// decimal.Parse throws FormatException on text that is not a number, and the row
				// is then left unchanged.
				v = decimal.Parse(Grid.GetTextBox().Text);
				// Example: entering 2.5 stores 2500, and entering -1 stores -1.
				if(v != new decimal(-1))
					v = v*1000;
				row[ColumnPos] = v;
				// EditDone receives the stored, scaled value, not the text that was typed.
				EditDone(row[ColumnPos]);
			}
		}
	}
}
