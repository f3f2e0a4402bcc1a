using System;

namespace TracePrintGenerated
{
/// <summary>
/// One entry ties a generated structure type and one of its fields to the trace address that field
/// is logged under.
/// </summary>
public struct TraceAddressGeneratedDescriptor
{
public KerDefinesGeneratedTypes StructureTypeId;
public String Field;
public KerDefinesTraceAddresses Address;
/// <summary>
/// crfeation of element data
/// </summary>
/// <param name="a_StructureTypeId">Type of structures</param>
/// <param name="a_Field">string format string and arguments for it</param>
/// <param name="a_Address">enum description of corresponding address</param>
public TraceAddressGeneratedDescriptor(KerDefinesGeneratedTypes a_StructureTypeId, string a_Field, KerDefinesTraceAddresses a_Address)
{
StructureTypeId = a_StructureTypeId;
Field = a_Field;
Address = a_Address;
}
/// <summary>
/// Holds boxed descriptor entries; it is empty, so any lookup over it finds nothing.
/// </summary>
public static System.ValueType[] Desc = new System.ValueType[]
{
};
}
}
