/*
 * Modal dialog that edits a 12-bit month mask, where bit i matches m_Months[i] and January is bit
 * 0, and that keeps the last checked month from being cleared.
 */
using System;
using System.Windows.Forms;

namespace AdminAPI.Misc.DbBackup
{
    public partial class DbBackupMonthSelector: Wrapper.DbModalForm {
        public DbBackupMonthSelector(int mask) {
            InitializeComponent();

            // Filled after InitializeComponent creates the boxes and before the loop below,
            // because setting Checked raises cbMonth_CheckedChanged, which reads this array.
            m_Months = new CheckBox[] {
                cbJan, cbFeb, cbMar, cbApr, cbMay, cbJun,
                cbJul, cbAug, cbSep, cbOct, cbNov, cbDec
            };

            for (int i = 0; i < 12; i++) {
                m_Months[i].Checked = ((mask & (1 << i)) != 0);
            }
        }

        public int Mask {
            get {
                int i;
                int mask = 0;

                // Example: January and March checked give 1 | 4 = 5.
                for(i = 0; i < 12; i++) {
                    if(m_Months[i].Checked) {
                        mask |= (1 << i);
                    }
                }

                return mask;
            }
        }

        private void btOK_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.OK;
        }

        private void cbMonth_CheckedChanged(object sender, EventArgs e) {
            int i, ii;
            int count = 0;
            int ord = -1;

            for (ii = 0; ii < 12; ii++) {
                if (m_Months[ii].Checked) {
                    if(count++ == 0) {
                        ord = ii;
                    }
                }
            }

            // With exactly one month checked, only that box is disabled so it can't be unchecked;
            // with none or several checked, every box stays enabled.
            if(count != 1) {
                ord = -1;
            }

            for (i = 0; i < 12; i++) {
                m_Months[i].Enabled = (i != ord);
            }
        }
    }
}
