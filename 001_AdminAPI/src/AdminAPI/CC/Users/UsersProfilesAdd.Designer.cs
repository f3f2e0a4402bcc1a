namespace AdminAPI.CC.Users
{
	partial class UsersProfilesAdd
	{
		private System.ComponentModel.IContainer components = null;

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
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.txtName = new CommonUtils.RegexpTextBox();
			this.cbxUser = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lstProfiles = new System.Windows.Forms.CheckedListBox();
			this.label3 = new System.Windows.Forms.Label();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// button2
			// 
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.Location = new System.Drawing.Point(316, 235);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 23);
			this.button2.TabIndex = 4;
			this.button2.Tag = "COMMON_CANCEL";
			this.button2.Text = "Zrušit";
			this.button2.UseVisualStyleBackColor = true;
			// 
			// button1
			// 
			this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button1.Location = new System.Drawing.Point(15, 235);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 3;
			this.button1.Tag = "COMMON_OK";
			this.button1.Text = "OK";
			this.button1.UseVisualStyleBackColor = true;
			// 
			// txtName
			// 
			this.txtName.CheckOnKeyPress = false;
			this.txtName.Location = new System.Drawing.Point(206, 6);
			this.txtName.Name = "txtName";
			this.txtName.Regexp = "";
			this.txtName.Size = new System.Drawing.Size(185, 20);
			this.txtName.TabIndex = 0;
			this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// cbxUser
			// 
			this.cbxUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxUser.Enabled = false;
			this.cbxUser.FormattingEnabled = true;
			this.cbxUser.Location = new System.Drawing.Point(206, 56);
			this.cbxUser.Name = "cbxUser";
			this.cbxUser.Size = new System.Drawing.Size(185, 21);
			this.cbxUser.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 34);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(174, 13);
			this.label2.TabIndex = 6;
			this.label2.Tag = "USER_PROFILES_SET_AS";
			this.label2.Text = "Založit profily jako na jiném uživateli";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(38, 13);
			this.label1.TabIndex = 5;
			this.label1.Tag = "COMMON_TITLE";
			this.label1.Text = "Jméno";
			// 
			// lstProfiles
			// 
			this.lstProfiles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstProfiles.CheckOnClick = true;
			this.lstProfiles.Enabled = false;
			this.lstProfiles.FormattingEnabled = true;
			this.lstProfiles.Location = new System.Drawing.Point(15, 107);
			this.lstProfiles.Name = "lstProfiles";
			this.lstProfiles.Size = new System.Drawing.Size(376, 122);
			this.lstProfiles.TabIndex = 2;
			this.lstProfiles.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lstProfiles_ItemCheck);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Enabled = false;
			this.label3.Location = new System.Drawing.Point(12, 84);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(35, 13);
			this.label3.TabIndex = 7;
			this.label3.Tag = "COMMON_PROFILES";
			this.label3.Text = "Profily";
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(376, 34);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(15, 14);
			this.checkBox1.TabIndex = 8;
			this.checkBox1.UseVisualStyleBackColor = true;
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Enabled = false;
			this.label4.Location = new System.Drawing.Point(12, 59);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(45, 13);
			this.label4.TabIndex = 9;
			this.label4.Tag = "COMMON_USER";
			this.label4.Text = "Uživatel";
			// 
			// UsersProfilesAdd
			// 
			this.AcceptButton = this.button1;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button2;
			this.ClientSize = new System.Drawing.Size(403, 270);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.checkBox1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.lstProfiles);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.cbxUser);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Name = "UsersProfilesAdd";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "UsersProfilesAdd";
			this.Shown += new System.EventHandler(this.UsersProfilesAdd_Shown);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UsersProfilesAdd_FormClosed);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button1;
		public CommonUtils.RegexpTextBox txtName;
		public System.Windows.Forms.ComboBox cbxUser;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckedListBox lstProfiles;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.Label label4;
	}
}
