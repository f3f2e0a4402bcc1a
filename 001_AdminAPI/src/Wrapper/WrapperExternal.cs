using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Wrapper
{
    /// <summary>
    /// Components of the client library chosen at WrapperMain.Init; the bits of WrapperComponent.
    /// </summary>
    public enum EComponent
    {
        Trace = WrapperComponent.Trace,
        Db = WrapperComponent.Db,
        Zenlavik = WrapperComponent.Zenlavik,
        Cti = WrapperComponent.Xml,
        Stat = WrapperComponent.Stat,
        Audio = WrapperComponent.Audio,
    }

    /// <summary>
    /// Rights of the logged user (WrapperExternal.m_Rights); the user bits are those the main
    /// form reads: 1 database view, 8 database change, 16 trace, 32 statistics.
    /// </summary>
    [Flags]
    public enum EDataRight
    {
        UserUpdate = 0x08,
        UserAll = 0x3F,
        GroupAll = 0x3F00,
    }

    /// <summary>
    /// Event bits of the CTI (XML) part in the mask WrapperExternal.Process hands on.
    /// </summary>
    public enum ExternalUtilDbEvent
    {
        CtiIn = EExternalEvent.XmlEvent,
    }

    /// <summary>
    /// A communication device of the client library.
    /// </summary>
    public class Device
    {
        public string Name;
        public EDeviceType Type;
        public int Id;

        public override string ToString() { return Name; }
    }

    /// <summary>
    /// What WrapperMain.StartCommunication asks the library for.
    /// </summary>
    public class StartParam
    {
        public Device Device;
        public string Address;
        public int Port;
        public bool WantTrace;
        public bool TraceFromEnd;
        public bool TryAgain;
        public uint TryAgainTimeout;
    }

    /// <summary>
    /// The link to the exchange through the native client library: WrapperMain polls Process from
    /// its timer and reads the main event from the fields below; the other parts get their results
    /// from the same message.
    /// </summary>
    public static class WrapperExternal
    {
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        struct MainResult
        {
            public Int32 Event;
            public Int32 Info;
            public Int32 Rights;
            public Int32 BytesRead;
            public Boolean StartDb;
            public IntPtr pPeerVersion;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        struct DeviceResult
        {
            public Int32 Type;
            public IntPtr pName;
        }

        public static EExternalMainEvent m_Event;
        public static EExternalInfo m_Info;
        public static int m_Rights;
        public static string m_PeerVersion;
        public static int m_BytesRead;
        public static bool m_StartDb;
        public static bool m_Exited;
        public static List<Device> m_Devices = new List<Device>();

        public static void Init()
        {
            ExternalEntryPoints.WrapperInit();
            m_Devices.Clear();
            int count = ExternalEntryPoints.WrapperGetDevicesCount();
            for (int i = 0; i < count; i++)
            {
                DeviceResult d = (DeviceResult)Marshal.PtrToStructure(ExternalEntryPoints.WrapperGetDevice(i), typeof(DeviceResult));
                Device dev = new Device();
                dev.Id = i;
                dev.Type = (EDeviceType)d.Type;
                dev.Name = Marshal.PtrToStringAnsi(d.pName);
                m_Devices.Add(dev);
            }
        }

        /// <summary>
        /// All components are initialised; the library answers with the Ready event.
        /// </summary>
        public static void InitDone()
        {
            ExternalEntryPoints.WrapperInitDone();
        }

        public static void Exit()
        {
            if (m_Exited)
                return;
            m_Exited = true;
            ExternalEntryPoints.WrapperExit();
        }

        public static string GetVersion()
        {
            return Marshal.PtrToStringAnsi(ExternalEntryPoints.WrapperGetVersion());
        }

        public static void StartCommunication(StartParam par)
        {
            ExternalStartParam ext = new ExternalStartParam();
            ext.DeviceId = par.Device == null ? 0 : par.Device.Id;
            ext.Address = par.Address;
            ext.Port = par.Port;
            ext.WantTrace = par.WantTrace;
            ext.TraceFromEnd = par.TraceFromEnd;
            ext.TryAgain = par.TryAgain;
            ext.TryAgainTimeout = par.TryAgainTimeout;
            m_BytesRead = 0;
            m_PeerVersion = null;
            ExternalEntryPoints.WrapperStartCommunication(ref ext);
        }

        public static void StopCommunication()
        {
            if (!m_Exited)
                ExternalEntryPoints.WrapperStopCommunication();
        }

        public static void Authentize(string user, string password)
        {
            ExternalEntryPoints.WrapperAuthentize(user, password);
        }

        /// <summary>
        /// Takes one message of the exchange and hands its parts to the components; false when
        /// no message waits.
        /// </summary>
        public static bool Process()
        {
            if (m_Exited)
                return false;
            int ev = ExternalEntryPoints.WrapperProcess();
            if (ev == 0)
            {
                m_Event = EExternalMainEvent.None;
                return false;
            }
            MainResult res = (MainResult)Marshal.PtrToStructure(ExternalEntryPoints.WrapperGetResult(), typeof(MainResult));
            m_BytesRead = res.BytesRead;
            m_Event = EExternalMainEvent.None;
            if ((ev & (int)EExternalEvent.MainEvent) != 0)
            {
                m_Event = (EExternalMainEvent)res.Event;
                m_Info = (EExternalInfo)res.Info;
                m_Rights = res.Rights;
                m_StartDb = res.StartDb;
                if (res.pPeerVersion != IntPtr.Zero)
                    m_PeerVersion = Marshal.PtrToStringAnsi(res.pPeerVersion);
            }
            int components = WrapperMain.m_Components;
            // a database result without bytes must not leave the last one's records in m_Bytes
            if ((components & (int)EComponent.Db) != 0 && (ev & (int)EExternalEvent.DbEvent) != 0) DbExternal.Reset();
            if ((components & (int)EComponent.Db) != 0) DbExternal.GetResult(ev);
            if ((components & (int)EComponent.Trace) != 0) TraceExternal.GetResult(ev);
            else TraceExternal.m_HasTrace = false;
            if ((components & (int)EComponent.Stat) != 0) StatExternal.GetResult(ev);
            if ((components & (int)EComponent.Cti) != 0) CtiWrapper.GetResult(ev);
            if ((components & (int)EComponent.Audio) != 0) AudioExternal.GetResult(ev);
            if ((components & (int)EComponent.Zenlavik) != 0) ZenlavikExternal.GetResult(ev);
            return true;
        }

        public static byte[] DataEncode(byte[] data)
        {
            return Copy(ExternalEntryPoints.WrapperDataEncode(data, data == null ? 0 : data.Length));
        }

        public static byte[] DataDecode(byte[] data)
        {
            return Copy(ExternalEntryPoints.WrapperDataDecode(data, data == null ? 0 : data.Length));
        }

        static byte[] Copy(IntPtr ptr)
        {
            ExternalData dt = (ExternalData)Marshal.PtrToStructure(ptr, typeof(ExternalData));
            byte[] res = new byte[dt.Size];
            if (dt.Size > 0)
                Marshal.Copy(dt.pData, res, 0, dt.Size);
            return res;
        }
    }

    /// <summary>
    /// One memory stamp of a core: what it counts, and the count.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct StatMemStamp
    {
        [MarshalAs(UnmanagedType.LPStr)] public string Name;
        public int Count;
    }

    /// <summary>
    /// Statistics of the exchange: the last result of WStatGetResult.
    /// </summary>
    public static class StatExternal
    {
        public static EStatExternalEvent m_Event;
        public static StatExternalResult m_Result;

        public static void Init()
        {
            ExternalEntryPoints.WStatInit();
        }

        public static void ReadCores()
        {
            ExternalEntryPoints.WStatReadCores();
        }

        /// <summary>Asks one core (its address from a Cores answer) for its memory stamps.</summary>
        public static void ReadMemStamps(byte[] adr, int reference)
        {
            ExternalEntryPoints.WStatReadMemStamps(adr, adr.Length, reference);
        }

        /// <summary>The cores of a Cores answer: each address 4 bytes.</summary>
        public static byte[][] GetAddresses()
        {
            byte[][] res = new byte[m_Result.AddressCount][];
            for (int i = 0; i < res.Length; i++)
            {
                res[i] = new byte[4];
                Marshal.Copy(new IntPtr(m_Result.pAddress.ToInt64() + 4 * i), res[i], 0, 4);
            }
            return res;
        }

        /// <summary>The memory stamps of a MemStamps answer.</summary>
        public static StatMemStamp[] GetMemStamps()
        {
            StatMemStamp[] res = new StatMemStamp[m_Result.MemStampsCount];
            int size = Marshal.SizeOf(typeof(StatMemStamp));
            for (int i = 0; i < res.Length; i++)
                res[i] = (StatMemStamp)Marshal.PtrToStructure(new IntPtr(m_Result.pMemStamps.ToInt64() + size * i), typeof(StatMemStamp));
            return res;
        }

        public static void GetResult(int ev)
        {
            m_Event = EStatExternalEvent.None;
            if ((ev & (int)EExternalEvent.StatEvent) == 0)
                return;
            IntPtr ptr = ExternalEntryPoints.WStatGetResult();
            if (ptr == IntPtr.Zero)
                return;
            m_Result = (StatExternalResult)Marshal.PtrToStructure(ptr, typeof(StatExternalResult));
            m_Event = m_Result.Event;
        }
    }
}
