/*
 * Radio station item built from a TuneIn XML node. It copies the node's text, URL, bitrate,
 * guide_id, subtext and image attributes into the base properties, and a missing attribute gives
 * an empty string.
 */
using System.Xml;

namespace CommonUtils.Radio
{
  public class TuneInRadioItem : BaseRadioItem
  {
    bool m_isSelected;

    public TuneInRadioItem() : base() { }

    public TuneInRadioItem(XmlNode node) : base()
    {
      this.Name = node.Attributes["text"] != null ? node.Attributes["text"].Value : string.Empty;
      this.Url = node.Attributes["URL"] != null ? node.Attributes["URL"].Value : string.Empty;
      // A missing or non-numeric bitrate attribute leaves the bitrate at 0, since an empty string cannot be
      // parsed as an int.
      int bitRate;
      int.TryParse(node.Attributes["bitrate"] != null ? node.Attributes["bitrate"].Value : string.Empty, out bitRate);
      this.BitRate = bitRate;
      this.Id = node.Attributes["guide_id"] != null ? node.Attributes["guide_id"].Value : string.Empty;
      this.Description = node.Attributes["subtext"] != null ? node.Attributes["subtext"].Value : string.Empty;
      this.ImageUri = node.Attributes["image"] != null ? node.Attributes["image"].Value : string.Empty;
    }

    public bool IsSelected
    {
      get { return m_isSelected; }
      set
      {
        m_isSelected = value;
        // A change notification is raised on every set, even when the value is unchanged.
        this.OnPropertyChanged("IsSelected");
      }
    }
  }
}
