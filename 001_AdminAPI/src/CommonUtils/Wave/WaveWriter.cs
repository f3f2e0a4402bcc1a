/*
 * Writes audio samples to a stream, either as a headered wave file or as bare samples. Prepare
 * builds and checks Fmt from the WaveFileInfo, writes a 44-byte header with zero size placeholders
 * for wave output, and sets one write cursor per channel. WriteChannel then places each channel's
 * samples into interleaved frames and counts the bytes per channel. Finalize must come last: it
 * derives the data size from those counts and seeks back to patch the two size fields, so the
 * stream must allow seeking.
 */
using System.IO;

namespace CommonUtils.Wave
{
    public class WaveWriter : BinaryWriter
    {
        private WaveFileInfo Info;
        
        private WaveChannel[] Channels;
        private bool Prepared;
        
        private long FmtSize;
        
        private long DataSize;
        private long DataPosition;       
        
        internal WaveChunkFmt Fmt;

        public WaveWriter(WaveFileInfo info)
            : base(info.Stream)
        {
            this.Info = info;
        }
        
        /// <summary>
        /// Builds and checks a format from the info the same way Prepare does, without touching the
        /// stream, so Convert can refuse a target before writing.
        /// </summary>
        public static  WaveResult           CheckSupport(WaveFileInfo info)
        {
            var fmt = new WaveChunkFmt();
            fmt.Build(info.Compression, info.Channels, WaveChunkFmt.GetSampleSize(info.Compression), info.SampleRate);
            
            if (!fmt.Check()) 
                return WaveResult.FmtUnsupported;

            return WaveResult.Ok;
        }
        
        public  WaveResult Prepare()
        {
            Init();
            
            Fmt.Build(Info.Compression, Info.Channels, WaveChunkFmt.GetSampleSize(Info.Compression), Info.SampleRate);
            
            if (!Fmt.Check()) 
                return WaveResult.FmtUnsupported;

            if (Info.Wave)
                PrepareChunks();
            
            InitChannels();
            Prepared = true;
            
            return WaveResult.Ok;
        }
        
        /// <summary>
        /// For wave output the data size is taken from what the channels received.
        /// </summary>
        public WaveResult Finalize()
        {
            if (Info.Wave)
            {
                ComputeDataSize();
                FinalizeChunks(DataSize);
            }

            // Leaves the stream rewound to offset 0.
            BaseStream.Position = 0;

            return WaveResult.Ok;
        }
        /// <summary>
        /// Same as Finalize, but the caller supplies the data size instead of having it computed
        /// from the channels.
        /// </summary>
        public WaveResult Finalize(long size)
        {
            if (Info.Wave)
            {
                FinalizeChunks(size);
            }

            BaseStream.Position = 0;

            return WaveResult.Ok;
        }
        
        /// <summary>
        /// Does nothing when not prepared, for a channel index past the end, or for null or empty
        /// data.
        /// </summary>
        public  void WriteChannel(int channel, byte[] data)
        {
            if (!Prepared)
                return;

            if (channel >= Channels.Length)
                return;
            
            if (data == null)
                return;
            
            if (data.Length == 0)
                return;

            // One channel: samples are contiguous, so the block is written as is.
            if (Channels.Length == 1)
            {
                BaseStream.Position = Channels[channel].Position;
                Write(data);
                Channels[channel].Position += data.Length;
                Channels[channel].Size     += data.Length;
                return;
            }
            
            int i;
            int offset;
            // Number of whole samples in the block; leftover bytes are handled after the loop.
            int count = data.Length / Fmt.SampleSize;
            
            for (offset = 0; offset < count * Fmt.SampleSize; offset += Fmt.SampleSize)
            {
                BaseStream.Position = Channels[channel].Position;
                for (i = 0; i < Fmt.SampleSize; i++)
                    Write(data[offset + i]);
                Channels[channel].Position += Fmt.BlockAlignment;
            }
            Channels[channel].Size += (count * Fmt.SampleSize);
            
            // A trailing partial sample is padded with zero bytes to a full one: with sample size
            // 2 and 5 bytes, two samples are written, then byte 5 plus one zero.
            if (count * Fmt.SampleSize < data.Length)
            {
                BaseStream.Position = Channels[channel].Position;
                for (i = count * Fmt.SampleSize; i < (count + 1) * Fmt.SampleSize; i++)
                    if (i < data.Length)
                        Write(data[i]);
                    else
                        Write((byte)0);
                Channels[channel].Position += Fmt.BlockAlignment;
                Channels[channel].Size     += Fmt.SampleSize;                
            }
        }
        
        private void WriteChunkHead(int id, int size)
        {
            this.Write(id);
            this.Write(size);
        }
        /// <summary>
        /// Outer header with a size of 0, patched later by FinalizeChunks.
        /// </summary>
        private void WriteHeader()
        {
            WriteChunkHead(1179011410, 0);
            
            int chunkId = 1163280727;
            Write(chunkId);
        }
        /// <summary>
        /// Always a plain 16-byte format chunk with no extension, which puts the data chunk at a
        /// fixed offset.
        /// </summary>
        private void WriteChunkFmt()
        {
            FmtSize = 16;
            WriteChunkHead(544501094, 16);
            Write((ushort) Fmt.Compression);
            Write(Fmt.Channels);
            Write(Fmt.SampleRate);
            Write(Fmt.ByteRate);
            Write(Fmt.BlockAlignment);
            Write(Fmt.SampleBitSize);
        }
        private void WriteChunkData()
        {
            WriteChunkHead(1635017060, 0);
            // 36 = 12-byte outer header + 8-byte head + 16-byte format body; samples begin 8 bytes
            // further, at 44.
            DataPosition = 8 + FmtSize + 8 + 4;
        }

        private void PrepareChunks()
        {
            WriteHeader();
            WriteChunkFmt();
            WriteChunkData();
        }
        private void FinalizeChunks(long dataSize)
        {
            // Outer size counts format chunk, data chunk and form id: for 1000 data bytes 8 + 16 +
            // 1008 + 4 = 1036, written at offset 4, with the data size written at offset 40.
            long waveSize = 8 + FmtSize + (8 + dataSize) + 4;
            
            BaseStream.Position = 4;
            this.Write((int)waveSize);
            
            BaseStream.Position = DataPosition + 4;
            this.Write((int)dataSize);
        }
        
        /// <summary>
        /// Flushes before rewinding so bytes still buffered land where they were meant to go.
        /// </summary>
        private void Init()
        {
            Prepared = false;
            
            FmtSize = 0;
                        
            DataSize = 0;
            DataPosition = 0;
                        
            Flush();
            BaseStream.Position = 0;
        }
        private void InitChannels()
        {
            Channels = new WaveChannel[Fmt.Channels];
            for (int i = 0; i < Channels.Length; i++)
            {
                // Channel i starts i * SampleSize bytes into the first frame; with headers it
                // also skips the 8-byte data chunk head, at DataPosition + 8 = 44.
                Channels[i].Base = i * Fmt.SampleSize;
                if (Info.Wave)   
                    Channels[i].Base += DataPosition + 8;
                
                Channels[i].Size = 0;
                Channels[i].Position = Channels[i].Base;
            }
        }
        
        /// <summary>
        /// Takes the largest byte count of any channel and multiplies it by the channel count;
        /// stereo channels at 4000 and 3998 give 8000.
        /// </summary>
        private void ComputeDataSize()
        {
            for (int i = 0; i < Channels.Length; i++)
            {
                if (Channels[i].Size > DataSize)
                    DataSize = Channels[i].Size;
            }
            DataSize = DataSize * Channels.Length;
        }
    }
}
