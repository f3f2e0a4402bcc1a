using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace Wrapper
{
	/// <summary>
	/// One request to a resource: a read or write of a ZenlavikStream, or an operation of a
	/// ZenlavikStorage. It completes when the answer of the exchange arrives (IsCompleted set by
	/// the resource), and then calls its callback.
	/// </summary>
	public class ZenlavikAsyncResult : IAsyncResult
	{
		public byte[] Buffer;
		public int Offset;
		public int Count;
		public long Position;
		public int CompleteCount;
		public ZenlavikResult Result = ZenlavikResult.Ok;

		/// <summary>
		/// Storage requests: the operation, the result the exchange gave for it (0 = done) and
		/// the items it reported (List, GetInfo).
		/// </summary>
		public ZenlavikStorageOperation Operation;
		public int OpResult;
		public LinkedList<ZenlavikStorageInfo> ZenlavikStorageInfoList = new LinkedList<ZenlavikStorageInfo>();

		AsyncCallback m_Callback;
		object m_State;
		bool m_Completed;
		ManualResetEvent m_Wait;

		public ZenlavikAsyncResult(AsyncCallback callback, object state)
		{
			m_Callback = callback;
			m_State = state;
		}

		public object AsyncState
		{
			get { return m_State; }
		}

		public WaitHandle AsyncWaitHandle
		{
			get
			{
				if (m_Wait == null)
					m_Wait = new ManualResetEvent(m_Completed);
				return m_Wait;
			}
		}

		public bool CompletedSynchronously
		{
			get { return false; }
		}

		public bool IsCompleted
		{
			get { return m_Completed; }
			set
			{
				if (m_Completed == value)
					return;
				m_Completed = value;
				if (!value)
					return;
				if (m_Wait != null)
					m_Wait.Set();
				if (m_Callback != null)
					m_Callback(this);
			}
		}

		public bool IsOpSuccesful()
		{
			return Result == ZenlavikResult.Ok && OpResult == 0;
		}

		public bool IsSuccesful()
		{
			return IsOpSuccesful();
		}

		public string GetFailureReason()
		{
			if (Result != ZenlavikResult.Ok)
				return Result.ToString();
			return OpResult != 0 ? Operation.ToString() + " " + OpResult : string.Empty;
		}
	}

	/// <summary>
	/// A piece of data on its way to or from a resource: Count bytes of Buffer from Offset.
	/// </summary>
	public class ZenlavikAsyncBuffer
	{
		public byte[] Buffer;
		public int Offset;
		public int Count;

		public ZenlavikAsyncBuffer(byte[] buffer, int offset, int count)
		{
			Buffer = buffer;
			Offset = offset;
			Count = count;
		}

		/// <summary>
		/// Copies received data: the library's memory is valid only while its event is handled.
		/// </summary>
		public ZenlavikAsyncBuffer(IntPtr data, int size)
		{
			Buffer = new byte[size];
			if (size > 0)
				Marshal.Copy(data, Buffer, 0, size);
			Offset = 0;
			Count = size;
		}
	}
}
