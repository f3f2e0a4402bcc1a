/*
 * Builds a static lookup table of 678 descriptors in a fixed order. Each descriptor names one
 * member of a packed flag or field type: the owning type from KerDefinesGeneratedTypes, the
 * member's text, a start position, a width and a value type. The static constructor creates each
 * descriptor in a local and stores it in the next Desc slot, so a descriptor's slot index is its
 * place in this listing and the members of one type sit in consecutive slots. Within every type
 * the start position steps by the width, so start and width give a mask, ((1 << width) − 1) <<
 * start, that selects the member from a raw value. Width-1 members pass MAX as their value type;
 * the few wider members pass a type of their own.
 */
using System;
using System.Windows;

namespace TracePrintGenerated
{
   public partial struct BitfieldMembersGeneratedDescriptor
    {
        /// <summary>
        /// Runs once, before the type's static members are first used; the runtime guarantees a
        /// single run even when several threads touch the type together. If any statement here
        /// throws, for example a Desc index beyond the array length, the runtime wraps the
        /// exception in TypeInitializationException. Every later attempt to use the type then
        /// throws as well, so an error in this table disables the whole struct rather than one
        /// entry.
        /// </summary>
        static BitfieldMembersGeneratedDescriptor()
        {
          
           // The length 678 matches the highest slot written below, Desc[677], plus one. Appending
           // a descriptor means raising this number and using the next index in order. Because the
           // element type is System.ValueType, each struct stored in the array is boxed as a
           // separate copy. Readers unbox a slot back to BitfieldMembersGeneratedDescriptor to use
           // it.
           Desc = new System.ValueType[678];
             // First group: KER_TRACE_VIEW_INTRO_FLAGS, slots 0–3, four width-1 members at
             // positions 0–3. Read as start and width, TIMESTAMP gives mask 1 << 0 = 0x1, VERSION
             // 0x2, CORES 0x4 and CORE_TRACENAME 0x8, so the group covers 0x0F. The fourth
             // argument is 1 and the last is MAX for all four, the usual shape of a
             // single-position flag in this table.
             BitfieldMembersGeneratedDescriptor KerTraceViewIntroFlagsTimestamp = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.KER_TRACE_VIEW_INTRO_FLAGS,
            "TIMESTAMP",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            // The local exists only to be stored here; the descriptor's content comes from the
            // constructor arguments, not from the local's name. Because storing into the ValueType
            // slot boxes a copy, any later change to the local would not reach Desc[0].
            Desc[0] = KerTraceViewIntroFlagsTimestamp;

             BitfieldMembersGeneratedDescriptor KerTraceViewIntroFlagsVersion = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.KER_TRACE_VIEW_INTRO_FLAGS,
            "VERSION",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[1] = KerTraceViewIntroFlagsVersion;

             BitfieldMembersGeneratedDescriptor KerTraceViewIntroFlagsCores = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.KER_TRACE_VIEW_INTRO_FLAGS,
            "CORES",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[2] = KerTraceViewIntroFlagsCores;

             BitfieldMembersGeneratedDescriptor KerTraceViewIntroFlagsCoreTracename = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.KER_TRACE_VIEW_INTRO_FLAGS,
            "CORE_TRACENAME",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[3] = KerTraceViewIntroFlagsCoreTracename;

             // KER_MSGB_CHAN_DB_CFG_FLAGS fills slots 4–13 with ten width-1 members at positions
             // 0–9, a combined mask of 0x3FF. Several names here (AUTH_PEER_REQ, FW_TX, FW_RX,
             // FW_CHECK_NEW) recur under other types at other positions. A lookup must therefore
             // match the owning type as well as the name string.
             BitfieldMembersGeneratedDescriptor KerMsgbChanDbCfgFlagsNotTimed = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.KER_MSGB_CHAN_DB_CFG_FLAGS,
            "NOT_TIMED",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            // The slot number runs four ahead of the position within this group, because the four
            // trace-view entries come first. A maintainer can use this fixed offset to check that
            // the constants stay aligned.
            Desc[4] = KerMsgbChanDbCfgFlagsNotTimed;

             BitfieldMembersGeneratedDescriptor KerMsgbChanDbCfgFlagsAuthPeerReq = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.KER_MSGB_CHAN_DB_CFG_FLAGS,
            "AUTH_PEER_REQ",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[5] = KerMsgbChanDbCfgFlagsAuthPeerReq;

             BitfieldMembersGeneratedDescriptor KerMsgbChanDbCfgFlagsTraceTxEnable = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.KER_MSGB_CHAN_DB_CFG_FLAGS,
            "TRACE_TX_ENABLE",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[6] = KerMsgbChanDbCfgFlagsTraceTxEnable;

             BitfieldMembersGeneratedDescriptor KerMsgbChanDbCfgFlagsTraceTxFlushViewed = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.KER_MSGB_CHAN_DB_CFG_FLAGS,
            "TRACE_TX_FLUSH_VIEWED",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[7] = KerMsgbChanDbCfgFlagsTraceTxFlushViewed;

             BitfieldMembersGeneratedDescriptor KerMsgbChanDbCfgFlagsTraceRxEnable = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.KER_MSGB_CHAN_DB_CFG_FLAGS,
            "TRACE_RX_ENABLE",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[8] = KerMsgbChanDbCfgFlagsTraceRxEnable;

             BitfieldMembersGeneratedDescriptor KerMsgbChanDbCfgFlagsTraceRxFromEnd = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.KER_MSGB_CHAN_DB_CFG_FLAGS,
            "TRACE_RX_FROM_END",
            5,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[9] = KerMsgbChanDbCfgFlagsTraceRxFromEnd;

             BitfieldMembersGeneratedDescriptor KerMsgbChanDbCfgFlagsTraceRxFlushViewed = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.KER_MSGB_CHAN_DB_CFG_FLAGS,
            "TRACE_RX_FLUSH_VIEWED",
            6,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[10] = KerMsgbChanDbCfgFlagsTraceRxFlushViewed;

             // FW_TX sits at position 7 here, mask 0x80. In KER_MSGB_CHAN_TXT_FLAGS further down
             // the same name is at position 1, mask 0x2. This shows that equal names do not imply
             // equal positions across types.
             BitfieldMembersGeneratedDescriptor KerMsgbChanDbCfgFlagsFwTx = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.KER_MSGB_CHAN_DB_CFG_FLAGS,
            "FW_TX",
            7,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[11] = KerMsgbChanDbCfgFlagsFwTx;

             BitfieldMembersGeneratedDescriptor KerMsgbChanDbCfgFlagsFwRx = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.KER_MSGB_CHAN_DB_CFG_FLAGS,
            "FW_RX",
            8,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[12] = KerMsgbChanDbCfgFlagsFwRx;

             BitfieldMembersGeneratedDescriptor KerMsgbChanDbCfgFlagsFwCheckNew = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.KER_MSGB_CHAN_DB_CFG_FLAGS,
            "FW_CHECK_NEW",
            9,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[13] = KerMsgbChanDbCfgFlagsFwCheckNew;

             // KER_MSGB_CHAN_CODE_CFG_FLAGS takes slots 14–24: eleven width-1 members at positions
             // 0–10, combined mask 0x7FF. The last member, TRACE_RX_VIEW_HEAD at position 10, has
             // the single-bit value 1 << 10 = 0x400.
             BitfieldMembersGeneratedDescriptor KerMsgbChanCodeCfgFlagsLocked = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.KER_MSGB_CHAN_CODE_CFG_FLAGS,
            "LOCKED",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[14] = KerMsgbChanCodeCfgFlagsLocked;

             BitfieldMembersGeneratedDescriptor KerMsgbChanCodeCfgFlagsDataPolled = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.KER_MSGB_CHAN_CODE_CFG_FLAGS,
            "DATA_POLLED",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[15] = KerMsgbChanCodeCfgFlagsDataPolled;

             BitfieldMembersGeneratedDescriptor KerMsgbChanCodeCfgFlagsAuthOwnHost = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.KER_MSGB_CHAN_CODE_CFG_FLAGS,
            "AUTH_OWN_HOST",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[16] = KerMsgbChanCodeCfgFlagsAuthOwnHost;

             BitfieldMembersGeneratedDescriptor KerMsgbChanCodeCfgFlagsAuthOwnOwner = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.KER_MSGB_CHAN_CODE_CFG_FLAGS,
            "AUTH_OWN_OWNER",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[17] = KerMsgbChanCodeCfgFlagsAuthOwnOwner;

             BitfieldMembersGeneratedDescriptor KerMsgbChanCodeCfgFlagsThreadRemoteEnable = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.KER_MSGB_CHAN_CODE_CFG_FLAGS,
            "THREAD_REMOTE_ENABLE",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[18] = KerMsgbChanCodeCfgFlagsThreadRemoteEnable;

             BitfieldMembersGeneratedDescriptor KerMsgbChanCodeCfgFlagsThreadTypeEnable = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.KER_MSGB_CHAN_CODE_CFG_FLAGS,
            "THREAD_TYPE_ENABLE",
            5,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[19] = KerMsgbChanCodeCfgFlagsThreadTypeEnable;

             BitfieldMembersGeneratedDescriptor KerMsgbChanCodeCfgFlagsThreadTypeEnumOnly = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.KER_MSGB_CHAN_CODE_CFG_FLAGS,
            "THREAD_TYPE_ENUM_ONLY",
            6,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[20] = KerMsgbChanCodeCfgFlagsThreadTypeEnumOnly;

             BitfieldMembersGeneratedDescriptor KerMsgbChanCodeCfgFlagsTraceRxToOwner = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.KER_MSGB_CHAN_CODE_CFG_FLAGS,
            "TRACE_RX_TO_OWNER",
            7,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[21] = KerMsgbChanCodeCfgFlagsTraceRxToOwner;

             BitfieldMembersGeneratedDescriptor KerMsgbChanCodeCfgFlagsTraceRxIe = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.KER_MSGB_CHAN_CODE_CFG_FLAGS,
            "TRACE_RX_IE",
            8,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[22] = KerMsgbChanCodeCfgFlagsTraceRxIe;

             BitfieldMembersGeneratedDescriptor KerMsgbChanCodeCfgFlagsTimedPeerNoRxTest = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.KER_MSGB_CHAN_CODE_CFG_FLAGS,
            "TIMED_PEER_NO_RX_TEST",
            9,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[23] = KerMsgbChanCodeCfgFlagsTimedPeerNoRxTest;

             BitfieldMembersGeneratedDescriptor KerMsgbChanCodeCfgFlagsTraceRxViewHead = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.KER_MSGB_CHAN_CODE_CFG_FLAGS,
            "TRACE_RX_VIEW_HEAD",
            10,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[24] = KerMsgbChanCodeCfgFlagsTraceRxViewHead;

             // KER_MSGB_CHAN_TXT_FLAGS, slots 25–28, four width-1 members at positions 0–3, mask
             // 0x0F. AUTH_PEER_REQ is at 0 here but at 1 in KER_MSGB_CHAN_DB_CFG_FLAGS, so a value
             // read with one type's descriptors decodes differently under the other.
             BitfieldMembersGeneratedDescriptor KerMsgbChanTxtFlagsAuthPeerReq = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.KER_MSGB_CHAN_TXT_FLAGS,
            "AUTH_PEER_REQ",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[25] = KerMsgbChanTxtFlagsAuthPeerReq;

             BitfieldMembersGeneratedDescriptor KerMsgbChanTxtFlagsFwTx = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.KER_MSGB_CHAN_TXT_FLAGS,
            "FW_TX",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[26] = KerMsgbChanTxtFlagsFwTx;

             BitfieldMembersGeneratedDescriptor KerMsgbChanTxtFlagsFwRx = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.KER_MSGB_CHAN_TXT_FLAGS,
            "FW_RX",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[27] = KerMsgbChanTxtFlagsFwRx;

             BitfieldMembersGeneratedDescriptor KerMsgbChanTxtFlagsFwCheckNew = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.KER_MSGB_CHAN_TXT_FLAGS,
            "FW_CHECK_NEW",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[28] = KerMsgbChanTxtFlagsFwCheckNew;

             // KER_MSGB_CHAN_UNLOCKED_FLAGS, slots 29–33, five width-1 members at positions 0–4,
             // combined mask 0x1F. TRACE_TX_ENABLE is at position 2 here, matching its position in
             // KER_MSGB_CHAN_DB_CFG_FLAGS, while FW_RX shifts to 3.
             BitfieldMembersGeneratedDescriptor KerMsgbChanUnlockedFlagsPeerConnected = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.KER_MSGB_CHAN_UNLOCKED_FLAGS,
            "PEER_CONNECTED",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[29] = KerMsgbChanUnlockedFlagsPeerConnected;

             BitfieldMembersGeneratedDescriptor KerMsgbChanUnlockedFlagsConnectResultSend = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.KER_MSGB_CHAN_UNLOCKED_FLAGS,
            "CONNECT_RESULT_SEND",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[30] = KerMsgbChanUnlockedFlagsConnectResultSend;

             BitfieldMembersGeneratedDescriptor KerMsgbChanUnlockedFlagsTraceTxEnable = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.KER_MSGB_CHAN_UNLOCKED_FLAGS,
            "TRACE_TX_ENABLE",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[31] = KerMsgbChanUnlockedFlagsTraceTxEnable;

             BitfieldMembersGeneratedDescriptor KerMsgbChanUnlockedFlagsFwRx = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.KER_MSGB_CHAN_UNLOCKED_FLAGS,
            "FW_RX",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[32] = KerMsgbChanUnlockedFlagsFwRx;

             BitfieldMembersGeneratedDescriptor KerMsgbChanUnlockedFlagsFwCheckNew = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.KER_MSGB_CHAN_UNLOCKED_FLAGS,
            "FW_CHECK_NEW",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[33] = KerMsgbChanUnlockedFlagsFwCheckNew;

             // KER_MSGB_CHAN_LOCKED_FLAGS, slots 34–36: POLL_SEND 0x1, POLL_REC 0x2 and ACTIVITY
             // 0x4, combined 0x07.
             BitfieldMembersGeneratedDescriptor KerMsgbChanLockedFlagsPollSend = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.KER_MSGB_CHAN_LOCKED_FLAGS,
            "POLL_SEND",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[34] = KerMsgbChanLockedFlagsPollSend;

             BitfieldMembersGeneratedDescriptor KerMsgbChanLockedFlagsPollRec = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.KER_MSGB_CHAN_LOCKED_FLAGS,
            "POLL_REC",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[35] = KerMsgbChanLockedFlagsPollRec;

             BitfieldMembersGeneratedDescriptor KerMsgbChanLockedFlagsActivity = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.KER_MSGB_CHAN_LOCKED_FLAGS,
            "ACTIVITY",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[36] = KerMsgbChanLockedFlagsActivity;

             // Three single-member groups follow in slots 37–39, each with its one flag at
             // position 0 (mask 0x1): ZENLAVIK_B_RM_RESOURCE_FLAG,
             // ZENLAVIK_B_RM_RESOURCE_TRANS_FLAG and ZENLAVIK_B_RM_NOTIFY_FLAG. A type with only
             // one named member still needs its own descriptor for that member to be resolvable.
             BitfieldMembersGeneratedDescriptor ZenlavikBRmResourceFlagSpare = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_RM_RESOURCE_FLAG,
            "SPARE",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[37] = ZenlavikBRmResourceFlagSpare;

             BitfieldMembersGeneratedDescriptor ZenlavikBRmResourceTransFlagLocalMachine = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_RM_RESOURCE_TRANS_FLAG,
            "LOCAL_MACHINE",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[38] = ZenlavikBRmResourceTransFlagLocalMachine;

             BitfieldMembersGeneratedDescriptor ZenlavikBRmNotifyFlagRemoteRegisterError = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_RM_NOTIFY_FLAG,
            "REMOTE_REGISTER_ERROR",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[39] = ZenlavikBRmNotifyFlagRemoteRegisterError;

             // ZENLAVIK_E_DATA_FLAGS, slots 40–41: STOP_THREAD 0x1 and RELEASE_RESOURCES 0x2,
             // combined 0x3.
             BitfieldMembersGeneratedDescriptor ZenlavikEDataFlagsStopThread = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_DATA_FLAGS,
            "STOP_THREAD",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[40] = ZenlavikEDataFlagsStopThread;

             BitfieldMembersGeneratedDescriptor ZenlavikEDataFlagsReleaseResources = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_DATA_FLAGS,
            "RELEASE_RESOURCES",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[41] = ZenlavikEDataFlagsReleaseResources;

             // ZENLAVIK_E_FLAGS, slots 42–51, ten width-1 members at positions 0–9, combined
             // 0x3FF. The TX members are at 4–6 (0x70) and the RX members at 7–9 (0x380).
             BitfieldMembersGeneratedDescriptor ZenlavikEFlagsServer = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_FLAGS,
            "SERVER",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[42] = ZenlavikEFlagsServer;

             BitfieldMembersGeneratedDescriptor ZenlavikEFlagsServerKeepChilds = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_FLAGS,
            "SERVER_KEEP_CHILDS",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[43] = ZenlavikEFlagsServerKeepChilds;

             BitfieldMembersGeneratedDescriptor ZenlavikEFlagsDataConcentrator = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_FLAGS,
            "DATA_CONCENTRATOR",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[44] = ZenlavikEFlagsDataConcentrator;

             BitfieldMembersGeneratedDescriptor ZenlavikEFlagsReverseLayers = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_FLAGS,
            "REVERSE_LAYERS",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[45] = ZenlavikEFlagsReverseLayers;

             BitfieldMembersGeneratedDescriptor ZenlavikEFlagsTxDataSegAsPacket = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_FLAGS,
            "TX_DATA_SEG_AS_PACKET",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[46] = ZenlavikEFlagsTxDataSegAsPacket;

             BitfieldMembersGeneratedDescriptor ZenlavikEFlagsTxDiscardOnBusy = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_FLAGS,
            "TX_DISCARD_ON_BUSY",
            5,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[47] = ZenlavikEFlagsTxDiscardOnBusy;

             BitfieldMembersGeneratedDescriptor ZenlavikEFlagsTxDivide = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_FLAGS,
            "TX_DIVIDE",
            6,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[48] = ZenlavikEFlagsTxDivide;

             BitfieldMembersGeneratedDescriptor ZenlavikEFlagsRxFullPacket = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_FLAGS,
            "RX_FULL_PACKET",
            7,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[49] = ZenlavikEFlagsRxFullPacket;

             BitfieldMembersGeneratedDescriptor ZenlavikEFlagsRxDemand = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_FLAGS,
            "RX_DEMAND",
            8,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[50] = ZenlavikEFlagsRxDemand;

             BitfieldMembersGeneratedDescriptor ZenlavikEFlagsRxDiscardOnBusy = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_FLAGS,
            "RX_DISCARD_ON_BUSY",
            9,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[51] = ZenlavikEFlagsRxDiscardOnBusy;

             // ZENLAVIK_E_PROPS_FLAG has one member, slot 52, position 0.
             BitfieldMembersGeneratedDescriptor ZenlavikEPropsFlagAutoActivate = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_PROPS_FLAG,
            "AUTO_ACTIVATE",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[52] = ZenlavikEPropsFlagAutoActivate;

             // ZENLAVIK_B_NN_PACKETER_FLAG, slots 53–54: UNSYNC_ON 0x1 and FILTER_CTRL 0x2.
             BitfieldMembersGeneratedDescriptor ZenlavikBNnPacketerFlagUnsyncOn = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_NN_PACKETER_FLAG,
            "UNSYNC_ON",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[53] = ZenlavikBNnPacketerFlagUnsyncOn;

             BitfieldMembersGeneratedDescriptor ZenlavikBNnPacketerFlagFilterCtrl = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_NN_PACKETER_FLAG,
            "FILTER_CTRL",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[54] = ZenlavikBNnPacketerFlagFilterCtrl;

             // ZENLAVIK_B_TDM_FLAG has one member, slot 55, REPETITIVE at position 0.
             BitfieldMembersGeneratedDescriptor ZenlavikBTdmFlagRepetitive = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_TDM_FLAG,
            "REPETITIVE",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[55] = ZenlavikBTdmFlagRepetitive;

             // ZENLAVIK_E_ETH_FLAGS, slots 56–62, seven width-1 members at positions 0–6, combined
             // 0x7F. For example, a raw value of 0x0A decodes to ENABLE_PROMISCUOUS_MODE (0x2)
             // plus ENABLE_MAC_MII_LOOPBACK (0x8).
             BitfieldMembersGeneratedDescriptor ZenlavikEEthFlagsDisableBroadcastFrames = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_ETH_FLAGS,
            "DISABLE_BROADCAST_FRAMES",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[56] = ZenlavikEEthFlagsDisableBroadcastFrames;

             BitfieldMembersGeneratedDescriptor ZenlavikEEthFlagsEnablePromiscuousMode = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_ETH_FLAGS,
            "ENABLE_PROMISCUOUS_MODE",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[57] = ZenlavikEEthFlagsEnablePromiscuousMode;

             BitfieldMembersGeneratedDescriptor ZenlavikEEthFlagsEnableMulticastFrames = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_ETH_FLAGS,
            "ENABLE_MULTICAST_FRAMES",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[58] = ZenlavikEEthFlagsEnableMulticastFrames;

             BitfieldMembersGeneratedDescriptor ZenlavikEEthFlagsEnableMacMiiLoopback = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_ETH_FLAGS,
            "ENABLE_MAC_MII_LOOPBACK",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[59] = ZenlavikEEthFlagsEnableMacMiiLoopback;

             BitfieldMembersGeneratedDescriptor ZenlavikEEthFlagsEnablePhyMiiLoopback = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_ETH_FLAGS,
            "ENABLE_PHY_MII_LOOPBACK",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[60] = ZenlavikEEthFlagsEnablePhyMiiLoopback;

             BitfieldMembersGeneratedDescriptor ZenlavikEEthFlagsEnablePhyRemoteLoopback = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_ETH_FLAGS,
            "ENABLE_PHY_REMOTE_LOOPBACK",
            5,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[61] = ZenlavikEEthFlagsEnablePhyRemoteLoopback;

             BitfieldMembersGeneratedDescriptor ZenlavikEEthFlagsIgnorePhyDefaultSettings = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_ETH_FLAGS,
            "IGNORE_PHY_DEFAULT_SETTINGS",
            6,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[62] = ZenlavikEEthFlagsIgnorePhyDefaultSettings;

             // ZENLAVIK_E_NET_ITF_FLAGS, slot 63, DHCP at position 0. E_NET_ITF_FLAG further down
             // also has DHCP at 0, but it is a different owning type with its own slot, 296.
             BitfieldMembersGeneratedDescriptor ZenlavikENetItfFlagsDhcp = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_NET_ITF_FLAGS,
            "DHCP",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[63] = ZenlavikENetItfFlagsDhcp;

             // ZENLAVIK_B_IP_FLAGS, slots 64–65: PSEUDO_CONNECT 0x1 and HEADER_INCLUDED 0x2.
             BitfieldMembersGeneratedDescriptor ZenlavikBIpFlagsPseudoConnect = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_IP_FLAGS,
            "PSEUDO_CONNECT",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[64] = ZenlavikBIpFlagsPseudoConnect;

             BitfieldMembersGeneratedDescriptor ZenlavikBIpFlagsHeaderIncluded = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_IP_FLAGS,
            "HEADER_INCLUDED",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[65] = ZenlavikBIpFlagsHeaderIncluded;

             // ZENLAVIK_B_TCP_FLAGS, slot 66, one member at position 0. The next type reuses the
             // name RESOLVE_PEER_ADDR at the same position.
             BitfieldMembersGeneratedDescriptor ZenlavikBTcpFlagsResolvePeerAddr = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_TCP_FLAGS,
            "RESOLVE_PEER_ADDR",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[66] = ZenlavikBTcpFlagsResolvePeerAddr;

             // ZENLAVIK_B_UDP_FLAGS, slots 67–70, positions 0–3, combined 0x0F. PSEUDO_CONNECT is
             // at 1 here but at 0 in ZENLAVIK_B_IP_FLAGS, so equal names again map to different
             // masks.
             BitfieldMembersGeneratedDescriptor ZenlavikBUdpFlagsResolvePeerAddr = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_UDP_FLAGS,
            "RESOLVE_PEER_ADDR",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[67] = ZenlavikBUdpFlagsResolvePeerAddr;

             BitfieldMembersGeneratedDescriptor ZenlavikBUdpFlagsPseudoConnect = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_UDP_FLAGS,
            "PSEUDO_CONNECT",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[68] = ZenlavikBUdpFlagsPseudoConnect;

             BitfieldMembersGeneratedDescriptor ZenlavikBUdpFlagsMulticasting = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_UDP_FLAGS,
            "MULTICASTING",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[69] = ZenlavikBUdpFlagsMulticasting;

             BitfieldMembersGeneratedDescriptor ZenlavikBUdpFlagsIpaddranyBroadcast = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_UDP_FLAGS,
            "IPADDRANY_BROADCAST",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[70] = ZenlavikBUdpFlagsIpaddranyBroadcast;

             // ZENLAVIK_B_USR_CTRL_TRANS_SETUP_FLAGS, slots 71–80, ten width-1 members at
             // positions 0–9, combined 0x3FF. CHILD is at 7 here (0x80) and at 1 in
             // ZENLAVIK_B_USR_CTRL_TRANS_FLAGS, which follows.
             BitfieldMembersGeneratedDescriptor ZenlavikBUsrCtrlTransSetupFlagsEnable = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_CTRL_TRANS_SETUP_FLAGS,
            "ENABLE",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[71] = ZenlavikBUsrCtrlTransSetupFlagsEnable;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrCtrlTransSetupFlagsActivate = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_CTRL_TRANS_SETUP_FLAGS,
            "ACTIVATE",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[72] = ZenlavikBUsrCtrlTransSetupFlagsActivate;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrCtrlTransSetupFlagsStaticConfig = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_CTRL_TRANS_SETUP_FLAGS,
            "STATIC_CONFIG",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[73] = ZenlavikBUsrCtrlTransSetupFlagsStaticConfig;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrCtrlTransSetupFlagsStaticAddr = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_CTRL_TRANS_SETUP_FLAGS,
            "STATIC_ADDR",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[74] = ZenlavikBUsrCtrlTransSetupFlagsStaticAddr;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrCtrlTransSetupFlagsConnectPeerChannel = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_CTRL_TRANS_SETUP_FLAGS,
            "CONNECT_PEER_CHANNEL",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[75] = ZenlavikBUsrCtrlTransSetupFlagsConnectPeerChannel;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrCtrlTransSetupFlagsForeignXfer = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_CTRL_TRANS_SETUP_FLAGS,
            "FOREIGN_XFER",
            5,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[76] = ZenlavikBUsrCtrlTransSetupFlagsForeignXfer;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrCtrlTransSetupFlagsCrossConnect = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_CTRL_TRANS_SETUP_FLAGS,
            "CROSS_CONNECT",
            6,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[77] = ZenlavikBUsrCtrlTransSetupFlagsCrossConnect;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrCtrlTransSetupFlagsChild = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_CTRL_TRANS_SETUP_FLAGS,
            "CHILD",
            7,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[78] = ZenlavikBUsrCtrlTransSetupFlagsChild;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrCtrlTransSetupFlagsKeepOpenOnRunError = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_CTRL_TRANS_SETUP_FLAGS,
            "KEEP_OPEN_ON_RUN_ERROR",
            8,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[79] = ZenlavikBUsrCtrlTransSetupFlagsKeepOpenOnRunError;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrCtrlTransSetupFlagsExplicitHlAttach = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_CTRL_TRANS_SETUP_FLAGS,
            "EXPLICIT_HL_ATTACH",
            9,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[80] = ZenlavikBUsrCtrlTransSetupFlagsExplicitHlAttach;

             // ZENLAVIK_B_USR_CTRL_TRANS_FLAGS, slots 81–94, fourteen width-1 members at positions
             // 0–13, combined 0x3FFF. RX_EMPTY, the last, has mask 1 << 13 = 0x2000.
             BitfieldMembersGeneratedDescriptor ZenlavikBUsrCtrlTransFlagsDestroy = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_CTRL_TRANS_FLAGS,
            "DESTROY",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[81] = ZenlavikBUsrCtrlTransFlagsDestroy;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrCtrlTransFlagsChild = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_CTRL_TRANS_FLAGS,
            "CHILD",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[82] = ZenlavikBUsrCtrlTransFlagsChild;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrCtrlTransFlagsAllocated = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_CTRL_TRANS_FLAGS,
            "ALLOCATED",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[83] = ZenlavikBUsrCtrlTransFlagsAllocated;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrCtrlTransFlagsReady = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_CTRL_TRANS_FLAGS,
            "READY",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[84] = ZenlavikBUsrCtrlTransFlagsReady;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrCtrlTransFlagsOpen = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_CTRL_TRANS_FLAGS,
            "OPEN",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[85] = ZenlavikBUsrCtrlTransFlagsOpen;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrCtrlTransFlagsConfigured = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_CTRL_TRANS_FLAGS,
            "CONFIGURED",
            5,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[86] = ZenlavikBUsrCtrlTransFlagsConfigured;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrCtrlTransFlagsError = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_CTRL_TRANS_FLAGS,
            "ERROR",
            6,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[87] = ZenlavikBUsrCtrlTransFlagsError;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrCtrlTransFlagsEnableReq = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_CTRL_TRANS_FLAGS,
            "ENABLE_REQ",
            7,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[88] = ZenlavikBUsrCtrlTransFlagsEnableReq;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrCtrlTransFlagsEnabled = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_CTRL_TRANS_FLAGS,
            "ENABLED",
            8,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[89] = ZenlavikBUsrCtrlTransFlagsEnabled;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrCtrlTransFlagsActivated = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_CTRL_TRANS_FLAGS,
            "ACTIVATED",
            9,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[90] = ZenlavikBUsrCtrlTransFlagsActivated;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrCtrlTransFlagsPeerChannelValid = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_CTRL_TRANS_FLAGS,
            "PEER_CHANNEL_VALID",
            10,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[91] = ZenlavikBUsrCtrlTransFlagsPeerChannelValid;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrCtrlTransFlagsLlAttachReq = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_CTRL_TRANS_FLAGS,
            "LL_ATTACH_REQ",
            11,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[92] = ZenlavikBUsrCtrlTransFlagsLlAttachReq;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrCtrlTransFlagsLlAttached = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_CTRL_TRANS_FLAGS,
            "LL_ATTACHED",
            12,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[93] = ZenlavikBUsrCtrlTransFlagsLlAttached;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrCtrlTransFlagsRxEmpty = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_CTRL_TRANS_FLAGS,
            "RX_EMPTY",
            13,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[94] = ZenlavikBUsrCtrlTransFlagsRxEmpty;

             // ZENLAVIK_B_USR_CTRL_TRANS_DEMAND_FLAGS, slots 95–98, positions 0–3, combined 0x0F.
             // OPEN, ENABLE and ACTIVATE are 0x2, 0x4 and 0x8 here. In the preceding type, OPEN is
             // 0x10.
             BitfieldMembersGeneratedDescriptor ZenlavikBUsrCtrlTransDemandFlagsDelete = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_CTRL_TRANS_DEMAND_FLAGS,
            "DELETE",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[95] = ZenlavikBUsrCtrlTransDemandFlagsDelete;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrCtrlTransDemandFlagsOpen = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_CTRL_TRANS_DEMAND_FLAGS,
            "OPEN",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[96] = ZenlavikBUsrCtrlTransDemandFlagsOpen;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrCtrlTransDemandFlagsEnable = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_CTRL_TRANS_DEMAND_FLAGS,
            "ENABLE",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[97] = ZenlavikBUsrCtrlTransDemandFlagsEnable;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrCtrlTransDemandFlagsActivate = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_CTRL_TRANS_DEMAND_FLAGS,
            "ACTIVATE",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[98] = ZenlavikBUsrCtrlTransDemandFlagsActivate;

             // ZENLAVIK_B_USR_XFER_TRANS_SETUP_FLAGS, slots 99–106, eight width-1 members at
             // positions 0–7, exactly filling one byte, 0xFF.
             BitfieldMembersGeneratedDescriptor ZenlavikBUsrXferTransSetupFlagsCheckActivity = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_XFER_TRANS_SETUP_FLAGS,
            "CHECK_ACTIVITY",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[99] = ZenlavikBUsrXferTransSetupFlagsCheckActivity;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrXferTransSetupFlagsRxBuffer = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_XFER_TRANS_SETUP_FLAGS,
            "RX_BUFFER",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[100] = ZenlavikBUsrXferTransSetupFlagsRxBuffer;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrXferTransSetupFlagsRxBufferOnHlDisable = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_XFER_TRANS_SETUP_FLAGS,
            "RX_BUFFER_ON_HL_DISABLE",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[101] = ZenlavikBUsrXferTransSetupFlagsRxBufferOnHlDisable;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrXferTransSetupFlagsRxAck = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_XFER_TRANS_SETUP_FLAGS,
            "RX_ACK",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[102] = ZenlavikBUsrXferTransSetupFlagsRxAck;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrXferTransSetupFlagsRxParsed = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_XFER_TRANS_SETUP_FLAGS,
            "RX_PARSED",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[103] = ZenlavikBUsrXferTransSetupFlagsRxParsed;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrXferTransSetupFlagsRxEmptyExplicit = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_XFER_TRANS_SETUP_FLAGS,
            "RX_EMPTY_EXPLICIT",
            5,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[104] = ZenlavikBUsrXferTransSetupFlagsRxEmptyExplicit;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrXferTransSetupFlagsTxBuffer = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_XFER_TRANS_SETUP_FLAGS,
            "TX_BUFFER",
            6,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[105] = ZenlavikBUsrXferTransSetupFlagsTxBuffer;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrXferTransSetupFlagsLock = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_XFER_TRANS_SETUP_FLAGS,
            "LOCK",
            7,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[106] = ZenlavikBUsrXferTransSetupFlagsLock;

             // ZENLAVIK_B_USR_XFER_TRANS_FLAGS, slots 107–114, positions 0–7, combined 0xFF. The
             // busy/empty pairs sit side by side: TX_BUSY 0x8 and TX_EMPTY 0x10, RX_BUSY 0x20 and
             // RX_EMPTY 0x40.
             BitfieldMembersGeneratedDescriptor ZenlavikBUsrXferTransFlagsOpen = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_XFER_TRANS_FLAGS,
            "OPEN",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[107] = ZenlavikBUsrXferTransFlagsOpen;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrXferTransFlagsActivated = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_XFER_TRANS_FLAGS,
            "ACTIVATED",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[108] = ZenlavikBUsrXferTransFlagsActivated;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrXferTransFlagsHlEnabled = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_XFER_TRANS_FLAGS,
            "HL_ENABLED",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[109] = ZenlavikBUsrXferTransFlagsHlEnabled;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrXferTransFlagsTxBusy = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_XFER_TRANS_FLAGS,
            "TX_BUSY",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[110] = ZenlavikBUsrXferTransFlagsTxBusy;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrXferTransFlagsTxEmpty = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_XFER_TRANS_FLAGS,
            "TX_EMPTY",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[111] = ZenlavikBUsrXferTransFlagsTxEmpty;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrXferTransFlagsRxBusy = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_XFER_TRANS_FLAGS,
            "RX_BUSY",
            5,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[112] = ZenlavikBUsrXferTransFlagsRxBusy;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrXferTransFlagsRxEmpty = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_XFER_TRANS_FLAGS,
            "RX_EMPTY",
            6,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[113] = ZenlavikBUsrXferTransFlagsRxEmpty;

             BitfieldMembersGeneratedDescriptor ZenlavikBUsrXferTransFlagsRxAckLock = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_USR_XFER_TRANS_FLAGS,
            "RX_ACK_LOCK",
            7,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[114] = ZenlavikBUsrXferTransFlagsRxAckLock;

             // ZENLAVIK_B_CODEC_MP3_FLAG, slots 115–117, positions 0–2, combined 0x07.
             BitfieldMembersGeneratedDescriptor ZenlavikBCodecMp3FlagIncludeFrameDesc = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_CODEC_MP3_FLAG,
            "INCLUDE_FRAME_DESC",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[115] = ZenlavikBCodecMp3FlagIncludeFrameDesc;

             BitfieldMembersGeneratedDescriptor ZenlavikBCodecMp3FlagRealTime = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_CODEC_MP3_FLAG,
            "REAL_TIME",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[116] = ZenlavikBCodecMp3FlagRealTime;

             BitfieldMembersGeneratedDescriptor ZenlavikBCodecMp3FlagDirtyFrames = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_CODEC_MP3_FLAG,
            "DIRTY_FRAMES",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[117] = ZenlavikBCodecMp3FlagDirtyFrames;

             // ZENLAVIK_B_HDLC_MODE, slots 118–125, eight width-1 members at positions 0–7,
             // combined 0xFF. CRC16 (0x4) and CRC32 (0x8) are separate positions, so a raw value
             // can carry both; each descriptor is tested independently.
             BitfieldMembersGeneratedDescriptor ZenlavikBHdlcModeItfIdle = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_HDLC_MODE,
            "ITF_IDLE",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[118] = ZenlavikBHdlcModeItfIdle;

             BitfieldMembersGeneratedDescriptor ZenlavikBHdlcModeItfFlags = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_HDLC_MODE,
            "ITF_FLAGS",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[119] = ZenlavikBHdlcModeItfFlags;

             BitfieldMembersGeneratedDescriptor ZenlavikBHdlcModeCrc16 = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_HDLC_MODE,
            "CRC16",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[120] = ZenlavikBHdlcModeCrc16;

             BitfieldMembersGeneratedDescriptor ZenlavikBHdlcModeCrc32 = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_HDLC_MODE,
            "CRC32",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[121] = ZenlavikBHdlcModeCrc32;

             BitfieldMembersGeneratedDescriptor ZenlavikBHdlcModeTransparent = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_HDLC_MODE,
            "TRANSPARENT",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[122] = ZenlavikBHdlcModeTransparent;

             BitfieldMembersGeneratedDescriptor ZenlavikBHdlcModeOddFrameOnly = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_HDLC_MODE,
            "ODD_FRAME_ONLY",
            5,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[123] = ZenlavikBHdlcModeOddFrameOnly;

             BitfieldMembersGeneratedDescriptor ZenlavikBHdlcModeEvenFrameOnly = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_HDLC_MODE,
            "EVEN_FRAME_ONLY",
            6,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[124] = ZenlavikBHdlcModeEvenFrameOnly;

             BitfieldMembersGeneratedDescriptor ZenlavikBHdlcModeDataInversion = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_HDLC_MODE,
            "DATA_INVERSION",
            7,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[125] = ZenlavikBHdlcModeDataInversion;

             // ZENLAVIK_B_PBX_PLAYER_FLAG, slots 126–127: SYNC_PLAY 0x1 and DISCONNECT_IND 0x2.
             BitfieldMembersGeneratedDescriptor ZenlavikBPbxPlayerFlagSyncPlay = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_PBX_PLAYER_FLAG,
            "SYNC_PLAY",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[126] = ZenlavikBPbxPlayerFlagSyncPlay;

             BitfieldMembersGeneratedDescriptor ZenlavikBPbxPlayerFlagDisconnectInd = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_PBX_PLAYER_FLAG,
            "DISCONNECT_IND",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[127] = ZenlavikBPbxPlayerFlagDisconnectInd;

             // ZENLAVIK_E_SND_RETRANSMITER_FLAGS, slots 128–129: UNSYNCHRONIZED 0x1 and
             // NOT_BUFFERED 0x2.
             BitfieldMembersGeneratedDescriptor ZenlavikESndRetransmiterFlagsUnsynchronized = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_SND_RETRANSMITER_FLAGS,
            "UNSYNCHRONIZED",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[128] = ZenlavikESndRetransmiterFlagsUnsynchronized;

             BitfieldMembersGeneratedDescriptor ZenlavikESndRetransmiterFlagsNotBuffered = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_SND_RETRANSMITER_FLAGS,
            "NOT_BUFFERED",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[129] = ZenlavikESndRetransmiterFlagsNotBuffered;

             // Two single-member types follow, ZENLAVIK_E_SND_BUFFER_FLAGS in slot 130 and
             // ZENLAVIK_E_SND_STREAM_FLAGS in slot 131, each with its flag at position 0.
             BitfieldMembersGeneratedDescriptor ZenlavikESndBufferFlagsSendStats = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_SND_BUFFER_FLAGS,
            "SEND_STATS",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[130] = ZenlavikESndBufferFlagsSendStats;

             BitfieldMembersGeneratedDescriptor ZenlavikESndStreamFlagsSmoothBuffer = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_SND_STREAM_FLAGS,
            "SMOOTH_BUFFER",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[131] = ZenlavikESndStreamFlagsSmoothBuffer;

             // ZENLAVIK_E_SND_MIXER_FLAGS, slots 132–134, positions 0–2, combined 0x07.
             BitfieldMembersGeneratedDescriptor ZenlavikESndMixerFlagsSendInputLevelCtrl = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_SND_MIXER_FLAGS,
            "SEND_INPUT_LEVEL_CTRL",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[132] = ZenlavikESndMixerFlagsSendInputLevelCtrl;

             BitfieldMembersGeneratedDescriptor ZenlavikESndMixerFlagsSendOutputLevelCtrl = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_SND_MIXER_FLAGS,
            "SEND_OUTPUT_LEVEL_CTRL",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[133] = ZenlavikESndMixerFlagsSendOutputLevelCtrl;

             BitfieldMembersGeneratedDescriptor ZenlavikESndMixerFlagsMuteNewAttachedInput = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_SND_MIXER_FLAGS,
            "MUTE_NEW_ATTACHED_INPUT",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[134] = ZenlavikESndMixerFlagsMuteNewAttachedInput;

             // ZENLAVIK_B_STORAGE_ITEM_ATTRIBUTES, slots 135–139, five width-1 members at
             // positions 0–4, combined 0x1F. A value of 0x06 decodes to HIDDEN plus SYSTEM.
             BitfieldMembersGeneratedDescriptor ZenlavikBStorageItemAttributesReadonly = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_STORAGE_ITEM_ATTRIBUTES,
            "READONLY",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[135] = ZenlavikBStorageItemAttributesReadonly;

             BitfieldMembersGeneratedDescriptor ZenlavikBStorageItemAttributesHidden = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_STORAGE_ITEM_ATTRIBUTES,
            "HIDDEN",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[136] = ZenlavikBStorageItemAttributesHidden;

             BitfieldMembersGeneratedDescriptor ZenlavikBStorageItemAttributesSystem = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_STORAGE_ITEM_ATTRIBUTES,
            "SYSTEM",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[137] = ZenlavikBStorageItemAttributesSystem;

             BitfieldMembersGeneratedDescriptor ZenlavikBStorageItemAttributesTemporary = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_STORAGE_ITEM_ATTRIBUTES,
            "TEMPORARY",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[138] = ZenlavikBStorageItemAttributesTemporary;

             BitfieldMembersGeneratedDescriptor ZenlavikBStorageItemAttributesSymlink = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_STORAGE_ITEM_ATTRIBUTES,
            "SYMLINK",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[139] = ZenlavikBStorageItemAttributesSymlink;

             // ZENLAVIK_B_STORAGE_FLAGS has one member, SPARE at position 0, in slot 140. The
             // local is named ZenlavikBStorageFlagSpare, but only the arguments shape the
             // descriptor.
             BitfieldMembersGeneratedDescriptor ZenlavikBStorageFlagSpare = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_STORAGE_FLAGS,
            "SPARE",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[140] = ZenlavikBStorageFlagSpare;

             // ZENLAVIK_B_FILE_FLAGS, slots 141–143, positions 0–2, combined 0x07. FS_B_FILE_FLAG,
             // further down, is a separate owning type with different members.
             BitfieldMembersGeneratedDescriptor ZenlavikBFileFlagOneShot = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_FILE_FLAGS,
            "ONE_SHOT",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[141] = ZenlavikBFileFlagOneShot;

             BitfieldMembersGeneratedDescriptor ZenlavikBFileFlagWriteThrough = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_FILE_FLAGS,
            "WRITE_THROUGH",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[142] = ZenlavikBFileFlagWriteThrough;

             BitfieldMembersGeneratedDescriptor ZenlavikBFileFlagDbEvidence = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_FILE_FLAGS,
            "DB_EVIDENCE",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[143] = ZenlavikBFileFlagDbEvidence;

             // ZENLAVIK_B_STORAGE_NOTIFY_FLAG, slots 144–145: RECURSIVE 0x1 and FULL_PATH 0x2.
             BitfieldMembersGeneratedDescriptor ZenlavikBStorageNotifyFlagRecursive = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_STORAGE_NOTIFY_FLAG,
            "RECURSIVE",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[144] = ZenlavikBStorageNotifyFlagRecursive;

             BitfieldMembersGeneratedDescriptor ZenlavikBStorageNotifyFlagFullPath = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_STORAGE_NOTIFY_FLAG,
            "FULL_PATH",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[145] = ZenlavikBStorageNotifyFlagFullPath;

             // ZENLAVIK_B_RTP_FLAGS, slots 146–148, positions 0–2, combined 0x07.
             BitfieldMembersGeneratedDescriptor ZenlavikBRtpFlagsBigendianReorderFrame = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_RTP_FLAGS,
            "BIGENDIAN_REORDER_FRAME",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[146] = ZenlavikBRtpFlagsBigendianReorderFrame;

             BitfieldMembersGeneratedDescriptor ZenlavikBRtpFlagsTxTiming = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_RTP_FLAGS,
            "TX_TIMING",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[147] = ZenlavikBRtpFlagsTxTiming;

             BitfieldMembersGeneratedDescriptor ZenlavikBRtpFlagsTxResizeFrame = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_RTP_FLAGS,
            "TX_RESIZE_FRAME",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[148] = ZenlavikBRtpFlagsTxResizeFrame;

             // Slots 149–152 are four single-member types, each at position 0. The owning types
             // are ZENLAVIK_E_STK_HUB_TRANS_SETUP_FLAGS, ZENLAVIK_E_STK_HUB_TRANS_FLAGS,
             // ZENLAVIK_E_STK_FILTER_TRANS_SETUP_FLAGS and ZENLAVIK_E_STK_FILTER_TRANS_FLAGS.
             // Local names such as ZenlavikTransFlagsDummy do not match the type text exactly. The
             // first argument is what decides ownership.
             BitfieldMembersGeneratedDescriptor ZenlavikEStkHubFlagsDummy = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_STK_HUB_TRANS_SETUP_FLAGS,
            "DUMMY",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[149] = ZenlavikEStkHubFlagsDummy;

             BitfieldMembersGeneratedDescriptor ZenlavikTransFlagsDummy = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_STK_HUB_TRANS_FLAGS,
            "DUMMY",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[150] = ZenlavikTransFlagsDummy;

             BitfieldMembersGeneratedDescriptor ZenlavikEStkPvdFilterTransSetupFlagsEnableSyncOnLl = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_STK_FILTER_TRANS_SETUP_FLAGS,
            "ENABLE_SYNC_ON_LL",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[151] = ZenlavikEStkPvdFilterTransSetupFlagsEnableSyncOnLl;

             BitfieldMembersGeneratedDescriptor ZenlavikEStkPvdFilterTransFlagsAttached = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_STK_FILTER_TRANS_FLAGS,
            "ATTACHED",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[152] = ZenlavikEStkPvdFilterTransFlagsAttached;

             // ZENLAVIK_E_PVD_SETUP_FLAGS, slots 153–158, six width-1 members at positions 0–5,
             // combined 0x3F.
             BitfieldMembersGeneratedDescriptor ZenlavikEPvdSetupFlagsLock = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_SETUP_FLAGS,
            "LOCK",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[153] = ZenlavikEPvdSetupFlagsLock;

             BitfieldMembersGeneratedDescriptor ZenlavikEPvdSetupFlagsAutoActivate = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_SETUP_FLAGS,
            "AUTO_ACTIVATE",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[154] = ZenlavikEPvdSetupFlagsAutoActivate;

             BitfieldMembersGeneratedDescriptor ZenlavikEPvdSetupFlagsAutoTxEmpty = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_SETUP_FLAGS,
            "AUTO_TX_EMPTY",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[155] = ZenlavikEPvdSetupFlagsAutoTxEmpty;

             BitfieldMembersGeneratedDescriptor ZenlavikEPvdSetupFlagsTxBuffer = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_SETUP_FLAGS,
            "TX_BUFFER",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[156] = ZenlavikEPvdSetupFlagsTxBuffer;

             BitfieldMembersGeneratedDescriptor ZenlavikEPvdSetupFlagsTxAck = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_SETUP_FLAGS,
            "TX_ACK",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[157] = ZenlavikEPvdSetupFlagsTxAck;

             BitfieldMembersGeneratedDescriptor ZenlavikEPvdSetupFlagsMultiTransactional = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_SETUP_FLAGS,
            "MULTI_TRANSACTIONAL",
            5,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[158] = ZenlavikEPvdSetupFlagsMultiTransactional;

             // ZENLAVIK_E_PVD_FLAGS has one member, READY at position 0, in slot 159.
             BitfieldMembersGeneratedDescriptor ZenlavikEPvdFlagsReady = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_FLAGS,
            "READY",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[159] = ZenlavikEPvdFlagsReady;

             // ZENLAVIK_E_PVD_RESOURCE_SETUP_FLAGS, slots 160–161: GENERATE_ADDR 0x1 and
             // ALLOCATED_ADDR 0x2.
             BitfieldMembersGeneratedDescriptor ZenlavikEPvdResourceSetupFlagsGenerateAddr = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_RESOURCE_SETUP_FLAGS,
            "GENERATE_ADDR",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[160] = ZenlavikEPvdResourceSetupFlagsGenerateAddr;

             BitfieldMembersGeneratedDescriptor ZenlavikEPvdResourceSetupFlagsAllocatedAddr = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_RESOURCE_SETUP_FLAGS,
            "ALLOCATED_ADDR",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[161] = ZenlavikEPvdResourceSetupFlagsAllocatedAddr;

             // ZENLAVIK_E_PVD_RESOURCE_FLAGS, slots 162–165, positions 0–3, combined 0x0F. READY
             // is at 2 here but at 0 in ZENLAVIK_E_PVD_FLAGS just above.
             BitfieldMembersGeneratedDescriptor ZenlavikEPvdResourceFlagsEnable = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_RESOURCE_FLAGS,
            "ENABLE",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[162] = ZenlavikEPvdResourceFlagsEnable;

             BitfieldMembersGeneratedDescriptor ZenlavikEPvdResourceFlagsRegistered = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_RESOURCE_FLAGS,
            "REGISTERED",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[163] = ZenlavikEPvdResourceFlagsRegistered;

             BitfieldMembersGeneratedDescriptor ZenlavikEPvdResourceFlagsReady = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_RESOURCE_FLAGS,
            "READY",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[164] = ZenlavikEPvdResourceFlagsReady;

             BitfieldMembersGeneratedDescriptor ZenlavikEPvdResourceFlagsAddressed = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_RESOURCE_FLAGS,
            "ADDRESSED",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[165] = ZenlavikEPvdResourceFlagsAddressed;

             // ZENLAVIK_E_PVD_TRANS_FLAGS is the largest single-bit group so far: slots 166–186,
             // twenty-one members at positions 0–20, combined 0x1FFFFF. The request flags OPEN,
             // CLOSE, ENABLE and DISABLE (positions 7–11) come before the state flags OPENED,
             // ENABLED and ACTIVATED (13–15).
             BitfieldMembersGeneratedDescriptor ZenlavikEPvdTransFlagsDelete = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_TRANS_FLAGS,
            "DELETE",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[166] = ZenlavikEPvdTransFlagsDelete;

             BitfieldMembersGeneratedDescriptor ZenlavikEPvdTransFlagsStackControl = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_TRANS_FLAGS,
            "STACK_CONTROL",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[167] = ZenlavikEPvdTransFlagsStackControl;

             BitfieldMembersGeneratedDescriptor ZenlavikEPvdTransFlagsHubChild = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_TRANS_FLAGS,
            "HUB_CHILD",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[168] = ZenlavikEPvdTransFlagsHubChild;

             BitfieldMembersGeneratedDescriptor ZenlavikEPvdTransFlagsHubDefaultChild = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_TRANS_FLAGS,
            "HUB_DEFAULT_CHILD",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[169] = ZenlavikEPvdTransFlagsHubDefaultChild;

             BitfieldMembersGeneratedDescriptor ZenlavikEPvdTransFlagsError = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_TRANS_FLAGS,
            "ERROR",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[170] = ZenlavikEPvdTransFlagsError;

             BitfieldMembersGeneratedDescriptor ZenlavikEPvdTransFlagsControl = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_TRANS_FLAGS,
            "CONTROL",
            5,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[171] = ZenlavikEPvdTransFlagsControl;

             BitfieldMembersGeneratedDescriptor ZenlavikEPvdTransFlagsData = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_TRANS_FLAGS,
            "DATA",
            6,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[172] = ZenlavikEPvdTransFlagsData;

             BitfieldMembersGeneratedDescriptor ZenlavikEPvdTransFlagsOpen = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_TRANS_FLAGS,
            "OPEN",
            7,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[173] = ZenlavikEPvdTransFlagsOpen;

             BitfieldMembersGeneratedDescriptor ZenlavikEPvdTransFlagsClose = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_TRANS_FLAGS,
            "CLOSE",
            8,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[174] = ZenlavikEPvdTransFlagsClose;

             BitfieldMembersGeneratedDescriptor ZenlavikEPvdTransFlagsEnable = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_TRANS_FLAGS,
            "ENABLE",
            9,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[175] = ZenlavikEPvdTransFlagsEnable;

             BitfieldMembersGeneratedDescriptor ZenlavikEPvdTransFlagsEnableDenied = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_TRANS_FLAGS,
            "ENABLE_DENIED",
            10,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[176] = ZenlavikEPvdTransFlagsEnableDenied;

             BitfieldMembersGeneratedDescriptor ZenlavikEPvdTransFlagsDisable = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_TRANS_FLAGS,
            "DISABLE",
            11,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[177] = ZenlavikEPvdTransFlagsDisable;

             BitfieldMembersGeneratedDescriptor ZenlavikEPvdTransFlagsActivate = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_TRANS_FLAGS,
            "ACTIVATE",
            12,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[178] = ZenlavikEPvdTransFlagsActivate;

             BitfieldMembersGeneratedDescriptor ZenlavikEPvdTransFlagsOpened = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_TRANS_FLAGS,
            "OPENED",
            13,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[179] = ZenlavikEPvdTransFlagsOpened;

             BitfieldMembersGeneratedDescriptor ZenlavikEPvdTransFlagsEnabled = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_TRANS_FLAGS,
            "ENABLED",
            14,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[180] = ZenlavikEPvdTransFlagsEnabled;

             BitfieldMembersGeneratedDescriptor ZenlavikEPvdTransFlagsActivated = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_TRANS_FLAGS,
            "ACTIVATED",
            15,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[181] = ZenlavikEPvdTransFlagsActivated;

             // RX_EMPTY at position 16 has mask 1 << 16 = 0x10000. Positions this high need at
             // least a 17-bit value, so a reader using a 16-bit type would lose these top five
             // members.
             BitfieldMembersGeneratedDescriptor ZenlavikEPvdTransFlagsRxEmpty = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_TRANS_FLAGS,
            "RX_EMPTY",
            16,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[182] = ZenlavikEPvdTransFlagsRxEmpty;

             BitfieldMembersGeneratedDescriptor ZenlavikEPvdTransFlagsRxPeerEmpty = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_TRANS_FLAGS,
            "RX_PEER_EMPTY",
            17,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[183] = ZenlavikEPvdTransFlagsRxPeerEmpty;

             BitfieldMembersGeneratedDescriptor ZenlavikEPvdTransFlagsRxBusy = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_TRANS_FLAGS,
            "RX_BUSY",
            18,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[184] = ZenlavikEPvdTransFlagsRxBusy;

             BitfieldMembersGeneratedDescriptor ZenlavikEPvdTransFlagsRxFullPacket = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_TRANS_FLAGS,
            "RX_FULL_PACKET",
            19,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[185] = ZenlavikEPvdTransFlagsRxFullPacket;

             BitfieldMembersGeneratedDescriptor ZenlavikEPvdTransFlagsTxEmpty = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_PVD_TRANS_FLAGS,
            "TX_EMPTY",
            20,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[186] = ZenlavikEPvdTransFlagsTxEmpty;

             // ZENLAVIK_WIN_B_IO_FLAG has one member, SEEKABLE at position 0, in slot 187.
             BitfieldMembersGeneratedDescriptor ZenlavikWinBIoFlagSeekable = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_WIN_B_IO_FLAG,
            "SEEKABLE",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[187] = ZenlavikWinBIoFlagSeekable;

             // ZENLAVIK_LIN_E_SOCK_PVD_TRANS_FLAGS, slots 188–195, eight width-1 members at
             // positions 0–7, combined 0xFF. CONNECT (0x2) and CONNECTED (0x4) are separate
             // positions.
             BitfieldMembersGeneratedDescriptor ZenlavikLinESockPvdTransFlagsEnabled = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_LIN_E_SOCK_PVD_TRANS_FLAGS,
            "ENABLED",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[188] = ZenlavikLinESockPvdTransFlagsEnabled;

             BitfieldMembersGeneratedDescriptor ZenlavikLinESockPvdTransFlagsConnect = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_LIN_E_SOCK_PVD_TRANS_FLAGS,
            "CONNECT",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[189] = ZenlavikLinESockPvdTransFlagsConnect;

             BitfieldMembersGeneratedDescriptor ZenlavikLinESockPvdTransFlagsConnected = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_LIN_E_SOCK_PVD_TRANS_FLAGS,
            "CONNECTED",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[190] = ZenlavikLinESockPvdTransFlagsConnected;

             BitfieldMembersGeneratedDescriptor ZenlavikLinESockPvdTransFlagsAutoActivate = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_LIN_E_SOCK_PVD_TRANS_FLAGS,
            "AUTO_ACTIVATE",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[191] = ZenlavikLinESockPvdTransFlagsAutoActivate;

             BitfieldMembersGeneratedDescriptor ZenlavikLinESockPvdTransFlagsServer = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_LIN_E_SOCK_PVD_TRANS_FLAGS,
            "SERVER",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[192] = ZenlavikLinESockPvdTransFlagsServer;

             BitfieldMembersGeneratedDescriptor ZenlavikLinESockPvdTransFlagsChild = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_LIN_E_SOCK_PVD_TRANS_FLAGS,
            "CHILD",
            5,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[193] = ZenlavikLinESockPvdTransFlagsChild;

             BitfieldMembersGeneratedDescriptor ZenlavikLinESockPvdTransFlagsDgram = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_LIN_E_SOCK_PVD_TRANS_FLAGS,
            "DGRAM",
            6,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[194] = ZenlavikLinESockPvdTransFlagsDgram;

             BitfieldMembersGeneratedDescriptor ZenlavikLinESockPvdTransFlagsIpTos = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_LIN_E_SOCK_PVD_TRANS_FLAGS,
            "IP_TOS",
            7,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[195] = ZenlavikLinESockPvdTransFlagsIpTos;

             // CODEC_B_MP3_FRAME_HEADER_FLAG, slots 196–200, positions 0–4, combined 0x1F.
             BitfieldMembersGeneratedDescriptor CodecBMp3FrameHeaderFlagProtection = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CODEC_B_MP3_FRAME_HEADER_FLAG,
            "PROTECTION",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[196] = CodecBMp3FrameHeaderFlagProtection;

             BitfieldMembersGeneratedDescriptor CodecBMp3FrameHeaderFlagPadding = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CODEC_B_MP3_FRAME_HEADER_FLAG,
            "PADDING",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[197] = CodecBMp3FrameHeaderFlagPadding;

             BitfieldMembersGeneratedDescriptor CodecBMp3FrameHeaderFlagPrivate = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CODEC_B_MP3_FRAME_HEADER_FLAG,
            "PRIVATE",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[198] = CodecBMp3FrameHeaderFlagPrivate;

             BitfieldMembersGeneratedDescriptor CodecBMp3FrameHeaderFlagCopyright = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CODEC_B_MP3_FRAME_HEADER_FLAG,
            "COPYRIGHT",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[199] = CodecBMp3FrameHeaderFlagCopyright;

             BitfieldMembersGeneratedDescriptor CodecBMp3FrameHeaderFlagOriginal = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CODEC_B_MP3_FRAME_HEADER_FLAG,
            "ORIGINAL",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[200] = CodecBMp3FrameHeaderFlagOriginal;

             // COLL_E_NM_NOTIFY_SETUP_FLAGS has one member, ASSERT_STATE at position 0, in slot
             // 201.
             BitfieldMembersGeneratedDescriptor CollNmNotifySetupFlagsAssertState = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.COLL_E_NM_NOTIFY_SETUP_FLAGS,
            "ASSERT_STATE",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[201] = CollNmNotifySetupFlagsAssertState;

             // FS_B_FILE_STATS, slots 202–204: DELETE 0x1, LOG 0x2 and SHIFT 0x4.
             BitfieldMembersGeneratedDescriptor FsBFileStatsDelete = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.FS_B_FILE_STATS,
            "DELETE",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[202] = FsBFileStatsDelete;

             BitfieldMembersGeneratedDescriptor FsBFileStatsLog = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.FS_B_FILE_STATS,
            "LOG",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[203] = FsBFileStatsLog;

             BitfieldMembersGeneratedDescriptor FsBFileStatsShift = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.FS_B_FILE_STATS,
            "SHIFT",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[204] = FsBFileStatsShift;

             // Single-member types E_NTPI_FLAGS (slot 205) and SNMP_B_OBJECT_ENTRY_FLAG (slot
             // 206), each at position 0.
             BitfieldMembersGeneratedDescriptor ENtpiFlagsServer = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.E_NTPI_FLAGS,
            "SERVER",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[205] = ENtpiFlagsServer;

             BitfieldMembersGeneratedDescriptor SnmpBObjectEntryFlagImplied = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SNMP_B_OBJECT_ENTRY_FLAG,
            "IMPLIED",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[206] = SnmpBObjectEntryFlagImplied;

             // TFTP_E_SETUP_FLAGS, slots 207–208: USE_DB 0x1 and READ_ONLY 0x2. The locals carry a
             // tftpEPd prefix, but the owning type passed is TFTP_E_SETUP_FLAGS.
             BitfieldMembersGeneratedDescriptor tftpEPdFlagsUseDB = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.TFTP_E_SETUP_FLAGS,
            "USE_DB",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[207] = tftpEPdFlagsUseDB;

             BitfieldMembersGeneratedDescriptor tftpEPdFlagsReadOnly = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.TFTP_E_SETUP_FLAGS,
            "READ_ONLY",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[208] = tftpEPdFlagsReadOnly;

             // SURF_E_APR_STATE, slots 209–212, positions 0–3, combined 0x0F. The states are
             // described as separate single positions, so the table itself does not forbid two
             // being set at once.
             BitfieldMembersGeneratedDescriptor surfEAprStatePlayPaused = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SURF_E_APR_STATE,
            "PLAY_PAUSED",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[209] = surfEAprStatePlayPaused;

             BitfieldMembersGeneratedDescriptor surfEAprStatePlaying = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SURF_E_APR_STATE,
            "PLAYING",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[210] = surfEAprStatePlaying;

             BitfieldMembersGeneratedDescriptor surfEAprStateRecording = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SURF_E_APR_STATE,
            "RECORDING",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[211] = surfEAprStateRecording;

             BitfieldMembersGeneratedDescriptor surfEAprStateTranscoding = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SURF_E_APR_STATE,
            "TRANSCODING",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[212] = surfEAprStateTranscoding;

             // DB_M_CAPABILITIES, slots 213–214: COLUMN_MAP 0x1 and SYNC 0x2.
             BitfieldMembersGeneratedDescriptor DbMCapabilitiesColumnMap = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_M_CAPABILITIES,
            "COLUMN_MAP",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[213] = DbMCapabilitiesColumnMap;

             BitfieldMembersGeneratedDescriptor DbMCapabilitiesSync = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_M_CAPABILITIES,
            "SYNC",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[214] = DbMCapabilitiesSync;

             // DB_T_TABLE_FLAGS, slots 215–225, eleven members. Positions run 0–6 and then resume
             // at 8, so position 7 has no descriptor. The combined mask is 0x7F | 0xF00 = 0xF7F,
             // and a raw value with 0x80 set matches none of these entries.
             BitfieldMembersGeneratedDescriptor DbTTableFlagsBootstrap = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_TABLE_FLAGS,
            "BOOTSTRAP",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[215] = DbTTableFlagsBootstrap;

             BitfieldMembersGeneratedDescriptor DbTTableFlagsMetadata = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_TABLE_FLAGS,
            "METADATA",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[216] = DbTTableFlagsMetadata;

             BitfieldMembersGeneratedDescriptor DbTTableFlagsPersonal = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_TABLE_FLAGS,
            "PERSONAL",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[217] = DbTTableFlagsPersonal;

             BitfieldMembersGeneratedDescriptor DbTTableFlagsPrivate = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_TABLE_FLAGS,
            "PRIVATE",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[218] = DbTTableFlagsPrivate;

             BitfieldMembersGeneratedDescriptor DbTTableFlagsBound = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_TABLE_FLAGS,
            "BOUND",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[219] = DbTTableFlagsBound;

             BitfieldMembersGeneratedDescriptor DbTTableFlagsExternRo = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_TABLE_FLAGS,
            "EXTERN_RO",
            5,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[220] = DbTTableFlagsExternRo;

             BitfieldMembersGeneratedDescriptor DbTTableFlagsVolatile = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_TABLE_FLAGS,
            "VOLATILE",
            6,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[221] = DbTTableFlagsVolatile;

             // TDO starts at position 8, not 7, so its mask is 0x100. The slot index still
             // advances by one, to 222, because slots follow listing order, not position.
             BitfieldMembersGeneratedDescriptor DbTTableFlagsTdo = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_TABLE_FLAGS,
            "TDO",
            8,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[222] = DbTTableFlagsTdo;

             BitfieldMembersGeneratedDescriptor DbTTableFlagsTimeConditioned = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_TABLE_FLAGS,
            "TIME_CONDITIONED",
            9,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[223] = DbTTableFlagsTimeConditioned;

             BitfieldMembersGeneratedDescriptor DbTTableFlagsDisappearingFk = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_TABLE_FLAGS,
            "DISAPPEARING_FK",
            10,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[224] = DbTTableFlagsDisappearingFk;

             BitfieldMembersGeneratedDescriptor DbTTableFlagsSecure = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_TABLE_FLAGS,
            "SECURE",
            11,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[225] = DbTTableFlagsSecure;

             // DB_T_EVENT, slots 226–257, thirty-two width-1 members at positions 0–31, covering a
             // full 32-bit value, 0xFFFFFFFF. The first seven are named events (mask 0x7F) and the
             // rest are spares.
             BitfieldMembersGeneratedDescriptor DbTEventInsert = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_EVENT,
            "INSERT",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[226] = DbTEventInsert;

             BitfieldMembersGeneratedDescriptor DbTEventUpdate = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_EVENT,
            "UPDATE",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[227] = DbTEventUpdate;

             BitfieldMembersGeneratedDescriptor DbTEventDelete = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_EVENT,
            "DELETE",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[228] = DbTEventDelete;

             BitfieldMembersGeneratedDescriptor DbTEventRowInsert = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_EVENT,
            "ROW_INSERT",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[229] = DbTEventRowInsert;

             BitfieldMembersGeneratedDescriptor DbTEventRowUpdate = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_EVENT,
            "ROW_UPDATE",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[230] = DbTEventRowUpdate;

             BitfieldMembersGeneratedDescriptor DbTEventRowDelete = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_EVENT,
            "ROW_DELETE",
            5,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[231] = DbTEventRowDelete;

             BitfieldMembersGeneratedDescriptor DbTEventFkReleaseRequest = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_EVENT,
            "FK_RELEASE_REQUEST",
            6,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[232] = DbTEventFkReleaseRequest;

             // From SPARE_7 onward each name carries its own position number, so SPARE_n is at
             // position n and slot 226 + n. For example, SPARE_20 is at position 20 in slot 246.
             BitfieldMembersGeneratedDescriptor DbTEventSpare7 = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_EVENT,
            "SPARE_7",
            7,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[233] = DbTEventSpare7;

             BitfieldMembersGeneratedDescriptor DbTEventSpare8 = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_EVENT,
            "SPARE_8",
            8,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[234] = DbTEventSpare8;

             BitfieldMembersGeneratedDescriptor DbTEventSpare9 = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_EVENT,
            "SPARE_9",
            9,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[235] = DbTEventSpare9;

             BitfieldMembersGeneratedDescriptor DbTEventSpare10 = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_EVENT,
            "SPARE_10",
            10,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[236] = DbTEventSpare10;

             BitfieldMembersGeneratedDescriptor DbTEventSpare11 = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_EVENT,
            "SPARE_11",
            11,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[237] = DbTEventSpare11;

             BitfieldMembersGeneratedDescriptor DbTEventSpare12 = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_EVENT,
            "SPARE_12",
            12,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[238] = DbTEventSpare12;

             BitfieldMembersGeneratedDescriptor DbTEventSpare13 = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_EVENT,
            "SPARE_13",
            13,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[239] = DbTEventSpare13;

             BitfieldMembersGeneratedDescriptor DbTEventSpare14 = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_EVENT,
            "SPARE_14",
            14,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[240] = DbTEventSpare14;

             BitfieldMembersGeneratedDescriptor DbTEventSpare15 = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_EVENT,
            "SPARE_15",
            15,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[241] = DbTEventSpare15;

             BitfieldMembersGeneratedDescriptor DbTEventSpare16 = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_EVENT,
            "SPARE_16",
            16,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[242] = DbTEventSpare16;

             BitfieldMembersGeneratedDescriptor DbTEventSpare17 = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_EVENT,
            "SPARE_17",
            17,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[243] = DbTEventSpare17;

             BitfieldMembersGeneratedDescriptor DbTEventSpare18 = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_EVENT,
            "SPARE_18",
            18,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[244] = DbTEventSpare18;

             BitfieldMembersGeneratedDescriptor DbTEventSpare19 = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_EVENT,
            "SPARE_19",
            19,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[245] = DbTEventSpare19;

             BitfieldMembersGeneratedDescriptor DbTEventSpare20 = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_EVENT,
            "SPARE_20",
            20,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[246] = DbTEventSpare20;

             BitfieldMembersGeneratedDescriptor DbTEventSpare21 = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_EVENT,
            "SPARE_21",
            21,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[247] = DbTEventSpare21;

             BitfieldMembersGeneratedDescriptor DbTEventSpare22 = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_EVENT,
            "SPARE_22",
            22,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[248] = DbTEventSpare22;

             BitfieldMembersGeneratedDescriptor DbTEventSpare23 = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_EVENT,
            "SPARE_23",
            23,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[249] = DbTEventSpare23;

             BitfieldMembersGeneratedDescriptor DbTEventSpare24 = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_EVENT,
            "SPARE_24",
            24,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[250] = DbTEventSpare24;

             BitfieldMembersGeneratedDescriptor DbTEventSpare25 = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_EVENT,
            "SPARE_25",
            25,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[251] = DbTEventSpare25;

             BitfieldMembersGeneratedDescriptor DbTEventSpare26 = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_EVENT,
            "SPARE_26",
            26,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[252] = DbTEventSpare26;

             BitfieldMembersGeneratedDescriptor DbTEventSpare27 = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_EVENT,
            "SPARE_27",
            27,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[253] = DbTEventSpare27;

             BitfieldMembersGeneratedDescriptor DbTEventSpare28 = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_EVENT,
            "SPARE_28",
            28,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[254] = DbTEventSpare28;

             BitfieldMembersGeneratedDescriptor DbTEventSpare29 = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_EVENT,
            "SPARE_29",
            29,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[255] = DbTEventSpare29;

             BitfieldMembersGeneratedDescriptor DbTEventSpare30 = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_EVENT,
            "SPARE_30",
            30,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[256] = DbTEventSpare30;

             // Position 31 gives mask 1 << 31 = 0x80000000, the sign bit of a 32-bit integer.
             // Shifting 1 by 31 in a signed int yields int.MinValue, so an unsigned or 64-bit type
             // keeps this mask positive.
             BitfieldMembersGeneratedDescriptor DbTEventSpare31 = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DB_T_EVENT,
            "SPARE_31",
            31,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[257] = DbTEventSpare31;

             // FS_B_STORAGE_MAP_FLAG, slots 258–259: RDONLY 0x1 and SHIFT_FILES 0x2.
             BitfieldMembersGeneratedDescriptor FsBStorageMapFlagRdonly = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.FS_B_STORAGE_MAP_FLAG,
            "RDONLY",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[258] = FsBStorageMapFlagRdonly;

             BitfieldMembersGeneratedDescriptor FsBStorageMapFlagShiftFiles = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.FS_B_STORAGE_MAP_FLAG,
            "SHIFT_FILES",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[259] = FsBStorageMapFlagShiftFiles;

             // FS_B_LOG_STORAGE_FLAG, slots 260–262, positions 0–2, combined 0x07.
             BitfieldMembersGeneratedDescriptor FsBLogStorageFlagKeepDeletedFiles = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.FS_B_LOG_STORAGE_FLAG,
            "KEEP_DELETED_FILES",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[260] = FsBLogStorageFlagKeepDeletedFiles;

             BitfieldMembersGeneratedDescriptor FsBLogStorageFlagDeleteEmptyDirs = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.FS_B_LOG_STORAGE_FLAG,
            "DELETE_EMPTY_DIRS",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[261] = FsBLogStorageFlagDeleteEmptyDirs;

             BitfieldMembersGeneratedDescriptor FsBLogStorageFlagSaveFileEvidence = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.FS_B_LOG_STORAGE_FLAG,
            "SAVE_FILE_EVIDENCE",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[262] = FsBLogStorageFlagSaveFileEvidence;

             // FS_B_FILE_FLAG, slots 263–267, five width-1 members at positions 0–4, combined
             // 0x1F. ETERNAL (0x2) and REF_ETERNAL (0x4) are independent positions.
             BitfieldMembersGeneratedDescriptor FsBFileFlagStructure = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.FS_B_FILE_FLAG,
            "STRUCTURE",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[263] = FsBFileFlagStructure;

             BitfieldMembersGeneratedDescriptor FsBFileFlagEternal = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.FS_B_FILE_FLAG,
            "ETERNAL",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[264] = FsBFileFlagEternal;

             BitfieldMembersGeneratedDescriptor FsBFileFlagRefEternal = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.FS_B_FILE_FLAG,
            "REF_ETERNAL",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[265] = FsBFileFlagRefEternal;

             BitfieldMembersGeneratedDescriptor FsBFileFlagSegmented = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.FS_B_FILE_FLAG,
            "SEGMENTED",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[266] = FsBFileFlagSegmented;

             BitfieldMembersGeneratedDescriptor FsBFileFlagHandled = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.FS_B_FILE_FLAG,
            "HANDLED",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[267] = FsBFileFlagHandled;

             // FS_B_QUOTA_FLAG has one member, DELETE_OLDEST at position 0, in slot 268.
             BitfieldMembersGeneratedDescriptor FsBQuotaFlagDeleteOldest = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.FS_B_QUOTA_FLAG,
            "DELETE_OLDEST",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[268] = FsBQuotaFlagDeleteOldest;

             // FS_B_FILE_DESC_FLAGS, slots 269–272, positions 0–3, combined 0x0F.
             BitfieldMembersGeneratedDescriptor FsBFileDescFlagsFormatPath = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.FS_B_FILE_DESC_FLAGS,
            "FORMAT_PATH",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[269] = FsBFileDescFlagsFormatPath;

             BitfieldMembersGeneratedDescriptor FsBFileDescFlagsReferenceEternal = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.FS_B_FILE_DESC_FLAGS,
            "REFERENCE_ETERNAL",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[270] = FsBFileDescFlagsReferenceEternal;

             BitfieldMembersGeneratedDescriptor FsBFileDescFlagsEvidenceCreated = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.FS_B_FILE_DESC_FLAGS,
            "EVIDENCE_CREATED",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[271] = FsBFileDescFlagsEvidenceCreated;

             BitfieldMembersGeneratedDescriptor FsBFileDescFlagsCreate = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.FS_B_FILE_DESC_FLAGS,
            "CREATE",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[272] = FsBFileDescFlagsCreate;

             // Three single-member types in slots 273–275, each at position 0: E_DTMF_FLAGS,
             // ZENLAVIK_E_MFT_RX_FLAG and ZENLAVIK_B_AUDIO_CONTROL_FLAGS.
             BitfieldMembersGeneratedDescriptor EDtmfFlagsDetection = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.E_DTMF_FLAGS,
            "DETECTION",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[273] = EDtmfFlagsDetection;

             BitfieldMembersGeneratedDescriptor ZenlavikEMftRxFlagAddHarmonics = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_E_MFT_RX_FLAG,
            "ADD_HARMONICS",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[274] = ZenlavikEMftRxFlagAddHarmonics;

             BitfieldMembersGeneratedDescriptor ZenlavikBAudioControlFlagsPersistent = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ZENLAVIK_B_AUDIO_CONTROL_FLAGS,
            "PERSISTENT",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[275] = ZenlavikBAudioControlFlagsPersistent;

             // SCHED_E_FLAG has one member, MONTHLY_BY_ORDINAL at position 0, in slot 276. It is a
             // separate owning type from the day and month sets that follow.
             BitfieldMembersGeneratedDescriptor SchedEFlagMonthlyByOrdinal = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SCHED_E_FLAG,
            "MONTHLY_BY_ORDINAL",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[276] = SchedEFlagMonthlyByOrdinal;

             // SCHED_E_DAYS, slots 277–283, seven width-1 members, SUNDAY_MASK at 0 through
             // SATURDAY_MASK at 6, combined 0x7F. For example, 0x3E selects Monday through Friday
             // (positions 1–5).
             BitfieldMembersGeneratedDescriptor SchedEDaysSundayMask = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SCHED_E_DAYS,
            "SUNDAY_MASK",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[277] = SchedEDaysSundayMask;

             BitfieldMembersGeneratedDescriptor SchedEDaysMondayMask = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SCHED_E_DAYS,
            "MONDAY_MASK",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[278] = SchedEDaysMondayMask;

             BitfieldMembersGeneratedDescriptor SchedEDaysTuesdayMask = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SCHED_E_DAYS,
            "TUESDAY_MASK",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[279] = SchedEDaysTuesdayMask;

             BitfieldMembersGeneratedDescriptor SchedEDaysWednesdayMask = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SCHED_E_DAYS,
            "WEDNESDAY_MASK",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[280] = SchedEDaysWednesdayMask;

             BitfieldMembersGeneratedDescriptor SchedEDaysThursdayMask = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SCHED_E_DAYS,
            "THURSDAY_MASK",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[281] = SchedEDaysThursdayMask;

             BitfieldMembersGeneratedDescriptor SchedEDaysFridayMask = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SCHED_E_DAYS,
            "FRIDAY_MASK",
            5,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[282] = SchedEDaysFridayMask;

             BitfieldMembersGeneratedDescriptor SchedEDaysSaturdayMask = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SCHED_E_DAYS,
            "SATURDAY_MASK",
            6,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[283] = SchedEDaysSaturdayMask;

             // SCHED_E_MONTHS, slots 284–295, twelve width-1 members, JANUARY_OFFSET at 0 through
             // DECEMBER_OFFSET at 11, combined 0xFFF. Month n of the year is at position n − 1, so
             // June is 1 << 5 = 0x20.
             BitfieldMembersGeneratedDescriptor SchedEMonthsJanuaryOffset = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SCHED_E_MONTHS,
            "JANUARY_OFFSET",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[284] = SchedEMonthsJanuaryOffset;

             BitfieldMembersGeneratedDescriptor SchedEMonthsFebruaryOffset = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SCHED_E_MONTHS,
            "FEBRUARY_OFFSET",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[285] = SchedEMonthsFebruaryOffset;

             BitfieldMembersGeneratedDescriptor SchedEMonthsMarchOffset = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SCHED_E_MONTHS,
            "MARCH_OFFSET",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[286] = SchedEMonthsMarchOffset;

             BitfieldMembersGeneratedDescriptor SchedEMonthsAprilOffset = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SCHED_E_MONTHS,
            "APRIL_OFFSET",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[287] = SchedEMonthsAprilOffset;

             BitfieldMembersGeneratedDescriptor SchedEMonthsMayOffset = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SCHED_E_MONTHS,
            "MAY_OFFSET",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[288] = SchedEMonthsMayOffset;

             BitfieldMembersGeneratedDescriptor SchedEMonthsJuneOffset = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SCHED_E_MONTHS,
            "JUNE_OFFSET",
            5,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[289] = SchedEMonthsJuneOffset;

             BitfieldMembersGeneratedDescriptor SchedEMonthsJulyOffset = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SCHED_E_MONTHS,
            "JULY_OFFSET",
            6,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[290] = SchedEMonthsJulyOffset;

             BitfieldMembersGeneratedDescriptor SchedEMonthsAugustOffset = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SCHED_E_MONTHS,
            "AUGUST_OFFSET",
            7,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[291] = SchedEMonthsAugustOffset;

             BitfieldMembersGeneratedDescriptor SchedEMonthsSeptemberOffset = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SCHED_E_MONTHS,
            "SEPTEMBER_OFFSET",
            8,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[292] = SchedEMonthsSeptemberOffset;

             BitfieldMembersGeneratedDescriptor SchedEMonthsOctoberOffset = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SCHED_E_MONTHS,
            "OCTOBER_OFFSET",
            9,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[293] = SchedEMonthsOctoberOffset;

             BitfieldMembersGeneratedDescriptor SchedEMonthsNovemberOffset = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SCHED_E_MONTHS,
            "NOVEMBER_OFFSET",
            10,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[294] = SchedEMonthsNovemberOffset;

             BitfieldMembersGeneratedDescriptor SchedEMonthsDecemberOffset = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SCHED_E_MONTHS,
            "DECEMBER_OFFSET",
            11,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[295] = SchedEMonthsDecemberOffset;

             // E_NET_ITF_FLAG, slots 296–302, seven width-1 members at positions 0–6, combined
             // 0x7F. Its DHCP at 0 belongs to a different owning type from
             // ZENLAVIK_E_NET_ITF_FLAGS' DHCP in slot 63.
             BitfieldMembersGeneratedDescriptor ENetItfFlagDhcp = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.E_NET_ITF_FLAG,
            "DHCP",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[296] = ENetItfFlagDhcp;

             BitfieldMembersGeneratedDescriptor ENetItfFlagUseZeroBroadcast = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.E_NET_ITF_FLAG,
            "USE_ZERO_BROADCAST",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[297] = ENetItfFlagUseZeroBroadcast;

             BitfieldMembersGeneratedDescriptor ENetItfFlagArpAlwaysSourceRoute = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.E_NET_ITF_FLAG,
            "ARP_ALWAYS_SOURCE_ROUTE",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[298] = ENetItfFlagArpAlwaysSourceRoute;

             BitfieldMembersGeneratedDescriptor ENetItfFlagArpUseEtherSnap = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.E_NET_ITF_FLAG,
            "ARP_USE_ETHER_SNAP",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[299] = ENetItfFlagArpUseEtherSnap;

             BitfieldMembersGeneratedDescriptor ENetItfFlagDeadGwDetect = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.E_NET_ITF_FLAG,
            "DEAD_GW_DETECT",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[300] = ENetItfFlagDeadGwDetect;

             BitfieldMembersGeneratedDescriptor ENetItfFlagDomainDnsRegistration = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.E_NET_ITF_FLAG,
            "DOMAIN_DNS_REGISTRATION",
            5,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[301] = ENetItfFlagDomainDnsRegistration;

             BitfieldMembersGeneratedDescriptor ENetItfFlagFullDnsRegistration = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.E_NET_ITF_FLAG,
            "FULL_DNS_REGISTRATION",
            6,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[302] = ENetItfFlagFullDnsRegistration;

             // E_NET_ITF_CAPABILITY, slots 303–305: AUTO_SENSE 0x1, DHCP 0x2 and DNS 0x4. DHCP is
             // at 1 here, one place higher than in E_NET_ITF_FLAG.
             BitfieldMembersGeneratedDescriptor ENetItfCapabilityAutoSense = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.E_NET_ITF_CAPABILITY,
            "AUTO_SENSE",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[303] = ENetItfCapabilityAutoSense;

             BitfieldMembersGeneratedDescriptor ENetItfCapabilityDhcp = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.E_NET_ITF_CAPABILITY,
            "DHCP",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[304] = ENetItfCapabilityDhcp;

             BitfieldMembersGeneratedDescriptor ENetItfCapabilityDns = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.E_NET_ITF_CAPABILITY,
            "DNS",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[305] = ENetItfCapabilityDns;

             // Single-member types E_LDAP_SERVER_FLAGS (slot 306) and NTP_E_SOURCE_FLAG (slot
             // 307), each at position 0.
             BitfieldMembersGeneratedDescriptor ELdapServerFlagsNormalizedUsername = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.E_LDAP_SERVER_FLAGS,
            "NORMALIZED_USERNAME",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[306] = ELdapServerFlagsNormalizedUsername;

             BitfieldMembersGeneratedDescriptor NtpESourceFlagDisabled = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.NTP_E_SOURCE_FLAG,
            "DISABLED",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[307] = NtpESourceFlagDisabled;

             // E_RTP_CODEC_G723_CAPABILITY, slots 308–309, members named L (0x1) and H (0x2). The
             // one-letter names are used as given.
             BitfieldMembersGeneratedDescriptor ERtpCodecG723CapabilityL = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.E_RTP_CODEC_G723_CAPABILITY,
            "L",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[308] = ERtpCodecG723CapabilityL;

             BitfieldMembersGeneratedDescriptor ERtpCodecG723CapabilityH = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.E_RTP_CODEC_G723_CAPABILITY,
            "H",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[309] = ERtpCodecG723CapabilityH;

             // E_RTP_CODEC_G728_CAPABILITY, slots 310–311: BR_128 at 0 and BR_96 at 1.
             BitfieldMembersGeneratedDescriptor ERtpCodecG728CapabilityBr128 = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.E_RTP_CODEC_G728_CAPABILITY,
            "BR_128",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[310] = ERtpCodecG728CapabilityBr128;

             BitfieldMembersGeneratedDescriptor ERtpCodecG728CapabilityBr96 = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.E_RTP_CODEC_G728_CAPABILITY,
            "BR_96",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[311] = ERtpCodecG728CapabilityBr96;

             // E_RTP_CODEC_G729_CAPABILITY, slots 312–316, five width-1 members at positions 0–4,
             // combined 0x1F. A and A_DENY are separate positions (0x1 and 0x4), as are B and
             // B_DENY (0x2 and 0x8).
             BitfieldMembersGeneratedDescriptor ERtpCodecG729CapabilityA = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.E_RTP_CODEC_G729_CAPABILITY,
            "A",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[312] = ERtpCodecG729CapabilityA;

             BitfieldMembersGeneratedDescriptor ERtpCodecG729CapabilityB = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.E_RTP_CODEC_G729_CAPABILITY,
            "B",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[313] = ERtpCodecG729CapabilityB;

             BitfieldMembersGeneratedDescriptor ERtpCodecG729CapabilityADeny = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.E_RTP_CODEC_G729_CAPABILITY,
            "A_DENY",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[314] = ERtpCodecG729CapabilityADeny;

             BitfieldMembersGeneratedDescriptor ERtpCodecG729CapabilityBDeny = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.E_RTP_CODEC_G729_CAPABILITY,
            "B_DENY",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[315] = ERtpCodecG729CapabilityBDeny;

             BitfieldMembersGeneratedDescriptor ERtpCodecG729CapabilityRc = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.E_RTP_CODEC_G729_CAPABILITY,
            "RC",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[316] = ERtpCodecG729CapabilityRc;

             // E_RTP_CODEC_T38_CAPABILITY, slots 317–323, seven width-1 members at positions 0–6,
             // combined 0x7F.
             BitfieldMembersGeneratedDescriptor ERtpCodecT38CapabilityTcfLocal = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.E_RTP_CODEC_T38_CAPABILITY,
            "TCF_LOCAL",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[317] = ERtpCodecT38CapabilityTcfLocal;

             BitfieldMembersGeneratedDescriptor ERtpCodecT38CapabilityTcfTransfer = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.E_RTP_CODEC_T38_CAPABILITY,
            "TCF_TRANSFER",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[318] = ERtpCodecT38CapabilityTcfTransfer;

             BitfieldMembersGeneratedDescriptor ERtpCodecT38CapabilityEcFec = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.E_RTP_CODEC_T38_CAPABILITY,
            "EC_FEC",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[319] = ERtpCodecT38CapabilityEcFec;

             BitfieldMembersGeneratedDescriptor ERtpCodecT38CapabilityEcRedundancy = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.E_RTP_CODEC_T38_CAPABILITY,
            "EC_REDUNDANCY",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[320] = ERtpCodecT38CapabilityEcRedundancy;

             BitfieldMembersGeneratedDescriptor ERtpCodecT38CapabilityFillBitRemoval = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.E_RTP_CODEC_T38_CAPABILITY,
            "FILL_BIT_REMOVAL",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[321] = ERtpCodecT38CapabilityFillBitRemoval;

             BitfieldMembersGeneratedDescriptor ERtpCodecT38CapabilityTranscodingMmr = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.E_RTP_CODEC_T38_CAPABILITY,
            "TRANSCODING_MMR",
            5,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[322] = ERtpCodecT38CapabilityTranscodingMmr;

             BitfieldMembersGeneratedDescriptor ERtpCodecT38CapabilityTranscodingJbig = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.E_RTP_CODEC_T38_CAPABILITY,
            "TRANSCODING_JBIG",
            6,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[323] = ERtpCodecT38CapabilityTranscodingJbig;

             // NET_E_RTP_PORT_FLAG, slots 324–335, twelve members in three runs: positions 0–2,
             // 8–10 and 16–21. The combined mask is 0x7 | 0x700 | 0x3F0000 = 0x3F0707. Positions
             // 3–7 and 11–15 have no descriptor.
             BitfieldMembersGeneratedDescriptor NetERtpPortFlagAlwaysSession = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.NET_E_RTP_PORT_FLAG,
            "ALWAYS_SESSION",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[324] = NetERtpPortFlagAlwaysSession;

             BitfieldMembersGeneratedDescriptor NetERtpPortFlagCng = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.NET_E_RTP_PORT_FLAG,
            "CNG",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[325] = NetERtpPortFlagCng;

             BitfieldMembersGeneratedDescriptor NetERtpPortFlagPlc = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.NET_E_RTP_PORT_FLAG,
            "PLC",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[326] = NetERtpPortFlagPlc;

             // RTCP_SEND jumps to position 8, mask 0x100. The slot advances by one to 327, while
             // the position skips five.
             BitfieldMembersGeneratedDescriptor NetERtpPortFlagRtcpSend = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.NET_E_RTP_PORT_FLAG,
            "RTCP_SEND",
            8,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[327] = NetERtpPortFlagRtcpSend;

             BitfieldMembersGeneratedDescriptor NetERtpPortFlagRtcpReceive = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.NET_E_RTP_PORT_FLAG,
            "RTCP_RECEIVE",
            9,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[328] = NetERtpPortFlagRtcpReceive;

             BitfieldMembersGeneratedDescriptor NetERtpPortFlagRtcpRequestReport = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.NET_E_RTP_PORT_FLAG,
            "RTCP_REQUEST_REPORT",
            10,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[329] = NetERtpPortFlagRtcpRequestReport;

             // EC_ADAPTIVE opens the third run at position 16, mask 0x10000. OBSOLETED_JB_ADAPTIVE
             // ends it at 21, mask 0x200000.
             BitfieldMembersGeneratedDescriptor NetERtpPortFlagEcAdaptive = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.NET_E_RTP_PORT_FLAG,
            "EC_ADAPTIVE",
            16,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[330] = NetERtpPortFlagEcAdaptive;

             BitfieldMembersGeneratedDescriptor NetERtpPortFlagEcNlp = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.NET_E_RTP_PORT_FLAG,
            "EC_NLP",
            17,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[331] = NetERtpPortFlagEcNlp;

             BitfieldMembersGeneratedDescriptor NetERtpPortFlagEcReuseCoef = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.NET_E_RTP_PORT_FLAG,
            "EC_REUSE_COEF",
            18,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[332] = NetERtpPortFlagEcReuseCoef;

             BitfieldMembersGeneratedDescriptor NetERtpPortFlagEcResetCoef = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.NET_E_RTP_PORT_FLAG,
            "EC_RESET_COEF",
            19,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[333] = NetERtpPortFlagEcResetCoef;

             BitfieldMembersGeneratedDescriptor NetERtpPortFlagEcAutoControl = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.NET_E_RTP_PORT_FLAG,
            "EC_AUTO_CONTROL",
            20,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[334] = NetERtpPortFlagEcAutoControl;

             BitfieldMembersGeneratedDescriptor NetERtpPortFlagObsoletedJbAdaptive = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.NET_E_RTP_PORT_FLAG,
            "OBSOLETED_JB_ADAPTIVE",
            21,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[335] = NetERtpPortFlagObsoletedJbAdaptive;

             // NET_E_SMTP_CLIENT_FLAG has one member, DUMMY at position 0, in slot 336.
             BitfieldMembersGeneratedDescriptor NetESmtpClientFlagDummy = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.NET_E_SMTP_CLIENT_FLAG,
            "DUMMY",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[336] = NetESmtpClientFlagDummy;

             // IP_E_TOS, slots 337–340, positions 0–3, combined 0x0F. These positions are relative
             // to whatever value the type describes. The table stores no shift beyond the start
             // position listed here.
             BitfieldMembersGeneratedDescriptor IpEToSMinimizeCost = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.IP_E_TOS,
            "MINIMIZE_COST",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[337] = IpEToSMinimizeCost;

             BitfieldMembersGeneratedDescriptor IpEToSMaximizeReliability = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.IP_E_TOS,
            "MAXIMIZE_RELIABILITY",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[338] = IpEToSMaximizeReliability;

             BitfieldMembersGeneratedDescriptor IpEToSMaximizeThroughput = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.IP_E_TOS,
            "MAXIMIZE_THROUGHPUT",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[339] = IpEToSMaximizeThroughput;

             BitfieldMembersGeneratedDescriptor IpEToSMinimizeDelay = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.IP_E_TOS,
            "MINIMIZE_DELAY",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[340] = IpEToSMinimizeDelay;

             // CC_E_AC_FLAGS has one member, PORT at position 0, in slot 341.
             BitfieldMembersGeneratedDescriptor CCEAcFlagsPort = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_AC_FLAGS,
            "PORT",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[341] = CCEAcFlagsPort;

             // CC_E_ACR_RECORD_FLAGS, slots 342–346, positions 0–4, combined 0x1F. The CALL pair
             // (0x1, 0x2) and the MSG pair (0x8, 0x10) sit around USED_ACTIVE at 0x4.
             BitfieldMembersGeneratedDescriptor CCEAcrRecordFlagsCallRestart = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_ACR_RECORD_FLAGS,
            "CALL_RESTART",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[342] = CCEAcrRecordFlagsCallRestart;

             BitfieldMembersGeneratedDescriptor CCEAcrRecordFlagsCallDelete = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_ACR_RECORD_FLAGS,
            "CALL_DELETE",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[343] = CCEAcrRecordFlagsCallDelete;

             BitfieldMembersGeneratedDescriptor CCEAcrRecordFlagsUsedActive = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_ACR_RECORD_FLAGS,
            "USED_ACTIVE",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[344] = CCEAcrRecordFlagsUsedActive;

             BitfieldMembersGeneratedDescriptor CCEAcrRecordFlagsMsgRestart = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_ACR_RECORD_FLAGS,
            "MSG_RESTART",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[345] = CCEAcrRecordFlagsMsgRestart;

             BitfieldMembersGeneratedDescriptor CCEAcrRecordFlagsMsgDelete = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_ACR_RECORD_FLAGS,
            "MSG_DELETE",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[346] = CCEAcrRecordFlagsMsgDelete;

             // CC_E_COMPLEX_FLAGS, slots 347–352, six width-1 members at positions 0–5, combined
             // 0x3F.
             BitfieldMembersGeneratedDescriptor CCEComplexFlagsCmpOnlyMasked = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_FLAGS,
            "CMP_ONLY_MASKED",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[347] = CCEComplexFlagsCmpOnlyMasked;

             BitfieldMembersGeneratedDescriptor CCEComplexFlagsCmpSummary = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_FLAGS,
            "CMP_SUMMARY",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[348] = CCEComplexFlagsCmpSummary;

             BitfieldMembersGeneratedDescriptor CCEComplexFlagsChangeOnlyMasked = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_FLAGS,
            "CHANGE_ONLY_MASKED",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[349] = CCEComplexFlagsChangeOnlyMasked;

             BitfieldMembersGeneratedDescriptor CCEComplexFlagsChangeSummary = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_FLAGS,
            "CHANGE_SUMMARY",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[350] = CCEComplexFlagsChangeSummary;

             BitfieldMembersGeneratedDescriptor CCEComplexFlagsInsertStationName = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_FLAGS,
            "INSERT_STATION_NAME",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[351] = CCEComplexFlagsInsertStationName;

             BitfieldMembersGeneratedDescriptor CCEComplexFlagsShowComments = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_FLAGS,
            "SHOW_COMMENTS",
            5,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[352] = CCEComplexFlagsShowComments;

             // CC_E_COMPLEX_CMP, slots 353–368, sixteen width-1 members at positions 0–15, exactly
             // filling 16 bits, 0xFFFF. The last member, REDIRECT_PREFIX, is 0x8000.
             BitfieldMembersGeneratedDescriptor CCEComplexCmpCalledScheme = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_CMP,
            "CALLED_SCHEME",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[353] = CCEComplexCmpCalledScheme;

             BitfieldMembersGeneratedDescriptor CCEComplexCmpCalledPrefix = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_CMP,
            "CALLED_PREFIX",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[354] = CCEComplexCmpCalledPrefix;

             BitfieldMembersGeneratedDescriptor CCEComplexCmpCallingScheme = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_CMP,
            "CALLING_SCHEME",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[355] = CCEComplexCmpCallingScheme;

             BitfieldMembersGeneratedDescriptor CCEComplexCmpCallingPrefix = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_CMP,
            "CALLING_PREFIX",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[356] = CCEComplexCmpCallingPrefix;

             BitfieldMembersGeneratedDescriptor CCEComplexCmpPortType = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_CMP,
            "PORT_TYPE",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[357] = CCEComplexCmpPortType;

             BitfieldMembersGeneratedDescriptor CCEComplexCmpPort = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_CMP,
            "PORT",
            5,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[358] = CCEComplexCmpPort;

             BitfieldMembersGeneratedDescriptor CCEComplexCmpGroup = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_CMP,
            "GROUP",
            6,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[359] = CCEComplexCmpGroup;

             BitfieldMembersGeneratedDescriptor CCEComplexCmpUser = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_CMP,
            "USER",
            7,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[360] = CCEComplexCmpUser;

             BitfieldMembersGeneratedDescriptor CCEComplexCmpStationType = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_CMP,
            "STATION_TYPE",
            8,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[361] = CCEComplexCmpStationType;

             BitfieldMembersGeneratedDescriptor CCEComplexCmpStation = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_CMP,
            "STATION",
            9,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[362] = CCEComplexCmpStation;

             BitfieldMembersGeneratedDescriptor CCEComplexCmpCallType = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_CMP,
            "CALL_TYPE",
            10,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[363] = CCEComplexCmpCallType;

             BitfieldMembersGeneratedDescriptor CCEComplexCmpText = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_CMP,
            "TEXT",
            11,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[364] = CCEComplexCmpText;

             BitfieldMembersGeneratedDescriptor CCEComplexCmpFacilityScheme = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_CMP,
            "FACILITY_SCHEME",
            12,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[365] = CCEComplexCmpFacilityScheme;

             BitfieldMembersGeneratedDescriptor CCEComplexCmpFacilityPrefix = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_CMP,
            "FACILITY_PREFIX",
            13,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[366] = CCEComplexCmpFacilityPrefix;

             BitfieldMembersGeneratedDescriptor CCEComplexCmpRedirectScheme = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_CMP,
            "REDIRECT_SCHEME",
            14,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[367] = CCEComplexCmpRedirectScheme;

             BitfieldMembersGeneratedDescriptor CCEComplexCmpRedirectPrefix = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_CMP,
            "REDIRECT_PREFIX",
            15,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[368] = CCEComplexCmpRedirectPrefix;

             // CC_E_COMPLEX_CHANGE, slots 369–387, nineteen width-1 members at positions 0–18,
             // combined 0x7FFFF. Names shared with CC_E_COMPLEX_CMP, such as CALLED_SCHEME (1
             // here, 0 there), sit at different positions.
             BitfieldMembersGeneratedDescriptor CCEComplexChangeCalledFormat = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_CHANGE,
            "CALLED_FORMAT",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[369] = CCEComplexChangeCalledFormat;

             BitfieldMembersGeneratedDescriptor CCEComplexChangeCalledScheme = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_CHANGE,
            "CALLED_SCHEME",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[370] = CCEComplexChangeCalledScheme;

             BitfieldMembersGeneratedDescriptor CCEComplexChangeFacilityFormat = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_CHANGE,
            "FACILITY_FORMAT",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[371] = CCEComplexChangeFacilityFormat;

             BitfieldMembersGeneratedDescriptor CCEComplexChangeCallingFormat = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_CHANGE,
            "CALLING_FORMAT",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[372] = CCEComplexChangeCallingFormat;

             BitfieldMembersGeneratedDescriptor CCEComplexChangeCallingScheme = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_CHANGE,
            "CALLING_SCHEME",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[373] = CCEComplexChangeCallingScheme;

             BitfieldMembersGeneratedDescriptor CCEComplexChangeCallingAttrs = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_CHANGE,
            "CALLING_ATTRS",
            5,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[374] = CCEComplexChangeCallingAttrs;

             BitfieldMembersGeneratedDescriptor CCEComplexChangeText = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_CHANGE,
            "TEXT",
            6,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[375] = CCEComplexChangeText;

             BitfieldMembersGeneratedDescriptor CCEComplexChangeCallType = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_CHANGE,
            "CALL_TYPE",
            7,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[376] = CCEComplexChangeCallType;

             BitfieldMembersGeneratedDescriptor CCEComplexChangeFacility = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_CHANGE,
            "FACILITY",
            8,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[377] = CCEComplexChangeFacility;

             BitfieldMembersGeneratedDescriptor CCEComplexChangeRedirecting = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_CHANGE,
            "REDIRECTING",
            9,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[378] = CCEComplexChangeRedirecting;

             BitfieldMembersGeneratedDescriptor CCEComplexChangeNextNumbers = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_CHANGE,
            "NEXT_NUMBERS",
            10,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[379] = CCEComplexChangeNextNumbers;

             BitfieldMembersGeneratedDescriptor CCEComplexChangeCalledTone = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_CHANGE,
            "CALLED_TONE",
            11,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[380] = CCEComplexChangeCalledTone;

             BitfieldMembersGeneratedDescriptor CCEComplexChangeProgressEnd = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_CHANGE,
            "PROGRESS_END",
            12,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[381] = CCEComplexChangeProgressEnd;

             BitfieldMembersGeneratedDescriptor CCEComplexChangeFacilityScheme = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_CHANGE,
            "FACILITY_SCHEME",
            13,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[382] = CCEComplexChangeFacilityScheme;

             BitfieldMembersGeneratedDescriptor CCEComplexChangeRedirectFormat = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_CHANGE,
            "REDIRECT_FORMAT",
            14,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[383] = CCEComplexChangeRedirectFormat;

             BitfieldMembersGeneratedDescriptor CCEComplexChangeRedirectScheme = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_CHANGE,
            "REDIRECT_SCHEME",
            15,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[384] = CCEComplexChangeRedirectScheme;

             BitfieldMembersGeneratedDescriptor CCEComplexChangeQueueFirst = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_CHANGE,
            "QUEUE_FIRST",
            16,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[385] = CCEComplexChangeQueueFirst;

             BitfieldMembersGeneratedDescriptor CCEComplexChangeName = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_CHANGE,
            "NAME",
            17,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[386] = CCEComplexChangeName;

             BitfieldMembersGeneratedDescriptor CCEComplexChangeMarkMonitor = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_CHANGE,
            "MARK_MONITOR",
            18,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[387] = CCEComplexChangeMarkMonitor;

             // CC_E_COMPLEX_REC is the first multi-position group: slots 388–394, seven members of
             // width 2 at positions 0, 2, 4, …, 12. Each has CC_E_THREE_STATE_FLAG as its value
             // type instead of MAX. The masks are 0x3, 0xC, 0x30, 0xC0, 0x300, 0xC00 and 0x3000,
             // combined 0x3FFF. A two-position field holds values 0–3.
             BitfieldMembersGeneratedDescriptor CCEComplexRecNextNumbers = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_REC,
            "NEXT_NUMBERS",
            0,
            2,
            KerDefinesGeneratedTypes.CC_E_THREE_STATE_FLAG);

