using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Wrapper
{
	/// <summary>
	/// Address of a resource of the exchange (a storage service or a storage by its Guid): the
	/// address block of the client library, with the name and images the views show for it.
	/// </summary>
	public class ZenlavikAddr
	{
		public string Name = string.Empty;
		public Image SmallImage;
		public Image LargeImage;

		IntPtr m_Native;
		byte[] m_Value = new byte[0];

		public ZenlavikAddr()
		{
		}

		/// <summary>
		/// A storage known by its Guid.
		/// </summary>
		public ZenlavikAddr(string name, Guid value)
		{
			IntPtr data;
			IntPtr block = ExternalEntryPoints.WZenlavikAllocEmptyUuidAddr(out data);
			byte[] uuid = value.ToByteArray();
			Marshal.Copy(uuid, 0, data, uuid.Length);
			ExternalEntryPoints.WZenlavikAdjustUuidAddr(data);
			// The uuid closes the block.
			SetNative(block, (int)((long)data - (long)block) + uuid.Length);
			Name = name;
		}

		~ZenlavikAddr()
		{
			if (m_Native != IntPtr.Zero)
				ExternalEntryPoints.WZenlavikFreeAddr(m_Native);
		}

		/// <summary>
		/// The bytes of the address, as a resource takes them (WZenlavikResourceSetAddr).
		/// </summary>
		public byte[] Value
		{
			get { return m_Value; }
		}

		/// <summary>
		/// The address block in the library's memory, for the calls that take an address.
		/// </summary>
		public IntPtr ToIntPtr()
		{
			return m_Native;
		}

		public void SetStorageServiceValue(ZenlavikStorageService service)
		{
			int size;
			IntPtr block = ExternalEntryPoints.WZenlavikAllocStorageAddr((int)service, out size);
			SetNative(block, size);
		}

		/// <summary>
		/// Sets the address from the service's value in the database and returns the service.
		/// </summary>
		public ZenlavikStorageService SetStorageServiceValue(int dbService)
		{
			ZenlavikStorageService service = ServiceFromDbValue(dbService);
			SetStorageServiceValue(service);
			return service;
		}

		public static ZenlavikStorageService ServiceFromDbValue(int dbService)
		{
			return ExternalEntryPoints.WZenlavikAddrFromDbService(dbService);
		}

		public override string ToString()
		{
			return Name;
		}

		void SetNative(IntPtr block, int size)
		{
			if (m_Native != IntPtr.Zero)
				ExternalEntryPoints.WZenlavikFreeAddr(m_Native);
			m_Native = block;
			m_Value = new byte[size];
			if (size > 0)
				Marshal.Copy(block, m_Value, 0, size);
		}
	}
}
