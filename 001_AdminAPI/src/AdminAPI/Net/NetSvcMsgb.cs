/*
 * Shows and edits message-broker channel rows from MSGBRCMNGT_CHAN_CFG in a grid. Init binds the
 * grid to that parameter and puts Port, an Auth checkbox and a timeout column first. It then adds
 * AssignTimeout so PollTout follows the NotTimed flag. The context menu inserts or deletes rows
 * through m_Accessor between Begin and End calls. A new row gets a Port one above the current
 * highest.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;

namespace AdminAPI.Net
{
	[Description("Nastavení message-brdižů.")]
	public class NetSvcMsgb : DbBasicView
	{
		private System.ComponentModel.IContainer components;
		private CommonUtils.FastDataGrid fastDataGrid;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem ctxMenuAdd;
		private System.Windows.Forms.ToolStripMenuItem ctxMenuRemove;

		//------------------------------------------------------------------------------

		public NetSvcMsgb()
		{
			InitializeComponent();
		}

		//------------------------------------------------------------------------------

		public override void Init()
		{
			// This parameter index is shared by the grid binding and AssignTimeout, so both act on
			// the same channel rows.
			int par = AddNeededPar("MSGBRCMNGT_CHAN_CFG", "", "");
			DbAssignFastDataGrid assign = Assign(fastDataGrid, null, par);

			// Přiřazení jednotlivých sloupců ve standardizované podobě.
			FastDataGridItem column;

			column = new FastDataGridItem();
			column.HeaderText = "MSGB_PORT";
			column.ColumnName = "Port";
			column.Alignment = FastDataGridAlignment.Middle;
			// Fixed positions 0 and 1 place Port and Auth ahead of any columns already in Items,
			// and the timeout column then takes position 2.
			assign.m_Grid.Items.Insert(0, column);

			// Checkbox.
			column = new FastDataGridCheck();
			column.HeaderText = "MSGB_AUTH";
			column.ColumnName = "Auth";
			column.Width = 120;
			column.Alignment = FastDataGridAlignment.Middle;
			assign.m_Grid.Items.Insert(1, column);

			new Timeout(assign).AddToFastDataGrid(2);

			AddAssign(new AssignTimeout(this, par));
		}

		//------------------------------------------------------------------------------
		// Otevření kontextového menu

		private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			// Remove is offered only while a row is selected; a negative SelectedRow means none
			// is.
			ctxMenuRemove.Enabled = fastDataGrid.SelectedRow >= 0;
		}
		/// <summary>
		/// This is the callback handed to Begin. It scans every row for the highest Port and stores
		/// that value plus one in the last inserted row. For example, ports 7000 and 7005 give
		/// 7006. An empty grid, or ports that are all zero, falls back to 6991, so the new row gets
		/// 6992.
		/// </summary>
		private void OnInsertDone()
		{
			// Nastavení max portu, +1
			int port = 0;
			for (int i = 0; i < fastDataGrid.DataView.Count; i++)
				port = Math.Max(port, (int)(decimal)fastDataGrid.DataView[i]["Port"]);
			if (port == 0)
				port = 6991;
			m_Accessor.m_LastInserted["Port"] = port + 1;
		}
		
		private void ctxMenuAdd_Click(object sender, EventArgs e)
		{
			// OnInsertDone is registered here, before the insert, so it can fill in the new row's
			// Port through m_LastInserted.
			m_Accessor.Begin(new WrapperVoidDel(OnInsertDone));

			// An empty fill array presets no columns from here; Port is set by the callback.
			m_Accessor.Insert("MSGBRCMNGT_CHAN_CFG", "", new DbColFill[0]);

			m_Accessor.End();
		}

		private void ctxMenuRemove_Click(object sender, EventArgs e)
		{
			// Returns null when nothing is selected, and then nothing is deleted.
			DataRow row = fastDataGrid.GetSelectedRow();
			if (row != null)
			{
				m_Accessor.Begin(null);
				m_Accessor.Delete(row);
				m_Accessor.End();
			}
		}

		#region Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.fastDataGrid = new CommonUtils.FastDataGrid();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ctxMenuAdd = new System.Windows.Forms.ToolStripMenuItem();
			this.ctxMenuRemove = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// fastDataGrid
			// 
			this.fastDataGrid.BackColor = System.Drawing.SystemColors.Window;
			this.fastDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.fastDataGrid.ContextMenuStrip = this.contextMenuStrip;
			this.fastDataGrid.DataView = null;
			this.fastDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fastDataGrid.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.fastDataGrid.Location = new System.Drawing.Point(0, 0);
			this.fastDataGrid.Name = "fastDataGrid";
			this.fastDataGrid.Size = new System.Drawing.Size(604, 474);
			this.fastDataGrid.TabIndex = 0;
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctxMenuAdd,
            this.ctxMenuRemove});
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Size = new System.Drawing.Size(153, 70);
			this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
			// 
			// ctxMenuAdd
			// 
			this.ctxMenuAdd.Name = "ctxMenuAdd";
			this.ctxMenuAdd.Size = new System.Drawing.Size(152, 22);
			this.ctxMenuAdd.Tag = "COMMON_ADD";
			this.ctxMenuAdd.Text = "Přidat";
			this.ctxMenuAdd.Click += new System.EventHandler(this.ctxMenuAdd_Click);
			// 
			// ctxMenuRemove
			// 
			this.ctxMenuRemove.Name = "ctxMenuRemove";
			this.ctxMenuRemove.Size = new System.Drawing.Size(152, 22);
			this.ctxMenuRemove.Tag = "COMMON_REMOVE";
			this.ctxMenuRemove.Text = "Odebrat";
			this.ctxMenuRemove.Click += new System.EventHandler(this.ctxMenuRemove_Click);
			// 
			// NetSvcMsgb
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.fastDataGrid);
			this.Name = "NetSvcMsgb";
			this.contextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
