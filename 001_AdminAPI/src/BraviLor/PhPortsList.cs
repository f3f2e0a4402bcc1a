/*
 * Shows every physical NS port with its hardware address, board, serial, MAC, IMEI, name, stack,
 * stations, users and state in one read-only grid. Init registers the port list and builds the
 * columns, the context menu exports the grid to CSV, and a double-click or the menu item jumps to
 * the selected row in BoardsTab.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;
using AdminAPI.CC.Common;
using AdminAPI.CC.Add;



namespace BraviLor
{
	/// <summary>
	/// Display NS_PORTS_LIST basic view
	/// </summary>
	public partial class PhPortsList : DbBasicView
	{
		private int m_Ports;

		/// <summary>
		/// Constructor
		/// </summary>
		public PhPortsList()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Initialize view and control
		/// </summary>
		public override void Init()
		{
			// Physical mode with stations, states, MAC, serial and IMEI all on and no filter; the
			// returned index ties the grid to this list.
			m_Ports = AddNeededPar(new ParNsPorts(this, false, true, true, true, true, true, null));

			Assign(fastDataGrid1, null, m_Ports);
			fastDataGrid1.Items.Add(new ParNsPortsAddr());
			fastDataGrid1.Items.Add(new ParNsPortsBoard());
			fastDataGrid1.Items.Add(new ParNsPortsBoardSerial());
			fastDataGrid1.Items.Add(new ParNsPortsBoardMacAddr());

			//--- IMEI
			fastDataGrid1.Items.Add(new ParNsPortsModuleImei());

			fastDataGrid1.Items.Add(new ParPortsName());
			fastDataGrid1.Items.Add(new ParPortsStack());
			FastDataGridItem fi = new FastDataGridItem();
			fi.IsTextNational = true;
			fi.HeaderText = "NS_HW_STATIONS";
			fi.ColumnName = "Stations";
			fastDataGrid1.Items.Add(fi);
			fi = new FastDataGridItem();
			fi.IsTextNational = true;
			fi.HeaderText = "NS_HW_USERS";
			fi.ColumnName = "Users";
			fastDataGrid1.Items.Add(fi);
			fastDataGrid1.Items.Add(new ParPortsState());
			fi = new FastDataGridItem();
			fi.IsTextNational = true;
			fi.HeaderText = "NS_HW_DESCRIPTION";
			fi.ColumnName = "StateInfo";
			fastDataGrid1.Items.Add(fi);

			// Sorting by the first item orders rows by SortAddr, which groups rows of one board
			// together so the board, serial and MAC columns show each value once per board.
			fastDataGrid1.SortBy(0, true);
		}

		/// <summary>
		/// Export to CSV file
		/// </summary>
		private void exportToCSVToolStripMenuItem_Click(object sender, EventArgs e)
		{
			saveFileDialog1.Filter = National.GetText("NS_HW_EXPORT_FILES");
			// The error appears only when the user confirmed a file and the export returned false.
			if ((saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) &&
				(!fastDataGrid1.ExportToCSV(saveFileDialog1.FileName, true)))
			{
				MessageBox.Show(String.Format(National.GetText("NS_HW_INFO1"), saveFileDialog1.FileName), National.GetText("COMMON_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Jump to port
		/// </summary>
		private void fastDataGrid1_DoubleClick(object sender, EventArgs e)
		{
			DataRow row = fastDataGrid1.GetSelectedRow();
			if (row == null)
			{
				return;
			}

			Jump(typeof(BoardsTab), null, row);
		}

		/// <summary>
		/// Context menu opening
		/// </summary>
		private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			// The jump item is enabled only while a row is selected.
			přejítNaPortToolStripMenuItem.Enabled = (fastDataGrid1.GetSelectedRow() != null);
		}

		/// <summary>
		/// Jump to port
		/// </summary>
		private void přejítNaPortToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DataRow row = fastDataGrid1.GetSelectedRow();
			if (row == null)
			{
				return;
			}

			Jump(typeof(BoardsTab), null, row);
		}
	}
}
