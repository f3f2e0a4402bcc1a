/*
 * Keeps a Name-sorted in-memory table of key and name pairs for one notification parameter type,
 * in one of two modes chosen by the Offer flag. In offer mode it lists rows of the offer table not
 * yet registered in NM_NOTIFICATION_PAR for the current NmNotifyId and key type; otherwise it
 * lists the ones that are registered. SetDataView resyncs that table on every table change.
 * Insert, Remove and RemoveAll write NM_NOTIFICATION_PAR rows between Begin and End, handing Begin
 * the MoveDone callback, which forwards to MoveDoneDel.
 */
using System;
using System.Data;

namespace AdminAPI.Coll
{
	public class CollNmEventParSelection : Wrapper.DbNeededPar
	{
		public delegate void MoveDoneDelegate();

		const string m_SelectTableName = "NM_NOTIFICATION_PAR";
		/// <summary>
		/// When FormatParam returns null for this key, SetDataView empties the list and Remove and
		/// RemoveAll do nothing.
		/// </summary>
		const string m_SelectKey = "Par(NmNotifyId)";

		public MoveDoneDelegate MoveDoneDel;

		//>start initialization
		string m_OfferTableName;
		string m_OfferColumnIdName;
		string m_OfferColumnDescName;
		string m_OfferColumnIdNameEnumPrefix;
		/// <summary>
		/// Column positions in the offer table, looked up once in the constructor; they stay 0 if
		/// that table is not available at that point.
		/// </summary>
		int m_OfferColumnName;
		int m_OfferColumnId;

		string m_KeyType;
		//<end initialization

		DataTable m_Table;
		/// <summary>
		/// A sorted view over current rows only, so rows that SetDataView marks deleted drop out of
		/// it.
		/// </summary>
		DataView m_CommonDataView;

		/// <summary>
		/// True lists candidates not yet registered; false lists the registered ones.
		/// </summary>
		bool m_Offer;

		public CollNmEventParSelection(CollNmEventParam view, bool Offer) :
			base(view)
		{
			// Registered with the three columns that every filter in this class tests.
			AddTab(m_SelectTableName, "Key_NotifyId", "NotifyKeyType", "NotifyKey");
			m_Offer = Offer;

			m_KeyType = view.m_KeyType;
			m_OfferTableName = view.m_OfferTableName;
			m_OfferColumnDescName = view.m_OfferColumnDescName;
			m_OfferColumnIdName = view.m_OfferColumnIdName;
			m_OfferColumnIdNameEnumPrefix = view.m_OfferColumnIdNameEnumPrefix;

			AddTab(m_OfferTableName, m_OfferColumnIdName, m_OfferColumnDescName);
			DataTable fltTable = GetTable(m_OfferTableName);
			if (fltTable != null)
			{
				m_OfferColumnId = fltTable.Columns.IndexOf(m_OfferColumnIdName);
				m_OfferColumnName = fltTable.Columns.IndexOf(m_OfferColumnDescName);
			}

			m_Table = new DataTable();
			// Key is decimal, so filters compare it as a number, as in Key=5.
			m_Table.Columns.Add(new DataColumn("Key", typeof(decimal)));
			m_Table.Columns.Add(new DataColumn("Name", typeof(string)));

			m_CommonDataView = new DataView(m_Table, string.Empty, "Name", DataViewRowState.CurrentRows);
		}

		private void AddRow(DataRow Row)
		{
			DataRow row = m_Table.NewRow();
			row["Key"] = Row[m_OfferColumnId];
			// With a prefix, the shown name is looked up as text for the prefix joined to the
			// column value; without one, the raw value is copied.
			if (m_OfferColumnIdNameEnumPrefix == null)
				row["Name"] = Row[m_OfferColumnName];
			else
				row["Name"] = CommonUtils.National.GetText(m_OfferColumnIdNameEnumPrefix + Row[m_OfferColumnName]);
			m_Table.Rows.Add(row);
		}

