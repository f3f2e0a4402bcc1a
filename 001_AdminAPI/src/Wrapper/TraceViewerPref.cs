/*
 * Holds the trace viewer's stored preferences: the filter, header and colour records and the
 * TraceViewerPref container that groups them. The filter classes mark their fields as XML
 * attributes for System.Xml.Serialization. TraceViewerPref's constructor creates every list and
 * sets the default sizes, widths and flags, so a new instance works before anything is loaded into
 * it. The Find methods search their list by name and the Add methods append to it.
 */
namespace Wrapper
{
  using System;
  using System.Collections.Generic;
  using System.Xml.Serialization;

  using CommonUtils;

  
  /// <summary>
  /// TraceHeader has plain public fields and no serialization attributes.
  /// </summary>
  public class TraceHeader
  {
    public TraceHeaderType Type;
    public Int32 Par;
    public Int32 Pos;
    public String Format;
  }


  public class AddrCol
  {
    public Int32 ColorFor;
    public Int32 ColorBck;
  } // public class AddrCol


  /// <summary>
  /// Each field is written as an attribute of the filter's element.
  /// </summary>
  [Serializable()]
  public class TraceIDFilter
  {
    [XmlAttribute]
    public String Name;
    [XmlAttribute()]
    public Boolean Active;
    [XmlAttribute()]
    public Boolean Visible;
    [XmlAttribute()]
    public Int32 ColorFor;
    [XmlAttribute()]
    public Int32 ColorBck;



    /// <summary>
    /// New filters start inactive and hidden, with background colour 15 and foreground colour 0.
    /// </summary>
    public TraceIDFilter()
    {
      Active = false;
      Visible = false;
      ColorBck = 15;
      ColorFor = 0;
    }


    /// <summary>
    /// A filter with a null Name yields empty text instead of null.
    /// </summary>
    public override String ToString()
    {
      return Name == null ? "" : Name;
    } // public override String ToString()
  } // public class TraceIDFilter


  [Serializable()]
  public class TraceAddressIDFilter
  {
    [XmlAttribute]
    public String Name;
    [XmlAttribute()]
    public Boolean Active;
    [XmlAttribute()]
    public Boolean Hex;
    [XmlAttribute()]
    public Int32 Len;
    [XmlAttribute()]
    public Int32 Width;
    [XmlAttribute()]
    public String Filter;



    /// <summary>
    /// Defaults are hex display, Len 4, Width 42 and an empty filter string rather than null.
    /// </summary>
    public TraceAddressIDFilter()
    {
      Active = false;
      Hex = true;
      Len = 4;
      Width = 42;
      Filter = "";
    }


    public override String ToString()
    {
      return Name == null ? "" : Name;
    } // public override String ToString()
  } // public class TraceAddressIDFilter


  [Serializable()]
  public class TraceFilterSettings
  {
    public String m_Name;
    public List<String> m_EnabledTraceIDs;



    public TraceFilterSettings()
    {
      m_EnabledTraceIDs = new List<String>();
    }
  } // public class TraceFilterSettings


  [Serializable()]
  public class TraceViewerPref
  {
    public List<TraceIDFilter> m_TraceIDs;
    public List<TraceAddressIDFilter> m_AddressIDs;
    public List<TraceFilterSettings> m_FilterSettings;
    public String m_ActFilterSettings;
    public FontParam m_FontParam;
    public Int32 m_ItemSize;
    public Boolean m_ExpandAll;
    public Boolean m_AutoScrolling;
    public Int32 m_FilterType;
    public Int32 m_TimeType;
    public Boolean m_TraceRecType;
    public Boolean m_StringFilterActive;
    public String m_StringFilter;
    public Boolean m_AddressFilterActive;
    public Boolean m_OnlyMatching;
    /// <summary>
    /// Sized to five in the constructor, where only indexes 1 to 4 get widths and index 0 stays 0.
    /// </summary>
    public Int32[] m_TimeWidth;
    public Int32 m_TraceRecTypeWidth;
    public Int32 m_FilterX;
    public Int32 m_FilterY;
    public Int32 m_FilterSizeX;
    public Int32 m_FilterSizeY;
    public List<String> m_FindHistory;
    public List<String> m_RowsHistory;
    public List<String> m_ColumnsHistory;
    public List<String> m_TCPHistory;
    public List<String> m_PhoneHistory;
    public Int32 m_DumpHead;
    public Int32 m_DumpTail;
    public Int32 m_DumpRow;
    public Boolean m_TabifyBody;



    /// <summary>
    /// Every list and the font parameters are created here, so callers can add to them without null
    /// checks.
    /// </summary>
    public TraceViewerPref()
    {
      m_TraceIDs = new List<TraceIDFilter>();
      m_AddressIDs = new List<TraceAddressIDFilter>();
      m_FontParam = new FontParam();
      m_FindHistory = new List<String>();
      m_TimeWidth = new Int32[5];
      m_RowsHistory = new List<String>();
      m_ColumnsHistory = new List<String>();
      m_FilterSettings = new List<TraceFilterSettings>();
      m_TCPHistory = new List<String>();
      m_PhoneHistory = new List<String>();

      m_TimeWidth[1] = 95;
      m_TimeWidth[2] = 123;
      m_TimeWidth[3] = 212;
      m_TimeWidth[4] = 105;
      m_ItemSize = 18;
      m_TimeType = 1;
      m_TraceRecTypeWidth = 250;
      m_AutoScrolling = true;
      m_DumpHead = 100;
      m_DumpTail = 100;
      m_DumpRow = 16;
    } // public TraceViewerPref()


    /// <summary>
    /// Searches linearly and returns the first filter whose Name equals name, or null if there is
    /// none. A null name matches a filter whose Name is null.
    /// </summary>
    public TraceIDFilter FindTraceId(String name)
    {
      for(Int32 i=0;i<m_TraceIDs.Count;i++)
        if(m_TraceIDs[i].Name == name)
          return m_TraceIDs[i];

      return null;
    } // public TraceIDFilter FindTraceId(String name)


    /// <summary>
    /// Duplicate names are not checked, so after a duplicate is added, FindTraceId still returns
    /// the earlier entry.
    /// </summary>
    public void AddTraceId(TraceIDFilter trace_id)
    {
      m_TraceIDs.Add(trace_id);
    } // public void AddTraceId(TraceIDFilter trace_id)


    /// <summary>
    /// Searches in the same way as FindTraceId, returning the first matching address filter or
    /// null.
    /// </summary>
    public TraceAddressIDFilter FindAddressId(String name)
    {
      for(Int32 i=0;i<m_AddressIDs.Count;i++)
        if(m_AddressIDs[i].Name == name)
          return m_AddressIDs[i];

      return null;
    } // public TraceAddressIDFilter FindAddressId(String name)


    /// <summary>
    /// Like AddTraceId, this appends without checking for an existing name.
    /// </summary>
    public void AddAddressId(TraceAddressIDFilter address_id)
    {
      m_AddressIDs.Add(address_id);
    } // public void AddAddressId(TraceAddressIDFilter address_id)
  } // public class TraceViewerPref
} // namespace Wrapper
