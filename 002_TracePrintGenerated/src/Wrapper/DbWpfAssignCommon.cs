/*
 * Adapts the common assignment logic to a WPF data context: enabled state and incoming data go to
 * the DbWpfCommonSource given at construction.
 */
namespace Wrapper
{
    using System.Windows;
    using System.Windows.Automation;

    public class DbWpfAssignCommon : DbAssignCommon
    {
        private DbWpfCommonSource m_DataContext;

        //===================================|   PUBLIC    |=====================================

        public DbWpfAssignCommon(DbWpfView view, DbWpfCommonSource dataContext)
            : base(view)
        {
            m_DataContext = dataContext;
        }

        public override void SetEnabled(bool value)
        {
            m_DataContext.Enabled = value;
        }

        /// <summary>
        /// Applies data only while the source's m_ChangeFromUser flag is false, and wraps
        /// DbDataChanged between DbChangesBegin and DbChangesEnd.
        /// </summary>
        public override void SetData(SetDataEvent e)
        {
            if (false == m_DataContext.m_ChangeFromUser)
            {
                m_DataContext.DbChangesBegin();
                m_DataContext.DbDataChanged(e);
                m_DataContext.DbChangesEnd();
            }
        }
    }
}
