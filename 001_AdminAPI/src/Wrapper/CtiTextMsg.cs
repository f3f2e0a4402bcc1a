/*
 * Builds one text message from its XML. The id, sender address and receive time come from helper
 * readers, while the status and text are read only when their child elements exist.
 */
using System;
using System.Xml;

namespace Wrapper
{
	public class CtiTextMsg
	{
		/**
		 * CtiTextMsg message statuses
		 */
		public enum MsgStatus
		{
			Readed,
			Unreaded,
			Invalid
		}

		/**
		 * CTI_IE_MSG_ID element.
		 */
		public int Id { get; private set; }

		/**
		 * CTI_IE_CALLING_ADDRESS element.
		 */
		public CtiCpAddress CallingAddr { get; private set; }

		/**
		 * CTI_IE_MSG_FLAGS element, Status attribute
		 */
		public MsgStatus Status { get; private set; }

		/**
		 * CTI_IE_TIME element
		 */
		public DateTime Received { get; private set; }
	
		/**
		 * CTI_IE_TEXT element
		 */
		public string Text { get; private set; }

		public CtiTextMsg(XmlElement xml)
		{
			// Set first so that a message without CTI_IE_MSG_FLAGS reports Invalid instead of the
			// enum zero Readed; Text likewise stays null without CTI_IE_TEXT.
			Status = MsgStatus.Invalid;
			Id = CtiHelper.GetObjectId(xml, "CTI_IE_MSG_ID");
			CallingAddr = CtiCpAddress.Create(xml, "CTI_IE_CALLING_ADDRESS");
			Received = CtiHelper.GetTime(xml, "CTI_IE_TIME");
			
			XmlElement ie = xml["CTI_IE_MSG_FLAGS"];
			if (ie != null)
				GetFlags(ie);
				
			ie = xml["CTI_IE_TEXT"];
			if(ie != null)
				Text = ie.GetAttribute("Text");
		}

		private void GetFlags(XmlElement xml)
		{
			// Matching is case-sensitive: only READED and UNREADED are recognised.
			switch (xml.GetAttribute("Status"))
			{
			case "READED":
				Status = MsgStatus.Readed;
				break;
			case "UNREADED":
				Status = MsgStatus.Unreaded;
				break;
			default:
				Status = MsgStatus.Invalid;
				break;
			}
		}
	}
}
