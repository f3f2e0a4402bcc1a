using AdminAPI.CC;

namespace AdminAPI.SS.Disa
{
    /// <summary>
    /// DISA objects (SST_DISAS) with the destination that takes the dialled call.
    /// </summary>
    public class DisaMain : RoutingObjectsMain
    {
        public DisaMain()
            : base(new RoutingObjectsList("SST_DISAS", "DisaId", "TREE_DISA", "DISA"),
                   new RoutingObjectProp("SST_DISAS", "DisaId", CCDest.TD_Disa))
        {
        }
    }
}
