using AdminAPI.CC;

namespace AdminAPI.SS.Bio
{
    /// <summary>
    /// Bio ports (SST_BIOS) with the destination of their outgoing calls; routers name them by Cfg_Id.
    /// </summary>
    public class SsBioMain : RoutingObjectsMain
    {
        public SsBioMain()
            : base(new RoutingObjectsList("SST_BIOS", "BioId", "TREE_SS_BIO", "BIO"),
                   new RoutingObjectProp("SST_BIOS", "BioId", CCDest.TD_OutBio))
        {
        }
    }
}
