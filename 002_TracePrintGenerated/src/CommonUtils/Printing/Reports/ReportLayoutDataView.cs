/*
 * Renders a DataView as a table item. On each Paint it builds a new ReportLayoutPanel with one
 * absolute-width column per ColumnDef, a header row and one row per DataView row. It then fills
 * every cell with a label and paints that panel inside its own margin. Column widths depend on the
 * ColumnStyle: Fixed uses each ColumnDef size, Equal splits the available width evenly, and
 * AutoSize replaces each width with the widest measured cell text. Header labels use the header
 * brushes and font; cell labels use the item's font and back brush plus each column's fore brush.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Data;

namespace CommonUtils.Printing.Reports
{
    public class ReportLayoutDataView : ReportLayoutItem
    {
        public enum ColumnStyle
        {
            Fixed,
            Equal,
            AutoSize
        }

        DataView m_DataView;
        ColumnStyle m_ColumnStyle;
        List<ColumnDef> m_Columns;
        /// <summary>
        /// Header captions in column order. Both the header and the body row heights are measured
        /// from these strings.
        /// </summary>
        List<string> m_ColTexts;
        Brush m_HeaderBackColor = ReportLayoutItem.m_BackBrushDef;
        Brush m_HeaderForeColor = ReportLayoutItem.m_ForeBrushDef;
        /// <summary>
        /// The header font is a separate instance from the body font and is never replaced by
        /// parent inheritance.
        /// </summary>
        Font m_HeaderFont = new Font(ReportLayoutItem.m_FontDef, m_FontSizeDef);

        [Description(LocalizedStrings.TraceView.Report.DataViewDescription)]
        [Browsable(false)]
        [DefaultValue(null)]
        public DataView DataView
        {
            get { return m_DataView; }
            set { m_DataView = value; }
        }

        /// <summary>
        /// Selects among Fixed, Equal and AutoSize column widths in FillData.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(ColumnStyle.Fixed)]
        [Description(LocalizedStrings.TraceView.Report.EqualColumnWidthsDescription)]
        public ColumnStyle EqualColumnWidths
        {
            get { return this.m_ColumnStyle; }
            set { this.m_ColumnStyle = value; }
        }

        [Description(LocalizedStrings.TraceView.Report.HeaderBackColorDescription)]
        [Browsable(true)]
        public Brush HeaderBackColor
        {
            get { return m_HeaderBackColor; }
            set { m_HeaderBackColor = value; }
        }

        [Browsable(true)]
        [Description(LocalizedStrings.TraceView.Report.HeaderForeColorDescription)]
        public Brush HeaderForeColor
        {
            get { return m_HeaderForeColor; }
            set { m_HeaderForeColor = value; }
        }

        [Description(LocalizedStrings.TraceView.Report.HeaderFontDescription)]
        [Browsable(true)]
        [DefaultValue(null)]
        public Font HeaderFont
        {
            get { return m_HeaderFont; }
            set { m_HeaderFont = value; }
        }

        /// <summary>
        /// Columns are copied into the lists in the given order, which fixes their left-to-right
        /// order. A null params array leaves the table with no columns.
        /// </summary>
        public ReportLayoutDataView(DataView dataView, params ColumnDef[] columns) : base(true)
        {
            Utils.CheckNullParameters(new Utils.ParamDef[] { new Utils.ParamDef("dataView", dataView) });

            m_DataView = dataView;

            m_Columns = new List<ColumnDef>();
            m_ColTexts = new List<string>();

            if (columns != null)
            {
                foreach (ColumnDef c in columns)
                {
                    m_Columns.Add(c);
                    m_ColTexts.Add(c.m_Text);
                }
            }
        }

        /// <summary>
        /// naplni reportlayout panel daty z dataview
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        /// <returns></returns>
        private ReportLayoutPanel FillData(Graphics g, Rectangle rect)
        {
            // A new panel is built on every call, so changes to the DataView appear on the next
            // Paint; nothing is cached between pages.
            ReportLayoutPanel tp = new ReportLayoutPanel();
            tp.ShowBorder = m_ShowBorder;

            int[] colSizes = new int[m_Columns.Count];

            // este vstupi do equalcolumnwidths a jestli bude fixedcolumnwidths
            if (m_ColumnStyle == ColumnStyle.Equal)
            {
                // Example: 500 units across 3 columns gives floor(166.67) = 166 each, leaving 2
                // units unused. With no columns the division yields infinity, and Convert.ToInt32
                // throws OverflowException.
                int size = Convert.ToInt32(Math.Floor(((float)rect.Width ) / ((float)m_Columns.Count)));

                // kazdy column bude stejne siroky
                for (int i = 0; i < m_Columns.Count; i++)
                {
                    colSizes[i] = size;
                }
            }
            else
            {
                for (int i = 0; i < m_Columns.Count; i++)
                {
                    // Fixed and AutoSize both start from ColumnDef.m_Size; AutoSize replaces it
                    // later.
                    colSizes[i] = m_Columns[i].m_Size;
                }
            }

            for (int i = 0; i < m_Columns.Count; i++)
            {
                // All columns and rows are Absolute, so the table is not scaled to rect and can
                // run past its right or bottom edge.
                tp.AddColumn(ReportLayoutPanel.SizeType.Absolute, colSizes[i]);
            }

            // vypocita maximalni vysku hlavicky aby kazda byla stejna
            float maxHeaderHeight = tp.ComputeMaxHeight(g, m_HeaderFont, m_ColTexts.ToArray());

            // vypocita maximalni vysku txt v bunce aby byla kazda stejna
            float maxTextHeight = tp.ComputeMaxHeight(g, m_Font, m_ColTexts.ToArray());

            // vytvorem pocet radek + 1 pro header
            tp.AddRow(ReportLayoutPanel.SizeType.Absolute, Convert.ToInt32(maxHeaderHeight) + (m_Margin*2));
            // Body row height is measured on the header captions in the body font, not on the cell
            // values. It is rounded to the nearest integer and the margin is added on both sides:
            // a measured 13.6 with margin 1 gives 14 + 2 = 16.
            for (int i = 0; i < m_DataView.Count; i++)
            {
                tp.AddRow(ReportLayoutPanel.SizeType.Absolute, Convert.ToInt32(maxTextHeight) + (m_Margin*2));
            }
            
            // vyplni hlavicku
            for (int i = 0; i < m_Columns.Count; i++)
            {
                // Header cells go in row 0, so data rows start at index 1.
                tp.AddItem(new ReportLayoutLabel(m_Columns[i].m_Text, m_HeaderForeColor, m_HeaderBackColor, m_HeaderFont), 0, i);
            }


            // vyplni data
            for (int i = 0; i < m_Columns.Count; i++)
            {
                float maxColWidth = 0;  // pro dynami velikost

                for (int j = 0; j < m_DataView.Count; j++)
                {

                    // Values are read by column name. A name not present in the DataView throws,
                    // and a DBNull value becomes an empty string through ToString.
                    string txt = m_DataView[j][m_Columns[i].m_ColName].ToString();

                    // dynamicka velikost podle nejsirsiho jmena
                    SizeF size = g.MeasureString(txt, m_Font);


                    maxColWidth = size.Width > maxColWidth ? size.Width : maxColWidth;

                    // j+1 skips the header row. The fore brush comes from the ColumnDef, so each
                    // column can have its own text colour.
                    tp.AddItem(new ReportLayoutLabel(txt, m_Columns[i].m_ForeColor, m_BackColor, m_Font), j+1, i);
                }

                // dynamicke velikosti podle nejdelsiho
                if (m_ColumnStyle == ColumnStyle.AutoSize)
                {
                    // Only cell values are measured, not the header caption. Example: widest cell
                    // 40.3 with margin 1 gives Convert.ToInt32(41.3) = 41, plus 2 = 43. This
                    // writes straight into the panel's internal column list, which works because
                    // AddColumn has already run.
                    tp.m_Columns[i].m_Size = Convert.ToInt32(maxColWidth + 1) + (m_Margin*2);
                }
            }

            return tp;
        }

        public override void Paint(Graphics g, Rectangle rect)
        {
            base.Paint(g, rect);

            // The constructor passes dataView to a null check, but the setter can still store
            // null; in that case only the background is painted.
            if (m_DataView == null)
            {
                return;
            }

            Rectangle mRect = GetMarginRect(rect);

            // The table is laid out in the margin rectangle, so its columns and border sit inside
            // this item's own margin.
            ReportLayoutPanel panel = FillData(g, mRect);

            panel.Paint(g, mRect);
        }


        /// <summary>
        /// Caption, DataView column name, width used by Fixed and as the starting width for
        /// AutoSize, and the brush for cell text.
        /// </summary>
        public class ColumnDef
        {
            public string m_Text;
            public string m_ColName;
            public int m_Size;
            public Brush m_ForeColor;
            
            public ColumnDef(string text, string columnName, int size, Brush foreColor)
            {
                m_Text = text;
                m_ColName = columnName;
                m_Size = size;
                m_ForeColor = foreColor;
            }

            /// <summary>
            /// Defaults the cell text brush to black.
            /// </summary>
            public ColumnDef(string text, string columnName, int size)
                : this(text, columnName, size, Brushes.Black)
            {
            }
        }
    }
}
