/*
 * ListBox that can select the item under the pointer on a right-click before its context menu
 * opens. OnMouseUp finds that item, and when it differs from the current selection, it stores the
 * item and the mouse args and starts a timer. The tick selects the item and shows ContextMenuStrip
 * at the click point. Only then does it raise the base MouseUp with the stored args.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace CommonUtils
{
    public class ExtendedListBox :ListBox
    {

        #region Fields, properties

        private bool m_SelectOnRightClick = true;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Enables user to select item on right click
        /// </summary>
        [Browsable(true), DefaultValue(true)]
        [Description("Enables selection of node on right click")]
        public bool SelectOnRightClick
        {
            get { return m_SelectOnRightClick; }
            set { m_SelectOnRightClick = value; }
        }
        #endregion
        #region UI

        /// <summary>
        /// Default
        /// </summary>
        public ExtendedListBox() 
        {
            InitializeComponent();
        }

        /// <summary>
        /// Not tested
        /// </summary>
        /// <param name="container"></param>
        public ExtendedListBox(System.ComponentModel.IContainer container):base()
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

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
            components = new System.ComponentModel.Container();
        }

        #endregion
        #region Mouse handling
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // A list in SelectionMode.None can't take a SelectedItem, so its clicks go straight to
            // the base handler.
            if (SelectionMode != SelectionMode.None && SelectOnRightClick && e.Button == MouseButtons.Right)
            {
                m_Item = GetItemAt(new System.Drawing.Point(e.X, e.Y));
                // A right-click on empty space, or on the item already selected, starts no timer
                // and doesn't call base.OnMouseUp.
                if (m_Item != null && (SelectedItem == null || m_Item != SelectedItem))
                {
                    m_E = e;
                    // A new timer is created for each click and is stopped and disposed in its own
                    // first tick.
                    m_Delay = new Timer();
                    m_Delay.Interval = 1; // onda u sljedecem ticku cu ga selektovatii
                    m_Delay.Tick += new EventHandler(m_Delay_Tick);
                    m_Delay.Start();
                }
            }
            else
                base.OnMouseUp(e);

        }

        private void m_Delay_Tick(object sender, EventArgs e)
        {
            SelectedItem = m_Item;
            if (ContextMenuStrip != null)
                ContextMenuStrip.Show(this, m_E.Location);
            m_Delay.Stop();
            m_Delay.Dispose();
            base.OnMouseUp(m_E);
        }

        private Timer m_Delay;
        private object m_Item;
        private MouseEventArgs m_E;

        private object GetItemAt(System.Drawing.Point pt)
        {
            // IndexFromPoint returns -1 when no item is at the point, and the range check turns
            // that into null.
            int iZeroBasedIndex = this.IndexFromPoint(pt);
            if (iZeroBasedIndex > -1 && iZeroBasedIndex < this.Items.Count)
                return this.Items[iZeroBasedIndex];
            return null;
        }


        #endregion
    }
}
