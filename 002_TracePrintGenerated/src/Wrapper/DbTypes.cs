/*
 * Enumerations, constants and structs for a database layer: connection, sync, save and load
 * states, column types and formats, and two fixed-layout structs for data exchanged with native
 * code. Most enums start at zero, so a field that is never assigned holds the first member, such
 * as DbState.NotConnected or DbMode.Login. Several types reuse the same member names with
 * different numbers, so converting between them has to go by name and not by value.
 */
using System;
using System.Runtime.InteropServices;

namespace Wrapper
{
    public enum DbChooseSyncTypeChanges
    {
        None = 0,
        Changes = 1,
        DiscardChanges = 2
    }

    public enum DbCmdType
    {
        ReadRows = 0,
        ReadColumns = 1,
        ReadPk = 2,
        NotifyDelete = 3,
        NotifyModify = 4
    }

    /// <summary>
    /// Shares the names NotifyDelete, NotifyModify and ReadPk with DbCmdType but numbers them 9, 10
    /// and 11, where DbCmdType uses 3, 4 and 2.
    /// </summary>
    public enum DbConState
    {
        Idle = 0,
        SubscribeRows = 1,
        SubscribeColumns = 2,
        AddRowsAll = 3,
        AddRowsSome = 4,
        ReplaceRowsAll = 5,
        ReplaceRowsSome = 6,
        AddColumns = 7,
        ReplaceColumns = 8,
        NotifyDelete = 9,
        NotifyModify = 10,
        ReadPk = 11
    }

    /// <summary>
    /// Values run from -1 down to -19 without gaps. Many of the names also appear in DbState with
    /// other numbers: BackupBegin is -4 here but 5 there.
    /// </summary>
    public static class DbConst
    {
        public const int Save = -1;
        public const int Insert = -2;
        public const int SecureKey = -3;
        public const int BackupBegin = -4;
        public const int BackupEnd = -5;
        public const int RestoreBegin = -6;
        public const int RestoreReq = -7;
        public const int RestoreCommit = -8;
        public const int RestoreInd = -9;
        public const int RestoreEnd = -10;
        public const int GetTranState = -11;
        public const int GetBegin = -12;
        public const int GetEnd = -13;
        public const int PutBegin = -14;
        public const int PutReq = -15;
        public const int PutLockTran = -16;
        public const int PutCommit = -17;
        public const int PutInd = -18;
        public const int PutEnd = -19;
    }

    public enum DbDataSetType
    {
        Online = 0,
        Stored = 1,
        Act = 2,
        ActConnected = 3,
        Changes = 4
    }

    public enum DbDirType
    {
        CVSRoot = 0,
        Exe = 1,
        AllUsers = 2,
        OneUser = 3
    }

    /// <summary>
    /// Sequential layout with Pack 4 keeps declaration order and caps alignment at 4 bytes, and
    /// each pointer is followed by its byte count. On 32-bit the offsets are 0, 4, 8, 12, 16 and 20
    /// (24 bytes). On 64-bit the pointers are 8 bytes wide, giving 0, 4, 8, 16, 20 and 28 (32
    /// bytes).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DbExternalSecureColumn
    {
        public uint R;
        /// <summary>
        /// With default marshaling, a bool field in a struct takes four bytes, as a Win32 BOOL.
        /// </summary>
        public bool UseSharedKey;
        public IntPtr pValue;
        public int ValueSize;
        public IntPtr pHash;
        public int HashSize;
    }

    public enum DbMode
    {
        Login = 0,
        Online = 1,
        Offline = 2,
        OfflineConnected = 3,
        OfflineTrace = 4
    }

    internal enum DbNeededParState
    {
        None = 0,
        Inaccessible = 1,
        Loading = 2,
        Loaded = 3
    }

    public struct DbRelSelect
    {
        public int Index;
        public int RefIndex;
        /// <summary>
        /// Typed as object, so an int or other value type assigned here is boxed.
        /// </summary>
        public object Value;
    }

