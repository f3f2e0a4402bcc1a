namespace AdminAPI
{
    namespace Misc
    {
        namespace Scheduler
        {
            partial class SchedList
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
                    this.listBox1 = new CommonUtils.ExtendedListBox(this.components);
                    this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
                    this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                    this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                    this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                    this.contextMenuStrip1.SuspendLayout();
                    this.SuspendLayout();
                    // 
                    // listBox1
                    // 
                    this.listBox1.ContextMenuStrip = this.contextMenuStrip1;
                    this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
                    this.listBox1.FormattingEnabled = true;
                    this.listBox1.IntegralHeight = false;
                    this.listBox1.ItemHeight = 16;
                    this.listBox1.Location = new System.Drawing.Point(0, 0);
                    this.listBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
                    this.listBox1.Name = "listBox1";
                    this.listBox1.Size = new System.Drawing.Size(611, 513);
                    this.listBox1.Sorted = true;
                    this.listBox1.TabIndex = 0;
                    // 
                    // contextMenuStrip1
                    // 
                    this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    this.addToolStripMenuItem,
                    this.removeToolStripMenuItem,
                    this.renameToolStripMenuItem});
                    this.contextMenuStrip1.Name = "contextMenuStrip1";
                    this.contextMenuStrip1.Size = new System.Drawing.Size(147, 70);
                    // 
                    // addToolStripMenuItem
                    // 
                    this.addToolStripMenuItem.Name = "addToolStripMenuItem";
                    this.addToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
                    this.addToolStripMenuItem.Tag = "COMMON_ADD";
                    this.addToolStripMenuItem.Text = "Přidat";
                    this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
                    // 
                    // removeToolStripMenuItem
                    // 
                    this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
                    this.removeToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
                    this.removeToolStripMenuItem.Tag = "COMMON_REMOVE";
                    this.removeToolStripMenuItem.Text = "Odebrat";
                    this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
                    // 
                    // renameToolStripMenuItem
                    // 
                    this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
                    this.renameToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
                    this.renameToolStripMenuItem.Tag = "COMMON_RENAME";
                    this.renameToolStripMenuItem.Text = "Přejmenovat";
                    this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
                    // 
                    // SchedList
                    // 
                    this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
                    this.Controls.Add(this.listBox1);
                    this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
                    this.Name = "SchedList";
                    this.Size = new System.Drawing.Size(611, 513);
                    this.contextMenuStrip1.ResumeLayout(false);
                    this.ResumeLayout(false);
                }

                private CommonUtils.ExtendedListBox listBox1;
                private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
                private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
                private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
                private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
            }
        }
    }
}
