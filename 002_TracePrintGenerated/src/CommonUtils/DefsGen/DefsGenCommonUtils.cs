/*
 * Converts between dotted field paths and member names that carry bracketed integer indexes, where
 * [-1] marks a segment without an index.
 */
using System.Collections.Generic;
using System.Text;

namespace CommonUtils.DefsGen
{
    public static class DefsGenCommonUtils
    {
        /// <summary>
        /// Appends [-1] to every segment not already ending in ']' and a '.' after every segment,
        /// the last one included, so "a.b[2]" gives "a[-1].b[2].". Returns null for an empty
        /// segment, as produced by "", "a..b" or a trailing dot, and for a segment that is exactly
        /// "$".
        /// </summary>
        public static string FieldNameToAccessName(
                                string FieldPath)
        {
            string[] fieldSubNames = FieldPath.Split('.');

            StringBuilder accessName = new StringBuilder();

            foreach (string fieldSubName in fieldSubNames)
            {
                if (fieldSubName.Length == 0)
                    return null;
                if (fieldSubName[0] == '$' && fieldSubName.Length < 2)
                    return null;
                accessName.Append(fieldSubName);
                if (fieldSubName[fieldSubName.Length - 1] != ']')
                    accessName.Append("[-1]");
                accessName.Append('.');
            }
            return accessName.ToString();
        }

        /// <summary>
        /// Splits a name such as "a[1][2]" into field name, first index and later indexes. A name
        /// without '[' is returned whole with FirstIndex -1 and NextIndexes null. Every bracket
        /// must hold at least one character that parses as an int, and the name must end with ']';
        /// otherwise all outputs are reset and false is returned, as for "a[]" or "a[1".
        /// </summary>
        public static bool AccessNameToFieldName(
                string MemberName, out string FieldName, out int FirstIndex, out List<int> NextIndexes)
        {
            FirstIndex = -1;
            NextIndexes = null;
            int endbracket = -1;
            int bracket = MemberName.IndexOf('[');
            if (bracket < 0)
            {
                FieldName = MemberName;
                return true;
            }
            FieldName = MemberName.Substring(0, bracket);
            endbracket = MemberName.IndexOf(']', bracket);
            if (endbracket >= bracket + 2)
            {
                string strind = MemberName.Substring(bracket + 1, endbracket - bracket - 1);
                int index;
                if (int.TryParse(strind, out index))
                {
                    FirstIndex = index;
                    bool valid = true;
                    while (endbracket < MemberName.Length - 1)
                    {
                        bracket = MemberName.IndexOf('[', endbracket);
                        if (bracket < 0)
                        {
                            valid = false;
                            break;
                        }
                        endbracket = MemberName.IndexOf(']', bracket);
                        if (endbracket < bracket + 2)
                        {
                            valid = false;
                            break;
                        }
                        strind = MemberName.Substring(bracket + 1, endbracket - bracket - 1);
                        if (!int.TryParse(strind, out index))
                        {
                            valid = false;
                            break;
                        }
                        // Later -1 indexes are dropped, so NextIndexes holds only real indexes and
                        // stays null when there are none.
                        if (index != -1)
                        {
                            if (NextIndexes == null)
                                NextIndexes = new List<int>(4);
                            NextIndexes.Add(index);
                        }
                    }
                    if (valid && endbracket == MemberName.Length - 1)
                    {
                        // A leading -1 is replaced by the first real index: "a[-1][3][-1][5]"
                        // gives FirstIndex 3 and NextIndexes [5].
                        if (FirstIndex == -1 && NextIndexes != null)
                        {
                            FirstIndex = NextIndexes[0];
                            NextIndexes.RemoveAt(0);
                            if (NextIndexes.Count == 0)
                                NextIndexes = null;
                        }
                        return true;
                    }
                }
            }
            NextIndexes = null;
            FieldName = string.Empty;
            FirstIndex = -1;
            return false;
        }
    }
}
