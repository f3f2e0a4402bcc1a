namespace AdminAPI.SS
{
	using System.Windows.Forms;
	using Wrapper;

	/// <summary>
	/// Right half of the services page: the settings of the service selected in the tree.
	/// </summary>
	public class ServicesContainer : DbBasicView
	{
		private ServicesSettings servicesSettings1;

		public ServicesContainer()
		{
			this.servicesSettings1 = new ServicesSettings();
			this.servicesSettings1.Dock = DockStyle.Fill;
			this.Controls.Add(this.servicesSettings1);
			this.AddChildView(this.servicesSettings1);
		}

		public override void Init()
		{
			this.AddProvidedParFromParent("ServiceId", "PropertiesId", "ServiceAdvanced");
			base.Init();
		}
	}
}
