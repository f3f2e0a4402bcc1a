/*
 * Presents database rows to the script engine both as an array and as a structure, wrapping either
 * one DataRow or an array of rows together with their table. Member access by column name works on
 * the single row or, in array mode, on the first row, while indexing yields wrappers for
 * individual rows. MinMax scans one column across all wrapped rows.
 */
using System;
using System.Data;

namespace Wrapper
{
	////////////////////////////////////////////////////////////////////////////

	public class DbXmlDataRow : IDbXmlArray, IDbXmlStruct
	{
		DataRow m_DataRow;
		DataRow[] m_DataRows;
		DbXmlDataRow[] m_Cache;
		DataTable m_Table;

		public DbXmlDataRow(DataRow data_row)
		{
			m_DataRow = data_row;
		}

		public DbXmlDataRow(DataTable table, DataRow[] data_rows)
		{
			m_DataRows = data_rows;
			m_Table = table;
		}

		/// <summary>
		/// Returns the single row whatever the index is. In array mode the index goes straight to
		/// the array with no bounds check here.
		/// </summary>
		public DataRow GetRow(int index)
		{
			if (m_DataRow != null)
				return m_DataRow;
			if (m_DataRows != null)
				return m_DataRows[index];
			return null;
		}

		/// <summary>
		/// Row used for member access: the first row of the array, which must not be empty, or else
		/// the single row.
		/// </summary>
		private DataRow GetRow()
		{
			if (m_DataRows != null)
			{
				if (m_DataRows.Length <= 0)
					DbXmlExc.Throw("Index out of bounds");
				return m_DataRows[0];
			}
			return m_DataRow;
		}
		
		public object Get(string member)
		{
			DataRow row = GetRow();
			if (row == null)
				DbXmlExc.Throw("Database indexer is empty");
			int index = row.Table.Columns.IndexOf(member);
			if (index < 0)
				DbXmlExc.Throw("Column '{0}' not defined in table '{1}'", member, row.Table.TableName);
			return row[index];
		}

		/// <summary>
		/// A value is written only when the column exists, is not a DbDataColumn primary key, is
		/// not read-only, and the value's runtime type equals the column DataType exactly. So an
		/// int is refused for a decimal column. EndEdit then closes the edit on the row.
		/// </summary>
		public void Set(string member, object value)
		{
			DataRow row = GetRow();
			int index = row.Table.Columns.IndexOf(member);
			if (index < 0)
				DbXmlExc.Throw("Column '{0}' not defined in table '{1}'", member, row.Table.TableName);
			DataColumn column = row.Table.Columns[index];
			if (column is DbDataColumn && ((DbDataColumn)column).m_Pk == true)
				DbXmlExc.Throw("Could not set primary key column '{0}'", column.ColumnName);
			if (column.ReadOnly == true)
				DbXmlExc.Throw("Could not set read-only column '{0}'", column.ColumnName);
			if (value.GetType() != row.Table.Columns[index].DataType)
				DbXmlExc.Throw("Differnt types in column '{0}'. Column is '{1}' and value is '{2}'",
					row.Table.Columns[index].ColumnName, row.Table.Columns[index].DataType, value.GetType());
			row[index] = value;
			row.EndEdit();
		}

		public bool Has(string member)
		{
			DataRow row = GetRow();
			return row.Table.Columns.IndexOf(member) >= 0;
		}

		/// <summary>
		/// In array mode each index gets its own wrapper, created on first access and cached so
		/// repeated reads return the same object. A single-row wrapper accepts only index 0 and
		/// returns itself.
		/// </summary>
		public object Get(decimal index)
		{
			if (m_DataRows != null)
			{
				if (index < 0 || index >= m_DataRows.Length)
					DbXmlExc.Throw("Index out of bounds");
				if (m_Cache == null)
					m_Cache = new DbXmlDataRow[m_DataRows.Length];
				int ic = (int)index;
				if (m_Cache[ic] == null)
					m_Cache[ic] = new DbXmlDataRow(m_DataRows[ic]);				
				return m_Cache[ic];
			}
			else
			{
				if (index != 0)
					DbXmlExc.Throw("Index out of bounds");
				return this;
			}
		}

		/// <summary>
		/// Rows cannot be replaced through the array interface; every call throws.
		/// </summary>
		public void Set(decimal index, object value)
		{
			DbXmlExc.Throw("Could not set DbXmlDataRow");
		}

		public decimal Length
		{
			get
			{
				if (m_DataRows != null)
					return m_DataRows.Length;
				if (m_DataRow != null)
					return 1;
				return 0;
			}
		}

		public override string ToString()
		{
			if (m_DataRows != null)
				return string.Format("{0} row(s) form '{1}'",
					m_DataRows.Length, m_Table.TableName);
			return string.Format("1 row form '{0}'",
				m_DataRow.Table.TableName);
		}

		/// <summary>
		/// In array mode this checks the column and that def has the column's exact type, then
		/// returns def when there are no rows. Otherwise strings are compared with CompareTo on
		/// their text, and decimals are scanned starting from Decimal.MaxValue or MinValue, so 3,
		/// 7, 5 give 3 for min and 7 for max. Any other column type throws. A single-row wrapper
		/// returns that row's value and ignores def and min.
		/// </summary>
		public object MinMax(string column, object def, bool min)
		{
			int index;

			if (m_Table != null)
			{
				index = m_Table.Columns.IndexOf(column);
				if (index < 0)
					DbXmlExc.Throw("Column '{0}' does not belong to the table '{1}'", column, m_Table.TableName);

				Type column_type = m_Table.Columns[index].DataType;
				if (def.GetType() != column_type)
					DbXmlExc.Throw("Differnt types in Default and Column. Column is '{0}' and Default is '{1}'", column_type, def.GetType());

				if (m_DataRows.Length == 0)
					return def;

				if (m_Table.Columns[index].DataType == typeof(string))
				{
					string res = null;
					if (min == true)
					{
						foreach (DataRow dr in m_DataRows)
						{
							string s = dr[index].ToString();
							if (res == null)
								res = s;
							else if (s.CompareTo(res) < 0)
								res = s;
						}
					}
					else
					{
						foreach (DataRow dr in m_DataRows)
						{
							string s = dr[index].ToString();
							if (res == null)
								res = s;
							else if (s.CompareTo(res) > 0)
								res = s;
						}
					}
					return res;
				}
				else if (m_Table.Columns[index].DataType == typeof(decimal))
				{
					decimal res;
					if (min == true)
					{
						res = Decimal.MaxValue;
						foreach (DataRow dr in m_DataRows)
						{
							decimal d = (decimal)dr[index];
							if (d < res)
								res = d;
						}
					}
					else
					{
						res = Decimal.MinValue;
						foreach (DataRow dr in m_DataRows)
						{
							decimal d = (decimal)dr[index];
							if (d > res)
								res = d;
						}
					}
					return res;
				}
				else
					DbXmlExc.Throw("Column '{0}' is '{1}', support is only for 'decimal' and 'string'",
						column, m_Table.Columns[index].DataType);

			}
			else
			{
				index = m_DataRow.Table.Columns.IndexOf(column);
				if (index < 0)
					DbXmlExc.Throw("Column '{0}' does not belong to the table '{1}'", column, m_DataRow.Table.TableName);
				return m_DataRow[index];
			}
			DbXmlExc.Throw("Internal error in DbXmlDataRow.MinMax");
			return null;
		}
	}

	////////////////////////////////////////////////////////////////////////////
}
