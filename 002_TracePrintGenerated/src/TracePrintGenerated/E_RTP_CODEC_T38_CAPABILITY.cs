/*
 * Seven T.38 capability bits from 0x01 to 0x40; they combine with |, so TCF_LOCAL | EC_FEC is 5.
 */
namespace TracePrintGenerated
{
    using System;

    [Flags]
    public enum E_RTP_CODEC_T38_CAPABILITY
    {
        TRANSCODING_JBIG = 0x40,
        TRANSCODING_MMR = 0x20,
        FILL_BIT_REMOVAL = 0x10,
        EC_REDUNDANCY = 8,
        EC_FEC = 4,
        TCF_TRANSFER = 2,
        TCF_LOCAL = 1,
    }
}
