/*
 * Wraps a native trace library in static C# calls and copies what it produces into managed
 * buffers. The static constructor asks the library how many address IDs exist and gives each ID a
 * holder with 100 slots. Print and GetResult both read the one native result block returned by
 * WTraceGetResult, at the byte offsets in TraceExternalResult. They store text lines, per-address
 * hits and raw trace bytes in static fields that every caller shares. Print must run before
 * m_Lines or m_Address are read, and GetResult before m_Bytes.
 */
using System;

namespace Wrapper
{
	public class TAddressItem
	{
		public System.Windows.Forms.CheckBox			Active;
		public System.Windows.Forms.Label				Address;
		public System.Windows.Forms.NumericUpDown		Chars;
		public System.Windows.Forms.TextBox				Filter;
	}

	public class TraceExternalAddr
	{
		public int			Count;
		public int[]		Addr;
	}

	/// <summary>
	/// Byte offsets into the native result block: the trace buffer pointer, then its int size, then
	/// the int line count, then 1000 line pointers, then the address data; on 64-bit these come to
	/// 0, 8, 12, 16 and 8016.
	/// </summary>
	public class TraceExternalResult
	{
#pragma warning disable CS0169, CS0414
		public static int		pTrace = 0;
		public static int		TraceSize = IntPtr.Size;
		public static int		LinesCount = TraceSize + 4;
		public static int		pOffsetsMem = LinesCount + 4;
		public static int		AddressCounts = pOffsetsMem + 1000 * System.IntPtr.Size;
#pragma warning restore CS0169, CS0414
	}

	public static class TraceExternal
	{
		public static bool			m_HasTrace;
		public static byte[]		m_Bytes = new byte[5000];
		public static int			m_Count;

		public static string[]		m_Lines = new string[1000];
		public static int			m_LinesCount;

		public static TraceExternalNumFormat	m_NumFormat;

		public static TraceExternalAddr[]	m_Address;

		static TraceExternal()
		{
			int	i;

			int	Count = GetAddressIDsCount();

			m_Address = new TraceExternalAddr[Count];
			for( i = 0; i < Count; i++ ) {
				m_Address[i] = new TraceExternalAddr();
				m_Address[i].Addr = new int[100];
			}

			m_NumFormat = TraceExternalNumFormat.DontChange;
		}

		public static void Init()
		{
			ExternalEntryPoints.WTraceInit();
		}

		public static void Print( byte[] bytes, bool print, bool addr )
		{
			ExternalEntryPoints.WTracePrintRecord( bytes, print, addr );
			int counter;
			IntPtr ptr = ExternalEntryPoints.WTraceGetResult();

			//dump out lines
			if(print == true) {
				m_LinesCount = System.Runtime.InteropServices.Marshal.ReadInt32( ptr, TraceExternalResult.LinesCount );
				for(counter = 0; counter < m_LinesCount; counter++) {
					m_Lines[counter] = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(System.Runtime.InteropServices.Marshal.ReadIntPtr( ptr, TraceExternalResult.pOffsetsMem + counter * System.IntPtr.Size));
				}
			}

			//dump out counts for address lookup
			if(addr == true) {
				int MaxCountPerAddress = 100;
				for(counter = 0; counter < m_Address.Length; counter++) {
					int count = System.Runtime.InteropServices.Marshal.ReadInt32( ptr, TraceExternalResult.AddressCounts + counter * 4);
					// Caps the count at 99 so the copy fits the 100-int Addr array allocated in
					// the static constructor; for example, a count of 150 becomes 99.
					if(count >= MaxCountPerAddress) count = MaxCountPerAddress - 1;
					m_Address[counter].Count = count;
					if(count > 0) {
						// The address pointers come after the count block, which has one 4-byte
						// count per address ID, so they start that many ints past AddressCounts.
						IntPtr ip = System.Runtime.InteropServices.Marshal.ReadIntPtr( ptr, TraceExternalResult.AddressCounts + m_Address.Length * 4 + counter*System.IntPtr.Size);
						System.Runtime.InteropServices.Marshal.Copy(ip, m_Address[counter].Addr, 0, count);
					}
				}
			}
		}

		public static int GetTraceIDsCount()
		{
			return ExternalEntryPoints.WTraceGetTraceIDsCount();
		}

		public static string GetTraceID( int Id )
		{
			IntPtr ptr = ExternalEntryPoints.WTraceGetTraceID( Id );
			// Returns null when the library has no name for this ID instead of converting a zero
			// pointer.
			if( ptr == IntPtr.Zero ) return null;
			return System.Runtime.InteropServices.Marshal.PtrToStringAnsi( ptr );
		}

		public static int GetTimeTraceId()
		{
			return ExternalEntryPoints.WTraceGetTimeTraceId();
		}

		public static int GetAddressIDsCount()
		{
			return ExternalEntryPoints.WTraceGetAddressIDsCount();
		}

		public static string GetAddressID( int Id )
		{
			IntPtr ptr = ExternalEntryPoints.WTraceGetAddressID( Id );
			if( ptr == IntPtr.Zero ) return null;
			return System.Runtime.InteropServices.Marshal.PtrToStringAnsi( ptr );
		}

		public static void SetDump( int head, int tail, int row )
		{
			ExternalEntryPoints.WTraceSetDump( head, tail, row);
		}

		public static void GetResult( int ev )
		{
			m_HasTrace = false;
			// Bit value 2 in ev asks for the raw trace; without it m_HasTrace stays false and
			// m_Bytes is left as it was.
			if( ( ev & 2 ) != 0 ) {
				IntPtr ptr;
				IntPtr ptr2 = ExternalEntryPoints.WTraceGetResult();
				ptr = System.Runtime.InteropServices.Marshal.ReadIntPtr( ptr2, TraceExternalResult.pTrace );// points to a pointer to the buffer
				if( ptr != IntPtr.Zero ) {
					m_Count = System.Runtime.InteropServices.Marshal.ReadInt32( ptr2, TraceExternalResult.TraceSize );// points to the size of the buffer
					// The buffer only grows and keeps older bytes past the end, so only m_Count
					// tells how many bytes are valid.
					if( m_Bytes.Length < m_Count ) m_Bytes = new byte[m_Count];
					System.Runtime.InteropServices.Marshal.Copy( ptr, m_Bytes, 0, m_Count );
					m_HasTrace = true;
				}
			}
		}

		public static void SetNumFormat( TraceExternalNumFormat Format )
		{
			m_NumFormat = Format;
			// Keeps the managed copy of the format and the native setting the same.
			ExternalEntryPoints.WTraceSetNumFormat( m_NumFormat );
		}
	}
}