    public struct DbRelSet
    {
        public int Index;
        public object Value;
    }

    /// <summary>
    /// Laid out for native interop like DbExternalSecureColumn. pError is a string, which under the
    /// default character set marshals as a pointer to an ANSI string, and pBytes with BytesCount
    /// form a pointer and length pair.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DbResult
    {
        public int Event;
        public int Ref;
        public int UserRef;
        public int CommonInt;
        public IntPtr pBytes;
        public int BytesCount;
        public int Tran;
        public string pError;
        public int LastLogNr;
        public int LastPage;
        public int NumPages;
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

    public enum DbSaveAction
    {
        Delete = 0,
        Update = 1,
        Insert = 2
    }

    public enum DbSaveState
    {
        BeginTran = 0,
        EndTran = 1,
        WaitCommands = 2,
        Send = 3,
        Finished = 4
    }

    public enum DbSchemeDiff
    {
        Incompatible = 0,
        Convertible = 1,
        ConvertibleAll = 2,
        Same = 3
    }

    public enum DbState
    {
        NotConnected = 0,
        Connected = 1,
        Info = 2,
        SecureKey = 3,
        Scheme = 4,
        BackupBegin = 5,
        BackupInd = 6,
        BackupEnd = 7,
        RestoreBegin = 8,
        RestoreReq = 9,
        RestoreCommit = 10,
        RestoreInd = 11,
        RestoreEnd = 12,
        GetTranState = 13,
        GetBegin = 14,
        GetInd = 15,
        GetEnd = 16,
        PutBegin = 17,
        PutReq = 18,
        PutNul = 19,
        PutLockTran = 20,
        PutCommit = 21,
        PutEnd = 22
    }

    /// <summary>
    /// Backup and Restore swap numbers between this enum and EDbSyncType (Restore is 0 here, Backup
    /// is 0 there), so a numeric cast turns one into the other.
    /// </summary>
    public enum DbSyncType
    {
        Restore = 0,
        Backup = 1,
        Changes = 2,
        Canceled = 3
    }

    public delegate void DbXmlTaskDone(DbXmlTask task);

    public enum EDbEvent
    {
        None = 0,
        Scheme = 1,
        Command = 2,
        NotifyInsert = 3,
        NotifyDelete = 4,
        NotifyUpdate = 5,
        SyncIndRecords = 6,
        SyncIndKeys = 7,
        SyncIndRowKeys = 8,
        SyncNotifyInsert = 9,
        SyncNotifyDelete = 10,
        SyncNotifyUpdate = 11,
        SyncCommit = 12
    }

    public enum EDbExternalColumnFormat
    {
        Invalid = 0,
        Default = 1,
        Unsigned = 2,
        Bool = 3,
        Bin = 4,
        Hex = 5,
        Enum = 6,
        BitField = 7,
        Date = 8,
        Time = 9,
        TimeMsec = 10,
        TimeUsec = 11,
        DateTime = 12,
        DateTimeMSec = 13,
        DateTimeUSec = 14
    }

    public enum EDbExternalColumnType
    {
        Invalid = 0,
        Integer = 1,
        Real = 2,
        Char = 3,
        Uuid = 4,
        DateTime = 5,
        TimeStamp = 6,
        PChar = 7,
        Image = 8
    }

    public enum EDbLoadState
    {
        None = 0,
        Partial = 1,
        Some = 2,
        All = 3
    }

    public enum EDbPkAffect
    {
        One = 0,
        Some = 1,
        All = 2
    }

    public enum EDbStorageType
    {
        Nul = 0,
        Cfg = 1,
        Aoc = 2
    }

    public enum EDbSyncType
    {
        Backup = 0,
        Restore = 1,
        RestoreAndHoldOn = 2,
        GetChanges = 3,
        PutChanges = 4
    }
}
