/*
 * Converts between 16-bit linear samples and the 8-bit A-law and u-law codes of G.711. Four
 * per-sample methods do the coding. The array methods run them over whole buffers, reading and
 * writing samples low byte first. Transcoding between A-law and u-law goes through the linear
 * value.
 */
namespace CommonUtils.Wave
{
    /// <summary>
    /// G.711 A-law and u-law coding (ITU-T G.711) of 16-bit little-endian PCM samples; one coded
    /// byte per sample.
    /// </summary>
    public static class WaveG711
    {
        /// <summary>
        /// The bias is added before the exponent search. The clip keeps the sample plus the bias
        /// within 15 bits: 32635 + 132 = 32767.
        /// </summary>
        const int UlawBias = 0x84;
        const int UlawClip = 32635;

        public static byte LinearToAlaw(short sample)
        {
            int pcm = sample;
            int mask = 0xD5;
            if (pcm < 0)
            {
                mask = 0x55;
                // A negative sample is folded with -1, so -1000 becomes 999. Mask 0x55 then leaves
                // the sign bit clear after the final XOR.
                pcm = -pcm - 1;
            }
            int seg = 0;
            // seg counts the bits of pcm above bit 7. For 1000, pcm >> 8 = 3, so seg is 2 and the
            // mantissa is (1000 >> 5) & 0x0F = 15, giving 0x2F ^ 0xD5 = 0xFA.
            for (int v = pcm >> 8; v > 0 && seg < 8; v >>= 1)
                seg++;
            if (seg >= 8)
                return (byte)(0x7F ^ mask);
            int aval = seg << 4;
            aval |= seg < 2 ? (pcm >> 4) & 0x0F : (pcm >> (seg + 3)) & 0x0F;
            return (byte)(aval ^ mask);
        }

        public static short AlawToLinear(byte value)
        {
            int a = value ^ 0x55;
            int t = (a & 0x0F) << 4;
            int seg = (a & 0x70) >> 4;
            if (seg == 0)
                t += 8;
            else if (seg == 1)
                t += 0x108;
            else
                t = (t + 0x108) << (seg - 1);
            // For 0xFA: a = 0xAF, seg is 2 and t = (240 + 0x108) << 1 = 1008; bit 7 of a is set,
            // so the result is positive.
            return (short)((a & 0x80) != 0 ? t : -t);
        }

        public static byte LinearToUlaw(short sample)
        {
            int pcm = sample;
            // An arithmetic right shift keeps a negative int's high bits set, so sign is 0x80
            // exactly for negative samples.
            int sign = (pcm >> 8) & 0x80;
            if (sign != 0)
                pcm = -pcm;
            if (pcm > UlawClip)
                pcm = UlawClip;
            pcm += UlawBias;
            int exponent = 7;
            for (int mask = 0x4000; (pcm & mask) == 0 && exponent > 0; mask >>= 1)
                exponent--;
            int mantissa = (pcm >> (exponent + 3)) & 0x0F;
            // For 1000: 1000 + 0x84 = 1132 has its top bit at 0x400, so the exponent is 3 and the
            // mantissa is (1132 >> 6) & 0x0F = 1. The inverted code is 0xCE, which UlawToLinear
            // turns back into 988.
            return (byte)~(sign | (exponent << 4) | mantissa);
        }

        public static short UlawToLinear(byte value)
        {
            int u = ~value & 0xFF;
            int t = ((u & 0x0F) << 3) + UlawBias;
            t <<= (u & 0x70) >> 4;
            return (short)((u & 0x80) != 0 ? UlawBias - t : t - UlawBias);
        }

        public static byte[] Convert16bitPcmToAlaw(byte[] input)
        {
            // An odd trailing byte is dropped. The bytes E8 03 make sample 1000.
            byte[] output = new byte[input.Length / 2];
            for (int i = 0; i < output.Length; i++)
                output[i] = LinearToAlaw((short)(input[2 * i] | input[2 * i + 1] << 8));
            return output;
        }

        public static byte[] Convert16bitPcmToUlaw(byte[] input)
        {
            byte[] output = new byte[input.Length / 2];
            for (int i = 0; i < output.Length; i++)
                output[i] = LinearToUlaw((short)(input[2 * i] | input[2 * i + 1] << 8));
            return output;
        }

        public static byte[] ConvertAlawTo16bitPcm(byte[] input)
        {
            byte[] output = new byte[input.Length * 2];
            for (int i = 0; i < input.Length; i++)
            {
                short s = AlawToLinear(input[i]);
                output[2 * i] = (byte)s;
                output[2 * i + 1] = (byte)(s >> 8);
            }
            return output;
        }

        public static byte[] ConvertUlawTo16bitPcm(byte[] input)
        {
            byte[] output = new byte[input.Length * 2];
            for (int i = 0; i < input.Length; i++)
            {
                short s = UlawToLinear(input[i]);
                output[2 * i] = (byte)s;
                output[2 * i + 1] = (byte)(s >> 8);
            }
            return output;
        }

        public static byte[] ConvertAlawToUlaw(byte[] input)
        {
            byte[] output = new byte[input.Length];
            for (int i = 0; i < input.Length; i++)
                output[i] = LinearToUlaw(AlawToLinear(input[i]));
            return output;
        }

        public static byte[] ConvertUlawToAlaw(byte[] input)
        {
            byte[] output = new byte[input.Length];
            for (int i = 0; i < input.Length; i++)
                output[i] = LinearToAlaw(UlawToLinear(input[i]));
            return output;
        }
    }
}
