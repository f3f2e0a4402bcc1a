using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace CommonUtils.Components
{
    public class FocusDetector:Component
    {
        #region Delegates and events
        /// <summary>
        /// Raised only on gaining focus. Losing focus only restores the colour.
        /// </summary>
        public delegate void FocusDetectorEventHandler(object sender, FocusDetectorEventArgs fe);
        /// <summary>
        /// Fires when of controls under surveilance gets the focus.
        /// </summary>
        [Browsable(true)]
        public event FocusDetectorEventHandler FocusChanged;
        #endregion
        #region Fields, properties
        FocusControls m_slaveControls;
        Control m_oldFocused;
        Control m_Focused;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Provides the UI convinient way of editing controls that control should survey.
        /// </summary>
        [Browsable(true), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content), Category("Controls under surveillance")]
        public FocusControls Slaves { get { return m_slaveControls; } }

        /// <summary>
        /// BackColor used for focused controls. Default is window.
        /// </summary>
        [Browsable(true), DefaultValue(typeof(Color), "Window"), Category("Controls under surveillance")]
        public Color FocusedBackColor { get; set; }

        /// <summary>
        /// BackColor used for unfocused controls. Default is window.
        /// </summary>
        [Browsable(true), DefaultValue(typeof(Color), "Window"), Category("Controls under surveillance")]
        public Color UnfocusedBackColor  { get; set; }

        /// <summary>
        /// Currently focused control.
        /// </summary>
        [Browsable(false)]
        public Control Focused { get { return m_Focused; } set { OnGotFocus(value); } }
        #endregion
        #region UI
        public FocusDetector():base()
		{
            Init();
            InitializeComponent();
        }

        public FocusDetector(System.ComponentModel.IContainer container):base()
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            Init();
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

        private void Init()
        {
            m_oldFocused = null;
            // Slaves must exist before the designer-generated code adds controls to it, and the
            // handlers must be attached first so those controls get hooked.
            m_slaveControls = new FocusControls();
            m_slaveControls.SlaveAdded += new FocusControls.FocusControlsEventHandler(m_slaveControls_SlaveAdded);
            m_slaveControls.SlaveRemoved += new FocusControls.FocusControlsEventHandler(m_slaveControls_SlaveRemoved);
        }

        void m_slaveControls_SlaveRemoved(SlaveControl slave)
        {
            if (slave.Slave == null)
                return;
            slave.Slave.Enter -= new EventHandler(slave_Enter);
            slave.Slave.Leave -= new EventHandler(slave_Leave);
            // Removed controls are left in the unfocused colour, not their original BackColor.
            slave.Slave.BackColor = UnfocusedBackColor;
        }

        void m_slaveControls_SlaveAdded(SlaveControl slave)
        {
            if (slave.Slave == null)
                return;
            slave.Slave.Enter += new EventHandler(slave_Enter);
            slave.Slave.Leave += new EventHandler(slave_Leave);
            slave.Slave.BackColor = UnfocusedBackColor; 
        }

        void slave_Enter(object s, EventArgs args)
        {
            OnGotFocus((Control) s);
        }

        void slave_Leave(object s, EventArgs args)
        {
            OnLostFocus((Control) s);
        }
        #endregion
        #region Control logic

        /// <summary>
        /// Called when slave control loses focus.
        /// </summary>
        /// <param name="ctrl">Control that just lost focus</param>
        protected virtual void OnLostFocus(Control ctrl)
        {
            // Recorded as the previous control for the next FocusChanged. Leave fires before the
            // next Enter.
            m_oldFocused = ctrl;
            if (ctrl != null)
                ctrl.BackColor = UnfocusedBackColor;
        }

        /// <summary>
        /// Called when slave control gains focus.
        /// </summary>
        /// <param name="ctrl">Cotrol that got focus</param>
        protected virtual void OnGotFocus(Control ctrl)
        {
            m_Focused = ctrl;
            if (FocusChanged != null)
                FocusChanged(this, new FocusDetectorEventArgs(m_oldFocused, ctrl));

            if (ctrl != null)
                ctrl.BackColor = this.FocusedBackColor;
        }
        #endregion
    }

    public class FocusDetectorEventArgs :EventArgs
    {
        /// <summary>
        /// Control that FocusDetector picked as right one before event happening.
        /// Obviously not null if user got focus of the survailed control by pressing TAB
        /// key on the keybord.
        /// </summary>
        public Control previouslyFocused;
        
        /// <summary>
        /// Control that is picked by FocusDedector and will be subject of surveillance.
        /// </summary>
        public Control focused;

        public FocusDetectorEventArgs(Control previouslyFocused, Control focused)
        {
            this.previouslyFocused = previouslyFocused;
            this.focused = focused;
        }
    }
}
