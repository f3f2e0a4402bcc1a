/*
 * A list of LDAP servers sorted by name. Its selection supplies the ServerId parameter that the
 * other LDAP pages filter on. The context menu adds, deletes or renames a server through the list
 * box assign object, and Delete and Rename are enabled only while a server is selected.
 */
using System;
using System.ComponentModel;
using Wrapper;

namespace AdminAPI.Net
{
	[Description( "Seznam adresářových služeb." )]
	public partial class NetLdapSvrList: Wrapper.DbBasicView
	{
		private Wrapper.DbAssignListBox m_ListBox;

		public NetLdapSvrList()
		{
			InitializeComponent();
		}

		public override void Init()
		{
			int ldapSet = AddNeededPar( "LDAP_SERVERS", "", "Id,Name", "", "Name" );

			m_ListBox = new Wrapper.DbAssignListBox( this, lbDs, null );
			m_ListBox.AddProvidedPars( "ServerId" );
			m_ListBox.AddParFiller( ldapSet, null, "Name", "Id" );
			AddAssign( m_ListBox );
		}

		private void ctxMenu_Opening( object sender, System.ComponentModel.CancelEventArgs e )
		{
			miSvrRemove.Enabled = miSvrRename.Enabled = (lbDs.SelectedIndex >= 0);
		}

		private void miSvrAdd_Click( object sender, EventArgs e )
		{
			// Inserts a server with an empty Name, passing LDAP_SERVER as the last argument.
			m_ListBox.Insert( "Name", "", "LDAP_SERVER" );
		}

		private void miSvrRemove_Click( object sender, EventArgs e )
		{
			m_ListBox.Delete();
		}

		private void miSvrRename_Click( object sender, EventArgs e )
		{
			m_ListBox.Rename( "Name", "LDAP_SERVER" );
		}
	}
}
