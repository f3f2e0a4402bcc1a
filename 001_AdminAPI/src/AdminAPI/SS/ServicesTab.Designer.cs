namespace AdminAPI.SS
{
	using System.Windows.Forms;
	
	
	public class ServicesTab : Wrapper.DbBasicView
	{
		
		private System.ComponentModel.IContainer components = null;
		
		private System.Windows.Forms.TabControl tabControl1;
		
		private System.Windows.Forms.TabPage tabPage1;
		
		private AdminAPI.SS.ServicesProp servicesProp1;
		
		private System.Windows.Forms.TabPage tabPage2;
		
		private AdminAPI.SS.ServicesView servicesView1;
		
		public ServicesTab()
		{
			this.InitializeComponent();
			
			this.AddChildView(this.servicesProp1);
			this.AddChildView(this.servicesView1);
		}
		
		public override void Init()
		{
			this.AddProvidedParFromParent(
				"ServiceId",
				"PropertiesId",
				"ServiceAdvanced");
			
			if (this.m_Parameter == null)
			{
				this.tabPage2.Visible = false;
			}
			else
			{
				if (this.m_Parameter is string)
				{
					tabPage2.Tag = (string)this.m_Parameter;
					this.servicesView1.SetParameter(this.m_Parameter);
				}
				this.tabPage2.Visible=true;
				base.Init();
			}
		}
		
		protected override void Dispose(bool disposing)
		{
			if ((disposing && (components != null)))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		
		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.servicesProp1 = new AdminAPI.SS.ServicesProp();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.servicesView1 = new AdminAPI.SS.ServicesView();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(573, 580);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.servicesProp1);
			this.tabPage1.Location = new System.Drawing.Point(4, 4);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(565, 554);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Tag = "SERVICE_SERVICE";
			this.tabPage1.Text = "Služba";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// servicesProp1
			// 
			this.servicesProp1.AutoScroll = true;
			this.servicesProp1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.servicesProp1.Location = new System.Drawing.Point(3, 3);
			this.servicesProp1.Name = "servicesProp1";
			this.servicesProp1.Size = new System.Drawing.Size(559, 548);
			this.servicesProp1.TabIndex = 0;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.servicesView1);
			this.tabPage2.Location = new System.Drawing.Point(4, 4);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(565, 554);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Povolena";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// servicesView1
			// 
			this.servicesView1.AutoScroll = true;
			this.servicesView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.servicesView1.Location = new System.Drawing.Point(3, 3);
			this.servicesView1.Name = "servicesView1";
			this.servicesView1.Size = new System.Drawing.Size(559, 548);
			this.servicesView1.TabIndex = 0;
			// 
			// ServicesTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControl1);
			this.Name = "ServicesTab";
			this.Size = new System.Drawing.Size(573, 580);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
