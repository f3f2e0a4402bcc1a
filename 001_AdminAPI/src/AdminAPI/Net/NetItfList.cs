/*
 * Lists network interfaces by Name and VirtAddr from the interfaces parameter and provides the
 * selected interface to the view as "PortId".
 */
using Wrapper;

namespace AdminAPI.Net
{
	[System.ComponentModel.Description("Seznam síťových rozhraní.")]
	public partial class NetItfList : DbBasicView
	{
		DbAssignListBox m_ListBox;

		public NetItfList()
		{
			InitializeComponent();
		}

		public override void Init()
		{
			// The parameter is registered first because the filler refers to its index.
			int p_net_itfs = AddNeededPar(ParNetInterfaces.Create(this,""));
			m_ListBox = new DbAssignListBox(this,listBox,null);
			m_ListBox.AddProvidedPars("PortId");
			m_ListBox.AddParFiller(p_net_itfs, null, "Name", "VirtAddr");
			AddAssign(m_ListBox);
		}
	}
}
