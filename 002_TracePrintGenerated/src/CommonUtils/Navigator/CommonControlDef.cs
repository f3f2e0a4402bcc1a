/*
 * Describes one entry of the navigation structure: a nesting level, the user control type to open,
 * a text key for display and whether several instances are allowed. A flat array of these, with
 * children following their parent at a higher level, is what GetParentDef walks backwards to find
 * the nearest shallower entry.
 */
using System;

namespace CommonUtils.Navigator
{
    /// <summary>
    /// User control definition
    /// </summary>
    public class CommonControlDef
    {
        /// <summary>
        /// 0 is the top level; GetParentDef and TreeManipulator.Fill treat a larger value as one
        /// step deeper.
        /// </summary>
        public int m_Level;//zanoření úrovně menu
        public Type m_Type;
        /// <summary>
        /// Passed to National.GetText for display and matched exactly by
        /// CommonNavigator.GetControlDef; the single-argument constructor leaves it null.
        /// </summary>
        public string m_Text;
        public bool m_MultiSeparable;//multiple instance of UserControl

        /// <summary>
        /// definition overloaded
        /// </summary>
        /// <param name="type"></param>
        public CommonControlDef(System.Type type)
        {
            m_Level = 0;
            m_Type = type;
            m_Text = null;
            m_MultiSeparable = true;
        }

        /// <summary>
        /// definition overloaded
        /// </summary>
        /// <param name="level"></param>
        /// <param name="text"></param>
        /// <param name="type"></param>
        /// <param name="multiSeparable"></param>
        public CommonControlDef(int level, string text, System.Type type, bool multiSeparable)
        {
            m_Level = level;
            m_Type = type;
            m_Text = text;
            m_MultiSeparable = multiSeparable;
        }

        public override string ToString()
        {
            return National.GetText(m_Text);
        }

        /// <summary>
        /// Finds def by reference, then scans backwards to the nearest entry with a smaller level.
        /// E.g. levels [0,1,2,1] with def at index 3 returns index 0. Returns null when an argument
        /// is null, def is not in defs, or no shallower entry precedes it.
        /// </summary>
        public static CommonControlDef GetParentDef(CommonControlDef[] defs, CommonControlDef def)
        {
            if (defs == null || def == null) return null;
            int idx = GetIdx(defs, def);
            if (idx == -1) return null;
            for (int i = idx; i >= 0; i--)
            {
                if (defs[i].m_Level < def.m_Level) return defs[i];
            }
            return null;
        }

        private static int GetIdx(CommonControlDef[] defs, CommonControlDef def)
        {
            // Comparison is by reference, so an equal-looking copy is not found.
            for (int i = 0; i < defs.Length; i++) if (defs[i] == def) return i;
            return -1;
        }
    }
}
