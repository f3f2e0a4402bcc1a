/*
 * Dialogs that edit parts of a complex router record. ComplexRoutersSection shows, as name and
 * value lines, every column of the selected grid row whose name starts with one of its prefixes,
 * and writes changed values back into that DataRow on OK; ComplexRoutersCmp and
 * ComplexRoutersChange only fix the title tag and the prefixes. ComplexRoutersText is a one-box
 * dialog whose subclasses expose the box as m_EditedFormat or m_EditedPrefix, so the caller sets
 * the text, calls ShowDialog and reads it back when the result is OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Wrapper;
using CommonUtils;

namespace AdminAPI.CC.ComplexRouters
{
    /// <summary>
    /// Edits the compare (or change) columns of the complex router record selected in the
    /// ComplexRouterProp handed over by SetParameter: one line per column of the section, written
    /// back to the record on OK.
    /// </summary>
    public class ComplexRoutersSection : DbModalForm
    {
        /// <summary>
        /// Column name prefixes; a column is shown when its name starts with any of them.
        /// </summary>
        protected string[] m_Prefixes;
        /// <summary>
        /// The record being edited, taken from the property view's grid on Load; it stays null when
        /// nothing is selected, and OK then writes nothing.
        /// </summary>
        protected DataRow m_Row;
        private DataGridView dataGridView1;
        private Button buttonOk;
        private Button buttonCancel;

        public ComplexRoutersSection(string text_tag, params string[] prefixes)
        {
            m_Prefixes = prefixes;
            this.dataGridView1 = new DataGridView();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.dataGridView1.Dock = DockStyle.Top;
            this.dataGridView1.Height = 260;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Columns.Add("Column", National.GetText("COMMON_NAME"));
            this.dataGridView1.Columns.Add("Value", National.GetText("COMMON_VALUE"));
            // The name column is read only so each line keeps pointing at its own DataRow column.
            this.dataGridView1.Columns[0].ReadOnly = true;
            this.dataGridView1.Columns[0].Width = 180;
            this.dataGridView1.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.buttonOk.Location = new Point(236, 268);
            this.buttonOk.Size = new Size(75, 23);
            this.buttonOk.Tag = "COMMON_OK";
            this.buttonOk.Text = "OK";
            // OK has no DialogResult of its own: buttonOk_Click sets it only after the values are
            // written, so a bad value keeps the dialog open.
            this.buttonOk.Click += new EventHandler(buttonOk_Click);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(317, 268);
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.Tag = "COMMON_CANCEL";
            this.buttonCancel.Text = "Cancel";
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(400, 300);
            this.Controls.AddRange(new Control[] { this.dataGridView1, this.buttonOk, this.buttonCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Tag = text_tag;
            this.Load += new EventHandler(ComplexRoutersSection_Load);
            National.SetTexts(this);
        }

        void ComplexRoutersSection_Load(object sender, EventArgs e)
        {
            // m_Par has to be a ComplexRouterProp with a grid; otherwise the dialog opens with no
            // lines.
            ComplexRouterProp prop = m_Par as ComplexRouterProp;
            if (prop == null || prop.m_Grid == null)
                return;
            m_Row = prop.m_Grid.m_Grid.GetSelectedRow();
            if (m_Row == null)
                return;
            // Columns are visited in table order, and the inner break adds each column once even
            // if several prefixes match; a column named pCmpX matches pCmp but not Cmp, which is
            // why both prefixes are passed.
            foreach (DataColumn column in m_Row.Table.Columns)
                foreach (string prefix in m_Prefixes)
                    if (column.ColumnName.StartsWith(prefix))
                    {
                        // DBNull converts to an empty string here, so a null column shows as an
                        // empty value.
                        dataGridView1.Rows.Add(column.ColumnName, m_Row[column].ToString());
                        break;
                    }
        }

        /// <summary>
        /// Values the column type cannot take are refused with a message and nothing is written.
        /// </summary>
        void buttonOk_Click(object sender, EventArgs e)
        {
            if (m_Row != null)
            {
                m_Row.BeginEdit();
                try
                {
                    foreach (DataGridViewRow line in dataGridView1.Rows)
                    {
                        string column = (string)line.Cells[0].Value;
                        string value = line.Cells[1].Value == null ? "" : line.Cells[1].Value.ToString();
                        // Only changed cells are assigned, so an untouched null column, shown as
                        // an empty string, stays null; a cell whose value is null also counts as
                        // an empty string.
                        if (m_Row[column].ToString() != value)
                            m_Row[column] = value;
                    }
                }
                catch (Exception)
                {
                    // A failed assignment undoes every edit made in this pass through CancelEdit,
                    // so the row keeps its earlier values.
                    m_Row.CancelEdit();
                    new DbMessageBox("COMMON_BAD_VALUE", "COMMON_ERROR", true).ShowDialog();
                    return;
                }
                m_Row.EndEdit();
            }
            DialogResult = DialogResult.OK;
        }
    }

    public class ComplexRoutersCmp : ComplexRoutersSection
    {
        public ComplexRoutersCmp() : base("COMPLEX_ROUTERS_CMP", "Cmp", "pCmp") { }
    }

    public class ComplexRoutersChange : ComplexRoutersSection
    {
        public ComplexRoutersChange() : base("COMPLEX_ROUTERS_CHANGE", "Change", "pChange") { }
    }

    /// <summary>
    /// Edits one text (a format or a prefix expression) of a complex router record; the caller
    /// reads the edited text back on OK.
    /// </summary>
    public class ComplexRoutersText : Form
    {
        public ComplexRouterInfoType m_InfoType;
        protected TextBox textBox1;
        private Button buttonOk;
        private Button buttonCancel;

        public ComplexRoutersText(string text_tag)
        {
            this.textBox1 = new TextBox();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.textBox1.Location = new Point(12, 12);
            this.textBox1.Size = new Size(300, 20);
            // OK closes the dialog with DialogResult.OK directly, and as AcceptButton also on
            // Enter; the text is not checked here.
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Location = new Point(156, 44);
            this.buttonOk.Size = new Size(75, 23);
            this.buttonOk.Tag = "COMMON_OK";
            this.buttonOk.Text = "OK";
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(237, 44);
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.Tag = "COMMON_CANCEL";
            this.buttonCancel.Text = "Cancel";
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(324, 78);
            this.Controls.AddRange(new Control[] { this.textBox1, this.buttonOk, this.buttonCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Tag = text_tag;
            National.SetTexts(this);
        }
    }

    public class ComplexRoutersFormat : ComplexRoutersText
    {
        public ComplexRoutersFormat() : base("COMPLEX_ROUTERS_FORMAT") { }

        /// <summary>
        /// Passes straight through to the text box, so it can be set before ShowDialog and read
        /// after it.
        /// </summary>
        public string m_EditedFormat
        {
            get { return textBox1.Text; }
            set { textBox1.Text = value; }
        }
    }

    public class ComplexRoutersPrefix : ComplexRoutersText
    {
        public ComplexRoutersPrefix() : base("COMPLEX_ROUTERS_PREFIX") { }

        public string m_EditedPrefix
        {
            get { return textBox1.Text; }
            set { textBox1.Text = value; }
        }
    }
}
