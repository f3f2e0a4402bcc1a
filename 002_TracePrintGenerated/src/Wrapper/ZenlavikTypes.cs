/*
 * Types for the Zenlavik interface: identifiers, modes, states and result codes, plus fixed-layout
 * structs that carry event data. Every event struct begins with ZenlavikEventDataHead. All of them
 * use Pack 4, so 8-byte fields align to 4 bytes and a struct can come out smaller than under
 * default layout. Buffers are described by pointer and size pairs, such as Data with Size and Name
 * with NameSize.
 */
using System;
using System.Runtime.InteropServices;

namespace Wrapper
{
    public enum ZenlavikAddrType
    {
        Unknown = 0,
        String = 1,
        Physic = 2,
        Virt = 3,
        Guid = 4,
        Storage = 5
    }

    /// <summary>
    /// Values start at 1, so zero names no event.
    /// </summary>
    public enum ZenlavikEvent
    {
        AllocError = 1,
        RunError = 2,
        Unready = 3,
        Ready = 4,
        Deactive = 5,
        Active = 6,
        Rx = 7,
        RxEmpty = 8,
        Tx = 9,
        TxEmpty = 10,
        StorageOpen = 11,
        StorageClose = 12,
        StorageOpComplete = 13,
        StorageNotify = 14,
        FileOpen = 15,
        FileClose = 16,
        FileWriteReady = 17
    }

    /// <summary>
    /// This header comes first in every Zenlavik event structure, so a receiver can read it before
    /// deciding which larger structure to marshal.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ZenlavikEventDataHead
    {
        public ZenlavikEvent Event;
        public int Key;
    }

