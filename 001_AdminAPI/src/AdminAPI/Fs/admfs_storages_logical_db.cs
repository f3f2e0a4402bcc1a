/*
 * Lists the files of a logical storage service in a grid and lets the user download, play or
 * delete them from a context menu. FsStorageLogicalDbFiles binds the grid to FS_FILE rows filtered
 * on Key_Service, and to FS_MEDIA rows that feed the media combo box. The menu handlers act on the
 * grid's selected row, or on every row of the file parameter's view. Deletions go through
 * m_Accessor between Begin and End. FsFileTimeStampGridItem renders the validity column and shows
 * a "forever" text instead of a date when either of two eternal flags is set on the row.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;
using System.IO;
using AdminAPI.Fs;
using AdminAPI.Zenlavik;
using Wrapper.Zenlavik;
using CommonUtils.Wave;
namespace AdminAPI.Fs
{
	// ------------------------------------------------------------------------
	// FsStorageLogicalDbFiles
	// ------------------------------------------------------------------------
	public class FsStorageLogicalDbFiles : DbBasicView
	{
		// --------------------------------------------------------------------
		// FsStorageLogicalDbFiles.m_DataGrid
		// --------------------------------------------------------------------
		private DbAssignFastDataGrid m_DataGrid;

		// --------------------------------------------------------------------
		// FsStorageLogicalDbFiles.m_Files
		// --------------------------------------------------------------------
		int m_Files;

		// --------------------------------------------------------------------
		// FsStorageLogicalDbFiles.m_Medias
		// --------------------------------------------------------------------
		int m_Medias;

		// --------------------------------------------------------------------
		// FsStorageLogicalDbFiles designer fields
		// --------------------------------------------------------------------
		private System.ComponentModel.IContainer components = null;
		private FastDataGrid fastDataGrid1;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem downloadToolStripMenuItem;
		private ToolStripMenuItem listenToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem deleteToolStripMenuItem;
		private ToolStripMenuItem deleteAllToolStripMenuItem;
		/// <summary>
		/// The designer sets the player's Compression to Pcm, but listenToolStripMenuItem_Click
		/// switches it to G711ALaw before each playback.
		/// </summary>
		private ZenlavikPlayer zenlavikPlayer1;

		// --------------------------------------------------------------------
		// FsStorageLogicalDbFiles.FsStorageLogicalDbFiles()
		// --------------------------------------------------------------------
		public FsStorageLogicalDbFiles()
		{
			// Builds the grid, its context menu and the player; Init relies on fastDataGrid1
			// already existing.
			InitializeComponent();
		}

		// --------------------------------------------------------------------
		// FsStorageLogicalDbFiles.Init()
		// --------------------------------------------------------------------
		public override void Init()
		{
			//....................................................................
			// needed par binding
			//....................................................................
			m_Files = AddNeededPar("FS_FILE", string.Empty, string.Empty, "Key_Service='Par(LogStorageService)'", string.Empty);
			// Media rows, registered with "Uuid" as the third argument, back the Key_MediaId combo
			// box added at the end of Init.
			m_Medias = AddNeededPar("FS_MEDIA", string.Empty, "Uuid");

			//....................................................................
			// grid
			//....................................................................
			m_DataGrid = Assign(fastDataGrid1, null, m_Files);

			FastDataGridItem item;

			// Key_FullName is read-only here, and the same value names the file in the download
			// and listen handlers.
			item = new FastDataGridItem();
			item.HeaderText = "COMMON_TITLE";
			item.ColumnName = "Key_FullName";
			item.Width       = 300;
			item.ReadOnly    = true;

			m_DataGrid.m_Grid.Items.Add(item);

			FastDataGridDateTime itemDateTime;

			// Creation time uses the plain date-time column, while validity time below uses
			// FsFileTimeStampGridItem so that eternal files show text instead of a date.
			itemDateTime = new FastDataGridDateTime();
			itemDateTime.HeaderText = "FS_STORAGE_CREATE_TIME";
			itemDateTime.ColumnName = "Key_CreateTime";
			itemDateTime.Width       = 150;

			m_DataGrid.m_Grid.Items.Add(itemDateTime);

			FsFileTimeStampGridItem itemFileTimeStampPeriod;

			itemFileTimeStampPeriod = new FsFileTimeStampGridItem(m_DataGrid);
			itemFileTimeStampPeriod.HeaderText = "FS_STORAGE_VALID_TIME";
			itemFileTimeStampPeriod.ColumnName = "Key_ValidTime";
			itemFileTimeStampPeriod.Width       = 150;

			m_DataGrid.m_Grid.Items.Add(itemFileTimeStampPeriod);

			item = new FastDataGridItem();
			item.HeaderText = "FS_STORAGE_SIZE";
			item.ColumnName = "Size";
			item.Width       = 100;

			m_DataGrid.m_Grid.Items.Add(item);

			SidTypeFastDataGridItem itemSidType;

			// The owner is split over two columns that share Key_Owner_Type: this one shows the
			// type through the FS_SUBJECT_TYPE enum, and the next one shows the id and is also
			// given the type column name.
			itemSidType = new SidTypeFastDataGridItem(m_DataGrid, "FS_SUBJECT_TYPE");
			itemSidType.HeaderText = "SID_TYPE";
			itemSidType.SidTypeName = "Key_Owner_Type";
			itemSidType.Width       = 80;

			m_DataGrid.m_Grid.Items.Add(itemSidType);

			SidIdFastDataGridItem itemSidId;

			itemSidId = new SidIdFastDataGridItem(m_DataGrid);
			itemSidId.HeaderText = "SID_ID";
			itemSidId.SidTypeName = "Key_Owner_Type";
			itemSidId.SidIdName   = "Key_Owner_Id";
			itemSidId.Width       = 200;

			m_DataGrid.m_Grid.Items.Add(itemSidId);


			DbFastDataGridComboBox combBox;

			combBox = new DbFastDataGridComboBox(m_DataGrid);
			combBox.HeaderText = "FS_STORAGE_MEDIA_ID";
			combBox.ColumnName = "Key_MediaId";
			combBox.Width = 220;

			// Links Key_MediaId values to FS_MEDIA rows through their "Uuid" and "Id" columns.
			combBox.AddParFiller(m_Medias, "Uuid", "Id");

			m_DataGrid.m_Grid.Items.Add(combBox);

			//
			// must be last line
			//
			base.Init();
		}
		#region CONTEXT MENU TREIGERS
		// --------------------------------------------------------------------
		// FsStorageLogicalDbFiles.downloadToolStripMenuItem_Click(sender, e)
		// --------------------------------------------------------------------
		private void downloadToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Every row handler returns without effect when no row is selected.
			DataRow row = fastDataGrid1.GetSelectedRow();
			if (row == null)
				return;

			// The Key_Service text is turned into a storage address, and the file at that address
			// is named by Key_FullName, which must hold a string for the cast.
			string tmpkey = row["Key_Service"].ToString();
			ZenlavikStorageAddr addr = new ZenlavikStorageAddr(tmpkey);
			ZenlavikWaveFileProgressDialog dialog = new ZenlavikWaveFileProgressDialog();
			dialog.ShowDownloadFileDialog(addr, (string)row["Key_FullName"]);
		}

		// --------------------------------------------------------------------
		// FsStorageLogicalDbFiles.listenToolStripMenuItem_Click(sender, e)
		// --------------------------------------------------------------------
		private void listenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DataRow row = fastDataGrid1.GetSelectedRow();
			if (row == null)
				return;

			string tmpkey = row["Key_Service"].ToString();
			ZenlavikStorageAddr addr = new ZenlavikStorageAddr(tmpkey);
			// Opens the file read-only as a stream and assigns it to the player; the compression
			// is set before Play so the data is decoded as G711 A-law.
			zenlavikPlayer1.Stream = new ZenlavikFileStream(addr, ((string)row["Key_FullName"]), FileMode.Open, FileAccess.Read);
			zenlavikPlayer1.Compression = WaveCompression.G711ALaw;
			zenlavikPlayer1.Play();
		}
		// --------------------------------------------------------------------
		// FsStorageLogicalDbFiles.deleteToolStripMenuItem_Click(sender, e)
		// --------------------------------------------------------------------
		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DataRow row = fastDataGrid1.GetSelectedRow();
			if (row == null)
				return;

			// The single delete is issued between m_Accessor.Begin and End, the same bracket the
			// delete-all handler puts around its loop.
			m_Accessor.Begin(null);
			m_Accessor.Delete(row);
			m_Accessor.End();
		}
		// --------------------------------------------------------------------
		// FsStorageLogicalDbFiles.deleteAllToolStripMenuItem_Click(sender, e)
		// --------------------------------------------------------------------
		private void deleteAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Works on the file parameter's view, so only rows passing the Key_Service filter are
			// deleted; a null view leaves everything untouched.
			DataView view = GetNeededPar(null, m_Files);
			if (view == null)
				return;

			// Every delete in the loop shares one Begin/End pair.
			m_Accessor.Begin(null);
			foreach (DataRowView row in view)
				m_Accessor.Delete(row.Row);

			m_Accessor.End();
		}
		#endregion

		// --------------------------------------------------------------------
		// FsStorageLogicalDbFiles.Dispose(disposing)
		// --------------------------------------------------------------------
		protected override void Dispose(bool disposing)
		{
			// Here components holds the context menu and the player, so disposing the container
			// releases them too.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		// --------------------------------------------------------------------
		// FsStorageLogicalDbFiles.InitializeComponent()
		// --------------------------------------------------------------------
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.fastDataGrid1 = new FastDataGrid();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.downloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.listenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zenlavikPlayer1 = new ZenlavikPlayer(this.components);
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// fastDataGrid1
			// 
			this.fastDataGrid1.BackColor = System.Drawing.SystemColors.Window;
			this.fastDataGrid1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.fastDataGrid1.ContextMenuStrip = this.contextMenuStrip1;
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
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.downloadToolStripMenuItem,
				this.listenToolStripMenuItem,
				this.toolStripSeparator1,
				this.deleteToolStripMenuItem,
				this.deleteAllToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(133, 98);
			// 
			// downloadToolStripMenuItem
			// 
			this.downloadToolStripMenuItem.Name = "downloadToolStripMenuItem";
			this.downloadToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
			this.downloadToolStripMenuItem.Tag = "PROP_MON_9";
			this.downloadToolStripMenuItem.Text = "Download";
			this.downloadToolStripMenuItem.Click += new System.EventHandler(this.downloadToolStripMenuItem_Click);
			// 
			// listenToolStripMenuItem
			// 
			this.listenToolStripMenuItem.Name = "listenToolStripMenuItem";
			this.listenToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
			this.listenToolStripMenuItem.Tag = "PROP_MON_10";
			this.listenToolStripMenuItem.Text = "Listen";
			this.listenToolStripMenuItem.Click += new System.EventHandler(this.listenToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(129, 6);
			// 
			// deleteToolStripMenuItem
			// 
			this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			this.deleteToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
			this.deleteToolStripMenuItem.Tag = "COMMON_REMOVE";
			this.deleteToolStripMenuItem.Text = "Delete";
			this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// deleteAllToolStripMenuItem
			// 
			this.deleteAllToolStripMenuItem.Name = "deleteAllToolStripMenuItem";
			this.deleteAllToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
			this.deleteAllToolStripMenuItem.Tag = "COMMON_REMOVE_ALL";
			this.deleteAllToolStripMenuItem.Text = "Delete All";
			this.deleteAllToolStripMenuItem.Click += new System.EventHandler(this.deleteAllToolStripMenuItem_Click);
			// 
			// zenlavikPlayer1
			// 
			this.zenlavikPlayer1.Compression = WaveCompression.Pcm;
			// 
			// FsStorageLogicalDbFiles
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.fastDataGrid1);
			this.Name = "FsStorageLogicalDbFiles";
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}

	// ------------------------------------------------------------------------
	// FsFileTimeStampGridItem
	// ------------------------------------------------------------------------
	public class FsFileTimeStampGridItem : FastDataGridDateTime
	{
		// --------------------------------------------------------------------
		// FsFileTimeStampGridItem.m_FileEternalCol
		// --------------------------------------------------------------------
		private int m_FileEternalCol;

		// --------------------------------------------------------------------
		// FsFileTimeStampGridItem.m_FileRefEternalCol
		// --------------------------------------------------------------------
		private int m_FileRefEternalCol;

		// --------------------------------------------------------------------
		// FsFileTimeStampGridItem.FsFileTimeStampGridItem(grid)
		// --------------------------------------------------------------------
		public FsFileTimeStampGridItem(DbAssignFastDataGrid grid)
		{
			// -1 marks both flag columns as not found until ViewChanged locates them, and Get
			// returns an empty string meanwhile.
			m_FileEternalCol = -1;
			m_FileRefEternalCol = -1;
		}

		// --------------------------------------------------------------------
		// FsFileTimeStampGridItem.ViewChanged(data_view)
		// --------------------------------------------------------------------
		public override void ViewChanged(DataView data_view)
		{
			// Positions are reset before the lookup so a new view without the flag columns keeps
			// no stale indexes. DataColumnCollection.IndexOf returns -1 for a missing name.
			m_FileEternalCol = -1;
			m_FileRefEternalCol = -1;
			if (data_view != null)
			{
				m_FileEternalCol = data_view.Table.Columns.IndexOf("Flags_ETERNAL");
				m_FileRefEternalCol = data_view.Table.Columns.IndexOf("Flags_REF_ETERNAL");
			}
			base.ViewChanged(data_view);
		}

		// --------------------------------------------------------------------
		// FsFileTimeStampGridItem.Get(row, edit)
		// --------------------------------------------------------------------
		public override string Get(DataRow row, bool edit)
		{
			// If the bound column or either flag column is missing, the cell is left blank.
			if (ColumnPos == -1 || m_FileEternalCol == -1 || m_FileRefEternalCol == -1)
				return string.Empty;

			// The flag casts require non-null booleans. Eternal is checked first, so a row with
			// both flags true shows the FS_STORAGE_VALID_FOREVER text.
			if ((bool)row[m_FileEternalCol])
				return National.GetText("FS_STORAGE_VALID_FOREVER");

			if ((bool)row[m_FileRefEternalCol])
				return National.GetText("FS_STORAGE_VALID_REF_FOREVER");

			// When both flags are false, the base class formats the Key_ValidTime date as usual.
			return base.Get(row, edit);
		}
	}
}
