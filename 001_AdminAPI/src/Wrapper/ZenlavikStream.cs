/*
 * Stream adapter over a handle-based external resource, driven by a state machine of Unready,
 * WaitReady, Ready, Active, WaitUnready, WaitUnreadyRestart and Error. Start, Stop, Activate and
 * the Address setter issue native commands and enter waiting states; EventHandler takes native
 * events and moves the state on, raising StateEvent through the State setter. BeginRead queues a
 * result, received data is cached in RxCache, and ReadCache copies it into pending reads while
 * acknowledging consumed bytes. BeginWrite splits data into DataGrid-sized chunks that Write posts
 * while unacknowledged bytes stay within DataWindow, and acknowledgements complete writes in
 * order.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.IO;

namespace Wrapper
{
	public class ZenlavikStream : Stream
	{
		// data member section
		private const int DataGridDefault = 0x8000;
		private const int DataWindowDefault = 0x100000;

		public delegate void ZenlavikStreamStateDelegate(ZenlavikStream resource);
		public delegate void ZenlavikStreamRxDataDelegate(ZenlavikStream resource, int AvailableSize);
		public event ZenlavikStreamStateDelegate StateEvent;
		public event ZenlavikStreamRxDataDelegate RxDataEvent;

		/// <summary>
		/// Largest chunk BeginWrite queues; also passed to the native layer by SetRx.
		/// </summary>
		public int DataGrid;
		/// <summary>
		/// Upper limit for a single BeginRead or BeginWrite count, and the unacknowledged-byte
		/// threshold that stops Write from posting.
		/// </summary>
		public int DataWindow;

		/// <summary>
		/// IntPtr.Zero means no resource: native calls are skipped, BeginRead and BeginWrite throw
		/// ObjectDisposedException, and completion loops stop.
		/// </summary>
		public IntPtr Handle;
		public int Key;

		/// <summary>
		/// RxUnackBytes counts bytes received but not yet acknowledged to the native layer,
		/// RxCacheBytes counts bytes still held in RxCache, and RxEmpty lets a short read complete.
		/// </summary>
		protected int RxUnackBytes;
		protected int RxCacheBytes;
		protected bool RxEmpty;
		protected LinkedList<ZenlavikAsyncBuffer> RxCache;
		protected LinkedList<ZenlavikAsyncResult> RxResults;

		/// <summary>
		/// TxUnackBytes counts bytes posted and not yet acknowledged; TxAckBytes counts
		/// acknowledged bytes not yet credited to a completed write.
		/// </summary>
		protected int TxUnackBytes;
		protected int TxAckBytes;
		protected bool TxEmpty;
		protected LinkedList<ZenlavikAsyncBuffer> TxCache;
		protected LinkedList<ZenlavikAsyncResult> TxResults;

		private ZenlavikAddr m_Address;
		private long m_Position;
		private long m_Length;

		private ZenlavikMode m_ResourceMode;
		private ZenlavikId m_ResourceId;
		private ZenlavikResult m_Result;
		private ZenlavikState m_State;
		private bool m_ForceActive;
		private bool m_Activate;

		public ZenlavikStream(ZenlavikId id, ZenlavikMode mode)
		{
			Init(id, mode, DataGridDefault, DataWindowDefault);
		}

		public ZenlavikStream(ZenlavikId id, ZenlavikMode mode, int grid, int window)
		{
			Init(id, mode, grid, window);
		}

		/// <summary>
		/// Takes the window before the grid, the reverse of the constructor order.
		/// </summary>
		public void SetRx(int window, int grid)
		{
			DataGrid = grid;
			DataWindow = window;
			ExternalEntryPoints.WZenlavikResourceSetRx(Handle, window, grid);
		}

		public override bool CanRead
		{
			get
			{
				return ((m_ResourceMode & ZenlavikMode.RxOnly) != 0) ? true : false;
			}
		}

		public override bool CanSeek
		{
			get
			{
				// ZenlavikFileStream overrides this to allow seeking.
				return false;
			}
		}

		public override bool CanWrite
		{
			get
			{
				return ((m_ResourceMode & ZenlavikMode.TxOnly) != 0) ? true : false;
			}
		}

		public bool IsRxEmpty
		{
			get
			{
				// Empty only when nothing is cached and the native side has signalled RxEmpty.
				return (RxCacheBytes == 0) && RxEmpty;
			}
		}

		public override long Length
		{
			get
			{
				return m_Length;
			}
		}

		public override long Position
		{
			get
			{
				return m_Position;
			}

			// The setter does not clamp; only Seek keeps Position within 0..Length.
			set
			{
				m_Position = value;
			}
		}

		//
		// The resource address
		//
		public ZenlavikAddr Address
		{
			get
			{
				return m_Address;
			}

			set
			{
				m_Address = value;
				// A running resource is stopped and marked WaitUnreadyRestart, so the Unready
				// event restarts it with the new address. Error and the waiting-to-stop states
				// keep their state.
				if (Handle != IntPtr.Zero)
				{
					switch (m_State)
					{
					case ZenlavikState.WaitReady:
					case ZenlavikState.Ready:
					case ZenlavikState.Active:
						m_State = ZenlavikState.WaitUnreadyRestart;
						ExternalEntryPoints.WZenlavikResourceStop(Handle);
						break;
					case ZenlavikState.Unready:
						break;
					}
					// The native layer returns memory sized for the address, and the full address
					// byte array is copied into it.
					IntPtr test = ExternalEntryPoints.WZenlavikResourceSetAddr(Handle, 0, m_Address.Value.Length);
					Marshal.Copy(m_Address.Value, 0, (IntPtr)test, (int)m_Address.Value.Length);
				}
			}
		}

		//
		// The last result
		//
		public ZenlavikResult LastResult
		{
			get
			{
				return m_Result;
			}
		}

		//
		// The last state
		//
		public ZenlavikState State
		{
			get
			{
				return m_State;
			}

			set
			{
				// StateEvent fires only on a real change; paths that assign m_State directly, such
				// as Start, Stop and the restart branch, raise no event.
				if (value != m_State)
				{
					m_State = value;
					if (StateEvent != null)
						StateEvent(this);
				}
			}
		}

		//
		// Indicates whether this resource should be activated after readying
		//
		public bool ForceActive
		{
			get
			{
				return m_ForceActive;
			}

			set
			{
				m_ForceActive = value;
			}
		}

		//
		// Opens the resource connection
		//
		public virtual void Open()
		{
			Start();
		}

		//
		// Closes the resource connection
		//
		public override void Close()
		{
			// Stop runs first so the native stop is issued and pending results are cancelled
			// before Stream.Close disposes the stream.
			Stop();
			base.Close();
		}

		//
		// Flush all outstanding buffers on the resource
		//
		public override void Flush()
		{
			// Flush discards cached data and resets Position to 0 rather than pushing anything
			// out; every pending read and write completes as Cancel.
			FlushResource();
			ZenlavikAsyncResult[] RxList = CleanResults(RxResults);
			ZenlavikAsyncResult[] TxList = CleanResults(TxResults);
			CompleteResults(RxList, ZenlavikResult.Cancel);
			CompleteResults(TxList, ZenlavikResult.Cancel);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Flush();
			}
			// The resource is freed on both the disposing and finalizing paths; only the disposing
			// path flushes first.
			ZenlavikExternal.FreeResource(this);
		}

		protected void Start()
		{
			if (Handle != IntPtr.Zero)
			{
				// In WaitUnready a stop is already outstanding, so the state becomes
				// WaitUnreadyRestart and ZenlavikEventUnready starts again when Unready arrives.
				// Unready and Error start now, and the other states are already running or
				// restarting.
				switch (m_State)
				{
				case ZenlavikState.WaitUnreadyRestart:
				case ZenlavikState.Ready:
				case ZenlavikState.Active:
					break;
				case ZenlavikState.WaitUnready:
					m_State = ZenlavikState.WaitUnreadyRestart;
					break;
				case ZenlavikState.Unready:
				case ZenlavikState.Error:
					m_State = ZenlavikState.WaitReady;
					ExternalEntryPoints.WZenlavikResourceStart(Handle);
					break;
				}
			}
			// The deferred activation and all pending results are cleared even when Handle is
			// zero.
			m_Activate = false;
			ZenlavikAsyncResult[] RxList = CleanResults(RxResults);
			ZenlavikAsyncResult[] TxList = CleanResults(TxResults);
			CompleteResults(RxList, ZenlavikResult.Cancel);
			CompleteResults(TxList, ZenlavikResult.Cancel);
		}

		protected void Stop()
		{
			if (Handle != IntPtr.Zero)
			{
				// In WaitUnreadyRestart a native stop is already outstanding, so only the pending
				// restart is dropped. The running states issue a new stop, and Error is left
				// unchanged.
				switch (m_State)
				{
				case ZenlavikState.WaitUnready:
				case ZenlavikState.Unready:
					break;
				case ZenlavikState.WaitUnreadyRestart:
					m_State = ZenlavikState.WaitUnready;
					break;
				case ZenlavikState.WaitReady:
				case ZenlavikState.Ready:
				case ZenlavikState.Active:
					m_State = ZenlavikState.WaitUnready;
					ExternalEntryPoints.WZenlavikResourceStop(Handle);
					break;
				}
			}
			m_Activate = false;
			ZenlavikAsyncResult[] RxList = CleanResults(RxResults);
			ZenlavikAsyncResult[] TxList = CleanResults(TxResults);
			CompleteResults(RxList, ZenlavikResult.Cancel);
			CompleteResults(TxList, ZenlavikResult.Cancel);
		}

		/// <summary>
		/// While the resource is still readying, activation is deferred through m_Activate and
		/// applied in ZenlavikEventReady. Other states ignore the call.
		/// </summary>
		public void Activate()
		{
			if (Handle != IntPtr.Zero)
			{
				switch (m_State)
				{
				case ZenlavikState.WaitReady:
				case ZenlavikState.WaitUnreadyRestart:
					m_Activate = true;
					break;
				case ZenlavikState.Ready:
					ExternalEntryPoints.WZenlavikResourceActivate(Handle);
					break;
				}
			}
		}

		public void Deactivate()
		{
			// Clearing m_Activate also cancels an activation deferred by Activate while readying.
			m_Activate = false;
			if (Handle != IntPtr.Zero)
			{
				ExternalEntryPoints.WZenlavikResourceDeactivate(Handle);
			}
		}

		//
		// Inits the Resource
		//
		private void Init(ZenlavikId id, ZenlavikMode mode, int grid, int window)
		{
			m_State = ZenlavikState.Unready;
			m_Result = ZenlavikResult.Ok;
			// The base default is to activate after every Ready event; ZenlavikFileStream turns
			// this off.
			m_ForceActive = true;
			m_ResourceMode = mode;
			m_ResourceId = id;
			DataGrid = grid;
			DataWindow = window;
			RxResults = new LinkedList<ZenlavikAsyncResult>();
			RxCache = new LinkedList<ZenlavikAsyncBuffer>();
			TxResults = new LinkedList<ZenlavikAsyncResult>();
			TxCache = new LinkedList<ZenlavikAsyncBuffer>();
			ZenlavikExternal.AllocResource(this, id, mode);
		}

		//
		// Flushes all allocated buffers in the resource
		//
		private void FlushResource()
		{
			// Only counters and data caches are reset; the pending result lists are detached and
			// completed separately by each caller.
			m_Position = 0;
			TxUnackBytes = 0;
			TxAckBytes = 0;
			TxCache.Clear();
			TxEmpty = false;
			RxCache.Clear();
			RxCacheBytes = 0;
			RxUnackBytes = 0;
			RxEmpty = false;
		}

		internal virtual void IdleHandler()
		{
			switch (m_State)
			{
			// Idle calls keep moving cached data into pending reads while Active.
			case ZenlavikState.Active:
				ReadCache();
				break;
			}
		}

		internal virtual void EventHandler(IntPtr Ptr, ZenlavikEventDataHead Head)
		{
			switch (Head.Event)
			{
			case ZenlavikEvent.AllocError:
				ZenlavikEventError(ZenlavikResult.AllocError);
				break;
			case ZenlavikEvent.RunError:
				ZenlavikEventError(ZenlavikResult.RunError);
				break;
			case ZenlavikEvent.Unready:
				ZenlavikEventUnready();
				break;
			case ZenlavikEvent.Ready:
				ZenlavikEventReady();
				break;
			case ZenlavikEvent.Deactive:
				ZenlavikEventDeactive();
				break;
			case ZenlavikEvent.Active:
				ZenlavikEventActive();
				break;
			case ZenlavikEvent.Rx:
				ZenlavikEventRx((ZenlavikEventDataRx)Marshal.PtrToStructure(Ptr, typeof(ZenlavikEventDataRx)));
				break;
			case ZenlavikEvent.RxEmpty:
				ZenlavikEventRxEmpty();
				break;
			case ZenlavikEvent.Tx:
				ZenlavikEventTx((ZenlavikEventDataTx)Marshal.PtrToStructure(Ptr, typeof(ZenlavikEventDataTx)));
				break;
			case ZenlavikEvent.TxEmpty:
				ZenlavikEventTxEmpty();
				break;
			}
		}

		//
		// Eventharlers
		//
		protected ZenlavikAsyncResult[] CleanResults(LinkedList<ZenlavikAsyncResult> list)
		{
			ZenlavikAsyncResult[] resultlist = null;

			// Returns null for an empty list, which CompleteResults accepts. Copying before
			// clearing means the list is already empty when results are completed.
			if (list.Count != 0)
			{
				resultlist = new ZenlavikAsyncResult[list.Count];
				list.CopyTo(resultlist, 0);
				list.Clear();
			}
			return resultlist;
		}

		protected void CompleteResults(ZenlavikAsyncResult[] results, ZenlavikResult Result)
		{
			if (results == null)
			{
				return;
			}
			foreach (ZenlavikAsyncResult resultitem in results)
			{
				// Handle is checked on each item, so completion stops and leaves the remaining
				// results untouched once the resource has been freed.
				if (Handle == IntPtr.Zero)
				{
					return;
				}
				resultitem.Result = Result;
				resultitem.IsCompleted = true;
			}
		}

		protected void ZenlavikEventError(ZenlavikResult Result)
		{
			switch (m_State)
			{
			// Not running: the error is only recorded, and any results still queued are left as
			// they are.
			case ZenlavikState.Unready:
			case ZenlavikState.WaitUnready:
			case ZenlavikState.WaitUnreadyRestart:
				m_Result = Result;
				State = ZenlavikState.Error;
				break;
			case ZenlavikState.WaitReady:
			case ZenlavikState.Ready:
			case ZenlavikState.Active:
				// Pending lists are detached before the State setter raises StateEvent, so
				// handlers see empty queues; the detached results are completed with the error
				// afterwards.
				FlushResource();
				ZenlavikAsyncResult[] RxList = CleanResults(RxResults);
				ZenlavikAsyncResult[] TxList = CleanResults(TxResults);

				m_Result = Result;
				State = ZenlavikState.Error;
				CompleteResults(RxList, Result);
				CompleteResults(TxList, Result);
				break;
			case ZenlavikState.Error:
				break;
			default:
				break;
			}
		}

		protected void ZenlavikEventUnready()
		{
			switch (m_State)
			{
			case ZenlavikState.WaitUnreadyRestart:
				// The stop requested by Start or the Address setter has finished, so the resource
				// starts again; StateEvent is not raised.
				m_State = ZenlavikState.WaitReady;
				ExternalEntryPoints.WZenlavikResourceStart(Handle);
				break;
			case ZenlavikState.WaitUnready:
				m_Result = ZenlavikResult.Ok;
				State = ZenlavikState.Unready;
				break;
			case ZenlavikState.WaitReady:
			case ZenlavikState.Ready:
			case ZenlavikState.Active:
				FlushResource();
				ZenlavikAsyncResult[] RxList = CleanResults(RxResults);
				ZenlavikAsyncResult[] TxList = CleanResults(TxResults);

				m_Result = ZenlavikResult.Ok;
				State = ZenlavikState.Unready;
				CompleteResults(RxList, ZenlavikResult.Cancel);
				CompleteResults(TxList, ZenlavikResult.Cancel);
				break;
			case ZenlavikState.Unready:
			case ZenlavikState.Error:
				break;
			default:
				break;
			}
		}

		protected void ZenlavikEventReady()
		{
			switch (m_State)
			{
			case ZenlavikState.Error:
			case ZenlavikState.WaitReady:
			case ZenlavikState.Unready:
			case ZenlavikState.Active:
				m_Result = ZenlavikResult.Ok;
				State = ZenlavikState.Ready;
				// Activates when ForceActive is set or Activate was called while readying; the
				// deferred flag is used once.
				if (m_ForceActive || m_Activate)
				{
					m_Activate = false;
					ExternalEntryPoints.WZenlavikResourceActivate(Handle);
				}
				break;
			case ZenlavikState.WaitUnreadyRestart:
			case ZenlavikState.WaitUnready:
				// A stop was requested while readying, so the stop is issued again and the state
				// keeps waiting for Unready.
				ExternalEntryPoints.WZenlavikResourceStop(Handle);
				break;
			case ZenlavikState.Ready:
				break;
			default:
				break;
			}
		}

		protected void ZenlavikEventDeactive()
		{
			switch (m_State)
			{
			case ZenlavikState.Active:
				m_Result = ZenlavikResult.Ok;
				State = ZenlavikState.Ready;
				// Setting RxEmpty lets ReadCache complete pending reads short with whatever has
				// arrived, before the resource is reactivated.
				RxEmpty = true;
				ReadCache();
				if (m_ForceActive)
				{
					ExternalEntryPoints.WZenlavikResourceActivate(Handle);
				}
				break;
			default:
				break;
			}
		}

		protected void ZenlavikEventActive()
		{
			switch (m_State)
			{
			case ZenlavikState.Active:
				break;
			default:
				// Caches are reset, and each pending read is requested again at its recorded
				// position, because BeginRead only queues its request when not Active.
				FlushResource();
				foreach (ZenlavikAsyncResult readitem in RxResults)
				{
					ReadRequest(readitem.Position, readitem.Count);
				}
				m_Result = ZenlavikResult.Ok;
				State = ZenlavikState.Active;
				ReadCache();
				Write();
				break;
			}
		}


		//
		// Stream Methods
		//
		public override long Seek(long offset, System.IO.SeekOrigin origin)
		{
			switch (origin)
			{
			case System.IO.SeekOrigin.Begin:
				Position = offset;
				break;
			case System.IO.SeekOrigin.Current:
				Position += offset;
				break;
			case System.IO.SeekOrigin.End:
				Position = m_Length + offset;
				break;
			}
			// Example: with Length 100 and Position 40, Seek(-50, Current) gives -10, which is
			// clamped to 0, and Seek(10, End) gives 110, which is clamped to 100.
			if (Position < 0)
			{
				Position = 0;
			}
			if (Position > m_Length)
			{
				Position = m_Length;
			}

			return Position;
		}

		public override void SetLength(long value)
		{
			// Only the value is recorded; it bounds Seek and sends nothing to the native layer.
			m_Length = value;
		}

		// Overridables
		public virtual void ReadRequest(long Position, int Count)
		{
		}

		/// <summary>
		/// Copies from the front of RxCache in arrival order. Example: with cached buffers of 100
		/// and 50 bytes, Count 120 removes the first, takes 20 from the second, leaves it with
		/// Offset advanced by 20 and Count 30, and returns 120.
		/// </summary>
		private int ReadCache(byte[] Buffer, int Offset, int Count)
		{
			int Size;
			int ReadCount = 0;

			while (RxCache.Count != 0 && Count != 0)
			{
				ZenlavikAsyncBuffer cachetmp = RxCache.First.Value;
				Size = Count;
				// A request that is exactly as large as the buffer also consumes and removes it.
				if (Size >= cachetmp.Count)
				{
					RxCache.Remove(cachetmp);
					Size = cachetmp.Count;
				}

				Array.Copy(cachetmp.Buffer, cachetmp.Offset, Buffer, (Offset + ReadCount), Size);
				cachetmp.Count -= Size;
				cachetmp.Offset += Size;
				ReadCount += Size;
				Count -= Size;
				RxCacheBytes -= Size;
			}
			if (ReadCount != 0)
			{
				Size = ReadCount;
				// The acknowledgement is capped at the unacknowledged total, so RxUnackBytes never
				// goes below zero.
				if (Size > RxUnackBytes)
				{
					Size = RxUnackBytes;
				}
				ExternalEntryPoints.WZenlavikResourceDataAck(Handle, Size);
				RxUnackBytes -= Size;
			}

			return ReadCount;
		}

		private void ReadCache()
		{
			// Pending reads are filled in order. A read completes when its buffer is full, or
			// short once RxEmpty is set; otherwise the loop stops so that later reads wait behind
			// it.
			while (RxResults.Count != 0)
			{
				ZenlavikAsyncResult readresult = RxResults.First.Value;
				readresult.CompleteCount += ReadCache(readresult.Buffer, readresult.Offset + readresult.CompleteCount, readresult.Count - readresult.CompleteCount);
				// We have not completed the async or we are still bytes to read while the file is open
				if (readresult.Count != readresult.CompleteCount && RxEmpty == false)
				{
					break;
				}
				RxResults.Remove(readresult);
				readresult.IsCompleted = true;
				if (Handle == IntPtr.Zero)
				{
					// Stops once the resource has been freed after a completion.
					break;
				}
			}
		}

		protected virtual void ZenlavikEventRx(ZenlavikEventDataRx Data)
		{
			// Data outside Active is treated as a protocol error and moves the stream to Error.
			if (m_State != ZenlavikState.Active)
			{
				ZenlavikEventError(ZenlavikResult.RxDataWhileUnreadyError);
				return;
			}
			ZenlavikAsyncBuffer databuffer = new ZenlavikAsyncBuffer(Data.Data, Data.Size);
			RxCache.AddLast(databuffer);
			RxUnackBytes += Data.Size;
			RxCacheBytes += Data.Size;
			if (RxDataEvent != null)
			{
				// Reports the total cached bytes before pending reads take from the cache.
				RxDataEvent(this, RxCacheBytes);
			}
			ReadCache();
		}

		protected void ZenlavikEventRxEmpty()
		{
			if (m_State != ZenlavikState.Active)
			{
				ZenlavikEventError(ZenlavikResult.RxEmptyWhileUnreadyError);
				return;
			}
			RxEmpty = true;
			ReadCache();
		}

		public override IAsyncResult BeginRead(byte[] Buffer, int offset, int count, AsyncCallback callback, Object state)
		{
			if (Buffer == null)
			{
				throw new System.ArgumentNullException("Buffer");
			}
			if (offset < 0)
			{
				throw new System.ArgumentOutOfRangeException(offset.ToString());
			}
			if ((count + offset) > Buffer.Length)
			{
				throw new System.ArgumentException(offset.ToString());
			}
			if (count < 0)
			{
				throw new System.ArgumentOutOfRangeException(count.ToString());
			}
			if (count > DataWindow)
			{
				// Example: with the default window, a count above 1048576 throws
				// ArgumentException.
				throw new System.ArgumentException(count.ToString());
			}
			if (Handle == IntPtr.Zero)
			{
				throw new System.ObjectDisposedException(this.ToString());
			}

			// Each read takes the current Position, which then advances by count, so consecutive
			// reads request consecutive ranges. The request is issued now only when Active;
			// otherwise ZenlavikEventActive reissues it.
			ZenlavikAsyncResult Result = new ZenlavikAsyncResult(callback, state);
			Result.Buffer = Buffer;
			Result.Offset = offset;
			Result.Count = count;
			Result.Position = m_Position;
			m_Position += count;
			RxResults.AddLast(Result);
			switch (m_State)
			{
			case ZenlavikState.Active:
				ReadRequest(Result.Position, Result.Count);
				break;
			}
			return Result;
		}

		public override int EndRead(IAsyncResult asyncResult)
		{
			ZenlavikAsyncResult Result = (ZenlavikAsyncResult)asyncResult;
			// EndRead does not wait: an unfinished result throws, and CompleteCount may be below
			// Count after RxEmpty or a cancellation.
			if (asyncResult.IsCompleted == true)
			{
				return Result.CompleteCount;
			}
			else
			{
				throw new System.SystemException("Asynchronous wait read not supported");
			}
		}

		public override int Read(byte[] Buffer, int offset, int count)
		{
			// Returns only what is cached now, 0 if nothing is, without waiting or moving
			// Position.
			return ReadCache(Buffer, offset, count);
		}

		public override int ReadByte()
		{
			byte[] x = new byte[1];
			// Returns the byte, or -1 when no byte is cached.
			if (ReadCache(x, 0, 1) == 1)
			{
				return x[0];
			}
			return -1;
		}

		//
		// Write a buffer the the resource
		//
		private void Write()
		{
			while (true)
			{
				// Posting continues while unacknowledged bytes are at or below the window.
				// Example: with a 1048576 window and 32768-byte chunks, the 33rd chunk is still
				// posted at exactly 1048576, reaching 1081344, and the loop then stops.
				if (TxUnackBytes > DataWindow)
				{
					break;
				}
				if (TxCache.Count == 0)
				{
					break;
				}
				ZenlavikAsyncBuffer transmitbuffer = TxCache.First.Value;

				IntPtr segment;
				IntPtr data;
				// The native layer allocates a segment and returns a data pointer; the chunk bytes
				// are copied there before the segment is posted.
				segment = ExternalEntryPoints.WZenlavikResourceAllocDataSeg(Handle, out data, transmitbuffer.Count);
				Marshal.Copy(transmitbuffer.Buffer, transmitbuffer.Offset, data, transmitbuffer.Count);
				ExternalEntryPoints.WZenlavikResourcePost(Handle, segment);
				TxUnackBytes += transmitbuffer.Count;
				TxCache.Remove(transmitbuffer);
			}
		}

		//
		// Handle a buffer acknowledge
		//
		protected void ZenlavikTxAck(int Ack)
		{
			// We have sent an acknowledge while we are in a wrong state
			if (m_State != ZenlavikState.Active)
			{
				ZenlavikEventError(ZenlavikResult.TxDataAcknowledgeWhileUnreadyError);
				return;
			}
			// We have acknowledged more than we have unacknowledged
			if (TxUnackBytes < Ack)
			{
				ZenlavikEventError(ZenlavikResult.TxDataAcknowledgeMismatchError);
				return;
			}
			TxUnackBytes -= Ack;
			TxAckBytes += Ack;
			// Writes complete in order once acknowledged bytes cover their whole count. Example:
			// writes of 100 and 50 bytes with an ack of 120 complete the first and keep 20; a
			// further ack of 30 makes 50, which completes the second.
			while (TxResults.Count != 0)
			{
				ZenlavikAsyncResult result = TxResults.First.Value;
				if (result.Count > TxAckBytes)
				{
					break;
				}
				TxAckBytes -= result.Count;
				TxResults.Remove(result);
				result.IsCompleted = true;
			}
			// The acknowledgement freed window space, so more queued chunks can be posted.
			Write();
		}

		protected void ZenlavikEventTx(ZenlavikEventDataTx Data)
		{
			ZenlavikTxAck(Data.Ack);
		}

		protected void ZenlavikEventTxEmpty()
		{
			// We got a tx empty while we are in a wrong state
			if (m_State != ZenlavikState.Active)
			{
				ZenlavikEventError(ZenlavikResult.TxEmptyWhileUnreadyError);
				return;
			}
			// Only recorded; nothing here reads TxEmpty apart from FlushResource resetting it.
			TxEmpty = true;
		}

		public override IAsyncResult BeginWrite(byte[] Buffer, int offset, int count, AsyncCallback callback, Object state)
		{
			if (Buffer == null)
			{
				throw new System.ArgumentNullException("Buffer");
			}
			if (offset < 0)
			{
				throw new System.ArgumentOutOfRangeException(offset.ToString());
			}
			if ((count + offset) > Buffer.Length)
			{
				throw new System.ArgumentException(offset.ToString());
			}
			if (count < 0)
			{
				throw new System.ArgumentOutOfRangeException(count.ToString());
			}
			if (count > DataWindow)
			{
				throw new System.ArgumentException(count.ToString());
			}
			if (Handle == IntPtr.Zero)
			{
				throw new System.ObjectDisposedException(this.ToString());
			}

			ZenlavikAsyncResult Result = new ZenlavikAsyncResult(callback, state);
			Result.Buffer = Buffer;
			Result.Offset = offset;
			Result.Count = count;
			// Reads and writes advance the same Position.
			Result.Position = m_Position;
			m_Position += count;
			TxResults.AddLast(Result);
			int transmitsize;
			int transmitcount = 0;
			// Chunks reference the caller's array, and bytes are copied only when Write posts
			// them. Example: count 70000 with a 32768 grid gives chunks of 32768, 32768 and 4464.
			// A zero count queues no chunk.
			for (; transmitcount < count; )
			{
				transmitsize = count - transmitcount;
				if (transmitsize > DataGrid)
				{
					transmitsize = DataGrid;
				}
				ZenlavikAsyncBuffer transmitbuffer = new ZenlavikAsyncBuffer(Buffer, offset + transmitcount, transmitsize);
				TxCache.AddLast(transmitbuffer);
				transmitcount += transmitsize;
			}

			// Outside Active the chunks stay in TxCache.
			switch (m_State)
			{
			case ZenlavikState.Active:
				Write();
				break;
			}
			return (IAsyncResult)Result;
		}

		public override void EndWrite(IAsyncResult asyncResult)
		{
			ZenlavikAsyncResult Result = (ZenlavikAsyncResult)asyncResult;
			// EndWrite does not wait: it returns only for a completed result and throws otherwise.
			if (asyncResult.IsCompleted == true)
			{
				return;
			}
			else
			{
				throw new System.SystemException("Asynchronous wait write not supported");
			}
		}

		public override void Write(byte[] Buffer, int offset, int count)
		{
			// Only BeginWrite is available for writing.
			throw new System.SystemException("Synchronous write not supported");
		}

		public override void WriteByte(byte value)
		{
			throw new System.SystemException("Synchronous write not supported");
		}


	}
}
