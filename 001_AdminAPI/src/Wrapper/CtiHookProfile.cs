/*
 * Reports profile-info indications as a user id, an optional presence text and an optional parsed
 * profile.
 */
using System.Xml;

namespace Wrapper
{
    public class CtiHookProfile : CtiHook
    {
        private CtiProfileInfoHandler m_OnProfileInfo;

        public event CtiProfileInfoHandler OnProfileInfo
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { m_OnProfileInfo += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { m_OnProfileInfo -= value; }
        }

        public CtiHookProfile()
            : base(CtiObjectType.Profile, -1)
        {
            OnMessage += OnEvent;
        }

        /// <summary>
        /// Lets the hook watch another object type and id instead of Profile with id -1.
        /// </summary>
        public CtiHookProfile(CtiObjectType objType, int objId)
            : base(objType, objId)
        {
            OnMessage += OnEvent;
        }

        private void OnEvent(CtiMessage msg)
        {
            switch (msg.Name)
            {
                case "CTI_PROFILE_INFO_IND":
                    // Only CTI_PROFILE_INFO_IND is handled, and only while the event has
                    // subscribers.
                    if (m_OnProfileInfo != null) ProfileInfoInd(msg.Root);
                    break;
            }
        }

        private void ProfileInfoInd(XmlElement xml)
        {
            XmlElement profile;
            XmlElement text;
            int userId = CtiHelper.GetObjectId(xml, "CTI_IE_USER");

            // An indication whose user id comes back as -1 is dropped.
            if (userId == -1) return;

            text = xml["CTI_IE_PRESENCE_TEXT"];
            profile = xml["CTI_IE_PROFILE"];

            // Each missing child becomes null: no CTI_IE_PRESENCE_TEXT gives a null text and no
            // CTI_IE_PROFILE gives a null profile, so handlers must accept either.
            m_OnProfileInfo(userId, text != null ? text.GetAttribute("Text") : null, profile != null ? new CtiProfileInfo(profile) : null);
        }
    }
}
