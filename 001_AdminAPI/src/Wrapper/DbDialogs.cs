using System;
using System.Drawing;
using System.Windows.Forms;
using CommonUtils;

namespace Wrapper
{
    /// <summary>
    /// Base of the small database dialogs: a text line and buttons at the bottom.
    /// </summary>
    public class DbDialogBase : Form
    {
        protected Label m_Label;
        protected FlowLayoutPanel m_Buttons;

        public DbDialogBase()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 120);

            m_Label = new Label();
            m_Label.Dock = DockStyle.Fill;
            m_Label.Padding = new Padding(10);
            m_Buttons = new FlowLayoutPanel();
            m_Buttons.Dock = DockStyle.Bottom;
            m_Buttons.FlowDirection = FlowDirection.RightToLeft;
            m_Buttons.Height = 36;
            Controls.Add(m_Label);
            Controls.Add(m_Buttons);
        }

        protected Button AddButton(string tag, DialogResult result)
        {
            Button b = new Button();
            b.Text = National.GetText(tag);
            b.DialogResult = result;
            m_Buttons.Controls.Add(b);
            return b;
        }

        protected static string Text2(string s, bool localize)
        {
            return localize ? National.GetText(s) : s;
        }
    }

    /// <summary>
    /// Message with an OK button. With localize the text and caption are language tags.
    /// </summary>
    public class DbMessageBox : DbDialogBase
    {
        public DbMessageBox(string text, string caption, bool localize)
        {
            m_Label.Text = Text2(text, localize);
            Text = Text2(caption, localize);
            AcceptButton = AddButton("COMMON_OK", DialogResult.OK);
        }

        public static DialogResult Show(string text, string caption, bool localize)
        {
            using (DbMessageBox box = new DbMessageBox(text, caption, localize))
                return box.ShowDialog();
        }
    }

    /// <summary>
    /// Yes/No question; m_ChosenOption keeps the answer (NOTDEFINED when closed without one).
    /// </summary>
    public class DbYesNoForm : DbDialogBase
    {
        public enum DbYesNoFormResult
        {
            NOTDEFINED,
            YES,
            NO,
            Yes = YES,
            No = NO,
        }

        public DbYesNoFormResult m_ChosenOption;

        public DbYesNoForm(string caption, string text)
            : this(caption, text, true, DbYesNoFormImage.None)
        {
        }

        public DbYesNoForm(string caption, string text, bool localize, DbYesNoFormImage image)
        {
            m_ChosenOption = DbYesNoFormResult.NOTDEFINED;
            Text = Text2(caption, localize);
            m_Label.Text = Text2(text, localize);
            if (image == DbYesNoFormImage.Error)
                m_Label.ForeColor = Color.DarkRed;
            AddButton("COMMON_NO", DialogResult.No).Click += (s, e) => m_ChosenOption = DbYesNoFormResult.NO;
            AcceptButton = AddButton("COMMON_YES", DialogResult.Yes);
            ((Button)AcceptButton).Click += (s, e) => m_ChosenOption = DbYesNoFormResult.YES;
        }

        public static bool Question(string caption, string text)
        {
            return Question(caption, text, true, DbYesNoFormImage.None);
        }

        public static bool Question(string caption, string text, bool localize)
        {
            return Question(caption, text, localize, DbYesNoFormImage.None);
        }

        public static bool Question(string caption, string text, bool localize, DbYesNoFormImage image)
        {
            using (DbYesNoForm f = new DbYesNoForm(caption, text, localize, image))
                return f.ShowDialog() == DialogResult.Yes;
        }
    }

    /// <summary>
    /// Asks whether changes not yet saved to the exchange are to be saved: Yes, No or Cancel.
    /// </summary>
    public class DbSaveChanges : DbDialogBase
    {
        public DbSaveChanges()
        {
            Text = National.GetText("COMMON_APP_NAME");
            m_Label.Text = National.GetText("WRAPPER_SAVE_CHANGES");
            CancelButton = AddButton("COMMON_CANCEL", DialogResult.Cancel);
            AddButton("COMMON_NO", DialogResult.No);
            AcceptButton = AddButton("COMMON_YES", DialogResult.Yes);
        }
    }

    /// <summary>
    /// Asks for a name; textBox1 holds it. ShowDialog(correct, name) shows name again, with the
    /// note that it exists already when correct is set.
    /// </summary>
    public class DbStdName : DbDialogBase
    {
        public TextBox textBox1;

        public DbStdName()
        {
            textBox1 = new TextBox();
            textBox1.Dock = DockStyle.Top;
            // the name is typed at once: the box comes first in the tab order, not the buttons
            // added before it (Enter in a focused Cancel button would cancel the add)
            textBox1.TabIndex = 0;
            Controls.Add(textBox1);
            textBox1.BringToFront();
            m_Label.BringToFront();
            CancelButton = AddButton("COMMON_CANCEL", DialogResult.Cancel);
            AcceptButton = AddButton("COMMON_OK", DialogResult.OK);
        }

        public DialogResult ShowDialog(bool correct, string name)
        {
            textBox1.Text = name;
            m_Label.Text = correct ? National.GetText("COMMON_TITLE_EXIST") : "";
            return ShowDialog();
        }

        /// <summary>
        /// The same with the caption and the explaining text given as language tags.
        /// </summary>
        public DialogResult ShowDialog(bool correct, string name, string caption_tag, string text_tag)
        {
            Text = National.GetText(caption_tag);
            textBox1.Text = name;
            m_Label.Text = correct ? National.GetText("COMMON_TITLE_EXIST") : National.GetText(text_tag);
            return ShowDialog();
        }
    }
}
