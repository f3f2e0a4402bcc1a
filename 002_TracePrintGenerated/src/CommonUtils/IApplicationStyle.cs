/*
 * Branding and setup data an application exposes: its names, the title font and color, its
 * directory, splash and login images, a settable settings dictionary and a settable
 * statistics-gathering flag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace CommonUtils
{
    public interface IApplicationStyle
    {
        string CompanyName { get; }
        string ProductName { get; }
        string ApplicationName { get; }
        Font ApplicationNameFont { get; }
        Color ApplicationNameColor { get; }
        string ApplicationDirectory { get; }
        Bitmap SplashScreenImage { get; }
        Bitmap LoginImage { get; }
        Dictionary<string, Object> Settings { get; set; }
        bool GatherStatisticInformationAvailable { get; set; }
    }
}
