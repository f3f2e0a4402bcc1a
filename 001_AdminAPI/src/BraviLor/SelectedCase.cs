namespace BraviLor
{
	/// <summary>
	/// Which case PrintBoards prints: a case index (the main case is 0, the extension cases 1 to
	/// 4) or the whole rack.
	/// </summary>
	public enum SelectedCase
	{
		Main = 0,
		Ext1 = 1,
		Ext2 = 2,
		Ext3 = 3,
		Ext4 = 4,
		WholeRack = 5
	}
}
