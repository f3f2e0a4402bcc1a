/*
 * A settings page for the colours of seven login levels, from admin down to user, with a check box
 * that turns login colours off. Init copies the colours and the flag from AdminAPI.Main.m_UserPref
 * into seven ColorSelector controls. The Default button resets them, and SaveSettings writes the
 * selectors' colours and the inverted check box back. While the box is checked, the selectors show
 * black and their panel, Default button included, is disabled.
 */
namespace AdminAPI
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using CommonUtils;

  public class LoginsSettings : AdminSettings
  {
    private System.ComponentModel.IContainer components;
    private GroupBox groupBox5;
    private Panel panel2;
    private ColorSelector colselLoginUser;
    private ColorSelector colselLoginViceManager;
    private ColorSelector colselLoginManager;
    private ColorSelector colselLoginViceSuper;
    private ColorSelector colselLoginSuper;
    private ColorSelector colselLoginViceAdmin;
    private ColorSelector colselLoginAdmin;
    private Button button5;
    private CheckBox checkBox5;
    /// <summary>
    /// One dialog is shared by all seven selectors; Init hands it to each of them.
    /// </summary>
    private ColorDialog colorDialog1;

    public LoginsSettings()
    {
      this.InitializeComponent();
    }

    public override void Init()
    {
      this.colselLoginAdmin.Color = AdminAPI.Main.m_UserPref.m_LoginLocors.m_Admin;
      this.colselLoginAdmin.m_ColorDialog = this.colorDialog1;
      this.colselLoginViceAdmin.Color = AdminAPI.Main.m_UserPref.m_LoginLocors.m_ViceAdmin;
      this.colselLoginViceAdmin.m_ColorDialog = this.colorDialog1;
      this.colselLoginSuper.Color = AdminAPI.Main.m_UserPref.m_LoginLocors.m_Super;
      this.colselLoginSuper.m_ColorDialog = this.colorDialog1;
      this.colselLoginViceSuper.Color = AdminAPI.Main.m_UserPref.m_LoginLocors.m_ViceSuper;
      this.colselLoginViceSuper.m_ColorDialog = this.colorDialog1;
      this.colselLoginManager.Color = AdminAPI.Main.m_UserPref.m_LoginLocors.m_Manager;
      this.colselLoginManager.m_ColorDialog = this.colorDialog1;
      this.colselLoginViceManager.Color = AdminAPI.Main.m_UserPref.m_LoginLocors.m_ViceManager;
      this.colselLoginViceManager.m_ColorDialog = this.colorDialog1;
      this.colselLoginUser.Color = AdminAPI.Main.m_UserPref.m_LoginLocors.m_User;
      this.colselLoginUser.m_ColorDialog = this.colorDialog1;
      // Set last and inverted, because checked means colours are off. If this changes the box from
      // its unchecked start, checkBox5_CheckedChanged runs, replaces the colours loaded above with
      // black and disables panel2.
      this.checkBox5.Checked = !AdminAPI.Main.m_UserPref.m_UseLoginColors;
    }

    /// <summary>
    /// Resets the shared m_LoginLocors object itself through SetToDefault, then reads every level
    /// back into its selector; Refresh repaints the panel so the new colours show.
    /// </summary>
    private void button5_Click(object sender, System.EventArgs e)
    {
      AdminAPI.Main.m_UserPref.m_LoginLocors.SetToDefault();
      this.colselLoginAdmin.Color = AdminAPI.Main.m_UserPref.m_LoginLocors.m_Admin;
      this.colselLoginViceAdmin.Color = AdminAPI.Main.m_UserPref.m_LoginLocors.m_ViceAdmin;
      this.colselLoginManager.Color = AdminAPI.Main.m_UserPref.m_LoginLocors.m_Manager;
      this.colselLoginViceManager.Color = AdminAPI.Main.m_UserPref.m_LoginLocors.m_ViceManager;
      this.colselLoginSuper.Color = AdminAPI.Main.m_UserPref.m_LoginLocors.m_Super;
      this.colselLoginViceSuper.Color = AdminAPI.Main.m_UserPref.m_LoginLocors.m_ViceSuper;
      this.colselLoginUser.Color = AdminAPI.Main.m_UserPref.m_LoginLocors.m_User;
      this.panel2.Refresh();
    }

    /// <summary>
    /// Checking the box paints all seven selectors black. Unchecking only re-enables the panel, so
    /// the colours stay black until Default is pressed or Init runs again.
    /// </summary>
    private void checkBox5_CheckedChanged(object sender, System.EventArgs e)
    {
      if (this.checkBox5.Checked) {
        this.colselLoginAdmin.Color = Color.Black.ToArgb();
        this.colselLoginViceAdmin.Color = Color.Black.ToArgb();
        this.colselLoginManager.Color = Color.Black.ToArgb();
        this.colselLoginViceManager.Color = Color.Black.ToArgb();
        this.colselLoginSuper.Color = Color.Black.ToArgb();
        this.colselLoginViceSuper.Color = Color.Black.ToArgb();
        this.colselLoginUser.Color = Color.Black.ToArgb();
      }
      this.panel2.Enabled = !this.checkBox5.Checked;
    }

    /// <summary>
    /// Copies every selector into m_LoginLocors, so saving while the box is checked stores black
    /// for all seven levels; m_UseLoginColors gets the inverse of the box.
    /// </summary>
    public override void SaveSettings()
    {
      AdminAPI.Main.m_UserPref.m_LoginLocors.m_ViceManager = this.colselLoginViceManager.Color;
      AdminAPI.Main.m_UserPref.m_LoginLocors.m_User = this.colselLoginUser.Color;
      AdminAPI.Main.m_UserPref.m_LoginLocors.m_Manager = this.colselLoginManager.Color;
      AdminAPI.Main.m_UserPref.m_LoginLocors.m_Admin = this.colselLoginAdmin.Color;
      AdminAPI.Main.m_UserPref.m_LoginLocors.m_ViceAdmin = this.colselLoginViceAdmin.Color;
      AdminAPI.Main.m_UserPref.m_LoginLocors.m_Super = this.colselLoginSuper.Color;
      AdminAPI.Main.m_UserPref.m_LoginLocors.m_ViceSuper = this.colselLoginViceSuper.Color;
      AdminAPI.Main.m_UserPref.m_UseLoginColors = !this.checkBox5.Checked;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null)) {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.groupBox5 = new System.Windows.Forms.GroupBox();
      this.panel2 = new System.Windows.Forms.Panel();
      this.colselLoginUser = new CommonUtils.ColorSelector();
      this.colselLoginViceManager = new CommonUtils.ColorSelector();
      this.colselLoginManager = new CommonUtils.ColorSelector();
      this.colselLoginViceSuper = new CommonUtils.ColorSelector();
      this.colselLoginSuper = new CommonUtils.ColorSelector();
      this.colselLoginViceAdmin = new CommonUtils.ColorSelector();
      this.colselLoginAdmin = new CommonUtils.ColorSelector();
      this.button5 = new System.Windows.Forms.Button();
      this.checkBox5 = new System.Windows.Forms.CheckBox();
      this.colorDialog1 = new System.Windows.Forms.ColorDialog();
      this.groupBox5.SuspendLayout();
      this.panel2.SuspendLayout();
      this.SuspendLayout();
      this.groupBox5.Controls.Add(this.panel2);
      this.groupBox5.Controls.Add(this.checkBox5);
      this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBox5.Location = new System.Drawing.Point(0, 0);
      this.groupBox5.Name = "groupBox5";
      this.groupBox5.Size = new System.Drawing.Size(531, 467);
      this.groupBox5.TabIndex = 3;
      this.groupBox5.TabStop = false;
      this.groupBox5.Tag = "SETTINGS_COLORS_LOGINS";
      this.groupBox5.Text = "Nastavení barev loginů";
      this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.panel2.Controls.Add(this.colselLoginUser);
      this.panel2.Controls.Add(this.colselLoginViceManager);
      this.panel2.Controls.Add(this.colselLoginManager);
      this.panel2.Controls.Add(this.colselLoginViceSuper);
      this.panel2.Controls.Add(this.colselLoginSuper);
      this.panel2.Controls.Add(this.colselLoginViceAdmin);
      this.panel2.Controls.Add(this.colselLoginAdmin);
      this.panel2.Controls.Add(this.button5);
      this.panel2.Location = new System.Drawing.Point(6, 42);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(519, 419);
      this.panel2.TabIndex = 53;
      this.colselLoginUser.Location = new System.Drawing.Point(3, 110);
      this.colselLoginUser.Name = "colselLoginUser";
      this.colselLoginUser.Size = new System.Drawing.Size(226, 27);
      this.colselLoginUser.TabIndex = 67;
      this.colselLoginUser.Tag = "USERS_USER";
      this.colselLoginUser.TText = "Uzivatel";
      this.colselLoginViceManager.Location = new System.Drawing.Point(241, 75);
      this.colselLoginViceManager.Name = "colselLoginViceManager";
      this.colselLoginViceManager.Size = new System.Drawing.Size(226, 27);
      this.colselLoginViceManager.TabIndex = 66;
      this.colselLoginViceManager.Tag = "USERS_VICE_MANAGER";
      this.colselLoginViceManager.TText = "Zástupce vedoucího";
      this.colselLoginManager.Location = new System.Drawing.Point(241, 40);
      this.colselLoginManager.Name = "colselLoginManager";
      this.colselLoginManager.Size = new System.Drawing.Size(226, 27);
      this.colselLoginManager.TabIndex = 65;
      this.colselLoginManager.Tag = "USERS_MANAGER";
      this.colselLoginManager.TText = "Vedouci";
      this.colselLoginViceSuper.Location = new System.Drawing.Point(241, 5);
      this.colselLoginViceSuper.Name = "colselLoginViceSuper";
      this.colselLoginViceSuper.Size = new System.Drawing.Size(226, 27);
      this.colselLoginViceSuper.TabIndex = 64;
      this.colselLoginViceSuper.Tag = "USERS_VICE_SUPER";
      this.colselLoginViceSuper.TText = "Vice super";
      this.colselLoginSuper.Location = new System.Drawing.Point(3, 75);
      this.colselLoginSuper.Name = "colselLoginSuper";
      this.colselLoginSuper.Size = new System.Drawing.Size(226, 27);
      this.colselLoginSuper.TabIndex = 63;
      this.colselLoginSuper.Tag = "USERS_SUPER";
      this.colselLoginSuper.TText = "Super";
      this.colselLoginViceAdmin.Location = new System.Drawing.Point(3, 40);
      this.colselLoginViceAdmin.Name = "colselLoginViceAdmin";
      this.colselLoginViceAdmin.Size = new System.Drawing.Size(226, 27);
      this.colselLoginViceAdmin.TabIndex = 62;
      this.colselLoginViceAdmin.Tag = "USERS_VICE_ADMIN";
      this.colselLoginViceAdmin.TText = "Vice admin";
      this.colselLoginAdmin.Location = new System.Drawing.Point(3, 5);
      this.colselLoginAdmin.Name = "colselLoginAdmin";
      this.colselLoginAdmin.Size = new System.Drawing.Size(226, 27);
      this.colselLoginAdmin.TabIndex = 61;
      this.colselLoginAdmin.Tag = "USERS_ADMIN";
      this.colselLoginAdmin.TText = "Admin";
      this.button5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.button5.Location = new System.Drawing.Point(11, 384);
      this.button5.Name = "button5";
      this.button5.Size = new System.Drawing.Size(75, 23);
      this.button5.TabIndex = 60;
      this.button5.Tag = "COMMON_DEFAULT";
      this.button5.Text = "Default";
      this.button5.UseVisualStyleBackColor = true;
      this.button5.Click += new System.EventHandler(this.button5_Click);
      this.checkBox5.AutoSize = true;
      this.checkBox5.Location = new System.Drawing.Point(17, 24);
      this.checkBox5.Name = "checkBox5";
      this.checkBox5.Size = new System.Drawing.Size(111, 17);
      this.checkBox5.TabIndex = 49;
      this.checkBox5.Tag = "SETTINGS_COLORS_DISABLE";
      this.checkBox5.Text = "Nepoužívat barvy";
      this.checkBox5.UseVisualStyleBackColor = true;
      this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.groupBox5);
      this.Name = "LoginsSettings";
      this.Size = new System.Drawing.Size(531, 467);
      this.groupBox5.ResumeLayout(false);
      this.groupBox5.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
