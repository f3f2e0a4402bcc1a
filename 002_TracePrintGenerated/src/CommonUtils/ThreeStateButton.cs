/*
 * A CheckBox drawn as a button whose background image follows its check state, with optional hover
 * images and a small image that tracks Checked. A manager makes a set of such buttons behave like
 * a radio group. A state change first raises BeforeSelect, whose handlers can veto it, then
 * AfterSelect. ThreeStateButtonsManager subscribes to both on every button: it forwards the veto
 * question with the old and new buttons, and on AfterSelect clears the others through the abstract
 * SetCheckState and raises SelectedButtonChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;

namespace CommonUtils
{
    public class ThreeStateButton : CheckBox
    {
        #region Delegates

        public delegate void AfterSelectDel(ThreeStateButton btn);

        public delegate void BeforeSelectDel(ThreeStateButton btn, ref bool abort);

        #endregion

        /// <summary>
        /// Indexed by CheckState: 0 Unchecked, 1 Checked and 2 Indeterminate, then 3 for hover and
        /// 4 for hover while checked.
        /// </summary>
        private Image[] m_buttonImages;
        private bool m_useHoverImage = true;
        private BeforeSelectDel BD;
        private AfterSelectDel AD;

        private Image m_CheckedSmallImage;
        private Image m_UncheckedSmallImage;
        private bool m_UseCheckedSmallImage;
        /// <summary>
        /// Set by BeforeSelect handlers to veto a change. It also acts as a one-shot flag that
        /// makes the next CheckStateChanged return without raising events.
        /// </summary>
        public bool m_Abort;

        private IContainer components = null;

        public event BeforeSelectDel BeforeSelect
        {
            add { BD += value; }
            remove { BD -= value; }
        }

        public event AfterSelectDel AfterSelect
        {
            add { AD += value; }
            remove { AD -= value; }
        }

        #region Properties

        [Category("Images"), Browsable(true), Description("Image used for Unchecked state of button")]
        public Image UncheckedImage
        {
            get { return m_buttonImages[0]; }
            set
            {
                m_buttonImages[0] = value;
                RefreshImage();
            }
        }

        [Category("Images"), Browsable(true), Description("Image used for Checked state of button")]
        public Image CheckedImage
        {
            get { return m_buttonImages[1]; }
            set
            {
                m_buttonImages[1] = value;
                RefreshImage();
            }
        }

        [Category("Images"), Browsable(true), Description("Left small image used for Checked state of button")]
        public Image CheckedSmallImage
        {
            get { return m_CheckedSmallImage; }
            set
            {
                m_CheckedSmallImage = value;
                RefreshSmallImage();
            }
        }

        [Category("Images"), Browsable(true), Description("Left small image used for Unchecked state of button")]
        public Image UncheckedSmallImage
        {
            get { return m_UncheckedSmallImage; }
            set
            {
                m_UncheckedSmallImage = value;
                RefreshSmallImage();
            }
        }

        [Category("Images"), Description("Determines if checked small image is used."), Browsable(true),
         DefaultValue(false)]
        public bool UseCheckedSmallImage
        {
            get { return m_UseCheckedSmallImage; }
            set
            {
                m_UseCheckedSmallImage = value;
                RefreshSmallImage();
            }
        }

        [Category("Images"), Browsable(true), Description("Image used for Indeterminate state of button")]
        public Image IndeterminateImage
        {
            get { return m_buttonImages[2]; }
            set
            {
                m_buttonImages[2] = value;
                RefreshImage();
            }
        }

        [Category("Images"), Browsable(true),
         Description("Image used when mouse is over the button and UseHoverImage is true")]
        public Image HoverImage
        {
            // Index 4 is used only when a checked hover image exists and the button is not
            // unchecked; otherwise index 3 is used. An indeterminate button with slot 4 set
            // therefore shows the checked hover image.
            get { return m_buttonImages[3 + (m_buttonImages[4] == null || CheckState == CheckState.Unchecked ? 0 : 1)]; }
            set
            {
                // UseHoverImage is switched off only when null is assigned while the slot already
                // held null. Clearing a non-null image leaves it on.
                bool restore = m_buttonImages[3] == value;
                m_buttonImages[3] = value;
                if (restore && m_buttonImages[3] == null)
                {
                    UseHoverImage = false;
                }
                RefreshImage();
            }
        }

        [Category("Images"), Browsable(true),
         Description("Image used when mouse is over the button and UseHoverImage is true")]
        public Image HoverImageChecked
        {
            get { return m_buttonImages[4]; }
            set
            {
                bool restore = m_buttonImages[4] == value;
                m_buttonImages[4] = value;
                if (restore && m_buttonImages[4] == null)
                {
                    UseHoverImage = false;
                }
                RefreshImage();
            }
        }

        [Category("Images"), Browsable(true),
         Description("Enables using of HoverImage. HoverImage MUST be NOT null")]
        public bool UseHoverImage
        {
            get { return m_useHoverImage; }
            set
            {
                m_useHoverImage = value;
                // Mouse handlers are attached only when HoverImage, as resolved for the current
                // state, is non-null. The constructor sets m_useHoverImage directly, so no
                // handlers exist until this setter runs.
                if (m_useHoverImage && HoverImage != null)
                {
                    MouseEnter += ThreeStateButton_MouseEnter;
                    MouseLeave += ThreeStateButton_MouseLeave;
                }
                else
                {
                    MouseEnter -= ThreeStateButton_MouseEnter;
                    MouseLeave -= ThreeStateButton_MouseLeave;
                }
            }
        }

        #endregion

        #region supporting metods

        /// <summary>
        /// Leaving restores the image for the current check state.
        /// </summary>
        private void ThreeStateButton_MouseLeave(object sender, EventArgs e)
        {
            RefreshImage();
        }

        private void ThreeStateButton_MouseEnter(object sender, EventArgs e)
        {
            BackgroundImage = HoverImage;
        }

        private void ThreeStateButton_CheckStateChanged(object sender, EventArgs e)
        {
            // This entry comes from the Checked = false below, or from m_Abort having been set
            // from outside. The flag is cleared and this change raises no events.
            if (m_Abort)
            {
                m_Abort = false;
                return;
            }
            m_Abort = false;

            if (BD != null)
            {
                // Handlers get m_Abort by reference, so any of them can set it to cancel.
                BD(this, ref m_Abort);
            }

            if (!m_Abort)
            {
                if (AD != null)
                {
                    AD(this);
                }
            }
            else
            {
                // A veto always unchecks, whatever the new state was. This assignment re-enters
                // the handler while m_Abort is still true, so the nested run only clears the flag.
                // The flag is also cleared here in case no nested run took place.
                Checked = false;
                m_Abort = false;
            }


            // Images refresh after the events, so they show the state left after any veto.
            RefreshSmallImage();
            RefreshImage();
        }

        public ThreeStateButton()
        {
            m_buttonImages = new Image[5];
            m_useHoverImage = true;

            InitializeComponent();
            CheckStateChanged += ThreeStateButton_CheckStateChanged;

            CheckState = CheckState;
        }

        private void RefreshImage()
        {
            // Casting CheckState gives slots 0 to 2. A null slot clears the background.
            BackgroundImage = m_buttonImages[(int) CheckState];
        }

        private void RefreshSmallImage()
        {
            // When UseCheckedSmallImage is false, the Image property is left as it is.
            if (m_UseCheckedSmallImage)
            {
                if (Checked)
                {
                    Image = m_CheckedSmallImage;
                }
                else
                {
                    Image = m_UncheckedSmallImage;
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // ThreeStateButton
            // 
            Appearance = Appearance.Button;
            ResumeLayout(false);
        }

        #endregion

        #endregion
    }

    /// <summary>
    /// Defines interface of how manager of collection of three-state buttons should function.
    /// </summary>
    public abstract class ThreeStateButtonsManager
    {
        public delegate void BeforeSelectedButtonChangedDel(ref bool abort, Control beforeButton, Control afterButton);

        public delegate void SelectedButtonChangedDel(Control button);

        /// <summary>
        /// Buttons handed to the constructor; never null or empty after construction.
        /// </summary>
        private ThreeStateButton[] m_Buttons;
        private BeforeSelectedButtonChangedDel BSBCD;

        private SelectedButtonChangedDel SBCD;
        /// <summary>
        /// Null until a button is selected, and set back to null by selecting null.
        /// </summary>
        private ThreeStateButton m_SelectedButton;

        public Control this[int idx]
        {
            get
            {
                // Indices at or past the end give null rather than throwing.
                if (m_Buttons != null && idx < m_Buttons.Length)
                {
                    return m_Buttons[idx];
                }
                return null;
            }
        }

        public event BeforeSelectedButtonChangedDel BeforeSelectedButtonChanged
        {
            add { BSBCD += value; }
            remove { BSBCD -= value; }
        }

        public event SelectedButtonChangedDel SelectedButtonChanged
        {
            add { SBCD += value; }
            remove { SBCD -= value; }
        }


        /// <summary>
        /// Selected button as button instance (not index).
        /// </summary>
        public ThreeStateButton SelectedButton
        {
            get { return m_SelectedButton; }
            set { SelectButton(value); }
        }

        /// <summary>
        /// Searches for button with specific Tag string.
        /// </summary>
        /// <param name="tag">String by which the button is found.</param>
        /// <returns>Button (instance) or null.</returns>
        public Control GetButton(string tag)
        {
            foreach (Control btn in m_Buttons)
            {
                // Only string tags are compared, as exact case-sensitive text, and the first match
                // wins.
                if (btn.Tag != null && btn.Tag is string && (string) btn.Tag == tag)
                {
                    return btn;
                }
            }

            return null;
        }

        public ThreeStateButtonsManager(ThreeStateButton[] buttons)
        {
            // An empty array is rejected as well as null.
            if (buttons == null || buttons.Length == 0)
            {
                throw new ArgumentNullException("Button collection cannot be empty");
            }

            m_Buttons = buttons;


            // Each button reports its before and after events to this manager, which is how clicks
            // reach SelectButton.
            foreach (ThreeStateButton btn in buttons)
            {
                btn.BeforeSelect += btn_BeforeSelect;
                btn.AfterSelect += btn_AfterSelect;
            }

            m_SelectedButton = null;
        }

        private void btn_AfterSelect(ThreeStateButton btn)
        {
            if (btn != null)
            {
                SelectButton(btn);
            }
        }

        private void btn_BeforeSelect(ThreeStateButton btn, ref bool abort)
        {
            if (BSBCD != null)
            {
                // Handlers see the current selection and the button being changed. Setting abort
                // vetoes the change on that button.
                BSBCD(ref abort, m_SelectedButton, btn);
            }
        }

        public void InvokeButtonClickByTag(string tagText)
        {
            Control which = null;
            foreach (ThreeStateButton btn in m_Buttons)
            {
                if ((btn.Tag as string) == tagText)
                {
                    which = btn;
                    break;
                }
            }
            // Setting Checked goes through the button's normal path, so
            // BeforeSelectedButtonChanged can still veto it. An unknown tag does nothing.
            if (which != null)
            {
                ((ThreeStateButton) which).Checked = true;
            }
        }

        /// <summary>
        /// Subclasses decide how a button shows being selected or not. SelectButton calls it for
        /// every button on each real change.
        /// </summary>
        public abstract void SetCheckState(ThreeStateButton button, bool state);

        private void SelectButton(ThreeStateButton btn)
        {
            if (btn != null)
            {
                // Reselecting the current button does nothing and raises no event.
                if (btn == m_SelectedButton)
                {
                    return;
                }

                // All other buttons are cleared before the new one is set. m_SelectedButton
                // changes only afterwards, so during these calls it still names the previous
                // selection.
                foreach (ThreeStateButton curbtn in m_Buttons)
                {
                    if (curbtn != btn)
                    {
                        SetCheckState(curbtn, false);
                    }
                }

                SetCheckState(btn, true);

                m_SelectedButton = btn;

                if (SBCD != null)
                {
                    SBCD(btn);
                }
            }
            else
            {
                // Selecting null clears every button and reports null to listeners.
                foreach (ThreeStateButton curbtn in m_Buttons)
                {
                    SetCheckState(curbtn, false);
                }

                m_SelectedButton = null;

                if (SBCD != null)
                {
                    SBCD(null);
                }
            }
        }

        private void btn_Click(object sender, EventArgs e)
        {
        }

        public void RefreshAll()
        {
            foreach (ThreeStateButton btn in m_Buttons)
            {
                // Only requests a repaint; images are not recomputed here.
                btn.Invalidate();
            }
        }
    }
}
