/*
 * Holds display settings and entry data for the admin tree. It defines two color sets that are
 * stored as XML attributes inside the user preferences, a set of bit flags for connection modes,
 * and AdminTreeDef entries. Each entry pairs a level and a text with an optional page type, a
 * parameter and a mode mask. Each color set fills in its defaults in its constructor, so colors
 * missing from a saved file keep those defaults.
 */
using System;
using CommonUtils;
using System.Windows.Forms;

namespace AdminAPI
{
  [Serializable]
  public class LoginColors
  {
    /// <summary>
    /// Colors are kept as ARGB integers, so XmlSerializer writes each one as a plain attribute;
    /// Color.FromArgb turns one back into a Color.
    /// </summary>
    [System.Xml.Serialization.XmlAttribute]
    public int m_Admin;
    [System.Xml.Serialization.XmlAttribute]
    public int m_ViceAdmin;
    [System.Xml.Serialization.XmlAttribute]
    public int m_Manager;
    [System.Xml.Serialization.XmlAttribute]
    public int m_ViceManager;
    [System.Xml.Serialization.XmlAttribute]
    public int m_Super;
    [System.Xml.Serialization.XmlAttribute]
    public int m_ViceSuper;
    [System.Xml.Serialization.XmlAttribute]
    public int m_User;

    public LoginColors()
    {
      SetToDefault();
    }

    /// <summary>
    /// The constructor also calls this. XmlSerializer runs that constructor before it applies
    /// attributes, so any attribute absent from the file keeps the value set here.
    /// </summary>
    public void SetToDefault()
    {
      m_Admin = System.Drawing.Color.Red.ToArgb();
      m_ViceAdmin = System.Drawing.Color.Purple.ToArgb();
      m_Manager = System.Drawing.Color.Green.ToArgb();
      m_ViceManager = System.Drawing.Color.Olive.ToArgb();
      m_Super = System.Drawing.Color.Navy.ToArgb();
      m_ViceSuper = System.Drawing.Color.Blue.ToArgb();
      m_User = System.Drawing.Color.Fuchsia.ToArgb();
    }
  }

  [Serializable]
  public class StationColors
  {
    [System.Xml.Serialization.XmlAttribute]
    public int m_Default;
    [System.Xml.Serialization.XmlAttribute]
    public int m_External;
    [System.Xml.Serialization.XmlAttribute]
    public int m_SIP;
    [System.Xml.Serialization.XmlAttribute]
    public int m_Email;

    public StationColors()
    {
      SetToDefault();
    }

    /// <summary>
    /// Uses the same pattern as LoginColors.SetToDefault: it runs from the constructor, so
    /// attributes missing from saved XML fall back to these values.
    /// </summary>
    public void SetToDefault()
    {
      m_Default = System.Drawing.Color.Black.ToArgb();
      m_SIP = System.Drawing.Color.Green.ToArgb();
      m_External = System.Drawing.Color.Purple.ToArgb();
      m_Email = System.Drawing.Color.Blue.ToArgb();
    }
  }

  /// <summary>
  /// The values are distinct bits and combine with "|": All is 1|2|4 and Connected is 1|4. For
  /// example, Connected &amp; Offline gives 0.
  /// </summary>
  public class AdminMode
  {
    // FLAGS
    public const int Online = 1;
    public const int Offline = 2;
    public const int OfflineConnected = 4;
    public const int All = Online | Offline | OfflineConnected; // 7
    public const int Connected = Online | OfflineConnected;     // 5
  }

  public class AdminTreeDef
  {
    public int m_Level;
    public string m_Text;
    /// <summary>
    /// Null for group entries, which is what the two-argument constructor passes.
    /// </summary>
    public Type m_Type;
    public object m_Param;
    /// <summary>
    /// Mask of AdminMode bits; every constructor without a mode argument sets AdminMode.All.
    /// </summary>
    public int m_Mode;
    
    /// <summary>
    /// A group entry: it has no page of its own.
    /// </summary>
    public AdminTreeDef( int level, string text ) : this( level, text, null )
    {
    }

    public AdminTreeDef( int level, string text, Type type )
    {
      m_Level = level;
      m_Text = text;
      m_Type = type;
      m_Param = null;
      m_Mode = AdminMode.All;
    }

    public AdminTreeDef( int level, string text, Type type, object param )
    {
      m_Level = level;
      m_Text = text;
      m_Type = type;
      m_Param = param;
      m_Mode = AdminMode.All;
    }

    public AdminTreeDef( int level, string text, Type type, int mode )
    {
      m_Level = level;
      m_Text = text;
      m_Type = type;
      m_Param = null;
      m_Mode = mode;
    }

    public AdminTreeDef( int level, string text, Type type, object param, int mode )
    {
      m_Level = level;
      m_Text = text;
      m_Type = type;
      m_Param = param;
      m_Mode = mode;
    }

    public override string ToString()
    {
      // The shown text is whatever National.GetText returns for m_Text, not m_Text itself.
      return National.GetText( m_Text );
    }
  }
}
