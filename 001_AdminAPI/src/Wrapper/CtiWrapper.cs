using System;
using System.Collections.Generic;
using System.Xml;
using System.Runtime.InteropServices;
using System.IO;

namespace Wrapper
{
  /// <summary>
  /// Bridge to the native CTI XML interface. Init must run before GetResult, because Trans stays
  /// null until then.
  /// </summary>
  public static class CtiWrapper
  {
    #region Public Static Properties
    /// <summary>
    /// All active transactions
    /// Key = tid
    /// </summary>
    public static Dictionary<UInt32, CtiTran> Trans { get; private set; }
    #endregion


    public static void Init()
    {
      Trans = new Dictionary<UInt32, CtiTran>();
      ExternalEntryPoints.WXmlInit();
    }

    /// <summary>
    /// Zasle Cti dokument do jednotky CTL, zprava muze byt jak poziadavkou, tak odpovedi na nejakou predchozi zpravu
    /// </summary>
    public static void Send(String xmlStr, UInt32 tid)
    {
      // After exit, or outside online and offline-connected mode, the message is dropped silently
      // and the caller is not told.
      if (WrapperExternal.m_Exited)
        return;

      if (WrapperMain.Mode != DbMode.Online && WrapperMain.Mode != DbMode.OfflineConnected)
        return;

      ExternalEntryPoints.WXmlSend(xmlStr, tid);
    } // public static void Send(String xmlStr, UInt32 tid)


    /// <summary>
    /// Nacte z jednotky CTL prislusnou zpravu, je pouzivana callbackem
    /// </summary>
    public static void GetResult(Int32 ev)
    {
      // The callback fires for several event kinds. Only the CtiIn bit is handled here.
      if ((ev & (Int32)ExternalUtilDbEvent.CtiIn) == 0)
        return;

      Result result;
      CtiMessage msg;
      XmlNode node;
      String name;
      CtiTran tran;
      XmlTextWriter writer;
      TextWriter stringWriter;
      TextReader textReader;

      // The native result is copied into managed memory. The Result layout must match the native
      // structure field for field.
      result = (Result)Marshal.PtrToStructure(ExternalEntryPoints.WXmlGetResult(), typeof(Result));

      if (result.Event != (Int32)Event.Document)
        return;

      textReader = new StringReader(result.Message);
      msg = new CtiMessage(textReader);
      node = msg.Doc.FirstChild;
      if ((node == null) || !(node is XmlElement))
        throw new XmlException();

      switch (name = node.Name)
      {
        case "error":
          // Errors from the MSGB layer are ignored and all other errors throw. An error element
          // without a Layer attribute throws NullReferenceException here.
          if (node.Attributes["Layer"].Value != "MSGB")
            throw new XmlException(result.Message);
          break;
        case "msg":
          stringWriter = new StringWriter();
          writer = new XmlTextWriter(stringWriter);
          msg.Doc.WriteTo(writer);
          // Tid 0 means the message belongs to no transaction. Unknown tids are dropped without
          // notice.
          if ((result.Tid != 0) && Trans.TryGetValue(result.Tid, out tran))
            tran.MessageRcvd(msg);
          break;
      } // switch (name = node.Name)
    } // public static void GetResult(Int32 ev)


    public enum Event : int
    {
      None = 0,
      Document,
      Error
    } // public enum Event : int


    /// <summary>
    /// Field order and the 4-byte packing must stay in step with the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct Result
    {
      public Int32 Event;
      public String Message;
      public Int32 Status;
      public UInt32 Tid;
    } // public struct Result
  } // public static class CtiWrapper
} // namespace Wrapper
