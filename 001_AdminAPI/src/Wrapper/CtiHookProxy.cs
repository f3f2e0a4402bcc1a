/*
 * Gives one caller a single subscribe/unsubscribe cycle on a hook. The constructor reuses the hook
 * that CtiHook.Lookup finds for the object and otherwise creates a T by reflection. Subscribe lets
 * a subclass Attach its handlers before the hook subscribes and, when a helper is given, records
 * the proxy in its Trans. Subscribe may run once; Unsubscribe undoes these steps in reverse order
 * and forbids reuse.
 */
using System;
using System.Collections.Generic;

namespace Wrapper
{
	public class CtiHookProxy<T> : ICtiTran
	{
		private CtiHook m_Hook;
		private CtiHelper m_Helper;
		private bool m_Subscribed;
		private bool m_Unsubscribed;

		public CtiHookProxy(CtiObjectType objType, int objId, CtiHelper helper)
		{
			m_Hook = CtiHook.Lookup(objType, objId);
			m_Helper = helper;
			m_Subscribed = false;
			m_Unsubscribed = false;
			
			if (m_Hook != null)
				return;
			
			System.Type type = typeof(T);
			// Reflection finds only a public constructor taking exactly (CtiObjectType, int);
			// CtiHookAll has one.
			System.Reflection.ConstructorInfo ci = type.GetConstructor(new System.Type[2] { typeof(CtiObjectType), typeof(int) });
			if (ci == null)
				throw new System.ArgumentException("The hook class must implement the default hook constructor.");
			m_Hook = ci.Invoke(new object[2] { objType, objId }) as CtiHook;
		}
	
		public void Subscribe()
		{
			if (m_Subscribed)
				throw new System.InvalidOperationException("Multiple subscriptions ar not allowed.");
			
			if (m_Unsubscribed)
				throw new System.InvalidOperationException("Reusing of an unsubscribed hook is not allowed.");		
			
			Attach((T)(object)m_Hook);
			m_Hook.Subscribe();
			
			if (m_Helper != null)
				m_Helper.Trans.Add(this);
			
			m_Subscribed = true;
		}
		
		public void Unsubscribe()
		{
			if (!m_Subscribed)
				return;
				
			if (m_Helper != null)
				m_Helper.Trans.Remove(this);
			
			m_Hook.Unsubscribe();
			Detach((T)(object)m_Hook);
			
			m_Subscribed = false;
			m_Unsubscribed = true;
		}
		
		protected virtual void Attach(T hook)
		{
		}
		
		protected virtual void Detach(T hook)
		{
		}
	}
}
