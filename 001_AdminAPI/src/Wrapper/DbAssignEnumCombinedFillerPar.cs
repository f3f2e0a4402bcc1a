/*
 * Fills the enum with one item per row of a par view, with the item text made of several columns
 * joined by a format string. The constructor checks the columns and the format and registers the
 * par with its text, value and provided columns. Fill builds the items, and SetProvidedPars copies
 * the item row's provided columns to the view.
 */
namespace Wrapper
{
    using System;
    using System.Data;
    using System.Collections;
    using System.Collections.Generic;

    public class DbAssignEnumCombinedFillerPar : DbAssignEnumFiller
	{
		private int m_Par;
		private string[] m_ColumnsText;
		private string m_ColumnValue;
		private string m_TextFormat;
		private string[] m_Provided;
		
		public DbAssignEnumCombinedFillerPar (DbAssignEnum parent, int par, string column_value, string columns_text, string text_format, bool check_type, params string[] provided) : base (parent)
        {
            m_Parent.CheckProvidedParsCount (provided.Length);
			int index = 0;
			
			if (string.IsNullOrEmpty (columns_text))
				throw new SystemException("Text columns cannot be null or empty");
			// columns_text is a comma list, e.g. "First,Last" gives two columns; names are not
			// trimmed, so a space after a comma becomes part of the name.
			m_ColumnsText = columns_text.Split(',');
			if (m_ColumnsText.Length == 0)
				throw new SystemException("Count of columns cannot be zero");
			
			if (string.IsNullOrEmpty(text_format))					
				throw new SystemException ("Formatting expression cannot be empty");
			
			// The format is checked against the column count, e.g. "{0} {1}" for two text columns.
			if (!CommonUtils.Utils.CheckFormattingExpression(text_format, m_ColumnsText.Length))
				throw new SystemException (string.Format ("Wrong formatting expression {0}", text_format));
				
            // AddPar layout: text columns first, then the value column if one is given, then one
            // entry per provided column, e.g. 2 text columns, a value and 1 provided column give 4
            // entries.
            DbAssignColumn[] columns;
			if (column_value == null)
			{
				columns = new DbAssignColumn[provided.Length + m_ColumnsText.Length];
				foreach (string col in m_ColumnsText)
					columns[index++] = new DbAssignColumn(col, check_type ? typeof(string) : typeof(object));
			}
			else
			{
				columns = new DbAssignColumn[provided.Length + 1 + m_ColumnsText.Length];
				foreach (string col in m_ColumnsText)
					columns[index++] = new DbAssignColumn(col, check_type ? typeof(string) : typeof(object));
				columns[index++] = new DbAssignColumn(column_value, typeof(object));
			}
			foreach (string s in provided)
			{
			    if (s == null)
			        throw new SystemException ("Provided column pars cannot be null");
			    columns[index++] = new DbAssignColumn(s, typeof(Object));
			}
            m_Par = m_Parent.AddPar(par, true, columns);
            m_ColumnValue = column_value;
			m_TextFormat = text_format;
            m_Provided = provided;
        }

		public virtual bool CheckRow (DataRow row)
		{
			return true;
		}

		public DataView GetPar ()
		{
			return m_Parent.GetPar (m_Par);
        }

        public override void Fill(IList collection)
        {
            DataView par = m_Parent.GetPar(m_Par);
            if (par == null)
                return;

			if (m_ColumnsText == null || m_ColumnsText.Length < 1)
				return;

			int index_text;
			foreach (DataRowView row in par)
				if (CheckRow (row.Row))
				{
					// One string per text column, in order; a column missing from the view gives
					// an empty string.
					string[] formats = new string[m_ColumnsText.Length];
					string text;
					object value = null;
					
					int i = 0;
					foreach (string cols in m_ColumnsText)
					{
						index_text = -1;
						index_text = m_Parent.GetIndex(par, cols);
						if (index_text >= 0)
							formats[i] = row.Row[index_text].ToString();
						else
							formats[i] = "";
						++i;
					}
					// Without a value column the item's value is null.
					if (m_ColumnValue != null)
						value = row.Row[m_ColumnValue];
					
					text = null;
					
					if (m_TextFormat == null)
						text = formats[0];
					else
						try
						{
							// E.g. format "{0} ({1})" with Ann and 7 gives "Ann (7)"; any format
							// error is rethrown as a SystemException.
							text = string.Format(m_TextFormat, formats);
						}
						catch
						{
							throw new SystemException (string.Format ("Wrong formatting expression"));	
						}
					
					if (text != null)
						collection.Add(new DbAssignEnumItem(value, text, false, this, row.Row));
					else
						throw new SystemException (string.Format ("Wrong formatting expression"));	
				}
		}

		/// <summary>
		/// Copies provided column i of the item's row to declared par i; null or DBNull throws, and
		/// an item without a row returns false so that the enum nulls the pars.
		/// </summary>
		public override bool SetProvidedPars (List<string> pars, DbAssignEnumItem item)
		{
			DataRow row = item.m_FillerData as DataRow;
			if (row == null)
				return false;
            ProvidedUpdateBegin ();
			for (int i = 0; i < pars.Count; i++)
			{
				object o = row[m_Provided[i]];
				if (o == null || o.GetType () == typeof (DBNull))
					throw new System.SystemException ("Provided parameter not loaded");
				SetProvidedPar (pars[i], o);
			}
            ProvidedUpdateEnd ();
            return true;
		}
	}
}
