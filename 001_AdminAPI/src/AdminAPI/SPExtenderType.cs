/*
 * Declares an enum of extender kinds in which None comes last, with value 3 rather than 0.
 */
namespace AdminAPI {
	namespace SP {
		public enum SPExtenderType {S90, S16, S18, None}

	}

}
