/*
 * Four-byte chunk identifiers of the RIFF WAVE format, each held as a single 32-bit integer so
 * that an identifier can be checked with one integer comparison instead of four byte comparisons.
 */
namespace CommonUtils.Wave
{
    static class WaveChunkId
    {
        public const int Riff = 0x46464952;
        public const int Wave = 0x45564157;

        public const int Data = 0x61746164;
        public const int Fmt = 0x20746D66;
        public const int Fact = 0x74636166;
        public const int WaveList = 0x6C564157;
        public const int Silent = 0x746E6C73;

        public const int Cue = 0x20657563;
        public const int PlayList = 0x746E6C73;
        public const int AssociatedDataList = 0x746E696C;

        public const int Label = 0x6C62616C;
        public const int Note = 0x65746F6E;
        public const int LabeledText = 0x7478746C;

        public const int Sampler = 0x6C706D73;
        public const int Instrument = 0x7478746C;
    }

}
