namespace Wrapper
{
	/// <summary>
	/// Reason a view passes when asking an assignment to reload.
	/// </summary>
	public enum SetDataEventType
	{
		eDataChange,
		eFilter,
		eSelect,
		eInsert
    }

	public class SetDataEvent
	{
	    public SetDataEventType m_Type;
		public System.Data.DataRow m_Row;
	}
}
