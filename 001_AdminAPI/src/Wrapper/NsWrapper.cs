/*
 * Binds managed code to the native Wrapper.dll through P/Invoke declarations and defines the
 * delegates, enums and flag constants used around those calls. The imports are grouped by prefix:
 * Wrapper* for the link itself, then WTrace, WXml, WStat, WZenlavik, WDb, WAudio and WCc. Data
 * goes in as primitives, enums, ANSI strings, pinned arrays or the ExternalStartParam struct. It
 * comes back mostly as Int32 codes or IntPtr values that callers must read themselves. The Trace,
 * Xml, Stat, Zenlavik, Db and Audio groups each pair an Init call with a GetResult call, and
 * several groups keep native state between calls, so call order matters.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Wrapper.TracePrint;

namespace Wrapper {
    /// <summary>
    /// Interface ICtiTran
    /// </summary>
    public interface ICtiTran {
        /// <summary>
        /// Function Subscribe
        /// </summary>
        void Subscribe();
        
        /// <summary>
        /// Function Unsubscribe
        /// </summary>
        void Unsubscribe();
    }
    
    /// <summary>
    /// Interface IDbXmlArray
    /// </summary>
    public interface IDbXmlArray {
        /// <summary>
        /// Function Get
        /// </summary>
        object Get(decimal index);
        
        /// <summary>
        /// Function Set
        /// </summary>
        void Set(decimal index, object value);
        
        /// <summary>
        /// Length property
        /// </summary>
        decimal Length { get; }
    }
    
    /// <summary>
    /// Interface IDbXmlStruct
    /// </summary>
    public interface IDbXmlStruct {
        /// <summary>
        /// Function Get
        /// </summary>
        object Get(string member);
        
        /// <summary>
        /// Function Set
        /// </summary>
        void Set(string member, object value);
        
        /// <summary>
        /// Function Has
        /// </summary>
        bool Has(string member);
    }

    /// <summary>
    /// Sequential layout with Pack=4 fixes the field order and 4-byte alignment that the native
    /// side reads through the pointer given to WrapperStartCommunication. Reordering, adding or
    /// retyping a field shifts every later offset, and the native side then reads garbage unless
    /// its definition changes in step.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct ExternalStartParam
    {
        public int DeviceId;
        /// <summary>
        /// The struct sets no CharSet, so this field marshals as a pointer to a null-terminated
        /// ANSI string, not as inline characters. The native struct must therefore hold a char
        /// pointer at this offset.
        /// </summary>
        public string Address;
        public int Port;
        /// <summary>
        /// Without a MarshalAs attribute, each bool field here marshals as a 4-byte Win32 BOOL, so
        /// WantTrace, TraceFromEnd and TryAgain take four bytes each in the native layout. If the
        /// native side used 1-byte bools, these fields would need [MarshalAs(UnmanagedType.U1)].
        /// </summary>
        public bool WantTrace;
        public bool TraceFromEnd;
        public bool TryAgain;
        public uint TryAgainTimeout;
    }

    /// <summary>
    /// Callback shape for handing one TraceRecord at a time to a handler. Being internal, it cannot
    /// appear in the public surface of this assembly.
    /// </summary>
    internal delegate void OnTraceRecord(TraceRecord rec);

    public static class ExternalEntryPoints
    {

        /// <summary>
        /// The DllImport attributes below spell "Wrapper.dll" out themselves, so changing this
        /// constant does not retarget any import. Both must be edited together.
        /// </summary>
        public const string DllName = "Wrapper.dll";

        /// <summary>
        /// No import in this class sets CallingConvention or SetLastError, so all of them use the
        /// platform default convention. None of them captures the native last-error value for
        /// Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("Wrapper.dll", EntryPoint="WrapperInit")]
        public static extern Int32 WrapperInit();

        [DllImport("Wrapper.dll", EntryPoint="WrapperExit")]
        public static extern Int32 WrapperExit();

        // The link itself (WrapperExternal): start, poll, authenticate, stop.
        [DllImport("Wrapper.dll", EntryPoint="WrapperInitDone")]
        public static extern void WrapperInitDone();

        /// <summary>
        /// Declaring the return as IntPtr, not string, keeps the marshaller from converting the
        /// result or freeing the native memory behind it. The caller converts the pointed-to data
        /// itself. The same holds for every IntPtr-returning import below.
        /// </summary>
        [DllImport("Wrapper.dll", EntryPoint="WrapperGetVersion")]
        public static extern IntPtr WrapperGetVersion();

        [DllImport("Wrapper.dll", EntryPoint="WrapperGetDevicesCount")]
        public static extern Int32 WrapperGetDevicesCount();

        /// <summary>
        /// Points to a DeviceResult owned by the native side.
        /// </summary>
        [DllImport("Wrapper.dll", EntryPoint="WrapperGetDevice")]
        public static extern IntPtr WrapperGetDevice(Int32 index);

        /// <summary>
        /// The struct contains a string and bools, so it is not blittable. For a ref parameter the
        /// marshaller builds a native copy, passes its address, and copies the fields back after
        /// the call returns. A pointer kept by the native side past the call would point at freed
        /// memory.
        /// </summary>
        [DllImport("Wrapper.dll", EntryPoint="WrapperStartCommunication")]
        public static extern void WrapperStartCommunication(ref ExternalStartParam par);

        [DllImport("Wrapper.dll", EntryPoint="WrapperStopCommunication")]
        public static extern void WrapperStopCommunication();

        /// <summary>
        /// Takes the next message of the exchange; returns its EExternalEvent mask, 0 when none
        /// waits. The results of the message stay valid until the next call.
        /// </summary>
        [DllImport("Wrapper.dll", EntryPoint="WrapperProcess")]
        public static extern Int32 WrapperProcess();

        /// <summary>
        /// Given the rule stated for WrapperProcess, read whatever this pointer leads to before
        /// calling WrapperProcess again.
        /// </summary>
        [DllImport("Wrapper.dll", EntryPoint="WrapperGetResult")]
        public static extern IntPtr WrapperGetResult();

        /// <summary>
        /// Both strings go as null-terminated ANSI char pointers. Characters missing from the
        /// system code page are best-fit mapped or replaced during conversion, so a password with
        /// such characters may arrive altered.
        /// </summary>
        [DllImport("Wrapper.dll", EntryPoint="WrapperAuthentize", CharSet=CharSet.Ansi)]
        public static extern void WrapperAuthentize(string user, string password);

        /// <summary>
        /// A byte[] is blittable, so it is pinned and passed as a pointer to its first element only
        /// for the duration of the call. The size travels separately and should not exceed
        /// data.Length, or the native side reads past the array. The same applies to every byte[]
        /// and Int32[] parameter paired with a size below.
        /// </summary>
        [DllImport("Wrapper.dll", EntryPoint="WrapperDataEncode")]
        public static extern IntPtr WrapperDataEncode(byte[] data, Int32 size);

        [DllImport("Wrapper.dll", EntryPoint="WrapperDataDecode")]
        public static extern IntPtr WrapperDataDecode(byte[] data, Int32 size);

        [DllImport("Wrapper.dll", EntryPoint="WTraceInit")]
        public static extern void WTraceInit();

        /// <summary>
        /// Unlike the Data calls, bytes goes without a length, so its extent is whatever the
        /// library reads from it. The two flags marshal as 4-byte BOOLs.
        /// </summary>
        [DllImport("Wrapper.dll", EntryPoint="WTracePrintRecord")]
        public static extern void WTracePrintRecord(byte[] bytes, bool print, bool addr);

        [DllImport("Wrapper.dll", EntryPoint="WTraceGetTraceIDsCount")]
        public static extern Int32 WTraceGetTraceIDsCount();

        /// <summary>
        /// CharSet only affects string parameters and returns. This import has neither, so the Id
        /// goes as a plain Int32 and the result is a raw pointer, as with WTraceGetAddressID.
        /// </summary>
        [DllImport("Wrapper.dll", EntryPoint="WTraceGetTraceID", CharSet=CharSet.Ansi)]
        public static extern IntPtr WTraceGetTraceID(Int32 Id);

        [DllImport("Wrapper.dll", EntryPoint="WTraceGetTimeTraceId")]
        public static extern Int32 WTraceGetTimeTraceId();

        [DllImport("Wrapper.dll", EntryPoint="WTraceGetAddressIDsCount")]
        public static extern Int32 WTraceGetAddressIDsCount();

        [DllImport("Wrapper.dll", EntryPoint="WTraceGetAddressID", CharSet=CharSet.Ansi)]
        public static extern IntPtr WTraceGetAddressID(Int32 Id);

        [DllImport("Wrapper.dll", EntryPoint="WTraceSetDump")]
        public static extern void WTraceSetDump(Int32 head, Int32 tail, Int32 row);

        [DllImport("Wrapper.dll", EntryPoint="WTraceGetResult")]
        public static extern IntPtr WTraceGetResult();

        /// <summary>
        /// The enum crosses as its underlying Int32: 0 DontChange, 1 ForceHex, 2 ForceDecimal. New
        /// members need matching values on the native side.
        /// </summary>
        [DllImport("Wrapper.dll", EntryPoint="WTraceSetNumFormat")]
        public static extern void WTraceSetNumFormat(TraceExternalNumFormat Format);

        [DllImport("Wrapper.dll", EntryPoint="WXmlInit")]
        public static extern void WXmlInit();

        /// <summary>
        /// xmlStr is converted to a temporary ANSI copy for the call. Ref is unsigned, so it spans
        /// 0 to 4294967295 and cannot carry negative values.
        /// </summary>
        [DllImport("Wrapper.dll", EntryPoint="WXmlSend", CharSet=CharSet.Ansi)]
        public static extern void WXmlSend(string xmlStr, UInt32 Ref);

        [DllImport("Wrapper.dll", EntryPoint="WXmlGetResult")]
        public static extern IntPtr WXmlGetResult();

        [DllImport("Wrapper.dll", EntryPoint="WStatInit")]
        public static extern void WStatInit();

        [DllImport("Wrapper.dll", EntryPoint="WStatReadCores")]
        public static extern void WStatReadCores();

        /// <summary>
        /// Same argument shape as WStatReadMemStamps: an address buffer, its size and an Int32
        /// reference. The call returns nothing itself.
        /// </summary>
        [DllImport("Wrapper.dll", EntryPoint="WStatReadCore")]
        public static extern void WStatReadCore(byte[] adr, Int32 adr_size, Int32 reference);

        [DllImport("Wrapper.dll", EntryPoint="WStatReadMemStamps")]
        public static extern void WStatReadMemStamps(byte[] adr, Int32 adr_size, Int32 reference);

        [DllImport("Wrapper.dll", EntryPoint="WStatGetResult")]
        public static extern IntPtr WStatGetResult();

        [DllImport("Wrapper.dll", EntryPoint="WZenlavikInit")]
        public static extern void WZenlavikInit();

        [DllImport("Wrapper.dll", EntryPoint="WZenlavikGetResult")]
        public static extern IntPtr WZenlavikGetResult();

        /// <summary>
        /// Converts a ZenlavikStorageService enum value into an Int32 code.
        /// WZenlavikAddrFromDbService takes an Int32 and gives back the enum.
        /// </summary>
        [DllImport("Wrapper.dll", EntryPoint="WZenlavikAddrToDbService")]
        public static extern Int32 WZenlavikAddrToDbService(ZenlavikStorageService Service);

        [DllImport("Wrapper.dll", EntryPoint="WZenlavikAddrFromDbService")]
        public static extern ZenlavikStorageService WZenlavikAddrFromDbService(Int32 Service);

        /// <summary>
        /// Memory allocated by the WZenlavikAlloc* calls is native; release it through the library,
        /// e.g. WZenlavikFreeAddr for addresses, never through Marshal.FreeHGlobal.
        /// </summary>
        [DllImport("Wrapper.dll", EntryPoint="WZenlavikAllocString")]
        public static extern IntPtr WZenlavikAllocString(Int32 Size);

        /// <summary>
        /// Returns the native block and reports its byte size through Size. The block is library
        /// memory and is released through the library, as the note on the Alloc calls states.
        /// </summary>
        [DllImport("Wrapper.dll", EntryPoint="WZenlavikAllocStorageAddr")]
        public static extern IntPtr WZenlavikAllocStorageAddr(Int32 Service, [Out] out Int32 Size);

        /// <summary>
        /// Returns the address block and, through Data, a pointer into it that the caller fills
        /// before WZenlavikAdjustUuidAddr.
        /// </summary>
        [DllImport("Wrapper.dll", EntryPoint="WZenlavikAllocEmptyUuidAddr")]
        public static extern IntPtr WZenlavikAllocEmptyUuidAddr([Out] out IntPtr Data);

        [DllImport("Wrapper.dll", EntryPoint="WZenlavikAdjustUuidAddr")]
        public static extern void WZenlavikAdjustUuidAddr(IntPtr Data);

        [DllImport("Wrapper.dll", EntryPoint="WZenlavikFreeAddr")]
        public static extern void WZenlavikFreeAddr(IntPtr Addr);

        /// <summary>
        /// A non-null handle must later go to WZenlavikResourceDestroy; the Start/Stop and
        /// Activate/Deactivate pairs operate on that same handle.
        /// </summary>
        [DllImport("Wrapper.dll", EntryPoint="WZenlavikResourceCreate", CharSet=CharSet.Ansi)]
        public static extern IntPtr WZenlavikResourceCreate(Int32 key, Int32 id, Int32 mode);

        [DllImport("Wrapper.dll", EntryPoint="WZenlavikResourceDestroy")]
        public static extern void WZenlavikResourceDestroy(IntPtr Handle);

        [DllImport("Wrapper.dll", EntryPoint="WZenlavikResourceStart")]
        public static extern void WZenlavikResourceStart(IntPtr Handle);

        [DllImport("Wrapper.dll", EntryPoint="WZenlavikResourceStop")]
        public static extern void WZenlavikResourceStop(IntPtr Handle);

        [DllImport("Wrapper.dll", EntryPoint="WZenlavikResourceActivate")]
        public static extern void WZenlavikResourceActivate(IntPtr Handle);

        [DllImport("Wrapper.dll", EntryPoint="WZenlavikResourceDeactivate")]
        public static extern void WZenlavikResourceDeactivate(IntPtr Handle);

        /// <summary>
        /// Takes the resource handle plus an address type and size, and returns a pointer. Like the
        /// other Alloc-style results, that pointer is native memory.
        /// </summary>
        [DllImport("Wrapper.dll", EntryPoint="WZenlavikResourceSetAddr")]
        public static extern IntPtr WZenlavikResourceSetAddr(IntPtr Handle, Int32 type, Int32 size);

        [DllImport("Wrapper.dll", EntryPoint="WZenlavikResourceSetRx")]
        public static extern void WZenlavikResourceSetRx(IntPtr Handle, Int32 window, Int32 grid);

        [DllImport("Wrapper.dll", EntryPoint="WZenlavikResourceDataAck")]
        public static extern void WZenlavikResourceDataAck(IntPtr Handle, Int32 ack);

        /// <summary>
        /// seg receives the writable segment of length len; the returned pointer is what
        /// WZenlavikResourcePost takes as its message.
        /// </summary>
        [DllImport("Wrapper.dll", EntryPoint="WZenlavikResourceAllocDataSeg")]
        public static extern IntPtr WZenlavikResourceAllocDataSeg(IntPtr Handle, [Out] out IntPtr seg, Int32 len);

        [DllImport("Wrapper.dll", EntryPoint="WZenlavikResourcePost")]
        public static extern void WZenlavikResourcePost(IntPtr Handle, IntPtr message);

        [DllImport("Wrapper.dll", EntryPoint="WZenlavikFwConfig")]
        public static extern void WZenlavikFwConfig(IntPtr Handle, Int32 fwsize, Int32 window, Int32 grid);

        /// <summary>
        /// CharSet has no effect here because Addr and Path are IntPtr. The caller must pass ready
        /// native strings, such as buffers from WZenlavikAllocString. The two enums cross as their
        /// underlying integer type. The same applies to the other FileConfig and Storage imports
        /// taking IntPtr paths.
        /// </summary>
        [DllImport("Wrapper.dll", EntryPoint="WZenlavikFileConfig", CharSet=CharSet.Ansi)]
        public static extern void WZenlavikFileConfig(IntPtr Handle, IntPtr Addr, IntPtr Path, ZenlavikMode Mode, ZenlavikFileDisposition Disp);

        [DllImport("Wrapper.dll", EntryPoint="WZenlavikFileConfigService", CharSet=CharSet.Ansi)]
        public static extern void WZenlavikFileConfigService(IntPtr Handle, Int32 Service, IntPtr Path, ZenlavikMode Mode, ZenlavikFileDisposition Disp);

        /// <summary>
        /// Adds a UserId to the service-based variant. Which of the FileConfig calls a handle
        /// receives decides where the file lives; each takes the same Mode and Disp pair.
        /// </summary>
        [DllImport("Wrapper.dll", EntryPoint="WZenlavikFileConfigDbService", CharSet=CharSet.Ansi)]
        public static extern void WZenlavikFileConfigDbService(IntPtr Handle, Int32 Service, IntPtr Path, Int32 UserId, ZenlavikMode mode, ZenlavikFileDisposition Disp);

        [DllImport("Wrapper.dll", EntryPoint="WZenlavikFileConfigDb")]
        public static extern void WZenlavikFileConfigDb(IntPtr Handle, Int32 Id, ZenlavikMode mode, ZenlavikFileDisposition Disp);

        /// <summary>
        /// A BOOL return is 4 bytes; any nonzero value arrives as true.
        /// </summary>
        [DllImport("Wrapper.dll", EntryPoint="WZenlavikFileIsWriteable")]
        public static extern bool WZenlavikFileIsWriteable(IntPtr Handle);

        [DllImport("Wrapper.dll", EntryPoint="WZenlavikFileIsReadable")]
        public static extern bool WZenlavikFileIsReadable(IntPtr Handle);

        [DllImport("Wrapper.dll", EntryPoint="WZenlavikFileOpen")]
        public static extern bool WZenlavikFileOpen(IntPtr Handle);

        [DllImport("Wrapper.dll", EntryPoint="WZenlavikFileClose")]
        public static extern bool WZenlavikFileClose(IntPtr Handle);

        /// <summary>
        /// The offset is Int64, so positions beyond 2 GiB are reachable, but size is Int32. A
        /// single write therefore covers at most 2147483647 bytes, and a larger transfer must be
        /// split across several calls with increasing offsets.
        /// </summary>
        [DllImport("Wrapper.dll", EntryPoint="WZenlavikFileWriteAt")]
        public static extern void WZenlavikFileWriteAt(IntPtr Handle, IntPtr Buffer, Int32 size, Int64 pointer);

        /// <summary>
        /// No buffer is passed; the read data is delivered through the Zenlavik result.
        /// </summary>
        [DllImport("Wrapper.dll", EntryPoint="WZenlavikFileReadAt")]
        public static extern void WZenlavikFileReadAt(IntPtr Handle, Int32 size, Int64 pointer);

        [DllImport("Wrapper.dll", EntryPoint="WZenlavikStorageConfig")]
        public static extern void WZenlavikStorageConfig(IntPtr Handle, IntPtr Addr);

        [DllImport("Wrapper.dll", EntryPoint="WZenlavikStorageConfigService")]
        public static extern void WZenlavikStorageConfigService(IntPtr Handle, Int32 Service);

        [DllImport("Wrapper.dll", EntryPoint="WZenlavikStorageOpen")]
        public static extern void WZenlavikStorageOpen(IntPtr Handle);

        [DllImport("Wrapper.dll", EntryPoint="WZenlavikStorageClose")]
        public static extern void WZenlavikStorageClose(IntPtr Handle);

        /// <summary>
        /// Each storage operation takes the resource handle, a Ref pointer and native path
        /// pointers. Rename and Unzip take extra pointers of the same kind.
        /// </summary>
        [DllImport("Wrapper.dll", EntryPoint="WZenlavikStorageCreateDir", CharSet=CharSet.Ansi)]
        public static extern void WZenlavikStorageCreateDir(IntPtr Handle, IntPtr Ref, IntPtr Path);

        [DllImport("Wrapper.dll", EntryPoint="WZenlavikStorageDeleteDir", CharSet=CharSet.Ansi)]
        public static extern void WZenlavikStorageDeleteDir(IntPtr Handle, IntPtr Ref, IntPtr Path);

        [DllImport("Wrapper.dll", EntryPoint="WZenlavikStorageRecursiveDeleteDir", CharSet=CharSet.Ansi)]
        public static extern void WZenlavikStorageRecursiveDeleteDir(IntPtr Handle, IntPtr Ref, IntPtr Path);

        [DllImport("Wrapper.dll", EntryPoint="WZenlavikStorageList", CharSet=CharSet.Ansi)]
        public static extern void WZenlavikStorageList(IntPtr Handle, IntPtr Ref, IntPtr Path);

        [DllImport("Wrapper.dll", EntryPoint="WZenlavikStorageDeleteFile", CharSet=CharSet.Ansi)]
        public static extern void WZenlavikStorageDeleteFile(IntPtr Handle, IntPtr Ref, IntPtr Path);

        [DllImport("Wrapper.dll", EntryPoint="WZenlavikStorageRename", CharSet=CharSet.Ansi)]
        public static extern void WZenlavikStorageRename(IntPtr Handle, IntPtr Ref, IntPtr Path, IntPtr NewPath);

        [DllImport("Wrapper.dll", EntryPoint="WZenlavikStorageGetInfo", CharSet=CharSet.Ansi)]
        public static extern void WZenlavikStorageGetInfo(IntPtr Handle, IntPtr Ref, IntPtr Path);

        [DllImport("Wrapper.dll", EntryPoint="WZenlavikStorageGetUsage", CharSet=CharSet.Ansi)]
        public static extern void WZenlavikStorageGetUsage(IntPtr Handle, IntPtr Ref, IntPtr Path);

        [DllImport("Wrapper.dll", EntryPoint="WZenlavikStorageUnzip", CharSet=CharSet.Ansi)]
        public static extern void WZenlavikStorageUnzip(IntPtr Handle, IntPtr Ref, IntPtr DstPath, IntPtr Addr, IntPtr ZipName);

        [DllImport("Wrapper.dll", EntryPoint="WZenlavikResourceAudioProgressConfig")]
        public static extern void WZenlavikResourceAudioProgressConfig(IntPtr Handle, Int32 progressId, Int32 langId);

        [DllImport("Wrapper.dll", EntryPoint="WDbInit")]
        public static extern void WDbInit();

        [DllImport("Wrapper.dll", EntryPoint="WDbGetResult")]
        public static extern IntPtr WDbGetResult();

        [DllImport("Wrapper.dll", EntryPoint="WDbGetInfo")]
        public static extern Int32 WDbGetInfo(Int32 user_ref);

        [DllImport("Wrapper.dll", EntryPoint="WDbSubscribe")]
        public static extern Int32 WDbSubscribe(Int32 user_ref, Int32 tab_id);

        [DllImport("Wrapper.dll", EntryPoint="WDbUnSubscribe")]
        public static extern Int32 WDbUnSubscribe(Int32 user_ref, Int32 tab_id);

        [DllImport("Wrapper.dll", EntryPoint="WDbReadPk")]
        public static extern Int32 WDbReadPk(Int32 user_ref, Int32 tab_id);

        /// <summary>
        /// map is an Int32 array pinned for the call. map_size should not exceed map.Length.
        /// </summary>
        [DllImport("Wrapper.dll", EntryPoint="WDbSelectAll")]
        public static extern Int32 WDbSelectAll(Int32 user_ref, Int32 tab_id, Int32[] map, Int32 map_size);

        [DllImport("Wrapper.dll", EntryPoint="WDbSelectKey")]
        public static extern Int32 WDbSelectKey(Int32 user_ref, Int32 tab_id, byte[] key, Int32 key_size);

        [DllImport("Wrapper.dll", EntryPoint="WDbSelectKeys")]
        public static extern Int32 WDbSelectKeys(Int32 user_ref, Int32 tab_id, byte[] key, Int32 key_size, Int32 count);

        /// <summary>
        /// Carries three buffer/size pairs: key, map and rec. Each size must match its own array,
        /// or the native side reads past the managed buffer.
        /// </summary>
        [DllImport("Wrapper.dll", EntryPoint="WDbUpdate")]
        public static extern Int32 WDbUpdate(Int32 user_ref, Int32 tran, Int32 tab_id, Int32 timecond, byte[] key, Int32 key_size, Int32[] map, Int32 map_size, byte[] rec, Int32 rec_size);

        [DllImport("Wrapper.dll", EntryPoint="WDbDelete")]
        public static extern Int32 WDbDelete(Int32 user_ref, Int32 tran, Int32 tab_id, Int32 timecond, byte[] key, Int32 key_size);

        [DllImport("Wrapper.dll", EntryPoint="WDbInsert")]
        public static extern Int32 WDbInsert(Int32 user_ref, Int32 tran, Int32 tab_id, byte[] rec, Int32 rec_size);

        /// <summary>
        /// Its Int32 result has the same type as the tran argument taken by WDbUpdate, WDbDelete,
        /// WDbInsert and WDbEndTran.
        /// </summary>
        [DllImport("Wrapper.dll", EntryPoint="WDbBeginTran")]
        public static extern Int32 WDbBeginTran(Int32 user_ref);

        /// <summary>
        /// rollback marshals as a 4-byte BOOL, chosen per call of WDbEndTran.
        /// </summary>
        [DllImport("Wrapper.dll", EntryPoint="WDbEndTran")]
        public static extern Int32 WDbEndTran(Int32 user_ref, Int32 tran, bool rollback);

        [DllImport("Wrapper.dll", EntryPoint="WDbReadRemoteScheme")]
        public static extern void WDbReadRemoteScheme();

        [DllImport("Wrapper.dll", EntryPoint="WDbReadLocalScheme")]
        public static extern void WDbReadLocalScheme();

        /// <summary>
        /// guid goes as a pinned byte array with no length argument, so its size is whatever the
        /// native side expects. type crosses as the EDbSyncType underlying integer.
        /// </summary>
        [DllImport("Wrapper.dll", EntryPoint="WDbSyncBegin")]
        public static extern void WDbSyncBegin(Int32 user_ref, EDbSyncType type, bool subscribe, byte[] guid, Int32 last_log);

        [DllImport("Wrapper.dll", EntryPoint="WDbSyncEnd")]
        public static extern void WDbSyncEnd(Int32 user_ref, Int32 tran);

        [DllImport("Wrapper.dll", EntryPoint="WDbSyncCommit")]
        public static extern Int32 WDbSyncCommit(Int32 user_ref, Int32 tran, bool changes);

        [DllImport("Wrapper.dll", EntryPoint="WDbSyncDataResp")]
        public static extern void WDbSyncDataResp(Int32 tran);

        /// <summary>
        /// The AddRec, AddInsert, AddDelete and AddUpdate calls that follow take no transaction or
        /// handle. They rely on state the library holds from this Init until WDbSyncDataReqSend, so
        /// they must run between those two calls.
        /// </summary>
        [DllImport("Wrapper.dll", EntryPoint="WDbSyncDataReqInit")]
        public static extern void WDbSyncDataReqInit(Int32 tran, Int32 table_id);

        [DllImport("Wrapper.dll", EntryPoint="WDbSyncDataReqAddRec")]
        public static extern void WDbSyncDataReqAddRec(byte[] rec, Int32 rec_size);

        [DllImport("Wrapper.dll", EntryPoint="WDbSyncDataReqAddInsert")]
        public static extern void WDbSyncDataReqAddInsert(byte[] rec, Int32 rec_size);

        [DllImport("Wrapper.dll", EntryPoint="WDbSyncDataReqAddDelete")]
        public static extern void WDbSyncDataReqAddDelete(byte[] key, Int32 key_size, Int32 timecond);

        [DllImport("Wrapper.dll", EntryPoint="WDbSyncDataReqAddUpdate")]
        public static extern void WDbSyncDataReqAddUpdate(Int32 timecond, byte[] key, Int32 key_size, Int32[] map, Int32 map_size, byte[] rec, Int32 rec_size);

        [DllImport("Wrapper.dll", EntryPoint="WDbSyncDataReqSend")]
        public static extern Int32 WDbSyncDataReqSend(Int32 user_ref);

        [DllImport("Wrapper.dll", EntryPoint="WDbSyncLock")]
        public static extern Int32 WDbSyncLock(Int32 user_ref, Int32 tran);

        [DllImport("Wrapper.dll", EntryPoint="WDbSyncTranState")]
        public static extern Int32 WDbSyncTranState(Int32 user_ref, Int32 tran);

        [DllImport("Wrapper.dll", EntryPoint="WDbSecColumnGet")]
        public static extern IntPtr WDbSecColumnGet();

        [DllImport("Wrapper.dll", EntryPoint="WDbSecGetActKey")]
        public static extern Int32 WDbSecGetActKey(Int32 user_ref);

        [DllImport("Wrapper.dll", EntryPoint="WDbSecColumnSet")]
        public static extern void WDbSecColumnSet(UInt32 r, bool use_shared, byte[] value, Int32 value_size, byte[] hash, Int32 hash_size);

        /// <summary>
        /// The header array carries no length. The native side reads as many bytes as it expects,
        /// so the array must be at least that long.
        /// </summary>
        [DllImport("Wrapper.dll", EntryPoint="WDbSecColumnParseHeader")]
        public static extern Int32 WDbSecColumnParseHeader(byte[] header);

        [DllImport("Wrapper.dll", EntryPoint="WDbSecColumnParseData")]
        public static extern void WDbSecColumnParseData(byte[] data, Int32 size);

        /// <summary>
        /// Takes no argument, so it works from state left by earlier WDbSecColumnSet or Parse
        /// calls.
        /// </summary>
        [DllImport("Wrapper.dll", EntryPoint="WDbSecColumnEncode")]
        public static extern IntPtr WDbSecColumnEncode();

        [DllImport("Wrapper.dll", EntryPoint="WDbSecColumnIsEqual")]
        public static extern bool WDbSecColumnIsEqual(byte[] data, Int32 len);

        [DllImport("Wrapper.dll", EntryPoint="WAudioInit")]
        public static extern void WAudioInit();

        [DllImport("Wrapper.dll", EntryPoint="WAudioGetResult")]
        public static extern IntPtr WAudioGetResult();

        /// <summary>
        /// The returned Int32 is the hSound value that the other WAudioSound imports take.
        /// WAudioSoundFree takes it as well.
        /// </summary>
        [DllImport("Wrapper.dll", EntryPoint="WAudioSoundAllocPcm8000")]
        public static extern Int32 WAudioSoundAllocPcm8000(Int32 SegmentSizeMs, Int32 BufferSizeMs);

        [DllImport("Wrapper.dll", EntryPoint="WAudioSoundFree")]
        public static extern void WAudioSoundFree(Int32 hSound);

        [DllImport("Wrapper.dll", EntryPoint="WAudioSoundPlay")]
        public static extern Int32 WAudioSoundPlay(Int32 hSound);

        [DllImport("Wrapper.dll", EntryPoint="WAudioSoundStop")]
        public static extern Int32 WAudioSoundStop(Int32 hSound);

        [DllImport("Wrapper.dll", EntryPoint="WAudioSoundFinish")]
        public static extern Int32 WAudioSoundFinish(Int32 hSound);

        [DllImport("Wrapper.dll", EntryPoint="WAudioSoundFlush")]
        public static extern Int32 WAudioSoundFlush(Int32 hSound);

        /// <summary>
        /// Returns up to two writable regions through out pointer/size pairs, the second being the
        /// part that wraps. Pass the same four values back to WAudioSoundUnlockBuffer.
        /// </summary>
        [DllImport("Wrapper.dll", EntryPoint="WAudioSoundLockBuffer")]
        public static extern Int32 WAudioSoundLockBuffer(Int32 hSound, Int32 size, [Out] out IntPtr pLockPtr, [Out] out Int32 pLockPtrSize, [Out] out IntPtr pLockWrappedPtr, [Out] out Int32 pLockWrappedPtrSize);

        [DllImport("Wrapper.dll", EntryPoint="WAudioSoundUnlockBuffer")]
        public static extern Int32 WAudioSoundUnlockBuffer(Int32 hSound, IntPtr pLockPtr, Int32 pLockPtrSize, IntPtr pLockWrappedPtr, Int32 pLockWrappedPtrSize);

        /// <summary>
        /// Takes no input, so it works on state already held by the library. WCcGetParamString then
        /// reads parameters by position.
        /// </summary>
        [DllImport("Wrapper.dll", EntryPoint="WCcParseComplex")]
        public static extern Int32 WCcParseComplex();

        [DllImport("Wrapper.dll", EntryPoint="WCcGetParamString")]
        public static extern IntPtr WCcGetParamString(Int32 pos);

        [DllImport("Wrapper.dll", EntryPoint="WCcCmpComplexPrefix")]
        public static extern Int32 WCcCmpComplexPrefix();
    }

    public delegate void WrapperVoidDel();

    public delegate void WrapperBoolDel(bool flag);

    public delegate bool WrapperRetBoolDel();

    public delegate void WrapperObjectDel(object val);

    public delegate void WrapperStringDel(string str);

    /// <summary>
    /// DataRow is written fully qualified because this file has no using for System.Data.
    /// </summary>
    public delegate void WrapperDataRowDel(System.Data.DataRow row);

    /// <summary>
    /// Output levels with explicit values from 0 to 3.
    /// </summary>
    public enum WrapperOutputType {
        
        Error = 0,
        
        Warning = 1,
        
        Text = 2,
        
        Debug = 3,
    }

    /// <summary>
    /// Event kinds passed as the first argument of WrapperInfoEventDel.
    /// </summary>
    public enum WrapperInfoEvent {
        
        InitDone = 0,
        
        ModeChanged = 1,
        
        ActivateDebugOutput = 2,
        
        DeactivateDebugOutput = 3,
        
        RightsChanged = 4,
        
        JumpInvoked = 5,
    }
    
    /// <summary>
    /// The params array lets each event kind carry its own extra arguments. Handlers must know per
    /// event what pars holds and may receive an empty array.
    /// </summary>
    public delegate void WrapperInfoEventDel(WrapperInfoEvent ev, params object[] pars);

    /// <summary>
    /// The constants are distinct powers of two, so they combine as bit flags. For example, Trace |
    /// Db | Xml = 1 + 2 + 8 = 11, and (11 &amp; Zenlavik) == 0 shows Zenlavik is absent. They are
    /// plain ints, not a [Flags] enum.
    /// </summary>
    public static class WrapperComponent {
        
        public const int Trace = 1;
        
        public const int Db = 2;
        
        public const int Zenlavik = 4;
        
        public const int Xml = 8;
        
        public const int Stat = 16;
        
        public const int Audio = 32;
    }
    
    /// <summary>
    /// Kinds of data change, with explicit values from 0 to 3.
    /// </summary>
    public enum SetDataEventType {
        
        Changed = 0,
        
        Inserted = 1,
        
        Deleted = 2,
        
        Rollback = 3,
    }
}

namespace Wrapper.Zenlavik {
    /// <summary>
    /// Player states with explicit values; UnknownStream is 4.
    /// </summary>
    public enum ZenlavikPlayerState {
        
        Stop = 0,
        
        Load = 1,
        
        Pause = 2,
        
        Play = 3,
        
        UnknownStream = 4,
    }
}
