/*
 * Panel that draws through its own buffer. A BufferedGraphics from the current context holds a
 * frame of the back color plus an optional image stretched to the display rectangle, and that
 * frame is copied to the screen on each Paint. The buffer is created at construction and recreated
 * on every resize so it matches the new size. Setting the image invalidates the panel to trigger a
 * repaint.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace CommonUtils
{
    public class DoubleBufferedPanel :Panel 
    {
        #region Fields, properties
        BufferedGraphicsContext m_Context;
        BufferedGraphics m_BufPanel;
        private System.ComponentModel.IContainer components;

        Image m_DoubleBufferImage;
        /// <summary>
        /// Image that is painted on top of the panel's background.
        /// </summary>
        [System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue(null)]
        [Description(" ")]
        public Image DoubleBufferImage
        {
            get { return m_DoubleBufferImage; }
            set 
            {
                m_DoubleBufferImage = value;
                Invalidate();
            }
        }
        #endregion
        #region UI

        public DoubleBufferedPanel()
        {
            InitializeComponent();
            Init();
        }

        public DoubleBufferedPanel(System.ComponentModel.IContainer container):base()
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();
            Init();
        }

        private void Init()
        {
            // SetBuffer must come first, because Render and every later paint draw into
            // m_BufPanel.
            SetBuffer();
            SetStyle();
            Render();
            SetHandlers();
        }

        private void SetBuffer()
        {
            m_Context = BufferedGraphicsManager.Current;
            // The buffer is sized to DisplayRectangle as it is when this runs, which is why Resize
            // calls this again.
            m_BufPanel = m_Context.Allocate(CreateGraphics(), DisplayRectangle);
        }

        private void SetHandlers()
        {
            this.Paint += new PaintEventHandler(DoubleBufferedPanel_Paint);
            this.Resize += new EventHandler(DoubleBufferedPanel_Resize);
        }

        private void DoubleBufferedPanel_Resize(object sender, EventArgs e)
        {
            // The previous BufferedGraphics is disposed before it is replaced.
            if (m_BufPanel != null)
                m_BufPanel.Dispose();
            SetBuffer();
        }

        private void Render()
        {
            PaintPanel();
            m_BufPanel.Render(CreateGraphics());
        }

        private void SetStyle()
        {
            // Turns off the built-in double buffering, so frames come only from m_BufPanel.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, false);
        }

        private void DoubleBufferedPanel_Paint(object sender, PaintEventArgs e)
        {
            PaintPanel();
            // Draws through e.Graphics, which the Paint event owns and disposes.
            m_BufPanel.Render(e.Graphics);
        }

        private void PaintPanel()
        {
            Graphics g = m_BufPanel.Graphics;
            // Clearing first keeps pixels of the previous frame out of areas the image leaves
            // uncovered, such as its transparent parts.
            g.Clear(BackColor);

            if (m_DoubleBufferImage != null)
                g.DrawImage(m_DoubleBufferImage, DisplayRectangle);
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
    }
}
