using System.Data;
using Xunit;
using AdminAPI.PB;
using AdminAPI.Bill;

namespace Netstar.Tests.Pages.Users
{
	// Rules the users, stations, phone book and billing pages rest on.
	public class UsersRulesTests
	{
		[Fact]
		public void PhoneBookNumberIsDuplicateOnlyWithinItsEntry()
		{
			DataTable nums = new DataTable("DATA_TELNUMS");
			nums.Columns.Add("TelId", typeof(decimal));
			nums.Columns.Add("Num", typeof(string));
			nums.Rows.Add(1m, "200");
			Assert.True(PbMain.NumberExists(nums, 1m, "200"));
			Assert.False(PbMain.NumberExists(nums, 2m, "200"));
			Assert.False(PbMain.NumberExists(nums, 1m, "201"));
		}

		[Fact]
		public void CreditIdsAreNumberedPerTariff()
		{
			DataTable cn = new DataTable("AOCT_CREDIT_NAMES");
			cn.Columns.Add("TarifNameId", typeof(decimal));
			cn.Columns.Add("CreditId", typeof(decimal));
			cn.Rows.Add(1m, 1m);
			cn.Rows.Add(1m, 4m);
			Assert.Equal(5m, TarifNamesMain.NextCreditId(cn, 1m));
			Assert.Equal(1m, TarifNamesMain.NextCreditId(cn, 2m));
		}
	}
}
