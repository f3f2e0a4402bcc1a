namespace AdminAPI.Sw
{
    partial class SwProgressFileProp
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.fastDataGrid1 = new CommonUtils.FastDataGrid();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addExistingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeNotFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // fastDataGrid1
            // 
            this.fastDataGrid1.BackColor = System.Drawing.SystemColors.Window;
            this.fastDataGrid1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fastDataGrid1.ContextMenuStrip = this.contextMenuStrip1;
            this.fastDataGrid1.DataView = null;
            this.fastDataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fastDataGrid1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.fastDataGrid1.Location = new System.Drawing.Point(0, 0);
            this.fastDataGrid1.Name = "fastDataGrid1";
            this.fastDataGrid1.SelectedColumn = -1;
            this.fastDataGrid1.SelectedRow = -1;
            this.fastDataGrid1.Size = new System.Drawing.Size(604, 474);
            this.fastDataGrid1.TabIndex = 5;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.addExistingToolStripMenuItem,
            this.removeToolStripMenuItem,
            this.removeNotFileToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(158, 114);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.addToolStripMenuItem.Tag = "COMMON_ADD";
            this.addToolStripMenuItem.Text = "Add";
            this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
            // 
            // addExistingToolStripMenuItem
            // 
            this.addExistingToolStripMenuItem.Name = "addExistingToolStripMenuItem";
            this.addExistingToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.addExistingToolStripMenuItem.Tag = "SW_PROGRESS_FILE_ADD_EXISTING";
            this.addExistingToolStripMenuItem.Text = "AddExisting";
            this.addExistingToolStripMenuItem.Click += new System.EventHandler(this.addExistingToolStripMenuItem_Click);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.removeToolStripMenuItem.Tag = "COMMON_REMOVE";
            this.removeToolStripMenuItem.Text = "Remove";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // removeNotFileToolStripMenuItem
            // 
            this.removeNotFileToolStripMenuItem.Name = "removeNotFileToolStripMenuItem";
            this.removeNotFileToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.removeNotFileToolStripMenuItem.Tag = "SW_PROGRESS_FILE_REMOVE_NOT_FILE";
            this.removeNotFileToolStripMenuItem.Text = "RemoveNotFile";
            this.removeNotFileToolStripMenuItem.Click += new System.EventHandler(this.removeNotFileToolStripMenuItem_Click);
            // 
            // SwProgressFileProp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.fastDataGrid1);
            this.Name = "SwProgressFileProp";
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private CommonUtils.FastDataGrid fastDataGrid1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addExistingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeNotFileToolStripMenuItem;
    }
}
