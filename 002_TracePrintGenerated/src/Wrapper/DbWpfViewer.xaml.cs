/*
 * WPF user control that hosts a Windows Forms DbViewer in windowsFormsHost1. Assigning DbViewer
 * replaces the hosted child.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using System.Windows.Forms;


namespace Wrapper
{
    /// <summary>
    /// Interaction logic for DbWpfViewer.xaml
    /// </summary>
    public partial class DbWpfViewer : System.Windows.Controls.UserControl
    {
        internal DbViewer m_DbViewer;
        public DbViewer DbViewer
        {
            set 
            {
                m_DbViewer = value;
                this.windowsFormsHost1.Child = m_DbViewer;
            }
            get 
            {
                return m_DbViewer;
            }
        }

        public DbWpfViewer()
        {
            // Must come first, because the DbViewer setter writes to windowsFormsHost1, which this
            // call creates.
            this.InitializeComponent();
            this.DbViewer = new DbViewer();
        }

    }
}
