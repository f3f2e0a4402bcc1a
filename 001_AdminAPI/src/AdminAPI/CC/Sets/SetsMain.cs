using AdminAPI.CC;

namespace AdminAPI.CC.Sets
{
    /// <summary>
    /// Sets (CCT_SETS): each hands a call on to all its records (CCT_SETS_RECORDS).
    /// </summary>
    public class SetsMain : RoutingObjectsMain
    {
        public SetsMain()
            : base(new RoutingObjectsList("CCT_SETS", "SetId", "TREE_SETS", "SET"),
                   new RoutingRecordsProp("CCT_SETS_RECORDS", "SetId", CCDest.TD_Set))
        {
        }
    }
}
