using AdminAPI.CC;

namespace AdminAPI.CC.Bundles
{
    /// <summary>
    /// Bundles (CCT_BUNDLES) and the ports and destinations each one hunts over (CCT_BUNDLES_RECORDS).
    /// </summary>
    public class BundlesMain : RoutingObjectsMain
    {
        public BundlesMain()
            : base(new BundlesList(),
                   new RoutingRecordsProp("CCT_BUNDLES_RECORDS", "BundleId", CCDest.TD_Bundle))
        {
        }
    }
}
