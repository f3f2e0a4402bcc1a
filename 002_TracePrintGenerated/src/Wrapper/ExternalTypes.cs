/*
 * Enumerations for the connection layer: device kind, event categories, status codes for
 * connection progress, and main and statistics event codes, plus a size and pointer pair for raw
 * data.
 */
using System;
using System.Runtime.InteropServices;

namespace Wrapper
{
    public enum EDeviceType
    {
        Tcp = 0,
        Uart = 1,
        Modem = 2,
        Usb = 3
    }

    /// <summary>
    /// Each value is its own power of two, so categories can be OR-ed together, as TraceEvent |
    /// DbEvent = 10; without a [Flags] attribute, such a combination prints as its number.
    /// </summary>
    public enum EExternalEvent
    {
        MainEvent = 1,
        TraceEvent = 2,
        StatEvent = 4,
        DbEvent = 8,
        ResourceEvent = 16,
        XmlEvent = 32,
        AudioEvent = 64
    }

    public enum EExternalInfo
    {
        None = 0,
        Reconnect = 1,
        Done = 2,
        DeviceAllocError = 3,
        DeviceAlloc = 4,
        ModemCannotMakeCall = 5,
        ModemDialing = 6,
        ModemProceeding = 7,
        ModemClearingBusy = 8,
        ModemClearingNoAnswer = 9,
        ModemClearingNoDialTone = 10,
        ModemClearingUnsepcified = 11,
        ModemClearingNormal = 12,
        DataLayerActive = 13,
        DataLayerErrorUnspecified = 14,
        MsgBLoginDenied = 15,
        MsgBInvalidVersion = 16,
        MsgBInvalidHeadVersion = 17,
        MsgBYetBridged = 18,
        MsgBErrorUnspecified = 19
    }

    public enum EExternalMainEvent
    {
        None = 0,
        Ready = 1,
        Connect = 2,
        Disconnect = 3,
        StartDb = 4,
        Info = 5,
        Authentication = 6,
        Rights = 7
    }

    public enum EStatExternalEvent
    {
        None = 0,
        Cores = 1,
        CoreInfo = 2,
        MemStamps = 3
    }

    /// <summary>
    /// Pack 4 keeps Size at offset 0 and pData at 4, with no padding even when the pointer is 8
    /// bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ExternalData
    {
        public int Size;
        public IntPtr pData;
    }
}
