/*
 * Exercises the grid cell types and the multiselecting tree through their own calls, without
 * showing a form. Each grid test builds a three-row table through Grid, registers the cell items
 * and binds a DataView. Cells are read with Get and edited in three steps on the same row:
 * BeginEdit, typing into the grid's shared text box, then EndEdit. The tree test reaches the
 * protected SelectNode through a small subclass and checks both the selection list and the node
 * colours.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CommonUtils;
using Xunit;

namespace Netstar.Tests.CommonUtils
{
	/// <summary>
	/// Grid and tree behaviour the pages rely on: number cells, selection and search, multiselection.
	/// </summary>
	public class GridAndTreeTests
	{
		/// <summary>
		/// Items are added before DataView is assigned, so tests that add a column afterwards
		/// assign a new DataView for the grid to see it. The rows are "alpha" 1234567, "beta" 0 and
		/// "Gamma" 42000; the capital G is what the search test below must still match.
		/// </summary>
		static FastDataGrid Grid(out DataTable table, params FastDataGridItem[] items)
		{
			table = new DataTable();
			table.Columns.Add("Name", typeof(string));
			table.Columns.Add("Count", typeof(long));
			table.Rows.Add("alpha", 1234567L);
			table.Rows.Add("beta", 0L);
			table.Rows.Add("Gamma", 42000L);
			FastDataGrid grid = new FastDataGrid();
			grid.Size = new System.Drawing.Size(300, 200);
			foreach (FastDataGridItem item in items)
				grid.Items.Add(item);
			grid.DataView = new DataView(table);
			return grid;
		}

		[Fact]
		public void NumberCellShowsScaledGroupsAndEditKeepsBounds()
		{
			// With Divider 1000 the stored 1234567 is shown as 1234, grouped to "1.234" because
			// IsSepared is set. MinNumber and MaxNumber bound the typed, unscaled value, so 100
			// allows at most 100000 stored.
			FastDataGridNumber count = new FastDataGridNumber { ColumnName = "Count", Divider = 1000, IsSepared = true, MinNumber = 0, MaxNumber = 100 };
			DataTable table;
			using (FastDataGrid grid = Grid(out table, new FastDataGridItem { ColumnName = "Name" }, count))
			{
				DataRow row = table.Rows[0];
				Assert.Equal("1.234", count.Get(row, false));
				Assert.Equal("0", count.Get(table.Rows[1], false));

				List<object> changed = new List<object>();
				count.UserValueChanged += delegate(object v) { changed.Add(v); };
				Assert.True(count.BeginEdit(row));
				Assert.Equal("1234", grid.GetTextBox().Text);
				// Typing 5 stores 5 × 1000 = 5000 and raises UserValueChanged once, with the
				// stored value rather than the typed one.
				grid.GetTextBox().Text = "5";
				count.EndEdit(row);
				Assert.Equal(5000L, row["Count"]);
				Assert.Equal(new object[] { 5000L }, changed.ToArray());

				// above MaxNumber, or not a number: the row stays
				grid.GetTextBox().Text = "101";
				// Neither "101" (above MaxNumber) nor "x" writes the row or raises the event, so
				// changed keeps its single entry.
				count.EndEdit(row);
				grid.GetTextBox().Text = "x";
				count.EndEdit(row);
				Assert.Equal(5000L, row["Count"]);
				Assert.Single(changed);
			}
		}

		[Fact]
		public void ByteArrayEditKeepsBytesPastTheEditLimit()
		{
			DataTable table;
			FastDataGridBArray data = new FastDataGridBArray { ColumnName = "Data" };
			using (FastDataGrid grid = Grid(out table, new FastDataGridItem { ColumnName = "Name" }, data))
			{
				table.Columns.Add("Data", typeof(byte[]));
				grid.DataView = new DataView(table);
				DataRow row = table.Rows[0];
				// The 20 bytes hold 0 to 19. The edit text is 32 hex digits, the first 16 bytes at
				// two digits each, so the last four bytes are not in the box and must survive
				// EndEdit.
				byte[] stored = new byte[20];
				for (int i = 0; i < stored.Length; i++)
					stored[i] = (byte)i;
				row["Data"] = stored;

				Assert.True(data.BeginEdit(row));
				Assert.Equal(32, grid.GetTextBox().Text.Length);
				// Only the first two digits change, so only byte 0 becomes 0xFF.
				grid.GetTextBox().Text = "FF" + grid.GetTextBox().Text.Substring(2);
				data.EndEdit(row);
				byte[] expected = (byte[])stored.Clone();
				expected[0] = 0xFF;
				Assert.Equal(expected, (byte[])row["Data"]);
			}
		}

		[Fact]
		public void HexCellKeepsItsValueWhenTheEntryIsNotHex()
		{
			DataTable table;
			FastDataGridNumberHex hex = new FastDataGridNumberHex { ColumnName = "Count" };
			using (FastDataGrid grid = Grid(out table, new FastDataGridItem { ColumnName = "Name" }, hex))
			{
				// 42000 is 0xA410. "A4G0" holds a non-hex digit and leaves the row unchanged,
				// while "FF" stores 255.
				DataRow row = table.Rows[2];
				Assert.True(hex.BeginEdit(row));
				Assert.Equal("A410", grid.GetTextBox().Text);
				grid.GetTextBox().Text = "A4G0";
				hex.EndEdit(row);
				Assert.Equal(42000L, row["Count"]);
				grid.GetTextBox().Text = "FF";
				hex.EndEdit(row);
				Assert.Equal(255L, row["Count"]);
			}
		}

		[Fact]
		public void CheckCellWithoutValueShowsUncheckedAndTurnsOn()
		{
			DataTable table;
			FastDataGridCheck on = new FastDataGridCheck { ColumnName = "On" };
			using (FastDataGrid grid = Grid(out table, new FastDataGridItem { ColumnName = "Name" }, on))
			{
				// The new column is DBNull in every row. Checked reads that as false, and
				// BeginEdit opens no text box (it returns false) but sets the value to true at
				// once.
				table.Columns.Add("On", typeof(bool));
				grid.DataView = new DataView(table);
				DataRow row = table.Rows[0];
				Assert.False(on.Checked(row));
				Assert.False(on.BeginEdit(row));
				Assert.Equal(true, row["On"]);
			}
		}

		[Fact]
		public void SelectionFollowsViewAndFind()
		{
			DataTable table;
			using (FastDataGrid grid = Grid(out table, new FastDataGridItem { ColumnName = "Name" }, new FastDataGridNumber { ColumnName = "Count" }))
			{
				Assert.Same(table.Rows[0], grid.GetSelectedRow());
				List<DataRow> selected = new List<DataRow>();
				grid.SelectedRowChanged += delegate(DataRow r) { selected.Add(r); };

				// Only three rows exist, so index 7 selects nothing and raises no
				// SelectedRowChanged.
				grid.SetSelectedRow(7);
				Assert.Empty(selected);

				int row = 0, col = 0;
				// Searching from row 0, column 0 matches "Gamma" despite the case, moves the
				// selection there and fires the event once.
				Assert.True(grid.Find("gamma", 0, 0, 0, ref row, ref col));
				Assert.Equal(2, row);
				Assert.Same(table.Rows[2], grid.GetSelectedRow());
				Assert.Equal(new[] { table.Rows[2] }, selected.ToArray());
				// The same text is not found when the three extra flags are set.
				Assert.False(grid.Find("gamma", 0, 0, 0, ref row, ref col, true, true, true));
				// Starting at column 1, the text of the Count cell matches, and its column is
				// reported in col.
				Assert.True(grid.Find("42000", 1, 0, 0, ref row, ref col));
				Assert.Equal(1, col);
			}
		}

		class Tree : ExtendedTreeView
		{
			/// <summary>
			/// Exposes the protected SelectNode so that a click with modifier keys can be
			/// simulated.
			/// </summary>
			public void Click(TreeNode node, Keys keys)
			{
				SelectNode(node, keys);
			}
		}

		[Fact]
		public void TreeSelectsWithCtrlAndShift()
		{
			using (Tree tree = new Tree())
			{
				TreeNode a = tree.Nodes.Add("a"), b = tree.Nodes.Add("b"), c = tree.Nodes.Add("c");
				TreeNode b1 = b.Nodes.Add("b1"), b2 = b.Nodes.Add("b2");
				b.Expand();

				// Ctrl toggles one node in or out of the selection while keeping the rest.
				tree.Click(b1, Keys.None);
				tree.Click(c, Keys.Control);
				Assert.Equal(new[] { b1, c }, tree.SelectedNodes.ToArray());
				tree.Click(b1, Keys.Control);
				Assert.Equal(new[] { c }, tree.SelectedNodes.ToArray());

				// Shift selects the shown nodes from the last clicked one
				tree.Click(a, Keys.None);
				tree.Click(b2, Keys.Shift);
				Assert.Equal(new[] { a, b, b1, b2 }, tree.SelectedNodes.ToArray());
				// Collapsing b hides its children, so the Shift range from a to c skips them and
				// b1 loses its highlight colour.
				b.Collapse();
				tree.Click(c, Keys.Shift);
				Assert.Equal(new[] { a, b, c }, tree.SelectedNodes.ToArray());
				Assert.Equal(System.Drawing.SystemColors.Highlight, c.BackColor);
				Assert.Equal(System.Drawing.Color.Empty, b1.BackColor);
			}
		}
	}
}
