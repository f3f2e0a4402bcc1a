/*
 * Declares the shared vocabulary of a database and telephony wrapper: state, event, result and
 * option enums, negative protocol codes, callback delegates, and structs whose sequential layout
 * packed to 4 bytes fixes their field order and offsets for exchange with unmanaged code. None of
 * it has behaviour. Most enums have no explicit values, so each member's number is its position
 * from 0, and reordering members changes any value stored or passed as an integer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;

namespace Wrapper
{
    public enum DbSyncType
    {
        Restore,        // Restore Backup File in VeldeNor Environment
        Backup,         // Create Backup file of current Database
        Changes,        // Create Xml of Changes back to DataBase
        Canceled,       // cancel a backup or restore process
    }

    public enum DbConState
    {
        Idle,
        SubscribeRows,
        SubscribeColumns,
        AddRowsAll,
        AddRowsSome,
        ReplaceRowsAll,
        ReplaceRowsSome,
        AddColumns,
        ReplaceColumns,
        NotifyDelete,
        NotifyModify,
        ReadPk,
    }

    /// <summary>
    /// Sequential layout with Pack 4: the seven UInt16 fields fill offsets 0 to 13, two bytes of
    /// padding follow, Microsecond sits at offset 16, and the struct is 20 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ZenlavikStorageTime
    {
        public UInt16 Year;
        public UInt16 Month;
        public UInt16 Day;
        public UInt16 DayOfWeek;
        public UInt16 Hour;
        public UInt16 Minute;
        public UInt16 Second;
        /// <summary>
        /// A UInt16 tops out at 65535, too small for a microsecond count within a second, which can
        /// reach 999999.
        /// </summary>
        public UInt32 Microsecond;
    }
    /// <summary>
    /// These delegate signatures fix what each telephony notification hands its subscribers.
    /// </summary>
    public delegate void CtiGlobalInfoHandler( List<CtiGlobalState> state );
    public delegate void CtiDtmfInfoHandler( CtiServiceInfo svcInfo, String dtmf );
    public delegate void CtiMsgHandler( CtiMessage msg );
    public delegate void CtiProfileInfoHandler( Int32 userId, String presenceText, CtiProfileInfo profile );
    public delegate void CtiCallInfoHandler( CtiObject obj, CtiCallInfo callInfo );
    public delegate void CtiParkSlotInfoHandler( Int32 slotNr, Int32 callId );
    public delegate void CtiMissedCallHandler( Int32 stationId );
    public delegate void CtiNewMsgHandler( Int32 userId );

    public enum DbCmdType
    {
        ReadRows,
        ReadColumns,
        ReadPk,

        NotifyDelete,
        NotifyModify,
    }
    public enum CtiObjectType
    {
        All,
        Global,
        Station,
        CallId,
        Port,
        Msg,
        Profile,
        Service,
        User,
        Park,
        Terminal,
    }
    /// <summary>
    /// Ok is 0, so default(CtiResult) reads as success.
    /// </summary>
    public enum CtiResult
    {
        Ok,
        InvalidCallId,
        MandatoryIeMissing,
        InvalidObject,
        Rejected,
        InvalidState,
        Proceeding,
        UserCancel,
        InvalidUser,
        Unknown,
    }

    /// <summary>
    /// Login is 0 and so is the default of an unassigned DbMode field.
    /// </summary>
    public enum DbMode
    {
        Login,
        Online,
        Offline,
        OfflineConnected,
        OfflineTrace,
    }

    public enum DbDataSetType
    {
        Online,         // Ds without tran and Read rows
        Stored,         // Ds with last changes (Read Rows + Tran + ModRows)
        Act,            // Ds with all changes since start   (Stored + ModRows)
        ActConnected,   // Ds with all changes since start, saved in db
        Changes,
    }

    public enum DbSaveAction
    {
        Delete,
        Update,
        Insert,
    }

    public enum DbSaveState
    {
        BeginTran,
        EndTran,
        WaitCommands,
        Send,
        Finished,
    }

    /// <summary>
    /// All codes are distinct negatives from -1 to -19, grouped by backup, restore, get and put
    /// phases; EDbLoadState.KeyOnly at -20 sits just below the lowest.
    /// </summary>
    public static class DbConst
    {
        public const Int32 Save         = -1;
        public const Int32 Insert       = -2;
        public const Int32 SecureKey    = -3;

        public const Int32 BackupBegin  = -4;
        public const Int32 BackupEnd    = -5;
        public const Int32 RestoreBegin = -6;
        public const Int32 RestoreReq   = -7;
        public const Int32 RestoreCommit = -8;
        public const Int32 RestoreInd   = -9;
        public const Int32 RestoreEnd   = -10;

        public const Int32 GetTranState = -11;
        public const Int32 GetBegin     = -12;
        public const Int32 GetEnd       = -13;

        public const Int32 PutBegin     = -14;
        public const Int32 PutReq       = -15;
        public const Int32 PutLockTran  = -16;
        public const Int32 PutCommit    = -17;
        public const Int32 PutInd       = -18;
        public const Int32 PutEnd       = -19;
    }
    /// <summary>
    /// Values count up from NotConnected = 0 and share no numbers with the negative DbConst codes
    /// of similar names. The names do not match one to one either: DbState has BackupInd, GetInd
    /// and PutNul, while DbConst has PutInd.
    /// </summary>
    public enum DbState
    {
        NotConnected,
        Connected,
        Info,
        SecureKey,
        Scheme,

        BackupBegin,
        BackupInd,
        BackupEnd,

        RestoreBegin,
        RestoreReq,
        RestoreCommit,
        RestoreInd,
        RestoreEnd,

        GetTranState,
        GetBegin,
        GetInd,
        GetEnd,

        PutBegin,
        PutReq,
        PutNul,
        PutLockTran,
        PutCommit,
        PutEnd,
    }

    /// <summary>
    /// Invalid is 0, so a zeroed or default value reads as Invalid rather than as a real format.
    /// </summary>
    public enum EDbExternalColumnFormat
    {
        Invalid,

        Default,
        Unsigned,
        Bool,
        Bin,
        Hex,
        Enum,
        BitField,
        Date,
        Time,
        TimeMsec,
        TimeUsec,
        DateTime,
        DateTimeMSec,
        DateTimeUSec,
    };
    /// <summary>
    /// As with the format enum, the zero value is Invalid.
    /// </summary>
    public enum EDbExternalColumnType
    {
        Invalid,
        Integer,
        Real,
        Char,
        Uuid,
        DateTime,
        TimeStamp,
        PChar,
        Image,
    };

    /// <summary>
    /// The IntPtr fields are pointer-sized, so the struct's size and later offsets differ between
    /// 32- and 64-bit processes. pBytes is paired with BytesCount as pointer and length.
    /// </summary>
    [StructLayout( LayoutKind.Sequential, Pack = 4 )]
    public struct DbResult
    {
        public Int32   Event;
        public Int32   Ref;
        public Int32   UserRef;
        public Int32 CommonInt;
        public IntPtr  pBytes;
        public Int32   BytesCount;
        public Int32   Tran;
        public String  pError;

        public Int32 LastLogNr;
        public Int32 LastPage;
        public Int32 NumPages;

        public IntPtr pGuid;

        public IntPtr pTables;
        public IntPtr pColumns;
        public IntPtr pRelations;
        public IntPtr pRelParItems;
        public IntPtr pRelParNames;
        public IntPtr pEnums;
        public IntPtr pEnumsNames;
        public IntPtr pBitFields;
        public IntPtr pBitFieldsNames;
    }

    /// <summary>
    /// A Boolean field in a marshaled struct defaults to a 4-byte Win32 BOOL, not one byte. pValue
    /// with ValueSize and pHash with HashSize are pointer and length pairs.
    /// </summary>
    [StructLayout( LayoutKind.Sequential, Pack = 4 )]
    public struct DbExternalSecureColumn
    {
        public UInt32 R;

        public Boolean    UseSharedKey;
        public IntPtr pValue;
        public Int32     ValueSize;
        public IntPtr pHash;
        public Int32     HashSize;
    }

    public delegate void DbXmlTaskDone( DbXmlTask task );

    public enum EDbEvent
    {
        None,

        Scheme,
        Command,
        NotifyInsert,
        NotifyDelete,
        NotifyUpdate,
        SyncIndRecords,
        SyncIndKeys,
        SyncIndRowKeys,

        SyncNotifyInsert,
        SyncNotifyDelete,
        SyncNotifyUpdate,
        SyncCommit
    }

    /// <summary>
    /// None to All take 0 to 3, and KeyOnly is set apart at -20.
    /// </summary>
    public enum EDbLoadState
    {
        None,
        Partial,
        Some,
        All,
        KeyOnly = -20,  // user ref of a subscription for keys only; below the DbConst codes
    }
    public enum EDbStorageType
    {
        Nul,
        Cfg,
        Aoc
    }
    /// <summary>
    /// Each value is a distinct power of two, so members can be OR-ed into one mask. For example,
    /// DbEvent | XmlEvent is 8 + 32 = 40. The enum lacks [Flags], so such a combination prints as
    /// its number.
    /// </summary>
    public enum EExternalEvent
    {
        MainEvent       = 1,
        TraceEvent      = 2,
        StatEvent       = 4,
        DbEvent         = 8,
        ResourceEvent   = 16,
        XmlEvent        = 32,
        AudioEvent      = 64
    }
    public enum EDeviceType
    {
        Tcp,
        Uart,
        Modem,
        Usb
    }
    /// <summary>
    /// Device, hardware, modem, data-layer and login outcomes share one numbering, from None = 0 to
    /// MsgBErrorUnspecified at the end.
    /// </summary>
    public enum EExternalInfo
    {
        // device events
        None,
        Reconnect,
        Done,

        // hw events
        DeviceAllocError,
        DeviceAlloc,

        ModemCannotMakeCall,
        ModemDialing,
        ModemProceeding,
        ModemClearingBusy,
        ModemClearingNoAnswer,
        ModemClearingNoDialTone,
        ModemClearingUnsepcified,
        ModemClearingNormal,

        DataLayerActive,
        DataLayerErrorUnspecified,

        MsgBLoginDenied,
        MsgBInvalidVersion,
        MsgBInvalidHeadVersion,
        MsgBYetBridged,
        MsgBErrorUnspecified
    }
    public enum EExternalMainEvent
    {
        None,
        Ready,
        Connect,
        Disconnect,
        StartDb,
        Info,
        Authentication,
        Rights
    }
    public enum EStatExternalEvent
    {
        None,
        Cores,
        CoreInfo,
        MemStamps
    }

    /// <summary>
    /// Size precedes the pointer. With Pack 4, pData lands at offset 4 in both process widths,
    /// giving 8 bytes in a 32-bit process and 12 in a 64-bit one.
    /// </summary>
    [StructLayout( LayoutKind.Sequential, Pack = 4 )]
    public struct ExternalData
    {
        public Int32  Size;
        public IntPtr pData;
    }

    public enum DbChooseSyncTypeChanges
    {
        None,
        Changes,
        DiscardChanges,
    }

    /// <summary>
    /// Value is an Object, so any value type stored in it is boxed, and the struct cannot be
    /// marshaled as a plain block of bytes.
    /// </summary>
    public struct DbRelSelect
    {
        public Int32 Index;
        public Int32 RefIndex;
        public Object Value;
    }
    /// <summary>
    /// Like DbRelSelect, it holds a boxed Value, here paired only with an Index.
    /// </summary>
    public struct DbRelSet
    {
        public Int32 Index;
        public Object Value;
    }


    /// <summary>
    /// Internal, so this and EOperator are visible only inside this assembly.
    /// </summary>
    internal enum DbNeededParState
    {
        None,
        Inaccessible,
        Loading,
        Loaded,
    }

    /// <summary>
    /// Twenty-seven members numbered from Plus = 0 to RBracket = 26 in declaration order.
    /// </summary>
    internal enum EOperator
    {
        Plus,
        Minus,
        UnaryMinus,
        Mul,
        Div,
        Mod,
        And,
        Or,
        Not,
        Len,
        Empty,
        Equals,
        NotEquals,
        Greater,
        Less,
        EGreater,
        ELess,
        Has,
        String,
        Decimal,
        Secured,
        End,
        Object,
        Array,
        Struct,
        LBracket,
        RBracket,
    }

    /// <summary>
    /// Values run from Incompatible = 0 to Same = 3 in declared order.
    /// </summary>
    public enum DbSchemeDiff
    {
        Incompatible,
        Convertible,
        ConvertibleAll,
        Same
    }
    public enum DbDirType
    {
        CVSRoot,
        Exe,
        AllUsers,
        OneUser,
    }

    /// <summary>
    /// Shares member names with DbSyncType but not positions: Backup is 0 here and 1 there, and
    /// Restore is 1 here and 0 there. Converting between the two through an int therefore swaps
    /// their meaning.
    /// </summary>
    public enum EDbSyncType
    {
        Backup,
        Restore,
        RestoreAndHoldOn,
        GetChanges,
        PutChanges
    }
}
