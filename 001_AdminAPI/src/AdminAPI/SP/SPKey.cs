/*
 * Pairs a read-only text box with a clickable picture box on a shared parent control to form one
 * softphone key, identified by m_Id and optionally tied to a data row. Layout classes place the
 * key through Visible, Location and PictureBoxSize. Clicking the picture passes this key to the
 * owning SoftphoneButtons through ShowSoftphoneButton, and moving the mouse off the picture
 * repaints the parent.
 */
using System;
using System.Data;

using System.Windows.Forms;
using System.Drawing;

namespace AdminAPI.SP
{
    public class SPKey
    {
        TextBox m_TextBox;
        PictureBox m_PictureBox;

        Control m_Parent;
        SoftphoneButtons m_SoftPhone;

        /// <summary>
        /// Label string set by Location; it is not written into the text box, whose Text changes
        /// only through SetText and Null.
        /// </summary>
        string text;

        public DataRow m_Row;
        public decimal m_Id;

        public SPKey(SoftphoneButtons soft_phone, Control parent, decimal id,
                 Point pt_text, Point pt_pic, int pic_width)
        {
            m_TextBox = new TextBox();
            m_TextBox.BackColor = System.Drawing.Color.White;
            m_TextBox.Height = 17;
            m_TextBox.Width = 80;
            m_TextBox.BorderStyle = BorderStyle.None;
            m_TextBox.Parent = parent;
        
            m_PictureBox = new PictureBox();
            m_PictureBox.Height = 17;
            m_PictureBox.Width = pic_width;
            m_PictureBox.Parent = parent;

            // The picture click is the key's only input path, since the text box is read-only.
            m_PictureBox.Click += new EventHandler(picture_click);

            m_TextBox.Location = pt_text;
            m_PictureBox.Location = pt_pic;
            // A transparent background lets the parent show behind the picture box.
            m_PictureBox.BackColor = Color.Transparent;
            m_PictureBox.Cursor = Cursors.Hand;

            m_PictureBox.MouseLeave += new EventHandler(picture_mouse_leave);
            
            m_Parent = parent;

            // Keys start hidden at the constructor's points; a layout must call Visible(true)
            // before they appear.
            m_TextBox.Visible = false;
            m_PictureBox.Visible = false;

            m_SoftPhone = soft_phone;
            m_Id = id;
           
            m_TextBox.ReadOnly = true;
        }

        public void Visible(bool v)
        {
            m_PictureBox.Visible = v;
            m_TextBox.Visible = v;
        }

        public void Location(string t, Point pt_text, Point pt_pic)
        {
            Location(t, pt_text, pt_pic, Color.White, 80, 17);
        }

        /// <summary>
        /// Only the picture's height changes here; its width stays at whatever the constructor or
        /// PictureBoxSize last set.
        /// </summary>
        public void Location(string t, Point pt_text, Point pt_pic, Color col, 
                                 int text_widht, int pic_height)
        {
            m_TextBox.BackColor = col;
            m_TextBox.Location = pt_text;
            m_TextBox.Width = text_widht;
            
            m_PictureBox.Location = pt_pic;
            m_PictureBox.Height = pic_height;
            
            text = t;
        }

        public void PictureBoxSize(int size)
        {
            m_PictureBox.Width = size;
        }
        
        public void SetText(string text)
        {
            m_TextBox.Text = text;
        }

        /// <summary>
        /// Detaches the key from its data row and empties the shown text, leaving id, position and
        /// visibility unchanged.
        /// </summary>
        public void Null()
        {
            m_Row = null;
            m_TextBox.Text = null;
        }

        void picture_click(System.Object sender, System.EventArgs e)
        {
            m_SoftPhone.ShowSoftphoneButton(this);
        }

        void picture_mouse_leave(System.Object sender, System.EventArgs e)
        {
            m_Parent.Refresh();
        }
    }
}
