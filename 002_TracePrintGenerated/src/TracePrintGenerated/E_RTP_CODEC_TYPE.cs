/*
 * Codec media kinds valued 0 to 3, with AUDIO at zero; MAX is 4.
 */
namespace TracePrintGenerated
{
    public enum E_RTP_CODEC_TYPE
    {
        VIDEO = 1,
        IMAGE = 2,
        AUDIO = 0,
        MAX = 4,
        CONTROL = 3,
    }
}
