/*
 * Holds one destination choice: an enum id, a localization key, a bit mask, a type, an id column
 * name and a parameter index.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.ComponentModel;

#pragma warning disable 219

namespace AdminAPI
{
    public class CCDestDef
    {
        public string EnumId;
        public string Text;
        public uint Mask;
        public CCDestType Type;
        public string IdName;
        public int Par;

        /// <summary>
        /// List controls display objects through ToString, so this yields the translated Text.
        /// </summary>
        public override string ToString()
        {
            return CommonUtils.National.GetText(Text);
        }

        public CCDestDef(string enumId, string text, uint mask, CCDestType type, string id_name, int par)
        {
            EnumId = enumId;
            Text = text;
            Mask = mask;
            Type = type;
            Par = par;
            IdName = id_name;
        }
    }
}
