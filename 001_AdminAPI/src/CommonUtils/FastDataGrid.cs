using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;

namespace CommonUtils {
  [ToolboxBitmap(typeof(CommonUtils.FastDataGrid), "CommonUtils.FastDataGrid.bmp")]
  public class FastDataGrid : UserControl {
    bool _ReadOnly;
    bool _AllowSelection;
    bool _SelectWholeRow;
    bool _AllowSort;
    bool _SectionsVisible;
    FastGridItemCollection _Items;
    FastGridSectionCollection _Sections;
    DataView _DataView;
    int _SelectedRow;
    int _SelectedColumn;
    bool _Painting;
    public bool LastClickValid;
    public int LastClickX;
    public int LastClickY;
    int SelectedRowDown;
    List<FastDataGridItem> VisItems;
    int RealSizeX;
    int RealSizeY;
    int DisplayCount;
    DataRow EditedRow;
    FastDataGridItem EditedItem;
    bool Changing;
    bool Updating;
    int SortIndex;
    bool SortAscending;
    List<FastDataGridCell> ColorCells;
    ContextMenuStrip m_ContextMenuStrip;
    int m_HeaderHeight;
    System.ComponentModel.IContainer components;
    ListView listView1;
    HScrollBar hScrollBar1;
    VScrollBar vScrollBar1;
    TextBox textBoxSize;
    internal ImageList imageList1;
    ComboBox comboBox1;
    internal TextBox textBox1;

