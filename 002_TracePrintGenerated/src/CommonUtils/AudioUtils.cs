/*
 * Converts values between a linear scale and a logarithmic one, and finds and decodes the first
 * MPEG-style frame header in a file. The two AudioUtils methods are inverses of each other and
 * share the constants below. Mp3HeaderParser.Parse opens the file and GetFirstHeader scans it for
 * the first candidate word. Mp3Header.Check then decides whether that word becomes a header.
 */
using System;

namespace CommonUtils
{
    public class AudioUtils
    {
        public static readonly int N8 = 8;
        public static readonly int N64 = 64;
        /// <summary>
        /// Integer division makes 4096 / 8 equal 512, so this is ln 512, and the 64 variant is ln
        /// 64; pass the divider that matches N.
        /// </summary>
        public static readonly double lnDivider8 = Math.Log(4096 / N8);
        public static readonly double lnDivider64 = Math.Log(4096 / N64);

        /// <summary>
        /// Maps linear 0..4096-N onto 0..maxValue. With N=64 and maxValue=100, linear 448 gives
        /// (448+64)/64 = 8, and ln 8 / ln 64 = 0.5, so the result is 50; linear 0 gives 0.
        /// </summary>
        public static int LinearToLogaritmic(int linearValue, int N, double lnDivider, int maxValue)
        {
            return (int) Math.Round(maxValue * Math.Log((double)(linearValue + N) / N) / lnDivider);
        }

        /// <summary>
        /// Inverse of LinearToLogaritmic for the same N. With N=64 and maxValue=100, 50 gives
        /// 64·64^0.5 - 64 = 448, and 0 gives 0.
        /// </summary>
        public static int LogaritmicToLinear(int logaritmicValue, int N, int maxValue)
        {
            return (int) Math.Round(N * Math.Pow(4096/N, (double) logaritmicValue/maxValue) - N);
        }
    }

    public class Mp3HeaderParser
    {
        public static bool Parse(string fileName, out Mp3Header header)
        {
            header = null;

            if (!System.IO.File.Exists(fileName))
                return false;

            using (System.IO.FileStream stream = GetStream(fileName))
            {
                if (stream == null)
                    return false;

                uint headerRaw = GetFirstHeader(stream);

                if (headerRaw != 0)
	                if (Mp3Header.Check(headerRaw))
                        header = new Mp3Header(headerRaw);
                
                stream.Close();
            }
            // True means only that the file was opened, so callers must still check header for
            // null.
            return true;
        }

        private static System.IO.FileStream GetStream(string fileName)
        {
            try
            {
                return new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            }
            catch
            {
                return null;
            }
        }

        private static uint GetFirstHeader(System.IO.FileStream stream)
        {
            System.IO.BinaryReader reader = null;
            uint headerResult = 0;

            try
            {
                reader = new System.IO.BinaryReader(stream);
                long length = reader.BaseStream.Length;
                while (reader.BaseStream.Position < length)
                {
                    byte b0 = reader.ReadByte();
                    if (b0 == 0xFF)
                    {
                        byte b1 = reader.ReadByte();
                        if ((b1 & 0xE0) > 0)
                        {
                            byte b2 = reader.ReadByte();
                            byte b3 = reader.ReadByte();
                            // Bytes are packed big-endian with 0xFF on top, so a match is never 0,
                            // and Parse reads 0 as nothing found.
                            headerResult = (uint)((b0 << 24) | (b1 << 16) | (b2 << 8) | b3);
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            return headerResult;
        }
    }
}
