using System;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using WindowStartupLocation = System.Windows.WindowStartupLocation;

namespace CommonUtils.Proxies
{
    /// <summary>
    ///     Class needed for work with both forms and WPF windows
    /// </summary>
    public class CommonForm : System.Windows.Forms.IWin32Window
    {
        /// <summary>
        ///     WinForms window.
        ///     If this window is WPF, then m_Form is null
        /// </summary>
        public Form m_Form;

        /// <summary>
        ///     WPF window.
        ///     If this window is WinForms, then m_Window is null
        /// </summary>
        public Window m_Window;

        /// <summary>
        ///     Window state enum (the same as the one in WinForms and WPF)
        /// </summary>
        public enum WindowStateEnum
        {
            /// <summary>
            ///     Normal state
            /// </summary>
            Normal,

            /// <summary>
            ///     Windows is minimized
            /// </summary>
            Minimized,

            /// <summary>
            ///     Windows is maximized
            /// </summary>
            Maximized
        }

        /// <summary>
        ///     The same as the same in WinForms. Returns WinForms form handle or converts WPF window handle to IntPtr
        /// </summary>
        public IntPtr Handle
        {
            get
            {
                if (m_Form != null)
                {
                    return m_Form.Handle;
                }
                else
                {
                    // The helper returns IntPtr.Zero until the WPF window has been shown and its
                    // native window created.
                    var windowHelper = new WindowInteropHelper(m_Window);
                    return windowHelper.Handle;
                }
            }
        }

        /// <summary>
        ///     The same as in WinForms and WPF (enables, disables or gets if window is enabled)
        /// </summary>
        public bool Enabled
        {
            get
            {
                return GetEnabled();
            }
            set
            {
                SetEnabled(value);
            }
        }

        /// <summary>
        ///     Gets if this window is enabled
        /// </summary>
        private bool GetEnabled()
        {
            return m_Form != null ? m_Form.Enabled : m_Window.IsEnabled;
        }

        /// <summary>
        ///     Enables or disables this window
        /// </summary>
        private void SetEnabled(bool value)
        {
            if (m_Form != null)
            {
                m_Form.Enabled = value;
            }
            else
            {
                m_Window.IsEnabled = value;
            }
        }

        /// <summary>
        ///     The same as in WinForm and WPF. Returns or sets location of this window
        /// </summary>
        public Point Location
        {
            get
            {
                return GetLocation();
            }
            set
            {
                SetLocation(value);
            }
        }

        /// <summary>
        ///     Returns location of this window
        /// </summary>
        private Point GetLocation()
        {
            // Convert.ToInt32 rounds half to even, so a Left of 10.5 gives 10 and 11.5 gives 12. A
            // NaN Left or Top throws OverflowException.
            return m_Form != null
                ? m_Form.Location
                : new Point(Convert.ToInt32(m_Window.Left), Convert.ToInt32(m_Window.Top));
        }

        /// <summary>
        ///     Sets location of this window
        /// </summary>
        private void SetLocation(Point value)
        {
            if (m_Form != null)
            {
                m_Form.Location = value;
            }
            else
            {
                // WPF positions are in device-independent units while WinForms uses pixels. The
                // two match only at 96 DPI.
                m_Window.Left = value.X;
                m_Window.Top = value.Y;
            }
        }

        /// <summary>
        ///     The same as in WinForms and WPF. Returns or sets size of this window
        /// </summary>
        public Size Size
        {
            get
            {
                return GetSize();
            }
            set
            {
                SetSize(value);
            }
        }

        /// <summary>
        ///     Gets this size of window
        /// </summary>
        private Size GetSize()
        {
            // This uses the same rounding as GetLocation. A NaN Width or Height throws
            // OverflowException.
            return m_Form != null
                ? m_Form.Size
                : new Size(Convert.ToInt32(m_Window.Width), Convert.ToInt32(m_Window.Height));
        }

        /// <summary>
        ///     Sets this size of window
        /// </summary>
        private void SetSize(Size value)
        {
            if (m_Form != null)
            {
                m_Form.Size = value;
            }
            else
            {
                m_Window.Width = value.Width;
                m_Window.Height = value.Height;
            }
        }

        /// <summary>
        ///     Gets state of this window
        /// </summary>
        private WindowStateEnum GetWindowState()
        {
            // These direct casts need the same numeric order in all three enums. Normal is 0,
            // Minimized is 1 and Maximized is 2 in WindowStateEnum, FormWindowState and WPF
            // WindowState. Reordering WindowStateEnum breaks both directions.
            return m_Form != null ? (WindowStateEnum)m_Form.WindowState : (WindowStateEnum)m_Window.WindowState;
        }

        /// <summary>
        ///     Sets state of this window
        /// </summary>
        private void SetWindowState(WindowStateEnum state)
        {
            if (m_Form != null)
            {
                // This relies on the same matching numbers as the getter.
                m_Form.WindowState = (FormWindowState)state;
            }
            else
            {
                m_Window.WindowState = (System.Windows.WindowState)state;
            }
        }

