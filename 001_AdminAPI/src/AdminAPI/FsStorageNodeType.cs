/*
 * Declares an internal two-member enum, Storage (0) and Map (1), visible only within its assembly.
 */
using Wrapper;
using BraviLor;
using AdminAPI.CC.Common;
using CommonUtils;

namespace AdminAPI {
	namespace Fs {
		internal enum FsStorageNodeType
		{
			Storage,
			Map
		}
	}
}
