using System;
using System.Xml.Serialization;
using CommonUtils;

namespace CommonUtils.SeparateForms
{
    /// <summary>
    /// Storage class for node views
    /// </summary>
    [Serializable]
    public class SeparateFormsStorage
    {
        /// <summary>
        /// Passed unchanged to Serializer as the storage location for both load and save.
        /// </summary>
        private String m_Storage;
        public SeparateFormsStoragePref m_Pref;

        public SeparateFormsStorage(String storage)
        {
            this.m_Storage = storage;
            // Starts with an empty list so SaveAll works without a prior LoadSettings.
            m_Pref = new SeparateFormsStoragePref();
        }

        /// <summary>
        /// Loads the preferences
        /// </summary>
        public void LoadSettings()
        {
            Serializer.Deserialize<SeparateFormsStoragePref>(m_Storage, ref m_Pref);
        }

        /// <summary>
        /// Saves preferences - 'edit prefs' section
        /// </summary>
        public void SaveSettings()
        {
            Serializer.Serialize<SeparateFormsStoragePref>(m_Storage, m_Pref);
        }
    }
}
