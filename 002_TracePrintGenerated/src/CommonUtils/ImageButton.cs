/*
 * Panel that works as an image button by swapping its BackgroundImage among six images. The choice
 * depends on three flags: Checked, which counts only while UseChecked is set; Down, while a mouse
 * button is held; and Over, while the pointer is inside. Every property setter and mouse handler
 * updates a flag or an image and then calls SetImage, so the shown image follows the current
 * state. An unset image for the current state leaves the panel without a background image.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace CommonUtils
{
    public class ImageButton : Panel
    {
        #region Properties

        [DefaultValue(null), Browsable(true), Description(" ")]
        public Image UncheckedDownImage
        {
            get { return m_UnCheckedDownImage; }
            set
            {
                m_UnCheckedDownImage = value;
                SetImage();
            }
        }

        [Browsable(true), DefaultValue(null), Description(" ")]
        public Image UncheckedOverImage
        {
            get { return m_UncheckedOverImage; }
            set
            {
                m_UncheckedOverImage = value;
                SetImage();
            }
        }

        [DefaultValue(null), Description(" "), Browsable(true)]
        public Image UncheckedNormalImage
        {
            get { return m_UncheckedNormalImage; }
            set
            {
                m_UncheckedNormalImage = value;
                SetImage();
            }
        }

        [Description(" "), Browsable(true), DefaultValue(null)]
        public Image CheckedImage
        {
            get { return m_CheckedImage; }
            set
            {
                m_CheckedImage = value;
                SetImage();
            }
        }

        [Browsable(true), Description(" "), DefaultValue(null)]
        public Image CheckedOverImage
        {
            get { return m_CheckedOverImage; }
            set
            {
                m_CheckedOverImage = value;
                SetImage();
            }
        }

        [Description(" "), Browsable(true), DefaultValue(null)]
        public Image CheckedDownImage
        {
            get { return m_CheckedDownImage; }
            set
            {
                m_CheckedDownImage = value;
                SetImage();
            }
        }

        [DefaultValue(false), Description(" "), Browsable(true)]
        public bool Checked
        {
            get
            {
                return m_Checked;
            }
            set
            {
                m_Checked = value;
                SetImage();
            }
        }

        [Browsable(true), Description(" "), DefaultValue(false)]
        public bool UseChecked
        {
            get { return m_UseChecked; }
            set
            {
                m_UseChecked = value;
                SetImage();
            }
        }

        [Description(" "), Browsable(false), DefaultValue(false)]
        public bool ForceHoover
        {
            get { return m_ForceHoover; }
            set
            {
                m_ForceHoover = value;

                // The mouse handlers are called directly with null arguments to fake the pointer
                // entering or leaving. A real MouseLeave later still clears the hover state.
                if (!m_ForceHoover)
                {
                    ImageButton_MouseLeave(null, null);
                }
                else
                {
                    ImageButton_MouseEnter(null, null);
                }
            }
        }

        #endregion

        #region Ctor

        public ImageButton()
        {
            // All images are still null here, so this only confirms the empty background.
            SetImage();

            MouseEnter += new EventHandler(ImageButton_MouseEnter);
            MouseLeave += new EventHandler(ImageButton_MouseLeave);
            MouseDown += new MouseEventHandler(ImageButton_MouseDown);
            MouseUp += new MouseEventHandler(ImageButton_MouseUp);
            MouseClick += new MouseEventHandler(ImageButton_MouseClick);
        }

        #endregion

        #region Event Handling

        void ImageButton_MouseClick(object sender, MouseEventArgs e)
        {
            // WinForms raises MouseClick before MouseUp. Right after toggling, the down image of
            // the new check state shows until the button is released, and then the over image
            // takes its place.
            if (m_UseChecked)
            {
                // Without UseChecked a click does not toggle. A Checked value set from code is
                // stored but ignored by GetImage.
                m_Checked = !m_Checked;
            }

            SetImage();
        }

        void ImageButton_MouseUp(object sender, MouseEventArgs e)
        {
            m_Down = false;
            SetImage();
        }

        void ImageButton_MouseDown(object sender, MouseEventArgs e)
        {
            m_Down = true;
            SetImage();
        }

        void ImageButton_MouseLeave(object sender, EventArgs e)
        {
            m_Over = false;
            SetImage();
        }

        void ImageButton_MouseEnter(object sender, EventArgs e)
        {
            m_Over = true;
            SetImage();
        }

        #endregion

        #region Implementation

        private Image GetImage()
        {
            // Precedence is down, then hover, then normal. Example: with UseChecked and Checked
            // set, the pointer over the button and no button held, the result is CheckedOverImage;
            // the same state with UseChecked cleared gives UncheckedOverImage.
            if (m_UseChecked)
            {
                if (m_Checked)
                {
                    if (m_Down)
                    {
                        return m_CheckedDownImage;
                    }
                    else if (m_Over)
                    {
                       return  m_CheckedOverImage;
                    }
                    else
                    {
                        return m_CheckedImage;
                    }
                }
                else
                {
                    return GetUnchecked();
                }
            }
            else
            {
                return GetUnchecked();
            }
        }

        private Image GetUnchecked()
        {
            if (m_Down)
            {
                return m_UnCheckedDownImage;
            }
            else if (m_Over)
            {
               return m_UncheckedOverImage;
            }
            else
            {
                return m_UncheckedNormalImage;
            }
        }

        private void SetImage()
        {
            Image image = GetImage();
            // Images are compared by reference, so assigning the same Image object again causes no
            // repaint.
            if (image != this.BackgroundImage)
            {
                this.BackgroundImage = image;
                Invalidate();
            }      
        }

        #endregion

        #region Members

        /// <summary>
        /// The three unchecked images also serve every state while UseChecked is off.
        /// </summary>
        Image m_UnCheckedDownImage;
        Image m_UncheckedOverImage;
        Image m_UncheckedNormalImage;
        Image m_CheckedImage;
        Image m_CheckedOverImage;
        Image m_CheckedDownImage;

        bool m_Checked;
        bool m_UseChecked;
        bool m_ForceHoover;
        /// <summary>
        /// Over and Down change only in the mouse handlers, and through them in ForceHoover.
        /// </summary>
        bool m_Over;
        bool m_Down;

        #endregion
    }
}
