/*
 * Shows the ASSIST_SESSION parameter in a grid whose four columns Init adds after assigning the
 * grid; the last column takes numbers from 1 to 1440. The context menu has one item, Remove. It is
 * enabled only while a row is selected, and it deletes that row through the accessor inside a
 * Begin/End pair.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;

namespace AdminAPI.Assist.Sessions
{
	/// <summary>
	/// The assistant's sessions (ASSIST_SESSION, one per user name): who is logged in, from
	/// where and since when, with the idle time after which the session ends (1-1440 minutes;
	/// a value outside is not taken). A removed session ends and its user must log in again.
	/// </summary>
	public class SessionsMain : DbBasicView
	{
		internal DbAssignFastDataGrid m_Grid;
		private System.ComponentModel.IContainer components;
		private FastDataGrid fastDataGrid1;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem removeToolStripMenuItem;

		public SessionsMain()
		{
			InitializeComponent();
		}

		public override void Init()
		{
			int sessions = AddNeededPar("ASSIST_SESSION", "", "", "", "UserName");
			// m_Grid must be set before any AddColumn call, because AddColumn adds its item to
			// m_Grid.m_Grid.
			m_Grid = Assign(fastDataGrid1, null, sessions);
			AddColumn(new FastDataGridItem(), "ASSIST_SESSION_USER", "UserName", 150);
			AddColumn(new FastDataGridItem(), "ASSIST_SESSION_ADDRESS", "Address", 120);
			AddColumn(new FastDataGridItem(), "ASSIST_SESSION_LOGIN", "LoginTime", 140);
			FastDataGridNumber timeout = new FastDataGridNumber();
			timeout.MinNumber = 1;
			timeout.MaxNumber = 1440;
			AddColumn(timeout, "ASSIST_SESSION_TIMEOUT", "Timeout", 100);
		}

		private void AddColumn(FastDataGridItem item, string header, string column, int width)
		{
			item.HeaderText = header;
			item.ColumnName = column;
			item.Width = width;
			// Columns appear in the order they are added: user, address, login time, timeout.
			m_Grid.m_Grid.Items.Add(item);
		}

		private void removeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DataRow row = fastDataGrid1.GetSelectedRow();
			// Without a selected row there is nothing to delete.
			if (row == null)
				return;
			m_Accessor.Begin(null);
			m_Accessor.Delete(row);
			m_Accessor.End();
		}

		private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// This is evaluated each time the menu opens, so the item follows the current
			// selection.
			removeToolStripMenuItem.Enabled = fastDataGrid1.GetSelectedRow() != null;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.fastDataGrid1 = new FastDataGrid();
			this.contextMenuStrip1 = new ContextMenuStrip(this.components);
			this.removeToolStripMenuItem = new ToolStripMenuItem();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			this.fastDataGrid1.BackColor = System.Drawing.SystemColors.Window;
			this.fastDataGrid1.BorderStyle = BorderStyle.FixedSingle;
			this.fastDataGrid1.ContextMenuStrip = this.contextMenuStrip1;
			this.fastDataGrid1.Dock = DockStyle.Fill;
			this.fastDataGrid1.Name = "fastDataGrid1";
			this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.removeToolStripMenuItem });
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
			this.removeToolStripMenuItem.Tag = "COMMON_REMOVE";
			this.removeToolStripMenuItem.Text = "Remove";
			this.removeToolStripMenuItem.Click += new EventHandler(this.removeToolStripMenuItem_Click);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.fastDataGrid1);
			this.Name = "SessionsMain";
			this.Size = new System.Drawing.Size(604, 474);
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
