namespace CommonUtils {
	/// <summary>
	/// Item of a list or combo box: the text shown and the value it stands for.
	/// </summary>
	public class ListItem {
		public string m_Text;
		public object m_Value;

		public override string ToString() {
			return m_Text;
		}
	}
}