        /// <summary>
        ///     Gets or sets state of this window (whether it is maximized, normal or minimized)
        /// </summary>
        public WindowStateEnum WindowState
        {
            get
            {
                return GetWindowState();
            }
            set
            {
                SetWindowState(value);
            }
        }

        /// <summary>
        ///     Shows this window as dialog and waits while user closes window
        /// </summary>
        /// <returns>Dialog result</returns>
        public DialogResult ShowDialog()
        {
            if (m_Form != null)
            {
                return m_Form.ShowDialog();
            }
            else
            {
                bool? dialogResult = m_Window.ShowDialog();
                // Both a null and a false result count as Cancel, so callers only ever get OK or
                // Cancel for WPF windows.
                if (!dialogResult.HasValue || !dialogResult.Value)
                {
                    return DialogResult.Cancel;
                }
                else
                {
                    return DialogResult.OK;
                }
            }
        }

        /// <summary>
        ///     Shows this window and continues execution after show
        /// </summary>
        public void Show()
        {
            if (m_Form != null)
            {
                m_Form.Show();
            }
            else
            {
                m_Window.Show();
            }
        }

        /// <summary>
        ///     Sets focus to this window
        /// </summary>
        public void Focus()
        {
            if (m_Form != null)
            {
                m_Form.Focus();
            }
            else
            {
                m_Window.Focus();
            }
        }

        /// <summary>
        ///     Finds control which is focused in this window
        /// </summary>
        /// <returns>
        ///     CommonControl class like this <see cref="CommonControl">instance</see> or null if no control is focused
        /// </returns>
        public CommonControl FindFocus()
        {
            CommonControl result = null;
            // A WPF window has no matching branch here, so this always returns null for it.
            if (m_Form != null)
            {
                result = FindFocus(m_Form.Controls);
            }

            return result;
        }

        /// <summary>
        ///     Finds focused control in <see cref="Control.ControlCollection">controls</see>
        /// </summary>
        /// <param name="controls">Controls that should be searched</param>
        /// <returns>Focused control or null</returns>
        private CommonControl FindFocus(Control.ControlCollection controls)
        {
            CommonControl result = null;
            // The search is depth first in collection order and returns the first focused control
            // found, including nested ones.
            foreach (Control c in controls)
            {
                if (c.Focused == true)
                {
                    result = new CommonControl(c);
                    return result;
                }
                // This recurses into the children even when the current control is not focused. A
                // control inside a container can hold focus while the container does not.
                result = FindFocus(c.Controls);
                if (result != null)
                {
                    return result;
                }
            }

            return result;
        }

        public Control.ControlCollection Controls
        {
            get
            {
                return GetControls();
            }
        }

        private Control.ControlCollection GetControls()
        {
            // This is null for a WPF window, so callers must check before iterating.
            return m_Form != null ? m_Form.Controls : null;
        }

        public FormStartPosition StartPosition
        {
            get
            {
                return GetStartPosition();
            }
            set
            {
                SetStartPosition(value);
            }
        }

        private FormStartPosition GetStartPosition()
        {
            if (m_Form != null)
            {
                return m_Form.StartPosition;
            }

            // WPF has only three startup locations. Any value outside them is reported as Manual.
            switch (m_Window.WindowStartupLocation)
            {
                case WindowStartupLocation.Manual:
                {
                    return FormStartPosition.Manual;
                }
                case WindowStartupLocation.CenterOwner:
                {
                    return FormStartPosition.CenterParent;
                }
                case WindowStartupLocation.CenterScreen:
                {
                    return FormStartPosition.CenterScreen;
                }
                default:
                {
                    return FormStartPosition.Manual;
                }
            }
        }

        private void SetStartPosition(FormStartPosition value)
        {
            if (m_Form != null)
            {
                m_Form.StartPosition = value;
            }
            else
            {
                switch (value)
                {
                    case FormStartPosition.Manual:
                    {
                        m_Window.WindowStartupLocation = WindowStartupLocation.Manual;
                        break;
                    }
                    // The WinForms parent corresponds to the WPF Owner, so this centres the window
                    // only when Owner is set.
                    case FormStartPosition.CenterParent:
                    {
                        m_Window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                        break;
                    }
                    case FormStartPosition.CenterScreen:
                    {
                        m_Window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                        break;
                    }
                    // WindowsDefaultLocation, WindowsDefaultBounds and any other value become
                    // Manual. Reading the property back then gives Manual, not the value that was
                    // set.
                    default:
                    {
                        m_Window.WindowStartupLocation = WindowStartupLocation.Manual;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Each constructor sets exactly one window field, and every member branches on whether
        /// m_Form is null.
        /// </summary>
        public CommonForm(Form form)
        {
            m_Form = form;
            m_Window = null;
        }

        public CommonForm(Window window)
        {
            m_Form = null;
            m_Window = window;
        }
    }
}
