/*
 * A progress bar drawn by uncovering a Highlight-coloured background. An inner panel in the
 * Control colour covers the part not yet reached, and ComputeInternals resizes it whenever the
 * value, range, orientation or control size changes. Vertical bars fill from the bottom and
 * horizontal ones from the left, since the panel docks Top or Right.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace CommonUtils
{
  public partial class UniversalProgressBar : UserControl
  {
    private int m_progress;
    private int m_min;
    private int m_max;
    private int m_range;
    private double m_step;
    private bool m_horizontal;
    
    public UniversalProgressBar()
    { 
      InitializeComponent();

      m_progress = 0;
      m_min = 0;
      m_max = 100;
      m_horizontal = false; // vertical

      ComputeInternals();
    }

    [Browsable(true)]
    [Category("Progress")]  
    [DefaultValue(false)]
    public System.Drawing.Color Color 
    {
      // Colour of the covering panel, that is, of the unfilled part.
      get { return panel2.BackColor; }
      set { panel2.BackColor = value; }
    }
  
    [Browsable(true)]
    [Category("Progress")]  
    [DefaultValue(false)]
    public bool Horizontal 
    {
      get { return m_horizontal; }
      set 
      { 
        // Width and height swap only when the orientation really changes; for example, the default
        // 51 by 103 becomes 103 by 51.
        bool change = m_horizontal != value;
        m_horizontal = value;

        if ( m_horizontal == true )
        {
          panel2.Dock = DockStyle.Right;
        }
        else
        {
          panel2.Dock = DockStyle.Top;
        }

        if ( change == true )
        {
          int tmp = Width;
          Width = Height;
          Height = tmp;
        }

        ComputeInternals();
      }
    }

    [Browsable(true)]
    [Category("Progress")]  
    [DefaultValue(0)]
    public int Progress
    {
      get { return m_progress; }
      set 
      { 
        // The value passes through Utils.Maximum with Min and then Utils.Minimum with Max before
        // it is stored. Later changes to Min or Max do not revisit the stored value.
        m_progress = Utils.Minimum ( Utils.Maximum ( value, m_min ), m_max );
        ComputeInternals();
      }
    }

    [Browsable(true)]
    [Category("Progress")]
    [DefaultValue(100)]
    public int Max
    {
      get { return m_max; }
      set 
      { 
        m_max = value;
        ComputeInternals();
      }
    }
       
    [Browsable(true)]
    [Category("Progress")] 
    [DefaultValue(0)] 
    public int Min
    {
      get { return m_min; }
      set 
      { 
        m_min = value; 
         ComputeInternals();
      }
    }

    /// <summary>
    /// Length along which the bar fills: client height when vertical, client width when horizontal.
    /// </summary>
    private int IndepSize
    {
      get
      {
        if ( m_horizontal == false )
        {
          return ClientSize.Height;
        }
        else
        {
          return ClientSize.Width;
        }
      }
    }

    private void ComputeInternals()
    {
      m_range = Max - Min;

      // Pixels per unit. For example, height 100, Min 0 and Max 100 give 1.0, and Progress 30
      // gives pos 30. The covering panel is then 70 high and the bottom 30 pixels show progress.
      m_step = IndepSize/(double)m_range;      

      int pos = (int)(m_step*(m_progress-Min));

      panel2.Top = 0;

      if ( m_horizontal == false )
      {
        panel2.Left = 0; 
        panel2.Height = IndepSize - pos;        
      }
      else
      {
        panel2.Left = pos;
        panel2.Width = IndepSize - pos;
      }
    }

    /// <summary>
    /// Wired by the designer to the control's own Resize, so the split follows the new size.
    /// </summary>
    private void panel1_Resize(object sender, EventArgs e)
    {
      ComputeInternals();
    }
  }
}
