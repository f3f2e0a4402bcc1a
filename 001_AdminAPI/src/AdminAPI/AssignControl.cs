namespace AdminAPI
{
    #region Using Directives

    using Wrapper;
    using System;
    using System.Windows.Forms;
    
    #endregion
    /// <summary>
    /// Class <c>AssignControl</c> for the special GUI implementation.
    /// </summary>
    class AssignControl : DbAssignCommon
    {
        private int m_Par;
        private string m_Column;
        private Control m_Control;

        /// <summary>
        /// The constructor.
        /// </summary>
        public AssignControl(DbBasicView view, Control control, int par, string column, Type type) : base(view)
        {
            // The parameter is registered as needed, with a typed column, while SetData is left
            // empty: the control only follows the enabled state.
            m_Par = AddPar(par, true, new DbAssignColumn(column, type));
            m_Column = column;
            m_Control = control;
        }

        /// <summary>
        /// Set Enabled (base method implementation).
        /// </summary>
        public override void SetEnabled(bool value)
        {
            m_Control.Enabled = value;
        }

        /// <summary>
        /// Set data (base method implementation).
        /// </summary>
        public override void SetData(SetDataEvent e)
        {
        }

    }
}
