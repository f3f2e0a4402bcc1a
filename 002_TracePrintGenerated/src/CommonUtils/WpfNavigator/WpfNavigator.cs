/*
 * Keeps a registry of views by unique key and shows or hides them through delegates the caller
 * supplies, without touching WPF itself. Init must run first: it builds the registry, rejects
 * duplicate keys and creates each view's instance through CreateViewInstance when that delegate is
 * set. One current view is tracked for the single-slot Show and Hide. Separately, each parent
 * registered with AddParent tracks its own current view.
 */
using System;
using System.Collections.Generic;

namespace CommonUtils.WpfNavigator
{
  public class WpfViewDef
  {
    public Object m_UniqueKey;
    public int m_Level;
    public Type m_Type;
    public string m_Text;
    public Object m_Instance;

    public WpfViewDef(Object uniqueKey, string text, int level, Type type)
    {
      m_UniqueKey = uniqueKey;
      m_Type = type;
      m_Text = text;
      m_Level = level;
      m_Instance = null;
    }

    /// <summary>
    /// Uses the text as the unique key.
    /// </summary>
    public WpfViewDef(string text, int level, Type type) : this (text, text, level, type) { }
  }

  public class WpfNavigator
  {
    #region Delegates

    public delegate object CreateInstanceDel(WpfViewDef viewDef);

    public delegate void WorkWithViewDel(WpfViewDef viewDef);

    #endregion

    #region Fields

    /// <summary>
    /// Maps each registered parent key to the view last shown in it, or to null when none is shown.
    /// </summary>
    protected Dictionary<Object, WpfViewDef> m_ParentActViews;
    
    public Dictionary<Object, WpfViewDef> m_AllViews;
    public WpfViewDef m_ActView;
    public CreateInstanceDel CreateViewInstance;
    public WorkWithViewDel ShowView;
    public WorkWithViewDel HideView;
    
    #endregion

    #region Public methods
    
    public virtual void Init(WpfViewDef[] viewDefs)
    {
      if ((viewDefs == null) || (viewDefs.Length == 0)) { throw new SystemException("Parameter viewDefs cannot be null or empty"); }

      m_AllViews = new Dictionary<Object, WpfViewDef>();
      m_ParentActViews = new Dictionary<Object, WpfViewDef>();
      m_ActView = null;

      foreach (var viewDef in viewDefs)
      {
        if (m_AllViews.ContainsKey(viewDef.m_UniqueKey)) { throw new SystemException(string.Format("Unique key '{0}' was used more than once.", viewDef.m_UniqueKey)); }
        m_AllViews.Add(viewDef.m_UniqueKey, viewDef);
      }

      foreach (var viewDef in m_AllViews.Values)
      {
        // The delegates must be assigned before Init, because instances are created only here.
        if (CreateViewInstance != null) { viewDef.m_Instance = CreateViewInstance(viewDef); }
      }
    }

    public WpfViewDef Show(Object uniqueKey)
    {
      // ShowView is called for the new view without hiding the current one. An unknown key returns
      // null and leaves m_ActView unchanged.
      WpfViewDef viewDef = ShowHelper(uniqueKey);
      if (viewDef != null) { m_ActView = viewDef; }

      return viewDef;
    }

    private WpfViewDef ShowHelper(Object uniqueKey)
    {
      WpfViewDef viewDef = null;
      // TryGetValue throws on a null key, so uniqueKey must not be null.
      m_AllViews.TryGetValue(uniqueKey, out viewDef);
      if (viewDef != null)
      {
        if (ShowView != null) { ShowView(viewDef); }
      }

      return viewDef;
    }

    public void Hide()
    {
      if (m_ActView != null)
      {
        if (HideView != null) { HideView(m_ActView); }
      }
      // Cleared even when no HideView delegate is set.
      m_ActView = null;
    }   

    public void AddParent(Object parentUniqueKey)
    {
      if (m_ParentActViews.ContainsKey(parentUniqueKey)) { throw new SystemException(string.Format("Parameter parentUniqueKey '{0}' was used more than once.", parentUniqueKey));}
      // A parent starts with no view shown.
      m_ParentActViews.Add(parentUniqueKey, null);
    }

    public Object Show(Object parentUniqueKey, Object viewUniqueId)
    {
      if (!m_ParentActViews.ContainsKey(parentUniqueKey)) { throw new SystemException(string.Format("Parent for key '{0}' is not defined. Call 'AddParent' function first.", parentUniqueKey)); }
      WpfViewDef viewDef = ShowHelper(viewUniqueId);
      // Unlike Show(key), this returns the view's instance rather than its definition. It sets the
      // parent's current view without hiding the previous one.
      if (viewDef != null) { m_ParentActViews[parentUniqueKey] = viewDef; }

      if (viewDef != null) { return viewDef.m_Instance; }
      return null;
    }

    public void Hide(Object parentUniqueKey)
    {
      if (!m_ParentActViews.ContainsKey(parentUniqueKey)) { throw new SystemException(string.Format("Parent for key '{0}' is not defined. Call 'AddParent' function first.", parentUniqueKey)); }
      if (m_ParentActViews[parentUniqueKey] != null)
      {
        if (HideView != null) { HideView(m_ParentActViews[parentUniqueKey]); }
      }
      m_ParentActViews[parentUniqueKey] = null;
    }

    #endregion

    #region Ctors

    public WpfNavigator()
    {
    }

    #endregion
  }
}
