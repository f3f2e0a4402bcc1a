namespace AdminAPI.CC.Wizards.WizardItems
{
    partial class DomainSettings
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

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.rdDefault = new System.Windows.Forms.RadioButton();
            this.rdAdvanced = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(237, 13);
            this.label1.TabIndex = 0;
            this.label1.Tag = "WIZITEM_DOMAINSETTINGS_HEADER";
            this.label1.Text = "WIZITEM_DOMAINSETTINGS_HEADER";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(219, 13);
            this.label2.TabIndex = 1;
            this.label2.Tag = "WIZITEM_DOMAINSETTINGS_DOMNAME";
            this.label2.Text = "WIZITEM_DOMAINSETTINGS_DOMNAME";
            this.label2.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(90, 71);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 20);
            this.textBox1.TabIndex = 2;
            this.textBox1.Visible = false;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // rdDefault
            // 
            this.rdDefault.AutoSize = true;
            this.rdDefault.Checked = true;
            this.rdDefault.Location = new System.Drawing.Point(0, 25);
            this.rdDefault.Name = "rdDefault";
            this.rdDefault.Size = new System.Drawing.Size(264, 17);
            this.rdDefault.TabIndex = 3;
            this.rdDefault.TabStop = true;
            this.rdDefault.Tag = "WIZITEM_DOMAINSETTINGS_RADIODEFAULT";
            this.rdDefault.Text = "WIZITEM_DOMAINSETTINGS_RADIODEFAULT";
            this.rdDefault.UseVisualStyleBackColor = true;
            // 
            // rdAdvanced
            // 
            this.rdAdvanced.AutoSize = true;
            this.rdAdvanced.Location = new System.Drawing.Point(0, 48);
            this.rdAdvanced.Name = "rdAdvanced";
            this.rdAdvanced.Size = new System.Drawing.Size(274, 17);
            this.rdAdvanced.TabIndex = 4;
            this.rdAdvanced.Tag = "WIZITEM_DOMAINSETTINGS_RADIOADVANCED";
            this.rdAdvanced.Text = "WIZITEM_DOMAINSETTINGS_RADIOADVANCED";
            this.rdAdvanced.UseVisualStyleBackColor = true;
            this.rdAdvanced.CheckedChanged += new System.EventHandler(this.rdAdvanced_CheckedChanged);
            // 
            // DomainSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rdAdvanced);
            this.Controls.Add(this.rdDefault);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "DomainSettings";
            this.Size = new System.Drawing.Size(241, 150);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.RadioButton rdDefault;
        private System.Windows.Forms.RadioButton rdAdvanced;
    }
}
