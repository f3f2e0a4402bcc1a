/*
 * Lets the user choose the server a scheduled task refers to. The task's first row holds the
 * choice in Reference, and the list comes from the server parameter. The combo is filled once,
 * with an "all servers" entry of id -1 first, and the entry matching Reference is preselected.
 * Later choices write the selected id back into Reference, while m_Updating keeps the fill from
 * doing so.
 */
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.Misc.Scheduler
{
	public class CCAssignSyncServer:DbAssignCommon
	{
		/// <summary>
		/// True only while SetData fills the combo, so the handler ignores selection changes caused
		/// by the fill.
		/// </summary>
		private bool m_Updating;
		private ComboBox m_ComboServer;
		private int      m_LdapSvrPar;
		private int      m_SchedTaskPar;
		private Label    m_CaptionServer;

		public CCAssignSyncServer( DbBasicView view, Label  caption_server, ComboBox combo_server, int schedTask_par, int ldapServer_par ):
			base( view )
		{
			m_LdapSvrPar = AddPar( ldapServer_par, true, new DbAssignColumn( "Id", typeof(decimal) ), new DbAssignColumn( "Name", typeof(string) ) );
			m_SchedTaskPar = AddPar( schedTask_par, true, new DbAssignColumn( "Id", typeof(decimal) ), new DbAssignColumn( "Reference", typeof(decimal) ) );
			m_CaptionServer = caption_server;
			
			m_ComboServer = combo_server;
			m_ComboServer.SelectedIndexChanged += new System.EventHandler(this.m_ComboServer_SelectedIndexChanged);

			SetControls( true );
		}

		public override void SetData(SetDataEvent e)
		{
			System.Data.DataView svrPar = GetPar( m_SchedTaskPar );
			if( svrPar == null )
				return;
			System.Data.DataView dwServers = GetPar( m_LdapSvrPar );
			if( dwServers == null )
				return;
			// The combo is filled only once. Later SetData calls keep the existing items and
			// selection even if the server list has changed.
			if( m_ComboServer.Items.Count > 0 )
				return;
			m_Updating = true;
			// Stays this placeholder unless Reference matches -1 or a listed server id. Example:
			// Reference 5 with servers 3 and 5 selects the entry for server 5.
			CCServerItem currItem = new CCServerItem( null, 0 );
			CCServerItem item = new CCServerItem( CommonUtils.National.GetText( "LDAP_SERVER_ALL" ), -1 );
			m_ComboServer.Items.Add( item );
			if (-1 == (decimal)svrPar[0].Row["Reference"])	
				currItem = item;
			foreach( System.Data.DataRowView svrRow in dwServers)
			{
				decimal serverId = (decimal)svrRow["Id"];
				item = new CCServerItem( (string)svrRow["Name"], serverId );
				m_ComboServer.Items.Add( item );
				if( serverId == (decimal)svrPar[0].Row["Reference"] )	
					currItem = item;
			}
			m_ComboServer.SelectedItem = currItem;
			m_Updating = false;
			SetControls( true );
		}

		private void m_ComboServer_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(m_Updating)
				return;
			if(m_ComboServer.SelectedItem == null)
				return;

			CCServerItem item = (CCServerItem)m_ComboServer.SelectedItem;
			System.Data.DataView svrPar = GetPar( m_SchedTaskPar );
			if( svrPar == null )
				return;
			// Stores the chosen id, or -1 for all servers, directly in Reference of the task's
			// first row.
			svrPar[0].Row["Reference"] = item.m_Id;
		}

		private void SetControls(bool enabled)
		{
			m_ComboServer.Enabled = enabled;
			m_CaptionServer.Enabled  = enabled;
		}
	}
}
