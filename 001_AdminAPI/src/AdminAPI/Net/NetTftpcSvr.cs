/*
 * Edits the address and port of the TFTP_SERVERS record chosen by the ServerId parameter. The
 * designer limits the port to 1–65535.
 */
using System.ComponentModel;

using System.Windows.Forms;

namespace AdminAPI.Net
{
	[Description("Nastavení TFTP serveru.")]
	public partial class NetTftpcSvr : Wrapper.DbBasicView
	{
		public NetTftpcSvr()
		{
			InitializeComponent();
		}

		public override void Init()
		{
			int par = AddNeededPar("TFTP_SERVERS", "Par(ServerId)", "");
			Assign(tbAddress, lbAddress, par, "Address");
			AddAssign(new Wrapper.DbAssignNumericUpDown(this, numPort, lbPort, par, "Port", 1));
		}
	}
}
