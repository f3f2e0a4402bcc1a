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
        /// The IEs whose body layout is known, with the type of their contents (an IE may hold
        /// several values of it, one after another).
        /// </summary>
        static readonly object[,] Typed =
        {
            { KerDefinesIEs.CP_IE_CR, KerDefinesGeneratedTypes.CP_CR },
            { KerDefinesIEs.CP_IE_RELATED_CR, KerDefinesGeneratedTypes.CP_CR },
            { KerDefinesIEs.CP_IE_TID, KerDefinesGeneratedTypes.CP_TID },
            { KerDefinesIEs.CP_IE_JOIN_TRANS_ID, KerDefinesGeneratedTypes.CP_TID },
            { KerDefinesIEs.IE_PS_VIRT_ADDR, KerDefinesGeneratedTypes.PS_T_VIRT_ADDR },
            { KerDefinesIEs.CCR_IE_ADR, KerDefinesGeneratedTypes.CCR_S_ADR },
            { KerDefinesIEs.CC_IE_ADR, KerDefinesGeneratedTypes.CC_S_ADR },
            { KerDefinesIEs.CC_IE_DEST_INFO, KerDefinesGeneratedTypes.IE_S_DEST_INFO },
            { KerDefinesIEs.CC_IE_DESTINATION_ID, KerDefinesGeneratedTypes.CC_S_DEST },
            { KerDefinesIEs.CC_IE_DESTINATION_ID_EX, KerDefinesGeneratedTypes.IE_S_DEST_ID_EX },
            { KerDefinesIEs.CC_IE_DESTINATION_TIMER, KerDefinesGeneratedTypes.IE_S_DEST_TIMER },
            { KerDefinesIEs.CP_IE_CALLING_ADDRESS, KerDefinesGeneratedTypes.CP_S_CALL_ADDRESS },
            { KerDefinesIEs.CP_IE_CALLED_ADDRESS, KerDefinesGeneratedTypes.CP_S_CALL_ADDRESS },
            { KerDefinesIEs.CP_IE_ORIGIN_ADDRESS, KerDefinesGeneratedTypes.CP_S_CALL_ADDRESS },
        };

        /// <summary>
        /// Every IE of KerDefinesIEs gets an entry. The IEs of Typed print their values; of the
        /// others no layout is known, so each body is described as raw bytes and printed as a dump.
        /// </summary>
        static IEGeneratedDescriptor()
        {
            Array Ids = Enum.GetValues(typeof(KerDefinesIEs));
            System.Collections.Generic.List<ValueType> L = new System.Collections.Generic.List<ValueType>(Ids.Length);
            foreach (KerDefinesIEs Id in Ids)
            {
                if (Id == KerDefinesIEs.MAX)
                    continue;
                int T = -1;
                for (int i = 0; i < Typed.GetLength(0); i++)
                    if ((KerDefinesIEs)Typed[i, 0] == Id)
                        T = (int)(KerDefinesGeneratedTypes)Typed[i, 1];
                if (T >= 0)
                    L.Add(new IEGeneratedDescriptor(Id, CommonUtils.DefsGen.IEContentsType.Type, T));
                else
                    L.Add(new IEGeneratedDescriptor(Id, CommonUtils.DefsGen.IEContentsType.Raw, 0));
            }
            Desc = L.ToArray();
        }
    }
}
