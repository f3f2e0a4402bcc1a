/*
 * Shows a read-only grid of detected storages, where each row joins a detected-storage record with
 * its physical-storage record. FsStorageDetected creates the grid and registers an
 * FsStorageDetectedLocationPar as its needed parameter. It then adds one grid column per column of
 * that parameter's private table, matched by ColumnName. The parameter rebuilds that private table
 * in SetDataView whenever its source tables change, and hands out one DataView that is reused
 * across rebuilds. The view's public StorageLocation string is read on every rebuild, both as an
 * enum name and as a text-key prefix for the Location cell.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;
using AdminAPI.Fs;
namespace AdminAPI.Fs
{
	// ------------------------------------------------------------------------
	// FsStorageDetected
	// ------------------------------------------------------------------------
	public class FsStorageDetected : DbBasicView
	{
		// --------------------------------------------------------------------
		// FsStorageDetected.m_DataGrid
		// --------------------------------------------------------------------
		private DbAssignFastDataGrid m_DataGrid;

		// --------------------------------------------------------------------
		// FsStorageDetected.m_DetectedStorage
		// --------------------------------------------------------------------
		int m_DetectedStorage;

		// --------------------------------------------------------------------
		// FsStorageDetected.StorageLocation
		// --------------------------------------------------------------------
		public string StorageLocation;

		// --------------------------------------------------------------------
		// FsStorageDetected.components
		// --------------------------------------------------------------------
		private System.ComponentModel.IContainer components = null;

		// --------------------------------------------------------------------
		// FsStorageDetected.fastDataGrid1
		// --------------------------------------------------------------------
		private FastDataGrid fastDataGrid1;

		// --------------------------------------------------------------------
		// FsStorageDetected.FsStorageDetected()
		// --------------------------------------------------------------------
		public FsStorageDetected()
      {
			// Creates and docks fastDataGrid1, which has to exist before Init passes it to Assign.
			InitializeComponent();
      }

		// --------------------------------------------------------------------
		// FsStorageDetected.Init()
		// --------------------------------------------------------------------
		public override void Init()
		{
			//....................................................................
			// data needed parameters
			//....................................................................
			m_DetectedStorage = AddNeededPar(new FsStorageDetectedLocationPar(this));

			//....................................................................
			// data grid
			//....................................................................
			m_DataGrid = Assign(fastDataGrid1, null, m_DetectedStorage);
			// Each ColumnName set below must equal a column name of the table built in
			// FsStorageDetectedLocationPar, because that table's DataView is what the grid is
			// bound to. The grid shows the nine columns in the order they are added.
			FastDataGridItem col;

			col = new FastDataGridItem();
			col.HeaderText = "FS_STORAGE_PHYSICAL_NAME";
			col.ColumnName = "Name";
			col.Width = 120;

			m_DataGrid.m_Grid.Items.Add(col);

			DbFastDataGridComboBox cbb2;

			// Type is shown through a combo box filled from the FS_STORAGE_LOCATION_TYPE enum,
			// with "FS_STORAGE_LOCATION_TYPE_" passed as the prefix for its entries. The cell
			// value is the raw PhysicalKey_Type that SetDataView copies.
			cbb2 = new DbFastDataGridComboBox(m_DataGrid);
			cbb2.HeaderText = "FS_STORAGE_TYPE";
			cbb2.ColumnName = "Type";
			cbb2.AddConstFillersFromEnum("FS_STORAGE_LOCATION_TYPE", true, "FS_STORAGE_LOCATION_TYPE_");
			cbb2.Width = 80;

			m_DataGrid.m_Grid.Items.Add(cbb2);

			col = new FastDataGridItem();
			col.HeaderText = "FS_STORAGE_LOCATION";
			col.ColumnName = "Location";
			col.Width = 200;
			
			m_DataGrid.m_Grid.Items.Add(col);

			DbFastDataGridComboBox cbb1;

			// Status follows the same pattern, filled from the FS_PHYSICAL_STORAGE_STATUS enum.
			cbb1 = new DbFastDataGridComboBox(m_DataGrid);
			cbb1.HeaderText = "FS_STORAGE_STATE";
			cbb1.ColumnName = "Status";
			cbb1.AddConstFillersFromEnum("FS_PHYSICAL_STORAGE_STATUS", true, "FS_PHYSICAL_STORAGE_STATUS_");
			cbb1.Width = 80;

			m_DataGrid.m_Grid.Items.Add(cbb1);

			col = new FastDataGridItem();
			col.HeaderText = "FS_STORAGE_ROOT_PATH";
			col.ColumnName = "Root";
			col.Width = 220;
			
			m_DataGrid.m_Grid.Items.Add(col);

			col = new FastDataGridItem();
			col.HeaderText = "FS_STORAGE_MEDIA_ID";
			col.ColumnName = "Media";
			col.Width = 220;
			
			m_DataGrid.m_Grid.Items.Add(col);

			// The three size columns are decimal in the parameter's table and are copied unchanged
			// from the detected-storage row.
			col = new FastDataGridItem();
			col.HeaderText = "FS_STORAGE_USAGE";
			col.ColumnName = "UseSize";
			col.Width = 100;
			
			m_DataGrid.m_Grid.Items.Add(col);

			col = new FastDataGridItem();
			col.HeaderText = "FS_STORAGE_FREE_SIZE";
			col.ColumnName = "FreeSize";
			col.Width = 100;
			
			m_DataGrid.m_Grid.Items.Add(col);

			col = new FastDataGridItem();
			col.HeaderText = "FS_STORAGE_TOTAL_SIZE";
			col.ColumnName = "TotalSize";
			col.Width = 100;
			
			m_DataGrid.m_Grid.Items.Add(col);

         //
         // must be last line
         //
         base.Init();
		}

		// --------------------------------------------------------------------
		// FsStorageDetected.Dispose(disposing)
		// --------------------------------------------------------------------
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent here never creates a container, so components stays null and
			// only the base disposal runs.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		// --------------------------------------------------------------------
		// FsStorageDetected.InitializeComponent()
		// --------------------------------------------------------------------
		private void InitializeComponent()
		{
			this.fastDataGrid1 = new FastDataGrid();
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
			this.fastDataGrid1.ReadOnly = true;
			this.fastDataGrid1.SelectedColumn = -1;
			this.fastDataGrid1.SelectedRow = -1;
			this.fastDataGrid1.SelectWholeRow = true;
			this.fastDataGrid1.Size = new System.Drawing.Size(604, 474);
			this.fastDataGrid1.TabIndex = 1;
			// 
			// FsStorageDetected
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.fastDataGrid1);
			this.Name = "FsStorageDetected";
			this.ResumeLayout(false);
		}
		#endregion
	}

	// ------------------------------------------------------------------------
	// FsStorageDetectedLocationPar
	// ------------------------------------------------------------------------
	public class FsStorageDetectedLocationPar : DbNeededPar
	{
		// --------------------------------------------------------------------
		// FsStorageDetectedLocationPar.m_NameOfDetStorageTable
		// --------------------------------------------------------------------
		const string m_NameOfDetStorageTable = "FS_DETECTED_STORAGE";

		// --------------------------------------------------------------------
		// FsStorageDetectedLocationPar.m_NameOfPhyStorageTable
		// --------------------------------------------------------------------
		const string m_NameOfPhyStorageTable = "FS_PHYSICAL_STORAGE";

		// --------------------------------------------------------------------
		// FsStorageDetectedLocationPar.m_Table
		// --------------------------------------------------------------------
		private DataTable m_Table;

		// --------------------------------------------------------------------
		// FsStorageDetectedLocationPar.m_CommonDataView
		// --------------------------------------------------------------------
		private DataView m_CommonDataView;

		// --------------------------------------------------------------------
		// FsStorageDetectedLocationPar.FsStorageDetectedLocationPar(view)
		// --------------------------------------------------------------------
		public FsStorageDetectedLocationPar(FsStorageDetected view)
			: base(view)
		{
			// Registers the detected-storage table with the fields SetDataView reads: the three
			// PhysicalKey_ parts are used for matching, and the rest are copied into each output
			// row.
			AddTab(m_NameOfDetStorageTable,
				"PhysicalKey_Id", "PhysicalKey_Type", "PhysicalKey_Location",
				"MediaId", "RootPath", "Status",
				"UseSize", "FreeSize",  "TotalSize");

			// Physical storages supply the Name cell, and HostAddr for network storages. Their
			// three PhysicalKey_ fields are the join keys.
			AddTab(m_NameOfPhyStorageTable,
				"PhysicalKey_Id", "PhysicalKey_Type", "PhysicalKey_Location", "HostAddr", "Name");

			// This private table's column names match the grid ColumnName values set in
			// FsStorageDetected.Init. The three size columns are typed decimal.
			m_Table = new DataTable();
			m_Table.Columns.Add(new DataColumn("Name", typeof(string)));
			m_Table.Columns.Add(new DataColumn("Type", typeof(string)));
			m_Table.Columns.Add(new DataColumn("Location", typeof(string)));
			m_Table.Columns.Add(new DataColumn("Media", typeof(string)));
			m_Table.Columns.Add(new DataColumn("Root", typeof(string)));
			m_Table.Columns.Add(new DataColumn("Status", typeof(string)));
			m_Table.Columns.Add(new DataColumn("UseSize", typeof(decimal)));
			m_Table.Columns.Add(new DataColumn("FreeSize", typeof(decimal)));
			m_Table.Columns.Add(new DataColumn("TotalSize", typeof(decimal)));

			// Created once, with no filter or sort, over current rows. SetDataView refills m_Table
			// in place, so this same view object is published after every rebuild.
			m_CommonDataView = new DataView(m_Table,
				string.Empty,
				string.Empty,
				DataViewRowState.CurrentRows);
		}

		// --------------------------------------------------------------------
		// FsStorageDetectedLocationPar.SetDataView()
		// --------------------------------------------------------------------
		protected override void SetDataView()
		{
			DataTable tabDetected = GetTable(m_NameOfDetStorageTable);
			DataTable tabPhysical = GetTable(m_NameOfPhyStorageTable);
			// Looks up the enum named by the view's StorageLocation. When it is null, non-network
			// rows get no Location text.
			DbEnum tabPhysicalLoc = GetEnumByName(((FsStorageDetected)m_View).StorageLocation);
			// If either source table is missing, m_DataView becomes null and m_Table keeps
			// whatever rows it had.
			if (tabDetected == null || tabPhysical == null)
			{
				m_DataView = null;
				return;
			}

			// Clearing first makes every rebuild a full replacement, so repeated TablesChanged
			// calls do not pile up duplicate rows.
			m_Table.Rows.Clear();

			foreach(DataRow row in tabDetected.Rows)
			{
				DataRow new_row = m_Table.NewRow();
				// Deleted and detached rows are skipped because a deleted DataRow's current values
				// cannot be read. For them new_row is created but never added.
				if (!(row.RowState == DataRowState.Deleted ||
					  row.RowState == DataRowState.Detached))
				{
					DataRow[] rows;
					// The cast requires PhysicalKey_Type to hold a string. Network storages are
					// looked up by PhysicalKey_Id alone and take Location from HostAddr; for
					// example, a row with PhysicalKey_Id 7 runs the filter "PhysicalKey_Id=7".
					if ((string)row["PhysicalKey_Type"] == "NETWORK")
					{
						rows = tabPhysical.Select("PhysicalKey_Id=" + row["PhysicalKey_Id"].ToString());
						if (rows.Length > 0)
							new_row["Location"] = rows[0]["HostAddr"];
					}
					else
					{
						// Other types match on both type and location, quoted as strings. For
						// example, type T with location 2 gives "PhysicalKey_Type='T' AND
						// PhysicalKey_Location='2'".
						rows = tabPhysical.Select("PhysicalKey_Type='" + row["PhysicalKey_Type"] +
												 "' AND PhysicalKey_Location='" + row["PhysicalKey_Location"].ToString() +
												 "'");
						// Location becomes localized text keyed by StorageLocation, an underscore,
						// and the enum name for the decimal PhysicalKey_Location. It is set
						// whether or not a physical row matched.
						if (tabPhysicalLoc != null)
							new_row["Location"] = National.GetText(((FsStorageDetected)m_View).StorageLocation + "_" + tabPhysicalLoc.GetName((decimal)row["PhysicalKey_Location"]));
					}
					
					// The first matching physical row supplies the name. With no match, the
					// localized COMMON_NONE text is shown instead.
					if (rows.Length > 0)
						new_row["Name"] = rows[0]["Name"];
					else
						new_row["Name"] = National.GetText("COMMON_NONE");
					new_row["Type"] = row["PhysicalKey_Type"];
					new_row["Media"] = row["MediaId"];
					new_row["Root"] = row["RootPath"];
					new_row["Status"] = row["Status"];
					new_row["UseSize"] = row["UseSize"];
					new_row["FreeSize"] = row["FreeSize"];
					new_row["TotalSize"] = row["TotalSize"];

					m_Table.Rows.Add(new_row);
				}
			}

			// Only a successful rebuild publishes the view and calls SetEvents.
			m_DataView = m_CommonDataView;
			SetEvents();
		}

		// --------------------------------------------------------------------
		// FsStorageDetectedLocationPar.TablesChanged(ch_event)
		// --------------------------------------------------------------------
		public override void TablesChanged(ChangedEvent ch_event)
		{
			// Any change in the registered tables triggers a full rebuild of the grid rows.
			SetDataView();
		}
	}
}
