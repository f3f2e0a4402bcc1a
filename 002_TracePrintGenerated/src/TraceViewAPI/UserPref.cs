/*
 * Main window position and size, saved and loaded as XML.
 */
using System;

namespace TraceViewAPI
{
    [Serializable]
    public class UserPref
    {
        public int m_MainX;

        public int m_MainY;

        public int m_MainSizeX;

        public int m_MainSizeY;
    }
}
