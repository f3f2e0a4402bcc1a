/*
 * Parses an m3u playlist line by line into items with absolute paths. If the first line is
 * #EXTM3U, the file is read as extended: each #EXTINF line is paired with the path line after it
 * to form a PlaylistExtItem. Otherwise every non-blank line becomes a plain item. Read errors are
 * swallowed, and the items gathered before the error are returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace CommonUtils.Playlists.m3u
{
  public class M3UReader
  {
    public static PlaylistItem[] Read(string fileName, out bool isExtended)
    {
      FileStream fs = null;
      TextReader tr = null;

      isExtended = false;

      List<PlaylistItem> items = null;

      try
      {
        #region Open file

        fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
        tr = new StreamReader(fs);
        items = new List<PlaylistItem>();

        #endregion

        string input = tr.ReadLine();
        // The extended flag is decided from the first line only and stays fixed for the whole
        // file.
        isExtended = (input == "#EXTM3U");
        PlaylistItem pi = null;
        do
        {
          if ((input != "#EXTM3U") && (!string.IsNullOrWhiteSpace(input)))
          {
            if (isExtended)
            {
              if (input.StartsWith("#EXTINF:"))
              {
                pi = null;
                //#EXTINF:237,Artist - Title
                string[] iinfo = input.Split(',');
                string title = null;
                int timeLength = 0;

                if ((iinfo != null) && (iinfo.Length > 1))
                {
                  // Strips the 8-character "#EXTINF:" prefix. For "#EXTINF:237,Artist - Title" the
                  // length is 237 and the title is "Artist - Title". A non-numeric length leaves
                  // 0, and only the text before a second comma is kept as the title.
                  string tempVal = iinfo[0].Substring(8, iinfo[0].Length - 8);
                  int.TryParse(tempVal, out timeLength);
                  title = iinfo[1];

                  pi = new PlaylistExtItem(null, timeLength, title);
                }
              }
              else
              {
                // A path line is kept only when an #EXTINF line came just before it. pi is cleared
                // afterwards, so a second path line in a row is skipped.
                if (pi != null)
                {
                  pi.m_AbsolutePath = Playlist.MakePathAbsolute(input, fileName);
                  items.Add(pi);
                }
                pi = null;
              }
            }
            else
            {
              // Path
              pi = new PlaylistItem(Playlist.MakePathAbsolute(input, fileName));
              items.Add(pi);
            }
          }

          // next line
          input = tr.ReadLine();
        } while (input != null);
      }
      catch { }
      finally
      {
        #region Close file

        if (tr != null)
        {
          tr.Close();
          tr.Dispose();
        }

        if (fs != null)
        {
          fs.Close();
          fs.Dispose();
        }

        #endregion
      }

      // items is null only when opening the file failed; an empty array is returned then.
      if (items == null) { return new PlaylistItem[0]; }
      return items.ToArray();
    }

  }
}
