/*
 * Chooses and rebuilds a child view according to a value and binds a secured column to a text
 * control. DbCommonVariableView keeps an ordered list of value-to-view mappings plus a default.
 * CreateView picks the view type and parameter for a value, disposes the current child when either
 * changed, and asks the owning view to create the new one. Before that, named parameters are
 * copied from the parent into the owner. AssignView supplies that value, either from a data source
 * column or from a parent-provided parameter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using CommonUtils;

namespace Wrapper
{
    class DbCommonVariableView
    {
        /// <summary>
        /// The type and parameter of the current child; CreateView compares a new choice against
        /// these to decide whether to rebuild.
        /// </summary>
        public System.Type m_ActType;
        public object m_ActParam;
        private IDbCommonVariableView m_View;
        public IDbCommonView m_ActView;

        /// <summary>
        /// Used when no Item matches; a null default type means no child view is created.
        /// </summary>
        public System.Type m_DefaultView;
        public object m_DefaultParam;

        public List<Item> m_Views;

        /// <summary>
        /// Names of provided parameters that UpdateTrasnfering copies from the parent view.
        /// </summary>
        private List<string> m_TransferingPars;

        public DbCommonVariableView(IDbCommonVariableView view)
        {
            m_View = view;
            m_Views = new List<Item>();
            m_TransferingPars = new List<string>();
        }

        /// <summary>
        /// Detaches the child from the owner, clears its parent link and disposes it; does nothing
        /// when there is no child.
        /// </summary>
        internal void DisposeView()
        {
            if (m_ActView != null)
            {
                m_View.RemoveChildView(m_ActView);
                ((IDbCommonViewInternal)m_ActView).ParentView = null;
                ((IDbCommonViewInternal)m_ActView).DisposeView();

                // Cleared so that a repeated call does nothing.
                m_ActView = null;
            }
        }

        /// <summary>
        /// Does nothing without a parent; otherwise each listed parameter is copied from the parent
        /// into the owner between the ProvidedUpdateBegin and ProvidedUpdateEnd calls.
        /// </summary>
        internal void UpdateTrasnfering()
        {
            if (m_View.GetParentView() != null)
            {

                IDbCommonView parent_view = m_View.GetParentView();
                m_View.ProvidedUpdateBegin();

                foreach (string s in m_TransferingPars)
                {
                    m_View.SetProvidedPar(s, parent_view.GetProvidedPar(s));
                }

                m_View.ProvidedUpdateEnd();
            }

        }

        public void CreateView(object val, bool update_tran)
        {
            System.Type new_view_type = m_DefaultView;
            object new_param = m_DefaultParam;

            // Items are checked in order and the first match wins. A null-valued item only matches
            // a null value; with a non-null value the search goes on to later items.
            foreach (Item item in m_Views)
            {
                if (item.m_Value == null)
                {
                    if (val == null)
                    {
                        new_view_type = item.m_View;
                        new_param = item.m_Param;
                        break;
                    }
                }
                else if (item.m_Value.Equals(val))
                {
                    new_view_type = item.m_View;
                    new_param = item.m_Param;
                    break;
                }
            }

            // Rebuild when the type differs or the parameters are unequal. Equals is tried from
            // both sides so that a null on one side still counts as a change: an old null and a
            // new 5 gives 5.Equals(null) false, so the view is rebuilt, while both null keeps the
            // view.
            if (new_view_type != m_ActType || (m_ActParam != null && !(m_ActParam.Equals(new_param)) || (new_param != null && !new_param.Equals(m_ActParam))))
            {
                m_ActType = new_view_type;
                m_ActParam = new_param;
                // The old view goes first, and parameters are transferred before the owner creates
                // the new view.
                DisposeView();
                if (update_tran)                
                    UpdateTrasnfering();

                // A null type, such as no match and no default, leaves the owner with no child
                // view.
                if (new_view_type != null)
                    m_View.CreateView();
            }
            else if (update_tran)
                UpdateTrasnfering();
        }

        /// <summary>
        /// Registers an AssignView that reads the given column of data source par and feeds the
        /// first row's value to CreateView.
        /// </summary>
        public void SetVariablePar(int par, string column)
        {
            m_View.AddAssign(new AssignView(m_View, par, column));
        }

        /// <summary>
        /// -1 marks an AssignView that takes its value from a parent-provided parameter instead of
        /// a data source.
        /// </summary>
        public void SetVariablePar(string provided_par)
        {
            m_View.AddAssign(new AssignView(m_View, -1, provided_par));
        }


        public void AddView(object value, System.Type view)
        {
            m_Views.Add(new Item(value, view, null));
        }

        public void AddView(object value, System.Type view, object param)
        {
            m_Views.Add(new Item(value, view, param));
        }

        public void SetDefaultView(System.Type view)
        {
            SetDefaultView(view, null);
        }

        public void SetDefaultView(System.Type view, object param)
        {
            m_DefaultView = view;
            m_DefaultParam = param;
        }

        /// <summary>
        /// Names are not deduplicated, so a name added twice is copied twice.
        /// </summary>
        public void AddProvidedParFromParent(params string[] parent_par_names)
        {
            foreach (string name in parent_par_names)
            {
                m_TransferingPars.Add(name);
            }
        }


        #region Class Item
        internal class Item
        {
            public object m_Value;
            public Type m_View;
            public object m_Param;

            public Item(object val, System.Type view, object param)
            {
                m_Value = val;
                m_View = view;
                m_Param = param;
            }
        }

        #endregion

        #region Class AssignView
        internal class AssignView : DbAssignCommon
        {
            private int m_Par;
            private string m_Column;
            private object m_LastObj;

            public AssignView(IDbCommonView view, int par, string column)
                : base(view)
            {
                m_Column = column;
                m_Par = par;
                // With -1 no data source is registered, and SetData reads the parent's provided
                // parameter named by m_Column.
                if (par != -1)
                    AddPar(m_Par, true, m_Column, typeof(object));
            }

            public override void SetEnabled(bool enabled)
            {
                m_View.Enabled = enabled;
            }


            public override void SetData(SetDataEvent e)
            {

                if (m_Par == -1)
                {
                    Accessible = true;
                    if (m_View is IDbCommonVariableView)
                    {
                        object obj = m_View.GetProvidedParFromParent(m_Column);
                        ((IDbCommonVariableView)m_View).CreateView(obj, true);
                    }
                }
                else
                {
                    DataView view = GetPar(0);

                    // A missing or empty source is treated as a null value, which selects a
                    // null-valued Item or the default.
                    if (view == null || view.Count <= 0)
                    {
                        Accessible = true;
                        ((IDbCommonVariableView)m_View).CreateView(null, true);
                        m_LastObj = null;
                    }
                    else
                    {
                        // A missing column marks the assignment inaccessible and leaves the
                        // current view as it is.
                        int index = GetIndex(view, m_Column);
                        if (index == -1)
                        {
                            Accessible = false;
                        }
                        else
                        {
                            Accessible = true;
                            if (m_View is IDbCommonVariableView)
                            {
                                ((IDbCommonVariableView)m_View).CreateView(view[0][m_Column], true);
                                m_LastObj = view[0][m_Column];
                            }

                        }
                    }
                }
            }
        }
        #endregion

    }

    /// <summary>
    /// Binds a control's text to a DbSecuredColumn value: each text change is stored in Value,
    /// FillControl writes Value back as text, and ClearControl empties the control.
    /// </summary>
    public class DbAssignPasswordControl : DbAssignSingle
    {

        protected Control m_Control;
        public DbAssignPasswordControl(DbBasicView view, Control control, Control caption, int par,
            string column)
            : base(view, caption, par, column, typeof(DbSecuredColumn))
        {
            m_Control = control;
            AddControl(control);
            m_Control.TextChanged += new EventHandler(m_Control_TextChanged);
        }

        private void m_Control_TextChanged(object sender, EventArgs e)
        {
            // Relies on an explicit conversion from string to DbSecuredColumn.
            Value = (DbSecuredColumn)m_Control.Text;
        }

        protected override void ClearControl()
        {
            m_Control.Text = "";
        }

        protected override void FillControl()
        {
            m_Control.Text = Value.ToString();
        }


    }
}
