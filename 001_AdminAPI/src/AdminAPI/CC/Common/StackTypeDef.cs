/*
 * Maps StackType values to display colors, localized labels and database stack ids. GetColor reads
 * its packed ARGB values from the shared m_PortColors, so that field must be filled before ports
 * are drawn. GetText returns the localized text for a COMMON_PS_ key, with COMMON_NONE for any
 * unlisted stack. GetStackId reverses the StackId mapping in ParPorts.SetIndep, but several stack
 * types share one id.
 */
using System.Drawing;

namespace AdminAPI.CC.Common
{
	public static class StackTypeDef
	{
		public static CCPortColors m_PortColors;
        
		#region GetColor
		//*****************************************************************************
		public static Color GetColor(StackType stack)
		{
			switch(stack)
			{
			// Color.FromArgb(int) reads the stored value as packed 32-bit alpha, red, green and
			// blue.
			case StackType.Pri: return Color.FromArgb(m_PortColors.m_Pri);
			case StackType.Bri: return Color.FromArgb(m_PortColors.m_Bri);
			case StackType.Cornet: return Color.FromArgb(m_PortColors.m_Cornet);
			case StackType.Asl: return Color.FromArgb(m_PortColors.m_Asl);
			case StackType.Avl: return Color.FromArgb(m_PortColors.m_Avl);
			case StackType.Gsm: return Color.FromArgb(m_PortColors.m_Gsm);
			case StackType.Aux: return Color.FromArgb(m_PortColors.m_Aux);
			case StackType.Bio: return Color.FromArgb(m_PortColors.m_Bio);
			case StackType.SipProxy: return Color.FromArgb(m_PortColors.m_SipProxy);
			case StackType.SipGateway: return Color.FromArgb(m_PortColors.m_SipGateway);
			case StackType.Smtp: return Color.FromArgb(m_PortColors.m_Smtp);
			case StackType.Smtpd: return Color.FromArgb(m_PortColors.m_Smtpd);
			// Stacks without a configured color, such as None, are drawn in black.
			default: return Color.Black;
			}
		}
		#endregion

		#region GetText
		//*****************************************************************************
		public static string GetText(StackType stack)
		{
			string txt;
			switch(stack)
			{
			case StackType.Pri: txt = "COMMON_PS_PRI"; break;
			case StackType.Bri: txt = "COMMON_PS_BRI"; break;
			case StackType.Cornet: txt = "COMMON_PS_CORNET"; break;
			case StackType.Asl: txt = "COMMON_PS_ASL"; break;
			case StackType.Avl: txt = "COMMON_PS_AVL"; break;
			case StackType.Gsm: txt = "COMMON_PS_GSM"; break;
			case StackType.Aux: txt = "COMMON_PS_AUX"; break;
			case StackType.Bio: txt = "COMMON_PS_BIO"; break;
			case StackType.SipProxy: txt = "COMMON_PS_SIP_PROXY"; break;
			case StackType.SipGateway: txt = "COMMON_PS_SIP_GATEWAY"; break;
			case StackType.Smtp: txt = "COMMON_PS_SMTP"; break;
			case StackType.Smtpd: txt = "COMMON_PS_SMTPD"; break;
			default: txt = "COMMON_NONE"; break;
			}
			return CommonUtils.National.GetText(txt);
		}
		#endregion

		#region GetStackId
		//*****************************************************************************
		public static string GetStackId(StackType stack)
		{
			switch(stack)
			{
			// Pri and Bri both map to DSS1, and SipProxy and SipGateway both map to SIP, because
			// ParPorts tells those pairs apart from DSS1T_CFG and SIP_USER_AGENTS rather than from
			// the id; unlisted stacks return null.
			case StackType.Pri:
			case StackType.Bri: return "DSS1";
			case StackType.Cornet: return "CORNET";
			case StackType.Asl: return "ASL";
			case StackType.Avl: return "AVL";
			case StackType.Gsm: return "GSM";
			case StackType.Aux: return "AUX";
			case StackType.Bio: return "BIO";
			case StackType.SipProxy:
			case StackType.SipGateway: return "SIP";
			case StackType.Smtp: return "SMTP";
			case StackType.Smtpd: return "SMTPD";
			default: return null;
			}
		}
		#endregion
	}
}
