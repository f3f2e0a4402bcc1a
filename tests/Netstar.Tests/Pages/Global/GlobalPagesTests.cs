using System.Windows.Forms;
using AdminAPI.CC.Causes;
using AdminAPI.Misc.Licenses;
using AdminAPI.Misc.TimeConditions;
using Wrapper;
using Xunit;

namespace Netstar.Tests.Pages.Global
{
	// The global data pages as the tree creates them: the list hands its selection to the views
	// that edit it.
	public class GlobalPagesTests
	{
		static T Find<T>(Control c) where T : Control
		{
			if (c is T)
				return (T)c;
			foreach (Control x in c.Controls)
			{
				T t = Find<T>(x);
				if (t != null)
					return t;
			}
			return null;
		}

		[Fact]
		public void TimeConditionIntervalsAndEditorFollowTheConditionList()
		{
			TcMain page = new TcMain();
			DbBasicView intervals = Find<TcIntervals>(page);
			Assert.Same(Find<TcList>(page), intervals.GetParentView());
			Assert.Same(intervals, Find<TcCond>(page).GetParentView());
		}

		[Fact]
		public void HolidayDateFollowsTheHolidayList()
		{
			HolidayMain page = new HolidayMain();
			HolidayList list = Find<HolidayList>(page);
			HolidayParams date = Find<HolidayParams>(page);
			Assert.Same(list, date.GetParentView());
			Assert.Same(list, date.m_HolidayList);
		}

		[Fact]
		public void CauseGroupPropertiesFollowTheGroupList()
		{
			CausesObjectMain page = new CausesObjectMain();
			Assert.Same(Find<CausesObjectList>(page), Find<CausesObjectProp>(page).GetParentView());
		}

		[Fact]
		public void LicencePageShowsFeaturesAndFiles()
		{
			LicMain page = new LicMain();
			Assert.NotNull(Find<LicFeatures>(page));
			Assert.NotNull(Find<LicFiles>(page));
		}
	}
}
