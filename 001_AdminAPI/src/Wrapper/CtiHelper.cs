using System;
using System.Xml;
using System.Xml.Serialization;
using System.Globalization;
using System.Collections.Generic;
using System.ComponentModel;

using Wrapper;

namespace Wrapper
{
  /// <summary>
  /// Component that owns the CTI transactions and subscriptions opened through it. Disposing it
  /// unsubscribes all of them.
  /// </summary>
  public class CtiHelper : System.ComponentModel.Component
  {
    #region Private Members
    System.ComponentModel.IContainer components = null;
    #endregion

    #region Public Properties
    [Browsable(false)]
    public List<ICtiTran> Trans { get; private set; }
    #endregion

    #region Object Construction
    public CtiHelper()
    {
      Init();
    } // public CtiHelper()


    public CtiHelper(System.ComponentModel.IContainer container)
    {
      container.Add(this);
      Init();
    } // public CtiHelper(System.ComponentModel.IContainer container)
    #endregion


    void Init()
    {
      Trans = new List<ICtiTran>();
      InitializeComponent();
    } // void Init()


    /// <summary>
    /// This loop ends only if each Unsubscribe removes its own entry from Trans. Otherwise Trans[0]
    /// never changes and the loop never exits.
    /// </summary>
    void DisposeTrans()
    {
      while (Trans.Count > 0)
        Trans[0].Unsubscribe();
    } // void DisposeTrans()


    /// <summary>
    /// Only a lowercase "0x" selects hex, so "0X1F" goes to the decimal parse and throws. An
    /// 8-digit hex value wraps: "0xFFFFFFFF" gives -1.
    /// </summary>
    public static Int32 ParseInteger(String str)
    {
      if (str.StartsWith("0x"))
        return Int32.Parse(str.Substring(2), NumberStyles.HexNumber);

      return Int32.Parse(str);
    } // public static Int32 ParseInteger(String str)


    /// <summary>
    /// Empty items are skipped, so "1,,0x10" gives {1, 16}. An empty string or commas only gives
    /// null, not an empty array. " 0x10" with a leading space misses the hex check and throws.
    /// </summary>
    public static Int32[] ParseIntegerList(String str)
    {
      String[] items = str.Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
      if (items.Length == 0)
        return null;

      Int32[] values = new Int32[items.Length];
      Int32 index = 0;
      foreach (String item in items)
      {
        if (item.StartsWith("0x"))
          values[index++] = Int32.Parse(item.Substring(2), NumberStyles.HexNumber);
        else
          values[index++] = Int32.Parse(item);
      } // foreach (String item in items)

      return values;
    } // public static Int32[] ParseIntegerList(String str)


    /// <summary>
    /// Matching is exact and case-sensitive. Unlisted text, including null, maps to Unknown and
    /// never throws.
    /// </summary>
    public static CtiResult ParseResult(String str)
    {
      switch (str)
      {
        case "OK":
          return CtiResult.Ok;
        case "INVALID_CALL_ID":
          return CtiResult.InvalidCallId;
        case "MANDATORY_IE_MISSING":
          return CtiResult.MandatoryIeMissing;
        case "INVALID_OBJECT":
          return CtiResult.InvalidObject;
        case "REJECTED":
          return CtiResult.Rejected;
        case "INVALID_STATE":
          return CtiResult.InvalidState;
        case "PROCEEDING":
          return CtiResult.Proceeding;
        case "USER_CANCEL":
          return CtiResult.UserCancel;
        case "INVALID_USER":
          return CtiResult.InvalidUser;
        default:
          return CtiResult.Unknown;
      } // switch (str)
    } // public static CtiResult ParseResult(String str)


    /// <summary>
    /// noIeValue is returned only when the IE itself is missing. An IE without the attribute yields
    /// an empty string, and the parse throws.
    /// </summary>
    public static Int32 GetInteger(XmlElement xml, String ieName, String attrName, Int32 noIeValue)
    {
      XmlElement ie = xml[ieName];
      if (ie == null)
        return noIeValue;

      return ParseInteger(ie.GetAttribute(attrName));
    } // public static Int32 GetInteger(XmlElement xml, String ieName, String attrName, Int32 noIeValue)


    /// <summary>
    /// A missing IE gives DateTime.MinValue. The attribute is parsed with the current culture.
    /// </summary>
    public static DateTime GetTime(XmlElement xml, String ieName)
    {
      XmlElement ie = xml[ieName];
      if (ie == null)
        return new DateTime();

      return DateTime.Parse(ie.GetAttribute("Time"));
    } // public static DateTime GetTime(XmlElement xml, String ieName)


    /// <summary>
    /// -1 marks a message without this IE.
    /// </summary>
    public static Int32 GetObjectId(XmlElement xml, String ieName)
    {
      return GetInteger(xml, ieName, "Id", -1);
    } // public static Int32 GetObjectId(XmlElement xml, String ieName)


