/*
 * Ties a button to month flags stored as boolean columns of a data parameter, one column per
 * DB_BACKUP_MONTHS bit-field item, each named column + "_" + item name. A click packs the first
 * row's flags into a mask at each item's Lsb and opens DbBackupMonthSelector with it. On OK, the
 * returned mask is unpacked back into the same columns.
 */
using System.Data;
using System.Windows.Forms;

namespace AdminAPI.Misc.DbBackup {
    public class AssignMonthSelector: Wrapper.DbAssignCommon {
        public AssignMonthSelector(Wrapper.DbBasicView view, Button button, int par, string column)
            : base(view) {

            m_Button = button;
            m_Par = par;
            m_Column = column;

            button.Click += OnButtonClick;

            // Registers one boolean parameter per bit-field item, so the row carries a column for
            // each month flag.
            Wrapper.DbBitField bits = m_View.m_Accessor.GetBitFieldByName("DB_BACKUP_MONTHS");
            foreach (Wrapper.DbBitFieldItem item in bits.Items) {
                AddPar(par, false, column + "_" + item.Name, typeof(bool));
            }

            AddControl(button);
        }

        public override void SetData(Wrapper.SetDataEvent e) {
        }

        private void OnButtonClick(object sender, System.EventArgs e) {
            int mask;
            DataRowView row;
            DataView view = GetPar(m_Par);
            Wrapper.DbBitField bits = m_View.m_Accessor.GetBitFieldByName("DB_BACKUP_MONTHS");

            if (view == null || view.Count < 1 || bits == null) {
                return;
            }
            row = view[0];

            mask = 0;
            foreach (Wrapper.DbBitFieldItem item in bits.Items) {
                // Example: true flags on the items with Lsb 0 and 2 give mask 1 | 4 = 5.
                if ((bool) row[m_Column + "_" + item.Name]) {
                    mask |= (1 << item.Lsb);
                }
            }

            DbBackupMonthSelector dlg = new DbBackupMonthSelector(mask);
            if (dlg.ShowDialog() != DialogResult.OK) {
                return;
            }

            mask = dlg.Mask;
            // BeginEdit/EndEdit apply all the flag writes as one edit of the row.
            row.BeginEdit();
            foreach (Wrapper.DbBitFieldItem item in bits.Items) {
                row[m_Column + "_" + item.Name] = ((mask & (1 << item.Lsb)) != 0);
            }
            row.EndEdit();
        }

        private Button m_Button;
        private int m_Par;
        private string m_Column;
    }
}
