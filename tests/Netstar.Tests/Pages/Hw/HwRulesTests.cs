using System.Drawing;
using AdminAPI.CC.Common;
using BraviLor;
using Xunit;

namespace Netstar.Tests.Pages.Hw
{
    public class PortStackTests
    {
        [Fact]
        public void StackTypesMapToTheStackIdsThePortsPageFiltersOn()
        {
            // The tree entries pass these ids ("DSS1", "SIP", ...) as the page's stack filter.
            Assert.Equal("DSS1", StackTypeDef.GetStackId(StackType.Pri));
            Assert.Equal("DSS1", StackTypeDef.GetStackId(StackType.Bri));
            Assert.Equal("SIP", StackTypeDef.GetStackId(StackType.SipProxy));
            Assert.Equal("SIP", StackTypeDef.GetStackId(StackType.SipGateway));
            Assert.Equal("CORNET", StackTypeDef.GetStackId(StackType.Cornet));
            Assert.Equal("SMTP", StackTypeDef.GetStackId(StackType.Smtp));
        }

        [Fact]
        public void PortColoursComeFromTheSettingsAndUnknownStacksAreBlack()
        {
            StackTypeDef.m_PortColors = new CCPortColors();
            Assert.Equal(Color.SteelBlue.ToArgb(), StackTypeDef.GetColor(StackType.Pri).ToArgb());
            Assert.Equal(Color.Teal.ToArgb(), StackTypeDef.GetColor(StackType.SipProxy).ToArgb());
            StackTypeDef.m_PortColors.m_Gsm = Color.Red.ToArgb();
            Assert.Equal(Color.Red.ToArgb(), StackTypeDef.GetColor(StackType.Gsm).ToArgb());
            Assert.Equal(Color.Black, StackTypeDef.GetColor(StackType.None));
        }
    }

    public class BoardDefinitionTests
    {
        [Fact]
        public void BoardsAreFoundByTypeAndByNameInAnyCase()
        {
            foreach (BoardDef def in BoardsDef.Boards)
            {
                if (def == null)
                    continue;
                Assert.Same(def, BoardsDef.GetBoard(def.Type));
                Assert.Same(def, BoardsDef.GetBoard(def.Type.ToString().ToLower()));
            }
            Assert.Null(BoardsDef.GetBoard("NO_SUCH_BOARD"));
        }

        [Fact]
        public void SlotAddressesSkipTheTwoMissingSlotsOfTheMainCase()
        {
            Assert.Equal(9, BoardsDef.RemapBoard(0, 8));
            Assert.Equal(10, BoardsDef.RemapBoard(0, 10));
            Assert.Equal(11, BoardsDef.RemapBoard(0, 12));
            Assert.Equal(13, BoardsDef.RemapBoard(1, 12));
            Assert.Equal("1:10.3", BoardsDef.FormatAddress(0, 10, 2));
        }
    }
}
