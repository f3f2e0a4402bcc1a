namespace AdminAPI.SS
{
	using System;
	using System.Windows.Forms;
	using Wrapper;

	/// <summary>
	/// Shown by ServicesProp for a service without settings of its own, or without a SST_SERVICES
	/// record for the properties yet: the record is added with the Add button.
	/// </summary>
	public class ServiceNone : DbBasicView
	{
		private Button buttonAdd;

		public ServiceNone()
		{
			this.buttonAdd = new Button();
			this.buttonAdd.Tag = "SERVICE_ADD";
			this.buttonAdd.Location = new System.Drawing.Point(8, 8);
			this.buttonAdd.AutoSize = true;
			this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
			this.Controls.Add(this.buttonAdd);
		}

		public override void Init()
		{
			this.AddProvidedParFromParent("ServiceId", "PropertiesId");
			base.Init();
		}

		/// <summary>
		/// Adds the service's record for the properties (enabled), through the services view that
		/// reads it, so that it shows the service's settings in place of this view.
		/// </summary>
		public void AddService()
		{
			DbAccessor accessor = GetParentView().m_Accessor;
			accessor.Begin();
			accessor.Insert("SST_SERVICES", "Par(ServiceId),Par(PropertiesId)",
				new DbColFill("Enabled", 1M));
			accessor.End();
		}

		private void buttonAdd_Click(object sender, EventArgs e)
		{
			AddService();
		}
	}
}
