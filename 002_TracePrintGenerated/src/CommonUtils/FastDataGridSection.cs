/*
 * Describes one labelled, coloured band over a range of the grid's column items, given by
 * StartIndex and EndIndex. Its setters refuse changes while the grid is painting but, unlike
 * column items, do not notify the grid. FastGridSectionCollection sets Grid and moves Control into
 * and out of the grid.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CommonUtils
{
    public class FastDataGridSection
    {
        /// <summary>
        /// Set and cleared by FastGridSectionCollection when the section is added, replaced or
        /// removed.
        /// </summary>
        public FastDataGrid Grid;
        /// <summary>
        /// When not null, it is added to the grid's controls with the section and removed with it.
        /// </summary>
        public Control Control;

        public int StartVisIndex;

        public int ColumnsCount;

        [Description( "Text that appears in section" )]
        [DefaultValue( null )]
        public string Text
        {
            get
            {
                return _Text;
            }
            set
            {
                if( Grid != null && Grid.Painting )
                {
                    throw new SystemException( "Cannot change Text while painting" );
                }

                _Text = value;
            }
        }
        internal string _Text = null;

        [DefaultValue( true )]
        [Description( "Text is localized" )]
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
            }
        }
        internal bool _IsTextNational = true;

        [Description( "Color of section" )]
        [DefaultValue( null )]
        public Color Color
        {
            get
            {
                return _Color;
            }
            set
            {
                if( Grid != null && Grid.Painting )
                {
                    throw new SystemException( "Cannot change Color while painting" );
                }

                _Color = value;
            }
        }
        /// <summary>
        /// White until it is changed.
        /// </summary>
        internal Color _Color = Color.White;

        [Description( "Index of item, where section starts" )]
        [DefaultValue( 0 )]
        public int StartIndex
        {
            get
            {
                return _StartIndex;
            }
            set
            {
                if( Grid != null && Grid.Painting )
                {
                    throw new SystemException( "Cannot change StartIndex while painting" );
                }

                _StartIndex = value;
            }
        }
        internal int _StartIndex = 0;

        [DefaultValue( 0 )]
        [Description( "Index of item, where section ends" )]
        public int EndIndex
        {
            get
            {
                return _EndIndex;
            }
            set
            {
                if( Grid != null && Grid.Painting )
                {
                    throw new SystemException( "Cannot change EndIndex while painting" );
                }

                _EndIndex = value;
            }
        }
        internal int _EndIndex = 0;
    }
}
