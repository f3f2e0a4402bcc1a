/*
 * Routes property changes on WPF dependency objects to the attached source. A change made while
 * the source applies database data goes only to OnDbPropertyChanged. Any other change is wrapped
 * in UserChangesBegin and UserChangesEnd and reported through CommonDataChanged and then the
 * PropertyChanged hook.
 */
using System.Windows;
using System.Windows.Controls;


namespace Wrapper
{
    public abstract class DbWpfCommonDataObject : DependencyObject
    {

        protected DbWpfCommonSource m_Source = null;

        public DbWpfCommonDataObject()
        {
        }

        internal void SetSource(DbWpfCommonSource source)
        {
            m_Source = source;
        }

        protected sealed override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // With no source attached, the change is only applied locally.
            if (m_Source == null || m_Source.m_ChangeFromDb)
            {
                if (m_Source != null)
                    m_Source.OnDbPropertyChanged(e);
                return;
            }
            m_Source.UserChangesBegin();
            m_Source.CommonDataChanged(this, e);
            PropertyChanged(e);
            m_Source.UserChangesEnd();
        }

        protected virtual void PropertyChanged(DependencyPropertyChangedEventArgs e)
        {
        }
        
        
    }
}
