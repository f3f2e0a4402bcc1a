using System;

namespace Wrapper
{
	public class CtiTran : ICtiTran
	{
		public delegate void SubscriptionHandler();

		public event CtiMsgHandler		OnMessage;
		public event SubscriptionHandler OnSubscribe;
		public event SubscriptionHandler OnUnsubscribe;

		/// <summary>
		/// Shared by every transaction and incremented without locking, so ids stay unique only
		/// while allocation happens on one thread.
		/// </summary>
		static uint LastId;

		public static uint AllocTid()
		{
			return ++LastId;
		}
		
		/** 
		 * TID (Transaction ID) of the transaction
		 */
		public uint Id { get; private set; }

		public CtiTran()
		{
			Id = AllocTid();
			m_SubscrCnt = 0;		
		}

		public CtiTran(bool allowSubscribe)
		{
			// Id 0 marks a transaction that never registers for answers; Subscribe skips
			// registration for it.
			Id = allowSubscribe ? AllocTid() : 0;
			m_SubscrCnt = 0;
		}

		/** 
		 * Dispatch a message received within the transaction
		 * 
		 */
		public virtual void MessageRcvd( CtiMessage msg )
		{
			// Throws if no handler is attached; Subscribe only registers a transaction that has
			// one.
			OnMessage(msg);
		}

		/** 
		 * Subscribe the transaction
		 *
		 * Unsubscribed transaction can be subscribed (again) in future
		 * but subscribed transaction must be unsubscribed and than again
		 * subscribed for subsequent reusing.
		 */
		public void Subscribe()
		{
			// A negative count marks a transaction already torn down; it cannot be reused.
			if (m_SubscrCnt < 0)
				throw	new System.InvalidOperationException("Reusing of the CTI transation is not supported.");

			// Only the first Subscribe registers; later calls just count, and each needs a
			// matching Unsubscribe.
			if (m_SubscrCnt++ > 0)
				return;

			// Checked after counting, so a transaction without an id or handler still counts
			// subscriptions but is never registered.
			if (Id == 0 || OnMessage == null)
				return;

			CtiWrapper.Trans.Add(Id, this);

			if (OnSubscribe != null)
				OnSubscribe();
		}

		/** 
		 * Unsubscribe the transaction
		 *
		 * Unsubscribed transaction can be subscribed (again) in future
		 * but subscribed transaction must be unsubscribed and than again
		 * subscribed for subsequent reusing.
		 */
		public void Unsubscribe()
		{
			if (m_SubscrCnt < 0)
				throw new System.InvalidOperationException();

			// Only the last matching Unsubscribe tears down.
			if (--m_SubscrCnt > 0)
				return;

			// Marks the transaction as finished, so later Subscribe or Unsubscribe calls throw.
			m_SubscrCnt = -1;  
			
			CtiWrapper.Trans.Remove(Id);
			
			if (OnUnsubscribe != null)
				OnUnsubscribe();
		}
		
		private int m_SubscrCnt;
	}
}
