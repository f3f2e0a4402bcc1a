namespace Wrapper
{
	// SetDataEventType stands in NsWrapper.cs, with the members the assign items use.
	public class SetDataEvent
	{
	    public SetDataEventType m_Type;
		public System.Data.DataRow m_Row;
	}
}
