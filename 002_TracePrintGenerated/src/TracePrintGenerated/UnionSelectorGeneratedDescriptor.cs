/*
 * Builds a fixed table of 43 rows, each naming, for a KerDefinesGeneratedTypes structure id, the
 * path to a union inside that structure and the path to its selector field. Paths are dotted
 * segments of the form Name[-1] followed by a trailing dot, and they may nest, as in
 * Data[-1].SetPars[-1]. The static constructor boxes each row into Desc, so readers cast entries
 * back to UnionSelectorGeneratedDescriptor. One structure id can own several rows, one per union
 * path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
namespace TracePrintGenerated
{
    /// <summary>
    /// A plain value carrier: the constructor stores its three arguments unchanged, with no check
    /// on path syntax or on duplicate ids.
    /// </summary>
    public struct UnionSelectorGeneratedDescriptor
    {
        /// <summary>
        /// Structure that holds the union, and not unique in the table:
        /// KER_INDEP_CORE_S_TRACE_HANDLE_MNG has two rows, and APIPSCOMMON_S_TRACE_PORT and
        /// APIPSCOMMON_S_TRACE_CON have four each. A search that stops at the first match sees only
        /// one of their unions.
        /// </summary>
        public KerDefinesGeneratedTypes StructureTypeId;
        /// <summary>
        /// Path from the structure to the union; each segment is written Name[-1], the whole ends
        /// in a dot, and nested unions add segments, e.g. OldState[-1].Stack[-1].
        /// </summary>
        public String Union;
        /// <summary>
        /// Path to the selector field in the same segment syntax; it may also nest, as
        /// Head[-1].Type[-1]. and Common[-1].Id[-1]. show.
        /// </summary>
        public String Field;

        /// <summary>
        /// Must equal the number of rows in the static constructor's initializer, since an
        /// explicitly sized array with an initializer does not compile when the counts differ; 43
        /// here, the same count as UnionGeneratedDescriptor uses.
        /// </summary>
        public const Int32 MembersCounter = 43;
        /// <summary>
        /// Each row is stored boxed as ValueType; unbox to UnionSelectorGeneratedDescriptor to read
        /// Union and Field, and note that the unboxed value is a copy.
        /// </summary>
        public static ValueType[] Desc;

        /// <summary>
        /// Parameter order matches field order: structure id, union path, then selector field path.
        /// </summary>
        public UnionSelectorGeneratedDescriptor
        (
             KerDefinesGeneratedTypes a_StructureTypeId,
             String a_Union,
             String a_Field
        ) 
        {
            StructureTypeId = a_StructureTypeId;
            Union = a_Union;
            Field = a_Field;
        }

        /// <summary>
        /// Runs once, before Desc is first read or a constructor is first called; reading the const
        /// MembersCounter alone does not trigger it.
        /// </summary>
        static UnionSelectorGeneratedDescriptor()
        {
            // Example of one structure with several unions: APIPSCOMMON_S_TRACE_PORT gets
            // OldState[-1]. and NewState[-1]., both with selector Type[-1]., and
            // OldState[-1].Stack[-1]. and NewState[-1].Stack[-1]., both with selector
            // StackId[-1].; APIPSCOMMON_S_TRACE_CON repeats this shape with Call[-1]. in place of
            // Stack[-1].
            Desc = new ValueType[ 
                MembersCounter ] 
            {
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.KER_INDEP_CORE_S_TRACE_HANDLE_MNG  ,
            @"Data[-1]."  ,
            @"Event[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.KER_INDEP_CORE_S_TRACE_HANDLE_MNG  ,
            @"Data[-1].SetPars[-1]."  ,
            @"Type[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.KER_MSGB_CORE_S_TRACE_MAP_ID_DATA  ,
            @"Data[-1]."  ,
            @"Action[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.MSGB_CORE_CHAN_STATE_CONTENTS  ,
            @"State[-1]."  ,
            @"Type[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.ZENLAVIK_S_ADDR_SPEC  ,
            @"Spec[-1]."  ,
            @"Head[-1].Type[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.ZENLAVIK_S_FULL_ADDR  ,
            @"Spec[-1]."  ,
            @"Head[-1].Type[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.ZENLAVIK_S_SPEC_RESULT  ,
            @"SpecificCode[-1]."  ,
            @"Type[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.ZENLAVIK_S_SPEC_CONFIG  ,
            @"Spec[-1]."  ,
            @"Base[-1].Type[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.ZENLAVIK_S_PLAYER_PHRASE  ,
            @"Spec[-1]."  ,
            @"Type[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.ZENLAVIK_S_AUDIO_FORMAT_SPEC  ,
            @"Spec[-1]."  ,
            @"Format[-1].Type[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.ZENLAVIK_S_MEDIA_FORMAT  ,
            @"Spec[-1]."  ,
            @"Type[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.PS_S_DL_PORT_SPEC_SIGNAL  ,
            @"Spec[-1]."  ,
            @"DeviceId[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.CON_S_IO_DESCR  ,
            @"Params[-1]."  ,
            @"Type[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.RTP_S_EVENT  ,
            @"Spec[-1]."  ,
            @"Id[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.S_RTP_CODEC  ,
            @"Spec[-1]."  ,
            @"Common[-1].Id[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.S_NTPI_CONFIG  ,
            @"Spec[-1]."  ,
            @"Mode[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.SURF_S_CMD  ,
            @"Body[-1]."  ,
            @"Header[-1].Id[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.SURF_S_USER_DEFINED_TONE  ,
            @"Pattern[-1]."  ,
            @"PatternType[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.SURF_S_TONE_GENERATOR  ,
            @"Tones[-1]."  ,
            @"EventsType[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.SURF_S_APR_PLAY_CONTROL  ,
            @"Ctrl[-1]."  ,
            @"Event[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.SURF_S_APR_RECORD_CONTROL  ,
            @"Ctrl[-1]."  ,
            @"Event[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.SURF_S_APR_TRANSCODE_CONTROL  ,
            @"Ctrl[-1]."  ,
            @"Event[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.SURF_S_APR_CONTROL  ,
            @"Ctrl[-1]."  ,
            @"Type[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.ZENLAVIK_S_IP_ADDR  ,
            @"Spec[-1]."  ,
            @"Version[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.APIPSCOMMON_S_TRACE_PORT  ,
            @"OldState[-1]."  ,
            @"Type[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.APIPSCOMMON_S_TRACE_PORT  ,
            @"OldState[-1].Stack[-1]."  ,
            @"StackId[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.APIPSCOMMON_S_TRACE_PORT  ,
            @"NewState[-1]."  ,
            @"Type[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.APIPSCOMMON_S_TRACE_PORT  ,
            @"NewState[-1].Stack[-1]."  ,
            @"StackId[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.APIPSCOMMON_S_TRACE_CON  ,
            @"OldState[-1]."  ,
            @"Type[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.APIPSCOMMON_S_TRACE_CON  ,
            @"OldState[-1].Call[-1]."  ,
            @"StackId[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.APIPSCOMMON_S_TRACE_CON  ,
            @"NewState[-1]."  ,
            @"Type[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.APIPSCOMMON_S_TRACE_CON  ,
            @"NewState[-1].Call[-1]."  ,
            @"StackId[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.SW_S_CHANNEL_SELECT_DIGITAL  ,
            @"Spec[-1]."  ,
            @"DescMap[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.SW_S_CHANNEL_SELECT_PLAYER  ,
            @"Spec[-1]."  ,
            @"PhraseType[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.SW_S_CHANNEL_SELECT_INFO  ,
            @"Spec[-1]."  ,
            @"Type[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.SW_S_TDM_CHANNEL_INFO  ,
            @"Spec[-1]."  ,
            @"State[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.SW_S_PORT_INFO  ,
            @"Spec[-1]."  ,
            @"Type[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.SW_S_RESOURCE_INFO  ,
            @"Spec[-1]."  ,
            @"Type[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.IE_S_CAUSE  ,
            @"Spec[-1]."  ,
            @"Type[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.NS_S_BOARD_EEPROM_ID  ,
            @"Id[-1]."  ,
            @"Revision[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.NS_S_BOARD_EEPROM_LOG  ,
            @"Log[-1]."  ,
            @"Revision[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.NS_S_BOARD_EEPROM_LICS  ,
            @"Spec[-1]."  ,
            @"Revision[-1]."  ) ,
            new UnionSelectorGeneratedDescriptor(  KerDefinesGeneratedTypes.APINSLCCOMMON_S_TRACE_PORT_STATE_CONTENT  ,
            @"States[-1]."  ,
            @"Type[-1]."  ) ,
            };
        }

    }
}
