/*
 * Prints a report one page per layout panel: the print document holds an array of panels and, on
 * each PrintPage event, paints the current panel into the page's margin bounds and then advances a
 * page index. The same file defines the item hierarchy that panels are built from. An abstract
 * base item holds brushes, a font, a margin, a border flag and a parent link. Image and text items
 * first fill their background and then draw inside a rectangle shrunk by the margin. Items created
 * with inheritance enabled copy font and margin from their parent when Parent is set, which
 * ReportLayoutPanel.AddItem does.
 */
using System.Drawing.Printing;
using System.Drawing;
using System.ComponentModel;


namespace CommonUtils.Printing.Reports
{
    /// <summary>
    /// Multi-page print document in which each page is one ReportLayoutPanel, painted in array
    /// order.
    /// </summary>
    public class ReportDocument : PrintDocument
    {
        /// <summary>
        /// Panels printed in order, one per page. The array passed to the constructor is stored as
        /// a reference; it is not copied.
        /// </summary>
        private ReportLayoutPanel[] m_Panels;
        /// <summary>
        /// Zero-based index of the panel that the next PrintPage call paints.
        /// </summary>
        private int m_ActPage;

        /// <summary>
        /// Both constructors set this to the panel count. The print handler decides paging from
        /// m_Panels.Length, not from this value.
        /// </summary>
        [DefaultValue(-1)]
        [Browsable(true)]
        [Description(LocalizedStrings.TriggerReport.PageCountDescription)]
        public int PagesCount
        {
            get { return m_PagesCount; }
            set { m_PagesCount = value; }
        }

        /// <summary>
        /// The -1 initializer matches the DefaultValue attribute, but both constructors overwrite
        /// it before use.
        /// </summary>
        private int m_PagesCount = -1;

        /// <summary>
        /// Wraps the single panel in a one-element array, which gives a one-page document.
        /// </summary>
        public ReportDocument(ReportLayoutPanel panel)
        {
            // This subscription is what lets Print reach ReportDocument_PrintPage; without it no
            // page content would be drawn.
            PrintPage += new PrintPageEventHandler(ReportDocument_PrintPage);

            m_Panels = new ReportLayoutPanel[1];
            m_Panels[0] = panel;
            m_PagesCount = 1;
        }

        /// <summary>
        /// The array must be non-null and hold at least one panel, because panels.Length is read
        /// here and the handler indexes m_Panels[0] on the first page.
        /// </summary>
        public ReportDocument(ReportLayoutPanel[] panels)
        {
            PrintPage += new PrintPageEventHandler(ReportDocument_PrintPage);

            m_Panels = panels;
            m_PagesCount = panels.Length;
        }


        /// <summary>
        /// Called by the print controller once per page. Example with three panels: the calls paint
        /// panels 0, 1 and 2. After the third call, ++m_ActPage gives 3, which is not &lt; 3, so
        /// HasMorePages becomes false and printing stops.
        /// </summary>
        private void ReportDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Rectangle.Truncate drops the fractional part of the float margin bounds, so the
            // panel receives whole-unit coordinates inside the page margins.
            m_Panels[m_ActPage].Paint(e.Graphics, Rectangle.Truncate(e.MarginBounds));

            e.HasMorePages = ++m_ActPage < m_Panels.Length;

