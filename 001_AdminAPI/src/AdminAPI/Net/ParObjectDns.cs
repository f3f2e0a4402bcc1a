/*
 * Mirrors the first two DNS_NS addresses into a one-row table with Ns1 and Ns2 columns.
 * SetDataView builds a view over DNS_NS and refills the row through SetValue whenever that view
 * reports a change.
 */
using System.ComponentModel;
using System.Data;
using Wrapper;

namespace AdminAPI.Net
  {
  class ParObjectDns : DbNeededPar
    {
    /// <summary>
    /// True while SetValue writes, so the ListChanged handlers return during those writes.
    /// </summary>
    bool m_Change;

    DataTable m_Table;
    DataView  m_MainView;

    public ParObjectDns(DbBasicView view) : base(view)
      {
      DataTable table = GetTable("DNS_NS");
      if (table == null)
        {
        // With no DNS_NS table m_Table stays null, and SetDataView checks for that before building
        // any view.
        Inaccessible();
        return;
        }

      m_Table = new DataTable();
      m_Table.Columns.Add(new DataColumn("Ns1", typeof(byte[])));
      m_Table.Columns.Add(new DataColumn("Ns2", typeof(byte[])));

      DataRow row = m_Table.NewRow();
      row[0] = new byte[20];
      row[1] = new byte[20];
      m_Table.Rows.Add(row);
      }

    protected override void CacheData()
      {
      Begin(CacheDataDone);
 
      ReadRows("DNS_NS", "");
      
      End();
      }

    protected void SetValue()
      {
      m_Change = true;
      // Takes Addr from the first two rows in the unsorted view's order; a missing row yields 20
      // zero bytes, matching the constructor's defaults.
      m_Table.Rows[0][0] = m_MainView.Count > 0 ? m_MainView[0].Row["Addr"] : new byte[20];
      m_Table.Rows[0][1] = m_MainView.Count > 1 ? m_MainView[1].Row["Addr"] : new byte[20];
      m_Change = false;
      }

    protected override void SetDataView()
      {
      DataTable tab = GetTable("DNS_NS");
      DbBasicView parent = m_View.GetParentView();
      // A missing parent view also leaves no data view.
      if (m_Table == null || tab == null || parent == null)
        {
        m_DataView = null;
        return;
        }

      m_MainView = new DataView(tab);

      SetValue();

      m_MainView.ListChanged += MainViewListChanged;

      m_DataView = new DataView(m_Table);

      m_DataView.ListChanged += DataViewListChanged;
      }

    private void MainViewListChanged(object sender, ListChangedEventArgs e)
      {
      if (m_Change)
        return;

      SetValue();
      }

    private void DataViewListChanged(object sender, ListChangedEventArgs e)
      {
      if (m_Change)
        return;
      }
    }
  }
