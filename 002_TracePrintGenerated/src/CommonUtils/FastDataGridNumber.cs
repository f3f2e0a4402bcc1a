/*
 * Shows a long integer column scaled down by a divider, optionally grouped into thousands, and
 * checks edited values against bounds and a divisibility rule before storing them scaled back up.
 * Get has two paths: the grouped view path parses, divides, clamps and groups, while the edit and
 * plain view path also swaps a configured default value for its text. BeginEdit fills the edit box
 * with the scaled value and EndEdit reverses the scaling. When masking is on, out-of-range values
 * are clamped to the nearest bound on display and in the edit box, while EndEdit refuses them.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;

namespace CommonUtils
{
	public class FastDataGridNumber : FastDataGridItem
	{
        [DefaultValue( '.' )]
        [Description( "Separator character between thousands" )]
        public char Separator
        {
            get
            {
                return _Separator;
            }
            // The separator is used only by the grouped view path of Get.
            set
            {
                _Separator = value;
                ItemChange( false );
            }
        }
        internal char _Separator = '.';

        [DefaultValue( false )]
        [Description( "Separator character between thousands will be used" )]
        public bool IsSepared
        {
            get
            {
                return _IsSepared;
            }
            set
            {
                _IsSepared = value;
                ItemChange( false );
            }
        }
        internal bool _IsSepared = false;

        /// <summary>
        /// When the raw stored value equals DefaultNumber, this text is shown instead of the number
        /// outside the grouped view, and typing it in the edit box stores DefaultNumber.
        /// </summary>
        [DefaultValue( null )]
        [Description( "Default number text" )]
        public string DefaultNumberText
        {
            get
            {
                return _DefaultNumberText;
            }
            set
            {
                _DefaultNumberText = value;
            }
        }
        internal string _DefaultNumberText = null;

        [DefaultValue( 0 )]
        [Description( "Default number value" )]
        public long DefaultNumber
        {
            get
            {
                return _DefaultNumber;
            }
            set
            {
                _DefaultNumber = value;
            }
        }
        internal long _DefaultNumber = 0;

        /// <summary>
        /// Stored values are divided by this for display and multiplied by it when an edit is
        /// stored; with 1000, a stored 4500 shows as "4" because the division is on integers.
        /// </summary>
        [DefaultValue( 1 )]
        [Description( "Divider value" )]
        public long Divider
        {
            get
            {
                return _Divider;
            }
            set
            {
                _Divider = value;

                if( _Divider == 0 )
                    throw new System.Exception( "Divider cannot be set to zero" );
            }
        }
        internal long _Divider = 1;

        [DefaultValue( null )]
        [Description( "Minimal value" )]
        public Nullable<long> MinNumber
        {
            get
            {
                return _MinNumber;
            }
            // Bounds are in displayed units, after dividing. An ignored value throws nothing, so
            // moving the range above the current one needs MaxNumber set first: with 0..10,
            // setting MinNumber to 20 is dropped, but setting MaxNumber to 30 and then MinNumber
            // to 20 works.
            set
            {
                // ignored if min > max
                if( !value.HasValue )
                {
                    _MinNumber = value;
                }
                else if( !_MaxNumber.HasValue )
                {
                    _MinNumber = value;
                }
                else
                {
                    if( value.GetValueOrDefault() <= _MaxNumber.GetValueOrDefault()
                        && value.HasValue && _MaxNumber.HasValue )
                    {
                        _MinNumber = value;
                    }
                }
            }
        }
        internal Nullable<long> _MinNumber = null;

        [DefaultValue( null )]
        [Description( "Maximal value" )]
        public Nullable<long> MaxNumber
        {
            get
            {
                return _MaxNumber;
            }
            set
            {
                // ignored if max < min
                if( !value.HasValue )
                {
                    _MaxNumber = value;
                }
                else if( !_MinNumber.HasValue )
                {
                    _MaxNumber = value;
                }
                else
                {
                    if( value.GetValueOrDefault() >= _MinNumber.GetValueOrDefault()
                        && value.HasValue && _MinNumber.HasValue )
                    {
                        _MaxNumber = value;
                    }
                }
            }
        }
        internal Nullable<long> _MaxNumber = null;

        [DefaultValue( null )]
        [Description( "When enabled number outside minimum and maximum are not displaeyd" )]
        public bool MaskInvalidValues
        {
            get
            {
                return _MaskInvalidValues;
            }
            set
            {
                _MaskInvalidValues = value;
            }
        }
        internal bool _MaskInvalidValues = false;

        [DefaultValue( 0 )]
        [Description( "Allow only values dividable by this value" )]
        public long OnlyDividableBy
        {
            get
            {
                return _OnlyDividableBy;
            }
            // Zero turns the check off; only EndEdit applies it.
            set
            {
                if( value < 0 )
                {
                    throw new System.Exception( "OnlyDividableBy cannot be less then zero" );
                }

                _OnlyDividableBy = value;
            }
        }
        internal long _OnlyDividableBy = 0;

        public FastDataGridNumber()
        {
            _Separator = '.';
            _IsSepared = false;
            _DefaultNumberText = null;
            _DefaultNumber = 0;
            _Divider = 1;
            _MinNumber = null;
            _MaxNumber = null;
            _OnlyDividableBy = 0;
        }

        public override string Get( DataRow row, bool edit )
        {
            long val = 0;
            StringBuilder sb;
            
            if( ColumnPos == -1 )
            {
                return "invalid";
            }

            if ( _IsSepared && !edit )
            {
                try
                {
                    // A value that cannot be parsed, including DBNull's empty text, shows as 0.
                    val = long.Parse( row[ColumnPos].ToString() ) / _Divider;
                }
                catch
                {
                    val = 0;
                }

                // check 
                if( _MaskInvalidValues )
                {
                    // Here the value is already divided, so it is compared with the bounds
                    // directly; the other path compares the raw value with each bound times
                    // Divider.
                    if( _MinNumber != null && val < _MinNumber )
                    {
                        val = (long)_MinNumber;
                    }
                    else if( _MaxNumber != null && val > _MaxNumber )
                    {
                        val = (long)_MaxNumber;
                    }
                }

                // Needed because the grouping loop below produces no digits for 0.
                if( val == 0 )
                {
                    return "0";
                }

                // The sign is removed so that the remainders of % 1000 stay non-negative, and it
                // is put back at the end.
                bool negative = val < 0;
                if( negative )
                {
                    val = -val;
                }

                sb = new StringBuilder();
        
                // Example: 1234567 with '.' gives "567", then "234.567", then "1.234.567"; only
                // the leading group is unpadded, so 1005 becomes "1.005".
                while( val > 0 )
                {
                    long low = val % 1000;
                    val = val / 1000;
            
                    if( sb.Length != 0 )
                    {
                        sb.Insert( 0, _Separator );
                    }

                    if( val == 0 )
                    {
                        sb.Insert( 0, low );
                    }
                    else
                    {
                        sb.Insert( 0, string.Format( "{0:D3}", low ) );
                    }
                }
                
                return negative ? "-" + sb.ToString() : sb.ToString();
            }
            else
            {
                try
                {
                    // empty string causes exception
                    if( row[ColumnPos] == null || row[ColumnPos].GetType() == typeof( DBNull ) )
                    {
                        val = 0;
                    }
                    else
                    {
                        string value = row[ColumnPos].ToString();

                        if( value == string.Empty )
                        {
                            val = 0;
                        }
                        else
                        {
                            val = long.Parse( value );
                        }
                    }
                }
                catch
                {
                    val = 0;
                }

                // check 
                if( _MaskInvalidValues )
                {
                    // The bounds are scaled up to raw units because val is not divided yet.
                    if( _MinNumber != null && val < _MinNumber * _Divider )
                    {
                        val = (long)_MinNumber * _Divider;
                    }
                    else if( _MaxNumber != null && val > _MaxNumber * _Divider )
                    {
                        val = (long)_MaxNumber * _Divider;
                    }
                }

                // The raw value, before dividing, is what is compared with DefaultNumber.
                if( val == _DefaultNumber && _DefaultNumberText != null )
                {
                    return _DefaultNumberText;
                }

                // Truncates toward zero: a raw 1999 with a divider of 1000 shows as "1".
                return ( val / _Divider ).ToString();
            }
        }

        public override bool BeginEdit( DataRow row )
        {
            long val;
            
            if( Grid == null )
            {
                return false;
            }
            
            if( ColumnPos == -1 )
            {
                return false;
            }
            
            try
            {
                // Unlike Get, DBNull or empty text reaches the catch and becomes 0.
                val = long.Parse( row[ColumnPos].ToString() );
            }
            catch
            {
                val = 0;
            }

            // check 
            if( _MaskInvalidValues )
            {
                if( _MinNumber != null && val < _MinNumber * _Divider )
                {
                    val = (long)_MinNumber * _Divider;
                }
                else if( _MaxNumber != null && val > _MaxNumber * _Divider )
                {
                    val = (long)_MaxNumber * _Divider;
                }
            }

            // The edit box gets the scaled value without separators or default text, so EndEdit
            // can read it back with long.Parse.
            Grid.SetTextBox( ( val / _Divider ).ToString() );
            return true;
        }

        public override void EndEdit( DataRow row )
        {
            if( ColumnPos != -1 && Grid != null )
            {
                // Any parse failure, such as letters, empty text or overflow, is swallowed and the
                // row keeps its old value.
                try
                {
                    // The default text stores DefaultNumber without scaling and raises no
                    // UserValueChanged.
                    if( _DefaultNumberText != null && Grid.textBox1.Text == _DefaultNumberText )
                    {
                        row[ColumnPos] = _DefaultNumber;
                        return;
                    }

                    long val = long.Parse( Grid.textBox1.Text );

                    // The typed value is in displayed units, the same units as the bounds.
                    if( _MinNumber != null && val < _MinNumber )
                    {
                        // Input out of range or not divisible leaves the row unchanged, with no
                        // message.
                        return;
                    }

                    if( _MaxNumber != null && val > _MaxNumber )
                    {
                        return;
                    }

                    // Example: with OnlyDividableBy 5, 10 is accepted and 12 is refused.
                    if( _OnlyDividableBy > 0 && (val % _OnlyDividableBy) > 0 )
                    {
                        return;
                    }
                    
                    // Scaled back up: typing "4" with a divider of 1000 stores 4000.
                    row[ColumnPos] = val * _Divider;

                    EditDone( row[ColumnPos] );
                }
                catch
                {
                }
            }
        }
    }
}
