/*
 * Shows a grid of stored files with a context menu to play, download or delete them. Init builds
 * an OwnFilesPar bound to this view, registers it with AddNeededPar, binds the grid to the
 * returned value and then appends the columns. Every column ends up read-only. Each menu handler
 * works on the grid's selected DataRow: listen and download build a storage address from the row's
 * Service text and pass the row's Name, delete passes the row's Id, and delete-all needs no
 * selection. Init must run before any handler, because m_FilesPar is only set there.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;
using Wrapper.Zenlavik;

namespace AdminAPI.CC.Common
{
	public partial class OwnFiles : DbBasicView
	{
		private OwnFilesPar m_FilesPar;
		/// <summary>
		/// Value returned by AddNeededPar for m_FilesPar, handed to Assign to bind the grid.
		/// </summary>
		private int m_Files;

		public OwnFiles()
		{
			InitializeComponent();
		}

		public override void Init()
		{
			int indx;

			this.m_FilesPar = new OwnFilesPar(this);
			this.m_Files = AddNeededPar(m_FilesPar);

			DbAssignFastDataGrid assigner = Assign(this.fastDataGrid1, null, m_Files);

			FastDataGridItem colName = new FastDataGridItem();
			colName.HeaderText = "COMMON_TITLE";
			colName.ColumnName = "Name";
			colName.Width = 300;
			colName.ReadOnly = true;
			assigner.m_Grid.Items.Add(colName);

			DbFastDataGridComboBox colService = new DbFastDataGridComboBox(assigner);
			colService.AddConstFillersFromEnum("FS_LOGICAL_STORAGE_SERVICE", true, "FS_LOGICAL_STORAGE_SERVICE_");
			colService.HeaderText = "FS_LOGICAL_STORAGE_SERVICE_TYPE";
			colService.ColumnName = "Service";
			colService.Width = 150;
			colService.ReadOnly = true;
			assigner.m_Grid.Items.Add(colService);

			FastDataGridDateTime colCreateTime = new FastDataGridDateTime();
			colCreateTime.HeaderText = "FS_STORAGE_CREATE_TIME";
			colCreateTime.ColumnName = "CreateTime";
			colCreateTime.Width = 150;
			colCreateTime.ReadOnly = true;
			assigner.m_Grid.Items.Add(colCreateTime);

			FastDataGridDateTime colValidTime = new FastDataGridDateTime();
			colValidTime.HeaderText = "FS_STORAGE_VALID_TIME";
			colValidTime.ColumnName = "ValidTime";
			colValidTime.Width = 150;
			colValidTime.ReadOnly = true;
			assigner.m_Grid.Items.Add(colValidTime);

			FastDataGridItem colSize = new FastDataGridItem();
			colSize.HeaderText = "FS_STORAGE_SIZE";
			colSize.ColumnName = "Size";
			colSize.Width = 150;
			colSize.ReadOnly = true;
			assigner.m_Grid.Items.Add(colSize);

			// Index of the first address column, kept so the loop below marks only the columns
			// that AddToFastDataGrid adds.
			int indx2 = assigner.m_Grid.Items.Count;

			CCAddress col = new CCAddress();
			// Appends the Clip scheme/type/info column group at the current end of the grid's
			// items.
			col.AddToFastDataGrid(assigner,
				assigner.m_Grid.Items.Count,
				7, "CLIP_SCHEME", "CLIP_TYPE", "CLIP_INFO",
				"ClipScheme", "ClipType", "ClipInfo",
				"ADDRESS_ANY", "ADDRESS_ANY",
                "DEFAULT", uint.MaxValue, "", "");

			new CCAddress();

			// Appends the Cpn group right after the Clip group, since the item count has grown by
			// then.
			col.AddToFastDataGrid(assigner,
				assigner.m_Grid.Items.Count,
				7,
                "CPN_SCHEME", "CPN_TYPE", "CPN_INFO", "CpnScheme", "CpnType", "CpnInfo",
				"ADDRESS_ANY", "ADDRESS_ANY",
                "DEFAULT", uint.MaxValue, "", "");

			// The address columns are not made read-only where they are added, so this loop does
			// it, covering every item from indx2 to the end.
			for (indx = indx2; indx < assigner.m_Grid.Items.Count; indx++)
				assigner.m_Grid.Items[indx].ReadOnly = true;
		}

		private void listenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// A null row means nothing is selected, and the handler does nothing.
			DataRow row = this.fastDataGrid1.GetSelectedRow();
			if (row == null)
				return;

            AdminAPI.Zenlavik.ZenlavikStorageAddr addr;
			string adr = row["Service"].ToString();

            addr = new Zenlavik.ZenlavikStorageAddr(adr);

			// Stream and compression are set before Play; the file is opened for reading only.
			this.zenlavikPlayer1.Stream = new ZenlavikFileStream(addr, (string)row["Name"], System.IO.FileMode.Open, System.IO.FileAccess.Read);
			this.zenlavikPlayer1.Compression = CommonUtils.Wave.WaveCompression.G711ALaw;
			this.zenlavikPlayer1.Play();
		}

		private void downloadToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DataRow row = this.fastDataGrid1.GetSelectedRow();
			if (row == null)
				return;

            ZenlavikWaveFileProgressDialog dlg;
            AdminAPI.Zenlavik.ZenlavikStorageAddr addr;
			string adr = row["Service"].ToString();

            addr = new Zenlavik.ZenlavikStorageAddr(adr);
			dlg = new ZenlavikWaveFileProgressDialog();
			dlg.ShowDownloadFileDialog(addr,
				(string)row["Name"]);
		}

		private void deleteAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.m_FilesPar.DeleteAllFiles();
		}

		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DataRow row = this.fastDataGrid1.GetSelectedRow();
			if (row == null)
				return;

			// Casts Id to decimal, so a column of another type throws InvalidCastException.
			this.m_FilesPar.DeleteFile((decimal)row["Id"]);
		}
	}
}
