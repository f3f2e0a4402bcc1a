/*
 * Each command definition carries its command names, the m_CompAttr and m_OptAttr attribute name
 * lists and an m_AnyAttrs flag, and builds a fresh command object through CreateCmd.
 */
namespace Wrapper
{
	////////////////////////////////////////////////////////////////////////////
	// DbXmlCmdDef

	public abstract class DbXmlCmdDef
	{
		public string[] m_Command;
		public string[] m_CompAttr;
		public string[] m_OptAttr;
		public bool m_AnyAttrs;

		public abstract DbXmlCmd CreateCmd();
	}

	////////////////////////////////////////////////////////////////////////////
	// DbXmlCmdDefInsert

	public abstract class DbXmlCmdDefInsert : DbXmlCmdDef
	{
		/// <summary>
		/// Sets the name insert with attributes Table and Var and no other attributes allowed;
		/// m_OptAttr stays null.
		/// </summary>
		public DbXmlCmdDefInsert()
		{
			m_Command = new string[] { "insert" };
			m_CompAttr = new string[] { "Table", "Var" };
			m_AnyAttrs = false;
		}

		public override DbXmlCmd CreateCmd()
		{
			return new DbXmlCmdInsert();
		}
	}

	////////////////////////////////////////////////////////////////////////////
}
