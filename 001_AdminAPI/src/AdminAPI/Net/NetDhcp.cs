/*
 * A view that places a subnet list beside an options panel, along with static helpers that move
 * IPv4 addresses between three forms: a uint with the first octet in the top byte, four bytes in
 * an array, and dotted text. The validators parse an IpAddress control's text. On bad input they
 * show a localized message box, move focus to that control and return false. NetDhcpOption
 * subclasses wrap one option DataRow: column 2 holds the tag, column 3 a single address stored as
 * decimal, and column 5 an optional byte list. Each subclass formats that value and opens a dialog
 * to create or edit it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using Wrapper;
using CommonUtils;

namespace AdminAPI.Net
{
    public class NetDhcp :
        DbBasicView
    {
        public NetDhcp()
        {
            InitializeComponent();
            // This call must come after InitializeComponent, because that method assigns both
            // subnetList and options. Before it, both fields are null.
            subnetList.AddChildView( options );
        }

        public static string FormatIpAddr(uint addr )
        {
            return String.Format( "{0}.{1}.{2}.{3}",
                addr >> 24 & 0xff,
                addr >> 16 & 0xff,
                addr >> 8 & 0xff,
                addr & 0xff );
        }

        public static string FormatIpAddr( byte[] list, int index )
        {
            return String.Format("{0}.{1}.{2}.{3}",
                list[index],
                list[index+1],
                list[index+2],
                list[index+3] );
        }

        /// <summary>
        /// Reads the array four bytes at a time and joins the groups with ", ". For example, 8
        /// bytes give "a.b.c.d, e.f.g.h". Trailing bytes beyond a multiple of four are ignored, and
        /// an empty array yields "".
        /// </summary>
        public static string FormatIpAddrList( byte[] list )
        {
            StringBuilder sb = new StringBuilder(64);

            for( int i = 0; (list.Length - i) >= 4; i += 4 )
            {
                if (i > 0)
                {
                    sb.Append(", ");
                }

                sb.Append(list[i]);
                sb.Append('.');
                sb.Append(list[i + 1]);
                sb.Append('.');
                sb.Append(list[i + 2]);
                sb.Append('.');
                sb.Append(list[i + 3]);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Empty segments are dropped before counting, so the text must yield exactly four
        /// non-empty parts, each parsing to 0..255. On any failure addr is left at 0, which the
        /// validators below then reject.
        /// </summary>
        public static bool TryParseIpAddr(string str, out uint addr)
        {
            string[] parts = str.Split(new char[]{'.'}, StringSplitOptions.RemoveEmptyEntries);

            addr = 0;

            if( parts.Length != 4 )
            {
                return false;
            }

            int a, b, c, d;

            if( !int.TryParse( parts[0], out a ) || a < 0 || a > 255  )
            {
                return false;
            }

            if( !int.TryParse( parts[1], out b ) || b < 0 || b > 255 )
            {
                return false;
            }

            if( !int.TryParse( parts[2], out c ) || c < 0 || c > 255 )
            {
                return false;
            }

            if( !int.TryParse( parts[3], out d ) || d < 0 || d > 255 )
            {
                return false;
            }

            // The shifts run on int, so an octet of 128 or more makes the value negative (192 <<
            // 24 is negative). The uint cast keeps the same bits, giving 0xC0000000.
            addr = (uint)( a << 24 | b << 16 | c << 8 | d );

            return true;
        }

        /// <summary>
        /// Writes the four octets in order at index..index+3, so the array needs four bytes of room
        /// from index.
        /// </summary>
        public static bool TryParseIpAddr(string str, byte[] addr, int index )
        {
            string[] parts = str.Split(new char[]{'.'}, StringSplitOptions.RemoveEmptyEntries);

            addr[index] = 0;
            addr[index+1] = 0;
            addr[index+2] = 0;
            addr[index+3] = 0;

            if( parts.Length != 4 )
            {
                return false;
            }

            int a, b, c, d;

            if( !int.TryParse( parts[0], out a ) || a < 0 || a > 255  )
            {
                return false;
            }

            if( !int.TryParse( parts[1], out b ) || b < 0 || b > 255 )
            {
                return false;
            }

            if( !int.TryParse( parts[2], out c ) || c < 0 || c > 255 )
            {
                return false;
            }

            if( !int.TryParse( parts[3], out d ) || d < 0 || d > 255 )
            {
                return false;
            }

            addr[index] = (byte)a;
            addr[index+1] = (byte)b;
            addr[index+2] = (byte)c;
            addr[index+3] = (byte)d;

            return true;
        }

        public static bool ValidateIpAddr(uint addr, Control ctrl )
        {
            if( addr > 0 && addr < uint.MaxValue )
            {
                return true;
            }

            MessageBox.Show(
                National.GetText("DHCP_NO_IP_ADDR"),
                National.GetText("DHCP_INPUT_ERROR"), 
                MessageBoxButtons.OK,
                MessageBoxIcon.Exclamation );

            ctrl.Focus();

            return false;
        }

        /// <summary>
        /// The parse result is ignored. Text that does not parse leaves addr at 0, which then fails
        /// the check.
        /// </summary>
        public static bool ValidateIpAddr(IpAddress ctrl)
        {
            uint addr;

            TryParseIpAddr(ctrl.Text, out addr);
            return ValidateIpAddr(addr,ctrl);
        }

        /// <summary>
        /// Checks min, then max, then their order, and stops at the first failure. That way at most
        /// one message box appears.
        /// </summary>
        public static bool ValidateRange(IpAddress ctrlMin, IpAddress ctrlMax)
        {
            uint max;
            uint min;

            TryParseIpAddr(ctrlMin.Text, out min);
            TryParseIpAddr(ctrlMax.Text, out max);

            if (!ValidateIpAddr(min, ctrlMin))
            {
                return false;
            }

            if (!ValidateIpAddr(max, ctrlMax))
            {
                return false;
            }

            if (min > max)
            {
                MessageBox.Show(
                    National.GetText("DHCP_INVALID_RANGE"),
                    National.GetText("DHCP_INPUT_ERROR"), 
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation );

                ctrlMin.Focus();

                return false;
            }

            return true;
        }

        /// <summary>
        /// Accepts a mask only if it has 1 to 31 leading one bits followed only by zeros.
        /// </summary>
        public static bool ValidateNetMask(IpAddress ctrl)
        {
            int bit = 32;
            uint mask = 0x80000000;
            uint addr;

            TryParseIpAddr(ctrl.Text, out addr );

            // Counts leading ones from the top bit. When the loop stops, bit is the number of
            // positions not yet checked, and mask points at the first zero bit.
            while (bit > 0)
            {
                if ((addr & mask) == 0)
                {
                    break;
                }

                bit--;
                mask >>= 1;
            }

            // A value of 0 stops at once with bit still 32, so it skips this block and is
            // rejected. An all-ones value runs bit down to 0, then the decrement makes it -1, so
            // it is rejected too.
            if (bit < 32)
            {
                mask >>= 1;
                bit--;

                while (bit > 0)
                {
                    if ((addr & mask) != 0)
                    {
                        break;
                    }

                    bit--;
                    mask >>= 1; 
                }

                if (bit == 0)
                {
                    return true;
                }
            }

            MessageBox.Show(
                    National.GetText("DHCP_NO_NET_MASK"),
                    National.GetText("DHCP_INPUT_ERROR"), 
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation );

                ctrl.Focus();

                return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.subnetList = new NetDhcpSubnetList();
            this.options = new NetDhcpOptions();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.label4);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(620, 404);
            this.splitContainer1.SplitterDistance = 55;
            this.splitContainer1.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(3, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 13);
            this.label4.TabIndex = 9;
            this.label4.Tag = "DHCP_ATTENTION";
            this.label4.Text = "Upozornění:";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Location = new System.Drawing.Point(3, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(614, 2);
            this.label3.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(86, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(320, 28);
            this.label2.TabIndex = 7;
            this.label2.Tag = "DHCP_ATTENTION_TEXT";
            this.label2.Text = "DHCP server přiděluje IP adresy a další parametry pouze SIP terminálům se zadano" +
                "u MAC adresou.";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.subnetList);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.options);
            this.splitContainer2.Size = new System.Drawing.Size(620, 345);
            this.splitContainer2.SplitterDistance = 206;
            this.splitContainer2.TabIndex = 0;
            // 
            // subnetList
            // 
            this.subnetList.AutoScroll = true;
            this.subnetList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.subnetList.Location = new System.Drawing.Point(0, 0);
            this.subnetList.Name = "subnetList";
            this.subnetList.Size = new System.Drawing.Size(206, 345);
            this.subnetList.TabIndex = 0;
            // 
            // options
            // 
            this.options.AutoScroll = true;
            this.options.Dock = System.Windows.Forms.DockStyle.Fill;
            this.options.Location = new System.Drawing.Point(0, 0);
            this.options.Name = "options";
            this.options.Size = new System.Drawing.Size(410, 345);
            this.options.TabIndex = 0;
            // 
            // NetDhcp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "NetDhcp";
            this.Size = new System.Drawing.Size(620, 404);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        #region Designer variables

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private NetDhcpSubnetList subnetList;
        private NetDhcpOptions options;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;

        #endregion
    }

    /// <summary>
    /// Row must be set before Value or EditValue are used. New needs no row, because it only asks
    /// the user for column values.
    /// </summary>
    abstract class NetDhcpOption
    {
        public DataRow Row { get; set; }
        public string Tag { get; private set; }
        public abstract string Value { get; }

        public NetDhcpOption(string tag)
        {
            Tag = tag;
        }

        /// <summary>
        /// Maps a tag to its subclass: ROUTER gives one address, SUBNET_MASK gives one address
        /// checked as a net mask, and DNS_SERVER gives an address list. Any other tag returns null.
        /// </summary>
        public static NetDhcpOption Create(string tag)
        {
            switch (tag)
            {
                case "ROUTER":
                    return new NetDhcpOptionIpAddr(tag);

                case "SUBNET_MASK":
                    return new NetDhcpOptionIpAddr(tag,true);

                case "DNS_SERVER":
                    return new NetDhcpOptionIpAddrList(tag);

                default:
                    return null;
            }
        }

        /// <summary>
        /// row[2] must hold the tag as a string. For an unknown tag it returns null and leaves the
        /// row unwrapped.
        /// </summary>
        public static NetDhcpOption Create(DataRow row)
        {
            NetDhcpOption opt = NetDhcpOption.Create((string)row[2]);

            if (opt != null)
            {
                opt.Row = row;
            }

            return opt;
        }

        /// <summary>
        /// If the tag is unknown or the user cancels the dialog, the method returns before Begin.
        /// In that case nothing is inserted and onDone is never handed to the accessor.
        /// </summary>
        public static void Create(DbAccessor accessor, object subnetId, string tag, WrapperVoidDel onDone )
        {
            NetDhcpOption opt = Create(tag);

            if (opt == null)
            {
                return;
            }

            DbColFill[] fill = opt.New();

            if (fill == null)
            {
                return;
            }

            // The Tag column goes first, followed by the value columns New returned.
            DbColFill[] list = new DbColFill[fill.Length + 1];

            list[0] = new DbColFill("Tag", tag );
            fill.CopyTo(list, 1);

            // Begin, Insert and End run in this order around the single insert into DHCP_OPTIONS
            // for subnetId.
            accessor.Begin(onDone);

            accessor.Insert("DHCP_OPTIONS", subnetId.ToString(), list);

            accessor.End();
        }

        public abstract DbColFill[] New();
        public abstract void EditValue();
    }

    class NetDhcpOptionIpAddr : NetDhcpOption
    {
        private bool m_IsNetMask;

        public NetDhcpOptionIpAddr(string tag)
            : base(tag)
        {
            m_IsNetMask = false;
        }

        public NetDhcpOptionIpAddr(string tag, bool isNetMask)
            : base(tag)
        {
            m_IsNetMask = isNetMask;
        }

        /// <summary>
        /// Row[3] must hold a boxed decimal, because the unboxing cast fails on any other type.
        /// </summary>
        public override string Value
        {
            get
            {
                return NetDhcp.FormatIpAddr((UInt32)(decimal)Row[3]);
            }
        }

        public override DbColFill[] New()
        {
            NetDhcpOptionDlgIpAddr dlg = new NetDhcpOptionDlgIpAddr();

            dlg.IsNetMask = m_IsNetMask;

            // Only an OK result produces a fill, and its only column is ValueInt.
            if (dlg.ShowDialog(Tag))
            {
                DbColFill[] fill = new DbColFill[1];

                fill[0] = new DbColFill("ValueInt", dlg.Value);

                return fill;
            }

            return null;
        }

        public override void EditValue()
        {
            NetDhcpOptionDlgIpAddr dlg = new NetDhcpOptionDlgIpAddr();

            dlg.IsNetMask = m_IsNetMask;
            dlg.Value = (decimal)Row[3];

            if (dlg.ShowDialog(Tag))
            {
                // The new value is written between BeginEdit and EndEdit. Cancel leaves the row
                // untouched.
                Row.BeginEdit();
                Row[3] = dlg.Value;
                Row.EndEdit();
            }
        }
    }

    class NetDhcpOptionIpAddrList : NetDhcpOption
    {
        public NetDhcpOptionIpAddrList(string tag)
            : base(tag)
        {

        }

        public override string Value
        {
            get
            {
                // If column 5 is not a byte array (for example DBNull) or holds fewer than four
                // bytes, the value comes from the single address in Row[3].
                byte[] val = Row[5] as byte[];

                if (val == null || val.Length < 4)
                {
                    return NetDhcp.FormatIpAddr((UInt32)(decimal)Row[3]);
                }

                return NetDhcp.FormatIpAddrList(val); 
            }
        }

        public override DbColFill[] New()
        {
            NetDhcpOptionDlgIpAddrList dlg = new NetDhcpOptionDlgIpAddrList();

            if (dlg.ShowDialog(Tag))
            {
                // ValueBin is written only when the dialog holds more than one address. Otherwise
                // only ValueInt is stored.
                if (dlg.Count > 1)
                {
                    DbColFill[] fill = new DbColFill[2];

                    fill[0] = new DbColFill("ValueInt", dlg.Value);
                    fill[1] = new DbColFill("ValueBin", dlg.List);

                    return fill;
                }

                DbColFill[] fill1 = new DbColFill[1];

                fill1[0] = new DbColFill("ValueInt", dlg.Value);

                return fill1;
            }

            return null;
        }

        public override void EditValue()
        {
            NetDhcpOptionDlgIpAddrList dlg = new NetDhcpOptionDlgIpAddrList();

            byte[] val = Row[5] as byte[];

            if (val == null || val.Length < 4)
            {
                dlg.Value = (decimal)Row[3];
            }
            else
            {
                dlg.List = val;
            }

            if (dlg.ShowDialog(Tag))
            {
                Row.BeginEdit();
                Row[3] = dlg.Value;
                // An empty array is shorter than four bytes, so with a single address Value and
                // the next EditValue fall back to Row[3].
                Row[5] = dlg.Count > 1 ? dlg.List : new byte[0];
                Row.EndEdit();
            }
        }
    }
}
