/*
 * Watches a station, call id or port object and raises call-info and missed-call events from its
 * indications. The constructor registers OnEvent on the base OnMessage event. OnEvent dispatches
 * on the message name and builds the event arguments from the message root only when the matching
 * event has subscribers.
 */
using System;
using System.Xml;

namespace Wrapper
{
    public class CtiHookObject : CtiHook
    {
        private CtiCallInfoHandler m_OnCallInfo;
        private CtiMissedCallHandler m_OnMissedCall;

        public event CtiCallInfoHandler OnCallInfo
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { m_OnCallInfo += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { m_OnCallInfo -= value; }
        }

        public event CtiMissedCallHandler OnMissedCall
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { m_OnMissedCall += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { m_OnMissedCall -= value; }
        }

        public CtiHookObject(CtiObjectType objType, int objId)
            : base(objType, objId)
        {
            // Only these three object types are accepted; any other type throws ArgumentException
            // before OnEvent is registered.
            switch (objType)
            {
                case CtiObjectType.Station:
                case CtiObjectType.CallId:
                case CtiObjectType.Port:
                    OnMessage += OnEvent;
                    break;

                default:
                    throw new ArgumentException();
            }
        }

        private void OnEvent(CtiMessage msg)
        {
            switch (msg.Name)
            {
                case "CTI_CALL_INFO_IND":
                    if (m_OnCallInfo != null) CallInfoInd(msg.Root);
                    break;
                case "CTI_AOC_MISSED_IND":
                    if (m_OnMissedCall != null) MissedCallInd(msg.Root);
                    break;
            }
        }

        private void CallInfoInd(XmlElement xml)
        {
            // The whole root element is parsed as call info and passed along with the watched
            // object from the base.
            m_OnCallInfo(Obj, new CtiCallInfo(xml));
        }
  
        private void MissedCallInd(XmlElement xml)
        {
            XmlElement station = xml["CTI_IE_STATION"];

            // A missed-call indication without a CTI_IE_STATION child raises no event; otherwise
            // the station's Id attribute is parsed into the event argument.
            if (station == null) return;

            m_OnMissedCall(CtiHelper.ParseInteger(station.GetAttribute("Id")));
        }
    }
}
