namespace AdminAPI.PS.DSS1
{
    partial class DSS1Config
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.fastDataGrid1 = new CommonUtils.FastDataGrid();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TerminalsLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbItf = new System.Windows.Forms.Label();
            this.cbNT = new System.Windows.Forms.CheckBox();
            this.cbMPT = new System.Windows.Forms.CheckBox();
            this.cbL2ForceActive = new System.Windows.Forms.CheckBox();
            this.lbL2ForceActive = new System.Windows.Forms.Label();
            this.lbL2DeactiveError = new System.Windows.Forms.Label();
            this.lbL2DeactivateTout = new System.Windows.Forms.Label();
            this.lbL2Deactivate = new System.Windows.Forms.Label();
            this.nudL2DeactivateTout = new System.Windows.Forms.NumericUpDown();
            this.cbL2DeactiveError = new System.Windows.Forms.CheckBox();
            this.cbL2Deactivate = new System.Windows.Forms.CheckBox();
            this.cbL3ForceSelectChan = new System.Windows.Forms.CheckBox();
            this.lbL3ForceSelectChan = new System.Windows.Forms.Label();
            this.cbL3IgnoreExplicitChan = new System.Windows.Forms.CheckBox();
            this.lbL3IgnoreExplicitChan = new System.Windows.Forms.Label();
            this.cbL3IETimeOff = new System.Windows.Forms.CheckBox();
            this.lbL3IETimeOff = new System.Windows.Forms.Label();
            this.cbL3Reverse = new System.Windows.Forms.CheckBox();
            this.lbL3Reverse = new System.Windows.Forms.Label();
            this.gbDss1Config = new System.Windows.Forms.GroupBox();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudL2DeactivateTout)).BeginInit();
            this.gbDss1Config.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.fastDataGrid1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.TerminalsLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 185F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(317, 483);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // fastDataGrid1
            // 
            this.fastDataGrid1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fastDataGrid1.BackColor = System.Drawing.SystemColors.Window;
            this.fastDataGrid1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fastDataGrid1.ContextMenuStrip = this.contextMenuStrip1;
            this.fastDataGrid1.DataView = null;
            this.fastDataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fastDataGrid1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.fastDataGrid1.Location = new System.Drawing.Point(3, 211);
            this.fastDataGrid1.Name = "fastDataGrid1";
            this.fastDataGrid1.SelectedColumn = -1;
            this.fastDataGrid1.SelectedRow = -1;
            this.fastDataGrid1.Size = new System.Drawing.Size(311, 269);
            this.fastDataGrid1.TabIndex = 16;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.removeToolStripMenuItem,
            this.removeAllToolStripMenuItem,
            this.renameToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 114);
            this.contextMenuStrip1.Tag = "COMMON_RENAME";
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.addToolStripMenuItem.Tag = "COMMON_ADD";
            this.addToolStripMenuItem.Text = "Add";
            this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.removeToolStripMenuItem.Tag = "COMMON_REMOVE";
            this.removeToolStripMenuItem.Text = "Remove";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // removeAllToolStripMenuItem
            // 
            this.removeAllToolStripMenuItem.Name = "removeAllToolStripMenuItem";
            this.removeAllToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.removeAllToolStripMenuItem.Tag = "COMMON_DELETE_ALL";
            this.removeAllToolStripMenuItem.Text = "RemoveAll";
            this.removeAllToolStripMenuItem.Click += new System.EventHandler(this.removeAllToolStripMenuItem_Click);
            // 
            // TerminalsLabel
            // 
            this.TerminalsLabel.AutoSize = true;
            this.TerminalsLabel.Location = new System.Drawing.Point(3, 185);
            this.TerminalsLabel.Name = "TerminalsLabel";
            this.TerminalsLabel.Size = new System.Drawing.Size(52, 13);
            this.TerminalsLabel.TabIndex = 17;
            this.TerminalsLabel.Tag = "DSS1_CONFIG_TERMINALS_LABEL";
            this.TerminalsLabel.Text = "Terminals";
            this.TerminalsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbItf);
            this.panel1.Controls.Add(this.cbNT);
            this.panel1.Controls.Add(this.cbMPT);
            this.panel1.Controls.Add(this.cbL2ForceActive);
            this.panel1.Controls.Add(this.lbL2ForceActive);
            this.panel1.Controls.Add(this.lbL2DeactiveError);
            this.panel1.Controls.Add(this.lbL2DeactivateTout);
            this.panel1.Controls.Add(this.lbL2Deactivate);
            this.panel1.Controls.Add(this.nudL2DeactivateTout);
            this.panel1.Controls.Add(this.cbL2DeactiveError);
            this.panel1.Controls.Add(this.cbL2Deactivate);
            this.panel1.Controls.Add(this.cbL3ForceSelectChan);
            this.panel1.Controls.Add(this.lbL3ForceSelectChan);
            this.panel1.Controls.Add(this.cbL3IgnoreExplicitChan);
            this.panel1.Controls.Add(this.lbL3IgnoreExplicitChan);
            this.panel1.Controls.Add(this.cbL3IETimeOff);
            this.panel1.Controls.Add(this.lbL3IETimeOff);
            this.panel1.Controls.Add(this.cbL3Reverse);
            this.panel1.Controls.Add(this.lbL3Reverse);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(311, 179);
            this.panel1.TabIndex = 18;
            // 
            // lbItf
            // 
            this.lbItf.Location = new System.Drawing.Point(227, 10);
            this.lbItf.Name = "lbItf";
            this.lbItf.Size = new System.Drawing.Size(35, 14);
            this.lbItf.TabIndex = 25;
            this.lbItf.Visible = false;
            this.lbItf.TextChanged += new System.EventHandler(this.lbItf_TextChanged);
            // 
            // cbNT
            // 
            this.cbNT.AutoSize = true;
            this.cbNT.Location = new System.Drawing.Point(206, 10);
            this.cbNT.Name = "cbNT";
            this.cbNT.Size = new System.Drawing.Size(15, 14);
            this.cbNT.TabIndex = 24;
            this.cbNT.UseVisualStyleBackColor = true;
            this.cbNT.Visible = false;
            this.cbNT.CheckedChanged += new System.EventHandler(this.cbNT_CheckedChanged);
            // 
            // cbMPT
            // 
            this.cbMPT.AutoSize = true;
            this.cbMPT.Location = new System.Drawing.Point(189, 10);
            this.cbMPT.Name = "cbMPT";
            this.cbMPT.Size = new System.Drawing.Size(15, 14);
            this.cbMPT.TabIndex = 23;
            this.cbMPT.UseVisualStyleBackColor = true;
            this.cbMPT.Visible = false;
            this.cbMPT.CheckedChanged += new System.EventHandler(this.cbMPT_CheckedChanged);
            // 
            // cbL2ForceActive
            // 
            this.cbL2ForceActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbL2ForceActive.AutoSize = true;
            this.cbL2ForceActive.Location = new System.Drawing.Point(282, 136);
            this.cbL2ForceActive.Name = "cbL2ForceActive";
            this.cbL2ForceActive.Size = new System.Drawing.Size(15, 14);
            this.cbL2ForceActive.TabIndex = 22;
            this.cbL2ForceActive.UseVisualStyleBackColor = true;
            this.cbL2ForceActive.CheckedChanged += new System.EventHandler(this.cbL2ForceActive_CheckedChanged);
            // 
            // lbL2ForceActive
            // 
            this.lbL2ForceActive.AutoSize = true;
            this.lbL2ForceActive.Location = new System.Drawing.Point(3, 136);
            this.lbL2ForceActive.Name = "lbL2ForceActive";
            this.lbL2ForceActive.Size = new System.Drawing.Size(76, 13);
            this.lbL2ForceActive.TabIndex = 21;
            this.lbL2ForceActive.Tag = "DSS1_CONFIG_L2_FORCE_ACTIVE";
            this.lbL2ForceActive.Text = "L2ForceActive";
            // 
            // lbL2DeactiveError
            // 
            this.lbL2DeactiveError.AutoSize = true;
            this.lbL2DeactiveError.Location = new System.Drawing.Point(3, 157);
            this.lbL2DeactiveError.Name = "lbL2DeactiveError";
            this.lbL2DeactiveError.Size = new System.Drawing.Size(84, 13);
            this.lbL2DeactiveError.TabIndex = 19;
            this.lbL2DeactiveError.Tag = "DSS1_CONFIG_L2_DEACTIVE_AS_ERROR";
            this.lbL2DeactiveError.Text = "L2DeactiveError";
            // 
            // lbL2DeactivateTout
            // 
            this.lbL2DeactivateTout.AutoSize = true;
            this.lbL2DeactivateTout.Location = new System.Drawing.Point(3, 115);
            this.lbL2DeactivateTout.Name = "lbL2DeactivateTout";
            this.lbL2DeactivateTout.Size = new System.Drawing.Size(87, 13);
            this.lbL2DeactivateTout.TabIndex = 17;
            this.lbL2DeactivateTout.Tag = "DSS1_CONFIG_L2_DEACTIVE_TOUT";
            this.lbL2DeactivateTout.Text = "L2Deactive Tout";
            // 
            // lbL2Deactivate
            // 
            this.lbL2Deactivate.AutoSize = true;
            this.lbL2Deactivate.Location = new System.Drawing.Point(3, 94);
            this.lbL2Deactivate.Name = "lbL2Deactivate";
            this.lbL2Deactivate.Size = new System.Drawing.Size(62, 13);
            this.lbL2Deactivate.TabIndex = 15;
            this.lbL2Deactivate.Tag = "DSS1_CONFIG_L2_DEACTIVE_ON";
            this.lbL2Deactivate.Text = "L2Deactive";
            // 
            // nudL2DeactivateTout
            // 
            this.nudL2DeactivateTout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudL2DeactivateTout.Location = new System.Drawing.Point(177, 113);
            this.nudL2DeactivateTout.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nudL2DeactivateTout.Name = "nudL2DeactivateTout";
            this.nudL2DeactivateTout.Size = new System.Drawing.Size(120, 20);
            this.nudL2DeactivateTout.TabIndex = 14;
            // 
            // cbL2DeactiveError
            // 
            this.cbL2DeactiveError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbL2DeactiveError.AutoSize = true;
            this.cbL2DeactiveError.Location = new System.Drawing.Point(282, 157);
            this.cbL2DeactiveError.Name = "cbL2DeactiveError";
            this.cbL2DeactiveError.Size = new System.Drawing.Size(15, 14);
            this.cbL2DeactiveError.TabIndex = 12;
            this.cbL2DeactiveError.UseVisualStyleBackColor = true;
            this.cbL2DeactiveError.CheckedChanged += new System.EventHandler(this.cbL2DeactiveError_CheckedChanged);
            // 
            // cbL2Deactivate
            // 
            this.cbL2Deactivate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbL2Deactivate.AutoSize = true;
            this.cbL2Deactivate.Location = new System.Drawing.Point(282, 94);
            this.cbL2Deactivate.Name = "cbL2Deactivate";
            this.cbL2Deactivate.Size = new System.Drawing.Size(15, 14);
            this.cbL2Deactivate.TabIndex = 10;
            this.cbL2Deactivate.UseVisualStyleBackColor = true;
            this.cbL2Deactivate.CheckedChanged += new System.EventHandler(this.cbL2Deactivate_CheckedChanged);
            // 
            // cbL3ForceSelectChan
            // 
            this.cbL3ForceSelectChan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbL3ForceSelectChan.AutoSize = true;
            this.cbL3ForceSelectChan.Location = new System.Drawing.Point(282, 73);
            this.cbL3ForceSelectChan.Name = "cbL3ForceSelectChan";
            this.cbL3ForceSelectChan.Size = new System.Drawing.Size(15, 14);
            this.cbL3ForceSelectChan.TabIndex = 8;
            this.cbL3ForceSelectChan.UseVisualStyleBackColor = true;
            // 
            // lbL3ForceSelectChan
            // 
            this.lbL3ForceSelectChan.AutoSize = true;
            this.lbL3ForceSelectChan.Location = new System.Drawing.Point(3, 73);
            this.lbL3ForceSelectChan.Name = "lbL3ForceSelectChan";
            this.lbL3ForceSelectChan.Size = new System.Drawing.Size(101, 13);
            this.lbL3ForceSelectChan.TabIndex = 7;
            this.lbL3ForceSelectChan.Tag = "DSS1_CONFIG_L3_FORCE_SELECT_CHAN";
            this.lbL3ForceSelectChan.Text = "L3ForceSelectChan";
            // 
            // cbL3IgnoreExplicitChan
            // 
            this.cbL3IgnoreExplicitChan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbL3IgnoreExplicitChan.AutoSize = true;
            this.cbL3IgnoreExplicitChan.Location = new System.Drawing.Point(282, 52);
            this.cbL3IgnoreExplicitChan.Name = "cbL3IgnoreExplicitChan";
            this.cbL3IgnoreExplicitChan.Size = new System.Drawing.Size(15, 14);
            this.cbL3IgnoreExplicitChan.TabIndex = 6;
            this.cbL3IgnoreExplicitChan.UseVisualStyleBackColor = true;
            // 
            // lbL3IgnoreExplicitChan
            // 
            this.lbL3IgnoreExplicitChan.AutoSize = true;
            this.lbL3IgnoreExplicitChan.Location = new System.Drawing.Point(3, 52);
            this.lbL3IgnoreExplicitChan.Name = "lbL3IgnoreExplicitChan";
            this.lbL3IgnoreExplicitChan.Size = new System.Drawing.Size(107, 13);
            this.lbL3IgnoreExplicitChan.TabIndex = 5;
            this.lbL3IgnoreExplicitChan.Tag = "DSS1_CONFIG_L3_IGNORE_EXPLICIT_CHAN";
            this.lbL3IgnoreExplicitChan.Text = "L3IgnoreExplicitChan";
            // 
            // cbL3IETimeOff
            // 
            this.cbL3IETimeOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbL3IETimeOff.AutoSize = true;
            this.cbL3IETimeOff.Location = new System.Drawing.Point(282, 31);
            this.cbL3IETimeOff.Name = "cbL3IETimeOff";
            this.cbL3IETimeOff.Size = new System.Drawing.Size(15, 14);
            this.cbL3IETimeOff.TabIndex = 4;
            this.cbL3IETimeOff.UseVisualStyleBackColor = true;
            // 
            // lbL3IETimeOff
            // 
            this.lbL3IETimeOff.AutoSize = true;
            this.lbL3IETimeOff.Location = new System.Drawing.Point(3, 31);
            this.lbL3IETimeOff.Name = "lbL3IETimeOff";
            this.lbL3IETimeOff.Size = new System.Drawing.Size(66, 13);
            this.lbL3IETimeOff.TabIndex = 3;
            this.lbL3IETimeOff.Tag = "DSS1_CONFIG_L3_IE_TIME_OFF";
            this.lbL3IETimeOff.Text = "L3IETimeOff";
            // 
            // cbL3Reverse
            // 
            this.cbL3Reverse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbL3Reverse.AutoSize = true;
            this.cbL3Reverse.Location = new System.Drawing.Point(282, 10);
            this.cbL3Reverse.Name = "cbL3Reverse";
            this.cbL3Reverse.Size = new System.Drawing.Size(15, 14);
            this.cbL3Reverse.TabIndex = 2;
            this.cbL3Reverse.UseVisualStyleBackColor = true;
            this.cbL3Reverse.CheckedChanged += new System.EventHandler(this.cbL3Reverse_CheckedChanged);
            // 
            // lbL3Reverse
            // 
            this.lbL3Reverse.AutoSize = true;
            this.lbL3Reverse.Location = new System.Drawing.Point(3, 10);
            this.lbL3Reverse.Name = "lbL3Reverse";
            this.lbL3Reverse.Size = new System.Drawing.Size(59, 13);
            this.lbL3Reverse.TabIndex = 1;
            this.lbL3Reverse.Tag = "DSS1_CONFIG_L3_REVERSE";
            this.lbL3Reverse.Text = "L3Reverse";
            // 
            // gbDss1Config
            // 
            this.gbDss1Config.Controls.Add(this.tableLayoutPanel1);
            this.gbDss1Config.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDss1Config.Location = new System.Drawing.Point(0, 0);
            this.gbDss1Config.Name = "gbDss1Config";
            this.gbDss1Config.Size = new System.Drawing.Size(323, 502);
            this.gbDss1Config.TabIndex = 1;
            this.gbDss1Config.TabStop = false;
            this.gbDss1Config.Tag = "DSS1_CONFIG_BOX";
            this.gbDss1Config.Text = "Dss1Config";
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.renameToolStripMenuItem.Text = "Rename";
            this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
            // 
            // DSS1Config
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbDss1Config);
            this.Name = "DSS1Config";
            this.Size = new System.Drawing.Size(323, 502);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudL2DeactivateTout)).EndInit();
            this.gbDss1Config.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
