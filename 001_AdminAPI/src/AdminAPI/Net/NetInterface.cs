/*
 * Turns network-interface tables into data views. ParNetInterface flattens one NET_INTERFACES row,
 * picked by its key, plus the first two DNS_NS addresses into a single-row table. Its ListChanged
 * handler copies each edited field back to the interface row, or rewrites DNS_NS through UpdateNs.
 * ParNetInterfaces keeps a list of interfaces keyed by VirtAddr; subclasses add data through
 * CacheDepData, decide which rows appear through FillRowDep, and TablesChanged patches the list.
 * One subclass is registered by reflection and built through Create. In both classes the
 * constructor looks up columns, CacheData requests rows and SetDataView builds the view.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Data;
using Wrapper;

namespace AdminAPI.Net
{
  /**************************************************************************/
  /**************************************************************************/
  /// 
  /// Используется в модуле NET_INTEFACE для работы со страницей NetItpParamsShort
  /// 
  class ParNetInterface : DbNeededPar
    {
    /// <summary>
    /// True only when both NET_INTERFACES and DNS_NS were found in the constructor; otherwise
    /// SetDataView leaves m_DataView null.
    /// </summary>
    private bool m_TablesOK;
    /// <summary>
    /// Set while SetDataView refills row 0, so DataViewListChanged does not copy those writes back
    /// into NET_INTERFACES.
    /// </summary>
    private bool m_Lock;

    /// <summary>
    /// Key of the interface row: it is passed to ReadRows, and FormatParam turns it into the
    /// VirtAddr filter value.
    /// </summary>
    private string m_Key;

    /// <summary>
    /// One-row table the page binds to; its columns mirror selected NET_INTERFACES fields plus two
    /// name-server addresses.
    /// </summary>
    private DataTable m_Table;
    /// <summary>
    /// Filtered view holding the one matching NET_INTERFACES row; edits are written into its row 0,
    /// and null means no row is bound.
    /// </summary>
    private DataView  m_MainView;

    private DataTable m_Table_NET_INTERFACES;
    private DataTable m_Table_DNS_NS;

    /// <summary>
    /// Ordinals of the m_Table columns, set in the constructor and used both when filling row 0 and
    /// when copying edits back.
    /// </summary>
    private int m_PosVirtAddr;
    private int m_PosDhcp;
    private int m_PosIpAddr;
    private int m_PosSubnet;
    private int m_PosDefGw;
    private int m_PosNs1;
    private int m_PosNs2;
    private int m_PosHost;
    private int m_PosDomain;
    private int m_PosProduct;
    private int m_PosManufacturer;

    /// <summary>
    /// Ordinals in NET_INTERFACES, looked up by name; IndexOf yields -1 for a missing column.
    /// </summary>
    private int m_PosItfAddr;
    private int m_PosItfDhcp;
    private int m_PosItfIpAddr;
    private int m_PosItfSubnet;
    private int m_PosItfDefGw;
    private int m_PosItfHost;
    private int m_PosItfDomain;
    private int m_PosItfProduct;
    private int m_PosItfManufacturer;

    /// <summary>
    /// Ordinals of Id and Addr in DNS_NS; UpdateNs sorts by Id and writes Addr.
    /// </summary>
    private int m_PosNsId;
    private int m_PosNsAddr;




    /************************************************************************/
    ///
    /// Construktor
    /// 
    /// view: -
    /// key: klic k dat. interface
    /// 
    public ParNetInterface(DbBasicView view, string key) : base(view)
    {
    m_Key = key;

    m_Table = new DataTable();
    // Each Add returns the new column, and its Ordinal is kept so later code indexes by number
    // rather than by name.
    m_PosVirtAddr  = m_Table.Columns.Add("VirtAddr",     typeof(decimal)).Ordinal;
    m_PosDhcp      = m_Table.Columns.Add("Dhcp",         typeof(bool)   ).Ordinal;
    m_PosIpAddr    = m_Table.Columns.Add("IpAddr",       typeof(byte[]) ).Ordinal;
    m_PosSubnet    = m_Table.Columns.Add("Subnet",       typeof(byte[]) ).Ordinal;
    m_PosDefGw     = m_Table.Columns.Add("DefGw",        typeof(byte[]) ).Ordinal;
    m_PosNs1       = m_Table.Columns.Add("Ns1",          typeof(byte[]) ).Ordinal;
    m_PosNs2       = m_Table.Columns.Add("Ns2",          typeof(byte[]) ).Ordinal;
    m_PosHost      = m_Table.Columns.Add("Host",         typeof(string) ).Ordinal;
    m_PosDomain    = m_Table.Columns.Add("Domain",       typeof(string) ).Ordinal;
    m_PosProduct   = m_Table.Columns.Add("Product",      typeof(string) ).Ordinal;
    m_PosManufacturer = m_Table.Columns.Add("Manufacturer", typeof(string) ).Ordinal;
    
    // The single row exists from construction on, with every field DBNull; GetMainView fills it
    // later, and DataViewListChanged reacts only to row 0.
    m_Table.Rows.Add(new object[]{});

    m_Table_NET_INTERFACES = GetTable("NET_INTERFACES");
    m_Table_DNS_NS         = GetTable("DNS_NS");

    // If either table is missing, m_TablesOK stays false and every column position stays 0.
    if (m_Table_NET_INTERFACES == null || m_Table_DNS_NS == null)
      return;

    m_PosItfAddr        = m_Table_NET_INTERFACES.Columns.IndexOf("VirtAddr");
    m_PosItfDhcp        = m_Table_NET_INTERFACES.Columns.IndexOf("Flags_Dhcp");
    m_PosItfIpAddr      = m_Table_NET_INTERFACES.Columns.IndexOf("Address");
    m_PosItfSubnet      = m_Table_NET_INTERFACES.Columns.IndexOf("SubnetMask");
    m_PosItfDefGw       = m_Table_NET_INTERFACES.Columns.IndexOf("DefaultGateway");
    m_PosItfHost        = m_Table_NET_INTERFACES.Columns.IndexOf("DnsHostName");
    m_PosItfDomain      = m_Table_NET_INTERFACES.Columns.IndexOf("DnsDomain");
    m_PosItfProduct     = m_Table_NET_INTERFACES.Columns.IndexOf("ProductName");
    m_PosItfManufacturer= m_Table_NET_INTERFACES.Columns.IndexOf("Manufacturer");

    m_PosNsId           = m_Table_DNS_NS.Columns.IndexOf("Id");
    m_PosNsAddr         = m_Table_DNS_NS.Columns.IndexOf("Addr");

    m_TablesOK = true;
    }


  /************************************************************************/
  ///
  /// Vyžádání tabulek pro cache
  /// 
  protected sealed override void CacheData()
    {
    // Both ReadRows requests sit between Begin and End, with CacheDataDone passed to Begin; DNS_NS
    // is read with an empty key, NET_INTERFACES with m_Key.
    Begin(CacheDataDone);
    ReadRows("NET_INTERFACES", m_Key);
    ReadRows("DNS_NS", "");
    End();
    }


  /************************************************************************/
  ///
  /// Vytvoření data view
  /// 
  protected sealed override void SetDataView()
    {
    // Raised before GetMainView because its writes into row 0 fire ListChanged once an earlier
    // call has attached the handler.
    m_Lock = true;
    // A null main view, from missing tables or no unique interface row, leaves the page without a
    // data view.
    m_MainView = m_TablesOK ? GetMainView() : null;
    if (m_MainView != null)
      {
      m_DataView = m_Table.DefaultView;
      // The same view serves every call: the handler is attached once, so one edit is copied once.
      m_DataView.ListChanged -= this.DataViewListChanged;
      m_DataView.ListChanged += this.DataViewListChanged;
      }
    else
      m_DataView = null;
    // SetEvents runs in both branches, including when m_DataView is null.
    SetEvents();
    m_Lock = false;
    }


  /************************************************************************/
  ///
  /// Vytvoření data view pro hlavní tabulku NET_INTERFACES
  /// 
  private DataView GetMainView()
    {
    // FormatParam renders the key for the filter expression; a null result means there is no
    // usable key and no view.
    string keyStr = FormatParam(m_Key);
    if (keyStr == null)
      return null;

    DataView vMain = new DataView(m_Table_NET_INTERFACES,
                                  "VirtAddr=" + keyStr,
                                  "",
                                  DataViewRowState.CurrentRows);
    // Zero matches and several matches both yield null, so the page binds only when the key picks
    // exactly one interface.
    if (vMain.Count != 1)
      return null;

    DataRowView itf = vMain[0];

    DataRow row = m_Table.Rows[0];

    // Name-server slots default to 20 zero bytes. With one DNS_NS row Ns2 stays all zeros, and
    // with none both do; UpdateNs treats a zero first byte as an empty slot.
    byte[][] ns = new byte[2][];
    ns[0] = new byte[20];
    ns[1] = new byte[20];
    int posNs = 0;
    // Takes Addr from the first two live DNS_NS rows in table row order, unsorted, and stops after
    // two.
    foreach (DataRow nsRow in m_Table_DNS_NS.Rows)
      {
      if (nsRow.RowState == DataRowState.Deleted || nsRow.RowState == DataRowState.Detached)
        continue;

      ns[posNs++] = (byte[])(nsRow[m_PosNsAddr]);

      if (posNs == 2)
        break;
      }

    // Row 0 is refilled in place, so the same row and m_Table.DefaultView serve every call.
    row[m_PosVirtAddr]    = itf[m_PosItfAddr];
    row[m_PosDhcp]        = itf[m_PosItfDhcp];
    row[m_PosIpAddr]      = itf[m_PosItfIpAddr];
    row[m_PosSubnet]      = itf[m_PosItfSubnet];
    row[m_PosDefGw]       = itf[m_PosItfDefGw];
    row[m_PosNs1]         = ns[ 0 ];
    row[m_PosNs2]         = ns[ 1 ];
    row[m_PosHost]        = itf[m_PosItfHost];
    row[m_PosDomain]      = itf[m_PosItfDomain];
    row[m_PosProduct]     = itf[m_PosItfProduct];
    row[m_PosManufacturer]= itf[m_PosItfManufacturer];

    // The filtered view is returned rather than the flat row; it becomes m_MainView, the target of
    // every write-back.
    return vMain;
    }


  /************************************************************************/
  ///
  /// Obsluha události ListChanged pro data view
  /// 
  ///sender: ---
  ///e: argument události ListChanged
  /// 
  private void DataViewListChanged(object sender, ListChangedEventArgs e)
    {
    // Skips edits made while loading, changes outside row 0, any change that is not a field edit,
    // and any change when no interface row is bound.
    if (m_Lock ||
        m_MainView == null || e.ListChangedType != ListChangedType.ItemChanged ||
        e.PropertyDescriptor == null ||
        e.OldIndex != 0)
      return;

    // Copies the edited field to its NET_INTERFACES column through m_MainView. VirtAddr, Product
    // and Manufacturer have no case, so edits to them stay in the flat row.
    switch (e.PropertyDescriptor.Name)
      {
      case "Dhcp":
        m_MainView[0][m_PosItfDhcp] = m_DataView[0][m_PosDhcp];
        return;
      case "IpAddr":
        m_MainView[0][m_PosItfIpAddr] = m_DataView[0][m_PosIpAddr];
        return;
      case "Subnet":
        m_MainView[0][m_PosItfSubnet] = m_DataView[0][m_PosSubnet];
        return;
      case "DefGw":
        m_MainView[0][m_PosItfDefGw] = m_DataView[0][m_PosDefGw];
        return;
      case "Host":
        m_MainView[0][m_PosItfHost] = m_DataView[0][m_PosHost];
        return;
      case "Domain":
        m_MainView[0][m_PosItfDomain] = m_DataView[0][m_PosDomain];
        return;

      // A change to either name server rewrites DNS_NS as a whole from both current values.
      case "Ns1":
      case "Ns2":
        UpdateNs();
        return;
      }
    }


  /************************************************************************/
  ///
  /// Update NS tabulky
  /// 
  private void UpdateNs()
    {
    // Entries whose first byte is 0 count as unset, and an Ns2 behind an unset Ns1 moves up to
    // slot 0. Example: Ns1 starts with 0 and Ns2 holds an address, so ns[0] becomes that address
    // and nsCount is 1. If Ns1 is set and Ns2 starts with 0, nsCount is 1 with Ns1 alone.
    byte[][] ns = new byte[2][];
    ns[0] = (byte[])(m_DataView[0][m_PosNs1]);
    ns[1] = (byte[])(m_DataView[0][m_PosNs2]);
    int nsCount = 2;
    int np = 0;
    int id = 0;
    if (ns[0][0] == 0)
      {
      ns[0] = ns[1];
      ns[1] = new byte[20];
      // ns[1] was just replaced by zeros, so this test is always true and nsCount is 1 here.
      nsCount = ns[1][0] == 0 ? 1 : 2;
      }
    else if (ns[1][0] == 0)
      nsCount = 1;

    // Current DNS_NS rows sorted by Id, so the lowest Ids are reused for the kept addresses.
    DataView vNs = new DataView(m_Table_DNS_NS,
                  "",
                  "Id",
                  DataViewRowState.CurrentRows);
    foreach(DataRowView row in vNs)
      {
      if (np < nsCount)
        {
        // id ends one above the Id of the last reused row, which is the first Id any insert below
        // will use; with no rows it stays 0.
        id = (int)((decimal)(row[m_PosNsId])) + 1;
        row[m_PosNsAddr] = ns[np++];
        }
      else
        {
        // Rows beyond nsCount are deleted, so DNS_NS keeps no more live rows than there are kept
        // addresses.
        row.Delete();
        }

      }

    // Reached when DNS_NS had fewer rows than addresses. Example: one row with Id 5 and nsCount 2,
    // so that row takes ns[0], id becomes 6 and ns[1] is inserted with Id 6. An empty table gets
    // Ids 0 and 1.
    if (np < nsCount)
      {
      // Inserts go through the view's accessor inside their own Begin/End pair, with a null
      // completion callback, rather than straight into m_Table_DNS_NS.
      m_View.m_Accessor.Begin(null);
      do
        {
        m_View.m_Accessor.Insert(m_Table_DNS_NS.TableName, id.ToString(), new DbColFill("Addr", ns[np++]));
        id++;
        }
    while (np < nsCount);
      m_View.m_Accessor.End();
      }
    }
  }





  /**********************************************************************/
  /**********************************************************************/
  /// 
  /// Seznam síťových rozhraní pro data view
  /// 
  public class ParNetInterfaces : DbNeededPar
    {
    /// <summary>
    /// Constructor of the registered subclass. Being static, it is shared by the whole hierarchy,
    /// so the last RegisterClass call decides what Create builds.
    /// </summary>
    static System.Reflection.ConstructorInfo m_Constructor;

    /// <summary>
    /// Rows shown in the list, keyed by VirtAddr so that TablesChanged can find a row with
    /// Rows.Find.
    /// </summary>
    protected DataTable m_Table;
    protected bool m_TablesOK;

    string m_Filter;
    protected DataTable m_Table_NET_INTERFACES;

    protected int m_PosVirtAddr;
    protected int m_PosName;
    protected int m_PosRole;
    int m_PosItfAddr;
    int m_PosItfRole;

    /// <summary>
    /// Set after the first CreateRows; later SetDataView calls reuse the rows that TablesChanged
    /// keeps current.
    /// </summary>
    bool m_Created;


    /************************************************************************/
    ///
    /// Vytvoření konkrétní instance
    /// 
    /// view: záhlaví okna seznamu
    /// filter: filtr pro data view
    /// 
    public static DbNeededPar Create(DbBasicView view, string filter)
      {
      // Invokes the registered constructor with view and filter; before any RegisterClass call
      // m_Constructor is null and this throws NullReferenceException.
      return (DbNeededPar)m_Constructor.Invoke(new object[] { view, filter });
      }


    /************************************************************************/
    ///
    /// Zaregistrování konkrétní instance
    /// 
    /// parClass: třída konkrétního NeededPar
    /// 
    public static void RegisterClass(Type parClass)
      {
      // GetConstructor with a type array finds only public instance constructors, so the subclass
      // needs a public (DbBasicView, string) constructor; otherwise null is stored.
      m_Constructor = parClass.GetConstructor(
                      new Type[] { typeof(DbBasicView), typeof(string) }
                      );
      }


    /************************************************************************/
    ///
    /// Construktor
    /// 
    /// view: -
    /// filter: default filter pro datovou view
    /// 
    protected ParNetInterfaces(DbBasicView view, string filter) : base(view)
      {
      m_Filter = filter;

      // Potřebné tabulky
      AddTab("NET_INTERFACES", "VirtAddr", "Role");

      // Vytvoření tabulky reprezentující dataView
      m_Table = new DataTable();

      // CreateRow sets only VirtAddr and Role; Name is left to FillRowDep, and the view sorts on
      // it.
      m_PosVirtAddr = m_Table.Columns.Add("VirtAddr", typeof(decimal)).Ordinal;
      m_PosName     = m_Table.Columns.Add("Name",     typeof(string) ).Ordinal;
      m_PosRole     = m_Table.Columns.Add("Role",     typeof(string) ).Ordinal;

      // The primary key makes VirtAddr unique, so adding a second row with the same value throws
      // ConstraintException.
      m_Table.PrimaryKey = new DataColumn[] { m_Table.Columns[m_PosVirtAddr] };

      // Připojení hlavní tabulky
      m_Table_NET_INTERFACES = GetTable("NET_INTERFACES");
      if (m_Table_NET_INTERFACES == null)
        return;
      m_PosItfAddr = m_Table_NET_INTERFACES.Columns.IndexOf("VirtAddr");
      m_PosItfRole = m_Table_NET_INTERFACES.Columns.IndexOf("Role");
      // A missing table or column leaves m_TablesOK false, and SetDataView then yields no view.
      if (m_PosItfAddr < 0 || m_PosItfRole < 0)
        return;

      m_TablesOK = true;
      }



    /************************************************************************/
    ///
    /// Vyžádání tabulek pro cache
    /// 
    protected sealed override void CacheData()
      {
      Begin(CacheDataDone);
      // Only the two columns the base list needs are read. CacheDepData lets subclasses add their
      // own requests before End closes the batch.
      ReadColumns("NET_INTERFACES", "VirtAddr,Role");

      CacheDepData();

      End();
      }


    /************************************************************************/
    ///
    /// Specialitace konkrétního NeededPar na přivyžadování dat
    /// 
    protected virtual void CacheDepData()
      {
      }


    /************************************************************************/
    ///
    /// Vytvoření data view
    /// 
    protected sealed override void SetDataView()
      {
      if (!m_TablesOK)
        {
        m_DataView = null;
        return;
        }

      if (!m_Created)
        {
        CreateRows();
        m_Created = true;
        }
      // Each call builds a new DataView over the same rows, filtered by m_Filter and sorted by
      // Name.
      m_DataView = new DataView(m_Table,
                                m_Filter,
                                "Name",
                                DataViewRowState.CurrentRows);

      SetEvents();
      }


    /************************************************************************/
    ///
    /// Vytvoření všech řádků v data view
    /// 
    private void CreateRows()
      {
      // Clears before rebuilding so that repeated calls do not duplicate keys; deleted and
      // detached interface rows are skipped.
      m_Table.Rows.Clear();
      foreach (DataRow itf in m_Table_NET_INTERFACES.Rows)
        {
        if (itf.RowState == DataRowState.Deleted || 
            itf.RowState == DataRowState.Detached)
          continue;
        CreateRow(itf);
        }
      }


    /************************************************************************/
    ///
    /// Vytvoření řádku v data view
    /// 
    /// itf: řádek rozhraní z NET_INTERFACES
    /// 
    protected void CreateRow(DataRow itf)
      {
      DataRow row = m_Table.NewRow();

      row[m_PosVirtAddr] = itf[m_PosItfAddr];
      row[m_PosRole    ] = itf[m_PosItfRole];

      // The subclass decides inclusion. The base FillRowDep returns false, so the base class alone
      // lists nothing.
      if (FillRowDep(row))
        m_Table.Rows.Add(row);
      }


    /************************************************************************/
    ///
    /// Plnění specifických informací pro konkrétní potomka
    /// 
    /// row: přímá reference na řádek
    ///
    ///Return: při false se řádek nepřidává
    ///            
    protected virtual bool FillRowDep(DataRow row)
      {
      return false;
      }

    
    /************************************************************************/
    ///
    /// Obsluha události změn v databázi
    /// 
    /// chEvent: parametr události
    /// 
    public override void TablesChanged(ChangedEvent chEvent)
      {
      // Only changes to NET_INTERFACES matter; changes to other tables are ignored.
      if (chEvent.Row.Table != m_Table_NET_INTERFACES)
        return;

      if (chEvent.Type == ChangedEventType.Add)
        {
        // A new interface gets a list row only if FillRowDep accepts it.
        CreateRow(chEvent.Row);
        return;
        }

      decimal virtAddr;
      // The original version is tried first, so a row whose VirtAddr was edited is still found
      // under its old key; a row with neither version is ignored.
      if (chEvent.Row.HasVersion(DataRowVersion.Original))
        virtAddr = (decimal)(chEvent.Row[m_PosItfAddr, DataRowVersion.Original]);
      else if (chEvent.Row.HasVersion(DataRowVersion.Current))
        virtAddr = (decimal)(chEvent.Row[m_PosItfAddr]);
      else
        return;

      DataRow row = m_Table.Rows.Find(virtAddr);
      // An interface without a list row, such as one that FillRowDep rejected, is also left out of
      // updates and deletes.
      if (row == null)
        return;

      if (chEvent.Type == ChangedEventType.Delete)
        {
        row.Delete();
        // AcceptChanges removes the deleted row from m_Table for good, and it also commits every
        // other pending change in that table.
        m_Table.AcceptChanges();
        return;
        }

      row[m_PosVirtAddr] = chEvent.Row[m_PosItfAddr];
      row[m_PosRole    ] = chEvent.Row[m_PosItfRole];

      // On update the return value is ignored, so an existing row is refreshed here but never
      // removed.
      FillRowDep(row);

      }

    }

  }
