/*
 * Shows users grouped by user group, with each user's login in a second column, and lets an
 * operator create, rename, re-role or delete logins, change passwords and generate missing logins.
 * UserRightsList registers three data parameters (users, logins, groups) in Init and hands their
 * handles to AssignUserRights, whose SetData rebuilds the ListView from those tables. Selecting a
 * row publishes GroupId, UserId, LoginId and NotRefresh as provided parameters, while SelectRow
 * selects a login from code with the selection handler detached. Changes are written either
 * through named DbXmlExecutor commands or by editing the login DataRow in place and calling
 * EndEdit. UserLogin is the container passed to "GetMissingLogins"; it creates items on demand and
 * derives a login from each name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Collections;

using Wrapper;
using CommonUtils;

namespace AdminAPI.Misc.Security
{
	public class UserRightsList: DbBasicView
	{
		/// <summary>
		/// Handles returned by AddNeededPar in Init; AssignUserRights receives them and uses them
		/// to look up its DataViews.
		/// </summary>
		int m_Users;
		int m_Logins;
		int m_Groups;

		/// <summary>
		/// Kept so that a settings change can recolor the rows it created.
		/// </summary>
		AssignUserRights m_AssignUserRights;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem změnitLoginToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem změnitHesloToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem odstranitLoginToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem miGenerateLogins;


		public UserRightsList ()
		{
			InitializeComponent ();
		}


		/// <summary>
		/// Array container handed to DbXmlExecutor; its items are created lazily by Get rather than
		/// up front.
		/// </summary>
		public class UserLogin: IDbXmlArray
		{	
			public enum Type
			{
				USER = 0,
				GROUP =1
			}
			
			/// <summary>
			/// Insert starts true and becomes false only when Login is set explicitly, so an item
			/// whose login came only from GenerateLogin stays marked for insertion. Get returns
			/// null and Has returns false for any member other than Id, Name and Login.
			/// </summary>
			class UserLoginItem: IDbXmlStruct
			{
				public decimal Id;
				public string Name;
				public string Login;
				public bool Insert = true;

				public object Get (string member)
				{
					switch (member)
					{
						case "Id":
							return Id;
						case "Name":
							return Name;
						case "Login":
							return Login;
					}

					return null;
				}


				public void Set (string member, object value)
				{
					switch (member)
					{
						case "Id":
							Id = Convert.ToDecimal (value);
							break;

						case "Name":
							Name = Convert.ToString (value);
							// Order matters: setting Name overwrites Login with a generated value.
							// If Login is set after Name, the explicit value wins and Insert
							// becomes false; if Name comes after Login, the generated login
							// replaces it while Insert stays false.
							GenerateLogin ();
							break;

						case "Login":
							Login = Convert.ToString (value);
							Insert = false;
							break;
					}
				}


				/// <summary>
				/// Lowercases the name, removes every run of whitespace and dots, then passes the
				/// result to Utils.RemoveDiacritics. Example: "Jan P. Novak" becomes "jan p.
				/// novak", then "janpnovak".
				/// </summary>
				void GenerateLogin ()
				{
					Login = Utils.RemoveDiacritics(Regex.Replace (
						Name.ToLower(), @"[\s.]+", "")) ;
				}


				public bool Has (string member)
				{
					switch (member)
					{
						case "Id":
						case "Name":
						case "Login":
							return true;
					}

					return false;
				}

			}


			ArrayList m_Data;


			public UserLogin ()
			{
				m_Data = new ArrayList ();
			}


			/// <summary>
			/// Asking for the index one past the end appends a new item first, so sequential reads
			/// 0, 1, 2… build the list. Example: with Count 2, Get(2) adds and returns a new item,
			/// while Get(1) returns the existing one; Get(5) would still be out of range for the
			/// ArrayList indexer. The decimal index is cast to int, which drops any fraction.
			/// </summary>
			public object Get (decimal index)
			{
				if (m_Data.Count == (int) index)
					m_Data.Add(new UserLoginItem());

				return m_Data [(int) index];
			}


			/// <summary>
			/// Replaces an existing slot only; the index must already be below Length.
			/// </summary>
			public void Set (decimal index, object value)
			{
				m_Data [(int) index] = value;
			}


			public decimal Length
			{
				get { return m_Data.Count; }
			}

		}


		/// <summary>
		/// The AssignUserRights constructor needs the three handles, so it must run after the
		/// AddNeededPar calls. Each of the two columns gets half the control width minus 2 pixels.
		/// The password menu entry stays disabled until the SEC_PASSWORDS read started here
		/// completes and ReadDone enables it again.
		/// </summary>
		public override void Init ()
		{
			m_Users = AddNeededPar ("CCT_USERS", "", "Name,GroupId", null, "Name");
			m_Logins = AddNeededPar ("SEC_LOGINS", "", "UserName_Login,PasswId,ParentSid_Type,ParentSid_Id," +
				"Flags,Role", null, "UserName_Login");
			m_Groups = AddNeededPar ("CCT_GROUPS", "", "Name", null, "Name");

			m_AssignUserRights = new AssignUserRights (this, listView1, m_Users, m_Groups, m_Logins);
			AddAssign(m_AssignUserRights);			

			listView1.Columns[0].Width = Width / 2 - 2;
			listView1.Columns[1].Width = Width / 2 - 2;

			m_Accessor.Begin(ReadDone);
			m_Accessor.ReadRows("SEC_PASSWORDS", "");
			m_Accessor.End();

			změnitHesloToolStripMenuItem.Enabled = false;

			MainSettings.SettingsChanged += GlobalSettings_SettingsChanged;
		}

		/// <summary>
		/// Recolors only while the view is visible.
		/// </summary>
		void GlobalSettings_SettingsChanged()
		{
			if (Visible)
				m_AssignUserRights.SetItemColors();
		}

		void ReadDone()
		{
			změnitHesloToolStripMenuItem.Enabled = true;
		}

		#region GUI

		/// <summary>
		/// Publishes all four parameters in one ProvidedUpdateBegin/End batch. With exactly one row
		/// selected, LoginId is the login row's Id, or -1 when the user has no login subitem;
		/// GroupId and UserId come from the item, and both are -1 for the Admin row. With no single
		/// selection, every id is -1. NotRefresh is always "false" here, unlike SelectRow, which
		/// sets it to "true".
		/// </summary>
		private void listView1_SelectedIndexChanged(object sender, EventArgs e)
		{
			ProvidedUpdateBegin();
			
			if (listView1.SelectedItems != null)
			{
				if (listView1.SelectedItems.Count == 1)
				{
					AssignUserRights.UserItem item = (AssignUserRights.UserItem) listView1.SelectedItems[0];

					if (item.SubItems.Count > 1)
					{
						AssignUserRights.UserSubItem sub_item = (AssignUserRights.UserSubItem) item.SubItems[1];
						SetProvidedPar("LoginId", sub_item.m_Row["Id"]);				
					}
					else
						SetProvidedPar("LoginId", (decimal) -1);

					SetProvidedPar("GroupId", item.m_Value1);
					SetProvidedPar("UserId", item.m_Value);
					SetProvidedPar("NotRefresh", "false");					
				}				
				else
				{
					SetProvidedPar("GroupId", (decimal) -1);
					SetProvidedPar("UserId", (decimal) -1);
					SetProvidedPar("LoginId", (decimal) -1);
					SetProvidedPar("NotRefresh", "false");
				}
			}
			else
			{
				SetProvidedPar("GroupId", (decimal) -1);
				SetProvidedPar("UserId", (decimal) -1);
				SetProvidedPar("LoginId", (decimal) -1);
				SetProvidedPar("NotRefresh", "false");
			}

			ProvidedUpdateEnd();
		}

		/// <summary>
		/// Acts on the first selected row and only when it has a login. The password is looked up
		/// in the SEC_PASSWORDS table loaded by Init. When the login has no PasswId or no matching
		/// row exists, InsertPassword is run with the password and login id. When exactly one row
		/// matches, its Text column is overwritten as a DbSecuredColumn and committed with EndEdit;
		/// with several matches nothing is written.
		/// </summary>
		private void změnitHesloToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (listView1.SelectedItems != null)
			{
				AssignUserRights.UserItem item = (AssignUserRights.UserItem) listView1.SelectedItems[0];

				if (item.SubItems.Count > 1)
				{
					AssignUserRights.UserSubItem sub_item = (AssignUserRights.UserSubItem) item.SubItems[1];
					decimal login_id = (decimal) sub_item.m_Row["Id"];

					DbDataTable table = (DbDataTable) m_Accessor.GetTable ("SEC_PASSWORDS");
					if (table == null)
						return;

					Wrapper.DbStdName name = new Wrapper.DbStdName();
					if (name.ShowDialog (false, "","RIGHTS_CHANGE_PASS", "RIGHTS_PASSWD") == DialogResult.OK)
					{
						string pswd = name.textBox1.Text;
					
						DataRow[] rows = sub_item.m_Row.IsNull ("PasswId") ? new DataRow[0] :
							table.Select ("Id=" + sub_item.m_Row["PasswId"].ToString());
						if (rows.Length == 0)
							DbXmlExecutor.Execute ("InsertPassword", null, pswd, login_id);
						else if (rows.Length == 1)
						{
							rows [0]["Text"] = (DbSecuredColumn) pswd;
							rows [0].EndEdit();
						}
					}
				}	
			}			
		}

		#endregion

		/// <summary>
		/// Enables entries from the first selected row. Change password needs a login subitem.
		/// Change/create login needs a real user, because m_Value is -1 for the Admin row. Remove
		/// needs both a real user and a login. Example: a user without a login shows "create login"
		/// and has password change and remove disabled.
		/// </summary>
		private void contextMenuStrip1_Opening (object sender, System.ComponentModel.CancelEventArgs e)
		{
			AssignUserRights.UserItem item = null;

			if (listView1.SelectedItems.Count > 0)
				item = (AssignUserRights.UserItem) listView1.SelectedItems[0];

			změnitHesloToolStripMenuItem.Enabled = item != null && listView1.SelectedItems [0].SubItems.Count > 1;
			změnitLoginToolStripMenuItem.Enabled = item != null && item.m_Value.Equals ((decimal) -1) == false;

			if (item != null && item.m_Value.Equals ((decimal) -1) == false && listView1.SelectedItems [0].SubItems.Count > 1)
				změnitLoginToolStripMenuItem.Text = National.GetText ("RIGHTS_CHANGE_LOGIN");
			else
				změnitLoginToolStripMenuItem.Text = National.GetText ("RIGHTS_CREATE_LOGIN");

			odstranitLoginToolStripMenuItem.Enabled = item != null &&  item.m_Value.Equals ((decimal) -1) == false && listView1.SelectedItems [0].SubItems.Count > 1;
		}

		/// <summary>
		/// An existing login is renamed or re-roled in place; otherwise a new login is created for
		/// the selected user. In the roles list, index 5 is USER, the default for creation.
		/// </summary>
		private void změnitLoginToolStripMenuItem_Click (object sender, EventArgs e)
		{
			if (listView1.SelectedItems != null)
			{
				AssignUserRights.UserItem item = (AssignUserRights.UserItem) listView1.SelectedItems[0];
					AssignUserRights.UserSubItem sub_item = null;
				if (item.SubItems.Count > 1)
					sub_item = (AssignUserRights.UserSubItem) item.SubItems[1];

				List<AdminAPI.CC.Add.CCAddNameTypeItem> roles = new List<AdminAPI.CC.Add.CCAddNameTypeItem>();
				roles.Add (new AdminAPI.CC.Add.CCAddNameEnumItem ("USERS_VICE_ADMIN", "VICE_ADMIN"));
				roles.Add (new AdminAPI.CC.Add.CCAddNameEnumItem ("USERS_MANAGER", "MANAGER"));
				roles.Add (new AdminAPI.CC.Add.CCAddNameEnumItem ("USERS_SUPER", "SUPER"));
				roles.Add (new AdminAPI.CC.Add.CCAddNameEnumItem ("USERS_VICE_SUPER", "VICE_SUPER"));
				roles.Add (new AdminAPI.CC.Add.CCAddNameEnumItem ("USERS_VICE_MANAGER", "VICE_MANAGER"));
				roles.Add (new AdminAPI.CC.Add.CCAddNameEnumItem ("USERS_USER", "USER"));

				if (item.SubItems.Count > 1)
				{
					// Preselects the role that matches the row's Role value, falling back to index
					// 0 (VICE_ADMIN) when none matches.
					int cur_index = 0;
					int index = 0;
					foreach (AdminAPI.CC.Add.CCAddNameEnumItem i in roles)
					{
						if (sub_item.m_Row["Role"].Equals (i.m_Value))
						{
							cur_index = index;
							break;
						}
						index++;
					}

					AdminAPI.CC.Add.AddNameType name = new AdminAPI.CC.Add.AddNameType (roles, "RIGHTS_CHANGE_LOGIN", "RIGHTS_LOGIN", cur_index);
					name.textBox1.Regexp = @"^[a-zA-Z0-9 ]*$";
					name.textBox1.Text = sub_item.Text;
					bool is_national_error = false;
					string error_name = sub_item.Text;

					// Shows the dialog again, flagged with the conflicting name, while another
					// login row with a different Id already uses that name; keeping the login's
					// own current name passes. Cancelling returns with nothing changed.
					do
					{
						if (name.ShowDialog (is_national_error, error_name) != DialogResult.OK)
							return;

						is_national_error = false;

						DbDataTable table = (DbDataTable) m_Accessor.GetTable("SEC_LOGINS");
						if (table == null)
							return;

						DataRow[] rows = table.Select ("UserName_Login='" + name.textBox1.Text + "'");
						if (rows == null)
							return;

						foreach (DataRow r in rows)
						{
							if ((decimal) r["Id"] != (decimal) sub_item.m_Row["Id"])
							{
								is_national_error = true;
								error_name = name.textBox1.Text;
							}
						}
					}
					while (is_national_error);

					// The edits go directly into the SEC_LOGINS row and EndEdit commits them to
					// the table.
					sub_item.m_Row ["Role"] = ((AdminAPI.CC.Add.CCAddNameEnumItem) name.comboBox1.SelectedItem).m_Value;
					sub_item.m_Row ["UserName_Login"] = name.textBox1.Text;
					sub_item.m_Row.EndEdit();

					return;
				}				

				AddLoginPaswd name1 = new AddLoginPaswd (roles, "RIGHTS_CREATE_LOGIN", "RIGHTS_LOGIN", 5);
				name1.textBox1.Regexp = @"^[a-zA-Z0-9 ]*$";

				bool is_national_error1 = false;
				string error_name1 = name1.textBox1.Text;

				// Any existing row with the name counts as a conflict here, since there is no own
				// row to exclude.
				do
				{
					if (name1.ShowDialog (is_national_error1, error_name1) != DialogResult.OK)
						return;

					is_national_error1 = false;

					DbDataTable table = (DbDataTable) m_Accessor.GetTable("SEC_LOGINS");
					if (table == null)
						return;

					DataRow[] rows = table.Select ("UserName_Login='" + name1.textBox1.Text + "'");
					if (rows == null)
						return;

					if (rows.Length > 0)
					{
						is_national_error1 = true;
						error_name1 = name1.textBox1.Text;
					}
				}
				while (is_national_error1);

				// Sends the name, role and user id, plus the password only when the dialog reports
				// one was set.
				if (name1.PasswordSet)
					DbXmlExecutor.Execute ("InsertLoginAndPasswd", null, name1.textBox1.Text,
							((AdminAPI.CC.Add.CCAddNameEnumItem) name1.comboBox1.SelectedItem).m_Value, 
							(decimal) item.m_Value, name1.Password);
				else
					DbXmlExecutor.Execute ("InsertLogin", null, name1.textBox1.Text,
							((AdminAPI.CC.Add.CCAddNameEnumItem) name1.comboBox1.SelectedItem).m_Value, 
							(decimal) item.m_Value);
			}
		}

		/// <summary>
		/// Rows without a login return without doing anything; otherwise DeleteLogin is run with
		/// the login row's Id.
		/// </summary>
		private void odstranitLoginToolStripMenuItem_Click (object sender, EventArgs e)
		{
			if (listView1.SelectedItems != null && listView1.SelectedItems.Count > 0)
			{
				AssignUserRights.UserItem item = (AssignUserRights.UserItem) listView1.SelectedItems[0];
					AssignUserRights.UserSubItem sub_item = null;
				if (item.SubItems.Count > 1)
					sub_item = (AssignUserRights.UserSubItem) item.SubItems[1];
				else
					return;

				DbXmlExecutor.Execute ("DeleteLogin", null, (decimal) sub_item.m_Row ["Id"]);
			}
		}


		/// <summary>
		/// Detaches the selection handler so that selecting from code does not publish the -1 or
		/// "false" parameters; the handler is reattached at the end. Only the group whose Name
		/// equals group_id is searched ("-1" is the Admin group). Within it, the item with a
		/// matching login Id is selected and every other item with a login is deselected, and only
		/// NotRefresh "true" is published. The search stops after the first matching group.
		/// </summary>
		public void SelectRow (string group_id, decimal login_id)
		{
			listView1.SelectedIndexChanged -= listView1_SelectedIndexChanged;

			foreach (ListViewGroup g in listView1.Groups)
			{
				if (g.Name == group_id)
				{
					foreach (ListViewItem it in g.Items)
					{
						if (it.SubItems.Count >= 2)
						{
							AssignUserRights.UserSubItem s = (AssignUserRights.UserSubItem) it.SubItems[1];
							if ((decimal) s.m_Row["Id"] == login_id)
							{
								it.Selected = true;
								it.EnsureVisible ();
								ProvidedUpdateBegin();
								SetProvidedPar("NotRefresh", "true");
								ProvidedUpdateEnd();
							}
							else
								it.Selected = false;
						}
					}

					break;
				}
			}
				
			listView1.SelectedIndexChanged += listView1_SelectedIndexChanged;
		}


		/// <summary>
		/// BeginUpdate is paired with the EndUpdate in UpdateDone, which runs as the command's
		/// completion callback.
		/// </summary>
		private void miGenerateLogins_Click (object sender, EventArgs e)
		{
			BeginUpdate();

			DbXmlExecutor.Execute ("GetMissingLogins", UpdateDone, new UserLogin());
		}


		void UpdateDone (DbXmlTask t)
		{
			EndUpdate();
		}


		protected override void Dispose (bool disposing)
		{
			if (disposing && components != null)
				components.Dispose ();

			base.Dispose (disposing);
		}


		private void InitializeComponent ()
		{
			this.components = new System.ComponentModel.Container();
			// Placeholder group; SetData clears all groups before adding its own.
			System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("ListViewGroup", System.Windows.Forms.HorizontalAlignment.Left);
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.změnitLoginToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.změnitHesloToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.odstranitLoginToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.miGenerateLogins = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeader1,
				this.columnHeader2});
			this.listView1.ContextMenuStrip = this.contextMenuStrip1;
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.FullRowSelect = true;
			listViewGroup1.Header = "ListViewGroup";
			listViewGroup1.Name = "listViewGroup1";
			this.listView1.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
				listViewGroup1});
			this.listView1.HideSelection = false;
			this.listView1.Location = new System.Drawing.Point(0, 0);
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(201, 435);
			this.listView1.TabIndex = 0;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Tag = "RIGHTS_USER";
			this.columnHeader1.Text = "Uživatel";
			this.columnHeader1.Width = 90;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Tag = "RIGHTS_LOGIN";
			this.columnHeader2.Text = "Login";
			this.columnHeader2.Width = 90;
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.změnitLoginToolStripMenuItem,
				this.změnitHesloToolStripMenuItem,
				this.odstranitLoginToolStripMenuItem,
				this.toolStripSeparator1,
				this.miGenerateLogins});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(179, 120);
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			// 
			// změnitLoginToolStripMenuItem
			// 
			this.změnitLoginToolStripMenuItem.Name = "změnitLoginToolStripMenuItem";
			this.změnitLoginToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
			this.změnitLoginToolStripMenuItem.Tag = "RIGHTS_CHANGE_LOGIN";
			this.změnitLoginToolStripMenuItem.Text = "Změnit login";
			this.změnitLoginToolStripMenuItem.Click += new System.EventHandler(this.změnitLoginToolStripMenuItem_Click);
			// 
			// změnitHesloToolStripMenuItem
			// 
			this.změnitHesloToolStripMenuItem.Name = "změnitHesloToolStripMenuItem";
			this.změnitHesloToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
			this.změnitHesloToolStripMenuItem.Tag = "RIGHTS_CHANGE_PASS";
			this.změnitHesloToolStripMenuItem.Text = "Změnit heslo";
			this.změnitHesloToolStripMenuItem.Click += new System.EventHandler(this.změnitHesloToolStripMenuItem_Click);
			// 
			// odstranitLoginToolStripMenuItem
			// 
			this.odstranitLoginToolStripMenuItem.Name = "odstranitLoginToolStripMenuItem";
			this.odstranitLoginToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
			this.odstranitLoginToolStripMenuItem.Tag = "RIGHTS_REMOVE_LOGIN";
			this.odstranitLoginToolStripMenuItem.Text = "Odstranit login";
			this.odstranitLoginToolStripMenuItem.Click += new System.EventHandler(this.odstranitLoginToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(175, 6);
			// 
			// miGenerateLogins
			// 
			this.miGenerateLogins.Name = "miGenerateLogins";
			this.miGenerateLogins.Size = new System.Drawing.Size(178, 22);
			this.miGenerateLogins.Tag = "RIGHTS_GENERATE_LOGINS";
			this.miGenerateLogins.Text = "Vygenerovat loginy";
			this.miGenerateLogins.Click += new System.EventHandler(this.miGenerateLogins_Click);
			// 
			// UserRightsList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.listView1);
			this.Name = "UserRightsList";
			this.Size = new System.Drawing.Size(201, 435);
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}


	/// <summary>
	/// Rebuilds the ListView from the groups, users and logins tables. The constructor keeps the
	/// values AddPar returns, and SetData passes them to GetPar.
	/// </summary>
	public class AssignUserRights: DbAssignCommon
	{			
		int	m_Users;
		int	m_Groups;		
		int	m_Logins;		

		ListView m_ListView;


		public AssignUserRights (DbBasicView view, ListView list, int users, int groups, int logins):
			base (view)
		{
			m_Groups = AddPar (groups, true, 
				new DbAssignColumn ("Name", typeof (string))
				);

			m_Users = AddPar (users, true, 
				new DbAssignColumn ("Name", typeof (string)),
				new DbAssignColumn ("GroupId", typeof (decimal))
				);

			m_Logins = AddPar (logins, true, 
				new DbAssignColumn ("UserName_Login", typeof (string)),
				new DbAssignColumn ("PasswId", typeof (decimal)),
				new DbAssignColumn ("ParentSid_Type", typeof (string)),
				new DbAssignColumn ("ParentSid_Id", typeof (decimal)),
				new DbAssignColumn ("Role", typeof (string))
				);
			
			m_ListView = list;
		}	


		/// <summary>
		/// Remembers the selected user, then clears the list. It returns early, leaving the list
		/// empty, when groups or logins are unavailable or when no login row named Admin with Id 1
		/// exists. Otherwise it adds an Admin group ("-1") and one group per CCT_GROUPS row, named
		/// by Id, and places each user, sorted by Name, into the group whose Name equals its
		/// GroupId.
		/// </summary>
		public override void SetData (SetDataEvent e)
		{
			UserItem last_item = null;
			UserItem selected_item = null;

			if (m_ListView.SelectedItems != null && m_ListView.SelectedItems.Count > 0)
				last_item = (UserItem) m_ListView.SelectedItems [0];

			m_ListView.Groups.Clear();
			m_ListView.Items.Clear();

			DataView pv_groups = GetPar (m_Groups);
			if (pv_groups == null)
				return;

			UserItem item = null;

			ListViewGroup user_group = new ListViewGroup ();
			user_group.Header = "Admin";
			user_group.Name = "-1";
			// Built with role ADMIN, so SetItemColor first applies the admin preference color; the
			// red set below then replaces it until SetItemColors runs again.
			item = new UserItem ("Admin", (decimal) -1, (decimal) -1, false, "ADMIN");

			DataView pv_admin_logins = GetPar (m_Logins);
			if (pv_admin_logins == null)
				return;

			DataRow [] admin_rows = pv_admin_logins.Table.Select ("UserName_Login='Admin' AND Id=1");
			if (admin_rows.Length < 1)
				return;
			UserSubItem sub_item = new UserSubItem ("Admin", admin_rows[0], false);

			item.ForeColor = Color.Red;
			sub_item.ForeColor = Color.Red;

			item.SubItems.Add (sub_item);
			
			item.Group = user_group;
			m_ListView.Groups.Add (user_group);
			m_ListView.Items.Add (item);

			// With no groups, only the Admin row is shown and users are skipped.
			DataRow [] rows = pv_groups.Table.Select ();
			if (rows.Length == 0)
				return;

			foreach (DataRow row in rows)
			{
				ListViewGroup group = new ListViewGroup ();
				group.Header = (string) row [pv_groups.Table.Columns.IndexOf ("Name")];
				group.Name = row [pv_groups.Table.Columns.IndexOf ("Id")].ToString ();
				m_ListView.Groups.Add (group);
			}				

			DataView pv_users = GetPar (m_Users);
			if (pv_users == null)
				return;

			DataRow [] rows1 = pv_users.Table.Select (null, "Name");
			foreach (DataRow row in rows1)
			{
				DataView pv_logins = GetPar (m_Logins);
				if (pv_logins == null)
					continue;

				// Only logins whose ParentSid_Type is USER and whose id points at this user are
				// considered.
				DataRow [] rows2 = pv_logins.Table.Select ("ParentSid_Type='USER' AND ParentSid_Id=" + row ["Id"].ToString());

				foreach (ListViewGroup g in m_ListView.Groups)
				{
					// A user whose GroupId matches no group is not shown.
					if (g.Name == row["GroupId"].ToString())
					{
						item = new UserItem ((string) row ["Name"], row ["Id"], row ["GroupId"], false, "");

						item.Group = g;

						// A login subitem and role color are added only when exactly one login row
						// matches; with zero or several matches, the row shows the user alone with
						// an empty role and black text.
						if (rows2.Length == 1)
						{
							item.SetRole ((string) rows2 [0] ["Role"]);
							sub_item = new UserSubItem ((string) rows2[0] ["UserName_Login"], rows2[0], false);
							item.SubItems.Add (sub_item);
						}
						
						m_ListView.Items.Add (item);

						// Reselects the previously selected user by comparing user Id.
						if (last_item != null && item.m_Value.Equals (last_item.m_Value))
						{
							item.Selected = true;
							selected_item = item;
						}
					}
				}									
			}		


			if (selected_item != null)
				selected_item.EnsureVisible();

		}

		/// <summary>
		/// Recolors each UserItem from its stored role, including the Admin row, which then loses
		/// its red; subitem colors are left unchanged.
		/// </summary>
		public void SetItemColors()
		{
			for (int i = 0; i < m_ListView.Items.Count; i++)
				if (m_ListView.Items[i] is UserItem)
					((UserItem)m_ListView.Items[i]).SetItemColor();

			m_ListView.Refresh();
		}

		/// <summary>
		/// m_Value holds the user Id (or -1 for Admin) and m_Value1 the group Id; both are the raw
		/// row values, so callers cast or compare them as objects.
		/// </summary>
		public class UserItem: ListViewItem, INational
		{
			bool m_IsNational;
			public object m_Value;
			public object m_Value1;
			string m_Text;
			string m_Role;

			public UserItem (string text, object value, object value1, bool is_national, string role)
			{
				m_IsNational = is_national;
				m_Value = value;
				m_Value1 = value1;
				m_Text = text;
				ForeColor = Color.Black;
				if (m_IsNational)
					Text = National.GetText (m_Text);
				else
					Text = m_Text;
				m_Role = role;
				SetItemColor();
			}

			public void SetRole (string role)
			{
				m_Role = role;
				SetItemColor();
			}

			/// <summary>
			/// Maps the role to an ARGB integer from user preferences, where the high byte is
			/// alpha. NOBODY, an empty role and any unknown role give black.
			/// </summary>
			public void SetItemColor()
			{
				switch (m_Role)
				{
					case "ADMIN":
						ForeColor = Color.FromArgb((int)Main.m_UserPref.m_LoginLocors.m_Admin);
						break;
					case "VICE_ADMIN":
						ForeColor = Color.FromArgb((int)Main.m_UserPref.m_LoginLocors.m_ViceAdmin);
						break;
					case "MANAGER":
						ForeColor = Color.FromArgb((int)Main.m_UserPref.m_LoginLocors.m_Manager);
						break;
					case "VICE_MANAGER":
						ForeColor = Color.FromArgb((int)Main.m_UserPref.m_LoginLocors.m_ViceManager);
						break;
					case "SUPER":
						ForeColor = Color.FromArgb((int)Main.m_UserPref.m_LoginLocors.m_Super);
						break;
					case "VICE_SUPER":
						ForeColor = Color.FromArgb((int)Main.m_UserPref.m_LoginLocors.m_ViceSuper);
						break;
					case "NOBODY":
						ForeColor = Color.Black;
						break;
					case "USER":
						ForeColor = Color.FromArgb((int)Main.m_UserPref.m_LoginLocors.m_User);
						break;
					default:
						ForeColor = Color.Black;
						break;
				}
			}

			#region INational Members

			/// <summary>
			/// Rebuilds Text from the stored m_Text, translating it only when the item was created
			/// as national.
			/// </summary>
			public void ChangeLanguage ()
			{
				if (m_IsNational)
					Text = National.GetText (m_Text);
				else
					Text = m_Text;		
			}

			#endregion
		}


		/// <summary>
		/// m_Row is the SEC_LOGINS row behind the login; the menu handlers read Id, PasswId and
		/// Role from it and edit it in place.
		/// </summary>
		public class UserSubItem: ListViewItem.ListViewSubItem, INational
		{
			bool m_IsNational;
			public DataRow m_Row;
			string m_Text;

			public UserSubItem (string text, DataRow row, bool is_national)
			{
				m_IsNational = is_national;
				m_Row = row;
				m_Text = text;

				if (m_IsNational)
					Text = National.GetText (m_Text);
				else
					Text = m_Text;
			}


			#region INational Members

			public void ChangeLanguage ()
			{
				if (m_IsNational)
					Text = National.GetText(m_Text);
				else
					Text = m_Text;
			}

			#endregion
		}
	}
}
