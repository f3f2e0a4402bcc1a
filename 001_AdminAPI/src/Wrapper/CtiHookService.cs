/*
 * Raises a DTMF event for service indications, passing the parsed service and the Dtmf attribute
 * string from the message.
 */
using System.Xml;

namespace Wrapper
{
    public class CtiHookService : CtiHook
    {
        private CtiDtmfInfoHandler m_OnDtmf;

        public event CtiDtmfInfoHandler OnDtmf
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { m_OnDtmf += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { m_OnDtmf -= value; }
        }

        /// <summary>
        /// Watches the Service type with id -1; the other constructor takes any type and id.
        /// </summary>
        public CtiHookService()
            : base(CtiObjectType.Service, -1)
        {
            OnMessage += OnEvent;
        }

        public CtiHookService(CtiObjectType objType, int objId)
            : base(objType, objId)
        {
            OnMessage += OnEvent;
        }

        private void OnEvent(CtiMessage msg)
        {
            switch (msg.Name)
            {
                case "CTI_SERVICE_DTMF_IND":
                    // Other message names are ignored, and nothing is parsed while no handler is
                    // subscribed.
                    if (m_OnDtmf != null) DtmfInd(msg.Root);
                    break;
            }
        }

        private void DtmfInd(XmlElement xml)
        {
            XmlElement service;
            XmlElement par;

            service = xml["CTI_IE_SERVICE"];
            par = xml["CTI_IE_SERVICE_PAR"];

            // There is no early return here: with neither child present the event still fires,
            // with two nulls.
            m_OnDtmf(service != null ? new CtiServiceInfo(service) : null, par != null ? par.GetAttribute("Dtmf") : null);
        }
    }
}
