/*
 * Fills a grid from CCT_AC_ROUTERS in Init. The columns are a name, the destination type and id
 * columns that CCDest adds, then read-only columns for the final destination, validity and action.
 * The CCT_USERS parameter and CCDest's parameters are requested alongside and handed to the
 * destination and final-destination columns. The context menu's single Remove item deletes the
 * selected row through the grid assignment.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Wrapper;
using CommonUtils;

namespace AdminAPI.CC.ACRouters
{
    /// <summary>
    /// Autoclip routers (CCT_AC_ROUTERS): remembered calls, each routing a call back to its
    /// destination until it times out, with its final destination and the action taken then.
    /// </summary>
    public class ACRoutersMain : DbBasicView
    {
        int m_Routers;
        int m_Users;
        int m_DestPar;
        public DbAssignFastDataGrid m_Grid;
        private IContainer components;
        private FastDataGrid fastDataGrid1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem removeToolStripMenuItem;

        public ACRoutersMain()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            m_Routers = AddNeededPar("CCT_AC_ROUTERS", "", "", null, "Name");
            m_Users = AddNeededPar("CCT_USERS", "", "Name");
            // The parameter index returned by CCDest is kept so the destination columns can be
            // bound to it below.
            m_DestPar = CCDest.AddParams(this);

            m_Grid = Assign(fastDataGrid1, null, m_Routers);

            FastDataGridItem name = new FastDataGridItem();
            name.ColumnName = "Name";
            name.HeaderText = "COMMON_NAME";
            name.Width = 150;
            m_Grid.m_Grid.Items.Add(name);

            // The columns are inserted at the current item count, so the destination columns come
            // right after the name column.
            CCDest.AddToFastDataGrid(m_Grid, m_Grid.m_Grid.Items.Count, CCDest.TD_ACRouter, m_DestPar, "COMMON_DEST_TYPE", "COMMON_DEST_ID", "Dest");

            // The final-destination column gets the grid and the users parameter index. It is
            // read-only, so it only displays values.
            ACFinalDest final_dest = new ACFinalDest(m_Grid, m_Users);
            final_dest.HeaderText = "AC_ROUTERS_FINAL_DEST";
            final_dest.ReadOnly = true;
            final_dest.Width = 200;
            m_Grid.m_Grid.Items.Add(final_dest);

            ACValidity validity = new ACValidity();
            // The validity column shows the row's TimeOut column.
            validity.ColumnName = "TimeOut";
            validity.HeaderText = "AC_ROUTERS_VALIDITY";
            validity.ReadOnly = true;
            validity.Width = 150;
            m_Grid.m_Grid.Items.Add(validity);

            ACAction action = new ACAction(m_Grid, "TIMEOUT");
            action.HeaderText = "AC_ROUTERS_ACTION";
            action.ReadOnly = true;
            m_Grid.m_Grid.Items.Add(action);
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The grid assignment's RemoveSelectedRow does the whole deletion; this view adds no
            // checks of its own.
            m_Grid.RemoveSelectedRow();
        }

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
            this.components = new Container();
            this.fastDataGrid1 = new FastDataGrid();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.removeToolStripMenuItem = new ToolStripMenuItem();
            this.SuspendLayout();
            this.fastDataGrid1.ContextMenuStrip = this.contextMenuStrip1;
            this.fastDataGrid1.Dock = DockStyle.Fill;
            this.fastDataGrid1.Name = "fastDataGrid1";
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.removeToolStripMenuItem });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Tag = "COMMON_REMOVE";
            this.removeToolStripMenuItem.Text = "Remove";
            this.removeToolStripMenuItem.Click += new EventHandler(this.removeToolStripMenuItem_Click);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.fastDataGrid1);
            this.Name = "ACRoutersMain";
            this.ResumeLayout(false);
        }
    }
}
