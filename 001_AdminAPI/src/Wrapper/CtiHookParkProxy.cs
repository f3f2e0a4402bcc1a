/*
 * Relays slot-info events from a CtiHookPark to subscribers of this proxy. Both constructors pass
 * -1 as the object id. Attach and Detach add and remove the dispatcher, which forwards the slot
 * number and call id only when a handler is subscribed.
 */
namespace Wrapper
{
    /// <summary>
    /// Proxy object for the CtiHookPark
    /// </summary>
    public class CtiHookParkProxy : CtiHookProxy<CtiHookPark>
    {
        public CtiHookParkProxy()
            : base(CtiObjectType.Park, -1, null)
        {
        }

        public CtiHookParkProxy(CtiHelper helper)
            : base(CtiObjectType.Park, -1, helper)
        {
        }
		
		protected override void Attach(CtiHookPark hook)
		{
			hook.OnSlotInfo += new CtiParkSlotInfoHandler(DispatchSlotInfo);
		}
		
		protected override void Detach(CtiHookPark hook)
		{
			hook.OnSlotInfo -= new CtiParkSlotInfoHandler(DispatchSlotInfo);
		}
		
        public event CtiParkSlotInfoHandler OnSlotInfo;

        private void DispatchSlotInfo(int slotNr, int callId)
        {
            if (OnSlotInfo != null)
            {
                OnSlotInfo(slotNr, callId);
            }
        }
    }
}
