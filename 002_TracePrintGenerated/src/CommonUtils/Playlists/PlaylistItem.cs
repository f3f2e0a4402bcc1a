namespace CommonUtils.Playlists
{
  /// <summary>
  /// Basic playlist item.
  /// </summary>
  public class PlaylistItem
  {
    public string m_AbsolutePath;

    public PlaylistItem(string absolutePath)
    {
      m_AbsolutePath = absolutePath;
    }
  }

  /// <summary>
  /// Advanced playlist item contains additional information like item length and title.
  /// </summary>
  public class PlaylistExtItem : PlaylistItem
  {
    /// <summary>
    /// Length as read from the playlist; PLSReader uses -2 to mean not yet read.
    /// </summary>
    public int m_TimeLength;
    public string m_Title;

    public PlaylistExtItem(string absolutePath, int timeLength, string title) : base(absolutePath)
    {
      m_TimeLength = timeLength;
      m_Title = title;
    }
  }
}
