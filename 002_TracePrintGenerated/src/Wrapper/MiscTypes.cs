/*
 * Enumerations for address times, audio events, playback state and a set of operator tokens, plus
 * a fixed 12-byte layout of three ints for audio event data.
 */
using System;
using System.Runtime.InteropServices;

namespace Wrapper
{
    internal enum AddressTime
    {
        Start = 0,
        End = 1,
        Time = 2
    }

    internal enum AudioEvent
    {
        /// <summary>
        /// Numbering starts at 1, so zero is not a named AudioEvent.
        /// </summary>
        SoundFinished = 1,
        SoundFill = 2
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct AudioEventData
    {
        public int m_Handle;
        /// <summary>
        /// Event is a plain int and must be cast to AudioEvent before comparing it with
        /// SoundFinished or SoundFill.
        /// </summary>
        public int Event;
        public int Size;
    }

    public enum AudioState
    {
        Stop = 0,
        Play = 1
    }

    internal enum EOperator
    {
        Plus = 0,
        Minus = 1,
        UnaryMinus = 2,
        Mul = 3,
        Div = 4,
        Mod = 5,
        And = 6,
        Or = 7,
        Not = 8,
        Len = 9,
        Empty = 10,
        Equals = 11,
        NotEquals = 12,
        Greater = 13,
        Less = 14,
        EGreater = 15,
        ELess = 16,
        Has = 17,
        String = 18,
        Decimal = 19,
        Secured = 20,
        End = 21,
        Object = 22,
        Array = 23,
        Struct = 24,
        LBracket = 25,
        RBracket = 26
    }
}
