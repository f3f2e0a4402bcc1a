/*
 * Builds a fixed lookup table of 43 per-union trace settings. Each row is keyed by a
 * KerDefinesGeneratedTypes union id and holds a selector format string, its arguments, a no-print
 * flag and a default member name. The static constructor fills Desc once and boxes each struct
 * into a ValueType slot, so readers must cast entries back to UnionGeneratedDescriptor. In the
 * shown table every row leaves the selector format and arguments null and the no-print flag false.
 * Only the default member name varies: ten rows set it and the rest leave it null.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel.Design;
namespace TracePrintGenerated
{
    /// <summary>
    /// A plain value carrier: the constructor copies its five arguments into the five fields
    /// without checks, so null strings are stored as given.
    /// </summary>
    public struct UnionGeneratedDescriptor
    {
        /// <summary>
        /// Key of the row, held inside the row itself, so a reader can search Desc by id without
        /// depending on where the row sits in the array.
        /// </summary>
        public KerDefinesGeneratedTypes UnionTypeId;
        /// <summary>
        /// Format text for printing the union's selector; null in every row of the shown table.
        /// </summary>
        public String TraceSelectorFormat;
        /// <summary>
        /// Arguments paired with TraceSelectorFormat; likewise null in every shown row.
        /// </summary>
        public String TraceSelectorArgs;
        /// <summary>
        /// U1 marshals this Boolean as a single byte when the struct goes to unmanaged code,
        /// instead of the default four-byte BOOL layout.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public Boolean TraceSelectorNoPrint;
        /// <summary>
        /// Member name stored for the union; ten rows set it ("Default" six times, plus "Common",
        /// "Hdr", "EventToIp" and "Connect") and the other 33 leave it null.
        /// </summary>
        public String DefaultMemberName;

        /// <summary>
        /// Must equal the number of initializers in the static constructor, because an array
        /// created with an explicit size and an initializer does not compile when the counts
        /// differ; adding or removing a row means changing this value too.
        /// </summary>
        public const Int32 MembersCounter = 43;
        /// <summary>
        /// Filled by the static constructor; each element is a boxed copy of the struct, so fields
        /// are read by unboxing, and changing an unboxed local leaves the table unchanged.
        /// </summary>
        public static ValueType[] Desc;

        /// <summary>
        /// Arguments map one to one onto the fields in the same order; the MarshalAs on the Boolean
        /// parameter matters only for calls made through interop.
        /// </summary>
        public UnionGeneratedDescriptor
        (
             KerDefinesGeneratedTypes a_UnionTypeId,
             String a_TraceSelectorFormat,
             String a_TraceSelectorArgs,
             [MarshalAs(UnmanagedType.U1)]
             Boolean a_TraceSelectorNoPrint,
             String a_DefaultMemberName
        ) 
        {
            UnionTypeId = a_UnionTypeId;
            TraceSelectorFormat = a_TraceSelectorFormat;
            TraceSelectorArgs = a_TraceSelectorArgs;
            TraceSelectorNoPrint = a_TraceSelectorNoPrint;
            DefaultMemberName = a_DefaultMemberName;
        }

        /// <summary>
        /// Runs once, before Desc is first read or a constructor is first called; reading the const
        /// MembersCounter does not trigger it, since consts are inlined.
        /// </summary>
        static UnionGeneratedDescriptor()
        {
            // Each row follows one pattern: id, null format, null arguments, false, then a member
            // name or null. For example, the U_DHCP_OPTION row yields UnionTypeId = U_DHCP_OPTION,
            // TraceSelectorNoPrint = false and DefaultMemberName = "Hdr", while the neighbouring
            // U_DHCP_HW_ADDR row has a null DefaultMemberName.
            Desc = new ValueType[ 
                MembersCounter ] 
            {
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.IE_T_COMMON_BODY  ,
            null  ,
            null  ,
            false  ,
            null  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.KER_INDEP_CORE_U_TRACE_HANDLE_EVENTS  ,
            null  ,
            null  ,
            false  ,
            null  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.KER_INDEP_CORE_U_TRACE_HANDLE_SET_PARS  ,
            null  ,
            null  ,
            false  ,
            null  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.KER_MSGB_CORE_U_TRACE_STATE  ,
            null  ,
            null  ,
            false  ,
            null  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.KER_MSGB_CORE_U_TRACE_MAP_ID_DATA  ,
            null  ,
            null  ,
            false  ,
            null  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.ZENLAVIK_U_ADDR_SPEC  ,
            null  ,
            null  ,
            false  ,
            null  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.ZENLAVIK_U_FULL_ADDR  ,
            null  ,
            null  ,
            false  ,
            null  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.ZENLAVIK_U_SPEC_RESULT  ,
            null  ,
            null  ,
            false  ,
            @"Default"  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.ZENLAVIK_U_SPEC_CONFIG  ,
            null  ,
            null  ,
            false  ,
            @"Default"  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.ZENLAVIK_U_PLAYER_PHRASE  ,
            null  ,
            null  ,
            false  ,
            null  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.ZENLAVIK_U_AUDIO_FORMAT_SPEC  ,
            null  ,
            null  ,
            false  ,
            null  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.ZENLAVIK_U_MEDIA_FORMAT_SPEC  ,
            null  ,
            null  ,
            false  ,
            null  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.PS_U_DL_PORT_SIGNAL  ,
            null  ,
            null  ,
            false  ,
            null  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.CON_U_IO_PARAMS  ,
            null  ,
            null  ,
            false  ,
            null  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.RTP_U_EVENT  ,
            null  ,
            null  ,
            false  ,
            null  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.U_RTP_CODEC  ,
            null  ,
            null  ,
            false  ,
            @"Common"  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.U_RTP_CODEC_SPEC  ,
            null  ,
            null  ,
            false  ,
            null  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.U_NTPI_CONFIG_SPEC  ,
            null  ,
            null  ,
            false  ,
            null  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.U_DHCP_HW_ADDR  ,
            null  ,
            null  ,
            false  ,
            null  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.U_DHCP_OPTION  ,
            null  ,
            null  ,
            false  ,
            @"Hdr"  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.SURF_U_EVG_PATTERN  ,
            null  ,
            null  ,
            false  ,
            null  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.SURF_U_EVG_TONES  ,
            null  ,
            null  ,
            false  ,
            @"EventToIp"  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.SURF_U_APR_PLAY_EVENT  ,
            null  ,
            null  ,
            false  ,
            null  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.SURF_U_APR_RECORD_EVENT  ,
            null  ,
            null  ,
            false  ,
            null  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.SURF_U_APR_CONTROL  ,
            null  ,
            null  ,
            false  ,
            null  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.SURF_U_APR_TRANSCODE_EVENT  ,
            null  ,
            null  ,
            false  ,
            null  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.SURF_U_CMD_BODY  ,
            null  ,
            null  ,
            false  ,
            @"Connect"  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.ZENLAVIK_U_IP_ADDR_SPEC  ,
            null  ,
            null  ,
            false  ,
            null  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.APIPSCOMMON_U_TRACE_PORT_STATE  ,
            null  ,
            null  ,
            false  ,
            @"Default"  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.APIPSCOMMON_U_TRACE_PORT_STACK_STATE  ,
            null  ,
            null  ,
            false  ,
            @"Default"  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.APIPSCOMMON_U_TRACE_CON_STATE  ,
            null  ,
            null  ,
            false  ,
            @"Default"  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.APIPSCOMMON_U_TRACE_CON_CALL_STATE  ,
            null  ,
            null  ,
            false  ,
            @"Default"  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.SW_U_CHANNEL_SELECT_INFO  ,
            null  ,
            null  ,
            false  ,
            null  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.SW_U_CHANNEL_SELECT_PLAYER_INFO  ,
            null  ,
            null  ,
            false  ,
            null  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.SW_U_CHANNEL_SELECTION_DIGITAL  ,
            null  ,
            null  ,
            false  ,
            null  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.SW_U_TDM_CHANNEL_STATE_INFO  ,
            null  ,
            null  ,
            false  ,
            null  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.SW_U_PORT_INFO  ,
            null  ,
            null  ,
            false  ,
            null  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.SW_U_RESOURCE_INFO  ,
            null  ,
            null  ,
            false  ,
            null  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.CP_U_SPEC_CAUSE  ,
            null  ,
            null  ,
            false  ,
            null  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.NS_U_BOARD_EEPROM_ID  ,
            null  ,
            null  ,
            false  ,
            null  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.NS_U_BOARD_EEPROM_LOG  ,
            null  ,
            null  ,
            false  ,
            null  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.NS_U_BOARD_EEPROM_LICS  ,
            null  ,
            null  ,
            false  ,
            null  ) ,
            new UnionGeneratedDescriptor(  KerDefinesGeneratedTypes.APINSLCCOMMON_U_TRACE_PORT_STATE  ,
            null  ,
            null  ,
            false  ,
            null  ) ,
            };
        }

    }
}
