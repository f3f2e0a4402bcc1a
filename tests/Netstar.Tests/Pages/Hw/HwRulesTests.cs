/*
 * Checks two hardware rules: a port state cell is painted red only for an error, and board
 * definitions are found and board slots addressed as expected. The state check paints one
 * ParPortsState cell onto a white bitmap and scans its pixels for a strongly red one. The board
 * checks call the static BoardsDef lookups directly.
 */
using System.Drawing;
using AdminAPI.CC.Common;
using BraviLor;
using Xunit;

namespace Netstar.Tests.Pages.Hw
{
    public class PortStateTests
    {
        /// <summary>
        /// Returns true as soon as any pixel has red above 150 with green and blue below 100, so
        /// red text or a red background both count.
        /// </summary>
        static bool DrawnRed(string state, string attr)
        {
            System.Data.DataTable t = new System.Data.DataTable();
            t.Columns.Add("State", typeof(string));
            t.Columns.Add("StateAttr", typeof(string));
            t.Rows.Add(state, attr);
            global::CommonUtils.FastDataGrid grid = new global::CommonUtils.FastDataGrid();
            ParPortsState item = new ParPortsState();
            grid.Items.Add(item);
            using (Bitmap bmp = new Bitmap(180, 20))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    // The white clear makes any red pixel come from the painted cell alone.
                    g.Clear(Color.White);
                    item.Paint(g, t.Rows[0], new Rectangle(0, 0, 180, 20), false);
                }
                for (int x = 0; x < bmp.Width; x++)
                    for (int y = 0; y < bmp.Height; y++)
                    {
                        Color c = bmp.GetPixel(x, y);
                        if (c.R > 150 && c.G < 100 && c.B < 100)
                            return true;
                    }
            }
            return false;
        }

        [Fact]
        public void PortStateIsDrawnRedOnlyInError()
        {
            Assert.True(DrawnRed("L1_DOWN", "ERROR"));
            Assert.False(DrawnRed("ACTIVE", "ACTIVE"));
            Assert.False(DrawnRed("NOT_DETECTED", "OFF"));
        }
    }

    public class BoardDefinitionTests
    {
        [Fact]
        public void BoardsAreFoundByTypeAndByNameInAnyCase()
        {
            foreach (BoardDef def in BoardsDef.Boards)
            {
                // Null entries of Boards are skipped; each other definition must come back as the
                // same instance by its type and by its lower-cased type name.
                if (def == null)
                    continue;
                Assert.Same(def, BoardsDef.GetBoard(def.Type));
                Assert.Same(def, BoardsDef.GetBoard(def.Type.ToString().ToLower()));
            }
            // An unknown name gives null.
            Assert.Null(BoardsDef.GetBoard("NO_SUCH_BOARD"));
        }

        [Fact]
        public void SlotAddressesSkipTheTwoMissingSlotsOfTheMainCase()
        {
            // In case 0, slots 8, 10 and 12 map to 9, 10 and 11, while in case 1 slot 12 maps to
            // 13.
            Assert.Equal(9, BoardsDef.RemapBoard(0, 8));
            Assert.Equal(10, BoardsDef.RemapBoard(0, 10));
            Assert.Equal(11, BoardsDef.RemapBoard(0, 12));
            Assert.Equal(13, BoardsDef.RemapBoard(1, 12));
            // Case 0, slot 10 and 2 are formatted as 1:10.3.
            Assert.Equal("1:10.3", BoardsDef.FormatAddress(0, 10, 2));
        }
    }
}
