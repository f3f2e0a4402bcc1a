/*
 * Describes how each listed KerDefinesGeneratedTypes value is to be formatted for trace printing:
 * on one line or several, whether it holds a constructed type, and how many elements it has as an
 * array. The table is built once, in the static field initializer, from 78 calls to the
 * four-argument constructor. Each entry is boxed into a System.ValueType slot, so readers must
 * unbox it to TypedefGeneratedDescriptor before reading its fields. There are no lookup methods;
 * the array and the struct's public fields are the whole interface. The InteropServices import is
 * needed for the MarshalAs attribute on the constructor's bool parameter.
 */
using System.Runtime.InteropServices;
namespace TracePrintGenerated
{
	/// <summary>
	/// A value type with four public, writable fields and no other behaviour. A descriptor taken
	/// out of Desc by an unboxing cast is a copy, so assigning to its fields leaves the boxed entry
	/// in the array unchanged.
	/// </summary>
	public struct TypedefGeneratedDescriptor
	{
		/// <summary>
		/// The declared length of 78 must equal the number of initializer rows, or the compiler
		/// rejects the array, so adding or removing a row means changing both. No TypedefTypeId
		/// appears twice. Every SingleLine row has ContainsConstructedType false and ArraySize -1.
		/// Every MultiLine row has either ContainsConstructedType true with ArraySize -1 (as for
		/// GSM_S_PORT_CONFIG) or false with a positive ArraySize (6 for NS_T_MAC, 152 for
		/// NS_T_EEPROM_LOG). The element type ValueType lets any struct into a slot, so a cast to
		/// TypedefGeneratedDescriptor throws InvalidCastException on any other type and
		/// NullReferenceException on a null slot.
		/// </summary>
		public static System.ValueType[] Desc = new System.ValueType[78]
		{ new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.CP_CR, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.CP_TID, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.CP_DSTHND, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.PS_T_VIRT_ADDR, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.PS_T_PHYS_ADDR, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.HW_T_ID, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.HW_T_ERROR, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.SW_T_TDM_CHANNEL_ID, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.FS_T_SIZE, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_T_TID, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.KER_T_THREAD_TYPE_ID, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.KER_T_MSGB_CHANNEL_REF, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.KER_T_TIME_STAMP, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.KER_T_LANG_ID, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.KER_T_TRACE_CORE_ID, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.KER_T_TRACE_ID, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.KER_T_ADDRESS_ID, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.KER_T_TRACE_TIME, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_TZID, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.KER_T_TZDB, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.KER_T_UUID_NODE, CommonUtils.DefsGen.TracePrintTypeFormatMode.MultiLine, false, 6)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.KER_T_PACKED_UUID, CommonUtils.DefsGen.TracePrintTypeFormatMode.MultiLine, false, 16)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.KER_T_HANDLE_WIN, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.KER_T_HANDLE_LINAPP, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.KER_T_HANDLE_LINDRV, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.KER_T_HANDLE_AVR, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_T_TYPE, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_T_IP_TOS, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.COLL_T_FEATURE_ID, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.COLL_T_TID, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.CTI_IE_S_FORWARDING_TYPE, CommonUtils.DefsGen.TracePrintTypeFormatMode.MultiLine, true, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.CTI_IE_S_DEST, CommonUtils.DefsGen.TracePrintTypeFormatMode.MultiLine, true, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.CTI_IE_S_FNR_TOUT, CommonUtils.DefsGen.TracePrintTypeFormatMode.MultiLine, true, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.PS_T_DL_PORT_SYNC_SOURCE, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.SURF_T_MEM_PTR, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.SURF_M_DSP_BIT, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.SURF_M_CMD_FLAGS, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.SURF_M_APR_STATE, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.KER_T_SIZE_, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.DB_T_TABLE_ID, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.DB_T_RECORD_REVISION, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.DB_T_PAGE_NR, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.DB_T_PAGE_SIZE, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.DB_T_LOG_NR, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.DB_T_SECTOR_NR, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.DB_T_TIME_COND_ID, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.DB_T_TID, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.DB_H_CURSOR, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_T_TCPUDP_PORT, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.GSM_S_PORT_CONFIG, CommonUtils.DefsGen.TracePrintTypeFormatMode.MultiLine, true, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.T_MD5_HASH, CommonUtils.DefsGen.TracePrintTypeFormatMode.MultiLine, false, 16)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.T_SHA1_HASH, CommonUtils.DefsGen.TracePrintTypeFormatMode.MultiLine, false, 20)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.SEC_T_ACCESS, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.IE_T_PS_PORT_STACK_ID, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.IE_T_PS_PORT_TYPE_ID, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.DSS1IE_T_SAPI, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.DSS1IE_T_TEI, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.DSS1IE_T_CES, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.DSS1IE_T_Q931_CR, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.IE_T_DSS1IE_L2_ADR, CommonUtils.DefsGen.TracePrintTypeFormatMode.MultiLine, true, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.IE_T_DSS1IE_Q931_CR, CommonUtils.DefsGen.TracePrintTypeFormatMode.MultiLine, true, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.IE_T_DSS1IE_L2_PORT_CONFIG, CommonUtils.DefsGen.TracePrintTypeFormatMode.MultiLine, true, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.IE_T_DSS1IE_MNG_PORT_CONFIG, CommonUtils.DefsGen.TracePrintTypeFormatMode.MultiLine, true, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.IE_T_DSS1IE_L2_SAP_CONFIG, CommonUtils.DefsGen.TracePrintTypeFormatMode.MultiLine, true, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.IE_T_DSS1IE_TERMINAL_CONFIG, CommonUtils.DefsGen.TracePrintTypeFormatMode.MultiLine, true, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.SW_T_CHANNEL_ID, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.SW_T_RESOURCE_ID, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.SW_T_RESOURCE_ADDR, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.SW_T_PROGRESS_TONE_PATTERN, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.AOC_T_CREDIT_NOTIFY_KEY, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.T_SS_SCTRL_OBJECT_NOTIFY_KEY, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.NNB_E_AOC_STATE, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.NS_T_BOARD_TYPE, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.NS_T_BOARD_SUBTYPE, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine, false, -1)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.NS_T_MAC, CommonUtils.DefsGen.TracePrintTypeFormatMode.MultiLine, false, 6)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.NS_T_SERIAL, CommonUtils.DefsGen.TracePrintTypeFormatMode.MultiLine, false, 16)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.NS_T_EEPROM_ID, CommonUtils.DefsGen.TracePrintTypeFormatMode.MultiLine, false, 48)
		, new TypedefGeneratedDescriptor(KerDefinesGeneratedTypes.NS_T_EEPROM_LOG, CommonUtils.DefsGen.TracePrintTypeFormatMode.MultiLine, false, 152)
		};
		/// <summary>
		/// True only on MultiLine rows whose ArraySize is -1, such as the CTI_IE_S_* and
		/// IE_T_DSS1IE_*_CONFIG entries. It is never true together with a positive ArraySize.
		/// </summary>
		public bool ContainsConstructedType;
		/// <summary>
		/// The value -1 appears in every row that has no element count. The positive values 6, 16,
		/// 20, 48 and 152 occur only on MultiLine rows with ContainsConstructedType false. A reader
		/// using this as a length has to handle -1 separately, since it is not a valid count.
		/// </summary>
		public int ArraySize;
		/// <summary>
		/// Nothing here derives a row's index from this value. A descriptor is tied to its type
		/// through this field, not through its position in Desc.
		/// </summary>
		public KerDefinesGeneratedTypes TypedefTypeId;
		/// <summary>
		/// Only SingleLine and MultiLine occur in the table. MultiLine marks exactly the rows that
		/// either contain a constructed type or have a positive ArraySize, and SingleLine marks all
		/// the others.
		/// </summary>
		public CommonUtils.DefsGen.TracePrintTypeFormatMode TraceFormatMode;
		/// <summary>
		/// Copies its four arguments into the fields with no checks, so any combination is stored
		/// as given. That includes a negative ArraySize other than -1 and a mode other than the two
		/// used in Desc. The MarshalAs attribute asks for the bool to be marshaled as one byte when
		/// the constructor is reached through interop. For ordinary C# calls, such as those that
		/// fill Desc, it does not change the value stored.
		/// </summary>
		public TypedefGeneratedDescriptor( KerDefinesGeneratedTypes a_TypedefTypeId,
		                                   CommonUtils.DefsGen.TracePrintTypeFormatMode a_TraceFormatMode,
		                                   [MarshalAs(UnmanagedType.U1)] bool a_ContainsConstructedType,
		                                   int a_ArraySize )
		{
			// All four fields are assigned in this constructor. A field added to the struct and
			// not assigned here would be left at its default value, and compilers for C# before
			// version 11 reject a struct constructor that leaves any field unassigned.
			TypedefTypeId= a_TypedefTypeId;
			// Stored as passed; the pairing between this mode and the other two flags holds only
			// because the rows in Desc supply matching values, not because the constructor
			// enforces it.
			TraceFormatMode= a_TraceFormatMode;
			// The one-byte marshaling request applies to the parameter only. This field itself
			// carries no MarshalAs attribute, so the request does not set how the field is laid
			// out when the struct is marshaled.
			ContainsConstructedType= a_ContainsConstructedType;
			// Passed through unchanged, so a -1 stays -1. The constructor neither converts it to
			// zero nor checks it against the format mode or the constructed-type flag.
			ArraySize= a_ArraySize;
		}
	}
}
