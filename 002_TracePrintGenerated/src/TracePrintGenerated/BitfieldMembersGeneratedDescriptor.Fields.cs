namespace TracePrintGenerated
{
    /// <summary>
    /// Fields of one bit-field member: the owning flags type, the printed name, the lowest bit, the
    /// width in bits and the type that prints a wider field's value (MAX for a one-bit flag). The
    /// table itself is filled by the static constructor in BitfieldMembersGeneratedDescriptor.cs.
    /// </summary>
    public partial struct BitfieldMembersGeneratedDescriptor
    {
        public KerDefinesGeneratedTypes IdBitfield;
        public string Name;
        public int LowBit;
        public int Width;
        public KerDefinesGeneratedTypes ValueType;

        public static System.ValueType[] Desc;

        public BitfieldMembersGeneratedDescriptor(KerDefinesGeneratedTypes a_IdBitfield, string a_Name, int a_LowBit, int a_Width, KerDefinesGeneratedTypes a_ValueType)
        {
            IdBitfield = a_IdBitfield;
            Name = a_Name;
            LowBit = a_LowBit;
            Width = a_Width;
            ValueType = a_ValueType;
        }
    }
}
