/*
 * Holds library, application, development and release version values as public static fields.
 */
namespace NnlibVersionsNs
{
    public class NnlibVersions
    {
        public static string LibVersion = "1.0.0";
        public static string AppVersion = "4.4.21.4.78";
        public static string DevVersion = "4.4.78";
        public static string RelVersion = "4.4.21";
        /// <summary>
        /// Each String field repeats its plain version followed by a build suffix.
        /// </summary>
        public static string LibVersionString = "1.0.0_HEAD-dbg Apr 26 2019 10:50:15";
        public static string AppVersionString = "4.4.21.4.78-dbg Apr 26 2019 10:50:15";
        public static string DevVersionString = "4.4.78-dbg Apr 26 2019 10:50:15";
        public static string RelVersionString = "4.4.21-dbg Apr 26 2019 10:50:15";

        public static int AppProductId = 2;
        public static int AppProductPartId = -1;
    }
}
