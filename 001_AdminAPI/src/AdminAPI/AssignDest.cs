/*
 * Describes the kinds of destination a record can point to and binds them to editors: one bit per
 * kind, combined masks per editing context, and a table of definitions built once by the static
 * constructor. A destination is stored in two columns: a type column holding a definition's
 * EnumId, and an id column holding a Decimal key where -1 means none. CCAssignDest drives a pair
 * of form combo boxes, and FastDataGridDestType with FastDataGridDestId drive a pair of grid
 * columns. In both, the chosen type decides which parameter table or service list fills the id
 * choices, and changing the type resets the id to -1. Parameter tables are reached as dest_par
 * plus each definition's Par offset, and these offsets follow the order of the tables that
 * CCDest.AddParams adds.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;

using Wrapper;
using CommonUtils;

namespace AdminAPI
{
    //-------------------------------------------------------------------------
    // Classes and methods to assign destination parameters
    //-------------------------------------------------------------------------
    // bity v cislech 'dest_masks' maji velice specialni vyznam
    // TD_
    // 0x00000001 = 1         = Default
    // 0x00000002 = 2         = Disabled
    // 0x00000004 = 4         = Autoclip
    // 0x00000008 = 8         = User
    // 0x00000010 = 16        = Station
    // 0x00000020 = 32        = Port
    // 0x00000040 = 64        = RingGroup
    // 0x00000080 = 128       = Bundle
    // 0x00000100 = 256       = Router
    // 0x00000200 = 512       = ComplexRouter
    // 0x00000400 = 1024      = Address
    // 0x00000800 = 2048      = RingTab
    // 0x00001000 = 4096      = Origin
    // 0x00002000 = 8192      = Service
    // 0x00004000 = 16384     = Disa
    // 0x00008000 = 32768     = Bio
    // 0x00010000 = 65536     = EVoiceMail
    // 0x00020000 = 131072    = Modem
    // 0x00040000 = 262144    = Aux
    // 0x00080000 = 524288    = PortType
    // 0x00100000 = 1048576   = StationType
    // 0x00200000 = 2097152   = Group
    // 0x00400000 = 4194304   = Any
    // 0x00800000 = 8388608   = EmailServer
    // 0x01000000 = 16777216  = VoiceMail
    // 0x02000000 = 33554432  = Set
    // 0x04000000 = 67108864  = White
    // 0x08000000 = 134217728 = Black
    // 0x10000000 = 268435456 = CallBack

    // destination masks
    static public class CCDest
    {
        /// <summary>
        /// Each kind owns a single bit. A definition is offered in a context when the context mask
        /// ANDed with the definition's Mask is nonzero, so a mask is simply the OR of the kinds it
        /// allows.
        /// </summary>
        public const uint Default = 0x00000001;
        public const uint Disabled = 0x00000002;
        public const uint Autoclip = 0x00000004;
        public const uint User = 0x00000008;
        public const uint Station = 0x00000010;
        public const uint Port = 0x00000020;
        public const uint RingGroup = 0x00000040;
        public const uint Bundle = 0x00000080;
        public const uint RouterNorm = 0x00000100;
        public const uint RouterComplex = 0x00000200;
        /// <summary>
        /// Router is RouterNorm | RouterComplex, that is 0x100 | 0x200 = 0x300, so testing a value
        /// against it matches either router kind.
        /// </summary>
        public const uint Router = 0x00000300;
        public const uint Address = 0x00000400;
        public const uint RingTab = 0x00000800;
        public const uint Origin = 0x00001000;
        public const uint Service = 0x00002000;
        public const uint Disa = 0x00004000;
        public const uint Bio = 0x00008000;
        public const uint EVoiceMail = 0x00010000;
        public const uint Modem = 0x00020000;
        public const uint Aux = 0x00040000;
        public const uint PortType = 0x00080000;
        public const uint StationType = 0x00100000;
        public const uint Group = 0x00200000;
        public const uint Any = 0x00400000;
        public const uint EmailServer = 0x00800000;
        public const uint VoiceMail = 0x01000000;
        public const uint Set = 0x02000000;
        public const uint White = 0x04000000;
        public const uint Black = 0x08000000;
        public const uint ObjCallBack = 0x10000000;
        /// <summary>
        /// Bit of the second STATION definition, whose ids come from the station table filtered to
        /// StationClass&lt;&gt;'EMAIL' (offset 18 in AddParams).
        /// </summary>
        public const uint NoEmailStation = 0x20000000;

        /// <summary>
        /// Each TD_ mask lists the kinds one editing context offers. Station and NoEmailStation
        /// both map to EnumId STATION, and the editors throw when an EnumId appears twice, so none
        /// of these masks combines the two bits.
        /// </summary>
        public const uint TD_RingGroup = Disabled | User | Station | Port | RingGroup | Bundle | RingTab | Disa | Bio | EmailServer;
        public const uint TD_Bundle = Default | Disabled | User | Station | Port | RingGroup | Bundle | RingTab | Service | Disa | EmailServer | VoiceMail;
        public const uint TD_Router = Default | Disabled | Autoclip | User | Station | Port | RingGroup | Bundle | RouterNorm | RouterComplex | RingTab | Origin | Service | Disa | Bio | Modem | Aux | EmailServer | VoiceMail | Set | ObjCallBack;
        public const uint TD_RouterDef = Default | Disabled | Autoclip | User | Station | Port | RingGroup | Bundle | RouterNorm | RouterComplex | RingTab | Origin | Service | Disa | Bio | Modem | Aux | VoiceMail | Set;
        public const uint TD_RouterTxt = Default | Disabled | Autoclip | User | Station | Port | RingGroup | Bundle | RouterNorm | RouterComplex | Service | Bio | Aux | EmailServer | Set | ObjCallBack;
        public const uint TD_RouterTxtDef = Default | Disabled | Autoclip | User | Station | Port | RingGroup | Bundle | RouterNorm | RouterComplex | Service | Bio | Aux | Set;
        public const uint TD_Disa = Default | RouterNorm | RouterComplex | Set;
        public const uint TD_DisaDef = Default | Disabled | Autoclip | User | Station | Port | RingGroup | Bundle | RouterNorm | RouterComplex | RingTab | Service | Disa | Bio | Aux | VoiceMail | Set;
        public const uint TD_Group = User | Station | Port | RingGroup | Bundle | RingTab | Service | Disa | Bio | Aux | EmailServer | VoiceMail;
        public const uint TD_RingTab = Autoclip | User | Station | Port | RingGroup | Bundle | RingTab | Service | Disa | Bio | Aux | VoiceMail;
        /// <summary>
        /// Forwarding contexts use NoEmailStation rather than Station, so their station lists leave
        /// out stations whose class is EMAIL.
        /// </summary>
        public const uint TD_Forwarding = Default | Disabled | User | Port | RingGroup | Bundle | Address | RingTab | Service | Disa | Bio | Aux | VoiceMail | NoEmailStation;

        public const uint TD_Properties = Default | Disabled | Autoclip | User | Station | Port | RingGroup | Bundle | RouterNorm | RouterComplex | RingTab | Service | Disa | Bio | Aux | VoiceMail | Set;
        public const uint TD_PropertiesRing = Default | Disabled | Autoclip | User | Station | Port | RingGroup | Bundle | RouterNorm | RouterComplex | RingTab | Service | Disa | Bio | Aux | VoiceMail | Set;
        public const uint TD_Conference = Default | RouterNorm | RouterComplex | Set;
        public const uint TD_ConferenceItem = Default | User | Station | Address;
        public const uint TD_EmailUser = Disabled | User | Station | Port | RingGroup | Bundle | RingTab | EmailServer | VoiceMail;
        public const uint TD_EmailPort = Disabled | User | Station | Port | RingGroup | Bundle | RingTab | EmailServer | VoiceMail;
        public const uint TD_Message = Default | Disabled | Autoclip | Station | Port | RingGroup | Bundle | RouterNorm | RouterComplex | Service | EmailServer | Set | ObjCallBack;
        public const uint TD_CFExceptions = Disabled | User | Station | Port | RingGroup | Bundle | RingTab | Service | Disa | Bio | Aux | VoiceMail | White | Black;
        public const uint TD_Set = Default | Autoclip | User | Station | Port | RingGroup | Bundle | RouterNorm | RouterComplex | RingTab | Service | Disa | Bio | Modem | Aux | EmailServer | Set;
        public const uint TD_Tels = Default | User | Station | Port | RingGroup | Bundle | RingTab | Service | Disa | Bio | Aux | VoiceMail | White | Black;
        public const uint TD_ACRouter = Default | Disabled | Autoclip | User | Station | RingGroup | Bundle | RouterNorm | RouterComplex | RingTab | Origin | Service | Disa | Bio | Aux | EmailServer | VoiceMail | Set;
        public const uint TD_ACRouterAddress = Default | Port | RingGroup | Bundle | RouterNorm | RouterComplex | RingTab | Service | EmailServer | Set;
        /// <summary>
        /// Identification and pattern masks also allow the type and group kinds (PortType,
        /// StationType, Group, Any), which the destination masks above leave out.
        /// </summary>
        public const uint TD_Identify = User | Station | Port | PortType | StationType | Group | Any;
        public const uint TD_FWExceptionsDest = Default | Disabled | User | Port | RingGroup | Bundle | RingTab | Service | Disa | Bio | Aux | VoiceMail | White | Black | NoEmailStation;
        public const uint TD_FWExceptions = Default | User | Port | PortType | StationType | Group | NoEmailStation;
        public const uint TD_RingPatterns = User | Station | Port | Address | PortType | StationType | Group;
        public const uint TD_Routing = Default | Disabled | Autoclip | User | Station | Port | RingGroup | Bundle | RouterNorm | RouterComplex | RingTab | Service | Disa | Modem | VoiceMail | Set | ObjCallBack;
        public const uint TD_OutBio = Default | User | Station | Disa | Bio | Aux;
        public const uint TD_InBio = User | Station | Address;
        public const uint TD_OCBDestRing = Default | Disabled | RouterNorm | RouterComplex | Service | Disa | Set;
        public const uint TD_OCBDestRingOut = Default | Disabled | Autoclip | User | Station | Port | RingGroup | Bundle | RouterNorm | RouterComplex | RingTab | Service | Disa | VoiceMail | Set;
        public const uint TD_SmsNA = Default | Disabled | User | Station | Port | RingGroup | Bundle | RouterNorm | RouterComplex | Origin | Set | ObjCallBack;
        /// <summary>
        /// The smallest mask. Its editors offer only DISABLED, PORT and BUNDLE.
        /// </summary>
        public const uint TD_Emergency = Disabled | Port | Bundle;
        //-----------------------------------------------------------------------------

        static public List<CCDestDef> m_Dests;

        /// <summary>
        /// The tables of the destinations with the column that names their objects; a record found
        /// by CCGetDests is shown under this name.
        /// </summary>
        static public List<CCDestTableDef> m_TableDests = new List<CCDestTableDef>();

        /// <summary>
        /// Tables whose records CCGetDests never lists as holding a destination.
        /// </summary>
        static public List<string> m_MaskedTablesDests = new List<string>();

        /// <summary>
        /// Fills m_Dests in a fixed order. The arguments give the EnumId, the text key, the mask
        /// bit, the editor type, the name of the id column and the Par offset into the tables that
        /// AddParams adds. Entries typed Disabled, Address or None carry offset 0, which is never
        /// read because only StdPar entries use a table.
        /// </summary>
        static CCDest()
        {
            m_Dests = new List<CCDestDef>();
            m_Dests.Add(new CCDestDef("DEFAULT", "DEST_DEFAULT", Default, CCDestType.Disabled, "", 0));
            m_Dests.Add(new CCDestDef("DISABLED", "DEST_DISABLED", Disabled, CCDestType.Disabled, "", 0));
            m_Dests.Add(new CCDestDef("AUTOCLIP", "DEST_AUTOCLIP", Autoclip, CCDestType.StdPar, "Id", 0));
            m_Dests.Add(new CCDestDef("USER", "DEST_USER", User, CCDestType.StdPar, "Id", 1));
            m_Dests.Add(new CCDestDef("STATION", "DEST_STATION", Station, CCDestType.StdPar, "Id", 2));
            m_Dests.Add(new CCDestDef("PORT", "DEST_PORT", Port, CCDestType.StdPar, "Id", 3));
            m_Dests.Add(new CCDestDef("RING_GROUP", "DEST_RING_GROUP", RingGroup, CCDestType.StdPar, "Id", 4));
            m_Dests.Add(new CCDestDef("BUNDLE", "DEST_BUNDLE", Bundle, CCDestType.StdPar, "Id", 5));
            m_Dests.Add(new CCDestDef("ROUTER", "DEST_ROUTER", RouterNorm, CCDestType.StdPar, "Id", 6));
            m_Dests.Add(new CCDestDef("ADDRESS", "DEST_ADDRESS", Address, CCDestType.Address, "", 0));
            m_Dests.Add(new CCDestDef("RING_TAB", "DEST_RING_TAB", RingTab, CCDestType.StdPar, "Id", 7));
            m_Dests.Add(new CCDestDef("ORIGIN", "DEST_ORIGIN", Origin, CCDestType.Disabled, "", 0));
            m_Dests.Add(new CCDestDef("SERVICE", "DEST_SERVICE", Service, CCDestType.Service, "", 0));
            m_Dests.Add(new CCDestDef("DISA", "DEST_DISA", Disa, CCDestType.StdPar, "Id", 8));
            // BIO and AUX look up their rows by Cfg_Id instead of Id, and FastDataGridDestId
            // builds its row filter from this name.
            m_Dests.Add(new CCDestDef("BIO", "DEST_BIO", Bio, CCDestType.StdPar, "Cfg_Id", 9));
            m_Dests.Add(new CCDestDef("EVOICEMAIL", "DEST_EVOICEMAIL", EVoiceMail, CCDestType.Disabled, "Id", 0));
            m_Dests.Add(new CCDestDef("MODEM", "DEST_MODEM", Modem, CCDestType.StdPar, "Id", 10));
            m_Dests.Add(new CCDestDef("AUX", "DEST_AUX", Aux, CCDestType.StdPar, "Cfg_Id", 11));
            m_Dests.Add(new CCDestDef("PORT_TYPE", "DEST_PORT_TYPE", PortType, CCDestType.StdPar, "Id", 12));
            m_Dests.Add(new CCDestDef("STATION_TYPE", "DEST_STATION_TYPE", StationType, CCDestType.StdPar, "Id", 13));
            m_Dests.Add(new CCDestDef("GROUP", "DEST_GROUP", Group, CCDestType.StdPar, "Id", 14));
            m_Dests.Add(new CCDestDef("ANY", "DEST_ANY", Any, CCDestType.Disabled, "", 0));
            m_Dests.Add(new CCDestDef("EMAIL_SERVER", "DEST_EMAIL_SERVER", EmailServer, CCDestType.Disabled, "", 0));
            // VOICEMAIL reuses offset 1, so its id choices come from CCT_USERS, shown by Name only
            // because its text key is not DEST_USER.
            m_Dests.Add(new CCDestDef("VOICEMAIL", "DEST_VOICEMAIL", VoiceMail, CCDestType.StdPar, "Id", 1));
            m_Dests.Add(new CCDestDef("SET", "DEST_SET", Set, CCDestType.StdPar, "Id", 15));
            m_Dests.Add(new CCDestDef("WHITE", "DEST_WHITE", White, CCDestType.Disabled, "", 0));
            m_Dests.Add(new CCDestDef("BLACK", "DEST_BLACK", Black, CCDestType.Disabled, "", 0));
            m_Dests.Add(new CCDestDef("OBJCALLBACK", "DEST_OBJCALLBACK", ObjCallBack, CCDestType.StdPar, "Id", 16));
            m_Dests.Add(new CCDestDef("COMPLEX_ROUTER", "DEST_COMPLEX_ROUTER", RouterComplex, CCDestType.StdPar, "Id", 17));
            // Same EnumId and text as the Station entry but a different bit and offset 18. A mask
            // picks one of the two, and GetDestDef("STATION") finds the earlier, unfiltered entry.
            m_Dests.Add(new CCDestDef("STATION", "DEST_STATION", NoEmailStation, CCDestType.StdPar, "Id", 18));
            // EMERGENCY and AUTOCLIP_REC have mask 0, so no mask test ever selects them. They can
            // be reached only by enum id through GetDestDef.
            m_Dests.Add(new CCDestDef("EMERGENCY", "", 0, CCDestType.None, "", 0));
            m_Dests.Add(new CCDestDef("AUTOCLIP_REC", "", 0, CCDestType.None, "", 0)); // analogicky EMERGENCY
        }

        /// <summary>
        /// Registers on the view every table an id list can draw from and returns the position of
        /// the first one. Each definition's Par counts from that position in call order: AUTOCLIP's
        /// 0 reaches CCT_AC_ROUTERS and DISA's 8 reaches SST_DISAS. Reordering or inserting calls
        /// therefore shifts every offset in the static constructor.
        /// </summary>
        static public int AddParams(DbBasicView view)
        {
            int pos = view.AddNeededPar("CCT_AC_ROUTERS", "", "Name");
            // InternalNumber is loaded because user entries are shown as "Name (InternalNumber)".
            view.AddNeededPar("CCT_USERS", "", "Name,InternalNumber");
            // Contact_pInfo is loaded because station entries are shown as "Name (Contact_pInfo)".
            view.AddNeededPar("CCT_STATIONS", "", "Name,Contact_pInfo");
            view.AddNeededPar("CCT_PORTS", "", "Name");
            view.AddNeededPar("CCT_RING_GROUPS", "", "Name");
            view.AddNeededPar("CCT_BUNDLES", "", "Name");
            view.AddNeededPar("CCT_ROUTERS", "", "Name");
            view.AddNeededPar("CCT_RING_TABS", "", "Name");
            view.AddNeededPar("SST_DISAS", "", "Name");
            view.AddNeededPar("SST_BIOS", "", "Name");
            view.AddNeededPar("SST_MODEMS", "", "Name");
            view.AddNeededPar("SST_AUXS", "", "Name");
            view.AddNeededPar("CCT_PORT_TYPES", "", "Name");
            view.AddNeededPar("CCT_STATION_TYPES", "", "Name");
            view.AddNeededPar("CCT_GROUPS", "", "Name");
            view.AddNeededPar("CCT_SETS", "", "Name");
            view.AddNeededPar("SST_OBJCALLBACKS", "", "Name");
            view.AddNeededPar("CCT_COMPLEX_ROUTERS", "", "Name");
            // Offset 18, the station table again but restricted to StationClass<>'EMAIL', serving
            // the NoEmailStation definition.
            view.AddNeededPar("CCT_STATIONS", "", "Name,Contact_pInfo,StationClass", "StationClass<>'EMAIL'", "Name");
            return pos;
        }

        /// <summary>
        /// Linear search returning the first definition whose EnumId matches, or null for an
        /// unknown id. The order of m_Dests therefore decides which of the two STATION entries is
        /// returned.
        /// </summary>
        static public CCDestDef GetDestDef(string enumId)
        {
            foreach (CCDestDef dest_def in m_Dests)
            {
                if (dest_def.EnumId == enumId)
                {
                    return dest_def;
                }
            }
            return null;
        }

        /// <summary>
        /// Inserts the type item at pos and the id item at pos + 1, each 200 wide, named from one
        /// stem: column "Dest" gives Dest_Type and Dest_Id. Each item is given the other's column
        /// name. The type item needs it to reset the id, and the id item needs it to learn which
        /// kind of row to list.
        /// </summary>
        static public void AddToFastDataGrid(DbAssignFastDataGrid grid, int pos, uint mask, int dest_par, string caption_dest_type, string caption_dest_id, string column)
        {
            FastDataGridDestType item_dest_type = new FastDataGridDestType(column + "_Id", mask);
            item_dest_type.ColumnName = column + "_Type";
            item_dest_type.HeaderText = caption_dest_type;
            item_dest_type.Width = 200;
            grid.m_Grid.Items.Insert(pos, item_dest_type);
            FastDataGridDestId item_dest_id = new FastDataGridDestId(grid, dest_par, column + "_Type", mask);
            item_dest_id.ColumnName = column + "_Id";
            item_dest_id.HeaderText = caption_dest_id;
            item_dest_id.Width = 200;
            grid.m_Grid.Items.Insert(pos + 1, item_dest_id);

        }

        /// <summary>
        /// Same pairing with column names passed explicitly and no width set.
        /// </summary>
        static public void AddToFastDataGrid(DbAssignFastDataGrid grid, int pos, uint mask, int dest_par, string caption_dest_type, string caption_dest_id, string column_type, string column_id)
        {
            FastDataGridDestType item_dest_type = new FastDataGridDestType(column_id, mask);
            item_dest_type.ColumnName = column_type;
            item_dest_type.HeaderText = caption_dest_type;
            grid.m_Grid.Items.Insert(pos, item_dest_type);
            FastDataGridDestId item_dest_id = new FastDataGridDestId(grid, dest_par, column_type, mask);
            item_dest_id.ColumnName = column_id;
            item_dest_id.HeaderText = caption_dest_id;
            grid.m_Grid.Items.Insert(pos + 1, item_dest_id);
        }
        
        /// <summary>
        /// Adds only the type item. A caller pairing it with AddToFastDataGridId has to pass the
        /// same column_type and column_id to both calls.
        /// </summary>
        static public void AddToFastDataGridType(DbAssignFastDataGrid grid, int pos, uint mask, string caption_dest_type, string column_type, string column_id)
        {
            FastDataGridDestType item_dest_type = new FastDataGridDestType(column_id, mask);
            item_dest_type.ColumnName = column_type;
            item_dest_type.HeaderText = caption_dest_type;
            grid.m_Grid.Items.Insert(pos, item_dest_type);
        }

        /// <summary>
        /// Adds only the id item, which reads the kind from column_type and the tables from
        /// dest_par plus each kind's offset.
        /// </summary>
        static public void AddToFastDataGridId(DbAssignFastDataGrid grid, int pos, uint mask, int dest_par, string caption_dest_id, string column_type, string column_id)
        {
            FastDataGridDestId item_dest_id = new FastDataGridDestId(grid, dest_par, column_type, mask);
            item_dest_id.ColumnName = column_id;
            item_dest_id.HeaderText = caption_dest_id;
            grid.m_Grid.Items.Insert(pos, item_dest_id);
        }

    }

    /// <summary>
    /// Keeps a type combo box and an id combo box in step over one parameter of a view. The type
    /// list holds the kinds allowed by a mask. Each type change refills and enables the id list,
    /// and a change the user makes also clears the stored id.
    /// </summary>
    public class CCAssignDest
    {
        protected DbAssignComboBox m_ComboBoxType;
        protected AssignDestIdComboBox m_ComboBoxId;
        protected DbBasicView m_View;
        protected CCAssignAddress m_AssignAddress;
        /// <summary>
        /// Parameter whose first row holds the type and id columns that TypeUserValueChange resets.
        /// </summary>
        protected int m_Par;
        /// <summary>
        /// Base table position, normally the value returned by CCDest.AddParams. The id list uses
        /// m_DestPar + Par of the chosen kind.
        /// </summary>
        protected int m_DestPar;
        protected string m_DestType;
        protected string m_DestId;

        /// <summary>
        /// When true, a Service type adds a -100 COMMON_ADD entry after the none entry. It is read
        /// on each type change, so it takes effect from the next refill.
        /// </summary>
        public bool m_GenerateAdd;

        /// <summary>
        /// Kinds allowed by the mask, keyed by EnumId. Looking up the selected type value here
        /// gives its definition.
        /// </summary>
        public Dictionary<string, CCDestDef> m_Dests;

        /// <summary>
        /// Backing flag for Enabled. It starts true and caps what TypeValueChange enables once a
        /// type is chosen.
        /// </summary>
        protected bool m_Enabled;

        /// <summary>
        /// Setting Enabled reruns TypeValueChange with the current type so that both boxes and the
        /// address editor take on the new state at once.
        /// </summary>
        public bool Enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; if (m_ComboBoxType != null) TypeValueChange(m_ComboBoxType.GetSelectedValue()); }
        }

        /// <summary>
        /// The id box is created and registered with the view before the type box, and the type
        /// handlers are attached only after every type entry is in place.
        /// </summary>
        private void Initialize(DbBasicView view, ComboBox combo_box_type, Label caption_type, ComboBox combo_box_id, Label caption_id, CCAssignAddress address, int dest_par, int par, string dest_type, string dest_id, uint dest_mask)
        {
            m_Enabled = true;

            m_DestType = dest_type;
            m_DestId = dest_id;

            m_Par = par;
            m_DestPar = dest_par;
            m_View = view;
            m_AssignAddress = address;

            // The type list is sorted, so its order does not depend on dictionary order. The id
            // list keeps insertion order, so the none entry stays first and table rows keep their
            // order.
            combo_box_type.Sorted = true;
            combo_box_id.Sorted = false;

            m_ComboBoxId = new AssignDestIdComboBox(view, combo_box_id, caption_id, par, dest_id);
            view.AddAssign(m_ComboBoxId);

            m_Dests = new Dictionary<string, CCDestDef>();
            m_ComboBoxType = new DbAssignComboBox(view, combo_box_type, caption_type, par, dest_type);

            // Duplicate EnumIds in the mask throw. For example, a mask holding both Station and
            // NoEmailStation fails here because both entries are STATION.
            foreach (CCDestDef dest_def in CCDest.m_Dests)
            {
                if ((dest_mask & dest_def.Mask) != 0)
                {
                    if (m_Dests.ContainsKey(dest_def.EnumId))
                    {
                        throw new SystemException(string.Format("Enum value '{0}' cannot be declared twice in one assign.", dest_def.EnumId));
                    }
                    m_Dests.Add(dest_def.EnumId, dest_def);
                }
            }

            foreach (KeyValuePair<string, CCDestDef> dest_item in m_Dests)
            {
                if ((dest_mask & dest_item.Value.Mask) != 0)
                {
                    m_ComboBoxType.AddConstFiller(dest_item.Key, dest_item.Value.Text, true);
                }
            }
            m_ComboBoxType.ValueChanged += new WrapperObjectDel(TypeValueChange);
            m_ComboBoxType.UserValueChanged += new WrapperObjectDel(TypeUserValueChange);
            view.AddAssign(m_ComboBoxType);
        }

        //-----------------------------------------------------------------------------
       public CCAssignDest(DbBasicView view, ComboBox combo_box_type, Label caption_type, ComboBox combo_box_id, Label caption_id, CCAssignAddress address, int dest_par, int par, string dest_name, uint dest_mask)
       {
            // Derives both column names from one stem: "Dest" gives Dest_Type and Dest_Id.
            Initialize(view, combo_box_type, caption_type, combo_box_id, caption_id, address, dest_par, par, dest_name + "_Type", dest_name + "_Id", dest_mask);
        }
        //-----------------------------------------------------------------------------
        public CCAssignDest(DbBasicView view, ComboBox combo_box_type, Label caption_type, ComboBox combo_box_id, Label caption_id, CCAssignAddress address, int dest_par, int par, string dest_type, string dest_id, uint dest_mask)
        {
            Initialize(view, combo_box_type, caption_type, combo_box_id, caption_id, address, dest_par, par, dest_type, dest_id, dest_mask);            
        }
        //-----------------------------------------------------------------------------
        private void TypeValueChange(object val)
        {
            // The value is the selected EnumId, or null when no type is chosen.
            string enum_name = (string)val;
            CCDestDef dest;

            if (enum_name == null)
            {
                // With no type, the type box is enabled even when Enabled is false, while the id
                // box and the address editor are switched off.
                m_ComboBoxType.Enabled = true;
                m_ComboBoxId.Enabled = false;
                if (m_AssignAddress != null)
                {
                    m_AssignAddress.Enabled = false;
                }
            }
            else
            {
                // The address editor is switched off first and switched back on below only for the
                // Address kind, so leaving that kind always disables it.
                if (m_AssignAddress != null)
                {
                    m_AssignAddress.Enabled = false;
                }
                m_ComboBoxType.Enabled = m_Enabled;
                m_ComboBoxId.Enabled = m_Enabled;
                // A type outside this box's mask gets the same disabled, none-only id list as a
                // kind that has no id.
                if (m_Dests.TryGetValue(enum_name, out dest))
                {
                    switch (dest.Type)
                    {
                        // These kinds need no id, so the list holds only -1 (COMMON_NONE) and the
                        // box stays disabled. Address hands the input to the address editor when
                        // there is one.
                        case CCDestType.None:
                        case CCDestType.Disabled:
                        case CCDestType.Address:
                            m_ComboBoxId.Enabled = false;
                            m_ComboBoxId.ItemsClear();
                            m_ComboBoxId.AddConstFiller(new Decimal(-1), "COMMON_NONE");
                            m_ComboBoxId.ItemsReset();
                            if (dest.Type == CCDestType.Address && m_AssignAddress != null)
                            {
                                m_AssignAddress.Enabled = true;
                            }
                            break;

                        // The id list is refilled from table m_DestPar + dest.Par after the none
                        // entry. For example, PORT with offset 3 lists CCT_PORTS by Name with
                        // values from its Id column.
                        case CCDestType.StdPar:
                            m_ComboBoxId.Enabled = m_Enabled;
                            m_ComboBoxId.ItemsClear();
                            m_ComboBoxId.AddConstFiller(new Decimal(-1), "COMMON_NONE");
                            
                            // Stations and users show two columns, formatted "{0} ({1})", matching
                            // the extra columns AddParams loads for them.
                            if (dest.Text == "DEST_STATION")
                            {
                                m_ComboBoxId.AddParCombinedFiller(m_DestPar + dest.Par, dest.IdName, "{0} ({1})", "Name,Contact_pInfo");
                            }
                            else if (dest.Text == "DEST_USER")
                            {
                                m_ComboBoxId.AddParCombinedFiller(m_DestPar + dest.Par, dest.IdName, "{0} ({1})", "Name,InternalNumber");
                            }
                            else
                            {
                                m_ComboBoxId.AddParFiller(m_DestPar + dest.Par, "Name", dest.IdName);                                
                            }
                            
                            m_ComboBoxId.ItemsReset();
                            break;

                        // Services come from the service list rather than a table. Only those with
                        // m_Router set whose m_Service name resolves in the SS_SERVICE enum are
                        // added, each valued by that enum's number.
                        case CCDestType.Service:
                            m_ComboBoxId.Enabled = m_Enabled;
                            m_ComboBoxId.ItemsClear();
                            m_ComboBoxId.AddConstFiller(new Decimal(-1), "COMMON_NONE");
                            if (m_GenerateAdd)
                            {
                                m_ComboBoxId.AddConstFiller(new Decimal(-100), "COMMON_ADD");
                            }

                            Decimal value;
                            ServiceDef[] services = Services.GetServices();
                            DbEnum enumServices = m_View.m_Accessor.GetEnumByName("SS_SERVICE");
                            // Without the SS_SERVICE enum the method returns after the fixed
                            // entries, so no service entry is added and ItemsReset is not called
                            // on this path.
                            if (enumServices == null)
                            {
                                return;
                            }
                            foreach (ServiceDef service_def in services)
                            {
                                if (service_def.m_Router && enumServices.GetValue(service_def.m_Service, out value))
                                {
                                    m_ComboBoxId.AddConstFiller(value, service_def.GetText());
                                }
                            }
                            m_ComboBoxId.ItemsReset();
                            break;
                    }
                }
                else
                {
                    m_ComboBoxId.Enabled = false;
                    m_ComboBoxId.ItemsClear();
                    m_ComboBoxId.AddConstFiller(new Decimal(-1), "COMMON_NONE");
                    m_ComboBoxId.ItemsReset();
                }
            }
        }

        /// <summary>
        /// Attached to UserValueChanged. It writes -1 into the id column of the first row of
        /// parameter m_Par. Switching from PORT with id 12 to BUNDLE therefore stores -1 instead of
        /// reading 12 as a bundle id. It does nothing when the type is null or the parameter view
        /// is missing.
        /// </summary>
        private void TypeUserValueChange(object val)
        {
            string enum_name = (string)val;

            if (enum_name == null)
            {
                return;
            }

            DataView par = m_View.GetNeededPar(null, m_Par);
            if (par == null)
            {
                return;
            }
            string item = m_DestId;

            // vynulovat id
            par[0].Row[item] = new Decimal(-1);
        }

    }

    /// <summary>
    /// Grid item for a type column. It shows the localized name of the stored EnumId, edits it
    /// through the grid's shared combo box, and clears the paired id column whenever the type
    /// actually changes.
    /// </summary>
    public class FastDataGridDestType : FastDataGridItem    
    {
        public uint m_Mask;
        /// <summary>
        /// Name of the paired id column that EndEdit sets to -1.
        /// </summary>
        public string m_DestId;
        /// <summary>
        /// Row captured by BeginEdit. EndEdit writes to it rather than to its own argument and then
        /// clears it.
        /// </summary>
        public DataRow m_Row;
        protected Dictionary<string, CCDestDef> m_Dests;

        /// <summary>
        /// Builds the allowed kinds the same way CCAssignDest does, including the throw on a
        /// duplicate EnumId.
        /// </summary>
        public FastDataGridDestType(string dest_id, uint mask)
        {
            m_Mask = mask;
            m_DestId = dest_id;

            m_Dests = new Dictionary<string, CCDestDef>();
            foreach (CCDestDef dest_def in CCDest.m_Dests)
            {
                if ((mask & dest_def.Mask) != 0)
                {
                    if (m_Dests.ContainsKey(dest_def.EnumId))
                    {
                        throw new SystemException(string.Format("Enum value '{0}' cannot be declared twice in one assign.", dest_def.EnumId));
                    }
                    m_Dests.Add(dest_def.EnumId, dest_def);
                }
            }
        }

        /// <summary>
        /// A type cell holding a known EnumId shows its translated text key. DBNull, a kind outside
        /// the mask or a missing column shows COMMON_NONE.
        /// </summary>
        public override string Get(DataRow row, bool edit)
        {
            if (ColumnPos != -1)
            {
                CCDestDef dest_def;
                if (row[ColumnPos] is string && m_Dests.TryGetValue((string)row[ColumnPos], out dest_def))
                {
                    return National.GetText(dest_def.Text);
                }
            }
            return National.GetText("COMMON_NONE");   
        }

        /// <summary>
        /// Editing is refused unless the cell already holds a string, so a DBNull type cannot be
        /// edited in the grid.
        /// </summary>
        public override bool BeginEdit(DataRow row)
        {
            if (Grid == null || ColumnPos == -1 || !(row[ColumnPos] is string))
            {
                return false;
            }
            Grid.SetComboBox();
            ComboBox cb = Grid.GetComboBox();
            object select_item = null;
            string enum_name = (string)row[ColumnPos];

            // pridani zaznamu
            cb.Items.Clear();
            // The combo box holds the CCDestDef objects themselves, so EndEdit can match the
            // selection by reference.
            foreach (KeyValuePair<string, CCDestDef> dest_item in m_Dests)
            {
                if ((dest_item.Value.Mask & m_Mask) != 0)
                {
                    cb.Items.Add(dest_item.Value);
                    if (dest_item.Key == enum_name)
                    {
                        select_item = dest_item.Value;
                    }
                }
            }

            // nastavim default value
            if (select_item != null)
            {
                // The current kind is preselected. If it is not offered, the first entry is
                // selected instead.
                cb.SelectedItem = select_item;                
            }
            else if (cb.Items.Count > 0)
            {
                cb.SelectedIndex = 0;
            }
    
            m_Row = row;

            return true;
        }

        /// <summary>
        /// Writes only when the selected kind differs from the stored one. The new EnumId and the
        /// -1 id go into the row in one BeginEdit/EndEdit pair, so the old id never stands beside
        /// the new type. Choosing the same kind leaves the id alone.
        /// </summary>
        public override void EndEdit(DataRow row)
        {
            if (m_Row == null || Grid == null || ColumnPos == -1)
            {
                return;
            }

            ComboBox cb = Grid.GetComboBox();
            foreach (KeyValuePair<string, CCDestDef> dest_item in m_Dests)
            {
                if (dest_item.Value == cb.SelectedItem && (string)m_Row[ColumnPos] != dest_item.Key)
                {
                    m_Row.BeginEdit();
                    m_Row[ColumnPos] = dest_item.Key;
                    m_Row[m_DestId] = new Decimal(-1);
                    m_Row.EndEdit();
                    break;
                }
            }
            m_Row = null;
        }
    }

    /// <summary>
    /// Grid item for an id column. The kind read from the paired type column decides whether the id
    /// is a table key, a service number or nothing, and so decides both the text shown and the
    /// choices offered.
    /// </summary>
    public class FastDataGridDestId : FastDataGridItem
    {
        /// <summary>
        /// Name of the paired type column. It is read by name on every Get and BeginEdit.
        /// </summary>
        public string m_DestType;
        /// <summary>
        /// Base table position. The table for a kind is m_DestPar + its Par.
        /// </summary>
        public int m_DestPar;
        public DbAssignFastDataGrid m_Grid;
        public DataRow m_Row;
        public DbAccessor m_Accesor;

        protected Dictionary<string, CCDestDef> m_Dests;

        public FastDataGridDestId(DbAssignFastDataGrid grid, int dest_par, string dest_type, uint mask)
        {
            m_Grid = grid;
            m_DestPar = dest_par;
            m_DestType = dest_type;
            
            m_Dests = new Dictionary<string, CCDestDef>();
            foreach (CCDestDef dest_def in CCDest.m_Dests)
            {
                if ((mask & dest_def.Mask) != 0)
                {
                    if (m_Dests.ContainsKey(dest_def.EnumId))
                    {
                        throw new SystemException(string.Format("Enum value '{0}' cannot be declared twice in one assign.", dest_def.EnumId));
                    }
                    m_Dests.Add(dest_def.EnumId, dest_def);
                }
            }
        }

        /// <summary>
        /// The text depends on the kind: a table row's name, a service's translated text,
        /// COMMON_NONE, or empty text when the type or id cannot be read.
        /// </summary>
        public override string Get(DataRow row, bool edit)
        {
            CCDestDef dest_def;

            // A type cell holding DBNull shows as empty text.
            if (ColumnPos != -1 && row[m_DestType] is string && m_Dests.TryGetValue((string)row[m_DestType], out dest_def))
            {
                // A non-Decimal id, such as DBNull, shows as empty text.
                if (!(row[ColumnPos] is Decimal))
                {
                    return "";
                }

                Decimal val = (Decimal)row[ColumnPos];
                string name;

                switch (dest_def.Type)
                {
                    case CCDestType.StdPar:
                        // For example, USER with offset 1 reads the CCT_USERS table added by
                        // AddParams. A missing table shows empty text.
                        DataView par = m_Grid.GetNeededPar(m_DestPar + dest_def.Par);
                        if (par == null)
                        {
                            return "";
                        }

                        // Any negative id, not only -1, is shown as none.
                        if (val < 0)
                        {
                            return National.GetText("COMMON_NONE");
                        }
                        else
                        {
                            try
                            {
                                // The filter is the id column name joined to the value: IdName
                                // "Id" and value 12 give "Id=12", and BIO gives "Cfg_Id=12". No
                                // matching row shows COMMON_NONE.
                                DataRow[] rows = par.Table.Select(dest_def.IdName + "=" + val.ToString());
                                if (rows != null && rows.Length > 0)
                                {
                                    if (dest_def.Text == "DEST_STATION")
                                    {
                                        name = string.Format("{0} ({1})", (string)rows[0]["Name"], rows[0]["Contact_pInfo"]);
                                    }
                                    else if (dest_def.Text == "DEST_USER")
                                    {
                                        name = string.Format("{0} ({1})", (string)rows[0]["Name"], rows[0]["InternalNumber"]);
                                    }
                                    else
                                    {
                                        name = (string)rows[0]["Name"];         
                                    }
                                }
                                else
                                {
                                    return National.GetText("COMMON_NONE");
                                }
                            }
                            catch
                            {
                                return "";
                            }
                        }
                        break;

                    // The stored number is turned back into a service name through the SS_SERVICE
                    // enum and then into its ServiceDef. Each step that finds nothing shows
                    // COMMON_NONE.
                    case CCDestType.Service:
                        Services.GetServices();
                        DbEnum enumServices = m_Grid.GetView().m_Accessor.GetEnumByName("SS_SERVICE");
                        if (enumServices == null)
                        {
                            return National.GetText("COMMON_NONE");
                        }
                        string service_name = enumServices.GetName(val);

                        if (service_name != null)
                        {
                            ServiceDef service = Services.Get(service_name);
                            if (service != null)
                            {
                                return National.GetText(service.GetText());
                            }
                            else
                            {
                                return National.GetText("COMMON_NONE");
                            }
                        }
                        else
                        {
                            return National.GetText("COMMON_NONE");
                        }

                    // None, Disabled and Address kinds carry no id, so they always show
                    // COMMON_NONE.
                    default:
                        return National.GetText("COMMON_NONE");
                }

                // Only the StdPar case reaches this point with a name set.
                return name;
            }
            return "";
          }

        /// <summary>
        /// Fills the shared combo box with the choices for the row's current kind and preselects
        /// the stored id. It returns false, leaving the cell uneditable, for kinds that need no id,
        /// a missing table or an unreadable row.
        /// </summary>
        public override bool BeginEdit(DataRow row)
        {
            if (Grid == null || ColumnPos == -1)
            {
                return false;
            }

            ComboBox cb = Grid.GetComboBox();
            CCDestDef dest_def;
            object select_item = null;
            // An id cell holding DBNull is treated as the -1 "none" value.
            Decimal value = row[ColumnPos] is Decimal ? (Decimal)row[ColumnPos] : new Decimal(-1);
            cb.Items.Clear();

            if (row[m_DestType] is string && m_Dests.TryGetValue((string)row[m_DestType], out dest_def))
            {
                switch (dest_def.Type)
                {
                    case CCDestType.StdPar:
                        DataView par = m_Grid.GetNeededPar(m_DestPar + dest_def.Par);
                        if (par == null)
                        {
                            return false;
                        }

                        // The none entry is localized. Table entries are shown verbatim because
                        // their text is data.
                        Item item = new Item("COMMON_NONE", new Decimal(-1), true);
                        cb.Items.Add(item);
                        if (value < 0)
                        {
                            select_item = item;
                        }

                        foreach (DataRowView row_item in par)
                        {
                            try
                            {
                                if (dest_def.Text == "DEST_STATION")
                                {
                                    item = new Item(string.Format("{0} ({1})", (string)row_item.Row["Name"], row_item.Row["Contact_pInfo"]), (Decimal)row_item.Row[dest_def.IdName], false);
                                }
                                else if (dest_def.Text == "DEST_USER")
                                {
                                    item = new Item(string.Format("{0} ({1})", (string)row_item.Row["Name"], row_item.Row["InternalNumber"]), (Decimal)row_item.Row[dest_def.IdName], false);
                                }
                                else
                                {
                                    item = new Item((string)row_item.Row["Name"], (Decimal)row_item.Row[dest_def.IdName], false);          
                                }
                            }
                            catch
                            {
                                // One row with a missing column or a non-Decimal id aborts the
                                // whole edit.
                                return false;

                            }
                            cb.Items.Add(item);
                            // The entry whose value equals the stored id is preselected. With
                            // duplicate ids the last match wins.
                            if (item.m_Value == value)
                            {
                                select_item = item;
                            }
                        }
                        break;

                    case CCDestType.Service:
                        // Service entries are localized because GetText returns a text key, not a
                        // display name.
                        Item item_service = new Item("COMMON_NONE", new Decimal(-1), true);
                        cb.Items.Add(item_service);
                        if (value < 0)
                        {
                            select_item = item_service;
                        }
                        Decimal service;
                        ServiceDef[] services = Services.GetServices();
                        DbEnum enumServices = m_Grid.GetView().m_Accessor.GetEnumByName("SS_SERVICE");
                        if (enumServices == null)
                        {
                            // Without the SS_SERVICE enum only the none entry is offered, and
                            // m_Row and the combo box are not set up on this path.
                            return true;
                        }
                        foreach (ServiceDef service_def in services)
                        {
                            if (service_def.m_Router && enumServices.GetValue(service_def.m_Service, out service))
                            {
                                item = new Item(service_def.GetText(), service, true);
                                cb.Items.Add(item);
                                if (service == value)
                                {
                                    select_item = item;
                                }
                            }
                        }
                        break;

                    // None, Disabled and Address kinds have no id to choose.
                    default:
                        return false;

                }
            }
            else
            {
                return false;
            }
            
        // nastavim default value
            if (select_item != null)
            {
                cb.SelectedItem = select_item;                
            }
            else if (cb.Items.Count > 0)
            {
                cb.SelectedIndex = 0;
            }
    
            m_Row = row;
            // The combo box is handed to the grid only after it is filled and a selection is made.
            Grid.SetComboBox();

            return true;
        }

        /// <summary>
        /// Writes the selected entry's value, -1 for none, into the id column only. The type column
        /// is left unchanged.
        /// </summary>
        public override void EndEdit(DataRow row)
        {
            if (m_Row == null || Grid == null || ColumnPos == -1)
            {
                return;
            }
            ComboBox cb = Grid.GetComboBox();
            if (cb.SelectedItem != null && cb.SelectedItem is Item)
            {
                Item select_item = (Item)cb.SelectedItem;
                m_Row.BeginEdit();
                m_Row[ColumnPos] = select_item.m_Value;
                m_Row.EndEdit();
            }
            m_Row = null;
        }

        /// <summary>
        /// Combo box entry pairing a display text with the Decimal id it stands for. When
        /// m_Localize is set, the text is a key translated at display time.
        /// </summary>
        private class Item
        {
            public string m_Text;
            public Decimal m_Value;
            public bool m_Localize;
            public Item(string text, Decimal value, bool localize)
            {
                m_Text = text;
                m_Value = value;
                m_Localize = localize;
            }
            public override string ToString()
            {
                if (m_Localize)
                {
                    return National.GetText(m_Text);
                }
                else
                {
                    return m_Text;
                }
            }
        }
    }

    /// <summary>
    /// Combo entry with an object value. Its text is the main text, translated when m_Localize is
    /// set, followed by m_AdditionalText unchanged: key COMMON_NONE with " *" shows the translation
    /// of COMMON_NONE followed by " *".
    /// </summary>
    public class DestIdComboItem
    {
        public string m_NationalText;
        public string m_AdditionalText;
        public bool m_Localize = true;
        public object m_Value;

        public DestIdComboItem(string nationalText, string additionalText, object value, bool localize)
        {
            m_NationalText = nationalText;
            m_AdditionalText = additionalText;
            m_Localize = localize;
            m_Value = value;
        }

        public override string ToString()
        {
            if (m_Localize)
            {
                return National.GetText(m_NationalText) + m_AdditionalText;
            }
            else
            {
                return m_NationalText + m_AdditionalText;
            }
        }
    }
}
