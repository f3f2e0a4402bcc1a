/*
 * Serializable preferences, where merging old settings is enabled by default.
 */
using System;

namespace VeldeNor
{
    [Serializable]
    public class VeldeNorPref
    {
        public bool m_MergeOldSettings;

        public VeldeNorPref()
        {
            m_MergeOldSettings = true;
        }
    }
}
