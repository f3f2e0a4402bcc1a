using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Wrapper
{
    /// <summary>
    /// A view which accepts a variable value and creates a view based on this value
    /// </summary>
    public partial class DbVariableView : DbBasicView
    {
        /// <summary>An item in a variable view</summary>
        private class Item
        {
            /// <summary>The value</summary>
            public object m_Value;
            /// <summary>The view</summary>
            public Type m_View;
            /// <summary>The parameter</summary>
            public object m_Param;

            /// <summary>Constructor</summary>
            /// <param name="val">The value</param>
            /// <param name="view">The view</param>
            /// <param name="param">The initializing parameter</param>
            public Item(object val, Type view, object param)
            {
                m_Value = val;
                m_View = view;
                m_Param = param;
            }
        }

        /// <summary>
        /// Binds the container either to a table parameter index and column, or, with index -1, to
        /// a provided parameter of the parent named by the column.
        /// </summary>
        private class AssignView : DbAssignCommon
        {
            /// <summary>The parameter index</summary>
            private int m_Par;
            /// <summary>The column</summary>
            private string m_Column;
            /// <summary>Last obj</summary>
            private object m_LastObj;

            /// <summary>Constructor</summary>
            public AssignView(DbVariableView view, int par, string column) : base(view)
            {
                m_Column = column;
                m_Par = par;
                // Index -1 registers no table parameter. The column string is then a provided
                // parameter name.
                if(par != -1)
                {
                    AddPar(m_Par, true, m_Column, typeof(object));
                }
            }

			/// <summary>See base</summary>
			public override void SetEnabled(bool enabled)
			{
				m_View.Enabled = enabled;
			}

            /// <summary>See base</summary>
			public override void SetData(SetDataEvent e)
            {
                DataView table;
                int column;
                if(m_Par == -1)
                {
                    // Provided-parameter mode is always accessible.
                    Accessible = true;
                    if(m_View is DbVariableView)
                    {
                        object val = m_View.GetProvidedParFromParent(m_Column);
                        ((DbVariableView)m_View).CreateView(val, true);
                    }
                    return;
                }
                table = GetPar(0);
                // A missing or empty table selects the view for a null value.
                if(table == null || table.Count <= 0)
                {
                    Accessible = true;
                    ((DbVariableView)m_View).CreateView(null, true);
                    m_LastObj = null;
                    return;
                }
				column = GetIndex(table, m_Column);
                // If the column is absent, the assign becomes inaccessible and the current view is
                // kept.
                if(column == -1)
                {
                    Accessible = false;
                    return;
                }
                Accessible = true;
                if(m_View is DbVariableView)
                {
                    ((DbVariableView)m_View).CreateView(table[0][m_Column], true);
                    m_LastObj = table[0][m_Column];
                }
            }
		}

        /// <summary>The current display type</summary>
        Type m_ActType;
        /// <summary>The parameter for showing</summary>
        object m_ActParam;

        /// <summary>The actual view</summary>
        DbBasicView m_ActView;
        
        /// <summary>The default type</summary>
        Type m_DefaultView;
        /// <summary>The default param</summary>
        object m_DefaultParam;

        /// <summary>The list of views</summary>
        List<Item> m_Views;

		/// <summary>The list of parent par names</summary>
		List<string> m_TransferingPars;

        /// <summary>Constructor</summary>
        public DbVariableView()
        {
            InitializeComponent();
            this.m_Views = new List<Item>();
			this.m_TransferingPars = new List<string>();
        }

        /// <summary>Disposes the actual view</summary>
        internal void DisposeView()
        {
            if(m_ActView != null)
            {
                // The view is removed from the child views before it is disposed and detached.
                this.RemoveChildView(m_ActView);
                m_ActView.Dispose();
                m_ActView.Parent = null;
                m_ActView.Dispose();
                m_ActView = null;
            }
        }

        /// <summary>Updates transfering parameters</summary>
        internal void UpdateTrasnfering()
        {
            DbBasicView parent = this.GetParentView();
            if(parent != null)
            {
                this.ProvidedUpdateBegin();
                foreach (string name in this.m_TransferingPars)
                {
                    // Copies the parent's current values under the same names. Nothing happens
                    // without a parent view.
                    SetProvidedPar(name, parent.GetProvidedPar(name));
                }
                this.ProvidedUpdateEnd();
            }
        }

        /// <summary>Creates the view</summary>
        /// <param name="val">Value for selection</param>
        /// <param name="update_tran">Update transfering pars</param>
        internal void CreateView(object val, bool update_tran)
        {
            Type view;
            object param;
            view = m_DefaultView;
            param = m_DefaultParam;
            // The first matching item wins, so AddView order sets priority. A null-valued item
            // only matches a null value. With a non-null value it is skipped and the search goes on
            // to later items.
            foreach (Item item in m_Views)
            {
                if (item.m_Value == null)
                {
                    if (val != null)
                    {
                        continue;
                    }
                    view = item.m_View;
                    param = item.m_Param;
                    break;
                }
                else if (item.m_Value.Equals(val))
                {
                    view = item.m_View;
                    param = item.m_Param;
                    break;
                }
            }
            // Rebuild only when the type or parameter changed. Two null parameters count as equal.
            if (view != this.m_ActType || (this.m_ActParam != null && !this.m_ActParam.Equals(param))
            	|| (param != null && !param.Equals(this.m_ActParam)))
            {
                this.m_ActType = view;
                this.m_ActParam = param;
                // The old view is disposed before transferred parameters are refreshed and the new
                // view is built.
                DisposeView();
                if(update_tran)
                {
                    UpdateTrasnfering();
                }
                if (view != null)
                {
                    // The view type must have a public parameterless constructor and derive from
                    // DbBasicView, or this throws.
                    System.Reflection.ConstructorInfo ci = view.GetConstructor(new Type[0]);
                    m_ActView = (DbBasicView)ci.Invoke(new object[0]);
                    this.AddChildView(m_ActView);
                    // The view is registered and initialised before it is docked and parented.
                    InitView(m_ActView, param);
                    m_ActView.Dock = DockStyle.Fill;
                    m_ActView.Parent = this;
                }
            }
            else if (update_tran)
            {
                UpdateTrasnfering();
            }
        }

        /// <summary>Sets the variable parameter</summary>
        /// <param name="par">The parameter</param>
        /// <param name="column">The column in the parameter</param>
        protected void SetVariablePar(int par, string column)
        {
            // Hides the placeholder label once the container is bound.
            this.label1.Visible = false;
            AddAssign(new AssignView(this, par, column));
        }

        /// <summary>sets the variable parameter</summary>
        /// <param name="provided_par">The name of the provided par from parent</param>
        protected void SetVariablePar(string provided_par)
        {
            this.label1.Visible = false;
            AddAssign(new AssignView(this, -1, provided_par));
        }

        /// <summary>Adds a view to the variable parts</summary>
        /// <param name="value">The value</param>
        /// <param name="view">The view</param>
        protected void AddView(object value, Type view)
        {
            m_Views.Add(new Item(value, view, null));
        }

        /// <summary>Adds a view to the variable parts</summary>
        /// <param name="value">The value</param>
        /// <param name="view">The view</param>
        /// <param name="param">The parameter</param>
        protected void AddView(object value, Type view, object param)
        {
            m_Views.Add(new Item(value, view, param));
        }

        /// <summary>Sets the default view</summary>
        /// <param name="view">The view</param>
        protected void SetDefaultView(Type view)
        {
            this.SetDefaultView(view, null);
        }

        /// <summary>Sets the default view</summary>
        /// <param name="view">The view</param>
        /// <param name="param">The parameter</param>
        protected void SetDefaultView(Type view, object param)
        {
            this.m_DefaultView = view;
            this.m_DefaultParam = param;
        }

        /// <summary>
        /// See base method
        /// </summary>
        /// <param name="parent_par_names">New provided parameters names from parent</param>
		public override void AddProvidedParFromParent(params string[] parent_par_names)
		{
			foreach(string name in parent_par_names)
			{
				// Only the names are recorded here. Values are copied when UpdateTrasnfering runs.
				// Duplicate names are kept.
				this.m_TransferingPars.Add(name);
			}
		}
    }
}
