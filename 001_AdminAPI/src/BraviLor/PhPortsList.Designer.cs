namespace BraviLor
{
    partial class PhPortsList
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.fastDataGrid1 = new CommonUtils.FastDataGrid();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exportToCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.přejítNaPortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.fastDataGrid1.Location = new System.Drawing.Point(18, 16);
            this.fastDataGrid1.Name = "fastDataGrid1";
            this.fastDataGrid1.ReadOnly = true;
            this.fastDataGrid1.SelectedColumn = -1;
            this.fastDataGrid1.SelectedRow = -1;
            this.fastDataGrid1.SelectWholeRow = true;
            this.fastDataGrid1.Size = new System.Drawing.Size(571, 442);
            this.fastDataGrid1.TabIndex = 0;
            this.fastDataGrid1.DoubleClick += new System.EventHandler(this.fastDataGrid1_DoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportToCSVToolStripMenuItem,
            this.přejítNaPortToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 70);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // exportToCSVToolStripMenuItem
            // 
            this.exportToCSVToolStripMenuItem.Name = "exportToCSVToolStripMenuItem";
            this.exportToCSVToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.exportToCSVToolStripMenuItem.Tag = "NS_HW_EXPORT_TO_CSV";
            this.exportToCSVToolStripMenuItem.Text = "ExportToCSV";
            this.exportToCSVToolStripMenuItem.Click += new System.EventHandler(this.exportToCSVToolStripMenuItem_Click);
            // 
            // přejítNaPortToolStripMenuItem
            // 
            this.přejítNaPortToolStripMenuItem.Name = "přejítNaPortToolStripMenuItem";
            this.přejítNaPortToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.přejítNaPortToolStripMenuItem.Tag = "NS_HW_GO_TO_PORT";
            this.přejítNaPortToolStripMenuItem.Text = "Přejít na port";
            this.přejítNaPortToolStripMenuItem.Click += new System.EventHandler(this.přejítNaPortToolStripMenuItem_Click);
            // 
            // PhPortsList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.fastDataGrid1);
            this.Name = "PhPortsList";
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CommonUtils.FastDataGrid fastDataGrid1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem exportToCSVToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem přejítNaPortToolStripMenuItem;
    }
}
