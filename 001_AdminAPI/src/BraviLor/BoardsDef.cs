/*
 * Describes the board positions of the main case and the extension case as static tables of width
 * and position type, built once in the static constructor. GetMainCase and GetExtCase turn a table
 * into an array of Boards.Board objects, one per position.
 */
using AdminAPI;
using Wrapper;

namespace BraviLor
{
    public class BoardPosDef
    {
        public int Width;
        public BoardPosType BoardPosType;

        public BoardPosDef(int width, BoardPosType pos_type)
        {
            Width = width;
            BoardPosType = pos_type;
        }
    }

    public static class CaseDef
    {
        public static BoardPosDef[] Main;
        public static BoardPosDef[] Ext;

        static CaseDef()
        {
            // Main has 16 positions: 0 is Cpu at width 42, 1–3 are Ext and 4 is Switch at width
            // 36, and 5–7, 9–11 and 13–15 are Port at width 62.
            Main = new BoardPosDef[16];
            Main[0] = new BoardPosDef(42, BoardPosType.Cpu);
            Main[1] = new BoardPosDef(36, BoardPosType.Ext);
            Main[2] = new BoardPosDef(36, BoardPosType.Ext);
            Main[3] = new BoardPosDef(36, BoardPosType.Ext);
            Main[4] = new BoardPosDef(36, BoardPosType.Switch);
            Main[5] = new BoardPosDef(62, BoardPosType.Port);
            Main[6] = new BoardPosDef(62, BoardPosType.Port);
            Main[7] = new BoardPosDef(62, BoardPosType.Port);
            // Main[8] is left empty
            Main[9] = new BoardPosDef(62, BoardPosType.Port);
            Main[10] = new BoardPosDef(62, BoardPosType.Port);
            Main[11] = new BoardPosDef(62, BoardPosType.Port);
            // Main[12] is left empty
            Main[13] = new BoardPosDef(62, BoardPosType.Port);
            Main[14] = new BoardPosDef(62, BoardPosType.Port);
            Main[15] = new BoardPosDef(62, BoardPosType.Port);

            // Ext also has 16 positions: 0 is CpuExt, the loop fills 1–11 with PortExt, and 12–15
            // stay null, so GetExtCase returns null entries there.
            Ext = new BoardPosDef[16];
            Ext[0] = new BoardPosDef(62, BoardPosType.CpuExt);
            for (int i = 1; i <= 11; i ++)
                Ext[i] = new BoardPosDef(62, BoardPosType.PortExt);
        }

        public static Boards.Board[] GetMainCase() { return GetCase(Main); }

        public static Boards.Board[] GetExtCase() { return GetCase(Ext); }

        /// <summary>
        /// The boards of a case, one per position; a position left empty stays null.
        /// </summary>
        private static Boards.Board[] GetCase(BoardPosDef[] defs)
        {
            Boards.Board[] boards = new Boards.Board[defs.Length];
            for (int i = 0; i < defs.Length; i++)
                if (defs[i] != null)
                    boards[i] = new Boards.Board(defs[i]);
            return boards;
        }
    }
}
