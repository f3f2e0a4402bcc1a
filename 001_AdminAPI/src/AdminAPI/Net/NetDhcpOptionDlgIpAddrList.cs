/*
 * Dialog that edits a list of one to four IPv4 addresses. The first field is always used, and each
 * further field counts only while its checkbox is ticked. Callers load it through List (addresses
 * packed as 4-byte groups) or through Value (the first address as a number), and read Count or
 * List back afterwards. The checkbox handlers tie each optional field's Enabled state to its box.
 * The OK handler sets DialogResult to OK only after every used field passes
 * NetDhcp.ValidateIpAddr.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AdminAPI.Net
{
    public partial class NetDhcpOptionDlgIpAddrList : NetDhcpOptionDlg
    {
        public NetDhcpOptionDlgIpAddrList()
        {
            InitializeComponent();
        }

        public int Count
        {
            get
            {
                // Starts at 1 because the first address has no checkbox and is always counted; for
                // example, with boxes 2 and 4 ticked the result is 3.
                int count = 1;
                if (chIpAddr2.Checked)
                {
                    ++count;
                }
                if (chIpAddr3.Checked)
                {
                    ++count;
                }
                if (chIpAddr4.Checked)
                {
                    ++count;
                }
                return count;
            }
        }

        public decimal Value
        {
            get
            {
                uint value;
                // Only the first field is parsed, so the optional fields never affect Value.
                NetDhcp.TryParseIpAddr(ipAddr1.Text, out value);
                return value;
            }
            set
            {
                // The explicit decimal-to-uint cast drops any fraction and throws
                // OverflowException for values below 0 or above uint.MaxValue.
                ipAddr1.Text = NetDhcp.FormatIpAddr((uint)value);
            }
        }

        public byte[] List
        {
            get
            {
                int i;
                // The buffer holds 4 bytes per used address, and ticked fields are packed with no
                // gaps. With only box 3 ticked, Count is 2, so field 1 fills bytes 0-3 and field 3
                // fills bytes 4-7.
                byte[] value = new byte[4 * Count];
                i = 0;
                NetDhcp.TryParseIpAddr(ipAddr1.Text, value, i);
                i += 4;
                if (chIpAddr2.Checked)
                {
                    NetDhcp.TryParseIpAddr(ipAddr2.Text, value, i);
                    i += 4;
                }
                if (chIpAddr3.Checked)
                {
                    NetDhcp.TryParseIpAddr(ipAddr3.Text, value, i);
                    i += 4;
                }
                if (chIpAddr4.Checked)
                {
                    NetDhcp.TryParseIpAddr(ipAddr4.Text, value, i);
                    i += 4;
                }
                return value;
            }
            set
            {
                // Ticking a box fires its CheckedChanged handler, which enables the matching
                // field. A length of 10 ticks only box 2, and bytes past the last full 4-byte
                // group are ignored. A length below 4 clears every box and leaves field 1
                // unchanged.
                chIpAddr2.Checked = (value.Length >= 8);
                chIpAddr3.Checked = (value.Length >= 12);
                chIpAddr4.Checked = (value.Length >= 16);
                if (value.Length >= 4)
                {
                    ipAddr1.Text = NetDhcp.FormatIpAddr(value, 0);
                }
                if (chIpAddr2.Checked)
                {
                    ipAddr2.Text = NetDhcp.FormatIpAddr(value, 4);
                }
                if (chIpAddr3.Checked)
                {
                    ipAddr3.Text = NetDhcp.FormatIpAddr(value, 8);
                }
                if (chIpAddr4.Checked)
                {
                    ipAddr4.Text = NetDhcp.FormatIpAddr(value, 12);
                }
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Fields are checked in order and the method stops at the first failure, leaving
            // DialogResult unset so the dialog stays open; unticked fields are not validated.
            if (!NetDhcp.ValidateIpAddr(ipAddr1))
            {
                return;
            }
            if (chIpAddr2.Checked && !NetDhcp.ValidateIpAddr(ipAddr2))
            {
                return;
            }
            if (chIpAddr3.Checked && !NetDhcp.ValidateIpAddr(ipAddr3))
            {
                return;
            }
            if (chIpAddr4.Checked && !NetDhcp.ValidateIpAddr(ipAddr4))
            {
                return;
            }
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void chIpAddr2_CheckedChanged(object sender, EventArgs e)
        {
            // An unticked field is disabled and left out of Count and List, but its text is kept
            // for when it is ticked again.
            ipAddr2.Enabled = chIpAddr2.Checked;
        }

        private void chIpAddr3_CheckedChanged(object sender, EventArgs e)
        {
            ipAddr3.Enabled = chIpAddr3.Checked;
        }

        private void chIpAddr4_CheckedChanged(object sender, EventArgs e)
        {
            ipAddr4.Enabled = chIpAddr4.Checked;
        }
    }
}
