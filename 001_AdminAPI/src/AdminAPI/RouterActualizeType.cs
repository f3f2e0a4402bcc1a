/*
 * Declares a three-member enum: User is 0, Station 1 and Service 2.
 */
using System.Windows.Forms;

using Wrapper;
using CommonUtils;

namespace AdminAPI {
	namespace CC {
		namespace Routers {
			public enum RouterActualizeType {
				User,
				Station,
				Service
			}
		}
	}
}
