/*
 * Binds a CheckedListBox, its buttons and a summary CheckBox to the first row of a parameter
 * DataView. For each name in a database enum, that row holds a flag column and a visibility flag
 * column, plus a byte-array column for display order and a bool summary column. SetData rebuilds
 * the item list from that row, the handlers change item states or order and write them back, and
 * WriteNewArray stores the order. Each item maps the two flags to three states: Unchecked (flag
 * false), Checked (both true) and Indeterminate (flag true, visibility false). m_Lock is raised
 * around the writes so that SetData and the check handlers, if re-entered by them, return early.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;

namespace AdminAPI.CC.ComplexRouters
{	
	public class ComplexRouterAssignChecked : DbAssignCommon
	{
		private CheckedListBox m_ListBox;
		private int m_Par;
		private List<Item> m_Items;
		private ComplexRouterProp m_Prop;
		private bool m_Lock;
		/// <summary>
		/// One list entry, which is both the CheckedListBox item and the working copy of its state;
		/// buttons find it in m_Items by reference, so FeedListBox must add these same objects.
		/// </summary>
		private class Item
		{
			public string m_ItemName;
			public bool m_IcCmp;
			public CheckState m_State;

			public Item(string name, CheckState state, bool is_cmp)
			{
				this.m_ItemName = name;
				m_State = state;
				this.m_IcCmp = is_cmp;
			}

			/// <summary>
			/// The list box shows this localized text, with the key prefix chosen by the same
			/// cmp/change split as the constructor.
			/// </summary>
			public override string ToString()
			{
				if (m_IcCmp)
					return National.GetText("COMPLEX_ROUTERS_CMP_" + m_ItemName);
				else
					return National.GetText("COMPLEX_ROUTERS_CHANGE_" + m_ItemName);
			}
		}

		/// <summary>
		/// is_cmp picks the enum and the column-name prefixes, so two instances can serve the cmp
		/// and change lists side by side.
		/// </summary>
		public ComplexRouterAssignChecked(ComplexRouterProp view, CheckedListBox list_box, 
			Button butt_up, Button butt_down, CheckBox box_summary, Button butt_all, 
			int par, bool is_cmp) : base(view)
		{
			m_ListBox = list_box;
			AddControl(list_box);
			m_ListBox.ItemCheck += ListBox_ItemCheck;
			
			m_ButtonUp = butt_up;
			AddControl(butt_up);
			m_ButtonUp.Click += ButtonUp_Click;
			
			m_ButtonDown = butt_down;
			AddControl(butt_down);
			m_ButtonDown.Click += ButtonDown_Click;

			m_CheckBoxSummary = box_summary;
			AddControl(box_summary);
			m_CheckBoxSummary.CheckedChanged += CheckBoxSummary_CheckedChanged;

			m_ButtonAll = butt_all;
			AddControl(m_ButtonAll);
			m_ButtonAll.Click += ButtonAll_Click;

			m_IsCmp = is_cmp;
			if (is_cmp)
			{
				m_EnumName = "CC_COMPLEX_CMP_ENUM";
				m_PosName = "CmpPositions";
				m_FlagsPrefix = "CmpFlags_";
				m_FlagsVisPrefix = "CmpVisFlags_";
				m_CheckPrefix = "Flags_CMP_";
			}
			else
			{
				m_EnumName = "CC_COMPLEX_CHANGE_ENUM";
				m_PosName = "ChangePositions";
				m_FlagsPrefix = "ChangeFlags_";
				m_FlagsVisPrefix = "ChangeVisFlags_";
				m_CheckPrefix = "Flags_CHANGE_";
			}

			m_Prop = view;
			m_Lock = false;

			DbAssignColumn[] col;
			DbEnum ce = DbMain.GetEnumByName(m_EnumName);
			if (ce != null)
			{
				// Two bool columns per enum item (flag at even index, visibility at odd), then two
				// trailing slots; with 3 enum items the array has 8 entries, positions at 6 and
				// summary at 7.
				col = new DbAssignColumn[ce.Items.Count * 2 + 2];
				for (int i = 0; i < ce.Items.Count; i++)
				{
					col[i * 2] = new DbAssignColumn(m_FlagsPrefix + ce.Items[i].Name, typeof(bool));
					col[i * 2 + 1] = new DbAssignColumn(m_FlagsVisPrefix + ce.Items[i].Name, typeof(bool));
				}
			}
			else
				col = new DbAssignColumn[2];

			col[col.Length - 2] = new DbAssignColumn(m_PosName, typeof(byte[]));
			col[col.Length - 1] = new DbAssignColumn(m_CheckPrefix + "SUMMARY", typeof(bool));

			m_Par = AddPar(par, false, col);
		}

		/// <summary>
		/// Stores the current m_Items order as enum values, one byte each, in a fixed 16-byte
		/// array; items whose name has no enum value are skipped, entries past 16 are dropped and
		/// the tail is zero-filled. Items with values 3 then 1 give 3, 1, 0, ... 0.
		/// </summary>
		public void WriteNewArray()
		{
			DataView dv = GetPar(m_Par);
			if (dv == null || dv.Count <= 0)
				return;

			DbEnum ce = DbMain.GetEnumByName(m_EnumName);
			if (ce == null)
				return;

			int i = 0;
			m_Lock = true;
			byte[] ba = new byte[16];
			int value;
			foreach (Item item in m_Items)
			{
				if (!ce.GetValue(item.m_ItemName, out value)) continue;
				ba[i++] = (byte)value;
				if (i >= ba.Length)
					break;
			}
			for (; i < 16; i++)
				ba[i] = 0;
			dv[0][m_PosName] = ba;
			m_Lock = false;
		}

		private bool m_IsCmp;
		private Button m_ButtonUp;
		private Button m_ButtonDown;
		private CheckBox m_CheckBoxSummary;

		/// <summary>
		/// Copies the summary CheckBox into the row's SUMMARY column and refreshes the table;
		/// ignored while m_Lock is set.
		/// </summary>
		public void CheckBoxSummary_CheckedChanged(object sender, EventArgs e)
		{
			if (m_Lock)
				return;

			DataView dv = GetPar(m_Par);
			if (dv == null || dv.Count <= 0)
				return;

			m_Lock = true;
			dv[0][m_CheckPrefix + "SUMMARY"] = m_CheckBoxSummary.Checked;
			m_Prop.AssignTable();
			m_Lock = false;
		}

		/// <summary>
		/// Swaps the selected item with its predecessor in m_Items, then rebuilds the list box from
		/// m_Items, rewrites the order array and moves the selection up with it. Nothing happens at
		/// the top or when the selection is not in m_Items.
		/// </summary>
		public void ButtonUp_Click(object sender, EventArgs e)
		{
			if (m_ListBox.SelectedIndex < 0)
				return;

			Item itm_sel2 = (Item)m_ListBox.Items[m_ListBox.SelectedIndex];
			int i;
			for (i = 0; i < m_Items.Count; i++)
			{
				if (m_Items[i] != itm_sel2)
					continue;
				if (i == 0)
					return;
				Item t = m_Items[i - 1];
				m_Items[i - 1] = m_Items[i];
				m_Items[i] = t;
				break;
			}

			// i reaches Count only if the selected object was not found in m_Items.
			if (i == m_Items.Count)
				return;

			m_Lock = true;
			m_Prop.AssignTable();
			FeedListBox();
			WriteNewArray();
			m_ListBox.SelectedIndex = i - 1;
			m_Lock = false;
		}

		/// <summary>
		/// Mirror of ButtonUp_Click: swaps with the successor and returns when the item is already
		/// last.
		/// </summary>
		public void ButtonDown_Click(object sender, EventArgs e)
		{
			if (m_ListBox.SelectedIndex < 0)
				return;

			Item itm_sel2 = (Item)m_ListBox.Items[m_ListBox.SelectedIndex];
			int i;
			for (i = 0; i < m_Items.Count; i++)
			{
				if (m_Items[i] != itm_sel2)
					continue;
				if (i + 1 >= m_Items.Count)
					return;
				Item t = m_Items[i + 1];
				m_Items[i + 1] = m_Items[i];
				m_Items[i] = t;
				break;
			}

			if (i == m_Items.Count)
				return;

			m_Lock = true;
			m_Prop.AssignTable();
			FeedListBox();
			WriteNewArray();
			m_ListBox.SelectedIndex = i + 1;
			m_Lock = false;
		}

		private Button m_ButtonAll;

		/// <summary>
		/// Advances the first list item's state one step along the same cycle as ListBox_ItemCheck
		/// and applies that state to every item and its two flag columns.
		/// </summary>
		public void ButtonAll_Click(object sender, EventArgs e)
		{
			DataView dv = GetPar(m_Par);
			if (dv == null || dv.Count <= 0)
				return;

			int indx;
			CheckState cs = m_ListBox.GetItemCheckState(0);
			if (cs == CheckState.Checked)
				cs = CheckState.Indeterminate;
			else if (cs == CheckState.Unchecked)
				cs = CheckState.Checked;
			else
				cs = CheckState.Unchecked;

			m_Lock = true;
			foreach (Item item in m_Items)
			{
				item.m_State = cs;
				indx = dv.Table.Columns.IndexOf(m_FlagsPrefix + item.m_ItemName);
				// The column is written only when it exists and its current value is a bool, so a
				// row holding DBNull there is left alone.
				if (indx >= 0 && dv[0][indx] is bool)
					dv[0][indx] = item.m_State != CheckState.Unchecked;
				indx = dv.Table.Columns.IndexOf(m_FlagsVisPrefix + item.m_ItemName);
				if (indx >= 0 && dv[0][indx] is bool)
					dv[0][indx] = item.m_State == CheckState.Checked;
			}

			m_HasNonVisible = cs == CheckState.Indeterminate;
			m_CheckBoxSummary.Enabled = m_HasNonVisible;
			m_Prop.AssignTable();
			FeedListBox();
			m_Lock = false;
		}

		/// <summary>
		/// Overrides the checkbox's own toggle with a three-step cycle, Unchecked to Checked to
		/// Indeterminate to Unchecked, by setting e.NewValue, then writes the new state to the
		/// item's flag columns.
		/// </summary>
		public void ListBox_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (National.m_ChangingList)
				return;
			if (m_Lock)
				return;

			DataView dv = GetPar(m_Par);
			if (dv == null || dv.Count <= 0)
				return;

			m_Lock = true;
			Item item = (Item)m_ListBox.Items[e.Index];
			if (item.m_State == CheckState.Checked)
			{
				item.m_State = CheckState.Indeterminate;
				e.NewValue = CheckState.Indeterminate;
			}
			else if (item.m_State == CheckState.Unchecked)
			{
				item.m_State = CheckState.Checked;
				e.NewValue = CheckState.Checked;
			}
			else
			{
				item.m_State = CheckState.Unchecked;
				e.NewValue = CheckState.Unchecked;
			}

			// Recounted over all items, because this change may have removed the last
			// Indeterminate one.
			m_HasNonVisible = false;
			foreach (Item itm in m_Items)
			{
				if (itm.m_State != CheckState.Indeterminate) continue;
				m_HasNonVisible = true;
				break;
			}

			m_CheckBoxSummary.Enabled = m_HasNonVisible;
			m_Prop.AssignTable();

			int indx = dv.Table.Columns.IndexOf(m_FlagsPrefix + item.m_ItemName);
			if (indx >= 0 && dv[0][indx] is bool)
				dv[0][indx] = item.m_State != CheckState.Unchecked;

			indx = dv.Table.Columns.IndexOf(m_FlagsVisPrefix + item.m_ItemName);
			if (indx >= 0 && dv[0][indx] is bool)
				dv[0][indx] = item.m_State == CheckState.Checked;
			m_Lock = false;
		}

		private string m_EnumName;
		private string m_PosName;
		private string m_CheckPrefix;
		private string m_FlagsPrefix;
		private string m_FlagsVisPrefix;
		private bool   m_HasNonVisible;

		/// <summary>
		/// Adds name once, deriving its state from the row: the flag must be true before the
		/// visibility flag is read, so a false or missing flag gives Unchecked whatever visibility
		/// says.
		/// </summary>
		public void AddItem(DataView v, string name)
		{
			// Treba dodat samo ako vec ne postoji
			foreach (Item itm in m_Items)
				if (itm.m_ItemName == name) return;

			CheckState state = CheckState.Unchecked;
			int i = v.Table.Columns.IndexOf(m_FlagsPrefix + name);
			if (i >= 0 && v[0][i] is bool && (bool)v[0][i])
			{
				i = v.Table.Columns.IndexOf(m_FlagsVisPrefix + name);
				if (i >= 0 && v[0][i] is bool && (bool)v[0][i])
					state = CheckState.Checked;
				else
				{
					state = CheckState.Indeterminate;
					m_HasNonVisible = true;
				}
			}

			m_Items.Add(new Item(name, state, m_IsCmp));
		}

		public int GetColumnCount()
		{
			if (m_Items == null)
				return 0;
			return m_Items.Count;
		}

		/// <summary>
		/// Returns the name only for Checked items; Indeterminate and Unchecked items, and an index
		/// past the end, give null.
		/// </summary>
		public string GetColumn(int i)
		{
			if (m_Items == null || i >= m_Items.Count)
				return null;
			
			if (m_Items[i].m_State != CheckState.Checked)
				return null;			
			
			return m_Items[i].m_ItemName;
		}

		/// <summary>
		/// A name not in m_Items reports Unchecked.
		/// </summary>
		public CheckState GetColumnState(string column)
		{
			foreach (Item item in m_Items)
				if (item.m_ItemName == column)
					return item.m_State;
			return CheckState.Unchecked;
		}

		/// <summary>
		/// Sets a named item's state from outside the list box, then refreshes the list, the
		/// summary CheckBox and both flag columns; an unknown name changes nothing.
		/// </summary>
		public void SetColumnState(string column, CheckState state)
		{
			DataView dv = GetPar(m_Par);
			if (dv == null || dv.Count <= 0)
				return;

			foreach (Item item in m_Items)
			{
				if (item.m_ItemName != column)
					continue;

				item.m_State = state;
				// Indeterminate alone proves a hidden item exists; any other state needs a full
				// rescan.
				if (item.m_State == CheckState.Indeterminate)
					m_HasNonVisible = true;
				else
				{
					m_HasNonVisible = false;
					foreach (Item itm in m_Items)
					{
						if (itm.m_State != CheckState.Indeterminate) continue;
						m_HasNonVisible = true;
						break;
					}
				}
				m_CheckBoxSummary.Enabled = m_HasNonVisible;
				m_Lock = true;
				FeedListBox();
				m_Prop.AssignTable();

				int indx = dv.Table.Columns.IndexOf(m_FlagsPrefix + item.m_ItemName);
				if (indx >= 0 && dv[0][indx] is bool)
					dv[0][indx] = item.m_State != CheckState.Unchecked;

				indx = dv.Table.Columns.IndexOf(m_FlagsVisPrefix + item.m_ItemName);
				if (indx >= 0 && dv[0][indx] is bool)
					dv[0][indx] = item.m_State == CheckState.Checked;
				m_Lock = false;
			}
		}

		/// <summary>
		/// None when no item is Indeterminate; otherwise the summary CheckBox picks between the
		/// Info and Button kinds for the cmp or change list.
		/// </summary>
		public ComplexRouterInfoType GetInfoType()
		{
			if (m_IsCmp)
			{
				if (!m_HasNonVisible)
					return ComplexRouterInfoType.None;
				if (m_CheckBoxSummary.Checked)
					return ComplexRouterInfoType.CmpInfo;
				return ComplexRouterInfoType.CmpButton;
			}

			if (!m_HasNonVisible)
				return ComplexRouterInfoType.None;
			if (m_CheckBoxSummary.Checked)
				return ComplexRouterInfoType.ChangeInfo;
			return ComplexRouterInfoType.ChangeButton;
		}

		/// <summary>
		/// Rebuilds the list box in m_Items order with each item's stored state.
		/// </summary>
		public void FeedListBox()
		{
			m_ListBox.Items.Clear();
			foreach (Item item in m_Items)
				m_ListBox.Items.Add(item, item.m_State);
		}

		/// <summary>
		/// Rebuilds m_Items from the row, skipped while m_Lock is set; names listed in the
		/// positions array come first in that order, then remaining enum items in enum order, with
		/// AddItem dropping repeats.
		/// </summary>
		public override void SetData(SetDataEvent e)
		{
			if (m_Lock)
				return;

			DataView dv = GetPar(m_Par);
			if (dv == null || dv.Count <= 0)
				return;

			DbEnum ce = DbMain.GetEnumByName(m_EnumName);
			if (ce == null)
				return;

			m_HasNonVisible = false;
			m_Lock = true;
			m_Items = new List<Item>();

			// Iz kolekcija se unose one definisane u kolekciji, a ostale se ignoriraju.
			//
			// Prikaz ce biti
			// 1. Sve uvrstene u kolekciju sortirane onako kako kolekcija nalaze
			// 2. Sve polja koja nisu u kolekciji, nego su uvrstena samo u enum redom onako kako sadrzi enum

			string name;
			byte[] blBits = (byte[])dv[0][m_PosName];
			if (blBits != null)
			{
				// Each stored byte is looked up as an enum value; bytes with no enum name are
				// skipped.
				foreach (int x in blBits)
				{
					name = ce.GetName(x);
					if (name == null)
						continue;
					AddItem(dv, name);
				}
			}
			foreach (DbEnumItem itm in ce.Items)
				AddItem(dv, itm.Name);

			FeedListBox();
			m_CheckBoxSummary.Checked = (bool)dv[0][m_CheckPrefix + "SUMMARY"];
			m_CheckBoxSummary.Enabled = m_HasNonVisible;
			m_Prop.AssignTable();
			m_Lock = false;
		}

		/// <summary>
		/// Only the list box is emptied; m_Items keeps its entries until the next SetData.
		/// </summary>
		public override void ClearData()
		{
			m_ListBox.Items.Clear();
		}
	}
}
