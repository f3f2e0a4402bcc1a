/*
 * Plain data holders for language choices: each entry carries id, file, name and culture strings
 * initialised empty, and LangSettings keeps a serializable list of them.
 */
using System;
using System.Windows.Forms;

namespace CommonUtils
{
    public class NationalItemDef
    {
        public string Id;
        public string File;
        public string Name;
        public string Culture;

        public NationalItemDef()
        {
            Id = "";
            File = "";
            Name = "";
            Culture = "";
        }
    }

    [System.Serializable]
    public class LangSettings
    {
        public System.Collections.Generic.List<NationalItemDef> m_Langs;

        public LangSettings()
        {
            m_Langs = new System.Collections.Generic.List<NationalItemDef>();
        }
    }
}
