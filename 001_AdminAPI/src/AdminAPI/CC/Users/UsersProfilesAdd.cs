/*
 * Modal dialog that either names one new profile or copies profiles from another user. The
 * constructor groups undeleted CCT_USER_PROFILES rows by Users_ParentTabId, leaving out the given
 * user. It then fills the combo with a "none" entry followed by one item per user found in
 * CCT_USERS. checkBox1 switches between the name mode and the copy mode, and CreateOne and
 * EtalonProfiles report the result. In both lists index 0 is a placeholder ("none" or "all"), so
 * loops start at 1. The static m_LastUserId and m_LastCheckedProfiles carry the choice into the
 * next dialog: the constructor and Shown restore it, and closing in name mode clears it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CommonUtils;

namespace AdminAPI.CC.Users
{
	public partial class UsersProfilesAdd : Wrapper.DbModalForm
	{
		/// <summary>
		/// Key that stands in m_LastCheckedProfiles for the "all" entry at list index 0.
		/// </summary>
		private const decimal AllProfilesKey = decimal.MaxValue;

		private Wrapper.DbAccessor m_Accessor;

		public bool CreateOne
		{
			get { return !this.checkBox1.Checked; }
		}

		public DataRow[] EtalonProfiles
		{
			get
			{
				DataRow[] profiles;
				List<DataRow> rows = new List<DataRow>();

				// Name mode yields null. Starting at 1 skips "all", so only individually checked
				// profile rows are returned, which may be an empty array.
				if (!this.checkBox1.Checked)
					return null;

				for (int i = 1; i < this.lstProfiles.Items.Count; i++)
				{
					if (!this.lstProfiles.GetItemChecked(i))
						continue;

					rows.Add((this.lstProfiles.Items[i] as ProfileListItem).m_Row);
				}

				profiles = rows.ToArray();
				return profiles;
			}
		}

		public UsersProfilesAdd()
		{
			InitializeComponent();
		}

		public UsersProfilesAdd(Wrapper.DbAccessor Accessor, decimal UserId):
			this()
		{
			int i;
			List<DataRow> list;
			Dictionary<decimal, List<DataRow>> users;
			DataRow[] rows;

			// A null accessor returns before the combo handler is attached, so the lists stay
			// empty.
			if (Accessor == null)
				return;

			this.m_Accessor = Accessor;

			Wrapper.DbDataTable table = m_Accessor.GetTable("CCT_USER_PROFILES");
			if (table == null) return;

			Wrapper.DbDataTable tableUsers = m_Accessor.GetTable("CCT_USERS");
			if (tableUsers == null)
				return;

			users = new Dictionary<decimal, List<DataRow>>();
			// Groups rows by parent user; for example, parents 5, 5 and 7 with UserId 7 give one
			// entry, 5, holding two rows.
			foreach (DataRow row in table.Rows)
			{
				if (row.RowState == DataRowState.Deleted)
					continue;

				decimal typDuvodu = (decimal)row["Users_ParentTabId"];
				if (typDuvodu == UserId) continue;
				if (users.TryGetValue(typDuvodu, out list))
					list.Add(row);
				else
				{
					list = new List<DataRow>();
					list.Add(row);

					users.Add((decimal)row["Users_ParentTabId"], list);
				}
			}

			this.cbxUser.Items.Add(National.GetText("COMMON_NONE"));

			foreach (decimal key in users.Keys)
			{
				// Users with no "Id=key" row in CCT_USERS are left out of the combo.
				rows = tableUsers.Select("Id=" + key.ToString());
				if (rows != null && rows.Length > 0)
				{
					list = null;
					users.TryGetValue(key, out list);
					this.cbxUser.Items.Add(new UserListItem((string)rows[0]["Name"], 
						(decimal)rows[0]["Id"],
						list));
				}
			}

			// Restores the remembered user. Checking checkBox1 enables the controls, and
			// FillProfiles(null) lists every profile as checked without touching the static list.
			// With no match the selection falls back to "none".
			if (m_LastUserId > -1m)
			{
				this.checkBox1.Checked = true;

				for (i = 1; i < cbxUser.Items.Count; i++)
				{
					if ((cbxUser.Items[i] as UserListItem).m_Id == m_LastUserId)
					{
						cbxUser.SelectedIndex = i;
						break;
					}
				}

				FillProfiles(null);

				if (this.cbxUser.SelectedItem == null)
					this.cbxUser.SelectedIndex = 0;
			}
			else
				this.cbxUser.SelectedIndex = 0;

			// Attached only after the restore, so the selection set above does not reset the
			// remembered state.
			this.cbxUser.SelectedIndexChanged += new EventHandler(cbxUser_SelectedIndexChanged);
			SolveEnabled();
		}

		/// <summary>
		/// Static, so shared by all instances and kept between dialogs.
		/// </summary>
		private static decimal m_LastUserId = -1m;
		private static List<decimal> m_LastCheckedProfiles = new List<decimal>();

		private void cbxUser_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (CommonUtils.National.m_ChangingList)
				return;

			// A new user choice discards the remembered checks. Choosing "none" leaves only
			// AllProfilesKey in the list and m_LastUserId at -1.
			m_LastUserId = -1m;
			m_LastCheckedProfiles.Clear();

			if (this.cbxUser.SelectedItem == null) return;
			this.lstProfiles.Items.Clear();

			if (this.cbxUser.SelectedItem is UserListItem)
			{
				m_LastUserId = (cbxUser.SelectedItem as UserListItem).m_Id;
				FillProfiles(m_LastCheckedProfiles);
			}

			m_LastCheckedProfiles.Add(AllProfilesKey);

			// Makes sure each listed profile key appears once; FillProfiles has normally added
			// them already.
			for (int i = 1; i < lstProfiles.Items.Count; i++)
			{
				decimal id = (decimal)(lstProfiles.Items[i] as ProfileListItem).m_Row["Users_KeyId"];
				if (m_LastCheckedProfiles.IndexOf(id) > -1)
					continue;

				m_LastCheckedProfiles.Add(id);
			}

			SolveEnabled();
		}

		/// <summary>
		/// Adds "all" at index 0, then one checked item per row of the selected user, and appends
		/// each Users_KeyId to checked_list when one is given.
		/// </summary>
		private void FillProfiles(List<decimal> checked_list)
		{
			if (this.cbxUser.SelectedItem == null)
				return;

			List<DataRow> rows = (this.cbxUser.SelectedItem as UserListItem).Rows;

			lstProfiles.Items.Add(National.GetText("COMMON_ALL2"), true);

			foreach (DataRow row in rows)
			{
				this.lstProfiles.Items.Add(new ProfileListItem((string)row["Name"], row), true);
				if (checked_list != null)
					checked_list.Add((decimal)row["Users_KeyId"]);
			}
		}

		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			// Chained assignment gives all four controls the checkbox state, and the name controls
			// get the opposite.
			this.lstProfiles.Enabled = this.cbxUser.Enabled = this.label3.Enabled = this.label4.Enabled =
				this.checkBox1.Checked;
			this.txtName.Enabled = this.label1.Enabled = !this.checkBox1.Checked;

			SolveEnabled();
		}

		/// <summary>
		/// ItemCheck fires before the state changes, and e.NewValue is the incoming state. The
		/// toggled item is taken from SelectedIndex. The handler detaches itself so its own
		/// SetItemChecked calls do not re-enter, and it is reattached at the end.
		/// </summary>
		private void lstProfiles_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (this.lstProfiles.SelectedItem == null)
				return;

			this.lstProfiles.ItemCheck -= new ItemCheckEventHandler(lstProfiles_ItemCheck);

			// Checking "all" checks every profile and records each key plus AllProfilesKey.
			if ((lstProfiles.SelectedIndex == 0) && (e.NewValue == CheckState.Checked))
			{
				// checked All
				for (int i = 1; i < lstProfiles.Items.Count; i++)
				{
					decimal id = (decimal)(lstProfiles.Items[i] as ProfileListItem).m_Row["Users_KeyId"];
					if (m_LastCheckedProfiles.IndexOf(id) < 0)
						m_LastCheckedProfiles.Add(id);

					this.lstProfiles.SetItemChecked(i, true);

					if (m_LastCheckedProfiles.IndexOf(AllProfilesKey) < 0)
						m_LastCheckedProfiles.Add(AllProfilesKey);
				}
			}
			else if ((lstProfiles.SelectedIndex != 0) && (e.NewValue == CheckState.Unchecked))
			{
				// uncheck single
				lstProfiles.SetItemChecked(0, false);
				// Unchecking one profile also unchecks "all", so both keys are removed.
				m_LastCheckedProfiles.Remove(AllProfilesKey);
				decimal id = (decimal)(lstProfiles.SelectedItem as ProfileListItem).m_Row["Users_KeyId"];
				m_LastCheckedProfiles.Remove(id);
			}
			else
			{
				// check state changed
				if (lstProfiles.SelectedItem != null && lstProfiles.SelectedItem is string)
					SolveLastChecked(e.NewValue == CheckState.Checked, AllProfilesKey);
				else
				{
					// Covers unchecking "all" or checking one profile: only that key changes, and
					// the other items keep their marks.
					decimal id = (decimal)(lstProfiles.SelectedItem as ProfileListItem).m_Row["Users_KeyId"];
					SolveLastChecked(e.NewValue == CheckState.Checked, id);
				}
			}

			this.lstProfiles.ItemCheck += new ItemCheckEventHandler(lstProfiles_ItemCheck);
			SolveEnabled();
		}

		/// <summary>
		/// Adds v when b is true and v is absent, and removes v when b is false and v is present,
		/// so the list holds no duplicates.
		/// </summary>
		private void SolveLastChecked(bool b, decimal v)
		{
			if (b)
			{
				if (m_LastCheckedProfiles.IndexOf(v) > -1)
					return;

				m_LastCheckedProfiles.Add(v);
			}
			else
			{
				if (m_LastCheckedProfiles.IndexOf(v) < 0)
					return;

				m_LastCheckedProfiles.Remove(v);
			}
		}

		/// <summary>
		/// In copy mode OK needs a real user (index above 0); in name mode it needs a non-empty
		/// name.
		/// </summary>
		private void SolveEnabled()
		{
			if (checkBox1.Checked)
				this.button1.Enabled = (this.cbxUser.SelectedIndex > 0);
			else
				this.button1.Enabled = (this.txtName.Text.Length > 0);
		}

		private void txtName_TextChanged(object sender, EventArgs e)
		{
			SolveEnabled();
		}

		private void UsersProfilesAdd_Shown(object sender, EventArgs e)
		{
			// Runs only when a user is remembered. It replaces the all-checked marks set by
			// FillProfiles with the remembered ones. With no item selected yet, the ItemCheck
			// handler returns at once.
			if (m_LastUserId < ((decimal)0))
				return;

			for (int i = 0; i < lstProfiles.Items.Count; i++)
			{
				object item = lstProfiles.Items[i];
				bool b;

				if (item is ProfileListItem)
				{
					int i1;
					ProfileListItem obj = item as ProfileListItem;
					i1 = m_LastCheckedProfiles.IndexOf((decimal)obj.m_Row["Users_KeyId"]);
					b = (i1 > -1);
				}
				else
				{
					if (item is string)
						b = (m_LastCheckedProfiles.IndexOf(AllProfilesKey) > -1);
					else
						continue;
				}

				lstProfiles.SetItemChecked(i, b);
			}
		}

		/// <summary>
		/// Copy mode keeps the state for the next dialog, and name mode clears it.
		/// </summary>
		private void UsersProfilesAdd_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (checkBox1.Checked)
				return;

			m_LastUserId = -1m;
			m_LastCheckedProfiles.Clear();
		}

		/// <summary>
		/// Combo entry carrying a user's Id and the profile rows grouped for that user; AddRow
		/// creates the list on first use.
		/// </summary>
		class UserListItem : StdListItem
		{
			private List<DataRow> m_Rows;
			public decimal m_Id;

			public List<DataRow> Rows
			{
				get { return m_Rows; }
			}

			public UserListItem(string Text, decimal Id, List<DataRow> Rows):
			    base(Text)
			{
			    this.m_Rows = Rows;
				this.m_Id = Id;
			}

			public void AddRow(DataRow Row)
			{
				if (m_Rows == null)
					this.m_Rows = new List<DataRow>();

				m_Rows.Add(Row);
			}
		}

		/// <summary>
		/// List entry holding its source row, read for Users_KeyId and returned by EtalonProfiles.
		/// </summary>
		class ProfileListItem : StdListItem
		{
			public DataRow m_Row;

			public ProfileListItem(string Text, DataRow Row):
				base(Text)
			{
				m_Row = Row;
			}
		}
	}
}
