/*
 * Turns one call-info XML element into a read-only snapshot of a call. The constructor first sets
 * Direction, State, Cause and Held to fallback values. It then reads the ids, tag, queue position
 * and timestamps through CtiHelper, and the four addresses through CtiCpAddress.Create. Last,
 * three private parsers read the call state, the opponents and the cause, and replace the
 * fallbacks only when their element is present. ParseDirection, ParseState and ParseHold are
 * public static, so other readers such as CtiGlobalState share the same keyword mapping.
 */
using System;
using System.Xml;

namespace Wrapper
{
	public class CtiCallInfo
	{
		/**
		 * CtiCallInfo call cause values
		 */
		public enum CallCause
		{
			/// <summary>
			/// Members take consecutive values from 0, so inserting or reordering entries changes
			/// the numbers behind any stored or compared values.
			/// </summary>
			UnknownDest	= 0,
			Normal,				// CTI_IE_CONNECTED_ADDRESS
			Busy,				// CTI_IE_CALLED_ADDRESS
			NotResponding,		// CTI_IE_CALLED_ADDRESS
			Rejected,			// CTI_IE_CONNECTED_ADDRESS
			Unselected,			// CTI_IE_CONNECTED_ADDRESS
			NoCircuit,			// all addresses are invalid
			DisabledDest,		// CTI_IE_CALLED_ADDRESS
			Forwarded,			// CTI_IE_CONNECTED_ADDRESS
			IncompatibleDest,	// CTI_IE_CALLED_ADDRESS
			Other				// no legal cause value
		}
		/**
		 * CTiCallInfo call direction values
		 */
		public enum CallDirection
		{ 
			In, 
			Out,
			Invalid
		}

		/**
		 * CTI call info call states
		 */ 
		public enum CallState
		{
			Build,
			Alert,
			Active,
			Clearing,
			Idle,
			Queued,
			ActiveAlerting,
			Invalid
		}

		/** 
		 * CTI_IE_CALL_ID element
		 */ 
		public int CallId { get; private set; }
	
		/** 
		 * CTI_IE_PORT element
		 */ 
		public int Port { get; private set; }
	
		/** 
		 * CTI_IE_STATION element
		 */		
		public int Station { get; private set; }
	
		/** 
		 * CTI_IE_TERMINAL element
		 */		
		public int Terminal { get; private set; }
	
		/** 
		 * CTI_IE_CALL_STATE element - Direction attribute
		 */	
		public CallDirection Direction { get; private set; }
	
		/** 
		 * CTI_IE_CALL_STATE element - State attribute
		 */	
		public CallState State	{ get; private set; }
	
		/** 
		* CTI_IE_CALL_STATE element - Hold attribute
		*/	
		public bool Held { get; private set; }
 
		/** 
		 * CTI_IE_CALLING_ADDRESS element
		 */	
		public CtiCpAddress CallingAddr	{ get; private set; }
	
		/** 
		 * CTI_IE_CALLED_ADDRESS element
		 */	
		public CtiCpAddress CalledAddr { get; private set; }
	
		/** 
		 * CTI_IE_ORIGIN_ADDRESS element
		 */	
		public CtiCpAddress OriginAddr { get; private set; }
	
		/** 
		 * CTI_IE_CONNECTED_ADDRESS element
		 */	
		public CtiCpAddress ConnectedAddr{ get; private set; }
	
		/** 
		 * CTI_IE_OPONENT element
		 */	
		public int[] Oponents { get; private set; }

		/** 
		 * CTI_IE_TIME_BUILD element
		 */	
		public DateTime	TimeBuild { get; private set; }
	
		/** 
		 * CTI_IE_TIME_ACTIVE element
		 */	
		public DateTime	TimeActive { get; private set; }
	
		/** 
		 * CTI_IE_TIME_CLEARING element
		 */	
		public DateTime	TimeClearing { get; private set; }

		/** 
		 * CTI_IE_TIME_HOLD_CHANGED element
		 */	
		public DateTime TimeHoldChanged { get; private set; }
	
		/** 
		 * CTI_IE_TAG element - Ref attribute
		 */	
		public int Tag { get; private set; }
	
		/** 
		 * CTI_IE_CAUSE element - Cause attribute
		 */	
		public CallCause Cause { get; private set; }

		/** 
		 * CTI_IE_QUEUE_POSITION element - Pos attribute
		 */	
		public int QueuePosition { get; private set; }

