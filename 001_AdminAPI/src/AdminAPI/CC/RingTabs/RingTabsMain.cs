using AdminAPI.CC;

namespace AdminAPI.CC.RingTabs
{
    /// <summary>
    /// Ring tables (CCT_RING_TABS) and their ordered steps (CCT_RING_TABS_RECORDS).
    /// </summary>
    public class RingTabsMain : RoutingObjectsMain
    {
        public RingTabsMain()
            : base(new RoutingObjectsList("CCT_RING_TABS", "RingTabId", "TREE_RING_TABS", "RING_TAB"),
                   new RoutingRecordsProp("CCT_RING_TABS_RECORDS", "RingTabId", CCDest.TD_RingTab))
        {
        }
    }
}
