/*
 * Describes a clickable link: its caption, an optional image, and three optional callbacks for
 * click, caption rewriting and visibility condition. Every shorter constructor forwards to the
 * full one with translation turned on and the missing parts left null. Print produces the caption
 * that is actually shown.
 */
using System.Windows.Forms;
using System.Drawing;

namespace CommonUtils.ContextLinks
{
    public class LinkDef
    {
        /// <summary>
        /// Passed through National.GetText before display when m_IsNational is set.
        /// </summary>
        public string m_Text;
        public bool m_IsNational;
        public Image m_Image;

        public LinkVoidDelegate m_ClickDelegate;
        public LinkStringDelegate m_PrintDelegate;
        public LinkBoolDelegate m_ConditionDel;

        public LinkDef(string text, Image image,
            LinkVoidDelegate clickDelegate, LinkStringDelegate printDelegate, LinkBoolDelegate conditionDelegate, bool isNational)
        {
            m_ClickDelegate = clickDelegate;
            m_IsNational = isNational;
            m_Text = text;
            m_Image = image;
            m_PrintDelegate = printDelegate;
            m_ConditionDel = conditionDelegate;
        }

        /// <summary>
        /// Condition comes before the print callback here, the reverse of the full constructor's
        /// order.
        /// </summary>
        public LinkDef(string text, Image image, LinkVoidDelegate del, LinkBoolDelegate conditionDelegate, LinkStringDelegate printDelegate)
            : this(text, image, del, printDelegate, conditionDelegate, true) {}

        public LinkDef(string text, Image image, LinkVoidDelegate del, LinkBoolDelegate conditionDelegate)
            : this(text, image, del, null, conditionDelegate, true) {}

        public LinkDef(string text, Image image, LinkVoidDelegate clickDelegate)
            : this(text, image, clickDelegate, null, null, true) {}

        public LinkDef(string text, LinkVoidDelegate del, LinkBoolDelegate conditionDelegate, LinkStringDelegate printDelegate)
            : this(text, null, del, printDelegate, conditionDelegate, true) { }

        public LinkDef(string text, LinkVoidDelegate del, LinkBoolDelegate conditionDelegate)
            : this(text, null, del, null, conditionDelegate, true) { }

        public LinkDef(string text, LinkVoidDelegate del)
             : this(text, null, del, null, null, true) {}

        /// <summary>
        /// Example: a condition returning false gives an empty string whatever the text. Otherwise,
        /// text Save with translation on becomes National.GetText("Save"), which the print
        /// callback, if set, may then rewrite.
        /// </summary>
        public virtual string Print()
        {
            if (m_ConditionDel != null && m_ConditionDel.Invoke() == false)
                return "";
            string text = m_IsNational ? National.GetText(m_Text) : m_Text;
            return (m_PrintDelegate != null) ? m_PrintDelegate.Invoke(text) : text;
        }
    }
}
