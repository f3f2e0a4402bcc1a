/*
 * Builds a two-pane view: a UsersProfilesList sits in the fixed left panel of a split container,
 * and a UsersProfilesTab fills the right panel. The list is registered as this view's child, and
 * the tab as the list's child. Init takes UserId from the parent and hands this view's parameter
 * to the list before base initialization.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;
using AdminAPI.CC.Add;

namespace AdminAPI.CC.Users {
	public class UsersProfiles:DbBasicView {
		private System.Windows.Forms.SplitContainer splitContainer1;
		private AdminAPI.CC.Users.UsersProfilesList usersProfilesList1;
		private AdminAPI.CC.Users.UsersProfilesTab usersProfilesTab1;

		private System.ComponentModel.IContainer components;

    	public UsersProfiles () {
		    InitializeComponent ();
		    AddChildView (usersProfilesList1);
            // The tab is chained under the list, not under this view.
            usersProfilesList1.AddChildView(usersProfilesTab1);
        }

		public override void Init () {
    	    AddProvidedParFromParent ("UserId");
			usersProfilesList1.SetParameter (m_Parameter);
			base.Init ();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.usersProfilesList1 = new AdminAPI.CC.Users.UsersProfilesList();
            this.usersProfilesTab1 = new AdminAPI.CC.Users.UsersProfilesTab();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.usersProfilesList1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.usersProfilesTab1);
            this.splitContainer1.Size = new System.Drawing.Size(604, 474);
            this.splitContainer1.SplitterDistance = 151;
            this.splitContainer1.TabIndex = 0;
            // 
            // usersProfilesList1
            // 
            this.usersProfilesList1.AutoScroll = true;
            this.usersProfilesList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usersProfilesList1.Location = new System.Drawing.Point(0, 0);
            this.usersProfilesList1.Name = "usersProfilesList1";
            this.usersProfilesList1.Size = new System.Drawing.Size(151, 474);
            this.usersProfilesList1.TabIndex = 0;
            // 
            // usersProfilesTab1
            // 
            this.usersProfilesTab1.AutoScroll = true;
            this.usersProfilesTab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usersProfilesTab1.Location = new System.Drawing.Point(0, 0);
            this.usersProfilesTab1.Name = "usersProfilesTab1";
            this.usersProfilesTab1.Size = new System.Drawing.Size(449, 474);
            this.usersProfilesTab1.TabIndex = 0;
            // 
            // UsersProfiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.splitContainer1);
            this.Name = "UsersProfiles";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
