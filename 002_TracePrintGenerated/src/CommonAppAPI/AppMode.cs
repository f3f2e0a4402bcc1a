/*
 * Maps each wrapper database mode to its own single-bit flag, so that a control's mode mask can be
 * tested against the current mode with a bitwise AND. The static constructor fills the table once,
 * before GetMode is first used.
 */
using System.Collections.Generic;
using Wrapper;
namespace CommonAppAPI
{
    public class AppMode
    {
        public const int Online = 1;
        public const int Offline = 2;
        public const int OfflineConnected = 4;
        public const int Login = 8;
        public const int OfflineTrace = 16;
        /// <summary>
        /// Combined masks: Database is 1+2+4 (Online, Offline, OfflineConnected), Connected is 1+4,
        /// and All sets all five bits.
        /// </summary>
        public const int Database = 7;
        public const int All = 31;
        public const int Connected = 5;

        static Dictionary<DbMode, int> m_AppModeDefs;

        static AppMode()
        {
            m_AppModeDefs = new Dictionary<DbMode, int>();
            m_AppModeDefs.Add(DbMode.Online, Online);
            m_AppModeDefs.Add(DbMode.Offline, Offline);
            m_AppModeDefs.Add(Wrapper.DbMode.OfflineConnected, OfflineConnected);
            m_AppModeDefs.Add(Wrapper.DbMode.OfflineTrace, OfflineTrace);
            m_AppModeDefs.Add(Wrapper.DbMode.Login, Login);
        }

        public static int GetMode(DbMode mode)
        {
            int res = -1;
            // TryGetValue overwrites res, so a mode with no entry yields 0 rather than -1.
            m_AppModeDefs.TryGetValue(mode, out res);
            return res;
        }        
    }
 }
