/*
 * Bit-rate capability bits BR_128 at 1 and BR_96 at 2; both set together give 3.
 */
namespace TracePrintGenerated
{
    using System;

    [Flags]
    public enum E_RTP_CODEC_G728_CAPABILITY
    {
        BR_96 = 2,
        BR_128 = 1,
    }
}
