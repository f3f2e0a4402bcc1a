/*
 * Sends a request as a transaction. Send subscribes first, so a request built with an answer
 * handler is registered before its ToString text goes out under its Id, and the first answer then
 * unsubscribes it for good. CtiRequestGeneric supplies that text by serialising a whole CtiMessage
 * document.
 */
using System;
using System.Xml;
using System.IO;

namespace Wrapper
{
	public class CtiRequest : CtiTran
	{
		public CtiHelper Helper { get; set; }

		public CtiRequest(bool handleAnswer) : base ( handleAnswer )
		{
			Helper = null;
			OnSubscribe += new SubscriptionHandler(OnSubscribeReq);
			OnUnsubscribe += new SubscriptionHandler(OnUnsubscribeReq);
		}

		public void Send()
		{
			Subscribe();
			CtiWrapper.Send(ToString(), Id);
		}

		private void OnSubscribeReq()
		{
			OnMessage += new CtiMsgHandler(OnAnswer);
			if (Helper != null)
				Helper.Trans.Add(this);
		}

		private void OnUnsubscribeReq()
		{
			if (Helper != null)
				Helper.Trans.Remove(this);
			OnMessage -= new CtiMsgHandler(OnAnswer);
		}

		private void OnAnswer(CtiMessage msg)
		{
			Unsubscribe();
		}

		public override string ToString()
		{
			throw new System.NotImplementedException("This is an abstract class, you must override the ToString method.");
		}
	}

	/** 
	 * Generic request
	 */
	public class CtiRequestGeneric : CtiRequest
	{
		private CtiMessage m_Msg;

		public CtiRequestGeneric(CtiMessage msg)
			: base(false)
		{
			m_Msg = msg;
		}
	
		public CtiRequestGeneric(CtiMessage msg, CtiMsgHandler onAnswer)
			: base(true)
		{
			m_Msg = msg;
			// This handler is added before Subscribe adds OnAnswer, so it sees the answer before
			// the transaction unsubscribes itself.
			OnMessage += onAnswer;
		}

		public override string ToString()
		{
			TextWriter stringWriter = new StringWriter();
			XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);
			m_Msg.Doc.WriteTo(xmlWriter);
			return stringWriter.ToString();
		}
	}
}
