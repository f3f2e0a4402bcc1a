/*
 * Writes a plain m3u playlist with one entry per line, in the given order, and replaces any
 * existing file. Write errors are reported by returning false instead of throwing.
 */
using System.Text;
using System.IO;

namespace CommonUtils.Playlists.m3u
{
  public class M3UWriter
  {
    public static bool Write(string fileName, string[] items)
    {
      Utils.CheckNullParameters(new Utils.ParamDef("fileName", fileName));
      Utils.CheckNullParameters(new Utils.ParamDef("items", items));
      
      FileStream fs = null;
      TextWriter tw = null;

      bool result = true;

      try
      {
        #region Open file

        // FileShare.None stops other handles from opening the file while it is written.
        fs = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
        // Text is encoded with code page 1250, not the StreamWriter default.
        tw = new StreamWriter(fs, Encoding.GetEncoding(1250));
        
        #endregion

        foreach (var item in items)
        {
          tw.WriteLine(item);
        }
      }
      catch { result = false; }
      finally
      {
        #region Close file

        if (tw != null)
        {
          tw.Close();
          tw.Dispose();
        }

        if (fs != null)
        {
          fs.Close();
          fs.Dispose();
        }

        #endregion
      }

      return result;
    }

    public static void WriteExt()
    {
    }
  }
}
