namespace AdminAPI.SS
{
	using System;
	using System.Data;
	using System.Windows.Forms;
	using Wrapper;
	
	
	public class ServicesProp : DbVariableView
	{
		private System.ComponentModel.IContainer components = null;

		public ServicesProp()
		{
			InitializeComponent();
		}

		public override void Init()
		{
			int idpar;
			DbEnum sstype;
			decimal value;

			idpar = AddNeededPar( 
				"SST_SERVICES", 
				"Par(ServiceId),Par(PropertiesId)",
				"");
			
			sstype = m_Accessor.GetEnumByName("SS_SERVICE");
			if (sstype == null)
			{
				return;
			}

			ServiceDef[] services = Services.GetServices();
			foreach (ServiceDef sdef in services)
			{
				if ((sdef.m_Settings != null) &&
					(sstype.GetValue(sdef.m_Service, out value)))
				{
					AddView(value, sdef.m_Settings, sdef.m_Par);
				}
			}
			
			AddView(new decimal(-1), (Type)null);
			SetDefaultView(typeof(AdminAPI.SS.ServiceNone));
			
			this.AddProvidedParFromParent(
				"PropertiesId",
				"ServiceId");
			
			SetVariablePar(idpar, "PrimaryKey_ServiceId");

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
			this.components = new System.ComponentModel.Container();
		}
	}
}
