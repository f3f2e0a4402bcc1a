/*
 * Types for wave audio: a compression tag, result codes for conversion and for header parsing, and
 * a struct that carries the parsed format together with the open Stream it came from.
 */
using System.IO;

namespace CommonUtils.Wave
{
    /// <summary>
    /// The numbers are not contiguous (2 jumps to 6, 7 to 17), so casting an arbitrary int can give
    /// a value with no named member.
    /// </summary>
    public enum WaveCompression
    {
        Unknown = 0,
        Pcm = 1,
        MsAdpcm = 2,
        G711ALaw = 6,
        G711uLaw = 7,
        ImaAdpcm = 17,
        G723Adpcm = 20,
        G721Adpcm = 64
    }

    public enum WaveConvertorResult
    {
        Ok = 0,
        SourceFileError = 1,
        DestinationFileError = 2,
        UnsupportedConversion = 3
    }

    public struct WaveFileInfo
    {
        public bool Wave;
        public WaveCompression Compression;
        public int Channels;
        public int SampleRate;
        /// <summary>
        /// Stream is a reference, so every copy of this struct shares one stream object, and
        /// disposing it through one copy affects all of them.
        /// </summary>
        public Stream Stream;
    }

    public enum WaveResult
    {
        Ok = 0,
        StreamError = 1,
        HeaderError = 2,
        ChunkError = 3,
        FmtError = 4,
        FmtMissing = 5,
        FmtUnsupported = 6,
        DataMissing = 7
    }
}
