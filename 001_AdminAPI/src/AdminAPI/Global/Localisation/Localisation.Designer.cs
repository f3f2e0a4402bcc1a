namespace AdminAPI.Global.Localisation
{
    partial class Localisation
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
            this.numericInternalLength = new System.Windows.Forms.NumericUpDown();
            this.lblTimeout = new System.Windows.Forms.Label();
            this.lblInternalLength = new System.Windows.Forms.Label();
            this.lblLocalPossible = new System.Windows.Forms.Label();
            this.cbxLocalPossible = new System.Windows.Forms.CheckBox();
            this.lblNormalizeCLIPS = new System.Windows.Forms.Label();
            this.cbxNormalizeCLIPS = new System.Windows.Forms.CheckBox();
            this.gbInternational = new System.Windows.Forms.GroupBox();
            this.lblPrefixesInt = new System.Windows.Forms.Label();
            this.tbxNumberInt = new System.Windows.Forms.TextBox();
            this.lblNumberInt = new System.Windows.Forms.Label();
            this.dgvInternational = new System.Windows.Forms.DataGridView();
            this.gbNational = new System.Windows.Forms.GroupBox();
            this.lblPrefixesLoc = new System.Windows.Forms.Label();
            this.tbxNumberLoc = new System.Windows.Forms.TextBox();
            this.lblNumberLoc = new System.Windows.Forms.Label();
            this.dgvNational = new System.Windows.Forms.DataGridView();
            this.cmbDestinace = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericInternalLength)).BeginInit();
            this.gbInternational.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInternational)).BeginInit();
            this.gbNational.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNational)).BeginInit();
            this.SuspendLayout();
            // 
            // numericInternalLength
            // 
            this.numericInternalLength.Location = new System.Drawing.Point(154, 58);
            this.numericInternalLength.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericInternalLength.Name = "numericInternalLength";
            this.numericInternalLength.Size = new System.Drawing.Size(96, 20);
            this.numericInternalLength.TabIndex = 32;
            this.numericInternalLength.Tag = "";
            this.numericInternalLength.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblTimeout
            // 
            this.lblTimeout.AutoSize = true;
            this.lblTimeout.Location = new System.Drawing.Point(-226, 92);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new System.Drawing.Size(47, 13);
            this.lblTimeout.TabIndex = 31;
            this.lblTimeout.Tag = "GLOBAL_ACPARAMS_TIME";
            this.lblTimeout.Text = "Doba [s]";
            // 
            // lblInternalLength
            // 
            this.lblInternalLength.AutoSize = true;
            this.lblInternalLength.Location = new System.Drawing.Point(3, 59);
            this.lblInternalLength.Name = "lblInternalLength";
            this.lblInternalLength.Size = new System.Drawing.Size(71, 13);
            this.lblInternalLength.TabIndex = 33;
            this.lblInternalLength.Tag = "GLOBAL_LOCALIZATION_INTLEN";
            this.lblInternalLength.Text = "Internallength";
            // 
            // lblLocalPossible
            // 
            this.lblLocalPossible.AutoSize = true;
            this.lblLocalPossible.Location = new System.Drawing.Point(268, 58);
            this.lblLocalPossible.Name = "lblLocalPossible";
            this.lblLocalPossible.Size = new System.Drawing.Size(77, 13);
            this.lblLocalPossible.TabIndex = 35;
            this.lblLocalPossible.Tag = "GLOBAL_LOCALIZATION_LOCPOS";
            this.lblLocalPossible.Text = "LocalsPossible";
            // 
            // cbxLocalPossible
            // 
            this.cbxLocalPossible.AutoSize = true;
            this.cbxLocalPossible.Location = new System.Drawing.Point(503, 57);
            this.cbxLocalPossible.Name = "cbxLocalPossible";
            this.cbxLocalPossible.Size = new System.Drawing.Size(15, 14);
            this.cbxLocalPossible.TabIndex = 34;
            this.cbxLocalPossible.Tag = "GLOBAL_LOCALIZATION_1Hint";
            this.cbxLocalPossible.UseVisualStyleBackColor = true;
            this.cbxLocalPossible.CheckedChanged += new System.EventHandler(this.cbxLocalPossible_CheckedChanged);
            // 
            // lblNormalizeCLIPS
            // 
            this.lblNormalizeCLIPS.AutoSize = true;
            this.lblNormalizeCLIPS.Location = new System.Drawing.Point(268, 72);
            this.lblNormalizeCLIPS.Name = "lblNormalizeCLIPS";
            this.lblNormalizeCLIPS.Size = new System.Drawing.Size(81, 13);
            this.lblNormalizeCLIPS.TabIndex = 37;
            this.lblNormalizeCLIPS.Tag = "GLOBAL_LOCALIZATION_CLIP";
            this.lblNormalizeCLIPS.Text = "normalizeCLIPS";
            // 
            // cbxNormalizeCLIPS
            // 
            this.cbxNormalizeCLIPS.AutoSize = true;
            this.cbxNormalizeCLIPS.Location = new System.Drawing.Point(503, 71);
            this.cbxNormalizeCLIPS.Name = "cbxNormalizeCLIPS";
            this.cbxNormalizeCLIPS.Size = new System.Drawing.Size(15, 14);
            this.cbxNormalizeCLIPS.TabIndex = 36;
            this.cbxNormalizeCLIPS.Tag = "GLOBAL_LOCALIZATION_2Hint";
            this.cbxNormalizeCLIPS.UseVisualStyleBackColor = true;
            // 
            // gbInternational
            // 
            this.gbInternational.Controls.Add(this.lblPrefixesInt);
            this.gbInternational.Controls.Add(this.tbxNumberInt);
            this.gbInternational.Controls.Add(this.lblNumberInt);
            this.gbInternational.Controls.Add(this.dgvInternational);
            this.gbInternational.Location = new System.Drawing.Point(6, 95);
            this.gbInternational.Name = "gbInternational";
            this.gbInternational.Size = new System.Drawing.Size(250, 128);
            this.gbInternational.TabIndex = 38;
            this.gbInternational.TabStop = false;
            this.gbInternational.Tag = "GLOBAL_LOCALIZATION_INTERNAT";
            this.gbInternational.Text = "Mezinárodní";
            // 
            // lblPrefixesInt
            // 
            this.lblPrefixesInt.AutoSize = true;
            this.lblPrefixesInt.Location = new System.Drawing.Point(6, 39);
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
            this.tbxNumberInt.Location = new System.Drawing.Point(92, 13);
            this.tbxNumberInt.Name = "tbxNumberInt";
            this.tbxNumberInt.Size = new System.Drawing.Size(152, 20);
            this.tbxNumberInt.TabIndex = 36;
            this.tbxNumberInt.Tag = "";
            // 
            // lblNumberInt
            // 
            this.lblNumberInt.AutoSize = true;
            this.lblNumberInt.Location = new System.Drawing.Point(6, 16);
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
            this.dgvInternational.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvInternational.ColumnHeadersVisible = false;
            this.dgvInternational.GridColor = System.Drawing.SystemColors.Control;
            this.dgvInternational.Location = new System.Drawing.Point(92, 39);
            this.dgvInternational.Name = "dgvInternational";
            this.dgvInternational.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvInternational.Size = new System.Drawing.Size(152, 86);
            this.dgvInternational.TabIndex = 1;
            // 
            // gbNational
            // 
            this.gbNational.Controls.Add(this.lblPrefixesLoc);
            this.gbNational.Controls.Add(this.tbxNumberLoc);
            this.gbNational.Controls.Add(this.lblNumberLoc);
            this.gbNational.Controls.Add(this.dgvNational);
            this.gbNational.Location = new System.Drawing.Point(271, 95);
            this.gbNational.Name = "gbNational";
            this.gbNational.Size = new System.Drawing.Size(250, 128);
            this.gbNational.TabIndex = 39;
            this.gbNational.TabStop = false;
            this.gbNational.Tag = "GLOBAL_LOCALIZATION_NATIONAL";
            this.gbNational.Text = "Národní";
            // 
            // lblPrefixesLoc
            // 
            this.lblPrefixesLoc.AutoSize = true;
            this.lblPrefixesLoc.Location = new System.Drawing.Point(6, 39);
            this.lblPrefixesLoc.Name = "lblPrefixesLoc";
            this.lblPrefixesLoc.Size = new System.Drawing.Size(38, 13);
            this.lblPrefixesLoc.TabIndex = 38;
            this.lblPrefixesLoc.Tag = "GLOBAL_LOCALIZATION_PREFSLOC";
            this.lblPrefixesLoc.Text = "Prefixy";
            // 
            // tbxNumberLoc
            // 
            this.tbxNumberLoc.AccessibleDescription = "";
            this.tbxNumberLoc.AccessibleName = "";
            this.tbxNumberLoc.Location = new System.Drawing.Point(92, 13);
            this.tbxNumberLoc.Name = "tbxNumberLoc";
            this.tbxNumberLoc.Size = new System.Drawing.Size(152, 20);
            this.tbxNumberLoc.TabIndex = 34;
            this.tbxNumberLoc.Tag = "";
            // 
            // lblNumberLoc
            // 
            this.lblNumberLoc.AutoSize = true;
            this.lblNumberLoc.Location = new System.Drawing.Point(6, 16);
            this.lblNumberLoc.Name = "lblNumberLoc";
            this.lblNumberLoc.Size = new System.Drawing.Size(31, 13);
            this.lblNumberLoc.TabIndex = 33;
            this.lblNumberLoc.Tag = "GLOBAL_LOCALIZATION_NUMBERLOC";
            this.lblNumberLoc.Text = "Číslo";
            // 
            // dgvNational
            // 
            this.dgvNational.AllowUserToAddRows = false;
            this.dgvNational.AllowUserToDeleteRows = false;
            this.dgvNational.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvNational.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNational.ColumnHeadersVisible = false;
            this.dgvNational.GridColor = System.Drawing.SystemColors.Control;
            this.dgvNational.Location = new System.Drawing.Point(92, 39);
            this.dgvNational.Name = "dgvNational";
            this.dgvNational.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvNational.Size = new System.Drawing.Size(152, 86);
            this.dgvNational.TabIndex = 0;
            // 
            // cmbDestinace
            // 
            this.cmbDestinace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDestinace.FormattingEnabled = true;
            this.cmbDestinace.Location = new System.Drawing.Point(154, 6);
            this.cmbDestinace.Name = "cmbDestinace";
            this.cmbDestinace.Size = new System.Drawing.Size(361, 21);
            this.cmbDestinace.Sorted = true;
            this.cmbDestinace.TabIndex = 41;
            this.cmbDestinace.Tag = "GLOBAL_LOCALIZATION_3Hint";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 13);
            this.label4.TabIndex = 40;
            this.label4.Tag = "GLOBAL_LOCALIZATION_DESTINATION";
            this.label4.Text = "Destinace";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(3, 239);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(518, 39);
            this.label1.TabIndex = 42;
            this.label1.Text = "Pozor!! ";
            this.label1.Visible = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(6, 281);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(111, 23);
            this.button1.TabIndex = 43;
            this.button1.Tag = "GLOBAL_LOCALIZATION_REPAIR";
            this.button1.Text = "Napravit chybu";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            // 
            // Localisation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbDestinace);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.gbNational);
            this.Controls.Add(this.gbInternational);
            this.Controls.Add(this.lblNormalizeCLIPS);
            this.Controls.Add(this.cbxNormalizeCLIPS);
            this.Controls.Add(this.lblLocalPossible);
            this.Controls.Add(this.cbxLocalPossible);
            this.Controls.Add(this.lblInternalLength);
            this.Controls.Add(this.numericInternalLength);
            this.Controls.Add(this.lblTimeout);
            this.Name = "Localisation";
            this.Size = new System.Drawing.Size(528, 318);
            ((System.ComponentModel.ISupportInitialize)(this.numericInternalLength)).EndInit();
            this.gbInternational.ResumeLayout(false);
            this.gbInternational.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInternational)).EndInit();
            this.gbNational.ResumeLayout(false);
            this.gbNational.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNational)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.NumericUpDown numericInternalLength;
        private System.Windows.Forms.Label lblTimeout;
        private System.Windows.Forms.Label lblInternalLength;
        private System.Windows.Forms.Label lblLocalPossible;
        private System.Windows.Forms.CheckBox cbxLocalPossible;
        private System.Windows.Forms.Label lblNormalizeCLIPS;
        private System.Windows.Forms.CheckBox cbxNormalizeCLIPS;
        private System.Windows.Forms.GroupBox gbInternational;
        private System.Windows.Forms.GroupBox gbNational;
        private System.Windows.Forms.Label lblPrefixesInt;
        private System.Windows.Forms.Label lblPrefixesLoc;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridView dgvNational;
        private System.Windows.Forms.DataGridView dgvInternational;
        private System.Windows.Forms.TextBox tbxNumberInt;
        private System.Windows.Forms.Label lblNumberInt;
        private System.Windows.Forms.TextBox tbxNumberLoc;
        private System.Windows.Forms.Label lblNumberLoc;
        private System.Windows.Forms.ComboBox cmbDestinace;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
    }
}