		protected override void SetDataView()
		{
			DataTable offerTable = GetTable(m_OfferTableName);
			DataTable selectTable = GetTable(m_SelectTableName);
			// If either table is missing, the data view is cleared and SetEvents is not called.
			if (offerTable == null ||
				selectTable == null)
			{
				m_DataView = null;
				return;
			}
			string keyVal = FormatParam(m_SelectKey);
			// With no notification selected, the list is emptied but still handed out as the data
			// view.
			if (keyVal == null)
			{
				m_Table.Rows.Clear();
			}
			else
			{
				// Example: offer keys 1, 2 and 3 with key 2 registered gives 1 and 3; once 3 is
				// registered, the next call deletes 3, and if 2 is unregistered, it adds 2.
				if (m_Offer)
				{
					DataRow[] filterRows;
					DataRow[] existsRows;
					DataRow[] rows = m_Table.Select();
					foreach (DataRow row in rows)
					{
						filterRows = offerTable.Select(m_OfferColumnIdName + "=" + row["Key"].ToString());
						existsRows =
							selectTable.Select(
							"Key_NotifyId=" + keyVal + "AND NotifyKeyType='" + m_KeyType + "'" +
							"AND NotifyKey=" + row["Key"].ToString());
						// A row goes when its key left the offer table or has since been
						// registered.
						if (filterRows.Length <= 0 || existsRows.Length > 0) row.Delete();
					}
					rows = offerTable.Select();
					foreach (DataRow row in rows)
					{
						filterRows = m_Table.Select("Key=" + row[m_OfferColumnId].ToString());
						existsRows =
							selectTable.Select(
							"Key_NotifyId=" + keyVal + "AND NotifyKeyType='" + m_KeyType + "'" +
							"AND NotifyKey=" + row[m_OfferColumnId].ToString());
						// Adds offer rows that are neither listed yet nor registered.
						if (filterRows.Length <= 0 && existsRows.Length <= 0)
							AddRow(row);
					}
				}
				else
				{
					//***** Remove unneeded records
					DataRow[] filterRows;
					DataRow[] existsRows;
					DataRow[] rows = m_Table.Select();
					// Keeps only rows whose key is both still offered and still registered.
					foreach (DataRow row in rows)
					{
						filterRows = offerTable.Select(m_OfferColumnIdName + "=" + row["Key"].ToString());
						existsRows =
							selectTable.Select(
							"Key_NotifyId=" + keyVal + "AND NotifyKeyType='" + m_KeyType + "'" +
							"AND NotifyKey=" + row["Key"].ToString());
						if (filterRows.Length <= 0 || existsRows.Length <= 0) row.Delete();
					}

					//***** Add registered records missed in the table
					rows = selectTable.Select(
						"Key_NotifyId=" + keyVal + "AND NotifyKeyType='" + m_KeyType + "'");
					foreach (DataRow row in rows)
					{
						existsRows = m_Table.Select("Key=" + row["NotifyKey"].ToString());
						filterRows = offerTable.Select(m_OfferColumnIdName + "=" + row["NotifyKey"].ToString());
						// Registrations whose key no longer exists in the offer table are not
						// shown.
						if (existsRows.Length <= 0 && filterRows.Length > 0)
							AddRow(filterRows[0]);
					}
				}
			}
			// The same DataView object is returned on every call; only m_Table's rows change.
			m_DataView = m_CommonDataView;
			SetEvents();
		}

		/// <summary>
		/// Any change resyncs the whole list, whichever table changed.
		/// </summary>
		public override void TablesChanged(ChangedEvent ch_event)
		{
			SetDataView();
		}

		/// <summary>
		/// OfferRow is read through its Key column, as in m_Table rows.
		/// </summary>
		public void Insert(DataRow OfferRow)
		{
			Begin(new Wrapper.WrapperVoidDel(MoveDone));
			// The new NM_NOTIFICATION_PAR row takes this view's key type and the row's key, and is
			// keyed through m_SelectKey to the current notification.
			Insert(m_SelectTableName, m_SelectKey,
				new Wrapper.DbColFill("NotifyKeyType", m_KeyType),
				new Wrapper.DbColFill("NotifyKey", OfferRow["Key"])
				);
			End();
		}

		private void MoveDone()
		{
			if (MoveDoneDel != null) MoveDoneDel();
		}

		public void Remove(DataRow OfferRow)
		{
			DataTable offTable = GetTable(m_SelectTableName);
			if (offTable == null) return;
			string keyVal = FormatParam(m_SelectKey);
			if (keyVal == null) return;

			DataRow[] rows =
				offTable.Select(
				"Key_NotifyId=" + keyVal + "AND NotifyKeyType='" + m_KeyType + "'" +
				"AND NotifyKey=" + OfferRow["Key"].ToString());
			// Only the first matching registration is deleted; if none matches, Begin is never
			// called, so MoveDone is not handed on.
			if (rows.Length <= 0) return;
			Begin(new Wrapper.WrapperVoidDel(MoveDone));
			Delete(rows[0]);
			End();
		}

		public void RemoveAll()
		{
			DataTable offTable = GetTable(m_SelectTableName);
			if (offTable == null) return;
			string keyVal = FormatParam(m_SelectKey);
			if (keyVal == null) return;
			DataRow[] rows =
				offTable.Select(
					"Key_NotifyId=" + keyVal + "AND NotifyKeyType='" + m_KeyType + "'"
			);
			if (rows.Length <= 0) return;
			// Every registration of this key type for the notification is deleted within one Begin
			// and End pair, with MoveDone handed to Begin once for the whole batch.
			Begin(new Wrapper.WrapperVoidDel(MoveDone));
			foreach (DataRow row in rows)
			{
				if (row.RowState != DataRowState.Deleted &&
					row.RowState != DataRowState.Detached)
					Delete(row);
			}
			End();
		}
	}
}
