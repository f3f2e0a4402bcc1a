/*
 * Modal dialog that asks for a name, a type chosen from a supplied list and, optionally, a
 * password. The caller builds it with the list, then calls ShowDialog(error, text) to prefill the
 * name and optionally show the red duplicate-name notice. After OK, the caller reads textBox1,
 * comboBox1, Password and PasswordSet. Edits to any input rerun dataFilled, which keeps OK
 * disabled until the required fields are filled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;
using AdminAPI.Misc;

using AdminAPI.CC.Add;

namespace AdminAPI.Misc.Security
{
    public class AddLoginPaswd : DbModalForm
    {
        private IContainer components;
        public RegexpTextBox textBox1;
        public ComboBox comboBox1;
        private Label label2;
        private Label label1;
        private Button button2;
        private Button button1;
        private CheckBox cbxPasswd;
        private TextBox tbxPasswd;
        private Label label3;

        public string Password
        {
            get { return tbxPasswd.Text; }
        }

        public bool PasswordSet
        {
            // True only when the box is ticked and text was typed; Password returns the text even
            // when the box is unticked.
            get { return cbxPasswd.Checked && tbxPasswd.Text.Length > 0; }
        }

        public AddLoginPaswd(List<CCAddNameTypeItem> items, string caption, string label_tag, int selected_index)
            : base()
        {
            InitializeComponent();
            foreach (CCAddNameEnumItem item in items)
            {
                comboBox1.Items.Add(item);
            }
            this.Tag = caption;
            label1.Tag = label_tag;
            button1.Enabled = false;
            // The preselection is skipped when the index is past the end: index 3 with 2 items
            // leaves nothing selected, so OK stays disabled.
            if (comboBox1.Items.Count > selected_index)
            {
                comboBox1.SelectedIndex = selected_index;
            }
            textBox1.Focus();
        }

        /// <summary>
        /// This handler is also wired to comboBox1 selection changes and tbxPasswd edits.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
	        button1.Enabled = dataFilled();
        }

        public DialogResult ShowDialog(bool error, string text)
        {
            label3.Visible = error;
            textBox1.Text = text;
            // The taller form uncovers label3, which sits at y=144 below the buttons.
            if (error)
            {
                this.Height = 185;
            }
            else
            {
                this.Height = 173;
            }
            return this.ShowDialog();
        }

        private bool dataFilled()
        {
            // With name "x", a type selected and the box ticked but the password empty, this
            // returns false; unticking the box makes it true.
            if (cbxPasswd.Checked)
            {
                return textBox1.Text != "" && comboBox1.SelectedIndex != -1 && tbxPasswd.Text != "";
            }
            else
            {
                return textBox1.Text != "" && comboBox1.SelectedIndex != -1;
            }
        }

        private void cbxPasswd_CheckedChanged(object sender, EventArgs e)
        {
            tbxPasswd.Enabled = cbxPasswd.Checked;
            button1.Enabled = dataFilled();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.textBox1 = new RegexpTextBox();
            this.comboBox1 = new ComboBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.button2 = new Button();
            this.button1 = new Button();
            this.cbxPasswd = new CheckBox();
            this.tbxPasswd = new TextBox();
            this.label3 = new Label();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.CheckOnKeyPress = false;
            this.textBox1.Location = new Point(71, 6);
            this.textBox1.Name = "textBox1";
            this.textBox1.Regexp = "";
            this.textBox1.Size = new Size(250, 20);
            this.textBox1.TabIndex = 9;
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(71, 41);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(256, 21);
            this.comboBox1.TabIndex = 10;
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.textBox1_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Size = new Size(25, 13);
            this.label2.TabIndex = 14;
            this.label2.Tag = "COMMON_TYPE";
            this.label2.Text = "Typ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(38, 13);
            this.label1.TabIndex = 13;
            this.label1.Tag = "COMMON_TITLE";
            this.label1.Text = "Jméno";
            // 
            // button2
            // 
            this.button2.DialogResult = DialogResult.Cancel;
            this.button2.Location = new Point(252, 114);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 12;
            this.button2.Tag = "COMMON_CANCEL";
            this.button2.Text = "Zrušit";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.DialogResult = DialogResult.OK;
            this.button1.Location = new Point(15, 114);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 11;
            this.button1.Tag = "COMMON_OK";
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // cbxPasswd
            // 
            this.cbxPasswd.AutoSize = true;
            this.cbxPasswd.Location = new Point(12, 81);
            this.cbxPasswd.Name = "cbxPasswd";
            this.cbxPasswd.Size = new Size(53, 17);
            this.cbxPasswd.TabIndex = 17;
            this.cbxPasswd.Tag = "COMMON_PASSW";
            this.cbxPasswd.Text = "Heslo";
            this.cbxPasswd.UseVisualStyleBackColor = true;
            this.cbxPasswd.CheckedChanged += new EventHandler(this.cbxPasswd_CheckedChanged);
            // 
            // tbxPasswd
            // 
            this.tbxPasswd.Enabled = false;
            this.tbxPasswd.Location = new Point(109, 78);
            this.tbxPasswd.Name = "tbxPasswd";
            this.tbxPasswd.Size = new Size(212, 20);
            this.tbxPasswd.TabIndex = 18;
            this.tbxPasswd.TextChanged += new EventHandler(this.textBox1_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.Red;
            this.label3.Location = new Point(12, 144);
            this.label3.Name = "label3";
            this.label3.Size = new Size(125, 13);
            this.label3.TabIndex = 19;
            this.label3.Tag = "COMMON_TITLE_EXIST";
            this.label3.Text = "Zadaný název již existuje";
            // 
            // AddLoginPaswd
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.button2;
            this.ClientSize = new Size(333, 160);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbxPasswd);
            this.Controls.Add(this.cbxPasswd);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Name = "AddLoginPaswd";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "AddLoginPaswd";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
