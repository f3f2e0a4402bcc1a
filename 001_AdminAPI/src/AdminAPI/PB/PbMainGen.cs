using System;
using System.Drawing;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;

namespace AdminAPI.PB
{
	/// <summary>
	/// The numbers the exchange generated for the entries of one kind of phone book
	/// (DATA_TELNUMS_GEN); the entries of that kind on the left, their generated numbers on the
	/// right. Nothing here is edited: the exchange makes these rows.
	/// </summary>
	public class PbMainGen : DbBasicView
	{
		private System.ComponentModel.IContainer components;
		private SplitContainer splitContainer1;
		private ExtendedListBox listBox1;
		private FastDataGrid fastDataGrid1;

		public PbMainGen()
		{
			InitializeComponent();
		}

		public override void Init()
		{
			decimal type = m_Parameter == null ? 0m : Convert.ToDecimal(m_Parameter.ToString());
			int tels = AddNeededPar("DATA_TELS", "", "Name,Type", "Type=" + type.ToString(), "Name");
			DbAssignListBox list = new DbAssignListBox(this, listBox1, null);
			list.AddProvidedPars("TelId");
			// the grid on the right is filtered by this view's own selection (Slf)
			SetProvidedParAsSelf("TelId");
			list.AddParFiller(tels, null, "Name", "Id");
			AddAssign(list);

			int gen = AddNeededPar("DATA_TELNUMS_GEN", "", "TelId,Name,Num", "TelId=Slf(TelId)", "Name");
			DbAssignFastDataGrid grid = Assign(fastDataGrid1, null, gen);
			grid.m_Grid.ReadOnly = true;
			FastDataGridItem item = new FastDataGridItem();
			item.HeaderText = "PB_NUM_NAME";
			item.ColumnName = "Name";
			item.Width = 200;
			grid.m_Grid.Items.Add(item);
			item = new FastDataGridItem();
			item.HeaderText = "PB_NUM_NUMBER";
			item.ColumnName = "Num";
			item.Width = 200;
			grid.m_Grid.Items.Add(item);
			base.Init();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			splitContainer1 = new SplitContainer();
			listBox1 = new ExtendedListBox(components);
			fastDataGrid1 = new FastDataGrid();
			splitContainer1.SuspendLayout();
			SuspendLayout();
			splitContainer1.Dock = DockStyle.Fill;
			splitContainer1.FixedPanel = FixedPanel.Panel1;
			splitContainer1.Name = "splitContainer1";
			splitContainer1.Panel1.Controls.Add(listBox1);
			splitContainer1.Panel2.Controls.Add(fastDataGrid1);
			splitContainer1.Size = new Size(604, 474);
			splitContainer1.SplitterDistance = 201;
			listBox1.Dock = DockStyle.Fill;
			listBox1.IntegralHeight = false;
			listBox1.Name = "listBox1";
			listBox1.Sorted = true;
			fastDataGrid1.Dock = DockStyle.Fill;
			fastDataGrid1.Name = "fastDataGrid1";
			AutoScaleDimensions = new SizeF(6F, 13F);
			Controls.Add(splitContainer1);
			Name = "PbMainGen";
			Size = new Size(604, 474);
			splitContainer1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
