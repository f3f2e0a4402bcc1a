/*
 * Describes each supported board kind and converts between the database's board type and subtype
 * values and these descriptions. Each BoardDef ties a BoardType to its picture, its info kind, the
 * database Type string, an optional subtype enum name and member name, and its port layout from
 * PortDef. BoardsDef keeps the fixed table of definitions. Its GetBoard overloads find a
 * definition from database values, a name or a BoardType, and SetBoard writes the same strings
 * back to a row. RemapBoard and FormatAddress turn zero-based cabinet, board and unit indexes into
 * the one-based address shown to the user.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Wrapper;
using AdminAPI.CC.Common;
using CommonUtils;


namespace BraviLor
{
    /// <summary>
    /// One row of the board table. The short constructor leaves DBEnum and DBSubType both null, and
    /// the long one sets both.
    /// </summary>
    public class BoardDef
    {
		public Image	Image;
		public BoardType	Type;
		/// <summary>
		/// Value compared with, and written to, the Type column of a board row.
		/// </summary>
		public string	DBType;
		/// <summary>
		/// Suffix of the database enum named NS_BOARD_SUBTYPE_ plus this value, which lists the
		/// subtypes. Null means the board is identified by DBType alone.
		/// </summary>
		public string	DBEnum;
		/// <summary>
		/// Member name inside that enum; for example Quad2Sw has DBEnum QUADE1 and DBSubType
		/// 2xE1_SW.
		/// </summary>
		public string	DBSubType;
		/// <summary>
		/// Port layout from a PortDef factory. It is null for CpuExt, and arrays may hold null
		/// slots.
		/// </summary>
		public PortDef[]	Ports;
		public BoardInfoType	InfoType;

		/// <summary>
		/// For boards whose database type needs no subtype: GetBoard accepts such an entry on
		/// DBType alone, and SetBoard leaves the Subtype column untouched.
		/// </summary>
		public BoardDef(Image image, BoardType type, BoardInfoType info_type, string db_type, PortDef[] ports)
		{
			Image = image;
			Type = type;
			DBType = db_type;
			DBEnum = null;
			DBSubType = null;
			Ports = ports;
			InfoType = info_type;
		}

		public BoardDef(Image image, BoardType type, BoardInfoType info_type, string db_type, string db_enum, string db_subtype, PortDef[] ports)
		{
			Image = image;
			Type = type;
			DBType = db_type;
			DBEnum = db_enum;
			DBSubType = db_subtype;
			Ports = ports;
			InfoType = info_type;
		}

		/// <summary>
		/// The text key is NS_HW_BOARD_ followed by the upper-cased enum member name, so
		/// BoardType.Quad2SwRele looks up NS_HW_BOARD_QUAD2SWRELE; renaming a member changes the
		/// key.
		/// </summary>
		public override string ToString()
		{
			return National.GetText("NS_HW_BOARD_"+Type.ToString().ToUpper());
		}

		/// <summary>
		/// Puts the same key as ToString into the label's Tag and the text found for that key into
		/// its Text.
		/// </summary>
		public void SetLabel(Label label)
		{
			label.Tag = "NS_HW_BOARD_"+Type.ToString().ToUpper();
			label.Text = National.GetText((string)label.Tag);
		}	
	}

	public static class BoardsDef
	{
		/// <summary>
		/// The declared length must equal the number of initializers, so adding or removing a board
		/// means changing 38 as well or the code does not compile. Order matters, since the
		/// database lookup returns the first match.
		/// </summary>
		public static BoardDef[]	Boards = new BoardDef[38]
		{
			new BoardDef(Properties.Resources.Cpu,       BoardType.Cpu,            BoardInfoType.Lans,
				"CPU",              PortDef.Lan(StackType.Lan)),
			new BoardDef(Properties.Resources.CpuExt,    BoardType.CpuExt,         BoardInfoType.None,
				"ECPU",              (PortDef[])null),
			new BoardDef(Properties.Resources.Switch,    BoardType.Switch,         BoardInfoType.Ports,
				"SWITCH",            PortDef.Switch()),
			new BoardDef(Properties.Resources.Quad1,     BoardType.Quad1,          BoardInfoType.Ports,
				"ISDN_PRI_E1",       "QUADE1", "1xE1",               PortDef.Pri(1)),
			new BoardDef(Properties.Resources.Quad2,     BoardType.Quad2,          BoardInfoType.Ports,
				"ISDN_PRI_E1",       "QUADE1", "2xE1",               PortDef.Pri(2)),
			new BoardDef(Properties.Resources.Quad4,     BoardType.Quad4,          BoardInfoType.Ports,
				"ISDN_PRI_E1",       "QUADE1", "4xE1",               PortDef.Pri(4)),
			new BoardDef(Properties.Resources.Quad1,     BoardType.Quad1Sw,        BoardInfoType.Ports,
				"ISDN_PRI_E1",       "QUADE1", "1xE1_SW",            PortDef.Pri(1)),
			new BoardDef(Properties.Resources.Quad2,     BoardType.Quad2Sw,        BoardInfoType.Ports,
				"ISDN_PRI_E1",       "QUADE1", "2xE1_SW",            PortDef.Pri(2)),
			new BoardDef(Properties.Resources.Quad4,     BoardType.Quad4Sw,        BoardInfoType.Ports,
				"ISDN_PRI_E1",       "QUADE1", "4xE1_SW",            PortDef.Pri(4)),
			new BoardDef(Properties.Resources.Quad2,     BoardType.Quad2SwRele,    BoardInfoType.Ports,
				"ISDN_PRI_E1",       "QUADE1", "2xE1_SW_RELE",       PortDef.Pri(2)),
			new BoardDef(Properties.Resources.Quad4,     BoardType.Quad4SwRele,    BoardInfoType.Ports,
				"ISDN_PRI_E1",       "QUADE1", "4xE1_SW_RELE",       PortDef.Pri(4)),
			new BoardDef(Properties.Resources.Surf1,     BoardType.Surf1,          BoardInfoType.Lans,
				"SURF",              "SURF", "1xETH",                PortDef.Lan(StackType.Voip)),
			new BoardDef(Properties.Resources.Surf4,     BoardType.Surf4,          BoardInfoType.Lans,
				"SURF",              "SURF", "4xETH",                PortDef.Lan(StackType.Voip)),
			new BoardDef(Properties.Resources.Aux4,      BoardType.Rele4Aux4,      BoardInfoType.Res,
				"AUX",               "AUX", "4xRELAY_4xAUX",         PortDef.Aux(4, 4)),
			new BoardDef(Properties.Resources.Aux8,      BoardType.Rele8Aux4,      BoardInfoType.Res,
				"AUX",               "AUX", "8xRELAY_4xAUX",         PortDef.Aux(8, 4)),
			new BoardDef(Properties.Resources.Aux8,      BoardType.Rele8Aux8,      BoardInfoType.Res,
				"AUX",               "AUX", "8xRELAY_8xAUX",         PortDef.Aux(8, 8)),
			new BoardDef(Properties.Resources.Avl8,      BoardType.Avl8,           BoardInfoType.Ports,
				"8xASL",              PortDef.Std8(StackType.Avl)),
			new BoardDef(Properties.Resources.Avsl8,     BoardType.Avl4Asl4,       BoardInfoType.Ports,
				"4xCO_4xASL",          PortDef.Std8(StackType.Avl, StackType.Asl, false)),
			new BoardDef(Properties.Resources.Vip8,      BoardType.Bri8,           BoardInfoType.Ports,
				"8xISDN_BRI_S0",       PortDef.Std8(StackType.Bri)),
			new BoardDef(Properties.Resources.Upn8,      BoardType.Cornet8,        BoardInfoType.Ports,
				"8xCORNET",            PortDef.Std8(StackType.Cornet)),
			new BoardDef(Properties.Resources.Vip8,      BoardType.Bri8Combo,      BoardInfoType.Ports,
				"8xISDN_BRI_S0_CORNET","VIP8_S0_UPN", "8xS0",         PortDef.Std8(StackType.Bri)),
			new BoardDef(Properties.Resources.Upn8,      BoardType.Cornet8Combo,   BoardInfoType.Ports,
				"8xISDN_BRI_S0_CORNET","VIP8_S0_UPN", "8xUPN",        PortDef.Std8(StackType.Cornet)),
			new BoardDef(Properties.Resources.Combo,     BoardType.Cornet4Bri4,    BoardInfoType.Ports,
				"4xISDN_BRI_S0_4xCORNET",                             PortDef.Std8(StackType.Cornet, StackType.Bri, true)),
			new BoardDef(Properties.Resources.Gsm1,      BoardType.Tc35Gsm1,       BoardInfoType.Ports,
				"GSM_TC35",        "TC35", "1xGSM",        PortDef.GsmTc35(1)),
			new BoardDef(Properties.Resources.Gsm2,      BoardType.Tc35Gsm2,       BoardInfoType.Ports,
				"GSM_TC35",        "TC35", "2xGSM",        PortDef.GsmTc35(2)),
			new BoardDef(Properties.Resources.Gsm4,      BoardType.Tc35Gsm4,       BoardInfoType.Ports,
				"GSM_TC35",        "TC35", "4xGSM",        PortDef.GsmTc35(4)),
			new BoardDef(Properties.Resources.Gsm1,      BoardType.Tc35Gsm1Data,   BoardInfoType.Ports,
				"GSM_TC35",        "TC35", "1xGSM_DATA",   PortDef.GsmTc35(1)),
			new BoardDef(Properties.Resources.Gsm2,      BoardType.Tc35Gsm2Data,   BoardInfoType.Ports,
				"GSM_TC35",        "TC35", "2xGSM_DATA",   PortDef.GsmTc35(2)),
			new BoardDef(Properties.Resources.Gsm4,      BoardType.Tc35Gsm4Data,   BoardInfoType.Ports,
				"GSM_TC35",        "TC35", "4xGSM_DATA",   PortDef.GsmTc35(4)),
			new BoardDef(Properties.Resources.GsmMC55i,  BoardType.Mc55Gsm1,       BoardInfoType.Ports,
				"GSM_MC55",        "MC55", "1xGSM",        PortDef.GsmMc55(1)),
			new BoardDef(Properties.Resources.GsmMC55i,  BoardType.Mc55Gsm2,       BoardInfoType.Ports,
				"GSM_MC55",        "MC55", "2xGSM",        PortDef.GsmMc55(2)),
			new BoardDef(Properties.Resources.GsmMC55i,  BoardType.Mc55Gsm4,       BoardInfoType.Ports,
				"GSM_MC55",        "MC55", "4xGSM",        PortDef.GsmMc55(4)),
			new BoardDef(Properties.Resources.GsmMC55i,  BoardType.Mc55Gsm1Data,   BoardInfoType.Ports,
				"GSM_MC55",        "MC55", "1xGSM_DATA",   PortDef.GsmMc55(1)),
			new BoardDef(Properties.Resources.GsmMC55i,  BoardType.Mc55Gsm2Data,   BoardInfoType.Ports,
				"GSM_MC55",        "MC55", "2xGSM_DATA",   PortDef.GsmMc55(2)),
			new BoardDef(Properties.Resources.GsmMC55i,  BoardType.Mc55Gsm4Data,   BoardInfoType.Ports,
				"GSM_MC55",        "MC55", "4xGSM_DATA",   PortDef.GsmMc55(4)),
			new BoardDef(Properties.Resources.UmtsSierra,  BoardType.SierraUmts1,   BoardInfoType.Ports,
				"UMTS_SIERRA",        "SIERRA", "1xUMTS",   PortDef.UmtsSierra(1)),
			new BoardDef(Properties.Resources.UmtsSierra,  BoardType.SierraUmts2,   BoardInfoType.Ports,
				"UMTS_SIERRA",        "SIERRA", "2xUMTS",   PortDef.UmtsSierra(2)),
			new BoardDef(Properties.Resources.UmtsSierra,  BoardType.SierraUmts4,   BoardInfoType.Ports,
				"UMTS_SIERRA",        "SIERRA", "4xUMTS",   PortDef.UmtsSierra(4)),
		};

		/// <summary>
		/// Entries are tried in table order. The first entry with an equal DBType wins at once if
		/// it has no enum; otherwise the name of sub_type in its subtype enum must equal DBSubType.
		/// For example, type ISDN_PRI_E1 with a sub_type named 4xE1_SW in NS_BOARD_SUBTYPE_QUADE1
		/// gives Quad4Sw. Returns null when nothing matches, including when the enum is missing.
		/// </summary>
		public static BoardDef GetBoard(DbAccessor acc, string type, decimal sub_type)
		{
			foreach (BoardDef def in Boards)
			{
				if (def.DBType != type)
					continue;
				if (def.DBEnum != null)
				{
					// The enum is fetched again for every candidate entry that shares this DBType.
					DbEnum en = acc.GetEnumByName("NS_BOARD_SUBTYPE_"+def.DBEnum);
					if (en == null)
						continue;
					if (en.GetName(sub_type) != def.DBSubType)
						continue;
					return def;
				}
				else
				{
					return def;
				}
			}
			return null;
		}

		/// <summary>
		/// Compares with the BoardType member name case-insensitively by upper-casing both sides,
		/// so quad2sw finds Quad2Sw; a null name throws NullReferenceException.
		/// </summary>
		public static BoardDef GetBoard(string name)
		{
			name = name.ToUpper();
			foreach(BoardDef def in Boards)
				if (def != null && def.Type.ToString().ToUpper() == name)
					return def;
			return null;
		}

		public static BoardDef GetBoard(BoardType type)
		{
			foreach(BoardDef def in Boards)
				if (def != null && def.Type == type)
					return def;
			return null;
		}

		/// <summary>
		/// The row needs Type and Subtype columns. Subtype is written only when DBEnum is set: it
		/// becomes 0 if the enum is missing or lacks DBSubType, and it is left as it was if DBEnum
		/// is null.
		/// </summary>
		public static void SetBoard(DbAccessor acc, BoardDef def, DataRow row)
		{
			row["Type"] = def.DBType;
			if (def.DBEnum != null)
			{
				DbEnum en = acc.GetEnumByName("NS_BOARD_SUBTYPE_"+def.DBEnum);
				if (en != null)
				{
					decimal dec;
					if(!en.GetValue(def.DBSubType, out dec))
						dec = 0;
					row["Subtype"] = dec;
				}
				else
				{
					row["Subtype"] = 0;
				}
			}
		}

		/// <summary>
		/// Turns a zero-based board position into the one-based number shown to the user. On the main
		/// cabinet (0), positions 8 and 12 are empty (CaseDef.Main), so positions 9 to 11 move down by
		/// one and 13 to 15 by two, and the 14 fitted slots are numbered 1 to 14; the empty positions
		/// themselves give 9 and 11. Other cabinets only add one.
		/// </summary>
		public static int RemapBoard(int cas, int board)
		{
			// materske stavi 9 i 12
			int ret = board + 1;
			if (cas==0)
			{
				if (ret > 12)
					ret -= 2;
				else if (ret > 9)
					ret--;
			}
			return ret;
		}

		/// <summary>
		/// Produces cabinet:board.unit with all three parts one-based. For example, cas 0, board
		/// 13, unit 2 gives 1:12.3, because RemapBoard turns one-based board 14 into 12 on the main
		/// cabinet.
		/// </summary>
		public static string FormatAddress(int cas, int board, int unit)
		{
			return string.Format("{0}:{1}.{2}", cas+1, RemapBoard(cas, board), unit+1);
		}
	}
}
