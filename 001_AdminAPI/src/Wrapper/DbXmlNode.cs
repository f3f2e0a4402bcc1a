using System.IO;
using System.Xml.XPath;

namespace Wrapper
{
  public class DbXmlNode
    {
      /// <summary>
      /// Element name, which commands switch on, for example "numeric".
      /// </summary>
      public string m_Name;
      /* [attribute_name]=attribute_value */
      public System.Collections.Generic.Dictionary<string, string> m_Attrs;
      /// <summary>
      /// Child elements in document order. This may be null when the node has none.
      /// </summary>
      public System.Collections.Generic.List<DbXmlNode> m_Nodes;
      public int m_LoadId;				/* ID of items from load */
      public string m_Source;			/* Path to node source */
      public int m_Line;				/* Line of node position */
    }
}
