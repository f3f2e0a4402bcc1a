/*
 * Capability bits L at 1 and H at 2; both set together give 3.
 */
namespace TracePrintGenerated
{
    using System;

    [Flags]
    public enum E_RTP_CODEC_G723_CAPABILITY
    {
        H = 2,
        L = 1,
    }
}
