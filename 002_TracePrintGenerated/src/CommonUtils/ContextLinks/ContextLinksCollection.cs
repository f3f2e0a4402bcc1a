/*
 * Ordered list of link definitions, optionally tied to an image list so that links can be given
 * images by index as they are added.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CommonUtils.ContextLinks
{
    public class ContextLinksCollection
    {
        public int Count { get { return m_Links.Count; } }

        public List<LinkDef> m_Links;
        ImageList m_ImageList;

        public ContextLinksCollection()
            : this(null) {}

        public LinkDef this[int idx]
        {
            get { return m_Links[idx]; }
        }

        public ContextLinksCollection(ImageList imageList)
        {
            m_Links = new List<LinkDef>();
            m_ImageList = imageList;
        }

        public void Add(LinkDef link)
        {
            if (link == null)
                throw new ArgumentNullException("Parameter 'link' cannot be null.");
            m_Links.Add(link);
        }

        public void Add(int imageIndex, LinkDef link)
        {
            if (link == null)
                throw new ArgumentNullException("Parameter 'link' cannot be null.");
            // With no image list (the parameterless constructor), the index is ignored and the
            // link keeps its own image.
            if (m_ImageList != null)
                link.m_Image = m_ImageList.Images[imageIndex];
            m_Links.Add(link);
        }

        /// <summary>
        /// Matches on both text and click handler, so the same caption with another handler counts
        /// as absent. Delegates compare equal when they target the same method and object.
        /// </summary>
        public bool Contains(string text, LinkVoidDelegate del)
        {
            foreach (LinkDef item in m_Links)
                if (item.m_Text == text && item.m_ClickDelegate == del)
                    return true;
            return false;
        }

    }
}
