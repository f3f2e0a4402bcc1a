/*
 * Three-pane page whose views are chained by parent-child links inside two nested split
 * containers.
 */
using System.Windows.Forms;

namespace AdminAPI.Misc.TimeConditions
{
	/// <summary>
	/// Time conditions page: the conditions on the left (TcList gives CondId), the intervals of
	/// the selected condition at the top right (TcIntervals gives Id and CondId) and the editor
	/// of the selected interval under them (TcCond).
	/// </summary>
	public class TcMain : Wrapper.DbBasicView
	{
		private SplitContainer splitContainer1;
		private SplitContainer splitContainer2;
		private TcList tcList1;
		private TcIntervals vwTcIntervals1;
		private TcCond tcCond1;

		public TcMain()
		{
			InitializeComponent();
			// Chain order matters: the list feeds the interval view, which in turn feeds the
			// condition editor, so a new condition selection reaches the editor through the
			// intervals.
			tcList1.AddChildView(vwTcIntervals1);
			vwTcIntervals1.AddChildView(tcCond1);
		}

		private void InitializeComponent()
		{
			this.splitContainer1 = new SplitContainer();
			this.splitContainer2 = new SplitContainer();
			this.tcList1 = new TcList();
			this.vwTcIntervals1 = new TcIntervals();
			this.tcCond1 = new TcCond();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.SuspendLayout();
			this.splitContainer1.Dock = DockStyle.Fill;
			this.splitContainer1.FixedPanel = FixedPanel.Panel1;
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.tcList1);
			this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
			this.splitContainer1.Size = new System.Drawing.Size(604, 474);
			this.splitContainer1.SplitterDistance = 160;
			this.splitContainer2.Dock = DockStyle.Fill;
			this.splitContainer2.Orientation = Orientation.Horizontal;
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Panel1.Controls.Add(this.vwTcIntervals1);
			this.splitContainer2.Panel2.Controls.Add(this.tcCond1);
			this.splitContainer2.Size = new System.Drawing.Size(440, 474);
			this.splitContainer2.SplitterDistance = 150;
			this.tcList1.Dock = DockStyle.Fill;
			this.tcList1.Name = "tcList1";
			this.vwTcIntervals1.Dock = DockStyle.Fill;
			this.vwTcIntervals1.Name = "vwTcIntervals1";
			this.tcCond1.AutoScroll = true;
			this.tcCond1.Dock = DockStyle.Fill;
			this.tcCond1.Name = "tcCond1";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.splitContainer1);
			this.Name = "TcMain";
			this.Size = new System.Drawing.Size(604, 474);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
