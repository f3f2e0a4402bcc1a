/*
 * Dialog for entering an IPv4 address range. OK sets DialogResult only after NetDhcp.ValidateRange
 * accepts both fields, and Min and Max read or write each field as a number, converting through
 * uint.
 */
using System;
using System.Windows.Forms;

namespace AdminAPI.Net
{
    public partial class NetDhcpRange : Wrapper.DbModalForm
    {
        public NetDhcpRange()
        {
            InitializeComponent();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            if (!NetDhcp.ValidateRange(ipAddrMin, ipAddrMax))
            {
                return;
            }
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        public decimal Min
        {
            get
            {
                uint value;
                NetDhcp.TryParseIpAddr(ipAddrMin.Text, out value);
                return value;
            }
            set
            {
                // The decimal-to-uint cast drops any fraction and throws OverflowException for
                // values outside 0 to uint.MaxValue; Max behaves the same way.
                ipAddrMin.Text = NetDhcp.FormatIpAddr((uint)value);
            }
        }

        public decimal Max
        {
            get
            {
                uint value;
                NetDhcp.TryParseIpAddr(ipAddrMax.Text, out value);
                return value;
            }
            set
            {
                ipAddrMax.Text = NetDhcp.FormatIpAddr((uint)value);
            }
        }
    }
}
