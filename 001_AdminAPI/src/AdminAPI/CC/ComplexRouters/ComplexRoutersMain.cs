using AdminAPI.CC;
using AdminAPI.CC.Routers;

namespace AdminAPI.CC.ComplexRouters
{
    /// <summary>
    /// Complex routers page: the router tree in its "complex" mode (CCT_COMPLEX_ROUTERS) on the
    /// left, the sections and records of the selected router on the right.
    /// </summary>
    public class ComplexRoutersMain : RoutingObjectsMain
    {
        public ComplexRoutersMain()
            : base(new RoutersList(), new ComplexRouterProp())
        {
            m_List.SetParameter("complex");
        }
    }
}