    public FastDataGrid() {
      InitializeComponent();
      _Items    = new FastGridItemCollection(this);
      _Sections = new FastGridSectionCollection(this);

      VisItems = new List<FastDataGridItem>();
      ColorCells = new List<FastDataGridCell>();

      SelectedRow = -1;
      SelectedRowDown = -1;
      SelectedColumn = -1;
      listView1.TabStop = false;
      vScrollBar1.TabStop = false;
      hScrollBar1.TabStop = false;
      _AllowSelection = true;
      _AllowSort = true;

      textBoxSize.MouseWheel += new MouseEventHandler(Main_MouseWheel);
      RowsChanged += new EventHandler(FastDataGrid_RowsChanged);
      m_HeaderHeight = listView1.Size.Height;
    }
    /// <summary>
    /// Marks duplicate values in columns that ask for it: red when any other row has the same text,
    /// Window colour otherwise. Each column is an n² compare. Colours are keyed by view row index,
    /// so they follow position, not the DataRow. A null result from GetRowsInColumn stops all
    /// remaining columns.
    /// </summary>
    void FastDataGrid_RowsChanged(object sender, EventArgs e) {
      int row, col;
      for (col = 0; col < _Items.Count; col++) {
        if (_Items[col]._MarkSameRows) {
          List<string> rows = GetRowsInColumn(col);
          if (rows == null) {
            return;
          }
          for (row = 0; row < rows.Count; row++) {
            bool diff = false;
            for (int i = 0; i < rows.Count; i++) {
              if (rows[row] == rows[i] && row != i) {
                SetCellColor(Color.Red, Color.Black, col, row);
                diff = true;
              }
            }
            if (!diff) {
              SetCellColor(SystemColors.Window, Color.Black, col, row);
            }
          }
        }
      }
    }
    [Description("All columns are read only"), DefaultValue(false)]
    public bool ReadOnly {
      get { return _ReadOnly; }
      set { _ReadOnly = value; }
    }
    [Description("User can select rows"), DefaultValue(true)]
    public bool AllowSelection {
      get { return _AllowSelection; }
      set { _AllowSelection = value; }
    }
    [Description("User select whole row"), DefaultValue(false)]
    public bool SelectWholeRow {
      get { return _SelectWholeRow; }
      set { _SelectWholeRow = value; }
    }
    [Description("User can sort columns"), DefaultValue(true)]
    public bool AllowSort {
      get { return _AllowSort; }
      set { _AllowSort = value; }
    }
    [Description("Sections are visible in the top of the view"), DefaultValue(true)]
    public bool SectionsVisible {
      get { return _SectionsVisible; }
      set {
        // Adds a 40 px strip above the header for section brackets and moves the header below it.
        _SectionsVisible = value;
        if (_SectionsVisible) {
          listView1.Location = new Point(listView1.Location.X, 40);
          m_HeaderHeight = listView1.Size.Height + 40;
        } else {
          listView1.Location = new Point(listView1.Location.X, 0);
          m_HeaderHeight = listView1.Size.Height;
        }
        FastDataGrid_Resize(null, null);
        Invalidate();
      }
    }
    [Editor(typeof(FastDataGridCollectionEditor), typeof(UITypeEditor)), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), MergableProperty(false)]
    public FastGridItemCollection Items {
      get { return _Items; }
    }
    [Editor(typeof(FastDataGridCollectionSectionEditor), typeof(UITypeEditor)), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), MergableProperty(false)]
    public FastGridSectionCollection Sections {
      get { return _Sections; }
    }
    [Description("When selection changes"), DefaultValue(null)]
    public event EventHandler SelectionChanged;
    [Description("When selected row changes"), DefaultValue(null)]
    public event SelectedRowChangedEventHandler SelectedRowChanged;
    [Description("When data changes"), DefaultValue(null)]
    public event EventHandler RowsChanged;
    [Description("When header control width changes"), DefaultValue(null)]
    public event ColumnWidthChangedEventHandler ColumnWidthChanged;
    [Description("When combobox is populated"), DefaultValue(null)]
    public event EventHandler ComboBoxPopulated;
    public DataView DataView {
      get { return _DataView; }
      set {
        if (_Painting) {
          throw new System.SystemException("Cannot change DataView while painting");
        }
        // Reset scollbars
        HScrollBar parent_h = hScrollBar1;
        // Both scroll bars are replaced with new ones carrying the old settings. This happens
        // before the same-view check, so assigning the current view again still swaps them. The
        // old bar's handlers are removed before it is disposed.
        hScrollBar1.Parent = null;
        hScrollBar1 = new HScrollBar();
        hScrollBar1.Maximum = parent_h.Maximum;
        hScrollBar1.Value = parent_h.Value;
        hScrollBar1.LargeChange = parent_h.LargeChange;
        hScrollBar1.Location = parent_h.Location;
        hScrollBar1.Size = parent_h.Size;
        hScrollBar1.Anchor = parent_h.Anchor;
        hScrollBar1.Enabled = parent_h.Enabled;
        hScrollBar1.ValueChanged += new EventHandler(hScrollBar1_ValueChanged);
        hScrollBar1.Enter += new EventHandler(vScrollBar1_Enter);
        hScrollBar1.Parent = this;
        // Kill last hScrollBar
        parent_h.ValueChanged -= new EventHandler(hScrollBar1_ValueChanged);
        parent_h.Enter -= new EventHandler(vScrollBar1_Enter);
        parent_h.Dispose();
 
        // Reset scollbars
        VScrollBar parent_v = vScrollBar1;
        vScrollBar1.Parent = null;
        vScrollBar1 = new VScrollBar();
        vScrollBar1.Maximum = parent_v.Maximum;
        vScrollBar1.Value = parent_v.Value;
        vScrollBar1.LargeChange = parent_v.LargeChange;
        vScrollBar1.Location = parent_v.Location;
        vScrollBar1.Size = parent_v.Size;
        vScrollBar1.Anchor = parent_v.Anchor;
        vScrollBar1.Enabled = parent_v.Enabled;
        vScrollBar1.ValueChanged += new EventHandler(vScrollBar1_ValueChanged);
        vScrollBar1.Enter += new EventHandler(vScrollBar1_Enter);
        vScrollBar1.Parent = this;
        // Kill last vScrollBar
        parent_v.ValueChanged -= new EventHandler(vScrollBar1_ValueChanged);
        parent_v.Enter -= new EventHandler(vScrollBar1_Enter);
        parent_v.Dispose();

        // End of change

        if (_DataView == value) {
          return;
        }
        
        // Data changed, hide all
        textBox1.Visible = false;
        comboBox1.Visible = false;
        EditedItem = null;
        EditedRow = null;
        SortIndex = -1;

        // Detach events
        if (_DataView != null) {
          _DataView.Table.RowChanged -= Table_RowChanged;
          _DataView.Table.RowDeleted -= Table_RowDeleted;
          _DataView.Table.TableCleared -= Table_TableCleared;
        }

        _DataView = value;

        if (_DataView != null) {
          SelectedRow = 0;
          SelectedColumn = 0;
          SelectedRowDown = 0;
          // Attach events (if table is set)
          _DataView.Table.RowChanged += Table_RowChanged;
          _DataView.Table.RowDeleted += Table_RowDeleted;
          _DataView.Table.TableCleared += Table_TableCleared;
        } else {
          SelectedRow = -1;
          SelectedRowDown = -1;
          SelectedColumn = -1;
        }
        ItemsChanged();
        // The selection is set to 0 even when the view is null; GetSelectedRow returns null in
        // that case.
        SelectedRow = 0;
        SelectedColumn = 0;
        SelectedRowDown = 0;
        vScrollBar1.Value = 0;
        vScrollBar1.Maximum = 0;
        hScrollBar1.Value = 0;
        hScrollBar1.Maximum = 0;
        FastDataGrid_Resize(null, null);
        if (RowsChanged != null) {
          RowsChanged(this, null);
        }
        if (SelectionChanged != null) {
          SelectionChanged(this, null);
        }
        if (SelectedRowChanged != null) {
          SelectedRowChanged(GetSelectedRow());
        }
        Invalidate();        
      }
    }
    /// <summary>
    /// Raises both SelectionChanged and SelectedRowChanged. SelectedColumn raises only the first.
    /// </summary>
    [Browsable(false)]
    public int SelectedRow {
      get { return _SelectedRow; }
      set {
        if (_Painting) {
          throw new System.SystemException("Cannot change SelectedRow while painting");
        }
        if (_SelectedRow != value) {
          _SelectedRow = value;
          if (SelectionChanged != null) {
            SelectionChanged(this, null);
          }
          if (SelectedRowChanged != null) {
            SelectedRowChanged(GetSelectedRow());
          }
        }
      }
    }
    [Browsable(false)]
    public int SelectedColumn {
      get { return _SelectedColumn; }
      set {
        if (_SelectedColumn != value) {
          if (_Painting) {
            throw new System.SystemException("Cannot change SelectedColumn while painting");
          }
          _SelectedColumn = value;
          if (SelectionChanged != null) {
            SelectionChanged(this, null);
          }
        }
      }
    }

    [Browsable(false)]
    public bool Painting {
      get { return _Painting; }
    }
    /// <summary>
    /// A single flag, not a counter: the first EndUpdate ends every pending BeginUpdate. Table
    /// events are dropped meanwhile, and EndUpdate does not raise RowsChanged.
    /// </summary>
    public void BeginUpdate() {
      Updating = true;
    }
    public void EndUpdate() {
      Updating = false;
      FastDataGrid_Resize(null, null);
    }
    public void SortBy(int item_index, bool ascending) {
      if (_Painting) {
        throw new System.SystemException("Cannot call SortBy while painting");
      }
      if (_AllowSort && item_index >= 0 && item_index < VisItems.Count && VisItems[item_index].AllowSort) {
        VisItems[item_index].Sort(ascending);
        Invalidate();
      }
    }
    public void StoreData() {// May cause data to change
      // Guards against re-entry: EndEdit may change the row, which raises RowChanged, and that
      // calls StoreData again for the edited row.
      if (Changing) {
        return;
      }
      Changing = true;
      // Nothing is committed unless BeginEdit returned true in GoToEdit, which is the only place
      // both fields are set.
      if (EditedRow != null && EditedItem != null) {
        EditedItem.EndEdit(EditedRow);
        if (EditedItem.Control != null) {
          EditedItem.Control.Visible = false;
        }
        EditedItem = null;
        EditedRow = null;
        textBox1.Visible = false;
        comboBox1.Visible = false;
      }
      Changing = false;
    }
    public Rectangle GetSelectedRectangle() {
      int i, sum;
      FastDataGridItem item;
      Rectangle ret = new Rectangle();

      sum = 0;
      // X is measured from the first scrolled-in column. The walk only ends when it reaches
      // SelectedColumn.
      for (i = hScrollBar1.Value; ; i++) {
        item = VisItems[i];
        if (i >= SelectedColumn) {
          ret.X = sum;
          ret.Width = item.RealWidth;
          break;
        }
        sum += item.RealWidth;
      }
      // The cell top is the header height plus whole row pitches below the top visible row, plus
      // 1. With header 21, pitch 22 and the selection two rows below the top, Y is 21 + 44 + 1 =
      // 66.
      ret.Y = m_HeaderHeight + ((SelectedRow - vScrollBar1.Value) * (textBoxSize.Height + 2)) + 1;
      ret.Height = textBoxSize.Height;
      return ret;
    }
    /// <summary>
    /// Auto-sized columns take the widest of header text + 10 and each cell text + 4. Cells are
    /// measured with the grid font, the header with its own. For example, a 60 px header and an 80
    /// px value give 84.
    /// </summary>
    public void AutoSizeByData() {
      if (_Painting) {
        throw new System.SystemException("Cannot call AutoSizeByData while painting");
      }
      int i = 0;
      int n;
      int temp;
      DataRow row;
      Size size, headerSize, colSize;

      foreach (FastDataGridItem item in VisItems) {
        if (item._AutoSize) {
          if (item._IsTextNational) {
            headerSize = TextRenderer.MeasureText(National.GetText(item._HeaderText), listView1.Font);
            n = headerSize.Width + 10;
          } else {
            colSize = TextRenderer.MeasureText(item._HeaderText, listView1.Font);
            n = colSize.Width + 10;
          }
          if (_DataView != null) {
            foreach (DataRowView view in _DataView) {
              row = view.Row;
              size = TextRenderer.MeasureText(item.Get(row,false), Font);
              temp = size.Width + 4;
              if (temp > n) {
                n = temp;
              }
            }
          }
          item.RealWidth = n;
          listView1.Columns[i].Width = item.RealWidth;
        }
        i++;
      }
      Invalidate();
    }
    public DataRow GetSelectedRow() {
      if(DataView == null){
        return null;
      }
      if (SelectedRow >= 0 && SelectedRow < DataView.Count) {
        return DataView[SelectedRow].Row;
      }
      return null;
    }
    public void SetSelectedRow(int idx) {
      if (idx >= 0 && idx < DataView.Count) {
        SelectedRow = idx;
      }
    }
    public int GetSelectedRowIndex() {
      return SelectedRow;
    }
    public DataRow GetRowMouseDown() {
      if (DataView == null) {
        return null;
      }
      if (SelectedRowDown >= 0 && SelectedRowDown < DataView.Count) {
        return DataView[SelectedRowDown].Row;
      }
      return null;
    }
    public DataRow GetRowMouseAt(int y) {
      // Same hit test as the mouse handlers. With header 21 and pitch 22, y = 60 gives (60 - 2 -
      // 21) / 22 = 1, so the second visible row. An index equal to DisplayCount is accepted, which
      // covers the partly visible last row.
      int idx = (y - 2 - m_HeaderHeight) / (textBoxSize.Height + 2);
      if (idx < 0 || idx > DisplayCount) {
        return null;
      }
      idx += vScrollBar1.Value;
      if (idx >= _DataView.Count) {
        return null;
      }
      if (idx >= 0 && idx < DataView.Count) {
        return DataView[idx].Row;
      }
      return null;
    }
    public DataRow GetRow(int idx) {
      if (DataView == null) {
        return null;
      }
      if (idx >= 0 && idx < DataView.Count) {
        return DataView[idx].Row;
      }
      return null;
    }
    public DataRow[] GetRows() {
      int i;
      if (DataView == null) {
        return null;
      }
      DataRow[] rows = new DataRow[DataView.Count];
      i = 0;
      foreach (DataRowView view in DataView) {
        rows[i++] = view.Row;
      }
      return rows;
    }
    public void NationalChanged() {
      ItemsChanged();
    }
    public bool Find(string text, int id_row, int id_col, int first_col, ref int o_row, ref int o_col) {
      return Find(text, id_row, id_col, first_col, ref o_row, ref o_col, false, true, true);
    }

    /// <summary>
    /// Scans row by row, left to right, from id_row with no wrap-around. On the first row only
    /// columns at offset id_col or more from first_col are checked; later rows check every column
    /// from first_col. With cmp_localchars false, diacritics are stripped from the cell text only,
    /// and the search text is compared as given. A hit moves the selection, scrolls it into view
    /// and focuses the grid.
    /// </summary>
    public bool Find(string text, int id_row, int id_col, int first_col, ref int o_row, ref int o_col, bool match_case, bool whole_word, bool cmp_localchars) {
      if (_Painting) {
        throw new System.SystemException("Cannot call Find while painting");
      }
      int col, row;
      string value;
      int i, j, k, l;
      string[,] values;

      int num_cols = VisItems.Count;
      int num_rows = _DataView.Count;

      // Only rows from id_row on are copied, so row 0 of this array is view row id_row.
      values = new string[num_cols, (num_rows - id_row)];
      l = 0; k = 0;
      for (j = first_col; j < VisItems.Count; j++) {// For each column
        for (i = id_row; i < _DataView.Count; i++) {// For each row
          values[l, k++] = VisItems[j].Get(_DataView[i].Row, false);
        }
        k = 0; l ++;
      }

      for (row = 0; row < (num_rows - id_row); row++) {
        for (col = 0; col < (num_cols - first_col); col ++) {
          if ((row != 0) || (col >= id_col)) {
            if (!cmp_localchars){
              value = Utils.RemoveDiacritics(values[col, row]);
            } else {
              value = values[col, row];
            }

            if (
              (whole_word && !match_case && (value.ToUpper() == text.ToUpper())) ||
              (whole_word &&  match_case && (value == text)) ||
              (!whole_word && match_case && (value.Contains(text))) ||
              (!whole_word && !match_case && (value.ToUpper().Contains(text.ToUpper())))
              ) {
              SelectedRow = row + id_row;
              SelectedColumn = col + first_col;
              o_row = SelectedRow;
              o_col = SelectedColumn;
              CheckSelection();
              Focus();
              Invalidate();
              return true;
            }
          }
        }
      }
      return false;
    }

    public void SetCellColor(Color back_color, Color fore_color, int col, int row) {
      foreach (FastDataGridCell cell in ColorCells) {
        if (cell.Col == col && cell.Row == row) {
          cell.Color = back_color;
          cell.ForeColor = fore_color;
          return;
        }
      }
      ColorCells.Add(new FastDataGridCell(back_color, fore_color, col, row));
    }
    public void SetColumnCellColor(Color back_color, Color fore_color, int col) {
      if (_DataView == null) {
        return;
      }
      for (int row = 0; row < _DataView.Count; row++) {
        SetCellColor(back_color, fore_color, col, row);
      }
    }
    public List<string> GetRowsInColumn(int col) {
      int i;
      FastDataGridItem item = VisItems[col];
      List<string> ret = new List<string>();
      if (ret == null || _DataView == null) {
        return null;
      }
      for (i = 0; i < _DataView.Count; i++) {
        ret.Add(item.Get(_DataView[i].Row, false));
      }
      return ret;
    }
    /// <summary>
    /// Returns -1 rather than 0 when no view is set.
    /// </summary>
    public int GetRowsCount() {
      if (_DataView != null) {
        return _DataView.Count;
      }
      return -1;
    }
    public int GetColumnWidth(int column) {
      if(column < VisItems.Count) {
        return VisItems[column].RealWidth;
      }
      return 0;
    }
    /// <summary>
    /// Writes every item with _Export set, visible or not, separated by ';' without quoting, in the
    /// system ANSI code page. With restart, StartPaint runs before every cell rather than once per
    /// export. Any exception closes the file and returns false, leaving what was written so far.
    /// </summary>
    public bool ExportToCSV(string file_name, bool restart) {
      TextWriter sw = null;
      try {
        sw = new StreamWriter(file_name, false, Encoding.Default);
        if (_DataView != null) {
          foreach (FastDataGridItem item in Items) {
            item.StartPaint();
          }
          foreach (DataRowView row in _DataView) {
            bool first = false;
            foreach (FastDataGridItem item in Items) {
              if (item._Export) {
                if (restart) {
                  item.StartPaint();
                }
                if (first) {
                  sw.Write(';');
                } else {
                  first = true;
                }
                string value = item.Get(row.Row, false);
                if (value != null) {
                  sw.Write(value);
                }
              }
            }
            sw.WriteLine();
          }
        }
        if (sw != null) {
          sw.Close();
          sw.Dispose();
        }
      } catch {
        if (sw != null) {
          sw.Close();
          sw.Dispose();
        }
        return false;
      }
      return true;
    }
    /// <summary>
    /// Rebuilds the visible column list. Without a DataView every item counts as visible. A
    /// section's StartVisIndex is the last visible index when its first item is reached.
    /// ColumnsCount counts every item in the range, visible or not.
    /// </summary>
    internal void ItemsChanged() {
      int i = 0;
      VisItems.Clear();
      foreach (FastDataGridSection section in _Sections) {
        section.StartVisIndex = -1;
        section.ColumnsCount = 0;
      }
      foreach (FastDataGridItem item in _Items) {
        //Section visibility
        if ((_DataView == null) || item.IsVisible()) {
          VisItems.Add(item);
        }
        //Visible index of first section item
        foreach (FastDataGridSection section in _Sections) {
          if ((i >= section._StartIndex) && (i < section._EndIndex)) {
            if (section.StartVisIndex == -1) {
              section.StartVisIndex = VisItems.Count - 1;
              section.ColumnsCount = 1;
            } else {
              section.ColumnsCount++;
            }
          }
        }
        i++;
      }
      while(listView1.Columns.Count < VisItems.Count) {
        listView1.Columns.Add("");
      }
      // Surplus header columns are removed from the front. Texts and widths are all reassigned
      // below, so which ones go does not matter.
      while(listView1.Columns.Count > VisItems.Count) {
        listView1.Columns.RemoveAt(0);
      }
      i = 0;
      foreach (FastDataGridItem item in VisItems) {
        item.ViewChanged(_DataView);
        if (item._IsTextNational) {
          listView1.Columns[i].Text = National.GetText(item._HeaderText);
        } else {
          listView1.Columns[i].Text = item._HeaderText;
        }
        // An auto-sized column starts at its header text width plus 10 px.
        if (item._AutoSize) {
          if (item._IsTextNational) {
            Size s = TextRenderer.MeasureText(National.GetText(item._HeaderText), listView1.Font);
            item.RealWidth = s.Width + 10;
          } else {
            Size size = TextRenderer.MeasureText(item._HeaderText, listView1.Font);
            item.RealWidth = size.Width + 10;
          }
        } else {
          item.RealWidth = item._Width;
        }
        if (listView1.Columns[i].Width != item.RealWidth) {
          listView1.Columns[i].Width = item.RealWidth;
        }
        i++;
      }
      FastDataGrid_Resize(null, null);
      Invalidate();
    }
    /// <summary>
    /// If the last row was deleted the selection moves up one; an emptied view leaves it at -1.
    /// </summary>
    void Table_RowDeleted(object sender, DataRowChangeEventArgs e) {
      if(Updating || _DataView == null) {
        return;
      }
      StoreData();
      if (SelectedRow >= _DataView.Count) {
        SelectedRow = _DataView.Count - 1;
      }
      FastDataGrid_Resize(null, null);
      if (RowsChanged != null) {
        RowsChanged(this, null);
      }
      if (SelectedRowChanged != null) {
        SelectedRowChanged(GetSelectedRow());
      }
      Invalidate();
    }
    void Table_RowChanged(object sender, DataRowChangeEventArgs e) {
      if (Updating) {
        return;
      }
      // An external change to the row being edited commits and closes the editor first.
      if (EditedRow == e.Row) {
        StoreData();
      }
      if (e.Action == DataRowAction.Add) {
        FastDataGrid_Resize(null, null);
      }
      if (RowsChanged != null) {
        RowsChanged(this, null);
      }
      if (SelectedRowChanged != null) {
        SelectedRowChanged(GetSelectedRow());
      }
      Invalidate();
    }
    void Table_TableCleared(object sender, DataTableClearEventArgs e) {
      if (Updating) {
        return;
      }
      StoreData();
      SelectedRow = -1;
      SelectedRowDown = -1;
      FastDataGrid_Resize(null, null);
      if (RowsChanged != null) {
        RowsChanged(this, null);
      }
      if (SelectedRowChanged != null) {
        SelectedRowChanged(null);
      }
      Invalidate();
    }
    /// <summary>
    /// The custom control is moved over the cell before BeginEdit. The edit is tracked only if
    /// BeginEdit accepts it.
    /// </summary>
    internal void GoToEdit(bool clicked) {
      if (_DataView == null) {
        return;
      }
      if ((SelectedRow < _DataView.Count) && (SelectedRow > -1) && (SelectedColumn < VisItems.Count) && (!_ReadOnly) && (_DataView.Count > 0)) {
        FastDataGridItem item;
        DataRow row = _DataView[SelectedRow].Row;
        item = VisItems[SelectedColumn];
        if (!item._ReadOnly) {
          LastClickValid = clicked;
          if (item.Control != null) {
            ControlFocus(item.Control);
          }
          if (item.BeginEdit(row)) {
            EditedRow = row;
            EditedItem = item;
          }
        }
      }
    }
    void PaintText(Graphics g, FastDataGridItem item, DataRow row, Rectangle rect, Color color) {
      switch (item._Alignment) {
        case FastDataGridAlignment.Left:
          TextRenderer.DrawText(g, item.Get(row, false), Font, rect, color, TextFormatFlags.VerticalCenter);
          break;
        case FastDataGridAlignment.Middle:
          TextRenderer.DrawText(g, item.Get(row, false), Font, rect, color, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
          break;
        case FastDataGridAlignment.Right:
          TextRenderer.DrawText(g, item.Get(row, false), Font, rect, color, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
          break;
      }
    }
    /// <summary>
    /// _Painting is set for the whole paint. Selection, sort, find and editor calls made from
    /// item.Paint throw instead of changing state mid-draw. StartPaint is called once per visible
    /// column before drawing.
    /// </summary>
    void FastDataGrid_Paint(object sender, PaintEventArgs e) {
      if (_DataView == null || _DataView.Count == 0) {
        return;
      }
      _Painting = true;
      int y;
      Graphics g;
      int width, x, l;

      int first;

      for (first = hScrollBar1.Value; first < VisItems.Count; first++) {
        VisItems[first].StartPaint();
      }

      g = e.Graphics;
      int i, j;
      Pen bold = new Pen(SystemColors.ControlText, 2);
      y = 20;
      x = listView1.Location.Y;
      g.SmoothingMode = SmoothingMode.AntiAlias;

      // With sections visible the strip above the header is 40 px: names take the top 20 px and
      // the bracket line sits at 30. A bracket is drawn only when the section spans at least 40 px
      // and is at least partly on screen.
      if (_SectionsVisible) {
        Brush back = new SolidBrush(SystemColors.ButtonFace);
        Font font = new Font(Font, FontStyle.Bold);
        g.FillRectangle(back, 0, 0, Width, x);
        x -= y / 2;
        foreach (FastDataGridSection section in _Sections) {
          l = 0;
          width = 0;
          for (i = 0; i < VisItems.Count; i++) {
            if (i < section.StartVisIndex) {
              width += VisItems[i].RealWidth;
            } else if (i - section.StartVisIndex >= section.ColumnsCount) {
              break;
            } else {
              l += VisItems[i].RealWidth;
            }
          }
          width += listView1.Location.X;
          if (l >= (y * 2) && (width + l) >= 0 && width < this.Width) {
            Brush br = new SolidBrush(section.Color);
            g.FillEllipse(br, width, x, y, y);
            g.FillEllipse(br, width + l - y, x, y, y);
            g.FillRectangle(back, width - 2, x + (y / 2), y + 4, (y / 2) + 2);
            g.FillRectangle(back, width + l - y - 2, x + (y / 2), y + 4, (y / 2) + 2);

            g.FillRectangle(br, width + y / 2, x, l - y, y / 2);
            g.FillRectangle(br, width + l / 2 - y / 2, x - y / 2, y, y);

            g.FillEllipse(back, width + (l / 2) - y, x - y, y, y);
            g.FillEllipse(back, width + (l / 2), x - y, y, y);

            g.DrawArc(bold, width, x, y, y, 180, 90);
            g.DrawLine(bold, width + (y / 2), x, width + (l / 2) - y / 2 + 1, x);
            g.DrawArc(bold, width + (l / 2) - y, x - y, y, y, 0, 90);
            g.DrawArc(bold, width + (l / 2), x - y, y, y, 90, 90);
            g.DrawLine(bold, width + (l / 2) + y / 2 - 1, x, width + l - y / 2, x);
            g.DrawArc(bold, width + l - y, x, y, y, 270, 90);

            Rectangle name_rect = new Rectangle(width, 0, l, 20);
            string text;
            if (section._IsTextNational) {
              text = National.GetText(section.Text);
            } else {
              text = section.Text;
            }
            TextRenderer.DrawText(g, text, font, name_rect, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
          }
        }
      }
      bold = new Pen(SystemColors.ControlDark, 1);
      Pen bold2 = new Pen(SystemColors.ControlDark, 3);
      // Paint rows
      j = 0;
      y = m_HeaderHeight;
      i = vScrollBar1.Value;
      l = textBoxSize.Height + 2;
      // The do-while always draws at least one row and continues until the drawn height reaches
      // RealSizeY, so a partial last row is painted.
      do {
        if (i >= _DataView.Count) {
          g.DrawLine(bold, 0, y, j, y);
          break;
        }
        DataRow row = _DataView[i].Row;
        j = 0;
        for (x = hScrollBar1.Value; x < VisItems.Count; x++) {
          FastDataGridItem item = VisItems[x];
          Rectangle rect = new Rectangle(j, y, item.RealWidth, l);
          Color fore = ForeColor;
          g.FillRectangle(new SolidBrush(item._BackColor), rect);
          foreach (FastDataGridCell cell in ColorCells) {
            if ((cell.Col == x) && (cell.Row == i)) {
              g.FillRectangle(new SolidBrush(cell.Color), rect);
              fore = cell.ForeColor;
              break;
            }
          }
          bool selected = false;
          if (_AllowSelection) {
            if ((_SelectedColumn == x) || (_SelectWholeRow)) {
              if (SelectedRow == i) {
                selected = true;
                // While editing the selected cell, neither the highlight nor the text is drawn,
                // leaving only the column background behind the editor.
                if ((EditedItem != null) && (_SelectedColumn == x)) {
                  // do nothing
                } else {
                  Rectangle selectRect = new Rectangle(rect.X - 1, rect.Y, rect.Width + 1, rect.Height);
                  g.FillRectangle(new SolidBrush(SystemColors.ActiveCaption), selectRect);
                  if (item.ItemDraw) {
                    item.Paint(g, row, rect, true);
                  } else {
                    PaintText(g, item, row, rect, SystemColors.ActiveCaptionText);
                  }
                }
              }
            }
          }
          if (!selected) {
            if (item.ItemDraw) {
              item.Paint(g, row, rect, false);
            } else {
              PaintText(g, item, row, rect, fore);
            }
          }
          j += item.RealWidth;
          // The column that crosses the right edge is still drawn; later ones are skipped.
          if (j > RealSizeX) {
            break;
          }
        }
        g.DrawLine(bold, 0, y, j, y);
        y += l;
        i++;
      } while (y - m_HeaderHeight < RealSizeY);
      // Paint columns
      j = 0;
      for (i = hScrollBar1.Value; i < VisItems.Count; i++) {
        FastDataGridItem item = VisItems[i];
        j += item.RealWidth;
        // Separators stop before the column that crosses the right edge.
        if (j > RealSizeX) {
          break;
        }
        if (item.BoldLine) {
          g.DrawLine(bold2, j + 1, m_HeaderHeight, j + 1, y);
        } else {
          g.DrawLine(bold, j, m_HeaderHeight, j, y);
        }
      }
      _Painting = false;
    }
    /// <summary>
    /// Works out the drawable area below the header and left of the vertical bar, then both scroll
    /// ranges. Row pitch is textBoxSize.Height + 2, so with a 20 px box each row takes 22 px. Ends
    /// by committing any open edit, so a resize always closes the editor.
    /// </summary>
    void FastDataGrid_Resize(object sender, EventArgs e) {
      RealSizeX = this.Size.Width - vScrollBar1.Width;
      RealSizeY = this.Size.Height - hScrollBar1.Height - m_HeaderHeight;
      vScrollBar1.Height = RealSizeY;
      vScrollBar1.Location = new Point(RealSizeX, m_HeaderHeight);
      hScrollBar1.Width = this.Size.Width - 1;
      if (_DataView == null) {
        return;
      }
      int y;
      int x;

      // Rows are counted whole; a partly visible last row is not included here.
      DisplayCount = RealSizeY / (textBoxSize.Height + 2);
      // VSCROLL
      if (_DataView.Count <= DisplayCount) {
        vScrollBar1.Value = 0;
        vScrollBar1.Maximum = 0;
        vScrollBar1.Enabled = false;
        DisplayCount = _DataView.Count;
      } else {
        // Vertical Maximum is the top row that still fills the view. For example, 100 rows with 15
        // visible give 85. LargeChange is 1, so Value can reach Maximum itself.
        y = _DataView.Count - DisplayCount;
        if (y < vScrollBar1.Value) {
          vScrollBar1.Value = y;
        }
        vScrollBar1.Maximum = y;
        vScrollBar1.Enabled = true;
      }

      // HSCROLL
      x = 0;
      y = RealSizeX;
      // Horizontal scroll counts whole columns, not pixels. Walking back from the last column
      // finds the lowest first column whose tail still fits. With RealSizeX 494 and widths 200,
      // 200, 200 the remainder goes 294, 94, -106, so x becomes 1 and Maximum is 1. When
      // everything fits the loop ends at -1 and the bar is disabled.
      for (x = VisItems.Count - 1; x >= 0; x--) {
        FastDataGridItem item = VisItems[x];
        y -= item.RealWidth;
        if (y < 0) {
          x++;
          break;
        } else if (y == 0) {
          break;
        }
      }
      // A last column wider than the area leaves x equal to Count; stepping back keeps Maximum a
      // valid column index.
      if (x == VisItems.Count) {
        x--;
      }
      if (x > 0) {
        hScrollBar1.Enabled = true;
        if (x < hScrollBar1.Value) {
          hScrollBar1.Value = x;
        }
        hScrollBar1.Maximum = x;
        hScrollBar1.Enabled = true;
      } else {
        hScrollBar1.Enabled = false;
        hScrollBar1.Value = 0;
        hScrollBar1.Maximum = 0;
      }
      StoreData();
      Invalidate();
    }
    void hScrollBar1_ValueChanged(object sender, EventArgs e) {
      int i;
      int w = 0;
      i = 0;
      StoreData();
      foreach (FastDataGridItem item in VisItems) {
        if (w >= hScrollBar1.Value) {
          break;
        }
        i += item.RealWidth;
        w++;
      }
      // Shifts the header left by the width of the columns scrolled out and widens it by the same
      // amount, so header columns stay lined up with the painted cells.
      listView1.Location = new Point(-i, m_HeaderHeight-listView1.Height);
      listView1.Size = new Size(this.Size.Width + i, listView1.Height);
      Invalidate();
      // Handles pending messages, including the paint just requested, before returning.
      Application.DoEvents();
    }
    void vScrollBar1_ValueChanged(object sender, EventArgs e) {
      StoreData();
      Invalidate();
    }
    void FastDataGrid_MouseDown(object sender, MouseEventArgs e) {
      if (_DataView == null) {
        return;
      }
      int x, y;
      y = (e.Y - 2 - m_HeaderHeight) / (textBoxSize.Height + 2);
      if ((y < 0) || (y > DisplayCount)) {
        return;
      }
      y += vScrollBar1.Value;
      if (y >= _DataView.Count) {
        return;
      }
      x = 0;
      int w = 0;
      for (x = hScrollBar1.Value; x < VisItems.Count; x++) {
        FastDataGridItem item = VisItems[x];
        if ((item.RealWidth + w) > e.X) {
          break;
        }
        w += item.RealWidth;
      }
      if (x >= VisItems.Count) {
        return;
      }
      SelectedRowDown = y;
    }
    void FastDataGrid_MouseUp(object sender, MouseEventArgs e) {
      if (_DataView == null) {
        return;
      }
      StoreData();
      int x, y;
      y = (e.Y - 2 - m_HeaderHeight) / (textBoxSize.Height + 2);
      if ((y < 0) || (y > DisplayCount)) {
        return;
      }
      y += vScrollBar1.Value;
      if (y >= _DataView.Count) {
        return;
      }
      x = 0;
      int w = 0;
      for (x = hScrollBar1.Value; x < VisItems.Count; x++) {
        FastDataGridItem item = VisItems[x];
        if ((item.RealWidth + w) > e.X) {
          break;
        }
        w += item.RealWidth;
      }
      if (x >= VisItems.Count) {
        return;
      }
      // A left-button second click on the already selected cell starts editing; any other click
      // just selects. Any open edit is committed first.
      if((SelectedRow == y) && (SelectedColumn == x) && (!_ReadOnly) && 	e.Button == MouseButtons.Left) {
        // Stored for the item's editor to read while LastClickValid is true.
        LastClickX = e.X;
        LastClickY = e.Y;
        GoToEdit(true);
      } else {
        SelectedRow = y;
        SelectedColumn = x;
        Focus();
        Invalidate();
      }
    }
    /// <summary>
    /// Only textBoxSize raises this, since it holds keyboard focus. Each notch moves two rows
    /// regardless of Delta size, never past 0 or Maximum.
    /// </summary>
    void Main_MouseWheel(object sender, MouseEventArgs e) {
      if (e.Delta > 0) {
        if (vScrollBar1.Value > 0) {
          vScrollBar1.Value = vScrollBar1.Value - 1;
        }
        if (vScrollBar1.Value > 0) {
          vScrollBar1.Value = vScrollBar1.Value - 1;
        }
      } else if (e.Delta < 0) {
        if (vScrollBar1.Value < vScrollBar1.Maximum) {
          vScrollBar1.Value = vScrollBar1.Value + 1;
        }
        if (vScrollBar1.Value < vScrollBar1.Maximum) {
          vScrollBar1.Value = vScrollBar1.Value + 1;
        }
      }
    }
    void FastDataGrid_DoubleClick(object sender, EventArgs e) {
      GoToEdit(true);
    }
    /// <summary>
    /// Clamps the selection to the data and scrolls it into view. When a row falls below the view,
    /// the top becomes SelectedRow - DisplayCount + 1, capped at Maximum.
    /// </summary>
    void CheckSelection()
    {
       int x, sum;
      if (SelectedRow < 0) {
        SelectedRow = 0;
      }
      if (SelectedRow >= _DataView.Count) {
        SelectedRow = _DataView.Count - 1;
      }
      if (SelectedRow < vScrollBar1.Value) {
        vScrollBar1.Value = SelectedRow;
      }
      // Check if SelectedRow is visible
      if (SelectedRow > (vScrollBar1.Value + (DisplayCount - 1))) {
        int d = SelectedRow - DisplayCount + 1;
        if (d < 0) {
          vScrollBar1.Value = 0;
        } else if (d < vScrollBar1.Maximum) {
          vScrollBar1.Value = d;
        } else {
          vScrollBar1.Value = vScrollBar1.Maximum;
        }
      }
      if (SelectedColumn < 0) {
        SelectedColumn = 0;
      }
      if (SelectedColumn >= VisItems.Count) {
        SelectedColumn = VisItems.Count - 1;
      }
      // Check if SelectedColumn is visible
      if (SelectedColumn < hScrollBar1.Value) {
        hScrollBar1.Value = SelectedColumn;
      } else {
        sum = 0;
        // Walks left from the selected column, adding widths. If they pass RealSizeX, the column
        // after the overflow becomes the first visible one. For example, with width 494 and
        // columns of 200, selecting column 4 makes column 3 first. Reaching the current first
        // column means the selection already fits.
        for (x = SelectedColumn; x >= 0; x--) {
          FastDataGridItem item = VisItems[x];
          sum += item.RealWidth;
          if (sum > RealSizeX) {
            x++;
            if (x > hScrollBar1.Maximum) {
              hScrollBar1.Value = hScrollBar1.Maximum;
            } else {
              hScrollBar1.Value = x;
            }
            break;
          }
          if (x <= hScrollBar1.Value) {
            break;
          }
        }
      }
      this.Invalidate();
    }
    void MainKeyDown(object sender, KeyEventArgs e) {
      if (_DataView == null || _DataView.Count == 0 || VisItems.Count == 0) {
        return;
      }
      switch (e.KeyCode) {
        case Keys.Up:
          if (!e.Alt && !e.Control && !e.Shift) {
            if (_AllowSelection) {
              SelectedRow -= 1;
              CheckSelection();
            } else {
              if (vScrollBar1.Value > 0) {
                vScrollBar1.Value = vScrollBar1.Value - 1;
              }
            }
            return;
          }
          break;
        case Keys.Down:
          if (!e.Alt && !e.Control && !e.Shift) {
            if (_AllowSelection) {
              SelectedRow += 1;
              CheckSelection();
            } else {
              if (vScrollBar1.Value < vScrollBar1.Maximum) {
                vScrollBar1.Value = vScrollBar1.Value + 1;
              }
            }
            return;
          }
          break;
        case Keys.Left:
          if (!e.Alt && !e.Control && !e.Shift) {
            if (_AllowSelection) {
              SelectedColumn -= 1;
              CheckSelection();
            } else {
              if (hScrollBar1.Value > 0) {
                hScrollBar1.Value = hScrollBar1.Value - 1;
              }
            }
            return;
          }
          break;
        case Keys.Right:
          if (!e.Alt && !e.Control && !e.Shift) {
            if (_AllowSelection) {
              SelectedColumn += 1;
              CheckSelection();
            } else {
              if (hScrollBar1.Value < hScrollBar1.Maximum) {
                hScrollBar1.Value = hScrollBar1.Value + 1;
              }
            }
            return;
          }
          break;
        // Keys.Next is Page Down. It moves DisplayCount - 1 rows, so one row from the previous
        // page stays visible; with Ctrl it jumps to the last row.
        case Keys.Next:
          if (!e.Alt && !e.Control && !e.Shift) {
            if (_AllowSelection) {
              SelectedRow += DisplayCount - 1;
              CheckSelection();
            } else {
              if ((vScrollBar1.Value + DisplayCount - 1) < vScrollBar1.Maximum) {
                vScrollBar1.Value += DisplayCount - 1;
              } else {
                vScrollBar1.Value = vScrollBar1.Maximum;
              }
            }
            return;
          } else if (!e.Alt && e.Control && !e.Shift) {
            SelectedRow = _DataView.Count - 1;
            CheckSelection();
            return;
          }
          break;
        // Keys.Prior is Page Up, mirroring Page Down; with Ctrl it jumps to the first row.
        case Keys.Prior:
          if (!e.Alt && !e.Control && !e.Shift) {
            if (_AllowSelection) {
              SelectedRow -= DisplayCount - 1;
              CheckSelection();
            } else {
              if (vScrollBar1.Value > (DisplayCount - 1)) {
                vScrollBar1.Value -= DisplayCount - 1;
              } else {
                vScrollBar1.Value = 0;
              }
            }
            return;
          } else if (!e.Alt && e.Control && !e.Shift) {
            SelectedRow = 0;
            CheckSelection();
            return;
          }
          break;
        case Keys.Home:
          if (!e.Alt && !e.Control && !e.Shift) {
            SelectedColumn = 0;
            CheckSelection();
            return;
          } else if (!e.Alt && e.Control && !e.Shift) {
            SelectedColumn = 0;
            SelectedRow = 0;
            CheckSelection();
            return;
          }
          break;
        case Keys.End:
          if (!e.Alt && !e.Control && !e.Shift) {
            SelectedColumn = VisItems.Count - 1;
            CheckSelection();
            return;
          } else if (!e.Alt && e.Control && !e.Shift) {
            SelectedColumn = VisItems.Count - 1;
            SelectedRow = _DataView.Count - 1;
            CheckSelection();
            return;
          }
          break;
        case Keys.Enter:
          GoToEdit(false);
          break;
        // Only F1 reaches the base key handling.
        case Keys.F1:
          base.OnKeyDown(e);
          break;
			}
    }
    /// <summary>
    /// The header and scroll bars pass focus on to the hidden textBoxSize, which receives
    /// navigation keys through MainKeyDown.
    /// </summary>
    void vScrollBar1_Enter(object sender, EventArgs e) {
      textBoxSize.Focus();
    }
    /// <summary>
    /// Swallows typed characters so the hidden box never collects text.
    /// </summary>
    void textBoxSize_KeyPress(object sender, KeyPressEventArgs e) {
      e.Handled = true;
    }
    public void ControlInsert(Control control) {
      SuspendLayout();
      control.Visible = false;
      control.KeyDown += new KeyEventHandler(ControlKeyDown);
      control.KeyPress += new KeyPressEventHandler(ControlKeyPress);
      control.Leave += new EventHandler(ControlLeave);
      Controls.Add(control);
      ResumeLayout();
    }
    public void ControlRemove(Control control) {
      SuspendLayout();
      control.Visible = false;
      control.KeyDown -= new KeyEventHandler(ControlKeyDown);
      control.KeyPress -= new KeyPressEventHandler(ControlKeyPress);
      control.Leave -= new EventHandler(ControlLeave);
      Controls.Remove(control);
      ResumeLayout();
    }
    /// <summary>
    /// Places the control over the selected cell, inset 4 px and vertically centred. With a cell 20
    /// high and a control 21 high, (20 - 21) / 2 truncates to 0, so the offset is 1.
    /// </summary>
    public void ControlFocus(Control control) {
      if (_Painting) {
        throw new System.SystemException("Cannot call ControlFocus while painting");
      }
      int h;
      Rectangle rect = GetSelectedRectangle();
      h = ((rect.Height - control.Height) / 2) + 1;
      if (h < 0) {
        h = 0;
      }
      control.Location = new Point(rect.X + 4, rect.Y + h);
      control.Size = new Size(rect.Size.Width - 4, control.Size.Height);
      control.Visible = true;
      Focus();
      control.Focus();
      Invalidate();
    }
    /// <summary>
    /// Up and Down commit the edit and then move the selection; the editor stays closed on the new
    /// row.
    /// </summary>
    void ControlKeyDown(object sender, KeyEventArgs e) {
      if (e.Alt || e.Control || e.Shift) {
        return;
      }
      switch (e.KeyCode) {
        case Keys.Up:
        case Keys.Down:
          StoreData();
          MainKeyDown(sender, e);
          Invalidate();
          break;
        case Keys.Enter:
          StoreData();
          Invalidate();
          break;
			}
    }
    /// <summary>
    /// The carriage return is marked handled so Enter is not processed further by the control.
    /// </summary>
    void ControlKeyPress(object sender, KeyPressEventArgs e) {
      if (e.KeyChar == '\r') {
        e.Handled = true;
      }
    }
    void ControlLeave(object sender, EventArgs e) {
      StoreData();
      Invalidate();
    }

    public TextBox GetTextBox() {
      return textBox1;
    }
    public void SetTextBox(string text) {
      if (_Painting) {
        throw new System.SystemException("Cannot call SetTextBox while painting");
      }
      int h;
      Rectangle rect = GetSelectedRectangle();
      textBox1.Text = text;
      h = ((rect.Height - textBox1.Height) / 2) + 1;
      if (h < 0) {
        h = 0;
      }
      textBox1.Location = new Point(rect.X + 4, rect.Y + h);
      textBox1.Size = new Size(rect.Size.Width - 4, textBox1.Size.Height);
      textBox1.Visible = true;
      textBox1.PasswordChar = '\0';
      Focus();
      textBox1.Focus();
      Invalidate();	
    }
    void textBox1_KeyDown(object sender, KeyEventArgs e) {
      if (e.Alt || e.Control || e.Shift) {
        return;
      }
      switch (e.KeyCode) {
        case Keys.Up:
        case Keys.Down:
          StoreData();
          MainKeyDown(sender, e);
          Invalidate();
          break;
        case Keys.Enter:
          StoreData();
          Invalidate();
          break;
			}
    }
    void textBox1_KeyPress(object sender, KeyPressEventArgs e) {
      if (e.KeyChar == '\r') {
        e.Handled = true;
      }
    }
    void textBox1_Leave(object sender, EventArgs e) {
      StoreData();
      Invalidate();
    }

    public ComboBox GetComboBox() {
      return comboBox1;
    }
    public void SetComboBox() {
      if (_Painting) {
        throw new System.SystemException("Cannot call SetComboBox while painting");
      }
      int h;
      Rectangle rect = GetSelectedRectangle();


      h = ((rect.Height - comboBox1.Height) / 2) + 1;
      if (h < 0) {
        h = 0;
      }
      comboBox1.Location = new Point(rect.X + 2, rect.Y + h - 1);
      comboBox1.Size = new Size(rect.Size.Width - 2, comboBox1.Size.Height);
      comboBox1.Visible = true;
      Focus();
      comboBox1.Focus();
      Invalidate();
      // While the combo box is shown the grid has no context menu; comboBox1_Leave puts it back.
      m_ContextMenuStrip = ContextMenuStrip;
      ContextMenuStrip = null;
      // Raised after the combo box is placed and focused, so handlers can fill its items.
      if (ComboBoxPopulated != null) {
        ComboBoxPopulated(this, null);
      }
    }
    void comboBox1_KeyDown(object sender, KeyEventArgs e) {
      if (e.Alt || e.Control || e.Shift) {
        return;
      }
      switch (e.KeyCode) {
        case Keys.Enter:
          StoreData();
          Invalidate();
          break;
			}
    }
    void comboBox1_KeyPress(object sender, KeyPressEventArgs e) {
      if (e.KeyChar == '\r') {
        e.Handled = true;
      }
    }
    void comboBox1_Leave(object sender, EventArgs e) {
      StoreData();
      Invalidate();
      ContextMenuStrip = m_ContextMenuStrip;
    }
    /// <summary>
    /// Updates the width live while dragging; the scroll range is recomputed once the drag ends.
    /// </summary>
    void listView1_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e) {
      if (e.ColumnIndex < VisItems.Count) {
        StoreData();
        VisItems[e.ColumnIndex].RealWidth = e.NewWidth;
        Invalidate();
      }
    }
    /// <summary>
    /// e.Column is a visible column index. A new column sorts ascending, and clicking the same one
    /// again toggles the direction. SortIndex is reset to -1 whenever the view changes.
    /// </summary>
    void listView1_ColumnClick(object sender, ColumnClickEventArgs e) {
      if (_DataView != null && _AllowSort) {
        if (SortIndex != e.Column) {
          SortIndex = e.Column;
          SortAscending = true;
        } else {
          SortAscending = !SortAscending;
        }
        SortBy(SortIndex, SortAscending);
      }
    }
    void listView1_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e) {
      if (e.ColumnIndex < VisItems.Count) {
        StoreData();
        VisItems[e.ColumnIndex].RealWidth = listView1.Columns[e.ColumnIndex].Width;
        FastDataGrid_Resize(null, null);
        Invalidate();
        if (ColumnWidthChanged != null) {
          ColumnWidthChanged(this, e);
        }
      }
    }
    public FastDataGridItem GetItem(ColumnWidthChangedEventArgs e) {
      if (e.ColumnIndex < VisItems.Count) {
        return VisItems[e.ColumnIndex];
      }
      return null;
    }
    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    void InitializeComponent() {
      components = new System.ComponentModel.Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(FastDataGrid));
      listView1 = new ListView();
      hScrollBar1 = new HScrollBar();
      vScrollBar1 = new VScrollBar();
      textBox1 = new TextBox();
      textBoxSize = new TextBox();
      imageList1 = new ImageList(components);
      comboBox1 = new ComboBox();
      SuspendLayout();
      // listView1
      listView1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      listView1.Location = new Point(0, 0);
      listView1.Name = "listView1";
      listView1.Scrollable = false;
      listView1.Size = new Size(511, 21);
      listView1.TabIndex = 0;
      listView1.TabStop = false;
      listView1.UseCompatibleStateImageBehavior = false;
      listView1.View = View.Details;
      listView1.ColumnWidthChanged += new ColumnWidthChangedEventHandler(listView1_ColumnWidthChanged);
      listView1.Enter += new EventHandler(vScrollBar1_Enter);
      listView1.ColumnClick += new ColumnClickEventHandler(listView1_ColumnClick);
      listView1.ColumnWidthChanging += new ColumnWidthChangingEventHandler(listView1_ColumnWidthChanging);
      // hScrollBar1
      hScrollBar1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      hScrollBar1.Enabled = false;
      hScrollBar1.LargeChange = 1;
      hScrollBar1.Location = new Point(0, 369);
      hScrollBar1.Name = "hScrollBar1";
      hScrollBar1.Size = new Size(510, 16);
      hScrollBar1.TabIndex = 1;
      hScrollBar1.ValueChanged += new EventHandler(hScrollBar1_ValueChanged);
      hScrollBar1.Enter += new EventHandler(vScrollBar1_Enter);
      // vScrollBar1
      vScrollBar1.Anchor = AnchorStyles.None;
      vScrollBar1.Enabled = false;
      vScrollBar1.LargeChange = 1;
      vScrollBar1.Location = new Point(494, 23);
      vScrollBar1.Name = "vScrollBar1";
      vScrollBar1.Size = new Size(16, 346);
      vScrollBar1.TabIndex = 2;
      vScrollBar1.ValueChanged += new EventHandler(vScrollBar1_ValueChanged);
      vScrollBar1.Enter += new EventHandler(vScrollBar1_Enter);
      // textBox1
      textBox1.BorderStyle = BorderStyle.None;
      textBox1.Location = new Point(5, 27);
      textBox1.Name = "textBox1";
      textBox1.Size = new Size(100, 13);
      textBox1.TabIndex = 3;
      textBox1.Visible = false;
      textBox1.KeyDown += new KeyEventHandler(textBox1_KeyDown);
      textBox1.Leave += new EventHandler(textBox1_Leave);
      textBox1.KeyPress += new KeyPressEventHandler(textBox1_KeyPress);
      // textBoxSize
      textBoxSize.Location = new Point(245, -20);
      textBoxSize.Name = "textBoxSize";
      textBoxSize.Size = new Size(100, 20);
      textBoxSize.TabIndex = 4;
      textBoxSize.KeyDown += new KeyEventHandler(MainKeyDown);
      textBoxSize.KeyPress += new KeyPressEventHandler(textBoxSize_KeyPress);
      // imageList1
      imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
      imageList1.TransparentColor = Color.Transparent;
      imageList1.Images.SetKeyName(0, "Checked.bmp");
      imageList1.Images.SetKeyName(1, "UnChecked.bmp");
      // comboBox1
      comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
      comboBox1.FormattingEnabled = true;
      comboBox1.IntegralHeight = false;
      comboBox1.Location = new Point(5, 105);
      comboBox1.MaxDropDownItems = 20;
      comboBox1.Name = "comboBox1";
      comboBox1.Size = new Size(138, 21);
      comboBox1.Sorted = true;
      comboBox1.TabIndex = 5;
      comboBox1.Visible = false;
      comboBox1.Leave += new EventHandler(comboBox1_Leave);
      comboBox1.KeyPress += new KeyPressEventHandler(comboBox1_KeyPress);
      comboBox1.KeyDown += new KeyEventHandler(comboBox1_KeyDown);
      // FastDataGrid
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      BackColor = SystemColors.Window;
      BorderStyle = BorderStyle.FixedSingle;
      Controls.Add(comboBox1);
      Controls.Add(textBoxSize);
      Controls.Add(textBox1);
      Controls.Add(vScrollBar1);
      Controls.Add(hScrollBar1);
      Controls.Add(listView1);
      DoubleBuffered = true;
      ImeMode = ImeMode.NoControl;
      Name = "FastDataGrid";
      Size = new Size(511, 386);
      DoubleClick += new EventHandler(FastDataGrid_DoubleClick);
      Paint += new PaintEventHandler(FastDataGrid_Paint);
      MouseDown += new MouseEventHandler(FastDataGrid_MouseDown);
      Resize += new EventHandler(FastDataGrid_Resize);
      MouseUp += new MouseEventHandler(FastDataGrid_MouseUp);
      ResumeLayout(false);
      PerformLayout();
    }
  }	
}
