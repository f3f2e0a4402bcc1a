/*
 * Value types that describe a WAVE file: a chunk header, a data range in the file with a read
 * position, and a format chunk whose rates are derived from channel count, sample size and sample
 * rate. Check accepts only mono 8000 Hz PCM, A-law or µ-law.
 */
using System;
namespace CommonUtils.Wave {
    internal struct WaveChunkHead {
        public int Id;
        public int Size;

        public void Build(int id, int size) {
            Id = id;
            Size = size;
        }
    }

    internal struct WaveChannel {
        public long Base;       // Start of data offset in file
        public long Size;       // Size in bytes of data on file
        public long Position;   // Current offset in file at copy evaluation

        public int AvailableSize {
            // Bytes left from Position to the end of the range. Example: Base 44, Size 1000 and
            // Position 144 give 1000 - 100 = 900.
            get { return (int) ((Size - (Position - Base))); }
        }
        public void Flush() {
            Position = Base;
        }
    }

    internal struct WaveChunkFmt {
        public WaveCompression Compression;
        public short Channels;
        public int SampleRate;
        public int ByteRate;
        public short BlockAlignment;
        public short SampleBitSize;
        public short ExtraBytes;

        public int SampleSize {
            // Integer division, so 16-bit samples give 2 and 8-bit samples give 1.
            get { return SampleBitSize / 8; }
        }

        /// <summary>
        /// Example: BuildPcm(8000) gives 1 channel, ByteRate 1 * 2 * 8000 = 16000, BlockAlignment 2
        /// and SampleBitSize 16.
        /// </summary>
        public void Build(WaveCompression compression, int channels, int sampleSize, int sampleRate) {
            Compression = compression;
            Channels = ((short) (channels));
            SampleRate = sampleRate;
            ByteRate = ((Int32) (Channels * sampleSize * sampleRate));
            BlockAlignment = ((Int16) (Channels * sampleSize));
            SampleBitSize = ((Int16) (8 * sampleSize));
            ExtraBytes = 0;
        }

        public void BuildPcm(int sampleRate) {
            Build(WaveCompression.Pcm, 1, 2, sampleRate);
        }

        public void BuildG711ALaw() {
            Build(WaveCompression.G711ALaw, 1, 1, 8000);
        }

        public bool Check() {
            if (Compression != WaveCompression.Pcm &&
                Compression != WaveCompression.G711ALaw &&
                Compression != WaveCompression.G711uLaw) 
                return false;
            if (Channels != 1) 
                return false;
            if (SampleRate != 8000) 
                return false;
            return true;
        }

        /// <summary>
        /// Returns 0 for any compression other than the three listed.
        /// </summary>
        public static int GetSampleSize(WaveCompression comp) {
            switch (comp) {
                case WaveCompression.Pcm:
                    return 2;
                case WaveCompression.G711ALaw:
                case WaveCompression.G711uLaw:
                    return 1;
            }
            return 0;
        }
    }
}
