using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;

namespace CommonUtils.Proxies
{
    /// <summary>
    ///     Class needed to work with both forms and WPF windows at the same time
    /// </summary>
    public class CommonControl
    {
        /// <summary>
        ///     Reference to WinForms control
        /// </summary>
        private Control m_WinFormsControl;

        /// <summary>
        ///     Reference to WPF control
        /// </summary>
        private System.Windows.Controls.Control m_WpfControl;

        /// <summary>
        ///     Initializes common control from winforms
        /// </summary>
        public CommonControl(Control control)
        {
            // Only one of the two references is ever set; every member checks the WinForms one
            // first and otherwise uses the WPF one.
            m_WinFormsControl = control;
        }

        /// <summary>
        ///     Initializes common control from wpf window
        /// </summary>
        public CommonControl(System.Windows.Controls.Control control)
        {
            // This leaves the WinForms reference null, so every member reads from this WPF
            // control.
            m_WpfControl = control;
        }

        /// <summary>
        ///     Property equivalent to WinForms control.CanFocus
        /// </summary>
        public bool CanFocus
        {
            get
            {
                // WPF Focusable only says the control may take focus. Unlike WinForms CanFocus, it
                // does not check visibility or enabled state.
                return m_WinFormsControl != null ? m_WinFormsControl.CanFocus : m_WpfControl.Focusable;
            }
        }

        /// <summary>
        ///     Property to get/set if control is visible
        /// </summary>
        public bool Visible
        {
            get
            {
                // IsVisible is computed by WPF. It is false while any parent is hidden, even after
                // Visible is set to true here.
                return m_WinFormsControl != null ? m_WinFormsControl.Visible : m_WpfControl.IsVisible;
            }
            set
            {
                if (m_WinFormsControl != null)
                {
                    m_WinFormsControl.Visible = value;
                }
                else
                {
                    // False maps to Hidden, not Collapsed, so the control keeps its place in the
                    // layout.
                    m_WpfControl.Visibility = value ? Visibility.Visible : Visibility.Hidden;
                }
            }
        }

        /// <summary>
        ///     Method to focus control
        /// </summary>
        public void Focus()
        {
            if (m_WinFormsControl != null)
            {
                m_WinFormsControl.Focus();
            }
            else
            {
                m_WpfControl.Focus();
            }
        }

        /// <summary>
        ///     Property to get/set if control is enabled
        /// </summary>
        public bool Enabled
        {
            get
            {
                return m_WinFormsControl != null ? m_WinFormsControl.Enabled : m_WpfControl.IsEnabled;
            }
            set
            {
                if (m_WinFormsControl != null)
                {
                    m_WinFormsControl.Enabled = value;
                }
                else
                {
                    m_WpfControl.IsEnabled = value;
                }
            }
        }
    }
}
