/*
 * File-backed stream over the external resource layer. The constructor configures the native file
 * with the storage address, encoded name, access mode, disposition and receive window. Open and
 * Close forward to the native file calls, and ReadRequest asks for bytes at a position, which then
 * arrive as base-class Rx events. File-specific events are decoded here: FileOpen sets Length and
 * moves the base state through Ready to Active, FileClose becomes an error or unready, and
 * FileWriteReady acknowledges transmitted bytes. Every event is then passed on to the base handler
 * as well.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;

namespace Wrapper
{
	public class ZenlavikFileStream : ZenlavikStream
	{
		// data member section
		private string Name;
		private FileMode Mode;
		private FileAccess Access;
		private bool Opened;

		public ZenlavikFileStream(ZenlavikAddr storage, string name, FileMode mode, FileAccess access)
			: base(ZenlavikId.File, ZenlavikMode.RxTx)
		{
			// With ForceActive false, the base ZenlavikEventReady does not activate on its own;
			// OnOpen raises the Active transition itself.
			ForceActive = false;
			Name = name;
			Mode = mode;
			Access = access;
			// Goes through the base Address setter. The state is still Unready at this point, so
			// it only copies the address bytes into native memory.
			Address = storage;
			ExternalEntryPoints.WZenlavikFileConfig(Handle, Address.ToIntPtr(), ZenlavikExternal.EncodeString(name), FileAccessToZenlavikMode(access), FileModeToZenlavikDisp(mode));
			// SetRx takes the window first and the grid second. Both values are the base defaults
			// (DataWindowDefault, DataGridDefault) set by the base constructor.
			SetRx(DataWindow, DataGrid);
		}

		//
		// Opens the resource connection
		//
		public override void Open()
		{
			if (Handle == IntPtr.Zero)
			{
				return;
			}
			// Unlike the base Open, this does not call Start, so the base state stays as it is
			// until the FileOpen event arrives.
			ExternalEntryPoints.WZenlavikFileOpen(Handle);
		}

		//
		// Closes the resource connection
		//
		public override void Close()
		{
			if (Handle == IntPtr.Zero)
			{
				return;
			}
			ExternalEntryPoints.WZenlavikFileClose(Handle);
			// base.Close runs Stop, which cancels pending reads and writes, and then Stream.Close.
			base.Close();
		}

		/// <summary>
		/// Seeking only moves Position within 0..Length; BeginRead then sends that position to
		/// ReadRequest as the file offset.
		/// </summary>
		public override bool CanSeek
		{
			get
			{
				return true;
			}
		}

		public override bool CanWrite
		{
			get
			{
				if (Handle == IntPtr.Zero)
				{
					return false;
				}
				// Writability is asked of the native file rather than taken from the base mode
				// bits.
				return ExternalEntryPoints.WZenlavikFileIsWriteable(Handle);
			}
		}

		//
		// virtual read Operation
		//
		public override void ReadRequest(long Position, int Count)
		{
			if (Handle == IntPtr.Zero)
			{
				return;
			}
			// A zero-byte read sends nothing to the native file.
			if (Count == 0)
			{
				return;
			}
			ExternalEntryPoints.WZenlavikFileReadAt(Handle, Count, Position);
		}

		//
		// Map FileMode to ZenlavikDisp
		//
		private ZenlavikFileDisposition FileModeToZenlavikDisp(FileMode mode)
		{
			switch (mode)
			{
			// Append also maps to CreateAlways: writes are posted without an offset, so no
			// disposition appends. Unlisted modes map to OpenExisting.
			case FileMode.Append:
				return ZenlavikFileDisposition.CreateAlways;
			case FileMode.Create:
				return ZenlavikFileDisposition.CreateAlways;
			case FileMode.CreateNew:
				return ZenlavikFileDisposition.CreateNew;
			case FileMode.Open:
				return ZenlavikFileDisposition.OpenExisting;
			case FileMode.OpenOrCreate:
				return ZenlavikFileDisposition.OpenAlways;
			case FileMode.Truncate:
				return ZenlavikFileDisposition.TruncateExisting;
			default:
				return ZenlavikFileDisposition.OpenExisting;
			}
		}

		//
		// Map FileAccess to ZenlavikMode
		//
		private ZenlavikMode FileAccessToZenlavikMode(FileAccess access)
		{
			switch (access)
			{
			case FileAccess.Read:
				return ZenlavikMode.RxOnly;
			case FileAccess.Write:
				return ZenlavikMode.TxOnly;
			case FileAccess.ReadWrite:
				return ZenlavikMode.RxTx;
			default:
				// An unrecognised access value maps to None.
				return ZenlavikMode.None;
			}
		}

		//
		// Eventharlers
		//
		internal override void EventHandler(IntPtr Ptr, ZenlavikEventDataHead Head)
		{
			switch (Head.Event)
			{
			case ZenlavikEvent.FileOpen:
				OnOpen((ZenlavikFileEventOpen)Marshal.PtrToStructure(Ptr, typeof(ZenlavikFileEventOpen)));
				break;
			case ZenlavikEvent.FileClose:
				OnClose((ZenlavikFileEventClose)Marshal.PtrToStructure(Ptr, typeof(ZenlavikFileEventClose)));
				break;
			case ZenlavikEvent.FileWriteReady:
				OnWriteReady((ZenlavikFileEventWriteReady)Marshal.PtrToStructure(Ptr, typeof(ZenlavikFileEventWriteReady)));
				break;
			}

			// Runs for every event, including the three decoded above, so generic events such as
			// errors, Rx, RxEmpty and Tx are handled by the base.
			base.EventHandler(Ptr, Head);
		}

		//
		// Event Open Received
		//
		private void OnOpen(ZenlavikFileEventOpen Data)
		{
			// The native file size becomes Length, the upper bound that Seek clamps to.
			SetLength((long)Data.Size);
			Opened = true;
			// From Unready, Ready sets the state to Ready without activating because ForceActive
			// is false. Active then flushes, re-requests every queued read and switches to Active.
			ZenlavikEventReady();
			ZenlavikEventActive();
		}

		//
		// Event Close Received
		//
		private void OnClose(ZenlavikFileEventClose Data)
		{
			// A non-zero result counts as RunError if the file had opened and as AllocError if it
			// never did. A zero result is a normal unready, which cancels pending results.
			if (Data.Result != 0)
			{
				if (Opened == true)
				{
					ZenlavikEventError(ZenlavikResult.RunError);
				}
				else
				{
					ZenlavikEventError(ZenlavikResult.AllocError);
				}
			}
			else
			{
				ZenlavikEventUnready();
			}
			Opened = false;
		}

		//
		// Event WriteReady Received
		//
		private void OnWriteReady(ZenlavikFileEventWriteReady Data)
		{
			// The acknowledged byte count drives the base completion of queued writes.
			ZenlavikTxAck(Data.Ack);
		}


	}
}
