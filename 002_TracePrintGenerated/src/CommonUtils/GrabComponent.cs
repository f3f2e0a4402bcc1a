/*
 * Lets the user reorder the children of a FlowLayoutPanel by dragging one onto another. Assigning
 * ControledFlowLayoutPanel registers every current child with a GrabHelper and keeps registration
 * in step with later ControlAdded and ControlRemoved events. When the helper reports a grab start,
 * a disabled cover panel is shown over the dragged control's spot and the form cursor changes.
 * When it reports the drop, the cover is hidden and the dragged control takes the receiver's child
 * index. The parent form and the cover's host are resolved lazily by InitEffects.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace CommonUtils
{
    public class GrabComponent : Component
    {
        private GrabHelper m_helper;
        private FlowLayoutPanel m_flowLayoutPanel;
        private Form m_parentForm;
        private Panel m_coverPanel;
        private IContainer components;

        public GrabComponent() : base()
        {
            InitializeComponent();
            Init();
        }

        public GrabComponent(IContainer container) : base()
        {
            container.Add(this);
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            m_helper = new GrabHelper();
            m_coverPanel = new Panel();

            m_helper.GrabStarted += new GrabEventHandler(m_helper_GrabStarted);
            m_helper.GrabFinished += new GrabEventHandler(m_helper_GrabFinished);

            m_coverPanel.BorderStyle = BorderStyle.FixedSingle;
            m_coverPanel.Name = "coverPanel";
            m_coverPanel.BackColor = SystemColors.AppWorkspace;
            m_coverPanel.Enabled = false;
            m_coverPanel.Visible = false;
            
            m_parentForm = null;
        }

        private void m_helper_GrabFinished(Control sender, Control receiver, MouseEventArgs e)
        {
            m_parentForm.Cursor = Cursors.Default;
            m_coverPanel.Visible = false;
            m_coverPanel.Enabled = false;
            int senderIndex = m_flowLayoutPanel.Controls.IndexOf(sender);
            int receiverIndex = m_flowLayoutPanel.Controls.IndexOf(receiver);
            // The receiver is null when the drop hit no control, and either control may sit in
            // another container. IndexOf gives -1 in these cases and the order is left unchanged.
            if (senderIndex == -1 || receiverIndex == -1)
            {
                return;
            }
            // SetChildIndex moves the dragged control to the receiver's position and shifts the
            // rest. With children A B C D, dragging A onto C gives B C A D.
            m_flowLayoutPanel.Controls.SetChildIndex(sender, receiverIndex);
        }

        private void m_helper_GrabStarted(Control sender, Control receiver, MouseEventArgs e)
        {
            if (InitEffects() == true)
            {
                m_parentForm.Cursor = Cursors.SizeAll;
            }
            else
            {
                // Without a parent control or a form there is no container to host the cover
                // panel, so the grab cannot be shown.
                throw new NullReferenceException("assigned flowLayoutPanel couldn't find the parent form");
            }

            m_coverPanel.BringToFront();

            Point point = sender.Location;

			if (sender.Parent != null)
			{
				// The cover is hosted by the flow panel's parent, so the child's location is
				// shifted by the flow panel's location. A child at (5, 40) in a panel at (10, 20)
				// gets the cover at (15, 60).
				point.Offset(sender.Parent.Location);
			}

            m_coverPanel.Location = point;
            m_coverPanel.Size = sender.Size;
            m_coverPanel.Visible = true;
            m_coverPanel.Enabled = true;
        }

        private bool InitEffects()
        {
            // A cached form ends the setup, because the call that found it also added the cover
            // panel.
            if (m_parentForm != null)
            {
                return true;
            }
            
            m_parentForm = m_flowLayoutPanel.FindForm();
            if (m_flowLayoutPanel.Parent != null)
            {
                // The flow panel's parent is preferred over the form so the cover shares the
                // coordinate space used for its location in m_helper_GrabStarted.
                m_flowLayoutPanel.Parent.Controls.Add(m_coverPanel);
                return true;
            }
            else if(m_parentForm != null)
            {
                m_parentForm.Controls.Add(m_coverPanel);
                return true;
            }

            return false;
        }

        [Category("Grab"), Browsable(true)]
        public FlowLayoutPanel ControledFlowLayoutPanel
        {
            get { return m_flowLayoutPanel; }
            set 
            { 
                m_flowLayoutPanel = value;
                if (m_flowLayoutPanel == null)
                {
                    return;
                }
                // Children already present are registered here; those added later arrive through
                // ControlAdded.
                foreach (Control item in m_flowLayoutPanel.Controls)
                {
                    m_helper.RegisterGrabable(item);
                }
                m_flowLayoutPanel.ControlAdded += new ControlEventHandler(m_flowLayoutPanel_ControlAdded);
                m_flowLayoutPanel.ControlRemoved += new ControlEventHandler(m_flowLayoutPanel_ControlRemoved);
                InitEffects();
            }
        }

        [Category("Grab"), Browsable(true)]
        public Panel CoverPanel
        {
            get { return m_coverPanel; }
            set { m_coverPanel = value; }
        }

        [Category("Grab"), Browsable(true)]
        public Color GrabFrameColor
        {
            get { return m_helper.Color; }
            set { m_helper.Color = value; }
        }

        [Category("Grab"), Browsable(true)]
        public FrameStyle GrabFrameStyle
        {
            get { return m_helper.GrabFrameStyle; }
            set { m_helper.GrabFrameStyle = value; }
        }

        [Category("Grab"), Browsable(true)]
        public bool DropOnRegistredOnly
        {
            get { return m_helper.DropOnRegistredOnly; }
            set { m_helper.DropOnRegistredOnly = value; }
        }

        [Category("Grab"), Browsable(true)]
        public Size GrabArea
        {
            get { return m_helper.GrabArea; }
            set { m_helper.GrabArea = value; }
        }

        void m_flowLayoutPanel_ControlRemoved(object sender, ControlEventArgs e)
        {
            m_helper.UnregisterGrabable(e.Control);
        }

        private void m_flowLayoutPanel_ControlAdded(object sender, ControlEventArgs e)
        {
            m_helper.RegisterGrabable(e.Control);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
