/*
 * Pairs a column name with the type expected for its values.
 */
namespace Wrapper
{
	using System;

	public class DbAssignColumn
	{
		public string m_Column;
		public Type m_Type;

		public DbAssignColumn (string column, Type type)
		{
			m_Column = column;
			m_Type = type;
		}
	}
}
