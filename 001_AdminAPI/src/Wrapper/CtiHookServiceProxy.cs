/*
 * Relays DTMF events from a CtiHookService to subscribers of this proxy. Both constructors pass -1
 * as the id. Attach and Detach add and remove the dispatcher, which forwards the service info and
 * digit string only when a handler is subscribed.
 */
namespace Wrapper
{
    /// <summary>
    /// Proxy object for the CtiHookService
    /// </summary>
    public class CtiHookServiceProxy : CtiHookProxy<CtiHookService>
    {
        public CtiHookServiceProxy()
            : base(CtiObjectType.Service, -1, null)
        {
        }

        public CtiHookServiceProxy(CtiHelper helper)
            : base(CtiObjectType.Service, -1, helper)
        {
        }
		
		protected override void Attach(CtiHookService hook)
		{
			hook.OnDtmf += new CtiDtmfInfoHandler(DispatchDtmf);
		}
		
		protected override void Detach(CtiHookService hook)
		{
			hook.OnDtmf -= new CtiDtmfInfoHandler(DispatchDtmf);
		}

        public event CtiDtmfInfoHandler OnDtmf;

        private void DispatchDtmf(CtiServiceInfo svcInfo, string dtmf)
        {
            if (OnDtmf != null)
            {
                OnDtmf(svcInfo, dtmf);
            }
        }
    }
}
