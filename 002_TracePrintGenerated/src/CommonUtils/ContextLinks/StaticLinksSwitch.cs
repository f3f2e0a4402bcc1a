/*
 * Keeps, for each key object, the Link objects that a shared ContextLinksContainer returned, so
 * they can later be handed back to the container and forgotten together; ContextLinksSwitch builds
 * its per-view bookkeeping on top of this.
 */
using System;
using System.Collections.Generic;

namespace CommonUtils.ContextLinks
{
    public class StaticLinksSwitch
    {
        #region Variables

        public Dictionary<Object, List<Link>> m_Links;
        protected ContextLinksContainer m_ContextMenu = null;

        #endregion

        public StaticLinksSwitch(ContextLinksContainer contextLinksContainer)
        {
            m_Links = new Dictionary<Object, List<Link>>();
            m_ContextMenu = contextLinksContainer;
        }

        public void Add(Object idx, LinkDef linkDef)
        {
            // The container creates the Link; only the result is recorded under idx.
            Link link = m_ContextMenu.AddStaticLink(linkDef);
            Add(idx, link);
        }

        public void Add(Object idx, Link link)
        {
            List<Link> links = null;
            // A key mapped to a null list gets a fresh list instead of failing on Add.
            if (m_Links.TryGetValue(idx, out links))
            {
                if (links == null)
                {
                    links = new List<Link>();
                    m_Links[idx] = links;
                }
            }
            else
            {
                links = new List<Link>();
                m_Links.Add(idx, links);
            }

            links.Add(link);
        }

        /// <summary>
        /// Returns null for a key without links.
        /// </summary>
        public List<Link> this[Object idx]
        {
            get
            {
                return GetLinks(idx);
            }
        }

        protected List<Link> GetLinks(Object idx)
        {
            List<Link> links = null;
            m_Links.TryGetValue(idx, out links);
            return links;
        }

        public virtual void ClearLinks(Object view)
        {
            List<Link> links = GetLinks(view);
            if (links != null)
            {
                foreach (Link link in links)
                {
                    m_ContextMenu.ClearStaticLink(link);
                }
            }
            Clear(view);
        }

        /// <summary>
        /// The list is emptied before removal, so a list obtained earlier through the indexer
        /// becomes empty as well.
        /// </summary>
        protected void Clear(Object idx)
        {
            if (m_Links.ContainsKey(idx))
            {
                List<Link> links = m_Links[idx];
                links.Clear();
                m_Links.Remove(idx);
            }
        }

        /// <summary>
        /// Only forgets the lists; the container is not told about their links.
        /// </summary>
        protected void ClearAll()
        {
            m_Links = new Dictionary<Object, List<Link>>();
        }
    }
}
