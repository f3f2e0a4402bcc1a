/*
 * Declares one enum of complex-router info kinds: None is 0 and the rest follow in declaration
 * order, up to TextPrefix at 10.
 */
using System.Windows.Forms;

using Wrapper;
using CommonUtils;

namespace AdminAPI {
	namespace CC {
		namespace ComplexRouters {
						public enum ComplexRouterInfoType {
				None,
				CmpButton,
				CmpInfo,
				ChangeButton,
				ChangeInfo,
				CalledFormat,
				CallingFormat,
				TextFormat,
				CalledPrefix,
				CallingPrefix,
				TextPrefix
			}
		}
	}
}
