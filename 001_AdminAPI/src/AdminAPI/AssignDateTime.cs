/*
 * Keeps a DateTimePicker in sync with up to six numeric columns of the first row of one parameter
 * view. The columns hold year, month, day, hour, minute and second, in that order. SetData copies
 * the row into the picker and OnValueChanged copies the picker back; m_Change stops each of them
 * from re-triggering the other.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Wrapper;

namespace AdminAPI {
		/** Třída AssignDateTime, která je odvozená od třídy DbAssignCommon, je určena pro 
			čtení a zápis hodnot typu datum/čas (např. do items).
			@ingroup Valuelist
		*/
		public class AssignDateTime : DbAssignCommon
		{
			/// <summary>
			/// Slot i holds the column name for component i. Blank or absent entries stay null, and
			/// that component is then neither read nor written. For cols "Y, M,,H" the slots are Y,
			/// M, null, H, null, null.
			/// </summary>
			string[] m_Cols;
			int m_Par;
			DateTimePicker m_Picker;
			DataRowView m_Row;
			bool m_Change = false;

			public AssignDateTime(DbBasicView view, DateTimePicker picker, Label label, int par, string cols) : base(view) {
				string[] arrScols = cols.Split(',');
				m_Cols = new string[6];
				int count = 0;
				for (int i = 0; i < 6; i++) {
					if (i < arrScols.Length) {
						string tmp = arrScols[i].Trim();
						if (!string.IsNullOrEmpty(tmp)){
							m_Cols[i] = tmp;
							count++;
						}
					}
				}
				if (count > 0) {
					DbAssignColumn[] cols2 = new DbAssignColumn[count];
					int cc = 0;
					foreach (string tmp in m_Cols) {
						if (tmp != null) {
							// Every column is registered as decimal, which matches the (decimal)
							// unboxing in SetData.
							cols2[cc++] = new DbAssignColumn(tmp, typeof(decimal));
						}
					}
					m_Par = AddPar(par, false, cols2);
				}

				m_Picker = picker;
				m_Picker.ValueChanged += OnValueChanged;
				if(picker != null) AddControl(picker);
				if(label != null) AddControl(label);
			}
			
			void OnValueChanged(object sender, EventArgs e){
				if(m_Change || m_Row == null) return;
				DateTime dt = m_Picker.Value;
				m_Row.BeginEdit();
				if (m_Cols[0] != null) m_Row[m_Cols[0]] = dt.Year;
				if (m_Cols[1] != null) m_Row[m_Cols[1]] = dt.Month;
				if (m_Cols[2] != null) m_Row[m_Cols[2]] = dt.Day;
				if (m_Cols[3] != null) m_Row[m_Cols[3]] = dt.Hour;
				if (m_Cols[4] != null) m_Row[m_Cols[4]] = dt.Minute;
				if (m_Cols[5] != null) m_Row[m_Cols[5]] = dt.Second;
				m_Row.EndEdit();
			}

			public override void SetData(SetDataEvent e){
				if(m_Change) return;
				DataView view = GetPar(m_Par);
				if(view == null || view.Count < 1) { m_Row = null; return; }
				m_Row = view[0];

				DateTime tm = m_Picker.Value;
				// Raised before the picker is changed, so OnValueChanged returns early and does
				// not write the same values back into the row.
				m_Change = true;
				try {
				// A null slot falls back to the picker's current component. With only a month
				// column holding 7, the picker keeps its day and time and moves to month 7.
				m_Picker.Value = new DateTime(
					m_Cols[0] != null ? (int)(decimal)m_Row[m_Cols[0]] : tm.Year,
					m_Cols[1] != null ? (int)(decimal)m_Row[m_Cols[1]] : tm.Month,
					m_Cols[2] != null ? (int)(decimal)m_Row[m_Cols[2]] : tm.Day,
					m_Cols[3] != null ? (int)(decimal)m_Row[m_Cols[3]] : tm.Hour,
					m_Cols[4] != null ? (int)(decimal)m_Row[m_Cols[4]] : tm.Minute,
					m_Cols[5] != null ? (int)(decimal)m_Row[m_Cols[5]] : tm.Second
				);
				} finally {
					m_Change = false;
				}
			}
		}
}
