/*
 * Composite control showing a caption, a color swatch and a button that opens an assigned
 * ColorDialog. The selected color is kept as a single ARGB int, and the swatch's Paint handler
 * fills itself from that int. Both the Color setter and a confirmed dialog refresh the swatch
 * after changing the value. ColorChangedHandler is called only when the user confirms the dialog,
 * never when Color is set from code.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace CommonUtils
{
    /// <summary>
    /// Provides color selector with direct input and hex/RGB codes editing.
    /// </summary>
    public class ColorSelector:Control
    {
        #region Delegates, members
        public delegate void ColorChanged(int color); //handler for color choosing event.
        /// <summary>
        /// Called when user chooses ALPHA-RGB representation.
        /// </summary>
        public ColorChanged ColorChangedHandler; //color selecting

        
        private PictureBox m_PicBox;
        private Label m_Label;
        private Button m_Button;

        [Browsable(true)]
        public ColorDialog m_ColorDialog;
        #endregion
        #region Fields, properties
        /// <summary>
        /// -1 is 0xFFFFFFFF, which Color.FromArgb reads as opaque white, so an unset selector
        /// paints white and preloads the dialog with white.
        /// </summary>
        private int _color = -1; //default = not set
        /// <summary>
        /// Currently selected color.
        /// </summary>
        public int Color
        {
            get { return _color; }
            set
            {
                _color = value;
                // Redraws the swatch at once; ColorChangedHandler is not called from here.
                m_PicBox.Refresh();
            }
        }

        private string _tag;
        /// <summary>
        /// UTag associated with label. Default is "".
        /// </summary>
        [Browsable(true)]
        public string Tag
        {
            get { return _tag; }
            set 
            { 
                _tag = value;
                if (m_Label != null)
                    m_Label.Tag = _tag;
            }
        }

        private string _text;

        /// <summary>
        /// Label's text.
        /// </summary>
        [Browsable(true)]
        public string TText
        {
            get { return _text; }
            set 
            { 
                _text = value;
                m_Label.Text = value;
            }
        }

        #endregion
        #region UI init, handlers
        public ColorSelector():base()
        {
            Init();
        }

        /// <summary>
        /// Children are placed at fixed offsets from Location, which still has its default value
        /// during construction: the label at x+2, the swatch at x+122 (56 wide) and the button at
        /// x+185 (28 wide), inside a 210×27 control. Tab indexes are taken from TabIndex as it is
        /// now, so later TabIndex changes don't reach them.
        /// </summary>
        private void Init()
        {
            m_PicBox = new PictureBox();
            m_PicBox.BorderStyle = BorderStyle.FixedSingle;
            m_PicBox.Location = new Point(Location.X + 122, Location.Y + 2);
            m_PicBox.Size = new Size(56, 23);
            m_PicBox.TabIndex = TabIndex + 1;
            m_PicBox.TabStop = false;
            m_PicBox.Paint += new PaintEventHandler(m_PicBox_Paint);

            m_Label = new Label();
            m_Label.AutoSize = true;
            m_Label.Location = new Point(Location.X + 2, Location.Y + 7);
            m_Label.Size = new Size(67, 13);
            m_Label.TabIndex = TabIndex;
            m_Label.Tag = _tag != null ? _tag : "";
            m_Label.Text = _text;

            m_Button = new Button();
            m_Button.Location = new Point(Location.X + 185, Location.Y + 2);
            m_Button.Size = new Size(28, 23);
            m_Button.TabIndex = TabIndex + 2;
            m_Button.Text = "...";
            m_Button.UseVisualStyleBackColor = true;
            m_Button.Click += new EventHandler(m_Button_Click);

            Size = new Size(210, 27);
            Controls.Add(m_Label);
            Controls.Add(m_PicBox);
            Controls.Add(m_Button);
        }

        private void m_Button_Click(object sender, EventArgs e)
        {
            // Without an assigned dialog the button does nothing.
            if (m_ColorDialog == null)
                return;

            // Preloads the dialog with the current color, and only OK writes a new one back, so
            // Cancel leaves the selection unchanged.
            m_ColorDialog.Color = System.Drawing.Color.FromArgb(_color);
            if (m_ColorDialog.ShowDialog() == DialogResult.OK)
            {
                _color = m_ColorDialog.Color.ToArgb();
                if (ColorChangedHandler != null)
                    ColorChangedHandler(m_ColorDialog.Color.ToArgb());
                m_PicBox.Refresh();
            }
        }

        private void m_PicBox_Paint(object sender, PaintEventArgs e)
        {
            // Fills the whole client area of the swatch with the stored color, including its
            // alpha.
            Brush b = new SolidBrush(System.Drawing.Color.FromArgb(_color));
            e.Graphics.FillRectangle(b, m_PicBox.ClientRectangle);
        }
        #endregion

    }
}
