using System.Globalization;
using System.Text;
using System;
    
namespace CommonUtils {
    public class Utils {
    
        /// <summary>
        /// Compare 2 byte[] with same length
        /// </summary>
        public static bool CompareByteArrays(byte[] a, byte[] b) {
            if (a == b)
                return true;
            if (a == null || b == null)
                return false;
            if (a.Length != b.Length)
                return false;

            for (int i = 0; i < a.Length; i++)
                if (a[i] != b[i])
                    return false;

            return true;
        }

        /// <summary>
        /// Extract setted value from config file
        /// </summary>
        /// <param name="source"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetKeyValue(string source, string key) {
            // Returns everything after the key and one separator character; for "name=abc" and key
            // "name" the result is "abc". Only the first occurrence is used, even inside another
            // word.
            int fr = source.IndexOf(key);
            if (fr == -1)
                return null;
            int pos = fr + key.Length + 1;
            return source.Substring(pos, source.Length - pos);
        }

        /// <summary>
        /// Compute Easter date for the passed year
        /// </summary>
        /// <param name="year"></param>
        /// <returns></returns>
        public static DateTime ComputeEasterDate(int year) {
            int day = 0;
            double a, b, c, d, e, g, i;
            i = year % 19;
            g = year % 4;
            e = year % 7;
            d = 19 * i + 24;
            c = d - (Int32)(d / 30) * 30;
            b = 5 + 2 * g + 4 * e + 6 * c;
            a = c + b - (Int32)(b / 7) * 7 + 22;
            a = Math.Truncate(a);
            day = (Int32)a;
            if (day <= 31) {
                return new DateTime(year, 3, day);
            }
            else {
                // Results of 26 or more into April are pulled back to 19 April.
                // 25 April with c == 28 and i > 10 is pulled back to 18 April.
                if ((day - 31) >= 26) {
                    day = 19;
                }
                else if ((day - 31) == 25 && c == 28 && i > 10) {
                    day = 18;
                }
                else {
                    day = day - 31;
                }
                return new DateTime(year, 4, day);

            }
        }


        #region NormalizeDiacritics
        /// <summary>
        /// Replace all the accesning characters with a normal one
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string RemoveDiacritics(string input) {
            string strFormD;
            // Decomposition splits accented letters into base letter plus combining marks, which
            // are then dropped, so "é" becomes "e".
            strFormD = input.Normalize(NormalizationForm.FormD);
            int i;
            int strLength = strFormD.Length;
            UnicodeCategory ucCurrCategory;
            StringBuilder sb = new StringBuilder();
            for (i = 0; i < strLength; i++) {
                ucCurrCategory = CharUnicodeInfo.GetUnicodeCategory(strFormD[i]);
                if (ucCurrCategory != UnicodeCategory.NonSpacingMark) {
                    sb.Append(strFormD[i]);
                }
            }
            return (sb.ToString().Normalize(NormalizationForm.FormC));
        }
        #endregion
        #region CheckFormattingExpression

        /// <summary>
        /// Check if a formatted expression is valid. The param count is the
        /// number of arguments that will be passed to the
        /// the expression
        /// </summary>
        /// <param name="exp"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public static bool CheckFormattingExpression(string exp, int count) {
            int i;
            bool left = false;
            int countParams = 0;
            for (i = 0; i < exp.Length; i++) {
                if (exp[i] == '{') {
                    if (left)
                        return false;
                }

                if (exp[i] == '{') {
                    left = true;
                }
                else if (exp[i] == '}' && !left) {
                    return false;

                }
                else if (exp[i] == '}') {
                    left = false;
                    countParams++;
                }
            }
            return countParams == count;
        }
        #endregion
        #region Parameters and comparison

        /// <summary>
        /// Name and value of a parameter for CheckNullParameters.
        /// </summary>
        public class ParamDef {
            public string m_Name;
            public object m_Value;

            public ParamDef(string name, object value) {
                m_Name = name;
                m_Value = value;
            }
        }

        /// <summary>
        /// Throws ArgumentNullException naming the first parameter whose value is null.
        /// </summary>
        public static void CheckNullParameters(params ParamDef[] pars) {
            foreach (ParamDef par in pars)
                if (par.m_Value == null)
                    throw new ArgumentNullException(par.m_Name);
        }

        /// <summary>
        /// True when type is baseType or derives from it.
        /// </summary>
        public static bool InheritsFrom(Type type, Type baseType) {
            return type == baseType || type.IsSubclassOf(baseType);
        }

        public static T Minimum<T>(T a, T b) where T : IComparable<T> {
            return a.CompareTo(b) <= 0 ? a : b;
        }

        public static T Maximum<T>(T a, T b) where T : IComparable<T> {
            return a.CompareTo(b) >= 0 ? a : b;
        }
        #endregion
    }

    //=============================================================================
    // StdListItem:

    public abstract class StdListItem {
        public StdListItem(string Text, bool Nationalized) {
            m_Text = Text;
            m_Nationalized = Nationalized;
        }

        public StdListItem(string Text)
            : this(Text, false) {
        }

        public override string ToString() {
            if (!m_Nationalized) {
                return m_Text;
            }
            return National.GetText(m_Text);
        }

        // =============================================================================
        // Variables

        public string m_Text;
        public bool m_Nationalized;
    }
}
