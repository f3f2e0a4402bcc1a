namespace AdminAPI.Net
  {
  partial class NetItfParamsShort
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
      this.gbInfo = new System.Windows.Forms.GroupBox();
      this.textManufacturer = new System.Windows.Forms.TextBox();
      this.textProduct = new System.Windows.Forms.TextBox();
      this.labelManufacturer = new System.Windows.Forms.Label();
      this.labelProduct = new System.Windows.Forms.Label();
      this.ipAddressMask = new CommonUtils.IpAddress();
      this.ipAddressGw = new CommonUtils.IpAddress();
      this.ipAddressItf = new CommonUtils.IpAddress();
      this.labelDefaultGw = new System.Windows.Forms.Label();
      this.labelSubnetMask = new System.Windows.Forms.Label();
      this.gbIp = new System.Windows.Forms.GroupBox();
      this.labelIp = new System.Windows.Forms.Label();
      this.gbInfo.SuspendLayout();
      this.gbIp.SuspendLayout();
      this.SuspendLayout();
      // 
      // gbInfo
      // 
      this.gbInfo.Controls.Add(this.textManufacturer);
      this.gbInfo.Controls.Add(this.textProduct);
      this.gbInfo.Controls.Add(this.labelManufacturer);
      this.gbInfo.Controls.Add(this.labelProduct);
      this.gbInfo.Location = new System.Drawing.Point(15, 138);
      this.gbInfo.Name = "gbInfo";
      this.gbInfo.Size = new System.Drawing.Size(277, 86);
      this.gbInfo.TabIndex = 5;
      this.gbInfo.TabStop = false;
      this.gbInfo.Tag = "NET_INFO";
      this.gbInfo.Text = "Další informace";
      // 
      // textManufacturer
      // 
      this.textManufacturer.Location = new System.Drawing.Point(64, 50);
      this.textManufacturer.Name = "textManufacturer";
      this.textManufacturer.ReadOnly = true;
      this.textManufacturer.Size = new System.Drawing.Size(196, 20);
      this.textManufacturer.TabIndex = 3;
      // 
      // textProduct
      // 
      this.textProduct.Location = new System.Drawing.Point(64, 24);
      this.textProduct.Name = "textProduct";
      this.textProduct.ReadOnly = true;
      this.textProduct.Size = new System.Drawing.Size(196, 20);
      this.textProduct.TabIndex = 1;
      // 
      // labelManufacturer
      // 
      this.labelManufacturer.AutoSize = true;
      this.labelManufacturer.Location = new System.Drawing.Point(9, 53);
      this.labelManufacturer.Name = "labelManufacturer";
      this.labelManufacturer.Size = new System.Drawing.Size(49, 13);
      this.labelManufacturer.TabIndex = 2;
      this.labelManufacturer.Tag = "NET_INFO_MANUFACTURER";
      this.labelManufacturer.Text = "Výrobce:";
      // 
      // labelProduct
      // 
      this.labelProduct.AutoSize = true;
      this.labelProduct.Location = new System.Drawing.Point(10, 27);
      this.labelProduct.Name = "labelProduct";
      this.labelProduct.Size = new System.Drawing.Size(36, 13);
      this.labelProduct.TabIndex = 0;
      this.labelProduct.Tag = "NET_INFO_PRODUCT";
      this.labelProduct.Text = "Popis:";
      // 
      // ipAddressMask
      // 
      this.ipAddressMask.AutoHeight = true;
      this.ipAddressMask.BackColor = System.Drawing.SystemColors.Window;
      this.ipAddressMask.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.ipAddressMask.Cursor = System.Windows.Forms.Cursors.IBeam;
      this.ipAddressMask.Location = new System.Drawing.Point(148, 51);
      this.ipAddressMask.MinimumSize = new System.Drawing.Size(87, 20);
      this.ipAddressMask.Name = "ipAddressMask";
      this.ipAddressMask.ReadOnly = false;
      this.ipAddressMask.Size = new System.Drawing.Size(112, 20);
      this.ipAddressMask.TabIndex = 3;
      this.ipAddressMask.Text = "0.0.0.0";
      // 
      // ipAddressGw
      // 
      this.ipAddressGw.AutoHeight = true;
      this.ipAddressGw.BackColor = System.Drawing.SystemColors.Window;
      this.ipAddressGw.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.ipAddressGw.Cursor = System.Windows.Forms.Cursors.IBeam;
      this.ipAddressGw.Location = new System.Drawing.Point(148, 78);
      this.ipAddressGw.MinimumSize = new System.Drawing.Size(87, 20);
      this.ipAddressGw.Name = "ipAddressGw";
      this.ipAddressGw.ReadOnly = false;
      this.ipAddressGw.Size = new System.Drawing.Size(112, 20);
      this.ipAddressGw.TabIndex = 5;
      this.ipAddressGw.Text = "0.0.0.0";
      // 
      // ipAddressItf
      // 
      this.ipAddressItf.AutoHeight = true;
      this.ipAddressItf.BackColor = System.Drawing.SystemColors.Window;
      this.ipAddressItf.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.ipAddressItf.Cursor = System.Windows.Forms.Cursors.IBeam;
      this.ipAddressItf.Location = new System.Drawing.Point(148, 24);
      this.ipAddressItf.MinimumSize = new System.Drawing.Size(87, 20);
      this.ipAddressItf.Name = "ipAddressItf";
      this.ipAddressItf.ReadOnly = false;
      this.ipAddressItf.Size = new System.Drawing.Size(112, 20);
      this.ipAddressItf.TabIndex = 1;
      this.ipAddressItf.Text = "0.0.0.0";
      // 
      // labelDefaultGw
      // 
      this.labelDefaultGw.AutoSize = true;
      this.labelDefaultGw.Location = new System.Drawing.Point(10, 81);
      this.labelDefaultGw.Name = "labelDefaultGw";
      this.labelDefaultGw.Size = new System.Drawing.Size(79, 13);
      this.labelDefaultGw.TabIndex = 4;
      this.labelDefaultGw.Tag = "NET_DEFAULT_GW";
      this.labelDefaultGw.Text = "&Výchozí brána:";
      // 
      // labelSubnetMask
      // 
      this.labelSubnetMask.AutoSize = true;
      this.labelSubnetMask.Location = new System.Drawing.Point(10, 54);
      this.labelSubnetMask.Name = "labelSubnetMask";
      this.labelSubnetMask.Size = new System.Drawing.Size(81, 13);
      this.labelSubnetMask.TabIndex = 2;
      this.labelSubnetMask.Tag = "NET_SUBNET_MASK";
      this.labelSubnetMask.Text = "&Maska podsítě:";
      // 
      // gbIp
      // 
      this.gbIp.Controls.Add(this.ipAddressGw);
      this.gbIp.Controls.Add(this.ipAddressMask);
      this.gbIp.Controls.Add(this.ipAddressItf);
      this.gbIp.Controls.Add(this.labelDefaultGw);
      this.gbIp.Controls.Add(this.labelSubnetMask);
      this.gbIp.Controls.Add(this.labelIp);
      this.gbIp.Location = new System.Drawing.Point(15, 12);
      this.gbIp.Name = "gbIp";
      this.gbIp.Size = new System.Drawing.Size(277, 114);
      this.gbIp.TabIndex = 2;
      this.gbIp.TabStop = false;
      this.gbIp.Tag = "NET_IP_PARAMS";
      this.gbIp.Text = " IP parametry rozhraní";
      // 
      // labelIp
      // 
      this.labelIp.AutoSize = true;
      this.labelIp.Location = new System.Drawing.Point(10, 27);
      this.labelIp.Name = "labelIp";
      this.labelIp.Size = new System.Drawing.Size(55, 13);
      this.labelIp.TabIndex = 0;
      this.labelIp.Tag = "NET_IP_ADDR";
      this.labelIp.Text = "&IP adresa:";
      // 
      // NetItfParamsShort
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.gbIp);
      this.Controls.Add(this.gbInfo);
      this.Name = "NetItfParamsShort";
      this.Size = new System.Drawing.Size(308, 372);
      this.gbInfo.ResumeLayout(false);
      this.gbInfo.PerformLayout();
      this.gbIp.ResumeLayout(false);
      this.gbIp.PerformLayout();
      this.ResumeLayout(false);

      }
    #endregion

    private System.Windows.Forms.GroupBox gbInfo;
    private System.Windows.Forms.TextBox textManufacturer;
    private System.Windows.Forms.TextBox textProduct;
    private System.Windows.Forms.Label labelManufacturer;
    private System.Windows.Forms.Label labelProduct;
    private CommonUtils.IpAddress ipAddressMask;
    private CommonUtils.IpAddress ipAddressGw;
    private CommonUtils.IpAddress ipAddressItf;
    private System.Windows.Forms.Label labelDefaultGw;
    private System.Windows.Forms.Label labelSubnetMask;
    private System.Windows.Forms.GroupBox gbIp;
    private System.Windows.Forms.Label labelIp;
    }
  }
