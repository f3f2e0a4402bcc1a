/*
 * Shows the RTP interfaces of the current port in a grid and lets the user add or remove them
 * through a context menu. Init declares two data parameters, the VOIP network interfaces and the
 * port's NET_RTP_INTERFACE rows, binds the second to the grid and builds its six columns. Opening
 * the menu counts interfaces not yet used by any row. Add opens RtpItfAdd with the list of free
 * interfaces, then picks a free 100-port UDP block for the chosen interface and inserts a new row
 * with NAT method NONE.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using AdminAPI.Net;
using CommonUtils;
using Wrapper;

namespace AdminAPI.PS.RTP
{
	public class RtpItfs : Wrapper.DbBasicView
	{
		#region Constants
		/// <summary>
		/// Size of each UDP block offered to a new row, and the port where the search for a free
		/// block begins, so the first block tried is 30000–30099.
		/// </summary>
		private const int UdpRange = 100;
		private const int UdpStart = 30000;
		#endregion

		private System.ComponentModel.IContainer components = null;
		private CommonUtils.FastDataGrid fdgItfs;
		private GroupBox gbRtpItfs;
		private ContextMenuStrip ctxRtpItfs;

		private int m_Itfs;
		private int m_portItfs;
		private DbAssignFastDataGrid m_Grid;
		private ToolStripMenuItem miItfAdd;
		private ToolStripMenuItem miItfRemove;

		#region Wrapped methods
		public RtpItfs()
		{
			InitializeComponent();
		}

		public override void Init()
		{
			// Declaring parameters
			m_Itfs = AddNeededPar(ParNetInterfaces.Create(this, "Role='VOIP'"));

			// Rows are filtered to the port being shown, and the returned handle is what the grid
			// and the add logic read back.
			m_portItfs = AddNeededPar("NET_RTP_INTERFACE", "", "", "PortAddr=Par(PortId)", "");

			// Assigning Grid
			m_Grid = Assign(fdgItfs, null, m_portItfs);

			DbFastDataGridComboBox dct = new DbFastDataGridComboBox(m_Grid);
			dct.HeaderText = "RTP_ITF_ADDR";
			dct.ColumnName = "ItfAddr";
			dct.Width = 50;
			dct.ReadOnly = true;
			// Offers the VOIP interfaces by name while storing their VirtAddr, so the address
			// column shows a readable name.
			dct.AddParFiller(m_Itfs, "Name", "VirtAddr");
			m_Grid.m_Grid.Items.Insert(0, dct);

			CommonUtils.FastDataGridItem ct;

			ct = new CommonUtils.FastDataGridNumber();
			ct.HeaderText = "RTP_UDP_FROM";
			ct.ColumnName = "UdpFrom";
			ct.Width = 60;
			m_Grid.m_Grid.Items.Insert(1, ct);

			ct = new CommonUtils.FastDataGridNumber();
			ct.HeaderText = "RTP_UDP_TO";
			ct.ColumnName = "UdpTo";
			ct.Width = 60;
			m_Grid.m_Grid.Items.Insert(2, ct);

			dct = new DbFastDataGridComboBox(m_Grid);
			dct.HeaderText = "RTP_NAT_METHOD";
			dct.ColumnName = "NatMethod";
			dct.Width = 60;
			dct.Sorted = false;
			dct.AddConstFiller("NONE", "RTP_NAT_NONE", true);
			dct.AddConstFiller("FIXED", "RTP_NAT_FIXED", true);
			dct.AddConstFiller("STUN", "RTP_NAT_STUN", true);
			m_Grid.m_Grid.Items.Insert(3, dct);

			ct = new CommonUtils.FastDataGridItem();
			ct.HeaderText = "RTP_NAT_SOURCE";
			ct.ColumnName = "NatSource";
			m_Grid.m_Grid.Items.Insert(4, ct);

			ct = new CommonUtils.FastDataGridNumber();
			ct.HeaderText = "RTP_NAT_UDP_BASE";
			ct.ColumnName = "NatUdpBase";
			ct.Width = 60;
			m_Grid.m_Grid.Items.Insert(5, ct);
			
		}
		#endregion

		/// <summary>
		/// Starts from every VOIP interface address and removes one matching occurrence per RTP
		/// row. For example, addresses 1, 2 and 3 with one row on 2 give 2. Returns 0 when the
		/// interface data is not available.
		/// </summary>
		private int GetNumUnassignedItfs()
		{
			DataView dvItfs = GetNeededPar(null, m_Itfs);
			DataView dvRtpItfs = GetNeededPar(m_Grid, m_portItfs);
			List<decimal> ints = new List<decimal>();

			if (dvItfs == null)
				return 0;
			
			int virtAddrCol = dvItfs.Table.Columns.IndexOf("VirtAddr");
			foreach (DataRowView drv in dvItfs)
			{
				ints.Add((decimal) drv[virtAddrCol]);
			}

			if (dvRtpItfs != null)
			{
				int itfAddrCol = dvRtpItfs.Table.Columns.IndexOf("ItfAddr");
				foreach (DataRowView drv in dvRtpItfs)
				{
					ints.Remove((decimal) drv[itfAddrCol]);
				}
			}			
			return ints.Count;
		}

		private List<Item> GetUnassignedItfs()
		{
			DataView dvItfs = GetNeededPar(null, m_Itfs);
			DataView dvRtpItfs = GetNeededPar(m_Grid, m_portItfs);
			List<Item> ints = new List<Item>();

			if (dvItfs == null)
				return ints;

			int virtAddrCol = dvItfs.Table.Columns.IndexOf("VirtAddr");
			int nameCol = dvItfs.Table.Columns.IndexOf("Name");

			if (dvRtpItfs != null)
			{
				int itfAddrCol = dvRtpItfs.Table.Columns.IndexOf("ItfAddr");
				// An interface is listed only if no RTP row carries its VirtAddr, and the flag
				// stays true until a match is found.
				foreach (DataRowView dvItf in dvItfs)
				{
					decimal va = (decimal) dvItf[virtAddrCol];
					bool assigned = true;
					foreach (DataRowView drv in dvRtpItfs)
					{
						if ((decimal) drv[itfAddrCol] == va) {
							assigned = false;
							break;
						}
					}
					if (assigned)
					{
						ints.Add(new Item(va, (string) dvItf[nameCol]));
					}
				}
			} else
			{
				foreach (DataRowView dvItf in dvItfs) {
					ints.Add(new Item((decimal) dvItf[virtAddrCol], (string) dvItf[nameCol]));
				}
			}
			return ints;
		}

		#region Event handlers
		private void ctxRtpItfs_Opening(object sender, CancelEventArgs e)
		{
			// Add needs at least one free interface and Remove needs a selected row, so neither
			// item can act on nothing.
			miItfAdd.Enabled = GetNumUnassignedItfs() > 0;
			miItfRemove.Enabled = fdgItfs.DataView.Count > 0 && fdgItfs.SelectedRow >= 0;
		}

		private void miItfAdd_Click(object sender, EventArgs e)
		{
			RtpItfAdd itfAdd = new RtpItfAdd(GetUnassignedItfs());
			if (itfAdd.ShowDialog() == DialogResult.OK)
			{
				decimal virtAddr = itfAdd.VirtAddr;

				// Find non-conflicting range
				DataView dv = GetNeededPar(m_Grid, m_portItfs);
				// With no row data these out-of-range values fall through to the default block set
				// below.
				int udpFrom = 0, udpTo = 65536;
				if (dv != null) 
				{
					int itAddrCol = dv.Table.Columns.IndexOf("ItfAddr");
					int from, to;
					int udpFromCol = dv.Table.Columns.IndexOf("UdpFrom");
					int udpToCol = dv.Table.Columns.IndexOf("UdpTo");
					udpFrom = UdpStart;
					udpTo = udpFrom + UdpRange - 1;
					for (; udpTo <= 65535; udpTo += UdpRange) {
						bool iscomp = false;
						// Reads the table rows rather than the view, and deleted rows are skipped
						// because their current values cannot be read.
						foreach (DataRow dr in dv.Table.Rows) {
							if (dr.RowState == DataRowState.Deleted)
								continue;
							if ((decimal) dr[itAddrCol] != virtAddr) {
								continue;
							}
							from = (int) (decimal) dr[udpFromCol];
							to = (int) (decimal) dr[udpToCol];
							// A reversed range is treated as the single port at its start.
							if (to < from)
								to = from;
							// Overlap test: a row for the same interface at 30000–30099 rejects
							// the first block, so 30100–30199 is tried next.
							if (udpTo >= from && udpFrom <= to) {
								iscomp = true;
								break;
							}
						}
						if (!iscomp)
							break;
						udpFrom += UdpRange;
					}
				}

				// If no block up to 65535 is free (the last one tried is 65400–65499), or there is
				// no row data, it falls back to 30000–30099 even if that block overlaps.
				if (udpTo > 65535) {
					udpFrom = UdpStart;
					udpTo = udpFrom + UdpRange - 1;
				}

				// The insert runs between Begin and End on the accessor, and the port id comes
				// from the parameter expression.
				m_Accessor.Begin(null);
				m_Accessor.Insert("NET_RTP_INTERFACE", "Par(PortId)",
				                  new DbColFill("ItfAddr", virtAddr),
				                  new DbColFill("UdpFrom", udpFrom),
				                  new DbColFill("UdpTo", udpTo),
				                  new DbColFill("NatMethod", "NONE"));
				m_Accessor.End();

			}
			
		}
		private void miItfRemove_Click(object sender, EventArgs e)
		{
			m_Grid.RemoveSelectedRow();
		}

		#endregion

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null) components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.fdgItfs = new FastDataGrid();
			this.gbRtpItfs = new GroupBox();
			this.ctxRtpItfs = new ContextMenuStrip(this.components);
			this.miItfAdd = new ToolStripMenuItem();
			this.miItfRemove = new ToolStripMenuItem();
			this.gbRtpItfs.SuspendLayout();
			this.ctxRtpItfs.SuspendLayout();
			this.SuspendLayout();
			// 
			// fdgItfs
			// 
			this.fdgItfs.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Bottom) 
			            | AnchorStyles.Left) 
			            | AnchorStyles.Right));
			this.fdgItfs.BackColor = System.Drawing.SystemColors.Window;
			this.fdgItfs.BorderStyle = BorderStyle.FixedSingle;
			this.fdgItfs.DataView = null;
			this.fdgItfs.ImeMode = ImeMode.NoControl;
			this.fdgItfs.Location = new System.Drawing.Point(14, 24);
			this.fdgItfs.Name = "fdgItfs";
			this.fdgItfs.SelectedColumn = -1;
			this.fdgItfs.SelectedRow = -1;
			this.fdgItfs.Size = new System.Drawing.Size(315, 96);
			this.fdgItfs.TabIndex = 0;
			// 
			// gbRtpItfs
			// 
			this.gbRtpItfs.Controls.Add(this.fdgItfs);
			this.gbRtpItfs.Dock = DockStyle.Fill;
			this.gbRtpItfs.Location = new System.Drawing.Point(0, 0);
			this.gbRtpItfs.Name = "gbRtpItfs";
			this.gbRtpItfs.Size = new System.Drawing.Size(348, 138);
			this.gbRtpItfs.TabIndex = 6;
			this.gbRtpItfs.TabStop = false;
			this.gbRtpItfs.Tag = "RTP_ITFS";
			this.gbRtpItfs.Text = "R&TP rozhraní";
			// 
			// ctxRtpItfs
			// 
			this.ctxRtpItfs.Items.AddRange(new ToolStripItem[] {
            this.miItfAdd,
            this.miItfRemove});
			this.ctxRtpItfs.Name = "contextMenuStrip3";
			this.ctxRtpItfs.Size = new System.Drawing.Size(126, 48);
			this.ctxRtpItfs.Opening += new System.ComponentModel.CancelEventHandler(this.ctxRtpItfs_Opening);
			// 
			// miItfAdd
			// 
			this.miItfAdd.Name = "miItfAdd";
			this.miItfAdd.Size = new System.Drawing.Size(125, 22);
			this.miItfAdd.Tag = "COMMON_ADD";
			this.miItfAdd.Text = "Přidat";
			this.miItfAdd.Click += new System.EventHandler(this.miItfAdd_Click);
			// 
			// miItfRemove
			// 
			this.miItfRemove.Name = "miItfRemove";
			this.miItfRemove.Size = new System.Drawing.Size(125, 22);
			this.miItfRemove.Tag = "COMMON_REMOVE";
			this.miItfRemove.Text = "Odebrat";
			this.miItfRemove.Click += new System.EventHandler(this.miItfRemove_Click);
			// 
			// RtpItfs
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ContextMenuStrip = this.ctxRtpItfs;
			this.Controls.Add(this.gbRtpItfs);
			this.Name = "RtpItfs";
			this.Size = new System.Drawing.Size(348, 138);
			this.gbRtpItfs.ResumeLayout(false);
			this.ctxRtpItfs.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		// Pomocna trida
		#region Helper class
		public class Item {
			private decimal m_VirtAddr;
			private string m_Name;
			public Item(decimal virtAddr, string name) {
				m_VirtAddr = virtAddr;
				m_Name = name;
			}
			/// <summary>
			/// The combo box in RtpItfAdd displays items through this, so the user sees names
			/// rather than addresses.
			/// </summary>
			public override string ToString() {
				return m_Name;
			}

			public decimal VirtAddr {
				get { return m_VirtAddr; }
			}
		}
		#endregion
	}
}
