/*
 * Adds move-style drag and drop to one hooked control through two events. A press records a
 * DragArg and a small rectangle around the press point. Once the mouse leaves that rectangle with
 * the left button held, Drag lets a subscriber supply the data, and if it did, the DragArg itself
 * is handed to DoDragDrop. On a drop onto the hooked control, its mouse coordinates are replaced
 * with the drop point and Drop is raised. After that, the optional finish callback set on the
 * DragArg runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace CommonUtils
{
    public class DragDropHelper :Component
    {
        #region Fields, properties
        public delegate void DragHandler(Control sender, ref DragArg arg);
        public delegate void DragDropHandler(Control sender, ref DragDropArg arg);
        public delegate void DragDropFinishHandler(object finishingObject);
        
        [Category("Drag and drop"), Browsable(true)]
        public event DragHandler Drag;
       
        [Category("Drag and drop"), Browsable(true)]
        public event DragDropHandler Drop;
        public class DragDropArg : EventArgs {
            public Control source;
            public object data;
            public MouseEventArgs mouseArgs;
            /// <summary>
            /// Set by a Drop handler to keep the finish callback from running after the drop.
            /// </summary>
            public bool ignoreFinishDelegate;

            public DragDropArg(object data, MouseEventArgs mouseArgs, Control source)
            {
                this.data = data;
                this.mouseArgs = mouseArgs;
                this.source = source;
                this.ignoreFinishDelegate = false;
            }
        }
        public class DragArg : DragDropArg
        {
            /// <summary>
            /// Set by a Drag handler through SetFinishDelegate; both stay null unless it is called.
            /// </summary>
            private DragDropFinishHandler finishDelegate;
            private object finishingObject;
            public DragArg(object data, MouseEventArgs mouseArgs, Control source):base(data, mouseArgs, source){}

            public void SetFinishDelegate(DragDropFinishHandler finishDelegate, object finishingObject)
            {
                this.finishDelegate = finishDelegate;
                this.finishingObject = finishingObject;
            }

            /// <summary>
            /// The helper calls this after the Drop handlers return, so the callback sees the
            /// outcome of the drop.
            /// </summary>
            internal void Finish() 
            {
                if (finishDelegate != null && !ignoreFinishDelegate)
                    finishDelegate(finishingObject);
            }
        }


        /// <summary>
        /// Control affected by drag and drop.
        /// </summary>
        [Category("Drag and drop"), Browsable(true)]
        public Control Control 
        {
            get { return m_control; }
            set
            {
                // Unhooking before hooking keeps handlers from being attached twice: reassigning
                // the same control removes its six handlers and then adds them back once.
                if (m_control != null || value != m_control)
                {
                    UnhookControl(m_control);
                    HookControl(value);
                }
                m_control = value;
            }
        }

        private int m_treshold = 5;
        /// <summary>
        /// Drag needs to be detected a little while after user presses mouse button. Policy used is like this: when mouse button is
        /// pressed the rectangle is generated around the cursor of size 2*DragTreshold. Drag is detected if mouse cursor gets outside this rectangle 
        /// while left button is pressed.
        /// </summary>
        [Category("Drag and drop"), Browsable(true)]
        public int DragTreshold 
        {
            get { return m_treshold; }
            set { m_treshold = value; }
        }

        #endregion
        #region Members
        private Control m_control;
        private DragArg m_actualArgs;
        private Rectangle boundaries = Rectangle.Empty;
        private bool preDrag;
        private System.ComponentModel.IContainer components;
        #endregion
        #region UI
        public DragDropHelper()
        {
            InitializeComponent();
        }

        public DragDropHelper(System.ComponentModel.IContainer container)
        {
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
        #region Drag and drop handling
        private void HookControl(Control control)
        {
            if (control == null)
                return;

            control.AllowDrop = true;
            control.DragDrop += new DragEventHandler(control_DragDrop);
            control.DragEnter += new DragEventHandler(control_DragEnter);
            control.DragLeave += new EventHandler(control_DragLeave);
            control.DragOver += new DragEventHandler(control_DragOver);
            control.MouseDown += new MouseEventHandler(control_MouseDown);
            control.MouseMove += new MouseEventHandler(control_MouseMove);

        }

        private void UnhookControl(Control control)
        {
            if (control == null)
                return;

            control.AllowDrop = false;
            control.DragDrop -= new DragEventHandler(control_DragDrop);
            control.DragEnter -= new DragEventHandler(control_DragEnter);
            control.DragLeave -= new EventHandler(control_DragLeave);
            control.DragOver -= new DragEventHandler(control_DragOver);
            control.MouseDown -= new MouseEventHandler(control_MouseDown);
            control.MouseMove -= new MouseEventHandler(control_MouseMove);
        }

        private void TerminatePreDrag()
        {
            TerminatePreDrag(false);
        }

        private void TerminatePreDrag(bool killArgs)
        {
            preDrag = false;
            boundaries = Rectangle.Empty;
            if (killArgs)
                m_actualArgs = null;
        }

        private void control_MouseDown(object sender, MouseEventArgs e)
        {
            // A fresh DragArg with no data is created on every press, whatever the button;
            // MouseMove cancels it unless the left button is held.
            m_actualArgs = new DragArg(null, e, sender as Control);
            // The point is mapped through the parent when the sender has one; otherwise it is
            // used as is.
            Control parent = (sender as Control).Parent;
            Point p = parent != null ? parent.PointToClient(e.Location) : e.Location;
            // With DragTreshold 5 and a press mapped to (100,40), the rectangle is (95,35,10,10).
            // Rectangle.Contains excludes its right edge, so a move to (105,40) already starts the
            // drag.
            boundaries = new Rectangle(p.X - DragTreshold, p.Y - DragTreshold, 2 * DragTreshold, 2 * DragTreshold);
            preDrag = true;
        }

        private void control_MouseMove(object sender, MouseEventArgs e)
        {
            // Any move without the left button while a press is pending ends the press and
            // discards the recorded args.
            if (e.Button != MouseButtons.Left && preDrag)
            {
                TerminatePreDrag(true);
                return;
            }

            if (e.Button == MouseButtons.Left && preDrag)
            {
                Control parent = (sender as Control).Parent;
                Point p = parent != null ? parent.PointToClient(e.Location) : e.Location;
                if (!boundaries.Contains(p))
                {
                    // The args are kept here because the Drag handlers still have to fill them.
                    TerminatePreDrag();
                    if (Drag != null)
                        Drag((sender as Control), ref m_actualArgs);
                    // DoDragDrop blocks until the drop ends, and the DragArg object is the dragged
                    // data, so DragDrop can read it back by its type. With no data set, nothing is
                    // dragged and the press is forgotten.
                    if (m_actualArgs.data != null)
                        m_actualArgs.source.DoDragDrop(m_actualArgs, DragDropEffects.Move);
                    else
                        TerminatePreDrag(true);
                }
            }
        }

        private void control_DragEnter(object sender, DragEventArgs e)
        {
            // Only move is offered, matching the DragDropEffects.Move passed to DoDragDrop;
            // otherwise the effect is left untouched.
            if ((e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move)
                e.Effect = DragDropEffects.Move;
        }

        private void control_DragDrop(object sender, DragEventArgs e)
        {
            // Data that this helper didn't place as a DragArg comes back null and is ignored.
            DragDropArg args = (DragDropArg)e.Data.GetData(typeof(DragArg));
            if (args == null)
                return;

            // The drop point arrives in screen coordinates and is converted to the hooked
            // control's client area. Clicks and Delta come from the original press, while the
            // button state is read at drop time.
            Point p = m_control.PointToClient(new Point(e.X, e.Y));
            MouseEventArgs newMouse = new MouseEventArgs(Control.MouseButtons, 
                args.mouseArgs.Clicks, p.X, p.Y, args.mouseArgs.Delta);
            args.mouseArgs = newMouse;

            // Finish runs only when Drop has subscribers, and only after every handler has
            // returned.
            if (Drop != null)
            {
                Drop(m_control, ref args);
                ((DragArg)args).Finish();
            }
        }

        private void control_DragOver(object sender, DragEventArgs e)
        {

        }

        private void control_DragLeave(object sender, EventArgs e)
        {

        }
        #endregion

    }
}
