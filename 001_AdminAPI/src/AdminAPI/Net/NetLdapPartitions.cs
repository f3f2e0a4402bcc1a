/*
 * A grid page for the directory partitions of the server given by the ServerId parameter, with one
 * row per partition showing its owner group and its suffix. Init registers the partition and group
 * parameters and builds the two columns, so it must run before the context menu is used. Add opens
 * the NetLdapPartition dialog over the groups and inserts a row for the chosen group; Remove
 * deletes the selected row.
 */
using System;
using Wrapper;

namespace AdminAPI.Net
{
	public partial class NetLdapPartitions: Wrapper.DbBasicView
	{
		private Wrapper.DbAssignFastDataGrid m_Grid;
		/// <summary>
		/// Handle of the group list from AddNeededPar; the menu handlers use it to fetch the groups
		/// again.
		/// </summary>
		private int m_Groups;

		public NetLdapPartitions()
		{
			InitializeComponent();
		}

		public override void Init()
		{
			int ldapSet = AddNeededPar( "LDAP_PARTITIONS", "Par(ServerId)", "" );
			m_Groups = AddNeededPar( "CCT_GROUPS", "", "Id,Name", "", "Name" );

			m_Grid = Assign( dgPartitions, null, ldapSet );

			Wrapper.DbFastDataGridComboBox comboGroup = new Wrapper.DbFastDataGridComboBox( m_Grid );
			comboGroup.HeaderText = "LDAP_PARTITION_NAME";
			comboGroup.ColumnName = "Owner";
			comboGroup.Width = 100;
			comboGroup.ReadOnly = true;
			comboGroup.AddParFiller( m_Groups, "Name", "Id" );
			// Inserting at positions 0 and 1 puts Owner first and Suffix second, before any items
			// the grid already has.
			m_Grid.m_Grid.Items.Insert( 0, comboGroup );

			CommonUtils.FastDataGridItem grid = new CommonUtils.FastDataGridItem();
			grid.HeaderText = "LDAP_PARTITION_SUFFIX";
			grid.ColumnName = "Suffix";
			grid.Width = 150;
			m_Grid.m_Grid.Items.Insert( 1, grid );
		}

		private void ctxMenu_Opening( object sender, System.ComponentModel.CancelEventArgs e )
		{
			System.Data.DataView groups = GetNeededPar( null, m_Groups );

			// Add needs at least one group to choose from; Remove needs rows in the grid and a
			// selected row.
			miAdd.Enabled = (groups != null) && (groups.Count > 0);
			miRemove.Enabled = (dgPartitions.DataView.Count > 0) && (dgPartitions.SelectedRow >= 0);
		}

		private void miAdd_Click( object sender, EventArgs e )
		{
			var dlg = new NetLdapPartition( GetNeededPar( null, m_Groups ) );

			if( dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK )
			{
				// The new row gets its Owner set to the Id of the group chosen in the dialog.
				m_Grid.InsertRow( "Par(ServerId)", new Wrapper.DbColFill( "Owner", dlg.GroupId ) );
			}
		}

		private void miRemove_Click( object sender, EventArgs e )
		{
			m_Grid.RemoveSelectedRow();
		}
	}
}
