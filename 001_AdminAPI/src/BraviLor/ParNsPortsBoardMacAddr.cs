/*
 * Grid column that shows a board's MAC address once per board, remembering the last rack, case and
 * board painted so the following rows of the same board stay empty.
 */
using System;
using System.Data;
using CommonUtils;
using Wrapper;

namespace BraviLor
{
	public class ParNsPortsBoardMacAddr : FastDataGridItem
	{
		public ParNsPortsBoardMacAddr()
		{
			IsTextNational = true;
			HeaderText = "NS_HW_MAC_ADDRESS";
			ColumnName = "MacAddr";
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

			if (row["MacAddr"].GetType() == typeof(System.DBNull))
			{
				return "";
			}

			// Six bytes are written as hex pairs joined by '-'.
			return DbAssignHexBox.ToHex((byte[])row["MacAddr"], 6, '-');
		}
	}
}
