using AdminAPI.CC;

namespace AdminAPI.SS.Audio
{
    /// <summary>
    /// Audio auxiliary ports (SST_AUXS); routers name them by Cfg_Id.
    /// </summary>
    public class SsAuxMain : RoutingObjectsMain
    {
        public SsAuxMain()
            : base(new RoutingObjectsList("SST_AUXS", "AuxId", "TREE_SS_AUX", "AUX"),
                   new RoutingObjectProp("SST_AUXS", "AuxId", 0))
        {
        }
    }
}
