namespace AdminAPI.SP
{
    partial class SoftphoneButtons
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.comboEx3 = new System.Windows.Forms.ComboBox();
            this.comboEx2 = new System.Windows.Forms.ComboBox();
            this.comboEx1 = new System.Windows.Forms.ComboBox();
            this.comboEx0 = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.comboTerm = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoScrollMargin = new System.Drawing.Size(10, 10);
            this.panel1.AutoScrollMinSize = new System.Drawing.Size(10, 10);
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.pictureBox5);
            this.panel1.Controls.Add(this.pictureBox4);
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 48);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(855, 647);
            this.panel1.TabIndex = 17;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button1.Location = new System.Drawing.Point(23, 611);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(179, 23);
            this.button1.TabIndex = 10;
            this.button1.Tag = "SOFTPHONE_90";
            this.button1.Text = "Zrušit softphone stanici";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new System.Drawing.Point(344, 0);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(0, 0);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox5.TabIndex = 5;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(263, 0);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(0, 0);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox4.TabIndex = 4;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(182, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(0, 0);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 3;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(101, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(0, 0);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(20, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(0, 0);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.comboEx3);
            this.panel2.Controls.Add(this.comboEx2);
            this.panel2.Controls.Add(this.comboEx1);
            this.panel2.Controls.Add(this.comboEx0);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.comboTerm);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(855, 48);
            this.panel2.TabIndex = 16;
            // 
            // comboEx3
            // 
            this.comboEx3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboEx3.FormattingEnabled = true;
            this.comboEx3.Location = new System.Drawing.Point(532, 13);
            this.comboEx3.Name = "comboEx3";
            this.comboEx3.Size = new System.Drawing.Size(66, 21);
            this.comboEx3.TabIndex = 19;
            this.comboEx3.Tag = "DISA_7";
            this.comboEx3.SelectedIndexChanged += new System.EventHandler(this.comboEx3_SelectedIndexChanged);
            // 
            // comboEx2
            // 
            this.comboEx2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboEx2.FormattingEnabled = true;
            this.comboEx2.Location = new System.Drawing.Point(460, 13);
            this.comboEx2.Name = "comboEx2";
            this.comboEx2.Size = new System.Drawing.Size(66, 21);
            this.comboEx2.TabIndex = 18;
            this.comboEx2.Tag = "DISA_7";
            this.comboEx2.SelectedIndexChanged += new System.EventHandler(this.comboEx2_SelectedIndexChanged);
            // 
            // comboEx1
            // 
            this.comboEx1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboEx1.FormattingEnabled = true;
            this.comboEx1.Location = new System.Drawing.Point(388, 13);
            this.comboEx1.Name = "comboEx1";
            this.comboEx1.Size = new System.Drawing.Size(66, 21);
            this.comboEx1.TabIndex = 17;
            this.comboEx1.Tag = "DISA_7";
            this.comboEx1.SelectedIndexChanged += new System.EventHandler(this.comboEx1_SelectedIndexChanged);
            // 
            // comboEx0
            // 
            this.comboEx0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboEx0.FormattingEnabled = true;
            this.comboEx0.Location = new System.Drawing.Point(316, 13);
            this.comboEx0.Name = "comboEx0";
            this.comboEx0.Size = new System.Drawing.Size(66, 21);
            this.comboEx0.TabIndex = 16;
            this.comboEx0.Tag = "DISA_7";
            this.comboEx0.SelectedIndexChanged += new System.EventHandler(this.comboEx0_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(252, 16);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(48, 13);
            this.label13.TabIndex = 15;
            this.label13.Tag = "SOFTPHONE_69";
            this.label13.Text = "Extendry";
            // 
            // comboTerm
            // 
            this.comboTerm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTerm.FormattingEnabled = true;
            this.comboTerm.Location = new System.Drawing.Point(81, 13);
            this.comboTerm.Name = "comboTerm";
            this.comboTerm.Size = new System.Drawing.Size(135, 21);
            this.comboTerm.TabIndex = 14;
            this.comboTerm.Tag = "DISA_7";
            this.comboTerm.SelectedIndexChanged += new System.EventHandler(this.comboTerm_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(17, 16);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(47, 13);
            this.label12.TabIndex = 13;
            this.label12.Tag = "SOFTPHONE_68";
            this.label12.Text = "Terminál";
            // 
            // SoftphoneButtons
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "SoftphoneButtons";
            this.Size = new System.Drawing.Size(855, 695);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.ComboBox comboEx3;
        public System.Windows.Forms.ComboBox comboEx2;
        public System.Windows.Forms.ComboBox comboEx1;
        public System.Windows.Forms.ComboBox comboEx0;
        private System.Windows.Forms.Label label13;
        public System.Windows.Forms.ComboBox comboTerm;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button button1;
        public System.Windows.Forms.PictureBox pictureBox5;
        public System.Windows.Forms.PictureBox pictureBox4;
        public System.Windows.Forms.PictureBox pictureBox3;
        public System.Windows.Forms.PictureBox pictureBox2;
    }
}
