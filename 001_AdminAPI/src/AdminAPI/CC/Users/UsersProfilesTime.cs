/*
 * Shows a grid of time-condition rows for the parent's UserId, with a read-only time-condition
 * combo and an active-profile combo. Init registers the three needed tables and reads them in one
 * accessor batch. Each time the context menu opens, l_cond is rebuilt from the conditions this
 * user does not yet use, and the add and remove items are enabled to match. AddUserProfileTime
 * relies on that list, so it does nothing before the menu has opened. After an insert,
 * InsertProfileDone sets the new row's ActiveProfileId to the profile key found during opening.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;
using AdminAPI.CC.Add;

namespace AdminAPI.CC.Users {
	public class UsersProfilesTime:DbBasicView {
		private DbAssignFastDataGrid m_Grid;
		/// <summary>
		/// Handles returned by AddNeededPar; combo fillers and GetNeededPar take them.
		/// </summary>
		private int m_Profiles;
		private int m_TimeCond;
		private int m_UserProfiles;

		/// <summary>
		/// Taken from the first matching CCT_USER_PROFILES row in contextMenuStrip1_Opening;
		/// InsertProfileDone writes it into each new row.
		/// </summary>
		private decimal m_UserProfile;

		private DataView cond_view;
		private DataView prof_view;
		private DataView user_view;

		private DataRow[] cond_rows;
		private DataRow[] prof_rows;
		private DataRow[] user_rows;
		/// <summary>
		/// Filled in contextMenuStrip1_Opening and read by AddUserProfileTime.
		/// </summary>
		private List<CCAddComboItem> l_cond = new List<CCAddComboItem>();

		private System.ComponentModel.IContainer components;
		private FastDataGrid fastDataGrid1;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem přidatToolStripMenuItem;
		private ToolStripMenuItem odebratToolStripMenuItem;

		public UsersProfilesTime () {
			InitializeComponent ();
		}

		public override void Init () {
			m_Profiles = AddNeededPar ("CCT_USER_PROFILES_TIME", "Par(UserId)", "Name,ActiveProfileId,TimeCond");
			m_TimeCond = AddNeededPar ("DB_TIME_CONDITIONS", "", "Name");
			AddProvidedParFromParent ("UserId");

			m_UserProfiles = AddNeededPar ("CCT_USER_PROFILES", "Par(UserId)", "Name");

			m_Grid = Assign (fastDataGrid1, null, m_Profiles);
			//{{ Initialize combos
            DbFastDataGridComboBox combo;

            combo = new DbFastDataGridComboBox (m_Grid);
			// A constant 0 entry keyed COMMON_NONE comes before the DB_TIME_CONDITIONS rows, which
			// show Name and store Id.
			combo.AddConstFiller (0m, "COMMON_NONE", true);
			combo.AddParFiller (m_TimeCond, "Name", "Id");
			combo.HeaderText = "TC_0";
            combo.ColumnName = "TimeCond";
			combo.Width = 130;
			combo.ReadOnly = true;
			// Index 0 and 1 put both combos before the other grid items.
			m_Grid.m_Grid.Items.Insert (0, combo);

			combo = new DbFastDataGridComboBox (m_Grid);
			combo.AddParFiller (m_UserProfiles, "Name", "Users_KeyId");
            combo.HeaderText = "USERS_17";
            combo.ColumnName = "ActiveProfileId";
			combo.Width = 130;
			m_Grid.m_Grid.Items.Insert (1, combo);
			//}}

			m_Accessor.Begin();
			// Begin and End wrap all three reads into one batch.
			m_Accessor.ReadRows ("CCT_USER_PROFILES_TIME", "Par(UserId)");
			m_Accessor.ReadRows ("CCT_USER_PROFILES", "Par(UserId)");
			m_Accessor.ReadColumns ("DB_TIME_CONDITIONS", "Name");
			m_Accessor.End ();
		}

		private void odebratToolStripMenuItem_Click (object sender, EventArgs e) {
			DataRow row = fastDataGrid1.GetSelectedRow ();
			// With no selected row, nothing is deleted.
			if(row==null) { return; }

			m_Accessor.Begin();
			m_Accessor.Delete (row);
			m_Accessor.End ();
		}

		private void přidatToolStripMenuItem_Click (object sender, EventArgs e) {
			AddUserProfileTime ();
		}

		#region Opening methods + ReturnOpening
		/// <summary>
		/// Called on each early exit of the opening handler so both items stay disabled when data
		/// is missing.
		/// </summary>
		private void returnOpening () {
			přidatToolStripMenuItem.Enabled = false;
			odebratToolStripMenuItem.Enabled = false;
		}

		private void contextMenuStrip1_Opening (object sender, CancelEventArgs e) {
			cond_view = GetNeededPar (null, m_TimeCond);
			if(cond_view==null) { returnOpening (); return; }

			prof_view = GetNeededPar (null, m_Profiles);
			if(prof_view==null) { returnOpening (); return; }

			user_view = GetNeededPar (null, m_UserProfiles);
			if(user_view==null) { returnOpening (); return; }

			bool soucasny;
			decimal userId = (decimal) GetProvidedPar ("UserId");
			cond_rows = cond_view.Table.Select ();
			// For userId 5 the filter becomes "UserId=5".
			prof_rows = prof_view.Table.Select ("UserId="+Convert.ToString (userId));
			user_rows = user_view.Table.Select ("Users_ParentTabId="+Convert.ToString (userId));
			// Without a user profile there is nothing to put in ActiveProfileId, so both items are
			// disabled.
			if(user_rows.Length == 0) { returnOpening (); return; }

			m_UserProfile = (decimal)user_rows[0]["Users_KeyId"];
			l_cond.Clear ();
			// Example: conditions with Id 1, 2, 3 and a live row with TimeCond 2 leave 1 and 3 in
			// l_cond. Deleted rows are skipped on both sides.
			foreach(DataRow rowC in cond_rows) {
				if(rowC.RowState == DataRowState.Deleted) { continue; }
				soucasny = true;
				foreach(DataRow rowP in prof_rows) {
					if(rowP.RowState != DataRowState.Deleted && (decimal) rowP["TimeCond"] == (decimal) rowC["Id"]) {
						soucasny = false;
					}
				}
				if(soucasny) {
					l_cond.Add (new CCAddComboItem ((string)rowC["Name"], (decimal)rowC["Id"]));
				}
			}
			// Add is enabled only when at least one unused condition remains.
			přidatToolStripMenuItem.Enabled = (cond_rows.Length==0 || user_rows.Length==0 || l_cond.Count==0) ? false : true;
			// Length counts deleted rows too, so remove stays enabled while any row exists.
			odebratToolStripMenuItem.Enabled = (prof_rows.Length==0) ? false : true;
		}
		#endregion

		public void AddUserProfileTime () {
			// An empty l_cond, including before the menu first opens, means no dialog is shown.
			if(l_cond.Count > 0) {
				AddCombo add = new AdminAPI.CC.Add.AddCombo (l_cond, "TC_0");
				if(add.ShowDialog () == DialogResult.OK) {
					// Begin receives InsertProfileDone, which reads m_LastInserted once the insert
					// runs.
					m_Accessor.Begin (InsertProfileDone);
					// The value string is "Par(UserId)," followed by the chosen condition Id.
					m_Accessor.Insert ("CCT_USER_PROFILES_TIME", "Par(UserId),"+Convert.ToString (add.m_RetValue));
					m_Accessor.End ();
				}
			}
		}

		#region Callbacks
		private void InsertProfileDone () {
			// No inserted row means nothing to update.
			if(m_Accessor.m_LastInserted==null) { return; }
            m_Accessor.m_LastInserted["ActiveProfileId"] = m_UserProfile;
			// EndEdit commits the ActiveProfileId change on the new row.
			m_Accessor.m_LastInserted.EndEdit ();
		}
		#endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.fastDataGrid1 = new CommonUtils.FastDataGrid();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.přidatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.odebratToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // fastDataGrid1
            // 
            this.fastDataGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fastDataGrid1.BackColor = System.Drawing.SystemColors.Window;
            this.fastDataGrid1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fastDataGrid1.ContextMenuStrip = this.contextMenuStrip1;
            this.fastDataGrid1.DataView = null;
            this.fastDataGrid1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.fastDataGrid1.Location = new System.Drawing.Point(12, 12);
            this.fastDataGrid1.Name = "fastDataGrid1";
            this.fastDataGrid1.SelectedColumn = -1;
            this.fastDataGrid1.SelectedRow = -1;
            this.fastDataGrid1.Size = new System.Drawing.Size(800, 610);
            this.fastDataGrid1.TabIndex = 35;
            this.fastDataGrid1.Tag = "BUNDLES_16";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.přidatToolStripMenuItem,
            this.odebratToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 70);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // přidatToolStripMenuItem
            // 
            this.přidatToolStripMenuItem.Name = "přidatToolStripMenuItem";
            this.přidatToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.přidatToolStripMenuItem.Tag = "COMMON_ADD";
            this.přidatToolStripMenuItem.Text = "Přidat";
            this.přidatToolStripMenuItem.Click += new System.EventHandler(this.přidatToolStripMenuItem_Click);
            // 
            // odebratToolStripMenuItem
            // 
            this.odebratToolStripMenuItem.Name = "odebratToolStripMenuItem";
            this.odebratToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.odebratToolStripMenuItem.Tag = "COMMON_REMOVE";
            this.odebratToolStripMenuItem.Text = "Odebrat";
            this.odebratToolStripMenuItem.Click += new System.EventHandler(this.odebratToolStripMenuItem_Click);
            // 
            // UsersProfilesTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.fastDataGrid1);
            this.Name = "UsersProfilesTime";
            this.Size = new System.Drawing.Size(825, 635);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
