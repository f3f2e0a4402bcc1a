/*
 * XML-serializable list of saved form entries, each holding a key, a location and a size.
 */
using System;
using System.Xml.Serialization;
using System.Drawing;
using System.Collections.Generic;

namespace CommonUtils.SeparateForms
{
    /// <summary>
    /// Inner storage class for node views
    /// </summary>
    [Serializable]
    public class SeparateFormsStoragePref
    {
        /// <summary>
        /// Item for inner storage list
        /// </summary>
        [Serializable]
        public class SeparateFormsItem
        {
            /// <summary>
            /// Written as an XML attribute rather than an element.
            /// </summary>
            [XmlAttribute]
            public String m_Key;
            public Point m_Location;
            public Size m_Size;

            public SeparateFormsItem(String key)
            {
                m_Key = key;
            }

            /// <summary>
            /// XmlSerializer needs this parameterless constructor to create items when reading; the
            /// key starts empty.
            /// </summary>
            public SeparateFormsItem()
            {
                m_Key = "";
            }
        }

        public List<SeparateFormsItem> m_Items;

        /// <summary>
        /// The list is created here so a new instance never has a null list.
        /// </summary>
        public SeparateFormsStoragePref()
        {
            m_Items = new List<SeparateFormsItem>();
        }
    }
}
