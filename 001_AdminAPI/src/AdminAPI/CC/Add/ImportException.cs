/*
 * Carries an ErrorCode that tells import failures apart: bad table schema, bad file format or
 * table not found.
 */
using System;

namespace AdminAPI.CC.Add
{
	public class ImportException : Exception
	{
		public enum ErrorCode
		{
			BADTABLESCHEMA,
			BADFILEFORMAT,
			TABLENOTFOUND
		};
		public ErrorCode m_ErrorCode;

		public ImportException( ErrorCode code, string message ) : base( message )
		{
			m_ErrorCode = code;
		}

		public ImportException( ErrorCode code ) : this( code, null )
		{
		}
	}
}
