/*
 * Settings for one LDAP server, bound to the LDAP_SERVERS row picked by the ServerId parameter.
 * The interface combo, the port box and the authentication combo each get an assign object tied to
 * a column (ItfAddr, Port, AuthMethod), and AddAssign registers each one with the view.
 */
using System.ComponentModel;
using Wrapper;

namespace AdminAPI.Net
{
	[Description( "Nastavení serveru adresářové služby (LDAP)." )]
	public partial class NetLdapSvr: Wrapper.DbBasicView
	{
		public NetLdapSvr()
		{
			InitializeComponent();
		}

		public override void Init()
		{
			int ldapSet = AddNeededPar( "LDAP_SERVERS", "Par(ServerId)", "" );

			// obecně
			int ifaces = AddNeededPar( "NET_INTERFACES", "", "VirtAddr,Role", "Role<>'VOIP'", "" );
			Wrapper.DbAssignComboBox assignItf;
			assignItf = new Wrapper.DbAssignComboBox( this, comboItf, lbItf, ldapSet, "ItfAddr" );
			// A constant 0xffffffff entry labelled COMMON_NONE is added first, ahead of the
			// interface addresses.
			assignItf.AddConstFiller( (decimal)0xffffffff, "COMMON_NONE", true );
			assignItf.AddParFiller( ifaces, "VirtAddr", "Role" );
			AddAssign( assignItf );

			AddAssign( new Wrapper.DbAssignNumericUpDown( this, numPort, lbPort, ldapSet, "Port", 1 ) );

			Wrapper.DbAssignComboBox assignAuth;
			assignAuth = new Wrapper.DbAssignComboBox( this, comboAuth, lbAuth, ldapSet, "AuthMethod" );
			assignAuth.AddEnumFiller( "LDAP_AUTH_METHOD", "LDAP_AUTH_METHOD_" );
			AddAssign( assignAuth );
		}
	}
}
