using System;
using System.Runtime.InteropServices;

namespace Wrapper
{
    // Scheme records of the native client library. WDbGetResult hands them over as singly linked
    // lists (pNext, null at the end) on a Scheme result; DbExternal.GetResult copies each node with
    // Marshal.PtrToStructure and DbScheme.CreateFromWrapper builds the DbScheme from them.
    // Layout as DbResult: sequential, Pack = 4; bools are 4-byte BOOLs, strings are pointers to
    // zero-terminated ANSI text owned by the native side. The native twin is in
    // stubs/wrapper/wrapper.h.

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DbExternalTable
    {
        public IntPtr pNext;
        public Int32 Id;
        public String Name;
        public Boolean ReadOnly;
        public Int32 RecordSize;
        public EDbStorageType Storage;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DbExternalColumn
    {
        public IntPtr pNext;
        public Int32 TableId;
        public String Name;
        public Int32 Order;
        public Int32 Offset;
        public Int32 Size;
        public EDbExternalColumnType Type;
        public EDbExternalColumnFormat Format;
        public Int32 FormatParam;
        public Boolean PrimaryKey;
        public Boolean TimeCond;
        public Boolean AutoFill;
        public Boolean Secured;
        public Int32 DefaultInt;
        public String DefaultString;
        public Int32 Group;
    }

    /// <summary>
    /// A relation of the column at Offset in table TableId. ParamOffset == -1: plain relation,
    /// TableValues is the referenced table id; otherwise ParamOffset is the offset of the parameter
    /// column and TableValues the ValuesId of the DbExternalRelParItem list.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DbExternalRelation
    {
        public IntPtr pNext;
        public Int32 TableId;
        public Int32 Offset;
        public Int32 ParamOffset;
        public Int32 TableValues;
        public Boolean Soft;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DbExternalRelParItem
    {
        public IntPtr pNext;
        public UInt32 ValuesId;
        public Int32 ParamValue;
        public Int32 ReferencedTableId;
        public Boolean Soft;
    }

    /// <summary>
    /// One item of enum Id; the enum's own name comes as a DbExternalEBName.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DbExternalEnum
    {
        public IntPtr pNext;
        public UInt32 Id;
        public Int32 Value;
        public String Name;
    }

    /// <summary>
    /// The name of an enum or of a bit field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DbExternalEBName
    {
        public IntPtr pNext;
        public UInt32 Id;
        public String Name;
    }

    /// <summary>
    /// One item of bit field Id: NumBits bits from Lsb, whose values are named by enum Enum.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DbExternalBitField
    {
        public IntPtr pNext;
        public UInt32 Id;
        public String Name;
        public Int32 Lsb;
        public Int32 NumBits;
        public UInt32 Enum;
    }
}