            if (!e.HasMorePages)
            {
                // Resetting the index lets the same document be printed or previewed again
                // starting from the first panel.
                m_ActPage = 0;
            }
        }
    }

    /// <summary>
    /// item ktery se zobrazuje v ReportLayoutPanel
    /// </summary>
    public abstract class ReportLayoutItem
    {
        /// <summary>
        /// Defaults applied by SetDefault: a margin of 1, black text on a white background, and an
        /// 8.25-point font.
        /// </summary>
        protected const int     m_MarginDef     = 1;
        protected const string  m_FontDef       = "Ms sans serif";
        protected const float   m_FontSizeDef   = 8.25f;
        protected static readonly Brush m_ForeBrushDef = Brushes.Black;
        protected static readonly Brush m_BackBrushDef = Brushes.White;

        protected int   m_Left;
        protected int   m_Top;
        protected int   m_Height;
        protected int   m_Width;

        /// <summary>
        /// Inset applied on every side by GetMarginRect. When inheritance is on, it is overwritten
        /// from the parent.
        /// </summary>
        protected int m_Margin      = m_MarginDef;
        /// <summary>
        /// Decides whether setting Parent copies font and margin from the parent. The constructor
        /// assigns it after SetDefault has run.
        /// </summary>
        protected bool m_InheritFromParent = true;

        /// <summary>
        /// Cell coordinates inside the owning panel. ReportLayoutPanel.AddItem writes them and its
        /// GetRect reads them to pick the grid cell.
        /// </summary>
        public int m_Column;
        public int m_Row;

        protected Brush     m_ForeColor;
        protected Brush     m_BackColor;
        protected Font      m_Font;

        protected ReportLayoutItem m_Parent = null;

        protected bool m_ShowBorder = false;

        [Description(LocalizedStrings.TraceView.Report.ForeColorDescription)]
        [Browsable(false)]
        public Brush ForeColor
        {
            get { return m_ForeColor; }
            set { m_ForeColor = value; }
        }

        [Description(LocalizedStrings.TraceView.Report.BackColorDescription)]
        [Browsable(false)]
        public Brush BackColor
        {
            get { return m_BackColor; }
            set { m_BackColor = value; }
        }

        [Browsable(false)]
        [Description(LocalizedStrings.TraceView.Report.FontDescription)]
        public Font Font
        {
            get { return m_Font; }
            set { m_Font = value; }
        }


        [DefaultValue(null)]
        [Description(LocalizedStrings.TraceView.Report.ParentDescription)]
        [Browsable(true)]
        public ReportLayoutItem Parent
        {
            get { return m_Parent; }
            // With inheritance on, assigning a parent copies its font and margin, and assigning
            // null restores all four defaults. With inheritance off, only the link is stored.
            set 
            {
                m_Parent = value;
                if (m_InheritFromParent)
                {
                    SetParent(m_Parent);
                }
            }
        }

        [Description(LocalizedStrings.TraceView.Report.MarginDescription)]
        [DefaultValue(m_MarginDef)]
        [Browsable(true)]
        public int Margin
        {
            get { return m_Margin; }
            set { m_Margin = value; }
        }

        [DefaultValue(true)]
        [Description(LocalizedStrings.TraceView.Report.InheritFromParentDescription)]
        [Browsable(true)]
        public bool InheritFromParent
        {
            get { return m_InheritFromParent; }
            set { m_InheritFromParent = value; }
        }


        [Browsable(true)]
        [DefaultValue(false)]
        [Description(LocalizedStrings.TraceView.Report.ShowBorderDescription)]
        public bool ShowBorder
        {
            get { return m_ShowBorder; }
            set { m_ShowBorder = value; }
        }

        /// <summary>
        /// SetDefault runs first, so every item starts with brushes, a font and a margin before any
        /// parent is assigned.
        /// </summary>
        public ReportLayoutItem(bool inheritFromParent)
        {
            SetDefault();
            m_InheritFromParent = inheritFromParent;
        }

        /// <summary>
        /// Only font and margin are taken from the parent; the brushes keep their current values.
        /// The copy reads m_Parent rather than the argument, so the Parent setter must store the
        /// same object first.
        /// </summary>
        protected void SetParent(ReportLayoutItem parent)
        {
            if (parent == null)
            {
                // nastaví default vìci, když se pøedtím mìly zdìdit
                SetDefault();
                return;
            }

            m_Font = m_Parent.m_Font;
            m_Margin = m_Parent.m_Margin;
        }

        /// <summary>
        /// Creates a new Font on each call, so every reset gives this item its own font object.
        /// </summary>
        private void SetDefault()
        {

            m_BackColor = m_BackBrushDef;
            m_ForeColor = m_ForeBrushDef;
            m_Font = new Font(m_FontDef, m_FontSizeDef);
            m_Margin = m_MarginDef;
        }

        /// <summary>
        /// vraci polozku, ktera se bude tisknout, zarovnanou s ramecek na stran +- m_Margin
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        protected Rectangle GetMarginRect(Rectangle rect)
        {
            // Example: rect (10, 20, 100, 50) with margin 1 gives (11, 21, 98, 48). A margin
            // larger than half the width or height produces a negative size.
            return new Rectangle(rect.X + m_Margin, rect.Y + m_Margin, rect.Width - (m_Margin * 2), rect.Height - (m_Margin * 2));
        }


        /// <summary>
        /// Fills the whole rect, margin included, with the back brush. Subclasses call this first
        /// and then draw on top.
        /// </summary>
        public virtual void Paint(Graphics g, Rectangle rect)
        {
            g.FillRectangle(m_BackColor, rect);
        }
    }

    /// <summary>
    /// Obraz, který se bude zobrazen
    /// </summary>
    public class ReportLayoutImage : ReportLayoutItem
    {
        /// <summary>
        /// Fill stretches the image over the whole cell and ignores the margin. None draws it from
        /// the top-left corner of the margin rectangle.
        /// </summary>
        public enum DockStyle
        {
            None,
            Fill
        }
        Image m_Image;
        DockStyle m_Dock = DockStyle.None;


        [Browsable(false)]
        [Description(LocalizedStrings.TraceView.Report.ImageDescription)]
        [DefaultValue(null)]
        public Image Image
        {
            get { return m_Image; }
            set { m_Image = value; }
        }

        [Browsable(false)]
        [DefaultValue(DockStyle.None)]
        [Description(LocalizedStrings.TraceView.Report.DockStyleDescription)]
        public DockStyle Dock
        {
            get { return m_Dock; }
            set { m_Dock = value; }
        }

        public ReportLayoutImage(Image image) : base(true)
        {
            m_Image = image;
        }

        /// <summary>
        /// papar obrazek.. zarovna ho na stranku doleva a nahoru
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        public override void Paint(Graphics g, Rectangle rect)
        {
            base.Paint(g, rect);

            Rectangle mRect = GetMarginRect(rect);
            
            if (m_Image != null)
            {
                if (m_Dock == DockStyle.Fill)
                {
                    g.DrawImage(m_Image, rect);
                }
                else if (m_Dock == DockStyle.None)
                {
                    // Each dimension is clamped to the margin rectangle on its own, and DrawImage
                    // scales to that size. So a 300x200 image in a 98x48 area is squeezed to 98x48
                    // without keeping its aspect ratio.
                    g.DrawImage(m_Image, mRect.X, mRect.Y, (m_Image.Width < mRect.Width ? m_Image.Width : mRect.Width), (m_Image.Height < mRect.Height ? m_Image.Height : mRect.Height));
                }
            }
        }
    }

    /// <summary>
    /// Label, který zobrazuje text
    /// </summary>
    public class ReportLayoutLabel : ReportLayoutItem
    {
        string          m_Text;

        [DefaultValue(null)]
        [Browsable(false)]
        public string Text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }



        /// <summary>
        /// Empty label that inherits font and margin from its parent panel.
        /// </summary>
        public ReportLayoutLabel()
            : this("")
        {
        }

        public ReportLayoutLabel(string text)
            : base(true)
        {
            m_Text = text;
        }

        /// <summary>
        /// Inheritance is off, so the SetDefault values stay: white background, margin 1, and the
        /// default font face and size.
        /// </summary>
        public ReportLayoutLabel(string text, Brush foreColor)
            : base(false)
        {
            m_Text = text;
            m_ForeColor = foreColor;
            m_Font = new Font(m_Font.Name, m_Font.Size); // klasicky font s velikosti, store default to tohle nemelo v ostatnich pripadech
        }

        /// <summary>
        /// Uses the default white back brush.
        /// </summary>
        public ReportLayoutLabel(string text, Brush foreColor, Font font)
            : this(text, foreColor, m_BackBrushDef, font)
        {
        }


        /// <summary>
        /// Fully explicit style with inheritance off. The data view uses this overload for header
        /// and cell labels, so the panel's font does not replace theirs when Parent is set.
        /// </summary>
        public ReportLayoutLabel(string text, Brush foreColor, Brush backColor, Font font)
            : base(false)
        {
            m_Text = text;
            m_ForeColor = foreColor;
            m_BackColor = backColor;
            m_Font = font;
        }

        public override void Paint(Graphics g, Rectangle rect)
        {
            base.Paint(g, rect);

            Rectangle mRect = GetMarginRect(rect);
            // The text is wrapped within the margin rectangle rather than the full cell.
            g.DrawString(m_Text, m_Font, m_ForeColor, mRect);
            
        }
    }
}
