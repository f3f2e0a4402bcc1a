/*
 * Declares file open dispositions numbered 0 to 4, starting with CreateAlways.
 */
namespace Wrapper {
		public enum ZenlavikFileDisposition {
			CreateAlways = 0,
			CreateNew,
			OpenAlways,
			OpenExisting,
			TruncateExisting	
		}
}
