/*
 * Converts one audio file into another, between 16-bit PCM and the two G.711 companded formats,
 * where either side may be a headered wave file or raw samples in a format the caller names.
 * Callers open a source with OpenSrc and a destination with OpenDst, then call Convert. Convert
 * lets WaveReader parse or describe the source, asks WaveWriter whether the target format can be
 * built, picks one byte-array converter, and pumps blocks of channel 0 from reader to writer. Each
 * stage records its outcome in SrcResult, DstResult or Result, ShowResult turns the first non-Ok
 * one into a localized message box, and Convert closes both streams before it returns.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace CommonUtils.Wave
{
    public class WaveConvertor
    {
        /// <summary>
        /// Format description and open stream for each side; OpenSrc and OpenDst fill them and
        /// Convert hands them to the reader and the writer.
        /// </summary>
        private WaveFileInfo Src;
        private WaveFileInfo Dst;
        
        private WaveReader Reader;
        private WaveWriter Writer;
        
        private string SrcFileName;
        private string DstFileName;
        
        /// <summary>
        /// Outcome codes that ShowResult checks in the order SrcResult, DstResult, Result; each
        /// Open and each Convert first resets the codes it touches to Ok.
        /// </summary>
        private WaveResult      SrcResult;
        private WaveResult      DstResult;
        private WaveConvertorResult   Result;

        /// <summary>
        /// Signature of the per-block converter: it takes one block of source bytes and returns the
        /// bytes to write, which may be the same array.
        /// </summary>
        private delegate byte[] ConvertorDelegate(byte[] input);
        private event ConvertorDelegate ConvertData;
        
        public WaveConvertor()
        {
        }
        
        /// <summary>
        /// Closes both streams and drops the reader or writer built on them, so a later Convert
        /// reports a file error until the files are opened again.
        /// </summary>
        public  void Close()
        {
            if (Src.Stream != null)
            {
                Src.Stream.Close();
                Src.Stream = null;
                Reader = null;
            }
            if (Dst.Stream != null)
            {
                Dst.Stream.Close();
                Dst.Stream = null;
                Writer= null;
            }
        }
        /// <summary>
        /// Closes whichever streams are open but keeps the references; Convert calls it on every
        /// exit path.
        /// </summary>
        private void StreamClose()
        {
            if (Src.Stream!=null)
                Src.Stream.Close();
            if (Dst.Stream!=null)
                Dst.Stream.Close();
        }
        
        /// <summary>
        /// Stores the format the caller claims and opens the file read-only; when formatAsWave is
        /// true the reader takes the real format from the file instead. An open failure sets
        /// StreamError and does not assign Src.Stream, which Convert then reports as
        /// SourceFileError.
        /// </summary>
        private void OpenSrc(string name, bool formatAsWave, WaveCompression compression, int channels, int sampleRate)
        {
            SrcFileName = name;
            SrcResult = WaveResult.Ok;
            
            Src.Wave = formatAsWave;
            Src.Compression = compression;
            Src.Channels    = channels;
            Src.SampleRate  = sampleRate;

            try
            {
                Src.Stream = new FileStream(name, FileMode.Open, FileAccess.Read);            
            }           
            catch 
            {
                SrcResult = WaveResult.StreamError;
            }
        }
        /// <summary>
        /// Headered source: Unknown compression and zero channels and rate are placeholders,
        /// because the reader reads the format from the file's own format chunk.
        /// </summary>
        public  void OpenSrc(string name)
        {
            OpenSrc(name, true, WaveCompression.Unknown, 0, 0);
        }
        /// <summary>
        /// Raw source with no header: the format given here is all the reader knows, and every byte
        /// of the file is taken as sample data.
        /// </summary>
        public void OpenSrc(string name, WaveCompression compression, int channels, int sampleRate)
        {
            OpenSrc(name, false, compression, channels, sampleRate);
        }
        
        /// <summary>
        /// FileMode.Create empties an existing file; ReadWrite access lets the writer seek back
        /// later to patch the header size fields.
        /// </summary>
        public void OpenDst(string name, bool formatAsWave, WaveCompression compression, int channels, int sampleRate)
        {
            DstFileName = name;
            DstResult = WaveResult.Ok;
            
            Dst.Wave = formatAsWave;
            Dst.Compression = compression;
            Dst.Channels    = channels;
            Dst.SampleRate  = sampleRate;
            
            try
            {
                Dst.Stream = new FileStream(name, FileMode.Create, FileAccess.ReadWrite);            
            }           
            catch 
            {
                DstResult = WaveResult.StreamError;
            }
        }
       
        /// <summary>
        /// Returns true only when every stage ends Ok; on false, Result, SrcResult or DstResult
        /// tells which stage stopped and ShowResult can report it.
        /// </summary>
        public  bool Convert()
        {
            bool convertResult = false;
            
            Result = WaveConvertorResult.Ok;

            if (Src.Stream == null)
            {
                Result = WaveConvertorResult.SourceFileError;
            }                
            else if (Dst.Stream == null)
            {
                Result = WaveConvertorResult.DestinationFileError;
            }                
            else
            {
                // 4096 is the most bytes a single ReadChannel call returns, so the loop below
                // converts the file in blocks of at most that size.
                Reader = new WaveReader(Src, 4096); 
                
                SrcResult = Reader.Prepare();
                if (SrcResult == WaveResult.Ok)
                {
                    // Rejects an unbuildable destination format before the writer is created and
                    // any header is written.
                    DstResult = WaveWriter.CheckSupport(Dst);
                    if (DstResult == WaveResult.Ok)
                    {
                        // Chame a funcao aqui usada no case evitando chamadas a WaveG711 durante 
                        // o While mais embaixo fazendo loop e chamada de funcao. Foi o primeiro 
                        // e rapido passo a diminuir a carga no processador.....
                        // Alem disso eh mais elegante, mantenha, mantenha....
                        
                        ConvertData = null;
                        
                        // Source format comes from the file or the caller, target format from
                        // OpenDst; any pair not matched below leaves ConvertData null, e.g. PCM at
                        // 44100 Hz to A-law, and ends as UnsupportedConversion.
                        switch (Reader.Fmt.Compression)
                        {
                            case WaveCompression.Pcm:
                                switch (Dst.Compression)
                                {
                                    case WaveCompression.Pcm:
                                        // PCM to PCM only copies bytes, with no resampling, so the
                                        // rates must match: 16000 to 16000 passes, 16000 to 8000
                                        // is refused.
                                        if (Reader.Fmt.SampleRate == Dst.SampleRate)
                                            ConvertData = new ConvertorDelegate(ConvertorDummy);
                                        break;
                                    case WaveCompression.G711ALaw:
                                        // The G.711 encoders are used only on 8000 Hz, 16-bit PCM
                                        // input; an 8-bit or 44100 Hz source is refused.
                                        if ((Reader.Fmt.SampleRate == 8000) && (Reader.Fmt.SampleBitSize == 16))
                                            ConvertData = new ConvertorDelegate(WaveG711.Convert16bitPcmToAlaw);
                                        break;
                                    case WaveCompression.G711uLaw:
                                        if ((Reader.Fmt.SampleRate == 8000) && (Reader.Fmt.SampleBitSize == 16))
                                            ConvertData = new ConvertorDelegate(WaveG711.Convert16bitPcmToUlaw);
                                        break;                        
                                }
                                break;
                            case WaveCompression.G711ALaw:
                                switch (Dst.Compression)
                                {
                                    case WaveCompression.Pcm:
                                        // Decoded output is 16-bit PCM at 8 kHz, so the
                                        // destination must declare 8000 Hz.
                                        if (Dst.SampleRate == 8000)
                                            ConvertData = new ConvertorDelegate(WaveG711.ConvertAlawTo16bitPcm);
                                        break;                        
                                    case WaveCompression.G711ALaw:
                                        // Same companding on both sides, so bytes pass through
                                        // unchanged.
                                        ConvertData = new ConvertorDelegate(ConvertorDummy);
                                        break;                        
                                    case WaveCompression.G711uLaw:
                                        ConvertData = new ConvertorDelegate(WaveG711.ConvertAlawToUlaw);
                                        break;                        
                                }
                                break;
                            case WaveCompression.G711uLaw:
                                switch (Dst.Compression)
                                {
                                    case WaveCompression.Pcm:
                                        if (Dst.SampleRate == 8000)
                                            ConvertData = new ConvertorDelegate(WaveG711.ConvertUlawTo16bitPcm);
                                        break;                        
                                    case WaveCompression.G711ALaw:
                                        ConvertData = new ConvertorDelegate(WaveG711.ConvertUlawToAlaw);
                                        break;                        
                                    case WaveCompression.G711uLaw:
                                        ConvertData = new ConvertorDelegate(ConvertorDummy);
                                        break;                        
                                }
                                break;
                        }
                        
                        if (ConvertData == null)
                        {
                            Result = WaveConvertorResult.UnsupportedConversion;
                        }
                        else
                        {
                            // The writer is created only once a converter exists, because its
                            // Prepare writes the header into the destination.
                            Writer = new WaveWriter(Dst);
                            
                            DstResult = Writer.Prepare();
                            if (DstResult == WaveResult.Ok)
                            {
                                // Only channel 0 is read and written; any other source channels
                                // are skipped.
                                while (!Reader.EndOfChannel(0))
                                {
                                    byte[] buffer = Reader.ReadChannel(0);
                                    Writer.WriteChannel(0, ConvertData(buffer));
                                }

                                // For a wave destination, Finalize patches the header sizes from
                                // the bytes actually written.
                                DstResult = Writer.Finalize();
                                if (DstResult == WaveResult.Ok)
                                    convertResult = true;
                            }
                        }
                    }
                }
            }

            // Runs after success and after every early failure, so callers need not close streams
            // after Convert.
            StreamClose();
            return convertResult;
        }
        
        /// <summary>
        /// Shows the first problem found, checking source result, then destination result, then the
        /// conversion result; any non-Ok DstResult gets the unsupported-format text.
        /// </summary>
        public  void ShowResult()
        {
            string text = string.Empty;
            
            if (SrcResult != WaveResult.Ok)
            {
                if (SrcResult== WaveResult.FmtUnsupported)
                    text = National.GetText("WAVE_CONVERTOR_SRC_UNSUPPORTED_FORMAT");
                else
                    text = National.GetText("WAVE_CONVERTOR_SRC_FORMAT_ERROR");
            }
            else if (DstResult != WaveResult.Ok)
            {
                text = National.GetText("WAVE_CONVERTOR_DST_UNSUPPORTED_FORMAT");
            }
            else if (Result != WaveConvertorResult.Ok)
            {
                switch (Result)
                {
                    case WaveConvertorResult.SourceFileError:
                        // Prefixes the file name when one was recorded, giving the name, a colon,
                        // then the localized text.
                        if (SrcFileName == null)
                            text = National.GetText("WAVE_CONVERTOR_SRC_OPEN_ERROR");
                        else
                            text = SrcFileName + ":" + National.GetText("WAVE_CONVERTOR_SRC_OPEN_ERROR");
                        break;
                    case WaveConvertorResult.DestinationFileError:
                        if (DstFileName == null)
                            text = National.GetText("WAVE_CONVERTOR_DST_CREATE_ERROR");
                        else
                            text = DstFileName + ":" + National.GetText("WAVE_CONVERTOR_DST_CREATE_ERROR");
                        break;
                    case WaveConvertorResult.UnsupportedConversion:
                        text = National.GetText("WAVE_CONVERTOR_UNSUPPORTED_CONVERSION");
                        break;
                }
            }
            else
            {
                // Reached when all three codes are Ok, for instance after a successful Convert.
                text = National.GetText("COMMON_ERROR");
            }
            
            MessageBox.Show(text, National.GetText("WAVE_CONVERTOR"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);            
        }
        
        /// <summary>
        /// Identity converter for same-format copies; it returns the same array it was given.
        /// </summary>
        private byte[] ConvertorDummy(byte[] input)
        {
            return input;
        }
    }
}
