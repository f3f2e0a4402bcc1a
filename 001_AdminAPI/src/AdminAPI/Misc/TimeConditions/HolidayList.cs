/*
 * A Windows Forms control that lists the rows of the DB_HOLIDAYS table in a list box and lets the
 * user add, remove, rename, reset and refill holidays from a context menu. Init binds the list box
 * to that table, showing Name and providing the selected Id as HolidayId. Bulk refills run through
 * DbXmlExecutor as a chain of tasks: the rows to insert sit in m_Rows, m_Counter marks the current
 * row, and AddHoliday passes itself as the completion callback, so each finished insert starts the
 * next. The chain reads m_Rows, m_Counter and m_Handle on every step, so they must stay unchanged
 * until it ends.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using Wrapper;
using AdminAPI.CC.Xml;
using AdminAPI.CC.Common;


namespace AdminAPI.Misc.TimeConditions
{
	[Description("Seznam svátků.")]
	public class HolidayList : DbBasicView
	{
		public DbAssignListBox m_ListBox;
		private AdminAPI.CC.Xml.CCInitXmlProfile m_Init;

		/// <summary>
		/// Handle returned by AddNeededPar for the holiday table; both the list filler and
		/// ConfirmDeleteDialog use it.
		/// </summary>
		private int m_Holidays;
		/// <summary>
		/// Index of the row last sent for insertion; it starts at -1 so the first increment in
		/// AddHoliday points at row 0.
		/// </summary>
		private int m_Counter = -1;
		private DataRow[] m_Rows;
		/// <summary>
		/// Id returned by AddFile for the loaded file, passed to DeleteItems after the last row to
		/// unload it.
		/// </summary>
		private int m_Handle;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ListBox listBox;
		private System.Windows.Forms.ToolStripMenuItem ctxMenuAdd;
		private System.Windows.Forms.ToolStripMenuItem ctxMenuRemove;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem aktualizujZeSouboruToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem přejmenovatToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem inicializaceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aktualizaceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aktualizaceZeSouboruToolStripMenuItem;

		public HolidayList()
		{
			InitializeComponent();
		}   
		public override void Init() 
		{
			m_Holidays = AddNeededPar("DB_HOLIDAYS", "", "Id,Name,Time_Year,Time_Month,Time_Day",null,"Time_Year,Time_Month,Time_Day");
			m_ListBox = new DbAssignListBox(this, listBox, null);
			m_ListBox.AddProvidedPars(new string[] {"HolidayId"});
			m_ListBox.AddParFiller(m_Holidays,null,"Name",new string[]{"Id"});			
			AddAssign(m_ListBox);
		}

		private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Remove is enabled only while a list item is selected.
			ctxMenuRemove.Enabled = listBox.SelectedIndex >= 0;
		}

		private void ctxMenuAdd_Click(object sender, System.EventArgs e)
		{
			m_ListBox.Insert("Name","","HOLIDAY_0",new DbColFill[]{new DbColFill("Time_Year", (decimal)0),
												new DbColFill("Time_Month", (decimal)1),
												new DbColFill("Time_Day", (decimal)1)});
		}

		private void ctxMenuRemove_Click(object sender, System.EventArgs e)
		{
			m_ListBox.Delete();
		}

		// aktualizuje listbox ze souboru
		private void aktualizujZeSouboruToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Asks before the existing holidays are removed; declining ends the handler.
			if (!Utils.ConfirmDeleteDialog(this,m_Holidays))
				return;
		
			OpenFileDialog dialog = new OpenFileDialog(); 
			dialog.Filter="XML file [*.xml]|*.xml";
			dialog.RestoreDirectory = true;					
			m_Counter = -1;


			if (dialog.ShowDialog() == DialogResult.OK)
			{
				DbXmlTable xmlTable;
				FileInfo fi = new FileInfo(dialog.FileName);
				string hol = fi.Name;
				// The table name is the file name with its extension plus "_HOLIS", e.g. "cz.xml"
				// gives "cz.xml_HOLIS". If that table is already loaded, the user must agree to
				// overwrite, and the old load is deleted by its m_LoadId before reloading.
				xmlTable = DbXmlExecutor.GetTable(hol+"_HOLIS");

				if (xmlTable!=null)
				{
					if (!DbYesNoForm.Question("HOLIDAY_OVERWRITE_FACTORY_DEFAULT_CAPTION",
						                     "HOLIDAY_OVERWRITE_FACTORY_DEFAULT_TEXT")) 
							return;

					DbXmlExecutor.DeleteItems(xmlTable.m_LoadId);
				}
					
				m_Handle = DbXmlExecutor.AddFile(dialog.FileName);
				xmlTable = DbXmlExecutor.GetTable(hol+"_HOLIS");
				
				if (xmlTable!=null)
				{					
					m_Rows = xmlTable.Select();
					// RemoveHolidays runs first, and its completion calls AddHoliday, which starts
					// inserting at row 0.
					DbXmlExecutor.Execute("RemoveHolidays",new DbXmlTaskDone(AddHoliday),new object[]{} );
				}
				else
				{
					new DbMessageBox(string.Format(CommonUtils.National.GetText("HOLIDAY_ERROR_TABLE_NOT_FOUND"), hol+"_HOLIS") , CommonUtils.National.GetText("COMMON_ERROR"),false).ShowDialog();
				}
				
			}
		}


		// pri kazde zmene se zavola tato procedura
		private void AddHoliday(DbXmlTask task)
		{
			// Each call moves to the next row, and once past the last row it unloads the file and
			// stops the chain. With an empty table the first call sees 0 == 0 and stops at once.
			m_Counter++;
			if (m_Counter == m_Rows.Length)
			{
				DbXmlExecutor.DeleteItems(m_Handle);
				return;
			}

			decimal month,day;
			// The Ext column selects an Easter-based rule, and any other value takes the Month and
			// Day columns as they are.
			switch ((string)m_Rows[m_Counter]["Ext"])
			{
				
				case "S.E":
				    # region Compute Easter Date (Sunday)
                        // Easter is computed for the current year, so these dates match the year
                        // the import runs.
                        DateTime sunday = CommonUtils.Utils.ComputeEasterDate(DateTime.Now.Year);
                        month=sunday.Month;
                        day = sunday.Day;
                        
				    # endregion
							
					break;
				case "M.E":
				     #region Compute Easter Date (Monday)
				
				        DateTime date = DateTime.Now;
                        DateTime monday = CommonUtils.Utils.ComputeEasterDate(date.Year);
                        // AddDays carries the date into the next month when needed.
                        monday = monday.AddDays(+1);
                        month=monday.Month;
                        day = monday.Day;
                        
				    # endregion

					break;
				case "F.E":
				     #region Compute Easter Date (Friday)
				        DateTime now3 = DateTime.Now;
                        DateTime easterDate = CommonUtils.Utils.ComputeEasterDate(now3.Year);
                        // Two days before Easter, borrowing from the previous month as if it had
                        // 31 days. Easter on 1 April gives -1, so month 3, day 30, i.e. 30 March;
                        // Easter is never earlier than 22 March, so only the April case borrows.
                        decimal temp2 = easterDate.Day-2;
                        if (temp2<=0)
                        { 
                              month = easterDate.Month-1;
                              day = temp2 + 31;
                        }
                        else
                        {
                              month = easterDate.Month;
                              day = temp2;
                        }

                     #endregion
		         	break;
				case "T.E":
				    #region Comoute Easter Date (Thursday)
				        DateTime now=DateTime.Now;
                        DateTime easterDate2=CommonUtils.Utils.ComputeEasterDate(now.Year);
                        // Three days before Easter, with the same borrow: Easter on 2 April gives
                        // -1, so 30 March.
                        decimal temp = easterDate2.Day-3;
                        if (temp<=0)
                        {
                                month =easterDate2.Month-1;
                                day = temp+31;
                        }
                        else
                        {
                              month=easterDate2.Month;
                              day = temp;
                        }

                    #endregion
					break;
				default:
				month= ((decimal)m_Rows[m_Counter]["Month"]);
				day = ((decimal)m_Rows[m_Counter]["Day"]);
					break;
			}
		

			// Inserts the row with year 0 and registers AddHoliday again, so the next row follows
			// only after this insert completes.
			DbXmlExecutor.Execute("AddHoliday",new DbXmlTaskDone(AddHoliday),new object[]
			{	
				(string)m_Rows[m_Counter]["Name"],
				(decimal)0,
				month,
				day
			});
		}

		private void přejmenovatToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			m_ListBox.Rename("Name","HOLIDAY_0");
		}

		private void inicializaceToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (!Utils.ConfirmDeleteDialog(this,m_Holidays))
				return;

			m_Init = new AdminAPI.CC.Xml.CCInitXmlProfile("CCInitHolidaysProfile");
			if (m_Init.ShowDialog() == DialogResult.OK)
			{
				// Clears the holidays first, then initDone loads the profile's data.
				DbXmlExecutor.Execute("RemoveHolidays",new DbXmlTaskDone(initDone),new object[]{} );
			}
		}
		
		public void initDone(DbXmlTask task)
		{
			// Passes the profile dialog's comboBox1 to Execute, and StartAdding receives the
			// finished task.
			DbXmlExecutor.Execute(m_Init.comboBox1,new DbXmlTaskDone(StartAdding),new object[]{} );
		}

		private void StartAdding(DbXmlTask task)
		{
			// A null task ends the refill without change.
			if (task==null)
				return;	
			
			m_Counter=-1;
			
			// The task's table_name variable names the table whose rows are inserted.
			DbXmlTable xmlTable = DbXmlExecutor.GetTable((string)task.GetVar("table_name",false));
			if (xmlTable==null)
				return;	

			m_Rows = xmlTable.Select();
			AddHoliday(null);
		}

		private void aktualizaceToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			m_Init = new AdminAPI.CC.Xml.CCInitXmlProfile("CCInitHolidaysProfile");
			if (m_Init.ShowDialog() == DialogResult.OK)
			{
			// Unlike the Default item, this skips the delete confirmation and RemoveHolidays, so
			// rows are added to the existing ones.
			initDone(null);
			}
		}

		/// <summary>
		/// Works like the default-from-file handler but without confirmation or RemoveHolidays, and
		/// calls AddHoliday directly so the rows are added to the current list.
		/// </summary>
		private void aktualizaceZeSouboruToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// vyber souboru
			OpenFileDialog dialog = new OpenFileDialog(); 
			dialog.Filter="XML file [*.xml]|*.xml";

			//aktualni polozka
			m_Counter = -1;

			//dialog
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				DbXmlTable xmlTable =null;
				FileInfo fi = new FileInfo(dialog.FileName);
				string hol = fi.Name;
				xmlTable = DbXmlExecutor.GetTable(hol+"_HOLIS");

				if (xmlTable!=null)
				{
					if (!DbYesNoForm.Question("HOLIDAY_OVERWRITE_FACTORY_DEFAULT_CAPTION",
						"HOLIDAY_OVERWRITE_FACTORY_DEFAULT_TEXT")) 
						return;

					DbXmlExecutor.DeleteItems(xmlTable.m_LoadId);
				}
					
				m_Handle = DbXmlExecutor.AddFile(dialog.FileName);
				xmlTable = DbXmlExecutor.GetTable(hol+"_HOLIS");
				
				if (xmlTable!=null)
				{
					m_Rows = xmlTable.Select();
					AddHoliday(null);
				}
				else
				{
					DbMessageBox dialog2 = new DbMessageBox(string.Format(CommonUtils.National.GetText("HOLIDAY_ERROR_TABLE_NOT_FOUND"), hol+"_HOLIS") , CommonUtils.National.GetText("COMMON_ERROR"),false);
					dialog2.ShowDialog();
				}
				
			}
		}




		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Disposes the designer container, which owns the context menu.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ctxMenuAdd = new System.Windows.Forms.ToolStripMenuItem();
			this.ctxMenuRemove = new System.Windows.Forms.ToolStripMenuItem();
			this.přejmenovatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.inicializaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aktualizujZeSouboruToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aktualizaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aktualizaceZeSouboruToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.listBox = new System.Windows.Forms.ListBox();
			this.contextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctxMenuAdd,
            this.ctxMenuRemove,
            this.přejmenovatToolStripMenuItem,
            this.toolStripMenuItem1,
            this.inicializaceToolStripMenuItem,
            this.aktualizujZeSouboruToolStripMenuItem,
            this.aktualizaceToolStripMenuItem,
            this.aktualizaceZeSouboruToolStripMenuItem});
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Size = new System.Drawing.Size(196, 186);
			this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
			// 
			// ctxMenuAdd
			// 
			this.ctxMenuAdd.Name = "ctxMenuAdd";
			this.ctxMenuAdd.Size = new System.Drawing.Size(195, 22);
			this.ctxMenuAdd.Tag = "COMMON_ADD";
			this.ctxMenuAdd.Text = "Přidat";
			this.ctxMenuAdd.Click += new System.EventHandler(this.ctxMenuAdd_Click);
			// 
			// ctxMenuRemove
			// 
			this.ctxMenuRemove.Name = "ctxMenuRemove";
			this.ctxMenuRemove.Size = new System.Drawing.Size(195, 22);
			this.ctxMenuRemove.Tag = "COMMON_REMOVE";
			this.ctxMenuRemove.Text = "Odebrat";
			this.ctxMenuRemove.Click += new System.EventHandler(this.ctxMenuRemove_Click);
			// 
			// přejmenovatToolStripMenuItem
			// 
			this.přejmenovatToolStripMenuItem.Name = "přejmenovatToolStripMenuItem";
			this.přejmenovatToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.přejmenovatToolStripMenuItem.Tag = "COMMON_RENAME";
			this.přejmenovatToolStripMenuItem.Text = "Přejmenovat";
			this.přejmenovatToolStripMenuItem.Click += new System.EventHandler(this.přejmenovatToolStripMenuItem_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(192, 6);
			// 
			// inicializaceToolStripMenuItem
			// 
			this.inicializaceToolStripMenuItem.Name = "inicializaceToolStripMenuItem";
			this.inicializaceToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.inicializaceToolStripMenuItem.Tag = "COMMON_CAPTION_DEFAULT";
			this.inicializaceToolStripMenuItem.Text = "Default";
			this.inicializaceToolStripMenuItem.Click += new System.EventHandler(this.inicializaceToolStripMenuItem_Click);
			// 
			// aktualizujZeSouboruToolStripMenuItem
			// 
			this.aktualizujZeSouboruToolStripMenuItem.Name = "aktualizujZeSouboruToolStripMenuItem";
			this.aktualizujZeSouboruToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.aktualizujZeSouboruToolStripMenuItem.Tag = "COMMON_DEFAULT_FROM_FILE";
			this.aktualizujZeSouboruToolStripMenuItem.Text = "Default ze souboru";
			this.aktualizujZeSouboruToolStripMenuItem.Click += new System.EventHandler(this.aktualizujZeSouboruToolStripMenuItem_Click);
			// 
			// aktualizaceToolStripMenuItem
			// 
			this.aktualizaceToolStripMenuItem.Name = "aktualizaceToolStripMenuItem";
			this.aktualizaceToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.aktualizaceToolStripMenuItem.Tag = "COMMON_UPDATE";
			this.aktualizaceToolStripMenuItem.Text = "Aktualizace";
			this.aktualizaceToolStripMenuItem.Click += new System.EventHandler(this.aktualizaceToolStripMenuItem_Click);
			// 
			// aktualizaceZeSouboruToolStripMenuItem
			// 
			this.aktualizaceZeSouboruToolStripMenuItem.Name = "aktualizaceZeSouboruToolStripMenuItem";
			this.aktualizaceZeSouboruToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.aktualizaceZeSouboruToolStripMenuItem.Tag = "COMMON_UPDATE_FROM_FILE";
			this.aktualizaceZeSouboruToolStripMenuItem.Text = "Aktualizace ze souboru";
			this.aktualizaceZeSouboruToolStripMenuItem.Click += new System.EventHandler(this.aktualizaceZeSouboruToolStripMenuItem_Click);
			// 
			// listBox
			// 
			this.listBox.ContextMenuStrip = this.contextMenuStrip;
			this.listBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBox.FormattingEnabled = true;
			this.listBox.IntegralHeight = false;
			this.listBox.Location = new System.Drawing.Point(0, 0);
			this.listBox.Name = "listBox";
			this.listBox.Size = new System.Drawing.Size(158, 330);
			this.listBox.TabIndex = 1;
			// 
			// HolidayList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.listBox);
			this.Name = "HolidayList";
			this.Size = new System.Drawing.Size(158, 330);
			this.contextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion



	}
}
