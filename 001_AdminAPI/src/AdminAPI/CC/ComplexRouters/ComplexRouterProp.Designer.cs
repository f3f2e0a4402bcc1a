namespace AdminAPI.CC.ComplexRouters
{
    partial class ComplexRouterProp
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
            CommonUtils.FastDataGridSection fastDataGridSection1 = new CommonUtils.FastDataGridSection();
            CommonUtils.FastDataGridSection fastDataGridSection2 = new CommonUtils.FastDataGridSection();
            CommonUtils.FastDataGridSection fastDataGridSection3 = new CommonUtils.FastDataGridSection();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.fastDataGrid1 = new CommonUtils.FastDataGrid();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.přidatKopiiŘádkuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vložitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vložitZaVybranyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.odebratVšeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.najítToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.najítDalšíToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBoxId = new System.Windows.Forms.ComboBox();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.button14 = new System.Windows.Forms.Button();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button13 = new System.Windows.Forms.Button();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.checkedListBox2 = new System.Windows.Forms.CheckedListBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.fastDataGrid1, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(893, 544);
            this.tableLayoutPanel1.TabIndex = 60;
            // 
            // fastDataGrid1
            // 
            this.fastDataGrid1.AllowSort = false;
            this.fastDataGrid1.BackColor = System.Drawing.SystemColors.Window;
            this.fastDataGrid1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fastDataGrid1.ContextMenuStrip = this.contextMenuStrip1;
            this.fastDataGrid1.DataView = null;
            this.fastDataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fastDataGrid1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.fastDataGrid1.Location = new System.Drawing.Point(33, 148);
            this.fastDataGrid1.Name = "fastDataGrid1";
            fastDataGridSection1.Color = System.Drawing.Color.Empty;
            fastDataGridSection1.Text = "COMPLEX_ROUTERS_11";
            fastDataGridSection2.Color = System.Drawing.Color.Empty;
            fastDataGridSection2.Text = "COMPLEX_ROUTERS_10";
            fastDataGridSection3.Color = System.Drawing.Color.Empty;
            fastDataGridSection3.Text = "COMPLEX_ROUTERS_49";
            this.fastDataGrid1.Sections.Add(fastDataGridSection1);
            this.fastDataGrid1.Sections.Add(fastDataGridSection2);
            this.fastDataGrid1.Sections.Add(fastDataGridSection3);
            this.fastDataGrid1.SectionsVisible = false;
            this.fastDataGrid1.SelectedColumn = -1;
            this.fastDataGrid1.SelectedRow = -1;
            this.fastDataGrid1.Size = new System.Drawing.Size(847, 308);
            this.fastDataGrid1.TabIndex = 58;
            this.fastDataGrid1.Tag = "BUNDLES_16";
            this.fastDataGrid1.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.fastDataGrid1_ColumnWidthChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.přidatKopiiŘádkuToolStripMenuItem,
            this.vložitToolStripMenuItem,
            this.vložitZaVybranyToolStripMenuItem,
            this.removeToolStripMenuItem,
            this.odebratVšeToolStripMenuItem,
            this.toolStripMenuItem1,
            this.najítToolStripMenuItem,
            this.najítDalšíToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(168, 186);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.addToolStripMenuItem.Tag = "COMMON_ADD";
            this.addToolStripMenuItem.Text = "Přidat";
            this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
            // 
            // přidatKopiiŘádkuToolStripMenuItem
            // 
            this.přidatKopiiŘádkuToolStripMenuItem.Name = "přidatKopiiŘádkuToolStripMenuItem";
            this.přidatKopiiŘádkuToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.přidatKopiiŘádkuToolStripMenuItem.Tag = "COMPLEX_ROUTERS_48";
            this.přidatKopiiŘádkuToolStripMenuItem.Text = "Přidat kopii řádku";
            this.přidatKopiiŘádkuToolStripMenuItem.Click += new System.EventHandler(this.přidatKopiiŘádkuToolStripMenuItem_Click);
            // 
            // vložitToolStripMenuItem
            // 
            this.vložitToolStripMenuItem.Name = "vložitToolStripMenuItem";
            this.vložitToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.vložitToolStripMenuItem.Tag = "COMMON_ADD_AHEAD";
            this.vložitToolStripMenuItem.Text = "Vložit";
            this.vložitToolStripMenuItem.Click += new System.EventHandler(this.vložitToolStripMenuItem_Click);
            // 
            // vložitZaVybranyToolStripMenuItem
            // 
            this.vložitZaVybranyToolStripMenuItem.Name = "vložitZaVybranyToolStripMenuItem";
            this.vložitZaVybranyToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.vložitZaVybranyToolStripMenuItem.Tag = "COMMON_ADD_BEHIND";
            this.vložitZaVybranyToolStripMenuItem.Text = "Vložit za vybrany";
            this.vložitZaVybranyToolStripMenuItem.Click += new System.EventHandler(this.vložitZaVybranyToolStripMenuItem_Click);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.removeToolStripMenuItem.Tag = "COMMON_REMOVE";
            this.removeToolStripMenuItem.Text = "Odebrat";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // odebratVšeToolStripMenuItem
            // 
            this.odebratVšeToolStripMenuItem.Name = "odebratVšeToolStripMenuItem";
            this.odebratVšeToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.odebratVšeToolStripMenuItem.Tag = "COMMON_DELETE_ALL";
            this.odebratVšeToolStripMenuItem.Text = "Odebrat vše";
            this.odebratVšeToolStripMenuItem.Click += new System.EventHandler(this.odebratVšeToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(164, 6);
            // 
            // najítToolStripMenuItem
            // 
            this.najítToolStripMenuItem.Name = "najítToolStripMenuItem";
            this.najítToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.najítToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.najítToolStripMenuItem.Tag = "COMMON_FIND";
            this.najítToolStripMenuItem.Text = "Najít";
            this.najítToolStripMenuItem.Click += new System.EventHandler(this.najítToolStripMenuItem_Click);
            // 
            // najítDalšíToolStripMenuItem
            // 
            this.najítDalšíToolStripMenuItem.Name = "najítDalšíToolStripMenuItem";
            this.najítDalšíToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.najítDalšíToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.najítDalšíToolStripMenuItem.Tag = "COMMON_FIND_NEXT";
            this.najítDalšíToolStripMenuItem.Text = "Najít další";
            this.najítDalšíToolStripMenuItem.Click += new System.EventHandler(this.najítDalšíToolStripMenuItem_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.comboBoxId);
            this.groupBox2.Controls.Add(this.comboBoxType);
            this.groupBox2.Location = new System.Drawing.Point(33, 467);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(298, 72);
            this.groupBox2.TabIndex = 58;
            this.groupBox2.TabStop = false;
            this.groupBox2.Tag = "";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 44);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(16, 13);
            this.label7.TabIndex = 3;
            this.label7.Tag = "DEST_ID_SHORT";
            this.label7.Text = "Id";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 17);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(25, 13);
            this.label8.TabIndex = 2;
            this.label8.Tag = "DEST_TYPE_SHORT";
            this.label8.Text = "Typ";
            // 
            // comboBoxId
            // 
            this.comboBoxId.FormattingEnabled = true;
            this.comboBoxId.Location = new System.Drawing.Point(86, 41);
            this.comboBoxId.Name = "comboBoxId";
            this.comboBoxId.Size = new System.Drawing.Size(205, 21);
            this.comboBoxId.TabIndex = 1;
            this.comboBoxId.Tag = "DEST_ID_SHORT";
            // 
            // comboBoxType
            // 
            this.comboBoxType.FormattingEnabled = true;
            this.comboBoxType.Location = new System.Drawing.Point(86, 14);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(205, 21);
            this.comboBoxType.TabIndex = 0;
            this.comboBoxType.Tag = "DEST_TYPE_SHORT";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.checkBox1);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(33, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(847, 134);
            this.panel1.TabIndex = 59;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(455, 3);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(82, 17);
            this.checkBox1.TabIndex = 61;
            this.checkBox1.Tag = "COMPLEX_ROUTERS_50";
            this.checkBox1.Text = "Skrýt sekce";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.button14);
            this.groupBox3.Controls.Add(this.checkBox4);
            this.groupBox3.Controls.Add(this.button5);
            this.groupBox3.Controls.Add(this.button6);
            this.groupBox3.Controls.Add(this.checkedListBox1);
            this.groupBox3.Location = new System.Drawing.Point(230, -1);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(219, 131);
            this.groupBox3.TabIndex = 60;
            this.groupBox3.TabStop = false;
            this.groupBox3.Tag = "COMPLEX_ROUTERS_10";
            this.groupBox3.Text = "Změny";
            // 
            // button14
            // 
            this.button14.Location = new System.Drawing.Point(179, 52);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(33, 23);
            this.button14.TabIndex = 76;
            this.button14.Tag = "COMPLEX_ROUTERS_12";
            this.button14.Text = "Vše";
            this.button14.UseVisualStyleBackColor = true;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(6, 112);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(125, 17);
            this.checkBox4.TabIndex = 2;
            this.checkBox4.Tag = "COMPLEX_ROUTERS_13";
            this.checkBox4.Text = "Rozšířené informace";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // button5
            // 
            this.button5.Image = global::AdminAPI.Properties.Resources.arrow_down_enabled;
            this.button5.Location = new System.Drawing.Point(184, 86);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(24, 24);
            this.button5.TabIndex = 5;
            this.button5.UseVisualStyleBackColor = true;
            // 
            // button6
            // 
            this.button6.Image = global::AdminAPI.Properties.Resources.arrow_up_enabled;
            this.button6.Location = new System.Drawing.Point(184, 16);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(24, 24);
            this.button6.TabIndex = 4;
            this.button6.Text = "^";
            this.button6.UseVisualStyleBackColor = true;
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new System.Drawing.Point(6, 16);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(170, 94);
            this.checkedListBox1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button13);
            this.groupBox1.Controls.Add(this.checkBox7);
            this.groupBox1.Controls.Add(this.button3);
            this.groupBox1.Controls.Add(this.button4);
            this.groupBox1.Controls.Add(this.checkedListBox2);
            this.groupBox1.Location = new System.Drawing.Point(5, -1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(219, 131);
            this.groupBox1.TabIndex = 59;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "COMPLEX_ROUTERS_11";
            this.groupBox1.Text = "Routovat dle";
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(180, 52);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(33, 23);
            this.button13.TabIndex = 75;
            this.button13.Tag = "COMPLEX_ROUTERS_12";
            this.button13.Text = "Vše";
            this.button13.UseVisualStyleBackColor = true;
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.Location = new System.Drawing.Point(6, 112);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(125, 17);
            this.checkBox7.TabIndex = 5;
            this.checkBox7.Tag = "COMPLEX_ROUTERS_13";
            this.checkBox7.Text = "Rozšířené informace";
            this.checkBox7.UseVisualStyleBackColor = true;
            // 
            // button3
            // 
            this.button3.Image = global::AdminAPI.Properties.Resources.arrow_down_enabled;
            this.button3.Location = new System.Drawing.Point(184, 86);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(24, 24);
            this.button3.TabIndex = 3;
            this.button3.UseVisualStyleBackColor = true;
            // 
            // button4
            // 
            this.button4.Image = global::AdminAPI.Properties.Resources.arrow_up_enabled;
            this.button4.Location = new System.Drawing.Point(184, 16);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(24, 24);
            this.button4.TabIndex = 2;
            this.button4.Text = "^";
            this.button4.UseVisualStyleBackColor = true;
            // 
            // checkedListBox2
            // 
            this.checkedListBox2.FormattingEnabled = true;
            this.checkedListBox2.Location = new System.Drawing.Point(6, 16);
            this.checkedListBox2.Name = "checkedListBox2";
            this.checkedListBox2.Size = new System.Drawing.Size(170, 94);
            this.checkedListBox2.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.button1);
            this.panel3.Controls.Add(this.button2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 148);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(24, 308);
            this.panel3.TabIndex = 61;
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Top;
            this.button1.Image = global::AdminAPI.Properties.Resources.arrow_up_enabled;
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(24, 24);
            this.button1.TabIndex = 0;
            this.button1.Text = "^";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.button2.Image = global::AdminAPI.Properties.Resources.arrow_down_enabled;
            this.button2.Location = new System.Drawing.Point(0, 284);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(24, 24);
            this.button2.TabIndex = 1;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ComplexRouterProp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ComplexRouterProp";
            this.Size = new System.Drawing.Size(893, 558);
            this.LoadCustomConfig += new Wrapper.DbBasicView.DbCustomConfigEvent(this.ComplexRouterProp_LoadCustomConfig);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboBoxId;
        private System.Windows.Forms.ComboBox comboBoxType;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem odebratVšeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vložitToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem najítToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem najítDalšíToolStripMenuItem;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ToolStripMenuItem vložitZaVybranyToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.CheckedListBox checkedListBox2;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.Button button14;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Panel panel3;
        private CommonUtils.FastDataGrid fastDataGrid1;
        private System.Windows.Forms.ToolStripMenuItem přidatKopiiŘádkuToolStripMenuItem;
        private System.Windows.Forms.CheckBox checkBox1;
    }
}
