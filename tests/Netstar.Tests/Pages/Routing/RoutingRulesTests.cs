using AdminAPI;
using Xunit;

namespace Netstar.Tests.Pages.Routing
{
    public class ReferencedObjectDeleteTests
    {
        [Theory]
        [InlineData("DefaultDest_Type", "Default")]
        [InlineData("Fwd_Dest_Id", "Fwd_")]
        public void DestinationColumnsGiveThePrefixOfTheirPair(string column, string prefix)
        {
            int idx;
            Assert.True(CCGetDests.DestColDef.Contains(column, out idx));
            Assert.Equal(prefix, column.Substring(0, idx));
            CCGetDests.DestColDef def = new CCGetDests.DestColDef(prefix);
            Assert.Equal(prefix + "Dest_Type", def.m_DestTypeCol);
        }

        [Fact]
        public void OtherColumnsAreNoDestination()
        {
            int idx;
            Assert.False(CCGetDests.DestColDef.Contains("Bundles_ParentTabId", out idx));
            Assert.Equal(-1, idx);
        }
    }
}
