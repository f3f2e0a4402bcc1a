using System;

namespace TracePrintGenerated
{
    /// <summary>
    /// Describes the contents of one information element. ContentsTypeId names a
    /// KerDefinesGeneratedTypes member and matters only when ContentsType is Type.
    /// </summary>
    public struct IEGeneratedDescriptor
    {
        public KerDefinesIEs Id;
        public CommonUtils.DefsGen.IEContentsType ContentsType;
        public int ContentsTypeId;

        public IEGeneratedDescriptor(KerDefinesIEs a_Id, CommonUtils.DefsGen.IEContentsType a_ContentsType, int a_ContentsTypeId)
        {
            Id = a_Id;
            ContentsType = a_ContentsType;
            ContentsTypeId = a_ContentsTypeId;
        }

        public static ValueType[] Desc;

        /// <summary>
        /// Every IE of KerDefinesIEs gets an entry. No layout of an IE body is known here, so each
        /// body is described as raw bytes and printed as a dump.
        /// </summary>
        static IEGeneratedDescriptor()
        {
            Array Ids = Enum.GetValues(typeof(KerDefinesIEs));
            System.Collections.Generic.List<ValueType> L = new System.Collections.Generic.List<ValueType>(Ids.Length);
            foreach (KerDefinesIEs Id in Ids)
            {
                if (Id != KerDefinesIEs.MAX)
                    L.Add(new IEGeneratedDescriptor(Id, CommonUtils.DefsGen.IEContentsType.Raw, 0));
            }
            Desc = L.ToArray();
        }
    }
}
