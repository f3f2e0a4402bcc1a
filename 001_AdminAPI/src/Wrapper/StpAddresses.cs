using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;


namespace Wrapper
{
    /// <summary>
    /// Internal class that defines a Stp and a Leg id.
    /// </summary>
    class StpJoin
    {

        /// <summary>
        /// At the time the Stp appears as a Leg, this is the key to the Stp
        /// </summary>
        public int m_StpJoin;

        /// <summary>
        /// Start Time from where the Stp joint matches
        /// </summary>
        public uint m_FromTime;

        /// <summary>
        /// End Time where it matches, always open until marked
        /// </summary>
        public uint? m_ToTime = null;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="join">Stp join id</param>
        /// <param name="time">Start time</param>
        public StpJoin(int join, uint time)
        {
            // There is one join per Stp, found in m_StpJoins by the Stp's Value[0].
            m_StpJoin = join;
            m_FromTime = time;
            // The join stays open (m_ToTime null) until an end time is set.
            m_ToTime = null;
        }
    }

	/// <summary>
    /// Class SCHEMA_CCT_STPS : <c>TraceAddress</c>
    /// This class stores SCHEMA_CCT_STPS specific information.
    /// </summary>
    class Stp : TraceAddress
    {

		/// <summary>
        /// Port
        /// </summary>
        private int? m_Port = null;

		/// <summary>
        /// Caller p.number
        /// </summary>
        private string m_Cpn = null;
        private string m_Clip = null;
		/// <summary>
        /// Station
        /// </summary>
        private int? m_St = null;
		/// <summary>
        /// User
        /// </summary>
        private int? m_Usr = null;
		/// <summary>
        /// PortType
        /// </summary>
        private int? m_PortType = null;
        /// <summary>
        /// StType
        /// </summary>
        private int? m_StType = null;
        /// <summary>
        /// Keep from
        /// </summary>
        public string m_From = null;
        /// <summary>
        /// m_FirstLink and m_LastLink hold -1 until a link is recorded, and m_WasLinked starts
        /// false. The constructor sets these.
        /// </summary>
        public int m_LastLink;
        public int m_FirstLink;
        public bool m_WasLinked;

		/// <summary>
        /// This is the port id where this stp was printed
        /// </summary>
        public int? Port
        {
            get
            {
                return m_Port;
            }
            set
            {
                m_Port = value;
                // Every setter in this class sets m_Modified so the address is flagged as changed.
                m_Modified = true;
            }
        }

		/// <summary>
        /// Caller p.number
        /// </summary>
        public string Cpn
        {
            get
            {
                return m_Cpn;
            }
            set
            {
                m_Cpn = value;
                m_Modified = true;
            }
        }
        public string Clip
        {
            get
            {
                return m_Clip;
            }
            set
            {
                m_Clip = value;
                m_Modified = true;
            }
        }

		/// <summary>
        /// This is the Station id where this stp was printed
        /// </summary>
        public int? St
        {
            get
            {
                return m_St;
            }
            set
            {
                m_St = value;
                m_Modified = true;
            }
        }

		/// <summary>
        /// This is the User id where this stp was printed
        /// </summary>
        public int? Usr
        {
            get
            {
                return m_Usr;
            }
            set
            {
                m_Usr = value;
                m_Modified = true;
            }
        }

		/// <summary>
        /// This is the Port type id where this stp was printed
        /// </summary>
        public int? PortType
        {
            get
            {
                return m_PortType;
            }
            set
            {
                m_PortType = value;
                m_Modified = true;
            }
        }
        public int? StType
        {
            get
            {
                return m_StType;
            }
            set
            {
                m_StType = value;
                m_Modified = true;
            }
        }

		/// <summary>
        /// Constructor
        /// </summary>
        /// <param name="start_time">Start Time</param>
        /// <param name="value">Value object array <c>TraceAddress.Value</c></param>
        public Stp(uint start_time, object[] value)
            : base(start_time, value)
        {
            m_LastLink = -1;
            m_FirstLink = -1;
            m_WasLinked = false;
            return;
        }

