/*
 * Declares ITraceChild, whose members add or clear records, take a TraceMain in Init, react to a
 * DbMode change and receive info events with an object array, plus two enums.
 */
using System.Windows;
using System.Windows.Forms;
using Wrapper.TracePrint;

namespace Wrapper.Trace {
	public interface ITraceChild {
		void AddRecords ();
		void ClearRecords ();
		void Init ( Wrapper.TracePrint.TraceMain ITraceMain );
		void ModeChanged ( DbMode Mode );
		void InfoEvent ( ITraceMainInfoEventType infoEventType, object[] pars );
	}

	public enum ITraceMainInfoEventType {
		SelectedTraceRecordChanged
	}

	public enum TraceThreadNameFormat {
		ThreadNameOnly,
		CoreNameForNonLocal,
		CoreNameAlways,
		Numeric
	}





}