		/** 
		 * Parse CTI_MSG_CALL_INFO_IND messages.
		 */
		public CtiCallInfo(XmlElement xml)
		{
			// Without these assignments, a message lacking CTI_IE_CALL_STATE or CTI_IE_CAUSE would
			// keep the enum zeros In, Build and UnknownDest, which look like real data; Invalid
			// and Other mark the values as unknown.
			Direction		= CallDirection.Invalid;
			State			= CallState.Invalid;
			Cause			= CallCause.Other;
			Held			= false;
			
			CallId = CtiHelper.GetObjectId(xml, "CTI_IE_CALL_ID");
			Port = CtiHelper.GetObjectId(xml, "CTI_IE_PORT");
			Station = CtiHelper.GetObjectId(xml, "CTI_IE_STATION");
			Terminal = CtiHelper.GetObjectId(xml, "CTI_IE_TERMINAL");
			Tag = CtiHelper.GetInteger(xml, "CTI_IE_TAG", "Ref", -1);
			QueuePosition = CtiHelper.GetInteger(xml, "CTI_IE_QUEUE_POSITION", "Pos", -1);
			TimeBuild = CtiHelper.GetTime(xml, "CTI_IE_TIME_BUILD");
			TimeActive = CtiHelper.GetTime(xml, "CTI_IE_TIME_ACTIVE");
			TimeClearing = CtiHelper.GetTime(xml, "CTI_IE_TIME_CLEARING");
			TimeHoldChanged = CtiHelper.GetTime(xml, "CTI_IE_TIME_HOLD_CHANGED");
 			// Each address is null when its element is missing or its Scheme is neither URL nor
 			// PHONE_NUMBER, so callers must check for null before use.
 			CallingAddr = CtiCpAddress.Create(xml, "CTI_IE_CALLING_ADDRESS");
 			CalledAddr = CtiCpAddress.Create(xml, "CTI_IE_CALLED_ADDRESS");
 			OriginAddr = CtiCpAddress.Create(xml, "CTI_IE_ORIGIN_ADDRESS");
 			ConnectedAddr = CtiCpAddress.Create(xml, "CTI_IE_CONNECTED_ADDRESS");

			// These run last. GetOponents always assigns, so Oponents is never null, while the
			// other two keep the fallbacks above when their element is absent.
			GetCallState(xml);
  			GetOponents(xml);
 			GetCause(xml);
		}
		
		/// <summary>
		/// Matching is exact and case-sensitive: "IN" gives In, while "in" or "INVALID" falls
		/// through to Invalid.
		/// </summary>
		public static CallDirection ParseDirection(string str)
		{
			switch (str)
			{
			case "IN":
				return CallDirection.In;
			case "OUT":
				return CallDirection.Out;	
			}
			
			return CallDirection.Invalid;
		}

		/// <summary>
		/// Works like ParseDirection: for example, "ACTIVE_ALERTING" maps to ActiveAlerting, but
		/// "Active" maps to Invalid.
		/// </summary>
		public static CallState	ParseState(string str)
		{
			switch (str)
			{
			case "BUILD":
				return CallState.Build;
			case "ALERT":
				return CallState.Alert;
			case "ACTIVE":
				return CallState.Active;		
			case "CLEARING":
				return CallState.Clearing;		
			case "IDLE":
				return CallState.Idle;	
			case "QUEUED":
				return CallState.Queued;		
			case "ACTIVE_ALERTING":
				return CallState.ActiveAlerting;	
			}
			
			return CallState.Invalid;
		}

		public static bool ParseHold(string str)
		{
			// Only the exact keyword HOLDED counts as held; NO_HOLD and any other text give false.
			return str == "HOLDED";
		}

		/*
		 * <CTI_IE_CALL_STATE Direction="(IN|OUT|INVALID)" State="(BUILD|ALERT|ACTIVE|CLEARING|...)" Hold="(HOLDED|NO_HOLD)"/>
		 */ 
		private void GetCallState(XmlElement xml)
		{
			// The indexer returns the first direct child with this name, or null, in which case
			// the constructor's defaults stay.
			XmlElement ie = xml["CTI_IE_CALL_STATE"];
			if (ie == null)
				return;

			string str, str2, str3;

			str = ie.GetAttribute("Direction");
			str2 = ie.GetAttribute("State");
			str3 = ie.GetAttribute("Hold");

			if (str != null)
				Direction = ParseDirection(str);
			
			if (str2 != null)
				State = ParseState(str2);

			if (str3 != null)
				Held = ParseHold(str3);
		}
	
		/*
		 * <CTI_IE_OPONENT Oponents="{X1,X2}"/>
		 */
		private void GetOponents(XmlElement xml)
		{
 			XmlElement ie = xml["CTI_IE_OPONENT"];				
			// An absent element yields an empty array rather than null, so callers can loop over
			// Oponents directly.
			Oponents = (ie != null) ? CtiHelper.ParseIntegerList(ie.GetAttribute("Oponents")) : new int[0] ;
 		}

		/*
		 * CTI_IE_CAUSE Cause="
		 *	 NORMAL 
		 *	 BUSY
		 *	 NOT_RESPONDING
		 *	 REJECTED
		 *	 UNSELECTED
		 *	 NO_CIRCUIT
		 *	 DISABLED_DEST
		 *	 FORWARDED
		 *	 INCOMPATIBLE_DEST
		 *	 OTHER"				
		 *	/>
		 */ 
		private void GetCause(XmlElement xml)
		{
			XmlElement ie = xml["CTI_IE_CAUSE"];
			if (ie == null)
				return;

			// Keywords are matched case-sensitively; OTHER and any unlisted text, such as "busy",
			// land in default and give Other.
			switch (ie.GetAttribute("Cause"))
			{
			case "NORMAL":
				Cause = CallCause.Normal;
				break;
			case "BUSY":
				Cause = CallCause.Busy;
				break;
			case "NOT_RESPONDING":
				Cause = CallCause.NotResponding;
				break;
			case "REJECTED":
				Cause = CallCause.Rejected;
				break;
			case "UNSELECTED":
				Cause = CallCause.Unselected;
				break;
			case "NO_CIRCUIT":
				Cause = CallCause.NoCircuit;
				break;
			case "DISABLED_DEST":
				Cause = CallCause.DisabledDest;
				break;
			case "FORWARDED":
				Cause = CallCause.Forwarded;
				break;
			case "INCOMPATIBLE_DEST":
				Cause = CallCause.IncompatibleDest;
				break;
			default:
				Cause = CallCause.Other;
				break;
			}
		}
	}
}
