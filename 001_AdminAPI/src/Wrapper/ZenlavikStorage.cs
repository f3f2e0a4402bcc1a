using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Wrapper
{
	/// <summary>
	/// What a ZenlavikStorage reports: its state, its address and, with State Result, the request
	/// that has just completed.
	/// </summary>
	public class ZenlavikStorageEventArgs : EventArgs
	{
		public ZenlavikStorageState State;
		public ZenlavikAddr Addr;
		public ZenlavikAsyncResult Result;

		public ZenlavikStorageEventArgs(ZenlavikStorageState state, ZenlavikAddr addr, ZenlavikAsyncResult result)
		{
			State = state;
			Addr = addr;
			Result = result;
		}
	}

	/// <summary>
	/// A file storage of the exchange. Open binds it to a storage address; each operation is a
	/// request answered later: StateChanged with State Result and the request (its AsyncState is
	/// the object given with it). The exchange answers the requests in the order they were made;
	/// the items of a List or GetInfo come one by one before the end of their request.
	/// </summary>
	public class ZenlavikStorage : Component
	{
		public event EventHandler<ZenlavikStorageEventArgs> StateChanged;

		ZenlavikAddr m_Addr;
		Resource m_Resource;
		ZenlavikStorageState m_State = ZenlavikStorageState.Close;
		LinkedList<ZenlavikAsyncResult> m_Requests = new LinkedList<ZenlavikAsyncResult>();

		public ZenlavikStorage()
		{
		}

		public ZenlavikStorage(IContainer container)
		{
			container.Add(this);
		}

		public ZenlavikStorageState State
		{
			get { return m_State; }
		}

		public ZenlavikAddr Addr
		{
			get { return m_Addr; }
		}

		/// <summary>
		/// Opens the storage at addr; a storage already open at addr stays as it is.
		/// </summary>
		public void Open(ZenlavikAddr addr)
		{
			if (m_Resource != null && ReferenceEquals(addr, m_Addr))
				return;
			Close();
			m_Addr = addr;
			m_Resource = new Resource(this);
			if (m_Resource.Handle == IntPtr.Zero)
			{
				m_Resource = null;
				SetState(ZenlavikStorageState.Error, null);
				return;
			}
			ExternalEntryPoints.WZenlavikStorageConfig(m_Resource.Handle, addr.ToIntPtr());
			ExternalEntryPoints.WZenlavikStorageOpen(m_Resource.Handle);
		}

		/// <summary>
		/// Closes the storage; requests not yet answered are dropped. A resource already freed (at
		/// the exit) has nothing left to close in the library.
		/// </summary>
		public void Close()
		{
			if (m_Resource == null)
				return;
			if (m_Resource.Handle != IntPtr.Zero)
				ExternalEntryPoints.WZenlavikStorageClose(m_Resource.Handle);
			m_Resource.Close();
			m_Resource = null;
			m_Requests.Clear();
			SetState(ZenlavikStorageState.Close, null);
		}

		public void List(string path, object state)
		{
			IntPtr h = Request(ZenlavikStorageOperation.List, state);
			if (h != IntPtr.Zero)
				ExternalEntryPoints.WZenlavikStorageList(h, IntPtr.Zero, ZenlavikExternal.EncodeString(path));
		}

		public void GetInfo(string path, object state)
		{
			IntPtr h = Request(ZenlavikStorageOperation.GetInfo, state);
			if (h != IntPtr.Zero)
				ExternalEntryPoints.WZenlavikStorageGetInfo(h, IntPtr.Zero, ZenlavikExternal.EncodeString(path));
		}

		public void CreateDirectory(string path, object state)
		{
			IntPtr h = Request(ZenlavikStorageOperation.CreateDir, state);
			if (h != IntPtr.Zero)
				ExternalEntryPoints.WZenlavikStorageCreateDir(h, IntPtr.Zero, ZenlavikExternal.EncodeString(path));
		}

		public void RecursiveDeleteDirectory(string path, object state)
		{
			IntPtr h = Request(ZenlavikStorageOperation.RecursiveDeleteDir, state);
			if (h != IntPtr.Zero)
				ExternalEntryPoints.WZenlavikStorageRecursiveDeleteDir(h, IntPtr.Zero, ZenlavikExternal.EncodeString(path));
		}

		public void DeleteFile(string path, object state)
		{
			IntPtr h = Request(ZenlavikStorageOperation.DeleteFile, state);
			if (h != IntPtr.Zero)
				ExternalEntryPoints.WZenlavikStorageDeleteFile(h, IntPtr.Zero, ZenlavikExternal.EncodeString(path));
		}

		public void Rename(string path, string newPath, object state)
		{
			IntPtr h = Request(ZenlavikStorageOperation.Rename, state);
			if (h != IntPtr.Zero)
				ExternalEntryPoints.WZenlavikStorageRename(h, IntPtr.Zero, ZenlavikExternal.EncodeString(path), ZenlavikExternal.EncodeString(newPath));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Close();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Queues a request and gives the handle to send it with; a storage not open answers at
		/// once with an Error.
		/// </summary>
		IntPtr Request(ZenlavikStorageOperation operation, object state)
		{
			if (m_Resource == null)
			{
				SetState(ZenlavikStorageState.Error, null);
				return IntPtr.Zero;
			}
			ZenlavikAsyncResult result = new ZenlavikAsyncResult(null, state);
			result.Operation = operation;
			m_Requests.AddLast(result);
			return m_Resource.Handle;
		}

		void SetState(ZenlavikStorageState state, ZenlavikAsyncResult result)
		{
			m_State = state;
			if (StateChanged != null)
				StateChanged(this, new ZenlavikStorageEventArgs(state, m_Addr, result));
		}

		void OpComplete(ZenlavikStorageEventOpComplete data)
		{
			if (m_Requests.Count == 0)
				return;
			ZenlavikAsyncResult result = m_Requests.First.Value;
			if (data.Name != IntPtr.Zero)
			{
				// One item of a List or GetInfo.
				byte[] bytes = new byte[data.NameSize];
				Marshal.Copy(data.Name, bytes, 0, data.NameSize);
				string name = System.Text.Encoding.UTF8.GetString(bytes);
				ZenlavikStorageInfo info;
				if (data.Type == ZenlavikStorageItemType.Dir)
					info = new ZenlavikDirInfo(m_Addr, name);
				else
					info = new ZenlavikFileInfo(m_Addr, name);
				info.SetAttributes(data.Type, data.Attributes);
				info.Size = (long)data.Size;
				info.CreationTimeUtc = info.CreateTime(data.CreateTime);
				info.LastWriteTimeUtc = info.CreateTime(data.WriteTime);
				info.LastAccessTimeUtc = info.CreateTime(data.AccessTime);
				result.ZenlavikStorageInfoList.AddLast(info);
				return;
			}
			m_Requests.RemoveFirst();
			result.OpResult = data.Result;
			result.IsCompleted = true;
			SetState(ZenlavikStorageState.Result, result);
		}

		/// <summary>
		/// The storage resource of the client library; its events come back to the storage.
		/// </summary>
		class Resource : ZenlavikStream
		{
			ZenlavikStorage m_Storage;

			public Resource(ZenlavikStorage storage)
				: base(ZenlavikId.Storage, ZenlavikMode.None)
			{
				m_Storage = storage;
			}

			internal override void EventHandler(IntPtr Ptr, ZenlavikEventDataHead Head)
			{
				switch (Head.Event)
				{
				case ZenlavikEvent.StorageOpen:
					m_Storage.SetState(ZenlavikStorageState.Open, null);
					break;
				case ZenlavikEvent.StorageClose:
					m_Storage.SetState(ZenlavikStorageState.Close, null);
					break;
				case ZenlavikEvent.StorageNotify:
					m_Storage.SetState(ZenlavikStorageState.Notify, null);
					break;
				case ZenlavikEvent.StorageOpComplete:
					m_Storage.OpComplete((ZenlavikStorageEventOpComplete)Marshal.PtrToStructure(Ptr, typeof(ZenlavikStorageEventOpComplete)));
					break;
				case ZenlavikEvent.AllocError:
				case ZenlavikEvent.RunError:
					m_Storage.SetState(ZenlavikStorageState.Error, null);
					break;
				}
			}
		}
	}
}
