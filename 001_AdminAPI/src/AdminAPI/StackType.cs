/*
 * Declares an enum of protocol stack kinds starting with None at 0; Max sits last, so its value,
 * 16, equals the number of members before it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Wrapper;
using CommonUtils;

using V3v9TranslateInfo = System.Collections.Generic.SortedDictionary<
	string, System.Type>;

namespace AdminAPI {
	namespace CC {
		namespace Common {
			public enum StackType{
				None,
				Pri,
				Bri,
				Cornet,
				Asl,
				Avl,
				Gsm,
				Aux,
				Bio,
				SipProxy,
				SipGateway,
				Lan,
				Voip,
				Smtp,
				Smtpd,
				E1,
				Max
			}
		}
	}
}
