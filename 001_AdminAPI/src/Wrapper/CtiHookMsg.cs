/*
 * Turns new-message indications from the CTI stream into a user-id event, and offers a proxy with
 * the same event. CtiHookMsg listens on its base OnMessage event and reacts only to
 * CTI_MSG_NEW_IND. CtiHookMsgProxy subscribes DispatchNewMsg to the CtiHookMsg it is attached to
 * and forwards the user id to its own subscribers.
 */
using System.Xml;

namespace Wrapper
{
    public class CtiHookMsg : CtiHook
    {
        private CtiNewMsgHandler m_OnNewMsg;

        public event CtiNewMsgHandler OnNewMsg
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { m_OnNewMsg += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { m_OnNewMsg -= value; }
        }

        public CtiHookMsg(int userId)
            : base(CtiObjectType.Msg, userId)
        {
            OnMessage += OnEvent;
        }

        /// <summary>
        /// Lets the hook watch an object type other than Msg while still handling message
        /// indications.
        /// </summary>
        public CtiHookMsg(CtiObjectType objType, int objId)
            : base(objType, objId)
        {
            OnMessage += OnEvent;
        }

        private void OnEvent(CtiMessage msg)
        {
            switch (msg.Name)
            {
                case "CTI_MSG_NEW_IND":
                    // Parsing is skipped when nobody has subscribed; every other message name is
                    // ignored.
                    if (m_OnNewMsg != null) NewMsgInd(msg.Root);
                    break;
            }
        }

        private void NewMsgInd(XmlElement xml)
        {
            XmlElement user = xml["CTI_IE_USER"];

            // An indication without a CTI_IE_USER child raises no event.
            if (user == null) return;

            m_OnNewMsg(CtiHelper.ParseInteger(user.GetAttribute("Id")));
        }
    }

    public class CtiHookMsgProxy : CtiHookProxy<CtiHookMsg>
    {
        private CtiNewMsgHandler m_OnNewMsg;

        public event CtiNewMsgHandler OnNewMsg
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { m_OnNewMsg += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { m_OnNewMsg -= value; }
        }

        /// <summary>
        /// Without a helper the base receives null, as in CtiHookGlobalProxy.
        /// </summary>
        public CtiHookMsgProxy(int userId)
            : base(CtiObjectType.Msg, userId, null)
        {
        }

        public CtiHookMsgProxy(int userId, CtiHelper helper)
            : base(CtiObjectType.Msg, userId, helper)
        {
        }

        protected override void Attach(CtiHookMsg hook)
        {
            hook.OnNewMsg += DispatchNewMsg;
        }

        protected override void Detach(CtiHookMsg hook)
        {
            hook.OnNewMsg -= DispatchNewMsg;
        }

        private void DispatchNewMsg(int userId)
        {
            if (m_OnNewMsg != null) m_OnNewMsg(userId);
        }
    }
}
