using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace CommonUtils
{
    /// <summary>
    /// ThreeStateButtons - used for displaying 3 object states of single object
    /// </summary>
    public class ThreeStateButton : CheckBox
    {
        /// <summary>
        /// Container (hidden from designer for simplicity)
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Array of images for button states
        /// </summary>
        private Image[] m_buttonImages;

        /// <summary>
        /// Enables or disables using of HoverImage
        /// </summary>
        private bool m_useHoverImage;

        /// <summary>
        /// Left small image for Checked state
        /// </summary>
        private Image m_CheckedSmallImage;

        /// <summary>
        /// Left small image for Unchecked state
        /// </summary>
        private Image m_UncheckedSmallImage;

        /// <summary>
        /// Enables or disables using of small images
        /// </summary>
        private bool m_UseCheckedSmallImage;

        /// <summary>
        /// The handler of BeforeSelect event
        /// </summary>
        /// <param name="btn">Button which is about to select</param>
        /// <param name="abort">Abort flag</param>
        public delegate void BeforeSelectDel(ThreeStateButton btn, ref bool abort);
        private BeforeSelectDel BeforeSelectHandler;
        /// <summary>
        /// Event firing BEFORE changing value of button - supports abort action
        /// </summary>
        public event BeforeSelectDel BeforeSelect
        {
            add { 
                System.Threading.Interlocked.Exchange<BeforeSelectDel>(ref BeforeSelectHandler, 
                    (BeforeSelectDel)Delegate.Combine(BeforeSelectHandler, value));
            }
            remove{
                System.Threading.Interlocked.Exchange<BeforeSelectDel>(ref BeforeSelectHandler,
                    (BeforeSelectDel)Delegate.Remove(BeforeSelectHandler, value));
            }
        }

        /// <summary>
        /// Called AFTER changing state of button - only once really selected
        /// </summary>
        /// <param name="btn">Changed button</param>
        public delegate void AfterSelectDel(ThreeStateButton btn);
        private AfterSelectDel AfterSelectHandler;
        /// <summary>
        /// After change checked state - required for interaction with other (connected) buttons
        /// </summary>
        public event AfterSelectDel AfterSelect
        {
            add
            {
                System.Threading.Interlocked.Exchange<AfterSelectDel>(ref AfterSelectHandler,
                    (AfterSelectDel)Delegate.Combine(AfterSelectHandler, value));
            }
            remove
            {
                System.Threading.Interlocked.Exchange<AfterSelectDel>(ref AfterSelectHandler,
                    (AfterSelectDel)Delegate.Remove(AfterSelectHandler, value));
            }
        }

        /// <summary>
        /// Image used for Unchecked state of button
        /// </summary>
        [Category("Images")]
        [Description("Image used for Unchecked state of button")]
        [Browsable(true)]
        public Image UncheckedImage
        {
            get { return m_buttonImages[0]; }
            set { m_buttonImages[0] = value; RefreshImage(); }
        }

        /// <summary>
        /// Image used for Checked state of button
        /// </summary>
        [Category("Images")]
        [Description("Image used for Checked state of button")]
        [Browsable(true)]
        public Image CheckedImage
        {
            get { return m_buttonImages[1]; }
            set { m_buttonImages[1] = value; RefreshImage(); }
        }

        /// <summary>
        /// Left small image used for Checked state of button
        /// </summary>
        [Category("Images")]
        [Description("Left small image used for Checked state of button")]
        [Browsable(true)]
        public Image CheckedSmallImage
        {
            get { return this.m_CheckedSmallImage; }
            set { this.m_CheckedSmallImage = value; RefreshSmallImage(); }
        }

        /// <summary>
        /// Left small image used for Unchecked state of button
        /// </summary>
        [Category("Images")]
        [Description("Left small image used for Unchecked state of button")]
        [Browsable(true)]
        public Image UncheckedSmallImage
        {
            get { return this.m_UncheckedSmallImage; }
            set { this.m_UncheckedSmallImage = value; RefreshSmallImage(); }
        }

        /// <summary>
        /// Determines if checked small image is used.
        /// </summary>
        [Category("Images")]
        [Description("Determines if checked small image is used.")]
        [Browsable(true)]
        [DefaultValue(false)]
        public bool UseCheckedSmallImage
        {
            get { return this.m_UseCheckedSmallImage; }
            set { this.m_UseCheckedSmallImage = value; RefreshSmallImage(); }
        }

        /// <summary>
        /// Image used for Indeterminate state of button
        /// </summary>
        [Browsable(true)]
        [Category("Images")]
        [Description("Image used for Indeterminate state of button")]
        public Image IndeterminateImage
        {
            get { return m_buttonImages[2]; }
            set { m_buttonImages[2] = value; RefreshImage(); }
        }

        /// <summary>
        /// Image used when mouse is over the button
        /// if the UseHoverImage is true
        /// </summary>
        [Category("Images")]
        [Description("Image used when mouse is over the button and UseHoverImage is true")]
        [Browsable(true)]
        public Image HoverImage
        {
            get { return m_buttonImages[3 + (m_buttonImages[4]!=null && CheckState == CheckState.Checked ? 1 : 0)]; }
            set {
                Boolean reset = m_buttonImages[3] == value;
                m_buttonImages[3] = value;
                if (reset && m_buttonImages[3] == null)
                {
                    UseHoverImage = false;
                }
                RefreshImage(); }
        }

        /// <summary>
        /// Image used when mouse is over the button
        /// if the UseHoverImage is true
        /// </summary>
        [ Category("Images")]
        [Description("Image used when mouse is over the button and UseHoverImage is true")]
        [Browsable(true)]
        public Image HoverImageChecked
        {
            get { return m_buttonImages[4]; }
            set
            {
                Boolean reset = m_buttonImages[4] == value;
                m_buttonImages[4] = value;
                if (reset && m_buttonImages[4] == null)
                {
                    UseHoverImage = false;
                }
                RefreshImage();
            }
        }

        /// <summary>
        /// Enables using of HoverImage
        /// HoverImage MUST be NOT null
        /// </summary>
        [Category("Images")] 
        [Description("Enables using of HoverImage. HoverImage MUST be NOT null")]
        [Browsable(true)]
        public Boolean UseHoverImage 
        {
            get { return m_useHoverImage; }
            set {
                m_useHoverImage = value;
                if (m_useHoverImage == true && this.HoverImage != null) {
                    this.MouseEnter += new EventHandler(ThreeStateButton_MouseEnter);
                    this.MouseLeave += new EventHandler(ThreeStateButton_MouseLeave);
                }
                else
                {
                    this.MouseEnter -= new EventHandler(ThreeStateButton_MouseEnter);
                    this.MouseLeave -= new EventHandler(ThreeStateButton_MouseLeave);
                }
            }
        }

        /// <summary>
        /// Sets the image back to BackgroundImage
        /// </summary>
        /// <param name="sender">OBLIGATORY</param>
        /// <param name="e">OBLIGATORY</param>
        private void ThreeStateButton_MouseLeave(object sender, EventArgs e)
        {
            //restore background
            RefreshImage();
        }

        /// <summary>
        /// Changes the image to HoverImage
        /// </summary>
        /// <param name="sender">OBLIGATORY</param>
        /// <param name="e">OBLIGATORY</param>
        private void ThreeStateButton_MouseEnter(object sender, EventArgs e)
        {
            // set hover image
            this.BackgroundImage = HoverImage;
        }

     
        /// <summary>
        /// Abort select after change
        /// </summary>
        public Boolean m_Abort;

        /// <summary>
        /// Called when checkstate is changed
        /// </summary>
        /// <param name="sender">Object - this</param>
        /// <param name="e">EventArgs</param>
        private void ThreeStateButton_CheckStateChanged(object sender, EventArgs e)
        {
            if (m_Abort)
            {
                m_Abort = false;
                return;
            }
            m_Abort = false;
            if (this.BeforeSelectHandler != null)
            {
                //we call BeforeSelect function
                BeforeSelectHandler(this,ref m_Abort);
            }
            if (m_Abort == false)
            {
                if (this.AfterSelectHandler != null)
                {
                    //button was selected and after select we call AfterSelect function
                    AfterSelectHandler(this);
                }
            }
            else
            {
                //if abort after select we need to manually set this button's value back to false 
                if (CheckState == CheckState.Unchecked)
                    m_Abort = false;
                else
                    Checked = false;
            }
            RefreshSmallImage();
            RefreshImage();
        }


        /// <summary>
        /// Constructor - sets the Button style and appearance (SET OF FUNCTIONS WE NEED IN DERIVED CLASS)
        /// </summary>
        public ThreeStateButton()
        {
            m_buttonImages = new Image[5];
            m_useHoverImage = true;
            InitializeComponent();
            this.CheckStateChanged += new EventHandler(ThreeStateButton_CheckStateChanged);
            this.CheckState = this.CheckState;
        }

        /// <summary>
        /// Performs the setting of background according to the state of button
        /// </summary>
        private void RefreshImage()
        {
            this.BackgroundImage = m_buttonImages[(int)CheckState];
        }

        /// <summary>
        /// Performs the setting of background according to the state of button
        /// </summary>
        private void RefreshSmallImage()
        {
            if (this.m_UseCheckedSmallImage == true)
            {
                if (Checked == true)
                {
                    this.Image = m_CheckedSmallImage;
                }
                else
                {
                    this.Image = m_UncheckedSmallImage;
                }
            }
        }

        /// <summary>
        /// Overriden disposal function
        /// </summary>
        /// <param name="disposing">True if disposing</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the component
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Appearance = Appearance.Button;
            this.ResumeLayout(false);
        }
    }
}
