/*
 * Relays profile-info events from a CtiHookProfile to subscribers of this proxy. Both constructors
 * pass -1 as the id. Attach and Detach add and remove the dispatcher, which forwards the user id,
 * presence text and profile unchanged, and only when someone has subscribed.
 */
namespace Wrapper
{
    /// <summary>
    /// Proxy object for the CtiHookProfile
    /// </summary>
    public class CtiHookProfileProxy : CtiHookProxy<CtiHookProfile>
    {
        public CtiHookProfileProxy()
            : base(CtiObjectType.Profile, -1, null)
        {
        }

        public CtiHookProfileProxy(CtiHelper helper)
            : base(CtiObjectType.Profile, -1, helper)
        {
        }
		
		protected override void Attach(CtiHookProfile hook)
		{
			hook.OnProfileInfo += new CtiProfileInfoHandler(DispatchProfileInfo);
		}
		
		protected override void Detach(CtiHookProfile hook)
		{
			hook.OnProfileInfo -= new CtiProfileInfoHandler(DispatchProfileInfo);
		}

        public event CtiProfileInfoHandler OnProfileInfo;

        private void DispatchProfileInfo(int userId, string presenceText, CtiProfileInfo profile)
        {
            if (OnProfileInfo != null)
            {
                OnProfileInfo(userId, presenceText, profile);
            }
        }
    }
}