            Desc[388] = CCEComplexRecNextNumbers;

             // FACILITY starts at 2 with width 2, so it spans positions 2–3, mask 0xC. A raw value
             // of 0x8 shifted right by 2 and masked with 0x3 gives field value 2.
             BitfieldMembersGeneratedDescriptor CCEComplexRecFacility = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_REC,
            "FACILITY",
            2,
            2,
            KerDefinesGeneratedTypes.CC_E_THREE_STATE_FLAG);

            Desc[389] = CCEComplexRecFacility;

             BitfieldMembersGeneratedDescriptor CCEComplexRecRedirecting = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_REC,
            "REDIRECTING",
            4,
            2,
            KerDefinesGeneratedTypes.CC_E_THREE_STATE_FLAG);

            Desc[390] = CCEComplexRecRedirecting;

             BitfieldMembersGeneratedDescriptor CCEComplexRecProgressEndb = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_REC,
            "PROGRESS_ENDB",
            6,
            2,
            KerDefinesGeneratedTypes.CC_E_THREE_STATE_FLAG);

            Desc[391] = CCEComplexRecProgressEndb;

             // PROGRESS_ENDW at position 8 spans 8–9, mask 0x300. It abuts PROGRESS_ENDB (6–7)
             // with no overlap, because each start equals the previous start plus the width.
             BitfieldMembersGeneratedDescriptor CCEComplexRecProgressEndw = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_REC,
            "PROGRESS_ENDW",
            8,
            2,
            KerDefinesGeneratedTypes.CC_E_THREE_STATE_FLAG);

            Desc[392] = CCEComplexRecProgressEndw;

             BitfieldMembersGeneratedDescriptor CCEComplexRecQueueFirst = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_REC,
            "QUEUE_FIRST",
            10,
            2,
            KerDefinesGeneratedTypes.CC_E_THREE_STATE_FLAG);

            Desc[393] = CCEComplexRecQueueFirst;

             // MARK_MONITOR at 12 spans 12–13, mask 0x3000, the last field in the group. Adding an
             // eighth member here would need start 14 to keep the fields from overlapping.
             BitfieldMembersGeneratedDescriptor CCEComplexRecMarkMonitor = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_COMPLEX_REC,
            "MARK_MONITOR",
            12,
            2,
            KerDefinesGeneratedTypes.CC_E_THREE_STATE_FLAG);

            Desc[394] = CCEComplexRecMarkMonitor;

             // CC_E_SWITCH_ROUTER_FLAGS, slots 395–396: SHOW_COMMENTS 0x1 and ASSIST_VISIBLE 0x2.
             // The layout is back to width 1 with MAX.
             BitfieldMembersGeneratedDescriptor CCESwitchRouterFlagsShowComments = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_SWITCH_ROUTER_FLAGS,
            "SHOW_COMMENTS",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[395] = CCESwitchRouterFlagsShowComments;

             BitfieldMembersGeneratedDescriptor CCESwitchRouterFlagsAssistVisible = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_SWITCH_ROUTER_FLAGS,
            "ASSIST_VISIBLE",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[396] = CCESwitchRouterFlagsAssistVisible;

             // CCT_E_GLOBAL_FLAGS, slots 397–405, nine width-1 members at positions 0–8, combined
             // 0x1FF. DISABLE_CALLS, the last, needs a ninth position (0x100), so this type does
             // not fit in a byte.
             BitfieldMembersGeneratedDescriptor CCTEGlobalFlagsLocalPossible = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CCT_E_GLOBAL_FLAGS,
            "LOCAL_POSSIBLE",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[397] = CCTEGlobalFlagsLocalPossible;

             BitfieldMembersGeneratedDescriptor CCTEGlobalFlagsMeSwitch = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CCT_E_GLOBAL_FLAGS,
            "ME_SWITCH",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[398] = CCTEGlobalFlagsMeSwitch;

             BitfieldMembersGeneratedDescriptor CCTEGlobalFlagsNormalizeClips = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CCT_E_GLOBAL_FLAGS,
            "NORMALIZE_CLIPS",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[399] = CCTEGlobalFlagsNormalizeClips;

             BitfieldMembersGeneratedDescriptor CCTEGlobalFlagsUnselectedAsMissed = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CCT_E_GLOBAL_FLAGS,
            "UNSELECTED_AS_MISSED",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[400] = CCTEGlobalFlagsUnselectedAsMissed;

             BitfieldMembersGeneratedDescriptor CCTEGlobalFlagsPbTelnumsGenUsers = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CCT_E_GLOBAL_FLAGS,
            "PB_TELNUMS_GEN_USERS",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[401] = CCTEGlobalFlagsPbTelnumsGenUsers;

             BitfieldMembersGeneratedDescriptor CCTEGlobalFlagsCtiAddPrefix = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CCT_E_GLOBAL_FLAGS,
            "CTI_ADD_PREFIX",
            5,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[402] = CCTEGlobalFlagsCtiAddPrefix;

             BitfieldMembersGeneratedDescriptor CCTEGlobalFlagsCtiAddPrefixAssist = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CCT_E_GLOBAL_FLAGS,
            "CTI_ADD_PREFIX_ASSIST",
            6,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[403] = CCTEGlobalFlagsCtiAddPrefixAssist;

             BitfieldMembersGeneratedDescriptor CCTEGlobalFlagsAocSimpleAccount = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CCT_E_GLOBAL_FLAGS,
            "AOC_SIMPLE_ACCOUNT",
            7,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[404] = CCTEGlobalFlagsAocSimpleAccount;

             BitfieldMembersGeneratedDescriptor CCTEGlobalFlagsDisableCalls = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CCT_E_GLOBAL_FLAGS,
            "DISABLE_CALLS",
            8,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[405] = CCTEGlobalFlagsDisableCalls;

             // Single-member types CCT_E_PREFIX_FLAGS (slot 406) and CCT_E_CAUSE_OBJECT_FLAGS
             // (slot 407), each at position 0.
             BitfieldMembersGeneratedDescriptor CCTEPrefixFlagsAssistVisible = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CCT_E_PREFIX_FLAGS,
            "ASSIST_VISIBLE",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[406] = CCTEPrefixFlagsAssistVisible;

             BitfieldMembersGeneratedDescriptor CCTECauseObjectFlagsNotEnumerated = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CCT_E_CAUSE_OBJECT_FLAGS,
            "NOT_ENUMERATED",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[407] = CCTECauseObjectFlagsNotEnumerated;

             // CC_E_FL, slots 408–412, five width-1 members at positions 0–4, combined 0x1F.
             BitfieldMembersGeneratedDescriptor CCEFlExternal = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_FL,
            "EXTERNAL",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[408] = CCEFlExternal;

             BitfieldMembersGeneratedDescriptor CCEFlMeTransfer = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_FL,
            "ME_TRANSFER",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[409] = CCEFlMeTransfer;

             BitfieldMembersGeneratedDescriptor CCEFlOcb = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_FL,
            "OCB",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[410] = CCEFlOcb;

             BitfieldMembersGeneratedDescriptor CCEFlMonitoring = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_FL,
            "MONITORING",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[411] = CCEFlMonitoring;

             BitfieldMembersGeneratedDescriptor CCEFlRouting = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_FL,
            "ROUTING",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[412] = CCEFlRouting;

             // CC_E_BF, slots 413–424, twelve width-1 members at positions 0–11, combined 0xFFF.
             // USE_CLIP is at 3 here but at 0 in CC_E_RTF and CC_E_RTG, so it must be looked up
             // per type.
             BitfieldMembersGeneratedDescriptor CCEBfNextTargetBusy = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_BF,
            "NEXT_TARGET_BUSY",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[413] = CCEBfNextTargetBusy;

             BitfieldMembersGeneratedDescriptor CCEBfNextCallReject = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_BF,
            "NEXT_CALL_REJECT",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[414] = CCEBfNextCallReject;

             BitfieldMembersGeneratedDescriptor CCEBfNextNoAnswer = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_BF,
            "NEXT_NO_ANSWER",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[415] = CCEBfNextNoAnswer;

             BitfieldMembersGeneratedDescriptor CCEBfUseClip = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_BF,
            "USE_CLIP",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[416] = CCEBfUseClip;

             BitfieldMembersGeneratedDescriptor CCEBfAssistVisible = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_BF,
            "ASSIST_VISIBLE",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[417] = CCEBfAssistVisible;

             BitfieldMembersGeneratedDescriptor CCEBfNaLastRemain = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_BF,
            "NA_LAST_REMAIN",
            5,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[418] = CCEBfNaLastRemain;

             BitfieldMembersGeneratedDescriptor CCEBfForceFacility = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_BF,
            "FORCE_FACILITY",
            6,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[419] = CCEBfForceFacility;

             BitfieldMembersGeneratedDescriptor CCEBfForceRedirecting = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_BF,
            "FORCE_REDIRECTING",
            7,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[420] = CCEBfForceRedirecting;

             BitfieldMembersGeneratedDescriptor CCEBfRepeat = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_BF,
            "REPEAT",
            8,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[421] = CCEBfRepeat;

             BitfieldMembersGeneratedDescriptor CCEBfAocOrderNum = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_BF,
            "AOC_ORDER_NUM",
            9,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[422] = CCEBfAocOrderNum;

             BitfieldMembersGeneratedDescriptor CCEBfIsForceClip = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_BF,
            "IS_FORCE_CLIP",
            10,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[423] = CCEBfIsForceClip;

             BitfieldMembersGeneratedDescriptor CCEBfQueue = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_BF,
            "QUEUE",
            11,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[424] = CCEBfQueue;

             // CC_E_BRF, slots 425–426. The local name reads CCEBrfOveruslingDisabled while the
             // stored name is OVERUSING_DISABLED. Only the string argument reaches the descriptor.
             BitfieldMembersGeneratedDescriptor CCEBrfOveruslingDisabled = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_BRF,
            "OVERUSING_DISABLED",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[425] = CCEBrfOveruslingDisabled;

             BitfieldMembersGeneratedDescriptor CCEBrfLoginDisabled = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_BRF,
            "LOGIN_DISABLED",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[426] = CCEBrfLoginDisabled;

             // CC_E_RTF, slots 427–431, positions 0–4, combined 0x1F.
             BitfieldMembersGeneratedDescriptor CCERtfUseClip = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_RTF,
            "USE_CLIP",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[427] = CCERtfUseClip;

             BitfieldMembersGeneratedDescriptor CCERtfForceFacility = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_RTF,
            "FORCE_FACILITY",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[428] = CCERtfForceFacility;

             BitfieldMembersGeneratedDescriptor CCERtfForceRedirecting = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_RTF,
            "FORCE_REDIRECTING",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[429] = CCERtfForceRedirecting;

             BitfieldMembersGeneratedDescriptor CCERtfAocOrderNum = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_RTF,
            "AOC_ORDER_NUM",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[430] = CCERtfAocOrderNum;

             BitfieldMembersGeneratedDescriptor CCERtfIsForceClip = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_RTF,
            "IS_FORCE_CLIP",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[431] = CCERtfIsForceClip;

             // CC_E_RTG, slots 432–437, six width-1 members at positions 0–5, combined 0x3F.
             // Compared with CC_E_RTF, ASSIST_VISIBLE is inserted at 3, pushing AOC_ORDER_NUM and
             // IS_FORCE_CLIP up by one.
             BitfieldMembersGeneratedDescriptor CCERtgUseClip = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_RTG,
            "USE_CLIP",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[432] = CCERtgUseClip;

             BitfieldMembersGeneratedDescriptor CCERtgForceFacility = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_RTG,
            "FORCE_FACILITY",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[433] = CCERtgForceFacility;

             BitfieldMembersGeneratedDescriptor CCERtgForceRedirecting = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_RTG,
            "FORCE_REDIRECTING",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[434] = CCERtgForceRedirecting;

             BitfieldMembersGeneratedDescriptor CCERtgAssistVisible = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_RTG,
            "ASSIST_VISIBLE",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[435] = CCERtgAssistVisible;

             BitfieldMembersGeneratedDescriptor CCERtgAocOrderNum = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_RTG,
            "AOC_ORDER_NUM",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[436] = CCERtgAocOrderNum;

             BitfieldMembersGeneratedDescriptor CCERtgIsForceClip = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_RTG,
            "IS_FORCE_CLIP",
            5,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[437] = CCERtgIsForceClip;

             // CC_E_PORT_PARAMS_FLAGS, slots 438–443, six members at positions 0–4 and then 8. The
             // combined mask is 0x1F | 0x100 = 0x11F, and positions 5–7 have no descriptor.
             BitfieldMembersGeneratedDescriptor CCEPortParamsFlagsTermEnableUnknown = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PORT_PARAMS_FLAGS,
            "TERM_ENABLE_UNKNOWN",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[438] = CCEPortParamsFlagsTermEnableUnknown;

             BitfieldMembersGeneratedDescriptor CCEPortParamsFlagsCallEnableNoStation = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PORT_PARAMS_FLAGS,
            "CALL_ENABLE_NO_STATION",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[439] = CCEPortParamsFlagsCallEnableNoStation;

             BitfieldMembersGeneratedDescriptor CCEPortParamsFlagsPortIsInternal = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PORT_PARAMS_FLAGS,
            "PORT_IS_INTERNAL",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[440] = CCEPortParamsFlagsPortIsInternal;

             BitfieldMembersGeneratedDescriptor CCEPortParamsFlagsPortIsAccounted = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PORT_PARAMS_FLAGS,
            "PORT_IS_ACCOUNTED",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[441] = CCEPortParamsFlagsPortIsAccounted;

             BitfieldMembersGeneratedDescriptor CCEPortParamsFlagsInsertStationName = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PORT_PARAMS_FLAGS,
            "INSERT_STATION_NAME",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[442] = CCEPortParamsFlagsInsertStationName;

             // PORT_GENERATED_NAME starts at position 8, mask 0x100, after a three-position gap.
             // APITABLESRES_E_REST_PORTS_FLAGS further down uses the same name at position 0.
             BitfieldMembersGeneratedDescriptor CCEPortParamsFlagsPortGeneratedName = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PORT_PARAMS_FLAGS,
            "PORT_GENERATED_NAME",
            8,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[443] = CCEPortParamsFlagsPortGeneratedName;

             // CC_E_PORT_PARAMS_FLAGS_OVERLAP, slots 444–446, positions 0–2, combined 0x07.
             // CP_E_OVERLAP_INFO further down repeats these names at the same positions under its
             // own type.
             BitfieldMembersGeneratedDescriptor CCEPortParamsFlagsOverlapSendingEnabled = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PORT_PARAMS_FLAGS_OVERLAP,
            "SENDING_ENABLED",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[444] = CCEPortParamsFlagsOverlapSendingEnabled;

             BitfieldMembersGeneratedDescriptor CCEPortParamsFlagsOverlapReceivingEnabled = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PORT_PARAMS_FLAGS_OVERLAP,
            "RECEIVING_ENABLED",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[445] = CCEPortParamsFlagsOverlapReceivingEnabled;

             BitfieldMembersGeneratedDescriptor CCEPortParamsFlagsOverlapDialing = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PORT_PARAMS_FLAGS_OVERLAP,
            "DIALING",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[446] = CCEPortParamsFlagsOverlapDialing;

             // CC_E_PORT_PARAMS_FLAGS_TONE, slots 447–452, six width-1 members at positions 0–5,
             // combined 0x3F. CP_E_PROGRESS_INFO_FLAGS later mirrors the same names and positions.
             BitfieldMembersGeneratedDescriptor CCEPortParamsFlagsToneResetAlert = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PORT_PARAMS_FLAGS_TONE,
            "RESET_ALERT",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[447] = CCEPortParamsFlagsToneResetAlert;

             BitfieldMembersGeneratedDescriptor CCEPortParamsFlagsToneResetConnect = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PORT_PARAMS_FLAGS_TONE,
            "RESET_CONNECT",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[448] = CCEPortParamsFlagsToneResetConnect;

             BitfieldMembersGeneratedDescriptor CCEPortParamsFlagsToneResetDisconnect = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PORT_PARAMS_FLAGS_TONE,
            "RESET_DISCONNECT",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[449] = CCEPortParamsFlagsToneResetDisconnect;

             BitfieldMembersGeneratedDescriptor CCEPortParamsFlagsToneRequestDial = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PORT_PARAMS_FLAGS_TONE,
            "REQUEST_DIAL",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[450] = CCEPortParamsFlagsToneRequestDial;

             BitfieldMembersGeneratedDescriptor CCEPortParamsFlagsToneRequestAlert = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PORT_PARAMS_FLAGS_TONE,
            "REQUEST_ALERT",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[451] = CCEPortParamsFlagsToneRequestAlert;

             BitfieldMembersGeneratedDescriptor CCEPortParamsFlagsToneRequestCongestion = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PORT_PARAMS_FLAGS_TONE,
            "REQUEST_CONGESTION",
            5,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[452] = CCEPortParamsFlagsToneRequestCongestion;

             // CC_E_IDENTIFY_TAB_FLAGS has one member, CONSIDER_FW_USER, which starts at position
             // 1, not 0, so its mask is 0x2. Position 0 of this type has no descriptor.
             BitfieldMembersGeneratedDescriptor CCEIdentifyTabFlagsConsiderFwUser = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_IDENTIFY_TAB_FLAGS,
            "CONSIDER_FW_USER",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[453] = CCEIdentifyTabFlagsConsiderFwUser;

             // CC_E_IDENTIFY_TAB_RECORD_FLAGS, slots 454–455, also starts at position 1:
             // DISABLE_REDIRECTING 0x2 and DISABLE_FACILITY 0x4, combined 0x6.
             BitfieldMembersGeneratedDescriptor CCEIdentifyTabRecordFlagsDisableRedirecting = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_IDENTIFY_TAB_RECORD_FLAGS,
            "DISABLE_REDIRECTING",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[454] = CCEIdentifyTabRecordFlagsDisableRedirecting;

             BitfieldMembersGeneratedDescriptor CCEIdentifyTabRecordFlagsDisableFacility = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_IDENTIFY_TAB_RECORD_FLAGS,
            "DISABLE_FACILITY",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[455] = CCEIdentifyTabRecordFlagsDisableFacility;

             // CC_E_PROP, slots 456–479, twenty-four members: positions 0–19 (0xFFFFF) and then
             // 28–31 (0xF0000000), combined 0xF00FFFFF. Positions 20–27 have no descriptor. The
             // top member reaches position 31.
             BitfieldMembersGeneratedDescriptor CCEPropMeTransfer = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PROP,
            "ME_TRANSFER",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[456] = CCEPropMeTransfer;

             BitfieldMembersGeneratedDescriptor CCEPropQueue = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PROP,
            "QUEUE",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[457] = CCEPropQueue;

             BitfieldMembersGeneratedDescriptor CCEPropQueueAlert = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PROP,
            "QUEUE_ALERT",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[458] = CCEPropQueueAlert;

             BitfieldMembersGeneratedDescriptor CCEPropHold = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PROP,
            "HOLD",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[459] = CCEPropHold;

             BitfieldMembersGeneratedDescriptor CCEPropUserBusy = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PROP,
            "USER_BUSY",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[460] = CCEPropUserBusy;

             BitfieldMembersGeneratedDescriptor CCEPropIctPermitted = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PROP,
            "ICT_PERMITTED",
            5,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[461] = CCEPropIctPermitted;

             BitfieldMembersGeneratedDescriptor CCEPropIdentify = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PROP,
            "IDENTIFY",
            6,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[462] = CCEPropIdentify;

             BitfieldMembersGeneratedDescriptor CCEPropSendInSms = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PROP,
            "SEND_IN_SMS",
            7,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[463] = CCEPropSendInSms;

             BitfieldMembersGeneratedDescriptor CCEPropSendOutSms = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PROP,
            "SEND_OUT_SMS",
            8,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[464] = CCEPropSendOutSms;

             BitfieldMembersGeneratedDescriptor CCEPropIncomingHoldClip = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PROP,
            "INCOMING_HOLD_CLIP",
            9,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[465] = CCEPropIncomingHoldClip;

             BitfieldMembersGeneratedDescriptor CCEPropOutgoingHoldClip = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PROP,
            "OUTGOING_HOLD_CLIP",
            10,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[466] = CCEPropOutgoingHoldClip;

             BitfieldMembersGeneratedDescriptor CCEPropMsgRepeat = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PROP,
            "MSG_REPEAT",
            11,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[467] = CCEPropMsgRepeat;

             BitfieldMembersGeneratedDescriptor CCEPropMeOutDiscEnabled = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PROP,
            "ME_OUT_DISC_ENABLED",
            12,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[468] = CCEPropMeOutDiscEnabled;

             BitfieldMembersGeneratedDescriptor CCEPropMeInDiscEnabled = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PROP,
            "ME_IN_DISC_ENABLED",
            13,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[469] = CCEPropMeInDiscEnabled;

             BitfieldMembersGeneratedDescriptor CCEPropClirEnabled = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PROP,
            "CLIR_ENABLED",
            14,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[470] = CCEPropClirEnabled;

             BitfieldMembersGeneratedDescriptor CCEPropMonNotReadyDisc = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PROP,
            "MON_NOT_READY_DISC",
            15,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[471] = CCEPropMonNotReadyDisc;

             BitfieldMembersGeneratedDescriptor CCEPropReserveUserBusy = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PROP,
            "RESERVE_USER_BUSY",
            16,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[472] = CCEPropReserveUserBusy;

             BitfieldMembersGeneratedDescriptor CCEPropReserveUserQueue = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PROP,
            "RESERVE_USER_QUEUE",
            17,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[473] = CCEPropReserveUserQueue;

             BitfieldMembersGeneratedDescriptor CCEPropReserveUserNa = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PROP,
            "RESERVE_USER_NA",
            18,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[474] = CCEPropReserveUserNa;

             BitfieldMembersGeneratedDescriptor CCEPropReserveUserEnable = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PROP,
            "RESERVE_USER_ENABLE",
            19,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[475] = CCEPropReserveUserEnable;

             // ORDER_FACILITY_FW jumps to position 28, mask 0x10000000. The slot, 476, is still
             // the next one in sequence.
             BitfieldMembersGeneratedDescriptor CCEPropOrderFacilityFw = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PROP,
            "ORDER_FACILITY_FW",
            28,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[476] = CCEPropOrderFacilityFw;

             BitfieldMembersGeneratedDescriptor CCEPropOrderRedirectingFw = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PROP,
            "ORDER_REDIRECTING_FW",
            29,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[477] = CCEPropOrderRedirectingFw;

             BitfieldMembersGeneratedDescriptor CCEPropOrderFacility = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PROP,
            "ORDER_FACILITY",
            30,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[478] = CCEPropOrderFacility;

             // ORDER_REDIRECTING at position 31 has mask 0x80000000, the sign bit of a 32-bit
             // value, as with SPARE_31 in DB_T_EVENT. It is the last member of CC_E_PROP.
             BitfieldMembersGeneratedDescriptor CCEPropOrderRedirecting = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_PROP,
            "ORDER_REDIRECTING",
            31,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[479] = CCEPropOrderRedirecting;

             // Single-member types CC_E_ROUTER_FLAGS (slot 480) and CC_E_SET_FLAG (slot 481), each
             // at position 0.
             BitfieldMembersGeneratedDescriptor CCERouterFlagsShowComments = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_ROUTER_FLAGS,
            "SHOW_COMMENTS",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[480] = CCERouterFlagsShowComments;

             BitfieldMembersGeneratedDescriptor CCESetFlagRestart = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_SET_FLAG,
            "RESTART",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[481] = CCESetFlagRestart;

             // CC_E_SF, slots 482–487, six members at positions 0, 1, 3, 4, 5 and 7, so positions
             // 2 and 6 have no descriptor. The combined mask is 0x1 | 0x2 | 0x8 | 0x10 | 0x20 |
             // 0x80 = 0xBB.
             BitfieldMembersGeneratedDescriptor CCESfActive = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_SF,
            "ACTIVE",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[482] = CCESfActive;

             BitfieldMembersGeneratedDescriptor CCESfNoRingOnUser = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_SF,
            "NO_RING_ON_USER",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[483] = CCESfNoRingOnUser;

             // OPERATORS_1 is at position 3, mask 0x8, skipping position 2. The following
             // OPERATORS_2 is at 4, mask 0x10.
             BitfieldMembersGeneratedDescriptor CCESfOperators1 = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_SF,
            "OPERATORS_1",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[484] = CCESfOperators1;

             BitfieldMembersGeneratedDescriptor CCESfOperators2 = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_SF,
            "OPERATORS_2",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[485] = CCESfOperators2;

             BitfieldMembersGeneratedDescriptor CCESfResendMsg = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_SF,
            "RESEND_MSG",
            5,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[486] = CCESfResendMsg;

             // OCB is at position 7, mask 0x80, skipping position 6 after RESEND_MSG at 5.
             BitfieldMembersGeneratedDescriptor CCESfOcb = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_SF,
            "OCB",
            7,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[487] = CCESfOcb;

             // CC_E_STATION_PROFILE_FLAGS, slots 488–489: ACTIVE 0x1 and NO_RING_ON_USER 0x2.
             // These are the same names and positions as the first two members of CC_E_SF, under a
             // different owning type.
             BitfieldMembersGeneratedDescriptor CCEStationProfileFlagsActive = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_STATION_PROFILE_FLAGS,
            "ACTIVE",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[488] = CCEStationProfileFlagsActive;

             BitfieldMembersGeneratedDescriptor CCEStationProfileFlagsNoRingOnUser = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_STATION_PROFILE_FLAGS,
            "NO_RING_ON_USER",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[489] = CCEStationProfileFlagsNoRingOnUser;

             // CC_E_USER_FLAG, slots 490–491: PROFILE_TIME 0x1 and STORE_MSG 0x2.
             BitfieldMembersGeneratedDescriptor CCEUserFlagProfileTime = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_USER_FLAG,
            "PROFILE_TIME",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[490] = CCEUserFlagProfileTime;

             BitfieldMembersGeneratedDescriptor CCEUserFlagStoreMsg = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_USER_FLAG,
            "STORE_MSG",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[491] = CCEUserFlagStoreMsg;

             // CC_E_ACDF, slots 492–500, nine width-1 members at positions 0–8, combined 0x1FF.
             // NEXT_CALL_REJECT is at 0 here but at 1 in CC_E_BF.
             BitfieldMembersGeneratedDescriptor CCEAcdfNextCallReject = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_ACDF,
            "NEXT_CALL_REJECT",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[492] = CCEAcdfNextCallReject;

             BitfieldMembersGeneratedDescriptor CCEAcdfNextNoAnswer = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_ACDF,
            "NEXT_NO_ANSWER",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[493] = CCEAcdfNextNoAnswer;

             BitfieldMembersGeneratedDescriptor CCEAcdfAssistVisible = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_ACDF,
            "ASSIST_VISIBLE",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[494] = CCEAcdfAssistVisible;

             BitfieldMembersGeneratedDescriptor CCEAcdfAocOrderNum = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_ACDF,
            "AOC_ORDER_NUM",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[495] = CCEAcdfAocOrderNum;

             BitfieldMembersGeneratedDescriptor CCEAcdfWaitOperator = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_ACDF,
            "WAIT_OPERATOR",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[496] = CCEAcdfWaitOperator;

             BitfieldMembersGeneratedDescriptor CCEAcdfUseClip = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_ACDF,
            "USE_CLIP",
            5,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[497] = CCEAcdfUseClip;

             BitfieldMembersGeneratedDescriptor CCEAcdfIsForceClip = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_ACDF,
            "IS_FORCE_CLIP",
            6,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[498] = CCEAcdfIsForceClip;

             BitfieldMembersGeneratedDescriptor CCEAcdfForceFacility = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_ACDF,
            "FORCE_FACILITY",
            7,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[499] = CCEAcdfForceFacility;

             BitfieldMembersGeneratedDescriptor CCEAcdfForceRedirecting = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_ACDF,
            "FORCE_REDIRECTING",
            8,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[500] = CCEAcdfForceRedirecting;

             // CC_E_ACDRF, slots 501–502: DEFAULT 0x1 and ACTIVE 0x2.
             BitfieldMembersGeneratedDescriptor CCEAcdrfDefault = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_ACDRF,
            "DEFAULT",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[501] = CCEAcdrfDefault;

             BitfieldMembersGeneratedDescriptor CCEAcdrfActive = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CC_E_ACDRF,
            "ACTIVE",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[502] = CCEAcdrfActive;

             // CPT_E_CAUSE_MAP_FLAGS, slots 503–508, six width-1 members at positions 0–5,
             // combined 0x3F. The Q850 members occupy 0x2, 0x4 and 0x8.
             BitfieldMembersGeneratedDescriptor CptECauseMapFlagsMaskStack = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CPT_E_CAUSE_MAP_FLAGS,
            "MASK_STACK",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[503] = CptECauseMapFlagsMaskStack;

             BitfieldMembersGeneratedDescriptor CptECauseMapFlagsQ850Valid = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CPT_E_CAUSE_MAP_FLAGS,
            "Q850_VALID",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[504] = CptECauseMapFlagsQ850Valid;

             BitfieldMembersGeneratedDescriptor CptECauseMapFlagsQ850LocTest = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CPT_E_CAUSE_MAP_FLAGS,
            "Q850_LOC_TEST",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[505] = CptECauseMapFlagsQ850LocTest;

             BitfieldMembersGeneratedDescriptor CptECauseMapFlagsQ850LocSet = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CPT_E_CAUSE_MAP_FLAGS,
            "Q850_LOC_SET",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[506] = CptECauseMapFlagsQ850LocSet;

             BitfieldMembersGeneratedDescriptor CptECauseMapFlagsGsmValid = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CPT_E_CAUSE_MAP_FLAGS,
            "GSM_VALID",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[507] = CptECauseMapFlagsGsmValid;

             BitfieldMembersGeneratedDescriptor CptECauseMapFlagsSipValid = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CPT_E_CAUSE_MAP_FLAGS,
            "SIP_VALID",
            5,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[508] = CptECauseMapFlagsSipValid;

             // CONERM_E_FLAGS has one member, CHECK_IP at position 0, in slot 509.
             BitfieldMembersGeneratedDescriptor ConermEFlagsCheckIp = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CONERM_E_FLAGS,
            "CHECK_IP",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[509] = ConermEFlagsCheckIp;

             // MS_E_SMB is the second multi-position group: slots 510–513, four members of width 3
             // at positions 0, 3, 6 and 9, each with MS_E_SME as value type. The masks are 0x7,
             // 0x38, 0x1C0 and 0xE00, combined 0xFFF. A three-position field holds values 0–7.
             BitfieldMembersGeneratedDescriptor MsESmbSave = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.MS_E_SMB,
            "SAVE",
            0,
            3,
            KerDefinesGeneratedTypes.MS_E_SME);

            Desc[510] = MsESmbSave;

             // SIP spans positions 3–5, mask 0x38. For example, a raw value of 0x28 shifted right
             // by 3 and masked with 0x7 gives 5.
             BitfieldMembersGeneratedDescriptor MsESmbSip = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.MS_E_SMB,
            "SIP",
            3,
            3,
            KerDefinesGeneratedTypes.MS_E_SME);

            Desc[511] = MsESmbSip;

             BitfieldMembersGeneratedDescriptor MsESmbEmail = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.MS_E_SMB,
            "EMAIL",
            6,
            3,
            KerDefinesGeneratedTypes.MS_E_SME);

            Desc[512] = MsESmbEmail;

             // EXTERNAL spans positions 9–11, mask 0xE00, the last field of MS_E_SMB. Its start,
             // 9, equals the previous start, 6, plus the width, 3.
             BitfieldMembersGeneratedDescriptor MsESmbExternal = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.MS_E_SMB,
            "EXTERNAL",
            9,
            3,
            KerDefinesGeneratedTypes.MS_E_SME);

            Desc[513] = MsESmbExternal;

             // MS_E_MSG, slots 514–515: READ 0x1 and INCOMIG 0x2. The member text is stored
             // exactly as written, so any lookup must use that spelling.
             BitfieldMembersGeneratedDescriptor MsEMsgRead = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.MS_E_MSG,
            "READ",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[514] = MsEMsgRead;

             BitfieldMembersGeneratedDescriptor MsEMsgIncomig = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.MS_E_MSG,
            "INCOMIG",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[515] = MsEMsgIncomig;

             // SP_E_FLAGS, slots 516–517: STATE_TRANSFER 0x1 and PB_EDIT 0x2.
             BitfieldMembersGeneratedDescriptor SpEFlagsStateTransfer = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SP_E_FLAGS,
            "STATE_TRANSFER",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[516] = SpEFlagsStateTransfer;

             BitfieldMembersGeneratedDescriptor SpEFlagsPbEdit = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SP_E_FLAGS,
            "PB_EDIT",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[517] = SpEFlagsPbEdit;

             // SST_E_AUX_FLAG, slots 518–521, positions 0–3, combined 0x0F.
             BitfieldMembersGeneratedDescriptor SstEAuxFlagToneIn = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SST_E_AUX_FLAG,
            "TONE_IN",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[518] = SstEAuxFlagToneIn;

             BitfieldMembersGeneratedDescriptor SstEAuxFlagToneOut = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SST_E_AUX_FLAG,
            "TONE_OUT",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[519] = SstEAuxFlagToneOut;

             BitfieldMembersGeneratedDescriptor SstEAuxFlagToneTout = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SST_E_AUX_FLAG,
            "TONE_TOUT",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[520] = SstEAuxFlagToneTout;

             BitfieldMembersGeneratedDescriptor SstEAuxFlagCancelAble = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SST_E_AUX_FLAG,
            "CANCEL_ABLE",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[521] = SstEAuxFlagCancelAble;

             // SST_E_BIO_FLAG, slots 522–535, fourteen width-1 members at positions 0–13, combined
             // 0x3FFF. The SMS members come in pairs, each state followed by its _LOCK variant one
             // position higher, for example IN_SMS_ON 0x10 and IN_SMS_ON_LOCK 0x20.
             BitfieldMembersGeneratedDescriptor SstEBioFlagOut = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SST_E_BIO_FLAG,
            "OUT",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[522] = SstEBioFlagOut;

             BitfieldMembersGeneratedDescriptor SstEBioFlagOutWholeProgress = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SST_E_BIO_FLAG,
            "OUT_WHOLE_PROGRESS",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[523] = SstEBioFlagOutWholeProgress;

             BitfieldMembersGeneratedDescriptor SstEBioFlagInWholeProgress = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SST_E_BIO_FLAG,
            "IN_WHOLE_PROGRESS",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[524] = SstEBioFlagInWholeProgress;

             BitfieldMembersGeneratedDescriptor SstEBioFlagInMonitor = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SST_E_BIO_FLAG,
            "IN_MONITOR",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[525] = SstEBioFlagInMonitor;

             BitfieldMembersGeneratedDescriptor SstEBioFlagInSmsOn = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SST_E_BIO_FLAG,
            "IN_SMS_ON",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[526] = SstEBioFlagInSmsOn;

             BitfieldMembersGeneratedDescriptor SstEBioFlagInSmsOnLock = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SST_E_BIO_FLAG,
            "IN_SMS_ON_LOCK",
            5,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[527] = SstEBioFlagInSmsOnLock;

             BitfieldMembersGeneratedDescriptor SstEBioFlagInSmsOff = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SST_E_BIO_FLAG,
            "IN_SMS_OFF",
            6,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[528] = SstEBioFlagInSmsOff;

             BitfieldMembersGeneratedDescriptor SstEBioFlagInSmsOffLock = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SST_E_BIO_FLAG,
            "IN_SMS_OFF_LOCK",
            7,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[529] = SstEBioFlagInSmsOffLock;

             BitfieldMembersGeneratedDescriptor SstEBioFlagInSmsErr = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SST_E_BIO_FLAG,
            "IN_SMS_ERR",
            8,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[530] = SstEBioFlagInSmsErr;

             BitfieldMembersGeneratedDescriptor SstEBioFlagInSmsErrLock = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SST_E_BIO_FLAG,
            "IN_SMS_ERR_LOCK",
            9,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[531] = SstEBioFlagInSmsErrLock;

             BitfieldMembersGeneratedDescriptor SstEBioFlagInSmsReady = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SST_E_BIO_FLAG,
            "IN_SMS_READY",
            10,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[532] = SstEBioFlagInSmsReady;

             BitfieldMembersGeneratedDescriptor SstEBioFlagInSmsReadyLock = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SST_E_BIO_FLAG,
            "IN_SMS_READY_LOCK",
            11,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[533] = SstEBioFlagInSmsReadyLock;

             // OUT_STATE_ON at position 12 (0x1000) and OUT_ALERTING_MODE_ON at 13 (0x2000) close
             // the group after the SMS pairs end at position 11.
             BitfieldMembersGeneratedDescriptor SstEBioFlagOutStateOn = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SST_E_BIO_FLAG,
            "OUT_STATE_ON",
            12,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[534] = SstEBioFlagOutStateOn;

             BitfieldMembersGeneratedDescriptor SstEBioFlagOutAlertingModeOn = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SST_E_BIO_FLAG,
            "OUT_ALERTING_MODE_ON",
            13,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[535] = SstEBioFlagOutAlertingModeOn;

             // SS_E_CF_ROOM, slots 536–538, positions 0–2, combined 0x07.
             BitfieldMembersGeneratedDescriptor SSEcfRoomOnlyItems = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SS_E_CF_ROOM,
            "ONLY_ITEMS",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[536] = SSEcfRoomOnlyItems;

             BitfieldMembersGeneratedDescriptor SSEcfRoomUnknownDialOthers = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SS_E_CF_ROOM,
            "UNKNOWN_DIAL_OTHERS",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[537] = SSEcfRoomUnknownDialOthers;

             BitfieldMembersGeneratedDescriptor SSEcfRoomAssistVisible = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SS_E_CF_ROOM,
            "ASSIST_VISIBLE",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[538] = SSEcfRoomAssistVisible;

             // SS_E_CF_ROOM_ITEM, slots 539–542, positions 0–3, combined 0x0F. MUTED is at 2 here.
             BitfieldMembersGeneratedDescriptor SSEcfRoomItemDialOthers = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SS_E_CF_ROOM_ITEM,
            "DIAL_OTHERS",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[539] = SSEcfRoomItemDialOthers;

             BitfieldMembersGeneratedDescriptor SSEcfRoomItemDial = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SS_E_CF_ROOM_ITEM,
            "DIAL",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[540] = SSEcfRoomItemDial;

             BitfieldMembersGeneratedDescriptor SSEcfRoomItemMuted = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SS_E_CF_ROOM_ITEM,
            "MUTED",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[541] = SSEcfRoomItemMuted;

             BitfieldMembersGeneratedDescriptor SSEcfRoomItemForceDestroy = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SS_E_CF_ROOM_ITEM,
            "FORCE_DESTROY",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[542] = SSEcfRoomItemForceDestroy;

             // SS_E_CF_ROOM_ACTIVE_ITEM has one member, MUTED, starting at position 1 (mask 0x2),
             // so position 0 of this type has no descriptor.
             BitfieldMembersGeneratedDescriptor SSEcfRoomActiveItemMuted = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SS_E_CF_ROOM_ACTIVE_ITEM,
            "MUTED",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[543] = SSEcfRoomActiveItemMuted;

             // SST_E_SCTRL_FLAG has one member, ASSIST_VISIBLE at position 0, in slot 544. The
             // local name spells it Scntrl, but the type argument is what counts.
             BitfieldMembersGeneratedDescriptor SstEScntrlFlagAssistVisible = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SST_E_SCTRL_FLAG,
            "ASSIST_VISIBLE",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[544] = SstEScntrlFlagAssistVisible;

             // SS_E_VM_USER_FLAG, slots 545–551, seven width-1 members at positions 0–6, combined
             // 0x7F. The members at 0, 1 and 6 are named HOLE0, HOLE1 and HOLE6. Each name carries
             // its position number, and each still has a descriptor of its own.
             BitfieldMembersGeneratedDescriptor SSEVmUserFlagHole0 = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SS_E_VM_USER_FLAG,
            "HOLE0",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[545] = SSEVmUserFlagHole0;

             BitfieldMembersGeneratedDescriptor SSEVmUserFlagHole1 = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SS_E_VM_USER_FLAG,
            "HOLE1",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[546] = SSEVmUserFlagHole1;

             BitfieldMembersGeneratedDescriptor SSEVmUserFlagGreetingSet = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SS_E_VM_USER_FLAG,
            "GREETING_SET",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[547] = SSEVmUserFlagGreetingSet;

             BitfieldMembersGeneratedDescriptor SSEVmUserFlagSendMessageAnyway = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SS_E_VM_USER_FLAG,
            "SEND_MESSAGE_ANYWAY",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[548] = SSEVmUserFlagSendMessageAnyway;

             BitfieldMembersGeneratedDescriptor SSEVmUserFlagLicenceValid = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SS_E_VM_USER_FLAG,
            "LICENCE_VALID",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[549] = SSEVmUserFlagLicenceValid;

             BitfieldMembersGeneratedDescriptor SSEVmUserFlagEnable = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SS_E_VM_USER_FLAG,
            "ENABLE",
            5,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[550] = SSEVmUserFlagEnable;

             BitfieldMembersGeneratedDescriptor SSEVmUserFlagHole6 = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SS_E_VM_USER_FLAG,
            "HOLE6",
            6,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[551] = SSEVmUserFlagHole6;

             // SW_E_PROGRESS_FLAG, slots 552–553: SHARED 0x1 and AUTO_DELETE 0x2. The locals are
             // named SstEProgressFlag…, but the owning type passed is SW_E_PROGRESS_FLAG.
             BitfieldMembersGeneratedDescriptor SstEProgressFlagShared = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SW_E_PROGRESS_FLAG,
            "SHARED",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[552] = SstEProgressFlagShared;

             BitfieldMembersGeneratedDescriptor SstEProgressFlagAutoDelete = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SW_E_PROGRESS_FLAG,
            "AUTO_DELETE",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[553] = SstEProgressFlagAutoDelete;

             // Three single-member types in slots 554–556, each at position 0:
             // E_SW_MONITOR_RECORD_FLAGS, COLL_E_NM_NOTIFICATION_FLAGS and LIC_E_FEATURE_FLAG. The
             // middle one's local ends in Dummy, but its stored name is SPARE.
             BitfieldMembersGeneratedDescriptor ESwMonitorRecordFlagsIncoming = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.E_SW_MONITOR_RECORD_FLAGS,
            "INCOMING",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[554] = ESwMonitorRecordFlagsIncoming;

             BitfieldMembersGeneratedDescriptor CollENmNotificationFlagsDummy = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.COLL_E_NM_NOTIFICATION_FLAGS,
            "SPARE",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[555] = CollENmNotificationFlagsDummy;

             BitfieldMembersGeneratedDescriptor LicEFeatureFlagPublic = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.LIC_E_FEATURE_FLAG,
            "PUBLIC",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[556] = LicEFeatureFlagPublic;

             // GSM_E_PORT_CONFIG_FLAGS, slots 557–566, ten width-1 members at positions 0–9,
             // combined 0x3FF.
             BitfieldMembersGeneratedDescriptor GsmEPortConfigFlagsRoamingEnable = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.GSM_E_PORT_CONFIG_FLAGS,
            "ROAMING_ENABLE",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[557] = GsmEPortConfigFlagsRoamingEnable;

             BitfieldMembersGeneratedDescriptor GsmEPortConfigFlagsManualEnable = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.GSM_E_PORT_CONFIG_FLAGS,
            "MANUAL_ENABLE",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[558] = GsmEPortConfigFlagsManualEnable;

             // UNUSED_04 is at position 2, and 1 << 2 = 0x04, the same digits as its name.
             BitfieldMembersGeneratedDescriptor GsmEPortConfigFlagsUnused04 = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.GSM_E_PORT_CONFIG_FLAGS,
            "UNUSED_04",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[559] = GsmEPortConfigFlagsUnused04;

             BitfieldMembersGeneratedDescriptor GsmEPortConfigFlagsSqMonitoring = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.GSM_E_PORT_CONFIG_FLAGS,
            "SQ_MONITORING",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[560] = GsmEPortConfigFlagsSqMonitoring;

             BitfieldMembersGeneratedDescriptor GsmEPortConfigFlagsSqMeasuring = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.GSM_E_PORT_CONFIG_FLAGS,
            "SQ_MEASURING",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[561] = GsmEPortConfigFlagsSqMeasuring;

             BitfieldMembersGeneratedDescriptor GsmEPortConfigFlagsIntegra = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.GSM_E_PORT_CONFIG_FLAGS,
            "INTEGRA",
            5,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[562] = GsmEPortConfigFlagsIntegra;

             BitfieldMembersGeneratedDescriptor GsmEPortConfigFlagsDiscTone = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.GSM_E_PORT_CONFIG_FLAGS,
            "DISC_TONE",
            6,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[563] = GsmEPortConfigFlagsDiscTone;

             // UNUSED_80 is at position 7, and 1 << 7 = 0x80, again matching the digits in its
             // name. This is consistent with reading the third argument as a bit position.
             BitfieldMembersGeneratedDescriptor GsmEPortConfigFlagsUnused80 = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.GSM_E_PORT_CONFIG_FLAGS,
            "UNUSED_80",
            7,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[564] = GsmEPortConfigFlagsUnused80;

             BitfieldMembersGeneratedDescriptor GsmEPortConfigFlagsEmergencyNoIntegra = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.GSM_E_PORT_CONFIG_FLAGS,
            "EMERGENCY_NO_INTEGRA",
            8,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[565] = GsmEPortConfigFlagsEmergencyNoIntegra;

             BitfieldMembersGeneratedDescriptor GsmEPortConfigFlagsDtmfFiltering = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.GSM_E_PORT_CONFIG_FLAGS,
            "DTMF_FILTERING",
            9,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[566] = GsmEPortConfigFlagsDtmfFiltering;

             // APITABLESRES_E_REST_PORTS_FLAGS has one member, PORT_GENERATED_NAME at position 0
             // (mask 0x1), in slot 567. CC_E_PORT_PARAMS_FLAGS has the same name at position 8.
             BitfieldMembersGeneratedDescriptor APITablesResERestPortsFlagsPortGeneratedName = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.APITABLESRES_E_REST_PORTS_FLAGS,
            "PORT_GENERATED_NAME",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[567] = APITablesResERestPortsFlagsPortGeneratedName;

             // AVL_E_PORT_CONFIG_FLAGS, slots 568–569: PULSE_ENABLE 0x1 and DTMF_ENABLE 0x2.
             BitfieldMembersGeneratedDescriptor AvlEPortConfigFlagsPulseEnable = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.AVL_E_PORT_CONFIG_FLAGS,
            "PULSE_ENABLE",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[568] = AvlEPortConfigFlagsPulseEnable;

             BitfieldMembersGeneratedDescriptor AvlEPortConfigFlagsDtmfEnable = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.AVL_E_PORT_CONFIG_FLAGS,
            "DTMF_ENABLE",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[569] = AvlEPortConfigFlagsDtmfEnable;

             // ASL_E_PORT_CONFIG_FLAGS, slots 570–574, positions 0–4, combined 0x1F. Its first two
             // members match AVL_E_PORT_CONFIG_FLAGS' names and positions.
             BitfieldMembersGeneratedDescriptor AslEPortConfigFlagsPulseEnable = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ASL_E_PORT_CONFIG_FLAGS,
            "PULSE_ENABLE",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[570] = AslEPortConfigFlagsPulseEnable;

             BitfieldMembersGeneratedDescriptor AslEPortConfigFlagsDtmfEnable = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ASL_E_PORT_CONFIG_FLAGS,
            "DTMF_ENABLE",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[571] = AslEPortConfigFlagsDtmfEnable;

             BitfieldMembersGeneratedDescriptor AslEPortConfigFlagsDialCptCheck = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ASL_E_PORT_CONFIG_FLAGS,
            "DIAL_CPT_CHECK",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[572] = AslEPortConfigFlagsDialCptCheck;

             BitfieldMembersGeneratedDescriptor AslEPortConfigFlagsClearingCptCheck = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ASL_E_PORT_CONFIG_FLAGS,
            "CLEARING_CPT_CHECK",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[573] = AslEPortConfigFlagsClearingCptCheck;

             BitfieldMembersGeneratedDescriptor AslEPortConfigFlagsDiscTone = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.ASL_E_PORT_CONFIG_FLAGS,
            "DISC_TONE",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[574] = AslEPortConfigFlagsDiscTone;

             // DSS1_E_PORT_CONFIG_FLAGS, slots 575–582, eight width-1 members at positions 0–7,
             // combined 0xFF. The locals drop the 1 from the type name, but only the arguments
             // form the descriptor.
             BitfieldMembersGeneratedDescriptor DssEPortConfigFlagsL1Reverse = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DSS1_E_PORT_CONFIG_FLAGS,
            "L1_REVERSE",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[575] = DssEPortConfigFlagsL1Reverse;

             BitfieldMembersGeneratedDescriptor DssEPortConfigFlagsIeTimeOff = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DSS1_E_PORT_CONFIG_FLAGS,
            "IE_TIME_OFF",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[576] = DssEPortConfigFlagsIeTimeOff;

             BitfieldMembersGeneratedDescriptor DssEPortConfigFlagsChanForceSelect = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DSS1_E_PORT_CONFIG_FLAGS,
            "CHAN_FORCE_SELECT",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[577] = DssEPortConfigFlagsChanForceSelect;

             BitfieldMembersGeneratedDescriptor DssEPortConfigFlagsChanExCheckOff = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DSS1_E_PORT_CONFIG_FLAGS,
            "CHAN_EX_CHECK_OFF",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[578] = DssEPortConfigFlagsChanExCheckOff;

             BitfieldMembersGeneratedDescriptor DssEPortConfigFlagsL2DeactivateOn = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DSS1_E_PORT_CONFIG_FLAGS,
            "L2_DEACTIVATE_ON",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[579] = DssEPortConfigFlagsL2DeactivateOn;

             BitfieldMembersGeneratedDescriptor DssEPortConfigFlagsL2DeactiveAsError = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DSS1_E_PORT_CONFIG_FLAGS,
            "L2_DEACTIVE_AS_ERROR",
            5,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[580] = DssEPortConfigFlagsL2DeactiveAsError;

             BitfieldMembersGeneratedDescriptor DssEPortConfigFlagsL2ForceEstablish = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DSS1_E_PORT_CONFIG_FLAGS,
            "L2_FORCE_ESTABLISH",
            6,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[581] = DssEPortConfigFlagsL2ForceEstablish;

             BitfieldMembersGeneratedDescriptor DssEPortConfigFlagsInBandAsAlerting = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.DSS1_E_PORT_CONFIG_FLAGS,
            "IN_BAND_AS_ALERTING",
            7,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[582] = DssEPortConfigFlagsInBandAsAlerting;

             // E_ONVIF_DEV_FLAGS, slots 583–585: HAS_NUMERIC_KEYBOARD 0x1, HAS_DISPLAY 0x2 and
             // HAS_CAMERA 0x4.
             BitfieldMembersGeneratedDescriptor EOnvifDevFlagsHasNumericKeyboard = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.E_ONVIF_DEV_FLAGS,
            "HAS_NUMERIC_KEYBOARD",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[583] = EOnvifDevFlagsHasNumericKeyboard;

             BitfieldMembersGeneratedDescriptor EOnvifDevFlagsHasDisplay = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.E_ONVIF_DEV_FLAGS,
            "HAS_DISPLAY",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[584] = EOnvifDevFlagsHasDisplay;

             BitfieldMembersGeneratedDescriptor EOnvifDevFlagsHasCamera = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.E_ONVIF_DEV_FLAGS,
            "HAS_CAMERA",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[585] = EOnvifDevFlagsHasCamera;

             // SDP_E_CODEC_INFO, slots 586–587: IS_OFFER 0x1 and G723_1H 0x2. The local for the
             // second is named ESdpCodecInfoG723H, while the stored text is G723_1H.
             BitfieldMembersGeneratedDescriptor ESdpCodecInfoIsOffer = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SDP_E_CODEC_INFO,
            "IS_OFFER",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[586] = ESdpCodecInfoIsOffer;

             BitfieldMembersGeneratedDescriptor ESdpCodecInfoG723H = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SDP_E_CODEC_INFO,
            "G723_1H",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[587] = ESdpCodecInfoG723H;

             // APIPSCOMMON_E_PORT_FLAG, slots 588–589: CP_ON_HOOK_REQ_HANDLED 0x1 and
             // PEER_CHANNEL_ACK_HANDLED 0x2.
             BitfieldMembersGeneratedDescriptor ApiPsCommonEPortFlagCpOnHookReqHandled = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.APIPSCOMMON_E_PORT_FLAG,
            "CP_ON_HOOK_REQ_HANDLED",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[588] = ApiPsCommonEPortFlagCpOnHookReqHandled;

             BitfieldMembersGeneratedDescriptor ApiPsCommonEPortFlagPeerChannelAckHandled = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.APIPSCOMMON_E_PORT_FLAG,
            "PEER_CHANNEL_ACK_HANDLED",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[589] = ApiPsCommonEPortFlagPeerChannelAckHandled;

             // PS_PORT_RESOURCE_DISABLE_MASK, slots 590–593, positions 0–3, combined 0x0F. The
             // TX/RX pairs alternate: DTMF_TX 0x1, DTMF_RX 0x2, FSK_TX 0x4, FSK_RX 0x8.
             BitfieldMembersGeneratedDescriptor PsPortResourceDisableMaskDtmfTx = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.PS_PORT_RESOURCE_DISABLE_MASK,
            "DTMF_TX",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[590] = PsPortResourceDisableMaskDtmfTx;

             BitfieldMembersGeneratedDescriptor PsPortResourceDisableMaskDtmfRx = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.PS_PORT_RESOURCE_DISABLE_MASK,
            "DTMF_RX",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[591] = PsPortResourceDisableMaskDtmfRx;

             BitfieldMembersGeneratedDescriptor PsPortResourceDisableMaskFskTx = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.PS_PORT_RESOURCE_DISABLE_MASK,
            "FSK_TX",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[592] = PsPortResourceDisableMaskFskTx;

             BitfieldMembersGeneratedDescriptor PsPortResourceDisableMaskFskRx = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.PS_PORT_RESOURCE_DISABLE_MASK,
            "FSK_RX",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[593] = PsPortResourceDisableMaskFskRx;

             // PS_PORT_PROPERTIES_FLAGS has one member, ALWAYS_CFG_REQ at position 0, in slot 594.
             BitfieldMembersGeneratedDescriptor PsPortPropertiesFlagsAlwaysCfgReq = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.PS_PORT_PROPERTIES_FLAGS,
            "ALWAYS_CFG_REQ",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[594] = PsPortPropertiesFlagsAlwaysCfgReq;

             // SP_E_SPEAKERS, slots 595–599, positions 0–4, combined 0x1F. MUTED is at position 4
             // here, mask 0x10.
             BitfieldMembersGeneratedDescriptor SPESpeakersSpkMain = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SP_E_SPEAKERS,
            "SPK_MAIN",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[595] = SPESpeakersSpkMain;

             BitfieldMembersGeneratedDescriptor SPESpeakersMicMain = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SP_E_SPEAKERS,
            "MIC_MAIN",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[596] = SPESpeakersMicMain;

             BitfieldMembersGeneratedDescriptor SPESpeakersSpkHf = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SP_E_SPEAKERS,
            "SPK_HF",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[597] = SPESpeakersSpkHf;

             BitfieldMembersGeneratedDescriptor SPESpeakersMicHf = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SP_E_SPEAKERS,
            "MIC_HF",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[598] = SPESpeakersMicHf;

             BitfieldMembersGeneratedDescriptor SPESpeakersMuted = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SP_E_SPEAKERS,
            "MUTED",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[599] = SPESpeakersMuted;

             // SP_E_PHONE_FLAGS, slots 600–609, ten width-1 members at positions 0–9, combined
             // 0x3FF. The HAS_ members run from 0x2 (HAS_REDIAL) to 0x40 (HAS_HANDSFREE).
             BitfieldMembersGeneratedDescriptor SPEPhoneFlagsBackRelease = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SP_E_PHONE_FLAGS,
            "BACK_RELEASE",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[600] = SPEPhoneFlagsBackRelease;

             BitfieldMembersGeneratedDescriptor SPEPhoneFlagsHasRedial = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SP_E_PHONE_FLAGS,
            "HAS_REDIAL",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[601] = SPEPhoneFlagsHasRedial;

             BitfieldMembersGeneratedDescriptor SPEPhoneFlagsHasDnd = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SP_E_PHONE_FLAGS,
            "HAS_DND",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[602] = SPEPhoneFlagsHasDnd;

             BitfieldMembersGeneratedDescriptor SPEPhoneFlagsHasMute = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SP_E_PHONE_FLAGS,
            "HAS_MUTE",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[603] = SPEPhoneFlagsHasMute;

             BitfieldMembersGeneratedDescriptor SPEPhoneFlagsHasMsg = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SP_E_PHONE_FLAGS,
            "HAS_MSG",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[604] = SPEPhoneFlagsHasMsg;

             BitfieldMembersGeneratedDescriptor SPEPhoneFlagsHasCallList = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SP_E_PHONE_FLAGS,
            "HAS_CALL_LIST",
            5,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[605] = SPEPhoneFlagsHasCallList;

             BitfieldMembersGeneratedDescriptor SPEPhoneFlagsHasHandsfree = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SP_E_PHONE_FLAGS,
            "HAS_HANDSFREE",
            6,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[606] = SPEPhoneFlagsHasHandsfree;

             BitfieldMembersGeneratedDescriptor SPEPhoneFlagsKeyLabeling = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SP_E_PHONE_FLAGS,
            "KEY_LABELING",
            7,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[607] = SPEPhoneFlagsKeyLabeling;

             BitfieldMembersGeneratedDescriptor SPEPhoneFlagsKeyUpDown = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SP_E_PHONE_FLAGS,
            "KEY_UP_DOWN",
            8,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[608] = SPEPhoneFlagsKeyUpDown;

             BitfieldMembersGeneratedDescriptor SPEPhoneFlagsDtmfDisabled = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SP_E_PHONE_FLAGS,
            "DTMF_DISABLED",
            9,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[609] = SPEPhoneFlagsDtmfDisabled;

             // GSM_E_LOCK_LIC_MASK, slots 610–613, positions 0–3, combined 0x0F.
             BitfieldMembersGeneratedDescriptor GSMELockLicMaskClrLocks = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.GSM_E_LOCK_LIC_MASK,
            "CLR_LOCKS",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[610] = GSMELockLicMaskClrLocks;

             BitfieldMembersGeneratedDescriptor GSMELockLicMaskLockMng = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.GSM_E_LOCK_LIC_MASK,
            "LOCK_MNG",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[611] = GSMELockLicMaskLockMng;

             BitfieldMembersGeneratedDescriptor GSMELockLicMaskFirstSim = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.GSM_E_LOCK_LIC_MASK,
            "FIRST_SIM",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[612] = GSMELockLicMaskFirstSim;

             BitfieldMembersGeneratedDescriptor GSMELockLicMaskFirstNet = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.GSM_E_LOCK_LIC_MASK,
            "FIRST_NET",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[613] = GSMELockLicMaskFirstNet;

             // SIP_M_PORT_DNS, slots 614–618, five width-1 members at positions 0, 1, 2, 8 and 16.
             // The combined mask is 0x7 | 0x100 | 0x10000 = 0x10107.
             BitfieldMembersGeneratedDescriptor SipMPortDnsNaptr = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SIP_M_PORT_DNS,
            "NAPTR",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[614] = SipMPortDnsNaptr;

             BitfieldMembersGeneratedDescriptor SipMPortDnsSrvUdp = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SIP_M_PORT_DNS,
            "SRV_UDP",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[615] = SipMPortDnsSrvUdp;

             BitfieldMembersGeneratedDescriptor SipMPortDnsSrvTcp = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SIP_M_PORT_DNS,
            "SRV_TCP",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[616] = SipMPortDnsSrvTcp;

             // ADDR_UDP_BASE is width 1 at position 8, so its descriptor covers only 0x100, not
             // the positions above it.
             BitfieldMembersGeneratedDescriptor SipMPortDnsAddrUdpBase = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SIP_M_PORT_DNS,
            "ADDR_UDP_BASE",
            8,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[617] = SipMPortDnsAddrUdpBase;

             // ADDR_TCP_BASE is width 1 at position 16, mask 0x10000. Like ADDR_UDP_BASE, only one
             // position is described.
             BitfieldMembersGeneratedDescriptor SipMPortDnsAddrTcpBase = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SIP_M_PORT_DNS,
            "ADDR_TCP_BASE",
            16,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[618] = SipMPortDnsAddrTcpBase;

             // SW_B_ATTACH_MODE, slots 619–620: DOWNSTREAM 0x1 and UPSTREAM 0x2. Both are
             // independent positions, so a value of 0x3 matches both descriptors.
             BitfieldMembersGeneratedDescriptor SwBAttachModeDownstream = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SW_B_ATTACH_MODE,
            "DOWNSTREAM",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[619] = SwBAttachModeDownstream;

             BitfieldMembersGeneratedDescriptor SwBAttachModeUpstream = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SW_B_ATTACH_MODE,
            "UPSTREAM",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[620] = SwBAttachModeUpstream;

             // SW_B_GLOBAL_FLAGS, slots 621–622: MONITOR_RECORD_SHORT_NAMES 0x1 and
             // MONITOR_RECORD_WAVE 0x2.
             BitfieldMembersGeneratedDescriptor SwBGlobalFlagsMonitorRecordShortNames = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SW_B_GLOBAL_FLAGS,
            "MONITOR_RECORD_SHORT_NAMES",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[621] = SwBGlobalFlagsMonitorRecordShortNames;

             BitfieldMembersGeneratedDescriptor SwBGlobalFlagsMonitorRecordWave = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SW_B_GLOBAL_FLAGS,
            "MONITOR_RECORD_WAVE",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[622] = SwBGlobalFlagsMonitorRecordWave;

             // CP_E_FW_TYPES, slots 623–626, positions 0–3, combined 0x0F. SS_B_VM_USER_PARAM_SET
             // later reuses CFU, CFNA and CFEC in a different order: CFEC 0, CFNA 1, CFU 2.
             BitfieldMembersGeneratedDescriptor CpEFwTypesCfu = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CP_E_FW_TYPES,
            "CFU",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[623] = CpEFwTypesCfu;

             BitfieldMembersGeneratedDescriptor CpEFwTypesCfna = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CP_E_FW_TYPES,
            "CFNA",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[624] = CpEFwTypesCfna;

             BitfieldMembersGeneratedDescriptor CpEFwTypesCfec = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CP_E_FW_TYPES,
            "CFEC",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[625] = CpEFwTypesCfec;

             BitfieldMembersGeneratedDescriptor CpEFwTypesCfw = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CP_E_FW_TYPES,
            "CFW",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[626] = CpEFwTypesCfw;

             // CP_E_ECT_FLAGS, slots 627–631, positions 0–4, combined 0x1F. OPONENT is stored as
             // spelled.
             BitfieldMembersGeneratedDescriptor CpEEctFlagsOponent = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CP_E_ECT_FLAGS,
            "OPONENT",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[627] = CpEEctFlagsOponent;

             BitfieldMembersGeneratedDescriptor CpEEctFlagsTransferReturn = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CP_E_ECT_FLAGS,
            "TRANSFER_RETURN",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[628] = CpEEctFlagsTransferReturn;

             BitfieldMembersGeneratedDescriptor CpEEctFlagsRelease = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CP_E_ECT_FLAGS,
            "RELEASE",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[629] = CpEEctFlagsRelease;

             BitfieldMembersGeneratedDescriptor CpEEctFlagsNoClear = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CP_E_ECT_FLAGS,
            "NO_CLEAR",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[630] = CpEEctFlagsNoClear;

             BitfieldMembersGeneratedDescriptor CpEEctFlagsNoNotify = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CP_E_ECT_FLAGS,
            "NO_NOTIFY",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[631] = CpEEctFlagsNoNotify;

             // CP_E_JOIN_LEG_FLAGS, slots 632–634, positions 0–2, combined 0x07. NO_NOTIFY is at 2
             // here but at 4 in CP_E_ECT_FLAGS.
             BitfieldMembersGeneratedDescriptor CpEJoinLegFlagsRemain = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CP_E_JOIN_LEG_FLAGS,
            "REMAIN",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[632] = CpEJoinLegFlagsRemain;

             BitfieldMembersGeneratedDescriptor CpEJoinLegFlagsIncoming = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CP_E_JOIN_LEG_FLAGS,
            "INCOMING",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[633] = CpEJoinLegFlagsIncoming;

             BitfieldMembersGeneratedDescriptor CpEJoinLegFlagsNoNotify = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CP_E_JOIN_LEG_FLAGS,
            "NO_NOTIFY",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[634] = CpEJoinLegFlagsNoNotify;

             // CP_E_LOGIN_PARAMS, slots 635–640, six width-1 members at positions 0–5, combined
             // 0x3F.
             BitfieldMembersGeneratedDescriptor CpELoginParamsNames = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CP_E_LOGIN_PARAMS,
            "NAMES",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[635] = CpELoginParamsNames;

             BitfieldMembersGeneratedDescriptor CpELoginParamsPresence = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CP_E_LOGIN_PARAMS,
            "PRESENCE",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[636] = CpELoginParamsPresence;

             BitfieldMembersGeneratedDescriptor CpELoginParamsHoldLevel = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CP_E_LOGIN_PARAMS,
            "HOLD_LEVEL",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[637] = CpELoginParamsHoldLevel;

             BitfieldMembersGeneratedDescriptor CpELoginParamsHoldInfo = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CP_E_LOGIN_PARAMS,
            "HOLD_INFO",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[638] = CpELoginParamsHoldInfo;

             BitfieldMembersGeneratedDescriptor CpELoginParamsActiveAlert = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CP_E_LOGIN_PARAMS,
            "ACTIVE_ALERT",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[639] = CpELoginParamsActiveAlert;

             BitfieldMembersGeneratedDescriptor CpELoginParamsDiscOnCgt = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CP_E_LOGIN_PARAMS,
            "DISC_ON_CGT",
            5,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[640] = CpELoginParamsDiscOnCgt;

             // CP_E_OVERLAP_INFO, slots 641–643, positions 0–2. The names and positions match
             // CC_E_PORT_PARAMS_FLAGS_OVERLAP, but these are separate descriptors keyed by a
             // different owning type.
             BitfieldMembersGeneratedDescriptor CPEOverlapInfoSendingEnabled = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CP_E_OVERLAP_INFO,
            "SENDING_ENABLED",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[641] = CPEOverlapInfoSendingEnabled;

             BitfieldMembersGeneratedDescriptor CpEOverlapInfoReceivingEnabled = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CP_E_OVERLAP_INFO,
            "RECEIVING_ENABLED",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[642] = CpEOverlapInfoReceivingEnabled;

             BitfieldMembersGeneratedDescriptor CpEOverlapInfoDialing = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CP_E_OVERLAP_INFO,
            "DIALING",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[643] = CpEOverlapInfoDialing;

             // CP_E_PROGRESS_INFO_FLAGS, slots 644–649, six width-1 members at positions 0–5,
             // combined 0x3F. They match CC_E_PORT_PARAMS_FLAGS_TONE member for member.
             BitfieldMembersGeneratedDescriptor CPEProgressInfoResetAlert = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CP_E_PROGRESS_INFO_FLAGS,
            "RESET_ALERT",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[644] = CPEProgressInfoResetAlert;

             BitfieldMembersGeneratedDescriptor CPEProgressInfoResetConnect = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CP_E_PROGRESS_INFO_FLAGS,
            "RESET_CONNECT",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[645] = CPEProgressInfoResetConnect;

             BitfieldMembersGeneratedDescriptor CPEProgressInfoResetDisconnect = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CP_E_PROGRESS_INFO_FLAGS,
            "RESET_DISCONNECT",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[646] = CPEProgressInfoResetDisconnect;

             BitfieldMembersGeneratedDescriptor CPEProgressInfoRequestDial = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CP_E_PROGRESS_INFO_FLAGS,
            "REQUEST_DIAL",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[647] = CPEProgressInfoRequestDial;

             BitfieldMembersGeneratedDescriptor CPEProgressInfoRequestAlert = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CP_E_PROGRESS_INFO_FLAGS,
            "REQUEST_ALERT",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[648] = CPEProgressInfoRequestAlert;

             BitfieldMembersGeneratedDescriptor CPEProgressInfoRequestCongestion = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CP_E_PROGRESS_INFO_FLAGS,
            "REQUEST_CONGESTION",
            5,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[649] = CPEProgressInfoRequestCongestion;

             // CP_E_ADDRESS_ATTRS is the third multi-position group: slots 650–652, three members
             // of width 4 at positions 0, 4 and 8, with masks 0xF, 0xF0 and 0xF00. Each member
             // names a different value type, so each four-position field decodes as its own kind
             // of value in the range 0–15.
             BitfieldMembersGeneratedDescriptor CpEAddressAttrsNumPlan = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CP_E_ADDRESS_ATTRS,
            "NUM_PLAN",
            0,
            4,
            KerDefinesGeneratedTypes.CP_E_NUMBERING_PLAN);

            Desc[650] = CpEAddressAttrsNumPlan;

             // SCREEN spans positions 4–7, mask 0xF0, and carries CP_E_SCREENING_IND as its value
             // type. For example, 0x230 shifted right by 4 and masked with 0xF gives 3 for this
             // field.
             BitfieldMembersGeneratedDescriptor CpEAddressAttrsScreen = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CP_E_ADDRESS_ATTRS,
            "SCREEN",
            4,
            4,
            KerDefinesGeneratedTypes.CP_E_SCREENING_IND);

            Desc[651] = CpEAddressAttrsScreen;

             // PRESENT spans positions 8–11, mask 0xF00, with CP_E_PRESENTATION_IND. Using the
             // same example, 0x230 gives 2 here and 0 for NUM_PLAN.
             BitfieldMembersGeneratedDescriptor CpEAddressAttrsPresent = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.CP_E_ADDRESS_ATTRS,
            "PRESENT",
            8,
            4,
            KerDefinesGeneratedTypes.CP_E_PRESENTATION_IND);

            Desc[652] = CpEAddressAttrsPresent;

             // SS_E_CB_LEG_FLAGS, slots 653–656, positions 0–3, combined 0x0F. TRANSFER_RETURN is
             // at 1, the same as in CP_E_ECT_FLAGS.
             BitfieldMembersGeneratedDescriptor SsECbLegFlagsForceQueue = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SS_E_CB_LEG_FLAGS,
            "FORCE_QUEUE",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[653] = SsECbLegFlagsForceQueue;

             BitfieldMembersGeneratedDescriptor SsECbLegFlagsTransferReturn = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SS_E_CB_LEG_FLAGS,
            "TRANSFER_RETURN",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[654] = SsECbLegFlagsTransferReturn;

             BitfieldMembersGeneratedDescriptor SsECbLegFlagsSimulateHoldClip = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SS_E_CB_LEG_FLAGS,
            "SIMULATE_HOLD_CLIP",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[655] = SsECbLegFlagsSimulateHoldClip;

             BitfieldMembersGeneratedDescriptor SsECbLegFlagsDisableForwarding = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SS_E_CB_LEG_FLAGS,
            "DISABLE_FORWARDING",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[656] = SsECbLegFlagsDisableForwarding;

             // SS_E_CB_FLAGS, slots 657–661, five width-1 members at positions 0–4, combined 0x1F.
             BitfieldMembersGeneratedDescriptor SsECbFlagsRepeatEc = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SS_E_CB_FLAGS,
            "REPEAT_EC",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[657] = SsECbFlagsRepeatEc;

             BitfieldMembersGeneratedDescriptor SsECbFlagsRepeatAlert = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SS_E_CB_FLAGS,
            "REPEAT_ALERT",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[658] = SsECbFlagsRepeatAlert;

             BitfieldMembersGeneratedDescriptor SsECbFlagsSecondOwner = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SS_E_CB_FLAGS,
            "SECOND_OWNER",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[659] = SsECbFlagsSecondOwner;

             BitfieldMembersGeneratedDescriptor SsECbFlagsDestroyAfterTransfer = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SS_E_CB_FLAGS,
            "DESTROY_AFTER_TRANSFER",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[660] = SsECbFlagsDestroyAfterTransfer;

             BitfieldMembersGeneratedDescriptor SsECbFlagsAutoActivate = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SS_E_CB_FLAGS,
            "AUTO_ACTIVATE",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[661] = SsECbFlagsAutoActivate;

             // SS_B_VM_USER_PARAM_SET, slots 662–665, positions 0–3, combined 0x0F.
             BitfieldMembersGeneratedDescriptor SsBVmUserParamSetCfec = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SS_B_VM_USER_PARAM_SET,
            "CFEC",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[662] = SsBVmUserParamSetCfec;

             BitfieldMembersGeneratedDescriptor SsBVmUserParamSetCfna = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SS_B_VM_USER_PARAM_SET,
            "CFNA",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[663] = SsBVmUserParamSetCfna;

             BitfieldMembersGeneratedDescriptor SsBVmUserParamSetCfu = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SS_B_VM_USER_PARAM_SET,
            "CFU",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[664] = SsBVmUserParamSetCfu;

             BitfieldMembersGeneratedDescriptor SsBVmUserParamSetGreeting = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SS_B_VM_USER_PARAM_SET,
            "GREETING",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[665] = SsBVmUserParamSetGreeting;

             // SS_B_VM_RECORD_QUERY_FLAG, slots 666–668: NEW_ONLY 0x1, HANDLED 0x2 and DELETE 0x4.
             BitfieldMembersGeneratedDescriptor SsBVmRecordQueryFlagNewOnly = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SS_B_VM_RECORD_QUERY_FLAG,
            "NEW_ONLY",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[666] = SsBVmRecordQueryFlagNewOnly;

             BitfieldMembersGeneratedDescriptor SsBVmRecordQueryFlagHandled = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SS_B_VM_RECORD_QUERY_FLAG,
            "HANDLED",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[667] = SsBVmRecordQueryFlagHandled;

             BitfieldMembersGeneratedDescriptor SsBVmRecordQueryFlagDelete = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.SS_B_VM_RECORD_QUERY_FLAG,
            "DELETE",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[668] = SsBVmRecordQueryFlagDelete;

             // E_NS_RACK_FLAGS has one member, MONITOR_WAVE_RECORD at position 0, in slot 669.
             BitfieldMembersGeneratedDescriptor ENsRackFlagsMonitorWaveRecord = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.E_NS_RACK_FLAGS,
            "MONITOR_WAVE_RECORD",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[669] = ENsRackFlagsMonitorWaveRecord;

             // NSLIC_E_SERVICE, the final group: slots 670–677, eight width-1 members at positions
             // 0–7, combined 0xFF. The names are stored as single run-together words, so a lookup
             // must use exactly these strings.
             BitfieldMembersGeneratedDescriptor NslicEServiceActi = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.NSLIC_E_SERVICE,
            "ACTI",
            0,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[670] = NslicEServiceActi;

             BitfieldMembersGeneratedDescriptor NslicEServiceGsm1Stsimlock = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.NSLIC_E_SERVICE,
            "GSM1STSIMLOCK",
            1,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[671] = NslicEServiceGsm1Stsimlock;

             BitfieldMembersGeneratedDescriptor NslicEServiceGsm1Stnetlock = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.NSLIC_E_SERVICE,
            "GSM1STNETLOCK",
            2,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[672] = NslicEServiceGsm1Stnetlock;

             BitfieldMembersGeneratedDescriptor NslicEServiceGsmclrlocks = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.NSLIC_E_SERVICE,
            "GSMCLRLOCKS",
            3,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[673] = NslicEServiceGsmclrlocks;

             BitfieldMembersGeneratedDescriptor NslicEServiceGsmlockmng = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.NSLIC_E_SERVICE,
            "GSMLOCKMNG",
            4,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[674] = NslicEServiceGsmlockmng;

             BitfieldMembersGeneratedDescriptor NslicEServiceHotel = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.NSLIC_E_SERVICE,
            "HOTEL",
            5,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[675] = NslicEServiceHotel;

             BitfieldMembersGeneratedDescriptor NslicEServiceAdvrout = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.NSLIC_E_SERVICE,
            "ADVROUT",
            6,
            1,
            KerDefinesGeneratedTypes.MAX);

            Desc[676] = NslicEServiceAdvrout;

             BitfieldMembersGeneratedDescriptor NslicEServiceAcdgroup = new BitfieldMembersGeneratedDescriptor(
            KerDefinesGeneratedTypes.NSLIC_E_SERVICE,
            "ACDGROUP",
            7,
            1,
            KerDefinesGeneratedTypes.MAX);

            // Slot 677 is the last index of the 678-element array, so every slot is filled and
            // none is left null. A new descriptor needs index 678 and a larger array.
            Desc[677] = NslicEServiceAcdgroup;
        }
    }
}
