using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CommonUtils.ContextLinks
{
    /// <summary>
    /// Panel listing context links, one per row: the link's picture and a link label whose click
    /// runs the link's click delegate. Static links stay first and survive Clear; the other links
    /// are those of the current selection.
    /// </summary>
    public class ContextLinksContainer : Panel
    {
        private List<Link> m_StaticLinks = new List<Link>();
        private List<Link> m_Links = new List<Link>();

        public ContextLinksContainer()
        {
            AutoScroll = true;
        }

        public Link AddStaticLink(LinkDef linkDef)
        {
            Link link = CreateLink(linkDef);
            m_StaticLinks.Add(link);
            Relayout();
            return link;
        }

        public void ClearStaticLink(Link link)
        {
            if (m_StaticLinks.Remove(link))
                DisposeLink(link);
            Relayout();
        }

        public Link Add(LinkDef linkDef)
        {
            Link link = CreateLink(linkDef);
            m_Links.Add(link);
            Relayout();
            return link;
        }

        public void ClearLink(Link link)
        {
            if (m_Links.Remove(link) || m_StaticLinks.Remove(link))
                DisposeLink(link);
            Relayout();
        }

        /// <summary>
        /// Text and click delegate together name a link, as in ContextLinksCollection.
        /// </summary>
        public bool Contains(string text, LinkVoidDelegate del)
        {
            return Find(text, del) != null;
        }

        public void Remove(string text, LinkVoidDelegate del)
        {
            Link link = Find(text, del);
            if (link != null)
                ClearLink(link);
        }

        /// <summary>
        /// Removes the links that are not static.
        /// </summary>
        public void Clear()
        {
            foreach (Link link in m_Links)
                DisposeLink(link);
            m_Links.Clear();
            Relayout();
        }

        /// <summary>
        /// Shows exactly the given links besides the static ones.
        /// </summary>
        public void Set(ContextLinksCollection links)
        {
            foreach (Link link in m_Links)
                DisposeLink(link);
            m_Links.Clear();
            if (links != null)
                foreach (LinkDef def in links.m_Links)
                    m_Links.Add(CreateLink(def));
            Relayout();
        }

        /// <summary>
        /// Prints every link again (language change, changed conditions).
        /// </summary>
        public void UpdateTexts()
        {
            Relayout();
        }

        private Link Find(string text, LinkVoidDelegate del)
        {
            foreach (Link link in m_Links)
                if (link.m_Text == text && link.m_ClickDelegate == del)
                    return link;
            foreach (Link link in m_StaticLinks)
                if (link.m_Text == text && link.m_ClickDelegate == del)
                    return link;
            return null;
        }

        private Link CreateLink(LinkDef def)
        {
            LinkLabel label = new LinkLabel();
            label.AutoSize = true;
            LinkPicture box = new LinkPicture();
            box.m_Label = label;
            box.Size = new Size(16, 16);
            box.SizeMode = PictureBoxSizeMode.CenterImage;
            box.Image = def.m_Image;
            Link link = new Link(def, label, box);
            EventHandler click = delegate(object sender, EventArgs e)
            {
                if (link.m_ClickDelegate != null)
                    link.m_ClickDelegate();
            };
            label.Click += click;
            box.Click += click;
            Controls.Add(box);
            Controls.Add(label);
            return link;
        }

        private void DisposeLink(Link link)
        {
            Controls.Remove(link.m_Label);
            Controls.Remove(link.m_PictureBox);
            link.m_Label.Dispose();
            link.m_PictureBox.Dispose();
        }

        /// <summary>
        /// Rows top down; a link whose Print gives "" (its condition is false) is hidden.
        /// </summary>
        private void Relayout()
        {
            int y = 2;
            List<Link> all = new List<Link>(m_StaticLinks);
            all.AddRange(m_Links);
            foreach (Link link in all)
            {
                string text = link.Print();
                bool visible = text.Length > 0;
                link.m_Label.Text = text;
                link.m_Label.Visible = visible;
                link.m_PictureBox.Visible = visible && link.m_Image != null;
                if (!visible)
                    continue;
                link.m_PictureBox.Location = new Point(2, y);
                link.m_Label.Location = new Point(link.m_Image != null ? 22 : 2, y + 1);
                y += Math.Max(18, link.m_Label.Height + 2);
            }
        }
    }
}
