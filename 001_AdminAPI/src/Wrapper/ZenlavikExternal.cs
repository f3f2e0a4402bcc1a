using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Wrapper
{
	/// <summary>
	/// Resources of the client library (streams, files, storages): each ZenlavikStream gets a
	/// native handle and a key; the events of the exchange are handed to the stream of their key.
	/// </summary>
	public static class ZenlavikExternal
	{
		static Dictionary<int, ZenlavikStream> m_Resources = new Dictionary<int, ZenlavikStream>();
		static int m_NextKey = 1;

		public static void Init()
		{
			ExternalEntryPoints.WZenlavikInit();
		}

		public static void Exit()
		{
			foreach (ZenlavikStream s in new List<ZenlavikStream>(m_Resources.Values))
				FreeResource(s);
		}

		internal static void AllocResource(ZenlavikStream resource, ZenlavikId id, ZenlavikMode mode)
		{
			resource.Key = m_NextKey++;
			resource.Handle = ExternalEntryPoints.WZenlavikResourceCreate(resource.Key, (int)id, (int)mode);
			if (resource.Handle != IntPtr.Zero)
				m_Resources[resource.Key] = resource;
		}

		internal static void FreeResource(ZenlavikStream resource)
		{
			if (resource.Handle == IntPtr.Zero)
				return;
			m_Resources.Remove(resource.Key);
			ExternalEntryPoints.WZenlavikResourceDestroy(resource.Handle);
			resource.Handle = IntPtr.Zero;
		}

		/// <summary>
		/// A string in native memory of the library, as the resource calls take their names.
		/// </summary>
		public static IntPtr EncodeString(string str)
		{
			byte[] bytes = System.Text.Encoding.UTF8.GetBytes(str ?? "");
			IntPtr ptr = ExternalEntryPoints.WZenlavikAllocString(bytes.Length);
			Marshal.Copy(bytes, 0, ptr, bytes.Length);
			return ptr;
		}

		public static void GetResult(int ev)
		{
			if ((ev & (int)EExternalEvent.ResourceEvent) == 0)
				return;
			IntPtr ptr = ExternalEntryPoints.WZenlavikGetResult();
			if (ptr == IntPtr.Zero)
				return;
			ZenlavikEventDataHead head = (ZenlavikEventDataHead)Marshal.PtrToStructure(ptr, typeof(ZenlavikEventDataHead));
			ZenlavikStream resource;
			if (m_Resources.TryGetValue(head.Key, out resource))
				resource.EventHandler(ptr, head);
		}
	}
}
