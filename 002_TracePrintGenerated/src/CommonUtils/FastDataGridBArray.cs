/*
 * Shows a byte-array column of a DataRow as uppercase hexadecimal, two digits per byte, and writes
 * edited hex text back into the same row. Get builds both the cell text and the edit-box text,
 * each capped by its own byte limit. EndEdit reads the grid's text box in pairs of digits,
 * rebuilds the array and keeps any bytes past the edit limit as they were. A successful write
 * raises UserValueChanged through EditDone.
 */
using System;
using System.Text;
using System.Data;
using System.ComponentModel;

namespace CommonUtils
{
	public class FastDataGridBArray : FastDataGridItem
	{
        /// <summary>
        /// Changing the view limit repaints the grid through ItemChange(false), which throws if the
        /// grid is painting at that moment.
        /// </summary>
        [DefaultValue( 16 )]
        [Description( "Maximum of bytes in grid" )]
        public int MaxViewBytes
        {
            get
            {
                return _MaxViewBytes;
            }
            set
            {
                _MaxViewBytes = value;
                ItemChange( false );
            }
        }
        internal int _MaxViewBytes = 16;

        [DefaultValue( 16 )]
        [Description( "Maximum of bytes in edit mode" )]
        public int MaxEditBytes
        {
            get
            {
                return _MaxEditBytes;
            }
            // The edit limit is only read when an edit starts or ends, so setting it asks for no
            // repaint.
            set
            {
                _MaxEditBytes = value;
            }
        }
        internal int _MaxEditBytes = 16;
       
        public FastDataGridBArray()
        {
            _MaxViewBytes = 16;
            _MaxEditBytes = 16;
        }

        public override string Get( DataRow row, bool edit )
        {
            if( ColumnPos == -1 )
            {
                return "invalid";
            }
            
            int i;
            int maxbytes = 16;

            if( edit )
            {
                maxbytes = _MaxEditBytes;
            }
            else
            {
                maxbytes = _MaxViewBytes;
            }

            StringBuilder sb = new StringBuilder( maxbytes * 2 );

            // DBNull or null shows as the text "null", and EndEdit leaves such a cell untouched.
            if( row[ColumnPos] == null || row[ColumnPos].GetType() == typeof( DBNull ) )
            {
                return "null";
            }

            byte[] bytes = (byte[])row[ColumnPos];

            // Stops at whichever comes first, the limit or the end of the array; for example a
            // 20-byte array with a view limit of 16 gives 32 hex digits followed by "...".
            for( i = 0; i < maxbytes; i++ )
            {
                if( i >= bytes.Length )
                {
                    break;
                }

                sb.Append( string.Format( "{0:X2}", bytes[i] ) );
            }

            // The ellipsis is left out in edit mode, so the edit box holds only hex digits that
            // EndEdit can parse back.
            if( !edit && maxbytes < bytes.Length )
            {
                sb.Append( "..." );
            }

            return sb.ToString();
        }

        public override void EndEdit( DataRow row )
        {
            if( ColumnPos != -1 && Grid != null && 
                row[ColumnPos] != null && row[ColumnPos].GetType() != typeof( DBNull ) )
            {
                int i;

                string dat = Grid.textBox1.Text;
                byte[] toW = (byte[])row[ColumnPos];

                // An odd trailing character is dropped, so "ABC" yields one byte.
                int bytes = dat.Length / 2;

                // Bytes past the edit limit are not in the edit text and are kept as they were.
                int tail = Math.Max( 0, toW.Length - _MaxEditBytes );

                // Edits can shrink the array but never grow it, because the edited part is capped
                // at the bytes in front of the kept tail.
                if( bytes > toW.Length - tail )
                {
                    bytes = toW.Length - tail;
                }

                byte[] old = toW;
                // Example: a 20-byte array with an edit limit of 16 gives a tail of 4; 10 hex
                // digits give 5 bytes, a new 9-byte array, and old bytes 16 to 19 copied to
                // positions 5 to 8.
                toW = new byte[bytes + tail];
                Array.Copy( old, old.Length - tail, toW, bytes, tail );

                for( i = 0; i < bytes; i++ )
                {
                    string num = dat.Substring( i * 2, 2 );

                    try
                    {
                        toW[i] = byte.Parse( num, System.Globalization.NumberStyles.AllowHexSpecifier );
                    }
                    catch
                    {
                        // A pair that is not valid hex becomes zero instead of cancelling the
                        // whole edit.
                        toW[i] = 0;
                    }
                }

                row[ColumnPos] = toW;
                
                EditDone( row[ColumnPos] );
            }
        }
    }
}
