using System.Drawing;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;

namespace AdminAPI.Misc.Security
{
	/// <summary>
	/// Logins and rights: users with their logins on the left (UserRightsList), and on the right
	/// the login type of the selected login and the assistant rights of the users of its group.
	/// </summary>
	public class UserRightsMain : DbBasicView
	{
		/// <summary>
		/// What the rights pages are built over: the users and groups parameters, the user's name
		/// and group columns, the group's name and parent columns, the id columns of both, and
		/// whether users are listed by group and whether the Admin login is shown.
		/// </summary>
		public class Def
		{
			public DbNeededParDef m_Users;
			public DbNeededParDef m_Groups;
			public string m_UserName;
			public string m_UserGroupId;
			public string m_GroupName;
			public string m_GroupParentId;
			public string m_UserId;
			public string m_GroupId;
			public bool m_ByGroups;
			public bool m_ShowAdmin;

			public Def(DbNeededParDef users, DbNeededParDef groups, string user_name, string user_group_id,
				string group_name, string group_parent_id, string user_id, string group_id, bool by_groups, bool show_admin)
			{
				m_Users = users;
				m_Groups = groups;
				m_UserName = user_name;
				m_UserGroupId = user_group_id;
				m_GroupName = group_name;
				m_GroupParentId = group_parent_id;
				m_UserId = user_id;
				m_GroupId = group_id;
				m_ByGroups = by_groups;
				m_ShowAdmin = show_admin;
			}
		}

		private System.ComponentModel.IContainer components = null;
		private SplitContainer splitContainer1;
		private UserRightsList userRightsList1;
		private UserRightsProp userRightsProp1;

		public UserRightsMain()
		{
			InitializeComponent();
			// The rights view gets the list as its parameter, so a row chosen in the rights grid
			// selects the same login in the list.
			userRightsList1.AddChildView(userRightsProp1, userRightsList1);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			splitContainer1 = new SplitContainer();
			userRightsList1 = new UserRightsList();
			userRightsProp1 = new UserRightsProp();
			splitContainer1.Panel1.SuspendLayout();
			splitContainer1.Panel2.SuspendLayout();
			splitContainer1.SuspendLayout();
			SuspendLayout();
			splitContainer1.Dock = DockStyle.Fill;
			splitContainer1.FixedPanel = FixedPanel.Panel1;
			splitContainer1.Name = "splitContainer1";
			splitContainer1.Panel1.Controls.Add(userRightsList1);
			splitContainer1.Panel2.Controls.Add(userRightsProp1);
			splitContainer1.Size = new Size(604, 474);
			splitContainer1.SplitterDistance = 201;
			userRightsList1.Dock = DockStyle.Fill;
			userRightsList1.Name = "userRightsList1";
			userRightsProp1.Dock = DockStyle.Fill;
			userRightsProp1.Name = "userRightsProp1";
			AutoScaleDimensions = new SizeF(6F, 13F);
			Controls.Add(splitContainer1);
			Name = "UserRightsMain";
			Size = new Size(604, 474);
			splitContainer1.Panel1.ResumeLayout(false);
			splitContainer1.Panel2.ResumeLayout(false);
			splitContainer1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}

	/// <summary>
	/// The read/write assistant rights (SEC_RIGHTS, object type ASSWINGRP) of every user with a
	/// login in the group chosen in the list; the login of the chosen grid row (LoginIdLogin) goes
	/// on to the login type view.
	/// </summary>
	public class UserRightsProp : DbBasicView
	{
		private System.ComponentModel.IContainer components = null;
		private UserLoginTypeProp loginType1;
		private DoubleHeaderDataGridView gridRights;

		public UserRightsProp()
		{
			InitializeComponent();
			AddChildView(loginType1);
		}

		public override void Init()
		{
			AddProvidedParFromParent("GroupId", "UserId", "LoginId", "NotRefresh");
			int rights = AddNeededPar("SEC_RIGHTS", "", "AccessKey_Sid_Type,AccessKey_Sid_Id,AccessKey_Oid_Type,AccessKey_Oid_Id," +
				"AccessMask_Allowed,AccessMask_Denied");
			int users = AddNeededPar("CCT_USERS", "", "Name,GroupId", null, "Name");
			int logins = AddNeededPar("SEC_LOGINS", "", "UserName_Login,PasswId,ParentSid_Type,ParentSid_Id,Flags,Role");
			AddAssign(new AssignAssistRights(this, rights, users, logins, gridRights));
			base.Init();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			loginType1 = new UserLoginTypeProp();
			gridRights = new DoubleHeaderDataGridView();
			SuspendLayout();
			loginType1.Location = new Point(0, 0);
			loginType1.Name = "loginType1";
			loginType1.Size = new Size(396, 28);
			loginType1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			gridRights.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			gridRights.Location = new Point(3, 32);
			gridRights.Name = "gridRights";
			gridRights.Size = new Size(390, 436);
			AutoScaleDimensions = new SizeF(6F, 13F);
			Controls.Add(gridRights);
			Controls.Add(loginType1);
			Name = "UserRightsProp";
			Size = new Size(396, 471);
			ResumeLayout(false);
			PerformLayout();
		}
	}

	/// <summary>
	/// The login type (role) of the login chosen in the rights grid (Par(LoginIdLogin)).
	/// </summary>
	public class UserLoginTypeProp : DbBasicView
	{
		private Label lblTypeCaption;
		private Label lblType;

		public UserLoginTypeProp()
		{
			lblTypeCaption = new Label();
			lblType = new Label();
			lblTypeCaption.AutoSize = true;
			lblTypeCaption.Location = new Point(6, 9);
			lblTypeCaption.Name = "lblTypeCaption";
			lblTypeCaption.Tag = "RIGHTS_LOGIN_TYPE";
			lblTypeCaption.Text = "Login type";
			lblType.AutoSize = true;
			lblType.Location = new Point(120, 9);
			lblType.Name = "lblType";
			Controls.Add(lblType);
			Controls.Add(lblTypeCaption);
			Name = "UserLoginTypeProp";
		}

		public override void Init()
		{
			int logins = AddNeededPar("SEC_LOGINS", "", "Role", "Id=Par(LoginIdLogin)", null);
			int passwords = AddNeededPar("SEC_PASSWORDS", "", "");
			AddAssign(new AssignLoginType(this, lblType, lblTypeCaption, logins, passwords));
		}
	}
}
