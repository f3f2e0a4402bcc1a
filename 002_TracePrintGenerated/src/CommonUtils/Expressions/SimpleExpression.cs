/*
 * Holds a dotted symbol path split into parts, each a name with optional integer indexes; Fullname
 * rebuilds the text from those parts.
 */
using System.Collections.Generic;
using System.Linq;
using CommonUtils;

namespace CommonUtils.Expressions
{
    public class Symbol
    {
		public Symbol()	{
			Subnames = new List<SymbolName>();
        }
		public int Position {get; set;}
        public int Id { get; set; }
        public List<SymbolName> Subnames { get; private set; }

        public string Fullname
        {
            get
            {
				// Joins each part's ToString with dots, e.g. parts "a[1]" and "b" give "a[1].b".
				return string.Join<SymbolName>(".", Subnames);
            }
        }
    }

    public class SymbolName
    {
		public SymbolName() {
            Indexes = new List<int>();
        }

        public string Name { get; set; }
        public List<int> Indexes { get; set; }

        /// <summary>
        /// Name "a" with Indexes 1 and 2 gives "a[1][2]"; with no indexes the result is just the
        /// name.
        /// </summary>
        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append(Name);
            if(Indexes.Count > 0) {
                sb.Append('[');
                    sb.Append(string.Join<int>("][", Indexes));
                sb.Append(']');
            }
            return sb.ToString();
        }
    }
}
