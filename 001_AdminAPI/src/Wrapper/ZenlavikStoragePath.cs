/*
 * Helpers for slash-separated path strings: normalizing separators and the trailing slash, and
 * splitting off the last segment or the part above it.
 */
using System;

namespace Wrapper
{
    /// <summary>
    /// Struktura a kontrola retezce pathname .
    /// </summary>
    public static class ZenlavikStoragePath
    {
        public static readonly char PathSeparator = '/';
        public static readonly char VolumeSeparatorChar = ':';

        /// <summary>
        /// Null gives an empty string and empty stays empty; otherwise backslashes become '/' and
        /// one '/' is appended if missing, so "a\b" gives "a/b/".
        /// </summary>
        public static string NormalizeEndedSeparator(string Name)
        {
            if (Name == null)
            {
                return string.Empty;
            }
            if (Name.Length == 0)
            {
                return Name;
            }

            string Temp = Name.Replace('\\', ZenlavikStoragePath.PathSeparator);

            if (Temp.EndsWith("/") == false)
            {
                Temp = Temp + ZenlavikStoragePath.PathSeparator;
            }
            return Temp;
        }

        /// <summary>
        /// Returns the text after the last '/', so "a/b" gives "b"; gives null when the text
        /// contains no '/'.
        /// </summary>
        public static string GetLastDir(string Dir)
        {
            int index = Dir.LastIndexOf(ZenlavikStoragePath.PathSeparator);
            if (index < 0)
                return null;

            index++;
            if (index >= Dir.Length) // posledni / na konci
                return null;

            return Dir.Substring(index);
        }

        /// <summary>
        /// Drops the last segment, so "a/b/c" gives "a/b" and "a/b/" gives "a"; "/x" gives an empty
        /// string, and text without '/' gives null.
        /// </summary>
        public static string GetUpperDir(string Dir)
        {
            int index = Dir.LastIndexOf(ZenlavikStoragePath.PathSeparator);
            if (index < 0)
                return null;

            if (index == Dir.Length - 1 && index > 0)
            {
                // posledni znak je lomitko .
                int prev = Dir.LastIndexOf(ZenlavikStoragePath.PathSeparator, index - 1);
                if (prev >= 0)
                    index = prev;
            }
            return Dir.Substring(0, index);
        }
    }
}
