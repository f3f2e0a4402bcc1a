/*
 * Defines one grid column bound by name to a column of the grid's DataView table. It formats a
 * row's value for display and editing, writes edited text back, sorts the view and paints nothing
 * by default, and the subclasses override these steps for other kinds of values. Setters that
 * change layout call ItemChange(true) so the grid recomputes its items, and those that only change
 * appearance call ItemChange(false) to repaint. ColumnPos caches the column index and is refreshed
 * by ViewChanged. After a successful edit, EditDone passes the stored value to UserValueChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;

namespace CommonUtils
{
	public class FastDataGridItem
	{
        [DefaultValue( null )]
        [Description( "Text that appears in header" )]
        public string HeaderText
		{
			get
			{
				return _HeaderText;
			}
			set
			{
				// Each guarded setter throws SystemException while the grid is painting, and
				// ItemChange repeats the same check.
				if( Grid != null && Grid.Painting )
				{
					throw new SystemException( "Cannot change HeaderText while painting" );
				}

				_HeaderText = value;
				// Header text affects layout, so the grid's ItemsChanged is called rather than a
				// plain repaint.
				ItemChange( true );
			}
		}
        internal string _HeaderText = null;

        [DefaultValue( true )]
        [Description( "Header text is localized" )]
        public bool IsTextNational
        {
			get
			{
				return _IsTextNational;
			}
			set
			{
				if( Grid != null && Grid.Painting )
				{
					throw new SystemException( "Cannot change IsTextNational while painting" );
				}

				_IsTextNational = value;
				ItemChange( true );
			}
		}
        internal bool _IsTextNational = true;
        
        internal int RealWidth;

        [DefaultValue( 100 )]
        [Description( "Width of column" )]
        public int Width
		{
			get
			{
				return _Width;
			}
			set
			{
				if( Grid != null && Grid.Painting )
				{
					throw new SystemException( "Cannot change Width while painting" );
				}

				_Width = value;
				ItemChange( true );
			}
		}
		internal int _Width = 100;

        [Description( "Column is autosize" )]
        [DefaultValue( false )]
        public bool AutoSize
		{
			get
			{
				return _AutoSize;
			}
			set
			{
				if( Grid != null && Grid.Painting )
				{
					throw new SystemException( "Cannot change AutoSize while painting" );
				}

				_AutoSize = value;
				ItemChange( true );
			}
		}
        internal bool _AutoSize = false;

        [DefaultValue( false )]
        [Description( "Column is read-only" )]
        public bool ReadOnly
		{
			get
			{
				return _ReadOnly;
			}
            set
            {
                if( Grid != null && Grid.Painting )
                {
                    throw new SystemException( "Cannot change ReadOnly while painting" );
                }

                _ReadOnly = value;
                // Read-only affects no layout, so only a repaint is asked for.
                ItemChange( false );
            }
        }
        internal bool _ReadOnly = false;

        [Description( "Alignment of column" )]
        [DefaultValue( FastDataGridAlignment.Left )]
        public FastDataGridAlignment Alignment
		{
			get
			{
				return _Alignment;
			}
			set
			{
				if( Grid != null && Grid.Painting )
				{
					throw new SystemException( "Cannot change Alignment while painting" );
				}

				_Alignment = value;
				ItemChange( false );
			}
		}
        internal FastDataGridAlignment _Alignment = FastDataGridAlignment.Left;

        [Description( "Column can be sorted by user" )]
        [DefaultValue( true )]
        public bool AllowSort
		{
			get
			{
				return _AllowSort;
			}
			set
			{
				// This setter and those for Export, BackColor, MarkSameRows, BoldLine and Tag
				// store the value without a painting check and without notifying the grid.
				_AllowSort = value;
			}
		}
        internal bool _AllowSort = true;

        [DefaultValue( null )]
        [Description( "Column name in the DataView property" )]
        public string ColumnName
		{
			get
			{
				return _ColumnName;
			}
			set
			{
				if( Grid != null && Grid.Painting )
				{
					throw new SystemException( "Cannot change ColumnName while painting" );
				}

				_ColumnName = value;
				ItemChange( false );

				// fix ColumnPos
                if( Grid != null )
                    ViewChanged( Grid.DataView );
			}
		}
        internal string _ColumnName = null;

        [Description( "Column is exported when exporting to CSV" )]
        [DefaultValue( true )]
        public bool Export
		{
			get
			{
				return _Export;
			}
			set
			{
                _Export = value;
			}
		}
        internal bool _Export = true;

        [Description( "Background color of whole column" )]
        public Color BackColor
		{
			get
			{
				return _BackColor;
			}
			set
			{
                _BackColor = value;
            }
        }
        internal Color _BackColor = SystemColors.Window;

        [DefaultValue( false )]
        [Description( "Rows with same values will be marked" )]
        public bool MarkSameRows
        {
			get
			{
				return _MarkSameRows;
			}
			set
			{
                _MarkSameRows = value;
            }
        }
        internal bool _MarkSameRows = false;

        [DefaultValue( false )]
        [Description( "Row is separeted with bold line" )]
        public bool BoldLine
        {
			get
			{
				return _BoldLine;
			}
			set
			{
                _BoldLine = value;
            }
        }
        internal bool _BoldLine = false;

        [DefaultValue( null )]
        [Description( "User data" )]
        public object Tag
        {
            get
            {
                return _Tag;
            }
            set
            {
                _Tag = value;
            }
        }
        internal object _Tag;

        public FastDataGrid Grid;
        public Control Control;
        public bool ItemDraw;

        [DefaultValue( null )]
        [Description( "" )]
        public event ValueChangedEventHandler UserValueChanged;

        public delegate void ValueChangedEventHandler( object Value );
        
        /// <summary>
        /// Index of the bound column in DataView.Table.Columns, or -1 when the name is not found or
        /// no view is set; as an int field it is 0 until ViewChanged first runs.
        /// </summary>
        protected int ColumnPos;
        
        public FastDataGridItem()
		{
            _Width = 100;
            _Alignment = FastDataGridAlignment.Left;
            _AllowSort = true;
            _IsTextNational = true;
            _Export = true;
            _BackColor = SystemColors.Window;
            _MarkSameRows = false;
        }
        
        /// <summary>
        /// DBNull formats as an empty string here, and an unbound column shows "invalid".
        /// </summary>
        public virtual string Get( DataRow row, bool edit )
        {
            if( ColumnPos != -1 )
            {
                return row[ColumnPos].ToString();
            }
            else
            {
                return "invalid";
            }
        }
        
        /// <summary>
        /// Fills the grid's text box with the edit-mode text and returns true when an edit box was
        /// filled, false when there is no grid.
        /// </summary>
        public virtual bool BeginEdit( DataRow row )
        {
            if( Grid == null )
            {
                return false;
            }
            
            Grid.SetTextBox( Get( row, true ) );
            return true;
        }
        
        public virtual void EndEdit( DataRow row )
        {
            if( ColumnPos != -1 && Grid != null )
            {
                // The text is assigned as a string, and the DataRow converts it to the column's
                // type.
                row[ColumnPos] = Grid.textBox1.Text;
                
                EditDone( row[ColumnPos] );
            }
        }
        
        public virtual void ViewChanged( DataView data_view )
        {
            // Reset first so that a null view leaves the item unbound instead of keeping an old
            // index.
            ColumnPos = -1;

            if( data_view != null )
            {
                // IndexOf gives -1 for a name that is not in the table, so a wrong ColumnName
                // makes Get return "invalid".
                ColumnPos = data_view.Table.Columns.IndexOf( _ColumnName );
            }
        }

        public virtual void StartPaint()
        {
        }

        public virtual void Paint(  Graphics g, DataRow row, Rectangle rect, bool selected )
        {
        }
        
        /// <summary>
        /// The sort expression is the column name plus ASC or DESC, for example "Size DESC";
        /// nothing happens while the item is unbound.
        /// </summary>
        public virtual void Sort( bool ascending )
        {
            if( Grid != null && Grid.DataView != null && ColumnName != ""
                && ColumnPos != -1 )
            {
                if( ascending )
                {
                    Grid.DataView.Sort = ColumnName + " ASC";
                }
                else
                {
                    Grid.DataView.Sort = ColumnName + " DESC";
                }
            }
        }

        public virtual bool IsVisible()
        {
            // Looks the name up in the current table rather than trusting ColumnPos.
            return Grid.DataView.Table.Columns.IndexOf( _ColumnName ) >= 0;
        }

        /// <summary>
        /// Passing true calls ItemsChanged for a full relayout, false only Invalidate; without a
        /// grid nothing happens.
        /// </summary>
        public void ItemChange( bool need_notification )
        {
            if( Grid != null && Grid.Painting )
            {
                throw new SystemException( "Cannot call ItemChange while painting" );
            }

            if( Grid != null )
            {
                if( need_notification )
                {
                    Grid.ItemsChanged();
                }
                else
                {
                    Grid.Invalidate();
                }
            }
        }

		public void AssingControl( Control control )
		{
            Control = control;
		}

        /// <summary>
        /// Subscribers get the value as it is stored in the row, after any conversion the row made.
        /// </summary>
        protected void EditDone( object val )
        {
            if( UserValueChanged != null )
            {
                UserValueChanged( val );
            }
        }
    }
}
