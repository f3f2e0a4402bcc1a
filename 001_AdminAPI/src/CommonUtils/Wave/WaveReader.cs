/*
 * Reads audio samples from a stream, either by walking the chunks of a headered wave file or by
 * treating the whole stream as raw samples of a caller-given format. Prepare must run first: it
 * resets all offsets, fills Fmt, locates the sample data and sets up one cursor per channel; until
 * it succeeds, EndOfChannel reports the end and ReadChannel returns null. ReadChannel hands out
 * one channel's bytes in blocks capped at the grid size and seeks BaseStream before every read, so
 * calls for different channels can be interleaved.
 */
using System.IO;

namespace CommonUtils.Wave
{
    public class WaveReader : BinaryReader
    {
        private WaveFileInfo Info;
        /// <summary>
        /// Id and size of the chunk head read last; ReadHeader, ReadChunkHead and ReadChunkFmt all
        /// share it.
        /// </summary>
        private WaveChunkHead ReadChunk;
        
        private WaveChannel[] Channels;
        private bool Prepared;
        /// <summary>
        /// Largest number of bytes one ReadChannel call returns.
        /// </summary>
        private int DataGrid;
        
        private long FileSize;
        
        /// <summary>
        /// WavePosition is the offset just after the outer header and WaveSize the byte count after
        /// it; together they bound every inner chunk.
        /// </summary>
        private long WaveSize;
        private long WavePosition;
        
        /// <summary>
        /// Offsets of the chunk heads; zero means not found, which cannot clash with a real chunk
        /// since chunks start after the 12-byte header.
        /// </summary>
        private long FmtPosition;
        private long FmtSize;
        
        private long DataSize;
        private long DataPosition;
        internal  WaveChunkFmt Fmt;


        public WaveReader(WaveFileInfo info, int grid)
            : base(info.Stream)
        {
            this.Info  = info;
            this.DataGrid = grid;
            // Stream length is taken once here; ReadHeader uses it to reject short or truncated
            // files.
            this.FileSize = BaseStream.Length;
        }
        
        public  WaveResult Prepare()
        {
            Init();
            
            if (Info.Wave)
            {
                WaveResult res = WalkChunks();
                if (res != WaveResult.Ok)
                    return res;
            }
            else
            {
                // Raw input: the format is built from the caller's values and checked the same way
                // a parsed format chunk is.
                Fmt.Build(Info.Compression, Info.Channels, WaveChunkFmt.GetSampleSize(Info.Compression), Info.SampleRate);
            
                if (!Fmt.Check()) 
                    return WaveResult.FmtUnsupported;
                
                // With no header the whole file is sample data and data starts at offset 0.
                DataSize = FileSize;
            }
            
            InitChannels();
            Prepared = true;   
            
            return WaveResult.Ok;
        }
        
        public  bool EndOfChannel(int channel)
        {
            if (!Prepared)
                return true;

            if (channel >= Channels.Length)
                return true;
            
            int size = Channels[channel].AvailableSize;            
            if (size <= 0)
                return true;

            return false;
        }
        public  byte[] ReadChannel(int channel)
        {
            if (!Prepared)
                return null;

            if (channel >= Channels.Length)
                return null;
            
            int size = Channels[channel].AvailableSize;
            if (size <= 0)
                return null;
                        
            // Caps the block at DataGrid; callers keep reading until EndOfChannel reports the end.
            if (size > DataGrid)
                size = DataGrid;
            
            byte[] buffer;

            // With one channel the samples are contiguous, so the block is read in one call.
            if (Channels.Length == 1)
            {
                BaseStream.Position = Channels[channel].Position;
    
                buffer = this.ReadBytes(size);
                Channels[channel].Position += buffer.Length;
                return buffer;
            }
            
            buffer = new byte [size];
            byte i;
            int offset;
            
            // Interleaved data: one sample is copied per frame, then the cursor jumps a whole
            // frame. With stereo 16-bit, sample size 2 and alignment 4, channel 1 takes bytes 2-3,
            // 6-7 and so on of the data.
            for (offset = 0; offset < size; offset += Fmt.SampleSize)
            {
                BaseStream.Position = Channels[channel].Position;
                for (i = 0; i < Fmt.SampleSize; i++)
                    buffer[offset + i] = this.ReadByte();
                Channels[channel].Position += Fmt.BlockAlignment;
            }
            return buffer;
        }
                
