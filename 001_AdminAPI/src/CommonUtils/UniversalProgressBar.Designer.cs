using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace CommonUtils
{
    /// <summary>
    /// Simple progress bar which can be displayed horizontally or vertically
    /// </summary>
    public class UniversalProgressBar : UserControl
    {
        /// <summary>
        /// Current progress value
        /// </summary>
        private int m_progress;

        /// <summary>
        /// Minimal progress value
        /// </summary>
        private int m_min;

        /// <summary>
        /// Maximal progress value
        /// </summary>
        private int m_max;

        /// <summary>
        /// Range between minimum and maximum
        /// </summary>
        private int m_range;

        /// <summary>
        /// Pixels per one progress unit
        /// </summary>
        private double m_step;

        /// <summary>
        /// Orientation of the progress bar
        /// </summary>
        private bool m_horizontal;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Intermediate panel forshaping the progress bar - this holds the 
        /// progress depending on Orientation - horizontal/vertical
        /// </summary>
        private Panel panel2;

        /// <summary>
        /// Constructor - initializes the progress bar
        /// </summary>
        public UniversalProgressBar()
        {
            InitializeComponent();
            m_progress = 0;
            m_min = 0;
            m_max = 100;
            m_horizontal = false;
            ComputeInternals();
        }

        /// <summary>
        /// Color of the remaining (not progressed) part
        /// </summary>
        [Category("Progress")]
        [Browsable(true)]
        [DefaultValue(false)]
        public Color Color
        {
            get { return panel2.BackColor; }
            set { panel2.BackColor = value; }
        }

        /// <summary>
        /// Orientation of the progress bar
        /// </summary>
        [Category("Progress")]
        [Browsable(true)]
        [DefaultValue(false)]
        public bool Horizontal
        {
            get { return m_horizontal; }
            set
            {
                bool swap = m_horizontal != value;
                m_horizontal = value;
                if (m_horizontal)
                {
                    panel2.Dock = DockStyle.Right;
                }
                else
                {
                    panel2.Dock = DockStyle.Top;
                }
                if (swap)
                {
                    int width = this.Width;
                    this.Width = this.Height;
                    this.Height = width;
                }
                ComputeInternals();
            }
        }

        /// <summary>
        /// Current progress - limited to Min..Max
        /// </summary>
        [Category("Progress")]
        [Browsable(true)]
        [DefaultValue(0)]
        public int Progress
        {
            get { return m_progress; }
            set
            {
                m_progress = Utils.Minimum<int>(Utils.Maximum<int>(value, m_min), m_max);
                ComputeInternals();
            }
        }

        /// <summary>
        /// Maximal progress value
        /// </summary>
        [Category("Progress")]
        [Browsable(true)]
        [DefaultValue(100)]
        public int Max
        {
            get { return m_max; }
            set { m_max = value; ComputeInternals(); }
        }

        /// <summary>
        /// Minimal progress value
        /// </summary>
        [Category("Progress")]
        [Browsable(true)]
        [DefaultValue(0)]
        public int Min
        {
            get { return m_min; }
            set { m_min = value; ComputeInternals(); }
        }

        /// <summary>
        /// Size of the control in the direction of the progress
        /// </summary>
        private int IndepSize
        {
            get
            {
                if (!m_horizontal)
                {
                    return this.ClientSize.Height;
                }
                return this.ClientSize.Width;
            }
        }

        /// <summary>
        /// Recomputes the position and size of the inner panel
        /// </summary>
        private void ComputeInternals()
        {
            m_range = Max - Min;
            m_step = (double)IndepSize / (double)m_range;
            int done = (int)(m_step * (float)(m_progress - Min));
            panel2.Top = 0;
            if (!m_horizontal)
            {
                panel2.Left = 0;
                panel2.Height = IndepSize - done;
            }
            else
            {
                panel2.Left = done;
                panel2.Width = IndepSize - done;
            }
        }

        private void panel1_Resize(object sender, EventArgs e)
        {
            ComputeInternals();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(51, 0);
            this.panel2.TabIndex = 0;
            // 
            // UniversalProgressBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.panel2);
            this.DoubleBuffered = true;
            this.Name = "UniversalProgressBar";
            this.Size = new System.Drawing.Size(51, 103);
            this.ResumeLayout(false);
            this.Resize += new System.EventHandler(this.panel1_Resize);
        }
    }
}
