/*
 * Relays global-info events from a CtiHookGlobal hook to the subscribers of this proxy, which stay
 * subscribed while the Attach and Detach overrides connect DispatchGlobalInfo to a hook or remove
 * it. Both constructors target the Global object type with id -1; the parameterless one passes a
 * null helper.
 */
using System.Collections.Generic;

namespace Wrapper
{
    public class CtiHookGlobalProxy : CtiHookProxy<CtiHookGlobal>
    {
        private CtiGlobalInfoHandler m_OnGlobalInfo;

        public event CtiGlobalInfoHandler OnGlobalInfo
        {
            // Synchronized locks on this instance, so concurrent subscribers cannot lose each
            // other's handlers.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { m_OnGlobalInfo += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { m_OnGlobalInfo -= value; }
        }

        public CtiHookGlobalProxy()
            : base(CtiObjectType.Global, -1, null)
        {
        }

        public CtiHookGlobalProxy(CtiHelper helper)
            : base(CtiObjectType.Global, -1, helper)
        {
        }

        protected override void Attach(CtiHookGlobal hook)
        {
            hook.OnGlobalInfo += DispatchGlobalInfo;
        }

        protected override void Detach(CtiHookGlobal hook)
        {
            hook.OnGlobalInfo -= DispatchGlobalInfo;
        }

        private void DispatchGlobalInfo(List<CtiGlobalState> state)
        {
            if (m_OnGlobalInfo != null) m_OnGlobalInfo(state);
        }
    }
}
