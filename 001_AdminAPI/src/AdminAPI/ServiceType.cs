/*
 * Declares a two-member enum with Service at 0 and None at 1.
 */
using System.Windows.Forms;

using Wrapper;

using CommonUtils;
using AdminAPI.CC.Common;
using AdminAPI.CC.Causes;
using AdminAPI.Misc.Security;

namespace AdminAPI {
	namespace SS {
		public enum ServiceType { Service, None }
	}
}
