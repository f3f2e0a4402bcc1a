/*
 * Edits the grid background color stored in Main.m_UserPref. A check box forces the system window
 * color and disables the selector, a default button restores the stored defaults, and SaveSettings
 * writes the chosen color back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AdminAPI
{
    /// <summary>
    /// Summary description for TabsSettings.
    /// </summary>
    public class TabsSettings : AdminSettings
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.CheckBox checkBox2;
        private CommonUtils.ColorSelector colSelGridBack;
        private System.Windows.Forms.ColorDialog colorDialog1;

        public TabsSettings()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            // The box starts checked when the stored color equals SystemColors.Window. The handler
            // is then called directly, because setting Checked raises CheckedChanged only when the
            // value actually changes.
            checkBox2.Checked = (Main.m_UserPref.m_FastDataGridBackColor == SystemColors.Window.ToArgb());
            checkBox2_CheckedChanged(null, null);
            colSelGridBack.Color = Main.m_UserPref.m_FastDataGridBackColor;
            colSelGridBack.m_ColorDialog = colorDialog1;
        }

        private void button4_Click(object sender, System.EventArgs e)
        {
            Main.m_UserPref.SetGridDefaultColors();
            // SetGridDefaultColors updates the preference, so the selector is reloaded from it;
            // the check box keeps its current state.
            colSelGridBack.Color = Main.m_UserPref.m_FastDataGridBackColor;
            panel4.Refresh();
        }

        private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
        {
            // Unchecking does not bring back an earlier color: the selector keeps the window color
            // and is only enabled again.
            if (checkBox2.Checked) colSelGridBack.Color = SystemColors.Window.ToArgb();
            colSelGridBack.Enabled = !checkBox2.Checked;
        }

        public override void SaveSettings()
        {
            // The one selected color is saved both as the grid background and as the advanced
            // background.
            Main.m_UserPref.m_FastDataGridBackColor = colSelGridBack.Color;
            Main.m_UserPref.m_AdvancedBackColor = colSelGridBack.Color;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.colSelGridBack = new CommonUtils.ColorSelector();
            this.button4 = new System.Windows.Forms.Button();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.groupBox3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.panel4);
            this.groupBox3.Controls.Add(this.checkBox2);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(531, 467);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Tag = "SETTINGS_COLORS_TABLES";
            this.groupBox3.Text = "Nastavení barev tabulek";
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right;
            this.panel4.Controls.Add(this.colSelGridBack);
            this.panel4.Controls.Add(this.button4);
            this.panel4.Location = new System.Drawing.Point(6, 42);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(518, 419);
            this.panel4.TabIndex = 39;
            // 
            // colSelGridBack
            // 
            this.colSelGridBack.Location = new System.Drawing.Point(3, 5);
            this.colSelGridBack.Name = "colSelGridBack";
            this.colSelGridBack.Size = new System.Drawing.Size(215, 29);
            this.colSelGridBack.TabIndex = 54;
            this.colSelGridBack.Tag = "SETTINGS_GRID_BACK";
            this.colSelGridBack.TText = "Barva pozadi";
            // 
            // button4
            // 
            this.button4.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.button4.Location = new System.Drawing.Point(11, 384);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 23);
            this.button4.TabIndex = 38;
            this.button4.Tag = "COMMON_DEFAULT";
            this.button4.Text = "Default";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(17, 24);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(111, 17);
            this.checkBox2.TabIndex = 36;
            this.checkBox2.Tag = "SETTINGS_COLORS_DISABLE";
            this.checkBox2.Text = "Nepoužívat barvy";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // TabsSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox3);
            this.Name = "TabsSettings";
            this.Size = new System.Drawing.Size(531, 467);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
