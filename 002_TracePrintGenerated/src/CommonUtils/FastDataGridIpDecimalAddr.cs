/*
 * Shows an address stored in a decimal cell as dotted text, and converts such text back to a
 * decimal, packing the first part into the highest byte.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text;

namespace CommonUtils
{
    public class FastDataGridIpDecimalAddr : FastDataGridItem
    {
        public override string Get(DataRow row, bool edit)
        {
            if (ColumnPos != -1 && row[ColumnPos] is decimal)
            {
                decimal dipaddr = (decimal)row[ColumnPos];
                // The decimal-to-uint conversion drops any fraction and throws OverflowException
                // outside 0–4294967295.
                uint ipaddr = (uint)dipaddr;
                return GetIp(ipaddr);
            }
            return "__invalid";
        }

        /// <summary>
        /// Example: 3232235521 gives 192, 168, 0, 1 from its bytes high to low, that is
        /// 192.168.0.1.
        /// </summary>
        public static string GetIp(uint iaddr)
        {
            StringBuilder sb = new StringBuilder(20);
            sb.Append((((uint)(iaddr & (uint)0xff000000)) >> 24).ToString());
            sb.Append('.');
            sb.Append((((uint)(iaddr & (uint)0x00ff0000)) >> 16).ToString());
            sb.Append('.');
            sb.Append((((uint)(iaddr & (uint)0x0000ff00)) >> 8).ToString());
            sb.Append('.');
            sb.Append(((uint)(iaddr & (uint)0x000000ff)).ToString());
            return sb.ToString();
        }

        public static decimal GetIp(string saddr)
        {
            if (!String.IsNullOrEmpty(saddr))
            {
                string[] o = saddr.Split(new char[] { '.' });
                if (o.Length == 4)
                {
                    uint o1 = UInt32.Parse(o[0]);
                    uint o2 = UInt32.Parse(o[1]);
                    uint o3 = UInt32.Parse(o[2]);
                    uint o4 = UInt32.Parse(o[3]);
                    o1 <<= 24;
                    o2 <<= 16;
                    o3 <<= 8;
                    return (decimal)(o1 | o2 | o3 | o4);
                }
            }
            return (decimal)((long)-1);
        }
    }
}
