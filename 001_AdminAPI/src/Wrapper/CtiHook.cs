using System;
using System.Text;
using System.Collections.Generic;

namespace Wrapper
{
	public class CtiHook : CtiTran
	{
		/** 
		 * A static hashtable with all active CTI hooks
		 */
		private static Dictionary<CtiObject, CtiHook> m_Hooks;
		
		static CtiHook()
		{
			m_Hooks = new Dictionary<CtiObject, CtiHook>();
		}
	
		/**
		 * Lookup for an active CTI hook.
		 *
		 * @objType, @objId ... see CtiObject class.
		 *
		 * @return Active CTI hook or null of there is no such hook.
		 */
		public static CtiHook Lookup(CtiObjectType objType, int objId)
		{
			CtiHook hook;
			// A fresh key object finds an entry only if CtiObject compares by value; with default
			// reference equality this lookup returns null.
			lock (m_Hooks)
			{
				if (m_Hooks.TryGetValue(new CtiObject( objType, objId ), out hook ))
					return hook;
			}
			return null;
		}

		/**
		 * Object of interest
		 */
		public CtiObject Obj { get; private set; }

		/**
		 * Constructor
		 */
		public CtiHook(CtiObjectType objType, int objId)
		{
			Obj = new CtiObject(objType, objId);
			OnSubscribe += new SubscriptionHandler(OnSubscribeObject);
			OnUnsubscribe += new SubscriptionHandler(OnUnsubscribeObject);
			// The hook is registered as soon as it is built, before any subscription.
			Cache();
		}

		/**
		 * Destructor
		 */
		~CtiHook()
		{
			// The static dictionary holds a strong reference to every cached hook, so this
			// finalizer cannot run while the hook stays cached.
			Decache();
		}

		/**
		 * Register within the static hashtable with active CTI hooks
		 */
		private void Cache()
		{
			lock (m_Hooks)
			{
				m_Hooks[Obj] = this;
			}
		}

		/**
		 * Deregister from the static hashtable with active CTI hooks
		 */
		private void Decache()
		{
			lock (m_Hooks)
			{
				CtiHook current;
				if (m_Hooks.TryGetValue(Obj, out current) && ReferenceEquals(current, this))
					m_Hooks.Remove(Obj);
			}
		}

		/**
		 * Called by 'Subscribe' method.
		 */
		private void OnSubscribeObject()
		{
			StringBuilder xml = new StringBuilder();
			xml.Append("<msg Id=\"CTI_CREATE_HOOK_REQ\">");
			// The request names the hooked object, for example <msg
			// Id="CTI_CREATE_HOOK_REQ"><CTI_IE_OBJECT .../></msg>.
			Obj.Append(xml);
			xml.Append("</msg>");

			CtiWrapper.Send(xml.ToString(), Id);
		}

		/**
		 * Called by 'Unsubscribe' method.
		 */
		private void OnUnsubscribeObject()
		{
			StringBuilder xml = new StringBuilder();
			xml.Append("<msg Id=\"CTI_DESTROY_HOOK_REQ\">");
			Obj.Append(xml);
			xml.Append("</msg>");

			CtiWrapper.Send(xml.ToString(), Id);

			// Removed only after the destroy request is sent; the hook then cannot be looked up or
			// reused.
			Decache();
		}
	}
}
