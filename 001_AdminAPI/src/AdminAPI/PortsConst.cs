/*
 * Declares two port enums, a tree-item kind and a selection mode, each starting with None at 0.
 */
using Wrapper;
using BraviLor;
using AdminAPI.CC.Common;

namespace AdminAPI {
	namespace CC {
		namespace Ports {
			public enum PortTreeType {
				None,
				Port,
				PortType
			}
			public enum SelectPortMode {
				None,
				UniquePort,
				PriorLastSelected
			}
		}
	}
}
