using System.Data;
using AdminAPI;
using AdminAPI.CC.Routers.RouterSettings;
using Xunit;

namespace Netstar.Tests.Pages.Routing
{
    public class DestinationResolutionTests
    {
        [Fact]
        public void DestDefsResolveTheirIdColumnAndParameterSlot()
        {
            // BIO and AUX objects are named by Cfg_Id; VOICEMAIL takes its ids from the users list.
            Assert.Equal("Cfg_Id", CCDest.GetDestDef("AUX").IdName);
            Assert.Equal("Id", CCDest.GetDestDef("RING_GROUP").IdName);
            Assert.Equal(CCDest.GetDestDef("USER").Par, CCDest.GetDestDef("VOICEMAIL").Par);
            // The first STATION entry is the plain one, not the one without e-mail stations.
            Assert.Equal(CCDest.Station, CCDest.GetDestDef("STATION").Mask);
            Assert.Null(CCDest.GetDestDef("NO_SUCH_DEST"));
        }

        [Fact]
        public void MasksOfferOnlyTheirKinds()
        {
            Assert.NotEqual(0u, CCDest.TD_Disa & CCDest.RouterComplex);
            Assert.Equal(0u, CCDest.TD_Disa & CCDest.User);
            Assert.Equal(0u, CCDest.TD_RingGroup & CCDest.Default);
            Assert.Equal(CCDest.Router, CCDest.RouterNorm | CCDest.RouterComplex);
        }
    }

    public class PrefixComparisonTests
    {
        static DataTable Records()
        {
            DataTable t = new DataTable("CCT_ROUTERS_NUMBER");
            t.Columns.Add("Routers_ParentTabId", typeof(decimal));
            t.Columns.Add("TimeCond", typeof(decimal));
            t.Columns.Add("Prefix", typeof(string));
            t.Rows.Add(1m, 0m, "12");
            t.Rows.Add(1m, 5m, "34");
            t.Rows.Add(2m, 0m, "56");
            return t;
        }

        [Fact]
        public void SamePrefixOfTheSameRouterAndTimeConditionCollides()
        {
            DataTable t = Records();
            DataRow edited = t.Rows.Add(1m, 0m, "");
            Assert.True(RouterPrefixItem.Collides(edited, "Prefix", "12"));
            // A longer prefix is a different record, not a collision.
            Assert.False(RouterPrefixItem.Collides(edited, "Prefix", "123"));
            // Other time condition, other router: no collision.
            Assert.False(RouterPrefixItem.Collides(edited, "Prefix", "34"));
            Assert.False(RouterPrefixItem.Collides(edited, "Prefix", "56"));
        }

        [Fact]
        public void RowItselfAndDeletedRowsDoNotCollide()
        {
            DataTable t = Records();
            t.AcceptChanges();
            DataRow first = t.Rows[0];
            Assert.False(RouterPrefixItem.Collides(first, "Prefix", "12"));
            DataRow edited = t.Rows.Add(1m, 0m, "");
            first.Delete();
            Assert.False(RouterPrefixItem.Collides(edited, "Prefix", "12"));
        }
    }

    public class ReferencedObjectDeleteTests
    {
        [Theory]
        [InlineData("Dest_Id", "")]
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
