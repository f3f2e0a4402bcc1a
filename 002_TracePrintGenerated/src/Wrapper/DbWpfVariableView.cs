/*
 * A WPF view whose content is a single child view chosen at run time; the choice and its
 * bookkeeping live in a DbCommonVariableView helper, to which most methods pass straight through.
 * CreateView with no arguments builds an instance of the helper's current type with its
 * parameterless constructor. It registers the new view as a child, initializes it with the stored
 * parameter and reports it through ActViewChanged. Finally it stretches the view to fill the space
 * and shows it as Content.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using CommonUtils;

namespace Wrapper
{
    public class DbWpfVariableView : DbWpfView, IDbCommonVariableView
    {
        DbCommonVariableView m_Helper;

        public DbWpfVariableView()
        {
            m_Helper = new DbCommonVariableView(this);
        }

        /// <summary>
        /// Does nothing while no type is selected; the selected type needs a public parameterless
        /// constructor, because GetConstructor returns null without one.
        /// </summary>
        public void CreateView()
        {
            if (m_Helper.m_ActType != null)
            {
                var constructorInfos = m_Helper.m_ActType.GetConstructor(new Type[0]);
                m_Helper.m_ActView = (DbWpfView)constructorInfos.Invoke(new object[] { });
                AddChildView(m_Helper.m_ActView);
                InitView(m_Helper.m_ActView, m_Helper.m_ActParam);

                // Subclasses are notified before the view is stretched and placed as Content.
                ActViewChanged(m_Helper.m_ActView);

                m_Helper.m_ActView.HorizontalAlignment = HorizontalAlignment.Stretch;
                m_Helper.m_ActView.VerticalAlignment = VerticalAlignment.Stretch;
                Content = m_Helper.m_ActView;
            }
        }

        public void CreateView(object par, bool update_transfering)
        {
            m_Helper.CreateView(par, update_transfering);
        }

        protected void SetVariablePar(int par, string column)
        {
            m_Helper.SetVariablePar(par, column);
        }

        protected void SetVariablePar(string provided_par)
        {
            m_Helper.SetVariablePar(provided_par);
        }

        protected void AddView(object value, Type view)
        {
            m_Helper.AddView(value, view);
        }

        protected void AddView(object value, Type view, object param)
        {
            m_Helper.AddView(value, view, param);
        }

        protected void SetDefaultView(Type view)
        {
            m_Helper.SetDefaultView(view);
        }

        protected void SetDefaultView(Type view, object param)
        {
            m_Helper.SetDefaultView(view, param);
        }

        public override void AddProvidedParFromParent(params string[] parent_par_names)
        {
            m_Helper.AddProvidedParFromParent(parent_par_names);
        }

        #region Event handlers

        /// <summary>
        /// Empty hook for subclasses, called with each newly created child view.
        /// </summary>
        public virtual void ActViewChanged(IDbCommonView view)
        {
        }

        #endregion
    }
}
