/*
 * Two-pane page in a split container whose left panel keeps a fixed width.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Wrapper;

namespace AdminAPI.Net
{
	/// <summary>
	/// Network interfaces: the interface list on the left publishes Par(PortId), the parameters of
	/// the selected interface are edited on the right.
	/// </summary>
	[Description("Síťová rozhraní.")]
	public class NetItfMain : DbBasicView
	{
		private SplitContainer splitContainer;
		private NetItfList netItfList;
		private NetItfParamsFull netItfParamsFull;

		public NetItfMain()
		{
			InitializeComponent();
			// The parameters view becomes a child of the list, so it follows the interface
			// selected there.
			netItfList.AddChildView(netItfParamsFull);
		}

		private void InitializeComponent()
		{
			this.splitContainer = new SplitContainer();
			this.netItfList = new NetItfList();
			this.netItfParamsFull = new NetItfParamsFull();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			this.SuspendLayout();
			this.splitContainer.Dock = DockStyle.Fill;
			this.splitContainer.FixedPanel = FixedPanel.Panel1;
			this.splitContainer.Name = "splitContainer";
			this.splitContainer.Panel1.Controls.Add(this.netItfList);
			this.splitContainer.Panel2.Controls.Add(this.netItfParamsFull);
			this.splitContainer.Size = new System.Drawing.Size(884, 637);
			this.splitContainer.SplitterDistance = 160;
			this.netItfList.Dock = DockStyle.Fill;
			this.netItfList.Name = "netItfList";
			this.netItfParamsFull.AutoScroll = true;
			this.netItfParamsFull.Dock = DockStyle.Fill;
			this.netItfParamsFull.Name = "netItfParamsFull";
			this.Controls.Add(this.splitContainer);
			this.Name = "NetItfMain";
			this.Size = new System.Drawing.Size(884, 637);
			this.splitContainer.Panel1.ResumeLayout(false);
			this.splitContainer.Panel2.ResumeLayout(false);
			this.splitContainer.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
