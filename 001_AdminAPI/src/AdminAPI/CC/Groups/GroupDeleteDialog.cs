/*
 * Asks the user what should happen to the contents of a group that is being deleted: delete them,
 * or move them to another group picked from a combo box. The constructor maps the group kind to a
 * group table, an item table and a column name. Init then asks the accessor to read both tables,
 * with FillCombo passed to Begin as the callback. FillCombo fills the combo with every group
 * outside the deleted group's subtree, and records whether the group has no items and no child
 * groups. Callers read the choice back through GetSelectedGroupId and IsEmpty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.CC.Groups
{
    public class GroupDeleteDialog : DbModalForm
    {
        private DbAccessor m_Accessor;
        private decimal m_DelGroupId;
        /// <summary>
        /// Set by FillCombo; true only when no item row and no group row has m_GroupColumnName
        /// equal to m_DelGroupId.
        /// </summary>
        private bool m_GroupEmpty;
        private string m_GroupTableName;
        private string m_ItemTableName;
        /// <summary>
        /// Names the column in the item table that points to a group; FillCombo and the subgroup
        /// search also use it in the group table as the parent reference.
        /// </summary>
        private string m_GroupColumnName;

        public enum GroupType
        {
            Users,
            Routers,
            ComplexRouters
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.RadioButton rbDelete;
        private System.Windows.Forms.RadioButton rbMove;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label1;

        public GroupDeleteDialog(DbAccessor accessor, decimal delGroupId, GroupType type)
        {
            m_Accessor = accessor;
            m_DelGroupId = delGroupId;

            // Any value outside the three cases leaves the table and column names null.
            switch (type)
            {
                case GroupType.Users:
                    {
                        m_GroupTableName = "CCT_GROUPS";
                        m_ItemTableName = "CCT_USERS";
                        m_GroupColumnName = "GroupId";
                        break;
                    }
                case GroupType.Routers:
                    {
                        m_GroupTableName = "CCT_ROUTERS_GROUPS";
                        m_ItemTableName = "CCT_ROUTERS";
                        m_GroupColumnName = "RouterGroupId";
                        break;
                    }
                case GroupType.ComplexRouters:
                    {
                        m_GroupTableName = "CCT_COMPLEX_ROUTERS_GROUPS";
                        m_ItemTableName = "CCT_COMPLEX_ROUTERS";
                        m_GroupColumnName = "RouterGroupId";
                        break;
                    }
            }

            InitializeComponent();
            this.Init();
        }

        public bool IsEmpty()
        {
            return m_GroupEmpty;
        }

        public void Init()
        {
            if (m_Accessor != null)
            {
                // FillCombo is passed to Begin before the two reads are queued, so it can use the
                // tables loaded between Begin and End.
                m_Accessor.Begin(new WrapperVoidDel(this.FillCombo));
                m_Accessor.ReadColumns(m_GroupTableName, "Name,Id");
                m_Accessor.ReadColumns(m_ItemTableName, "Id," + m_GroupColumnName);
                m_Accessor.End();
            }
        }

        /// <summary>
        /// Returns -1m when "delete" is chosen, otherwise the decimal Id of the chosen group;
        /// "move" is disabled when the combo is empty, so SelectedItem is set whenever it can be
        /// checked.
        /// </summary>
        public object GetSelectedGroupId()
        {
            if (rbDelete.Checked)
                return -1m;
            else
                return ((Item)comboBox1.SelectedItem).Id;
        }

        protected void FillCombo()
        {
            DbDataTable tab = m_Accessor.GetTable(m_GroupTableName);

            // The deleted group and all its descendants are excluded, so items can't be moved into
            // the group being removed or into one of its children.
            ArrayList subgroupIds = GetSubgroupIds(tab);

            DataRow[] rows = tab.Select();
            foreach (DataRow row in rows)
            {
                Item item = new Item(row["Id"], row["Name"]);
                if (!subgroupIds.Contains((decimal)item.Id))
                    comboBox1.Items.Add(item);
            }

            if (comboBox1.Items.Count > 0)
                comboBox1.SelectedIndex = 0;
            else
                rbMove.Enabled = false;

            tab = m_Accessor.GetTable(m_ItemTableName);
            // Rows still assigned to the deleted group.
            rows = tab.Select(m_GroupColumnName + "=" + m_DelGroupId);

            tab = m_Accessor.GetTable(m_GroupTableName);
            // Direct child groups of the deleted group.
            DataRow[] rows1 = tab.Select(m_GroupColumnName + "=" + m_DelGroupId);

            m_GroupEmpty = (rows.Length == 0) && (rows1.Length == 0);
        }

        /// <summary>
        /// Collects the direct children and the group itself, then lets getsubsubids add deeper
        /// levels.
        /// </summary>
        protected ArrayList GetSubgroupIds(DataTable table)
        {
            ArrayList ids = new ArrayList();
            DataRow[] rows = table.Select(m_GroupColumnName + "=" + m_DelGroupId);
            foreach (DataRow row in rows)
            {
                ids.Add(row["Id"]);
            }

            ids.Add(m_DelGroupId);

            ids.AddRange(getsubsubids(table, ids));

            return ids;
        }

        /// <summary>
        /// Builds a filter such as " GroupId=7 OR GroupId=5" from every id found so far and adds
        /// any new matches, repeating until a pass adds nothing. Example: deleting 5, where 7 has
        /// parent 5 and 9 has parent 7, gives [7, 5] at the start, then adds 9, then stops.
        /// </summary>
        private ArrayList getsubsubids(DataTable table, ArrayList ids)
        {
            StringBuilder sb = new StringBuilder();
            bool added = false;
            foreach (object id in ids)
            {
                if (sb.Length > 0)
                    sb.Append(" OR");
                sb.Append(" " + m_GroupColumnName + "=");
                sb.Append(id);
            }

            DataRow[] rows = table.Select(sb.ToString());
            foreach (DataRow row in rows)
            {
                if (!ids.Contains(row["Id"]))
                {
                    added = true;
                    ids.Add(row["Id"]);
                }
            }
            if (!added)
                return ids;

            return getsubsubids(table, ids);
        }

        private void rbMove_CheckedChanged(object sender, EventArgs e)
        {
            // The combo stays disabled (as set in InitializeComponent) unless "move" is checked.
            comboBox1.Enabled = rbMove.Checked;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.rbDelete = new System.Windows.Forms.RadioButton();
            this.rbMove = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Enabled = false;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(140, 48);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(184, 21);
            this.comboBox1.TabIndex = 0;
            // 
            // rbDelete
            // 
            this.rbDelete.AutoSize = true;
            this.rbDelete.Checked = true;
            this.rbDelete.Location = new System.Drawing.Point(12, 26);
            this.rbDelete.Name = "rbDelete";
            this.rbDelete.Size = new System.Drawing.Size(54, 17);
            this.rbDelete.TabIndex = 1;
            this.rbDelete.TabStop = true;
            this.rbDelete.Tag = "GROUPS_DELETE_DIALOG_1";
            this.rbDelete.Text = "delete";
            this.rbDelete.UseVisualStyleBackColor = true;
            // 
            // rbMove
            // 
            this.rbMove.AutoSize = true;
            this.rbMove.Location = new System.Drawing.Point(12, 49);
            this.rbMove.Name = "rbMove";
            this.rbMove.Size = new System.Drawing.Size(51, 17);
            this.rbMove.TabIndex = 2;
            this.rbMove.Tag = "GROUPS_DELETE_DIALOG_2";
            this.rbMove.Text = "move";
            this.rbMove.UseVisualStyleBackColor = true;
            this.rbMove.CheckedChanged += new System.EventHandler(this.rbMove_CheckedChanged);
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(12, 83);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 3;
            this.button1.Tag = "COMMON_OK";
            this.button1.Text = "ok";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(249, 83);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 4;
            this.button2.Tag = "COMMON_CANCEL";
            this.button2.Text = "storno";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 5;
            this.label1.Tag = "GROUPS_DELETE_DIALOG_0";
            this.label1.Text = "co s uzivatelama";
            // 
            // GroupDeleteDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(336, 114);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.rbMove);
            this.Controls.Add(this.rbDelete);
            this.Controls.Add(this.comboBox1);
            this.Name = "GroupDeleteDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "GROUPS_DELETE_DIALOG_3";
            this.Text = "";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Pairs a group Id with its name; the combo shows ToString, so only the name appears.
        /// </summary>
        protected class Item
        {
            public object Id;
            public object Value;

            public Item(object id, object value)
            {
                Id = id;
                Value = value;
            }

            public override string ToString()
            {
                return Value.ToString();
            }
        }
    }

}
