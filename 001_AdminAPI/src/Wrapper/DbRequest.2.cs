using System;
using System.Windows.Forms;
using CommonUtils;

namespace Wrapper
{
  /// <summary>
  /// Pairs a column name with a value to put in it.
  /// </summary>
  public class DbColFill
  {
    public string m_Column;
    public object m_Value;

    public DbColFill (string column, object value)
    {
      m_Column = column;
      m_Value = value;
    }
  }


  /// <summary>
  /// Exception for database errors; the Throw helpers build and throw it in a single call.
  /// </summary>
  public class DbExc : Exception
  {
    public DbExc (string message)
      : base (message)
    {
    }

    public static void Throw (string format, params object [] args)
    {
      throw new DbExc (string.Format (format, args));
    }

    public static void Throw (string message)
    {
      throw new DbExc (message);
    }
  }

}
