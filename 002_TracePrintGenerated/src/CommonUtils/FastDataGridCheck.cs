/*
 * Shows a boolean column as one of two images from the grid's image list and flips the value when
 * the image is clicked, instead of opening the text box. Paint and BeginEdit centre the image with
 * the same offset arithmetic, so the click test in BeginEdit matches where Paint drew it.
 */
using System;
using System.Drawing;
using System.Data;

namespace CommonUtils
{
	public class FastDataGridCheck : FastDataGridItem
	{
		public FastDataGridCheck()
		{
            // Marks the column as drawn by Paint rather than shown as text.
            ItemDraw = true;
		}

        public virtual bool Checked( DataRow row )
        {
            // An unbound column, null or DBNull all read as unchecked.
            return ColumnPos != -1 &&
                row[ColumnPos] != null && row[ColumnPos].GetType() != typeof( DBNull ) &&
                (bool)row[ColumnPos];
        }

        public virtual void Switch( DataRow row )
        {
            if( ColumnPos != -1 )
            {
                // Any value that is not true, including DBNull, becomes true, so the first click
                // on an empty cell checks it.
                row[ColumnPos] = !( row[ColumnPos] is bool && (bool)row[ColumnPos] );
            }
        }
        
        public override void Paint(  Graphics g, DataRow row, Rectangle rect, bool selected )
        {
            if( Grid == null ) return;

            int xoff;
            int yoff;

            // Example: a 100x20 cell with a 16x16 image gives offsets 42 and 2; a cell smaller
            // than the image clamps to 0, so drawing starts at the cell corner.
            xoff = ( rect.Width - Grid.imageList1.ImageSize.Width ) / 2;
            yoff = ( rect.Height - Grid.imageList1.ImageSize.Height ) / 2;

            if( xoff < 0 )
            {
                xoff = 0;
            }

            if( yoff < 0 )
            {
                yoff = 0;
            }

            if( Checked( row ) )
            {
                // Image index 0 is the checked picture and index 1 the unchecked one.
                Grid.imageList1.Draw( g, rect.X + xoff, rect.Y + yoff, 0 );
            }
            else
            {
                Grid.imageList1.Draw( g, rect.X + xoff, rect.Y + yoff, 1 );
            }
        }

        public override bool IsVisible()
        {
            // Unlike the base check, the column must also be of type bool.
            int real_pos = Grid.DataView.Table.Columns.IndexOf( _ColumnName );
            
            return real_pos >= 0 && Grid.DataView.Table.Columns[real_pos].DataType == typeof( bool );
        }

        public override bool BeginEdit( DataRow row )
        {
            int x, y;

            if( Grid != null && Grid.Painting )
            {
                throw new SystemException( "Cannot call BeginEdit while painting" );
            }

            if( Grid == null )
            {
                return false;
            }

            // Without a valid last click the value is flipped without a position test.
            if( Grid.LastClickValid )
            {
                Rectangle rb = Grid.GetSelectedRectangle();

                int xoff = ( rb.Width - Grid.imageList1.ImageSize.Width ) / 2;
                int yoff = ( rb.Height - Grid.imageList1.ImageSize.Height ) / 2;

                if( xoff < 0 )
                {
                    xoff = 0;
                }

                if( yoff < 0 )
                {
                    yoff = 0;
                }

                x = rb.X + xoff;
                y = rb.Y + yoff;

                // The hit box includes its edges, so a click on the image border still counts.
                if( !( Grid.LastClickX >= x && Grid.LastClickY >= y &&
                    Grid.LastClickX <= x + Grid.imageList1.ImageSize.Width &&
                    Grid.LastClickY <= y + Grid.imageList1.ImageSize.Height ) )
                {
                    return false;
                }
            }

            Switch( row );

            EditDone( row[ColumnPos] );

            Grid.Invalidate();
            
            // Returns false whether or not it flipped the value, and unlike the base class it
            // never fills the text box.
            return false;
        }
    }
}
