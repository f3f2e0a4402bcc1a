/*
 * Checks that the destination column definition finds a paired id column and reports where its
 * prefix ends, and that any other column gives false with -1.
 */
using AdminAPI;
using Xunit;

namespace Netstar.Tests.Pages.Routing
{
    public class ReferencedObjectDeleteTests
    {
        [Fact]
        public void DestinationColumnGivesThePrefixOfItsPair()
        {
            int idx;
            Assert.True(CCGetDests.DestColDef.Contains("Fwd_Dest_Id", out idx));
            Assert.Equal("Fwd_", "Fwd_Dest_Id".Substring(0, idx));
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
