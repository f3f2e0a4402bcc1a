/*
 * UsersProfilesList lists the profiles of the user taken from its parent, sorted by name. Its
 * context menu adds, renames and removes profiles through a DbAssignListBox, which publishes
 * UserProfileId and PropertiesId for the selection. UsersProfilesTab passes UserId, UserProfileId
 * and PropertiesId from its parent on to two tabs. One tab holds a PropertiesMain, the other a
 * UsersProfilesTime.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;

namespace AdminAPI.CC.Users
{
	/// <summary>
	/// The profiles of the user in Par(UserId) (CCT_USER_PROFILES), with add, rename and remove;
	/// publishes UserProfileId and PropertiesId of the selected one.
	/// </summary>
	public class UsersProfilesList : DbBasicView
	{
		private System.ComponentModel.IContainer components;
		private ExtendedListBox listBox1;
		private ContextMenuStrip contextMenuStrip1;
		private DbAssignListBox m_ListBox;

		public UsersProfilesList()
		{
			InitializeComponent();
		}

		public override void Init()
		{
			// UserId has to come from the parent, since both the read below and Insert filter on
			// Par(UserId).
			AddProvidedParFromParent("UserId");
			int profiles = AddNeededPar("CCT_USER_PROFILES", "Par(UserId)", "Name,PropertiesId", null, "Name");
			m_ListBox = new DbAssignListBox(this, listBox1, null);
			m_ListBox.AddProvidedPars("UserProfileId", "PropertiesId");
			// Users_KeyId is the item key, named in the same order as UserProfileId among the
			// published parameters.
			m_ListBox.AddParFiller(profiles, null, "Name", "Users_KeyId", "PropertiesId");
			AddAssign(m_ListBox);
		}

		private void add_Click(object sender, EventArgs e)
		{
			// Par(UserId) ties the new profile to the user currently shown.
			m_ListBox.Insert("Name", "Par(UserId)", "USERS_PROFILE_NAME");
		}

		private void remove_Click(object sender, EventArgs e)
		{
			m_ListBox.Delete();
		}

		private void rename_Click(object sender, EventArgs e)
		{
			m_ListBox.Rename("Name", "USERS_PROFILE_NAME");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds a context menu item whose tag is its text key and whose click runs the given
		/// handler.
		/// </summary>
		private static ToolStripMenuItem NewItem(string tag, string text, EventHandler click)
		{
			ToolStripMenuItem mi = new ToolStripMenuItem();
			mi.Tag = tag;
			mi.Text = text;
			mi.Click += click;
			return mi;
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			listBox1 = new ExtendedListBox(components);
			contextMenuStrip1 = new ContextMenuStrip(components);
			SuspendLayout();
			contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
				NewItem("COMMON_ADD", "Add", add_Click), NewItem("COMMON_REMOVE", "Remove", remove_Click),
				NewItem("COMMON_RENAME", "Rename", rename_Click) });
			listBox1.ContextMenuStrip = contextMenuStrip1;
			listBox1.Dock = DockStyle.Fill;
			listBox1.IntegralHeight = false;
			listBox1.Name = "listBox1";
			listBox1.Sorted = true;
			AutoScaleDimensions = new SizeF(6F, 13F);
			Controls.Add(listBox1);
			Name = "UsersProfilesList";
			Size = new Size(151, 474);
			ResumeLayout(false);
		}
	}

	/// <summary>
	/// The selected user profile: its properties, and the time table that switches the user's
	/// active profile.
	/// </summary>
	public class UsersProfilesTab : DbBasicView
	{
		private System.ComponentModel.IContainer components = null;
		private TabControl tabControl1;
		private TabPage tabPage1, tabPage2;
		private AdminAPI.CC.Properties.PropertiesMain propertiesMain1;
		private UsersProfilesTime usersProfilesTime1;

		public UsersProfilesTab()
		{
			InitializeComponent();
			// Both tabs are child views, so both receive the three parameters that Init passes
			// down.
			AddChildView(propertiesMain1, "CUSTOMERTYPE_USERPROFILE");
			AddChildView(usersProfilesTime1);
		}

		public override void Init()
		{
			AddProvidedParFromParent("UserId", "UserProfileId", "PropertiesId");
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
			tabControl1 = new TabControl();
			tabPage1 = new TabPage();
			tabPage2 = new TabPage();
			propertiesMain1 = new AdminAPI.CC.Properties.PropertiesMain();
			usersProfilesTime1 = new UsersProfilesTime();
			tabControl1.SuspendLayout();
			SuspendLayout();
			tabControl1.Controls.Add(tabPage1);
			tabControl1.Controls.Add(tabPage2);
			tabControl1.Dock = DockStyle.Fill;
			tabPage1.Controls.Add(propertiesMain1);
			tabPage1.Tag = "USERS_PROFILE_PROPERTIES";
			tabPage1.Text = "Properties";
			tabPage2.Controls.Add(usersProfilesTime1);
			tabPage2.Tag = "USERS_PROFILE_TIME";
			tabPage2.Text = "Time";
			propertiesMain1.Dock = DockStyle.Fill;
			propertiesMain1.Name = "propertiesMain1";
			usersProfilesTime1.Dock = DockStyle.Fill;
			usersProfilesTime1.Name = "usersProfilesTime1";
			AutoScaleDimensions = new SizeF(6F, 13F);
			Controls.Add(tabControl1);
			Name = "UsersProfilesTab";
			Size = new Size(449, 474);
			tabControl1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
