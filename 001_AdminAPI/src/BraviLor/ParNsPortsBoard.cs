/*
 * Grid column that shows the localized board type once per board: StartPaint clears the remembered
 * board, and each row from the same rack, case and board as the row before it shows empty text.
 */
using System;
using System.Data;
using CommonUtils;



namespace BraviLor
{
	public class ParNsPortsBoard : FastDataGridItem
	{
		public ParNsPortsBoard()
		{
			IsTextNational = true;
			HeaderText = "NS_HW_BOARD";
			ColumnName = "BoardType";
			Width = 120;
		}

		decimal m_Rack;
		decimal m_Case;
		decimal m_Board;

		public override void StartPaint()
		{
			m_Rack = -1;
			m_Case = -1;
			m_Board = -1;
		}

		public override string Get(DataRow row, bool edit)
		{
			if (row["Rack"].GetType() == typeof(System.DBNull))
			{
				return "";
			}
			if (m_Rack == (decimal)row["Rack"] &&
				m_Board == (decimal)row["Board"] &&
				m_Case == (decimal)row["Case"])
			{
				return "";
			}

			m_Rack = (decimal)row["Rack"];
			m_Case = (decimal)row["Case"];
			m_Board = (decimal)row["Board"];

			// A BoardType of UNKNOWN looks up NS_HW_BOARD_UNKNOWN; any key with no text falls back
			// to NS_HW_UNKNOWN.
			string s = "NS_HW_BOARD_" + ((string)row["BoardType"]);

			if (National.TextExists(s))
			{
				return National.GetText(s);
			}

			return National.GetText("NS_HW_UNKNOWN");
		}
	}
}
