using System.Xml;

namespace Wrapper
{
	/// <summary>
	/// CTI hook for receiving of events about all active CTI objects.
	/// </summary>
	public class CtiHookAll : CtiHook
	{
		/**
		 * Call info progress events handler
		 */
		public event CtiCallInfoHandler OnCallInfo;

		/**
		 * New text message event handler
		 */
		public event CtiNewMsgHandler OnNewMsg;

		/**
		 * Constructor. Hooks all objects.
		 */
		public CtiHookAll()
			: base(CtiObjectType.All, -1)
		{
			// Added in the constructor, so Subscribe always finds a handler and registers the
			// hook.
			OnMessage += new CtiMsgHandler(OnEvent);
		}

		/**
		 * Constructor. Hooks given CTI object.
		 */
		public CtiHookAll(CtiObjectType objType, int objId)
			: base(objType, objId)
		{
			OnMessage += new CtiMsgHandler(OnEvent);
		}

		/**
		 * A small DSW that analyzing type off the message and calling
		 * concrete handler
		 */
		private void OnEvent(CtiMessage msg)
		{
			// Other message names are ignored, as are these two when no handler is attached.
			switch (msg.Name)
			{
			case "CTI_CALL_INFO_IND":
				if (OnCallInfo != null)
					CallInfoInd(msg.Root);
				break;
			case "CTI_MSG_NEW_IND":
				if (OnNewMsg != null)
					NewMsgInd(msg.Root);
				break;
			}
		}
		
		/**
		 * Parse CTI_CALL_INFO_IND message and call the registered handler
		 */
		private void CallInfoInd(XmlElement xml)
		{
			// The hooked object is passed along with the parsed call, so one handler can serve
			// several hooks.
			OnCallInfo(Obj, new CtiCallInfo(xml));
		}

		/**
		 * Parse CTI_MSG_NEW_IND message and call the registered handler
		 */
		private void NewMsgInd(XmlElement xml)
		{
			XmlElement ie = xml["CTI_IE_USER"];
			// A message without a user element is dropped silently.
			if (ie == null)
				return;

			// The parsed user id is what handlers receive as their stationId argument.
			OnNewMsg(CtiHelper.ParseInteger(ie.GetAttribute("Id")));
		}
	}
	
	/**
	 * NOTE!
	 * 
	 * This class reimplements CtiHook class and disable its OnMessage event.
	 * Therefore you can use this class only for CTI_CALL_INFO_IND and 
	 * CTI_MSG_NEW_IND notifications.
	 * 
	 * CtiHookAllProxy class is a proxy to full-featured CtiHookAll class.
	 */
	public class CtiHookAllProxy : CtiHookProxy<CtiHookAll>
	{
		public event CtiCallInfoHandler OnCallInfo;
		public event CtiNewMsgHandler OnNewMsg;
		
		public CtiHookAllProxy()
			: base(CtiObjectType.All, -1, null)
		{
		}
		
		public CtiHookAllProxy(CtiHelper helper)
			: base(CtiObjectType.All, -1, helper)
		{
		}
		
		/// <summary>
		/// Events pass through the proxy, so each proxy can detach its own handlers from a shared
		/// hook.
		/// </summary>
		protected override void Attach(CtiHookAll hook)
		{
			hook.OnCallInfo += new CtiCallInfoHandler(DispatchCallInfo);
			hook.OnNewMsg += new CtiNewMsgHandler(DispatchNewMsg);
		}
		
		protected override void Detach(CtiHookAll hook)
		{
			// Delegates built from the same instance method compare equal, so these removals undo
			// the adds in Attach.
			hook.OnCallInfo -= new CtiCallInfoHandler(DispatchCallInfo);
			hook.OnNewMsg -= new CtiNewMsgHandler(DispatchNewMsg);
		}
		
		private void DispatchCallInfo(CtiObject obj, CtiCallInfo callInfo)
		{
			if (OnCallInfo != null)
				OnCallInfo(obj, callInfo);
		}
		
		private void DispatchNewMsg(int stationId)
		{
			if (OnNewMsg != null)
				OnNewMsg(stationId);
		}
	}
}
