using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonUtils
{
	/// <summary>
	/// A grid (dataGridView2) with a second header line above its own (dataGridView1). Columns of
	/// dataGridView2 named "X_READ" and "X_WRITE" that stand side by side share one upper header,
	/// whose text is the language text "RIGHTS_X"; every other column gets an empty upper header of
	/// its own width. ColumnsChanged rebuilds the upper line after the columns or their widths
	/// change.
	/// </summary>
	public class DoubleHeaderDataGridView : UserControl
	{
		public DataGridView dataGridView1;
		public DataGridView dataGridView2;

		public DoubleHeaderDataGridView()
		{
			dataGridView1 = new DataGridView();
			dataGridView2 = new CheckGrid();

			dataGridView1.Dock = DockStyle.Top;
			dataGridView1.Height = 23;
			dataGridView1.ReadOnly = true;
			dataGridView1.AllowUserToAddRows = false;
			dataGridView1.AllowUserToResizeColumns = false;
			dataGridView1.RowHeadersVisible = false;
			dataGridView1.ScrollBars = ScrollBars.None;
			dataGridView1.Enabled = false;
			dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

			dataGridView2.Dock = DockStyle.Fill;
			dataGridView2.AllowUserToAddRows = false;
			dataGridView2.AllowUserToDeleteRows = false;
			dataGridView2.RowHeadersVisible = false;
			dataGridView2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dataGridView2.ColumnWidthChanged += delegate { ColumnsChanged(); };
			dataGridView2.Scroll += delegate { dataGridView1.HorizontalScrollingOffset = dataGridView2.HorizontalScrollingOffset; };

			Controls.Add(dataGridView2);
			Controls.Add(dataGridView1);
			National.OnLanguageChanged += delegate(string lang_id) { ColumnsChanged(); };
		}

		/// <summary>
		/// Tells CurrentCellDirtyStateChanged when a click changed a check box cell, as .NET's grid
		/// does; Mono's check box cell changes its edited value without telling the grid.
		/// </summary>
		class CheckGrid : DataGridView
		{
			bool m_Told;

			protected override void OnCurrentCellDirtyStateChanged(EventArgs e)
			{
				m_Told = true;
				base.OnCurrentCellDirtyStateChanged(e);
			}

			protected override void OnCellContentClick(DataGridViewCellEventArgs e)
			{
				m_Told = false;
				base.OnCellContentClick(e);
				if (!m_Told && IsCurrentCellInEditMode && CurrentCell is DataGridViewCheckBoxCell)
					OnCurrentCellDirtyStateChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Name of the pair a column belongs to ("USERS" for "USERS_READ"), or null.
		/// </summary>
		public static string PairName(string column)
		{
			if (column == null) return null;
			if (column.EndsWith("_READ")) return column.Substring(0, column.Length - 5);
			if (column.EndsWith("_WRITE")) return column.Substring(0, column.Length - 6);
			return null;
		}

		public void ColumnsChanged()
		{
			dataGridView1.Columns.Clear();
			DataGridViewColumn last = null;
			string last_pair = null;
			foreach (DataGridViewColumn c in dataGridView2.Columns)
			{
				if (!c.Visible)
					continue;
				string pair = PairName(c.Name);
				if (pair != null && pair == last_pair && last != null)
				{
					last.Width += c.Width;
					continue;
				}
				last = new DataGridViewTextBoxColumn();
				last.SortMode = DataGridViewColumnSortMode.NotSortable;
				last.Width = c.Width;
				last.HeaderText = pair == null ? "" : National.GetText("RIGHTS_" + pair);
				dataGridView1.Columns.Add(last);
				last_pair = pair;
			}
		}
	}
}
