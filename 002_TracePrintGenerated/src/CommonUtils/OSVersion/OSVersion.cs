/*
 * Maps the platform and version reported by Environment.OSVersion onto a flat enum of Windows
 * releases, so callers can switch on one value. Platform first picks the family (Win32Windows or
 * Win32NT), then the minor or major version number picks the release. Any other platform, or a
 * number that matches no case, yields None.
 */
using System;

namespace CommonUtils.OSVersion
{
  /// <summary>
  /// Support class for recognising OS version.
  /// </summary>
  public static class OSVersion
  {
    #region Enums

    public enum ECommonVersion { None, Windows95, Windows98, Windows98SE, WindowsME, WindowsNT351, WindowsNT40, Windows2000, WindowsXP, WindowsVista, Windows7 };

    #endregion

    #region Properties

    public static PlatformID Platform { get { return Environment.OSVersion.Platform; } }
    public static Version Version { get { return Environment.OSVersion.Version; } }

    /// <summary>
    /// Platform and version indntification.
    /// Can be used in "switch" clause.
    /// </summary>
    public static ECommonVersion CommonVersion 
    { 
      get
      {
        switch (Platform)
        {
          case PlatformID.Win32Windows:

            // For Win32Windows the minor number decides: 0 gives Windows95, 10 gives Windows98 and
            // 90 gives WindowsME, while other values fall through to None.
            switch (Version.Minor)
            {
              case 0: return ECommonVersion.Windows95;

              case 10:
                if (Version.Revision.ToString() == "2222A") { return ECommonVersion.Windows98SE; }
                return ECommonVersion.Windows98;

              case 90: return ECommonVersion.WindowsME;
            }
            break;

          case PlatformID.Win32NT:
            
            // For Win32NT the major number decides. For 5 and 6, a minor of 0 picks the earlier
            // release and any other minor picks the later one, so 6.1 gives Windows7.
            switch (Version.Major)
            {
              case 3: return ECommonVersion.WindowsNT351;
              case 4: return ECommonVersion.WindowsNT40;
              case 5: 
                if (Version.Minor == 0) { return ECommonVersion.Windows2000; }
                return ECommonVersion.WindowsXP;
              case 6:
                if (Version.Minor == 0) { return ECommonVersion.WindowsVista; }
                return ECommonVersion.Windows7;
            }

            break;
        }

        return ECommonVersion.None;
      }
    }
    #endregion
  }
}
