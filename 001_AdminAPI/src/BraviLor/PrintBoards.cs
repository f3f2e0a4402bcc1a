/*
 * Builds and previews a printed hardware report of the rack's boards. Print queues reads of
 * configuration, station, network, DNS and, while connected, board-detail and SIM tables on the
 * DbAccessor, and registers CacheDone to run once that batch completes. CacheDone keeps the loaded
 * tables in fields, fills one board array per case (one base case and four extension cases)
 * through Boards.GetBoards, and maps port ids to station rows. PrintData then builds one page for
 * each selected case that has a configured board, shows the pages in a preview dialog, and
 * forwards the dialog's close event through PreviewClosed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using Wrapper;
using CommonUtils;
using CommonUtils.Printing.Reports;
using CommonUtils.Printing.Preview;
using System.ComponentModel;

namespace BraviLor
{
	public class PrintBoards
	{
		/// <summary>
		/// Total number of cases handled: index 0 is the base case and indexes 1 to 4 are extension
		/// cases, each filtered from NS_BOARD_CFG by Key_Case.
		/// </summary>
		const Int32 m_CasesCount = 5;
		Boards m_Boards;
		DbAccessor m_Accessor;
		/// <summary>
		/// These views and tables are set in CacheDone and read later by GetStations and PrintData,
		/// so those methods depend on CacheDone having run first.
		/// </summary>
		DataView m_PortsCCView;
		DataView m_StationsView;
		DataTable m_NetInterfaces;
        DataTable m_DnsNs;
        DataTable m_GsmtSim;
        DataTable m_GsmtInfo;

        #region Public properties
        /// <summary>
        /// When true, PrintStation appends a shortened Contact_pInfo in brackets after the station
        /// name; when false, it prints only the name, shortened to 14 characters.
        /// </summary>
        private Boolean m_PrintStationNumbers = true;
        [Description(" ")]
        [DefaultValue(true)]
        [Browsable(false)]
        public Boolean PrintStationNumbers
        {
            get { return m_PrintStationNumbers; }
            set { m_PrintStationNumbers = value; }
        }


        /// <summary>
        /// Chooses between coloured brushes (red board labels, blue station column, green serial
        /// labels) and plain black for all of them in PrintData.
        /// </summary>
        private Boolean m_UserColors = true;
        [Browsable(false)]
        [Description(" ")]
        [DefaultValue(true)]
        public Boolean UserColors
        {
            get { return m_UserColors; }
            set { m_UserColors = value; }
        }

        /// <summary>
        /// PrintData prints every case when this is WholeRack; otherwise it prints only the case
        /// whose index equals this value as an integer.
        /// </summary>
        private SelectedCase m_SelectedCase = 0;
        [Description(" ")]
        [DefaultValue(0)]
        [Browsable(false)]
        public SelectedCase SelectedBoard
        {
            get { return m_SelectedCase; }
            set { m_SelectedCase = value; }
        }

        /// <summary>
        /// Raised from d_DialogClosed, so it follows the preview dialog's DialogClosed event.
        /// </summary>
        public event EventHandler PreviewClosed;
        #endregion

        public PrintBoards(Boards boards, DbAccessor accessor)
		{
			m_Accessor = accessor;
			m_Boards = boards;
		}

		/// <summary>
		/// All reads are queued between Begin and End, and CacheDone is the callback handed to
		/// Begin, so the tables are only taken from the accessor inside CacheDone.
		/// </summary>
		public void Print()
		{
			m_Accessor.Begin(new WrapperVoidDel(CacheDone));
			m_Accessor.ReadRows("NS_BOARD_CFG", null);
			m_Accessor.ReadRows("NS_PORT_CFG", null);
			m_Accessor.ReadColumns("NS_RACK_DET", "MacAddr,Serial");
			m_Accessor.ReadColumns("CCT_PORTS", "Id,Name,StackId");
			m_Accessor.ReadColumns("CCT_STATIONS", "Id,Name,Owner_PortId,UserId,Contact_pInfo");
			m_Accessor.ReadColumns("NET_INTERFACES", "Flags_Dhcp,Address,SubnetMask,DefaultGateway,DnsHostName,DnsDomain");
            m_Accessor.ReadColumns("DNS_NS", "Addr");

            // Board details, port info and SIM data are requested only while connected; the code
            // that uses them later checks for missing tables or the same connection flag.
            if (WrapperMain.IsConnected)
            {
                m_Accessor.ReadRows("NS_BOARD_DET", null);
                m_Accessor.ReadRows("PS_PORT_INFO", null);
                m_Accessor.ReadColumns("GSMT_SIM", "SimNum,PhoneNum");
                m_Accessor.ReadColumns("GSMT_INFO", "SimNum");
            }

			m_Accessor.End();
		}

		/// <summary>
		/// Wraps a cached table in a new DataView, or returns null when the accessor has no table
		/// under that name.
		/// </summary>
		DataView GetDataView(String tableName)
		{
			DbDataTable table = m_Accessor.GetTable(tableName);
			if(table != null) return new DataView(table);
			return null;
		}

		/// <summary>
		/// Without NS_BOARD_CFG nothing is built and no preview is shown.
		/// </summary>
		void CacheDone()
		{
			DbDataTable boardTable = m_Accessor.GetTable("NS_BOARD_CFG");
			if(boardTable == null) return;

			DataView portsView = GetDataView("NS_PORT_CFG");
			DataView psPortInfoView = GetDataView("PS_PORT_INFO");
			DataView NsBoardDetView = GetDataView("NS_BOARD_DET");
			DataView rackDetView = GetDataView("NS_RACK_DET");
			
			m_PortsCCView = GetDataView("CCT_PORTS");
			m_StationsView = GetDataView("CCT_STATIONS");
			m_NetInterfaces = m_Accessor.GetTable("NET_INTERFACES");
            m_DnsNs = m_Accessor.GetTable("DNS_NS");
            m_GsmtSim = m_Accessor.GetTable("GSMT_SIM");
            m_GsmtInfo = m_Accessor.GetTable("GSMT_INFO");

			DataView view;
			// Jagged array with one board array per case; CaseDef supplies the slot layout, and
			// GetBoards fills it from the rows of that case.
			Boards.Board[][]	cases = new Boards.Board[m_CasesCount][];
			// Shared across all cases, so the station lookup in PrintData works for ports of any
			// case.
			Dictionary<decimal, DataRow> stations = new Dictionary<decimal, DataRow>();

			// The base case uses the main-case slot layout; the loop below uses the extension
			// layout for cases 1 to 4.
			cases[0] = CaseDef.GetMainCase();
			view = new DataView(boardTable, "Key_Case=0", null, DataViewRowState.CurrentRows);
			m_Boards.GetBoards(cases[0], view, portsView, m_PortsCCView, m_StationsView, psPortInfoView, NsBoardDetView);
			this.GetStations(cases[0], stations);

			for(Int32 i = 1; i < m_CasesCount; i++)
			{
				cases[i] = CaseDef.GetExtCase();
				view = new DataView(boardTable, "Key_Case=" + i.ToString(), null, DataViewRowState.CurrentRows);
				m_Boards.GetBoards(cases[i], view, portsView, m_PortsCCView, m_StationsView, psPortInfoView, NsBoardDetView);
				this.GetStations(cases[i], stations);
			}
			DataRow rackDet = null;
			// Only the first NS_RACK_DET row is used; when the view is missing or empty, rackDet
			// stays null and PrintNsInfo leaves out the CPU serial and MAC.
			if(rackDetView != null && rackDetView.Count > 0) rackDet = rackDetView[0].Row;
			
			PrintData(cases, stations, rackDet);
		}

        /// <summary>
        /// Adds an entry only for ports with a PortId of 0 or more that are owned by exactly one
        /// station; ports with no station or with several stations are left out.
        /// </summary>
        private void GetStations(Boards.Board[] boards, Dictionary<Decimal, DataRow> stations)
		{
            foreach(Boards.Board board in boards) 
			{
				if(board == null) continue;
				if(board.m_Ports == null) continue;
				if(board.m_Ports == null) continue;
                if (board.m_Ports.Length > 0)
                {
                    foreach (Boards.Port port in board.m_Ports)
                    {
                        if (port.PortId > (-1))
                        {
                            DataRow[] rows = this.m_StationsView.Table.Select("Owner_PortId=" + port.PortId.ToString());
                            if (rows.Length == 1)
                            {
                                // Dictionary.Add throws on a key that is already present, so each
                                // PortId may occur only once across all cases passed in with the
                                // same dictionary.
                                stations.Add(port.PortId, rows[0]);
                            }
                        }
                    }
                }
			}
		}

		/// <summary>
		/// Returns the string unchanged if it fits, otherwise its first count characters plus the
		/// suffix; "Reception desk" with count 12 and "..." gives "Reception de...".
		/// </summary>
		private String GetShortName(String longName, Int32 count, String add)
		{
            if (longName.Length <= count)
            {
                return longName;
            }

            return longName.Substring(0, count) + add;
		}

		private String GetShortName(String longName, Int32 count)
		{
			return GetShortName(longName, count, "...");
		}

		String PrintStation(DataRow station)
		{
            try
            {
                // Example with numbers on: name "Reception desk" and contact "12345" give
                // "Reception de... [1234]", because the contact is cut to 4 characters without a
                // suffix.
                return (m_PrintStationNumbers ? String.Format("{0} [{1}]", GetShortName((String)station["Name"], 12), GetShortName((String)station["Contact_pInfo"], 4, "")) : GetShortName((String)station["Name"], 14));
            }
            catch
            {
                // Any failure while formatting, such as a Contact_pInfo that cannot be cast to
                // String, falls back to the name alone.
                return GetShortName((String)station["Name"], 14);
            }
		}

		String PrintCase(Int32 caseIdx)
		{
            // The text key for an extension case is built from its index, so case 3 uses
            // "NS_HW_CASE_EXT3".
            return String.Format("{0} - {1}", National.GetText("NS_HW_CASE"), (caseIdx == 0) ? National.GetText("NS_HW_CASE_BAS") : National.GetText("NS_HW_CASE_EXT" + caseIdx.ToString()));
		}

		/// <summary>
		/// Header text with the current time and firmware version; with rack details it also shows
		/// the CPU serial and the first 6 bytes of MacAddr as hex separated by colons.
		/// </summary>
		String PrintNsInfo(DataRow rackDet)
		{
			if(rackDet == null)
			{
				return String.Format("BRILEVIO NetStar {0}, Firmware : {1}", DateTime.Now, WrapperExternal.GetVersion());
			}
			return String.Format("BRILEVIO NetStar {0}, Firmware : {1}, CPU [Serial : {2}, Mac : {3}]", DateTime.Now, WrapperExternal.GetVersion(), rackDet["Serial"], HexTextBox.ByteArrayToStrHex((Byte[])rackDet["MacAddr"], 6, ':'));
		}

		String PrintActDeviceInfo()
		{
            return String.Format("{1} : {0}", WrapperMain.GetActPbx().m_Name, National.GetText("NS_HW_BOARD_PRINT_ACT_PBX"));
		}

		/// <summary>
		/// Shows the port's unit number counted from one: a Key_Unit of 0 gives "1". An empty
		/// string results when either table is missing or when the port or its board does not match
		/// exactly one row.
		/// </summary>
		String GetPortKeyId(Decimal virtAddr)
		{
			DbDataTable portCfg = m_Accessor.GetTable("NS_PORT_CFG");
			if(portCfg == null) return "";
			DbDataTable BoardCfg = m_Accessor.GetTable("NS_BOARD_CFG");
			if(BoardCfg == null) return "";
			DataRow[] portRows = portCfg.Select("VirtAddr=" + virtAddr.ToString());
			if(portRows.Length == 1)
			{
				Decimal keyBoard = (Decimal)portRows[0]["Key_Board"];
				DataRow[] boardRows = BoardCfg.Select("Id=" + keyBoard.ToString());
				if(boardRows.Length == 1)
				{
					return String.Format("{0}", ((Decimal)portRows[0]["Key_Unit"]) + 1);
				}
				return "";
			}
			return "";
		}

		/// <summary>
		/// True when at least one board slot has a configuration; PrintData skips a case that has
		/// none, which also keeps the column count used for division above zero.
		/// </summary>
		bool CheckIfIsFilled(Boards.Board[] c)
		{
			foreach(Boards.Board b in c)
			{
				if(b != null && b.m_BoardCfg != null) return true;
			}

			return false;
		}

        /// <summary>
        /// Each printed case gets a page panel with five rows: header text, case name, the painted
        /// board image, a spacer, and a table holding the per-board details.
        /// </summary>
        private void PrintData(Boards.Board[][] cases, Dictionary<Decimal, DataRow> stations, DataRow rackDet)
		{
			List<ReportLayoutPanel> reports = new List<ReportLayoutPanel>();

            Brush userBrush = (m_UserColors) ? Brushes.Red : Brushes.Black;
            Brush numericPortBrush = (m_UserColors) ? Brushes.Blue : Brushes.Black;
            Brush GsmTelNumberBrush = (m_UserColors) ? Brushes.Green : Brushes.Black;


			for(int i = 0; i < m_CasesCount; i++)
			{
				// A case is skipped when it is not the selected one or has no configured board, so
				// a single-case selection can yield zero pages.
				if(m_SelectedCase == SelectedCase.WholeRack || (Int32)m_SelectedCase == i)
				{
					if(CheckIfIsFilled(cases[i]) == false) continue;
					ReportLayoutPanel p = new ReportLayoutPanel();
					p.AddColumn(ReportLayoutPanel.SizeType.Percent, 100);
					p.AddRow(ReportLayoutPanel.SizeType.Absolute, 20);
					p.AddRow(ReportLayoutPanel.SizeType.Absolute, 15);
					p.AddRow(ReportLayoutPanel.SizeType.Absolute, 230);
					p.AddRow(ReportLayoutPanel.SizeType.Absolute, 10);
					p.AddRow(ReportLayoutPanel.SizeType.Percent, 100);

					// PaintBoards draws the case into a fixed 872 by 227 bitmap, which goes into
					// the 230-high third row of the page panel.
					Bitmap bmp = new Bitmap(872, 227);
					Graphics gr = Graphics.FromImage(bmp);
                    m_Boards.PaintBoards(gr, 0, cases[i], -1, 0, false, false, true); 
					p.AddItem(new ReportLayoutImage(bmp), 2, 0);

					p.AddItem(new ReportLayoutLabel(PrintActDeviceInfo() + ", " + PrintNsInfo(rackDet)), 0, 0);
					p.AddItem(new ReportLayoutLabel(PrintCase(i)), 1, 0);

					reports.Add(p);

					// The detail table is arranged in two bands: each band has a label row, a
					// serial row when connected, and a tall detail row, giving 4 rows offline or 6
					// when connected.
					ReportLayoutPanel tab = new ReportLayoutPanel();
					tab.ShowBorder = true;
					tab.AddRow(ReportLayoutPanel.SizeType.Absolute, 15);
                    if (WrapperMain.IsConnected)
                    {
                        tab.AddRow(ReportLayoutPanel.SizeType.Absolute, 15);
                    }
					tab.AddRow(ReportLayoutPanel.SizeType.Percent, 60);

					tab.AddRow(ReportLayoutPanel.SizeType.Absolute, 15);
                    if (WrapperMain.IsConnected)
                    {
                        tab.AddRow(ReportLayoutPanel.SizeType.Absolute, 15);
                    }
					tab.AddRow(ReportLayoutPanel.SizeType.Percent, 60);


					// Counts only the occupied slots, because empty slots get no cell in the
					// table.
					Int32 count = 0;
					for(Int32 j = 0; j < cases[i].Length; j++)
					{
						count = (cases[i][j] != null) ? count + 1 : count;
					}
					// Two table columns are used per case, so the non-empty boards are split into
					// two halves. With 9 boards this gives 5 rows in the first half and 4 in the
					// second.
					count = (count + 1) / 2;
					// The halved count is at least 1 for a filled case. Example: 7 boards give
					// count 4 and width 25.
					int width = 100 / count;
					for(Int32 j = 0; j < count; j++)
					{
						tab.AddColumn(ReportLayoutPanel.SizeType.Percent, (Int32)width);
					}
					p.AddItem(tab, 4, 0);

					// AddItem takes the row first and the column second, as in the single-column
					// panels here, so startColumn picks the band's first row and currentRow picks
					// the column.
					Int32 startColumn = 0;
                    // One extra serial row per band when connected; the detail row is at
                    // startColumn + offset + 1, which gives rows 1 and 3 offline and rows 2 and 5
                    // when connected.
                    Int32 offset = (WrapperMain.IsConnected) ? 1 : 0;
					Int32 currentRow = 0;
                    // Numbers the printed boards in order and skips empty slots, while the serial
                    // lookup below uses the slot index j as Key_Board.
                    Int32 boardNumber = 1;
					for(Int32 j = 0; j < cases[i].Length; j++)
					{
						Boards.Board b = cases[i][j];
						if(b == null) continue;

                        ReportLayoutLabel label = new ReportLayoutLabel(boardNumber.ToString() + ".", userBrush);
						tab.AddItem(label, startColumn, currentRow);

                        if (WrapperMain.IsConnected)
                        {
                            ReportLayoutLabel serialLabel = new ReportLayoutLabel(National.GetText("NS_HW_BOARD_PRINT_SERIAL_NUM"), GsmTelNumberBrush);
                            // When no serial row is found the method returns null, and appending
                            // null leaves the label text unchanged.
                            String serialNumber = GetBoardSerialNum(i, j);
                            serialLabel.Text += serialNumber;
                            tab.AddItem(serialLabel, startColumn + offset, currentRow);
                        }
                        

						if(b.m_BoardCfg != null)
						{
                            // The text key comes from the board type's enum name in upper case, so
                            // BoardType.Cpu gives "NS_HW_BOARD_CPU".
                            label.Text = String.Format("{0}. {1}", boardNumber, National.GetText("NS_HW_BOARD_" + b.m_BoardCfg.Type.ToString().ToUpper()));

							if(b.m_BoardCfg.Type == BoardType.Cpu) // Cpu board
							{
                                // The CPU board's first port id serves as the VirtAddr key into
                                // NET_INTERFACES; a board without ports keeps -1 and shows no
                                // network block.
                                Decimal virtAddr = -1;
                                if (b.m_Ports != null && b.m_Ports.Length > 0) virtAddr = b.m_Ports[0].PortId;

                                if (virtAddr > (-1))
                                {
                                    DataRow[] rows = this.m_NetInterfaces.Select("VirtAddr=" + virtAddr.ToString());
                                    if (rows.Length > 0)
                                    {
                                        ReportLayoutPanel p3 = new ReportLayoutPanel();
                                        p3.AddColumn(ReportLayoutPanel.SizeType.Percent, 100);
                                        p3.AddRow(ReportLayoutPanel.SizeType.Absolute, 15);
                                        p3.AddRow(ReportLayoutPanel.SizeType.Absolute, 15);
                                        p3.AddRow(ReportLayoutPanel.SizeType.Absolute, 15);
                                        p3.AddRow(ReportLayoutPanel.SizeType.Absolute, 15);
                                        p3.AddRow(ReportLayoutPanel.SizeType.Absolute, 15);
                                        p3.AddRow(ReportLayoutPanel.SizeType.Absolute, 15);
                                        p3.AddRow(ReportLayoutPanel.SizeType.Absolute, 15);
                                        p3.AddRow(ReportLayoutPanel.SizeType.Absolute, 15);
                                        tab.AddItem(p3, startColumn + offset + 1, currentRow);

                                        // Eight rows are reserved. The two DNS lines are added
                                        // only when DNS_NS has at least two rows, so with fewer
                                        // rows the host and domain fill rows 4 and 5 and the last
                                        // rows stay empty.
                                        Int32 row = 0;
                                        p3.AddItem(new ReportLayoutLabel(National.GetText("NS_HW_BOARD_PRINT_USE_DHCP") + (((Boolean)rows[0]["Flags_Dhcp"]) ? National.GetText("COMMON_YES") : National.GetText("COMMON_NO"))), row++, 0);
                                        p3.AddItem(new ReportLayoutLabel(National.GetText("NS_HW_BOARD_PRINT_IP_ADDRESS") + IpAddress.PrintIpAddressVer4((Byte[])rows[0]["Address"])), row++, 0);
                                        p3.AddItem(new ReportLayoutLabel(National.GetText("NS_HW_BOARD_PRINT_SUBNET") + IpAddress.PrintIpAddressVer4((Byte[])rows[0]["SubnetMask"])), row++, 0);
                                        p3.AddItem(new ReportLayoutLabel(National.GetText("NS_HW_BOARD_PRINT_DEF_GATEWAY") + IpAddress.PrintIpAddressVer4((Byte[])rows[0]["DefaultGateway"])), row++, 0);

                                        DataRow[] _rows = m_DnsNs.Select();
                                        if (_rows.Length > 1)
                                        {
                                            p3.AddItem(new ReportLayoutLabel(National.GetText("NS_HW_BOARD_PRINT_DNS_PREF") + IpAddress.PrintIpAddressVer4((Byte[])_rows[0]["Addr"])), row++, 0);
                                            p3.AddItem(new ReportLayoutLabel(National.GetText("NS_HW_BOARD_PRINT_DNS_SPARE") + IpAddress.PrintIpAddressVer4((Byte[])_rows[1]["Addr"])), row++, 0);
                                        }

                                        p3.AddItem(new ReportLayoutLabel(National.GetText("NS_HW_BOARD_PRINT_DNS_HOST") + rows[0]["DnsHostName"].ToString()), row++, 0);
                                        p3.AddItem(new ReportLayoutLabel(National.GetText("NS_HW_BOARD_PRINT_DNS_DOMAIN") + rows[0]["DnsDomain"].ToString()), row++, 0);
                                    }
                                }
							} // Sieart UMTS, Tc35GSM, Mc55GSM ...
							else if(b.m_BoardCfg.Type == BoardType.SierraUmts1 ||
								b.m_BoardCfg.Type == BoardType.SierraUmts2 ||
								b.m_BoardCfg.Type == BoardType.SierraUmts4 ||
								b.m_BoardCfg.Type == BoardType.Tc35Gsm1 ||
								b.m_BoardCfg.Type == BoardType.Tc35Gsm1Data ||
								b.m_BoardCfg.Type == BoardType.Tc35Gsm2 ||
								b.m_BoardCfg.Type == BoardType.Tc35Gsm2Data ||
								b.m_BoardCfg.Type == BoardType.Tc35Gsm4 ||
								b.m_BoardCfg.Type == BoardType.Tc35Gsm4Data ||
								b.m_BoardCfg.Type == BoardType.Mc55Gsm1 ||
								b.m_BoardCfg.Type == BoardType.Mc55Gsm1Data ||
								b.m_BoardCfg.Type == BoardType.Mc55Gsm2 ||
								b.m_BoardCfg.Type == BoardType.Mc55Gsm2Data ||
								b.m_BoardCfg.Type == BoardType.Mc55Gsm4 ||
								b.m_BoardCfg.Type == BoardType.Mc55Gsm4Data ||
                                b.m_BoardCfg.Type == BoardType.SierraUmts1 ||
                                b.m_BoardCfg.Type == BoardType.SierraUmts2 ||
                                b.m_BoardCfg.Type == BoardType.SierraUmts4)
							{
								// One row per port showing the port index, with the SIM phone
								// number in the wider second column when one can be resolved.
								if(b.m_Ports != null)
								{
									ReportLayoutPanel p5 = new ReportLayoutPanel();
									p5.AddColumn(ReportLayoutPanel.SizeType.Percent, 12);
									p5.AddColumn(ReportLayoutPanel.SizeType.Percent, 88);
									tab.AddItem(p5, startColumn + offset + 1, currentRow);
									for(int k = 0; k < b.m_Ports.Length; k++)
									{
										p5.AddRow(ReportLayoutPanel.SizeType.Absolute, 15);
										p5.AddItem(new ReportLayoutLabel(k.ToString() + " "), k, 0);

                                        // The SIM lookup goes from port to SimNum in GSMT_INFO and
                                        // then from SimNum to PhoneNum in GSMT_SIM; it is skipped
                                        // when GSMT_INFO is missing, since Print requests it only
                                        // while connected.
                                        if (m_GsmtInfo != null)
                                        {
                                            DataRow[] rowsInfo = m_GsmtInfo.Select("Port=" + b.m_Ports[k].PortId.ToString());
                                            if (rowsInfo.Length > 0 && rowsInfo[0]["SimNum"] != DBNull.Value && String.IsNullOrEmpty(rowsInfo[0]["SimNum"].ToString()) == false)
                                            {
                                                DataRow[] rowsSim = m_GsmtSim.Select("SimNum=" + rowsInfo[0]["SimNum"]);
                                                if (rowsSim.Length > 0)
                                                {
                                                    p5.AddItem(new ReportLayoutLabel(National.GetText("NS_HW_BOARD_PRINT_SIM_NUM") + rowsSim[0]["PhoneNum"].ToString()), k, 1);
                                                }
                                            }
                                        }
									}
								}
							}
							else
							{
								// Relay, CPU, CPU extension and switch boards get no station list;
								// every other board with ports gets one row per port.
								if(
									b.m_Ports != null &&
									b.m_BoardCfg.Type != BoardType.Rele4Aux4 &&
									b.m_BoardCfg.Type != BoardType.Rele8Aux4 &&
									b.m_BoardCfg.Type != BoardType.Rele8Aux8 &&
									b.m_BoardCfg.Type != BoardType.Cpu &&
									b.m_BoardCfg.Type != BoardType.CpuExt &&
									b.m_BoardCfg.Type != BoardType.Switch
									)
								{
									DataTable stationInfoTable = new DataTable("info");
									stationInfoTable.Columns.Add(new DataColumn("Id", typeof(String)));
									stationInfoTable.Columns.Add(new DataColumn("Station", typeof(String)));

                                    foreach (Boards.Port port in b.m_Ports)
									{
										DataRow station;
										// TryGetValue leaves station null for a port without a
										// single owning station, and that port is then listed with
										// an empty station cell.
										stations.TryGetValue(port.PortId, out station);

										String portId = GetPortKeyId(port.PortId);
										if(station != null)
										{
											stationInfoTable.Rows.Add(new Object[] {portId, PrintStation(station)});
										}
										else
										{
											stationInfoTable.Rows.Add(new Object[] {portId, ""});
										}
									}

									DataView dataView = new DataView(stationInfoTable);

									ReportLayoutDataView dc = new ReportLayoutDataView(dataView, new ReportLayoutDataView.ColumnDef[] {
                                        new ReportLayoutDataView.ColumnDef("Id", "Id", 20), 
                                        new ReportLayoutDataView.ColumnDef(National.GetText("NS_HW_STATIONS"), "Station", 200, numericPortBrush)});
									dc.EqualColumnWidths = ReportLayoutDataView.ColumnStyle.Fixed;
									dc.ShowBorder = false;
									tab.AddItem(dc, startColumn + offset + 1, currentRow);

                                    // vypiseme i informace o IP adrese SURFu
                                    if (b.m_BoardCfg.Type == BoardType.Surf1 || b.m_BoardCfg.Type == BoardType.Surf4)
                                    {
                                        Decimal virtAddr = -1;
                                        if (b.m_Ports != null && b.m_Ports.Length > 0) virtAddr = b.m_Ports[0].PortId;

                                        if (virtAddr > (-1))
                                        {
                                            DataRow[] rows = this.m_NetInterfaces.Select("VirtAddr=" + virtAddr.ToString());
                                            if (rows.Length > 0)
                                            {
                                                ReportLayoutPanel p3 = new ReportLayoutPanel();
                                                p3.AddColumn(ReportLayoutPanel.SizeType.Percent, 100);
                                                p3.AddRow(ReportLayoutPanel.SizeType.Absolute, 15);
                                                p3.AddRow(ReportLayoutPanel.SizeType.Absolute, 15);
                                                p3.AddRow(ReportLayoutPanel.SizeType.Absolute, 15);
                                                tab.AddItem(p3, startColumn + offset + 1, currentRow);

                                                Int32 row = 0;
                                                p3.AddItem(new ReportLayoutLabel(National.GetText("NS_HW_BOARD_PRINT_IP_ADDRESS") + IpAddress.PrintIpAddressVer4((Byte[])rows[0]["Address"])), row++, 0);
                                                p3.AddItem(new ReportLayoutLabel(National.GetText("NS_HW_BOARD_PRINT_SUBNET") + IpAddress.PrintIpAddressVer4((Byte[])rows[0]["SubnetMask"])), row++, 0);
                                                p3.AddItem(new ReportLayoutLabel(National.GetText("NS_HW_BOARD_PRINT_DEF_GATEWAY") + IpAddress.PrintIpAddressVer4((Byte[])rows[0]["DefaultGateway"])), row++, 0);
                                            }
                                        }
                                    }
								}
							}
						}

                        boardNumber++;

						// After count boards the layout moves to the second band. With 9 boards
						// count is 5, so boards 1 to 5 fill the upper band and boards 6 to 9 start
						// again at column 0 of the lower band.
						if(++currentRow == count)
						{
							currentRow = 0;
							startColumn = 2 + offset;
						}
					}
				}
			}

			// The pages collected for all printed cases form one landscape document.
			ReportDocument doc = new ReportDocument(reports.ToArray());
			doc.DefaultPageSettings.Landscape = true;
			doc.DocumentName = "NetStar hardware";
            
            ReportPreviewDialog d = new ReportPreviewDialog();
            d.DialogClosed += new EventHandler(d_DialogClosed);
			d.Document = doc;
			// ShowDialog is modal, so the document is disposed only after the preview closes; when
			// no case produced a page, the dialog is not shown.
			if(doc.PagesCount > 0) d.ShowDialog();

			doc.Dispose();
		}

        /// <summary>
        /// Looks up the serial in NS_BOARD_DET by rack 0, case index and slot index; returns null
        /// when the table is missing or no row matches.
        /// </summary>
        private String GetBoardSerialNum(Int32 c, Int32 b)
        {
            DataTable boardDetTable = null;
            DbDataTable _boardDethTable = m_Accessor.GetTable("NS_BOARD_DET");
            boardDetTable = _boardDethTable;
            if (_boardDethTable != null)
            {         	
                 DataRow[] rows = boardDetTable.Select(String.Format("Key_Rack=0 AND Key_Case={0} AND Key_Board={1}",c,b));
                 if (rows.Length > 0)
                 {
                     return rows[0]["Serial"].ToString();
                 }

            }

            return null;
        }

        #region Event for catch close Printing dialog

        /// <summary>
        /// Passes the dialog's own sender and arguments on to the PreviewClosed subscribers, if
        /// there are any.
        /// </summary>
        void d_DialogClosed(object sender, EventArgs e)
        {
            if (PreviewClosed != null)
            {
                PreviewClosed(sender, e);
            }
        }

        #endregion
  
    }
}
