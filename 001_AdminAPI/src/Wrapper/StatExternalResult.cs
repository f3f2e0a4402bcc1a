/*
 * Mirrors a native result record field by field, with Sequential layout and Pack=4, so field order
 * and types must match the native side.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Wrapper {
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct StatExternalResult {
        public EStatExternalEvent Event;
        public int Ref;
        public IntPtr pAddress;
        public int AddressCount;
        public IntPtr pCoreInfo;
        public IntPtr pMemStamps;
        public int MemStampsCount;
    }
}
