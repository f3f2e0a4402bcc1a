/*
 * Lists modems from SST_MODEMS keyed by ModemId through the shared routing views, passing 0 where
 * other pages pass a destination type.
 */
using AdminAPI.CC;

namespace AdminAPI.SS.Modems
{
    /// <summary>
    /// Modem objects (SST_MODEMS).
    /// </summary>
    public class ModemsMain : RoutingObjectsMain
    {
        public ModemsMain()
            : base(new RoutingObjectsList("SST_MODEMS", "ModemId", "TREE_MODEMS", "MODEM"),
                   new RoutingObjectProp("SST_MODEMS", "ModemId", 0))
        {
        }
    }
}
