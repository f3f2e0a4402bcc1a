/*
 * Shows and edits the time intervals that belong to the condition held in the "Par(CondId)"
 * parameter. AssignTimeConditionListBox selects the rows with that CondId and fills the list box
 * with one TcIntervalHelper per row. Each helper rebuilds a localized text from the row's validity
 * flags whenever the list asks for it. A change in selection publishes the row's Id and CondId
 * through the view's provided parameters. Adding goes through the view's accessor, and the
 * InsertDone callback then selects the new row.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace AdminAPI.Misc.TimeConditions
{
	[Description("Seznam časových intervalů vybrané časové podmínky.")]
	public class TcIntervals : Wrapper.DbBasicView
	{
		private AssignTimeConditionListBox m_ListBox;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListBox listBox;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem ctxMenuAdd;
		private System.Windows.Forms.ToolStripMenuItem ctxMenuRemove;
		private System.Windows.Forms.ToolTip toolTip1;

		public TcIntervals()
		{
			InitializeComponent();
		}

		public override void Init()
		{
			base.Init();

			// The interval source is parameterized by the currently provided condition id.
			int provider = AddNeededPar("DB_TIME_INTERVALS","Par(CondId)","");
			m_ListBox=new AssignTimeConditionListBox(this,listBox,provider);
			AddAssign(m_ListBox);
		}

		private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ctxMenuRemove.Enabled=(listBox.SelectedIndex>-1);
			decimal condId;
			// Add stays disabled when "Par(CondId)" is not a decimal or is not greater than -1. A
			// new interval therefore always has a condition to belong to.
			ctxMenuAdd.Enabled=decimal.TryParse(m_Accessor.FormatParam("Par(CondId)"),out condId) && condId>-1M;
		}

		private void ctxMenuAdd_Click(object sender, System.EventArgs e)
		{
			// InsertDone is registered as the Begin callback, and it selects
			// m_Accessor.m_LastInserted. The new row covers days 1 to 31 of months 1 to 12, which
			// is the whole year. The other columns are left to the insert.
			m_Accessor.Begin(new Wrapper.WrapperVoidDel(InsertDone));
			m_Accessor.Insert("DB_TIME_INTERVALS","Par(CondId)",
				new Wrapper.DbColFill("Time_Range_DayFrom",1M),
				new Wrapper.DbColFill("Time_Range_DayTo",31M),
				new Wrapper.DbColFill("Time_Range_MonthFrom",1M),
				new Wrapper.DbColFill("Time_Range_MonthTo",12M)
			);
			m_Accessor.End();
		}

		private void ctxMenuRemove_Click(object sender, System.EventArgs e)
		{
			m_ListBox.Delete();
		}

		private void InsertDone()
		{
			// SelectRow does nothing for a null row. An id that is not found clears the selection.
			m_ListBox.SelectRow(m_Accessor.m_LastInserted);
		}

		private void listBox_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// IndexFromPoint returns -1 over empty space, so no tooltip is set there. Over an item
			// the tooltip shows the item's full text, which may be wider than the list.
			int i=listBox.IndexFromPoint(e.Location);
			if(i>-1 && i<listBox.Items.Count)
				toolTip1.SetToolTip(listBox,listBox.Items[i].ToString());
		}

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.listBox = new System.Windows.Forms.ListBox();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ctxMenuAdd = new System.Windows.Forms.ToolStripMenuItem();
			this.ctxMenuRemove = new System.Windows.Forms.ToolStripMenuItem();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.contextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// listBox
			// 
			this.listBox.BackColor = System.Drawing.SystemColors.Window;
			this.listBox.ContextMenuStrip = this.contextMenuStrip;
			this.listBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBox.FormattingEnabled = true;
			this.listBox.IntegralHeight = false;
			this.listBox.Location = new System.Drawing.Point(0,0);
			this.listBox.Name = "listBox";
			this.listBox.Size = new System.Drawing.Size(346,330);
			this.listBox.TabIndex = 0;
			this.listBox.Tag = "COMMON_EXPORT";
			this.listBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listBox_MouseMove);
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.ctxMenuAdd,
			this.ctxMenuRemove});
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Size = new System.Drawing.Size(126,48);
			this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
			// 
			// ctxMenuAdd
			// 
			this.ctxMenuAdd.Name = "ctxMenuAdd";
			this.ctxMenuAdd.Size = new System.Drawing.Size(125,22);
			this.ctxMenuAdd.Tag = "COMMON_ADD";
			this.ctxMenuAdd.Text = "Přidat";
			this.ctxMenuAdd.Click += new System.EventHandler(this.ctxMenuAdd_Click);
			// 
			// ctxMenuRemove
			// 
			this.ctxMenuRemove.Name = "ctxMenuRemove";
			this.ctxMenuRemove.Size = new System.Drawing.Size(125,22);
			this.ctxMenuRemove.Tag = "COMMON_REMOVE";
			this.ctxMenuRemove.Text = "Odebrat";
			this.ctxMenuRemove.Click += new System.EventHandler(this.ctxMenuRemove_Click);
			// 
			// TcIntervals
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F,13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.listBox);
			this.Name = "TcIntervals";
			this.Size = new System.Drawing.Size(346,330);
			this.contextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		#endregion
	}


	/// <summary>
	/// Wraps one interval row for display in a list box. ToString calls BuildHint on every call, so
	/// the shown text follows later changes to the row.
	/// </summary>
	public class TcIntervalHelper
	{
		/// <summary>
		/// Set only by BuildHint. It stays 0 when the row is null.
		/// </summary>
		private decimal _Id;
		private string m_Hint="";
		private DataRow m_Row;

		public decimal Id
		{
			get {return _Id;}
		}

		public TcIntervalHelper(DataRow row)
		{
			m_Row=row;
			BuildHint();
		}

		public void BuildHint()
		{
			// A null row leaves the hint empty and Id at 0.
			if(m_Row==null)
				return;

			m_Hint = "";

			_Id=(decimal)m_Row["Id"];

			// In holiday mode the day range and weekdays are skipped, and only the month range is
			// added after the holiday text.
			if((bool)m_Row["Time_Validity_ON_HOLIDAY"])
			{
				AppendHoliday(ref m_Hint);

				if((bool)m_Row["Time_Validity_MONTH_RANGE"])
					AppendMonthRange(m_Row,ref m_Hint);
			}
			else
			{
				if((bool)m_Row["Time_Validity_MONTH_RANGE"])
				{
					AppendMonthRange(m_Row,ref m_Hint);
					if((bool)m_Row["Time_Validity_DAY_RANGE"])
						AppendDayRange(m_Row,ref m_Hint);
				}
				else if((bool)m_Row["Time_Validity_DAY_RANGE"])
				{
					// A day range without a month range is prefixed with the "each month" text.
					AppendEachMonth(ref m_Hint);
					AppendDayRange(m_Row,ref m_Hint);
				}
				else if(!(bool)m_Row["Time_Validity_ON_SUNDAY"] && !(bool)m_Row["Time_Validity_ON_MONDAY"] &&
					!(bool)m_Row["Time_Validity_ON_TUESDAY"] && !(bool)m_Row["Time_Validity_ON_WEDNESDAY"] &&
					!(bool)m_Row["Time_Validity_ON_THURSDAY"] && !(bool)m_Row["Time_Validity_ON_FRIDAY"] &&
					!(bool)m_Row["Time_Validity_ON_SATURDAY"] && (bool)m_Row["Time_Validity_TIME_RANGE"])
					AppendEachDay(ref m_Hint);

				// The weekday list is added in every non-holiday case. It adds nothing when no day
				// flag is set.
				AppendWeekDays(m_Row,ref m_Hint);
			}

			if((bool)m_Row["Time_Validity_TIME_RANGE"])
				AppendTimeRange(m_Row,ref m_Hint);

			// Od do počátku ...
			if((bool)m_Row["Time_Validity_BEGIN"] || (bool)m_Row["Time_Validity_END"])
			{
				// When begin or end is the only part of the hint and the interval is not negative,
				// the text starts with TC_POSITIVE.
				if(m_Hint.Length==0 && !(bool)m_Row["Time_Validity_NEGATIVE"])
					m_Hint+=CommonUtils.National.GetText("TC_POSITIVE");

				if(m_Hint.Length>0)
					m_Hint+=" ";

				if((bool)m_Row["Time_Validity_BEGIN"])
				{
					// If the stored parts cannot form a DateTime, for example month 0, the
					// constructor throws and the catch appends only the label. Begin uses second 0
					// and end uses second 59, so the end minute is covered in full. "{0:f}"
					// formats the date as a full date with short time.
					try{m_Hint+=String.Format(CommonUtils.National.GetText("TC_BEGINS")+" {0:f}",new DateTime((int)(decimal)m_Row["Time_Begin_Year"],(int)(decimal)m_Row["Time_Begin_Month"],(int)(decimal)m_Row["Time_Begin_Day"],
						(int)(decimal)m_Row["Time_Begin_Hour"],(int)(decimal)m_Row["Time_Begin_Minute"],0));}
					catch{m_Hint+=CommonUtils.National.GetText("TC_BEGINS");}
					if((bool)m_Row["Time_Validity_END"])
						m_Hint+=" ";
				}

				if((bool)m_Row["Time_Validity_END"])
				{
					try{m_Hint+=String.Format(CommonUtils.National.GetText("TC_ENDS")+" {0:f}",new DateTime((int)(decimal)m_Row["Time_End_Year"],(int)(decimal)m_Row["Time_End_Month"],(int)(decimal)m_Row["Time_End_Day"],
						(int)(decimal)m_Row["Time_End_Hour"],(int)(decimal)m_Row["Time_End_Minute"],59));}
					catch{m_Hint+=CommonUtils.National.GetText("TC_ENDS");}
				}
			}

			// A non-empty negative interval gets the TC_NEGATIVE prefix. An empty hint becomes
			// TC_NEVER when negative and TC_ALWAYS otherwise.
			if(m_Hint.Length>0)
			{
				if((bool)m_Row["Time_Validity_NEGATIVE"])
					m_Hint=CommonUtils.National.GetText("TC_NEGATIVE")+" "+m_Hint;
			}
			else
			{
				if((bool)m_Row["Time_Validity_NEGATIVE"])
					m_Hint=CommonUtils.National.GetText("TC_NEVER");
				else
					m_Hint=CommonUtils.National.GetText("TC_ALWAYS");
			}
		}

		public override string ToString()
		{
			BuildHint();
			return m_Hint;
		}

		private void AppendHoliday(ref string hint)
		{
			if(hint.Length>0)
				hint+=" ";

			hint+=CommonUtils.National.GetText("TC_WDAY_H");
		}

		private void AppendEachMonth(ref string hint)
		{
			if(hint.Length>0)
				hint+=" ";
			hint+=CommonUtils.National.GetText("TC_EACH_MONTH");
		}

		private void AppendEachDay(ref string hint)
		{
			if(hint.Length>0)
				hint+=" ";
			hint+=CommonUtils.National.GetText("TC_EACH_DAY");
		}

		private void AppendTimeRange(DataRow row,ref string hint)
		{
			if(hint.Length>0)
				hint+=" ";
			// The fixed date only carries the hour and minute, which "t" turns into the culture's
			// short time. Hours must be 0 to 23 and minutes 0 to 59, or the constructor throws,
			// and this method has no catch.
			hint+=new DateTime(2008,1,1,(int)(decimal)row["Time_Range_HourFrom"],(int)(decimal)row["Time_Range_MinuteFrom"],0).ToString("t")+"-"+
				new DateTime(2008,1,1,(int)(decimal)row["Time_Range_HourTo"],(int)(decimal)row["Time_Range_MinuteTo"],0).ToString("t");
		}

		private void AppendMonthRange(DataRow row,ref string hint)
		{
			if(hint.Length>0)
				hint+=" ";
			// The month numbers become text keys. For example, 3 and 5 give "TC_MONTH_3" and
			// "TC_MONTH_5".
			hint+=CommonUtils.National.GetText("TC_MONTH_"+row["Time_Range_MonthFrom"].ToString())+"-"+CommonUtils.National.GetText("TC_MONTH_"+row["Time_Range_MonthTo"].ToString());
		}

		private void AppendDayRange(DataRow row,ref string hint)
		{
			if(hint.Length>0)
				hint+=" ";
			hint+=row["Time_Range_DayFrom"].ToString()+"-"+row["Time_Range_DayTo"].ToString();
		}

		// Sledování dnů v týdnu.
		private bool IsWeekDayValid(DataRow row,int wday)
		{
			// Uses 0 for Sunday through 6 for Saturday. Any other value counts as not valid.
			switch(wday)
			{
				case 0: return (bool)row["Time_Validity_ON_SUNDAY"];
				case 1: return (bool)row["Time_Validity_ON_MONDAY"];
				case 2: return (bool)row["Time_Validity_ON_TUESDAY"];
				case 3: return (bool)row["Time_Validity_ON_WEDNESDAY"];
				case 4: return (bool)row["Time_Validity_ON_THURSDAY"];
				case 5: return (bool)row["Time_Validity_ON_FRIDAY"];
				case 6: return (bool)row["Time_Validity_ON_SATURDAY"];
			}
			return false;
		}

		/// <summary>
		/// A negative to means a single day. A difference of 1, or -6 when wrapping from Saturday
		/// (6) to Sunday (0), lists the two days with a comma. Anything longer becomes a dash
		/// range, so 1 to 3 gives TC_WDAY_1-TC_WDAY_3.
		/// </summary>
		private void AppendWeekDays(int from,int to,ref string wdays)
		{
			if(to<0)
				to=from;

			if(wdays.Length>0)
				wdays+=",";

			switch(to-from)
			{
				case 0: wdays+=CommonUtils.National.GetText("TC_WDAY_"+from); break;
				case 1:
				case -6 :wdays+=CommonUtils.National.GetText("TC_WDAY_"+from)+","+CommonUtils.National.GetText("TC_WDAY_"+to); break;
				default:wdays+=CommonUtils.National.GetText("TC_WDAY_"+from)+"-"+CommonUtils.National.GetText("TC_WDAY_"+to);break;
			}
		}

		public static int GetFirstWeekDay()
		{	
			try
			{
				// The week start comes from the localized TC_WEEK_BEGINS text. Non-numeric values,
				// or values outside 0 to 6, fall back to 0.
				int r=Convert.ToInt32(CommonUtils.National.GetText("TC_WEEK_BEGINS"));
				if(r<0 || r>6)
					r=0;
				return r;
			}
			catch{return 0;}			
		}

		/// <summary>
		/// Scans from the first weekday to 6, then from 0 up to the first weekday, and gathers runs
		/// of consecutive valid days. An invalid day closes a run, and a run still open at the end
		/// is closed after both loops. Because of this, a run can wrap past Saturday. With the week
		/// starting at 1 and Sat and Sun set, the run opens at 6, continues at 0, and closes with
		/// to=(1+6)%7=0. That gives "Sat,Sun".
		/// </summary>
		private void AppendWeekDays(DataRow row,ref string hint)
		{
			// Start je buď pondělí, nebo, pokud je prvním dnem neděle tak neděle.
			int i,fwday,from=-1;
			string wdays="";
			fwday=GetFirstWeekDay();
			for(i=fwday;i<7;i++)
			{
				if(IsWeekDayValid(row,i))
				{
					if(from<0)
						from=i;
				}
				else if(from>-1)
				{
					AppendWeekDays(from,i-1,ref wdays);
					from=-1;
				}
			}

			for(i=0;i<fwday;i++)
			{
				if(IsWeekDayValid(row,i))
				{
					if(from<0)
						from=i;
				}
				else if(from>-1)
				{
					// (i+6)%7 is the day before i, wrapping 0 back to 6.
					AppendWeekDays(from,(i+6)%7,ref wdays);
					from=-1;
				}
			}

			if(from>-1)
				AppendWeekDays(from,(i+6)%7,ref wdays);

			if(wdays.Length>0)
			{
				if(hint.Length>0)
					hint+=" ";
				hint+=wdays;
			}
		}
	}


	/// <summary>
	/// Binds interval rows to a list box. m_Rows must line up index for index with the list items,
	/// because GetSelectedRow reads it by SelectedIndex.
	/// </summary>
	public class AssignTimeConditionListBox : Wrapper.DbAssignCommon
	{
		private ListBox m_ListBox;
		private int m_Par;
		private DataRow[] m_Rows;


		public AssignTimeConditionListBox(Wrapper.DbBasicView view,ListBox listbox,int par) : base(view)
		{
			m_ListBox=listbox;

			// BuildHint casts these columns as decimal and bool, so the types declared here must
			// match those casts.
			m_Par=AddPar(par,true,new Wrapper.DbAssignColumn("CondId",typeof(decimal)),
				new Wrapper.DbAssignColumn("Id",typeof(decimal)),
				new Wrapper.DbAssignColumn("Time_Range_MonthFrom",typeof(decimal)),
				new Wrapper.DbAssignColumn("Time_Range_MonthTo",typeof(decimal)),
				new Wrapper.DbAssignColumn("Time_Range_DayFrom",typeof(decimal)),
				new Wrapper.DbAssignColumn("Time_Range_DayTo",typeof(decimal)),
				new Wrapper.DbAssignColumn("Time_Range_HourFrom",typeof(decimal)),
				new Wrapper.DbAssignColumn("Time_Range_HourTo",typeof(decimal)),
				new Wrapper.DbAssignColumn("Time_Range_MinuteFrom",typeof(decimal)),
				new Wrapper.DbAssignColumn("Time_Range_MinuteTo",typeof(decimal)),
				new Wrapper.DbAssignColumn("Time_Begin_Year",typeof(decimal)),
				new Wrapper.DbAssignColumn("Time_Begin_Month",typeof(decimal)),
				new Wrapper.DbAssignColumn("Time_Begin_Day",typeof(decimal)),
				new Wrapper.DbAssignColumn("Time_Begin_Hour",typeof(decimal)),
				new Wrapper.DbAssignColumn("Time_Begin_Minute",typeof(decimal)),
				new Wrapper.DbAssignColumn("Time_End_Year",typeof(decimal)),
				new Wrapper.DbAssignColumn("Time_End_Month",typeof(decimal)),
				new Wrapper.DbAssignColumn("Time_End_Day",typeof(decimal)),
				new Wrapper.DbAssignColumn("Time_End_Hour",typeof(decimal)),
				new Wrapper.DbAssignColumn("Time_End_Minute",typeof(decimal)),
				new Wrapper.DbAssignColumn("Time_Validity_ON_SUNDAY",typeof(bool)),
				new Wrapper.DbAssignColumn("Time_Validity_ON_MONDAY",typeof(bool)),
				new Wrapper.DbAssignColumn("Time_Validity_ON_TUESDAY",typeof(bool)),
				new Wrapper.DbAssignColumn("Time_Validity_ON_WEDNESDAY",typeof(bool)),
				new Wrapper.DbAssignColumn("Time_Validity_ON_THURSDAY",typeof(bool)),
				new Wrapper.DbAssignColumn("Time_Validity_ON_FRIDAY",typeof(bool)),
				new Wrapper.DbAssignColumn("Time_Validity_ON_SATURDAY",typeof(bool)),
				new Wrapper.DbAssignColumn("Time_Validity_ON_HOLIDAY",typeof(bool)),
				new Wrapper.DbAssignColumn("Time_Validity_BEGIN",typeof(bool)),
				new Wrapper.DbAssignColumn("Time_Validity_END",typeof(bool)),
				new Wrapper.DbAssignColumn("Time_Validity_MONTH_RANGE",typeof(bool)),
				new Wrapper.DbAssignColumn("Time_Validity_DAY_RANGE",typeof(bool)),
				new Wrapper.DbAssignColumn("Time_Validity_TIME_RANGE",typeof(bool)),
				new Wrapper.DbAssignColumn("Time_Validity_NEGATIVE",typeof(bool))
				);

			m_ListBox.SelectedIndexChanged +=new EventHandler(SelectedIndexChanged);
		}

		private void SelectedIndexChanged(object sender, EventArgs e)
		{
			DataRow row=GetSelectedRow();

			// With no usable selection, -1 is published for both Id and CondId. The Begin/End pair
			// groups the two parameter changes.
			if(row==null || row.RowState==DataRowState.Deleted)
			{
				m_View.ProvidedUpdateBegin();
				m_View.SetProvidedPar("Id", -1M);
				m_View.SetProvidedPar("CondId", -1M);
				m_View.ProvidedUpdateEnd();
				return;
			}
			
			m_View.ProvidedUpdateBegin();
			m_View.SetProvidedPar("Id", row["Id"]);
			m_View.SetProvidedPar("CondId", row["CondId"]);
			m_View.ProvidedUpdateEnd();
		}

		public DataRow GetSelectedRow()
		{
			if(m_ListBox.SelectedIndex>-1)
				return m_Rows[m_ListBox.SelectedIndex];
			return null;
		}

		public void SelectRow(DataRow row)
		{
			// A missing id gives -1, which clears the selection.
			if(row!=null)
				m_ListBox.SelectedIndex=GetItemIndex((decimal)row["Id"]);
		}

		private int GetItemIndex(decimal id)
		{
			int i=0;
			foreach(TcIntervalHelper intv in m_ListBox.Items)
			{
				if(intv.Id==id)
					return i;
				i++;
			}
			return -1;
		}

		public override void ClearData()
		{
			m_ListBox.Items.Clear();
			base.ClearData ();
		}

		public override void SetData(Wrapper.SetDataEvent e)
		{
			// The current selection is remembered before the items are rebuilt. It is then matched
			// by Id to the newly created helper, so the same interval stays selected.
			TcIntervalHelper sel=(TcIntervalHelper)m_ListBox.SelectedItem;
			m_ListBox.Items.Clear();
			TcIntervalHelper item;

			decimal condId;
			// When CondId does not parse, the list stays empty and no selection change is
			// published.
			if(!decimal.TryParse(m_View.m_Accessor.FormatParam("Par(CondId)"),out condId))
				return;

			DataView pr=GetPar(m_Par);
			// For example, condId 5 gives the filter "CondId=5". Deleted rows are skipped when the
			// items are added.
			m_Rows=pr.Table.Select("CondId="+condId);
			foreach(DataRow row in m_Rows)
			{
				if(row.RowState!=DataRowState.Deleted)
				{
					item=new TcIntervalHelper(row);
					m_ListBox.Items.Add(item);
					if(sel!=null && item.Id==sel.Id)
						sel=item;
				}
			}
	
			if(sel!=null)
				m_ListBox.SelectedItem=sel;

			// Republishes the Id and CondId of the current selection after the rebuild.
			SelectedIndexChanged(null,null);
		}

		public void Delete()
		{
			DataRow r=GetSelectedRow();
			if(r==null)
				return;

			// No completion callback is needed. SetData rebuilds the list when the data changes.
			m_View.m_Accessor.Begin(null);
			m_View.m_Accessor.Delete(r);
			m_View.m_Accessor.End();
		}
	}
}
