namespace AdminAPI
{
    namespace Misc
    {
        namespace Scheduler
        {
            partial class Sched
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
                    this.lbSched = new System.Windows.Forms.Label();
                    this.comboSched = new System.Windows.Forms.ComboBox();
                    this.lbTime = new System.Windows.Forms.Label();
                    this.dtTime = new System.Windows.Forms.DateTimePicker();
                    this.schedAdvL = new SchedAdvLdap();
                    this.schedAdvP = new SchedAdvProv();
                    this.schedSpec = new SchedSpec();
                    this.SuspendLayout();
                    // 
                    // lbSched
                    // 
                    this.lbSched.AutoSize = true;
                    this.lbSched.Location = new System.Drawing.Point(0, 0);
                    this.lbSched.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
                    this.lbSched.Name = "lbSched";
                    this.lbSched.Size = new System.Drawing.Size(130, 17);
                    this.lbSched.TabIndex = 0;
                    this.lbSched.Tag = "SCHED_HOW";
                    this.lbSched.Text = "Naplánovat událost";
                    // 
                    // comboSched
                    // 
                    this.comboSched.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    this.comboSched.FormattingEnabled = true;
                    this.comboSched.Location = new System.Drawing.Point(4, 20);
                    this.comboSched.Margin = new System.Windows.Forms.Padding(4);
                    this.comboSched.Name = "comboSched";
                    this.comboSched.Size = new System.Drawing.Size(193, 24);
                    this.comboSched.TabIndex = 1;
                    this.comboSched.SelectedValueChanged += new System.EventHandler(this.comboSched_SelectedValueChanged);
                    // 
                    // lbTime
                    // 
                    this.lbTime.AutoSize = true;
                    this.lbTime.Location = new System.Drawing.Point(219, 0);
                    this.lbTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
                    this.lbTime.Name = "lbTime";
                    this.lbTime.Size = new System.Drawing.Size(93, 17);
                    this.lbTime.TabIndex = 2;
                    this.lbTime.Tag = "SCHED_TIME";
                    this.lbTime.Text = "Čas spuštění:";
                    this.lbTime.Visible = false;
                    // 
                    // dtTime
                    // 
                    this.dtTime.CustomFormat = "HH:mm";
                    this.dtTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
                    this.dtTime.Location = new System.Drawing.Point(223, 20);
                    this.dtTime.Margin = new System.Windows.Forms.Padding(4);
                    this.dtTime.Name = "dtTime";
                    this.dtTime.ShowUpDown = true;
                    this.dtTime.Size = new System.Drawing.Size(139, 22);
                    this.dtTime.TabIndex = 3;
                    this.dtTime.Visible = false;
                    // 
                    // schedAdvL
                    // 
                    this.schedAdvL.AlwaysReload = false;
                    this.schedAdvL.AutoScroll = true;
                    this.schedAdvL.Initializing = false;
                    this.schedAdvL.Location = new System.Drawing.Point(0, 229);
                    this.schedAdvL.m_GotoParameter = null;
                    this.schedAdvL.m_Parameter = null;
                    this.schedAdvL.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
                    this.schedAdvL.Name = "schedAdv";
                    this.schedAdvL.Size = new System.Drawing.Size(516, 81);
                    this.schedAdvL.TabIndex = 64;
                    // 
                    // schedAdvP
                    // 
                    this.schedAdvP.AlwaysReload = false;
                    this.schedAdvP.AutoScroll = true;
                    this.schedAdvP.Initializing = false;
                    this.schedAdvP.Location = new System.Drawing.Point(0, 229);
                    this.schedAdvP.m_GotoParameter = null;
                    this.schedAdvP.m_Parameter = null;
                    this.schedAdvP.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
                    this.schedAdvP.Name = "schedAdv";
                    this.schedAdvP.Size = new System.Drawing.Size(516, 81);
                    this.schedAdvP.TabIndex = 64;
                    // 
                    // schedSpec
                    // 
                    this.schedSpec.AlwaysReload = false;
                    this.schedSpec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                | System.Windows.Forms.AnchorStyles.Right)));
                    this.schedSpec.Initializing = false;
                    this.schedSpec.Location = new System.Drawing.Point(0, 53);
                    this.schedSpec.m_GotoParameter = null;
                    this.schedSpec.m_Parameter = null;
                    this.schedSpec.Margin = new System.Windows.Forms.Padding(0);
                    this.schedSpec.Name = "schedInfo";
                    this.schedSpec.Size = new System.Drawing.Size(516, 167);
                    this.schedSpec.TabIndex = 7;
                    // 
                    // Sched
                    // 
                    this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
                    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                    this.AutoScroll = false;
                    this.Controls.Add(this.schedAdvL);
                    this.Controls.Add(this.schedAdvP);
                    this.Controls.Add(this.schedSpec);
                    this.Controls.Add(this.dtTime);
                    this.Controls.Add(this.lbTime);
                    this.Controls.Add(this.comboSched);
                    this.Controls.Add(this.lbSched);
                    this.Margin = new System.Windows.Forms.Padding(5);
                    this.Name = "Sched";
                    this.Size = new System.Drawing.Size(516, 313);
                    this.ResumeLayout(false);
                    this.PerformLayout();
                }

                private System.Windows.Forms.Label lbSched;
                private System.Windows.Forms.ComboBox comboSched;
                private System.Windows.Forms.Label lbTime;
                private System.Windows.Forms.DateTimePicker dtTime;
                private SchedSpec schedSpec;
                private SchedAdvLdap schedAdvL;
                private SchedAdvProv schedAdvP;
            }
        }
    }
}
