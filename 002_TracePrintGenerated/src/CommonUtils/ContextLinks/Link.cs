/*
 * Link definition paired with the label and picture box that show it; the constructor copies every
 * field of the given definition.
 */
using System.Windows.Forms;

namespace CommonUtils.ContextLinks
{
    public class Link : LinkDef
    {
        public LinkLabel m_Label;
        public PictureBox m_PictureBox;

        public Link(LinkDef link, LinkLabel label, PictureBox box)
            : base(link.m_Text, link.m_Image, link.m_ClickDelegate,
                   link.m_PrintDelegate, link.m_ConditionDel, link.m_IsNational)
        {
            m_Label = label;
            m_PictureBox = box;
        }
    }
}
