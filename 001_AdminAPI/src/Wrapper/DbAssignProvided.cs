using System;
using System.Collections.Generic;
using System.Data;

namespace Wrapper
{
    /// <summary>
    /// Hands parameters of the parent view on as parameters of the view, so that its child views
    /// find them through Par(...). The values are copied on every fill of the view.
    /// </summary>
    public class DbAssignProvidedFromParent : DbAssignItem
    {
        private List<string> m_Names;
        private bool m_Adding;

        public DbAssignProvidedFromParent(DbBasicView view)
            : base(view)
        {
            m_Names = new List<string>();
        }

        public void AddingStart()
        {
            m_Adding = true;
        }

        public void AddParam(string name)
        {
            if (!m_Names.Contains(name))
                m_Names.Add(name);
        }

        /// <summary>
        /// Copies the values of the names added since AddingStart at once.
        /// </summary>
        public void AddingEnd()
        {
            if (!m_Adding)
                return;
            m_Adding = false;
            Fill();
        }

        public override void Fill()
        {
            m_View.ProvidedUpdateBegin();
            foreach (string name in m_Names)
                m_View.SetProvidedPar(name, m_View.GetProvidedParFromParent(name));
            m_View.ProvidedUpdateEnd();
        }
    }

    /// <summary>
    /// Provides the value of a column of the first row of a needed parameter under a name; no
    /// row (or a null value) provides null.
    /// </summary>
    public class DbAssignProvidedFromPar : DbAssignCommon
    {
        private string m_Name;
        private string m_Column;

        public DbAssignProvidedFromPar(DbBasicView view, string name, int par, string column)
            : base(view)
        {
            m_Name = name;
            m_Column = column;
            AddPar(par, true, column, typeof(object));
        }

        public override void ClearData()
        {
            m_View.SetProvidedPar(m_Name, null);
        }

        public override void SetData(SetDataEvent e)
        {
            DataView dv = GetPar(0);
            object value = null;

            if (dv != null && dv.Count > 0)
            {
                value = dv[0][m_Column];
                if (value is DBNull)
                    value = null;
            }
            m_View.SetProvidedPar(m_Name, value);
        }
    }
}
