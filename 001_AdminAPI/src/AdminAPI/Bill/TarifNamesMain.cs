/*
 * Pairs a list of tariff names with a grid of the credit names of the selected tariff. The list's
 * assignment provides TarifNameId, which the view also sets as its own parameter. The credit-name
 * parameter filters on that value, so picking a tariff refills the grid. The left menu adds,
 * renames and removes tariffs through the list's assignment. The right menu adds and removes
 * credit names directly through the accessor, taking new ids from NextCreditId.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;

namespace AdminAPI.Bill
{
	/// <summary>
	/// Tariff names (AOCT_TARIF_NAMES) on the left, with add, rename and remove; a name that is
	/// taken is refused. On the right the credit names of the selected tariff
	/// (AOCT_CREDIT_NAMES), which the credit views of ports and SIMs offer.
	/// </summary>
	public class TarifNamesMain : DbBasicView
	{
		private System.ComponentModel.IContainer components;
		private SplitContainer splitContainer1;
		private ExtendedListBox listBox1;
		private ContextMenuStrip contextMenuStrip1;
		private ContextMenuStrip contextMenuStrip2;
		private FastDataGrid fastDataGrid1;
		private DbAssignListBox m_ListBox;
		private int m_CreditNames;

		public TarifNamesMain()
		{
			InitializeComponent();
		}

		public override void Init()
		{
			int names = AddNeededPar("AOCT_TARIF_NAMES", "", "Name", null, "Name");
			m_ListBox = new DbAssignListBox(this, listBox1, null);
			m_ListBox.AddProvidedPars("TarifNameId");
			// the grid on the right is filtered by this view's own selection (Slf)
			SetProvidedParAsSelf("TarifNameId");
			m_ListBox.AddParFiller(names, null, "Name", "Id");
			AddAssign(m_ListBox);

			m_CreditNames = AddNeededPar("AOCT_CREDIT_NAMES", "", "TarifNameId,CreditId,CreditName", "TarifNameId=Slf(TarifNameId)", "CreditId");
			DbAssignFastDataGrid grid = Assign(fastDataGrid1, null, m_CreditNames);
			FastDataGridItem item = new FastDataGridItem();
			item.HeaderText = "TF_CREDIT_ID";
			item.ColumnName = "CreditId";
			// The id column is read-only, so only the name can be edited in the grid; new ids come
			// from NextCreditId.
			item.ReadOnly = true;
			item.Width = 80;
			grid.m_Grid.Items.Add(item);
			item = new FastDataGridItem();
			item.HeaderText = "TF_CREDIT_NAME";
			item.ColumnName = "CreditName";
			item.Width = 250;
			grid.m_Grid.Items.Add(item);
			// base.Init runs last, after every parameter and assignment is registered.
			base.Init();
		}

		/// <summary>
		/// The next free credit id within a tariff: one above the highest, 1 for the first.
		/// </summary>
		public static decimal NextCreditId(DataTable credit_names, decimal tarif_name_id)
		{
			// Starting at 0 makes a tariff with no credits return 1. Ids that are not decimal,
			// such as DBNull, are skipped. With ids 1, 2 and 5 the result is 6, because gaps are
			// not reused.
			decimal max = 0;
			foreach (DataRow r in credit_names.Select("TarifNameId=" + tarif_name_id.ToString()))
				if (r["CreditId"] is decimal && (decimal)r["CreditId"] > max)
					max = (decimal)r["CreditId"];
			return max + 1;
		}

		private void add_Click(object sender, EventArgs e)
		{
			m_ListBox.Insert("Name", "", "TF_TARIF_NAME");
		}

		private void remove_Click(object sender, EventArgs e)
		{
			m_ListBox.Delete();
		}

		private void rename_Click(object sender, EventArgs e)
		{
			m_ListBox.Rename("Name", "TF_TARIF_NAME");
		}

		private void addCredit_Click(object sender, EventArgs e)
		{
			DataRow tarif = m_ListBox.GetSelectedRow();
			DataView v = GetNeededPar(null, m_CreditNames);
			// A credit is added only when a tariff is selected and the credit names are loaded.
			if (tarif == null || v == null)
				return;
			// NextCreditId searches the view's underlying table and does its own selection of this
			// tariff's rows.
			decimal id = NextCreditId(v.Table, (decimal)tarif["Id"]);
			m_Accessor.Begin(null);
			// both key columns (TarifNameId;CreditId) are given as the key
			m_Accessor.Insert("AOCT_CREDIT_NAMES", tarif["Id"].ToString() + ";" + id.ToString(),
				new DbColFill("CreditName", National.GetText("TF_CREDIT_NAME") + " " + id.ToString()));
			// The default name is the TF_CREDIT_NAME text followed by the id. For id 3, that text
			// is followed by " 3".
			m_Accessor.End();
		}

		private void removeCredit_Click(object sender, EventArgs e)
		{
			DataRow row = fastDataGrid1.GetSelectedRow();
			// Without a selected credit row there is nothing to remove.
			if (row == null)
				return;
			m_Accessor.Begin(null);
			m_Accessor.Delete(row);
			m_Accessor.End();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private static ToolStripMenuItem NewItem(string tag, string text, EventHandler click)
		{
			ToolStripMenuItem mi = new ToolStripMenuItem();
			mi.Tag = tag;
			mi.Text = text;
			mi.Click += click;
			// Each menu item carries its text tag in Tag, next to a default text.
			return mi;
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			splitContainer1 = new SplitContainer();
			listBox1 = new ExtendedListBox(components);
			contextMenuStrip1 = new ContextMenuStrip(components);
			contextMenuStrip2 = new ContextMenuStrip(components);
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
			contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
				NewItem("COMMON_ADD", "Add", add_Click), NewItem("COMMON_REMOVE", "Remove", remove_Click),
				NewItem("COMMON_RENAME", "Rename", rename_Click) });
			contextMenuStrip2.Items.AddRange(new ToolStripItem[] {
				NewItem("COMMON_ADD", "Add", addCredit_Click), NewItem("COMMON_REMOVE", "Remove", removeCredit_Click) });
			listBox1.ContextMenuStrip = contextMenuStrip1;
			listBox1.Dock = DockStyle.Fill;
			listBox1.IntegralHeight = false;
			listBox1.Name = "listBox1";
			listBox1.Sorted = true;
			fastDataGrid1.ContextMenuStrip = contextMenuStrip2;
			fastDataGrid1.Dock = DockStyle.Fill;
			fastDataGrid1.Name = "fastDataGrid1";
			AutoScaleDimensions = new SizeF(6F, 13F);
			Controls.Add(splitContainer1);
			Name = "TarifNamesMain";
			Size = new Size(604, 474);
			splitContainer1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
