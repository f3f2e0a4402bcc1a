using System;
using System.Windows.Forms;
using CommonUtils;

namespace AdminAPI
{
	/// <summary>
	/// Asks for a number, a type chosen from a list and a second number (the CTI port, its protocol
	/// and its maximum of clients); the caller sets the limits, the list and the tags of the form
	/// and labels, whose texts are set when the form is shown.
	/// </summary>
	public class AddNumericType : Form
	{
		public Label label1;
		public Label label2;
		public Label label3;
		public NumericUpDown numericUpDown1;
		public NumericUpDown numericUpDown2;
		public ComboBox comboBox1;

		public AddNumericType()
		{
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = ShowInTaskbar = false;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			TableLayoutPanel table = new TableLayoutPanel();
			table.AutoSize = true;
			table.Dock = DockStyle.Fill;
			table.Padding = new Padding(8);
			table.ColumnCount = 2;
			label1 = new Label();
			label2 = new Label();
			label3 = new Label();
			numericUpDown1 = new NumericUpDown();
			numericUpDown2 = new NumericUpDown();
			comboBox1 = new ComboBox();
			comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			foreach (Label l in new Label[] { label1, label2, label3 })
			{
				l.AutoSize = true;
				l.Anchor = AnchorStyles.Left;
			}
			table.Controls.AddRange(new Control[] { label1, numericUpDown1, label2, comboBox1, label3, numericUpDown2 });
			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.AutoSize = true;
			Button ok = new Button();
			ok.Tag = "COMMON_OK";
			ok.DialogResult = DialogResult.OK;
			Button cancel = new Button();
			cancel.Tag = "COMMON_CANCEL";
			cancel.DialogResult = DialogResult.Cancel;
			buttons.Controls.AddRange(new Control[] { ok, cancel });
			table.Controls.Add(buttons);
			table.SetColumnSpan(buttons, 2);
			Controls.Add(table);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		protected override void OnLoad(EventArgs e)
		{
			National.SetTexts(this);
			base.OnLoad(e);
		}
	}
}
