using System.Windows.Forms;
using Wrapper.TracePrint;

namespace Wrapper.Trace
{
	/// <summary>
	/// The trace tab of a main window: the record viewer and the trace analyzers, one page each.
	/// </summary>
	public class TraceTab : UserControl
	{
		public TabControl tabTrace;
		public TraceViewer traceViewer1;
		public TraceAnalyzerManagerViewer traceAnalyzerManagerViewer1;
		private TabPage tabPageRecords;
		private TabPage tabPageAnalyzer;

		public TraceTab()
		{
			tabTrace = new TabControl();
			tabTrace.Dock = DockStyle.Fill;
			tabPageRecords = new TabPage("Records");
			tabPageAnalyzer = new TabPage("Analyzer");
			traceViewer1 = new TraceViewer();
			traceViewer1.Dock = DockStyle.Fill;
			traceAnalyzerManagerViewer1 = new TraceAnalyzerManagerViewer();
			traceAnalyzerManagerViewer1.Dock = DockStyle.Fill;
			tabPageRecords.Controls.Add(traceViewer1);
			tabPageAnalyzer.Controls.Add(traceAnalyzerManagerViewer1);
			tabTrace.TabPages.Add(tabPageRecords);
			tabTrace.TabPages.Add(tabPageAnalyzer);
			Controls.Add(tabTrace);
		}

		/// <summary>
		/// Hands the viewer and the analyzers to the trace they show.
		/// </summary>
		public void Init(TraceMain Main)
		{
			Main.AddTraceChild(traceViewer1);
			Main.AddTraceChild(traceAnalyzerManagerViewer1.TraceAnalyzerManager);
		}
	}
}
