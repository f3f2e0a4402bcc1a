/*
 * Declares a three-value enum, Group, Router and None, numbered 0 to 2.
 */
namespace AdminAPI {
	namespace CC {
		namespace Routers {
			public enum NodeType {Group, Router, None}
		}
	}
}
