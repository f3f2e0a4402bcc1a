/*
 * Draws a month calendar from plain controls: a title between previous and next buttons, seven
 * day-name labels and a grid of 42 day buttons. ChangeLanguage sets the names and calls ShowMonth,
 * which fills the grid for m_Month and lays it out. A day click sets SelectedDate, which shows
 * that day's month and raises DateChanged. National.SetText calls ChangeLanguage on this control
 * when the language is switched.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CommonUtils {
	/// <summary>
	/// Month calendar whose day and month names are texts of the current language: DayTexts
	/// (Monday first) and MonthTexts (January first) hold tags when IsNationalized, else the
	/// names themselves. A click on a day selects it and raises DateChanged.
	/// </summary>
	public class NationalCalendar : UserControl, INational {
		public event DateRangeEventHandler DateChanged;

		string[] m_DayTexts = { "Mo", "Tu", "We", "Th", "Fr", "Sa", "Su" };
		string[] m_MonthTexts = { "January", "February", "March", "April", "May", "June", "July",
			"August", "September", "October", "November", "December" };
		bool m_IsNationalized;
		DateTime m_SelectedDate = DateTime.Today;
		DateTime m_Month;
		Button m_Prev, m_Next;
		Label m_Title;
		Label[] m_Days = new Label[7];
		/// <summary>
		/// Six weeks of seven days: a 31-day month starting on Sunday (first = 6) ends at cell 36.
		/// </summary>
		Button[] m_Cells = new Button[42];

		public NationalCalendar() {
			m_Prev = new Button { Text = "<", FlatStyle = FlatStyle.Flat };
			m_Next = new Button { Text = ">", FlatStyle = FlatStyle.Flat };
			m_Title = new Label { TextAlign = ContentAlignment.MiddleCenter };
			m_Prev.Click += delegate { ShowMonth(m_Month.AddMonths(-1)); };
			m_Next.Click += delegate { ShowMonth(m_Month.AddMonths(1)); };
			Controls.Add(m_Prev);
			Controls.Add(m_Next);
			Controls.Add(m_Title);
			for (int i = 0; i < 7; i++) {
				m_Days[i] = new Label { TextAlign = ContentAlignment.MiddleCenter };
				Controls.Add(m_Days[i]);
			}
			for (int i = 0; i < 42; i++) {
				Button cell = new Button { FlatStyle = FlatStyle.Flat };
				cell.FlatAppearance.BorderSize = 0;
				cell.Click += new EventHandler(Cell_Click);
				m_Cells[i] = cell;
				Controls.Add(cell);
			}
			Size = new Size(192, 155);
			// ShowMonth, reached through ChangeLanguage, reads m_Month, so it must be set first.
			m_Month = new DateTime(m_SelectedDate.Year, m_SelectedDate.Month, 1);
			ChangeLanguage();
		}

		public string[] DayTexts {
			get { return m_DayTexts; }
			set { m_DayTexts = value; ChangeLanguage(); }
		}

		public string[] MonthTexts {
			get { return m_MonthTexts; }
			set { m_MonthTexts = value; ChangeLanguage(); }
		}

		[DefaultValue(false)]
		public bool IsNationalized {
			get { return m_IsNationalized; }
			set { m_IsNationalized = value; ChangeLanguage(); }
		}

		public DateTime SelectedDate {
			get { return m_SelectedDate; }
			set {
				// The time of day is dropped so that the equality test in ShowMonth can match.
				// DateChanged fires on every set, even when the same day is set again.
				m_SelectedDate = value.Date;
				ShowMonth(new DateTime(m_SelectedDate.Year, m_SelectedDate.Month, 1));
				if (DateChanged != null)
					DateChanged(this, new DateRangeEventArgs(m_SelectedDate, m_SelectedDate));
			}
		}

		public void ChangeLanguage() {
			for (int i = 0; i < 7; i++)
				m_Days[i].Text = GetName(m_DayTexts, i);
			ShowMonth(m_Month);
		}

		string GetName(string[] texts, int i) {
			if (texts == null || i >= texts.Length)
				return "";
			return m_IsNationalized ? National.GetText(texts[i]) : texts[i];
		}

		void ShowMonth(DateTime month) {
			m_Month = month;
			m_Title.Text = GetName(m_MonthTexts, month.Month - 1) + " " + month.Year;
			// Turns the Sunday-first DayOfWeek into a Monday-first column: Sunday gives 6 and
			// Wednesday 2, so a month starting on a Wednesday puts day 1 in cell 2.
			int first = ((int)month.DayOfWeek + 6) % 7;
			int days = DateTime.DaysInMonth(month.Year, month.Month);
			for (int i = 0; i < 42; i++) {
				int day = i - first + 1;
				Button cell = m_Cells[i];
				cell.Visible = day >= 1 && day <= days;
				cell.Text = day.ToString();
				cell.Tag = day;
				// Visible is tested first, so the DateTime is built only for a real day; days
				// outside the month would throw.
				bool selected = cell.Visible && m_SelectedDate == new DateTime(month.Year, month.Month, day);
				cell.BackColor = selected ? SystemColors.Highlight : BackColor;
				cell.ForeColor = selected ? SystemColors.HighlightText : ForeColor;
			}
			LayoutCells();
		}

		protected override void OnResize(EventArgs e) {
			base.OnResize(e);
			// LayoutCells sets the bounds of all 42 cells, so it waits until the last one exists.
			if (m_Cells[41] != null)
				LayoutCells();
		}

		void LayoutCells() {
			// The width is split into sevenths and the height into ninths: the title row, the
			// day-name row, then six rows of cells from row 2. At a 192×155 client area, w = 27
			// and h = 17.
			int w = ClientSize.Width / 7, h = ClientSize.Height / 9;
			m_Prev.SetBounds(0, 0, w, h + 2);
			m_Next.SetBounds(ClientSize.Width - w, 0, w, h + 2);
			m_Title.SetBounds(w, 0, ClientSize.Width - 2 * w, h + 2);
			for (int i = 0; i < 7; i++)
				m_Days[i].SetBounds(i * w, h + 2, w, h);
			for (int i = 0; i < 42; i++)
				m_Cells[i].SetBounds((i % 7) * w, (i / 7 + 2) * h + 2, w, h);
		}

		void Cell_Click(object sender, EventArgs e) {
			// Tag holds the day number that ShowMonth put on the cell.
			SelectedDate = new DateTime(m_Month.Year, m_Month.Month, (int)((Button)sender).Tag);
		}
	}
}
