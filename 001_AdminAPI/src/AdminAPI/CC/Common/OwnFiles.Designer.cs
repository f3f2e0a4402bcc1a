namespace AdminAPI.CC.Common
{
	partial class OwnFiles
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
			this.components = new System.ComponentModel.Container();
			this.fastDataGrid1 = new CommonUtils.FastDataGrid();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.downloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.listenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zenlavikPlayer1 = new Wrapper.Zenlavik.ZenlavikPlayer(this.components);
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
			this.fastDataGrid1.Location = new System.Drawing.Point(3, 3);
			this.fastDataGrid1.Name = "fastDataGrid1";
			this.fastDataGrid1.SelectedColumn = -1;
			this.fastDataGrid1.SelectedRow = -1;
			this.fastDataGrid1.Size = new System.Drawing.Size(598, 468);
			this.fastDataGrid1.TabIndex = 83;
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.downloadToolStripMenuItem,
				this.listenToolStripMenuItem,
				this.toolStripSeparator1,
				this.deleteToolStripMenuItem,
				this.deleteAllToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(153, 120);
			// 
			// downloadToolStripMenuItem
			// 
			this.downloadToolStripMenuItem.Name = "downloadToolStripMenuItem";
			this.downloadToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.downloadToolStripMenuItem.Tag = "PROP_MON_9";
			this.downloadToolStripMenuItem.Text = "Download";
			this.downloadToolStripMenuItem.Click += new System.EventHandler(this.downloadToolStripMenuItem_Click);
			// 
			// listenToolStripMenuItem
			// 
			this.listenToolStripMenuItem.Name = "listenToolStripMenuItem";
			this.listenToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.listenToolStripMenuItem.Tag = "PROP_MON_10";
			this.listenToolStripMenuItem.Text = "Listen";
			this.listenToolStripMenuItem.Click += new System.EventHandler(this.listenToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(129, 6);
			// 
			// deleteToolStripMenuItem
			// 
			this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			this.deleteToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.deleteToolStripMenuItem.Tag = "COMMON_REMOVE";
			this.deleteToolStripMenuItem.Text = "Delete";
			this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// deleteAllToolStripMenuItem
			// 
			this.deleteAllToolStripMenuItem.Name = "deleteAllToolStripMenuItem";
			this.deleteAllToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.deleteAllToolStripMenuItem.Tag = "COMMON_REMOVE_ALL";
			this.deleteAllToolStripMenuItem.Text = "Delete All";
			this.deleteAllToolStripMenuItem.Click += new System.EventHandler(this.deleteAllToolStripMenuItem_Click);
			// 
			// OwnFiles
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.fastDataGrid1);
			this.Name = "FsOwnFiles";
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private CommonUtils.FastDataGrid fastDataGrid1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem downloadToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem listenToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteAllToolStripMenuItem;
		private Wrapper.Zenlavik.ZenlavikPlayer zenlavikPlayer1;
	}
}
