using AdminAPI.CC;

namespace AdminAPI.CC.RingGroups
{
    /// <summary>
    /// Ring groups (CCT_RING_GROUPS) and the members each one rings (CCT_RING_GROUPS_RECORDS).
    /// </summary>
    public class RingGroupsMain : RoutingObjectsMain
    {
        public RingGroupsMain()
            : base(new RoutingObjectsList("CCT_RING_GROUPS", "RingGroupId", "TREE_RING_GROUPS", "RING_GROUP"),
                   new RoutingRecordsProp("CCT_RING_GROUPS_RECORDS", "RingGroupId", CCDest.TD_RingGroup))
        {
        }
    }
}
