/*
 * Raises OnGlobalInfo with a list of CtiGlobalState objects parsed from each CTI_GLOBAL_INFO_IND
 * message and ignores other message names. Both constructors register OnEvent on the inherited
 * OnMessage, so the message event already has a handler when the hook subscribes.
 */
using System.Collections.Generic;
using System.Xml;

namespace Wrapper
{
	public class CtiHookGlobal : CtiHook
	{
		/**
		 * CTI Global events subscription handler
		 */
		public event CtiGlobalInfoHandler OnGlobalInfo;

		/**
		 * Hook the global CTI object
		 */
		public CtiHookGlobal()
			: base(CtiObjectType.Global, -1)
		{
			OnMessage += new CtiMsgHandler(OnEvent);
		}

		/**
		 * Hook only specified CTI object.
		 */
		public CtiHookGlobal(CtiObjectType objType, int objId)
			: base(objType, objId)
		{
			OnMessage += new CtiMsgHandler(OnEvent);
		}

		/**
		 * Eventhandler used only internally
		 */
		private void OnEvent(CtiMessage msg)
		{
			switch(msg.Name)
			{
			case "CTI_GLOBAL_INFO_IND": 
				if (OnGlobalInfo != null)
					GlobalInfoInd(msg.Root);
				break;
			}
		}
		
		private void GlobalInfoInd(XmlElement xml)
		{
			List<CtiGlobalState> states = new List<CtiGlobalState>();
			// The XPath union picks both plain and extended state elements among the direct
			// children, in document order.
			XmlNodeList nl = xml.SelectNodes("CTI_IE_GLOBAL_STATE | CTI_IE_GLOBAL_STATE_EX");
			foreach (XmlNode node in nl)
			{
				states.Add(new CtiGlobalState(node as XmlElement));
			}

			OnGlobalInfo(states);
		}
	}
}
