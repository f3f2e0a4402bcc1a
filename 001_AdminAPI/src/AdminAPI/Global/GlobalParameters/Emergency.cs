namespace AdminAPI.Global.GlobalParameters
{
	/// <summary>
	/// Emergency calls (CCT_EMERGENCY): the numbers that are still put through while calls are
	/// restricted, each with the port or bundle that takes it out (CCDest.TD_Emergency).
	/// </summary>
	public class Emergency : DestNamesGrid
	{
		public Emergency()
			: base("CCT_EMERGENCY", "Number", "EMERGENCY_NUMBER", CCDest.TD_Emergency)
		{
		}
	}
}
