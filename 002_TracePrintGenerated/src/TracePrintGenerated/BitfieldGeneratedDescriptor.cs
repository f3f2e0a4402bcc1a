/*
 * Builds a fixed table of 152 bitfield descriptors, each pairing a KerDefinesGeneratedTypes value
 * with two 32-bit masks. The static constructor fills Desc once, before the type is first used, by
 * calling the three-argument constructor for each slot in turn. Entries are stored boxed in a
 * System.ValueType array, so a reader has to cast an element back to BitfieldGeneratedDescriptor
 * to reach its fields. No other code in the type writes to Desc after it is filled, and each
 * descriptor is a plain value with no behaviour of its own.
 */
namespace TracePrintGenerated
{
    /// <summary>
    /// Mutable struct: casting an element of Desc back to this type yields a copy. Assigning a
    /// field on that copy leaves the boxed table entry unchanged.
    /// </summary>
    public struct BitfieldGeneratedDescriptor {
        /// <summary>
        /// Names the bitfield the two masks describe. Desc is indexed by slot position, not by this
        /// value, so a slot number and the enum value it holds need not be equal.
        /// </summary>
        public KerDefinesGeneratedTypes IdBitfield;
        /// <summary>
        /// Set of bits the bitfield covers, written in decimal. For example, 15 is bits 0-3, 1023
        /// is bits 0-9, and 4294967295u sets all 32 bits.
        /// </summary>
        public uint AllMask;
        /// <summary>
        /// Second mask. It equals AllMask in every slot except 84, 109 and 145, where it is 0 while
        /// AllMask is non-zero.
        /// </summary>
        public uint SimpleMask;

        /// <summary>
        /// Declared as System.ValueType[] rather than as an array of this struct, so each
        /// assignment in the static constructor boxes a descriptor. The length of 152 is one more
        /// than the highest index written, 151, so no slot is left null once initialization
        /// finishes.
        /// </summary>
        public static System.ValueType[] Desc;

