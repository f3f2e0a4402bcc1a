/*
 * Picture box that keeps a reference to its associated link label.
 */
using System.Windows.Forms;

namespace CommonUtils.ContextLinks
{
    public class LinkPicture : PictureBox
    {
        public LinkLabel m_Label;
    }
}
