using AdminAPI.CC;

namespace AdminAPI.SS.ObjCallBack
{
    /// <summary>
    /// Object call back (SST_OBJCALLBACKS) with the destination the call back rings.
    /// </summary>
    public class ObjCallBackMain : RoutingObjectsMain
    {
        public ObjCallBackMain()
            : base(new RoutingObjectsList("SST_OBJCALLBACKS", "ObjCallBackId", "TREE_OBJCALLBACK", "OBJCALLBACK"),
                   new RoutingObjectProp("SST_OBJCALLBACKS", "ObjCallBackId", CCDest.TD_OCBDestRing))
        {
        }
    }
}
