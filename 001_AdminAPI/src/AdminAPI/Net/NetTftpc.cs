/*
 * Hosts the TFTP server list together with its settings and status views, which are registered as
 * children of the list.
 */
using System.ComponentModel;

using Wrapper;

namespace AdminAPI.Net
{
	[Description("TFTP Client.")]
	public partial class NetTftpc : DbBasicView
	{
		public NetTftpc()
		{
			InitializeComponent();
			tftpcSvrList.AddChildView(tftpcSvr);
			tftpcSvrList.AddChildView(netTftpcSvrStatus1);
		}
	}
}
