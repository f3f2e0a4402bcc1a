using System;
using System.IO;
using Wrapper;
using Wrapper.Trace;
using Wrapper.TracePrint;
using Xunit;

namespace Netstar.Tests.Trace
{
	/// <summary>
	/// The trace view's record list, decoded record and address filter over sample.trc (see
	/// TracePrintTests).
	/// </summary>
	public class TraceViewTests
	{
		static readonly string Sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Trace", "sample.trc");

		static TraceViewer Open()
		{
			TraceMain M = new TraceMain();
			TraceViewer V = new TraceViewer();
			M.AddTraceChild(V);
			string Error;
			Assert.True(M.LoadFile(Sample, false, out Error), Error);
			return V;
		}

		[Fact]
		public void ViewerListsRecordsAndShowsOneDecoded()
		{
			TraceViewer V = Open();
			Assert.Equal(8, V.VisibleCount);
			Assert.Equal("KER_HEAP_TOP", TraceViewer.IdName(V.GetVisibleRecord(5).Id));
			V.SelectVisible(3);
			Assert.StartsWith("1.200  HANDLE_MNG  core 0", V.DecodedText);
			Assert.Contains("Name:MainThread", V.DecodedText);
		}

		[Fact]
		public void AddressFilterNarrowsTheListAndOffShowsAll()
		{
			TraceViewer V = Open();
			TraceAddressIDFilter Core = V.m_Preferences.FindAddressId("CoreId");
			Core.Filter = "1";
			V.ApplyFilter();
			Assert.Equal(8, V.VisibleCount);
			V.m_Preferences.m_AddressFilterActive = true;
			V.ApplyFilter();
			Assert.Equal(1, V.VisibleCount);
			Assert.Equal("MSGB_MNG_MESS", TraceViewer.IdName(V.GetVisibleRecord(0).Id));
			// hex values with or without 0x, separated by commas or spaces
			Core.Filter = "0x0, 1";
			V.ApplyFilter();
			Assert.Equal(8, V.VisibleCount);
		}

		[Fact]
		public void RecordsWithoutTheAddressStayUnlessOnlyMatching()
		{
			TraceViewer V = Open();
			V.m_Preferences.m_AddressFilterActive = true;
			V.m_Preferences.FindAddressId("Q931_Cr").Filter = "7";
			V.ApplyFilter();
			Assert.Equal(8, V.VisibleCount);
			V.m_Preferences.m_OnlyMatching = true;
			V.ApplyFilter();
			Assert.Equal(0, V.VisibleCount);
		}
	}
}