    /// <summary>
    /// With Pack 4, the 32-bit offsets are Head 0, Data 8, Size 12 and Pointer 16 (32 bytes). On
    /// 64-bit, Data grows to 8 bytes, which moves Size to 16 and Pointer to 20 (36 bytes).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ZenlavikEventDataRx
    {
        public ZenlavikEventDataHead Head;
        public IntPtr Data;
        public int Size;
        public ZenlavikPointer Pointer;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ZenlavikEventDataTx
    {
        public ZenlavikEventDataHead Head;
        public int Ack;
    }

    public enum ZenlavikFileDisposition
    {
        CreateAlways = 0,
        CreateNew = 1,
        OpenAlways = 2,
        OpenExisting = 3,
        TruncateExisting = 4
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ZenlavikFileEventClose
    {
        public ZenlavikEventDataHead Head;
        public int Result;
    }

    /// <summary>
    /// Pack 4 puts Size at 8 and Id at 16, for 20 bytes in all; default packing would pad the end
    /// to 24 bytes because of the ulong.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ZenlavikFileEventOpen
    {
        public ZenlavikEventDataHead Head;
        public ulong Size;
        public int Id;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ZenlavikFileEventWriteReady
    {
        public ZenlavikEventDataHead Head;
        public int Ack;
    }

    /// <summary>
    /// OneShot is the only member, and zero has no name, so an empty flag set prints as "0".
    /// </summary>
    [Flags]
    public enum ZenlavikFileFlag
    {
        OneShot = 1
    }

    public enum ZenlavikFileState
    {
        Closed = 0,
        SourceError = 1,
        DestinationError = 2,
        Connecting = 3,
        Downloading = 4,
        Uploading = 5,
        Complete = 6
    }

    /// <summary>
    /// Values run without gaps from 0 to 33.
    /// </summary>
    public enum ZenlavikId
    {
        Storage = 0,
        File = 1,
        FileDb = 2,
        Uart = 3,
        Tcp = 4,
        Udp = 5,
        Unix = 6,
        Tdm = 7,
        Hdlc = 8,
        Dtmf = 9,
        Fsk = 10,
        Cpt = 11,
        Mft = 12,
        Bio = 13,
        Dchan = 14,
        Player = 15,
        Recorder = 16,
        Audio = 17,
        Pipe = 18,
        Firmware = 19,
        ToneGenerator = 20,
        FreqAnalyzator = 21,
        Sdtio = 22,
        X75Slp = 23,
        X75Mlp = 24,
        NnMlpMng = 25,
        NnWrapper = 26,
        Exec = 27,
        TapiModem = 28,
        NnPacketer = 29,
        NnPacketerUnsync = 30,
        NnMsgb = 31,
        Term = 32,
        NnMsgbPipe = 33
    }

    public enum ZenlavikMode
    {
        None = 0,
        RxOnly = 1,
        TxOnly = 2,
        RxTx = 3
    }

    /// <summary>
    /// Method sits at 0, Size at 4 and Pointer at 8, for 16 bytes; Ignore is 0, so a zero-filled
    /// pointer has Method Ignore.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ZenlavikPointer
    {
        public ZenlavikPointerMethod Method;
        public int Size;
        public ulong Pointer;
    }

    public enum ZenlavikPointerMethod
    {
        Ignore = 0,
        Begin = 1,
        Current = 2,
        End = 3
    }

    public enum ZenlavikResult
    {
        Ok = 0,
        Cancel = 1,
        AllocError = 2,
        RunError = 3,
        RxDataWhileUnreadyError = 4,
        RxEmptyWhileUnreadyError = 5,
        TxEmptyWhileUnreadyError = 6,
        TxDataAcknowledgeWhileUnreadyError = 7,
        TxDataAcknowledgeMismatchError = 8
    }

    /// <summary>
    /// Unready is zero, which is the value of an unassigned state.
    /// </summary>
    public enum ZenlavikState
    {
        Unready = 0,
        WaitReady = 1,
        Error = 2,
        WaitUnready = 3,
        WaitUnreadyRestart = 4,
        Ready = 5,
        Active = 6
    }

    public static class ZenlavikStorageConst
    {
        public const string StorageDelimiter = ":/";
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ZenlavikStorageEventClose
    {
        public ZenlavikEventDataHead Head;
        public int Result;
    }

    /// <summary>
    /// Name and NameSize give a name buffer by address and size; the three times are
    /// ZenlavikStorageTime values of 20 bytes each, embedded inline rather than referenced.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ZenlavikStorageEventOpComplete
    {
        public ZenlavikEventDataHead Head;
        public int Result;
        public IntPtr Name;
        public int NameSize;
        public ulong Size;
        public ZenlavikStorageItemType Type;
        public ZenlavikStorageItemAttribute Attributes;
        public ZenlavikStorageTime CreateTime;
        public ZenlavikStorageTime WriteTime;
        public ZenlavikStorageTime AccessTime;
    }

    /// <summary>
    /// Flags combine bitwise, for example Readonly | Hidden = 3.
    /// </summary>
    [Flags]
    public enum ZenlavikStorageItemAttribute
    {
        Readonly = 1,
        Hidden = 2,
        Temporary = 4,
        Symlink = 8
    }

    public enum ZenlavikStorageItemType
    {
        Unknown = 0,
        File = 1,
        Dir = 2
    }

    public enum ZenlavikStorageOperation
    {
        CreateFile = 0,
        ReadFile = 1,
        CloseFile = 2,
        DeleteFile = 3,
        CreateDir = 4,
        DeleteDir = 5,
        RecursiveDeleteDir = 6,
        List = 7,
        Rename = 8,
        GetInfo = 9,
        GetUsage = 10,
        GetDIrUsage = 11,
        Unzip = 12
    }

    public enum ZenlavikStorageService
    {
        Temporary = 0,
        Firmware = 1,
        Locales = 2,
        Progress = 3,
        Voicemail = 4,
        Voicerec = 5,
        Tftp = 6,
        Licence = 7,
        Log = 8,
        Trace = 9,
        DbBackup = 10
    }

    public enum ZenlavikStorageState
    {
        Close = 0,
        Open = 1,
        Error = 2,
        Result = 3,
        Notify = 4
    }

    /// <summary>
    /// The seven ushorts fill 14 bytes; Microsecond is a uint aligned to 4, so it sits at offset 16
    /// after 2 bytes of padding and the struct is 20 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ZenlavikStorageTime
    {
        public ushort Year;
        public ushort Month;
        public ushort Day;
        public ushort DayOfWeek;
        public ushort Hour;
        public ushort Minute;
        public ushort Second;
        public uint Microsecond;
    }
}
