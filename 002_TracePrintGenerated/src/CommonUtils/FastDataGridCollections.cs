/*
 * Keeps the grid's column items and header sections in typed lists and ties each member to the
 * grid that owns the list. The insert, remove and set hooks set or clear each member's Grid
 * reference, move its optional Control into or out of the grid, and call ItemsChanged so the grid
 * redoes its layout. The two editor classes give the designer the types it may create for each
 * list.
 */
using System;
using System.Windows.Forms;

namespace CommonUtils
{
	public class FastGridItemCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// May be null, in which case members get a null Grid and no grid method is called.
		/// </summary>
		private FastDataGrid Grid;

		public FastGridItemCollection( FastDataGrid grid )
		{
            Grid = grid;
		}

        public FastDataGridItem this[int index]
		{
			get 
			{
                return (FastDataGridItem)List[index];
			}
			set 
			{
				List[index] = value;
			}
		}

        public int Add( FastDataGridItem value )
		{
			return List.Add(value);
		}

        public int IndexOf( FastDataGridItem value )
		{
			return List.IndexOf(value);
		}

        public void Insert( int index, FastDataGridItem value )
		{
			// An index past the end appends instead of throwing.
			if( index > List.Count )
			{
				index = List.Count;
			}

			List.Insert(index, value);
		}

        public void Remove( FastDataGridItem value )
		{
			List.Remove(value);
		}

        public bool Contains( FastDataGridItem value )
		{
			return List.Contains(value);
		}

		/// <summary>
		/// Runs after the item is stored, so ItemsChanged already sees the new item in the list.
		/// </summary>
		protected override void OnInsertComplete(int index, Object value)
		{
            FastDataGridItem item = (FastDataGridItem)value;
            item.Grid = Grid;

            if( Grid != null )
            {
                if( item.Control != null )
                    Grid.ControlInsert( item.Control );

                Grid.ItemsChanged();
            }
        }

		protected override void OnRemoveComplete(int index, Object value)
		{
            FastDataGridItem item = (FastDataGridItem)value;

            if( Grid != null && item.Control != null )
                Grid.ControlRemove( item.Control );

            // Once detached, the item's own setters stop notifying the grid, because ItemChange
            // checks Grid for null.
            item.Grid = null;

            if( Grid != null )
                Grid.ItemsChanged();
        }

		/// <summary>
		/// The old item is detached and the new one attached; only the new item's Control is passed
		/// to ControlInsert.
		/// </summary>
		protected override void OnSetComplete(int index, Object oldValue, Object newValue)
		{
            FastDataGridItem item = (FastDataGridItem)oldValue;
            item.Grid = null;
            
            item = (FastDataGridItem)newValue;
            item.Grid = Grid;

            if( Grid != null )
            {
                if( item.Control != null )
                    Grid.ControlInsert( item.Control );
                
                Grid.ItemsChanged();
            }
        }

		protected override void OnValidate(Object value)
		{
			// A value of another type fails the cast and is reported as an ArgumentException
			// naming the value parameter.
			try
			{
				FastDataGridItem item = (FastDataGridItem)value;
			}
			catch
			{
				throw new ArgumentException("base class of value must be of type FastDataGridItem.", "value");
			}
        }
	}

	public class FastDataGridCollectionEditor : System.ComponentModel.Design.CollectionEditor
	{
		public FastDataGridCollectionEditor( Type type ) : base( type )
		{
		}

		/// <summary>
		/// Only one entry at a time can be selected in the designer's collection editor.
		/// </summary>
		protected override bool CanSelectMultipleInstances()
		{
			return false;
		}

		/// <summary>
		/// These six column kinds are the choices the designer offers when adding an entry.
		/// </summary>
		protected override Type[] CreateNewItemTypes()
		{
            Type[] list = new Type[] { typeof(FastDataGridItem), 
                typeof(FastDataGridNumber), typeof(FastDataGridNumberHex),
                typeof(FastDataGridCheck), typeof(FastDataGridBArray),
                typeof(FastDataGridOidBox) };
			
            return list;
		}
	}

	/// <summary>
	/// Same wiring as FastGridItemCollection, applied to header sections.
	/// </summary>
	public class FastGridSectionCollection : System.Collections.CollectionBase
	{
		private FastDataGrid Grid;

		public FastGridSectionCollection( FastDataGrid grid )
		{
            Grid = grid;
		}

        public FastDataGridSection this[int index]
		{
			get 
			{
                return (FastDataGridSection)List[index];
			}
			set 
			{
				List[index] = value;
			}
		}

        public int Add( FastDataGridSection value )
		{
			return List.Add(value);
		}

        public int IndexOf( FastDataGridSection value )
		{
			return List.IndexOf(value);
		}

        public void Insert( int index, FastDataGridSection value )
		{
			if( index > List.Count )
			{
				index = List.Count;
			}

			List.Insert(index, value);
		}

        public void Remove( FastDataGridSection value )
		{
			List.Remove(value);
		}

        public bool Contains( FastDataGridSection value )
		{
			return List.Contains(value);
		}

		protected override void OnInsertComplete(int index, Object value)
		{
            FastDataGridSection item = (FastDataGridSection)value;
            item.Grid = Grid;

            if( Grid != null )
            {
                if( item.Control != null )
                    Grid.ControlInsert( item.Control );

                Grid.ItemsChanged();
            }
        }

		protected override void OnRemoveComplete(int index, Object value)
		{
            FastDataGridSection item = (FastDataGridSection)value;

            if( Grid != null && item.Control != null )
                Grid.ControlRemove( item.Control );

            item.Grid = null;

            if( Grid != null )
                Grid.ItemsChanged();
        }

		protected override void OnSetComplete(int index, Object oldValue, Object newValue)
		{
            FastDataGridSection item = (FastDataGridSection)oldValue;
            item.Grid = null;
            
            item = (FastDataGridSection)newValue;
            item.Grid = Grid;

            if( Grid != null )
            {
                if( item.Control != null )
                    Grid.ControlInsert( item.Control );
                
                Grid.ItemsChanged();
            }
        }

		protected override void OnValidate(Object value)
		{
			try
			{
				FastDataGridSection item = (FastDataGridSection)value;
			}
			catch
			{
				throw new ArgumentException("base class of value must be of type FastDataGridSection.", "value");
			}
        }
	}

	public class FastDataGridCollectionSectionEditor : System.ComponentModel.Design.CollectionEditor
	{
		public FastDataGridCollectionSectionEditor( Type type ) : base( type )
		{
		}

		protected override bool CanSelectMultipleInstances()
		{
			return false;
		}

		protected override Type[] CreateNewItemTypes()
		{
            // Only plain sections can be added from the designer.
            Type[] list = new Type[] { typeof(FastDataGridSection) };
			
            return list;
		}
	}
}
