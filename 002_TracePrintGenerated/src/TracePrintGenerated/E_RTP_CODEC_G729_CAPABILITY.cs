/*
 * Five capability bits from 1 to 0x10; A_DENY and B_DENY sit at 4 and 8, separate from A and B.
 */
namespace TracePrintGenerated
{
    using System;

    [Flags]
    public enum E_RTP_CODEC_G729_CAPABILITY
    {
        B = 2,
        A = 1,
        RC = 0x10,
        B_DENY = 8,
        A_DENY = 4,
    }
}
