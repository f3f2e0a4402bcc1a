/*
 * Fills the enum with one item per row of a par view, with the text taken from one column and the
 * value from another. The constructor registers the par with its text, value and provided columns.
 * Fill reads those columns for each row, and SetProvidedPars copies the selected row's provided
 * columns to the view.
 */
namespace Wrapper
{
    using System;
    using System.Data;
    using System.Collections;
    using System.Collections.Generic;

    public class DbAssignEnumFillerPar : DbAssignEnumFiller
	{
		private int m_Par;
		private string m_ColumnText;
		private string m_ColumnValue;
		private string[] m_Provided;

        /// <summary>
        /// Overload that types the text column as string.
        /// </summary>
        public DbAssignEnumFillerPar(DbAssignEnum parent, int par, string column_value, string column_text, params string[] provided)
            : this (parent, par, column_value, column_text, true, provided)
		{
        }

		public DbAssignEnumFillerPar (DbAssignEnum parent, int par, string column_value, string column_text, bool check_type, params string[] provided)
			: base(parent)
        {
            m_Parent.CheckProvidedParsCount(provided.Length);
			DbAssignColumn[] columns;
			int index = 0;
			// AddPar layout: text column at 0, value column at 1 when given, then one entry per
			// provided column, e.g. a value and 2 provided columns give 4 entries.
			if (column_value == null)
			{
                columns = new DbAssignColumn[provided.Length + 1];
				columns[0] = new DbAssignColumn(column_text, check_type ? typeof(string) : typeof(object));
				index = 1;
			}
			else
			{
				columns = new DbAssignColumn[provided.Length + 2];
				columns[0] = new DbAssignColumn(column_text, check_type ? typeof(string) : typeof(object));
				columns[1] = new DbAssignColumn(column_value, typeof(object));
				index = 2;
			}
			foreach (string s in provided)
			{
			    if (s == null)
			        throw new SystemException ("Provided column pars cannot be null");
			    columns[index++] = new DbAssignColumn(s, typeof(Object));
			}
            m_Par = m_Parent.AddPar(par, true, columns);
            m_ColumnText = column_text;
            m_ColumnValue = column_value;
            m_Provided = provided;
        }

		/// <summary>
		/// Override point for skipping rows; the base keeps every row.
		/// </summary>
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

			int index_text;
			index_text = -1;
			if (m_ColumnText != null)
                index_text = m_Parent.GetIndex(par, m_ColumnText);
			// Fill adds nothing when the text column is unset or missing from the view.
			if (index_text < 0)
				return;
			foreach (DataRowView row in par)
				if (CheckRow (row.Row))
				{
					string text;
					object value = null;
					if (index_text >= 0)
                    	text = row.Row[index_text].ToString ();
					else
						text = "";
					if (m_ColumnValue != null)
						value = row.Row[m_ColumnValue];
					// The item keeps its DataRow, which SelectRow, Delete, SetProvidedPars and
					// reselection after a refill rely on.
					collection.Add(new DbAssignEnumItem(value, text, false, this, row.Row));
				}
		}

		public override bool SetProvidedPars (List<string> pars, DbAssignEnumItem item)
		{
			DataRow row = item.m_FillerData as DataRow;
			if (row == null)
				return false;
            ProvidedUpdateBegin ();
			for (int i = 0; i < pars.Count; i++)
			{
				// Provided column i goes to declared par i; a null or DBNull value throws.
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
