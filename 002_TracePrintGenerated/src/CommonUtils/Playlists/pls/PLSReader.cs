/*
 * Parses a pls playlist, whose entries are spread over numbered keys such as File1=, Title1= and
 * Length1=. Lines are ignored until a "[playlist]" line appears. Each recognised key is merged
 * into a per-number item held in a dictionary, and the item is added to the result once its path,
 * title and length are all known. Read errors are swallowed, and the entries completed so far are
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace CommonUtils.Playlists.pls
{
  public class PLSReader
  {
    public static PlaylistItem[] Read(string fileName)
    {
      FileStream fs = null;
      TextReader tr = null;

      List<PlaylistExtItem> result = new List<PlaylistExtItem>();
      
      try
      {
        #region Open file

        fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
        tr = new StreamReader(fs);

        #endregion

        string line = null;

        bool playlistSection = false;

        // Keyed by entry number, so File2 and Title2 land on the same item whatever order they
        // appear in.
        Dictionary<int, PlaylistExtItem> temps = new Dictionary<int, PlaylistExtItem>();

        while ((line = tr.ReadLine()) != null)
        {
          if (!string.IsNullOrWhiteSpace(line))
          {
            if (line == "[playlist]") { playlistSection = true; }
            if (playlistSection)
            {
              int no = -1;
              string value = null;
              string tagValue = ParseLine(line, out no, out value);
              if (tagValue != null)
              {
                PlaylistExtItem tempPex = null;
                if (!temps.TryGetValue(no, out tempPex)) 
                {
                  // Length starts at -2 as a "not yet read" marker, so a parsed Length of -1 still
                  // counts as set in the completeness check below.
                  tempPex = new PlaylistExtItem(null, -2, null);
                  temps.Add(no, tempPex);

                }
                
                // find value and transfer it
                switch (tagValue)
                {
                  case "File":
                    tempPex.m_AbsolutePath = value;
                    break;

                  case "Title":
                    tempPex.m_Title = value;
                    break;

                  case "Length":
                    int tempVal = -1;
                    // A Length that does not parse as an int leaves the marker in place, so that
                    // entry never completes.
                    if (int.TryParse(value, out tempVal)) { tempPex.m_TimeLength = tempVal; }
                    break;
                }

                // An entry is added on the line that completes it, so the result follows the order
                // in which each entry's last field was read.
                if ((tempPex.m_AbsolutePath != null) && (tempPex.m_Title != null) && (tempPex.m_TimeLength > -2)) { 
                  result.Add(tempPex); 
                }

              }
            }
          }
        }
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

      return result.ToArray();
    }

    /// <summary>
    /// Splits a line at its first '=' into a tag (File, Title or Length), its entry number and the
    /// value. For example, "Title3=News" gives tag "Title", number 3 and value "News". A line with
    /// any other key returns null, although value is still set.
    /// </summary>
    private static string ParseLine(string line, out int number, out string value)
    {
      string[] lineTrunks = line.Split('=');
      number = -1;
      value = null;

      string tagValue = null;

      if ((lineTrunks != null) && (lineTrunks.Length > 1))
      {
        int pos = line.IndexOf('=');
        if (pos > -1)
        {

          if (lineTrunks[0].StartsWith("File"))
          {
            if (int.TryParse(line.Substring(4, pos - 4), out number))
            {
              tagValue = "File";
            }
          }
          else if (lineTrunks[0].StartsWith("Title"))
          {
            if (int.TryParse(line.Substring(5, pos - 5), out number))
            {
              tagValue = "Title";
            }
          }
          else if (lineTrunks[0].StartsWith("Length"))
          {
            if (int.TryParse(line.Substring(6, pos - 6), out number))
            {
              tagValue = "Length";
            }
          }
        }

        value = line.Substring(pos + 1, line.Length - pos - 1);
      }

      return tagValue;
    }
  }
}