        /// <summary>
        /// Copies the three arguments into the fields without checking them. Nothing here requires
        /// SimpleMask to be a subset of AllMask, or either mask to be non-zero.
        /// </summary>
        public BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes a_IdBitfield, uint a_AllMask, uint a_SimpleMask) {
            IdBitfield = a_IdBitfield;   AllMask = a_AllMask;   SimpleMask = a_SimpleMask;
        }
        /// <summary>
        /// Runs once, before Desc is first read, and is the only place the table is populated. If a
        /// statement here threw, the type would fail to initialize and later uses would raise
        /// TypeInitializationException.
        /// </summary>
        static BitfieldGeneratedDescriptor() {
            // The size must grow with any added slot. Writing Desc[152] into this array would
            // throw IndexOutOfRangeException inside the static constructor.
            Desc = new System.ValueType[152];
// Slots are written in ascending order from 0 with no gaps. 15 sets bits 0 through 3, and the same
// value is used for both masks.
Desc[0] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.KER_TRACE_VIEW_INTRO_FLAGS, 15, 15);
Desc[1] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.KER_MSGB_CHAN_DB_CFG_FLAGS, 1023, 1023);
Desc[2] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.KER_MSGB_CHAN_CODE_CFG_FLAGS, 2047, 2047);
Desc[3] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.KER_MSGB_CHAN_TXT_FLAGS, 15, 15);
Desc[4] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.KER_MSGB_CHAN_UNLOCKED_FLAGS, 31, 31);
Desc[5] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.KER_MSGB_CHAN_LOCKED_FLAGS, 7, 7);
Desc[6] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_B_RM_RESOURCE_FLAG, 1, 1);
Desc[7] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_B_RM_RESOURCE_TRANS_FLAG, 1, 1);
Desc[8] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_B_RM_NOTIFY_FLAG, 1, 1);
Desc[9] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_E_DATA_FLAGS, 3, 3);
// 1023 is 2^10 - 1, the low ten bits (0-9), used here for both masks.
Desc[10] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_E_FLAGS, 1023, 1023);
Desc[11] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_E_PROPS_FLAG, 1, 1);
Desc[12] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_B_NN_PACKETER_FLAG, 3, 3);
Desc[13] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_B_TDM_FLAG, 1, 1);
Desc[14] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_E_ETH_FLAGS, 127, 127);
Desc[15] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_E_NET_ITF_FLAGS, 1, 1);
Desc[16] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_B_IP_FLAGS, 3, 3);
Desc[17] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_B_TCP_FLAGS, 1, 1);
Desc[18] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_B_UDP_FLAGS, 15, 15);
Desc[19] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_B_USR_CTRL_TRANS_SETUP_FLAGS, 1023, 1023);
// 16383 is 2^14 - 1, so bits 0-13 are set in both masks.
Desc[20] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_B_USR_CTRL_TRANS_FLAGS, 16383, 16383);
Desc[21] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_B_USR_CTRL_TRANS_DEMAND_FLAGS, 15, 15);
Desc[22] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_B_USR_XFER_TRANS_SETUP_FLAGS, 255, 255);
Desc[23] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_B_USR_XFER_TRANS_FLAGS, 255, 255);
Desc[24] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_B_CODEC_MP3_FLAG, 7, 7);
Desc[25] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_B_HDLC_MODE, 255, 255);
Desc[26] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_B_PBX_PLAYER_FLAG, 3, 3);
Desc[27] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_E_SND_RETRANSMITER_FLAGS, 3, 3);
Desc[28] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_E_SND_BUFFER_FLAGS, 1, 1);
Desc[29] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_E_SND_STREAM_FLAGS, 1, 1);
Desc[30] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_E_SND_MIXER_FLAGS, 7, 7);
Desc[31] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_B_STORAGE_ITEM_ATTRIBUTES, 31, 31);
Desc[32] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_B_STORAGE_FLAGS, 1, 1);
Desc[33] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_B_FILE_FLAGS, 7, 7);
Desc[34] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_B_STORAGE_NOTIFY_FLAG, 3, 3);
Desc[35] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_B_RTP_FLAGS, 7, 7);
Desc[36] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_E_STK_HUB_TRANS_SETUP_FLAGS, 1, 1);
Desc[37] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_E_STK_HUB_TRANS_FLAGS, 1, 1);
Desc[38] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_E_STK_FILTER_TRANS_SETUP_FLAGS, 1, 1);
Desc[39] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_E_STK_FILTER_TRANS_FLAGS, 1, 1);
Desc[40] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_SETUP_FLAGS, 63, 63);
Desc[41] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_FLAGS, 1, 1);
Desc[42] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_RESOURCE_SETUP_FLAGS, 3, 3);
Desc[43] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_RESOURCE_FLAGS, 15, 15);
// 2097151 is 2^21 - 1, bits 0-20. This is the widest contiguous run starting at bit 0 in the
// table, short of the full 32-bit mask in slot 56.
Desc[44] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_TRANS_FLAGS, 2097151, 2097151);
Desc[45] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_WIN_B_IO_FLAG, 1, 1);
Desc[46] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_LIN_E_SOCK_PVD_TRANS_FLAGS, 255, 255);
Desc[47] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CODEC_B_MP3_FRAME_HEADER_FLAG, 31, 31);
Desc[48] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.COLL_E_NM_NOTIFY_SETUP_FLAGS, 1, 1);
Desc[49] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.FS_B_FILE_STATS, 7, 7);
Desc[50] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.E_NTPI_FLAGS, 1, 1);
Desc[51] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.SNMP_B_OBJECT_ENTRY_FLAG, 1, 1);
Desc[52] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.TFTP_E_SETUP_FLAGS, 3, 3);
Desc[53] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.SURF_E_APR_STATE, 15, 15);
Desc[54] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.DB_M_CAPABILITIES, 3, 3);
// 3967 is 4095 minus 128, so bits 0-11 are set except bit 7. A mask need not be a single unbroken
// run of bits.
Desc[55] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.DB_T_TABLE_FLAGS, 3967, 3967);
// The u suffix is required because 4294967295 exceeds int.MaxValue. Smaller literals elsewhere
// convert to uint implicitly as constants.
Desc[56] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.DB_T_EVENT, 4294967295u, 4294967295u);
Desc[57] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.FS_B_STORAGE_MAP_FLAG, 3, 3);
Desc[58] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.FS_B_LOG_STORAGE_FLAG, 7, 7);
Desc[59] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.FS_B_FILE_FLAG, 31, 31);
Desc[60] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.FS_B_QUOTA_FLAG, 1, 1);
Desc[61] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.FS_B_FILE_DESC_FLAGS, 15, 15);
Desc[62] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.E_DTMF_FLAGS, 1, 1);
Desc[63] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_E_MFT_RX_FLAG, 1, 1);
Desc[64] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_B_AUDIO_CONTROL_FLAGS, 1, 1);
Desc[65] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.SCHED_E_FLAG, 1, 1);
Desc[66] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.SCHED_E_DAYS, 127, 127);
Desc[67] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.SCHED_E_MONTHS, 4095, 4095);
Desc[68] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.E_NET_ITF_FLAG, 127, 127);
Desc[69] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.E_NET_ITF_CAPABILITY, 7, 7);
Desc[70] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.E_LDAP_SERVER_FLAGS, 1, 1);
Desc[71] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.NTP_E_SOURCE_FLAG, 1, 1);
Desc[72] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.E_RTP_CODEC_G723_CAPABILITY, 3, 3);
Desc[73] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.E_RTP_CODEC_G728_CAPABILITY, 3, 3);
Desc[74] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.E_RTP_CODEC_G729_CAPABILITY, 31, 31);
Desc[75] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.E_RTP_CODEC_T38_CAPABILITY, 127, 127);
// 4130567 is 0x3F0707, which sets bits 0-2, 8-10 and 16-21: three separate groups inside one mask.
Desc[76] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.NET_E_RTP_PORT_FLAG, 4130567u, 4130567u);
Desc[77] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.NET_E_SMTP_CLIENT_FLAG, 1, 1);
Desc[78] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.IP_E_TOS, 15, 15);
Desc[79] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CC_E_AC_FLAGS, 1, 1);
Desc[80] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CC_E_ACR_RECORD_FLAGS, 31, 31);
Desc[81] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CC_E_COMPLEX_FLAGS, 63, 63);
Desc[82] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CC_E_COMPLEX_CMP, 65535, 65535);
// 524287 is 2^19 - 1, bits 0-18, the same in both masks.
Desc[83] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CC_E_COMPLEX_CHANGE, 524287, 524287);
// First of the three slots where SimpleMask is 0. AllMask 16383 still covers bits 0-13.
Desc[84] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CC_E_COMPLEX_REC, 16383, 0);
Desc[85] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CC_E_SWITCH_ROUTER_FLAGS, 3, 3);
Desc[86] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CCT_E_GLOBAL_FLAGS, 511, 511);
Desc[87] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CCT_E_PREFIX_FLAGS, 1, 1);
Desc[88] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CCT_E_CAUSE_OBJECT_FLAGS, 1, 1);
Desc[89] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CC_E_FL, 31, 31);
Desc[90] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CC_E_BF, 4095, 4095);
Desc[91] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CC_E_BRF, 3, 3);
Desc[92] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CC_E_RTF, 31, 31);
Desc[93] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CC_E_RTG, 63, 63);
// 287 is 256 + 31, so bits 0-4 are set plus bit 8, with bits 5-7 clear.
Desc[94] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CC_E_PORT_PARAMS_FLAGS, 287, 287);
Desc[95] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CC_E_PORT_PARAMS_FLAGS_OVERLAP, 7, 7);
Desc[96] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CC_E_PORT_PARAMS_FLAGS_TONE, 63, 63);
// 2 sets only bit 1, so this mask does not include bit 0.
Desc[97] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CC_E_IDENTIFY_TAB_FLAGS, 2, 2);
// 6 sets bits 1 and 2, again leaving bit 0 clear.
Desc[98] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CC_E_IDENTIFY_TAB_RECORD_FLAGS, 6, 6);
// 4027580415u is 0xF00FFFFF: bits 0-19 and 28-31 are set and bits 20-27 are clear. The u suffix is
// needed because the value is above int.MaxValue.
Desc[99] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CC_E_PROP, 4027580415u, 4027580415u);
Desc[100] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CC_E_ROUTER_FLAGS, 1, 1);
Desc[101] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CC_E_SET_FLAG, 1, 1);
// 187 is 128 + 32 + 16 + 8 + 2 + 1, which sets bits 0, 1, 3, 4, 5 and 7.
Desc[102] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CC_E_SF, 187, 187);
Desc[103] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CC_E_STATION_PROFILE_FLAGS, 3, 3);
Desc[104] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CC_E_USER_FLAG, 3, 3);
Desc[105] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CC_E_ACDF, 511, 511);
Desc[106] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CC_E_ACDRF, 3, 3);
Desc[107] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CPT_E_CAUSE_MAP_FLAGS, 63, 63);
Desc[108] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CONERM_E_FLAGS, 1, 1);
// Second slot whose SimpleMask is 0. AllMask 4095 covers bits 0-11.
Desc[109] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.MS_E_SMB, 4095, 0);
Desc[110] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.MS_E_MSG, 3, 3);
Desc[111] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.SP_E_FLAGS, 3, 3);
Desc[112] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.SST_E_AUX_FLAG, 15, 15);
Desc[113] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.SST_E_BIO_FLAG, 16383, 16383);
Desc[114] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.SS_E_CF_ROOM, 7, 7);
Desc[115] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.SS_E_CF_ROOM_ITEM, 15, 15);
Desc[116] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.SS_E_CF_ROOM_ACTIVE_ITEM, 2, 2);
Desc[117] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.SST_E_SCTRL_FLAG, 1, 1);
Desc[118] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.SS_E_VM_USER_FLAG, 127, 127);
Desc[119] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.SW_E_PROGRESS_FLAG, 3, 3);
Desc[120] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.E_SW_MONITOR_RECORD_FLAGS, 1, 1);
Desc[121] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.COLL_E_NM_NOTIFICATION_FLAGS, 1, 1);
Desc[122] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.LIC_E_FEATURE_FLAG, 1, 1);
Desc[123] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.GSM_E_PORT_CONFIG_FLAGS, 1023, 1023);
Desc[124] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.APITABLESRES_E_REST_PORTS_FLAGS, 1, 1);
Desc[125] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.AVL_E_PORT_CONFIG_FLAGS, 3, 3);
Desc[126] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.ASL_E_PORT_CONFIG_FLAGS, 31, 31);
Desc[127] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.DSS1_E_PORT_CONFIG_FLAGS, 255, 255);
Desc[128] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.E_ONVIF_DEV_FLAGS, 7, 7);
Desc[129] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.SDP_E_CODEC_INFO, 3, 3);
Desc[130] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.APIPSCOMMON_E_PORT_FLAG, 3, 3);
Desc[131] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.PS_PORT_RESOURCE_DISABLE_MASK, 15, 15);
Desc[132] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.PS_PORT_PROPERTIES_FLAGS, 1, 1);
Desc[133] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.SP_E_SPEAKERS, 31, 31);
Desc[134] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.SP_E_PHONE_FLAGS, 1023, 1023);
Desc[135] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.GSM_E_LOCK_LIC_MASK, 15, 15);
// 65799u is 0x10107, which sets bits 0-2, bit 8 and bit 16.
Desc[136] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.SIP_M_PORT_DNS, 65799u, 65799u);
Desc[137] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.SW_B_ATTACH_MODE, 3, 3);
Desc[138] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.SW_B_GLOBAL_FLAGS, 3, 3);
Desc[139] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CP_E_FW_TYPES, 15, 15);
Desc[140] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CP_E_ECT_FLAGS, 31, 31);
Desc[141] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CP_E_JOIN_LEG_FLAGS, 7, 7);
Desc[142] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CP_E_LOGIN_PARAMS, 63, 63);
Desc[143] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CP_E_OVERLAP_INFO, 7, 7);
Desc[144] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CP_E_PROGRESS_INFO_FLAGS, 63, 63);
// Third and last slot with SimpleMask 0, paired with an AllMask of 4095 (bits 0-11).
Desc[145] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.CP_E_ADDRESS_ATTRS, 4095, 0);
Desc[146] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.SS_E_CB_LEG_FLAGS, 15, 15);
Desc[147] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.SS_E_CB_FLAGS, 31, 31);
Desc[148] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.SS_B_VM_USER_PARAM_SET, 15, 15);
Desc[149] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.SS_B_VM_RECORD_QUERY_FLAG, 7, 7);
Desc[150] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.E_NS_RACK_FLAGS, 1, 1);
// Final slot, index 151, which fills the array of length 152 exactly. 255 covers the low eight
// bits.
Desc[151] =  new BitfieldGeneratedDescriptor(KerDefinesGeneratedTypes.NSLIC_E_SERVICE, 255, 255);
        }
    }
}
