/*
 * Declares selection and summary kind enums; SelectType puts None last (4), while SummaryType puts
 * it first (0).
 */
using System.Windows.Forms;

using Wrapper;
using CommonUtils;

namespace AdminAPI {
	namespace CC {
		namespace Summary {
			public enum SelectType {Group, SubGroup, User, Station, None}
						public enum SummaryType {
				None,
				Group,
				User,
				Station
			}
		}
	}
}
