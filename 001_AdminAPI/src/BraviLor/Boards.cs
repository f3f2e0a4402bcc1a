/*
 * Draws one case of a rack as a row of board images with per-port state icons, lets the user pick
 * a board and unit by mouse or arrow keys, and edits the boards and ports through a context menu.
 * Init queues a read of the rack tables with ReadDone as callback; ReadDone picks the rack and
 * case and registers filtered board queries plus unfiltered port, station and port-info queries.
 * SetData turns the resulting views into m_ActCase through GetBoards, publishes the selection
 * through UpdateProvided and repaints. Choosing a case goes through SetCase and timer2, which
 * re-filters the board queries and reloads. Each menu action calls BeginUpdate and hands EndUpdate
 * to a BoardsAdd call as its completion callback, while timer1 toggles m_Anim so boards that
 * differ from the detected ones blink.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using CommonUtils;

namespace BraviLor
{
	/// <summary>
	/// User control holding the active case array, the rack and case keys and the board/unit
	/// selection; the paint, hit-test, key and menu code all read this shared state, so it must
	/// stay consistent between them.
	/// </summary>
	public class Boards:Wrapper.DbBasicView
	{
		/// <summary>
		/// One slot of a case: the position definition is fixed at construction, while GetBoards
		/// clears and refills the other fields on every data load.
		/// </summary>
		public class Board
		{
			/// <summary>
			/// Supplies the slot width used for drawing and hit testing, and the position type that
			/// decides which add items the menu offers.
			/// </summary>
			public BoardPosDef m_Def;
			/// <summary>
			/// GetBoards sets NotMatch only when online and the configured and detected definitions
			/// differ; PaintBoards then draws the mismatch strip.
			/// </summary>
			public BoardState m_State;
			/// <summary>
			/// Null means an empty slot, drawn with the Empty image and offering the add menu.
			/// </summary>
			public BoardDef m_BoardCfg;
			/// <summary>
			/// Stays null when there is no detected row for the slot, or when offline, since the
			/// detected view is then not requested.
			/// </summary>
			public BoardDef m_BoardDet;
			/// <summary>
			/// When set, it has exactly one entry per PortDef of the configured board; it stays
			/// null for empty slots and port-less boards.
			/// </summary>
			public Port[] m_Ports;

			public Board( BoardPosDef def )
			{
				m_Def = def;
			}
		}

		
		/// <summary>
		/// Value type, so GetBoards writes through the array element (m_Ports[j].PortId = ...) to
		/// change it in place; a copy taken by foreach would not update the array.
		/// </summary>
		public struct Port
		{
			/// <summary>
			/// Holds the VirtAddr of the port row assigned to the unit; GetBoards starts each unit
			/// at 0xFFFFFFFF, which the code treats as "no port row".
			/// </summary>
			public decimal PortId;
			/// <summary>
			/// Stays -1 unless a CCT_PORTS row with Id equal to PortId is found.
			/// </summary>
			public decimal PropertiesId;
			/// <summary>
			/// Starts as ErrorYellow and is only overwritten for units that have a port row.
			/// </summary>
			public PortState State;
		}

		#region Consts
		/// <summary>
		/// Height of the case frame and of every slot frame; board images are drawn 220 high at a 1
		/// pixel inset, and mouse clicks are accepted only within this height.
		/// </summary>
		private const int c_CaseHeight = 222;
		/// <summary>
		/// Width of the grey end pieces drawn before the first and after the last board.
		/// </summary>
		private const int c_BorderWidth = 20;
		private const int c_SelWidthX = 6;
		private const int c_SelWidthY = 20;
		/// <summary>
		/// Result of comparing configured and detected boards.
		/// </summary>
		public enum BoardState
		{
			Ok,
			NotMatch
		}
		/// <summary>
		/// GetBoards sets only CrossYellow, TeleYellow, ErrorRed, CrossGreen, TeleGreen and the
		/// default ErrorYellow; PaintBoards maps every member to its own icon.
		/// </summary>
		public enum PortState
		{
			TeleGreen,
			TeleRed,
			TeleYellow,
			TeleOrange,
			CrossGreen,
			CrossRed,
			CrossYellow,
			CrossOrange,
			ErrorGreen,
			ErrorRed,
			ErrorYellow
		}
		#endregion
		#region Public data
		/// <summary>
		/// Handles returned by AddNeededPar; m_BoardCfg and m_BoardDet are handed back to
		/// ChangeNeededPar when the case changes, and m_BoardDet is -1 when offline.
		/// </summary>
		public int m_BoardCfg;
		public int m_BoardDet;
		public int m_PortsCfg;
		public int m_PortsCC;
		public int m_PortsInfo;
		public int m_Stations;

		/// <summary>
		/// Views read by SetData and handed to GetBoards; m_PortsInfoView and m_BoardDetView may be
		/// null, which GetBoards treats as offline data.
		/// </summary>
		public DataView m_BoardCfgView;
		public DataView m_BoardDetView;
		public DataView m_PortsCfgView;
		public DataView m_PortsInfoView;
		public DataView m_PortsCCView;
		public DataView m_StationsView;
		/// <summary>
		/// When set, a double click on a unit with a real port switches this tab control to tab 1.
		/// </summary>
		public BoardsTab m_BoardsTab;
		#endregion
		#region Private data
		//Data
		private int m_ChoosenCase = -1;
		/// <summary>
		/// Built once; m_ActCase points either at m_MainCase (case 0) or at m_ExtCase (cases 1 to
		/// 4), so the four extension cases share one Board array that GetBoards refills on each
		/// load.
		/// </summary>
		private Board[] m_MainCase = null;
		private Board[] m_ExtCase = null;
		private Board[] m_ActCase = null;
		/// <summary>
		/// Index into m_ActCase of the selected slot.
		/// </summary>
		private int m_SelectedBoard;
		/// <summary>
		/// Index into the selected board's port definitions, or -1 for no unit.
		/// </summary>
		private int m_SelectedUnit;
		/// <summary>
		/// -1 until ReadDone picks a rack; painting, clicks and keys do nothing while it is -1.
		/// </summary>
		decimal m_ActKeyRack;
		/// <summary>
		/// Case number 0 to 4, also used as an index into m_CaseButtons; it starts at the decimal
		/// default 0.
		/// </summary>
		decimal m_ActKeyCase;
		/// <summary>
		/// Set on a right click on a Ports or Res board; chooses the port or resource wording of
		/// questions and the chooser dialog in ReassignPort.
		/// </summary>
		bool m_ActIsPort;

		/// <summary>
		/// Toggled by timer1 to alternate the two looks of the mismatch strip.
		/// </summary>
		private bool m_Anim;
		/// <summary>
		/// Graphics for the window handle, created on the first timer1 tick and reused afterwards.
		/// </summary>
		private Graphics m_G = null;
		/// <summary>
		/// Top-left corner of the drawing area, placed just right of panel2.
		/// </summary>
		private int c_CfgPosX;
		private int c_CfgPosY;
		RadioButton[] m_CaseButtons = null;

		/// <summary>
		/// Set when ReadDone applies a jump row, so the next timer2 tick keeps the jump selection
		/// instead of resetting it, and then cleared.
		/// </summary>
		bool m_Jump = false;

		/// <summary>
		/// Created in Init; performs every add, remove, create, assign and rename action of the
		/// menus.
		/// </summary>
		private BoardsAdd m_AddObject = null;		
		#endregion
	
	
		/// <summary>
		/// Builds the controls and the two case arrays, shows the main case first and leaves the
		/// rack unset until data arrives.
		/// </summary>
		public Boards()
		{
			InitializeComponent();

			//Init creation data
			m_MainCase = CaseDef.GetMainCase();
			// Created once and reused for every extension case.
			m_ExtCase = CaseDef.GetExtCase();
			m_ActCase = m_MainCase;
			
			//Init system data
			m_ActKeyRack = -1;
			// No unit selected until data or a click sets one.
			m_SelectedUnit = -1;

			//Position
			c_CfgPosX = panel2.Location.X + panel2.Size.Width;
			// With panel2 at (3,4) and 85 wide, the case drawing starts at x = 3 + 85 = 88 and y =
			// 4.
			c_CfgPosY = panel2.Location.Y;

			//Controls
			m_CaseButtons = new RadioButton[5];

			// The array index is the case number: case 0 is radioButton2, 1 is radioButton3, 2 is
			// radioButton4, 3 is radioButton1 and 4 is radioButton5, matching the numbers their
			// CheckedChanged handlers pass to SetCase.
			m_CaseButtons[0] = radioButton2;
			m_CaseButtons[1] = radioButton3;
			m_CaseButtons[2] = radioButton4;
			m_CaseButtons[3] = radioButton1;
			m_CaseButtons[4] = radioButton5;

			// No jump pending at start.
			m_Jump = false;
		}

		#region Public Methods
		/// <summary>
		/// Queues both rack reads between Begin and End, with ReadDone as the callback for when
		/// they finish.
		/// </summary>
		public override void Init()
		{
			m_Accessor.Begin(new Wrapper.WrapperVoidDel(ReadDone) );
			m_Accessor.ReadRows("NS_RACK_CFG", "");
			m_Accessor.ReadRows("NS_RACK_DET", "");
			m_Accessor.End();

			//Create add object;
			m_AddObject = new BoardsAdd( this );
		}

		/// <summary>
		/// Runs after the rack reads; the board queries need m_ActKeyRack and m_ActKeyCase, so
		/// those are settled before the where clause is built.
		/// </summary>
		public void ReadDone()
		{
			Wrapper.DbDataTable rackTable = m_Accessor.GetTable("NS_RACK_CFG");
			// Without rack rows m_ActKeyRack stays -1 and the control stays blank and ignores
			// input.
			if( rackTable == null || rackTable.Rows.Count == 0 )
			{
				return;
			}

			// A DataRow jump parameter carries Case, Rack, Board and Unit columns; Case and Rack
			// are taken here, Board and Unit later in SetData.
			if( m_JumpParameter != null && m_JumpParameter is DataRow )
			{
				m_Jump = true;
				DataRow jumpRow = (DataRow)m_JumpParameter;
				m_ActKeyCase = (decimal)jumpRow["Case"];
				m_ActKeyRack = (decimal)jumpRow["Rack"];

				// Checking the button raises CheckedChanged, which calls SetCase with the same
				// number; the direct call matters when the button was already checked, e.g. case 0
				// with radioButton2 checked by the designer, where no event fires and only this
				// call starts timer2.
				m_CaseButtons[(int)m_ActKeyCase].Checked = true;
				SetCase((int)m_ActKeyCase);
			}
			else
			{
				// Without a jump the first rack row is used and the case stays 0.
				m_ActKeyRack = (decimal)rackTable.Rows[0]["Id"];
			}
			
			//Branches...
			string where = string.Format("Key_Rack={0} AND Key_Case={1}", m_ActKeyRack, m_ActKeyCase);
			
			// Only board configuration and board detection rows are filtered to the current rack
			// and case.
			m_BoardCfg = AddNeededPar("NS_BOARD_CFG", "", "", where, "");

			// Port, port info, CCT port and station tables are loaded unfiltered with the listed
			// columns; GetBoards selects from them per board and per address.
			m_PortsCfg = AddNeededPar("NS_PORT_CFG", "" ,"Key_Board,Key_Unit,VirtAddr");
			m_PortsInfo = AddNeededPar("PS_PORT_INFO", "" ,"StateAttr,VirtAddr");
			m_PortsCC = AddNeededPar("CCT_PORTS", "", "PropertiesId");
			m_Stations = AddNeededPar("CCT_STATIONS", "", "Owner_PortId");

			// Detected boards are only requested online; offline the handle is -1 and the detected
			// view stays null, so GetBoards reports every board as Ok.
			if( Wrapper.WrapperMain.IsConnected )
			{
				m_BoardDet = AddNeededPar("NS_BOARD_DET", "", "", where, "");
			}
			else
			{
				m_BoardDet = -1;
			}

			// Registers AssignBoards for this control.
			AddAssign( new AssignBoards( this) );
		}

		/// <summary>
		/// Draws a 5 pixel strip at the top of each NotMatch board, alternating between the
		/// BoardLine image and a flat fill as m_Anim flips; x advances the same way as in
		/// PaintBoards, skipping null slots without using width.
		/// </summary>
		private void UpdateBoardsState( Graphics g )
		{
			Board board;

			int xpos = c_CfgPosX + c_BorderWidth;
			int ypos = c_CfgPosY + c_BorderWidth;			
			
			// A new brush is made on each call, i.e. every timer tick and paint.
			Brush diffBrush = new SolidBrush( Color.FromArgb( 209, 211, 229) );

			for( int j = 0; j < m_ActCase.Length; j++ )
			{
				board = m_ActCase[j];
				if( board == null )
				{
					continue;
				}

				// Boards in Ok state get nothing drawn, so the strip disappears only after a full
				// repaint.
				if( board.m_State == BoardState.NotMatch )
				{
					// The image is inset 3 pixels on each side, the fill 2 pixels.
					if( m_Anim )
					{
						g.DrawImage( BraviLor.Properties.Resources.BoardLine, xpos + 3, ypos, board.m_Def.Width - 6, 5);	
					}
					else
					{
						g.FillRectangle( diffBrush, xpos + 2, ypos, board.m_Def.Width - 4,  5);
					}
				}
			
				//xpos & ypos shifting
				xpos += board.m_Def.Width;
			}
		}

		/// <summary>
		/// Paints the current case from the control's own state; states is true so mismatch marks
		/// are added, print false so the case starts at c_CfgPosY.
		/// </summary>
		private void Boards_Paint(object sender, PaintEventArgs e)
		{
			
			// Nothing is drawn before ReadDone has picked a rack.
			if( m_ActKeyRack == -1 )
			{
				return;
			}
			PaintBoards( e.Graphics, c_CfgPosX, m_ActCase, m_SelectedBoard, m_SelectedUnit, m_Anim, true, false );
		}

		/// <summary>
		/// Draws a case with its boards from c_CfgPosX on: the selection (board, unit; -1 for none),
		/// the port states, with states the marks of boards that differ from the detected ones
		/// (blinking with anim), for printing from the top of g.
		/// </summary>
		public void PaintBoards( Graphics g, int c_CfgPosX, Board[] m_ActCase, int m_SelectedBoard, int m_SelectedUnit, bool m_Anim, bool states, bool print )
		{
			// For printing the case is drawn from the top of g; on screen from the field value.
			int c_CfgPosY = print ? 0 : this.c_CfgPosY;
			//Init variables
			Board board;

			// Drawing starts at the given left edge with the left end piece, then boards, then the
			// right end piece.
			int xpos = c_CfgPosX;
			int ypos = c_CfgPosY + c_BorderWidth;
			
			Pen grayPen = new Pen( Color.Black, 1f );
			Rectangle selRect;
			int width = 40;
			Image boardImage = null;
			for( int j = 0; j < m_ActCase.Length; j++ )
			{
				if( m_ActCase[j] != null )
				{
					width += m_ActCase[j].m_Def.Width;
				}
			}
			//Brushes
			Brush fillBrush = new SolidBrush( Color.DarkGray );
			Pen selBlackPen = new Pen( Color.Black, 3f );
			Pen selRedPen = new Pen( Color.Red, 1f );
			Pen selOrangePen = new Pen( Color.Black, 5f );
			Pen portSelPen = new Pen( Color.Red, 2f );
			Pen portSelPen2 = new Pen( Color.Yellow, 2f );

			//Draw case
			g.FillRectangle( fillBrush, xpos, c_CfgPosY, c_BorderWidth, c_CaseHeight );
			// Left end piece: a grey filled rectangle with a black outline, full case height.
			g.DrawRectangle( grayPen, xpos, c_CfgPosY, c_BorderWidth, c_CaseHeight );
			// Boards start right after the left end piece.
			xpos += c_BorderWidth;

			//Draw items
			for( int j = 0; j < m_ActCase.Length; j++ )
			{
				// Null slots are skipped and take no width, matching the hit test in
				// Boards_MouseClick.
				board = m_ActCase[j];
				PortDef[] ports = null;
				if( board != null )
				{

					//Board image
					if( board.m_BoardCfg == null )
					{
						//Not assigned
						g.DrawImage( BraviLor.Properties.Resources.Empty, xpos + 1, c_CfgPosY + 1, board.m_Def.Width - 2, 220 );						
					}
					else
					{						
						// The configured board image is inset 1 pixel inside its slot frame.
						g.DrawImage(board.m_BoardCfg.Image, xpos + 1, c_CfgPosY + 1, board.m_Def.Width - 2, 220);
						// Only a configured board has port definitions, so an empty slot never
						// shows a unit highlight.
						ports = board.m_BoardCfg.Ports;
					}
					
					//Selection board
					if( m_SelectedBoard == j )
					{
						int half = (board.m_Def.Width - 6) / 2;
						
						// A thick black and then a thin red rectangle over it form the selection
						// outline.
						g.DrawRectangle( selBlackPen, xpos , c_CfgPosY + 1, board.m_Def.Width - 1, 220 );
						g.DrawRectangle( selRedPen, xpos, c_CfgPosY + 1, board.m_Def.Width - 1, 220 );
						// The unit highlight needs a unit index within the definition array and a
						// port that has a selection rectangle.
						if( ports != null && m_SelectedUnit >= 0 && ports.Length > m_SelectedUnit )
						{
							if( ports[m_SelectedUnit] != null && ports[m_SelectedUnit].HasSelection )
							{
								// Select is relative to the board's top-left; it is offset here by
								// xpos + 1 and c_CfgPosY + 1, the same inset as the board image.
								selRect = ports[m_SelectedUnit].Select;

								selRect.X += xpos + 1;
								selRect.Y += c_CfgPosY + 1;

                                g.DrawRectangle( selBlackPen, selRect ); 
								g.DrawRectangle(selRedPen, selRect); 

							}
						}
					}
					else
					{
						// Unselected slots get a thin frame of full case height.
						g.DrawRectangle( grayPen, xpos, c_CfgPosY, board.m_Def.Width, c_CaseHeight );						
					}

					// Icons are drawn only when the runtime port array matches the definition
					// array in length, so an index i is valid in both.
					if( board.m_Ports != null && board.m_Ports.Length > 0 && board.m_BoardCfg != null &&board.m_BoardCfg.Ports != null && board.m_BoardCfg.Ports.Length == board.m_Ports.Length)
					{
						for( int i = 0; i < board.m_Ports.Length; i++ )
						{

							// Ports without a selection area get no icon.
							if( board.m_BoardCfg.Ports[i] == null || false ==  board.m_BoardCfg.Ports[i].HasSelection )
							{
								continue;
							}

							// The icon X is relative to the board's left edge; its Y is used as
							// given.
							int cXpos = board.m_BoardCfg.Ports[i].Icon.X + xpos;
							int cYpos = board.m_BoardCfg.Ports[i].Icon.Y;

							// Default for a value outside the enum; the switch maps every declared
							// member.
							Image image = BraviLor.Properties.Resources.Cross_red;

							PortState state = board.m_Ports[i].State;
							switch( state )
							{
								case PortState.CrossGreen:
									image = BraviLor.Properties.Resources.Cross_green;
									break;
								case PortState.CrossYellow:
									image = BraviLor.Properties.Resources.Cross_yellow;
									break;
								case PortState.CrossRed:
									image = BraviLor.Properties.Resources.Cross_red;
									break;
								case PortState.CrossOrange:
									image = BraviLor.Properties.Resources.Cross_orange;
									break;
								case PortState.TeleGreen:
									image = BraviLor.Properties.Resources.Tele_green;
									break;
								case PortState.TeleYellow:
									image = BraviLor.Properties.Resources.Tele_yellow;
									break;
								case PortState.TeleRed:
									image = BraviLor.Properties.Resources.Tele_red;
									break;
								case PortState.TeleOrange:
									image = BraviLor.Properties.Resources.Tele_orange;
									break;
								case PortState.ErrorGreen:
									image = BraviLor.Properties.Resources.ErrorGreen;
									break;
								case PortState.ErrorRed:
									image = BraviLor.Properties.Resources.ErrorRed;
									break;
								case PortState.ErrorYellow:
									image = BraviLor.Properties.Resources.ErrorYellow;
									break;
							}

							

							// Every state icon is drawn 13 by 13 pixels.
							g.DrawImage(image, cXpos, cYpos, 13, 13 );
						}
					}

					//xpos & ypos shifting
					xpos += board.m_Def.Width;
					
				}
			}

			//Draw right case
			g.FillRectangle( fillBrush, xpos, c_CfgPosY, c_BorderWidth, c_CaseHeight );
			// Right end piece, drawn after the last non-null board.
			g.DrawRectangle( grayPen, xpos, c_CfgPosY, c_BorderWidth, c_CaseHeight );
			xpos += c_BorderWidth;

			// UpdateBoardsState draws from the fields c_CfgPosX, c_CfgPosY, m_ActCase and m_Anim,
			// not from this method's parameters.
			if( states )
			{
				UpdateBoardsState( g );
			}
		}
		
		/// <summary>
		/// Rebuilds the case from the views and then publishes and repaints; with a pending jump
		/// row the board and unit come from that row.
		/// </summary>
		public void SetData()
		{
			// Passes the fields into GetBoards, which fills m_ActCase in place.
			GetBoards( m_ActCase, m_BoardCfgView, m_PortsCfgView, m_PortsCCView, m_StationsView, m_PortsInfoView, m_BoardDetView );
			
			//zjisteni pripadneho jump row
			
			if( m_JumpParameter != null && m_JumpParameter is DataRow )
			{
				DataRow jumpRow = (DataRow)m_JumpParameter;
	
				// Board and Unit columns of the jump row become the selection, overriding any unit
				// that GetBoards auto-selected.
				m_SelectedBoard = Convert.ToInt32(jumpRow["Board"]);
				m_SelectedUnit = Convert.ToInt32(jumpRow["Unit"]);

                // The jump is only applied when that slot exists; otherwise the method ends
                // without publishing, repainting or clearing the jump parameter.
                if( m_ActCase[m_SelectedBoard] != null )
				{
					UpdateProvided();					
					Invalidate();
					// For any board after the first, the double-click handler is reused with null
					// arguments; it reads only the published PortId and may switch m_BoardsTab to
					// tab 1.
					if( m_SelectedBoard > 0 )
					{
						//dekod port - nedekovat desky
						Boards_MouseDoubleClick(null, null);
					}
	
					// Cleared so later reloads take the normal path.
					m_JumpParameter = null;
					return;
				}
			}
			else
			{
				// Normal path: publish the selection and repaint.
				UpdateProvided();
				this.Invalidate();
			}
		}

		/// <summary>
		/// Fills the boards of a case from its board rows, the units of the boards from the port
		/// rows, the port states from the ports, stations and port infos (null offline), and marks
		/// the boards that differ from the detected ones.
		/// </summary>
		public void GetBoards( Board[] m_ActCase, DataView m_BoardCfgView, DataView m_PortsCfgView, DataView m_PortsCCView, DataView m_StationsView, DataView m_PortsInfoView, DataView m_BoardDetView )
		{
			//Create base structure
			int boardNum;
			// Resets every slot, fills configured boards and their units, then detected boards,
			// then compares the two.
			int unitNum;
			int j;
			BoardDef board;
			// Clearing first matters because the extension cases share one array, so data from the
			// previously shown case must not survive.
			foreach( Board boardPos in m_ActCase )
			{
				if( boardPos != null )
				{
					boardPos.m_BoardCfg = null;
					boardPos.m_BoardDet = null;
					boardPos.m_State = BoardState.Ok;
					boardPos.m_Ports = null;
				}
			}

			//Load CFG
			foreach( DataRowView view in m_BoardCfgView )
			{
				DataRow row = view.Row;
				
				// Key_Board comes back as decimal and is narrowed to an int slot index.
				boardNum = (int)(decimal)row["Key_Board"];
				
				// Rows whose slot index is out of range or names a null slot are ignored.
				if( boardNum < 0 || boardNum >= m_ActCase.Length || m_ActCase[boardNum] == null )
				{
					continue;
				}

				// An unknown Type and Subtype leaves the slot empty.
				board = BoardsDef.GetBoard(m_Accessor, (string)row["Type"], (decimal)row["Subtype"] );
				if( board == null )
				{
					continue;
				}	
				
				m_ActCase[boardNum].m_BoardCfg = board;

				// Boards without port definitions keep m_Ports null.
				if( board.Ports == null || board.Ports.Length == 0 )
				{
					continue;
				}

				//Create ports list - total number according to board definition
				m_ActCase[boardNum].m_Ports = new Port[board.Ports.Length];
				// Every unit starts as not assigned: PortId 0xFFFFFFFF, PropertiesId -1, state
				// ErrorYellow.
				for( j = 0; j < board.Ports.Length; j++ )
				{
					m_ActCase[boardNum].m_Ports[j].PortId = (decimal)0xFFFFFFFF;
					m_ActCase[boardNum].m_Ports[j].PropertiesId = -1;
					m_ActCase[boardNum].m_Ports[j].State = PortState.ErrorYellow; 

					// The first AutoSelect unit of the first board in row order becomes the
					// selection, but only while the field m_SelectedUnit is -1.
					if( board.Ports[j] != null && board.Ports[j].AutoSelect && m_SelectedUnit == -1 )
					{
						m_SelectedUnit = j;
					}
				}
				
				//Get assigned ports info
				DataRow[] unitRows = m_PortsCfgView.Table.Select("Key_Board=" +row["Id"].ToString());
				// Port rows are matched by the board row's Id, not by the slot index.
				foreach( DataRow unitRow in unitRows )
				{
					// A unit number outside the definition count is ignored.
					unitNum = (int)(decimal)unitRow["Key_Unit"];
					if( unitNum >= 0 && unitNum < board.Ports.Length )
					{
						m_ActCase[boardNum].m_Ports[unitNum].PortId = (decimal)unitRow["VirtAddr"];
						
						// Units whose address is still the no-port value get no property, station
						// or state lookups.
						if( m_ActCase[boardNum].m_Ports[unitNum].PortId != 0xFFFFFFFF )
						{
							// The first CCT_PORTS row with this Id supplies PropertiesId.
							DataRow[] ccRow = m_PortsCCView.Table.Select("Id=" + m_ActCase[boardNum].m_Ports[unitNum].PortId.ToString());
							if( ccRow.Length > 0 )
							{
								m_ActCase[boardNum].m_Ports[unitNum].PropertiesId = (decimal)ccRow[0]["PropertiesId"];
							} 
							
							// Whether any station row names this port as owner decides the Tele
							// versus Cross icon.
							DataRow[] check = m_StationsView.Table.Select("Owner_PortId=" + m_ActCase[boardNum].m_Ports[unitNum].PortId.ToString());

							// A null port info view gives the static state; otherwise the runtime
							// state row is used.
							if( m_PortsInfoView != null )
							{
								//Runtime state
								DataRow[] stateRow = m_PortsInfoView.Table.Select("VirtAddr=" + m_ActCase[boardNum].m_Ports[unitNum].PortId.ToString());
								if( stateRow != null && stateRow.Length > 0 )
								{
									// ACTIVE gives yellow, READY green and ERROR ErrorRed; e.g.
									// READY with one owning station gives TeleGreen, while any
									// other text or a missing info row keeps ErrorYellow.
									switch( (string)stateRow[0]["StateAttr"] )
									{
										case "ACTIVE":
											if( check.Length == 0 )
											{
												m_ActCase[boardNum].m_Ports[unitNum].State = PortState.CrossYellow;
											}
											else
											{
												m_ActCase[boardNum].m_Ports[unitNum].State = PortState.TeleYellow;
											}
											break;
										case "ERROR":
											m_ActCase[boardNum].m_Ports[unitNum].State = PortState.ErrorRed;
											break;
										case "READY":
											if( check.Length == 0 )
											{
												m_ActCase[boardNum].m_Ports[unitNum].State = PortState.CrossGreen;
											}
											else
											{
												m_ActCase[boardNum].m_Ports[unitNum].State = PortState.TeleGreen;
											}
											break;
									}
								}
							}
							else
							{
								//Static state
								if( check.Length == 0 )
								{
									// Statically every assigned port is green: CrossGreen without
									// a station, TeleGreen with one.
									m_ActCase[boardNum].m_Ports[unitNum].State = PortState.CrossGreen;
								}
								else
								{
									m_ActCase[boardNum].m_Ports[unitNum].State = PortState.TeleGreen;
								}
							}
						}
					}
				}
			}

			//Load DET
			if( m_BoardDetView != null )
			{
				// Detected rows fill m_BoardDet with the same slot checks as the configured rows.
				foreach( DataRowView view in m_BoardDetView )
				{
					DataRow row = view.Row;
				
					boardNum = (int)(decimal)row["Key_Board"];
				
					if( boardNum < 0 || boardNum >= m_ActCase.Length || m_ActCase[boardNum] == null )
					{
						continue;
					}

					// A detected type that GetBoards cannot resolve leaves m_BoardDet null.
					m_ActCase[boardNum].m_BoardDet = BoardsDef.GetBoard(m_Accessor, (string)row["Type"], (decimal)row["Subtype"] );
				}
			}

			//Final compare		
			foreach( Board boardPos in m_ActCase )
			{
				if( boardPos == null )
				{
					continue;
				}

				// Offline every slot is Ok regardless of the definitions.
				if( Wrapper.WrapperMain.IsConnected == false )
				{
					//OffLine mode
					boardPos.m_State = BoardState.Ok;
				}
				else if( boardPos.m_BoardCfg != boardPos.m_BoardDet )
				{
					// Definitions are compared by reference, so a configured slot with no detected
					// row, or the reverse, becomes NotMatch when online.
					boardPos.m_State = BoardState.NotMatch;
				}
			}
		}

		#endregion

		#region Private methods
		/// <summary>
		/// Publishes rack, case, board, unit and the selected port's ids between
		/// ProvidedUpdateBegin and ProvidedUpdateEnd.
		/// </summary>
		private void UpdateProvided()
		{
			ProvidedUpdateBegin();
			SetProvidedPar( "Rack", (int)m_ActKeyRack );
			SetProvidedPar( "Board", m_SelectedBoard );
			SetProvidedPar( "Case", (int)m_ActKeyCase );
			SetProvidedPar( "Unit", m_SelectedUnit );

			// PortId is -2 with no unit, 0xFFFFFFFF with a unit but no matching port entry, and
			// the unit's PortId otherwise; PortIdVis stays -1 for board 0.
			decimal portId = (decimal)-2;
			decimal propertiesId = -1;
			decimal visId = -1;
			if( m_SelectedUnit >= 0)
			{
				portId = 0xFFFFFFFF;
				
					
				// Expects the selected slot to exist in m_ActCase.
				if( m_ActCase[m_SelectedBoard].m_Ports != null &&
					m_ActCase[m_SelectedBoard].m_Ports.Length > m_SelectedUnit )
				{
					portId = m_ActCase[m_SelectedBoard].m_Ports[m_SelectedUnit].PortId;
					propertiesId = m_ActCase[m_SelectedBoard].m_Ports[m_SelectedUnit].PropertiesId;
					
					// For board 1 or later PortIdVis repeats PortId; e.g. board 3, unit 2 with
					// address 17 publishes PortIdVis 17, while board 0 publishes -1.
					if( m_SelectedBoard > 0 )
					{
						visId = portId;
					}
					
					if( m_ActCase[m_SelectedBoard].m_BoardCfg != null )
					{
						// BoardType is only published when the board is configured.
						SetProvidedPar( "BoardType", m_ActCase[m_SelectedBoard].m_BoardCfg.DBType );
					}
				}
				else
				{
					SetProvidedPar( "BoardType", null );
				}
			}
			else
			{
				SetProvidedPar( "BoardType", null );
			}
			
			// These three are published in every case, with the defaults above when nothing is
			// selected.
			SetProvidedPar( "PortIdVis", visId );
			SetProvidedPar( "PortId", portId );
			SetProvidedPar( "PropertiesId", propertiesId );
			ProvidedUpdateEnd();
		}

		#region Context menu
		/// <summary>
		/// Sets visibility on the whole submenu tree; separators only change their own visibility
		/// since they have no drop-down items.
		/// </summary>
		private void SetItems( ToolStripItemCollection items, bool visible )
		{
			foreach( ToolStripItem item in items )
			{
				item.Visible = visible;
				if( item is ToolStripMenuItem )
				{
					SetItems(((ToolStripMenuItem)item).DropDownItems, visible );
				}

			}
		}

		/// <summary>
		/// Keeps the text key in Tag and shows its translated text.
		/// </summary>
		private void Assign( ToolStripMenuItem item, string text )
		{
			item.Text = CommonUtils.National.GetText( text );
			item.Tag = text;
		}

		/// <summary>
		/// Returns the selected board's port definitions, or null when the index is past the end,
		/// the slot is empty or the board is not configured.
		/// </summary>
		private PortDef[] GetPorts()
		{
			if( m_SelectedBoard >= m_ActCase.Length || 
				m_ActCase[m_SelectedBoard] == null ||
				m_ActCase[m_SelectedBoard].m_BoardCfg == null )
			{
				return null;
			}
			return m_ActCase[m_SelectedBoard].m_BoardCfg.Ports;
		}

		/// <summary>
		/// Selects the first AutoSelect unit; with null ports the unit becomes -1, but with ports
		/// and none AutoSelect the old unit index is kept.
		/// </summary>
		private void ResetPortSelection( PortDef[] ports )
		{
			if( ports != null )
			{
				for( int j = 0; j < ports.Length; j++ )
				{
					if( ports[j] != null && ports[j].AutoSelect )
					{
						m_SelectedUnit = j;
						return;
					}
				}
			}
			else
			{
				m_SelectedUnit = -1;
			}
		}
		#endregion
		#endregion

		#region Mouse / Key Events
		#region Key Events
		/// <summary>
		/// Arrow keys are read through textBox1, which is placed at y = -95 and so never visible;
		/// it gets focus after every click and key, and its text is cleared so typing leaves
		/// nothing.
		/// </summary>
		private void textBox1_KeyDown(object sender, KeyEventArgs e)
		{
			textBox1.Text = "";

			if( m_ActKeyRack == -1 || m_ActCase == null )
			{
				return;
			}
			PortDef[] ports = null;
			switch( e.KeyCode )
			{
				// Right moves to the next non-null slot, wrapping to 0; e.g. with 5 slots, board 4
				// selected and slot 0 empty, it ends on slot 1.
				case Keys.Right:
					do
					{
						m_SelectedBoard = m_SelectedBoard + 1;
						if( m_SelectedBoard >= m_ActCase.Length )
						{
							m_SelectedBoard = 0;
						}
						if( m_SelectedBoard < 0 )
						{
							m_SelectedBoard = 0;
						}
					}
					while( m_ActCase[m_SelectedBoard] == null );
					
					// Changing board resets the unit to the new board's AutoSelect unit.
					ports = GetPorts();				
					ResetPortSelection( ports );

					Invalidate();
					UpdateProvided();
					break;
				// Left moves to the previous non-null slot, wrapping to the last.
				case Keys.Left:
					do
					{
						m_SelectedBoard = m_SelectedBoard - 1;
						if( m_SelectedBoard < 0 )
						{
							m_SelectedBoard = m_ActCase.Length - 1;
						}
					}
					while( m_ActCase[m_SelectedBoard] == null );
					
					ports = GetPorts();				
					ResetPortSelection( ports );

					Invalidate();
					UpdateProvided();
					break;
				// Up steps back through non-null port definitions, wrapping to the last; from unit
				// -1 the value -2 wraps to the last unit.
				case Keys.Up:
					ports = GetPorts();				
					if( ports != null )
					{
						do
						{
							m_SelectedUnit = m_SelectedUnit - 1;
							if( m_SelectedUnit < 0 || m_SelectedUnit >= ports.Length )
							{
								m_SelectedUnit = ports.Length - 1;
							}
						}
						while( ports[m_SelectedUnit] == null );
						
						Invalidate();
						UpdateProvided();
					}
					break;
				// Down steps forward through non-null port definitions, wrapping to 0.
				case Keys.Down:
					ports = GetPorts();				
					if( ports != null )
					{
						do
						{
							m_SelectedUnit = m_SelectedUnit + 1;
							if( m_SelectedUnit >= ports.Length )
							{
								m_SelectedUnit = 0;
							}
							if( m_SelectedUnit < 0 )
							{
								m_SelectedUnit = 0;
							}
						}
						while( ports[m_SelectedUnit] == null );
						
						Invalidate();
						UpdateProvided();
					}
					break;
			}
			// Keeps keyboard focus on the hidden box so the next arrow key arrives here.
			textBox1.Focus();

		}
		#endregion
		#region Mouse Click
		/// <summary>
		/// Hit-tests the click against the laid-out slots and their unit rectangles, publishes a
		/// changed selection and, on a right click, adjusts and shows the context menu.
		/// </summary>
		private void Boards_MouseClick(object sender, MouseEventArgs e)
		{
			textBox1.Focus();

			//Check rack is seltcted
			if( m_ActKeyRack == -1 )
			{
				return;
			}

			int j, i, width;
			int xpos;
			Board board;

			//Stored for smart updates
			int dataBoard = m_SelectedBoard;
			int dataUnit = m_SelectedUnit;

			PortDef[] ports;
			int autoPort;

			bool selectedBoard = false;

			// Only clicks inside the case height can select a board.
			if( e.Y >= c_CfgPosY && e.Y <= (c_CfgPosY + c_CaseHeight ) )
			{
				xpos = c_CfgPosX + c_BorderWidth;
				//Check click is in rack area
				if( xpos < e.X )
				{

					// Walks slots with the same x layout as PaintBoards: null slots take no width.
					for( j = 0; j < m_ActCase.Length; j++ )
					{
						board = m_ActCase[j];
						if( board == null )
						{
							continue;
						}
						
						width = board.m_Def.Width;
						// The slot range is half-open, e.g. a 40 wide slot at x 108 covers 108 to
						// 147.
						if( e.X >= xpos && e.X < (xpos + width) )
						{
							m_SelectedBoard = j;
							selectedBoard = true;
							//Check for unit click...
							ports = null;
							if( board.m_BoardCfg != null && board.m_BoardCfg.Ports != null )
							{
								ports = board.m_BoardCfg.Ports;
								m_SelectedUnit = -1;
								autoPort = -1;
								// The unit under the click wins; without a hit the last AutoSelect
								// unit in the list is used, or -1.
								for( i = 0; i < ports.Length; i++ )
								{							
									if( ports[i] == null )
									{
										continue;
									}
									//Back-up variant - when nothing selected...
									if( ports[i].AutoSelect )
									{
										autoPort = i;
									}
									
									if( ports[i].HasSelection )
									{
										Rectangle selRect = ports[i].Select;
										selRect.X += xpos;
										selRect.Y += c_CfgPosY;
										
										// Unit rectangles are inclusive on all sides and offset by
										// xpos and c_CfgPosY, without the 1 pixel drawing inset.
										if( e.X >= selRect.X && e.Y >= selRect.Y && e.X <= selRect.X + selRect.Width && e.Y <= selRect.Y + selRect.Height )
										{
											m_SelectedUnit = i;
											break;
										}
									}
								}
								// For an empty slot this branch is skipped and the previous unit
								// index stays as it was.
								if( m_SelectedUnit == -1)
								{
									m_SelectedUnit = autoPort;
								}
							}
							break;
						}
						else
						{
							xpos += width;
						}
					}
					
				}
			}
			
			//Handle output
			if( dataBoard != m_SelectedBoard || dataUnit != m_SelectedUnit )
			{
				Invalidate();
				UpdateProvided();
			}

			//Right click
			if( selectedBoard && e.Button == MouseButtons.Right )
			{
				board = m_ActCase[m_SelectedBoard];
				// Empty slot: only adding is possible.
				if( board.m_BoardCfg == null )
				{
					//Add item
					addDeskToolStripMenuItem.Visible = !(board.m_Def.BoardPosType == BoardPosType.Cpu || board.m_Def.BoardPosType == BoardPosType.CpuExt || board.m_Def.BoardPosType == BoardPosType.Switch);

					// The generic add menu is hidden for Cpu, CpuExt and Switch positions, which
					// get their dedicated add items instead.
					addDeskToolStripMenuItem.Enabled = true;
					SetItems( addDeskToolStripMenuItem.DropDownItems, true );
					//Remove item
					removeDeskToolStripMenuItem.Enabled = false;

					//switchItem
					migratePortToolStripMenuItem.Enabled = false;
					
					//Port
					portToolStripMenuItem.Enabled = false;
					SetItems(portToolStripMenuItem.DropDownItems, false );
					
					//Board
					boardToolStripMenuItem.Enabled = false;
					SetItems(boardToolStripMenuItem.DropDownItems, false );
					
					//Specials
					addCPUToolStripMenuItem.Visible = (board.m_Def.BoardPosType == BoardPosType.Cpu );
					// Each special add item shows only for its own position type.
					addExtCPUToolStripMenuItem.Visible = (board.m_Def.BoardPosType == BoardPosType.CpuExt );
					addSwitchToolStripMenuItem.Visible = (board.m_Def.BoardPosType == BoardPosType.Switch );

					//Switch to port
					iSDNPRIToolStripMenuItem.Visible = (board.m_Def.BoardPosType == BoardPosType.Ext);
					// ISDN PRI and VoIP boards are offered only for Ext positions, digital only
					// for Port, and analog, GSM, AUX and UMTS for Port or PortExt.
					voIPToolStripMenuItem.Visible = (board.m_Def.BoardPosType == BoardPosType.Ext);
					digitalToolStripMenuItem.Visible = (board.m_Def.BoardPosType == BoardPosType.Port);
					analogToolStripMenuItem.Visible = (board.m_Def.BoardPosType == BoardPosType.Port || board.m_Def.BoardPosType == BoardPosType.PortExt);
					gSMToolStripMenuItem.Visible = (board.m_Def.BoardPosType == BoardPosType.Port || board.m_Def.BoardPosType == BoardPosType.PortExt);
					aUXToolStripMenuItem.Visible = (board.m_Def.BoardPosType == BoardPosType.Port || board.m_Def.BoardPosType == BoardPosType.PortExt);
					uMTSToolStripMenuItem.Visible = (board.m_Def.BoardPosType == BoardPosType.Port || board.m_Def.BoardPosType == BoardPosType.PortExt);


					
					//Handle detected
					detectedToolStripMenuItem.Enabled = (board.m_BoardDet != null);
				}
				else
				{
					//Add item
					addDeskToolStripMenuItem.Visible = true;					
					// Occupied slot: the add item is shown but disabled, and removing is enabled.
					addDeskToolStripMenuItem.Enabled = false;
					SetItems( addDeskToolStripMenuItem.DropDownItems, false );

					//Remove item
					removeDeskToolStripMenuItem.Enabled = true;

					//Port
					if( board.m_BoardCfg.InfoType == BoardInfoType.Ports || board.m_BoardCfg.InfoType == BoardInfoType.Res)
					{
						// Board-wide actions exist only for Ports and Res boards.
						boardToolStripMenuItem.Enabled = true;
						SetItems(boardToolStripMenuItem.DropDownItems, true );
					}
					else
					{
						boardToolStripMenuItem.Enabled = false;
						SetItems(boardToolStripMenuItem.DropDownItems, false );
					}
					
					//Ports items
					if( m_SelectedUnit >= 0 && (board.m_BoardCfg.InfoType == BoardInfoType.Ports || board.m_BoardCfg.InfoType == BoardInfoType.Res))
					{
						// Unit actions need a selected unit on a Ports or Res board.
						portToolStripMenuItem.Enabled = true;
						migratePortToolStripMenuItem.Enabled = true;
						SetItems(portToolStripMenuItem.DropDownItems, true );
						// A unit without a port row can only be created; one with a row can be
						// removed or deleted.
						bool enabled = (board.m_Ports[m_SelectedUnit].PortId != 0xFFFFFFFF );
						
						createPortToolStripMenuItem.Enabled = !enabled;
						removePortToolStripMenuItem.Enabled = enabled;
						deletePortToolStripMenuItem.Enabled = enabled;
						

					}
					else
					{
						migratePortToolStripMenuItem.Enabled = false;
						portToolStripMenuItem.Enabled = false;
						SetItems(portToolStripMenuItem.DropDownItems, false );
					}

					// The dedicated add items are hidden for an occupied slot.
					addCPUToolStripMenuItem.Visible = false;
					addExtCPUToolStripMenuItem.Visible = false;
					addSwitchToolStripMenuItem.Visible = false;

					if( board.m_BoardCfg.InfoType == BoardInfoType.Ports )
					{
						// Relabels the unit and board items with port or resource wording and
						// remembers which in m_ActIsPort.
						Assign( migratePortToolStripMenuItem, "NS_HW_MIGRATE_PORT" );
						Assign( portToolStripMenuItem, "NS_HW_PORT_PORT" );
						Assign( createPortToolStripMenuItem, "NS_HW_CREATE_PORT" );
						Assign( assignPortToolStripMenuItem, "NS_HW_ASSIGN_PORT" );
						Assign( removePortToolStripMenuItem, "NS_HW_REMOVE_PORT" );
						Assign( deletePortToolStripMenuItem, "NS_HW_DELETE_PORT" );
						Assign( createPortsToolStripMenuItem, "NS_HW_CREATE_PORTS" );
						Assign( removePortsToolStripMenuItem, "NS_HW_REMOVE_PORTS" );
						Assign( deletePortsToolStripMenuItem, "NS_HW_DELETE_PORTS" );
						m_ActIsPort = true;
					}
					else if( board.m_BoardCfg.InfoType == BoardInfoType.Res )
					{
						Assign( migratePortToolStripMenuItem, "NS_HW_MIGRATE_RESOURCE" );
						Assign( portToolStripMenuItem, "NS_HW_RESOURCE" );
						Assign( createPortToolStripMenuItem, "NS_HW_CREATE_RESOURCE" );
						Assign( assignPortToolStripMenuItem, "NS_HW_ASSIGN_RESOURCE" );
						Assign( removePortToolStripMenuItem, "NS_HW_REMOVE_RESOURCE" );
						Assign( deletePortToolStripMenuItem, "NS_HW_DELETE_RESOURCE" );
						Assign( createPortsToolStripMenuItem, "NS_HW_CREATE_RESOURCES" );
						Assign( removePortsToolStripMenuItem, "NS_HW_REMOVE_RESOURCES" );
						Assign( deletePortsToolStripMenuItem, "NS_HW_DELETE_RESOURCES" );
						m_ActIsPort = false;
					}
				}

				// Refreshes the translated texts of the whole menu before showing it at the click
				// point.
				CommonUtils.National.SetTexts(contextMenuStrip1 );
				contextMenuStrip1.Show( this, e.Location );

			}
			// Returns focus to the hidden key box after any click.
			textBox1.Focus();
		}
		#endregion
		#region Mouse Double Click
		/// <summary>
		/// Opens tab 1 of m_BoardsTab for a unit with a real port, using the published PortId
		/// rather than the mouse position, so it also works with null arguments.
		/// </summary>
		private void Boards_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if( m_BoardsTab != null )
			{
				object par = GetProvidedPar("PortId");
				if( par == null )
				{
					return;
				}
				// A value that is not a decimal makes the cast throw, and the handler then does
				// nothing.
				decimal portId = -1;
				try
				{
					portId = (decimal)par;

				}
				catch
				{
					return;
				}

				// -2 (no unit) and 0xFFFFFFFF (no port row) both fall outside this range and are
				// ignored.
				if( portId > -1 && portId < (decimal)0xFFFFFFFF )
				{					
					m_BoardsTab.SelectTab(1);
				}
			}
		}
		#endregion
		#endregion

		#region Change case
		/// <summary>
		/// Each handler reacts only when its button becomes checked, since the button being
		/// unchecked also raises CheckedChanged.
		/// </summary>
		private void radioButton2_CheckedChanged(object sender, EventArgs e)
		{
			if( radioButton2.Checked )
			{
				SetCase(0);
			}
		}

		private void radioButton3_CheckedChanged(object sender, EventArgs e)
		{
			if( radioButton3.Checked )
			{
				SetCase(1);
			}
		}

		private void radioButton4_CheckedChanged(object sender, EventArgs e)
		{
			if( radioButton4.Checked )
			{
				SetCase(2);
			}
		}

		private void radioButton1_CheckedChanged(object sender, EventArgs e)
		{
			if( radioButton1.Checked )
			{
				SetCase(3);
			}
		}
		private void radioButton5_CheckedChanged(object sender, EventArgs e)
		{
			if( radioButton5.Checked )
			{
				SetCase(4);
			}
		}

		/// <summary>
		/// Switching is deferred to timer2; asking again for the case already chosen does nothing.
		/// </summary>
		private void SetCase(int case_id)
		{
			if( m_ChoosenCase != case_id )
			{
				
				m_ChoosenCase = case_id;
				timer2.Enabled = true;
			}
		}

		/// <summary>
		/// Disabling the timer first makes each tick a one-shot case switch.
		/// </summary>
		private void timer2_Tick(object sender, EventArgs e)
		{
			timer2.Enabled = false;
			
			if( m_ChoosenCase == 0 )
			{
				// Case 0 is the main case; every other number shares the extension case array.
				m_ActCase = m_MainCase;
			}
			else
			{
				m_ActCase = m_ExtCase;
			}

			// After a jump the selection from the jump row is kept once; otherwise it resets to
			// board 0 and no unit.
			m_ActKeyCase = m_ChoosenCase;
			if( m_Jump == false )
			{
				m_SelectedBoard = 0;
				m_SelectedUnit = -1;
			}
			else
			{
				m_Jump = false;
			}

			// Board queries are re-filtered to the new case; the port tables are unfiltered and
			// stay as they are.
			string where = string.Format("Key_Rack={0} AND Key_Case={1}", m_ActKeyRack, m_ActKeyCase);

			// Uses the handles from ReadDone, so ReadDone must run before any case switch reaches
			// here.
			ChangeNeededPar( m_BoardCfg, "NS_BOARD_CFG", "", "", where, "" );
			if( Wrapper.WrapperMain.IsConnected )
			{
				ChangeNeededPar( m_BoardDet, "NS_BOARD_DET", "", "", where, "" );
			}
			// Reload brings new data that ends in SetData; UpdateProvided publishes the reset
			// selection meanwhile.
			Reload();
			UpdateProvided();
		}
		#endregion

		#region Add unit

		/// <summary>
		/// Every edit follows this pattern: BeginUpdate now, EndUpdate passed to BoardsAdd to run
		/// when it finishes.
		/// </summary>
		private void addCPUToolStripMenuItem_Click(object sender, EventArgs e)
		{
			BeginUpdate();
			BoardDef def = BoardsDef.GetBoard("CPU");
			m_AddObject.AddBoard( (int)m_ActKeyRack, (int)m_ActKeyCase, m_SelectedBoard, def, null, new Wrapper.WrapperVoidDel( EndUpdate ) );

		}

		private void addExtCPUToolStripMenuItem_Click(object sender, EventArgs e)
		{
			BeginUpdate();
			BoardDef def = BoardsDef.GetBoard("CPUEXT");
			m_AddObject.AddBoard( (int)m_ActKeyRack, (int)m_ActKeyCase, m_SelectedBoard, def, null, new Wrapper.WrapperVoidDel( EndUpdate ) );
		}

		private void addSwitchToolStripMenuItem_Click(object sender, EventArgs e)
		{
			BeginUpdate();
			BoardDef def = BoardsDef.GetBoard("SWITCH");
			m_AddObject.AddBoard( (int)m_ActKeyRack, (int)m_ActKeyCase, m_SelectedBoard, def, null, new Wrapper.WrapperVoidDel( EndUpdate ) );
		}

		/// <summary>
		/// Puts the detected board definition into the selected slot as its configuration.
		/// </summary>
		private void detectedToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if( m_SelectedBoard < 0 )
			{
				return;
			}
			if( m_ActCase[m_SelectedBoard].m_BoardDet != null )
			{
				BeginUpdate();
				m_AddObject.AddBoard( (int)m_ActKeyRack, (int)m_ActKeyCase, m_SelectedBoard, m_ActCase[m_SelectedBoard].m_BoardDet, null, new Wrapper.WrapperVoidDel( EndUpdate ) );
			}
		}
		/// <summary>
		/// Leaf board items share this handler and carry the board key in Tag; e.g.
		/// NS_HW_BOARD_QUAD1 has the 12 character prefix NS_HW_BOARD_ removed, giving QUAD1 for
		/// BoardsDef.GetBoard.
		/// </summary>
		private void AddBoardMenuItem_Click(object sender, EventArgs e)
		{
			if( sender is ToolStripMenuItem == false )
			{
				return;
			}
			if( ((ToolStripMenuItem)sender).Tag is string == false )
			{
				return;
			}
			string text = (string)((ToolStripMenuItem)sender).Tag;
			if( text.StartsWith("NS_HW_BOARD_") == false )
			{
				return;
			}
			// Unknown keys return null and nothing is added.
			BoardDef def = BoardsDef.GetBoard(text.Substring(12));
			if( def != null )
			{
				BeginUpdate();
				m_AddObject.AddBoard( (int)m_ActKeyRack, (int)m_ActKeyCase, m_SelectedBoard, def, null, new Wrapper.WrapperVoidDel( EndUpdate ) );
			}
		}
		#endregion
		#region Force selection

		/// <summary>
		/// Sets the unit without range checks, then publishes and repaints.
		/// </summary>
		public void ForceSelection( int unit )
		{
			m_SelectedUnit = unit;
			UpdateProvided();
			Invalidate();
		}

		/// <summary>
		/// Selects the board and unit that hold the port in the shown case; not_found runs when no
		/// unit of the case holds it.
		/// </summary>
		public void SetPort( decimal portId, Wrapper.WrapperVoidDel not_found )
		{
			// Slots and units are searched in order and the first match wins; a portId of
			// 0xFFFFFFFF matches the first unit without a port row.
			for( int j = 0; j < m_ActCase.Length; j++ )
			{
				if( m_ActCase[j] == null || m_ActCase[j].m_Ports == null )
				{
					continue;
				}
				for( int u = 0; u < m_ActCase[j].m_Ports.Length; u++ )
				{
					if( m_ActCase[j].m_Ports[u].PortId == portId )
					{
						m_SelectedBoard = j;
						ForceSelection( u );
						return;
					}
				}
			}
			if( not_found != null )
			{
				not_found();
			}
		}
		#endregion

		#region Animation timer
		/// <summary>
		/// Runs every 500 ms from the start and draws straight onto the window with the cached
		/// Graphics, outside the Paint event.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			if( m_G == null )
			{
				m_G = Graphics.FromHwnd(Handle);
			}
			
			m_Anim = !m_Anim;
			UpdateBoardsState( m_G);
		}
		#endregion
		#region Board expert menu
		
		/// <summary>
		/// Decides whether the board's ports go too: Lans boards always, other boards only when the
		/// user answers Yes and at least one unit has a port row.
		/// </summary>
		private void removeDeskToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if( m_SelectedBoard < 0 )
			{
				return;
			}

			//Do we need override?
			bool remPorts = false;
			if( m_ActCase[m_SelectedBoard].m_BoardCfg != null && m_ActCase[m_SelectedBoard].m_BoardCfg.InfoType == BoardInfoType.Lans )
			{
				remPorts = true;
			}
			else if( m_ActCase[m_SelectedBoard].m_Ports != null )
			{

				
				foreach( Port port in m_ActCase[m_SelectedBoard].m_Ports )
				{
					if( port.PortId != 0xFFFFFFFF )
					{
						remPorts = true;
						break;
					}
				}
				if( remPorts )
				{
					// Yes removes the ports with the board, No keeps them, Cancel aborts the whole
					// removal.
					DialogResult res = MessageBox.Show( National.GetText(m_ActIsPort ? "NS_HW_QUESTION1_P" : "NS_HW_QUESTION1_R" ), National.GetText("COMMON_APP_NAME" ), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					if( res == DialogResult.Cancel )
					{
						return;	
					}
					if( res == DialogResult.Yes )
					{
						remPorts = true;
					}
					else
					{
						remPorts = false;
					}
				}
			}

			// Boards without assigned ports skip the question and keep remPorts false.
			BeginUpdate();
			m_AddObject.RemoveBoard( (int)m_ActKeyRack, (int)m_ActKeyCase, m_SelectedBoard, remPorts, new Wrapper.WrapperVoidDel( EndUpdate ) );

		}

		/// <summary>
		/// Calls RemovePorts for the selected unit with false as the fifth argument; the delete
		/// handlers pass true after confirmation.
		/// </summary>
		private void removePortToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if( m_SelectedUnit < 0 )
			{
				return;
			}

			BeginUpdate();
			m_AddObject.RemovePorts( (int)m_ActKeyRack, (int)m_ActKeyCase, m_SelectedBoard, m_SelectedUnit, false, false, new Wrapper.WrapperVoidDel( EndUpdate ) );


		}

		/// <summary>
		/// Unit -1 covers the whole selected board; board -1 and unit -1 cover the whole case.
		/// </summary>
		private void removePortsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			BeginUpdate();
			m_AddObject.RemovePorts( (int)m_ActKeyRack, (int)m_ActKeyCase, m_SelectedBoard, -1, false, false, new Wrapper.WrapperVoidDel( EndUpdate ) );

		}

		private void removeCasePortsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			BeginUpdate();
			m_AddObject.RemovePorts( (int)m_ActKeyRack, (int)m_ActKeyCase, -1, -1, false, false, new Wrapper.WrapperVoidDel( EndUpdate ) );
		}


		/// <summary>
		/// Needs a unit and a Yes answer.
		/// </summary>
		private void deletePortToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if( m_SelectedUnit < 0 )
			{
				return;
			}

			DialogResult res = MessageBox.Show( National.GetText(m_ActIsPort ? "NS_HW_QUESTION3_P" : "NS_HW_QUESTION3_R" ), National.GetText("COMMON_APP_NAME" ), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if( res != DialogResult.Yes )
			{
				return;
			}
			BeginUpdate();

			m_AddObject.RemovePorts( (int)m_ActKeyRack, (int)m_ActKeyCase, m_SelectedBoard, m_SelectedUnit, true, false, new Wrapper.WrapperVoidDel( EndUpdate ) );


		}

		/// <summary>
		/// Deletes for the whole selected board after confirmation.
		/// </summary>
		private void deletePortsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DialogResult res = MessageBox.Show( National.GetText(m_ActIsPort ? "NS_HW_QUESTION2_P" : "NS_HW_QUESTION2_R" ), National.GetText("COMMON_APP_NAME" ), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if( res != DialogResult.Yes )
			{
				return;
			}
			BeginUpdate();

			m_AddObject.RemovePorts( (int)m_ActKeyRack, (int)m_ActKeyCase, m_SelectedBoard, -1, true, false, new Wrapper.WrapperVoidDel( EndUpdate ) );

		}

		/// <summary>
		/// Deletes for the whole case after confirmation.
		/// </summary>
		private void deleteCasePortsToolStripMenuItem_Click(object sender, EventArgs e)
		{

			DialogResult res = MessageBox.Show( National.GetText("NS_HW_QUESTION4"), National.GetText("COMMON_APP_NAME" ), MessageBoxButtons.YesNo);
			if( res != DialogResult.Yes )
			{
				return;
			}
			BeginUpdate();

			m_AddObject.RemovePorts( (int)m_ActKeyRack, (int)m_ActKeyCase, -1, -1, true, false, new Wrapper.WrapperVoidDel( EndUpdate ) );

	
		}

		/// <summary>
		/// Passes m_SelectedUnit unchecked; at -1 the call has the same arguments as the
		/// whole-board variant below.
		/// </summary>
		private void createPortToolStripMenuItem_Click(object sender, EventArgs e)
		{
			BeginUpdate();
			m_AddObject.CreatePorts( (int)m_ActKeyRack, (int)m_ActKeyCase, m_SelectedBoard, m_SelectedUnit, null, new Wrapper.WrapperVoidDel( EndUpdate ) );
		}

		private void createPortsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			BeginUpdate();
			m_AddObject.CreatePorts( (int)m_ActKeyRack, (int)m_ActKeyCase, m_SelectedBoard, -1, null, new Wrapper.WrapperVoidDel( EndUpdate ) );
		}

		private void createCasePortsToolStripMenuItem_Click(object sender, EventArgs e)
		{

			BeginUpdate();
			m_AddObject.CreatePorts( (int)m_ActKeyRack, (int)m_ActKeyCase, -1, -1, null, new Wrapper.WrapperVoidDel( EndUpdate ) );
		}

		/// <summary>
		/// Asks at most once, and only when some configured slot has no detected board; No keeps
		/// those boards, Cancel aborts, and with no such slot remove stays true without a question.
		/// </summary>
		private void synchronizeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DialogResult uresult;
			bool remove = true;

			foreach( Board board in m_ActCase )
			{
				if( board == null || board.m_BoardCfg == null || board.m_BoardDet != null )
				{
					continue;
				}
				uresult = MessageBox.Show( National.GetText("NS_HW_QUESTION5"), National.GetText("COMMON_APP_NAME" ), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if( uresult == DialogResult.No )
				{
					remove = false;
					break;
				}
				else if( uresult == DialogResult.Cancel )
				{
					return;
				}
				break;
			}

			BeginUpdate();
			m_AddObject.Synchronize((int)m_ActKeyRack, (int)m_ActKeyCase, remove, null, new Wrapper.WrapperVoidDel( EndUpdate ) );
			
		}

		/// <summary>
		/// GenerateNames calls differ in scope (unit, board or case) and in the last flag: the
		/// single-unit and the two all-names items pass true, the two unchanged-names items false.
		/// </summary>
		private void rengenPortToolStripMenuItem_Click(object sender, EventArgs e)
		{
			BeginUpdate();
			m_AddObject.GenerateNames( (int)m_ActKeyRack, (int)m_ActKeyCase, m_SelectedBoard, m_SelectedUnit, true, new Wrapper.WrapperVoidDel( EndUpdate ) );
		}

		private void rengenPortsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			BeginUpdate();
			m_AddObject.GenerateNames( (int)m_ActKeyRack, (int)m_ActKeyCase, m_SelectedBoard, -1, false, new Wrapper.WrapperVoidDel( EndUpdate ) );
		}

		private void rengenAllPortsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			BeginUpdate();
			m_AddObject.GenerateNames( (int)m_ActKeyRack, (int)m_ActKeyCase, m_SelectedBoard, -1, true, new Wrapper.WrapperVoidDel( EndUpdate ) );
		}

		private void rengenCasePortsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			BeginUpdate();
			m_AddObject.GenerateNames( (int)m_ActKeyRack, (int)m_ActKeyCase, -1, -1, false, new Wrapper.WrapperVoidDel( EndUpdate ) );
		}

		private void rengenCaseAllPortsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			BeginUpdate();
			m_AddObject.GenerateNames( (int)m_ActKeyRack, (int)m_ActKeyCase, -1, -1, true, new Wrapper.WrapperVoidDel( EndUpdate ) );
		}
		
		/// <summary>
		/// Assigns (migrate false) or migrates (migrate true) an existing port or resource chosen
		/// in a dialog to the selected unit.
		/// </summary>
		private void ReassignPort( bool migrate )
		{
			if( m_ActCase[m_SelectedBoard].m_BoardCfg == null )
			{
				return;
			}

			PortDef[] defs = m_ActCase[m_SelectedBoard].m_BoardCfg.Ports;
			if( defs == null || m_SelectedUnit < 0 || m_SelectedUnit >= defs.Length )
			{
				return;
			}
			// The chooser is limited to the stack of the selected unit's definition.
			string stackId = AdminAPI.CC.Common.StackTypeDef.GetStackId(defs[m_SelectedUnit].Stack);
			decimal portId;
			if( m_ActIsPort )
			{
				AdminAPI.CC.Ports.PortChooseForm dlg = new AdminAPI.CC.Ports.PortChooseForm();
				dlg.Init(stackId);
				if( dlg.ShowDialog() != DialogResult.OK )
				{
					return;
				}
				portId = dlg.GetSelectedPortId();
				// A dialog that returns -1 as the choice aborts like a cancel.
				if( portId == -1)
				{
					return;
				}
			}
			else
			{
				AdminAPI.CC.Resources.ResChooseForm dlg = new AdminAPI.CC.Resources.ResChooseForm();
				dlg.Init(stackId);
				if( dlg.ShowDialog() != DialogResult.OK )
				{
					return;
				}
				portId = dlg.GetSelectedPortId();
				if( portId == -1)
				{
					return;
				}
			}
			// The chosen id and the migrate flag go unchanged to AssignPort.
			BeginUpdate();
			m_AddObject.AssignPort( (int)m_ActKeyRack, (int)m_ActKeyCase, m_SelectedBoard, m_SelectedUnit, portId, migrate, new Wrapper.WrapperVoidDel(EndUpdate));
			

		}

		private void migratePortToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ReassignPort( true );
		}

		private void assignPortToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ReassignPort( false );
		}

		#endregion
		#region Dispose / Designer
		/// <summary>
		/// Disposes the designer container, which owns the timers and the context menu, then the
		/// base control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the five case buttons, the context menu tree whose items carry text keys in Tag,
		/// timer1 enabled at 500 ms, timer2 left off until SetCase, the hidden key box, and a
		/// double-buffered surface with paint and mouse handlers wired up.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.panel2 = new System.Windows.Forms.Panel();
			this.radioButton5 = new System.Windows.Forms.RadioButton();
			this.radioButton4 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.addDeskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.detectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.iSDNPRIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.qUAD1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.qUAD2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.qUAD4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.qUAD1SWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.qUAD2SWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.qUAD4SWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.qToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.qUAD4RELToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.voIPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.surf1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.surf2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.digitalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bRI8ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.cORNET8ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.cORNET4BRI4ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.analogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aVL8ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aVL4ASL4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gSMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tC35GSM1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tC35GSM2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tC35GSM4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.mC55GSM1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mC55GSM2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mC55GSM4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aUXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.nSHWBOARDRELE4AUX4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rELE8AUX4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rELE8AUX8ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.uMTSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sIERRAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sIERRAUMTS2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sIERRAUMTS3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addCPUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addExtCPUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addSwitchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.removeDeskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
			this.migratePortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.synchronizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
			this.expertMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.portToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.assignPortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.createPortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
			this.removePortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deletePortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.rengenPortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.boardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.createPortsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
			this.removePortsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deletePortsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.rengenPortsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rengenAllPortsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
			this.createCasePortsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.removeCasePortsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteCasePortsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.rengenCasePortsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rengenCaseAllPortsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.panel2.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// radioButton1
			// 
			this.radioButton1.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButton1.Location = new System.Drawing.Point(3, 47);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(77, 38);
			this.radioButton1.TabIndex = 14;
			this.radioButton1.Tag = "NS_HW_CASE_EXT3";
			this.radioButton1.Text = "Externí 3";
			this.radioButton1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioButton1.UseVisualStyleBackColor = true;
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.radioButton5);
			this.panel2.Controls.Add(this.radioButton4);
			this.panel2.Controls.Add(this.radioButton2);
			this.panel2.Controls.Add(this.radioButton3);
			this.panel2.Controls.Add(this.radioButton1);
			this.panel2.Location = new System.Drawing.Point(3, 4);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(85, 223);
			this.panel2.TabIndex = 15;
			// 
			// radioButton5
			// 
			this.radioButton5.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton5.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButton5.Location = new System.Drawing.Point(3, 3);
			this.radioButton5.Name = "radioButton5";
			this.radioButton5.Size = new System.Drawing.Size(77, 38);
			this.radioButton5.TabIndex = 18;
			this.radioButton5.Tag = "NS_HW_CASE_EXT4";
			this.radioButton5.Text = "Externí 4";
			this.radioButton5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioButton5.UseVisualStyleBackColor = true;
			this.radioButton5.CheckedChanged += new System.EventHandler(this.radioButton5_CheckedChanged);
			// 
			// radioButton4
			// 
			this.radioButton4.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButton4.Location = new System.Drawing.Point(3, 91);
			this.radioButton4.Name = "radioButton4";
			this.radioButton4.Size = new System.Drawing.Size(77, 38);
			this.radioButton4.TabIndex = 17;
			this.radioButton4.Tag = "NS_HW_CASE_EXT2";
			this.radioButton4.Text = "Externí 2";
			this.radioButton4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioButton4.UseVisualStyleBackColor = true;
			this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
			// 
			// radioButton2
			// 
			this.radioButton2.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton2.Checked = true;
			this.radioButton2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButton2.Location = new System.Drawing.Point(3, 178);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(77, 38);
			this.radioButton2.TabIndex = 15;
			this.radioButton2.TabStop = true;
			this.radioButton2.Tag = "NS_HW_CASE_BAS";
			this.radioButton2.Text = "Základní";
			this.radioButton2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioButton2.UseVisualStyleBackColor = true;
			this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
			// 
			// radioButton3
			// 
			this.radioButton3.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButton3.Location = new System.Drawing.Point(3, 134);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(77, 38);
			this.radioButton3.TabIndex = 16;
			this.radioButton3.Tag = "NS_HW_CASE_EXT1";
			this.radioButton3.Text = "Externí 1";
			this.radioButton3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioButton3.UseVisualStyleBackColor = true;
			this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addDeskToolStripMenuItem,
            this.addCPUToolStripMenuItem,
            this.addExtCPUToolStripMenuItem,
            this.addSwitchToolStripMenuItem,
            this.removeDeskToolStripMenuItem,
            this.toolStripMenuItem5,
            this.migratePortToolStripMenuItem,
            this.synchronizeToolStripMenuItem,
            this.toolStripMenuItem8,
            this.expertMenuToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(238, 192);
			// 
			// addDeskToolStripMenuItem
			// 
			this.addDeskToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.detectedToolStripMenuItem,
            this.toolStripMenuItem1,
            this.iSDNPRIToolStripMenuItem,
            this.voIPToolStripMenuItem,
            this.digitalToolStripMenuItem,
            this.analogToolStripMenuItem,
            this.gSMToolStripMenuItem,
            this.uMTSToolStripMenuItem,
            this.aUXToolStripMenuItem});
			this.addDeskToolStripMenuItem.Name = "addDeskToolStripMenuItem";
			this.addDeskToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
			this.addDeskToolStripMenuItem.Tag = "NS_HW_ADD_BOARD";
			this.addDeskToolStripMenuItem.Text = "Přidat desku";
			// 
			// detectedToolStripMenuItem
			// 
			this.detectedToolStripMenuItem.Name = "detectedToolStripMenuItem";
			this.detectedToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.detectedToolStripMenuItem.Tag = "NS_HW_DETECTED";
			this.detectedToolStripMenuItem.Text = "Detekovanou";
			this.detectedToolStripMenuItem.Click += new System.EventHandler(this.detectedToolStripMenuItem_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(149, 6);
			// 
			// iSDNPRIToolStripMenuItem
			// 
			this.iSDNPRIToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.qUAD1ToolStripMenuItem,
            this.qUAD2ToolStripMenuItem,
            this.qUAD4ToolStripMenuItem,
            this.qUAD1SWToolStripMenuItem,
            this.qUAD2SWToolStripMenuItem,
            this.qUAD4SWToolStripMenuItem,
            this.qToolStripMenuItem,
            this.qUAD4RELToolStripMenuItem});
			this.iSDNPRIToolStripMenuItem.Name = "iSDNPRIToolStripMenuItem";
			this.iSDNPRIToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.iSDNPRIToolStripMenuItem.Tag = "NS_HW_BOARD_QUAD";
			this.iSDNPRIToolStripMenuItem.Text = "ISDN PRI";
			// 
			// qUAD1ToolStripMenuItem
			// 
			this.qUAD1ToolStripMenuItem.Name = "qUAD1ToolStripMenuItem";
			this.qUAD1ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
			this.qUAD1ToolStripMenuItem.Tag = "NS_HW_BOARD_QUAD1";
			this.qUAD1ToolStripMenuItem.Text = "QUAD1";
			this.qUAD1ToolStripMenuItem.Click += new System.EventHandler(this.AddBoardMenuItem_Click);
			// 
			// qUAD2ToolStripMenuItem
			// 
			this.qUAD2ToolStripMenuItem.Name = "qUAD2ToolStripMenuItem";
			this.qUAD2ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
			this.qUAD2ToolStripMenuItem.Tag = "NS_HW_BOARD_QUAD2";
			this.qUAD2ToolStripMenuItem.Text = "QUAD2";
			this.qUAD2ToolStripMenuItem.Click += new System.EventHandler(this.AddBoardMenuItem_Click);
			// 
			// qUAD4ToolStripMenuItem
			// 
			this.qUAD4ToolStripMenuItem.Name = "qUAD4ToolStripMenuItem";
			this.qUAD4ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
			this.qUAD4ToolStripMenuItem.Tag = "NS_HW_BOARD_QUAD4";
			this.qUAD4ToolStripMenuItem.Text = "QUAD4";
			this.qUAD4ToolStripMenuItem.Click += new System.EventHandler(this.AddBoardMenuItem_Click);
			// 
			// qUAD1SWToolStripMenuItem
			// 
			this.qUAD1SWToolStripMenuItem.Name = "qUAD1SWToolStripMenuItem";
			this.qUAD1SWToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
			this.qUAD1SWToolStripMenuItem.Tag = "NS_HW_BOARD_QUAD1SW";
			this.qUAD1SWToolStripMenuItem.Text = "QUAD1SW";
			this.qUAD1SWToolStripMenuItem.Click += new System.EventHandler(this.AddBoardMenuItem_Click);
			// 
			// qUAD2SWToolStripMenuItem
			// 
			this.qUAD2SWToolStripMenuItem.Name = "qUAD2SWToolStripMenuItem";
			this.qUAD2SWToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
			this.qUAD2SWToolStripMenuItem.Tag = "NS_HW_BOARD_QUAD2SW";
			this.qUAD2SWToolStripMenuItem.Text = "QUAD2SW";
			this.qUAD2SWToolStripMenuItem.Click += new System.EventHandler(this.AddBoardMenuItem_Click);
			// 
			// qUAD4SWToolStripMenuItem
			// 
			this.qUAD4SWToolStripMenuItem.Name = "qUAD4SWToolStripMenuItem";
			this.qUAD4SWToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
			this.qUAD4SWToolStripMenuItem.Tag = "NS_HW_BOARD_QUAD4SW";
			this.qUAD4SWToolStripMenuItem.Text = "QUAD4SW";
			this.qUAD4SWToolStripMenuItem.Click += new System.EventHandler(this.AddBoardMenuItem_Click);
			// 
			// qToolStripMenuItem
			// 
			this.qToolStripMenuItem.Name = "qToolStripMenuItem";
			this.qToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
			this.qToolStripMenuItem.Tag = "NS_HW_BOARD_QUAD2SWRELE";
			this.qToolStripMenuItem.Text = "QUAD2SWRELE";
			this.qToolStripMenuItem.Click += new System.EventHandler(this.AddBoardMenuItem_Click);
			// 
			// qUAD4RELToolStripMenuItem
			// 
			this.qUAD4RELToolStripMenuItem.Name = "qUAD4RELToolStripMenuItem";
			this.qUAD4RELToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
			this.qUAD4RELToolStripMenuItem.Tag = "NS_HW_BOARD_QUAD4SWRELE";
			this.qUAD4RELToolStripMenuItem.Text = "QUAD4SWRELE";
			this.qUAD4RELToolStripMenuItem.Click += new System.EventHandler(this.AddBoardMenuItem_Click);
			// 
			// voIPToolStripMenuItem
			// 
			this.voIPToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.surf1ToolStripMenuItem,
            this.surf2ToolStripMenuItem});
			this.voIPToolStripMenuItem.Name = "voIPToolStripMenuItem";
			this.voIPToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.voIPToolStripMenuItem.Tag = "NS_HW_BOARD_SURF";
			this.voIPToolStripMenuItem.Text = "VoIP";
			// 
			// surf1ToolStripMenuItem
			// 
			this.surf1ToolStripMenuItem.Name = "surf1ToolStripMenuItem";
			this.surf1ToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
			this.surf1ToolStripMenuItem.Tag = "NS_HW_BOARD_SURF1";
			this.surf1ToolStripMenuItem.Text = "Surf1";
			this.surf1ToolStripMenuItem.Click += new System.EventHandler(this.AddBoardMenuItem_Click);
			// 
			// surf2ToolStripMenuItem
			// 
			this.surf2ToolStripMenuItem.Name = "surf2ToolStripMenuItem";
			this.surf2ToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
			this.surf2ToolStripMenuItem.Tag = "NS_HW_BOARD_SURF4";
			this.surf2ToolStripMenuItem.Text = "Surf4";
			this.surf2ToolStripMenuItem.Click += new System.EventHandler(this.AddBoardMenuItem_Click);
			// 
			// digitalToolStripMenuItem
			// 
			this.digitalToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bRI8ToolStripMenuItem1,
            this.cORNET8ToolStripMenuItem1,
            this.cORNET4BRI4ToolStripMenuItem1});
			this.digitalToolStripMenuItem.Name = "digitalToolStripMenuItem";
			this.digitalToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.digitalToolStripMenuItem.Tag = "NS_HW_BOARD_DIGITAL";
			this.digitalToolStripMenuItem.Text = "Digital";
			// 
			// bRI8ToolStripMenuItem1
			// 
			this.bRI8ToolStripMenuItem1.Name = "bRI8ToolStripMenuItem1";
			this.bRI8ToolStripMenuItem1.Size = new System.Drawing.Size(155, 22);
			this.bRI8ToolStripMenuItem1.Tag = "NS_HW_BOARD_BRI8";
			this.bRI8ToolStripMenuItem1.Text = "BRI8";
			this.bRI8ToolStripMenuItem1.Click += new System.EventHandler(this.AddBoardMenuItem_Click);
			// 
			// cORNET8ToolStripMenuItem1
			// 
			this.cORNET8ToolStripMenuItem1.Name = "cORNET8ToolStripMenuItem1";
			this.cORNET8ToolStripMenuItem1.Size = new System.Drawing.Size(155, 22);
			this.cORNET8ToolStripMenuItem1.Tag = "NS_HW_BOARD_CORNET8";
			this.cORNET8ToolStripMenuItem1.Text = "CORNET8";
			this.cORNET8ToolStripMenuItem1.Click += new System.EventHandler(this.AddBoardMenuItem_Click);
			// 
			// cORNET4BRI4ToolStripMenuItem1
			// 
			this.cORNET4BRI4ToolStripMenuItem1.Name = "cORNET4BRI4ToolStripMenuItem1";
			this.cORNET4BRI4ToolStripMenuItem1.Size = new System.Drawing.Size(155, 22);
			this.cORNET4BRI4ToolStripMenuItem1.Tag = "NS_HW_BOARD_CORNET4BRI4";
			this.cORNET4BRI4ToolStripMenuItem1.Text = "CORNET4BRI4";
			this.cORNET4BRI4ToolStripMenuItem1.Click += new System.EventHandler(this.AddBoardMenuItem_Click);
			// 
			// analogToolStripMenuItem
			// 
			this.analogToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aVL8ToolStripMenuItem,
            this.aVL4ASL4ToolStripMenuItem});
			this.analogToolStripMenuItem.Name = "analogToolStripMenuItem";
			this.analogToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.analogToolStripMenuItem.Tag = "NS_HW_BOARD_ANALOG";
			this.analogToolStripMenuItem.Text = "Analog";
			// 
			// aVL8ToolStripMenuItem
			// 
			this.aVL8ToolStripMenuItem.Name = "aVL8ToolStripMenuItem";
			this.aVL8ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.aVL8ToolStripMenuItem.Tag = "NS_HW_BOARD_AVL8";
			this.aVL8ToolStripMenuItem.Text = "AVL8";
			this.aVL8ToolStripMenuItem.Click += new System.EventHandler(this.AddBoardMenuItem_Click);
			// 
			// aVL4ASL4ToolStripMenuItem
			// 
			this.aVL4ASL4ToolStripMenuItem.Name = "aVL4ASL4ToolStripMenuItem";
			this.aVL4ASL4ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.aVL4ASL4ToolStripMenuItem.Tag = "NS_HW_BOARD_AVL4ASL4";
			this.aVL4ASL4ToolStripMenuItem.Text = "AVL4ASL4";
			this.aVL4ASL4ToolStripMenuItem.Click += new System.EventHandler(this.AddBoardMenuItem_Click);
			// 
			// gSMToolStripMenuItem
			// 
			this.gSMToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tC35GSM1ToolStripMenuItem,
            this.tC35GSM2ToolStripMenuItem,
            this.tC35GSM4ToolStripMenuItem,
            this.toolStripMenuItem4,
            this.mC55GSM1ToolStripMenuItem,
            this.mC55GSM2ToolStripMenuItem,
            this.mC55GSM4ToolStripMenuItem});
			this.gSMToolStripMenuItem.Name = "gSMToolStripMenuItem";
			this.gSMToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.gSMToolStripMenuItem.Tag = "NS_HW_BOARD_GSM";
			this.gSMToolStripMenuItem.Text = "GSM";
			// 
			// tC35GSM1ToolStripMenuItem
			// 
			this.tC35GSM1ToolStripMenuItem.Name = "tC35GSM1ToolStripMenuItem";
			this.tC35GSM1ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.tC35GSM1ToolStripMenuItem.Tag = "NS_HW_BOARD_TC35GSM1";
			this.tC35GSM1ToolStripMenuItem.Text = "TC35GSM1";
			this.tC35GSM1ToolStripMenuItem.Click += new System.EventHandler(this.AddBoardMenuItem_Click);
			// 
			// tC35GSM2ToolStripMenuItem
			// 
			this.tC35GSM2ToolStripMenuItem.Name = "tC35GSM2ToolStripMenuItem";
			this.tC35GSM2ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.tC35GSM2ToolStripMenuItem.Tag = "NS_HW_BOARD_TC35GSM2";
			this.tC35GSM2ToolStripMenuItem.Text = "TC35GSM2";
			this.tC35GSM2ToolStripMenuItem.Click += new System.EventHandler(this.AddBoardMenuItem_Click);
			// 
			// tC35GSM4ToolStripMenuItem
			// 
			this.tC35GSM4ToolStripMenuItem.Name = "tC35GSM4ToolStripMenuItem";
			this.tC35GSM4ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.tC35GSM4ToolStripMenuItem.Tag = "NS_HW_BOARD_TC35GSM4";
			this.tC35GSM4ToolStripMenuItem.Text = "TC35GSM4";
			this.tC35GSM4ToolStripMenuItem.Click += new System.EventHandler(this.AddBoardMenuItem_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(149, 6);
			// 
			// mC55GSM1ToolStripMenuItem
			// 
			this.mC55GSM1ToolStripMenuItem.Name = "mC55GSM1ToolStripMenuItem";
			this.mC55GSM1ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.mC55GSM1ToolStripMenuItem.Tag = "NS_HW_BOARD_MC55GSM1";
			this.mC55GSM1ToolStripMenuItem.Text = "MC55GSM1";
			this.mC55GSM1ToolStripMenuItem.Click += new System.EventHandler(this.AddBoardMenuItem_Click);
			// 
			// mC55GSM2ToolStripMenuItem
			// 
			this.mC55GSM2ToolStripMenuItem.Name = "mC55GSM2ToolStripMenuItem";
			this.mC55GSM2ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.mC55GSM2ToolStripMenuItem.Tag = "NS_HW_BOARD_MC55GSM2";
			this.mC55GSM2ToolStripMenuItem.Text = "MC55GSM2";
			this.mC55GSM2ToolStripMenuItem.Click += new System.EventHandler(this.AddBoardMenuItem_Click);
			// 
			// mC55GSM4ToolStripMenuItem
			// 
			this.mC55GSM4ToolStripMenuItem.Name = "mC55GSM4ToolStripMenuItem";
			this.mC55GSM4ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.mC55GSM4ToolStripMenuItem.Tag = "NS_HW_BOARD_MC55GSM4";
			this.mC55GSM4ToolStripMenuItem.Text = "MC55GSM4";
			this.mC55GSM4ToolStripMenuItem.Click += new System.EventHandler(this.AddBoardMenuItem_Click);
			// 
			// aUXToolStripMenuItem
			// 
			this.aUXToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nSHWBOARDRELE4AUX4ToolStripMenuItem,
            this.rELE8AUX4ToolStripMenuItem,
            this.rELE8AUX8ToolStripMenuItem});
			this.aUXToolStripMenuItem.Name = "aUXToolStripMenuItem";
			this.aUXToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.aUXToolStripMenuItem.Tag = "NS_HW_BOARD_AUX";
			this.aUXToolStripMenuItem.Text = "AUX";
			// 
			// nSHWBOARDRELE4AUX4ToolStripMenuItem
			// 
			this.nSHWBOARDRELE4AUX4ToolStripMenuItem.Name = "nSHWBOARDRELE4AUX4ToolStripMenuItem";
			this.nSHWBOARDRELE4AUX4ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.nSHWBOARDRELE4AUX4ToolStripMenuItem.Tag = "NS_HW_BOARD_RELE4AUX4";
			this.nSHWBOARDRELE4AUX4ToolStripMenuItem.Text = "RELE4AUX4";
			this.nSHWBOARDRELE4AUX4ToolStripMenuItem.Click += new System.EventHandler(this.AddBoardMenuItem_Click);
			// 
			// rELE8AUX4ToolStripMenuItem
			// 
			this.rELE8AUX4ToolStripMenuItem.Name = "rELE8AUX4ToolStripMenuItem";
			this.rELE8AUX4ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.rELE8AUX4ToolStripMenuItem.Tag = "NS_HW_BOARD_RELE8AUX4";
			this.rELE8AUX4ToolStripMenuItem.Text = "RELE8AUX4";
			this.rELE8AUX4ToolStripMenuItem.Click += new System.EventHandler(this.AddBoardMenuItem_Click);
			// 
			// rELE8AUX8ToolStripMenuItem
			// 
			this.rELE8AUX8ToolStripMenuItem.Name = "rELE8AUX8ToolStripMenuItem";
			this.rELE8AUX8ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.rELE8AUX8ToolStripMenuItem.Tag = "NS_HW_BOARD_RELE8AUX8";
			this.rELE8AUX8ToolStripMenuItem.Text = "RELE8AUX8";
			this.rELE8AUX8ToolStripMenuItem.Click += new System.EventHandler(this.AddBoardMenuItem_Click);
			// 
			// uMTSToolStripMenuItem
			// 
			this.uMTSToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sIERRAToolStripMenuItem,
            this.sIERRAUMTS2ToolStripMenuItem,
            this.sIERRAUMTS3ToolStripMenuItem});
			this.uMTSToolStripMenuItem.Name = "uMTSToolStripMenuItem";
			this.uMTSToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.uMTSToolStripMenuItem.Tag = "NS_HW_BOARD_UMTS";
			this.uMTSToolStripMenuItem.Text = "UMTS";
			// 
			// sIERRAToolStripMenuItem
			// 
			this.sIERRAToolStripMenuItem.Name = "sIERRAToolStripMenuItem";
			this.sIERRAToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.sIERRAToolStripMenuItem.Tag = "NS_HW_BOARD_SIERRAUMTS1";
			this.sIERRAToolStripMenuItem.Text = "SIERRAUMTS1";
			this.sIERRAToolStripMenuItem.Click += new System.EventHandler(this.AddBoardMenuItem_Click);
			// 
			// sIERRAUMTS2ToolStripMenuItem
			// 
			this.sIERRAUMTS2ToolStripMenuItem.Name = "sIERRAUMTS2ToolStripMenuItem";
			this.sIERRAUMTS2ToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.sIERRAUMTS2ToolStripMenuItem.Tag = "NS_HW_BOARD_SIERRAUMTS2";
			this.sIERRAUMTS2ToolStripMenuItem.Text = "SIERRAUMTS2";
			this.sIERRAUMTS2ToolStripMenuItem.Click += new System.EventHandler(this.AddBoardMenuItem_Click);
			// 
			// sIERRAUMTS3ToolStripMenuItem
			// 
			this.sIERRAUMTS3ToolStripMenuItem.Name = "sIERRAUMTS3ToolStripMenuItem";
			this.sIERRAUMTS3ToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.sIERRAUMTS3ToolStripMenuItem.Tag = "NS_HW_BOARD_SIERRAUMTS4";
			this.sIERRAUMTS3ToolStripMenuItem.Text = "SIERRAUMTS3";
			this.sIERRAUMTS3ToolStripMenuItem.Click += new System.EventHandler(this.AddBoardMenuItem_Click);
			// 
			// addCPUToolStripMenuItem
			// 
			this.addCPUToolStripMenuItem.Name = "addCPUToolStripMenuItem";
			this.addCPUToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
			this.addCPUToolStripMenuItem.Tag = "NS_HW_ADD_CPU";
			this.addCPUToolStripMenuItem.Text = "Add CPU";
			this.addCPUToolStripMenuItem.Click += new System.EventHandler(this.addCPUToolStripMenuItem_Click);
			// 
			// addExtCPUToolStripMenuItem
			// 
			this.addExtCPUToolStripMenuItem.Name = "addExtCPUToolStripMenuItem";
			this.addExtCPUToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
			this.addExtCPUToolStripMenuItem.Tag = "NS_HW_ADD_CPU";
			this.addExtCPUToolStripMenuItem.Text = "Add ext CPU";
			this.addExtCPUToolStripMenuItem.Click += new System.EventHandler(this.addExtCPUToolStripMenuItem_Click);
			// 
			// addSwitchToolStripMenuItem
			// 
			this.addSwitchToolStripMenuItem.Name = "addSwitchToolStripMenuItem";
			this.addSwitchToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
			this.addSwitchToolStripMenuItem.Tag = "NS_HW_ADD_SWITCH";
			this.addSwitchToolStripMenuItem.Text = "Add switch";
			this.addSwitchToolStripMenuItem.Click += new System.EventHandler(this.addSwitchToolStripMenuItem_Click);
			// 
			// removeDeskToolStripMenuItem
			// 
			this.removeDeskToolStripMenuItem.Name = "removeDeskToolStripMenuItem";
			this.removeDeskToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
			this.removeDeskToolStripMenuItem.Tag = "NS_HW_REMOVE_BOARD";
			this.removeDeskToolStripMenuItem.Text = "Odebrat desku";
			this.removeDeskToolStripMenuItem.Click += new System.EventHandler(this.removeDeskToolStripMenuItem_Click);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(234, 6);
			// 
			// migratePortToolStripMenuItem
			// 
			this.migratePortToolStripMenuItem.Name = "migratePortToolStripMenuItem";
			this.migratePortToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
			this.migratePortToolStripMenuItem.Tag = "NS_HW_MIGRATE_PORT";
			this.migratePortToolStripMenuItem.Text = "Migrovat přenašeč";
			this.migratePortToolStripMenuItem.Click += new System.EventHandler(this.migratePortToolStripMenuItem_Click);
			// 
			// synchronizeToolStripMenuItem
			// 
			this.synchronizeToolStripMenuItem.Name = "synchronizeToolStripMenuItem";
			this.synchronizeToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
			this.synchronizeToolStripMenuItem.Tag = "NS_HW_SYNCHRONIZE";
			this.synchronizeToolStripMenuItem.Text = "Synchronizovat s detekovanými";
			this.synchronizeToolStripMenuItem.Click += new System.EventHandler(this.synchronizeToolStripMenuItem_Click);
			// 
			// toolStripMenuItem8
			// 
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			this.toolStripMenuItem8.Size = new System.Drawing.Size(234, 6);
			// 
			// expertMenuToolStripMenuItem
			// 
			this.expertMenuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.portToolStripMenuItem,
            this.boardToolStripMenuItem,
            this.toolStripMenuItem9});
			this.expertMenuToolStripMenuItem.Name = "expertMenuToolStripMenuItem";
			this.expertMenuToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
			this.expertMenuToolStripMenuItem.Text = "Expert menu";
			// 
			// portToolStripMenuItem
			// 
			this.portToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.assignPortToolStripMenuItem,
            this.createPortToolStripMenuItem,
            this.toolStripMenuItem6,
            this.removePortToolStripMenuItem,
            this.deletePortToolStripMenuItem,
            this.toolStripMenuItem2,
            this.rengenPortToolStripMenuItem});
			this.portToolStripMenuItem.Name = "portToolStripMenuItem";
			this.portToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
			this.portToolStripMenuItem.Tag = "NS_HW_PORT_PORT";
			this.portToolStripMenuItem.Text = "Přenašeč";
			// 
			// assignPortToolStripMenuItem
			// 
			this.assignPortToolStripMenuItem.Name = "assignPortToolStripMenuItem";
			this.assignPortToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
			this.assignPortToolStripMenuItem.Tag = "NS_HW_ASSIGN_PORT";
			this.assignPortToolStripMenuItem.Text = "Přiřadit přenašeč";
			this.assignPortToolStripMenuItem.Click += new System.EventHandler(this.assignPortToolStripMenuItem_Click);
			// 
			// createPortToolStripMenuItem
			// 
			this.createPortToolStripMenuItem.Name = "createPortToolStripMenuItem";
			this.createPortToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
			this.createPortToolStripMenuItem.Tag = "NS_HW_CREATE_PORT";
			this.createPortToolStripMenuItem.Text = "Vytvořit přenašeč";
			this.createPortToolStripMenuItem.Click += new System.EventHandler(this.createPortToolStripMenuItem_Click);
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Size = new System.Drawing.Size(180, 6);
			// 
			// removePortToolStripMenuItem
			// 
			this.removePortToolStripMenuItem.Name = "removePortToolStripMenuItem";
			this.removePortToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
			this.removePortToolStripMenuItem.Tag = "NS_HW_REMOVE_PORT";
			this.removePortToolStripMenuItem.Text = "Odebrat přenašeč";
			this.removePortToolStripMenuItem.Click += new System.EventHandler(this.removePortToolStripMenuItem_Click);
			// 
			// deletePortToolStripMenuItem
			// 
			this.deletePortToolStripMenuItem.Name = "deletePortToolStripMenuItem";
			this.deletePortToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
			this.deletePortToolStripMenuItem.Tag = "NS_HW_DELETE_PORT";
			this.deletePortToolStripMenuItem.Text = "Smazat přenašeč";
			this.deletePortToolStripMenuItem.Click += new System.EventHandler(this.deletePortToolStripMenuItem_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(180, 6);
			// 
			// rengenPortToolStripMenuItem
			// 
			this.rengenPortToolStripMenuItem.Name = "rengenPortToolStripMenuItem";
			this.rengenPortToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
			this.rengenPortToolStripMenuItem.Tag = "NS_HW_GEN_NAME";
			this.rengenPortToolStripMenuItem.Text = "Přegenerovat jméno";
			this.rengenPortToolStripMenuItem.Click += new System.EventHandler(this.rengenPortToolStripMenuItem_Click);
			// 
			// boardToolStripMenuItem
			// 
			this.boardToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createPortsToolStripMenuItem,
            this.toolStripMenuItem7,
            this.removePortsToolStripMenuItem,
            this.deletePortsToolStripMenuItem,
            this.toolStripMenuItem3,
            this.rengenPortsToolStripMenuItem,
            this.rengenAllPortsToolStripMenuItem});
			this.boardToolStripMenuItem.Name = "boardToolStripMenuItem";
			this.boardToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
			this.boardToolStripMenuItem.Tag = "NS_HW_BOARD";
			this.boardToolStripMenuItem.Text = "Deska";
			// 
			// createPortsToolStripMenuItem
			// 
			this.createPortsToolStripMenuItem.Name = "createPortsToolStripMenuItem";
			this.createPortsToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
			this.createPortsToolStripMenuItem.Tag = "NS_HW_CREATE_PORTS";
			this.createPortsToolStripMenuItem.Text = "Vytvořit přenašeče";
			this.createPortsToolStripMenuItem.Click += new System.EventHandler(this.createPortsToolStripMenuItem_Click);
			// 
			// toolStripMenuItem7
			// 
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			this.toolStripMenuItem7.Size = new System.Drawing.Size(238, 6);
			// 
			// removePortsToolStripMenuItem
			// 
			this.removePortsToolStripMenuItem.Name = "removePortsToolStripMenuItem";
			this.removePortsToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
			this.removePortsToolStripMenuItem.Tag = "NS_HW_REMOVE_PORTS";
			this.removePortsToolStripMenuItem.Text = "Odebrat přenašeče";
			this.removePortsToolStripMenuItem.Click += new System.EventHandler(this.removePortsToolStripMenuItem_Click);
			// 
			// deletePortsToolStripMenuItem
			// 
			this.deletePortsToolStripMenuItem.Name = "deletePortsToolStripMenuItem";
			this.deletePortsToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
			this.deletePortsToolStripMenuItem.Tag = "NS_HW_DELETE_PORTS";
			this.deletePortsToolStripMenuItem.Text = "Smazat přenašeče";
			this.deletePortsToolStripMenuItem.Click += new System.EventHandler(this.deletePortsToolStripMenuItem_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(238, 6);
			// 
			// rengenPortsToolStripMenuItem
			// 
			this.rengenPortsToolStripMenuItem.Name = "rengenPortsToolStripMenuItem";
			this.rengenPortsToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
			this.rengenPortsToolStripMenuItem.Tag = "NS_HW_GEN_NAMES";
			this.rengenPortsToolStripMenuItem.Text = "Přegenerovat nezměněná jména";
			this.rengenPortsToolStripMenuItem.Click += new System.EventHandler(this.rengenPortsToolStripMenuItem_Click);
			// 
			// rengenAllPortsToolStripMenuItem
			// 
			this.rengenAllPortsToolStripMenuItem.Name = "rengenAllPortsToolStripMenuItem";
			this.rengenAllPortsToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
			this.rengenAllPortsToolStripMenuItem.Tag = "NS_HW_GENF_NAMES";
			this.rengenAllPortsToolStripMenuItem.Text = "Přegenerovat všechna jména";
			this.rengenAllPortsToolStripMenuItem.Click += new System.EventHandler(this.rengenAllPortsToolStripMenuItem_Click);
			// 
			// toolStripMenuItem9
			// 
			this.toolStripMenuItem9.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createCasePortsToolStripMenuItem,
            this.toolStripSeparator1,
            this.removeCasePortsToolStripMenuItem,
            this.deleteCasePortsToolStripMenuItem,
            this.toolStripSeparator2,
            this.rengenCasePortsToolStripMenuItem,
            this.rengenCaseAllPortsToolStripMenuItem});
			this.toolStripMenuItem9.Name = "toolStripMenuItem9";
			this.toolStripMenuItem9.Size = new System.Drawing.Size(129, 22);
			this.toolStripMenuItem9.Tag = "NS_HW_CASE";
			this.toolStripMenuItem9.Text = "Case";
			// 
			// createCasePortsToolStripMenuItem
			// 
			this.createCasePortsToolStripMenuItem.Name = "createCasePortsToolStripMenuItem";
			this.createCasePortsToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
			this.createCasePortsToolStripMenuItem.Tag = "NS_HW_CREATE_RESPORTS";
			this.createCasePortsToolStripMenuItem.Text = "Vytvořit přenašeče";
			this.createCasePortsToolStripMenuItem.Click += new System.EventHandler(this.createCasePortsToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(238, 6);
			// 
			// removeCasePortsToolStripMenuItem
			// 
			this.removeCasePortsToolStripMenuItem.Name = "removeCasePortsToolStripMenuItem";
			this.removeCasePortsToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
			this.removeCasePortsToolStripMenuItem.Tag = "NS_HW_REMOVE_RESPORTS";
			this.removeCasePortsToolStripMenuItem.Text = "Odebrat přenašeče";
			this.removeCasePortsToolStripMenuItem.Click += new System.EventHandler(this.removeCasePortsToolStripMenuItem_Click);
			// 
			// deleteCasePortsToolStripMenuItem
			// 
			this.deleteCasePortsToolStripMenuItem.Name = "deleteCasePortsToolStripMenuItem";
			this.deleteCasePortsToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
			this.deleteCasePortsToolStripMenuItem.Tag = "NS_HW_DELETE_RESPORTS";
			this.deleteCasePortsToolStripMenuItem.Text = "Smazat přenašeče";
			this.deleteCasePortsToolStripMenuItem.Click += new System.EventHandler(this.deleteCasePortsToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(238, 6);
			// 
			// rengenCasePortsToolStripMenuItem
			// 
			this.rengenCasePortsToolStripMenuItem.Name = "rengenCasePortsToolStripMenuItem";
			this.rengenCasePortsToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
			this.rengenCasePortsToolStripMenuItem.Tag = "NS_HW_GEN_NAMES";
			this.rengenCasePortsToolStripMenuItem.Text = "Přegenerovat nezměněná jména";
			this.rengenCasePortsToolStripMenuItem.Click += new System.EventHandler(this.rengenCasePortsToolStripMenuItem_Click);
			// 
			// rengenCaseAllPortsToolStripMenuItem
			// 
			this.rengenCaseAllPortsToolStripMenuItem.Name = "rengenCaseAllPortsToolStripMenuItem";
			this.rengenCaseAllPortsToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
			this.rengenCaseAllPortsToolStripMenuItem.Tag = "NS_HW_GENF_NAMES";
			this.rengenCaseAllPortsToolStripMenuItem.Text = "Přegenerovat všechna jména";
			this.rengenCaseAllPortsToolStripMenuItem.Click += new System.EventHandler(this.rengenCaseAllPortsToolStripMenuItem_Click);
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 500;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// timer2
			// 
			this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(104, -95);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(100, 20);
			this.textBox1.TabIndex = 16;
			this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
			// 
			// Boards
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.panel2);
			this.DoubleBuffered = true;
			this.Name = "Boards";
			this.Size = new System.Drawing.Size(600, 227);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Boards_Paint);
			this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Boards_MouseDoubleClick);
			this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Boards_MouseClick);
			this.panel2.ResumeLayout(false);
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Owns the components created with it, so Dispose releases them together.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.RadioButton radioButton1;
		/// <summary>
		/// Its position and width set c_CfgPosX and c_CfgPosY in the constructor.
		/// </summary>
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.RadioButton radioButton4;
		private System.Windows.Forms.RadioButton radioButton3;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton5;
		/// <summary>
		/// Shown by a right click on a slot after Boards_MouseClick has set its items.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem addDeskToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem removeDeskToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem iSDNPRIToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem qUAD1ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem qUAD2ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem qUAD4ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem qUAD1SWToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem qUAD2SWToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem qUAD4SWToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem voIPToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem surf1ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem surf2ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem digitalToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem analogToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem gSMToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aUXToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem bRI8ToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem cORNET8ToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem cORNET4BRI4ToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem aVL8ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aVL4ASL4ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tC35GSM1ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tC35GSM2ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tC35GSM4ToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem mC55GSM1ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mC55GSM2ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mC55GSM4ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem nSHWBOARDRELE4AUX4ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem rELE8AUX4ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem rELE8AUX8ToolStripMenuItem;
		/// <summary>
		/// Drives the blinking of mismatch strips.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem synchronizeToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
		private System.Windows.Forms.ToolStripMenuItem addCPUToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addExtCPUToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addSwitchToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem detectedToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem migratePortToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem expertMenuToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem boardToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem createPortsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
		private System.Windows.Forms.ToolStripMenuItem removePortsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deletePortsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem portToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem assignPortToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem createPortToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
		private System.Windows.Forms.ToolStripMenuItem removePortToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deletePortToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem rengenPortToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem rengenPortsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
		private System.Windows.Forms.ToolStripMenuItem createCasePortsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem removeCasePortsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteCasePortsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem rengenCasePortsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem rengenCaseAllPortsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem rengenAllPortsToolStripMenuItem;
		/// <summary>
		/// One-shot timer that performs a case switch after SetCase.
		/// </summary>
		private System.Windows.Forms.Timer timer2;
		/// <summary>
		/// Off-screen focus target that receives the arrow keys.
		/// </summary>
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.ToolStripMenuItem qToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem qUAD4RELToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem uMTSToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sIERRAToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sIERRAUMTS2ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sIERRAUMTS3ToolStripMenuItem;

		#endregion


	}
}
