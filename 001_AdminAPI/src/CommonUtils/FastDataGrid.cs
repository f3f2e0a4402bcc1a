/*
 * Draws a scrollable, editable table over a DataView by hand. A ListView strip serves only as the
 * column header, two scroll bars pick the first visible row and the first visible column, and the
 * Paint handler renders every visible cell itself. Column descriptions (FastDataGridItem and its
 * subclasses) live in an item collection, and ItemsChanged rebuilds the list of visible columns
 * and the section ranges from it; each column reads, formats, edits and stores its own cell
 * through Get, BeginEdit and EndEdit. Editing places the shared TextBox, ComboBox, IP editor or a
 * column's own control over the selected cell, and StoreData later writes that editor's value back
 * through EndEdit and hides it. Table events, resizing and scrolling all lead into
 * FastDataGrid_Resize and Invalidate, and a _Painting flag makes most mutators throw while a paint
 * pass runs.
 */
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
    /// <summary>
    /// Every column description, visible or not; VisItems below holds the subset that is actually
    /// shown.
    /// </summary>
    FastGridItemCollection _Items;
    FastGridSectionCollection _Sections;
    DataView _DataView;
    /// <summary>
    /// Row position in the DataView's current sort order, not a DataRow; after a sort the same
    /// index points at a different row.
    /// </summary>
    int _SelectedRow;
    /// <summary>
    /// Index into VisItems, not into Items, so hidden columns are not counted.
    /// </summary>
    int _SelectedColumn;
    /// <summary>
    /// Set to true for the duration of FastDataGrid_Paint; setters and public methods check it and
    /// throw so the data being drawn cannot change mid-pass.
    /// </summary>
    bool _Painting;
    /// <summary>
    /// True when the edit was started by a mouse click, in which case LastClickX and LastClickY
    /// hold that click in control coordinates; FastDataGridCheck.BeginEdit reads all three to
    /// decide whether the click hit the check image.
    /// </summary>
    public bool LastClickValid;
    public int LastClickX;
    public int LastClickY;
    /// <summary>
    /// Data row under the last mouse-down, read back by GetRowMouseDown; kept apart from
    /// SelectedRow because MouseUp may land elsewhere.
    /// </summary>
    int SelectedRowDown;
    /// <summary>
    /// Visible columns in display order; selection, scrolling, hit-testing, painting and the header
    /// ListView columns are all indexed by position in this list.
    /// </summary>
    List<FastDataGridItem> VisItems;
    /// <summary>
    /// Pixel width and height of the cell area: the control's size minus the vertical scroll bar
    /// width, and minus the horizontal scroll bar and header height for the height.
    /// </summary>
    int RealSizeX;
    int RealSizeY;
    /// <summary>
    /// Number of whole rows that fit in RealSizeY, reduced to the row count when all rows fit;
    /// recomputed by FastDataGrid_Resize.
    /// </summary>
    int DisplayCount;
    /// <summary>
    /// The row and column whose editor is open; both are set by GoToEdit only when BeginEdit
    /// returns true and cleared by StoreData, so EndEdit is called at most once per edit.
    /// </summary>
    DataRow EditedRow;
    FastDataGridItem EditedItem;
    /// <summary>
    /// Reentrancy guard for StoreData: EndEdit writes the row, the table raises RowChanged for that
    /// same row, and Table_RowChanged calls StoreData again; the flag makes the nested call return
    /// at once.
    /// </summary>
    bool Changing;
    /// <summary>
    /// Between BeginUpdate and EndUpdate the table event handlers return immediately, so bulk
    /// changes do not trigger a relayout and events per row.
    /// </summary>
    bool Updating;
    /// <summary>
    /// Visible-column index of the header last clicked for sorting, with its direction in
    /// SortAscending; reset to -1 when a new DataView is set, so the next click sorts ascending.
    /// </summary>
    int SortIndex;
    bool SortAscending;
    /// <summary>
    /// Colour overrides keyed by visible-column index and view row position, searched linearly
    /// while painting; entries are added or updated but not removed here.
    /// </summary>
    List<FastDataGridCell> ColorCells;
    /// <summary>
    /// Holds the control's context menu while the combo box editor is open; comboBox1_Leave puts it
    /// back.
    /// </summary>
    ContextMenuStrip m_ContextMenuStrip;
    /// <summary>
    /// Y coordinate where the first data row starts: the header ListView height, plus a 40 pixel
    /// band when sections are visible.
    /// </summary>
    int m_HeaderHeight;
    System.ComponentModel.IContainer components;
    ListView listView1;
    HScrollBar hScrollBar1;
    VScrollBar vScrollBar1;
    /// <summary>
    /// A text box placed at y -20, above the visible area; its Height fixes the row pitch (Height +
    /// 2) used by painting and hit-testing, and it takes keyboard focus so its KeyDown drives
    /// MainKeyDown.
    /// </summary>
    TextBox textBoxSize;
    /// <summary>
    /// Holds the checked (0) and unchecked (1) images that FastDataGridCheck draws and hit-tests
    /// against.
    /// </summary>
    internal ImageList imageList1;
    ComboBox comboBox1;
    /// <summary>
    /// The shared default editor; the EndEdit overrides read their new value from its Text.
    /// </summary>
    internal TextBox textBox1;

    public FastDataGrid() {
      InitializeComponent();
      _Items    = new FastGridItemCollection(this);
      _Sections = new FastGridSectionCollection(this);

      VisItems = new List<FastDataGridItem>();
      ColorCells = new List<FastDataGridCell>();

      // The selection properties raise their events only on a change; no handlers are attached yet
      // at this point.
      SelectedRow = -1;
      SelectedRowDown = -1;
      SelectedColumn = -1;
      listView1.TabStop = false;
      vScrollBar1.TabStop = false;
      hScrollBar1.TabStop = false;
      _AllowSelection = true;
      _AllowSort = true;

      // Wheel events are taken from textBoxSize because that box, not the grid, holds keyboard
      // focus.
      textBoxSize.MouseWheel += new MouseEventHandler(Main_MouseWheel);
      // The grid listens to its own RowsChanged so MarkSameRows colouring is recomputed whenever
      // data or the view changes.
      RowsChanged += new EventHandler(FastDataGrid_RowsChanged);
      // With sections hidden the first row starts right below the header strip.
      m_HeaderHeight = listView1.Size.Height;
    }
    /// <summary>
    /// For each visible column with MarkSameRows, compares every cell's text with every other cell
    /// of the column and paints duplicates red and unique cells in the window colour. For cells A,
    /// B, A rows 0 and 2 turn red and row 1 resets. The work grows with the square of the row count
    /// for each marked column.
    /// </summary>
    void FastDataGrid_RowsChanged(object sender, EventArgs e) {
      int row, col;
      for (col = 0; col < VisItems.Count; col++) {
        if (VisItems[col]._MarkSameRows) {
          List<string> rows = GetRowsInColumn(col);
          // GetRowsInColumn gives null only when there is no DataView, in which case no column can
          // be marked and the handler stops.
          if (rows == null) {
            return;
          }
          for (row = 0; row < rows.Count; row++) {
            bool diff = false;
            for (int i = 0; i < rows.Count; i++) {
              // A row may match several others; SetCellColor updates an existing entry for the
              // same cell, so repeated hits add no duplicates.
              if (rows[row] == rows[i] && row != i) {
                SetCellColor(Color.Red, Color.Black, col, row);
                diff = true;
              }
            }
            // Unique cells are reset explicitly, so a value that stopped being duplicated loses
            // its red background.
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
    /// <summary>
    /// Showing sections moves the header down 40 pixels, leaving a band where Paint draws the
    /// section brackets; m_HeaderHeight includes that band, so row drawing, hit-testing and the
    /// scroll bar position stay aligned after Resize runs.
    /// </summary>
    [Description("Sections are visible in the top of the view"), DefaultValue(true)]
    public bool SectionsVisible {
      get { return _SectionsVisible; }
      set {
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
    /// <summary>
    /// Replacing the view first swaps both scroll bars for new instances that carry over Maximum,
    /// Value, LargeChange, geometry and enabled state, then unhooks and disposes the old ones. This
    /// happens before the equality check, so it runs on every assignment, including assigning the
    /// same view.
    /// </summary>
    public DataView DataView {
      get { return _DataView; }
      set {
        if (_Painting) {
          throw new System.SystemException("Cannot change DataView while painting");
        }
        // Reset scollbars
        HScrollBar parent_h = hScrollBar1;
        hScrollBar1.Parent = null;
        hScrollBar1 = new HScrollBar();
        // Maximum is copied before Value because a ScrollBar rejects a Value above its current
        // Maximum.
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

        // The grid listens to table events rather than DataView list events; rows filtered out of
        // the view still raise them.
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
        // ItemsChanged re-evaluates column visibility against the new table and lets each column
        // look up its ColumnPos again before anything is drawn.
        ItemsChanged();
        // The selection ends at 0 on both branches above, including a null view, where
        // GetSelectedRow still returns null.
        SelectedRow = 0;
        SelectedColumn = 0;
        SelectedRowDown = 0;
        // Value is zeroed before Maximum so the value is in range when the maximum drops; the
        // Resize call then sets the real ranges.
        vScrollBar1.Value = 0;
        vScrollBar1.Maximum = 0;
        hScrollBar1.Value = 0;
        hScrollBar1.Maximum = 0;
        FastDataGrid_Resize(null, null);
        // RowsChanged refreshes MarkSameRows colouring; SelectionChanged is raised here even when
        // the selection did not change.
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
    [Browsable(false)]
    public int SelectedRow {
      get { return _SelectedRow; }
      set {
        // The painting check comes before the comparison, so even assigning the same value throws
        // during a paint pass.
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
        // Unlike SelectedRow, the painting check runs only when the value actually changes.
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
    /// Suppresses the table event handlers; EndUpdate recomputes layout and scroll ranges but
    /// raises no RowsChanged, so MarkSameRows colouring is not refreshed by it.
    /// </summary>
    public void BeginUpdate() {
      Updating = true;
    }
    public void EndUpdate() {
      Updating = false;
      FastDataGrid_Resize(null, null);
    }
    /// <summary>
    /// item_index is a visible-column index; a request for a column that cannot be sorted is
    /// ignored without error. Sorting reorders the DataView while SelectedRow keeps its index, so
    /// the selection stays at the same position on a different row.
    /// </summary>
    public void SortBy(int item_index, bool ascending) {
      if (_Painting) {
        throw new System.SystemException("Cannot call SortBy while painting");
      }
      if (_AllowSort && item_index >= 0 && item_index < VisItems.Count && VisItems[item_index].AllowSort) {
        VisItems[item_index].Sort(ascending);
        Invalidate();
      }
    }
    /// <summary>
    /// Commits the open editor: the edited column's EndEdit reads the editor and writes the row,
    /// then the column's own control and the shared editors are hidden. It is called before
    /// scrolling, resizing, clicking, deleting and leaving an editor, so an editor is not left over
    /// a cell that moved.
    /// </summary>
    public void StoreData() {// May cause data to change
      if (Changing) {
        return;
      }
      Changing = true;
      if (EditedRow != null && EditedItem != null) {
        // EndEdit may write the row and trigger Table_RowChanged, which calls back into StoreData;
        // Changing is still true at that point, so the nested call does nothing.
        EditedItem.EndEdit(EditedRow);
        if (EditedItem.Control != null) {
          EditedItem.Control.Visible = false;
        }
        EditedItem = null;
        EditedRow = null;
        textBox1.Visible = false;
        comboBox1.Visible = false;
        if (ipAddress1 != null) {
          ipAddress1.Visible = false;
        }
      }
      Changing = false;
    }
    /// <summary>
    /// Computes the selected cell's rectangle on screen. X sums the widths of visible columns from
    /// the first scrolled one up to SelectedColumn: with the horizontal scroll at 1, widths 100,
    /// 80, 60 and SelectedColumn 2, X is 80 and Width 60. The loop has no end test, so
    /// SelectedColumn must be a valid index into VisItems.
    /// </summary>
    public Rectangle GetSelectedRectangle() {
      int i, sum;
      FastDataGridItem item;
      Rectangle ret = new Rectangle();

      sum = 0;
      for (i = hScrollBar1.Value; ; i++) {
        item = VisItems[i];
        if (i >= SelectedColumn) {
          ret.X = sum;
          ret.Width = item.RealWidth;
          break;
        }
        sum += item.RealWidth;
      }
      // Rows are textBoxSize.Height + 2 pixels apart; with a 21 pixel header, a 20 pixel text box,
      // SelectedRow 5 and the vertical scroll at 3, Y is 21 + 2 × 22 + 1 = 66.
      ret.Y = m_HeaderHeight + ((SelectedRow - vScrollBar1.Value) * (textBoxSize.Height + 2)) + 1;
      ret.Height = textBoxSize.Height;
      return ret;
    }
    /// <summary>
    /// Widens each auto-size column to the largest of its header text plus 10 pixels and each cell
    /// text plus 4 pixels. The header is measured in the ListView font and cells in the grid font,
    /// matching how each is drawn.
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

      // i counts every visible column, not only auto-size ones, so it matches the header ListView
      // column index.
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
              // Measures the display text (edit false), the same text PaintText draws.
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
    /// <summary>
    /// Returns null with no view or a selection outside 0 to Count - 1, as after Table_TableCleared
    /// sets SelectedRow to -1.
    /// </summary>
    public DataRow GetSelectedRow() {
      if(DataView == null){
        return null;
      }
      if (SelectedRow >= 0 && SelectedRow < DataView.Count) {
        return DataView[SelectedRow].Row;
      }
      return null;
    }
    /// <summary>
    /// Indices outside the view are ignored; the selection is not scrolled into view, and DataView
    /// must be set.
    /// </summary>
    public void SetSelectedRow(int idx) {
      if (idx >= 0 && idx < DataView.Count) {
        SelectedRow = idx;
      }
    }
    public int GetSelectedRowIndex() {
      return SelectedRow;
    }
    /// <summary>
    /// Same range rules as GetSelectedRow, applied to the row recorded on the last mouse-down.
    /// </summary>
    public DataRow GetRowMouseDown() {
      if (DataView == null) {
        return null;
      }
      if (SelectedRowDown >= 0 && SelectedRowDown < DataView.Count) {
        return DataView[SelectedRowDown].Row;
      }
      return null;
    }
    /// <summary>
    /// Maps a control y coordinate to a data row with the same arithmetic as the mouse handlers.
    /// With a 21 pixel header and 22 pixel rows, y = 70 gives (70 - 2 - 21) / 22 = 2, then the
    /// first visible row is added. C# division truncates toward zero, so small negative offsets
    /// also give 0.
    /// </summary>
    public DataRow GetRowMouseAt(int y) {
      if (_DataView == null) {
        return null;
      }
      int idx = (y - 2 - m_HeaderHeight) / (textBoxSize.Height + 2);
      // idx may equal DisplayCount, the partly visible row below the last whole one.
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
    /// <summary>
    /// Rows come back in the view's current sort and filter order; null, not an empty array, when
    /// there is no view.
    /// </summary>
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
    /// <summary>
    /// Rebuilding the items reloads header texts through National.GetText and recomputes
    /// header-based auto widths.
    /// </summary>
    public void NationalChanged() {
      ItemsChanged();
    }
    /// <summary>
    /// Defaults: case-insensitive, the whole cell value must equal the text, and cell texts are
    /// compared without passing them through Utils.RemoveDiacritics.
    /// </summary>
    public bool Find(string text, int id_row, int id_col, int first_col, ref int o_row, ref int o_col) {
      return Find(text, id_row, id_col, first_col, ref o_row, ref o_col, false, true, true);
    }

    /// <summary>
    /// Searches forward from cell (id_row, id_col), row by row and within a row column by column,
    /// over columns from first_col on. Cell texts are first copied into a column-by-row array, so
    /// each column's Get runs once per row. On a hit the cell is selected, scrolled into view and
    /// focused, and its position is returned in o_row and o_col. whole_word means the whole cell
    /// value must match, not a word inside it. A _DataView must be set.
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

      // The row dimension covers only rows from id_row on, so array row 0 is data row id_row.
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
          // In the first scanned row, copied columns whose position col is below id_col are
          // skipped; later rows are tested from their first copied column. A search that must not
          // stop on the same cell again has to pass an id_col past it.
          if ((row != 0) || (col >= id_col)) {
            if (!cmp_localchars){
              // Only the cell text goes through RemoveDiacritics; the search text is compared as
              // given.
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
              // Array positions are turned back into view row and visible-column indices by adding
              // the starting offsets.
              SelectedRow = row + id_row;
              SelectedColumn = col + first_col;
              o_row = SelectedRow;
              o_col = SelectedColumn;
              // CheckSelection clamps the selection and scrolls until the found cell is fully
              // visible.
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

    /// <summary>
    /// Updates the entry for the same cell if there is one, otherwise appends, so each cell has at
    /// most one entry. Positions refer to view order, so the colour stays with the position when
    /// the view is sorted or filtered.
    /// </summary>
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
    /// <summary>
    /// Colours every row currently in the view; rows added later get no entry from this call.
    /// </summary>
    public void SetColumnCellColor(Color back_color, Color fore_color, int col) {
      if (_DataView == null) {
        return;
      }
      for (int row = 0; row < _DataView.Count; row++) {
        SetCellColor(back_color, fore_color, col, row);
      }
    }
    /// <summary>
    /// col is a visible-column index; texts come back in view order using the display form (edit
    /// false).
    /// </summary>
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
    /// -1 tells no view apart from an empty view, which gives 0.
    /// </summary>
    public int GetRowsCount() {
      if (_DataView != null) {
        return _DataView.Count;
      }
      return -1;
    }
    /// <summary>
    /// Width in pixels as used for painting, which follows the user's header drags; 0 for an index
    /// past the last visible column.
    /// </summary>
    public int GetColumnWidth(int column) {
      if(column < VisItems.Count) {
        return VisItems[column].RealWidth;
      }
      return 0;
    }
    /// <summary>
    /// Writes the view's rows to a semicolon-separated file in Encoding.Default, one line per row
    /// in view order. Columns come from Items, so a column that is hidden but has Export set is
    /// still written. Values are written without quoting or escaping. Any exception returns false,
    /// and the file may be left partly written.
    /// </summary>
    public bool ExportToCSV(string file_name, bool restart) {
      TextWriter sw = null;
      try {
        sw = new StreamWriter(file_name, false, Encoding.Default);
        if (_DataView != null) {
          // StartPaint is called once per column first, as the painter does, so columns that keep
          // state between cells start fresh.
          foreach (FastDataGridItem item in Items) {
            item.StartPaint();
          }
          foreach (DataRowView row in _DataView) {
            bool first = false;
            foreach (FastDataGridItem item in Items) {
              if (item._Export) {
                // With restart the state is reset before every cell instead of once per export.
                if (restart) {
                  item.StartPaint();
                }
                // first becomes true after the first exported cell, so separators go only between
                // values.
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
    /// Rebuilds VisItems from Items, recomputes each section's first visible column and column
    /// count, syncs the header ListView's column count, texts and widths, then relays out and
    /// repaints. It is the common path after any column, section, language or view change.
    /// </summary>
    internal void ItemsChanged() {
      int i = 0;
      VisItems.Clear();
      foreach (FastDataGridSection section in _Sections) {
        // Sections are reset so a section whose range matches no item ends with StartVisIndex -1.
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
          // StartIndex and EndIndex are positions in Items, hidden items included, with EndIndex
          // exclusive. StartVisIndex takes the index of the last visible column added so far, and
          // ColumnsCount counts hidden items in the range too. With all items visible, a section
          // from 1 to 3 gets StartVisIndex 1 and ColumnsCount 2.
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
      // Header columns are added at the end or removed from the front until the counts match;
      // texts and widths are rewritten below for every position, so which columns were removed
      // does not matter.
      while(listView1.Columns.Count < VisItems.Count) {
        listView1.Columns.Add("");
      }
      while(listView1.Columns.Count > VisItems.Count) {
        listView1.Columns.RemoveAt(0);
      }
      i = 0;
      foreach (FastDataGridItem item in VisItems) {
        // ViewChanged refreshes ColumnPos before Get or Paint can use it for the current view.
        item.ViewChanged(_DataView);
        if (item._IsTextNational) {
          listView1.Columns[i].Text = National.GetText(item._HeaderText);
        } else {
          listView1.Columns[i].Text = item._HeaderText;
        }
        // Auto-size here uses only the header text; AutoSizeByData widens columns to fit the data.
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
        // The header width is written only when it differs from the computed width.
        if (listView1.Columns[i].Width != item.RealWidth) {
          listView1.Columns[i].Width = item.RealWidth;
        }
        i++;
      }
      FastDataGrid_Resize(null, null);
      Invalidate();
    }
    /// <summary>
    /// Commits any open edit, moves the selection up to the last row when it now lies past the end
    /// (to -1 when no rows remain), relays out for the smaller row count and reports both changes.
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
    /// <summary>
    /// Commits an open edit only when the changed row is the one being edited; the call coming from
    /// EndEdit itself finds Changing set and does nothing. Layout is recomputed only for added
    /// rows, because other changes keep the row count.
    /// </summary>
    void Table_RowChanged(object sender, DataRowChangeEventArgs e) {
      if (Updating) {
        return;
      }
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
    /// <summary>
    /// A cleared table leaves no row to select, so the selection becomes -1 and SelectedRowChanged
    /// receives null.
    /// </summary>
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
    /// Opens the editor for the selected cell when the grid and the column are writable and the
    /// selection is inside the view. A column's own control is positioned first; BeginEdit then
    /// decides, and only a true result records EditedRow and EditedItem for StoreData to commit.
    /// clicked is true for mouse-started edits and false for the Enter key.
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
    /// <summary>
    /// Draws the cell's display text with the column's alignment, vertically centred; an alignment
    /// outside the three cases draws nothing.
    /// </summary>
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
    /// Draws the section band, the visible rows and then the column lines. An empty or missing view
    /// draws nothing, section band included.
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

      // StartPaint runs for each visible column from the first scrolled one, matching the columns
      // drawn below.
      for (first = hScrollBar1.Value; first < VisItems.Count; first++) {
        VisItems[first].StartPaint();
      }

      g = e.Graphics;
      int i, j;
      Pen bold = new Pen(SystemColors.ControlText, 2);
      // y is the bracket height (20 pixels) and x is the header's top, which is 40 when sections
      // are visible.
      y = 20;
      x = listView1.Location.Y;
      g.SmoothingMode = SmoothingMode.AntiAlias;

      if (_SectionsVisible) {
        Brush back = new SolidBrush(SystemColors.ButtonFace);
        Font font = new Font(Font, FontStyle.Bold);
        g.FillRectangle(back, 0, 0, Width, x);
        // The bracket baseline is moved up half a bracket height inside the band.
        x -= y / 2;
        foreach (FastDataGridSection section in _Sections) {
          l = 0;
          width = 0;
          // width collects the pixel start of the section and l its pixel width, summing from
          // column 0 regardless of scrolling.
          for (i = 0; i < VisItems.Count; i++) {
            if (i < section.StartVisIndex) {
              width += VisItems[i].RealWidth;
            } else if (i - section.StartVisIndex >= section.ColumnsCount) {
              break;
            } else {
              l += VisItems[i].RealWidth;
            }
          }
          // Adding the header's X offset, negative by the scrolled width as set in
          // hScrollBar1_ValueChanged, moves the bracket left with the scrolled columns.
          width += listView1.Location.X;
          // A bracket is drawn only when the section is at least twice the bracket height wide and
          // overlaps the visible width.
          if (l >= (y * 2) && (width + l) >= 0 && width < this.Width) {
            Brush br = new SolidBrush(section.Color);
            // Rounded corners at both ends, the lower halves covered by band colour, a bar between
            // them and a peak at the centre, then outlined with the bold pen; the section name is
            // centred in the top 20 pixels.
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
      // Rows start below the header; l is the row pitch, the text box height plus 2 pixels.
      y = m_HeaderHeight;
      i = vScrollBar1.Value;
      l = textBoxSize.Height + 2;
      // The loop continues until the rows fill RealSizeY, so one partly visible row is drawn at
      // the bottom when data remains.
      do {
        if (i >= _DataView.Count) {
          // Past the last row, a closing line as wide as the last drawn row is drawn and row
          // painting stops.
          g.DrawLine(bold, 0, y, j, y);
          break;
        }
        DataRow row = _DataView[i].Row;
        j = 0;
        for (x = hScrollBar1.Value; x < VisItems.Count; x++) {
          FastDataGridItem item = VisItems[x];
          Rectangle rect = new Rectangle(j, y, item.RealWidth, l);
          Color fore = ForeColor;
          // The column background is drawn first, then a ColorCells entry for this cell replaces
          // it and sets the text colour.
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
            // With SelectWholeRow every cell of the selected row is highlighted; otherwise just
            // the selected column's cell is.
            if ((_SelectedColumn == x) || (_SelectWholeRow)) {
              if (SelectedRow == i) {
                selected = true;
                // The cell being edited is covered by its editor, so the highlight and its text
                // are skipped.
                if ((EditedItem != null) && (_SelectedColumn == x)) {
                  // do nothing
                } else {
                  // The highlight starts one pixel left so it covers the column line to its left.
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
          // Cells stop once the drawn width exceeds RealSizeX, so the last drawn cell may extend
          // under the scroll bar.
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
      // Column lines run from the header down to the bottom of the last drawn row; BoldLine
      // columns get a 3 pixel line shifted one pixel right.
      for (i = hScrollBar1.Value; i < VisItems.Count; i++) {
        FastDataGridItem item = VisItems[i];
        j += item.RealWidth;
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
    /// Recomputes the cell area, the scroll bar geometry, DisplayCount and both scroll ranges, then
    /// commits any open edit, since the editor's position no longer matches its cell.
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

      // With a 386 pixel control, a 16 pixel horizontal scroll bar and a 21 pixel header,
      // RealSizeY is 349 and 22 pixel rows give DisplayCount 15.
      DisplayCount = RealSizeY / (textBoxSize.Height + 2);
      // VSCROLL
      if (_DataView.Count <= DisplayCount) {
        vScrollBar1.Value = 0;
        vScrollBar1.Maximum = 0;
        vScrollBar1.Enabled = false;
        DisplayCount = _DataView.Count;
      } else {
        // The vertical value is the first visible row and its maximum is the row count minus
        // DisplayCount; LargeChange is 1, so the bar can reach that maximum. With 40 rows and 15
        // fitting, the maximum is 25 and the last page shows rows 25 to 39.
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
      // Walks from the last column backwards, subtracting widths from RealSizeX, to find the
      // leftmost first column for which the remaining columns still fit. With RealSizeX 494 and
      // three 200 pixel columns, y becomes 294, 94, then -106 at column 0, so x is 1 and the bar's
      // maximum is 1.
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
      // When the last column alone is wider than the area, x ends past the end and is pulled back
      // to the last column.
      if (x == VisItems.Count) {
        x--;
      }
      // When x is 0, or -1 because every column fits, horizontal scrolling is disabled and reset.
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
    /// <summary>
    /// Turns the first visible column index into a pixel offset by summing the widths of the
    /// columns before it, then shifts the header ListView left by that offset and widens it by the
    /// same amount, so header columns stay over the painted cells.
    /// </summary>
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
      // The header's Y stays at m_HeaderHeight minus its height, that is 0 or 40.
      listView1.Location = new Point(-i, m_HeaderHeight-listView1.Height);
      listView1.Size = new Size(this.Size.Width + i, listView1.Height);
      Invalidate();
      // Application.DoEvents processes pending messages, including the paint just requested,
      // before the handler returns.
      Application.DoEvents();
    }
    /// <summary>
    /// An open editor is committed because it would otherwise stay over a cell that has scrolled
    /// away.
    /// </summary>
    void vScrollBar1_ValueChanged(object sender, EventArgs e) {
      StoreData();
      Invalidate();
    }
    /// <summary>
    /// Records the data row under the press for GetRowMouseDown; the column scan only checks that
    /// the press falls inside a column and changes no selection.
    /// </summary>
    void FastDataGrid_MouseDown(object sender, MouseEventArgs e) {
      if (_DataView == null) {
        return;
      }
      int x, y;
      // Same row arithmetic as GetRowMouseAt; index DisplayCount is the partly visible bottom row.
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
    /// <summary>
    /// A left click on the already selected cell starts editing at the click position; a click on
    /// another cell selects it. Any open edit is committed first, so clicking elsewhere saves it.
    /// </summary>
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
      // Columns are scanned from the first scrolled one while widths are accumulated; with the
      // scroll at 1, widths 100, 80, 60 and e.X 100, column 1 ends at 80, so the click lands in
      // column 2.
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
      // Clicks with other buttons only move the selection; the new cell is not scrolled into view,
      // so the partly visible bottom row can be selected as it is.
      if((SelectedRow == y) && (SelectedColumn == x) && (!_ReadOnly) && 	e.Button == MouseButtons.Left) {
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
    /// Each wheel notch moves two rows in the wheel's direction, each step checked against the
    /// range; only the sign of Delta is used.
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
    /// <summary>
    /// A double click starts editing with LastClickX and LastClickY as last stored by MouseUp.
    /// </summary>
    void FastDataGrid_DoubleClick(object sender, EventArgs e) {
      GoToEdit(true);
    }
    /// <summary>
    /// Clamps the selection into the view and the visible columns, then scrolls so the selected
    /// cell is fully visible. Requires a DataView. Each clamp assignment goes through the property
    /// setters and may raise selection events.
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
        // Walks left from the selected column adding widths until they exceed RealSizeX, and makes
        // the column right of that point the first visible one, bounded by the bar's maximum. With
        // RealSizeX 494, three 200 pixel columns, SelectedColumn 2 and the scroll at 0, the sum
        // passes 494 at column 0, so the scroll becomes 1.
        sum = 0;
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
          // Reaching the current first visible column means everything up to the selection already
          // fits, so the scroll position stays.
          if (x <= hScrollBar1.Value) {
            break;
          }
        }
      }
      this.Invalidate();
    }
    /// <summary>
    /// Keyboard navigation through textBoxSize and the editors. Keys act only without modifiers,
    /// except Ctrl with Page Up, Page Down, Home and End, which jump to the first or last row or
    /// cell. When selection is off the arrows and page keys scroll instead.
    /// </summary>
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
        // Keys.Next is Page Down; a page moves DisplayCount - 1 rows, keeping one row of overlap
        // with the previous page.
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
        // Keys.Prior is Page Up, mirroring Page Down.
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
        // Enter starts editing with clicked false, so a check column toggles regardless of any
        // earlier click position.
        case Keys.Enter:
          GoToEdit(false);
          break;
        // F1 is passed to the base OnKeyDown, which raises this control's own KeyDown event; other
        // keys are not forwarded.
        case Keys.F1:
          base.OnKeyDown(e);
          break;
			}
    }
    /// <summary>
    /// Attached to the Enter events of the scroll bars and the header, it hands focus back to
    /// textBoxSize so keys keep reaching MainKeyDown.
    /// </summary>
    void vScrollBar1_Enter(object sender, EventArgs e) {
      textBoxSize.Focus();
    }
    /// <summary>
    /// Characters typed while the grid has focus are suppressed, so the hidden box stays empty.
    /// </summary>
    void textBoxSize_KeyPress(object sender, KeyPressEventArgs e) {
      e.Handled = true;
    }
    /// <summary>
    /// Prepares a column's own editor control: hidden, hooked to the commit handlers and added as a
    /// child. The item and section collections call it on insert and replace.
    /// </summary>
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
    /// Places a column's control over the selected cell, indented 4 pixels and vertically centred:
    /// a 20 pixel cell and a 13 pixel control give an offset of (20 - 13) / 2 + 1 = 4.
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
    /// Up and Down commit the edit and move the selection as in the grid; Enter commits and stays
    /// on the cell. Modified keys are left to the control.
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
    /// Handling the carriage return keeps Enter from being entered into the control as a character.
    /// </summary>
    void ControlKeyPress(object sender, KeyPressEventArgs e) {
      if (e.KeyChar == '\r') {
        e.Handled = true;
      }
    }
    /// <summary>
    /// Leaving the control commits the edit.
    /// </summary>
    void ControlLeave(object sender, EventArgs e) {
      StoreData();
      Invalidate();
    }

    public TextBox GetTextBox() {
      return textBox1;
    }
    /// <summary>
    /// Called from BeginEdit with the cell's edit text; positions the shared text box like
    /// ControlFocus and clears PasswordChar, so a mask set through GetTextBox for one edit does not
    /// carry over.
    /// </summary>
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

    /// <summary>
    /// Leave is routed to textBox1_Leave, so leaving the address editor commits through StoreData
    /// like the text box.
    /// </summary>
    IpAddress ipAddress1;
    /// <summary>
    /// Address editor of FastDataGridIpAddr columns, made when first asked for.
    /// </summary>
    public IpAddress GetIpAddress() {
      if (ipAddress1 == null) {
        ipAddress1 = new IpAddress();
        ipAddress1.Visible = false;
        ipAddress1.Leave += new EventHandler(textBox1_Leave);
        Controls.Add(ipAddress1);
        ipAddress1.BringToFront();
      }
      return ipAddress1;
    }
    /// <summary>
    /// Positions the address editor over the selected cell like SetTextBox, with a 2 pixel indent.
    /// </summary>
    public void SetIpAddress() {
      if (_Painting) {
        throw new System.SystemException("Cannot call SetIpAddress while painting");
      }
      Rectangle rect = GetSelectedRectangle();
      IpAddress ip = GetIpAddress();
      int h = ((rect.Height - ip.Height) / 2) + 1;
      ip.Location = new Point(rect.X + 2, rect.Y + (h < 0 ? 0 : h));
      ip.Size = new Size(rect.Size.Width - 2, ip.Size.Height);
      ip.Visible = true;
      Focus();
      ip.Focus();
      Invalidate();
    }

    public ComboBox GetComboBox() {
      return comboBox1;
    }
    /// <summary>
    /// Shows the shared combo box over the selected cell, one pixel higher than the centred
    /// position, and focuses it. The control's context menu is parked in m_ContextMenuStrip until
    /// comboBox1_Leave restores it. ComboBoxPopulated is raised after the box is shown and focused.
    /// </summary>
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
      m_ContextMenuStrip = ContextMenuStrip;
      ContextMenuStrip = null;
      if (ComboBoxPopulated != null) {
        ComboBoxPopulated(this, null);
      }
    }
    /// <summary>
    /// Only Enter commits here; the arrow keys stay with the combo box for choosing an entry.
    /// </summary>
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
    /// Follows a header drag while it happens: the visible column's width is stored and the cells
    /// repainted to match.
    /// </summary>
    void listView1_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e) {
      if (e.ColumnIndex < VisItems.Count) {
        StoreData();
        VisItems[e.ColumnIndex].RealWidth = e.NewWidth;
        Invalidate();
      }
    }
    /// <summary>
    /// Clicking the same header again flips the direction; another header sorts ascending first.
    /// Clicking column 2 twice gives ascending, then descending.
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
    /// <summary>
    /// After a width change the column's width is copied from the header, the scroll range
    /// recomputed for the new total width, and the event passed on with the header's column index.
    /// </summary>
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
    /// <summary>
    /// Maps a header width event to its visible column; null for an index past the last visible
    /// column.
    /// </summary>
    public FastDataGridItem GetItem(ColumnWidthChangedEventArgs e) {
      if (e.ColumnIndex < VisItems.Count) {
        return VisItems[e.ColumnIndex];
      }
      return null;
    }
    /// <summary>
    /// components holds imageList1; child controls are disposed by the base class.
    /// </summary>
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

namespace CommonUtils
{
    /// <summary>
    /// Typed list of column descriptions that keeps the owning grid in sync through CollectionBase
    /// hooks. Inserting or replacing an item links it to the grid and adds its own control,
    /// removing unlinks it and removes the control, and each of these ends with ItemsChanged so the
    /// visible columns are rebuilt.
    /// </summary>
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

        /// <summary>
        /// An index past the end appends; a negative index is passed on to List.Insert unchanged.
        /// </summary>
        public void Insert(Int32 index, FastDataGridItem value)
        {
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

        protected override void OnInsertComplete(Int32 index, Object value)
        {
            FastDataGridItem item = (FastDataGridItem)value;
            // Grid is set before ItemsChanged because IsVisible reads Grid.DataView.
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
                // The control is removed while Grid is still linked, then the item is detached
                // before the columns are rebuilt.
                if (item.Control != null)
                    Grid.ControlRemove(item.Control);
            }

            item.Grid = null;

            if (Grid != null)
                Grid.ItemsChanged();
        }

        protected override void OnSetComplete(Int32 index, Object oldValue, Object newValue)
        {
            // The old item is detached and the new one linked; the new item's control is added to
            // the grid.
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
        /// A value that cannot be cast to FastDataGridItem is reported as an ArgumentException
        /// instead of an InvalidCastException.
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

    /// <summary>
    /// Designer editor for the Items property; one instance at a time can be created, of the six
    /// column types listed.
    /// </summary>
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

    /// <summary>
    /// Same synchronisation as FastGridItemCollection, applied to sections: each insert, removal or
    /// replacement relinks the section and rebuilds the visible columns.
    /// </summary>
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

    
    /// <summary>
    /// Designer editor for the Sections property; it creates FastDataGridSection instances only.
    /// </summary>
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

    /// <summary>
    /// One colour override: Row is a view position and Col a visible-column index, Color the
    /// background and ForeColor the text colour.
    /// </summary>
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


    /// <summary>
    /// A titled bracket drawn above a run of columns. StartIndex and EndIndex are positions in
    /// Items, end exclusive; StartVisIndex and ColumnsCount are derived by ItemsChanged. The
    /// setters throw while painting but do not notify the grid: Text and Color show on the next
    /// repaint, and a changed range only after the next ItemsChanged.
    /// </summary>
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

        /// <summary>
        /// New sections take their text through National.GetText and draw in white.
        /// </summary>
        public FastDataGridSection()
        {
            _IsTextNational=true;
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
        /// <summary>
        /// RealWidth is the width in pixels used for painting, set from Width, from the header text
        /// on auto-size, or by dragging the header; _Width is the configured width.
        /// </summary>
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
        /// <summary>
        /// Index of ColumnName in the current table's columns, or -1 when there is no view or no
        /// such column; Get then returns "invalid".
        /// </summary>
        protected int ColumnPos;

        [Description("Text that appears in header"),DefaultValue(null)]
        public string HeaderText
        {
            get { return _HeaderText; }
            set { 
                if (Grid != null && Grid.Painting)
                    throw new SystemException("Cannot change HeaderText while painting");
                // Header text and width changes rebuild the columns through ItemChange(true);
                // read-only and alignment changes below only repaint.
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

        /// <summary>
        /// AllowSort, Export, BackColor, MarkSameRows, BoldLine and Tag take effect the next time
        /// they are read, without notifying the grid.
        /// </summary>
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
                // ColumnPos is looked up again at once, but visibility is not re-evaluated, since
                // ItemChange(false) only repaints.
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

        /// <summary>
        /// Raised through EditDone with the value just stored in the row, or by FastDataGridCheck
        /// after a toggle.
        /// </summary>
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
            // true rebuilds all columns through ItemsChanged, false just repaints.
            if (Grid != null && Grid.Painting)
                throw new SystemException("Cannot call ItemChange while painting");

            if (Grid != null)
            {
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

        /// <summary>
        /// Both overloads only raise UserValueChanged; the row is not used.
        /// </summary>
        protected void EditDone(Object val)
        {
            if (UserValueChanged != null)
                UserValueChanged(val);
        }

        protected void EditDone(Object val, DataRow row)
        {
            EditDone(val);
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
            ColumnPos = -1;
            if (data_view != null)
                ColumnPos = data_view.Table.Columns.IndexOf(_ColumnName);
        }

        /// <summary>
        /// Sorts through the DataView's Sort expression, built from the column name and ASC or
        /// DESC.
        /// </summary>
        public virtual void Sort(bool ascending)
        {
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
        /// <summary>
        /// _Divider scales between stored and displayed values (stored = displayed × Divider);
        /// _MinNumber and _MaxNumber are in displayed units; an _OnlyDividableBy of 0 means any
        /// value is accepted.
        /// </summary>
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
                _Divider = value;
                // The field is assigned before the zero check, so the stored divider is zero when
                // the exception is thrown.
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
                // A bound is accepted only if it does not cross the other one: with MaxNumber 10,
                // setting MinNumber to 20 leaves MinNumber as it was, without an error.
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
                // Zero turns the divisibility check in EndEdit off.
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

        /// <summary>
        /// With IsSepared and edit false, the stored value is divided, masked against the
        /// display-unit bounds and grouped in threes; DefaultNumberText is not applied on this
        /// path. Otherwise the value is masked in stored units, compared against DefaultNumber and
        /// divided for display, which is also the edit text.
        /// </summary>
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
                        // Null, DBNull and non-numeric values fail to parse and are shown as 0.
                        val = Int64.Parse(row[ColumnPos].ToString());

                        // Integer division truncates: stored 2500 with Divider 1000 shows 2.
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

                    if (val == 0)
                        return "0";

                    StringBuilder sb = new StringBuilder();

                    // The digits of a negative value are grouped and the sign put in front.
                    bool negative = val < 0;
                    if (negative)
                        val = -val;

                    // Groups are peeled off from the right: 1234567 gives 567, then 234, then 1,
                    // producing 1.234.567 with the default separator. Inner groups are padded to
                    // three digits, so 1002003 shows as 1.002.003; the leftmost group is not
                    // padded.
                    while (val > 0)
                    {
                        Int64 s = val % 1000;
                        val /= 1000;

                        if (sb.Length > 0)
                            sb.Insert(0, _Separator);

                        if (val == 0)
                            sb.Insert(0, s);
                        else
                            sb.Insert(0, String.Format("{0:D3}",s));
                    }

                    return negative ? "-" + sb.ToString() : sb.ToString();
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

                    // The bounds are in display units, so they are scaled to the stored value.
                    if (_MaskInvalidValues)
                    {
                        if (_MinNumber.HasValue && val < _MinNumber.Value * _Divider)
                            val = _MinNumber.Value * _Divider;
                        else if (_MaxNumber.HasValue && val > _MaxNumber.Value * _Divider)
                            val = _MaxNumber.Value * _Divider;
                    }

                    // DefaultNumber is compared with the stored value before dividing.
                    if (val == _DefaultNumber && _DefaultNumberText != null)
                    {
                        return _DefaultNumberText;
                    }

                    // Edit mode and the unseparated display both end here.
                    return (val / _Divider).ToString();
                }
            }
            else
                return "invalid";
        }


        /// <summary>
        /// Opens the text box with the masked value in displayed units, as a plain integer with no
        /// separators.
        /// </summary>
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
                if (_MinNumber.HasValue && val < _MinNumber.Value * _Divider)
                    val = _MinNumber.Value * _Divider;
                else if (_MaxNumber.HasValue && val > _MaxNumber.Value * _Divider)
                    val = _MaxNumber.Value * _Divider;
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
                        // The default number is stored as it is, without multiplying by Divider
                        // and without raising UserValueChanged.
                        row[ColumnPos] = _DefaultNumber;
                        return;
                    }

                    Int64 n = Int64.Parse(Grid.textBox1.Text);

                    if (_MinNumber.HasValue && n < _MinNumber)
                        return;

                    if (_MaxNumber.HasValue && n > _MaxNumber)
                        return;

                    if (_OnlyDividableBy > 0)
                    {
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

        /// <summary>
        /// Decimal values are clamped to the Int64 range before hex formatting; negative Int64
        /// values print as 16-digit two's complement, so -1 becomes FFFFFFFFFFFFFFFF.
        /// </summary>
        public override string Get(DataRow row, bool edit)
        {
            if (ColumnPos != -1)
            {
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
                    String number = UInt64.Parse(Grid.textBox1.Text,
                        System.Globalization.NumberStyles.AllowHexSpecifier).ToString();

                    row[ColumnPos] = number;
                    EditDone(row[ColumnPos]);
                }
                catch
                {
                    // Any parse or store failure leaves the old value in the cell.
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
        /// <summary>
        /// ItemDraw makes the grid call Paint instead of drawing text.
        /// </summary>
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
                // A value that is not a bool, such as DBNull, becomes true.
                row[ColumnPos] = !(row[ColumnPos] is bool && (bool)row[ColumnPos]);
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
            // The image is centred in the cell, with its offset held at 0 when the cell is smaller
            // than the image.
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
                Grid.imageList1.Draw(g, rect.X + dx, rect.Y + dy, 0);
            else
                Grid.imageList1.Draw(g, rect.X + dx, rect.Y + dy, 1);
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

            // For a mouse-started edit the click must land on the centred image: for a 16×16 image
            // in a 60×20 cell at (100, 66), dx is 22 and dy 2, so the hit box is x 122 to 138 and
            // y 68 to 84. Keyboard edits skip this test.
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
        /// <summary>
        /// Byte limits for the hex text shown in the cell and in the editor; each byte becomes two
        /// hex digits.
        /// </summary>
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

        /// <summary>
        /// Shows the first MaxViewBytes bytes as hex, or MaxEditBytes bytes when editing. In
        /// display mode a longer array gets "..." appended: 20 bytes with a limit of 16 give 32 hex
        /// digits and the ellipsis. DBNull shows as "null".
        /// </summary>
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

            if ((row[ColumnPos] == null) || (row[ColumnPos].GetType() == typeof(DBNull)))
                return "null";

            byte[] array = (byte[])row[ColumnPos];

            for (int i = 0; i < maxbytes; i++)
            {
                if (i >= array.Length)
                    break;

                sb.Append(String.Format("{0:X2}",array[i]));
            }

            if (!edit && maxbytes < array.Length)
                sb.Append("...");

            return sb.ToString();
        }

        /// <summary>
        /// Rebuilds the array from the edited hex text: each pair of digits becomes a byte, and a
        /// pair that does not parse becomes 0. A DBNull cell is left alone.
        /// </summary>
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

                    // An odd trailing digit is dropped, and text beyond the editable bytes is
                    // ignored.
                    int len = text.Length / 2;

                    // Bytes past MaxEditBytes are not in the edit text and are kept as they were.
                    int tail = Math.Max(0, array.Length - _MaxEditBytes);

                    // With a 20 byte array and MaxEditBytes 16, tail is 4; 24 hex digits give 12
                    // bytes, so the new array has 16 bytes: 12 parsed and the last 4 copied from
                    // the old array.
                    if (len > array.Length - tail)
                        len = array.Length - tail;

                    byte[] old = array;
                    array = new byte[len + tail];
                    Array.Copy(old, old.Length - tail, array, len, tail);

                    for (int i = 0; i < len; i++)
                    {
                        string s = text.Substring(i * 2, 2);

                        try
                        {
                            array[i] = Byte.Parse(s, System.Globalization.NumberStyles.AllowHexSpecifier);
                        }
                        catch
                        {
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