        /// <summary>
        /// Reads the 8-byte head at the current position and rejects a negative size or a chunk
        /// whose head plus body runs past the end of the outer region, e.g. a head at 36 with size
        /// 1000 ends at 1044.
        /// </summary>
        private bool ReadChunkHead(long position)
        {
            ReadChunk.Id   = ReadInt32();
            ReadChunk.Size = ReadInt32();

            // chunk.Size invalido
            if (ReadChunk.Size < 0)
                return false;
            if ((position + ReadChunk.Size + 8) > (WaveSize + WavePosition))
                return false;
            
            return true;
        }
        /// <summary>
        /// Checks that the file holds at least 8 bytes, starts with the expected id, declares a
        /// size no larger than the file and at least 4, and carries the expected form id;
        /// afterwards the stream sits at offset 12.
        /// </summary>
        private bool ReadHeader()
        {
            // arquivo nao possui nem o header
            if (FileSize < 8)
                return false;
            
            ReadChunk.Id   = ReadInt32();
            if (ReadChunk.Id != 1179011410)
                return false;
            
            ReadChunk.Size = ReadInt32();
            if (FileSize < ReadChunk.Size)
                return false;
            
            // chunk.Size arquivo igual a 0
            // ou menor que 4
            if (ReadChunk.Size < 4)
                return false;
               
            int chunkId = ReadInt32();
            if (chunkId != 1163280727)
                return false;
            
            // The declared size includes the 4-byte form id just read, so the chunk area is 4
            // bytes smaller.
            WaveSize = ReadChunk.Size - 4;
            WavePosition = BaseStream.Position;
            
            return true;
        }
        /// <summary>
        /// A format chunk needs at least 16 bytes; exactly 16 is the plain layout, otherwise it
        /// needs at least 18 and the extension count must fit. The extension bytes themselves are
        /// not read, because WalkChunks seeks past the chunk.
        /// </summary>
        private bool ReadChunkFmt()
        {
            if (ReadChunk.Size < 16)
                return false;
            
            Fmt.Compression   = (WaveCompression) ReadInt16();
            Fmt.Channels      = ReadInt16();
            Fmt.SampleRate    = ReadInt32();
            Fmt.ByteRate      = ReadInt32();
            Fmt.BlockAlignment = ReadInt16();
            Fmt.SampleBitSize  = ReadInt16();
            
            if (ReadChunk.Size == 16)
                return true;
            
            if (ReadChunk.Size < 18)
                return false;
            
            Fmt.ExtraBytes = ReadInt16();
            //HACK: Sim, as vezes sobra um lixo no final do FMT e por isso invalida tudo...
            if (ReadChunk.Size < (18 + Fmt.ExtraBytes))
                return false;
                        
            return true;
        }
        /// <summary>
        /// Steps through the chunks from offset 0, failing on the first bad head, and needs both
        /// the format chunk and the data chunk somewhere in the file.
        /// </summary>
        private  WaveResult WalkChunks()
        {
            BaseStream.Position = 0;
            if (!ReadHeader())
                return WaveResult.HeaderError;
            
            long position = WavePosition;
            while (position + 8 < WaveSize + WavePosition)
            {
                if (!ReadChunkHead(position))
                    return WaveResult.ChunkError;
                
                // The first id parses the format chunk into Fmt and checks it; the second only
                // notes where the sample data is and how long; other chunks are skipped.
                switch (ReadChunk.Id)
                {
                    case 544501094:
                        FmtPosition = position;
                        FmtSize     = ReadChunk.Size;                          
                        if (!ReadChunkFmt())
                            return WaveResult.FmtError;
                        if (!Fmt.Check())
                            return WaveResult.FmtUnsupported;
                        break;
                    case 1635017060:
                        DataPosition = position;
                        DataSize     = ReadChunk.Size;                          
                        break;
                }
                // Chunk bodies are word-aligned, so an odd size is padded: size 17 moves the next
                // head 18 + 8 = 26 bytes on.
                position += ((ReadChunk.Size + 1) & ~1);
                position += 8;
                BaseStream.Position = position;
            }
            
            // An offset still zero after the walk means that chunk never appeared.
            if (FmtPosition == 0)
                return WaveResult.FmtMissing;
            if (DataPosition == 0)
                return WaveResult.DataMissing;
            
            return WaveResult.Ok;
        }
        
        /// <summary>
        /// Resets every offset so a repeated Prepare starts from scratch.
        /// </summary>
        private void Init()
        {
            Prepared = false;
            
            BaseStream.Position = 0; 
            
            WavePosition = 0;
            WaveSize = 0;
            
            FmtPosition = 0;
            FmtSize = 0;
            
            DataPosition = 0;                        
            DataSize = 0;
        }
        /// <summary>
        /// Each channel starts index times the sample size into the first frame, shifted past the
        /// 8-byte data chunk head for wave files; each gets an equal share, e.g. 8000 data bytes in
        /// stereo give 4000 per channel.
        /// </summary>
        private void InitChannels()
        {
            Channels = new WaveChannel[Fmt.Channels];
            for (int i = 0; i < Channels.Length; i++)
            {
                Channels[i].Base = i * Fmt.SampleSize;
                if (Info.Wave)
                    Channels[i].Base += DataPosition + 8;
                Channels[i].Size = DataSize / Fmt.Channels;
                Channels[i].Position = Channels[i].Base;
            }
        }

    }
}
