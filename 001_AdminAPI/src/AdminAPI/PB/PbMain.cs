/*
 * Edits one kind of phone book. Init loads the DATA_TELS rows of type TelType into the list box,
 * which provides TelId. It then loads the DATA_TELNUMS rows filtered by that same selection into
 * the grid. The list's menu adds, deletes and renames entries through m_ListBox. The grid's menu
 * inserts or deletes number rows directly with m_Accessor, wrapping each write in Begin and End.
 * Before a number is added, it is checked against the rows already loaded.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;

namespace AdminAPI.PB
{
	/// <summary>
	/// One kind of phone book (DATA_TELS of Type 0 user, 1 group or 3 common, given as the
	/// parameter "0", "1" or "3"): its entries on the left, the numbers of the selected entry
	/// (DATA_TELNUMS) on the right. Entry names are unique within the kind; a number already in
	/// the entry is refused.
	/// </summary>
	public class PbMain : DbBasicView
	{
		private System.ComponentModel.IContainer components;
		private SplitContainer splitContainer1;
		private ExtendedListBox listBox1;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem addToolStripMenuItem;
		private ToolStripMenuItem removeToolStripMenuItem;
		private ToolStripMenuItem renameToolStripMenuItem;
		private FastDataGrid fastDataGrid1;
		private ContextMenuStrip contextMenuStrip2;
		private ToolStripMenuItem addNumToolStripMenuItem;
		private ToolStripMenuItem removeNumToolStripMenuItem;
		/// <summary>
		/// Set in Init and used by the entry menu handlers, so those handlers need Init to have
		/// run.
		/// </summary>
		private DbAssignListBox m_ListBox;
		/// <summary>
		/// The index of the DATA_TELNUMS parameter, read back with GetNeededPar when a number is
		/// added.
		/// </summary>
		private int m_Nums;

		public PbMain()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The entry type this page shows: the parameter as a number, 0 (user) when none is given.
		/// </summary>
		public decimal TelType
		{
			// The value goes through its string form, so a parameter of "3" gives 3; text that is
			// not a number makes Convert.ToDecimal throw.
			get { return m_Parameter == null ? 0m : Convert.ToDecimal(m_Parameter.ToString()); }
		}

		public override void Init()
		{
			// Loads only the entries of this kind, sorted by Name; a TelType of 1 gives the filter
			// Type=1.
			int tels = AddNeededPar("DATA_TELS", "", "Name,Type", "Type=" + TelType.ToString(), "Name");
			m_ListBox = new DbAssignListBox(this, listBox1, null);
			m_ListBox.AddProvidedPars("TelId");
			// the grid on the right is filtered by this view's own selection (Slf)
			SetProvidedParAsSelf("TelId");
			m_ListBox.AddParFiller(tels, null, "Name", "Id");
			AddAssign(m_ListBox);

			// Slf(TelId) ties the numbers to the list's selection declared above.
			m_Nums = AddNeededPar("DATA_TELNUMS", "", "TelId,Name,Num", "TelId=Slf(TelId)", "Name");
			DbAssignFastDataGrid grid = Assign(fastDataGrid1, null, m_Nums);
			FastDataGridItem item = new FastDataGridItem();
			item.HeaderText = "PB_NUM_NAME";
			item.ColumnName = "Name";
			item.Width = 200;
			grid.m_Grid.Items.Add(item);
			item = new FastDataGridItem();
			item.HeaderText = "PB_NUM_NUMBER";
			item.ColumnName = "Num";
			// The Num column is read-only in the grid, so a number is entered through the Add
			// dialog.
			item.ReadOnly = true;
			item.Width = 200;
			grid.m_Grid.Items.Add(item);
			// Called last, once both assigns and their needed parameters are registered.
			base.Init();
		}

		private void addToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The new entry takes the name typed under PB_ENTRY_NAME, and its Type is set to this
			// page's TelType so it appears in this kind's list.
			m_ListBox.Insert("Name", "", "PB_ENTRY_NAME", new DbColFill("Type", TelType));
		}

		private void removeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			m_ListBox.Delete();
		}

		private void renameToolStripMenuItem_Click(object sender, EventArgs e)
		{
			m_ListBox.Rename("Name", "PB_ENTRY_NAME");
		}

		/// <summary>
		/// True when the entry already holds the number.
		/// </summary>
		public static bool NumberExists(DataTable nums, decimal tel_id, string num)
		{
			// Filters the rows already loaded, not the database. With tel_id 5 and num "123", the
			// filter is TelId=5 AND Num= followed by "123" as formatted by FormatSelectString.
			return nums.Select("TelId=" + tel_id.ToString() + " AND Num=" + DbAccessor.FormatSelectString(num)).Length > 0;
		}

		private void addNumToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DataRow tel = m_ListBox.GetSelectedRow();
			DataView nums = GetNeededPar(null, m_Nums);
			// Nothing is added unless an entry is selected and the numbers are loaded.
			if (tel == null || nums == null)
				return;
			// The Id column is unboxed as decimal, so it must hold a decimal.
			decimal tel_id = (decimal)tel["Id"];
			DbStdName dlg = new DbStdName();
			dlg.Text = National.GetText("PB_NUM_NUMBER");
			bool again = false;
			string num = "";
			// The dialog comes back, marked, while the entry already holds the number typed.
			do
			{
				if (dlg.ShowDialog(again, num) != DialogResult.OK)
					return;
				num = dlg.textBox1.Text;
				// Checks the whole loaded table but matches TelId, so only this entry's numbers
				// count as duplicates.
				again = NumberExists(nums.Table, tel_id, num);
			} while (again);
			m_Accessor.Begin(null);
			// The number row copies the entry's Name into its own Name column.
			m_Accessor.Insert("DATA_TELNUMS", "", new DbColFill("TelId", tel_id), new DbColFill("Name", (string)tel["Name"]),
				new DbColFill("Num", num));
			m_Accessor.End();
		}

		private void removeNumToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DataRow row = fastDataGrid1.GetSelectedRow();
			// Nothing is deleted unless a grid row is selected.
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

		/// <summary>
		/// Builds a menu item from a tag, a caption and a click handler; the grid's items reuse the
		/// same tags as the list's Add and Remove.
		/// </summary>
		private static ToolStripMenuItem NewItem(string tag, string text, EventHandler click)
		{
			ToolStripMenuItem mi = new ToolStripMenuItem();
			mi.Tag = tag;
			mi.Text = text;
			mi.Click += click;
			return mi;
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			splitContainer1 = new SplitContainer();
			listBox1 = new ExtendedListBox(components);
			contextMenuStrip1 = new ContextMenuStrip(components);
			contextMenuStrip2 = new ContextMenuStrip(components);
			addToolStripMenuItem = NewItem("COMMON_ADD", "Add", addToolStripMenuItem_Click);
			removeToolStripMenuItem = NewItem("COMMON_REMOVE", "Remove", removeToolStripMenuItem_Click);
			renameToolStripMenuItem = NewItem("COMMON_RENAME", "Rename", renameToolStripMenuItem_Click);
			addNumToolStripMenuItem = NewItem("COMMON_ADD", "Add", addNumToolStripMenuItem_Click);
			removeNumToolStripMenuItem = NewItem("COMMON_REMOVE", "Remove", removeNumToolStripMenuItem_Click);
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
			contextMenuStrip1.Items.AddRange(new ToolStripItem[] { addToolStripMenuItem, removeToolStripMenuItem, renameToolStripMenuItem });
			contextMenuStrip2.Items.AddRange(new ToolStripItem[] { addNumToolStripMenuItem, removeNumToolStripMenuItem });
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
			Name = "PbMain";
			Size = new Size(604, 474);
			splitContainer1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
