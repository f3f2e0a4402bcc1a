/*
 * Hosts one active user control at a time inside a container control and keeps a back/forward
 * history of closed controls. Controls are created, suspended, resumed and disposed by
 * CommonCreator objects registered per type, and lookup falls back through base types.
 * SetContainer and AddCreator come first; then CloseActControl is called before each SetActControl
 * so the outgoing control can be saved to history, while Next and Prev close the current control
 * themselves and resume a stored one. Every change of the active control raises
 * ActUserControlChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CommonUtils.Navigator
{
    public class CommonNavigator
    {
        public delegate void ActUserControlChangedDel(UserControl actUserControl);
        public delegate bool CheckActUserControlEnabledDel(CommonControlDef type);

        /// <summary>
        /// Read only by the constructor, so changing it affects navigators created afterwards.
        /// </summary>
        public static int DefaultHistoryDeep = 16;

        protected Control m_Container;

        protected UserControl m_ActUserControl;
        /// <summary>
        /// Current user control
        /// </summary>
        public UserControl ActUserControl
        {
            get { return m_ActUserControl; }
            // Raises ActUserControlChanged on every assignment, including the null set by
            // CloseActControl.
            private set { m_ActUserControl = value; OnActUserControlChanged(value); }
        }

        /// <summary>
        /// Set only by SetActControl(CommonControlDef); SetActControl(Type) clears it, and the
        /// other ways of changing the active control leave it as it was.
        /// </summary>
        protected CommonControlDef m_ActControlDef;
        /// <summary>
        /// Def of current control
        /// </summary>
        public CommonControlDef ActControlDef
        {
            get { return m_ActControlDef; }
        }

        private LogicStructure m_Structure;

        public LogicStructure LogicStructure
        {
            get { return m_Structure; }
            set { m_Structure = value; }
        }

        /// <summary>
        /// The history collection takes its capacity from this in the constructor; setting it later
        /// does not change the existing history.
        /// </summary>
        private int m_HistoryDeep;
        /// <summary>
        /// Deep of history
        /// </summary>
        public int HistoryDeep
        {
            get { return m_HistoryDeep; }
            set { m_HistoryDeep = value; }
        }

        /// <summary>
        /// When false, CloseActControl disposes controls instead of suspending them, and Next and
        /// Prev throw.
        /// </summary>
        private bool m_UseHistory;
        /// <summary>
        /// Use/unuse history
        /// </summary>
        public bool UseHistory
        {
            get { return m_UseHistory; }
            set { m_UseHistory = value; }
        }

        private CommonControlDef[] m_UserControlDefs;

        /// <summary>
        /// True after SetActControl or ResumeActControl opened a control, false after Next or Prev.
        /// CloseActControl() uses it to decide whether the current control is appended to history,
        /// and Prev uses it to step over the entry that closing has just appended.
        /// </summary>
        protected bool m_SaveActHistory;

        private UserControl m_DefaultUserControl;

        public UserControl DefaultUserControl
        {
            get { return m_DefaultUserControl; }
            set { m_DefaultUserControl = value; }
        }

        protected HistoryCollection<CommonStateItem> m_UserControlHistory;
        /// <summary>
        /// History storage object
        /// </summary>
        protected class HistoryCollection<T> where T : CommonStateItem
        {
            /// <summary>
            /// Entries in the order they were closed; m_Idx is the browsing position within them.
            /// </summary>
            private List<T> m_History;
            /// <summary>
            /// Indexes the current entry while browsing; Flush sets it to Count, and Add advances
            /// it together with Count, so the first Prev returns the last entry.
            /// </summary>
            private int m_Idx;
            private int m_MaxHistoryItems;

            public HistoryCollection(int maxHistoryItems)
            {
                m_History = new List<T>();
                m_Idx = 0;
                m_MaxHistoryItems = maxHistoryItems;
            }

            public void Add(T t)
            {
                m_History.Add(t);
                m_Idx++;
            }

            public T Next()
            {
                // Count 3 with m_Idx 1 returns index 2; a further call returns null and leaves the
                // index at 2.
                if (m_Idx >= m_History.Count - 1) return null;
                return m_History[++m_Idx];
            }

            public T Prev()
            {
                // After Flush with Count 3, m_Idx is 3, so this returns index 2.
                if (m_Idx <= 0) return null;
                return m_History[--m_Idx];
            }

            public bool IsEnd()
            {
                // Also reports the end when the count equals m_MaxHistoryItems.
                return (m_History.Count == 0 || m_History.Count == m_MaxHistoryItems || m_Idx >= m_History.Count - 1);
            }

            public bool IsStart()
            {
                return (m_History.Count == 0 || m_Idx == 0);
            }

            public void Flush()
            {
                // Removes every entry above m_Idx and puts the index one past the last kept entry.
                // E.g. Count 4 with m_Idx 2 removes index 3 and leaves m_Idx 3.
                for (int i = m_History.Count - 1; i > m_Idx && i >= 0; i--) m_History.RemoveAt(i);
                m_Idx = m_History.Count;
            }
        }

        /// <summary>
        /// Maps a control type, or a base type of it, to its creator; see GetCreator.
        /// </summary>
        protected Dictionary<Type, CommonCreator> m_Handlers;
        /// <summary>
        /// Creator's of user controls dictionary
        /// </summary>
        public Dictionary<Type, CommonCreator> Creators
        {
            get { return m_Handlers; }
        }
        /// <summary>
        /// Paused user controls storage
        /// </summary>
        protected List<UserControl> m_PausedControls;

        public CommonNavigator()
        {
            UseHistory = true;
            m_HistoryDeep = DefaultHistoryDeep;
            m_UserControlHistory = new HistoryCollection<CommonStateItem>(m_HistoryDeep);
            m_PausedControls = new List<UserControl>();
            m_Handlers = new Dictionary<Type, CommonCreator>();
            m_Structure = null;
        }

        /// <summary>
        /// Proper creator to the user control type
        /// </summary>
        /// <param name="baseType"></param>
        /// <param name="userControlCreator"></param>
        public void AddCreator(Type baseType, CommonCreator userControlCreator)
        {
            if (baseType == null) throw new ArgumentNullException("Parameter 'type' cannot be null");
            if (userControlCreator == null) throw new ArgumentNullException("Parameter 'userControlHandler' cannot be null");

            // Each type may have only one creator, so a second registration throws. The creator is
            // given this navigator before it is stored.
            CommonCreator uch = null;
            m_Handlers.TryGetValue(baseType, out uch);
            if (uch != null) throw new SystemException(string.Format("Handler for '{0}' type has been already set", baseType.ToString()));
            userControlCreator.SetNavigator(this);
            m_Handlers.Add(baseType, userControlCreator);
        }

        /// <summary>
        /// Optional check run by both SetActControl overloads that create a control; when it
        /// returns false, the default user control is shown instead. The Type overload passes a new
        /// definition that holds only the type, with level 0 and no text.
        /// </summary>
        public CheckActUserControlEnabledDel CheckActUserControlEnabled;

        /// <summary>
        /// Does not close the previous control, it only replaces the active reference;
        /// TreeManipulator.treeView_AfterSelect calls CloseActControl first.
        /// </summary>
        public virtual UserControl SetActControl(System.Type type)
        {
            if (type == null) return null;
            CommonCreator creator = GetCreator(type);
            if (creator == null) throw new SystemException(string.Format("Handler for '{0}' type is not set", type));

            // Opening a new control discards the forward part of the history, as a browser does.
            m_UserControlHistory.Flush();

            if (m_Container == null) throw new ArgumentNullException("Parent container cannot be null");
            m_ActControlDef = null;
            bool callDefault = false;
            if (CheckActUserControlEnabled != null)
                if (!CheckActUserControlEnabled(new CommonControlDef(type)))
                    callDefault = true;
            // CreateDefaultUserControl moves DefaultUserControl into the container, so it must
            // have been assigned.
            ActUserControl = callDefault ? CreateDefaultUserControl() : creator.CreateControl(m_Container, type);
            // The new control will be appended to history when CloseActControl() closes it.
            m_SaveActHistory = true;
            return m_ActUserControl;
        }

        public virtual UserControl SetActControl(CommonControlDef userControlDef)
        {
            if (userControlDef.m_Type == null) return null;
            CommonCreator creator = GetCreator(userControlDef.m_Type);
            if (creator == null) throw new SystemException(string.Format("Handler for '{0}' type is not set", userControlDef.m_Type));

            m_UserControlHistory.Flush();

            if (m_Container == null) throw new ArgumentNullException("Parent container cannot be null");
            m_ActControlDef = userControlDef;
            bool callDefault = false;
            if (CheckActUserControlEnabled != null)
                if (!CheckActUserControlEnabled(userControlDef))
                    callDefault = true;
            ActUserControl = callDefault ? CreateDefaultUserControl() : creator.CreateControl(m_Container, userControlDef);
            m_SaveActHistory = true;
            return m_ActUserControl;
        }

        /// <summary>
        /// Shows an existing control without a creator, a history flush or the enabled check;
        /// m_SaveActHistory and ActControlDef keep their previous values.
        /// </summary>
        public virtual void SetActControl(UserControl control)
        {
            control.Parent = m_Container;
            ActUserControl = control;
        }

        /// <summary>
        /// Create control and show its in the window.
        /// </summary>
        /// <param name="userControlDef"></param>
        /// <returns></returns>
        public virtual UserControl SetControlToForm(CommonControlDef userControlDef)
        {
            if (userControlDef == null) return null;
            if (userControlDef.m_Type == null) return null;
            CommonCreator creator = GetCreator(userControlDef.m_Type);
            if (creator == null) throw new SystemException(string.Format("Handler for '{0}' type is not set", userControlDef.m_Type));
            return creator.CreateControlToForm(userControlDef);
        }

        /// <summary>
        /// Disposal goes through the creator found for the control's type or a base type; without
        /// one, the control is disposed directly. Null is ignored.
        /// </summary>
        public virtual void CloseActControlFromForm(UserControl userControl)
        {
            if (userControl != null)
            {
                CommonCreator creator = GetCreator(userControl.GetType());
                if (creator != null)
                    creator.DisposeControl(userControl);
                else
                    userControl.Dispose();
            }
        }

        /// <summary>
        /// Returns the same shared instance each time, docked to fill the container.
        /// </summary>
        public virtual UserControl CreateDefaultUserControl()
        {
            m_DefaultUserControl.Parent = m_Container;
            m_DefaultUserControl.Dock = DockStyle.Fill;
            return m_DefaultUserControl;
        }

        /// <summary>
        /// Only detaches the active control from its parent; ActUserControl keeps its value and no
        /// change event is raised.
        /// </summary>
        public void CloseDefaultUserControl()
        {
            m_ActUserControl.Parent = null;
        }
        /// <summary>
        /// Resume a control from a history item (control resuming)
        /// </summary>
        /// <param name="historyItem"></param>
        /// <returns></returns>
        public virtual UserControl ResumeActControl(CommonStateItem historyItem)
        {
            if (historyItem.m_UserControl == null) return null;
            CommonCreator creator = GetCreator(historyItem.m_UserControl.GetType());
            if (creator == null) throw new SystemException(string.Format("Handler for '{0}' type is not set", historyItem.m_UserControl.GetType()));

            m_UserControlHistory.Flush();

            if (m_Container == null) throw new ArgumentNullException("Parent container cannot be null");
            ActUserControl = creator.ResumeControl(m_Container, historyItem);
            m_SaveActHistory = true;
            return m_ActUserControl;
        }

        /// <summary>
        /// Close a current control
        /// </summary>
        public virtual void CloseActControl()
        {
            CloseActControl(m_SaveActHistory);
        }

        /// <summary>
        /// With history on, the control is suspended through its creator and, if saveHistory is
        /// set, its state item is appended. With history off, it is disposed unless it is the
        /// default control. In both cases it is then detached and ActUserControl becomes null.
        /// </summary>
        public void CloseActControl(bool saveHistory)
        {
            if (m_ActUserControl != null)
            {
                if (m_UseHistory)
                {
                    CommonCreator creator = GetCreator(m_ActUserControl.GetType());
                    // Without a creator, the method returns before detaching, so the control stays
                    // attached and active.
                    if (creator == null) return;
                    if (saveHistory)
                    {
                        CommonStateItem item = creator.GetHistoryItem(m_ActUserControl);
                        if (item != null) m_UserControlHistory.Add(item);
                    }
                    creator.SuspendControl(m_ActUserControl);
                }
                else if (m_ActUserControl != m_DefaultUserControl)
                {
                    CommonCreator creator = GetCreator(m_ActUserControl.GetType());
                    if (creator == null) m_ActUserControl.Dispose();
                    else creator.DisposeControl(m_ActUserControl);
                }
                m_ActUserControl.Parent = null;
                ActUserControl = null;
            }
        }

        /// <summary>
        /// Resume a next control in history
        /// </summary>
        /// <returns></returns>
        public CommonStateItem Next()
        {
            if (!m_UseHistory) throw new SystemException("History is not allowed");

            // Returns null without closing anything when there is nothing ahead.
            if (m_UserControlHistory.IsEnd()) return null;
            CloseActControl(m_SaveActHistory);
            CommonStateItem item = m_UserControlHistory.Next();
            // Controls reached from history are not saved again when they are closed.
            m_SaveActHistory = false;
            if (item != null)
            {
                CommonCreator creator = GetCreator(item.m_UserControl.GetType());
                if (creator == null) throw new SystemException(string.Format("Handler for '{0}' type is not set", item.m_UserControl.GetType()));
                ActUserControl = creator.ResumeControl(m_Container, item);
            }
            return item;
        }

        /// <summary>
        /// Resume a prevoius control in history
        /// </summary>
        /// <returns></returns>
        public CommonStateItem Prev()
        {
            if (!m_UseHistory) throw new SystemException("History is not allowed");

            // Returns null without closing anything when the position is already at the start.
            if (m_UserControlHistory.IsStart()) return null;
            CloseActControl(m_SaveActHistory);
            // A freshly opened control has just been appended by the close above, so one Prev
            // steps over it first. E.g. history [A,B] with C open: C is added (m_Idx 3), this call
            // moves to C (2) and the next Prev returns B (1).
            if (m_SaveActHistory) m_UserControlHistory.Prev();
            m_SaveActHistory = false;
            CommonStateItem item = m_UserControlHistory.Prev();
            if (item != null)
            {
                CommonCreator creator = GetCreator(item.m_UserControl.GetType());
                if (creator == null) throw new SystemException(string.Format("Handler for '{0}' type is not set", item.m_UserControl.GetType()));
                ActUserControl = creator.ResumeControl(m_Container, item);
            }
            return item;
        }

        /// <summary>
        /// Set parent control
        /// </summary>
        /// <param name="container"></param>
        public void SetContainer(Control container)
        {
            if (container == null) throw new ArgumentNullException("Container parameter cannot be null");
            m_Container = container;
        }

        /// <summary>
        /// Unlike CommonManipulator.SetLogicStructureControl, this does not subscribe to the
        /// structure's clicks.
        /// </summary>
        public void SetLogicStructureControl(LogicStructure control)
        {
            m_Structure = control;
        }
        /// <summary>
        /// Set control definitions
        /// </summary>
        /// <param name="userControlDefs"></param>
        public void SetLogicStructure(List<CommonControlDef> userControlDefs)
        {
            // ToArray copies the list; the array overload below keeps the caller's array itself.
            m_UserControlDefs = userControlDefs.ToArray();
        }

        public void SetLogicStructure(CommonControlDef[] userControlDefs)
        {
            m_UserControlDefs = userControlDefs;
        }

        public CommonControlDef[] GetLogicStructure()
        {
            return m_UserControlDefs;
        }

        private ActUserControlChangedDel m_ActUserControlChanged;
        public event ActUserControlChangedDel ActUserControlChanged
        {
            add { m_ActUserControlChanged += value; }
            remove { m_ActUserControlChanged -= value; }
        }

        public void OnActUserControlChanged(UserControl value)
        {
            if (m_ActUserControlChanged != null) m_ActUserControlChanged(value);
        }

        /// <summary>
        /// Returns the first definition whose m_Text equals text by ordinal string comparison, or
        /// null; a null text matches the first definition without text.
        /// </summary>
        public CommonControlDef GetControlDef(string text)
        {
            if (m_UserControlDefs != null && m_UserControlDefs.Length > 0)
            {
                foreach (CommonControlDef def in m_UserControlDefs)
                {
                    if (def.m_Text == text) return def;
                }
            }
            return null;
        }

        public void SetActPosInStructure(CommonControlDef[] def)
        {
            // Replaces the items shown by the LogicStructure, if one is set.
            if (m_Structure != null) m_Structure.Set(def);
        }

        /// <summary>
        /// Tries the exact type, then each base type up to object. E.g. with a creator registered
        /// for UserControl, a class derived from UserControl resolves to it. Returns null when no
        /// type in the chain is registered.
        /// </summary>
        private CommonCreator GetCreator(Type type)
        {
            CommonCreator creator = null;
            m_Handlers.TryGetValue(type, out creator);
            while (creator == null)
            {
                type = type.BaseType;
                if (type == null) break;
                m_Handlers.TryGetValue(type, out creator);
            }
            return creator;
        }
    }
}
