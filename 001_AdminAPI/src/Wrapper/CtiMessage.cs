using System;
using System.IO;
using System.Xml;

using Wrapper;

namespace Wrapper
{
  /// <summary>
  /// One CTI message as XML. The root element is "msg", and the message name is held in its Id
  /// attribute.
  /// </summary>
  public class CtiMessage
  {
    #region Private Members
    XmlDocument m_Doc;
    XmlElement m_Root;
    #endregion

    #region Public Properties
    public XmlDocument Doc
    { get { return m_Doc; } }

    public XmlElement Root
    { get { return m_Root; } }

    public String Name
    { get { return m_Root.GetAttribute("Id"); } }
    #endregion


    public CtiMessage(String name)
    {
      m_Doc = new XmlDocument();
      m_Root = m_Doc.CreateElement("msg");
      m_Root.SetAttribute("Id", name);
      m_Doc.AppendChild(m_Root);
    } // public CtiMessage(String name)


    /// <summary>
    /// With no resolver set, external DTDs and entities are not fetched while loading.
    /// </summary>
    public CtiMessage(TextReader reader)
    {
      m_Doc = new XmlDocument();
      m_Doc.XmlResolver = null;
      m_Doc.Load(reader);
      // Root is set only when the first node is an element. A leading XML declaration or comment
      // leaves Root null, and the Root-based members then fail.
      if ((m_Doc.FirstChild != null) && (m_Doc.FirstChild is XmlElement))
        m_Root = (XmlElement)m_Doc.FirstChild;
    } // public CtiMessage(TextReader reader)


    public XmlElement AppendIE(XmlElement parentIE, String name)
    {
      XmlElement ie = m_Doc.CreateElement(name);
      parentIE.AppendChild(ie);
      return ie;
    } // public XmlElement AppendIE(XmlElement parentIE, String name)


    public XmlElement AppendIE(String name)
    {
      return AppendIE(m_Root, name);
    } // public XmlElement AppendIE(String name)


    /// <summary>
    /// Returns the first direct child element with this name, or null.
    /// </summary>
    public XmlElement FindIE(XmlElement parentIE, String name)
    {
      return parentIE[name];
    } // public XmlElement FindIE(XmlElement parentIE, String name)


    public XmlElement FindIE(String name)
    {
      return FindIE(m_Root, name);
    } // public XmlElement FindIE(String name)
  } // public class CtiMessage
} // namespace Wrapper
