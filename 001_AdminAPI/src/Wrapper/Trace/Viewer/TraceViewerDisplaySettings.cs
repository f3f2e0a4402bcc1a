/*
 * Lets the user edit a TraceViewer's display preferences (font, row size and body tabification),
 * using two sample labels as a live preview. LoadSettings copies the viewer's values into the
 * controls and SaveSettings copies them back, so TraceViewer must be assigned before either call.
 */
namespace Wrapper.Trace.Viewer
{
  using System;
  using System.Drawing;
  using System.Windows.Forms;


  public partial class TraceViewerDisplaySettings : UserControl
  {
    #region Private Members
    TraceViewer m_TraceViewer;
    #endregion

    #region Public Properties
    public TraceViewer TraceViewer
    { set { m_TraceViewer = value; } get { return m_TraceViewer; } }
    #endregion


    public TraceViewerDisplaySettings()
    {
      InitializeComponent();
    }

    private void button1_Click(object sender, EventArgs e)
    {
      // The dialog opens on the current preview font; if it is cancelled, both labels keep their
      // font.
      fontDialog1.Font = label1.Font;
      if (fontDialog1.ShowDialog() == DialogResult.OK)
      {
        label1.Font = fontDialog1.Font;
        label2.Font = fontDialog1.Font;
      }
    }

    private void numericUpDown1_ValueChanged(object sender, EventArgs e)
    {
      // The preview uses the row size as a height: with 18, label1 is 18 high and label2 starts at
      // y 18, directly beneath it.
      label1.Height = (Int32)numericUpDown1.Value;
      label2.Location = new Point(label2.Location.X, (Int32)numericUpDown1.Value);
      label2.Height = (Int32)numericUpDown1.Value;
    }

    public void SaveSettings()
    {
      m_TraceViewer.m_Font = label1.Font;
      m_TraceViewer.m_Preferences.m_ItemSize = (Int32)numericUpDown1.Value;
      m_TraceViewer.m_Preferences.m_TabifyBody = checkBox4.Checked;
    }

    public void LoadSettings()
    {
      label1.Font = m_TraceViewer.m_Font;
      label2.Font = m_TraceViewer.m_Font;

      // A stored size below the control's minimum of 1 is raised to it, so 0 is shown as 1.
      numericUpDown1.Value =  (Decimal) m_TraceViewer.m_Preferences.m_ItemSize < numericUpDown1.Minimum ?
                              numericUpDown1.Minimum : (Decimal) m_TraceViewer.m_Preferences.m_ItemSize;
      // Called directly because assigning Value does not raise ValueChanged when it equals the
      // current value, and the preview labels must still be resized.
      numericUpDown1_ValueChanged(null, null);

      checkBox4.Checked = m_TraceViewer.m_Preferences.m_TabifyBody;
    }
  } // public partial class TraceViewerDisplaySettings : UserControl
} // namespace Wrapper.Trace.Viewer
