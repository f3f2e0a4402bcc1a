/*
 * Drives one shared context menu and several tool strip menus from link sets registered per view
 * object. Configuration calls store, for each view, links keyed by a switch parameter, plus a
 * default set used when the parameter is null. SwitchLinks later picks one set, rebuilds the
 * ContextLinksContainer and refills the registered ToolStripItemCollections, leaving out links
 * whose condition delegate returns false. The condition results recorded during a build let a
 * repeated switch to the same parameter skip the rebuild until a condition changes. Created links
 * go into the base class's per-view list so ClearLinks can release them, and every tool strip
 * click passes through one handler that looks the item up in per-view delegate maps.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;

namespace CommonUtils.ContextLinks
{
    #region Definition classes

    /// <summary>
    /// Pairs a tool strip item collection with the links to show in it for each switch parameter;
    /// AddSwitch merges later cases into an existing entry for the same collection.
    /// </summary>
    class ToolStripLinkItemDef
    {
        public ToolStripItemCollection m_ToolStripItemCollection;
        public Dictionary<Object, ContextLinksCollection> m_ToolStripLinks;

        public ToolStripLinkItemDef(ToolStripItemCollection toolStripItemCollection, Dictionary<Object, ContextLinksCollection> toolStripLinks)
        {
            m_ToolStripItemCollection = toolStripItemCollection;
            m_ToolStripLinks = toolStripLinks;
        }
    }

    /// <summary>
    /// Pairs a tool strip item collection with the links shown in it when the view is switched with
    /// a null parameter.
    /// </summary>
    class ToolStripDefaultLinkItemDef
    {
        public ToolStripItemCollection m_ToolStripItemCollection;
        public ContextLinksCollection m_ToolStripLinks;

        public ToolStripDefaultLinkItemDef(ToolStripItemCollection toolStripItemCollection, ContextLinksCollection toolStripLinks)
        {
            m_ToolStripItemCollection = toolStripItemCollection;
            m_ToolStripLinks = toolStripLinks;
        }
    }

    /// <summary>
    /// Remembers which LinkDef a created menu item came from, so UpdateToolStripItemTexts can
    /// reprint the item's text later.
    /// </summary>
    class ToolStripLinkItem
    {
        public ToolStripMenuItem m_ToolStripMenuItem;
        public LinkDef m_LinkDef;

        public ToolStripLinkItem(ToolStripMenuItem item, LinkDef link)
        {
            m_ToolStripMenuItem = item;
            m_LinkDef = link;
        }
    }

    /// <summary>
    /// One parameter-to-links case for the tool strip overload of AddSwitch; the parameter becomes
    /// a dictionary key there, so it must not be null or repeated for the same collection.
    /// </summary>
    public class CaseDef
    {
        public Object m_Par;
        public ContextLinksCollection m_Links;

        public CaseDef(Object par, ContextLinksCollection links)
        {
            m_Par = par;
            m_Links = links;
        }
    }

    #endregion

    public class ContextLinksSwitch : StaticLinksSwitch
    {
        #region Variables

        /// <summary>
        /// View, then parameter, then links for the context menu; filled by AddSwitch.
        /// </summary>
        private Dictionary<Object, Dictionary<Object, ContextLinksCollection>> m_Cases;
        /// <summary>
        /// View to the parameter of the last SwitchLinks call that found links; a stored null means
        /// the default set.
        /// </summary>
        private Dictionary<Object, Object> m_ActSwitch;
        /// <summary>
        /// View to one entry per link added by Switch, holding the condition result or null for a
        /// link without a condition; AreConditionsSame compares against it by index.
        /// </summary>
        private Dictionary<Object, List<bool?>> m_ActConditions;
        private Dictionary<Object, ContextLinksCollection> m_Defaults;
        /// <summary>
        /// Tool strip configuration is held as a list per view because one view can fill several
        /// collections.
        /// </summary>
        private Dictionary<Object, List<ToolStripDefaultLinkItemDef>> m_DefaultToolStripLinks;
        private Dictionary<Object, List<ToolStripLinkItemDef>> m_ToolStripLinks;
        /// <summary>
        /// View, then created menu item, then its click delegate; tool_Click searches these maps.
        /// </summary>
        private Dictionary<Object, Dictionary<ToolStripMenuItem, LinkVoidDelegate>> m_ToolStripDelegates;
        /// <summary>
        /// View to the menu items created by the last UpdateToolStripItems call, used for
        /// reprinting texts.
        /// </summary>
        private Dictionary<Object, List<ToolStripLinkItem>> m_ActToolStripMenuItems;
        private List<Link> m_StaticLinks;

        #endregion

        public ContextLinksSwitch(ContextLinksContainer contextLinksContainer)
            : base(contextLinksContainer)
        {
            m_Cases = new Dictionary<object, Dictionary<object, ContextLinksCollection>>();
            m_ToolStripLinks = new Dictionary<object, List<ToolStripLinkItemDef>>();
            m_DefaultToolStripLinks = new Dictionary<object, List<ToolStripDefaultLinkItemDef>>();
            m_ToolStripDelegates = new Dictionary<object, Dictionary<ToolStripMenuItem, LinkVoidDelegate>>();
            m_ActToolStripMenuItems = new Dictionary<object, List<ToolStripLinkItem>>();
            m_StaticLinks = new List<Link>();
            m_Defaults = new Dictionary<object, ContextLinksCollection>();
            m_ActSwitch = new Dictionary<Object, Object>();
            m_ActConditions = new Dictionary<Object, List<bool?>>();
        }

        #region Configuration

        /// <summary>
        /// Dictionary.Add throws ArgumentException when par is already registered for the view and
        /// ArgumentNullException for a null par; the null case belongs to AddDefault, because
        /// GetLinks routes a null par to m_Defaults.
        /// </summary>
        public void AddSwitch(Object view, Object par, ContextLinksCollection links)
        {
            if (!m_Cases.ContainsKey(view))
            {
                Dictionary<Object, ContextLinksCollection> cases = new Dictionary<object, ContextLinksCollection>();
                m_Cases.Add(view, cases);
            }

            m_Cases[view].Add(par, links);
        }

        /// <summary>
        /// Unlike AddSwitch, a second call for the same view replaces the earlier default links
        /// instead of throwing.
        /// </summary>
        public void AddDefault(Object view, ContextLinksCollection links)
        {
            if (m_Defaults.ContainsKey(view))
            {
                m_Defaults[view] = links;
            }
            else
            {
                m_Defaults.Add(view, links);
            }
        }

        public void AddSwitch(Object view, ToolStripItemCollection toolStripItemCollection, CaseDef[] cases)
        {
            Utils.CheckNullParameters(new Utils.ParamDef("toolStripItemCollection", toolStripItemCollection), new Utils.ParamDef("cases", cases));

            List<ToolStripLinkItemDef> items = null;
            if (!m_ToolStripLinks.TryGetValue(view, out items))
            {
                items = new List<ToolStripLinkItemDef>();
                m_ToolStripLinks.Add(view, items);
            }

            // Collections are matched by reference, so a later call for a collection already
            // registered under this view merges its cases into that entry; a par already present
            // there makes Add throw ArgumentException.
            foreach (ToolStripLinkItemDef di in items)
            {
                if (di.m_ToolStripItemCollection == toolStripItemCollection)
                {
                    foreach (CaseDef case1 in cases)
                    {
                        di.m_ToolStripLinks.Add(case1.m_Par, case1.m_Links);
                    }
                    return;
                }
            }

            Dictionary<Object, ContextLinksCollection> datas = new Dictionary<object, ContextLinksCollection>();
            foreach (CaseDef case1 in cases)
            {
                datas.Add(case1.m_Par, case1.m_Links);
            }

            items.Add(new ToolStripLinkItemDef(toolStripItemCollection, datas));
        }

        /// <summary>
        /// Entries are only appended, so registering the same collection twice gives it two
        /// entries, each of which clears it when refilled.
        /// </summary>
        public void AddDefault(Object view, ToolStripItemCollection toolStripItemCollection, ContextLinksCollection links)
        {
            Utils.CheckNullParameters(new Utils.ParamDef("toolStripItemCollection", toolStripItemCollection), new Utils.ParamDef("links", links));

            List<ToolStripDefaultLinkItemDef> items = null;
            if (!m_DefaultToolStripLinks.TryGetValue(view, out items))
            {
                items = new List<ToolStripDefaultLinkItemDef>();
                m_DefaultToolStripLinks.Add(view, items);
            }

            items.Add(new ToolStripDefaultLinkItemDef(toolStripItemCollection, links));
        }

        #endregion

        #region View of links

        /// <summary>
        /// Dropping the recorded parameter and conditions makes the next SwitchLinks treat the view
        /// as not yet switched.
        /// </summary>
        private void ClearAct(Object view)
        {
            if (m_ActConditions.ContainsKey(view))
            {
                m_ActConditions.Remove(view);
            }
            if (m_ActSwitch.ContainsKey(view))
            {
                m_ActSwitch.Remove(view);
            }
        }

        /// <summary>
        /// Removes every piece of state for the view.
        /// </summary>
        public override void ClearLinks(Object view)
        {
            // This one-argument call resolves to the base class's list of Link objects created for
            // the view, not to the public GetLinks(view, par).
            List<Link> links = GetLinks(view);
            if (links != null)
            {
                foreach (Link link in links)
                {
                    m_ContextMenu.ClearLink(link);
                }
            }

            if (m_Cases.ContainsKey(view))
            {
                m_Cases.Remove(view);
            }
            ClearAct(view);
            if (m_ToolStripLinks.ContainsKey(view))
            {
                m_ToolStripLinks.Remove(view);
            }
            if (m_DefaultToolStripLinks.ContainsKey(view))
            {
                m_DefaultToolStripLinks.Remove(view);
            }
            if (m_Defaults.ContainsKey(view))
            {
                m_Defaults.Remove(view);
            }
            if (m_ToolStripDelegates.ContainsKey(view))
            {
                m_ToolStripDelegates.Remove(view);
            }
            if (m_ActToolStripMenuItems.ContainsKey(view))
            {
                m_ActToolStripMenuItems.Remove(view);
            }

            // The base call runs last, while the view's link list still exists, so each link is
            // passed to ClearStaticLink after ClearLink before the list is removed.
            base.ClearLinks(view);
        }

        /// <summary>
        /// Returns null when nothing is registered for the view or the parameter; a null par
        /// selects the default set from AddDefault.
        /// </summary>
        public ContextLinksCollection GetLinks(Object view, Object par)
        {
            ContextLinksCollection links = null;

            if (par == null)
            {
                m_Defaults.TryGetValue(view, out links);
                return links;
            }


            Dictionary<Object, ContextLinksCollection> cases = null;
            m_Cases.TryGetValue(view, out cases);
            if (cases != null)
            {
                cases.TryGetValue(par, out links);
            }

            return links;
        }

        /// <summary>
        /// Each collection registered for the view is emptied and refilled with new menu items
        /// wired to tool_Click. The new items replace the view's entries in m_ActToolStripMenuItems
        /// and m_ToolStripDelegates.
        /// </summary>
        public void UpdateToolStripItems(Object view, Object par)
        {
            if (m_ActToolStripMenuItems.ContainsKey(view))
            {
                m_ActToolStripMenuItems.Remove(view);
            }
            List<ToolStripLinkItem> items = new List<ToolStripLinkItem>();
            m_ActToolStripMenuItems.Add(view, items);

            // The delegate map of the view is reused and emptied here, since the items from
            // earlier calls are replaced by freshly created ones.
            Dictionary<ToolStripMenuItem, LinkVoidDelegate> toolStripDelegates = null;
            if (!m_ToolStripDelegates.TryGetValue(view, out toolStripDelegates))
            {
                toolStripDelegates = new Dictionary<ToolStripMenuItem, LinkVoidDelegate>();
                m_ToolStripDelegates.Add(view, toolStripDelegates);
            }
            toolStripDelegates.Clear();

            // With a null parameter, every default link is shown without checking conditions;
            // otherwise, links whose condition returns false are skipped. When the view has no
            // configuration for the chosen branch, the method returns before clearing any
            // collection, so old items stay in place while clicks on them find no delegate, since
            // the map was emptied above.
            if (par == null)
            {
                List<ToolStripDefaultLinkItemDef> defToolStripItems = null;
                m_DefaultToolStripLinks.TryGetValue(view, out defToolStripItems);
                if (defToolStripItems == null)
                {
                    return;
                }

                foreach (ToolStripDefaultLinkItemDef di in defToolStripItems)
                {
                    di.m_ToolStripItemCollection.Clear();
                    for (int i = 0; i < di.m_ToolStripLinks.Count; i++)
                    {
                        ToolStripMenuItem item = Link2ToolStripMenuItemConverter.Convert(di.m_ToolStripLinks[i]);
                        item.Click += new EventHandler(tool_Click);

                        di.m_ToolStripItemCollection.Add(item);

                        toolStripDelegates.Add(item, di.m_ToolStripLinks[i].m_ClickDelegate);
                        items.Add(new ToolStripLinkItem(item, di.m_ToolStripLinks[i]));
                    }
                }
            }
            else
            {
                List<ToolStripLinkItemDef> toolStripItems = null;
                m_ToolStripLinks.TryGetValue(view, out toolStripItems);
                if (toolStripItems == null)
                {
                    return;
                }

                foreach (ToolStripLinkItemDef di in toolStripItems)
                {
                    // The collection is emptied even when par has no case in it, which leaves it
                    // empty.
                    di.m_ToolStripItemCollection.Clear();

                    Dictionary<object, ContextLinksCollection> cases = di.m_ToolStripLinks;
                    ContextLinksCollection links = null;
                    cases.TryGetValue(par, out links);
                    if (links != null)
                    {
                        for (int i = 0; i < links.Count; i++)                        
                        {
                            LinkDef linkDef = links[i];
                            if (linkDef != null)
                            {
                                if (linkDef.m_ConditionDel != null)
                                {
                                    if (linkDef.m_ConditionDel() == false)
                                    {
                                        continue;
                                    }
                                }
                            }

                            ToolStripMenuItem item = Link2ToolStripMenuItemConverter.Convert(links[i]);
                            item.Click += new EventHandler(tool_Click);

                            di.m_ToolStripItemCollection.Add(item);

                            // Each item is a new object, so Add on the delegate map never meets an
                            // existing key.
                            toolStripDelegates.Add(item, links[i].m_ClickDelegate);
                            items.Add(new ToolStripLinkItem(item, links[i]));
                        }
                    }

                }
            }

        }

        /// <summary>
        /// TryGetValue overwrites items with null when the view has no created items, and the call
        /// then does nothing.
        /// </summary>
        public void UpdateToolStripItemTexts(Object view)
        {
            List<ToolStripLinkItem> items = new List<ToolStripLinkItem>();
            m_ActToolStripMenuItems.TryGetValue(view, out items);
            if (items != null)
            {
                foreach (ToolStripLinkItem item in items)
                {
                    item.m_ToolStripMenuItem.Text = item.m_LinkDef.Print();
                }
            }
        }

        /// <summary>
        /// Used by tool_Click to notice that the number of views with delegate maps changed while a
        /// delegate ran.
        /// </summary>
        private bool DictIntegrityCheck<T1, T2>(Dictionary<T1, T2> dict, int storedCount)
        {
            return storedCount==dict.Count;
        }

        /// <summary>
        /// Searches every view's delegate map for the clicked item. The loop runs over a copy of
        /// the maps, and the count check stops it when a delegate adds or removes a view.
        /// </summary>
        private void tool_Click(Object sender, EventArgs e)
        {
            ToolStripMenuItem item = (sender as ToolStripMenuItem);
            if (item != null)
            {
                LinkVoidDelegate dlg = null;
                Dictionary<Object, Dictionary<ToolStripMenuItem, LinkVoidDelegate>>.ValueCollection valLoop = m_ToolStripDelegates.Values;
                // container modification garder
                int storedCount = m_ToolStripDelegates.Count;
                // Enumerating the live ValueCollection would throw InvalidOperationException once
                // a delegate adds or removes a view. The copy holds the same map objects, so a map
                // emptied by a delegate simply stops matching.
                var valLoope = new List<Dictionary<ToolStripMenuItem, LinkVoidDelegate>>(valLoop).GetEnumerator();
                // Every map containing the item has its delegate invoked; each item is created for
                // and stored under one view, so normally one map matches.
                while (DictIntegrityCheck<object, Dictionary<ToolStripMenuItem, LinkVoidDelegate>>(m_ToolStripDelegates, storedCount) && valLoope.MoveNext())
                {
                    Dictionary<ToolStripMenuItem, LinkVoidDelegate> collapseddict = valLoope.Current;
                    if (collapseddict.TryGetValue(item, out dlg))
                    {
                        if (dlg != null)
                        {
                            dlg();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Null means the view was never switched or was last switched to its default set.
        /// </summary>
        public Object GetActiveLinksPar(Object view)
        {
            Object par = null;
            m_ActSwitch.TryGetValue(view, out par);
            return par;
        }

        /// <summary>
        /// Switches the view to the links registered for par. When no links are found, nothing
        /// changes apart from adding a null entry for the view to m_ActSwitch.
        /// </summary>
        public void SwitchLinks(Object view, Object par)
        {
            ContextLinksCollection links = GetLinks(view, par);

            Object actSwitchPar = null;
            if (!m_ActSwitch.TryGetValue(view, out actSwitchPar))
            {
                m_ActSwitch.Add(view, null);
            }
            if (links != null)
            {
                // Parameters are compared by reference, so two separately boxed equal values count
                // as different and trigger a rebuild. A rebuild also happens when both are null,
                // since the default set is always rebuilt, or when par is unchanged but a
                // condition result differs. Example: the first call with p finds a null active
                // entry and rebuilds; a second call with the same p and unchanged conditions does
                // nothing.
                if (actSwitchPar != par || (par == null && actSwitchPar == null) || (actSwitchPar == par && !AreConditionsSame(view, links)))
                {
                    UpdateToolStripItems(view, par);

                    // The shared container is cleared and the recorded conditions are dropped, so
                    // Switch starts from an empty menu and records a fresh list. Unlike the
                    // one-argument overload, the base link list of the view is not emptied, so
                    // Switch appends to it.
                    m_ContextMenu.Clear();
                    ClearAct(view);
                    Switch(view, links);
                }
                m_ActSwitch[view] = par;
            }
        }

        /// <summary>
        /// Rebuilds without comparing conditions, using the active parameter; a view never switched
        /// or on its default set (null parameter) is left unchanged.
        /// </summary>
        public void SwitchLinks(Object view)
        {
            Object switchpar = null;
            m_ActSwitch.TryGetValue(view, out switchpar);
            if (switchpar != null)
            {
                UpdateToolStripItems(view, switchpar);

                ContextLinksCollection links = GetLinks(view, switchpar);

                m_ContextMenu.Clear();
                ClearAct(view);
                Clear(view);
                Switch(view, links);
                m_ActSwitch[view] = switchpar;
            }
        }

        /// <summary>
        /// Walks the LinkDefs in order. A link with a condition is added when the condition returns
        /// true and removed from the container when it returns false, and its result is appended to
        /// the view's condition list. A link without a condition is added. Links already held by
        /// the container, matched by text and click delegate, are not added twice.
        /// </summary>
        private void Switch(Object view, ContextLinksCollection links)
        {
            for (int k = 0; k < links.Count; k++)
            {
                LinkDef li = links.m_Links[k];

                Link link = null;

                List<bool?> actConditions = null;
                if (!m_ActConditions.ContainsKey(view))
                {
                    actConditions = new List<bool?>();
                    m_ActConditions.Add(view, actConditions);
                } else
                {
                    actConditions = m_ActConditions[view];
                }

                if (li.m_ConditionDel != null)
                {
                    bool condition = li.m_ConditionDel();
                    actConditions.Add(condition);

                    if (condition == true)
                    {
                        if (!m_ContextMenu.Contains(li.m_Text, li.m_ClickDelegate))
                        {
                            link = m_ContextMenu.Add(li);
                        }
                    }
                    else
                    {
                        if (m_ContextMenu.Contains(li.m_Text, li.m_ClickDelegate))
                        {
                            m_ContextMenu.Remove(li.m_Text, li.m_ClickDelegate);
                        }
                    }
                }
                else
                {
                    if (!m_ContextMenu.Contains(li.m_Text, li.m_ClickDelegate))
                    {
                        link = m_ContextMenu.Add(li);
                        // Null is recorded only when the link is actually added, not when the
                        // container already holds it.
                        actConditions.Add(null);
                    }
                }

                // Only newly added links enter the base per-view list, which ClearLinks later
                // walks to release them.
                if (link != null)
                {
                    Add(view, link);
                }
            }
        }

        /// <summary>
        /// Returns true when the view has no recorded conditions. Otherwise each link is compared
        /// by index with the list recorded by Switch: a link without a condition needs a null
        /// entry, and a link with one must evaluate to the recorded bool, where a null entry counts
        /// as different. Example: a link recorded as true whose condition now returns false makes
        /// this return false, so SwitchLinks rebuilds.
        /// </summary>
        private bool AreConditionsSame(Object view, ContextLinksCollection links)
        {
            List<bool?> actConditions = null;
            if (m_ActConditions.ContainsKey(view))
            {
                actConditions = m_ActConditions[view];
            }
            else
            {
                return true;
            }

            for (int i = 0; i < links.m_Links.Count; i++)
            {
                LinkDef li = links.m_Links[i];
                if (li.m_ConditionDel == null)
                {
                    if (actConditions[i] == null)
                        continue;
                    else
                        return false;
                }
                bool condition = li.m_ConditionDel();
                if (condition != actConditions[i])
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Passes through to the container, which all views share.
        /// </summary>
        public void UpdateTexts()
        {
            m_ContextMenu.UpdateTexts();
        }

        public void SetLinks(ContextLinksCollection links)
        {
            m_ContextMenu.Set(links);
        }

    }
}
