using System;
using System.ComponentModel;
using System.Data;
using CommonUtils;
using Wrapper;

namespace AdminAPI
{
	/**
	 *	Konstanty pre CC.
	 *
	 */
    public static class CCConst
    {
        /// <summary>
        /// Marks "no record / use default"; ParObjectAlert treats this value as deleting the stored
        /// row.
        /// </summary>
        public const decimal Default = -1;
        public const decimal Disabled = -2;

        public const string DefaultDateTime = "1.1.1601 0:00:00";
        public const string DefaultNumberText = "---";

        /// <summary>
        /// 0xFFFFFFFF equals 4294967295 and fits in a decimal without loss.
        /// </summary>
        public const decimal VirtAddrInvalid = 0xFFFFFFFF;
    }

    /**
     * Item pre konstatny combo.
     */
    public class CCConstComboItem: INational
    {
        private string m_Text;
         
        // Ak je zadany string, je mozne urcit,
        // ci sa text prekladá, alebo nie.
        private bool m_IsNational;

        public object m_Value;

        public CCConstComboItem(string text, object value, bool national)
        {
            m_Text = text; m_Value = value; m_IsNational = national;
        }

        public CCConstComboItem(string text, object value)
        {
            m_Text = text; m_Value = value; m_IsNational = true;
        }

        /// <summary>
        /// Only string values are translated; items with any other value type show their text as
        /// given.
        /// </summary>
        public override string ToString()
        {
            if (m_Value is string)
            {
                if (m_IsNational) return National.GetText(m_Text);
                else return m_Text;
            }
            else
            {
                return m_Text;
            }
        }

        public void ChangeLanguage()
        {
            // The result is discarded, so this has no effect; the text is translated again on each
            // ToString call.
            ToString();
        }
    }

    /// <summary>
    /// Mirrors one CCT_OBJECT_ALERTS row (destination type, destination id, tone type) into a
    /// one-row, one-column table for editing.
    /// </summary>
    public class ParObjectAlert: DbNeededPar
    {
      /* Vlastna source tabulka (1 stlpec, iba jeden riadok). */
      private DataTable m_Table;

      /* Destination type (Destination). */
      private string m_DestType;

      /* Parameter, ktory obsahuje Id prvku (Destination Id). */
      private string m_Par;

      /* Tone Type - aky tonovy zaznam ma sledovat - on hold
       * alert, on new call, atd. */
      private string m_ToneType;

      /* Nasledujuce 2 premenne sluzia na to, aby sme zistili,
       * ci sa view zmenilo. */
      private DataView m_MainView; // plati na indexe 0!
      /// <summary>
      /// Guards against recursion between the two ListChanged handlers and the writes each handler
      /// makes.
      /// </summary>
      private bool m_Change;

      // Inicializuj hodnoty.
      protected void SetValue()
      {
        if (m_MainView == null) return;
        
        m_Change = true;

        // Nastav Number.
        if (m_MainView.Count == 0)
        {
          // Ak zaznam neexistuje (m_MainView), tak nastav na default.
          m_Table.Rows[0][0] = CCConst.Default;
        }
        else
        {
          // Only the first matching row is used; the filter is expected to match at most one.
          m_Table.Rows[0][0] = m_MainView[0].Row["Tone"];
        }

        m_Change = false;
      }

      protected override void SetDataView()
      {
        m_DataView = null;
        if (m_Table == null) return;
        
        // Namapuj table view.
        DataTable table = GetTable("CCT_OBJECT_ALERTS");
        if (table == null) return;

        // Nacitaj userId.
        DbBasicView par_view = m_View.GetParentView();
        if (par_view == null) return;

        // Inicializuj.
        object id = par_view.GetProvidedPar(m_Par);
        // The parent parameter must already be a decimal; until then no data view is created.
        if (id == null || !(id is decimal))
        {
          // Je cakanie na platne data.
          return;
        }

        // Values are put into the filter text directly, so a quote inside dest_type or tone_type
        // would break the expression.
        string filter = String.Format("Dest_Type='{0}' AND Dest_Id={1} AND Type='{2}'",
          m_DestType, id.ToString(), m_ToneType);

        // SetValue runs before the handlers are attached, so the first fill raises no database
        // write.
        m_MainView = new DataView(table, filter, "", DataViewRowState.CurrentRows);
        SetValue();
        m_MainView.ListChanged += new ListChangedEventHandler(MainViewListChanged);

        m_DataView = new DataView(m_Table);
        m_DataView.ListChanged += new ListChangedEventHandler(DataViewListChanged);
      }

