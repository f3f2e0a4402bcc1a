/*
 * Byte sizes for the wave format: tag, format chunk bounds, chunk header.
 */
namespace CommonUtils.Wave
{
    static class WaveConst
    {
        public const int RiffSize = 4;
        public const int FmtSizeMin = 16;
        public const int FmtSize = 18;
        public const int ChunkHeadSize = 8;
    }
}
