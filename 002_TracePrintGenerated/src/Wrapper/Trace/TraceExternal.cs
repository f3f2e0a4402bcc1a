/*
 * Copies a trace buffer produced by native code into a reusable managed byte array. Init starts
 * the native side. GetResult reads a native result block, using offsets from TraceExternalResult,
 * then copies m_Count bytes into m_Bytes and sets m_HasTrace, which reports whether the last call
 * produced a trace.
 */
using System;
using System.Runtime.InteropServices;

namespace Wrapper.Trace
{
   public class TraceExternalResult
   {
      public static int pTrace = 0;
      public static int TraceSize = IntPtr.Size;
      /// <summary>
      /// Offsets depend on pointer size: on 64-bit, pTrace is 0, TraceSize 8, LinesCount 12,
      /// pOffsetsMem 16, and AddressCounts 16 + 1000 * 8 = 8016.
      /// </summary>
      public static int LinesCount = TraceSize + 4;
      public static int pOffsetsMem = LinesCount + 4;
      public static int AddressCounts = pOffsetsMem + 1000 * IntPtr.Size; 
   }

   public static class TraceExternal
   {
      static TraceExternal()
      {
         m_Bytes = new byte[5000];
      }

      public static bool m_HasTrace = false;
      public static byte[] m_Bytes;
      public static int m_Count = 0;
      /// <summary>
      /// How numbers of addresses are printed and parsed by the trace analyzers.
      /// </summary>
      public static TraceExternalNumFormat m_NumFormat = TraceExternalNumFormat.DontChange;

      public static void Init()
      {
         ExternalEntryPoints.WTraceInit();
      }

      public static void GetResult(int ev)
      {
         // Cleared first so that a call without a trace, or with a null trace pointer, leaves it
         // false.
         m_HasTrace = false;
         if ((ev & 2) != 0)
         {
            IntPtr pRes = ExternalEntryPoints.WTraceGetResult();
            IntPtr pTrace = (IntPtr)Marshal.ReadIntPtr(pRes, TraceExternalResult.pTrace);
            if (pTrace != IntPtr.Zero)
            {
               m_Count = Marshal.ReadInt32(pRes, TraceExternalResult.TraceSize);
               // The buffer only grows and is never shrunk, so bytes past m_Count may be left over
               // from an earlier, larger trace.
               if (m_Bytes.Length < m_Count)
               {
                  m_Bytes = new byte[m_Count];
               }
               Marshal.Copy(pTrace, m_Bytes, 0, m_Count);
               m_HasTrace = true;
            }
         }
      }
   }
}
