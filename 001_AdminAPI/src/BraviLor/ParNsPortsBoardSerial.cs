/*
 * Grid column that shows a board's serial number once per run of rows from the same rack, case and
 * board, using the remembered board that StartPaint resets.
 */
using System;
using System.Data;
using CommonUtils;



namespace BraviLor
{
	public class ParNsPortsBoardSerial : FastDataGridItem
	{
		public ParNsPortsBoardSerial()
		{
			IsTextNational = true;
			HeaderText = "NS_HW_SERIAL";
			ColumnName = "Serial";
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

			// With no serial the remembered board is left unchanged, so the next row of that board
			// is checked again.
			if (row["Serial"].GetType() == typeof(System.DBNull))
			{
				return "";
			}

			m_Rack = (decimal)row["Rack"];
			m_Case = (decimal)row["Case"];
			m_Board = (decimal)row["Board"];

			return (string)row["Serial"];
		}
	}
}
