namespace AdminAPI.CC.Resources
{
	/// <summary>
	/// Picks a resource (a CCT_PORTS row of a resource stack: relay, aux, bio) for a board unit.
	/// </summary>
	public class ResChooseForm : AdminAPI.CC.Ports.PortChooseForm
	{
		public ResChooseForm()
			: base("NS_HW_ASSIGN_RESOURCE")
		{
		}
	}
}
