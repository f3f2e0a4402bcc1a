/*
 * The constructor fills the type list from BoardsDef.Boards and selects the row's Type.
 * SelectSubType then fills the subtype list, through the accessor, from the database enum of the
 * chosen type. Changing the type refills that list with subtype 0 sought, and if no item matches
 * 0, none is selected. The controls are public so that the caller can read the chosen BoardType,
 * SubType, serial text and MAC bytes after OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;

namespace BraviLor
{
	/// <summary>
	/// Dialog that edits a detected board row: its type, its subtype (from the enum
	/// NS_BOARD_SUBTYPE_ of the type), serial number and MAC address. The caller writes the chosen
	/// values back when the dialog returns OK.
	/// </summary>
	public class BoardsEdit : Form
	{
		/// <summary>A board type of NS_BOARD_DET.Type; m_Value is stored.</summary>
		public class BoardType
		{
			public string m_Value;
			public string m_Enum;
			public BoardDef m_Def;

			public override string ToString()
			{
				return m_Def.ToString();
			}
		}

		/// <summary>A subtype of the type's enum; m_Value is stored.</summary>
		public class SubType
		{
			public decimal m_Value;
			public string m_Name;

			public override string ToString()
			{
				return m_Name;
			}
		}

		private DbAccessor m_Accessor;
		public ComboBox comboBox1;
		public ComboBox comboBox2;
		public TextBox textBox2;
		public HexTextBox hexTextBox1;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private Button buttonOk;
		private Button buttonCancel;

		public BoardsEdit(DbAccessor accessor, DataRow row)
		{
			m_Accessor = accessor;
			InitializeComponent();

			// One entry per database type; the first definition of a type names it.
			List<string> seen = new List<string>();
			foreach (BoardDef def in BoardsDef.Boards)
			{
				// Several definitions can share a DBType; only the first one is listed, and it
				// gives the entry its text.
				if (seen.Contains(def.DBType))
					continue;
				seen.Add(def.DBType);
				BoardType bt = new BoardType();
				bt.m_Value = def.DBType;
				bt.m_Enum = def.DBEnum;
				bt.m_Def = def;
				comboBox1.Items.Add(bt);
				if (def.DBType == row["Type"].ToString())
					comboBox1.SelectedItem = bt;
			}
			// Runs after the loop because selecting the type there raised SelectedIndexChanged,
			// which filled the subtypes with 0 sought; this call refills them with the row's
			// stored subtype. A Subtype that is not a decimal, such as DBNull, counts as 0.
			SelectSubType(row["Subtype"] is decimal ? (decimal)row["Subtype"] : 0m);

			textBox2.Text = row["Serial"].ToString();
			if (row["MacAddr"] is byte[])
				hexTextBox1.Value = (byte[])row["MacAddr"];
			National.SetTexts(this);
		}

		private void SelectSubType(decimal value)
		{
			comboBox2.Items.Clear();
			BoardType bt = comboBox1.SelectedItem as BoardType;
			// With no type selected, or a type that has no enum, there is no enum: the subtype
			// list stays empty and disabled.
			DbEnum en = (bt == null || bt.m_Enum == null) ? null : m_Accessor.GetEnumByName("NS_BOARD_SUBTYPE_" + bt.m_Enum);
			comboBox2.Enabled = (en != null);
			if (en == null)
				return;
			foreach (DbEnumItem item in en.Items)
			{
				SubType st = new SubType();
				st.m_Value = item.Value;
				st.m_Name = item.Name;
				comboBox2.Items.Add(st);
				if (st.m_Value == value)
					comboBox2.SelectedItem = st;
			}
		}

		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			SelectSubType(0m);
		}

		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.comboBox1 = new ComboBox();
			this.comboBox2 = new ComboBox();
			this.textBox2 = new TextBox();
			this.hexTextBox1 = new HexTextBox();
			this.buttonOk = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new Point(12, 15);
			this.label1.Tag = "NS_HW_TYPE";
			this.label1.Text = "Type";
			this.label2.AutoSize = true;
			this.label2.Location = new Point(12, 42);
			this.label2.Tag = "NS_HW_BOARD";
			this.label2.Text = "Subtype";
			this.label3.AutoSize = true;
			this.label3.Location = new Point(12, 69);
			this.label3.Tag = "NS_HW_SERIAL";
			this.label3.Text = "Serial";
			this.label4.AutoSize = true;
			this.label4.Location = new Point(12, 96);
			this.label4.Tag = "NS_HW_MAC_ADDRESS";
			this.label4.Text = "MAC address";
			this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox1.Location = new Point(120, 12);
			this.comboBox1.Size = new Size(200, 21);
			this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
			this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox2.Location = new Point(120, 39);
			this.comboBox2.Size = new Size(200, 21);
			this.textBox2.Location = new Point(120, 66);
			this.textBox2.Size = new Size(200, 20);
			this.hexTextBox1.Location = new Point(120, 93);
			this.hexTextBox1.MaxLen = 6;
			this.hexTextBox1.Separator = '-';
			this.hexTextBox1.Size = new Size(200, 20);
			this.buttonOk.DialogResult = DialogResult.OK;
			this.buttonOk.Location = new Point(164, 125);
			this.buttonOk.Size = new Size(75, 23);
			this.buttonOk.Tag = "COMMON_OK";
			this.buttonOk.Text = "OK";
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(245, 125);
			this.buttonCancel.Size = new Size(75, 23);
			this.buttonCancel.Tag = "COMMON_CANCEL";
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOk;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(334, 160);
			this.Controls.AddRange(new Control[] { this.label1, this.label2, this.label3, this.label4,
				this.comboBox1, this.comboBox2, this.textBox2, this.hexTextBox1, this.buttonOk, this.buttonCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Tag = "NS_HW_BOARD_EDIT";
			this.Text = "Board";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
