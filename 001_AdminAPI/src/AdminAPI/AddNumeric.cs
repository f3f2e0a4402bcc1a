/*
 * Shows a fixed-size modal dialog with one captioned spin box and OK and Cancel buttons. The
 * constructor takes the caption and label from text tags and sets the spin box's limits and start
 * value. After ShowDialog returns OK, the caller reads RetValue.
 */
using System.Windows.Forms;
using CommonUtils;

namespace AdminAPI
{
	/// <summary>
	/// Asks for a whole number between min and max; RetValue is the number given.
	/// </summary>
	public class AddNumeric : Form
	{
		private NumericUpDown m_Value;

		public AddNumeric(int min, int max, int value, string caption_tag, string text_tag)
		{
			Text = National.GetText(caption_tag);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = ShowInTaskbar = false;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			FlowLayoutPanel row = new FlowLayoutPanel();
			row.AutoSize = true;
			row.Dock = DockStyle.Fill;
			row.Padding = new Padding(8);
			Label label = new Label();
			label.AutoSize = true;
			label.Text = National.GetText(text_tag);
			m_Value = new NumericUpDown();
			m_Value.Minimum = min;
			m_Value.Maximum = max;
			// Value is set after Minimum and Maximum so that it is checked against the given
			// range. A start value outside min..max makes the NumericUpDown setter throw
			// ArgumentOutOfRangeException.
			m_Value.Value = value;
			Button ok = new Button();
			ok.Text = National.GetText("COMMON_OK");
			ok.DialogResult = DialogResult.OK;
			Button cancel = new Button();
			cancel.Text = National.GetText("COMMON_CANCEL");
			cancel.DialogResult = DialogResult.Cancel;
			row.Controls.AddRange(new Control[] { label, m_Value, ok, cancel });
			Controls.Add(row);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		public int RetValue
		{
			// The decimal stays within min..max, and both limits are ints, so the cast cannot
			// overflow.
			get { return (int)m_Value.Value; }
		}
	}
}
