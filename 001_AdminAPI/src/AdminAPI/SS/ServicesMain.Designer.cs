namespace AdminAPI.SS
{
	using System.Windows.Forms;
	
	
	public class ServicesMain : Wrapper.DbBasicView
	{
		
		private System.ComponentModel.IContainer components = null;
		
		private System.Windows.Forms.SplitContainer splitContainer1;
		
		private ServicesTree servicesTree1;
		
		private ServicesContainer servicesContainer1;
		
		public ServicesMain()
		{
			this.InitializeComponent();
			this.servicesTree1.AddChildView(this.servicesContainer1);
			this.AddChildView(this.servicesTree1);
		}
		
		public override void Init()
		{
			base.Init();
			if (this.GetParentView() == null)
			{
				this.SetProvidedPar("PropertiesId", new decimal(-1));
				this.SetProvidedPar("ServicesParent", "");
			}
			else
			{
				this.SetProvidedPar("ServicesParent", "ANY");
				this.AddProvidedParFromParent("PropertiesId");
			}
		}
		
		protected override void Dispose(bool disposing)
		{
			if ((disposing && (this.components != null)))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.servicesTree1 = new AdminAPI.SS.ServicesTree();
			this.servicesContainer1 = new AdminAPI.SS.ServicesContainer();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.servicesTree1);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.servicesContainer1);
			this.splitContainer1.Size = new System.Drawing.Size(604, 474);
			this.splitContainer1.SplitterDistance = 300;
			this.splitContainer1.TabIndex = 0;
			// 
			// servicesTree1
			// 
			this.servicesTree1.AutoScroll = true;
			this.servicesTree1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.servicesTree1.Location = new System.Drawing.Point(0, 0);
			this.servicesTree1.Name = "servicesTree1";
			this.servicesTree1.Size = new System.Drawing.Size(201, 474);
			this.servicesTree1.TabIndex = 0;
			// 
			// servicesContainer1
			// 
			this.servicesContainer1.AutoScroll = true;
			this.servicesContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.servicesContainer1.Location = new System.Drawing.Point(0, 0);
			this.servicesContainer1.Name = "servicesContainer1";
			this.servicesContainer1.Size = new System.Drawing.Size(399, 474);
			this.servicesContainer1.TabIndex = 0;
			// 
			// ServicesMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.splitContainer1);
			this.Name = "ServicesMain";
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
