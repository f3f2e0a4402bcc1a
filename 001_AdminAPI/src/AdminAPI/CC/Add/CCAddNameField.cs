/*
 * Items for a choice list of name parts: each one shows m_Text through ToString and hands back its
 * underlying value through GetValue. Enum items carry a string value and by default show m_Text
 * translated through National.GetText. Parameter items carry a decimal value and show m_Text
 * unchanged.
 */
using Wrapper;

namespace AdminAPI.CC.Add
{
    public abstract class CCAddNameTypeItem
    {
        public string m_Text;

        /// <summary>
        /// Subclasses override this; the base returns null.
        /// </summary>
        public virtual object GetValue()
        {
            return null;
        }
    }

    public class CCAddNameEnumItem : CCAddNameTypeItem
    {
        public string m_Value;
        private bool Nationalized;
        
        /// <summary>
        /// Defaults to translating the text.
        /// </summary>
        public CCAddNameEnumItem(string text, string value) : this(text, value, true)
        {
            
        }

        public
            CCAddNameEnumItem(string text, string value, bool nationalized)
            : base()
        {
            m_Text = text;
            m_Value = value;
            Nationalized = nationalized;
        }

        public override string ToString()
        {
            if(Nationalized)
                return CommonUtils.National.GetText(m_Text);
            else
                return m_Text;
        }

        public override object GetValue()
        {
            return m_Value;
        }
    }

    public class CCAddNameParItem : CCAddNameTypeItem
    {
        public decimal m_Value;

        public CCAddNameParItem(string text, decimal value)
            : base()
        {
            m_Text = text;
            m_Value = value;
        }

        public override string ToString()
        {
            return m_Text;
        }

        public override object GetValue()
        {
            return m_Value;
        }
    }
}
