/*
 * Holds one display color per port kind, stored as ARGB ints from Color.ToArgb so each serializes
 * as a plain XML attribute; Color.FromArgb turns a value back into a Color. The constructor fills
 * every field through SetToDefault, so a freshly created or partly deserialized object never holds
 * zero (fully transparent) colors.
 */
using System;
using System.Xml.Serialization;
using System.Drawing;

namespace AdminAPI.CC.Common
{
  /**
   * Definicia farieb.
   */
  [Serializable]
  public class CCPortColors
  {
    // Farby.
    [XmlAttribute] public int m_Bri;
    [XmlAttribute] public int m_Pri;
    [XmlAttribute] public int m_Cornet;

    [XmlAttribute] public int m_Asl;
    [XmlAttribute] public int m_Avl;
    [XmlAttribute] public int m_Gsm;
    [XmlAttribute] public int m_Aux;
    [XmlAttribute] public int m_Bio;

    [XmlAttribute] public int m_SipProxy;
    [XmlAttribute] public int m_SipGateway;
    [XmlAttribute] public int m_Smtp;
    [XmlAttribute] public int m_Smtpd;
    [XmlAttribute] public int m_Soft;
    [XmlAttribute] public int m_Smpp;

    public CCPortColors()
    {
      SetToDefault();			
    }

    public void SetToDefault()
    {
      // Nastav default farby.
      m_Pri      = Color.SteelBlue.ToArgb();
      // Bri, Aux and Bio share black as their default, so identical colors here do not tell those
      // kinds apart.
      m_Bri      = Color.Black.ToArgb();
      m_Cornet   = Color.Green.ToArgb();

      m_Asl      = Color.Coral.ToArgb();
      m_Avl      = Color.Orange.ToArgb();
      m_Gsm      = Color.IndianRed.ToArgb();
      m_Aux      = Color.Black.ToArgb();
      m_Bio      = Color.Black.ToArgb();

      m_SipProxy   = Color.Teal.ToArgb();
      m_SipGateway = Color.Orchid.ToArgb();
      m_Smtp     = Color.DarkOrange.ToArgb();
      m_Smtpd    = Color.MediumAquamarine.ToArgb();
      m_Soft     = Color.SlateBlue.ToArgb();
      m_Smpp     = Color.Sienna.ToArgb();
    }
  }
}
