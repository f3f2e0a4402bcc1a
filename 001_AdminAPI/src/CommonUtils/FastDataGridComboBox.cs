/*
 * Maps a data-row column value to display text through a list of value/text pairs, and edits that
 * column with the grid's shared combo box. BeginEdit fills the combo from the pairs, preselects
 * the pair matching the cell, and remembers the row. EndEdit writes the chosen pair's value into
 * that row, reports it through EditDone and forgets the row. Get shows the matching pair's text;
 * when nothing matches it shows the raw value or "__invalid", depending on the strict flag.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System;

namespace CommonUtils
{
	public class FastDataGridComboBox : FastDataGridItem
	{
		/// <summary>
		/// One value/text pair. The combo box displays ToString, so a localized pair shows the text
		/// returned by National.GetText.
		/// </summary>
		protected class Item
		{
			public string m_Text;
			public object m_Value;
			public bool m_Localize;

			public override string ToString()
			{
				if (m_Localize)
				{
					return National.GetText(m_Text);
				}
				return m_Text;
			}
		}

		private bool m_Sorted;
		private List<Item> m_Items;
		private bool m_Strict;
		private DataRow m_Row;

		public bool Sorted
		{
			set
			{
				m_Sorted = value;
			}

			get
			{
				return m_Sorted;
			}
		}

		public FastDataGridComboBox(bool strict)
			:
			base()
		{
			m_Items = new List<Item>();
			// With strict on, an unmatched cell displays as "__invalid" instead of its raw value.
			m_Strict = strict;
			m_Sorted = true;
		}

		public void AddItem(object value, string text, bool localize)
		{
			Item item = new Item();
			item.m_Text = text;
			item.m_Value = value;
			item.m_Localize = localize;
			m_Items.Add(item);
		}

		public override string Get(DataRow row, bool edit)
		{
			if (ColumnPos != -1)
			{
				object val = row[ColumnPos];
				foreach (Item item in m_Items)
				{
					// Equals compares boxed values by type as well as value, so an item added with
					// int 5 does not match a column holding long 5.
					if (item.m_Value.Equals(val))
					{
						return item.ToString();
					}
				}
			}

			if (!m_Strict)
			{
				return ColumnPos != -1 ? row[ColumnPos].ToString() : "";
			}

			return "__invalid";
		}

		private void SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_Row == null || Grid == null || ColumnPos == -1)
			{
				return;
			}

			ComboBox combo = Grid.GetComboBox();
			if (combo.SelectedItem is Item)
			{
				Item item = (Item)combo.SelectedItem;
				m_Row.BeginEdit();
				m_Row[ColumnPos] = item.m_Value;
				m_Row.EndEdit();
			}
		}

		public override bool BeginEdit(DataRow row)
		{
			if (Grid == null || ColumnPos == -1)
			{
				return false;
			}

			ComboBox combo = Grid.GetComboBox();
			combo.Items.Clear();
			// A sorted combo orders the pairs by their displayed text, not by the order they were
			// added.
			combo.Sorted = m_Sorted;

			Item selected;

			object val = row[ColumnPos];
			selected = null;
			// If several pairs hold the same value, the last one added becomes the preselected
			// item, because selected is overwritten on each match.
			foreach (Item item in m_Items)
			{
				if (item.m_Value.Equals(val))
				{
					selected = item;
				}
				combo.Items.Add(item);
			}

			if (selected == null)
			{
				if (combo.Items.Count > 0)
				{
					combo.SelectedIndex = 0;
				}
			}
			else
			{
				combo.SelectedItem = selected;
			}

			// The row is saved only after the combo is filled; EndEdit writes to this saved row
			// and returns early when none is saved.
			m_Row = row;

			Grid.SetComboBox();
			return true;
		}

		public override void EndEdit(DataRow row)
		{
			if (m_Row == null || Grid == null || ColumnPos == -1)
			{
				return;
			}

			ComboBox combo = Grid.GetComboBox();
			if (combo.SelectedItem is Item)
			{
				Item item = (Item)combo.SelectedItem;
				m_Row.BeginEdit();
				m_Row[ColumnPos] = item.m_Value;
				m_Row.EndEdit();

				EditDone(row[ColumnPos]);
			}

			// Clearing the saved row makes any further EndEdit without a new BeginEdit do nothing.
			m_Row = null;
		}
	}
}
