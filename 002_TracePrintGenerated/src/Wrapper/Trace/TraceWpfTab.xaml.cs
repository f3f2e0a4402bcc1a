/*
 * WPF user control that shows a Windows Forms TraceTab inside windowsFormsHost1. The constructor
 * builds the XAML and then assigns a new TraceTab through the property.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;


using Wrapper.TracePrint;

using System.Diagnostics;


namespace Wrapper.Trace
{
    /// <summary>
    /// Interaction logic for TraceWpfTab.xaml
    /// </summary>
    public partial class TraceWpfTab : UserControl
    {
       public TraceTab m_TraceTab;

       public TraceTab TraceTab
       {
          get
          {
             return m_TraceTab;
          }

          // Assigning here also makes the tab the host's child, so the shown control changes with
          // it. Writing m_TraceTab directly skips this step.
          set
          {
             m_TraceTab = value;

             windowsFormsHost1.Child = m_TraceTab;
          }
       }


       public TraceWpfTab()
        {
            InitializeComponent();

            TraceTab = new TraceTab();
        }
    }
}
