using Wrapper;

namespace AdminAPI.Zenlavik
{
    partial class ZenlavikFileDialog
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZenlavikFileDialog));
            this.SearchRegion = new System.Windows.Forms.Label();
            this.CancelButton1 = new System.Windows.Forms.Button();
            this.DirCreateButton = new System.Windows.Forms.Button();
            this.TreeInfo = new System.Windows.Forms.ComboBox();
            this.DirLeaveButton = new System.Windows.Forms.Button();
            this.FilterBox = new System.Windows.Forms.ComboBox();
            this.SelectionBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.OkButton = new System.Windows.Forms.Button();
            this.RootPanel = new System.Windows.Forms.Panel();
            this.zenlavikFileView1 = new ZenlavikFileView();
            this.SuspendLayout();
            // 
            // SearchRegion
            // 
            this.SearchRegion.AutoSize = true;
            this.SearchRegion.Location = new System.Drawing.Point(12, 15);
            this.SearchRegion.Name = "SearchRegion";
            this.SearchRegion.Size = new System.Drawing.Size(41, 13);
            this.SearchRegion.TabIndex = 32;
            this.SearchRegion.Tag = "ZENLAVIK_FILE_DIALOG_REGION";
            this.SearchRegion.Text = "Region";
            // 
            // CancelButton1
            // 
            this.CancelButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton1.Location = new System.Drawing.Point(505, 337);
            this.CancelButton1.Name = "CancelButton1";
            this.CancelButton1.Size = new System.Drawing.Size(75, 23);
            this.CancelButton1.TabIndex = 31;
            this.CancelButton1.Tag = "COMMON_CANCEL";
            this.CancelButton1.Text = "Cancel";
            this.CancelButton1.UseVisualStyleBackColor = true;
            // 
            // DirCreateButton
            // 
            this.DirCreateButton.FlatAppearance.BorderSize = 0;
            this.DirCreateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DirCreateButton.Image = global::AdminAPI.Properties.Resources.DirCreate;
            this.DirCreateButton.Location = new System.Drawing.Point(449, 11);
            this.DirCreateButton.Name = "DirCreateButton";
            this.DirCreateButton.Size = new System.Drawing.Size(21, 21);
            this.DirCreateButton.TabIndex = 30;
            this.DirCreateButton.UseVisualStyleBackColor = true;
            this.DirCreateButton.Click += new System.EventHandler(this.DirCreateButton_Click);
            this.DirCreateButton.MouseEnter += new System.EventHandler(this.DirCreateButton_MouseEnter);
            this.DirCreateButton.MouseLeave += new System.EventHandler(this.DirCreateButton_MouseLeave);
            // 
            // TreeInfo
            // 
            this.TreeInfo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.TreeInfo.FormattingEnabled = true;
            this.TreeInfo.Location = new System.Drawing.Point(121, 12);
            this.TreeInfo.Name = "TreeInfo";
            this.TreeInfo.Size = new System.Drawing.Size(295, 21);
            this.TreeInfo.TabIndex = 29;
            this.TreeInfo.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.TreeInfo_DrawItem);
            this.TreeInfo.SelectedIndexChanged += new System.EventHandler(this.TreeInfo_SelectedIndexChanged);
            // 
            // DirLeaveButton
            // 
            this.DirLeaveButton.FlatAppearance.BorderSize = 0;
            this.DirLeaveButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DirLeaveButton.Image = ((System.Drawing.Image)(resources.GetObject("DirLeaveButton.Image")));
            this.DirLeaveButton.Location = new System.Drawing.Point(422, 11);
            this.DirLeaveButton.Name = "DirLeaveButton";
            this.DirLeaveButton.Size = new System.Drawing.Size(21, 21);
            this.DirLeaveButton.TabIndex = 28;
            this.DirLeaveButton.UseVisualStyleBackColor = true;
            this.DirLeaveButton.Click += new System.EventHandler(this.DirLeaveButton_Click);
            this.DirLeaveButton.MouseEnter += new System.EventHandler(this.DirLeaveButton_MouseEnter);
            this.DirLeaveButton.MouseLeave += new System.EventHandler(this.DirLeaveButton_MouseLeave);
            // 
            // FilterBox
            // 
            this.FilterBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.FilterBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FilterBox.FormattingEnabled = true;
            this.FilterBox.Location = new System.Drawing.Point(205, 340);
            this.FilterBox.Name = "FilterBox";
            this.FilterBox.Size = new System.Drawing.Size(294, 21);
            this.FilterBox.TabIndex = 26;
            this.FilterBox.SelectedIndexChanged += new System.EventHandler(this.FilterBox_SelectedIndexChanged);
            // 
            // SelectionBox
            // 
            this.SelectionBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.SelectionBox.FormattingEnabled = true;
            this.SelectionBox.Location = new System.Drawing.Point(205, 310);
            this.SelectionBox.Name = "SelectionBox";
            this.SelectionBox.Size = new System.Drawing.Size(294, 21);
            this.SelectionBox.TabIndex = 25;
            this.SelectionBox.SelectedIndexChanged += new System.EventHandler(this.SelectionBox_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(118, 343);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 23;
            this.label2.Tag = "ZENLAVIK_FILE_DIALOG_FILE_FILTER";
            this.label2.Text = "Filter";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(118, 313);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 22;
            this.label1.Tag = "ZENLAVIK_FILE_DIALOG_FILE_NAME";
            this.label1.Text = "FileName";
            // 
            // OkButton
            // 
            this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkButton.Location = new System.Drawing.Point(505, 308);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 27;
            this.OkButton.Tag = "COMMON_OK";
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // RootPanel
            // 
            this.RootPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.RootPanel.AutoScroll = true;
            this.RootPanel.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.RootPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.RootPanel.Location = new System.Drawing.Point(12, 36);
            this.RootPanel.Name = "RootPanel";
            this.RootPanel.Size = new System.Drawing.Size(100, 325);
            this.RootPanel.TabIndex = 21;
            // 
            // zenlavikFileView1
            // 
            this.zenlavikFileView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.zenlavikFileView1.Border = System.Windows.Forms.BorderStyle.Fixed3D;
            this.zenlavikFileView1.DefaultPath = "";
            this.zenlavikFileView1.FileFilter = null;
            this.zenlavikFileView1.Location = new System.Drawing.Point(121, 37);
            this.zenlavikFileView1.Name = "zenlavikFileView1";
            this.zenlavikFileView1.SavePathHistory = true;
            this.zenlavikFileView1.Size = new System.Drawing.Size(459, 265);
            this.zenlavikFileView1.TabIndex = 33;
            this.zenlavikFileView1.Text = "zenlavikFileView1";
            // 
            // ZenlavikFileDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelButton1;
            this.ClientSize = new System.Drawing.Size(594, 375);
            this.Controls.Add(this.zenlavikFileView1);
            this.Controls.Add(this.SearchRegion);
            this.Controls.Add(this.CancelButton1);
            this.Controls.Add(this.DirCreateButton);
            this.Controls.Add(this.TreeInfo);
            this.Controls.Add(this.DirLeaveButton);
            this.Controls.Add(this.FilterBox);
            this.Controls.Add(this.SelectionBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.RootPanel);
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "ZenlavikFileDialog";
            this.Text = "ZenlavikFileDialog";
            this.LoadCustomConfig += new DbBasicView.DbCustomConfigEvent(this.ZenlavikFileDialog_LoadCustomConfig);
            this.SaveCustomConfig += new DbBasicView.DbCustomConfigEvent(this.ZenlavikFileDialog_SaveCustomConfig);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ZenlavikFileDialog_FormClosed);
            this.Shown += new System.EventHandler(this.ZenlavikFileDialog_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label SearchRegion;
        private System.Windows.Forms.Button CancelButton1;
        public System.Windows.Forms.Button DirCreateButton;
        private System.Windows.Forms.ComboBox TreeInfo;
        private System.Windows.Forms.Button DirLeaveButton;
        private System.Windows.Forms.ComboBox FilterBox;
        private System.Windows.Forms.ComboBox SelectionBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Panel RootPanel;
        private ZenlavikFileView zenlavikFileView1;
    }
}
