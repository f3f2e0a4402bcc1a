/*
 * Declares event codes, event structures, and mode, result, state and id enums for the Zenlavik
 * layer. Each event structure starts with a ZenlavikEventDataHead, so one buffer can be read first
 * as the head and then, going by its Event code, as the matching larger structure.
 */
using System;
using System.Runtime.InteropServices;

namespace Wrapper {
		/// <summary>
		/// Numbering starts at 1, so zero matches no member; Ready is 4 and FileWriteReady is 17.
		/// </summary>
		public enum ZenlavikEvent {
			AllocError = 1,
			RunError,
			Unready,
			Ready,
			Deactive,
			Active,
			Rx,
			RxEmpty,
			Tx,
			TxEmpty,
			StorageOpen,
			StorageClose,
			StorageOpComplete,
			StorageNotify,
			FileOpen,
			FileClose,
			FileWriteReady,
		}
		/// <summary>
		/// An int-sized enum plus an int key make the head 8 bytes long, so each containing
		/// structure's own fields begin at offset 8.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=4)]
		public struct ZenlavikEventDataHead
		{
			public ZenlavikEvent Event;
			public int Key;
		};
		/// <summary>
		/// Data is a raw native pointer with the length in Size, so the payload has to be copied
		/// out, for example with Marshal.Copy.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=4)]
		public struct ZenlavikEventDataRx
		{
			public ZenlavikEventDataHead Head;
			public System.IntPtr Data;
			public int Size;
			public ZenlavikPointer Pointer;
		}
		[StructLayout(LayoutKind.Sequential, Pack=4)]
		public struct ZenlavikEventDataTx
		{
			public ZenlavikEventDataHead Head;
			public int Ack;
		}
		[StructLayout(LayoutKind.Sequential, Pack=4)]
		public struct ZenlavikStorageEventClose
		{
			public ZenlavikEventDataHead Head;
			public int Result;
		}
		[StructLayout(LayoutKind.Sequential, Pack=4)]
		public struct ZenlavikStorageEventOpComplete
		{
			public ZenlavikEventDataHead Head;
			public int Result;
			public System.IntPtr Name;
			public int NameSize;
			public ulong Size;
			public ZenlavikStorageItemType Type;
			public ZenlavikStorageItemAttribute Attributes;
			public ZenlavikStorageTime CreateTime;
			public ZenlavikStorageTime WriteTime;
			public ZenlavikStorageTime AccessTime;
		}

		[StructLayout(LayoutKind.Sequential, Pack=4)]
		public struct ZenlavikFileEventClose
		{
			public ZenlavikEventDataHead Head;
			public int Result;
		}
		/// <summary>
		/// Pack=4 puts the ulong Size at offset 8 and Id at 16, which gives 20 bytes instead of the
		/// 24 that 8-byte alignment would pad to.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=4)]
		public struct ZenlavikFileEventOpen
		{
			public ZenlavikEventDataHead Head;
			public ulong Size;
			public int Id;
		}
		[StructLayout(LayoutKind.Sequential, Pack=4)]
		public struct ZenlavikFileEventWriteReady
		{
			public ZenlavikEventDataHead Head;
			public int Ack;
		}
		
		public enum ZenlavikFileState {
			Closed    = 0,
			SourceError,
			DestinationError,
			Connecting,
			Downloading,
			Uploading,
			Complete
		}
		
		[Flags]
		public enum ZenlavikFileFlag {
			OneShot = 1
		}
			/// <summary>
			/// Values count up from Storage at 0, and inserting a member shifts every later number;
			/// NnMsgbPipe is 33.
			/// </summary>
			public enum ZenlavikId {
			Storage,
			File,
			FileDb,
			Uart,
			Tcp,
			Udp,
			Unix,
			Tdm,
			Hdlc,
			Dtmf,
			Fsk,
			Cpt,
			Mft,
			Bio,
			Dchan,
			Player,
			Recorder,
			Audio,
			Pipe,
			Firmware,
			ToneGenerator,
			FreqAnalyzator,
			Sdtio,
			X75Slp,
			X75Mlp,
			NnMlpMng,
			NnWrapper,
			Exec,
			TapiModem,
			NnPacketer,
			NnPacketerUnsync,
			NnMsgb,
			Term,
			NnMsgbPipe
		}
		/// <summary>
		/// RxTx is 3, the bitwise OR of RxOnly and TxOnly, although the enum has no Flags
		/// attribute.
		/// </summary>
		public enum ZenlavikMode {
			None   = 0,
			RxOnly,
			TxOnly,
			RxTx
		}
		[StructLayout(LayoutKind.Sequential, Pack=4)]
		public struct ZenlavikPointer
		{
			public ZenlavikPointerMethod Method;
			public int Size;
			public ulong Pointer;
		}
		public enum ZenlavikPointerMethod {
			Ignore,
			Begin,
			Current,
			End
		};
		public enum ZenlavikResult {
			Ok,
			Cancel,
			AllocError,
			RunError,
			RxDataWhileUnreadyError,
			RxEmptyWhileUnreadyError,
			TxEmptyWhileUnreadyError,
			TxDataAcknowledgeWhileUnreadyError,
			TxDataAcknowledgeMismatchError
		}
		public enum ZenlavikState {
			Unready,
			WaitReady,
			Error,
			WaitUnready,
			WaitUnreadyRestart,
			Ready,
			Active
		}
		
}
