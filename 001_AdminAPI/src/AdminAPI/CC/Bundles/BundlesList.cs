/*
 * Shows bundle names from CCT_BUNDLES in a sorted list box with a context menu. Init registers the
 * needed parameter and a DbAssignListBox, filled from the Name and Id columns, that provides
 * BundleId. Menu items then add, rename or delete bundles, insert defaults, or run the command
 * chosen in BundlesDialog on the selected bundle.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Wrapper;
using AdminAPI.CC.Common;

namespace AdminAPI.CC.Bundles
{
    public class BundlesList : DbBasicView
    {
        private DbAssignListBox m_ListBox;
        private int m_Bundles;
        private IContainer components;
        private ListBox listBox1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem addToolStripMenuItem;
        private ToolStripMenuItem removeToolStripMenuItem;
        private ToolStripMenuItem renameToolStripMenuItem;
        private ToolStripMenuItem defaultToolStripMenuItem;
        private ToolStripMenuItem aktualizovatToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;

        public BundlesList()
        {
            this.InitializeComponent();
        }

        public override void Init()
        {
            this.m_Bundles = this.AddNeededPar( "CCT_BUNDLES", "", "Name" );

            this.m_ListBox = new DbAssignListBox( this, this.listBox1, null);
            this.m_ListBox.AddProvidedPars( "BundleId" );
            this.m_ListBox.AddParFiller( this.m_Bundles, null, "Name", "Id" );

            this.AddAssign( this.m_ListBox );
        }

        private void addToolStripMenuItem_Click( object sender, EventArgs e )
        {
            this.m_ListBox.Insert( "Name", "", "BUNDLES_0" );
        }

        private void removeToolStripMenuItem_Click( object sender, EventArgs e )
        {
            DataRow row = this.m_ListBox.GetSelectedRow();
            if( row != null )
            {
                // Deletes by the row's Id, which must hold a decimal for this cast; no
                // confirmation is asked.
                DbXmlExecutor.Execute( "CCDeleteRoutingObject", null, "CCT_BUNDLES", "BUNDLE", (decimal)row["Id"] );
            }
        }

        private void renameToolStripMenuItem_Click( object sender, EventArgs e )
        {
            this.m_ListBox.Rename( "Name", "BUNDLES_0" );
        }

        private void AddDefault( object sender, EventArgs e )
        {
            // Inserting defaults asks for the same confirmation as a delete and stops if it is
            // refused. BeginUpdate here pairs with EndUpdate in DefaultDone, which runs when the
            // task finishes.
            if( !Utils.ConfirmDeleteDialog( this, this.m_Bundles ) )
                return;
            BeginUpdate();
            DbXmlExecutor.Execute( "CCInsertDefaultBundles", new DbXmlTaskDone( DefaultDone ) );
        }

        private void DefaultDone( DbXmlTask task )
        {
            EndUpdate();
            Utils.ShowDefaultResult( Main.m_MainForm );
        }

        private void aktualizovatToolStripMenuItem_Click( object sender, EventArgs e )
        {
            AdminAPI.CC.Bundles.BundlesDialog frm = new AdminAPI.CC.Bundles.BundlesDialog();
            // m_CmbType is passed as the command name. The menu item is enabled only while a row
            // is selected, as set in contextMenuStrip1_Opening.
            if(frm.ShowDialog()==DialogResult.OK)
                DbXmlExecutor.Execute(frm.m_CmbType, null, ((DataRow)this.m_ListBox.GetSelectedRow())["Id"]);
        }

        private void contextMenuStrip1_Opening( object sender, CancelEventArgs e )
        {
            this.aktualizovatToolStripMenuItem.Enabled = this.m_ListBox.GetItemsCount() != 0 && m_ListBox.GetSelectedRow() != null;
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && (this.components != null) )
            {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.listBox1 = new ListBox();
            this.contextMenuStrip1 = new ContextMenuStrip( this.components );
            this.addToolStripMenuItem = new ToolStripMenuItem();
            this.removeToolStripMenuItem = new ToolStripMenuItem();
            this.renameToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.defaultToolStripMenuItem = new ToolStripMenuItem();
            this.aktualizovatToolStripMenuItem = new ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            base.SuspendLayout();
            this.listBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.listBox1.Dock = DockStyle.Fill;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.IntegralHeight = false;
            this.listBox1.Location = new Point( 0, 0 );
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new Size( 0x25c, 0x1da );
            this.listBox1.Sorted = true;
            this.listBox1.TabIndex = 0;
            this.contextMenuStrip1.Items.AddRange( new ToolStripItem[] { this.addToolStripMenuItem, this.removeToolStripMenuItem, this.renameToolStripMenuItem, this.toolStripSeparator1, this.defaultToolStripMenuItem, this.aktualizovatToolStripMenuItem } );
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size( 0x99, 0x8e );
            this.contextMenuStrip1.Opening+=new CancelEventHandler(this.contextMenuStrip1_Opening);
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Size = new Size( 0x98, 0x16 );
            this.addToolStripMenuItem.Tag = "COMMON_ADD";
            this.addToolStripMenuItem.Text = "Přidat";
            this.addToolStripMenuItem.Click+=new EventHandler(this.addToolStripMenuItem_Click);
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new Size( 0x98, 0x16 );
            this.removeToolStripMenuItem.Tag = "COMMON_REMOVE";
            this.removeToolStripMenuItem.Text = "Odebrat";
            this.removeToolStripMenuItem.Click+=new EventHandler(this.removeToolStripMenuItem_Click);
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.Size = new Size( 0x98, 0x16 );
            this.renameToolStripMenuItem.Tag = "COMMON_RENAME";
            this.renameToolStripMenuItem.Text = "Přejmenovat";
            this.renameToolStripMenuItem.Click+=new EventHandler(this.renameToolStripMenuItem_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size( 0x95, 6 );
            this.defaultToolStripMenuItem.Name = "defaultToolStripMenuItem";
            this.defaultToolStripMenuItem.Size = new Size( 0x98, 0x16 );
            this.defaultToolStripMenuItem.Tag = "COMMON_DEFAULT";
            this.defaultToolStripMenuItem.Text = "Default";
            this.defaultToolStripMenuItem.Click+=new EventHandler(this.AddDefault);
            this.aktualizovatToolStripMenuItem.Name = "aktualizovatToolStripMenuItem";
            this.aktualizovatToolStripMenuItem.Size = new Size( 0x98, 0x16 );
            this.aktualizovatToolStripMenuItem.Tag = "COMMON_UPDATE";
            this.aktualizovatToolStripMenuItem.Text = "Aktualizovat";
            this.aktualizovatToolStripMenuItem.Click+=new EventHandler(this.aktualizovatToolStripMenuItem_Click);
            base.AutoScaleDimensions = new SizeF( 6f, 13f );
            base.Controls.Add( this.listBox1 );
            base.Name = "BundlesList";
            this.contextMenuStrip1.ResumeLayout( false );
            base.ResumeLayout( false );
        }
    }
}
