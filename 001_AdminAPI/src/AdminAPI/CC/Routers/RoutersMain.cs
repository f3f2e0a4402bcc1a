using AdminAPI.CC;

namespace AdminAPI.CC.Routers
{
    /// <summary>
    /// Routers page: the router tree (groups and routers of CCT_ROUTERS) on the left, the records
    /// of the selected router, in the view that its RouterType picks, on the right.
    /// </summary>
    public class RoutersMain : RoutingObjectsMain
    {
        public RoutersMain()
            : base(new RoutersList(), new RoutersProp())
        {
        }
    }
}
