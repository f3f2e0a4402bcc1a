/*
 * Shows one event as a 20-pixel-high row, with a 16×16 system icon at the left and a label beside
 * it. Text reads and writes the label, and Icon swaps the picture. The constructor keeps the given
 * event type and starts with the information icon.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VeldeNor
{
    /// <summary>
    /// One alert of the event list: its icon and its text in label1.
    /// </summary>
    public class EventItem : UserControl
    {
        public enum IconType
        {
            Information,
            Exclamation
        }

        public AssignEvents.EventItemType m_EventType;
        public Label label1;
        private PictureBox m_Picture;
        private IconType m_Icon;

        public EventItem(AssignEvents.EventItemType eventType)
        {
            m_EventType = eventType;
            m_Picture = new PictureBox();
            m_Picture.Size = new Size(16, 16);
            m_Picture.Location = new Point(2, 2);
            m_Picture.SizeMode = PictureBoxSizeMode.StretchImage;
            label1 = new Label();
            label1.Location = new Point(22, 2);
            label1.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            // The label takes the control's width at construction minus the icon's room. Its right
            // anchor keeps that margin when the row is resized.
            label1.Width = Width - 24;
            Height = 20;
            Controls.Add(m_Picture);
            Controls.Add(label1);
            Icon = IconType.Information;
        }

        public override string Text
        {
            get { return label1.Text; }
            set { label1.Text = value; }
        }

        public IconType Icon
        {
            get { return m_Icon; }
            set
            {
                m_Icon = value;
                // Each set makes a new bitmap from the system icon.
                m_Picture.Image = (value == IconType.Exclamation ? SystemIcons.Exclamation : SystemIcons.Information).ToBitmap();
            }
        }
    }
}
