/*
 * Shows the DHCP server's subnet ranges in a list with a context menu to add a subnet, change a
 * range or remove one. Init requests the "DHCP_SUBNETS" parameter and wires a DbAssignListBox
 * whose filler turns each row into a "min - max" address string. Adding runs the NetDhcpSubnet
 * dialog, and then NetDhcpSubnetCreateTran inserts the range. Once that insert completes, it
 * writes the optional DHCP options in a second batch and the view selects the new row. Editing
 * writes the values from the NetDhcpRange dialog straight back into the selected DataRow.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;

namespace AdminAPI.Net
{
    /// <summary>
    /// Poskytuje informace pro interní podsítě DHCP serveru.
    /// </summary>
    public class NetDhcpSubnetList : Wrapper.DbBasicView
    {
        #region Components and Data
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListBox list;
        private System.Windows.Forms.Label lbSubnets;
        private System.Windows.Forms.ContextMenuStrip ctxMenu;
        private System.Windows.Forms.ToolStripMenuItem miAddSubnet;
        private System.Windows.Forms.ToolStripMenuItem miEditRange;
        private System.Windows.Forms.ToolStripMenuItem miRemove;
        #endregion

        private Wrapper.DbAssignListBox m_ListBox;
        #region Construction

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public NetDhcpSubnetList()
        {
            InitializeComponent();
        }
        #endregion

        #region Basic View
        /// <summary>
        /// Provede inicializaci prohlíži.
        /// </summary>
        public override void Init()
        {
            int parIndexGlobal;
            Wrapper.DbAssignListBox lb;

            // The returned index tells the filler which requested parameter to read its rows from.
            parIndexGlobal = AddNeededPar("DHCP_SUBNETS", "", "");
            
            lb = new Wrapper.DbAssignListBox(this, list, lbSubnets);
            lb.AddProvidedPars(new string[] { "SubnetId" });
            lb.AddFiller(new NetDhcpSubnetListFiller(lb, parIndexGlobal));
            AddAssign(lb);
            m_ListBox = lb;            
        }
        #endregion

        /// <summary>
        /// Edit and Remove need a selected row; Add stays enabled regardless.
        /// </summary>
        private void ctxMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DataRow row = m_ListBox.GetSelectedRow();
            miRemove.Enabled = miEditRange.Enabled = (row != null);
        }

        /// <summary>
        /// Also wired to the list's DoubleClick, so the null check covers double-clicks with
        /// nothing selected. Columns 1 and 2 are cast directly to decimal, so they must hold
        /// decimal values. Cancelling the dialog leaves the row untouched.
        /// </summary>
        private void miEditRange_Click(object sender, EventArgs e)
        {
            DataRow row = m_ListBox.GetSelectedRow();

            if (row == null)            
                return;
                
            NetDhcpRange dlg = new NetDhcpRange();
            dlg.Min = (decimal)row[1];
            dlg.Max = (decimal)row[2];
            
            if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;
                
            row.BeginEdit(); 
            row[1] = dlg.Min;
            row[2] = dlg.Max;
            row.EndEdit();            
        }

        private void miRemove_Click(object sender, EventArgs e)
        {
            m_ListBox.Delete();
        }

        /// <summary>
        /// The transaction runs only after OK, which guarantees the dialog's values passed its
        /// validation.
        /// </summary>
        private void miAddSubnet_Click(object sender, EventArgs e)
        {
            NetDhcpSubnet dlg = new NetDhcpSubnet();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                NetDhcpSubnetCreateTran tran = new NetDhcpSubnetCreateTran(m_Accessor, dlg, OnSubnetCreated);
                tran.Execute();
            }
        }

        /// <summary>
        /// Called by the transaction once the insert has set m_LastInserted.
        /// </summary>
        private void OnSubnetCreated()
        {
            m_ListBox.SelectRow(m_Accessor.m_LastInserted);
        }


        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null)) 
            {
                components.Dispose();
            }
            
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.list = new System.Windows.Forms.ListBox();
            this.ctxMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miAddSubnet = new System.Windows.Forms.ToolStripMenuItem();
            this.miEditRange = new System.Windows.Forms.ToolStripMenuItem();
            this.miRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.lbSubnets = new System.Windows.Forms.Label();
            this.ctxMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // list
            // 
            this.list.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.list.ContextMenuStrip = this.ctxMenu;
            this.list.FormattingEnabled = true;
            this.list.IntegralHeight = false;
            this.list.Location = new System.Drawing.Point(0, 16);
            this.list.Name = "list";
            this.list.Size = new System.Drawing.Size(203, 454);
            this.list.TabIndex = 0;
            this.list.DoubleClick += new System.EventHandler(this.miEditRange_Click);
            // 
            // ctxMenu
            // 
            this.ctxMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAddSubnet,
            this.miEditRange,
            this.miRemove});
            this.ctxMenu.Name = "ctxMenu";
            this.ctxMenu.Size = new System.Drawing.Size(164, 92);
            this.ctxMenu.Opening += new System.ComponentModel.CancelEventHandler(this.ctxMenu_Opening);
            // 
            // miAddSubnet
            // 
            this.miAddSubnet.Name = "miAddSubnet";
            this.miAddSubnet.Size = new System.Drawing.Size(163, 22);
            this.miAddSubnet.Text = "Přidat podsíť";
            this.miAddSubnet.Click += new System.EventHandler(this.miAddSubnet_Click);
            // 
            // miEditRange
            // 
            this.miEditRange.Name = "miEditRange";
            this.miEditRange.Size = new System.Drawing.Size(163, 22);
            this.miEditRange.Text = "Změnit rozsah";
            this.miEditRange.Click += new System.EventHandler(this.miEditRange_Click);
            // 
            // miRemove
            // 
            this.miRemove.Name = "miRemove";
            this.miRemove.Size = new System.Drawing.Size(163, 22);
            this.miRemove.Text = "Odstranit podsíť";
            this.miRemove.Click += new System.EventHandler(this.miRemove_Click);
            // 
            // lbSubnets
            // 
            this.lbSubnets.AutoSize = true;
            this.lbSubnets.Location = new System.Drawing.Point(0, 0);
            this.lbSubnets.Name = "lbSubnets";
            this.lbSubnets.Size = new System.Drawing.Size(163, 13);
            this.lbSubnets.TabIndex = 1;
            this.lbSubnets.Tag = "DHCP_RANGES";
            this.lbSubnets.Text = "Rozsahy přidělovaných IP adres:";
            // 
            // NetDhcpSubnetList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbSubnets);
            this.Controls.Add(this.list);
            this.Name = "NetDhcpSubnetList";
            this.Size = new System.Drawing.Size(203, 470);
            this.ctxMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }

    /// <summary>
    /// Přidání podsítě.
    /// </summary>
    class NetDhcpSubnetCreateTran
    {
        #region Private Members

        /// <summary>
        /// Accessor shared with the owning view; its m_LastInserted carries the inserted row
        /// between the two batches.
        /// </summary>
        Wrapper.DbAccessor m_Accessor;
        NetDhcpSubnet m_Dlg;
        Wrapper.WrapperVoidDel m_OnDone;
        #endregion

        #region Construction & Execution
        /// <summary>
        /// Konstruktor.
        /// </summary>
        public NetDhcpSubnetCreateTran(Wrapper.DbAccessor accessor, NetDhcpSubnet dlg, Wrapper.WrapperVoidDel onDone)
        {
            m_Accessor = accessor;
            m_Dlg = dlg;
            m_OnDone = onDone;
        }
        
        /// <summary>
        /// Provede transakci.
        /// </summary>
        public void Execute()
        {
            // InsertDone is registered as the completion callback before the insert. The option
            // rows are written there because they need the new subnet's key from m_LastInserted.
            m_Accessor.Begin(InsertDone);
            
            m_Accessor.Insert("DHCP_SUBNETS", "", 
                new Wrapper.DbColFill("IpAddrMin", m_Dlg.IpAddrMin), 
                new Wrapper.DbColFill("IpAddrMax", m_Dlg.IpAddrMax));
                
            m_Accessor.End();
        }
        
        private void InsertDone()
        {
            // Without an inserted row, neither the selection callback nor any options run.
            if (m_Accessor.m_LastInserted == null)
                return;

            // The new row is selected before its options are written.
            if (m_OnDone != null)
                m_OnDone();

            // With no optional values checked, the second batch is skipped entirely.
            if (!m_Dlg.HasSubnetMask && !m_Dlg.HasRouter && m_Dlg.NumDnsServers <= 0)
                return;

            // The first column of the inserted row is the parent key passed with every option row.
            string ldid = m_Accessor.m_LastInserted[0].ToString();

            m_Accessor.Begin(null);
            if (m_Dlg.HasSubnetMask)
            {
                m_Accessor.Insert("DHCP_OPTIONS", ldid,
                    new Wrapper.DbColFill("Tag", "SUBNET_MASK"),
                    new Wrapper.DbColFill("ValueInt", m_Dlg.SubnetMask));
            }

            if (m_Dlg.HasRouter)
            {
                m_Accessor.Insert("DHCP_OPTIONS", ldid,
                    new Wrapper.DbColFill("Tag", "ROUTER"),
                    new Wrapper.DbColFill("ValueInt", m_Dlg.Router));
            }

            // With two DNS servers, ValueInt holds the first address and ValueBin holds both as 8
            // bytes. With one, only ValueInt is written.
            if (m_Dlg.NumDnsServers > 1)
            {
                m_Accessor.Insert("DHCP_OPTIONS", ldid,
                    new Wrapper.DbColFill("Tag", "DNS_SERVER"),
                    new Wrapper.DbColFill("ValueInt", m_Dlg.DnsServer),
                    new Wrapper.DbColFill("ValueBin", m_Dlg.DnsServerList));
            }
            else if (m_Dlg.NumDnsServers == 1)
            {
                m_Accessor.Insert("DHCP_OPTIONS", ldid,
                    new Wrapper.DbColFill("Tag", "DNS_SERVER"),
                    new Wrapper.DbColFill("ValueInt", m_Dlg.DnsServer));
            }
            
            m_Accessor.End();
            return;
        }
        #endregion
    }

    /// <summary>
    /// Zajišťuje načtení a poskytnutí dat rozsahů podsítí pro DHCP server.
    /// </summary>
    class NetDhcpSubnetListFiller : Wrapper.DbAssignEnumCombinedFillerPar
    {
        /// <summary>
        /// Fill below builds each item's text itself, formatting both columns as IP addresses.
        /// </summary>
        public NetDhcpSubnetListFiller(Wrapper.DbAssignEnum parent, int par)
            : base(parent, par, null, "IpAddrMin,IpAddrMax", "{0} - {1}", false, "Id")
        {
        }

        #region Filling
        /// <summary>
        /// Naplní kolekci.
        /// </summary>
        /// <param name="collection">Kolekce k naplnění.</param>
        public override void Fill(IList collection)
        {
            // With no parameter data, the collection is left as it was.
            DataView par = GetPar();
            
            if (par == null)
                return;
            
            foreach (DataRowView view in par)
            {
                // Rows rejected by CheckRow produce no list item.
                if (!CheckRow(view.Row))
                    continue;

                // Each stored decimal is cast to uint before formatting, so it must fit in 32
                // bits.
                string eds = string.Format("{0} - {1}", 
                    NetDhcp.FormatIpAddr((uint)(decimal)view["IpAddrMin"]),
                    NetDhcp.FormatIpAddr((uint)(decimal)view["IpAddrMax"]));

                collection.Add(new Wrapper.DbAssignEnumItem(null, eds, false, this, view.Row));
            }
        }
        #endregion
    }
}
