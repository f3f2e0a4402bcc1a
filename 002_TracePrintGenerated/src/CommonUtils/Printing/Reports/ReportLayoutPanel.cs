/*
 * Lays out child items on a grid of rows and columns and paints each child into its cell. Each row
 * and column is an ItemStyle entry. An entry is either Absolute, a fixed size, or Percent, a
 * weight that shares whatever space the Absolute entries leave. At paint time GetStartIndexes
 * turns a list of entries into boundary coordinates, GetRect picks the boundaries around an item's
 * row and column, and PaintGrid draws lines along the same boundaries. Rows and columns must be
 * added before painting, and each item's row and column must refer to existing entries.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;

namespace CommonUtils.Printing.Reports
{
    public class ReportLayoutPanel : ReportLayoutItem
    {
        public enum SizeType
        {
            Absolute,       // velikost bude absolutni
            Percent         // velikost bude nasobek m_Size/sum, kde sum=soucet vsech, co maji m_SizeType Percent
        }

        /// <summary>
        /// One row or column definition. m_Size is a size in drawing units for Absolute entries and
        /// a relative weight for Percent entries.
        /// </summary>
        public class ItemStyle
        {
            public SizeType    m_SizeType;
            public int         m_Size;

            public ItemStyle(SizeType sizeType, int size)
            {
                m_SizeType = sizeType;
                m_Size = size;
            }
        }

        /// <summary>
        /// Children in insertion order, which is also the order in which they are painted.
        /// </summary>
        ReportLayoutItemCollection m_Items;
        /// <summary>
        /// Internal so that ReportLayoutDataView can overwrite column widths after AddColumn.
        /// </summary>
        internal List<ItemStyle> m_Rows;
        internal List<ItemStyle> m_Columns;

        public ReportLayoutPanel()
            : base(true)
        {
            m_Items = new ReportLayoutItemCollection(this);
            m_Rows = new List<ItemStyle>();
            m_Columns = new List<ItemStyle>();
        }

        /// <summary>
        /// The panel fills no background of its own because base.Paint is not called. Children are
        /// painted first, so the grid lines drawn with ShowBorder sit on top of them.
        /// </summary>
        public override void Paint(Graphics g, Rectangle rect)
        {
            foreach (ReportLayoutItem r in m_Items)
            {
                Rectangle? nRect = GetRect(rect, r);
                if (nRect != null)
                {
                    r.Paint(g, nRect.Value);
                }
            }

            if (m_ShowBorder)
            {
                PaintGrid(g, rect);
            }
        }

        /// <summary>
        /// vrati velikost ve float, ktera bude vynasobena celkovou sirkou (zda percent), jinak je pouzita sirka/vyska normalne
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        private float[] ValidateSizes(List<ItemStyle> items)
        {
            // Example: Absolute 100, Percent 1 and Percent 3 give sum 4 and the result [100, 0.25,
            // 0.75]. If no entry is Percent, sum stays 0 but is never used as a divisor.
            float sum = 0;

            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].m_SizeType == SizeType.Percent)
                {
                    sum += items[i].m_Size;
                }
            }

            float[] nSizes = new float[items.Count];

            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].m_SizeType == SizeType.Percent)
                {
                    nSizes[i] = (float)items[i].m_Size / sum;
                }
                else
                {
                    nSizes[i] = (float)items[i].m_Size;
                }
            }

            return nSizes;
        }

        /// <summary>
        /// Returns Count+1 boundaries beginning at start. Continuing the ValidateSizes example with
        /// start 10 and maxWidth 500: the Absolute total is 100, the remaining 400 is split into
        /// 100 and 300, and the boundaries are [10, 110, 210, 510].
        /// </summary>
        private int[] GetStartIndexes(int start, int maxWidth, List<ItemStyle> items)
        {
            // vypocita pomer, at je to dobre sirkove napsane
            float[] nSizes = ValidateSizes(items);
            // A second call gives a separate array to overwrite with final sizes, while nSizes
            // keeps the fractions.
            float[] nInSize = ValidateSizes(items);

            int absSize = 0;

            // absolutni velikosti
            foreach (ItemStyle i in items)
            {
                absSize += (i.m_SizeType == SizeType.Absolute) ? i.m_Size : 0;
            }


            for (int i = 0; i < items.Count; i++)
            {
                // pokud je to v procentech, tak se zatim nastavi na nulu, jinak nechame puvodni hodnotu
                nInSize[i] = (items[i].m_SizeType == SizeType.Percent) ? 0 : items[i].m_Size;
            }



            // vypocita diferenci, o kterou muzeme zvetsit ty, co ji maji v procentech
            int differenz = maxWidth - absSize;

            // If the Absolute sizes exceed maxWidth, differenz is negative and Percent entries
            // receive negative sizes.
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].m_SizeType == SizeType.Percent)
                {
                    nInSize[i] = nSizes[i] * differenz;
                }
            }


            int[] indexes = new int[items.Count + 1];

            int nCount = start;
            // Each size is floored on its own, so the last boundary can fall a few units short of
            // start + maxWidth. Lists with only Absolute entries ignore maxWidth entirely.
            for (int i = 0; i < nInSize.Length; i++)
            {
                indexes[i] = nCount;
                nCount += Convert.ToInt32(Math.Floor(nInSize[i]));
            }
            indexes[nInSize.Length] = nCount;

            return indexes;
        }

        /// <summary>
        /// Columns span the rectangle's X and width; rows span its Y and height.
        /// </summary>
        private int[] GetColStartIndexes(Rectangle rect)
        {
            return GetStartIndexes(rect.X, rect.Width, m_Columns);
        }

        private int[] GetRowStartIndexes(Rectangle rect)
        {
            return GetStartIndexes(rect.Y, rect.Height, m_Rows);
        }

        

        /// <summary>
        /// vypocita maximalni vysku textu
        /// </summary>
        internal float ComputeMaxHeight(Graphics g, Font font, String[] items)
        {
            // An empty array yields 0.
            float maxHeight = 0f;

            foreach (String s in items)
            {
                SizeF len = g.MeasureString(s, font);
                maxHeight = len.Height > maxHeight ? len.Height : maxHeight;
            }

            return maxHeight;
        }

        /// <summary>
        /// vypocita maximalni sirku textu
        /// </summary>
        /// <param name="g"></param>
        /// <param name="font"></param>
        /// <param name="items"></param>
        /// <returns></returns>
        internal float ComputeMaxWidth(Graphics g, Font font, String[] items)
        {
            // Same scan as ComputeMaxHeight, but keeps the widest measured width; an empty array
            // yields 0.
            float maxHeight = 0f;

            foreach (String s in items)
            {
                SizeF len = g.MeasureString(s, font);
                maxHeight = len.Width > maxHeight ? len.Width : maxHeight;
            }

            return maxHeight;
        }

        /// <summary>
        /// vraci rect pro dany item. null v pripade, ze neexistuje
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        private Rectangle? GetRect(Rectangle rect, ReportLayoutItem item)
        {
            // -1 marks "not found". An item that is not a child of this panel gets null, and Paint
            // skips it.
            int cubeCol = -1;
            int cubeRow = -1;

            foreach (ReportLayoutItem r in m_Items)
            {
                if (r == item)
                {
                    cubeCol = item.m_Column;
                    cubeRow = item.m_Row;
                    break;
                }
            }

            if(cubeCol == -1 && cubeRow == -1)
            {
                return null;
            }


            // Boundaries are recomputed for every item on every Paint.
            int[] colIndexes = GetColStartIndexes(rect);
            int[] rowIndexes = GetRowStartIndexes(rect);

            // A cell spans from its boundary index to index+1. A row or column beyond the defined
            // entries throws IndexOutOfRangeException.
            int x = colIndexes[cubeCol];
            int y = rowIndexes[cubeRow];

            // These are the right and bottom boundaries, which the next line turns into width and
            // height.
            int width = colIndexes[cubeCol + 1];
            int height = rowIndexes[cubeRow + 1];

            Rectangle nRect = new Rectangle(x, y, (width-x), (height-y));

            return nRect;
        }


        private void PaintGrid(Graphics g, Rectangle rect)
        {
            int[] colIndexes = GetColStartIndexes(rect);
            int[] rowIndexes = GetRowStartIndexes(rect);

            // Lines stop at the last row and column boundaries, so the grid covers only the
            // laid-out cells, not the whole rect.
            int height = rowIndexes.Length > 0 ? rowIndexes[rowIndexes.Length-1] : rect.Height;
            int width = colIndexes.Length > 0 ? colIndexes[colIndexes.Length - 1] : rect.Width;

            // radky
            for (int i = 0; i < rowIndexes.Length; i++)
            {
                // Horizontal lines start at rect.X, which is also the first column boundary.
                g.DrawLine(new Pen(new SolidBrush(Color.Black)), rect.X, rowIndexes[i], width, rowIndexes[i]);
            }

            // sloupce
            for (int j = 0; j < colIndexes.Length; j++)
            {
                g.DrawLine(new Pen(new SolidBrush(Color.Black)), colIndexes[j], rect.Y, colIndexes[j], height);
            }
        }


        /// <summary>
        /// jestli je na pozici item
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        private bool CheckCellEmpty(int row, int col)
        {
            return true;
        }

        /// <summary>
        /// Sets the cell before adding the item, and sets Parent last so an inheriting item copies
        /// this panel's font and margin.
        /// </summary>
        public void AddItem(ReportLayoutItem item, int row, int col)
        {
            if (CheckCellEmpty(row, col))
            {
                item.m_Column = col;
                item.m_Row = row;
                m_Items.Add(item);
                item.Parent = this;
            }
            else
            {
                throw new Exception("v jedne cell nesmi byt vice itemu");
            }
        }

        /// <summary>
        /// Rows stack top to bottom in the order they are added; the first one is row 0.
        /// </summary>
        public void AddRow(SizeType sizeType, int height)
        {
            m_Rows.Add(new ItemStyle(sizeType, height));
        }

        /// <summary>
        /// Columns run left to right in the order they are added. The size is a width for Absolute
        /// entries or a weight for Percent entries.
        /// </summary>
        public void AddColumn(SizeType sizeType, int height)
        {
            m_Columns.Add(new ItemStyle(sizeType, height));
        }
    }
}
