/*
 * Turns call-control trace records into a view of how each call reference (CR) was routed, shown
 * as a list of calls and as a routing tree. Init binds four message families (CP, CCR, CC, CPM) to
 * handlers, and Start resets the per-run maps. The handlers fill Stp objects with port, station,
 * user and address data, and chain CCRDest destinations under them. They share per-call state:
 * m_LastTo numbers new destinations, m_LastBinded holds destinations awaiting a route
 * confirmation, and m_LastStpRouterExtra passes route-request text to ParseDest. Display rebuilds
 * the list from these Stp objects, and CreateRoutingTree walks their destination links for one CR.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Wrapper.TracePrint;

namespace Wrapper
{
  class RoutingAnalyzer : TraceAnalyzer
  {
    /// <summary>
    /// Remembers the index and level of the tree node that was selected before a rebuild, so
    /// CreateTree can reselect whatever node lands at the same position; (-1, -1) means nothing was
    /// selected and never matches.
    /// </summary>
    private class SelectedNode
    {
      public int m_Level;
      public int m_Index;

      public SelectedNode(int index, int level)
      {
        m_Index = index;
        m_Level = level;
      }
    };


    private ListView m_List;
    private TraceAnalyzerRecord m_Tar;
    /// <summary>
    /// Maps each Stp already shown to its row, so a repeated Display updates that row instead of
    /// adding a duplicate.
    /// </summary>
    private Dictionary<Stp, StpListViewItem> m_ListItems;
    /// <summary>
    /// Per call value, the next sequence number passed as the last GetAddress argument for a new
    /// CCRDest; the postfix ++ gives the first destination 0, the next 1, and so on. CP_SETUP_IND
    /// creates the entry, and the indexer reads in CCR_ROUTE_CONF and ParseDest expect that entry
    /// to exist.
    /// </summary>
    private Dictionary<int, int> m_LastTo;
    /// <summary>
    /// Per call value, ids of CCRDest objects that a later CCR_ROUTE_CONF may match instead of
    /// creating a new destination; ParseDest and the destination-timer branch append to it, and a
    /// match removes the id unless it is a RING_TAB or BUNDLE.
    /// </summary>
    private Dictionary<int, List<int>> m_LastBinded;
    private Dictionary <int, int>m_LastRouting;
    /// <summary>
    /// Per call value, the '#'-joined "IN calling/IN called" text stored by CCR_ROUTE_REQ and
    /// consumed once by ParseDest when it adds children under a ROUTER destination.
    /// </summary>
    private Dictionary<int, string> m_LastStpRouterExtra;

    public RoutingPref m_Preferences;

    /// <summary>
    /// Registers the display, settings and preference types with the base analyzer and creates the
    /// empty per-call maps that the handlers fill.
    /// </summary>
    public RoutingAnalyzer()
    {
        //Assign controls
        AddDisplayControl(typeof(RoutingDisplay));

        AddSettingsControl(typeof(RoutingSettings));
        AddPreferences(typeof(RoutingPref));

      m_Tar = new TraceAnalyzerRecord();
      m_ListItems = new Dictionary<Stp, StpListViewItem>();
      m_LastTo = new Dictionary<int, int>();
      m_LastBinded = new Dictionary<int, List<int>>();
      m_LastRouting = new Dictionary<int, int>();
      m_LastStpRouterExtra = new Dictionary<int, string>();
    }

    /// <summary>
    /// Each AddTraceId call routes records with that trace id to one handler; AddDbColumns names
    /// the database columns read for each table.
    /// </summary>
    public override void Init()
    {
      AddTraceId("CP_MESS", new OnTraceRecord(AnalyzeCpMess));
      AddTraceId("CCR_MESS", new OnTraceRecord(AnalyzeCcrMess));
      AddTraceId("CC_MESS", new OnTraceRecord(AnalyzeCcMess));
      AddTraceId("CPM_MESS", new OnTraceRecord(AnalyzeCpmMess));

      AddDbColumns("CCT_PORTS", "Name,StackId");
      AddDbColumns("CCT_ROUTERS", "Name,RouterType");
      AddDbColumns("CCT_USERS", "Name");
      AddDbColumns("CCT_STATIONS", "Name");
      AddDbColumns("CCT_PORT_TYPES", "Name");

      AddDbColumns("CCT_BUNDLES", "Name");
      AddDbColumns("SST_DISAS", "Name");
      AddDbColumns("CCT_RING_GROUPS", "Name");
      AddDbColumns("CCT_RING_TABS", "Name");
      AddDbColumns("SST_MODEMS", "Name");

      AddDbColumns("CCT_SETS", "Name");
      AddDbColumns("SST_BIOS", "Name");
      AddDbColumns("SST_AUXS", "Name");
      AddDbColumns("SST_OBJCALLBACKS", "Name");
      AddPreferences(typeof(RoutingPref));
    }

    public override void Start()
    {
      //The control must be saved in local member because it may disappear before <End()> is called.
      m_List = ((RoutingDisplay)this.DisplayControl).m_List;
            
      //All analyzer's control creation should be here
      if (m_Tm.Mode == TraceAnalyzerMode.FromFile)
      {
        ColumnHeader a = new ColumnHeader();
        a.Width = 150;
        a.Text = "FileName";

        // Only a file-based run gets this header, yet every row gets a file-name sub-item as its
        // last column (empty when unknown).
        m_List.Columns.Add(a);
      }

      // Clears the row map and the per-call routing maps so data from a previous run is not
      // matched again; the list view itself is not cleared here.
      m_ListItems.Clear();
      m_LastTo.Clear();
      m_LastBinded.Clear();
      m_LastRouting.Clear();

    }

    public override void LoadSettings(object Pref)
    {
      // The 'as' cast leaves m_Preferences null when Pref is not a RoutingPref, and
      // RefreshStpListView and AnalyzeCpMess read its fields without a null check.
      m_Preferences = Pref as RoutingPref;
    }

    public void SaveSettings()
    {
       SaveSettings(m_Preferences);
    }

    /// <summary>
    /// Picks the calls to show by preference priority: port, then station, then user, then one CR
    /// (only when the CR filter is on and not CR-only), and otherwise every Stp. A port, station or
    /// user filter shows nothing unless its id is above -1 and its address exists and is Modified.
    /// The method then adds or updates one row per call.
    /// </summary>
    static void RefreshStpListView(RoutingAnalyzer Analyzer, ListView List, Dictionary<Stp, StpListViewItem> Items,
      TraceRecordTimeType TimeType)
    {
      TraceAddress[] Stpes = null;
      if (Analyzer.m_Preferences.m_PortActive)
      {
        if (Analyzer.m_Preferences.m_Port > -1)
        {
          TraceAddress PortA = Analyzer.GetAddress(typeof(CCPort), Analyzer.m_Preferences.m_Port);
          if (PortA != null && PortA.Modified)
          {
            Stpes = PortA.GetLinked(typeof(Stp));
          }
        }
      }
      else if (Analyzer.m_Preferences.m_StationActive)
      {
        if (Analyzer.m_Preferences.m_Station > -1)
        {
          TraceAddress StationA = Analyzer.GetAddress(typeof(CCStation), Analyzer.m_Preferences.m_Station);
          if (StationA != null && StationA.Modified)
          {
            Stpes = StationA.GetLinked(typeof(Stp));
          }
        }
      }
      else if (Analyzer.m_Preferences.m_UserActive)
      {
        if (Analyzer.m_Preferences.m_User > -1)
        {
          TraceAddress UserA = Analyzer.GetAddress(typeof(CCUser), Analyzer.m_Preferences.m_User);
          if (UserA != null && UserA.Modified)
          {
            Stpes = UserA.GetLinked(typeof(Stp));
          }
        }
      }
      else if (Analyzer.m_Preferences.m_CrActive && 
        !Analyzer.m_Preferences.m_CrOnly &&
        Analyzer.m_Preferences.m_Cr >= 0)
      {
        TraceAddress CRA = Analyzer.GetAddress(typeof(Stp), Analyzer.m_Preferences.m_Cr);
        if (CRA == null)
        {
          return;
        }
        Stpes = new TraceAddress[] { CRA };
      }
      else
      {
        // No filter is active, so every Stp address is taken; from these only SETUP_IND calls pass
        // the loop below.
        Stpes = Analyzer.GetAddress(typeof(Stp), true, true);
      }

      if (Stpes == null)
      {
        return;
      }

      for (int i = 0; i < Stpes.Length; i++)
      {
        Stp Csi = Stpes[i] as Stp;

        // The chosen CR is replaced by its oldest Stp address and skips the SETUP_IND check; every
        // other call is shown only if its status is SETUP_IND.
        if (Analyzer.m_Preferences.m_CrActive && 
          !Analyzer.m_Preferences.m_CrOnly &&
          Analyzer.m_Preferences.m_Cr >= 0 && 
          Csi.GetValue() == Analyzer.m_Preferences.m_Cr)
        {
          Csi = Csi.GetOldestAddress(typeof(Stp)) as Stp;
        }
        else if (Csi.Status != "SETUP_IND")
        {
          continue;
        }

        TraceAddress[] ExtAddrsa = Csi.GetLinked(typeof(VirtAddr));

        if (ExtAddrsa != null && !Analyzer.m_Preferences.m_CrActive)
        {
          // With the CR filter off, a call whose first virtual address value is 100000 or more is
          // hidden; 99999 is still shown.
          if (ExtAddrsa[0].GetValue().Value >= 100000)
          {
            continue;
          }
        }

        TraceAddress[] ExtAddrs = Csi.GetLinked(typeof(VirtAddr));
        StpListViewItem Item = null;

        // TryGetValue leaves Item null for a call not yet shown, which selects the create branch.
        Items.TryGetValue(Csi, out Item);
        if (Item == null)
        {

          Item = new StpListViewItem();
          Item.m_Stp = Csi.GetValue().Value;
          // Needed so that the per-sub-item ForeColor set below takes effect instead of the row
          // style.
          Item.UseItemStyleForSubItems = false;
          Item.Text = Csi.PrintTime(TimeType);
          Item.SubItems.Add(Csi.GetCR());
          if (ExtAddrs != null && ExtAddrs.Length > 0)
          {
            Item.SubItems.Add(ExtAddrs[0].PrintValue(0));
          }
          else
          {
            Item.SubItems.Add("");
          }
          Item.SubItems.Add(Csi.PrintPort());
          Color Color = Csi.GetPortColor();
          // Index 3 is the port column: index 0 is the item text (time), 1 is the CR and 2 is the
          // virtual address.
          Item.SubItems[3].ForeColor = Color;
          Item.SubItems.Add(Csi.PrintPortType());
          Item.SubItems.Add(Csi.PrintUser());

          Item.SubItems.Add(Csi.PrintStation());
          Item.SubItems.Add(Csi.Clip);

          Item.SubItems.Add(Csi.Cpn);
          Item.SubItems.Add(Csi.FileName == null ? "" : Csi.FileName);
          List.Items.Add(Item);
          Items.Add(Csi, Item);
        }
        else
        {
          // An update rewrites the text of sub-items 1 to 8 in the same column order as the create
          // branch, but keeps the first port colour and the file name.
          Item.Text = Csi.PrintTime(TimeType);
          Item.SubItems[1].Text = Csi.GetCR();
          if (ExtAddrs != null && ExtAddrs.Length > 0)
          {
            Item.SubItems[2].Text = ExtAddrs[0].PrintValue(0);
          }
          else
          {
            Item.SubItems[2].Text = "";
          }
          Item.SubItems[3].Text = Csi.PrintPort();
          Item.SubItems[4].Text = Csi.PrintPortType();
          Item.SubItems[5].Text = Csi.PrintUser();
          Item.SubItems[6].Text = Csi.PrintStation();

          Item.SubItems[7].Text = Csi.Clip;
          Item.SubItems[8].Text = Csi.Cpn;
        }
      }
    }

    /// <summary>
    /// Saves the current selection position, clears the tree and rebuilds it for the Stp at CR
    /// inside BeginUpdate/EndUpdate. The tree is left empty when no such Stp exists. A fresh id
    /// list means each rebuild starts with nothing marked as drawn.
    /// </summary>
    public static void CreateRoutingTree(TraceAnalyzer Analyzer, TreeView Tree, int CR)
    {
      SelectedNode Selected = new SelectedNode(-1,-1); 

      if (Tree.SelectedNode != null)
      { 
        Selected = new SelectedNode(Tree.SelectedNode.Index, Tree.SelectedNode.Level);  
      }

      Tree.BeginUpdate();
      Tree.Nodes.Clear();

      TraceAddress StpAdr = Analyzer.GetAddress(typeof(Stp), CR);

      if (StpAdr != null)
      {
        TraceAddress[] CRD = StpAdr.GetLinked(typeof(CCRDest));

        Stp[] Arr = new Stp[] { StpAdr as Stp};
        CreateWholeTree(Tree, Arr, null, new List<int>(), Selected);
        Tree.ExpandAll();
      }

      Tree.EndUpdate();
    }

    /// <summary>
    /// Ids holds the ids of Stp calls already drawn, and meeting one again ends this level, which
    /// stops link cycles. For each call, CreateTree draws its destinations. Then, for each linked
    /// SETUP_REQ (outbound) Stp, the SETUP_IND calls linked to it that are not yet drawn are hung
    /// under the node whose m_Cr equals that outbound CR. The walk recurses into them, or places
    /// them at the root when no node matches.
    /// </summary>
    private static List<int> CreateWholeTree(TreeView Tree, TraceAddress[] Stps, TreeNode Start, List<int> Ids, SelectedNode SelNode)
    {
      List<TreeNode> Nodes = new List<TreeNode>(); ;
      foreach (Stp Stpi in Stps)
      {
        Stp Stp1 = (Stp)Stpi;

        if (Ids.IndexOf(Stp1.Id) > -1)
        {
          return Ids;
        }

        List<int> subProcessed = new List<int>();
        Ids.Add(Stp1.Id);
        // Nodes carries, across the calls in this loop, the destination nodes that have an
        // outbound CR; CreateTree returns null when a call has no destinations.
        Nodes = CreateTree(Tree, Stp1, Start, subProcessed, Nodes, SelNode);

        TraceAddress[] StpE = Stp1.GetLinked(typeof(Stp), "SETUP_REQ");

        if (StpE == null)
        {
          continue;
        }

        foreach (Stp Stpr in StpE)
        {
          Stp Stp2 = Stpr;
          TraceAddress[] El = Stp2.GetLinked(typeof(Stp), "SETUP_IND");
          List<TraceAddress> Lst = new List<TraceAddress>();

          for (int y = 0; El != null && y < El.Length; y++)
          {
            if (Ids.IndexOf(El[y].Id) == -1)
            {
              Lst.Add(El[y]);
            }
          }

          TreeNode Start1 = null;

          // A call with no destinations leaves no node to attach further legs to, so the walk
          // stops here.
          if (Nodes == null)
          {
            return Ids;
          }

          foreach (RoutingNode Node in Nodes)
          {
            // Only nodes built with an outbound CR are in Nodes, so this finds the destination
            // through which the outbound call left; Start1 stays null, meaning the root, if none
            // matches.
            if (Node.m_Cr == (int)Stp2.Value[0])
            {
              Start1 = Node;
              break;
            }
          }

          Ids = CreateWholeTree(Tree, Lst.ToArray(), Start1, Ids, SelNode);
        }
      }

      return Ids;
    }

    /// <summary>
    /// For each CCRDest linked to Adr, except those already drawn and ORIGIN entries, this adds a
    /// node labelled with type and text. The label is extended with the incoming CR, the virtual
    /// port and the outbound CR, and gray child nodes hold its extra strings. It then recurses into
    /// that destination's own CCRDest links, so a port -&gt; station -&gt; user chain nests. It
    /// returns the node list with every node that has an outbound CR added.
    /// </summary>
    private static List<TreeNode> CreateTree(TreeView Tree, TraceAddress Adr, TreeNode Node, List<int> ids, List<TreeNode> nodes, SelectedNode SelNode)
    {
      TraceAddress[] Rd = Adr.GetLinked(typeof(CCRDest));

      // Null signals "no destinations" to callers; CreateWholeTree stops on it and the recursion
      // below falls back to the current list.
      if (Rd == null)
      {
        return null;
      }

      RoutingNode Nodei = null;

      for (int z = 0; z < Rd.Length; z++)
      {
        CCRDest Destination = (CCRDest)Rd[z];
        // Marking ids before recursing means a destination reachable by two paths is drawn only at
        // its first place.
        if (ids.IndexOf(Destination.Id) > -1 || Destination.PrintType() == "ORIGIN")
        {
          continue;
        }

        TraceAddress[] SE = Destination.GetLinked(typeof(Stp),"SETUP_IND");
        string str = "";
        TraceAddress[] SEO = null;
        if (SE != null)
        {
          str += " <- CR:" + TraceAnalyzerUtils.PrintNum(SE[0].GetValue().Value, "0x{0:x}");
        }

        TraceAddress[] VA = Destination.GetLinked(typeof(VirtAddr));
        // The Stp whose value equals this destination's first value; it narrows the outbound
        // SETUP_REQ lookup below to that call.
        TraceAddress StpIn = Destination.GetAddress(typeof(Stp), Destination.Value[0]);
        if (VA != null)
        {
          // Add virt port to dest info
          string VPort = TraceAnalyzerUtils.PrintNum(VA[0].GetValue().Value, "0x{0:x}");
          if (!string.IsNullOrEmpty(VPort))
          {
            str += ", VPort:" + VPort;
          }

          // There may be problem with different virtaddress on the same cr
          // But SE is from original Cr
          SEO = VA[0].GetLinked(typeof(Stp), "SETUP_REQ", StpIn);
          if (SEO != null)
          {
            // Add outbound cr to dest info
            str += " -> CR:" + TraceAnalyzerUtils.PrintNum(SEO[0].GetValue().Value, "0x{0:x}");
          }
        }

        //Add address to displayed nodes
        ids.Add(Destination.Id);
        Nodei = new RoutingNode(Destination.PrintType(), Destination.PrintText() + str);
        Nodei.m_ForeBrush = Destination.GetBrush();
        if (SEO != null)
        {
          nodes.Add(Nodei);
          // This outbound CR is what CreateWholeTree compares with the outbound Stp value to hang
          // the next call leg under this node.
          Nodei.m_Cr = SEO[0].GetValue().Value;
        }

        if (Node != null)
        {
          Node.Nodes.Add(Nodei);
        }
        else
        {
          Tree.Nodes.Add(Nodei);
        }

        // Select node if needed
        if (Nodei.Index == SelNode.m_Index && Nodei.Level == SelNode.m_Level)
        {
          Tree.SelectedNode = Nodei;
        }

        // Add all extra information
        string[] Exs = Destination.PrintExtra();
        if (Exs != null)
        {
          TreeNode Exi;
          foreach (string st in Exs)
          {
            Exi = Nodei.Nodes.Add(st);
            Exi.ForeColor = Color.Gray;

           // Select node if needed
            if (Exi.Index == SelNode.m_Index && Exi.Level == SelNode.m_Level)
            {
              Tree.SelectedNode = Exi;
            }
          }
        }

        // The same list object is passed down, and ?? keeps it when the child destination has no
        // destinations of its own.
        nodes = CreateTree(Tree, Rd[z], Nodei, ids, nodes, SelNode) ?? nodes;
      }

      return nodes;
    }

    /// <summary>
    /// Dispatches one CCR record by message name; each branch finds the Stp by its "Tid:" number
    /// and skips the record when that Stp is not known.
    /// </summary>
    public void AnalyzeCcrMess(TraceRecord Rec)
    {
      m_Tar.Begin(Rec);

      // On the first acceptance for a call, this builds the port -> station -> user CCRDest chain.
      // Example: Port:3, St:7, Usr:12 creates PORT 3, then STATION 7 under it, then USER 12 under
      // STATION 7, with m_FirstLink set to the PORT id and m_LastLink to the USER id.
      if (m_Tar.IsMessage("CCR_PORT_IN_CALL_ACCEPT_CONF"))
      {
        int? Id = m_Tar.GetNumOf("CCR_IE_ADR(Tid:", false);

        if (Id != null)
        {
          TraceAddress StpA = GetAddress(typeof(Stp), Id.Value);
          if (StpA != null)
          {
            Stp Stp =(Stp) StpA;
            if (m_Tar.SetElement("CP_IE_CALLING_ADDRESS") > 0)
            {
              string String = null;
              // Keeps the previous Clip when the element has no text; the same "null keeps the old
              // value" pattern is used for the numeric fields below.
              Stp.Clip = (String = m_Tar.GetStrOfElement(":", ']')) == null ? Stp.Clip : String;
            }
            if (m_Tar.SetElement("CC_IE_DEST_INFO") > 0)
            {
              int? IntV;

              Stp.Port = (IntV = m_Tar.GetNumOfElement("Port:", false)) == null ? Stp.Port : IntV;

              CCRDest FirstCcr = null, UserCcr = null, StationCcr = null;
              // LastLink stays -1 when no chain is created here, and CCR_ROUTE_CONF then creates
              // its own first destination.
              int LastLink = -1;

              //Watch out!!! Port 0 is valid!!
              bool IsFirstLink = false;

              // The chain is only built while this Stp has no other Stp linked to it.
              IsFirstLink = !Stp.IsLinked(typeof(Stp));

              if (Stp.Port != null)
              {
                TraceAddress Port = GetAddress(typeof(CCPort), Rec, Stp.Port);
                Stp.Link(Port);
                if (IsFirstLink)
                {
                  if (Stp.Port != null)
                  {
                    FirstCcr = GetAddress(typeof(CCRDest), Rec, Stp.GetValue(Rec.Time).Value, Stp.Port, "PORT", 0) as CCRDest;
                    FirstCcr.SetEndTime(m_Tar.GetTime());
                    Stp.Link(FirstCcr);
                    Stp.m_FirstLink = FirstCcr.Id;
                    LastLink = FirstCcr.Id;
                  }
                }
              }


              Stp.St = (IntV = m_Tar.GetNumOfElement("St:", false)) == null ? Stp.St : IntV;

              if (Stp.St != null)
              {
                // Stp.St is non-null here, so St is its value, and the check below rejects
                // negative station numbers.
                int St = (IntV = Stp.St) != null ? IntV.Value : -1;

                TraceAddress StA = GetAddress(typeof(CCStation), Rec, St);
                Stp.Link(StA);
                if (St > -1)
                {
                  if (IsFirstLink)
                  {
                    StationCcr = GetAddress(typeof(CCRDest), Rec, Stp.GetValue(Rec.Time).Value, St, "STATION", 0) as CCRDest;
                    StationCcr.SetEndTime(m_Tar.GetTime());
                    // StationCcr hangs under FirstCcr, and UserCcr below under StationCcr, so the
                    // chain is port -> station -> user; the station link assumes the port one was
                    // created in this same message, and a user without a station hangs under the port.
                    FirstCcr.Link(StationCcr);
                    LastLink = StationCcr.Id;

                  }
                }
              }

              Stp.Usr = (IntV = m_Tar.GetNumOfElement("Usr:", false)) == null ? Stp.Usr : IntV;

              if (Stp.Usr != null)
              {
                int Usr = (IntV = Stp.Usr) != null ? IntV.Value : -1;

                TraceAddress UsrA = GetAddress(typeof(CCUser), Rec, Usr);
                Stp.Link(UsrA);
                if (Usr > -1)
                {
                  if (IsFirstLink)
                  {
                    UserCcr = GetAddress(typeof(CCRDest), Rec, Stp.GetValue(Rec.Time).Value, Usr, "USER", 0) as CCRDest;
                    UserCcr.SetEndTime(m_Tar.GetTime());
                    // A user hangs under the station when there is one, else under the port; with
                    // neither, it is created unlinked but still becomes the last link.
                    if (StationCcr != null)
                    {
                      StationCcr.Link(UserCcr);
                    }
                    else if (FirstCcr != null)
                    {
                      FirstCcr.Link(UserCcr);
                    }
                    LastLink = UserCcr.Id;
                    
                  }
                }
              }
              // CCR_ROUTE_CONF reads this to decide whether its first confirmed destination reuses
              // the chain end or is created anew.
              Stp.m_LastLink = LastLink;
              Stp.PortType = (IntV = m_Tar.GetNumOfElement("PortType:", false)) == null ? Stp.PortType : IntV;
              Stp.StType = (IntV = m_Tar.GetNumOfElement("StType:", false)) == null ? Stp.StType : IntV;
            }
          }
        }
      }
      else if (m_Tar.IsMessage("CCR_ROUTE_REQ"))
      {
        if (m_Tar.SetElement("CCR_IE_ADR") > 0)
        {
          int? IntV = m_Tar.GetNumOfElement("Tid:", false);

          if (IntV != null)
          {
            TraceAddress StpA = GetAddress(typeof(Stp), IntV.Value);
            if (StpA != null)
            {
              Stp Stp = (Stp)StpA;
              if (m_Tar.SetElement("CCR_IE_ADR") > 0)
              {
                string DestStr = m_Tar.GetStrOfElement("Dest:");
                if (DestStr != null)
                {
                  int? DestId;
                  string Type;

                  DestId = null;
                  Type = m_Tar.ParseDest(DestStr, out DestId);

                  string CallingStr = "";
                  string CalledStr = "";
                  if (Type != null && DestId != null)
                  {
                    if (m_Tar.SetElement("CP_IE_CALLING_ADDRESS") > 0)
                    {
                      CallingStr = m_Tar.GetStrOfElement(' ', ')');
                    }
                    if (m_Tar.SetElement("CP_IE_CALLED_ADDRESS") > 0)
                    {
                      CalledStr = m_Tar.GetStrOfElement(' ', ')');
                    }
                    string ss = "IN calling:" + CallingStr + "#IN called:" + CalledStr;

                    // give all extra info for this cr
                    if (m_LastStpRouterExtra.ContainsKey(Stp.GetValue(Rec.Time).Value))
                    {
                      // The extra text is stored under the call value at this record's time; a
                      // later router destination reads and then nulls this entry.
                      m_LastStpRouterExtra[Stp.GetValue(Rec.Time).Value] = ss;
                    }
                    else
                    {
                      m_LastStpRouterExtra.Add(Stp.GetValue(Rec.Time).Value, ss);
                    }
                  }
                }
              }
            }
          }
        }
      }
      else if (m_Tar.IsMessage("CCR_ROUTE_CONF"))
      {
        if (m_Tar.SetElement("CCR_IE_ADR") > 0)
        {
          int? Id = m_Tar.GetNumOfElement("Tid:", false);

          if (Id != null)
          {
            TraceAddress StpA = GetAddress(typeof(Stp), Id.Value);
            if (StpA != null)
            {

              Stp Stp = (Stp)StpA;

              string DstSt;
              CCRDest Dest;
              int? Dst;

              // From here Id holds the call value at this record's time, which is the key used for
              // all per-call maps.
              Id = Stp.GetValue(Rec.Time).Value;

              // The handle only has to be present; the record is ignored without it.
              int? Handle = m_Tar.GetNumOfElement("Handle:", true);

              if (Handle != null)
              {
                int? Par;
                string Type;

                DstSt = m_Tar.GetStrOfElement("Dest:");
                // Non-null only when the destination text has a numeric "Dest:PORT[" part; that
                // number becomes a VirtAddr linked under the destination.
                Dst = m_Tar.GetNumOfElement("Dest:PORT[", false);

                if (DstSt != null)
                {
                  //Get Dest Id and type
                  int? DstId;

                  DstId = null;
                  Type = m_Tar.ParseDest(DstSt, out DstId);

                  if (Type != null)
                  {
                    Dest = null;
                    string ServiceName = "";
                    // A destination with no numeric id is a named service; the name comes from the
                    // string overload of ParseDest.
                    if (DstId == null)
                    {
                      m_Tar.ParseDest(DstSt, out ServiceName);
                    }

                    //The Id of the prev's message Dest always comes from the CC_IE_DESTINATION_TIMER
                    //so lets take it to other Dest.

                    foreach (int i in m_LastBinded[Id.Value])
                    {
                      Dest = (CCRDest)GetAddress(i);
                      if (Type != "SERVICE")
                      {
                        if ((int)Dest.Value[1] == (DstId == null ? 0 : (int)DstId) && (DstId == null ? false : true) && (string)Dest.Value[2] == Type)
                        {
                          if (Type == "RING_TAB" || Type == "BUNDLE")
                            break;
                          else
                          {
                            m_LastBinded[Id.Value].Remove(i);
                            break;
                          }
                        }
                      }
                      else
                      {
                        if ((string)Dest.Value[1] == ServiceName && (string)Dest.Value[2] == Type)
                        {
                          m_LastBinded[Id.Value].Remove(i);
                          break;
                        }
                      }
                      // Reset on a mismatch so that after the loop a null Dest means no queued
                      // destination matched.
                      Dest = null;

                    }

                    if (Dest == null)
                    {
                      // A new numbered destination is created when no accept chain exists or its
                      // end has already been used; otherwise the first confirmation reuses the
                      // chain end (user, station or port) and sets m_WasLinked so later ones
                      // create new destinations.
                      if (Stp.m_LastLink == -1 || Stp.m_WasLinked)
                      {
                        if (DstId == null)
                        {
                          Dest = GetAddress(typeof(CCRDest), Rec, Id.Value, ServiceName, Type, m_LastTo[Id.Value]++) as CCRDest;
                        }
                        else
                        {
                          Dest = GetAddress(typeof(CCRDest), Rec, Id.Value, DstId.Value, Type, m_LastTo[Id.Value]++) as CCRDest;
                        }
                        Dest.SetEndTime(m_Tar.GetTime());
                        if (Stp.m_LastLink == -1)
                        {
                          // Only a call without an accept chain gets this destination through
                          // TryLinkFirst; otherwise the new destination is joined only as a parent
                          // of the children added below.
                          Stp.TryLinkFirst(Dest);
                        }
                      }
                      else
                      {
                        Stp.m_WasLinked = true;
                        Dest = GetAddress(Stp.m_LastLink) as CCRDest;
                      }
                    }

                    if (Dst != null)
                    {
                      VirtAddr Vrt = GetAddress(typeof(VirtAddr), Rec, Dst.Value) as VirtAddr;
                      Dest.Link(Vrt);
                    }

                    if (m_Tar.SetElement("CC_IE_DESTINATION_ID_EX") > 0)
                    {
                      foreach (string Str1 in m_Tar.GetStrsOfElement())
                      {
                        Par = null;

                        Type = m_Tar.ParseDestEx(Str1, "Par:", out ServiceName, out Par);

                        int IntS = -1;

                        int.TryParse(ServiceName, out IntS);
                        int? DstId1 = IntS != -1 ? IntS : (int?)null;

                        DstId = DstId1;

                        ParseDest(DstId, Type, Par, Str1, Rec, Dest, Stp, Id.Value, ServiceName);
                      }
                    }
                    else if (m_Tar.SetElement("CC_IE_DESTINATION_ID") > 0)
                    {
                      foreach (string Str1 in m_Tar.GetStrsOfElement())
                      {
                        DstId = null;

                        Type = m_Tar.ParseDest(Str1, out ServiceName);

                        int IntS = -1;

                        int.TryParse(ServiceName, out IntS);

                        int? DstId1 = IntS != -1 ? IntS : (int?)null;

                        DstId = DstId1;

                        int? DSROPar = null;
                        ParseDest(DstId, Type, DSROPar, Str1, Rec, Dest, Stp, Id.Value, ServiceName);
                      }
                    }
                    else if (m_Tar.SetElement("CC_IE_DESTINATION_TIMER") > 0)
                    {
                      // With no explicit destination list, Dest waits in m_LastBinded so the next
                      // confirmation reuses it as its parent.
                      m_LastBinded[Id.Value].Add(Dest.Id);
                    }
                  }
                }
              }
            }
          }
        }
      }
      else if (m_Tar.IsMessage("CCR_ROUTE_NOT_ENOUGHT_CONF"))
      {
        if (m_Tar.SetElement("CCR_IE_ADR") > 0)
        {
          int? Id = m_Tar.GetNumOfElement("Tid:", false);

          if (Id != null)
          {
            Stp Stp = GetAddress(typeof(Stp), Id.Value) as Stp;
            if (Stp != null)
            {
              TraceAddress[] Arr = Stp.GetLinked(typeof(CCRDest));
              if (Arr != null)
              {
                TraceAddress Arr1 = Arr[0];
                Stp.RemoveLinked(typeof(CCRDest));

                Stp.m_WasLinked = false;
                if(Stp.m_FirstLink != -1)
                {
                  CCRDest Ccr = GetAddress(Stp.m_FirstLink) as CCRDest;
                  Stp.Link(Ccr);
                }
                

              }

              m_LastBinded[Id.Value].Clear();
              m_LastTo[Id.Value] = 0;
            }
          }
        }
      }
    }

    /// <summary>
    /// Records that the TID transaction joined another one at this record's time; m_StpJoins is
    /// reached through the Stp type, so the map is static, and a later join for the same TID
    /// overwrites the earlier one.
    /// </summary>
    void AnalyzeCpmMess(TraceRecord Rec)
    {
      m_Tar.Begin(Rec);

      if (m_Tar.IsMessage("CPM_TRANSACTION_JOIN_REQ"))
      {
        if (m_Tar.SetElement("CP_IE_TID") > 0)
        {
          int? Id = m_Tar.GetNumOfElement("TID:", true);
          if (Id != null)
          {
            if (m_Tar.SetElement("CP_IE_JOIN_TRANS_ID") > 0)
            {
              int? JoinId = m_Tar.GetNumOfElement("TID:", true);

              if (JoinId != null)
              {
                Stp.m_StpJoins[Id.Value] = new StpJoin(JoinId.Value, Rec.Time);
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Creates one child CCRDest under From, numbered from m_LastTo, and queues it in m_LastBinded
    /// for later matching. When From is a ROUTER, it adds extras: the DB key id or "Default", the
    /// stored IN addresses, and the OUT calling and called addresses. For BUNDLE and RING_TAB
    /// parents it adds the Par value.
    /// </summary>
    private void ParseDest(int? Id, string Type, int? Par, string Str, TraceRecord Rec, CCRDest From, Stp Stp, int Tid, string Sid)
    {
      if (Type != null)
      {
        Id = Id == null ? -1 : Id;
        // Tid is overwritten with the call value at this record's time, so the value the caller
        // passed is not used as the map key.
        Tid = Stp.GetValue(Rec.Time).Value;

        CCRDest Csr ;

        if (Type == "SERVICE")
        {
          Sid = "";
          // For a service, the name is parsed again from the raw entry text and becomes the
          // destination's second value instead of a number.
          string Name = m_Tar.ParseDest(Str, out Sid);

          Csr = GetAddress(typeof(CCRDest), Rec, Stp.GetValue(Rec.Time).Value, Sid, Type, m_LastTo[Tid]++) as CCRDest;
        }
        else
        {
          Csr = GetAddress(typeof(CCRDest), Rec, Stp.GetValue(Rec.Time).Value, Id.Value, Type, m_LastTo[Tid]++) as CCRDest;
        }

        Csr.SetEndTime(m_Tar.GetTime());

        From.Link(Csr);
        m_LastBinded[Tid].Add(Csr.Id);

        if ((string)From.Value[2] == "ROUTER")
        {
          if (m_Tar.SetElement("CC_IE_DB_KEY_ID") > 0)
          {
            int? ik = m_Tar.GetNumOfElement("Id:", false);

            string strk = ik == null ? "Default" : ik.ToString();
            From.AddExtra(String.Format("{0}", strk));
          }
          else
          {
            From.AddExtra("Default");
          }

          string Ss;

          // Str is reused as the output; TryGetValue sets it to null when nothing was stored for
          // this call, which skips the IN extras.
          m_LastStpRouterExtra.TryGetValue(Stp.GetValue(Rec.Time).Value, out Str);
          if (Str != null)
          {
            string[] ss = Str.Split('#');
            if (ss != null)
            {
              foreach (string s in ss)
              {
                if (!string.IsNullOrEmpty(s))
                {
                  // The second argument is the first eight characters, for example "IN calli" for
                  // the calling text and "IN calle" for the called text.
                  From.AddExtra(s, s.Substring(0, 8));
                }
              }
            }
            // Tid equals the key read above, so the stored IN text is attached to one router
            // destination only.
            m_LastStpRouterExtra[Tid] = null;
          }

          if (m_Tar.SetElement("CP_IE_CALLING_ADDRESS") > 0)
          {
            Ss = m_Tar.GetStrOfElement(' ', ')');
            if(Ss != null)
              From.AddExtra("OUT calling:" + Ss, "OUT calling:");
          }

          if (m_Tar.SetElement("CP_IE_CALLED_ADDRESS") > 0)
          {
            Ss = m_Tar.GetStrOfElement(' ', ')');
            if (Ss != null)
              From.AddExtra("OUT called:" + Ss, "OUT called:");
          }
        }

        if (Par != null)
        {
          switch (From.Value[2] as string)
          {
            case "BUNDLE":
            case "RING_TAB":
              {
                // The first Par becomes its own extra, and later ones are appended to extra 0 with
                // a comma, so Par 1 then 2 give "0x1,0x2" under the 0x{0:x} format.
                if (From.IsNullExtra() == true)
                {
                  From.AddExtra(TraceAnalyzerUtils.PrintNum(Par.Value, "0x{0:x}"));
                }
                else
                {
                  From.AppendExtra("," + TraceAnalyzerUtils.PrintNum(Par.Value, "0x{0:x}"), 0);
                }
              }
              break;
          }
        }
      }
    }

    /// <summary>
    /// Dispatches one CP record. SETUP_IND creates the call (subject to filters), links it and
    /// resets its routing state. The two release messages set end times on a call in a setup state.
    /// SETUP_REQ creates the outbound call and links it under the call of its TID.
    /// </summary>
    public void AnalyzeCpMess(TraceRecord Rec)
    {
      m_Tar.Begin(Rec);

      if (m_Tar.IsMessage("CP_SETUP_IND"))
      {
        int? Cr = m_Tar.GetNumOf("CP_IE_CR(CR:", true);
        int? VirtAddrV = m_Tar.GetNumOf("IE_PS_VIRT_ADDR(", true);
        int? RtdCr = m_Tar.GetNumOf("CP_IE_RELATED_CR(CR:", true);
        int Ret = m_Tar.IndexOf("->", 0);

        if (Cr != null)
        {
          // In CR-only mode other CRs are never created, so they also vanish from the list and the
          // tree; for example, with m_Cr 5, a record for CR 6 is dropped.
          if (m_Preferences.m_CrActive && m_Preferences.m_CrOnly && m_Preferences.m_Cr >= 0 && Cr.Value != m_Preferences.m_Cr)
          {
            return;
          }

          // With the virtual-address filter on, a call is only created when it carries no virtual
          // address or the one set in the preferences.
          if (m_Preferences.m_VirtAddrActive && VirtAddrV != null && VirtAddrV.Value != m_Preferences.m_VirtAddr)
          {
            return;
          }

          TraceAddress StpA = (Stp)(GetAddress(typeof(Stp), Rec, Cr.Value));
          if (StpA != null)
          {
            Stp Stp = (Stp)StpA;
            if (VirtAddrV != null)
            {
              Stp.Link((VirtAddr)GetAddress(typeof(VirtAddr), Rec, VirtAddrV.Value));
            }
            if (RtdCr != null)
            {
              Stp RtdStp = GetAddress(typeof(Stp), RtdCr.Value) as Stp;
              if(RtdStp != null)
              {
                Stp.Link(RtdStp);
              }
            }
            Stp.Status = "SETUP_IND";

            string From = null;
            m_Tar.ParseMessage(out From);
            Stp.m_From = From;

            // A second setup indication for the same CR in one run starts its routing state afresh.
            m_LastBinded[Cr.Value] = new List<int>();
            m_LastTo[Cr.Value] = 0;
            m_LastRouting[Cr.Value] = 0;
          }
        }
      }
      else if (m_Tar.IsMessage("CP_RELEASE_CONF"))
      {
        int? Id = m_Tar.GetNumOf("CP_IE_CR(CR:", true);

        if (Id != null)
        {
          TraceAddress StpA = GetAddress(typeof(Stp), Id.Value);
          if (StpA != null)
          {
            Stp Stp = (Stp)StpA;
            if (Stp.Status == "SETUP_IND" || Stp.Status == "SETUP_REQ")
            {
              // The end time is applied both to the call and, through the type overload, to its
              // linked virtual address.
              Stp.SetEndTime(m_Tar.GetTime());
              Stp.SetEndTime(typeof(VirtAddr), m_Tar.GetTime());
            }
          }
        }
      }
      else if (m_Tar.IsMessage("CP_RELEASE_RESP"))
      {
        int? Id = m_Tar.GetNumOf("CP_IE_CR(CR:", true);

        if (Id != null)
        {
          TraceAddress StpA = GetAddress(typeof(Stp),Id.Value);
          if (StpA != null)
          {
            Stp Stp = (Stp)StpA;
            if (Stp.Status == "SETUP_IND" || Stp.Status == "SETUP_REQ")
            {
              Stp.SetEndTime(m_Tar.GetTime());
              Stp.SetEndTime(typeof(VirtAddr), m_Tar.GetTime());
            }
          }
        }
      }

      else if (m_Tar.IsMessage("CP_SETUP_REQ"))
      {
        int? CrId = m_Tar.GetNumOf("CP_IE_CR(CR:", true);
        int? Id = m_Tar.GetNumOf("CP_IE_TID(TID:", true);

        if (CrId != null)
        {
          Stp Stp = (Stp)GetAddress(typeof(Stp), Rec, CrId.Value);
          // Marks the outbound leg, which CreateWholeTree finds through the SETUP_REQ filter on
          // Stp links.
          Stp.Status = "SETUP_REQ";

          int? Virt = m_Tar.GetNumOf("IE_PS_VIRT_ADDR(", true);
          if (Virt != null)
          {
            VirtAddr Vrt = (VirtAddr)GetAddress(typeof(VirtAddr), Rec, Virt.Value);
            Stp.Link(Vrt);
          }
          if (Id != null)
          {
            Stp TidStp = GetAddress(typeof(Stp), Id.Value) as Stp;
            if (TidStp != null)
            {
              // Linking from the TID call to the new outbound call gives CreateWholeTree the step
              // from one leg to the next.
              TidStp.Link(Stp);
            }
          }
        }
      }
    }

    /// <summary>
    /// CC_DESTINATION_IND replaces Cpn with the origin address, keeping the old value when the text
    /// is missing. CC_INFO_IND appends called-address text to Cpn, so "12" followed by "34" gives
    /// "1234".
    /// </summary>
    public void AnalyzeCcMess(TraceRecord Rec)
    {
      m_Tar.Begin(Rec);

      if (m_Tar.IsMessage("CC_DESTINATION_IND"))
      {
        if (m_Tar.SetElement("CC_IE_ADR") > 0)
        {
          int? Tid = m_Tar.GetNumOfElement("TID:", true);
          if (Tid != null)
          {
            TraceAddress StpA = GetAddress(typeof(Stp), Tid.Value);
            if (StpA != null)
            {
              Stp Stp = (Stp)StpA;
              if (m_Tar.SetElement("CP_IE_ORIGIN_ADDRESS") > 0)
              {
                string DestStr = null;

                Stp.Cpn = (DestStr = m_Tar.GetStrOfElement(":", ']')) == null ? Stp.Cpn : DestStr;
              }
            }
          }
        }
      }
      else if (m_Tar.IsMessage("CC_INFO_IND"))
      {
        if (m_Tar.SetElement("CC_IE_ADR") > 0)
        {
          int? Tid = m_Tar.GetNumOfElement("TID:", true);
          if (Tid != null)
          {
            TraceAddress StpA = GetAddress(typeof(Stp), Tid.Value);
            if (StpA != null)
            {
              Stp Stp = (Stp)StpA;
              if (m_Tar.SetElement("CP_IE_CALLED_ADDRESS") > 0)
              {
                string DestStr = null;

                Stp.Cpn = Stp.Cpn + ((DestStr = m_Tar.GetStrOfElement(":", ']')) == null ? "" : DestStr);
              }
            }
          }
        }
      }
    }

    public override void Display()
    {
      // Uses the time format from the trace manager's preferences; rows are added or updated but
      // never removed here.
      RefreshStpListView(this, m_List, m_ListItems, m_Tm.m_Preferences.m_TimeType);
    }
  }
}