		/// <summary>
        /// Compares objects
        /// </summary>
        /// <param name="obj">obj</param>
        /// <returns>Equal or not</returns>
        public override bool Equals(object obj)
        {
            Stp Stp;

            // Value[0] of both objects must hold a boxed int, because the unboxing casts throw for
            // any other type.
            Stp = obj as Stp;
            if (Stp == null)
            {
                return false;
            }

            // Only Value[0] decides equality. Two Stps with the same first value are equal even if
            // their port, user or times differ.
            return ((int)Stp.Value[0] == (int)Value[0]);
        }

		/// <summary>
        /// GetHashCode with the value of Value[0] returned.
        /// </summary>
        /// <returns>int</returns>
        public override int GetHashCode()
        {
            // A missing or empty value array hashes to -1. Otherwise the hash is the same Value[0]
            // that Equals compares, so equal Stps hash alike.
            if (m_Value == null)
            {
                return -1;
            }
            if (m_Value.Length == 0)
            {
                return -1;
            }

            return (int)m_Value[0];
        }

		/// <summary>
        /// Prints start and end time
        /// </summary>
        /// <param name="Type">Time print type <c>TraceRecordTimeType</c></param>
        /// <returns>Time as string</returns>
        public string PrintTime(TraceRecordTimeType Type)
        {
            StringBuilder Str;

            Str = new StringBuilder();

            // Gives "start : end", and the end part is "inf" while no EndTime is set.
            Str.AppendFormat("{0} : {1}", this.PrintTime(AddressTime.Start, Type), this.PrintTime(AddressTime.End, Type));

            return Str.ToString();
        }

		/// <summary>
        /// Prints port
        /// </summary>
        /// <returns>Port name and id as a string</returns>
        public string PrintPort()
        {
            return this.Print("CCT_PORTS", m_Port);
        }

		/// <summary>
        /// Prints user
        /// </summary>
        /// <returns>User name and id as a string</returns>
        public string PrintUser()
        {
            return this.Print("CCT_USERS", m_Usr);
        }

		/// <summary>
        /// Prints station
        /// </summary>
        /// <returns>Station name and id as a string</returns>
        public string PrintStation()
        {
            return this.Print("CCT_STATIONS", m_St);
        }

		/// <summary>
        /// Prints port type
        /// </summary>
        /// <returns>Port type name and id as a string</returns>
        public string PrintPortType()
        {
            return this.Print("CCT_PORT_TYPES", m_PortType);
        }

        public string GetPortType()
        {
            return null;
        }

		/// <summary>
        /// Get CR
        /// </summary>
        /// <returns>CR value(from Value[0] of base TraceAddress) as string</returns>
        public string GetCR()
        {
            return this.PrintValue(0);
        }

        public Color GetPortColor()
        {
            string StackId;

            // Reads the StackId column of the CCT_PORTS row whose Id is this port. If that row is
            // not found, Print falls back to the port number as text. A number is not a key in the
            // colour table, so the result is black in that case too.
            StackId = this.Print("CCT_PORTS", "Id", "StackId", "{0}", this.m_Port);
            if (StackId == null || StackId == "")
            {
                return Color.Black;
            }

            return AddressBrushes.GetAddressColor(StackId);
        }

        public int? GetValue(uint time)
        {
            StpJoin Join;

            // While a join is registered for this Stp's Value[0] and started at or before the
            // given time, the join key stands in for the Stp's own value. Once an end time is
            // marked, it applies only up to that end time.
            if (m_StpJoins.ContainsKey((int)this.Value[0]))
            {

                Join = m_StpJoins[(int)this.Value[0]];
                if (Join.m_FromTime <= time && (Join.m_ToTime == null || time <= Join.m_ToTime.Value))
                {
                    return Join.m_StpJoin;
                }
            }

            return base.GetValue();
        }

        /// <summary>
        /// Does not look at joins. Callers that need the joined key must use the time overload.
        /// </summary>
        public override int? GetValue()
        {
            return base.GetValue();
        }

        /// <summary>
        /// Stp joined with legs
        /// </summary>
        public static Dictionary<int, StpJoin> m_StpJoins = new Dictionary<int, StpJoin>();
    }
}
