/*
 * Renders schedule summaries and edits schedules in a Windows Forms admin UI. SchedSummary takes
 * the first row of its bound schedule parameter and writes a one-line localized summary onto a
 * label. It picks a daily, weekly, monthly or one-time format from the Sched column and re-renders
 * whenever the language changes. Its static FormatSummary overload accepts any DataRow with the
 * same columns, and all the static formatters share one static buffer field. DbBackupMonthSelector
 * is a modal dialog that turns a 12-bit month mask into check boxes and back. SchedSpec switches
 * between editor views by the task's Sched value, one of which is DbBackupSchedDaily for the day
 * interval.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data;
using Wrapper;
using CommonUtils;
using AdminAPI.Misc.DbBackup;

namespace AdminAPI.Misc.Scheduler
{
    /// <summary>
    /// Binds the schedule columns of one parameter and keeps a label's text equal to the localized
    /// summary of that parameter's first row.
    /// </summary>
    internal class SchedSummary : Wrapper.DbAssignCommon
    {
        private Label m_Label;
        /// <summary>
        /// Current schedule row, or null when the parameter yielded no rows; FormatSummary passes
        /// its underlying DataRow on to the static formatter.
        /// </summary>
        private DataRowView m_Row;

        /// <summary>
        /// Column names of the weekday flags, indexed 0 for Sunday to 6 for Saturday; the weekly
        /// formatter uses the same index for its TC_IN_WDAY_ text keys.
        /// </summary>
        private static string[] MaskOfDaysFlags = {
            "MaskOfDays_SUNDAY_MASK",
            "MaskOfDays_MONDAY_MASK",
            "MaskOfDays_TUESDAY_MASK",
            "MaskOfDays_WEDNESDAY_MASK",
            "MaskOfDays_THURSDAY_MASK",
            "MaskOfDays_FRIDAY_MASK",
            "MaskOfDays_SATURDAY_MASK",
        };

        /// <summary>
        /// Column names of the month flags, indexed 0 for January to 11 for December, matching the
        /// SCHED_MONTH_IN_ and SCHED_MONTH_OF_ key suffixes.
        /// </summary>
        private static string[] MaskOfMonthsFlags = {
            "MaskOfMonths_JANUARY_OFFSET",
            "MaskOfMonths_FEBRUARY_OFFSET",
            "MaskOfMonths_MARCH_OFFSET",
            "MaskOfMonths_APRIL_OFFSET",
            "MaskOfMonths_MAY_OFFSET",
            "MaskOfMonths_JUNE_OFFSET",
            "MaskOfMonths_JULY_OFFSET",
            "MaskOfMonths_AUGUST_OFFSET",
            "MaskOfMonths_SEPTEMBER_OFFSET",
            "MaskOfMonths_OCTOBER_OFFSET",
            "MaskOfMonths_NOVEMBER_OFFSET",
            "MaskOfMonths_DECEMBER_OFFSET",
        };

        /// <summary>
        /// Static, so one buffer serves every instance and every static formatter; each call
        /// overwrites it, and a returned string stays unchanged only because strings are immutable.
        /// </summary>
        private static string buffer;

        public SchedSummary(DbBasicView view, Label label, int par)
            : base(view)
        {
            m_Label = label;
            // The static formatters read these names with hard casts such as (int)(decimal), so a
            // row without a column or with a DBNull in a column read by the chosen branch throws.
            AddPar(par, true,
                new DbAssignColumn("Type", typeof(string)),
                new DbAssignColumn("Name", typeof(string)),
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

            // Adds one bool column per month and then per weekday, named by the arrays above.
            foreach (string mask in MaskOfMonthsFlags)
                AddPar(par, false, mask, typeof(bool));

            foreach (string mask in MaskOfDaysFlags)
                AddPar(par, false, mask, typeof(bool));

            AddControl(label);
            // Static event, so the summary re-renders in the new language without new data.
            National.OnLanguageChanged += new National.LanguageChanged(National_OnLanguageChanged);
        }

        private void National_OnLanguageChanged(string lang_id)
        {
            FormatSummary();
        }

        /// <summary>
        /// Shows the first row only; with no rows the label is disabled and the "none" summary is
        /// shown instead.
        /// </summary>
        public override void SetData(Wrapper.SetDataEvent e)
        {
            DataView sched_info = GetPar(0);
            if ((sched_info == null) || (sched_info.Count < 1))
            {
                m_Row = null;
                m_Label.Enabled = false;
            }
            else
            {
                m_Row = sched_info[0];
                m_Label.Enabled = true;
            }

            FormatSummary();
        }

        /// <summary>
        /// Maps the Type column to a localized task name and appends ": ", so every summary starts
        /// with a prefix such as "&lt;backup text&gt;: ". A null row or an unknown type gives the
        /// SCHED_TASK_UNKNOWN text.
        /// </summary>
        public static string FormatTaskTypeLabel(DataRow m_Row)
        {
            if (m_Row != null)
            {
                switch ((string)m_Row["Type"])
                {
                    case "BACKUP_DB":
                        buffer = National.GetText("SCHED_TASK_DB_BACKUP");
                        break;
                    case "RESET_PBX":
                        buffer = National.GetText("SCHED_TASK_RESET_PBX");
                        break;
                    case "RESET_UMTS":
                        buffer = National.GetText("SCHED_TASK_RESET_UMTS");
                        break;
                    case "PBX_KEEPALIVE":
                        buffer = National.GetText("SCHED_TASK_PBX_KEEPALIVE");
                        break;
                    case "LDAP_SYNC":
                        buffer = National.GetText("SCHED_TASK_LDAP_SYNC");
                        break;
                    case "EXPORT_PROV":
                        buffer = National.GetText("SCHED_TASK_EXPORT_PROV");
                        break;
                    default:
                        buffer = National.GetText("SCHED_TASK_UNKNOWN");
                        break;
                }
            }
            else
                buffer = National.GetText("SCHED_TASK_UNKNOWN");

            buffer += ": ";
            return buffer;
        }

        public void FormatSummary()
        {
            // Unwraps the DataRowView so the static formatter, which other callers can use
            // directly, works on a plain DataRow.
            m_Label.Text = FormatSummary(m_Row != null ? m_Row.Row : null);
        }

        /// <summary>
        /// Dispatches on the Sched column; a null row or any value other than DAILY, WEEKLY,
        /// MONTHLY or ONCE yields the type prefix plus SCHED_SUMMARY_NONE.
        /// </summary>
        public static string FormatSummary(DataRow m_Row)
        {
            if (m_Row != null)
            {
                string sched = m_Row["Sched"].ToString();
                switch (sched)
                {
                    case "DAILY":
                        buffer = FormatSummaryDaily(m_Row);
                        break;
                    case "WEEKLY":
                        buffer = FormatSummaryWeekly(m_Row);
                        break;
                    case "MONTHLY":
                        buffer = FormatSummaryMonthly(m_Row);
                        break;
                    case "ONCE":
                        buffer = FormatSummaryOnce(m_Row);
                        break;
                    default:
                        buffer = FormatTaskTypeLabel(m_Row);
                        buffer += National.GetText("SCHED_SUMMARY_NONE");
                        break;
                }
            }
            else
            {
                buffer = FormatTaskTypeLabel(m_Row);
                buffer += National.GetText("SCHED_SUMMARY_NONE");
            }

            return buffer;
        }

        private static string FormatSummaryDaily(DataRow m_Row)
        {
            // Days is the interval; 1 selects the singular text, and any other value the plural
            // text.
            int days = (int)(decimal)m_Row["Days"];
            string fmt = ((days == 1) ? "SCHED_SUMMARY_DAILY_1" : "SCHED_SUMMARY_DAILY_N");

            string type = FormatTaskTypeLabel(m_Row);

            // Format slots are {0} hour, {1} minute and {2} ordinal interval; for example Days=3,
            // Hour=2, Min=30 fills SCHED_SUMMARY_DAILY_N with 2, 30 and GetOrdinal(3).
            return type + String.Format(National.GetText(fmt),
                (int)(decimal)m_Row["Hour"],
                (int)(decimal)m_Row["Min"],
                National.GetOrdinal(days));
        }

        private static string FormatSummaryWeekly(DataRow m_Row)
        {
            int weeks = (int)(decimal)m_Row["Weeks"];
            string week_fmt = ((weeks == 1) ? "SCHED_SUMMARY_WEEKLY_1" : "SCHED_SUMMARY_WEEKLY_N");

            StringBuilder days_sb = new StringBuilder(50);
            bool first = true;

            // The localized TC_WEEK_BEGINS text must parse to an integer 0 to 6; otherwise
            // int.Parse or the array index throws.
            int start_day = int.Parse(National.GetText("TC_WEEK_BEGINS"));
            // Visits all seven days once, starting at the locale's first day; with start_day 1 the
            // order is 1,2,3,4,5,6,0, so Sunday is listed last.
            for (int i = 0; i < 7; i++)
            {
                if ((bool)m_Row[MaskOfDaysFlags[start_day]])
                {
                    if (first == true)
                        first = false;
                    else
                        days_sb.Append(", ");

                    days_sb.Append(National.GetText("TC_IN_WDAY_" + start_day.ToString()));
                }

                // Wraps Saturday (6) back to Sunday (0).
                if (start_day == 6)
                    start_day = 0;
                else
                    start_day++;
            }

            string type = FormatTaskTypeLabel(m_Row);

            // Slots are {0} hour, {1} minute, {2} ordinal week interval and {3} the comma-joined
            // day list, which is empty if no day flag is set.
            return type + String.Format(National.GetText(week_fmt),
                (int)(decimal)m_Row["Hour"],
                (int)(decimal)m_Row["Min"],
                National.GetOrdinal(weeks),
                days_sb);
        }

        private static string FormatSummaryMonthly(DataRow m_Row)
        {
            StringBuilder months_sb = new StringBuilder(100);
            bool first = true;

            if (m_Row != null)
            {
                // Ordinal mode uses a phrase such as the Nth weekday from the Ordinal and
                // DayOfWeek columns; the other mode uses a numeric DayOfMonth. Each mode takes
                // month names from its own key set.
                if ((bool)m_Row["Flags_MONTHLY_BY_ORDINAL"])
                {
                    for (int i = 0; i < 12; i++)
                    {
                        if ((bool)m_Row[MaskOfMonthsFlags[i]])
                        {
                            if (first == true)
                                first = false;
                            else
                                months_sb.Append(", ");

                            months_sb.Append(National.GetText("SCHED_MONTH_IN_" + i.ToString()));
                        }
                    }

                    string type = FormatTaskTypeLabel(m_Row);
                    // The Ordinal and DayOfWeek values become text keys by prefixing "SCHED_", so
                    // every stored value needs such a key.
                    return type + String.Format(National.GetText("SCHED_SUMMARY_MONTHLY_ORD"),
                        (int)(decimal)m_Row["Hour"],
                        (int)(decimal)m_Row["Min"],
                        National.GetText("SCHED_" + m_Row["Ordinal"].ToString()),
                        National.GetText("SCHED_" + m_Row["DayOfWeek"].ToString()),
                        months_sb);
                }
                else
                {
                    for (int i = 0; i < 12; i++)
                    {
                        if ((bool)m_Row[MaskOfMonthsFlags[i]])
                        {
                            if (first == true)
                                first = false;
                            else
                                months_sb.Append(", ");

                            months_sb.Append(National.GetText("SCHED_MONTH_OF_" + i.ToString()));
                        }
                    }

                    string type = FormatTaskTypeLabel(m_Row);
                    // Slots are {0} hour, {1} minute, {2} ordinal day of month and {3} the month
                    // list.
                    return type + String.Format(National.GetText("SCHED_SUMMARY_MONTHLY"),
                        (int)(decimal)m_Row["Hour"],
                        (int)(decimal)m_Row["Min"],
                        National.GetOrdinal((int)(decimal)m_Row["DayOfMonth"]),
                        months_sb);
                }
            }
            else
                return null;
        }

        private static string FormatSummaryOnce(DataRow m_Row)
        {
            // An impossible date, such as Month 0 or Day 30 in February, makes the DateTime
            // constructor throw; the time goes into the text separately as Hour and Min.
            DateTime date = new DateTime(
                (int)(decimal)m_Row["Year"],
                (int)(decimal)m_Row["Month"],
                (int)(decimal)m_Row["Day"]);

            string day_str = date.ToString(National.GetText("SCHED_SUMMARY_ONCE_DATE"), National.Culture);

            string type = FormatTaskTypeLabel(m_Row);

            return type + String.Format(National.GetText("SCHED_SUMMARY_ONCE"),
                (int)(decimal)m_Row["Hour"],
                (int)(decimal)m_Row["Min"],
                day_str);
        }
    }

    /// <summary>
    /// Choose multiple months for backup scheduling
    /// </summary>
    public class DbBackupMonthSelector : DbModalForm
    {
        /// <summary>
        /// The twelve boxes in month order, so index i corresponds to bit i of the mask.
        /// </summary>
        private CheckBox[] m_Months;

        private IContainer components;
        private Label label1;
        private CheckBox cbJan;
        private CheckBox cbFeb;
        private CheckBox cbMar;
        private CheckBox cbApr;
        private CheckBox cbMay;
        private CheckBox cbJun;
        private CheckBox cbJul;
        private CheckBox cbAug;
        private CheckBox cbSep;
        private CheckBox cbOct;
        private CheckBox cbNov;
        private CheckBox cbDec;
        private Button btOK;
        private Button btCancel;

        /// <summary>
        /// mask bit i checks month i, so a mask of 5 (bits 0 and 2) checks January and March.
        /// </summary>
        public DbBackupMonthSelector(int mask)
        {
            InitializeComponent();

            // Must be filled before the checks are set below, because setting Checked raises
            // cbMonth_CheckedChanged, which reads this array.
            m_Months = new CheckBox[]
                       {
                           cbJan, cbFeb, cbMar, cbApr, cbMay, cbJun,
                           cbJul, cbAug, cbSep, cbOct, cbNov, cbDec
                       };

            for (int i = 0; i < 12; i++)
                m_Months[i].Checked = ((mask & (1 << i)) != 0);
        }

        /// <summary>
        /// Rebuilds the mask from the boxes on each read; January and March checked give 1 | 4 = 5.
        /// </summary>
        public int Mask
        {
            get
            {
                int mask = 0;

                for (int i = 0; i < 12; i++)
                    if (m_Months[i].Checked)
                        mask |= (1 << i);

                return mask;
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it with OK; Cancel is handled by
            // btCancel's own DialogResult.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// When exactly one month is checked, that box is disabled so it cannot be cleared;
        /// otherwise all boxes are enabled. Once any month is checked, the mask cannot return to 0
        /// by clicking.
        /// </summary>
        private void cbMonth_CheckedChanged(object sender, EventArgs e)
        {
            int num_on = 0;
            int on = -1;
            for (int i = 0; i < 12; i++)
            {
                if (m_Months[i].Checked)
                {
                    // Counts checked boxes and remembers the first; with only March checked,
                    // num_on ends at 1 and on at 2.
                    if (num_on++ == 0)
                        on = i;
                }
            }

            // With two or more checked, or none, no box is locked.
            if (num_on != 1)
                on = -1;

            for (int i = 0; i < 12; i++)
                m_Months[i].Enabled = (i != on);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.cbJan = new System.Windows.Forms.CheckBox();
            this.cbFeb = new System.Windows.Forms.CheckBox();
            this.cbMar = new System.Windows.Forms.CheckBox();
            this.cbApr = new System.Windows.Forms.CheckBox();
            this.cbMay = new System.Windows.Forms.CheckBox();
            this.cbJun = new System.Windows.Forms.CheckBox();
            this.cbJul = new System.Windows.Forms.CheckBox();
            this.cbAug = new System.Windows.Forms.CheckBox();
            this.cbSep = new System.Windows.Forms.CheckBox();
            this.cbOct = new System.Windows.Forms.CheckBox();
            this.cbNov = new System.Windows.Forms.CheckBox();
            this.cbDec = new System.Windows.Forms.CheckBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(243, 13);
            this.label1.TabIndex = 0;
            this.label1.Tag = "SCHED_SELECT_MONTHS_DESCR";
            this.label1.Text = "Vyberte měsíce, kdy má být zálohování spuštěno.";
            // 
            // cbJan
            // 
            this.cbJan.AutoSize = true;
            this.cbJan.Location = new System.Drawing.Point(35, 41);
            this.cbJan.Name = "cbJan";
            this.cbJan.Size = new System.Drawing.Size(56, 17);
            this.cbJan.TabIndex = 1;
            this.cbJan.Tag = "SCHED_JANUARY";
            this.cbJan.Text = "Leden";
            this.cbJan.UseVisualStyleBackColor = true;
            this.cbJan.CheckedChanged += new System.EventHandler(this.cbMonth_CheckedChanged);
            // 
            // cbFeb
            // 
            this.cbFeb.AutoSize = true;
            this.cbFeb.Location = new System.Drawing.Point(35, 64);
            this.cbFeb.Name = "cbFeb";
            this.cbFeb.Size = new System.Drawing.Size(49, 17);
            this.cbFeb.TabIndex = 2;
            this.cbFeb.Tag = "SCHED_FEBRUARY";
            this.cbFeb.Text = "Únor";
            this.cbFeb.UseVisualStyleBackColor = true;
            this.cbFeb.CheckedChanged += new System.EventHandler(this.cbMonth_CheckedChanged);
            // 
            // cbMar
            // 
            this.cbMar.AutoSize = true;
            this.cbMar.Location = new System.Drawing.Point(35, 87);
            this.cbMar.Name = "cbMar";
            this.cbMar.Size = new System.Drawing.Size(60, 17);
            this.cbMar.TabIndex = 3;
            this.cbMar.Tag = "SCHED_MARCH";
            this.cbMar.Text = "Březen";
            this.cbMar.UseVisualStyleBackColor = true;
            this.cbMar.CheckedChanged += new System.EventHandler(this.cbMonth_CheckedChanged);
            // 
            // cbApr
            // 
            this.cbApr.AutoSize = true;
            this.cbApr.Location = new System.Drawing.Point(35, 110);
            this.cbApr.Name = "cbApr";
            this.cbApr.Size = new System.Drawing.Size(58, 17);
            this.cbApr.TabIndex = 4;
            this.cbApr.Tag = "SCHED_APRIL";
            this.cbApr.Text = "Duben";
            this.cbApr.UseVisualStyleBackColor = true;
            this.cbApr.CheckedChanged += new System.EventHandler(this.cbMonth_CheckedChanged);
            // 
            // cbMay
            // 
            this.cbMay.AutoSize = true;
            this.cbMay.Location = new System.Drawing.Point(35, 133);
            this.cbMay.Name = "cbMay";
            this.cbMay.Size = new System.Drawing.Size(60, 17);
            this.cbMay.TabIndex = 5;
            this.cbMay.Tag = "SCHED_MAY";
            this.cbMay.Text = "Květen";
            this.cbMay.UseVisualStyleBackColor = true;
            this.cbMay.CheckedChanged += new System.EventHandler(this.cbMonth_CheckedChanged);
            // 
            // cbJun
            // 
            this.cbJun.AutoSize = true;
            this.cbJun.Location = new System.Drawing.Point(35, 156);
            this.cbJun.Name = "cbJun";
            this.cbJun.Size = new System.Drawing.Size(60, 17);
            this.cbJun.TabIndex = 6;
            this.cbJun.Tag = "SCHED_JUNE";
            this.cbJun.Text = "Červen";
            this.cbJun.UseVisualStyleBackColor = true;
            this.cbJun.CheckedChanged += new System.EventHandler(this.cbMonth_CheckedChanged);
            // 
            // cbJul
            // 
            this.cbJul.AutoSize = true;
            this.cbJul.Location = new System.Drawing.Point(222, 41);
            this.cbJul.Name = "cbJul";
            this.cbJul.Size = new System.Drawing.Size(72, 17);
            this.cbJul.TabIndex = 7;
            this.cbJul.Tag = "SCHED_JULY";
            this.cbJul.Text = "Červenec";
            this.cbJul.UseVisualStyleBackColor = true;
            this.cbJul.CheckedChanged += new System.EventHandler(this.cbMonth_CheckedChanged);
            // 
            // cbAug
            // 
            this.cbAug.AutoSize = true;
            this.cbAug.Location = new System.Drawing.Point(222, 64);
            this.cbAug.Name = "cbAug";
            this.cbAug.Size = new System.Drawing.Size(54, 17);
            this.cbAug.TabIndex = 8;
            this.cbAug.Tag = "SCHED_AUGUST";
            this.cbAug.Text = "Srpen";
            this.cbAug.UseVisualStyleBackColor = true;
            this.cbAug.CheckedChanged += new System.EventHandler(this.cbMonth_CheckedChanged);
            // 
            // cbSep
            // 
            this.cbSep.AutoSize = true;
            this.cbSep.Location = new System.Drawing.Point(222, 87);
            this.cbSep.Name = "cbSep";
            this.cbSep.Size = new System.Drawing.Size(47, 17);
            this.cbSep.TabIndex = 9;
            this.cbSep.Tag = "SCHED_SEPTEMBER";
            this.cbSep.Text = "Září";
            this.cbSep.UseVisualStyleBackColor = true;
            this.cbSep.CheckedChanged += new System.EventHandler(this.cbMonth_CheckedChanged);
            // 
            // cbOct
            // 
            this.cbOct.AutoSize = true;
            this.cbOct.Location = new System.Drawing.Point(222, 110);
            this.cbOct.Name = "cbOct";
            this.cbOct.Size = new System.Drawing.Size(52, 17);
            this.cbOct.TabIndex = 10;
            this.cbOct.Tag = "SCHED_OCTOBER";
            this.cbOct.Text = "Říjen";
            this.cbOct.UseVisualStyleBackColor = true;
            this.cbOct.CheckedChanged += new System.EventHandler(this.cbMonth_CheckedChanged);
            // 
            // cbNov
            // 
            this.cbNov.AutoSize = true;
            this.cbNov.Location = new System.Drawing.Point(222, 133);
            this.cbNov.Name = "cbNov";
            this.cbNov.Size = new System.Drawing.Size(66, 17);
            this.cbNov.TabIndex = 11;
            this.cbNov.Tag = "SCHED_NOVEMBER";
            this.cbNov.Text = "Listopad";
            this.cbNov.UseVisualStyleBackColor = true;
            this.cbNov.CheckedChanged += new System.EventHandler(this.cbMonth_CheckedChanged);
            // 
            // cbDec
            // 
            this.cbDec.AutoSize = true;
            this.cbDec.Location = new System.Drawing.Point(222, 156);
            this.cbDec.Name = "cbDec";
            this.cbDec.Size = new System.Drawing.Size(67, 17);
            this.cbDec.TabIndex = 12;
            this.cbDec.Tag = "SCHED_DECEMBER";
            this.cbDec.Text = "Prosinec";
            this.cbDec.UseVisualStyleBackColor = true;
            this.cbDec.CheckedChanged += new System.EventHandler(this.cbMonth_CheckedChanged);
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(71, 195);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 13;
            this.btOK.Tag = "COMMON_OK";
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(178, 195);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 14;
            this.btCancel.Tag = "COMMON_CANCEL";
            this.btCancel.Text = "Storno";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // DbBackupMonthSelector
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(324, 231);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.cbDec);
            this.Controls.Add(this.cbNov);
            this.Controls.Add(this.cbOct);
            this.Controls.Add(this.cbSep);
            this.Controls.Add(this.cbAug);
            this.Controls.Add(this.cbJul);
            this.Controls.Add(this.cbJun);
            this.Controls.Add(this.cbMay);
            this.Controls.Add(this.cbApr);
            this.Controls.Add(this.cbMar);
            this.Controls.Add(this.cbFeb);
            this.Controls.Add(this.cbJan);
            this.Controls.Add(this.label1);
            this.Name = "DbBackupMonthSelector";
            this.ShowIcon = false;
            this.Tag = "SCHED_SELECT_MONTHS";
            this.Text = "Vybrat měsíce";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Plannovani cinnosti
    /// </summary>
	public class SchedSpec : DbVariableView
	{
        private IContainer components;

        public SchedSpec()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Registers one editor view per Sched value and picks among them by that column of the
		/// task row named by the parent's TaskId.
		/// </summary>
		public override void Init()
		{
            // jednorazove se dostane ze spustene cinnosti
			DbBackupSchedOnce.Cfg cfg_once = m_Parameter as DbBackupSchedOnce.Cfg ?? new DbBackupSchedOnce.Cfg();

            // Vsechny moznosti planovani k dispozici
            AddView("DAILY", typeof(DbBackupSchedDaily));
            AddView("WEEKLY", typeof(DbBackupSchedWeekly));
            AddView("MONTHLY", typeof(DbBackupSchedMonthly));
            // Only the one-time view receives a parameter: the Cfg passed in, or a default one
            // when m_Parameter is absent or of another type.
            AddView("ONCE", typeof(DbBackupSchedOnce), cfg_once);

            // Zadne plannovani by se nemelo take objevit
            SetDefaultView(null);

            // identifikator cinnosti musi byt daz nainicializovany
            AddProvidedParFromParent("TaskId");

            // Podle nej se zvoli jedno z nabizeny planovani
            SetVariablePar(AddNeededPar("SCHED_TASKS", "Par(TaskId)", "Sched"), "Sched");
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SchedSpec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "SchedSpec";
            this.Size = new System.Drawing.Size(516, 167);
            this.ResumeLayout(false);
        }
	}

    /// <summary>
    /// Nastaveni planovani na denni bazi
    /// </summary>
    public class DbBackupSchedDaily : DbBasicView
    {
        private IContainer components;
        private GroupBox gb;
        private NumericUpDown nbDays;
        private Label lbDays;
        private Label lbEach;

        public DbBackupSchedDaily()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            // An empty column name here, where SchedSpec passes "Sched", binds the same task row
            // for plain column assignment.
            int par = AddNeededPar("SCHED_TASKS", "Par(TaskId)", "");
            // Binds the Days column to the spinner, which the designer limits to 1 to 365, with 1
            // as the default value.
            Assign(nbDays, lbDays, par, "Days", 1m);
        }

        /// <summary>
        /// Only lbDays, the label handed to Assign, carries this handler, so lbEach follows its
        /// enabled state.
        /// </summary>
        private void lbDays_EnabledChanged(object sender, EventArgs e)
        {
            lbEach.Enabled = lbDays.Enabled;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gb = new System.Windows.Forms.GroupBox();
            this.lbDays = new System.Windows.Forms.Label();
            this.lbEach = new System.Windows.Forms.Label();
            this.nbDays = new System.Windows.Forms.NumericUpDown();
            this.gb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbDays)).BeginInit();
            this.SuspendLayout();
            // 
            // gb
            // 
            this.gb.Controls.Add(this.lbDays);
            this.gb.Controls.Add(this.lbEach);
            this.gb.Controls.Add(this.nbDays);
            this.gb.Location = new System.Drawing.Point(4, 4);
            this.gb.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gb.Name = "gb";
            this.gb.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gb.Size = new System.Drawing.Size(508, 159);
            this.gb.TabIndex = 0;
            this.gb.TabStop = false;
            this.gb.Tag = "SCHED_DAILY_SCHEDULE";
            this.gb.Text = "Denní plánování";
            // 
            // lbDays
            // 
            this.lbDays.AutoSize = true;
            this.lbDays.Location = new System.Drawing.Point(181, 36);
            this.lbDays.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbDays.Name = "lbDays";
            this.lbDays.Size = new System.Drawing.Size(27, 17);
            this.lbDays.TabIndex = 2;
            this.lbDays.Tag = "SCHED_DAILY_DAYS";
            this.lbDays.Text = "dní";
            this.lbDays.EnabledChanged += new System.EventHandler(this.lbDays_EnabledChanged);
            // 
            // lbEach
            // 
            this.lbEach.AutoSize = true;
            this.lbEach.Location = new System.Drawing.Point(11, 36);
            this.lbEach.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbEach.Name = "lbEach";
            this.lbEach.Size = new System.Drawing.Size(62, 17);
            this.lbEach.TabIndex = 0;
            this.lbEach.Tag = "SCHED_DAILY_EACH";
            this.lbEach.Text = "Každých";
            // 
            // nbDays
            // 
            this.nbDays.Location = new System.Drawing.Point(83, 33);
            this.nbDays.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.nbDays.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.nbDays.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nbDays.Name = "nbDays";
            this.nbDays.Size = new System.Drawing.Size(91, 22);
            this.nbDays.TabIndex = 1;
            this.nbDays.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // DbBackupSchedDaily
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.Controls.Add(this.gb);
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "DbBackupSchedDaily";
            this.Size = new System.Drawing.Size(516, 167);
            this.gb.ResumeLayout(false);
            this.gb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbDays)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
