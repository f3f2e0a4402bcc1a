/*
 * Declares an indexable, countable trace-record sequence with only getters, and a per-record
 * callback delegate.
 */
using System.Collections.Generic;

namespace Wrapper.Trace {
	public interface ITraceRecordsContainer : IEnumerable<TraceRecordBase>, System.Collections.IEnumerable {
		TraceRecordBase this[int i] { get; }
		int Count { get; }
	}

	public delegate void OnTraceRecord ( TraceRecordBase rec );
}
