/*
 * Raises a slot-info event for park indications, reporting the parking slot id and the call id
 * read from the message.
 */
using System.Xml;

namespace Wrapper
{
    public class CtiHookPark : CtiHook
    {
        private CtiParkSlotInfoHandler m_OnSlotInfo;

        public event CtiParkSlotInfoHandler OnSlotInfo
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { m_OnSlotInfo += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { m_OnSlotInfo -= value; }
        }

        public CtiHookPark()
            : base(CtiObjectType.Park, -1)
        {
            OnMessage += OnEvent;
        }

        /// <summary>
        /// Unlike the parameterless form, which watches Park with id -1, this one takes any type
        /// and id.
        /// </summary>
        public CtiHookPark(CtiObjectType objType, int objId)
            : base(objType, objId)
        {
            OnMessage += OnEvent;
        }

        private void OnEvent(CtiMessage msg)
        {
            switch (msg.Name)
            {
                case "CTI_PARK_IND":
                    if (m_OnSlotInfo != null) SlotInfoInd(msg.Root);
                    break;
            }
        }

        private void SlotInfoInd(XmlElement xml)
        {
            int slotId = CtiHelper.GetObjectId(xml, "CTI_IE_PARK_SLOT");
            int callId;

            // A slot id of -1 stops the event, while the call id is passed on as returned, so
            // subscribers may receive -1 for it.
            if (slotId == -1) return;

            callId = CtiHelper.GetObjectId(xml, "CTI_IE_CALL_ID");

            m_OnSlotInfo(slotId, callId);
        }
    }
}
