namespace AdminAPI.CC.Wizards.WizardItems
{
    partial class LocalisationSettings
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
            this.tbxNumberLoc = new System.Windows.Forms.TextBox();
            this.tbxLangPackPath = new System.Windows.Forms.TextBox();
            this.dgvNational = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label7 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.cmbDestinace = new System.Windows.Forms.ComboBox();
            this.lblNumberLoc = new System.Windows.Forms.Label();
            this.lblPrefixesLoc = new System.Windows.Forms.Label();
            this.pnlAdvanced = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlInternational = new System.Windows.Forms.Panel();
            this.lblPrefixesInt = new System.Windows.Forms.Label();
            this.tbxNumberInt = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblNumberInt = new System.Windows.Forms.Label();
            this.dgvInternational = new System.Windows.Forms.DataGridView();
            this.number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlNational = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.lblNormalizeCLIPS = new System.Windows.Forms.Label();
            this.cbxNormalizeCLIPS = new System.Windows.Forms.CheckBox();
            this.lblLocalPossible = new System.Windows.Forms.Label();
            this.cbxLocalPossible = new System.Windows.Forms.CheckBox();
            this.cbxAdvanced = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ctiHelper = new Wrapper.CtiHelper(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNational)).BeginInit();
            this.pnlAdvanced.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlInternational.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInternational)).BeginInit();
            this.pnlNational.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbxNumberLoc
            // 
            this.tbxNumberLoc.AccessibleDescription = "";
            this.tbxNumberLoc.AccessibleName = "";
            this.tbxNumberLoc.Location = new System.Drawing.Point(64, 17);
            this.tbxNumberLoc.Name = "tbxNumberLoc";
            this.tbxNumberLoc.Size = new System.Drawing.Size(90, 20);
            this.tbxNumberLoc.TabIndex = 34;
            this.tbxNumberLoc.Tag = "";
            this.tbxNumberLoc.TextChanged += new System.EventHandler(this.tbxNumberLoc_TextChanged);
            // 
            // tbxLangPackPath
            // 
            this.tbxLangPackPath.Location = new System.Drawing.Point(64, 40);
            this.tbxLangPackPath.Name = "tbxLangPackPath";
            this.tbxLangPackPath.Size = new System.Drawing.Size(157, 20);
            this.tbxLangPackPath.TabIndex = 70;
            // 
            // dgvNational
            // 
            this.dgvNational.AllowUserToAddRows = false;
            this.dgvNational.AllowUserToDeleteRows = false;
            this.dgvNational.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvNational.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNational.ColumnHeadersVisible = false;
            this.dgvNational.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1});
            this.dgvNational.GridColor = System.Drawing.SystemColors.Control;
            this.dgvNational.Location = new System.Drawing.Point(64, 43);
            this.dgvNational.Name = "dgvNational";
            this.dgvNational.RowHeadersVisible = false;
            this.dgvNational.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvNational.RowTemplate.Height = 16;
            this.dgvNational.Size = new System.Drawing.Size(90, 71);
            this.dgvNational.TabIndex = 0;
            this.dgvNational.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvNational_CellValueChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.HeaderText = "number";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 42);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 13);
            this.label7.TabIndex = 72;
            this.label7.Tag = "LANG_FILE";
            this.label7.Text = "label7";
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(227, 37);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(30, 23);
            this.button4.TabIndex = 71;
            this.button4.Text = "...";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // cmbDestinace
            // 
            this.cmbDestinace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDestinace.FormattingEnabled = true;
            this.cmbDestinace.Location = new System.Drawing.Point(96, 22);
            this.cmbDestinace.Name = "cmbDestinace";
            this.cmbDestinace.Size = new System.Drawing.Size(225, 21);
            this.cmbDestinace.Sorted = true;
            this.cmbDestinace.TabIndex = 58;
            this.cmbDestinace.Tag = "GLOBAL_LOCALIZATION_3Hint";
            this.cmbDestinace.SelectedIndexChanged += new System.EventHandler(this.cmbDestinace_SelectedIndexChanged);
            // 
            // lblNumberLoc
            // 
            this.lblNumberLoc.AutoSize = true;
            this.lblNumberLoc.Location = new System.Drawing.Point(3, 20);
            this.lblNumberLoc.Name = "lblNumberLoc";
            this.lblNumberLoc.Size = new System.Drawing.Size(31, 13);
            this.lblNumberLoc.TabIndex = 33;
            this.lblNumberLoc.Tag = "GLOBAL_LOCALIZATION_NUMBERLOC";
            this.lblNumberLoc.Text = "Číslo";
            // 
            // lblPrefixesLoc
            // 
            this.lblPrefixesLoc.AutoSize = true;
            this.lblPrefixesLoc.Location = new System.Drawing.Point(3, 43);
            this.lblPrefixesLoc.Name = "lblPrefixesLoc";
            this.lblPrefixesLoc.Size = new System.Drawing.Size(38, 13);
            this.lblPrefixesLoc.TabIndex = 38;
            this.lblPrefixesLoc.Tag = "GLOBAL_LOCALIZATION_PREFSLOC";
            this.lblPrefixesLoc.Text = "Prefixy";
            // 
            // pnlAdvanced
            // 
            this.pnlAdvanced.BackColor = System.Drawing.SystemColors.Control;
            this.pnlAdvanced.Controls.Add(this.panel1);
            this.pnlAdvanced.Controls.Add(this.pnlInternational);
            this.pnlAdvanced.Controls.Add(this.pnlNational);
            this.pnlAdvanced.Controls.Add(this.lblNormalizeCLIPS);
            this.pnlAdvanced.Controls.Add(this.cbxNormalizeCLIPS);
            this.pnlAdvanced.Controls.Add(this.lblLocalPossible);
            this.pnlAdvanced.Controls.Add(this.cbxLocalPossible);
            this.pnlAdvanced.Enabled = false;
            this.pnlAdvanced.Location = new System.Drawing.Point(0, 66);
            this.pnlAdvanced.Name = "pnlAdvanced";
            this.pnlAdvanced.Size = new System.Drawing.Size(345, 219);
            this.pnlAdvanced.TabIndex = 60;
            this.pnlAdvanced.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.tbxLangPackPath);
            this.panel1.Controls.Add(this.button4);
            this.panel1.Location = new System.Drawing.Point(7, 149);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(330, 66);
            this.panel1.TabIndex = 75;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 69;
            this.label2.Tag = "GLOBAL_LANGPACK_LANG";
            this.label2.Text = "jazykove balicky";
            // 
            // pnlInternational
            // 
            this.pnlInternational.BackColor = System.Drawing.SystemColors.Control;
            this.pnlInternational.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlInternational.Controls.Add(this.lblPrefixesInt);
            this.pnlInternational.Controls.Add(this.tbxNumberInt);
            this.pnlInternational.Controls.Add(this.label5);
            this.pnlInternational.Controls.Add(this.lblNumberInt);
            this.pnlInternational.Controls.Add(this.dgvInternational);
            this.pnlInternational.Location = new System.Drawing.Point(7, 1);
            this.pnlInternational.Name = "pnlInternational";
            this.pnlInternational.Size = new System.Drawing.Size(162, 118);
            this.pnlInternational.TabIndex = 74;
            // 
            // lblPrefixesInt
            // 
            this.lblPrefixesInt.AutoSize = true;
            this.lblPrefixesInt.Location = new System.Drawing.Point(3, 43);
            this.lblPrefixesInt.Name = "lblPrefixesInt";
            this.lblPrefixesInt.Size = new System.Drawing.Size(38, 13);
            this.lblPrefixesInt.TabIndex = 37;
            this.lblPrefixesInt.Tag = "GLOBAL_LOCALIZATION_PREFSINT";
            this.lblPrefixesInt.Text = "Prefixy";
            // 
            // tbxNumberInt
            // 
            this.tbxNumberInt.AccessibleDescription = "";
            this.tbxNumberInt.AccessibleName = "";
            this.tbxNumberInt.Location = new System.Drawing.Point(64, 17);
            this.tbxNumberInt.Name = "tbxNumberInt";
            this.tbxNumberInt.Size = new System.Drawing.Size(90, 20);
            this.tbxNumberInt.TabIndex = 36;
            this.tbxNumberInt.Tag = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 2);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 13);
            this.label5.TabIndex = 71;
            this.label5.Tag = "GLOBAL_LOCALIZATION_INTERNAT";
            this.label5.Text = "Mezinarodni";
            // 
            // lblNumberInt
            // 
            this.lblNumberInt.AutoSize = true;
            this.lblNumberInt.Location = new System.Drawing.Point(3, 20);
            this.lblNumberInt.Name = "lblNumberInt";
            this.lblNumberInt.Size = new System.Drawing.Size(31, 13);
            this.lblNumberInt.TabIndex = 35;
            this.lblNumberInt.Tag = "GLOBAL_LOCALIZATION_NUMBERINT";
            this.lblNumberInt.Text = "Číslo";
            // 
            // dgvInternational
            // 
            this.dgvInternational.AllowUserToAddRows = false;
            this.dgvInternational.AllowUserToDeleteRows = false;
            this.dgvInternational.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvInternational.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvInternational.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvInternational.ColumnHeadersVisible = false;
            this.dgvInternational.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.number});
            this.dgvInternational.GridColor = System.Drawing.SystemColors.Control;
            this.dgvInternational.Location = new System.Drawing.Point(64, 43);
            this.dgvInternational.Name = "dgvInternational";
            this.dgvInternational.RowHeadersVisible = false;
            this.dgvInternational.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvInternational.RowTemplate.Height = 16;
            this.dgvInternational.Size = new System.Drawing.Size(90, 71);
            this.dgvInternational.TabIndex = 1;
            // 
            // number
            // 
            this.number.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.number.HeaderText = "number";
            this.number.Name = "number";
            // 
            // pnlNational
            // 
            this.pnlNational.BackColor = System.Drawing.SystemColors.Control;
            this.pnlNational.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlNational.Controls.Add(this.lblPrefixesLoc);
            this.pnlNational.Controls.Add(this.tbxNumberLoc);
            this.pnlNational.Controls.Add(this.label3);
            this.pnlNational.Controls.Add(this.lblNumberLoc);
            this.pnlNational.Controls.Add(this.dgvNational);
            this.pnlNational.Location = new System.Drawing.Point(175, 1);
            this.pnlNational.Name = "pnlNational";
            this.pnlNational.Size = new System.Drawing.Size(162, 118);
            this.pnlNational.TabIndex = 73;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 2);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 13);
            this.label3.TabIndex = 70;
            this.label3.Tag = "GLOBAL_LOCALIZATION_NATIONAL";
            this.label3.Text = "Narodni";
            // 
            // lblNormalizeCLIPS
            // 
            this.lblNormalizeCLIPS.AutoSize = true;
            this.lblNormalizeCLIPS.Location = new System.Drawing.Point(3, 127);
            this.lblNormalizeCLIPS.Name = "lblNormalizeCLIPS";
            this.lblNormalizeCLIPS.Size = new System.Drawing.Size(81, 13);
            this.lblNormalizeCLIPS.TabIndex = 62;
            this.lblNormalizeCLIPS.Tag = "GLOBAL_LOCALIZATION_CLIP";
            this.lblNormalizeCLIPS.Text = "normalizeCLIPS";
            // 
            // cbxNormalizeCLIPS
            // 
            this.cbxNormalizeCLIPS.AutoSize = true;
            this.cbxNormalizeCLIPS.Checked = true;
            this.cbxNormalizeCLIPS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxNormalizeCLIPS.Location = new System.Drawing.Point(143, 127);
            this.cbxNormalizeCLIPS.Name = "cbxNormalizeCLIPS";
            this.cbxNormalizeCLIPS.Size = new System.Drawing.Size(15, 14);
            this.cbxNormalizeCLIPS.TabIndex = 61;
            this.cbxNormalizeCLIPS.Tag = "GLOBAL_LOCALIZATION_2Hint";
            this.cbxNormalizeCLIPS.UseVisualStyleBackColor = true;
            // 
            // lblLocalPossible
            // 
            this.lblLocalPossible.AutoSize = true;
            this.lblLocalPossible.Location = new System.Drawing.Point(169, 127);
            this.lblLocalPossible.Name = "lblLocalPossible";
            this.lblLocalPossible.Size = new System.Drawing.Size(77, 13);
            this.lblLocalPossible.TabIndex = 60;
            this.lblLocalPossible.Tag = "GLOBAL_LOCALIZATION_LOCPOS";
            this.lblLocalPossible.Text = "LocalsPossible";
            // 
            // cbxLocalPossible
            // 
            this.cbxLocalPossible.AutoSize = true;
            this.cbxLocalPossible.Enabled = false;
            this.cbxLocalPossible.Location = new System.Drawing.Point(309, 127);
            this.cbxLocalPossible.Name = "cbxLocalPossible";
            this.cbxLocalPossible.Size = new System.Drawing.Size(15, 14);
            this.cbxLocalPossible.TabIndex = 59;
            this.cbxLocalPossible.Tag = "GLOBAL_LOCALIZATION_1Hint";
            this.cbxLocalPossible.UseVisualStyleBackColor = true;
            // 
            // cbxAdvanced
            // 
            this.cbxAdvanced.AutoSize = true;
            this.cbxAdvanced.Location = new System.Drawing.Point(3, 50);
            this.cbxAdvanced.Name = "cbxAdvanced";
            this.cbxAdvanced.Size = new System.Drawing.Size(117, 17);
            this.cbxAdvanced.TabIndex = 59;
            this.cbxAdvanced.Tag = "COMMON_ADVANCED";
            this.cbxAdvanced.Text = "pokrocileNastaveni";
            this.cbxAdvanced.UseVisualStyleBackColor = true;
            this.cbxAdvanced.CheckedChanged += new System.EventHandler(this.advanced_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(0, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 13);
            this.label4.TabIndex = 57;
            this.label4.Tag = "GLOBAL_LOCALIZATION_DESTINATION";
            this.label4.Text = "Destinace";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(245, 13);
            this.label1.TabIndex = 61;
            this.label1.Tag = "WIZITEM_LOCALISATIONITEM_HEADER";
            this.label1.Text = "WIZITEM_LOCALISATIONITEM_HEADER";
            // 
            // LocalisationSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbDestinace);
            this.Controls.Add(this.pnlAdvanced);
            this.Controls.Add(this.cbxAdvanced);
            this.Controls.Add(this.label4);
            this.Name = "LocalisationSettings";
            this.Size = new System.Drawing.Size(345, 285);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNational)).EndInit();
            this.pnlAdvanced.ResumeLayout(false);
            this.pnlAdvanced.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlInternational.ResumeLayout(false);
            this.pnlInternational.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInternational)).EndInit();
            this.pnlNational.ResumeLayout(false);
            this.pnlNational.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox tbxNumberLoc;
        public System.Windows.Forms.TextBox tbxLangPackPath;
        private System.Windows.Forms.DataGridView dgvNational;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.ComboBox cmbDestinace;
        private System.Windows.Forms.Label lblNumberLoc;
        private System.Windows.Forms.Label lblPrefixesLoc;
        private System.Windows.Forms.Panel pnlAdvanced;
        private System.Windows.Forms.Label lblNormalizeCLIPS;
        private System.Windows.Forms.CheckBox cbxNormalizeCLIPS;
        private System.Windows.Forms.Label lblLocalPossible;
        private System.Windows.Forms.CheckBox cbxLocalPossible;
        private System.Windows.Forms.Label lblPrefixesInt;
        private System.Windows.Forms.TextBox tbxNumberInt;
        private System.Windows.Forms.Label lblNumberInt;
        private System.Windows.Forms.DataGridView dgvInternational;
        private System.Windows.Forms.DataGridViewTextBoxColumn number;
        private System.Windows.Forms.CheckBox cbxAdvanced;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnlNational;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnlInternational;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel1;
        private Wrapper.CtiHelper ctiHelper;
    }
}
