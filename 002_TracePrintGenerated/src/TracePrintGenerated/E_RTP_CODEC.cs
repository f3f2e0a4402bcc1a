/*
 * Codec identifiers valued 0 to 20, with PCMU at zero, covering audio, video, image and event
 * codecs; the values are contiguous though listed out of order, so MAX at 0x15 equals the count.
 */
namespace TracePrintGenerated
{
    public enum E_RTP_CODEC
    {
        GSM_EFR = 10,
        GSM_FR = 9,
        G729 = 8,
        G726_40 = 6,
        G726_32 = 5,
        G726_24 = 4,
        G726_16 = 3,
        MAX = 0x15,
        G722 = 20,
        MPEG12 = 0x13,
        L16_MONO = 0x12,
        L16_STEREO = 0x11,
        ILBC = 0x10,
        T38 = 15,
        H264 = 14,
        H263 = 13,
        JPEG = 12,
        TELEPHONE_EVENT = 11,
        G728 = 7,
        G723 = 2,
        PCMA = 1,
        PCMU = 0,
    }
}
