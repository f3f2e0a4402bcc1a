/*
 * Checks the assistant's rights bits and the station kinds of a stations page. Setting or clearing
 * a right, on a rights row or on bare allowed and denied values, must move the same bit between
 * the two masks so that denied stays the 32-bit complement of allowed. A list of kind names must
 * become a bit set.
 */
using System.Data;
using Xunit;
using AdminAPI.Misc.Security;
using AdminAPI.CC.Add;

namespace Netstar.Tests.Pages.Users
{
	// Rights bits of the assistant and the station kinds a stations page offers.
	public class UsersRightsStationsTests
	{
		/// <summary>
		/// One row that already keeps the rule: allowed 3 and denied 4294967292 (0xFFFFFFFC), the
		/// complement of 3 in 32 bits.
		/// </summary>
		static DataTable Rights()
		{
			DataTable t = new DataTable("SEC_RIGHTS");
			t.Columns.Add("AccessMask_Allowed", typeof(decimal));
			t.Columns.Add("AccessMask_Denied", typeof(decimal));
			t.Rows.Add(3m, 4294967292m);
			return t;
		}

		[Fact]
		public void RightBitSetAndClearedKeepsDeniedTheComplement()
		{
			DataRow row = Rights().Rows[0];
			AssignAssistRights.SetValue(row, true, AssistRigthtsConst.ASSIST_SEC_WINGRP_MASK_HIST);
			// Setting HIST raises allowed from 3 to 7, and denied falls by the same 4.
			Assert.Equal(7m, row["AccessMask_Allowed"]);
			Assert.Equal(4294967288m, row["AccessMask_Denied"]);
			AssignAssistRights.SetValue(row, false, AssistRigthtsConst.ASSIST_SEC_WINGRP_MASK_USERS);
			// Clearing USERS lowers allowed from 7 to 6, and denied gains that 1 back.
			Assert.Equal(6m, row["AccessMask_Allowed"]);
			Assert.Equal(4294967289m, row["AccessMask_Denied"]);
		}

		[Fact]
		public void RightsOfUserWithoutRowsStartFromNothingAllowed()
		{
			// With no row, the values start with nothing allowed and all 32 bits denied; setting
			// PB gives 2 and 0xFFFFFFFD.
			decimal allowed = 0, denied = 0xFFFFFFFF;
			AssignAssistRights.SetValue(ref allowed, ref denied, true, AssistRigthtsConst.ASSIST_SEC_WINGRP_MASK_PB);
			Assert.Equal(2m, allowed);
			Assert.Equal(4294967293m, denied);
		}

		[Fact]
		public void StationPageOffersOnlyItsKinds()
		{
			// Two kind names give a mask of the two low bits.
			Assert.Equal(0x3, StationAddProp.GetAllowedClasses("NORMAL,SIP"));
		}
	}
}
