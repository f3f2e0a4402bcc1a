/*
 * Drives the trace viewer over sample.trc: its visible record list, the decoded text of the
 * selected record and its address filter. The viewer is attached to a TraceMain before the file is
 * loaded, so it gets the records as they are loaded. Filter settings live in the viewer's
 * preferences and take effect only when ApplyFilter is called. Selections are checked in a shown
 * window.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Wrapper;
using Wrapper.Trace;
using Wrapper.Trace.Viewer;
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
			// The viewer is attached before loading so that it receives the loaded records.
			M.AddTraceChild(V);
			string Error;
			Assert.True(M.LoadFile(Sample, false, out Error), Error);
			return V;
		}

		/// <summary>
		/// The viewer in a shown window, as the program has it (a list keeps its selection only then).
		/// </summary>
		static Form Shown(TraceViewer V)
		{
			Form F = new Form();
			V.Dock = DockStyle.Fill;
			F.Controls.Add(V);
			F.Show();
			return F;
		}

		[Fact]
		public void ViewerListsRecordsAndShowsOneDecoded()
		{
			TraceViewer V = Open();
			// With no filter active, all eight records are listed.
			Assert.Equal(8, V.VisibleCount);
			Assert.Equal("KER_HEAP_TOP", TraceViewer.IdName(V.GetVisibleRecord(5).Id));
			// Index 3 is the HANDLE_MNG record. Its decoded text starts with the time, the id name
			// and the core.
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
			// A filter value alone changes nothing while the address filter is switched off.
			V.ApplyFilter();
			Assert.Equal(8, V.VisibleCount);
			V.m_Preferences.m_AddressFilterActive = true;
			V.ApplyFilter();
			// Once it is switched on, only the core-1 message remains.
			Assert.Equal(1, V.VisibleCount);
			Assert.Equal("MSGB_MNG_MESS", TraceViewer.IdName(V.GetVisibleRecord(0).Id));
			// hex values with or without 0x, separated by commas or spaces
			Core.Filter = "0x0, 1";
			V.ApplyFilter();
			// "0x0, 1" matches both cores, so all eight records show again.
			Assert.Equal(8, V.VisibleCount);
		}

		[Fact]
		public void RecordsWithoutTheAddressStayUnlessOnlyMatching()
		{
			TraceViewer V = Open();
			V.m_Preferences.m_AddressFilterActive = true;
			V.m_Preferences.FindAddressId("Q931_Cr").Filter = "7";
			V.ApplyFilter();
			// Records that carry no Q931_Cr address stay in the list.
			Assert.Equal(8, V.VisibleCount);
			V.m_Preferences.m_OnlyMatching = true;
			V.ApplyFilter();
			// With only-matching set they drop out, and no record in the sample matches 7.
			Assert.Equal(0, V.VisibleCount);
		}

		[Fact]
		public void DecodedPaneShowsTheListedSelectionOrNothing()
		{
			TraceViewer V = Open();
			using (Shown(V))
			{
				V.m_Preferences.m_AddressFilterActive = true;
				V.m_Preferences.FindAddressId("CoreId").Filter = "1";
				V.SelectVisible(3);
				V.ApplyFilter();
				// The HANDLE_MNG record is on core 0, so the core-1 filter removes it. The
				// selection and the decoded text are cleared.
				Assert.Null(V.SelectedRecord);
				Assert.Equal("", V.DecodedText);
				V.m_Preferences.FindAddressId("CoreId").Filter = "";
				V.ApplyFilter();
				V.SelectVisible(6);
				V.m_Preferences.FindAddressId("CoreId").Filter = "1";
				V.ApplyFilter();
				// The core-1 message at index 6 passes the filter, so it stays selected as the
				// first visible row.
				Assert.Same(V.GetVisibleRecord(0), V.SelectedRecord);
				Assert.Contains("MSGB_MNG_MESS", V.DecodedText);
			}
		}

		[Fact]
		public void DisplaySettingsSetTheRowSizeAndTabifyTheBody()
		{
			TraceViewer V = Open();
			using (Shown(V))
			using (Timer T = new Timer { Interval = 50 })
			{
				V.SelectVisible(3);
				// The settings dialog is modal and blocks DisplaySettingsClick, so the timer fills
				// it in and accepts it. The timer stops first so that it acts only once.
				T.Tick += delegate
				{
					foreach (Form D in Application.OpenForms)
					{
						TraceViewerDisplaySettings S = D.Modal ? D.Controls[0] as TraceViewerDisplaySettings : null;
						if (S == null)
							continue;
						T.Stop();
						S.numericUpDown1.Value = 40;
						S.checkBox4.Checked = true;
						D.AcceptButton.PerformClick();
						return;
					}
				};
				T.Start();
				V.DisplaySettingsClick();
				// A row height of 40 from the dialog becomes the height of the list's rows.
				Assert.Equal(40, ((ListView)V.Controls.Find("Records", true)[0]).GetItemRect(0).Height);
				// With the checkbox set, the decoded body lines after the first start with a tab.
				Assert.Contains("\n\tHANDLE_MNG Handle:5", V.DecodedText);
			}
		}
	}
}
