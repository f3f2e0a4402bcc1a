/*
 * Names numeric trace address slots from 0 to 18. Values 5 to 7 have no member, and MAX is 19, one
 * past the highest value.
 */
namespace TracePrintGenerated {
    public enum KerDefinesTraceAddresses {
        SwChannel = 18,
        Q931_Cr = 17,
        Q931_Ces = 16,
        Q931_Tei = 15,
        Q931_Sapi = 14,
        ZenlavikTid = 13,
        ZenlavikType = 12,
        MsgbRef = 11,
        CoreId = 10,
        DestHnd = 9,
        SrcHnd = 8,
        PhAddr = 4,
        Port = 3,
        DstHnd = 2,
        Tid = 1,
        Cr = 0,
        MAX = 19,
    }
}
