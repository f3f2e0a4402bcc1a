namespace AdminAPI.Net
{
    partial class NetDhcpOptionDlgIpAddrList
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
            this.ipAddr1 = new CommonUtils.IpAddress();
            this.ipAddr2 = new CommonUtils.IpAddress();
            this.ipAddr3 = new CommonUtils.IpAddress();
            this.ipAddr4 = new CommonUtils.IpAddress();
            this.chIpAddr2 = new System.Windows.Forms.CheckBox();
            this.chIpAddr3 = new System.Windows.Forms.CheckBox();
            this.chIpAddr4 = new System.Windows.Forms.CheckBox();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ipAddr1
            // 
            this.ipAddr1.AutoHeight = true;
            this.ipAddr1.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddr1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddr1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddr1.Location = new System.Drawing.Point(36, 12);
            this.ipAddr1.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipAddr1.Name = "ipAddr1";
            this.ipAddr1.ReadOnly = false;
            this.ipAddr1.Size = new System.Drawing.Size(87, 20);
            this.ipAddr1.TabIndex = 0;
            this.ipAddr1.Text = "0.0.0.0";
            // 
            // ipAddr2
            // 
            this.ipAddr2.AutoHeight = true;
            this.ipAddr2.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddr2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddr2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddr2.Enabled = false;
            this.ipAddr2.Location = new System.Drawing.Point(36, 38);
            this.ipAddr2.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipAddr2.Name = "ipAddr2";
            this.ipAddr2.ReadOnly = false;
            this.ipAddr2.Size = new System.Drawing.Size(87, 20);
            this.ipAddr2.TabIndex = 2;
            this.ipAddr2.Text = "0.0.0.0";
            // 
            // ipAddr3
            // 
            this.ipAddr3.AutoHeight = true;
            this.ipAddr3.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddr3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddr3.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddr3.Enabled = false;
            this.ipAddr3.Location = new System.Drawing.Point(36, 64);
            this.ipAddr3.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipAddr3.Name = "ipAddr3";
            this.ipAddr3.ReadOnly = false;
            this.ipAddr3.Size = new System.Drawing.Size(87, 20);
            this.ipAddr3.TabIndex = 4;
            this.ipAddr3.Text = "0.0.0.0";
            // 
            // ipAddr4
            // 
            this.ipAddr4.AutoHeight = true;
            this.ipAddr4.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddr4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddr4.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddr4.Enabled = false;
            this.ipAddr4.Location = new System.Drawing.Point(36, 90);
            this.ipAddr4.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipAddr4.Name = "ipAddr4";
            this.ipAddr4.ReadOnly = false;
            this.ipAddr4.Size = new System.Drawing.Size(87, 20);
            this.ipAddr4.TabIndex = 6;
            this.ipAddr4.Text = "0.0.0.0";
            // 
            // chIpAddr2
            // 
            this.chIpAddr2.AutoSize = true;
            this.chIpAddr2.Location = new System.Drawing.Point(15, 41);
            this.chIpAddr2.Name = "chIpAddr2";
            this.chIpAddr2.Size = new System.Drawing.Size(15, 14);
            this.chIpAddr2.TabIndex = 1;
            this.chIpAddr2.UseVisualStyleBackColor = true;
            this.chIpAddr2.CheckedChanged += new System.EventHandler(this.chIpAddr2_CheckedChanged);
            // 
            // chIpAddr3
            // 
            this.chIpAddr3.AutoSize = true;
            this.chIpAddr3.Location = new System.Drawing.Point(15, 67);
            this.chIpAddr3.Name = "chIpAddr3";
            this.chIpAddr3.Size = new System.Drawing.Size(15, 14);
            this.chIpAddr3.TabIndex = 3;
            this.chIpAddr3.UseVisualStyleBackColor = true;
            this.chIpAddr3.CheckedChanged += new System.EventHandler(this.chIpAddr3_CheckedChanged);
            // 
            // chIpAddr4
            // 
            this.chIpAddr4.AutoSize = true;
            this.chIpAddr4.Location = new System.Drawing.Point(15, 93);
            this.chIpAddr4.Name = "chIpAddr4";
            this.chIpAddr4.Size = new System.Drawing.Size(15, 14);
            this.chIpAddr4.TabIndex = 5;
            this.chIpAddr4.UseVisualStyleBackColor = true;
            this.chIpAddr4.CheckedChanged += new System.EventHandler(this.chIpAddr4_CheckedChanged);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(70, 123);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(52, 23);
            this.btCancel.TabIndex = 8;
            this.btCancel.Tag = "COMMON_CANCEL";
            this.btCancel.Text = "Zrušit";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(12, 123);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(52, 23);
            this.btOK.TabIndex = 7;
            this.btOK.Tag = "COMMON_OK";
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // NetDhcpOptionDlgIpAddrList
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(138, 156);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.chIpAddr4);
            this.Controls.Add(this.chIpAddr3);
            this.Controls.Add(this.chIpAddr2);
            this.Controls.Add(this.ipAddr4);
            this.Controls.Add(this.ipAddr3);
            this.Controls.Add(this.ipAddr2);
            this.Controls.Add(this.ipAddr1);
            this.Name = "NetDhcpOptionDlgIpAddrList";
            this.Text = "NetDhcpOptionDlgIpAddrList";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CommonUtils.IpAddress ipAddr1;
        private CommonUtils.IpAddress ipAddr2;
        private CommonUtils.IpAddress ipAddr3;
        private CommonUtils.IpAddress ipAddr4;
        private System.Windows.Forms.CheckBox chIpAddr2;
        private System.Windows.Forms.CheckBox chIpAddr3;
        private System.Windows.Forms.CheckBox chIpAddr4;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;
    }
}
