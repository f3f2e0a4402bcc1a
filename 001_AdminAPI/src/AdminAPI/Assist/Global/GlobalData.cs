/*
 * Binds three spin boxes to columns of the single ASSIST_GLOBAL parameter through assignment
 * objects that Init registers. A fourth assignment shows or hides the missing-record note and its
 * button. Init relies on the controls that InitializeComponent builds in the constructor, because
 * each assignment is handed the controls it drives. Numeric and Caption place one row every 30
 * pixels, spin boxes at x=230 and captions at x=16, and each caption's text starts out as its own
 * tag.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;

namespace AdminAPI.Assist.Global
{
	/// <summary>
	/// The assistant's global settings, the one ASSIST_GLOBAL record: how long an idle session
	/// lasts, how many sessions may be open at once and how many days the history is kept.
	/// While the record is missing a note and a button to make it are shown instead.
	/// </summary>
	public class GlobalData : DbBasicView
	{
		private Label labelTimeout;
		private NumericUpDown numericTimeout;
		private Label labelSessions;
		private NumericUpDown numericSessions;
		private Label labelHistory;
		private NumericUpDown numericHistory;
		private Label labelMissing;
		private Button buttonCreate;

		public GlobalData()
		{
			InitializeComponent();
		}

		public override void Init()
		{
			// Every assignment below uses this one index, so all four read the same parameter.
			int global = AddNeededPar("ASSIST_GLOBAL", "", "");
			AddAssign(new DbAssignNumericUpDown(this, numericTimeout, labelTimeout, global, "SessionTimeout", 1m));
			AddAssign(new DbAssignNumericUpDown(this, numericSessions, labelSessions, global, "MaxSessions", 1m));
			AddAssign(new DbAssignNumericUpDown(this, numericHistory, labelHistory, global, "HistoryDays", 1m));
			AddAssign(new AssignGlobalMissing(this, labelMissing, buttonCreate, global));
		}

		/// <summary>
		/// Shows the note and the button while ASSIST_GLOBAL holds no record; the button inserts
		/// the record with its defaults.
		/// </summary>
		private class AssignGlobalMissing : DbAssignCommon
		{
			private Label m_Label;
			private Button m_Button;
			private int m_Par;

			public AssignGlobalMissing(DbBasicView view, Label label, Button button, int par)
				: base(view)
			{
				m_Label = label;
				m_Button = button;
				m_Par = par;
				button.Click += new EventHandler(OnButtonClick);
				// Registers the parameter with this assignment, with its Id column typed as
				// decimal.
				AddPar(par, true, "Id", typeof(decimal));
			}

			public override void ClearData()
			{
				// While no data is loaded, both the note and the button stay hidden.
				m_Label.Visible = m_Button.Visible = false;
			}

			public override void SetData(SetDataEvent e)
			{
				DataView par = GetPar(m_Par);
				// A null view, meaning nothing is loaded yet, hides both, just as an existing
				// record does. Only a loaded but empty view shows them.
				m_Label.Visible = m_Button.Visible = par != null && par.Count == 0;
			}

			private void OnButtonClick(object sender, EventArgs e)
			{
				DataView par = GetPar(m_Par);
				// The check runs again on click because the record may exist by then. In that case
				// no second insert is tried.
				if (par == null || par.Count != 0)
					return;
				// The insert runs between Begin and End on the view's accessor, like the edits of
				// the other views.
				m_View.m_Accessor.Begin(null);
				m_View.m_Accessor.Insert("ASSIST_GLOBAL", "");
				m_View.m_Accessor.End();
			}
		}

		private static NumericUpDown Numeric(int y, decimal min, decimal max)
		{
			NumericUpDown n = new NumericUpDown();
			n.Location = new System.Drawing.Point(230, y);
			n.Size = new System.Drawing.Size(80, 20);
			n.Minimum = min;
			n.Maximum = max;
			return n;
		}

		private static Label Caption(int y, string tag)
		{
			Label l = new Label();
			// The caption sits 2 pixels below the y of its row, so it lines up with the spin box
			// placed at that same y.
			l.Location = new System.Drawing.Point(16, y + 2);
			l.Size = new System.Drawing.Size(210, 16);
			l.Tag = tag;
			l.Text = tag;
			return l;
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.labelTimeout = Caption(20, "ASSIST_GLOBAL_SESSION_TIMEOUT");
			this.numericTimeout = Numeric(20, 1, 1440);
			this.labelSessions = Caption(50, "ASSIST_GLOBAL_MAX_SESSIONS");
			this.numericSessions = Numeric(50, 1, 1000);
			this.labelHistory = Caption(80, "ASSIST_GLOBAL_HISTORY_DAYS");
			this.numericHistory = Numeric(80, 1, 3650);
			this.labelMissing = Caption(120, "ASSIST_GLOBAL_MISSING");
			this.labelMissing.Size = new System.Drawing.Size(300, 16);
			this.labelMissing.Visible = false;
			this.buttonCreate = new Button();
			this.buttonCreate.Location = new System.Drawing.Point(16, 142);
			this.buttonCreate.Size = new System.Drawing.Size(100, 23);
			this.buttonCreate.Tag = "ASSIST_GLOBAL_CREATE";
			this.buttonCreate.Text = "Create";
			this.buttonCreate.Visible = false;
			this.Controls.AddRange(new Control[] { this.labelTimeout, this.numericTimeout, this.labelSessions,
				this.numericSessions, this.labelHistory, this.numericHistory, this.labelMissing, this.buttonCreate });
			this.Name = "GlobalData";
			this.Size = new System.Drawing.Size(599, 470);
			this.ResumeLayout(false);
		}
	}
}
