/*
 * Declares an address kind enum that starts with Unknown at 0.
 */
using System;

namespace Wrapper {
		public enum ZenlavikAddrType
		{
			Unknown,
			String,
			Physic,
			Virt,
			Guid,
			Storage
		}
}
