/*
 * Holds the base record for addresses seen in a trace, plus a few concrete kinds of address. Each
 * TraceAddress keeps a value array, start, current and end times, a status and a Modified flag,
 * which the Status, time and FileName setters raise. Addresses link to each other by Id in both
 * directions; the ids are kept in a flat list and in a per-type map, and are turned back into
 * objects through the manager's m_AllAddress, so SetTraceMain must run before link lookups, time
 * printing or database-backed printing. Print methods resolve ids to names through database tables
 * when an accessor is set and preferences allow it, and otherwise fall back to the bare number.
 * CCRDest adds a typed destination with display text, a brush and extra text lines.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using Wrapper.TracePrint;

namespace Wrapper
{
	/// <summary>
    /// Base class for all addresses found in a trace
    /// </summary>
    abstract class TraceAddress
    {
        /// <summary>
        /// Format arguments are {0} for the looked-up column and {1} for the member id; the hex
        /// forms are chosen by GetCommonFormat when numbers are forced to hex.
        /// </summary>
        private const string m_CommonHexFormat = "{0} (0x{1:x})";
        private const string m_CommonDecFormat = "{0} ({1})";
        /// <summary>
        /// The name formats hold the same text as the common formats; PrintName uses these and
        /// Print uses the common ones.
        /// </summary>
        private const string m_CommonNameDecFormat = "{0} ({1})";
        private const string m_CommonNameHexFormat = "{0} (0x{1:x})";

		/// <summary>
        /// Address id
        /// </summary>
        public int Id;
        /// <summary>
        /// Positional values of the address; subclasses read fixed slots, for example CCRDest uses
        /// index 1 as the id and index 2 as the type string.
        /// </summary>
        protected object[] m_Value;
        protected string m_Status;
        protected uint m_StartTime;
        /// <summary>
        /// Current time of the address; the constructor starts it equal to the start time, and
        /// PrintTime prints it for any AddressTime other than Start or End.
        /// </summary>
        protected uint m_Time;
        /// <summary>
        /// Stays null while the address is open; PrintTime shows "inf" until it is set.
        /// </summary>
        protected uint? m_EndTime;
        protected string m_FileName;
        /// <summary>
        /// Set by the constructor and by tracked setters; only the Modified property can clear it.
        /// </summary>
        protected bool m_Modified;
        /// <summary>
        /// Ids of every directly linked address, of any type, with no duplicates when added through
        /// Link.
        /// </summary>
        private List<int> m_Links;
        private List<int> m_TraceIds;
        /// <summary>
        /// Ids grouped by the runtime type of the linked address; a type's key, once added, stays
        /// even after RemoveLinked empties its list.
        /// </summary>
        private Dictionary<Type, List<int>> m_TypeLinks;
        /// <summary>
        /// Manager that maps ids back to addresses and supplies preferences and time printing; it
        /// is null until SetTraceMain is called.
        /// </summary>
        private TraceAnalyzerManager m_Tm;
        /// <summary>
        /// When null, Print returns its default and GetColumnVal returns null, without touching any
        /// table.
        /// </summary>
        public DbAccessor m_Accessor;

		/// <summary>
        /// Value array of the address
        /// </summary>
        public object[] Value
        {
            // Returns the live array, so element changes made through it do not raise Modified.
            get
            {
                return m_Value;
            }
        }

        public string Status
        {
            get
            {
                return m_Status;
            }
            set
            {
                m_Status = value;
                m_Modified = true;
            }
        }

        public uint StartTime
        {
            get
            {
                return m_StartTime;
            }
            set
            {
                m_StartTime = value;
                m_Modified = true;
            }
        }

        public uint Time
        {
            get
            {
                return m_Time;
            }
            set
            {
                m_Time = value;
                m_Modified = true;
            }
        }

        public uint? EndTime
        {
            get
            {
                return m_EndTime;
            }
            set
            {
                m_EndTime = value;
                m_Modified = true;
            }
        }

        public string FileName
        {
            get
            {
                return m_FileName;
            }
            set
            {
                m_FileName = value;
                m_Modified = true;
            }
        }

        public bool Modified
        {
            get
            {
                return m_Modified;
            }
            // Unlike the other setters, this one can clear the flag, for example after the caller
            // has stored the address.
            set
            {
                m_Modified = value;
            }
        }

		/// <summary>
        /// Constructor
        /// </summary>
        public TraceAddress()
            : this(0, null)
        {
        }

		/// <summary>
        /// Constructor
        /// </summary>
        /// <param name="StartTime">Start time</param>
        /// <param name="Value">Value object array</param>
        public TraceAddress(uint StartTime, object[] Value)
        {
            // With a null value array SetValue is skipped and m_Value stays null, as it does for
            // the parameterless constructor.
            if (Value != null)
            {
                this.SetValue(Value);
            }

            m_StartTime = StartTime;
            m_Time = StartTime;
            m_Links = new List<int>();
            m_TraceIds = new List<int>();
            m_TypeLinks = new Dictionary<Type, List<int>>();
            // -1 marks an address that has not yet been given an id; links store Id, so the id
            // should be assigned before linking.
            Id = -1;
            m_Modified = true;
            m_Status = null;
        }

        public void SetValue(object[] value)
        {
            // Copies the elements into a fresh array so later changes to the caller's array do not
            // reach this address; the elements themselves are shared.
            m_Value = new object[value.Length];
            for (int i = 0; i < Value.Length; i++)
            {
                Value[i] = value[i];
            }

            m_Modified = true;
        }

        public void SetEndTime(uint time, string status)
        {
            // Ends the address only while it is still in the expected state; two null statuses
            // count as equal here.
            if (status == Status)
            {
                EndTime = time;
            }
        }

        public void SetEndTime(uint time)
        {
            EndTime = time;
        }

        public void SetTraceMain(TraceAnalyzerManager Manager)
        {
            m_Tm = Manager;
        }

        /// <summary>
        /// Returns Value[0] only when it is a boxed int; any other type gives null, as does an
        /// empty array.
        /// </summary>
        public virtual int? GetValue()
        {
            if (m_Value.Length > 0)
            {
                return m_Value[0] as int?;
            }

            return null;
        }

        public string Print(string Table, object Member)
        {
            return this.Print(Table, "Id", "Name", this.GetCommonFormat(), Member, null);
        }

        public string Print(string Table, string Format, object Member)
        {
            return this.Print(Table, "Id", "Name", Format, Member, null);
        }

		/// <summary>
        /// Prints a column of the row found in a db table
        /// </summary>
        /// <returns>Formatted column value or the default</returns>
        public string Print(string Table, string Id, string Column, string Format, object Member, string Default)
        {
            DataRow[] Rows;
            DbDataTable DbTable;
            string NumFormat;

            // ForceHex turns, for example, member 255 into "0xff" for the fallback text; otherwise
            // it prints as "255".
            NumFormat = TraceExternal.m_NumFormat == TraceExternalNumFormat.ForceHex ? "0x{0:x}" : "{0}";
            // An explicit Default, such as "" from the CCRDest callers, replaces the numeric
            // fallback so that a failed lookup adds no text.
            if (Default == null)
            {
                Default = string.Format(NumFormat, Member);
            }

            // Each check below falls back to the default rather than failing: no member, no
            // accessor, database use switched off, unknown table, or anything but exactly one
            // matching row.
            if (Member == null)
            {
                return Default;
            }
            if (m_Accessor == null)
            {
                return Default;
            }
            if (!m_Tm.m_Preferences.m_UseDb)
            {
                return Default;
            }

            DbTable = m_Accessor.GetTable(Table);
            if (DbTable == null)
            {
                return Default;
            }

            // Builds a filter such as "Id=5", so the member is compared through its ToString text.
            Rows = DbTable.Select(Id + "=" + Member.ToString());
            // Zero rows and duplicate rows are treated alike and give the default.
            if (Rows.Length != 1)
            {
                return Default;
            }

            // With the common decimal format, a Name column of "Trunk1" for member 5 gives "Trunk1
            // (5)", and "Trunk1 (0x5)" in hex mode.
            return string.Format(Format, Rows[0][Column], Member);
        }

        public string Print(string Table, string Id, string Column, string Format, object Member)
        {
            return this.Print(Table, Id, Column, Format, Member, null);
        }

        public string PrintTime(AddressTime Time, TraceRecordTimeType Type)
        {
            // End prints "inf" while no end time is set, Start prints the start time, and any
            // other value prints the current time.
            if (Time == AddressTime.End)
            {
                if (this.EndTime.HasValue)
                {
                    // The record time type is cast straight to the trace's print format, so both
                    // enumerations are used with matching numeric values.
                    return m_Tm.m_TraceMain.PrintTime(this.EndTime.Value, (Trace.TracePrintTimeFormat)Type);
                }

                return "inf";
            }

            if (Time == AddressTime.Start)
            {
                return m_Tm.m_TraceMain.PrintTime(this.StartTime, (Trace.TracePrintTimeFormat)Type);
            }

            return m_Tm.m_TraceMain.PrintTime(this.Time, (Trace.TracePrintTimeFormat)Type);
        }

        public string PrintName(string Table, object Member)
        {
            return this.Print(Table, "Id", "Name", this.GetCommonNameFormat(), Member);
        }

        public string PrintValue(int Idx)
        {
            string NumFormat;

            NumFormat = TraceExternal.m_NumFormat == TraceExternalNumFormat.ForceHex ? "0x{0:x}" : "{0}";
            // An index past the end gives an empty string; a hex-forced 26 prints as "0x1a".
            if (Idx >= Value.Length)
            {
                return "";
            }

            return string.Format(NumFormat, Value[Idx]);
        }

        protected string GetCommonFormat()
        {
            if (TraceExternal.m_NumFormat != TraceExternalNumFormat.ForceHex)
            {
                return m_CommonDecFormat;
            }

            return m_CommonHexFormat;
        }

        protected string GetCommonNameFormat()
        {
            if (TraceExternal.m_NumFormat != TraceExternalNumFormat.ForceHex)
            {
                return m_CommonNameDecFormat;
            }

            return m_CommonNameHexFormat;
        }

        /// <summary>
        /// Returns the raw column value instead of formatted text, with null for every failed
        /// lookup except a missing table, which gives the member's own text.
        /// </summary>
        public object GetColumnVal(string Table, string Id, string Column, object Member)
        {
            if (Member == null)
            {
                return null;
            }
            if (m_Accessor == null)
            {
                return null;
            }
            if (!m_Tm.m_Preferences.m_UseDb)
            {
                return null;
            }

            DataRow[] Rows;
            DbDataTable DbTable;

            DbTable = m_Accessor.GetTable(Table);
            if (DbTable == null)
            {
                return Member.ToString();
            }

            Rows = DbTable.Select(Id + "=" + Member.ToString());
            if (Rows.Length != 1)
            {
                return null;
            }

            return Rows[0][Column];
        }

		/// <summary>
        /// Links two addresses with each other
        /// </summary>
        /// <param name="Addr">Address to link</param>
        public void Link(TraceAddress Addr)
        {
            if (Addr == null)
            {
                return;
            }

            // TraceIntExists.Exists compares against the static m_Id, so m_Id must be set right
            // before each Exists call; the second check resets it to this address's id.
            TraceIntExists.m_Id = Addr.Id;
            if (!m_Links.Exists(new Predicate<int>(TraceIntExists.Exists)))
            {
                // The flat list and the per-type map are updated together, so a duplicate link
                // adds to neither.
                m_Links.Add(Addr.Id);
                this.LinkType(Addr);
            }

            TraceIntExists.m_Id = Id;
            if (!Addr.m_Links.Exists(new Predicate<int>(TraceIntExists.Exists)))
            {
                Addr.m_Links.Add(Id);
                Addr.LinkType(this);
            }

            // Both sides are marked modified even when the link already existed in both
            // directions.
            m_Modified = true;
            Addr.Modified = true;
        }

        /// <summary>
        /// Links only when no address of Addr's exact runtime type has been recorded yet, or when
        /// its type list has been emptied by RemoveLinked.
        /// </summary>
        public void TryLinkFirst(TraceAddress Addr)
        {
            if (Addr == null)
            {
                return;
            }

            List<int> Links = null;
            m_TypeLinks.TryGetValue(Addr.GetType(), out Links);
            if (Links == null || Links.Count == 0)
            {
                this.Link(Addr);
            }
        }

        /// <summary>
        /// Answers only for direct links; an id that is linked but missing from the manager is not
        /// checked here.
        /// </summary>
        public TraceAddress GetLinked(int Id)
        {
            if (m_Links.IndexOf(Id) <= -1)
            {
                return null;
            }

            return m_Tm.m_AllAddress[Id];
        }

        /// <summary>
        /// Matches the exact runtime type, not derived types, and returns null instead of an empty
        /// array when nothing matches.
        /// </summary>
        public TraceAddress[] GetLinked(Type AddressType)
        {
            if (m_Links.Count == 0)
            {
                return null;
            }

            List<TraceAddress> Result = new List<TraceAddress>();
            foreach (int LinkId in m_Links)
            {
                if (m_Tm.m_AllAddress[LinkId].GetType() == AddressType)
                {
                    Result.Add(m_Tm.m_AllAddress[LinkId]);
                }
            }

            if (Result.Count != 0)
            {
                return Result.ToArray();
            }

            return null;
        }

        public TraceAddress[] GetLinked(Type AddressType, string Status)
        {
            if (m_Links.Count == 0)
            {
                return null;
            }

            List<TraceAddress> Result = new List<TraceAddress>();
            foreach (int LinkId in m_Links)
            {
                if (m_Tm.m_AllAddress[LinkId].GetType() == AddressType)
                {
                    // A null status accepts every address of the type; otherwise the linked
                    // address's status must equal it.
                    if (Status == null)
                    {
                        Result.Add(m_Tm.m_AllAddress[LinkId]);
                    }
                    else if (m_Tm.m_AllAddress[LinkId].Status != null && m_Tm.m_AllAddress[LinkId].Status == Status)
                    {
                        Result.Add(m_Tm.m_AllAddress[LinkId]);
                    }
                }
            }

            if (Result.Count != 0)
            {
                return Result.ToArray();
            }

            return null;
        }

        /// <summary>
        /// Keeps a linked address of the type and status only if every address in Addresses is also
        /// directly linked to it; an empty params list keeps all, and an explicit null skips the
        /// check.
        /// </summary>
        public TraceAddress[] GetLinked(Type AddressType, string Status, params TraceAddress[] Addresses)
        {
            if (m_Links.Count == 0)
            {
                return null;
            }

            TraceAddress Addr;
            List<TraceAddress> Result = new List<TraceAddress>();
            foreach (int LinkId in m_Links)
            {
                if (m_Tm.m_AllAddress[LinkId].GetType() != AddressType)
                {
                    continue;
                }

                Addr = null;
                if (Status == null)
                {
                    Addr = m_Tm.m_AllAddress[LinkId];
                }
                else if (m_Tm.m_AllAddress[LinkId].Status != null && m_Tm.m_AllAddress[LinkId].Status == Status)
                {
                    Addr = m_Tm.m_AllAddress[LinkId];
                }

                if (Addr == null)
                {
                    continue;
                }

                if (Addresses == null)
                {
                    Result.Add(Addr);
                    continue;
                }

                foreach (TraceAddress Other in Addresses)
                {
                    // One missing link to any of the other addresses drops the candidate and ends
                    // the inner loop.
                    if (Other.GetLinked(Addr.Id) == null)
                    {
                        Addr = null;
                        break;
                    }
                }

                if (Addr != null)
                {
                    Result.Add(Addr);
                }
            }

            if (Result.Count != 0)
            {
                return Result.ToArray();
            }

            return null;
        }

        /// <summary>
        /// Removes links only on this side; the other addresses keep their link back, which
        /// RemoveAllLinked handles by calling this on each one.
        /// </summary>
        public void RemoveLinked(Type AddressType)
        {
            if (m_Links.Count == 0)
            {
                return;
            }

            List<int> Links = null;
            m_TypeLinks.TryGetValue(AddressType, out Links);
            if (Links != null)
            {
                // The list is cleared in place, not removed, so IsLinked still reports the type
                // afterwards.
                Links.Clear();
            }

            // Walks backwards so RemoveAt does not shift entries that have not been visited yet; a
            // link to this address's own id is removed as well.
            for (int i = m_Links.Count - 1; i >= 0; i--)
            {
                if (m_Tm.m_AllAddress[m_Links[i]].GetType() == AddressType || m_Links[i] == Id)
                {
                    m_Links.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// True once any address of the type has been linked, since it checks for the map key and
        /// not for a non-empty list.
        /// </summary>
        public bool IsLinked(Type AddressType)
        {
            if (AddressType == null)
            {
                return false;
            }

            List<int> Links = null;
            m_TypeLinks.TryGetValue(AddressType, out Links);
            return Links != null;
        }

        /// <summary>
        /// Ends every directly linked address of the given type through its per-type id list; the
        /// time applies whatever status those addresses have.
        /// </summary>
        public void SetEndTime(Type AddressType, uint EndTime)
        {
            if (AddressType == null)
            {
                return;
            }

            List<int> Links = null;
            m_TypeLinks.TryGetValue(AddressType, out Links);
            if (Links == null)
            {
                return;
            }

            foreach (int LinkId in Links)
            {
                m_Tm.m_AllAddress[LinkId].SetEndTime(EndTime);
            }
        }

        public List<TraceAddress> GetAllLinked(Type AddressType)
        {
            return this.Linked(this, AddressType, null, -1);
        }

        public List<TraceAddress> GetAllLinked(Type AddressType, params object[] Values)
        {
            return this.Linked(this, AddressType, null, -1, Values);
        }

        public void RemoveAllLinked(Type AddressType)
        {
            // Collects the whole chain of linked addresses of the type first, then removes that
            // type's links from each of them and finally from this one.
            List<TraceAddress> Linked = this.Linked(this, AddressType, null, -1);
            foreach (TraceAddress Addr in Linked)
            {
                Addr.RemoveLinked(AddressType);
            }

            this.RemoveLinked(AddressType);
        }

        /// <summary>
        /// Returns this address when nothing of the type is linked, or when no linked address
        /// started strictly earlier; a tie keeps this one.
        /// </summary>
        public TraceAddress GetOldestAddress(Type AddressType)
        {
            TraceAddress Oldest;
            List<TraceAddress> Linked = this.GetAllLinked(AddressType);
            if (Linked.Count == 0)
            {
                return this;
            }

            Oldest = GetOldestAddress(Linked.ToArray());
            if (Oldest.StartTime < StartTime)
            {
                return Oldest;
            }

            return this;
        }

        /// <summary>
        /// Depth-first walk that only passes through addresses of AddressType; Parent skips the
        /// link straight back to the caller and the IndexOf check stops cycles, so in A–B–C–A each
        /// of B and C is added once.
        /// </summary>
        private List<TraceAddress> Linked(TraceAddress Address, Type AddressType, List<TraceAddress> List, int Parent)
        {
            List<TraceAddress> Result;

            if (List == null)
            {
                Result = new List<TraceAddress>();
            }
            else
            {
                Result = List;
            }

            // The same list object is threaded through every recursive call and returned, so
            // results gather in visit order.
            if (Address.m_Links.Count == 0)
            {
                return Result;
            }

            foreach (int LinkId in Address.m_Links)
            {
                if (LinkId != Parent && Result.IndexOf(m_Tm.m_AllAddress[LinkId]) < 0 && m_Tm.m_AllAddress[LinkId].GetType() == AddressType)
                {
                    Result.Add(m_Tm.m_AllAddress[LinkId]);
                    Result = this.Linked(m_Tm.m_AllAddress[LinkId], AddressType, Result, Address.Id);
                }
            }

            return Result;
        }

        private List<TraceAddress> Linked(TraceAddress Address, Type AddressType, List<TraceAddress> List, int Parent, object[] Values)
        {
            List<TraceAddress> Result;

            if (List == null)
            {
                Result = new List<TraceAddress>();
            }
            else
            {
                Result = List;
            }

            if (Address.m_Links.Count == 0)
            {
                return Result;
            }

            bool Match;
            foreach (int LinkId in Address.m_Links)
            {
                if (LinkId != Parent && Result.IndexOf(m_Tm.m_AllAddress[LinkId]) < 0 && m_Tm.m_AllAddress[LinkId].GetType() == AddressType)
                {
                    Match = true;
                    if (Values != null)
                    {
                        // Compares only the overlapping prefix: Values {3} against an address
                        // whose values are {3, 7} matches, and an empty Values array matches
                        // everything.
                        for (int i = 0; i < Values.Length && i < m_Tm.m_AllAddress[LinkId].m_Value.Length; i++)
                        {
                            if (!Values[i].Equals(m_Tm.m_AllAddress[LinkId].m_Value[i]))
                            {
                                Match = false;
                                break;
                            }
                        }
                    }

                    if (Match)
                    {
                        Result.Add(m_Tm.m_AllAddress[LinkId]);
                    }

                    // The walk continues through a link whether or not it matched, so matching
                    // addresses further along a chain can still be reached.
                    Result = this.Linked(m_Tm.m_AllAddress[LinkId], AddressType, Result, Address.Id);
                }
            }

            return Result;
        }

        /// <summary>
        /// Creates the type's list the first time that type is linked; Link calls this only when
        /// the id is new.
        /// </summary>
        private void LinkType(TraceAddress Addr)
        {
            List<int> Links = null;
            if (!m_TypeLinks.TryGetValue(Addr.GetType(), out Links))
            {
                Links = new List<int>();
                m_TypeLinks.Add(Addr.GetType(), Links);
            }

            Links.Add(Addr.Id);
        }

        public TraceAddress GetAddress(Type AddressType, params object[] Values)
        {
            return m_Tm.m_AllAddress.GetAddressByTypeAndValue(AddressType, null, Values);
        }

        public void LinkTraceRecord(TraceRecord Rec)
        {
            // In FromFile mode trace records are not tracked per address at all.
            if (m_Tm.m_Preferences.m_Mode == TraceAnalyzerMode.FromFile)
            {
                return;
            }
            // A record id is stored at most once.
            if (m_TraceIds.IndexOf(Rec.Id) > -1)
            {
                return;
            }

            m_TraceIds.Add(Rec.Id);
        }

		/// <summary>
        /// Gets the address with the earliest start time
        /// </summary>
        /// <param name="Addresses">Addresses to search</param>
        /// <returns>Oldest address or null</returns>
        public static TraceAddress GetOldestAddress(TraceAddress[] Addresses)
        {
            if (Addresses == null)
            {
                return null;
            }

            TraceAddress Oldest = null;
            // Starting at uint.MaxValue means an address whose start time is exactly MaxValue is
            // never chosen; an empty array returns null.
            uint Time = uint.MaxValue;
            foreach (TraceAddress Addr in Addresses)
            {
                // Strict less-than keeps the first address when start times tie.
                if (Addr.StartTime < Time)
                {
                    Time = Addr.StartTime;
                    Oldest = Addr;
                }
            }

            return Oldest;
        }
    }

	/// <summary>
    /// Class for Virtual address
    /// </summary>
    class VirtAddr : TraceAddress
    {

		/// <summary>
        /// Constructor
        /// </summary>
        /// <param name="start_time">Start time</param>
        /// <param name="value">Object array of id</param>
        public VirtAddr(uint start_time, object[] value)
            : base(start_time, value)
        {
        }
    }

	/// <summary>
    /// Class CCT_CCR_DEST : <c>TraceAddress</c>
    /// </summary>
    class CCRDest : TraceAddress
    {
        /// <summary>
        /// Free-form text lines that PrintExtra renders according to the destination type.
        /// </summary>
        private List<string> m_Extra;

		/// <summary>
        /// VirtAddr
        /// Known as port
        /// </summary>
        private int m_VirtPort;

        /// <summary>
        /// Plain field access; setting it does not raise Modified.
        /// </summary>
        public int VirtPort
        {
            get
            {
                return m_VirtPort;
            }
            set
            {
                m_VirtPort = value;
            }
        }

		/// <summary>
        /// Constructor
        /// </summary>
        /// <param name="start_time">Start time</param>
        /// <param name="value">Value as object array <c>TraceAddress.Value</c></param>
        public CCRDest(uint start_time, object[] value)
            : base(start_time, value)
        {
            m_Extra = new List<string>();
        }

        /// <summary>
        /// Value[2] holds the destination type name, such as "ROUTER" or "PORT", which selects the
        /// table used by Print and GetBrush.
        /// </summary>
        public string PrintType()
        {
            if (this.Value[2] == null)
            {
                return null;
            }

            return (string)this.Value[2];
        }

		/// <summary>
        /// Print content
        /// </summary>
        /// <returns>Content as a string</returns>
        public string PrintText()
        {
            return this.Print();
        }

		/// <summary>
        /// Print
        /// </summary>
        /// <returns>content as string</returns>
        public string Print()
        {
            // Value[1] is the id looked up in the table chosen by the type in Value[2].
            if (this.Value[2] == null)
            {
                return null;
            }

            string RetStr;
            string Type;


            RetStr = "";
            Type = (string)this.Value[2];
            switch (Type)
            {
                case "ROUTER":
                    RetStr = this.Print("CCT_ROUTERS", this.Value[1]);
                    // The "" default leaves the router type out when it cannot be found, so only
                    // the name part remains.
                    RetStr = RetStr + this.Print("CCT_ROUTERS", "Id", "RouterType", ", RouterType: {0}", this.Value[1], "");
                    break;

                case "USER":
                    RetStr = this.PrintName("CCT_USERS", this.Value[1]);
                    break;

                case "STATION":
                    RetStr = this.PrintName("CCT_STATIONS", this.Value[1]);
                    break;

                case "PORT":
                    RetStr = this.Print("CCT_PORTS", this.Value[1]);
                    // A port 7 named "P1" with stack "PRI" prints as "[P1 (7), StackId: PRI]".
                    RetStr = RetStr + this.Print("CCT_PORTS", "Id", "StackId", ", StackId: {0}", this.Value[1], "");
                    break;
                
                case "RING_TAB":
                    RetStr = this.PrintName("CCT_RING_TABS", this.Value[1]);
                    break;

                case "RING_GROUP":
                    RetStr = this.PrintName("CCT_RING_GROUPS", this.Value[1]);
                    break;

                case "BUNDLE":
                    RetStr = this.PrintName("CCT_BUNDLES", this.Value[1]);
                    break;

                case "SET":
                    RetStr = this.PrintName("CCT_SETS", this.Value[1]);
                    break;
                
                case "DISA":
                    RetStr = this.PrintName("SST_DISAS", this.Value[1]);
                    break;

                case "MODEM":
                    RetStr = this.PrintName("SST_MODEMS", this.Value[1]);
                    break;

                case "BIO":
                    RetStr = this.PrintName("STT_BIOS", this.Value[1]);
                    break;

                case "AUX":
                    RetStr = this.PrintName("SST_AUXS", this.Value[1]);
                    break;


                case "OBJCALLBACKS":
                    RetStr = this.PrintName("SST_OBJCALLBACKS", this.Value[1]);
                    break;


                default:
                    // Unknown types show the bare id text inside the brackets.
                    RetStr = this.Value[1].ToString();
                    break;
            }

            return string.Format("[{0}]", RetStr);
        }

        public string[] PrintExtra()
        {
            if (m_Extra == null)
            {
                return null;
            }

            string[] Str;
            string Type;
            int i;


            // The array is sized to the extra count, so for BUNDLE and RING_TAB only the first
            // slot is filled and the rest stay null.
            Str = new string[m_Extra.Count];
            Type = (string)this.Value[2];
            switch (Type)
            {
                case "ROUTER":
                    if (m_Extra.Count > 0)
                    {
                        // A first entry of "Default" replaces the whole output with a single line,
                        // whatever else is stored.
                        if (m_Extra[0] == "Default")
                        {
                            Str = new string[1];
                            Str[0] = "Router rec : Default";
                            break;
                        }

                        Str[0] = string.Format("Router rec, Id: {0} ", m_Extra[0]);
                        for (i = 1; i < m_Extra.Count; i++)
                        {
                            Str[i] = m_Extra[i];
                        }
                    }
                    break;

                case "BUNDLE":
                    if (m_Extra.Count > 0)
                    {
                        Str[0] = string.Format("Bundle rec, Id : {0}", m_Extra[0]);
                    }
                    break;

                case "RING_TAB":
                    if (m_Extra.Count > 0)
                    {
                        Str[0] = string.Format("Ring tab rec, Id : {0}", m_Extra[0]);
                    }
                    break;

                // Any other type, including a null type, gives null rather than an array.
                default:
                    Str = null;
                    break;
            }

            return Str;
        }

		/// <summary>
        /// Get brush
        /// </summary>
        /// <returns>Brush</returns>
        public Brush GetBrush()
        {
            if (this.Value[2] == null)
            {
                return Brushes.Black;
            }

            object RetVal;
            string Type;


            Type = (string)this.Value[2];
            switch (Type)
            {
                case "ROUTER":
                    // The router type or port stack id picks a colour from AddressBrushes; values
                    // not in its table get black.
                    RetVal = this.GetColumnVal("CCT_ROUTERS", "Id", "RouterType", this.Value[1]);
                    if (RetVal == null)
                    {
                        return Brushes.Black;
                    }
                    return AddressBrushes.GetAddressBrush(RetVal.ToString());

                case "PORT":
                    RetVal = this.GetColumnVal("CCT_PORTS", "Id", "StackId", this.Value[1]);
                    if (RetVal == null)
                    {
                        return Brushes.Black;
                    }
                    return AddressBrushes.GetAddressBrush(RetVal.ToString());
            }
            // All other destination types are drawn in black.
            return Brushes.Black;
        }

		/// <summary>
        /// Get ccr type
        /// </summary>
        /// <returns>ccr type as string</returns>
        public string GetCCType()
        {

            if (m_Value[2] != null)
            {
                return (string)m_Value[2];
            }

            return "";
        }

		/// <summary>
        /// Add extra info for app
        /// </summary>
        /// <param name="Extra">Information</param>
        public void AddExtra(string Extra)
        {
            m_Extra.Add(Extra);
        }

		/// <summary>
        /// Add extra info for app with index
        /// </summary>
        /// <param name="Extra">Information</param>
        /// <param name="Idx">Index</param>
        public void AddExtra(string Extra, int Idx)
        {
            // Only overwrites an existing slot; an index at or past the end is ignored rather than
            // growing the list.
            if (Idx >= m_Extra.Count)
            {
                return;
            }

            m_Extra[Idx] = Extra;
        }

		/// <summary>
        /// Add extra info for app with index
        /// </summary>
        /// <param name="Extra">Information</param>
        /// <param name="Prefix">Prefix for search </param>
        public void AddExtra(string Extra, string Prefix)
        {
            if (m_Extra == null)
            {
                return;
            }

            // Replaces the first entry that starts with the prefix, so a key such as "Id:" can be
            // updated in place; without a match the text is appended.
            for (int i = 0; i < m_Extra.Count; i++)
            {
                if (m_Extra[i].StartsWith(Prefix))
                {
                    m_Extra[i] = Extra;
                    return;
                }
            }

            m_Extra.Add(Extra);
        }

        /// <summary>
        /// Appends to an existing entry; an index at or past the end is ignored.
        /// </summary>
        public void AppendExtra(string Extra, int Idx)
        {
            if (Idx >= m_Extra.Count)
            {
                return;
            }

            m_Extra[Idx] = m_Extra[Idx] + Extra;
        }

        /// <summary>
        /// True when no extra lines are stored.
        /// </summary>
        public bool IsNullExtra()
        {
            return m_Extra.Count == 0;
        }
    }

	/// <summary>
    /// Class CC_CCT_ROUTES : <c>TraceAddress</c>
    /// Keeps track on each Routing entry.
    /// </summary>
    class CCRoute : TraceAddress
    {

		/// <summary>
        /// Constructor
        /// </summary>
        /// <param name="start_time">start time</param>
        /// <param name="value">Value Object array of TraceAddress</param>
        public CCRoute(uint start_time, object[] value)
            : base(start_time, value)
        {
        }
    }

	/// <summary>
    /// Class for stations
    /// </summary>
    class CCStation : TraceAddress
    {
		/// <summary>
        /// Stations Constructor
        /// </summary>
        /// <param name="start_time">start time</param>
        /// <param name="value">value Object array of <c>TraceAddress</c></param>
        public CCStation(uint start_time, object[] value)
            : base(start_time, value)
        {
        }
    }


	/// <summary>
    /// Class for Users
    /// </summary>
    class CCUser : TraceAddress
    {
		/// <summary>
        /// Constructor for users
        /// </summary>
        /// <param name="start_time">start time</param>
        /// <param name="value">Value Object array of <c>TraceAddress</c></param>
        public CCUser(uint start_time, object[] value)
            : base(start_time, value)
        {
        }
    }


    /// <summary>
    /// Port address with no members beyond the shared TraceAddress state.
    /// </summary>
    class CCPort : TraceAddress
    {
        public CCPort(uint start_time, object[] value)
            : base(start_time, value)
        {
        }
    }

}
