/*
 * Two-pane page that joins the holiday list and the holiday editor in a split container with a
 * fixed left panel.
 */
using System.Windows.Forms;

namespace AdminAPI.Misc.TimeConditions
{
	/// <summary>
	/// Holidays page: the holidays on the left (HolidayList gives HolidayId), the date of the
	/// selected one on the right (HolidayParams).
	/// </summary>
	public class HolidayMain : Wrapper.DbBasicView
	{
		private SplitContainer splitContainer1;
		private HolidayList holidayList1;
		private HolidayParams holidayParams1;

		public HolidayMain()
		{
			InitializeComponent();
			// Making the editor a child of the list lets the selected holiday drive it. The
			// reference set below links them the other way.
			holidayList1.AddChildView(holidayParams1);
			// the date editor refreshes the list (names with dates) when the date changes
			holidayParams1.m_HolidayList = holidayList1;
		}

		private void InitializeComponent()
		{
			this.splitContainer1 = new SplitContainer();
			this.holidayList1 = new HolidayList();
			this.holidayParams1 = new HolidayParams();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			this.splitContainer1.Dock = DockStyle.Fill;
			this.splitContainer1.FixedPanel = FixedPanel.Panel1;
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.holidayList1);
			this.splitContainer1.Panel2.Controls.Add(this.holidayParams1);
			this.splitContainer1.Size = new System.Drawing.Size(604, 474);
			this.splitContainer1.SplitterDistance = 220;
			this.holidayList1.Dock = DockStyle.Fill;
			this.holidayList1.Name = "holidayList1";
			this.holidayParams1.AutoScroll = true;
			this.holidayParams1.Dock = DockStyle.Fill;
			this.holidayParams1.Name = "holidayParams1";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.splitContainer1);
			this.Name = "HolidayMain";
			this.Size = new System.Drawing.Size(604, 474);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
