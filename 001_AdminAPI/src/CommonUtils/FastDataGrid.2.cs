using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace CommonUtils
{
    public class FastGridItemCollection : System.Collections.CollectionBase
    {
        private FastDataGrid Grid;

        public FastGridItemCollection(FastDataGrid grid)
        {
            Grid = grid;
        }

        public FastDataGridItem this[int index]
        {
            get { return (FastDataGridItem)List[index]; }
            set { List[index] = value; }
        }

        public Int32 Add(FastDataGridItem value)
        {
            return (List.Add(value));
        }

        public Int32 IndexOf(FastDataGridItem value)
        {
            return (List.IndexOf(value));
        }

        public void Insert(Int32 index, FastDataGridItem value)
        {
            // An index past the end is clamped so the item is appended. A negative index still
            // throws.
            if (index > List.Count)
                index = List.Count;
            List.Insert(index, value);
        }

        public void Remove(FastDataGridItem value)
        {
            List.Remove(value);
        }

        public Boolean Contains(FastDataGridItem value)
        {
            return (List.Contains(value));
        }

        /// <summary>
        /// Assigning Grid first lets the grid see the item as its own during the ItemsChanged call.
        /// </summary>
        protected override void OnInsertComplete(Int32 index, Object value)
        {
            FastDataGridItem item = (FastDataGridItem)value;
            item.Grid = this.Grid;

            if (Grid != null)
            {
                if (item.Control != null)
                    Grid.ControlInsert(item.Control);

                Grid.ItemsChanged();
            }
        }

        protected override void OnRemoveComplete(Int32 index, Object value)
        {
            FastDataGridItem item = (FastDataGridItem)value;

            if (Grid != null)
            {
                if (item.Control != null)
                    Grid.ControlRemove(item.Control);
            }

            // Grid is cleared before ItemsChanged so the removed item can no longer reach the
            // grid.
            item.Grid = null;

            if (Grid != null)
                Grid.ItemsChanged();
        }

        /// <summary>
        /// The old item is detached, but its control is never removed from the grid here.
        /// </summary>
        protected override void OnSetComplete(Int32 index, Object oldValue, Object newValue)
        {
            FastDataGridItem item = (FastDataGridItem)oldValue;
            item.Grid = null;

            item = (FastDataGridItem)newValue;
            item.Grid = Grid;

            if (Grid != null)
            {
                if (item.Control != null)
                    Grid.ControlInsert(item.Control);

                Grid.ItemsChanged();
            }
        }

        /// <summary>
        /// The cast is the type check. Any other type, or null, is rejected with an
        /// ArgumentException. The try block cannot be replaced by a plain check on null, because
        /// casting null succeeds.
        /// </summary>
        protected override void OnValidate(Object value)
        {
            try
            {
                FastDataGridItem tmp = (FastDataGridItem)value;
            }
            catch
            {
                throw new ArgumentException(
                    "base class of value must be of type FastDataGridItem."
                    , "value");
            }
        }
    };

    public class FastDataGridCollectionEditor : System.ComponentModel.Design.CollectionEditor
    {
        public FastDataGridCollectionEditor(Type type) : base(type)
        {
   
        }

        protected override bool CanSelectMultipleInstances()
        {
            return false;
        }

        protected override Type[] CreateNewItemTypes()
        {
            // These are the column types the designer offers when adding a column. A new column
            // class must be listed here to be creatable from the designer.
            Type[] types = new Type[6];

            types[0] = typeof(FastDataGridItem);
            types[1] = typeof(FastDataGridNumber);
            types[2] = typeof(FastDataGridNumberHex);
            types[3] = typeof(FastDataGridCheck);
            types[4] = typeof(FastDataGridBArray);
            types[5] = typeof(FastDataGridOidBox);

            return types;
        }
    }

    public class FastGridSectionCollection : System.Collections.CollectionBase
    {
        private FastDataGrid Grid;

        public FastGridSectionCollection(FastDataGrid grid)
        {
            Grid = grid;
        }

        public FastDataGridSection this[int index]
        {
            get { return (FastDataGridSection)List[index]; }
            set { List[index] = value; }
        }

        public Int32 Add(FastDataGridSection value)
        {
            return (List.Add(value));
        }

        public Int32 IndexOf(FastDataGridSection value)
        {
            return (List.IndexOf(value));
        }

        public void Insert(Int32 index, FastDataGridSection value)
        {
            if (index > List.Count)
                index = List.Count;
            List.Insert(index, value);
        }

        public void Remove(FastDataGridSection value)
        {
            List.Remove(value);
        }

        public Boolean Contains(FastDataGridSection value)
        {
            return (List.Contains(value));
        }

        protected override void OnInsertComplete(Int32 index, Object value)
        {
            FastDataGridSection section = (FastDataGridSection)value;
            section.Grid = this.Grid;

            if (Grid != null)
            {
                if (section.Control != null)
                    Grid.ControlInsert(section.Control);

                Grid.ItemsChanged();
            }
        }

        protected override void OnRemoveComplete(Int32 index, Object value)
        {
            FastDataGridSection section = (FastDataGridSection)value;

            if (Grid != null)
            {
                if (section.Control != null)
                    Grid.ControlRemove(section.Control);
            }

            section.Grid = null;

            if (Grid != null)
                Grid.ItemsChanged();
        }

        /// <summary>
        /// As with items, replacing a section does not remove the old section's control.
        /// </summary>
        protected override void OnSetComplete(Int32 index, Object oldValue, Object newValue)
        {
            FastDataGridSection section = (FastDataGridSection)oldValue;
            section.Grid = null;

            section = (FastDataGridSection)newValue;
            section.Grid = Grid;

            if (Grid != null)
            {
                if (section.Control != null)
                    Grid.ControlInsert(section.Control);

                Grid.ItemsChanged();
            }
        }

        protected override void OnValidate(Object value)
        {
            try
            {
                FastDataGridSection tmp = (FastDataGridSection)value;
            }
            catch
            {
                throw new ArgumentException(
                    "base class of value must be of type FastDataGridSection."
                    , "value");
            }
        }
    };

    
    public class FastDataGridCollectionSectionEditor : System.ComponentModel.Design.CollectionEditor
    {
        public FastDataGridCollectionSectionEditor(Type type) : base(type)
        {

        }

        protected override bool CanSelectMultipleInstances()
        {
            return false;
        }

        protected override Type[] CreateNewItemTypes()
        {
            Type[] types = new Type[1];

            types[0] = typeof(FastDataGridSection);

            return types;
        }
    }

    public class FastDataGridCell
    {
        public int Row;
        public int Col;
        public Color Color;
        public Color ForeColor;

        public FastDataGridCell(Color bc, Color fc, int c, int r)
        {
            Row = r;
            Col = c;
            Color = bc;
            ForeColor=fc;
        }
    }


    public class FastDataGridSection
    {
        public FastDataGrid Grid;
        public Control Control;
        public int StartVisIndex;
        public int ColumnsCount;

        internal string _Text;
        internal bool _IsTextNational;
        internal Color _Color;
        internal int _StartIndex;
        internal int _EndIndex;

        [Description("Text that appears in section"), DefaultValue(null)]
        public string Text
        {
            get { return _Text; }
            set {
                // The section properties do not notify the grid. The new value only shows on the
                // next repaint.
                if (Grid != null && Grid.Painting)
                    throw new SystemException("Cannot change Text while painting");
                _Text = value; 
            }
        }

        [Description("Text is localized"),DefaultValue(true)]
        public bool IsTextNational
        {
            get { return _IsTextNational; }
            set { 
                if (Grid != null && Grid.Painting)
                    throw new SystemException("Cannot change IsTextNational while painting");
                _IsTextNational = value; 
            }
        }

        [Description("Color of section"), DefaultValue(null)]
        public Color Color
        {
            get { return _Color; }
            set { 
                if (Grid != null && Grid.Painting)
                    throw new SystemException("Cannot change Color while painting");
                _Color = value; 
            }
        }

        [Description("Index of item, where section starts"), DefaultValue(0)]
        public int StartIndex
        {
            get { return _StartIndex; }
            set { 
                if (Grid != null && Grid.Painting)
                    throw new SystemException("Cannot change StartIndex while painting");
                _StartIndex = value; 
            }
        }

        [Description("Index of item, where section ends"), DefaultValue(0)]
        public int EndIndex
        {
            get { return _EndIndex; }
            set { 
                if (Grid != null && Grid.Painting)
                    throw new SystemException("Cannot change EndIndex while painting");
                _EndIndex = value; 
            }
        }

        public FastDataGridSection()
        {
            _IsTextNational=true;
            // The default here is White, although the Color attribute declares null as its
            // default.
            _Color = Color.White;
        }
    }

    /**
     * <summary>
     * Base class for column description
     * </summary>
     * */
    public class FastDataGridItem
    {
        internal string _HeaderText;
        internal bool _IsTextNational;
        internal int RealWidth;
        internal int _Width;
        internal bool _AutoSize;
        internal bool _ReadOnly;
        internal FastDataGridAlignment _Alignment;
        internal bool _AllowSort;
        internal string _ColumnName;
        internal bool _Export;
        internal Color _BackColor;
        internal bool _MarkSameRows;
        internal bool _BoldLine;

        internal object _Tag;

        public FastDataGrid Grid;
        public Control Control;
        public bool ItemDraw;
        protected int ColumnPos;

        [Description("Text that appears in header"),DefaultValue(null)]
        public string HeaderText
        {
            get { return _HeaderText; }
            set { 
                if (Grid != null && Grid.Painting)
                    throw new SystemException("Cannot change HeaderText while painting");
                _HeaderText = value; ItemChange(true);
            }
        }

        [Description("Header text is localized"), DefaultValue(true)]
        public bool IsTextNational
        {
            get { return _IsTextNational; }
            set { 
                if (Grid != null && Grid.Painting)
                    throw new SystemException("Cannot change IsTextNational while painting");
                _IsTextNational = value; ItemChange(true);
            }
        }

        [Description("Width of column"),DefaultValue(100)]
        public int Width
        {
            get { return _Width; }
            set { 
                if (Grid != null && Grid.Painting)
                    throw new SystemException("Cannot change Width while painting");
                _Width = value; ItemChange(true);
            }
        }

        [Description("Column is autosize"), DefaultValue(false)]
        public bool AutoSize
        {
            get { return _AutoSize; }
            set { 
                if (Grid != null && Grid.Painting)
                    throw new SystemException("Cannot change AutoSize while painting");
                _AutoSize = value; ItemChange(true);
            }
        }

        [Description("Column is read-only"), DefaultValue(false)]
        public bool ReadOnly
        {
            get { return _ReadOnly; }
            set {
                if (Grid != null && Grid.Painting)
                    throw new SystemException("Cannot change ReadOnly while painting");
                _ReadOnly = value; ItemChange(false); 
            }
        }

        [Description("Alignment of column"), DefaultValue(FastDataGridAlignment.Left)]
        public FastDataGridAlignment Alignment
        {
            get { return _Alignment; }
            set { 
                if (Grid != null && Grid.Painting)
                    throw new SystemException("Cannot change Alignment while painting");
                _Alignment = value; ItemChange(false);
            }
        }

        [Description("Column can be sorted by user"), DefaultValue(true)]
        public bool AllowSort
        {
            get { return _AllowSort; }
            set { _AllowSort = value; }
        }

        [Description("Column name in the DataView property"), DefaultValue(null)]
        public string ColumnName
        {
            get { return _ColumnName; }
            set
            {
                if (Grid != null && Grid.Painting)
                    throw new SystemException("Cannot change ColumnName while painting");
                _ColumnName = value; ItemChange(false);

                if (Grid != null)
                {
                    ViewChanged(Grid.DataView);
                }
            }
        }

        [Description("Column is exported when exporting to CSV"), DefaultValue(true)]
        public bool Export
        {
            get { return _Export; }
            set { _Export = value; }
        }

        [Description("Background color of whole column")]
        public Color BackColor
        {
            get { return _BackColor; }
            set { _BackColor = value; }
        }

        [Description("Rows with same values will be marked"), DefaultValue(false)]
        public bool MarkSameRows
        {
            get { return _MarkSameRows; }
            set { _MarkSameRows = value; }
        }

        [Description("Row is separeted with bold line"), DefaultValue(false)]
        public bool BoldLine
        {
            get { return _BoldLine; }
            set { _BoldLine = value; }
        }


        [Description("User data"), DefaultValue(null)]
        public object Tag
        {
            get { return _Tag; }
            set { _Tag = value; }
        }

        public delegate void ValueChangedEventHandler(object Value);

        [Description(""), DefaultValue(null)]
        public event ValueChangedEventHandler UserValueChanged;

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

        /**
         * <summary>
         * This method is called, whenever some global changes was
         * done in column description. If the change is too radical
         * whole view will be regenerated and repainted.
         * </summary>
         * */
        public void ItemChange(bool need_notification)
        {
            // Changing column definitions while painting is rejected, because the grid may be
            // iterating them.
            if (Grid != null && Grid.Painting)
                throw new SystemException("Cannot call ItemChange while painting");

            if (Grid != null)
            {
                // Changes that affect layout rebuild the column view. Other changes only repaint.
                if (need_notification)
                    Grid.ItemsChanged();
                else
                    Grid.Invalidate();
            }

        }

        /**
         * <summary>
         * Called after window creation.
         * </summary>
         * */
        public void AssingControl(Control control)
        {
            Control = control;
        }

        /**
         * <summary>
         * Return string for this column
         * </summary>
         * <param name="row">current row</param>
         * <param name="edit">when set, it is called by editor
         * and should return editable value</param>
         * */
        public virtual string Get(DataRow row, bool edit)
        {
            // This returns a marker string instead of throwing when the column name is not found
            // in the view.
            if (ColumnPos == -1)
                return "invalid";

            return row[ColumnPos].ToString();
        }

        /**
         * <summary>
         * Return true, when column is editable, false when
         * column cannot be edited directly or editor was handled
         * internally - column shows some editor by him (possibility
         * of debugging, etc..)
         * </summary>
         * */
        public virtual bool BeginEdit(DataRow row)
        {
            if (Grid == null)
                return false;

            Grid.SetTextBox(Get(row, true));

            return true;
        }

        protected void EditDone(Object val)
        {
            if (UserValueChanged != null)
                UserValueChanged(val);
        }


        /**
         * <summary>
         * Called after editation of cell has been done.
         * Updated value of row must be stored.
         * </summary>
         * */
        public virtual void EndEdit(DataRow row)
        {
            if (ColumnPos != -1 && Grid != null)
            {
                // The text box text is written straight into the cell, and the column's type
                // decides the conversion. A failed conversion throws to the caller.
                row[ColumnPos] = Grid.textBox1.Text;
                EditDone(row[ColumnPos]);
            }
        }


        /**
         * <summary>
         * Called before paint
         * </summary>
         * */
        public virtual void StartPaint()
        {
        }

        /**
         * <summary>
         * Paint cell
         * </summary>
         * */
        public virtual void Paint(Graphics g, DataRow row, Rectangle rect, bool selected)
        {
        }

        /**
         * <summary>
         * Called, when view has been changed. This method should get new
         * position of column to be used by Get, Paint, etc.
         * </summary>
         * */
        public virtual void ViewChanged(DataView data_view)
        {
            // The value -1 means the column is unbound. Get, EndEdit and Sort all test for it.
            // IndexOf returns -1 when the name is not in the table.
            ColumnPos = -1;
            if (data_view != null)
                ColumnPos = data_view.Table.Columns.IndexOf(_ColumnName);
        }

        public virtual void Sort(bool ascending)
        {
            // The sort string is built from the raw column name. Names that DataView cannot parse
            // without brackets will make this throw.
            if (Grid != null && Grid.DataView != null && ColumnName != "" && ColumnPos != -1)
            {
                if (ascending)
                    Grid.DataView.Sort = ColumnName + " ASC";
                else
                    Grid.DataView.Sort = ColumnName + " DESC";
            }
        }

        /**
         * <summary>
         * Called when checking visibility.
         * </summary>
         * */
        public virtual bool IsVisible()
        {
            // This requires Grid and its DataView to be set. Unlike the other members, it does not
            // test for null.
            return Grid.DataView.Table.Columns.IndexOf(_ColumnName) >= 0;
        }
    }

    /**
     * <summary>
     * Class for item, which has some versions of numeric text
     * </summary>
     * */
    public class FastDataGridNumber : FastDataGridItem
    {
        internal char        _Separator;
        internal bool        _IsSepared;
        internal string      _DefaultNumberText;
        internal Int64       _DefaultNumber;
        internal Int64       _Divider;
        internal Int64?      _MinNumber;
        internal Int64?      _MaxNumber;
        internal bool        _MaskInvalidValues;
        internal Int64       _OnlyDividableBy;

        /**
        * <summary>
        * Character that will be used as separator for thousands
        * </summary>
        * */
        [Description("Separator character between thousands"), DefaultValue('.')]
        public char Separator
        {
            get
            {
                return _Separator;
            }
            set
            {
                _Separator = value;
                ItemChange(false);
            }
        }

        /**
         * <summary>
         * When set, character for separator and thousands
         * will be used.
         * </summary>
         * */
        [Description("Separator character between thousands will be used"),
            DefaultValue(false)]
        public bool IsSepared
        {
            get
            {
                return _IsSepared;
            }
            set
            {
                _IsSepared = value;
                ItemChange(false);
            }
        }

        /**
         * <summary>
         * When set to value, which is not null, then if number
         * is same as DefaultNumber, this string will be returned
         * </summary>
         * */
        [Description("Default number text"), DefaultValue(null)]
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

        /**
         * <summary>
         * Default number value
         * </summary>
         * */
        [Description("Default number value"), DefaultValue(0)]
        public Int64 DefaultNumber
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

        /**
         * <summary>
         * Number will be divided by this value
         * </summary>
         * */
        [Description("Divider value"), DefaultValue(1)]
        public Int64 Divider
        {
            get
            {
                return _Divider;
            }
            set
            {
                // The value is stored before the zero check, so after the exception Divider still
                // holds zero and later divisions throw.
                _Divider = value;
                if (_Divider == 0)
                    throw new Exception("Divider cannot be set to zero");
            }
        }

        /**
         * <summary>
         * Minimum of number
         * </summary>
         * */
        [Description("Minimal value"), DefaultValue(null)]
        public Int64? MinNumber
        {
            get
            {
                return _MinNumber;
            }
            set
            {
                // A bound that would fall below MaxNumber is dropped silently. Because of this,
                // setting both bounds in the wrong order can leave the old value in place.
                if (!value.HasValue)
                    _MinNumber = value;
                else if (!_MaxNumber.HasValue)
                    _MinNumber = value;
                else if (value <= _MaxNumber)
                    _MinNumber = value;
            }
        }

        /**
         * <summary>
         * Maximum of number
         * </summary>
         * */
        [Description("Maximal value"), DefaultValue(null)]
        public Int64? MaxNumber
        {
            get
            {
                return _MaxNumber;
            }
            set
            {
                // A new maximum below MinNumber is ignored without any error.
                if (!value.HasValue)
                    _MaxNumber = value;
                else if (!_MinNumber.HasValue)
                    _MaxNumber = value;
                else if (value >= _MinNumber)
                    _MaxNumber = value;
            }
        }

        /**
         * <summary>
         * When enabled, any number which is outside minimum and maximum
         * will be newer displayed. Instead, text for minimum (or maximum
         * respectively) will be displayed.
         * </summary>
         * */
        [Description("When enabled number outside minimum and maximum are not displaeyd"),
            DefaultValue(null)]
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

        /**
        * <summary>
        * Value entered with be dividable by this value
        * </summary>
        * */
        [Description("Allow only values dividable by this value"), DefaultValue(0)]
        public Int64 OnlyDividableBy
        {
            get
            {
                return _OnlyDividableBy;
            }
            set
            {
                if (value < 0)
                    throw new Exception("OnlyDividableBy cannot be less then zero");
                _OnlyDividableBy = value;
            }
        }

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

        public override string Get(DataRow row, bool edit)
        {
            if (ColumnPos != -1)
            {
                if (_IsSepared && !edit)
                {
                    // Number is Int64
                    Int64 val;

                    try
                    {
                        val = Int64.Parse(row[ColumnPos].ToString());

                        // The stored value is divided before separating, so with Divider 1000 a
                        // stored 1234567 shows as "1.234". Integer division truncates toward zero.
                        // Any parse failure, including DBNull, shows as 0.
                        val /= _Divider;
                    }
                    catch
                    {
                        val = 0;
                    }

                    if (_MaskInvalidValues)
                    {
                        if (_MinNumber.HasValue && val < _MinNumber.Value)
                            val = _MinNumber.Value;
                        else if (_MaxNumber.HasValue && val > _MaxNumber.Value)
                            val = _MaxNumber.Value;
                    }

                    // Zero is handled here because the grouping loop below would produce an empty
                    // string for it.
                    if (val == 0)
                        return "0";

                    StringBuilder sb = new StringBuilder();

                    // Only positive values are grouped. A negative value, which MaskInvalidValues
                    // can leave when MinNumber is negative, skips the loop and returns an empty
                    // string.
                    while (val > 0)
                    {
                        Int64 s = val % 1000;
                        val /= 1000;

                        if (sb.Length > 0)
                            sb.Insert(0, _Separator);

                        // The leading group is written without padding and the lower groups with
                        // three digits, so 1002003 becomes "1.002.003" and not "001.002.003".
                        if (val == 0)
                            sb.Insert(0, s);
                        else
                            sb.Insert(0, String.Format("{0:D3}",s));
                    }

                    return sb.ToString();
                }
                else
                {
                    Int64 val;

                    try
                    {
                        if ((row[ColumnPos] == null) ||
                            (row[ColumnPos].GetType() == typeof(DBNull)))
                            val = 0;
                        else
                        {
                            String res = row[ColumnPos].ToString();

                            if (res == String.Empty)
                            {
                                val = 0;
                            }
                            else
                            {
                                val = Int64.Parse(res);
                            }
                        }
                    }
                    catch
                    {
                        val = 0;
                    }

                    if (_MaskInvalidValues)
                    {
                        if (_MinNumber.HasValue && val < _MinNumber.Value)
                            val = _MinNumber.Value;
                        else if (_MaxNumber.HasValue && val > _MaxNumber.Value)
                            val = _MaxNumber.Value;
                    }

                    // The default text is compared against the raw stored value before Divider is
                    // applied, so DefaultNumber must be given in stored units.
                    if (val == _DefaultNumber && _DefaultNumberText != null)
                    {
                        return _DefaultNumberText;
                    }

                    // Edit mode and the unseparated display both end here. The minimum and maximum
                    // masking above is applied to the undivided value, so these bounds are in
                    // stored units here. In EndEdit they are checked against the typed value,
                    // which is in display units.
                    return (val / _Divider).ToString();
                }
            }
            else
                return "invalid";
        }


        public override bool BeginEdit(DataRow row)
        {
            if (Grid == null)
                return false;

            if (ColumnPos == -1)
                return false;

            // Number is Int64
            Int64 val;

            try
            {
                val = Int64.Parse(row[ColumnPos].ToString());
            }
            catch
            {
                val = 0;
            }

            if (_MaskInvalidValues)
            {
                if (_MinNumber.HasValue && val < _MinNumber.Value)
                    val = _MinNumber.Value;
                else if (_MaxNumber.HasValue && val > _MaxNumber.Value)
                    val = _MaxNumber.Value;
            }

            Grid.SetTextBox((val / _Divider).ToString());

            return true;
        }

        /**
         * <summary>
         * Called after editation of cell has been done.
         * Updated value of row must be stored.
         * </summary>
         * */
        public override void EndEdit(DataRow row)
        {
            if (ColumnPos != -1 && Grid != null)
            {
                try
                {
                    // When set to default text, value is set to default
                    // and default text will be displayed
                    if (_DefaultNumberText != null && Grid.textBox1.Text == _DefaultNumberText)
                    {
                        row[ColumnPos] = _DefaultNumber;
                        return;
                    }

                    // The typed value is in display units. It is multiplied by Divider when
                    // stored, so with Divider 1000 an entry of "5" stores 5000. An overflowing
                    // product is lost in the empty catch below.
                    Int64 n = Int64.Parse(Grid.textBox1.Text);

                    // A value outside the bounds, or not a multiple of OnlyDividableBy, leaves the
                    // row unchanged and raises no UserValueChanged.
                    if (_MinNumber.HasValue && n < _MinNumber)
                        return;

                    if (_MaxNumber.HasValue && n > _MaxNumber)
                        return;

                    if (_OnlyDividableBy > 0)
                    {
                        // A negative remainder is not above zero, so negative values pass this
                        // divisibility check.
                        if ((n % _OnlyDividableBy) > 0)
                            return;
                    }

                    row[ColumnPos] = n * _Divider;
                    EditDone(row[ColumnPos]);
                }
                catch
                {

                }
            }
        }
    }

    /**
     * <summary>
     * Class for item, which has some version of numeral text
     * </summary>
     * */
    public class FastDataGridNumberHex : FastDataGridItem
    {

        public FastDataGridNumberHex()
        {
        }

        public override string Get(DataRow row, bool edit)
        {
            if (ColumnPos != -1)
            {
                // Decimal values are clamped into the Int64 range before the cast, because an
                // explicit cast of an out-of-range decimal throws.
                if (row[ColumnPos] is decimal)
                {
                    decimal val = (decimal)row[ColumnPos];

                    if (val < Int64.MinValue)
                        val = Int64.MinValue;
                    else if (val > Int64.MaxValue)
                        val = Int64.MaxValue;

                    return String.Format("{0:X}", (Int64)val);
                }
                else
                    return String.Format("{0:X}", row[ColumnPos]);
            }
            else
                return "invalid";
        }


        /**
         * <summary>
         * Called after editation of cell has been done.
         * Updated value of row must be stored.
         * </summary>
         * */
        public override void EndEdit(DataRow row)
        {
            if (ColumnPos != -1)
            {
                try
                {
                    // The text is parsed as hexadecimal and stored as its decimal string form, so
                    // "FF" is written as "255". The column's type then decides the conversion.
                    String number = UInt64.Parse(Grid.textBox1.Text,
                        System.Globalization.NumberStyles.AllowHexSpecifier).ToString();

                    row[ColumnPos] = number;
                    EditDone(row[ColumnPos]);
                }
                catch
                {
                    // Any parse or store failure writes 0 into the cell, rather than leaving the
                    // old value.
                    row[ColumnPos] = 0;
                }
            }
        }
    }

    /**
     * <summary>
     * Class for item, which has two states - checked and unchecked
     * This state can be switched by double or single click
     * </summary>
     * */
    public class FastDataGridCheck : FastDataGridItem
    {
        public FastDataGridCheck()
        {
            ItemDraw = true;
        }

        /**
         * <summary>
         * Can be called to find out, whether check is checked or not
         * </summary>
         * */
        public virtual bool Checked(DataRow row)
        {
            if (ColumnPos != -1)
            {
                if (row[ColumnPos] == null)
                    return false;
                else if (row[ColumnPos].GetType() == typeof(DBNull))
                    return false;
                else if ((bool)row[ColumnPos])
                    return true;
            }

            return false;
        }

        /**
         * <summary>
         * Can be called to toggle this checkbox
         * </summary>
         * */
        public virtual void Switch(DataRow row)
        {
            if (ColumnPos != -1)
            {
                // The cast throws on DBNull, so a null cell cannot be toggled.
                row[ColumnPos] = !((bool)row[ColumnPos]);
            }
        }

        /**
         * <summary>
         * Called to draw image of checkbox itconing from FastDataGrid.imageList1
         * and with view index 
         * 0 - check
         * 1 - uncheck
         * </summary>
         * */
        public override void Paint(Graphics g, DataRow row, Rectangle rect, bool selected)
        {
            if (Grid == null)
                return;

            // Center image in drawing rectangle
            int dx = (rect.Width - Grid.imageList1.ImageSize.Width) / 2;
            int dy = (rect.Height - Grid.imageList1.ImageSize.Height) / 2;

            if (dx < 0)
                dx = 0;

            if (dy < 0)
                dy = 0;

            if (Checked(row))
                Grid.imageList1.Draw(g, rect.X + dx, rect.Y + dy, (int)0);
            else
                Grid.imageList1.Draw(g, rect.X + dx, rect.Y + dy, (int)1);
        }
        
        /**
         * <summary>
         * Called when checking visibility.
         * </summary>
         * */
        public override bool IsVisible()
        {
            int clpos = Grid.DataView.Table.Columns.IndexOf(_ColumnName);

            if (clpos < 0)
                return false;

            // A check column is only visible when it is bound to a bool column, because Checked
            // and Switch cast the value to bool.
            if (Grid.DataView.Table.Columns[clpos].DataType != typeof(bool))
                return false;

            return true;
        }

        /**
         * <summary>
         * Called before editation of cell start. Returns true, when
         * editation should be started. In this case it switch value
         * of row and returns false
         * </summary>
         * */
        public override bool BeginEdit(DataRow row)
        {
            if (Grid != null && Grid.Painting)
                throw new SystemException("Cannot call BeginEdit while painting");

            if (Grid == null)
                return false;

            // When the edit was started by a mouse click, only a click inside the centred check
            // image toggles the value. Other starts, such as from the keyboard, toggle it at once.
            if (Grid.LastClickValid)
            {
                int dx, dy;

                // Center image in drawing rectangle
                Rectangle r = Grid.GetSelectedRectangle(); 
                dx = (r.Width - Grid.imageList1.ImageSize.Width) / 2;
                dy = (r.Height - Grid.imageList1.ImageSize.Height) / 2;

                if (dx < 0)
                    dx = 0;

                if (dy < 0)
                    dy = 0;

                dx += r.X;
                dy += r.Y;

                // These bounds repeat the centring done in Paint, so the hit area matches the
                // drawn image.
                if (!(Grid.LastClickX >= dx && Grid.LastClickY >= dy &&
                    Grid.LastClickX <= dx + Grid.imageList1.ImageSize.Width &&
                    Grid.LastClickY <= dy + Grid.imageList1.ImageSize.Height))
                {
                    return false;
                }
            }

            // Switch state;
            Switch(row);
            EditDone(row[ColumnPos]);
            Grid.Invalidate();

            // The toggle is applied here and false is returned, so the grid opens no text editor
            // for this column.
            return false;
        }
    }

    /**
     * <summary>
     * Class for byte array
     * </summary>
     * */
    public class FastDataGridBArray : FastDataGridItem
    {
        internal int    _MaxViewBytes;
        internal int    _MaxEditBytes;

        /**
         * <summary>
         * Maximum number of bytes that will be displayed in grid
         * </summary>
         * */
        [Description("Maximum of bytes in grid"), DefaultValue(16)]
        public int MaxViewBytes
        {
            get
            {
                return _MaxViewBytes;
            }
            set
            {
                _MaxViewBytes = value;
                ItemChange(false);
            }
        }

        /**
         * <summary>
         * Maximum number of bytes that will be editable in edit control
         * </summary>
         * */
        [Description("Maximum of bytes in edit mode"), DefaultValue(16)]
        public int MaxEditBytes
        {
            get
            {
                return _MaxEditBytes;
            }
            set
            {
                _MaxEditBytes = value;
            }
        }

        public FastDataGridBArray()
        {
            _MaxViewBytes = 16;
            _MaxEditBytes = 16;
        }

        public override string Get(DataRow row, bool edit)
        {
            if (ColumnPos == -1)
                return "invalid";

            int maxbytes = 16;
            if (edit)
                maxbytes = _MaxEditBytes;
            else
                maxbytes = _MaxViewBytes;

            StringBuilder sb = new StringBuilder(maxbytes * 2);

            // A null cell shows the literal "null". EndEdit does not edit such cells.
            if ((row[ColumnPos] == null) || (row[ColumnPos].GetType() == typeof(DBNull)))
                return "null";

            byte[] array = (byte[])row[ColumnPos];

            for (int i = 0; i < maxbytes; i++)
            {
                if (i >= array.Length)
                    break;

                sb.Append(String.Format("{0:X2}",array[i]));
            }

            // The ellipsis marks display truncation only. Edit text is cut at MaxEditBytes without
            // any marker.
            if (!edit && maxbytes < array.Length)
                sb.Append("...");

            return sb.ToString();
        }

        public override void EndEdit(DataRow row)
        {
            if (ColumnPos != -1 && Grid != null)
            {
                // Only available, when row is not null
                if ((row[ColumnPos] != null) &&
                    (row[ColumnPos].GetType() != typeof(DBNull)))
                {
                    string text = Grid.textBox1.Text;
                    byte[] array = (byte[])row[ColumnPos];

                    // An odd trailing hex digit is ignored. The new array is never longer than the
                    // old one, so an edit can shorten a value but not lengthen it. For example,
                    // with 4 stored bytes, typing "AABBCCDDEE" keeps 4 bytes.
                    int len = text.Length / 2;

                    if (len > array.Length)
                        len = array.Length;

                    array = new byte[len];

                    for (int i = 0; i < len; i++)
                    {
                        string s = text.Substring(i * 2, 2);

                        try
                        {
                            array[i] = Byte.Parse(s, System.Globalization.NumberStyles.AllowHexSpecifier);
                        }
                        catch
                        {
                            // A pair that is not valid hex becomes 0 instead of cancelling the
                            // whole edit.
                            array[i] = 0;
                        }
                    }

                    row[ColumnPos] = array;
                    EditDone(row[ColumnPos]);
                }
            }
        }
    }

}