    /// <summary>
    /// A message without a result IE counts as Ok.
    /// </summary>
    public static CtiResult GetResult(XmlElement xml)
    {
      XmlElement ie = xml["CTI_IE_RESULT"];
      if (ie == null)
        return CtiResult.Ok;

      return ParseResult(ie.GetAttribute("Result"));
    } // public static CtiResult GetResult(XmlElement xml)


    /// <summary>
    /// Every Hook method subscribes the proxy before returning it. The caller gets a live
    /// subscription and must unsubscribe it, or dispose this helper.
    /// </summary>
    public CtiHookGlobalProxy HookGlobal()
    {
      CtiHookGlobalProxy proxy = new CtiHookGlobalProxy(this);
      proxy.Subscribe();
      return proxy;
    } // public CtiHookGlobalProxy HookGlobal()


    public CtiHookAllProxy HookAll()
    {
      CtiHookAllProxy proxy = new CtiHookAllProxy(this);
      proxy.Subscribe();
      return proxy;
    } // public CtiHookAllProxy HookAll()


    public CtiHookObjectProxy HookObject(CtiObjectType objType, Int32 objId)
    {
      CtiHookObjectProxy proxy = new CtiHookObjectProxy(objType, objId, this);
      proxy.Subscribe();
      return proxy;
    } // public CtiHookObjectProxy HookObject(CtiObjectType objType, Int32 objId)


    public CtiHookMsgProxy HookMsg(Int32 userId)
    {
      CtiHookMsgProxy proxy = new CtiHookMsgProxy(userId, this);
      proxy.Subscribe();
      return proxy;
    } // public CtiHookMsgProxy HookMsg(Int32 userId)


    public CtiHookProfileProxy HookProfile()
    {
      CtiHookProfileProxy proxy = new CtiHookProfileProxy(this);
      proxy.Subscribe();
      return proxy;
    } // public CtiHookProfileProxy HookProfile()


    public CtiHookParkProxy HookPark()
    {
      CtiHookParkProxy proxy = new CtiHookParkProxy(this);
      proxy.Subscribe();
      return proxy;
    } // public CtiHookParkProxy HookPark()


    public CtiHookServiceProxy HookService()
    {
      CtiHookServiceProxy proxy = new CtiHookServiceProxy(this);
      proxy.Subscribe();
      return proxy;
    } // public CtiHookServiceProxy HookService()


    /// <summary>
    /// Helper must be set before Send, so the request can reach this helper.
    /// </summary>
    public void Request(CtiMessage msg)
    {
      CtiRequestGeneric request = new CtiRequestGeneric(msg);
      request.Helper = this;
      request.Send();
    } // public void Request(CtiMessage msg)


    public void Request(CtiMessage msg, CtiMsgHandler onAnswer)
    {
      CtiRequestGeneric request = new CtiRequestGeneric(msg, onAnswer);
      request.Helper = this;
      request.Send();
    } // public void Request(CtiMessage msg, CtiMsgHandler onAnswer)


    public void GetObjectState(CtiObjectType objType, Int32 objId, CtiGetObjectState.AnswerHandler onAnswer)
    {
      CtiGetObjectState request = new CtiGetObjectState(objType, objId, onAnswer);
      request.Helper = this;
      request.Send();
    } // public void GetObjectState(CtiObjectType objType, Int32 objId, CtiGetObjectState.AnswerHandler onAnswer)


    public void GetGlobalState(List<CtiObject> objs, CtiGetGlobalState.AnswerHandler onAnswer)
    {
      CtiGetGlobalState request = new CtiGetGlobalState(objs, onAnswer);
      request.Helper = this;
      request.Send();
    } // public void GetGlobalState(List<CtiObject> objs, CtiGetGlobalState.AnswerHandler onAnswer)


    public void GetTextMsgs(Int32 userId, CtiGetMsg.AnswerHandler onAnswer)
    {
      CtiGetMsg request = new CtiGetMsg(userId, onAnswer);
      request.Helper = this;
      request.Send();
    } // public void GetTextMsgs(Int32 userId, CtiGetMsg.AnswerHandler onAnswer)


    public void GetTextMsgs(Int32 userId, Int32 fromMsgId, CtiGetMsg.AnswerHandler onAnswer)
    {
      CtiGetMsg request = new CtiGetMsg(userId, fromMsgId, onAnswer);
      request.Helper = this;
      request.Send();
    } // public void GetTextMsgs(Int32 userId, Int32 fromMsgId, CtiGetMsg.AnswerHandler onAnswer)


    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        // Subscriptions are ended before the container is disposed.
        DisposeTrans();
        if (components != null)
          components.Dispose();
      }
      base.Dispose(disposing);
    } // protected override void Dispose(bool disposing)


    void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
    } // void InitializeComponent()
  } // public class CtiHelper : System.ComponentModel.Component
} // namespace Wrapper
