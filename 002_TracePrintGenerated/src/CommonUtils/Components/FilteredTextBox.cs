/*
 * TextBox that keeps a set of characters out of its text in two layers. KeyPress rejects forbidden
 * keystrokes before they are inserted. TextChanged strips forbidden characters that arrive by
 * other routes, such as pasting or setting Text from code. A null ForbiddenChars filters nothing.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace CommonUtils.Components
{
    /// <summary>
    /// TextBox that allows filtering certain characters.
    /// </summary>
    public class FilteredTextBox :TextBox
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Default.
        /// </summary>
        public FilteredTextBox() 
        {
            InitializeComponent();
        }

        /// <summary>
        /// Not tested
        /// </summary>
        /// <param name="container"></param>
        public FilteredTextBox(System.ComponentModel.IContainer container):base()
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            // Both constructors must call InitializeComponent, because that is where the two
            // filtering handlers get attached.
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.TextChanged += new EventHandler(FilteredTextBox_TextChanged);
            this.KeyPress += new KeyPressEventHandler(FilteredTextBox_KeyPress);
            this.ResumeLayout(false);
        }

        #region Fields, properties
        /// <summary>
        /// List of forbidden chars
        /// </summary>
        [Browsable(true), DefaultValue("")]
        public string ForbiddenChars { get; set; }
        #endregion
        #region Events

        private void FilteredTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (ForbiddenChars != null)
            {
                // Each character of ForbiddenChars is matched on its own, so "<>" blocks both <
                // and >.
                if (ForbiddenChars.Contains(e.KeyChar.ToString()))
                    e.Handled = true;
            }
        }

        private void FilteredTextBox_TextChanged(object sender, EventArgs e)
        {
            // Rebuilds the text from the allowed characters only and writes it back to Text; with
            // ForbiddenChars "-", "a-b" becomes "ab".
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            bool hadToBeModified = true;

            string t = Text;
            foreach (char c in t)
            {
                if (ForbiddenChars == null || !ForbiddenChars.Contains(c.ToString()))
                    sb.Append(c);
                else
                    hadToBeModified = true;
            }

            if (hadToBeModified)
                Text = sb.ToString();
        }
        #endregion
    }
}
