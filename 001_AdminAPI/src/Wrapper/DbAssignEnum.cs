/*
 * Keeps a list of items built by filler objects and tracks which one is selected, optionally tying
 * the selection to a column of the first row of par 0. SetData refills the list when needed and
 * reselects by column value, pending value or previous item. A selection change writes the column,
 * pushes provided pars to the view and raises ValueChanged, with m_Change blocking re-entry
 * meanwhile. Insert, Rename and Delete edit rows of the first par filler's table through the
 * view's accessor.
 */
namespace Wrapper
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Data;

	public class DbAssignEnum : DbAssignCommon
	{
		/// <summary>
		/// Pending value that the next SetData selects when no column drives selection;
		/// SelectValueInt uses it once and resets it to null.
		/// </summary>
		protected Object m_SelectedValue;
		private DbAssignEnumItem m_SelectedItem;
		private bool m_Disabled;
		protected List<DbAssignEnumFiller> m_Fillers;
		protected List<string> m_ProvidedPars;
		/// <summary>
		/// Set while selection updates write to controls or data, so the events they cause are
		/// ignored here.
		/// </summary>
		protected bool m_Change;
		/// <summary>
		/// Item list owned by the subclass (the combo's items or an ArrayList); it must be set
		/// through SetCollection before data arrives.
		/// </summary>
		protected IList m_Collection;
		private int m_Par;
		protected string m_Column;
		/// <summary>
		/// cs backs ValueChanged and is raised on selection changes; ct backs UserValueChanged and
		/// is raised only from the SelectedItem setter.
		/// </summary>
		private WrapperObjectDel cs;
		private WrapperObjectDel ct;
		/// <summary>
		/// Saved by _Insert for InsertDone, which writes the accepted name into the new row.
		/// </summary>
		private string m_InsertColumn;
		private string m_InsertName;
		protected WrapperDataRowDel m_InsertDone;

		protected DbAssignEnumItem SelectedItem
		{
			// User pick: raises UserValueChanged, then ValueChanged, then writes the column and
			// provided pars with m_Change held so the resulting data events do not reselect.
			// SelectItem is not called, because the control already shows the pick.
			set
			{
				if (m_Change)
					return;

				m_SelectedItem = value;
				if (ct != null)
					ct(m_SelectedItem.m_Value);
				if (cs != null)
					cs(m_SelectedItem.m_Value);
				m_Change = true;
				UpdateSelected();
				UpdateProvided();
				m_Change = false;
			}
			get
			{
				return m_SelectedItem;
			}
		}

		public bool Disabled
		{
			set
			{
				m_Disabled = value;
			}
			get
			{
				return m_Disabled;
			}
		}

		public event WrapperObjectDel ValueChanged
		{
			add
			{
				cs += value;
			}
			remove
			{
				cs -= value;
			}
		}

		public event WrapperObjectDel UserValueChanged
		{
			add
			{
				ct += value;
			}
			remove
			{
				ct -= value;
			}
		}

		public DbAssignEnum (DbBasicView view, System.Windows.Forms.Control caption) : base (view)
		{
			AddControl (caption);
			m_Fillers = new List<DbAssignEnumFiller>();
		}
		
		public DbAssignEnum (DbBasicView view, System.Windows.Forms.Control caption, Object selected_value) : base (view)
		{
			m_SelectedValue = selected_value;
			AddControl (caption);
			m_Fillers = new List<DbAssignEnumFiller>();
		}

		/// <summary>
		/// The column is read and written later as GetPar(0)[0][column] by SetData and
		/// UpdateSelected.
		/// </summary>
		public DbAssignEnum (DbBasicView view, System.Windows.Forms.Control caption, int par, string column) : base (view)
		{
			m_Column = column;
			m_Par = par;
			AddPar (par, false, column, typeof(Object));
			AddControl (caption);
			m_Fillers = new List<DbAssignEnumFiller>();
		}

		protected void SetCollection (IList collection)
		{
			m_Collection = collection;
		}

		public string GetColumn ()
		{
			return m_Column;
		}

		public void SetAccessible (bool val)
		{
			Accessible = val;
		}

		/// <summary>
		/// Call once, with at least one name, before any filler is added, because each filler's
		/// constructor checks its provided count against this list.
		/// </summary>
		public void AddProvidedPars (params string[] pars)
		{
			if (m_ProvidedPars != null)
				throw new SystemException ("Already added provided parameters");
			if (pars.Length == 0)
				throw new SystemException ("At least one provided parameter must be provided");
			if (m_Fillers.Count != 0)
				throw new SystemException ("Provided parameters must be added before adding any filler");
			
			m_ProvidedPars = new List<string> ();
			foreach (string s in pars)
				m_ProvidedPars.Add (s);
		}

		/// <summary>
		/// Each filler must give exactly one provided value or column per declared provided par;
		/// with none declared the count must be zero.
		/// </summary>
		public void CheckProvidedParsCount (int count)
		{
			if (m_ProvidedPars == null)
			{
				if (count != 0)
					throw new SystemException("Provided pars values must match provided pars declaration");
			}
			else
			{
				if (m_ProvidedPars.Count != count)
					throw new SystemException("Provided pars values must match provided pars declaration");
			}
		}

		public void AddFiller (DbAssignEnumFiller filler)
		{
			m_Fillers.Add(filler);
		}
		
		public DbAssignEnumFillerConst AddConstFiller (Object value, string text, bool localized, params Object[] provided)
		{
			DbAssignEnumFillerConst filler = new DbAssignEnumFillerConst (this, value, text, localized, provided);
			AddFiller (filler);
			return filler;
		}

		public DbAssignEnumFillerPar AddParFiller (int par, string column_value, string column_text, params string[] provided)
		{
			DbAssignEnumFillerPar filler = new DbAssignEnumFillerPar (this, par, column_value, column_text, provided);
			AddFiller (filler);
			return filler;
		}

		public DbAssignEnumFillerPar AddParFiller (int par, string column_value, string column_text, bool check_type, params string[] provided)
		{
			DbAssignEnumFillerPar filler = new DbAssignEnumFillerPar (this, par, column_value, column_text, check_type, provided);
			AddFiller (filler);
			return filler;
		}

		public DbAssignEnumCombinedFillerPar AddParCombinedFiller (int par, string column_value, string columns_text, string text_format, bool check_type, params string[] provided)
		{
			DbAssignEnumCombinedFillerPar filler = new DbAssignEnumCombinedFillerPar (this, par, column_value, columns_text, text_format, check_type, provided);
			AddFiller (filler);
			return filler;
		}

		public DbAssignEnumFillerEnum AddEnumFiller (string enum_name, string localized_prefix, params DbAssignEnumFillerEnum.ProvType[] provided)
		{
			DbAssignEnumFillerEnum filler = new DbAssignEnumFillerEnum (this, enum_name, localized_prefix, provided);
			AddFiller (filler);
			return filler;
		}

		/// <summary>
		/// Adds one constant item per enum entry, with the value cast to decimal and the text made
		/// of prefix plus name; an unknown enum name adds nothing.
		/// </summary>
		public void AddConstFillersFromEnumValue (string EnumName, bool localize, string prefix)
		{
			DbEnum ie = DbMain.GetEnumByName(EnumName);
			if (ie == null)
				return;
			foreach (DbEnumItem item in ie.Items)
				AddConstFiller((decimal)item.Value, prefix+item.Name, localize);
		}

		protected virtual void SelectItem ()
		{
		}

		/// <summary>
		/// Selects the first item whose value Equals the argument, or none. With no column or no
		/// match it only raises ValueChanged; otherwise it writes the column, without raising the
		/// event or updating the control or provided pars.
		/// </summary>
		public void SetSelectedValue (object value)
		{
			if (value == null)
			{
				m_SelectedItem = null;
			}
			else
			{
			    m_SelectedItem = null;
			    foreach (DbAssignEnumItem item in m_Collection)
			        if (value.Equals (item.m_Value))
			        {
			            m_SelectedItem = item;
			            break;
			        }
			}
			if (m_Column == null || m_SelectedItem == null)
			{
			    if (cs != null)
			        cs (m_SelectedItem != null ? m_SelectedItem.m_Value : null);
			}
			else
			    UpdateSelected ();
		}

		public object GetSelectedValue ()
		{
			if (m_SelectedItem != null)
				return m_SelectedItem.m_Value;
			return null;
		}

		public string GetSelectedText (bool localized)
		{
			if (m_SelectedItem != null)
			{
				if (m_SelectedItem.m_Localized)
				{
					if (localized)
						return CommonUtils.National.GetText (m_SelectedItem.m_Text);
					return m_SelectedItem.m_Text;
				}
				return m_SelectedItem.m_Text;
			}
			return null;
		}

		public void SetSelectedNewValue (object value)
		{
			m_SelectedValue = value;
		}

		public DataRow GetSelectedRow ()
		{
			if (m_SelectedItem != null)
				return m_SelectedItem.GetRow ();
			return null;
		}

		public DataRow GetRow (int index)
		{
			if (index < 0 || index >= m_Collection.Count)
				return null;
			DbAssignEnumItem item = m_Collection[index] as DbAssignEnumItem;
			if (item != null)
				return item.GetRow();
			return null;
		}

		public int GetItemsCount ()
		{
			return m_Collection.Count;
		}

		/// <summary>
		/// Matches the item's row by reference; with no match it clears the selection and leaves
		/// the column alone.
		/// </summary>
		public void SelectRow (DataRow row)
		{
			foreach (DbAssignEnumItem item in m_Collection)
			{
				if (item.GetRow() == row)
				{
					SelectItemInt (item);
					UpdateSelected ();
					return;
				}
			}
			SelectItemInt (null);
		}

		/// <summary>
		/// Uses only the first filler, and the foreach casts it to DbAssignEnumFillerPar, so that
		/// filler must be of that type; with no fillers it returns null.
		/// </summary>
		public DataView GetFirstParItemPar ()
		{
			foreach (DbAssignEnumFillerPar filler in m_Fillers)
				return filler.GetPar ();
			return null;
		}

		/// <summary>
		/// Passed to the accessor's Begin by _Insert. Stamps the accepted name into the new row
		/// when the row has that column, lets m_InsertDone set further fields, commits, then
		/// selects the item built from that row if the list already holds it.
		/// </summary>
		private void InsertDone ()
		{
			if (m_View.m_Accessor.m_LastInserted == null)
				return;
			if (m_View.m_Accessor.m_LastInserted.Table.Columns.IndexOf (m_InsertColumn) != -1)
				m_View.m_Accessor.m_LastInserted[m_InsertColumn] = m_InsertName;
			if (m_InsertDone != null)
				m_InsertDone (m_View.m_Accessor.m_LastInserted);
			m_View.m_Accessor.m_LastInserted.EndEdit ();
			// Now selecting newly added item by a presence of the row
			DataRow row = m_View.m_Accessor.m_LastInserted;
			foreach (DbAssignEnumItem item in m_Collection)
			{
				if (item.m_FillerData != null && item.m_FillerData.Equals (row))
				{
					SelectItemInt (item);
					UpdateSelected ();
					break;
				}
			}
		}

		public string GetUnicateName (string column, string text)
		{
		    DbStdName p;
			DataView par;
			par = GetFirstParItemPar ();
			if (par == null)
				return null;

			p = new DbStdName ();
			p.Text = CommonUtils.National.GetText (text);
			bool correct = false;
			string s = "";
			DataRow[] selected;
			do
			{
				if (p.ShowDialog (correct, s) != System.Windows.Forms.DialogResult.OK)
					return null;
				string signed = DbAccessor.FormatSelectString (p.textBox1.Text);
				selected = par.Table.Select (column+"="+signed);
			} while (selected.Length > 0);
			return p.textBox1.Text;
		}

		/// <summary>
		/// Shows the name dialog until the name is unused in column of the first par's table,
		/// showing it again with the rejected name and correct set; cancel aborts. Then inserts a
		/// row for key with the def fills inside a Begin/End batch whose callback is InsertDone.
		/// </summary>
		private void _Insert (string column, string key, string text, WrapperDataRowDel insertDone, params DbColFill[] def)
		{
		    DbStdName p;
		    DataView par;
			bool correct = false;

			par = GetFirstParItemPar ();
			if (par == null)
				return;

			p = new DbStdName ();
			p.Text = CommonUtils.National.GetText (text);
			string s = "";
			while (true)
			{
				if (p.ShowDialog (correct, s) != System.Windows.Forms.DialogResult.OK)
					return;
				m_InsertColumn = column;
				m_InsertName = p.textBox1.Text;
				m_InsertDone = insertDone;
				DataRow[] selected;
				string signed = DbAccessor.FormatSelectString (p.textBox1.Text);
				selected = par.Table.Select (column+"="+signed);
				if (selected.Length <= 0)
					break;
				correct = true;
				s = p.textBox1.Text;
			}
			m_View.m_Accessor.Begin (new WrapperVoidDel (InsertDone));
			m_View.m_Accessor.Insert (par.Table.TableName, key, def);
			m_View.m_Accessor.End ();
		}

		public void Insert (string column, string key, string text, params DbColFill[] def)
		{
			_Insert (column, key, text, null, def);
		}

		public void Insert (string column, string key, string text, WrapperDataRowDel insertDone, params DbColFill[] def)
		{
			_Insert (column, key, text, insertDone, def);
		}

		/// <summary>
		/// Acts only when the selected row has column holding a string. The dialog starts with the
		/// current name and repeats while another row of the first par view shows the typed text;
		/// the text is then written to the row and committed.
		/// </summary>
		public void Rename (string column, string text)
		{
		    DataRow row;
			row = GetSelectedRow ();
			if (row == null)
				return;
			int col;
			col = row.Table.Columns.IndexOf (column);
			if (col < 0 || !(row[col] is string))
				return;

			bool correct;
		    DbStdName p;
			p = new DbStdName ();
			p.Text = CommonUtils.National.GetText (text);
			correct = false;
		    DataView par;
			string s = (string)row[col];
			do
			{
				if (p.ShowDialog (correct, s) != System.Windows.Forms.DialogResult.OK)
					return;
				correct = false;
				par = GetFirstParItemPar ();
				if (par == null)
					return;
				foreach (DataRowView r in par)
					if (r[column].ToString () == p.textBox1.Text && (row != r.Row))
					{
						correct = true;
						break;
					}
			} while (correct);

			row[col] = p.textBox1.Text;
			row.EndEdit ();
		}

		public void Delete ()
		{
		    DataRow row;
		    row = GetSelectedRow ();
			if (row == null)
				return;
			m_View.m_Accessor.Begin ();
			m_View.m_Accessor.Delete (row);
			m_View.m_Accessor.End ();
		}

		/// <summary>
		/// Deletes the rows of all row-backed items in one Begin/End batch; constant items have no
		/// row and are skipped.
		/// </summary>
		public void DeleteAll ()
		{
		    m_View.m_Accessor.Begin ();
			foreach (DbAssignEnumItem item in m_Collection)
			{
				DataRow row = item.m_FillerData as DataRow;
				if (row != null)
					m_View.m_Accessor.Delete (row);
			}
			m_View.m_Accessor.End ();
		}

		/// <summary>
		/// Selection made in code: updates provided pars, lets the subclass show the item, then
		/// raises ValueChanged with its value or null. The column is not written here, so callers
		/// that need it call UpdateSelected.
		/// </summary>
		protected void SelectItemInt (DbAssignEnumItem item)
		{
			m_SelectedItem = item;
			UpdateProvided ();
			SelectItem ();
			if (cs != null)
			{
				if (item != null)
					cs (item.m_Value);
				else
					cs (null);
			}
		}

		/// <summary>
		/// Writes the selected value into the column of the first row of par 0 and commits; no
		/// column, no selection, no rows or a null value leave the data unchanged.
		/// </summary>
		private void UpdateSelected ()
		{
			if (m_Column != null && m_SelectedItem != null)
			{
				DataView par;
				par = GetPar (0);
				if (par != null && par.Count > 0 && m_SelectedItem.m_Value != null)
				{
					par[0][m_Column] = m_SelectedItem.m_Value;
					par[0].EndEdit();
				}
			}
		}

		/// <summary>
		/// Callers ensure m_SelectedValue is not null; it is cleared whether or not an item
		/// matches.
		/// </summary>
		private DbAssignEnumItem SelectValueInt ()
		{
            foreach (DbAssignEnumItem item in m_Collection)
                if (m_SelectedValue.Equals (item.m_Value))
                {
                    m_SelectedValue = null;
                    return item;
                }
            m_SelectedValue = null;
            return null;
		}

		/// <summary>
		/// The selected item's filler sets its provided values. With no item, no filler, or a
		/// filler that returns false (a par item without a row), every provided par is set to null
		/// inside one update batch.
		/// </summary>
		private void UpdateProvided ()
		{
			if (m_ProvidedPars == null)
				return;
			bool result = false;
			if (m_SelectedItem != null && m_SelectedItem.m_Filler != null)
				result = m_SelectedItem.m_Filler.SetProvidedPars (m_ProvidedPars, m_SelectedItem);
			if (!result)
			{ // No pars to select
				m_View.ProvidedUpdateBegin ();
				foreach (string par in m_ProvidedPars)
					m_View.SetProvidedPar (par, null);
				m_View.ProvidedUpdateEnd ();
			}
		}

		public sealed override void SetData (SetDataEvent e)
		{
			if (m_Change)
				return;
				
			if (Disabled)
			{
				Accessible = false;
				return;
			}
				
			DbAssignEnumItem item = null;
            DataView par;
			// With no column the list is refilled on every event; otherwise it is refilled only
			// when GetParFromEvent gives a par other than 0.
			if (m_Column == null || GetParFromEvent (e) != 0)
			{
			    m_Collection.Clear ();
			    foreach (DbAssignEnumFiller filler in m_Fillers)
			        filler.Fill (m_Collection);
			}
			if (m_Column != null) // Column Determined Selection
			{
                par = GetPar (0);
                if (par == null || par.Count == 0)
                    return;
                // The first row's column value picks the item; null or DBNull throws, and a value
                // with no matching item leaves the selection empty.
                object o = par[0][m_Column];
                if (o == null || o.GetType () == typeof (DBNull)) // Wrong data should not be null
                    throw new System.SystemException ("Parameter not loaded");
                foreach (DbAssignEnumItem i in m_Collection)
                    if (o.Equals (i.m_Value))
                    {
                        item = i;
                        break;
                    }
			}
			else if (m_SelectedValue != null)
			    item = SelectValueInt ();
			else if (m_SelectedItem != null) // Value Determination Selection Only
			{
			    // After a refill the old item object may be gone, so it is found again by identity
			    // or by equal filler data such as the same DataRow.
			    foreach (DbAssignEnumItem i in m_Collection)
			        if (m_SelectedItem == i || (m_SelectedItem.m_FillerData != null && m_SelectedItem.m_FillerData.Equals(i.m_FillerData)))
			        {
			            item = i;
			            break;
			        }
			}
			// Held so that the subclass's control update and its change handlers do not re-enter
			// SetData or the SelectedItem setter.
			m_Change = true;
			SelectItemInt (item);
			m_Change = false;
		}
	}
}
