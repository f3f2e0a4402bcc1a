/*
 * Binds a database-backup scheduling panel to two parameter sources, DB_BACKUPS for the schedule
 * row and DB_BACKUP_INFO for the next-run data. Init registers both parameters and keeps their
 * indices. It then attaches one assign object per concern (summary text, next-run text, schedule
 * combo, start time and the row-count error), and finally initializes the embedded schedule
 * editor. Each assign object gets its rows through SetData and rewrites its own label. The summary
 * and next-run labels are also re-rendered when the language changes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Wrapper;
using CommonUtils;

namespace AdminAPI.Misc.DbBackup
{
	public class DbBackup : DbBasicView
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lbSched;
		private System.Windows.Forms.ComboBox comboSched;
		private System.Windows.Forms.Label lbTime;
		private System.Windows.Forms.DateTimePicker dtTime;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lbSummary;
		/// <summary>
		/// Child editor that is created in InitializeComponent, registered in the constructor and
		/// initialized as the last step of Init.
		/// </summary>
		private DbBackupSched schedInfo;
		private System.Windows.Forms.Button btCorrectErr;
		private System.Windows.Forms.Label lbError;
		private System.Windows.Forms.Label lbNextRun;

		public DbBackup()
		{
			InitializeComponent();
			// Must come after InitializeComponent, because schedInfo is still null before that
			// call.
			AddChildView(schedInfo);
		}

		public override void Init()
		{
			// The returned index is how every assign object below refers to the parameter;
			// par_backups is shared by four of them.
			int par_backups = AddNeededPar("DB_BACKUPS", "", "");
			int par_info = AddNeededPar("DB_BACKUP_INFO", "", "");

			// Souhrn nastaveni
			AddAssign(new DbBackupSummary(this, lbSummary, par_backups));
			// Planovaci radek o dalsim spusteni - pouze v NextRun
			AddAssign(new DbBackupNextRun(this, lbNextRun, par_info));

			// Rozvrh a cas - synchronizce
			Assign(comboSched, lbSched, par_backups, "Sched", "DB_BAK_SCHED_");
			// The column spec leaves its first three slots empty and names Hour and Min, the same
			// columns the summary formats.
			AddAssign(new AssignDateTime(this, dtTime, lbTime, par_backups, ",,,Hour,Min"));

			// Nastaveni a chyby
			AddAssign(new AssignDbBackupError(this, lbError, btCorrectErr, par_backups));

			// Samotne editacni kontroly
			InitView(schedInfo, null);
		}


		#region Komponenty vygenerované návrháøem

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Kód generovaný pomocí Návrháøe komponent

		/// <summary>
		/// Metoda vyžadovaná pro Podporu Návrháøe - neupravovat
		/// obsah této metody v editoru kódu.
		/// </summary>
		private void InitializeComponent()
		{
			this.lbSched = new System.Windows.Forms.Label();
			this.comboSched = new System.Windows.Forms.ComboBox();
			this.lbTime = new System.Windows.Forms.Label();
			this.dtTime = new System.Windows.Forms.DateTimePicker();
			this.label1 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lbSummary = new System.Windows.Forms.Label();
			this.btCorrectErr = new System.Windows.Forms.Button();
			this.lbError = new System.Windows.Forms.Label();
			this.lbNextRun = new System.Windows.Forms.Label();
			this.schedInfo = new AdminAPI.Misc.DbBackup.DbBackupSched();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// lbSched
			// 
			this.lbSched.AutoSize = true;
			this.lbSched.Location = new System.Drawing.Point(0, 67);
			this.lbSched.Name = "lbSched";
			this.lbSched.Size = new System.Drawing.Size(121, 13);
			this.lbSched.TabIndex = 0;
			this.lbSched.Tag = "DB_BAK_SCHED";
			this.lbSched.Text = "Naplánovat zálohování:";
			// 
			// comboSched
			// 
			this.comboSched.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSched.FormattingEnabled = true;
			this.comboSched.Location = new System.Drawing.Point(3, 83);
			this.comboSched.Name = "comboSched";
			this.comboSched.Size = new System.Drawing.Size(146, 21);
			this.comboSched.TabIndex = 1;
			// 
			// lbTime
			// 
			this.lbTime.AutoSize = true;
			this.lbTime.Location = new System.Drawing.Point(164, 67);
			this.lbTime.Name = "lbTime";
			this.lbTime.Size = new System.Drawing.Size(72, 13);
			this.lbTime.TabIndex = 2;
			this.lbTime.Tag = "DB_BAK_TIME";
			this.lbTime.Text = "Čas spuštění:";
			// 
			// dtTime
			// 
			this.dtTime.CustomFormat = "HH:mm";
			this.dtTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtTime.Location = new System.Drawing.Point(167, 83);
			this.dtTime.Name = "dtTime";
			this.dtTime.ShowUpDown = true;
			this.dtTime.Size = new System.Drawing.Size(105, 20);
			this.dtTime.TabIndex = 3;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label1.Location = new System.Drawing.Point(3, 53);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(373, 2);
			this.label1.TabIndex = 4;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = AdminAPI.Properties.Resources.schedule_icon;
			this.pictureBox1.Location = new System.Drawing.Point(3, 3);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox1.TabIndex = 5;
			this.pictureBox1.TabStop = false;
			// 
			// lbSummary
			// 
			this.lbSummary.AutoSize = true;
			this.lbSummary.Location = new System.Drawing.Point(53, 3);
			this.lbSummary.Name = "lbSummary";
			this.lbSummary.Size = new System.Drawing.Size(0, 13);
			this.lbSummary.TabIndex = 6;
			this.lbSummary.Tag = "";
			// 
			// btCorrectErr
			// 
			this.btCorrectErr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btCorrectErr.Location = new System.Drawing.Point(3, 268);
			this.btCorrectErr.Name = "btCorrectErr";
			this.btCorrectErr.Size = new System.Drawing.Size(101, 23);
			this.btCorrectErr.TabIndex = 8;
			this.btCorrectErr.Text = "Napravit chybu";
			this.btCorrectErr.UseVisualStyleBackColor = true;
			this.btCorrectErr.Visible = false;
			// 
			// lbError
			// 
			this.lbError.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lbError.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lbError.ForeColor = System.Drawing.Color.Red;
			this.lbError.Location = new System.Drawing.Point(3, 226);
			this.lbError.Name = "lbError";
			this.lbError.Size = new System.Drawing.Size(373, 39);
			this.lbError.TabIndex = 9;
			this.lbError.Text = "Pozor!";
			this.lbError.Visible = false;
			// 
			// lbNextRun
			// 
			this.lbNextRun.AutoSize = true;
			this.lbNextRun.Location = new System.Drawing.Point(53, 22);
			this.lbNextRun.Name = "lbNextRun";
			this.lbNextRun.Size = new System.Drawing.Size(0, 13);
			this.lbNextRun.TabIndex = 10;
			// 
			// schedInfo
			// 
			this.schedInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.schedInfo.AutoScroll = true;
			this.schedInfo.Location = new System.Drawing.Point(3, 123);
			this.schedInfo.Name = "schedInfo";
			this.schedInfo.Size = new System.Drawing.Size(373, 180);
			this.schedInfo.TabIndex = 7;
			// 
			// DbBackup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lbNextRun);
			this.Controls.Add(this.lbError);
			this.Controls.Add(this.btCorrectErr);
			this.Controls.Add(this.schedInfo);
			this.Controls.Add(this.lbSummary);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.dtTime);
			this.Controls.Add(this.lbTime);
			this.Controls.Add(this.comboSched);
			this.Controls.Add(this.lbSched);
			this.Name = "DbBackup";
			this.Size = new System.Drawing.Size(379, 306);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}


		#endregion

		#endregion
	}

	#region Implementation

	#region Assign for error

	/// <summary>
	/// Expects exactly one DB_BACKUPS row and shows the warning label and the repair button
	/// whenever that does not hold.
	/// </summary>
	public class AssignDbBackupError : DbAssignCommon
	{
		private Label m_Label;
		private Button m_Button;
		private int m_Par;

		public AssignDbBackupError(DbBasicView view, Label label, Button button, int par)
			: base(view)
		{
			m_Par = par;
			m_Label = label;
			m_Button = button;
			button.Click += new EventHandler(OnButtonClick);
			AddPar(par, true, "Id", typeof(decimal));
		}

		public override void ClearData()
		{
			m_Label.Visible = false;
			m_Button.Visible = false;
		}

		/// <summary>
		/// With no data view, both controls are shown but the label keeps its current text. With 0
		/// rows the label gets ERROR1, with 2 or more (for example 3) it gets ERROR2, and with
		/// exactly 1 both are hidden.
		/// </summary>
		public override void SetData(SetDataEvent e)
		{
			DataView par = GetPar(m_Par);
			if (par == null) {
				m_Label.Visible = true;
				m_Button.Visible = true;
				return;
			}
			if (par.Count != 1) {
				m_Label.Tag = par.Count == 0 ? "GLOBAL_LOCALIZATION_ERROR1" : "GLOBAL_LOCALIZATION_ERROR2";
				m_Label.Text = National.GetText(m_Label.Tag.ToString());
				m_Label.Visible = true;
				m_Button.Visible = true;
				return;
			}
			m_Label.Visible = false;
			m_Button.Visible = false;
		}

		/// <summary>
		/// Repairs the row count inside a Begin/End pair on the view's accessor. With 0 rows it
		/// inserts a DB_BACKUPS row with "0", with more than one it deletes the extras, and with
		/// exactly one row or a missing view it does nothing.
		/// </summary>
		private void OnButtonClick(object sender, EventArgs e)
		{
			DataView par = GetPar(m_Par);
			if (par == null) {
				return;
			}
			if (par.Count == 0) {
				m_View.m_Accessor.Begin(null);
				m_View.m_Accessor.Insert("DB_BACKUPS", "0");
				m_View.m_Accessor.End();
				return;
			}
			if (par.Count > 1) {
				m_View.m_Accessor.Begin(null);
				// Starting at 1 keeps par[0] out of the deletions, so the first row is the one
				// retained.
				for (int i = 1; i < par.Count; i++) {
					m_View.m_Accessor.Delete(par[i].Row);
				}
				m_View.m_Accessor.End();
			}
		}
	}

	#endregion

	#region Assign for summary

	/// <summary>
	/// Shows when the backup will next run, taken from the NextRun column of the first
	/// DB_BACKUP_INFO row.
	/// </summary>
	class DbBackupNextRun : DbAssignCommon
	{
		private Label m_Label;
		private DataRowView m_Row;

		public DbBackupNextRun(DbBasicView view, Label label, int par)
			: base(view)
		{
			m_Label = label;
			AddPar(par, false, "NextRun", typeof(DateTime));
			AddControl(label);
			National.OnLanguageChanged += new CommonUtils.National.LanguageChanged(National_OnLanguageChanged);
		}

		private void National_OnLanguageChanged(string lang_id)
		{
			FormatNextSched();
		}

		public override void SetData(SetDataEvent e)
		{
			// Index 0 is the single parameter added in the constructor, not the par index passed
			// in. An empty or missing view disables the label and clears the cached row.
			DataView par = GetPar(0);
			if (par == null || par.Count < 1) {
				m_Row = null;
				m_Label.Enabled = false;
			} else {
				m_Row = par[0];
				m_Label.Enabled = true;
			}
			FormatNextSched();
		}

		/// <summary>
		/// Converts the stored NextRun to local time. Any year before 2010 counts as "not
		/// scheduled" and blanks the label. Otherwise the template receives hour {0}, minute {1}
		/// and a date {2} formatted with the localized pattern and culture.
		/// </summary>
		public void FormatNextSched()
		{
			if (m_Row != null) {
				DateTime v = ((DateTime)m_Row["NextRun"]).ToLocalTime();
				if (v.Year >= 2010) {
					string date = v.ToString(CommonUtils.National.GetText("DB_BAK_NEXT_RUN_DATE"), CommonUtils.National.Culture);
					m_Label.Text = string.Format(CommonUtils.National.GetText("DB_BAK_NEXT_RUN"), v.Hour, v.Minute, date);
					return;
				}
			}
			m_Label.Text = "";
		}
	}
	
	/// <summary>
	/// Builds a one-line, localized description of the configured schedule from the first
	/// DB_BACKUPS row.
	/// </summary>
	class DbBackupSummary : DbAssignCommon
	{
		private Label m_Label;
		private DataRowView m_Row;

		/// <summary>
		/// Sunday is at index 0, so each index matches the TC_IN_WDAY_ key suffix used for that day
		/// in FormatSummaryWeekly.
		/// </summary>
		private static string[] MaskOfDaysFlags =
		{
			"MaskOfDays_SUNDAY",
			"MaskOfDays_MONDAY",
			"MaskOfDays_TUESDAY",
			"MaskOfDays_WEDNESDAY",
			"MaskOfDays_THURSDAY",
			"MaskOfDays_FRIDAY",
			"MaskOfDays_SATURDAY",
		};

		/// <summary>
		/// January is at index 0, and each index doubles as the suffix of the DB_BAK_MONTH_IN_ and
		/// DB_BAK_MONTH_OF_ text keys.
		/// </summary>
		private static string[] MaskOfMonthsFlags =
		{
			"MaskOfMonths_JANUARY",
			"MaskOfMonths_FEBRUARY",
			"MaskOfMonths_MARCH",
			"MaskOfMonths_APRIL",
			"MaskOfMonths_MAY",
			"MaskOfMonths_JUNE","MaskOfMonths_JULY",
			"MaskOfMonths_AUGUST",
			"MaskOfMonths_SEPTEMBER",
			"MaskOfMonths_OCTOBER",
			"MaskOfMonths_NOVEMBER",
			"MaskOfMonths_DECEMBER",
		};

		public DbBackupSummary(DbBasicView view, Label label, int par)
			: base(view)
		{
			m_Label = label;
			AddPar(par, true,
				new DbAssignColumn("Sched", typeof(string)),
				new DbAssignColumn("Flags_MONTHLY_BY_ORDINAL", typeof(bool)),
				new DbAssignColumn("Hour", typeof(decimal)),
				new DbAssignColumn("Min", typeof(decimal)),
				new DbAssignColumn("Days", typeof(decimal)),
				new DbAssignColumn("Weeks", typeof(decimal)),
				new DbAssignColumn("DayOfMonth", typeof(decimal)),
				new DbAssignColumn("DayOfWeek", typeof(string)),
				new DbAssignColumn("Ordinal", typeof(string)),
				new DbAssignColumn("Year", typeof(decimal)),
				new DbAssignColumn("Month", typeof(decimal)),
				new DbAssignColumn("Day", typeof(decimal)));
			// Every month and day flag is requested as its own bool column, which the weekly and
			// monthly formatters index by name.
			foreach (string s in MaskOfMonthsFlags) { AddPar(par, false, s, typeof(bool)); }
			foreach (string s in MaskOfDaysFlags) { AddPar(par, false, s, typeof(bool)); }
			AddControl(label);
			National.OnLanguageChanged += new CommonUtils.National.LanguageChanged(National_OnLanguageChanged);
		}

		private void National_OnLanguageChanged(string lang_id)
		{
			FormatSummary();
		}

		public override void SetData(SetDataEvent e)
		{
			DataView par = GetPar(0);
			if (par == null || par.Count<1) {
				m_Row = null;
				m_Label.Enabled = false;
			} else {
				m_Row = par[0];
				m_Label.Enabled = true;
			}
			FormatSummary();
		}
	
		/// <summary>
		/// Dispatches on the Sched value. No row, a null value or any value other than DAILY,
		/// WEEKLY, MONTHLY or ONCE falls through to the "none" text.
		/// </summary>
		public void FormatSummary()
		{
			if (m_Row != null) {
				string sched = (string)m_Row["Sched"];
				if (sched != null) {
					switch (sched) {
						case "DAILY": FormatSummaryDaily(); return;
						case "WEEKLY": FormatSummaryWeekly(); return;
						case "MONTHLY": FormatSummaryMonthly(); return;
						case "ONCE": FormatSummaryOnce(); return;
					}
				}
			}
			m_Label.Text = CommonUtils.National.GetText("DB_BAK_SUMMARY_NONE");
		}

		/// <summary>
		/// Days is truncated to int. A value of exactly 1 selects the singular template, and
		/// anything else, for example 3, selects DAILY_N with GetOrdinal(3) as argument {2}.
		/// </summary>
		private void FormatSummaryDaily()
		{
			decimal x = (decimal)m_Row["Days"];
			int n = (int)x;
			string T = n == 1 ? "DB_BAK_SUMMARY_DAILY_1" : "DB_BAK_SUMMARY_DAILY_N";
			m_Label.Text = string.Format(CommonUtils.National.GetText(T), (int)(decimal)m_Row["Hour"], (int)(decimal)m_Row["Min"], CommonUtils.National.GetOrdinal(n));
		}

		private void FormatSummaryWeekly()
		{
			decimal x = (decimal)m_Row["Weeks"];
			int n = (int)x;
			string T = n == 1 ? "DB_BAK_SUMMARY_WEEKLY_1" : "DB_BAK_SUMMARY_WEEKLY_N";
			StringBuilder sb = new StringBuilder(50);
			bool first = true;
			// The first listed day comes from the localized TC_WEEK_BEGINS text. The loop visits 7
			// days and wraps from 6 back to 0, so a value of 1 lists Monday through Saturday and
			// then Sunday. A non-integer text makes int.Parse throw.
			int j = int.Parse(CommonUtils.National.GetText("TC_WEEK_BEGINS"));
			for (int i = 0; i < 7; i++) {
				if ((bool)m_Row[MaskOfDaysFlags[j]]) {
					if (first) { first = false; } else { sb.Append(", "); }
					sb.Append(CommonUtils.National.GetText("TC_IN_WDAY_" + j));
				}
				if (j == 6) { j = 0; } else { j++; }
			}
			// Argument {3} is the comma-separated list of selected days, which is empty when no
			// day flag is set.
			m_Label.Text = string.Format(CommonUtils.National.GetText(T), (int)(decimal)m_Row["Hour"], (int)(decimal)m_Row["Min"], CommonUtils.National.GetOrdinal(n), sb);
		}

		/// <summary>
		/// Ordinal mode builds text keys from the Ordinal and DayOfWeek strings and lists months
		/// with the IN_ keys. Day-of-month mode passes the ordinal of DayOfMonth and lists months
		/// with the OF_ keys.
		/// </summary>
		private void FormatSummaryMonthly()
		{
			StringBuilder sb = new StringBuilder(100);
			if ((bool)m_Row["Flags_MONTHLY_BY_ORDINAL"]) {
				bool first = true;
				for (int i = 0; i < 12; i++) {
					if ((bool)m_Row[MaskOfMonthsFlags[i]]) {
						if (first) { first = false; } else { sb.Append(", "); }
						sb.Append(CommonUtils.National.GetText(string.Concat("DB_BAK_MONTH_IN_", i.ToString())));
					}
				}
				m_Label.Text = string.Format(CommonUtils.National.GetText("DB_BAK_SUMMARY_MONTHLY_ORD"),
					(int)(decimal)m_Row["Hour"], (int)(decimal)m_Row["Min"],
					CommonUtils.National.GetText(string.Concat("DB_BAK_ORDINAL_", m_Row["Ordinal"].ToString())),
					CommonUtils.National.GetText(string.Concat("DB_BAK_DAY_", m_Row["DayOfWeek"].ToString())),
					sb);
			} else {
				bool first = true;
				for (int i = 0; i < 12; i++) {
					if ((bool)m_Row[MaskOfMonthsFlags[i]]) {
						if (first) { first = false; } else { sb.Append(", "); }
						sb.Append(CommonUtils.National.GetText(string.Concat("DB_BAK_MONTH_OF_", i.ToString())));
					}
				}
				m_Label.Text = string.Format(CommonUtils.National.GetText("DB_BAK_SUMMARY_MONTHLY"),
					(int)(decimal)m_Row["Hour"], (int)(decimal)m_Row["Min"],
					CommonUtils.National.GetOrdinal((int)(decimal)m_Row["DayOfMonth"]),
					sb);
			}
		}

		/// <summary>
		/// Year, Month and Day are cast to int and passed to the DateTime constructor, which throws
		/// on an impossible date such as Month 0. The date is then formatted with the localized
		/// ONCE_DATE pattern.
		/// </summary>
		private void FormatSummaryOnce()
		{
			DateTime v = new DateTime((int)(decimal)m_Row["Year"], (int)(decimal)m_Row["Month"], (int)(decimal)m_Row["Day"]);
			string date = v.ToString(CommonUtils.National.GetText("DB_BAK_SUMMARY_ONCE_DATE"), CommonUtils.National.Culture);
			m_Label.Text = string.Format(CommonUtils.National.GetText("DB_BAK_SUMMARY_ONCE"),
				(int)(decimal)m_Row["Hour"], (int)(decimal)m_Row["Min"], date);
		}
	}

	#endregion

	#endregion
}
