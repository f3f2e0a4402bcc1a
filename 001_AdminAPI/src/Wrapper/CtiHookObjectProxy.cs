/*
 * Relays the call-info and missed-call events of a CtiHookObject to whoever subscribes to this
 * proxy. The proxy passes its object type, id and optional helper to the generic CtiHookProxy
 * base. Attach wires the private dispatchers to a hook and Detach unwires them. Each dispatcher
 * forwards its arguments unchanged and does nothing when no handler is subscribed.
 */
namespace Wrapper
{
    /// <summary>
    /// Proxy object for the CtiHookObject
    /// </summary>
    public class CtiHookObjectProxy : CtiHookProxy<CtiHookObject>
    {
        public event CtiCallInfoHandler OnCallInfo;
        public event CtiMissedCallHandler OnMissedCall;
        public CtiHookObjectProxy(CtiObjectType objType, int objId)
            : base(objType, objId, null)
        {
        }

        public CtiHookObjectProxy(CtiObjectType objType, int objId, CtiHelper helper)
            : base(objType, objId, helper)
        {
        }
		
		
		protected override void Attach(CtiHookObject hook)
		{
			hook.OnCallInfo += new CtiCallInfoHandler(DispatchCallInfo);
			hook.OnMissedCall += new CtiMissedCallHandler(DispatchMissedCall);
		}
		
		protected override void Detach(CtiHookObject hook)
		{
			// Removal matches delegates by target and method, so these fresh delegate instances
			// remove the ones added in Attach.
			hook.OnCallInfo -= new CtiCallInfoHandler(DispatchCallInfo);
			hook.OnMissedCall -= new CtiMissedCallHandler(DispatchMissedCall);
		}
			
        private void DispatchCallInfo(CtiObject obj, CtiCallInfo callInfo)
        {
            if (OnCallInfo != null)
            {
                OnCallInfo(obj, callInfo);
            }
        }
        private void DispatchMissedCall(int stationId)
        {
            if (OnMissedCall != null)
            {
                OnMissedCall(stationId);
            }
        }
    }
}
