/*
 * Shows an integer column as uppercase hexadecimal and reads edited hex text back as an unsigned
 * 64-bit number, which is stored as its decimal text.
 */
using System;
using System.Globalization;
using System.Data;

namespace CommonUtils
{
	public class FastDataGridNumberHex : FastDataGridItem
	{
		public FastDataGridNumberHex()
		{
		}

        public override string Get( DataRow row, bool edit )
        {
            if( ColumnPos != -1 )
            {
                if( row[ColumnPos] is Decimal )
                {
                    Decimal bval = (Decimal)row[ColumnPos];

                    // Decimal values outside the long range are clamped first, because the cast to
                    // long would otherwise throw OverflowException.
                    if( bval < long.MinValue )
                        bval = long.MinValue;
                    else if( bval > long.MaxValue )
                        bval = long.MaxValue;

                    return string.Format( "{0:X}", (long)bval );
                }
                else
                {
                    // Other values go straight to the X format; a negative long such as -1 shows
                    // as sixteen F digits, its two's complement.
                    return string.Format( "{0:X}", row[ColumnPos] );
                }
            }
            else
            {
                return "invalid";
            }
        }

        public override void EndEdit( DataRow row )
        {
            if( ColumnPos != -1 )
            {
                object old = row[ColumnPos];
                try
                {
                    // Example: "FF" parses to 255, and the string "255" is assigned for the row to
                    // convert to the column's type.
                    string val = UInt64.Parse( Grid.textBox1.Text, NumberStyles.AllowHexSpecifier ).ToString();
                    row[ColumnPos] = val;

                    EditDone( row[ColumnPos] );
                }
                catch
                {
                    // On failure the previous value is put back and no UserValueChanged event is
                    // raised.
                    row[ColumnPos] = old;
                }
            }
        }
    }
}
