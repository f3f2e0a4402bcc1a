namespace CommonUtils
{
    /// <summary>
    /// The 32-bit header of an MPEG audio frame, as Mp3HeaderParser finds it.
    /// </summary>
    public class Mp3Header
    {
        static readonly int[,] BitRatesV1 = {
            { 0, 32, 64, 96, 128, 160, 192, 224, 256, 288, 320, 352, 384, 416, 448 },
            { 0, 32, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320, 384 },
            { 0, 32, 40, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320 } };
        static readonly int[,] BitRatesV2 = {
            { 0, 32, 48, 56, 64, 80, 96, 112, 128, 144, 160, 176, 192, 224, 256 },
            { 0, 8, 16, 24, 32, 40, 48, 56, 64, 80, 96, 112, 128, 144, 160 },
            { 0, 8, 16, 24, 32, 40, 48, 56, 64, 80, 96, 112, 128, 144, 160 } };
        static readonly int[] SampleRatesV1 = { 44100, 48000, 32000 };

        public readonly uint Raw;

        public Mp3Header(uint raw)
        {
            Raw = raw;
        }

        /// <summary>
        /// True when the word has the frame sync and no reserved version, layer, bitrate or
        /// sample rate index.
        /// </summary>
        public static bool Check(uint raw)
        {
            return (raw & 0xFFE00000) == 0xFFE00000
                && ((raw >> 19) & 3) != 1
                && ((raw >> 17) & 3) != 0
                && ((raw >> 12) & 15) != 15
                && ((raw >> 10) & 3) != 3;
        }

        /// <summary>
        /// MPEG version: 1, 2 or 2.5.
        /// </summary>
        public double Version
        {
            get
            {
                switch ((Raw >> 19) & 3)
                {
                    case 3: return 1;
                    case 2: return 2;
                    default: return 2.5;
                }
            }
        }

        /// <summary>
        /// Layer 1, 2 or 3.
        /// </summary>
        public int Layer
        {
            get { return 4 - (int)((Raw >> 17) & 3); }
        }

        /// <summary>
        /// Bit rate in kbit/s; 0 means free format.
        /// </summary>
        public int BitRate
        {
            get
            {
                int idx = (int)((Raw >> 12) & 15);
                return Version == 1 ? BitRatesV1[Layer - 1, idx] : BitRatesV2[Layer - 1, idx];
            }
        }

        public int SampleRate
        {
            get
            {
                int rate = SampleRatesV1[(Raw >> 10) & 3];
                return Version == 1 ? rate : (Version == 2 ? rate / 2 : rate / 4);
            }
        }

        /// <summary>
        /// 1 for single channel (mode 3), else 2.
        /// </summary>
        public int Channels
        {
            get { return ((Raw >> 6) & 3) == 3 ? 1 : 2; }
        }
    }
}
