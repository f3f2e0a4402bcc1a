/*
 * Entry point for reading and writing playlist files. The file extension chooses between the m3u
 * and pls readers, and the items they return are flattened to path strings. The readers call
 * MakePathAbsolute so that entries relative to the playlist's folder resolve to full paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonUtils.Playlists.m3u;
using CommonUtils.Playlists.pls;
using System.IO;

namespace CommonUtils.Playlists
{
  public class Playlist
  {
    public static bool IsPlaylist(string fileName)
    {
      return ((fileName.EndsWith(".m3u")) || (fileName.EndsWith("pls")));
    }

    public static string[] GetFileNames(string playListFileName)
    {
      Utils.CheckNullParameters(new Utils.ParamDef("playListFileName", playListFileName));

      FileInfo fi = null;

      List<string> result = null;

      try
      {
        fi = new FileInfo(playListFileName);
      }
      catch {}

      if (fi != null)
      {
        result = new List<string>();

        // The extension is lower-cased, so "LIST.M3U" is read as m3u. Any other extension leaves
        // items null, and the method returns null.
        string ext = fi.Extension.ToLower();
        PlaylistItem[] items = null;
        switch (ext)
        {
          case ".m3u":
            bool isExtended = false;
            items = M3UReader.Read(playListFileName, out isExtended);
            
            break;

          case ".pls":
            items = PLSReader.Read(playListFileName);
            break;
        }

        // An empty or unreadable playlist gives null rather than an empty array.
        if ((items == null) || (items.Length == 0)) { return null; }
        foreach (var item in items)
        {
          result.Add(item.m_AbsolutePath);
        }
      }

      // result is still null here if FileInfo rejected the name, so null is returned.
      return result == null ? null : result.ToArray();
    }

    /// <summary>
    /// Only the m3u extension is written. For any other extension, or a name that FileInfo rejects,
    /// false is returned and nothing is written.
    /// </summary>
    public static bool SavePlaylist(string playListFileName, string[] items)
    {
      FileInfo fi = null;
      bool result = false;

      try
      {
        fi = new FileInfo(playListFileName);
      }
      catch { }

      if (fi != null)
      {
        string ext = fi.Extension.ToLower();
        switch (ext)
        {
          case ".m3u":
            result = M3UWriter.Write(playListFileName, items);
            break;
        }
      }

      return result;
    }

    /// <summary>
    /// Make sure the path is absolute.
    /// If path is relative, the plylist path will used.
    /// </summary>
    internal static string MakePathAbsolute(string path, string playlistPath)
    {
      // A rooted path is kept as it is; otherwise it is joined to the playlist's directory, so
      // "song.mp3" in "C:\music\list.m3u" becomes "C:\music\song.mp3".
      if (Path.IsPathRooted(path)) { return path; }
      return Path.Combine(Path.GetDirectoryName(playlistPath), path);
    }
  }
}
