/*
 * Exception for errors in XML scripts, with static Throw helpers that format a message and throw
 * instead of returning. When a location is known, the message is prefixed with "source, line N: ".
 * The task overload also adds the expression text and position being evaluated.
 */
using System;
using System.Xml.XPath;

namespace Wrapper
{
  public class DbXmlExc : System.Exception 
    { 
      public DbXmlExc(string message) : base(message)
        {
        }

      public static void Throw(string name, XPathNavigator nav, string format, params object[] args)
        {
          string text;
          
          // The line number is included only when the navigator implements IXmlLineInfo.
          if (nav is System.Xml.IXmlLineInfo)
            {
              text = String.Format("{0}, line {1}: ", name, ((System.Xml.IXmlLineInfo)nav).LineNumber);
            }
          else
            {
              text = String.Format("{0}: ", name);
            }

          throw new DbXmlExc(text+String.Format(format, args));
        }
      
      public static void Throw(string format, params object[] args)
        {
          throw new DbXmlExc(String.Format(format, args));
        }

      public static void Throw(DbXmlNode node, string format, params object[] args)
        {
          string text;
          // A null node gives the message without a location prefix.
          if (node == null)
            {
              throw new DbXmlExc(String.Format(format, args));
            }

          text = String.Format("{0}, line {1}: ", node.m_Source, node.m_Line);
          throw new DbXmlExc(text+String.Format(format, args));
        }

      public static void Throw(DbXmlTask task, string format, params object[] args)
        {
          string text;
          DbXmlNode node;

          node = task.GetActNode();
          text = "";

          if (node != null)
            {
              text += String.Format("{0}, line {1}: ", node.m_Source, node.m_Line);
            }

          text += String.Format(format, args);

          // For example, m_Text "a+b" and m_Pos 2 append ' in "a+b" at 2'.
          if (task.m_Text != null)
            {
              text += String.Format(" in \"{0}\" at {1}", task.m_Text, task.m_Pos);
            }

          throw new DbXmlExc(text);
        }
    }
}
