/*
 * Shows and edits an address cell stored as a 20-byte array whose first byte is 4, whose bytes 1–3
 * are zero, and whose bytes 4–7 hold the four parts in reverse order. Get and the static
 * GetIpAddress turn that array into dotted text. BeginEdit loads it into the grid's IpAddress
 * editor, and EndEdit writes the edited value back as a new array.
 */
using System.Data;
using System.Windows.Forms;
using System.Text;

namespace CommonUtils
{
	public class FastDataGridIpAddr : FastDataGridItem
	{
		public override string Get (DataRow row, bool edit)
		{
            // Example: bytes 4–7 of 1, 0, 168, 192 read as 192.168.0.1. Any other length, flag or
            // nonzero byte among 1–3, or a column position of -1, yields __invalid.
            if (ColumnPos != -1)
            {
                byte [] bid = row [ColumnPos] as byte [];
                if (bid != null &&
                    bid.Length == 20 &&
                    bid [1] == 0 &&
                    bid [2] == 0 &&
                    bid [3] == 0)
                {
                    StringBuilder sb = new StringBuilder (20);
                    byte flag = bid [0];
                    if (flag == 4)
                    {
                        sb.Append (bid [7]);
                        sb.Append ('.');
                        sb.Append (bid [6]);
                        sb.Append ('.');
                        sb.Append (bid [5]);
                        sb.Append ('.');
                        sb.Append (bid [4]);
                        return sb.ToString ();
                    }
                }
            }
            return "__invalid";
		}

        public override void EndEdit (DataRow row)
        {
            if (Grid == null || ColumnPos == -1)
                return;
            // get address
            IpAddress addr = Grid.GetIpAddress ();
            // Fresh array: bytes 1–3 and 8–19 stay zero, so anything else the cell held is
            // dropped.
            byte [] bid = new byte [20];
            byte [] baddr = addr.GetAddressBytes ();
            bid [0] = 4;
            bid [4] = baddr [3];
            bid [5] = baddr [2];
            bid [6] = baddr [1];
            bid [7] = baddr [0];
            row [ColumnPos] = bid;
            EditDone (bid, row);
        }

        public override bool BeginEdit (DataRow row)
        {
            if (Grid == null || ColumnPos == -1)
                return false;
            IpAddress addr = Grid.GetIpAddress ();
            byte [] baddr = new byte [4];
            // Direct cast, unlike Get, so the cell must hold a byte array here.
            byte [] bid = (byte [])row [ColumnPos];
            baddr [0] = bid [7];
            baddr [1] = bid [6];
            baddr [2] = bid [5];
            baddr [3] = bid [4];
            addr.SetAddressBytes (baddr);
            Grid.SetIpAddress ();
            return true;
        }

        /// <summary>
        /// Same decoding as Get, except that a well-formed array with a first byte other than 4
        /// yields an empty string rather than __invalid.
        /// </summary>
        public static string GetIpAddress(byte[] addr)
        {
            if (addr != null &&
                addr.Length == 20 &&
                addr[1] == 0 &&
                addr[2] == 0 &&
                addr[3] == 0)
            {
                StringBuilder sb = new StringBuilder(20);
                byte flag = addr[0];
                if (flag == 4)
                {
                    sb.Append(addr[7]);
                    sb.Append('.');
                    sb.Append(addr[6]);
                    sb.Append('.');
                    sb.Append(addr[5]);
                    sb.Append('.');
                    sb.Append(addr[4]);
                    return sb.ToString();
                }
                else
                    return sb.ToString();
            }
            return "__invalid";
        }
	}
}
