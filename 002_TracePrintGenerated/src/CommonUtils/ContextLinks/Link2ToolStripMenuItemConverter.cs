/*
 * Builds a menu item whose text comes from Print(), so the condition and translation apply, and
 * whose image is shown unscaled.
 */
using System;
using System.Windows.Forms;

namespace CommonUtils.ContextLinks
{
    public class Link2ToolStripMenuItemConverter
    {
        public static ToolStripMenuItem Convert(LinkDef def)
        {
            return new ToolStripMenuItem()
            {
                Text = def.Print(),
                Image = def.m_Image,
                ImageScaling = ToolStripItemImageScaling.None
            };
        }
    }
}
