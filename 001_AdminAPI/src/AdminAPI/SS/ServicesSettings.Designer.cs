namespace AdminAPI.SS
{
	using System.Windows.Forms;
	using Wrapper;

	public class ServicesSettings : DbVariableView
	{
		private System.ComponentModel.IContainer components=null;

		public ServicesSettings()
		{
			InitializeComponent();
		}

		public override void Init()
		{

			this.AddView("SERVICE_VIEW_BUNDLE", typeof(AdminAPI.SS.ServicesTab), 
				"SERVICE_VIEW_BUNDLE");
			
			this.AddView("SERVICE_VIEW_PROGRESS", typeof(AdminAPI.SS.ServicesTab), 
				"SERVICE_VIEW_PROGRESS");
			
			this.AddView("SERVICE_VIEW_GROUP", typeof(AdminAPI.SS.ServicesTab), 
				"SERVICE_VIEW_GROUP");
			
			SetDefaultView(typeof(AdminAPI.SS.ServicesProp));
						
			this.AddProvidedParFromParent(
				"ServiceId",
				"PropertiesId",
				"ServiceAdvanced");
			
			SetVariablePar("ServiceAdvanced");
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
			this.SuspendLayout();
			// 
			// ServicesSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "ServicesSettings";
			this.Size = new System.Drawing.Size(445, 456);
			this.ResumeLayout(false);
		}
	}
}