      private void MainViewListChanged(object sender, ListChangedEventArgs e)
      {
        if (m_Change) return;
        SetValue();
      }

      private void InsertDone()
      {
        // m_LastInserted is filled in by the Insert issued from DataViewListChanged before this
        // callback runs.
        if (m_LastInserted == null) return;

        // Nacitaj userId.
        DbBasicView par_view = m_View.GetParentView();
        if (par_view == null) return;

        // Inicializuj.
        object id = par_view.GetProvidedPar(m_Par);
        if (id == null || !(id is decimal))
        {
          // Je cakanie na platne data.
          return;
        }

        // The id is read again here in case the parent parameter changed between Insert and
        // completion.
        m_Change = true;

        m_LastInserted["Dest_Type"] = m_DestType;
        m_LastInserted["Dest_Id"]   = id;
        m_LastInserted["Type"] = m_ToneType;
        m_LastInserted["Tone"] = m_Table.Rows[0][0];
        
        m_Change = false;
      }

      // Zachyt ListChanged.
      private void DataViewListChanged(
        object sender, ListChangedEventArgs e)
      {
        if (!m_Change)
        {
          m_Change = true;
          
          // Maps the edited value onto the store: Default deletes the existing row, a new value
          // with no row inserts one, otherwise the Tone column is updated in place.
          if ((decimal)m_Table.Rows[0][0] == CCConst.Default)
          {
            // Writes are skipped while m_Update is set.
            if (m_MainView.Count > 0 && !m_Update)
            {
              Begin(null);
              Delete(m_MainView[0].Row);
              End();
            }
          }
          else if (m_MainView.Count == 0)
          {
            if (!m_Update)
            {
              Begin(new WrapperVoidDel(InsertDone));
              // No columns are filled at insert; InsertDone sets the key fields and the tone
              // afterwards.
              Insert("CCT_OBJECT_ALERTS", "", new DbColFill[0]);
              End();
            }
          }
          else
          {
            m_MainView[0].Row["Tone"] = m_Table.Rows[0][0];
          }

          m_Change = false;
        }
      }

      protected override void CacheData()
      {
        // Naloz cache.
        Begin(new WrapperVoidDel(CacheDataDone));

        ReadRows("CCT_OBJECT_ALERTS", "");

        End();
      }

      /**
       * Konstruktor.
       *
       * @param view      Odkaz na DbBasicView objekt, v ktorom sa nachadza
       * @param dest_type Typ prvku (pre typ porte alebo extension je to CCT.VIRT_ADDRESS,
       *                  pre Notification Subscribera je to CCT.NOTIF_SUBSCRIBERS).
       * @param par       Nazov parametru, ktorý nesie informaciu o tomto objekte.
       */
      public ParObjectAlert(DbBasicView view, string dest_type,
        string par, string tone_type)
        : base(view)
      {
        m_DestType = dest_type;
        m_Par = par;
        m_ToneType = tone_type;

        // Vlastne cachovanie.
        DataTable cache = GetTable("CCT_OBJECT_ALERTS");
        // Without the cache table the parameter is marked inaccessible and m_Table stays null, so
        // SetDataView yields no view.
        if (cache == null)
        {
          Inaccessible();
          return;
        }

        // Vyskladaj source tabulku.
        m_Table = new DataTable();
        m_Table.Columns.Add(new DataColumn("Tone", typeof(decimal)));

        // Vloz 1 prvok.
        DataRow row = m_Table.NewRow();
        // The seed row starts at Default (-1), so nothing is stored until a tone is chosen.
        row[0] = (decimal)-1;
        m_Table.Rows.Add(row);
      }
    }
}
