namespace CommonUtils
{
    /// <summary>
    /// Descriptions of report properties shown in property grids; constants, as attributes need.
    /// </summary>
    public static class LocalizedStrings
    {
        public static class TriggerReport
        {
            public const string PageCountDescription = "Number of pages; -1 prints one page per panel.";
        }

        public static class TraceView
        {
            public static class Report
            {
                public const string BackColorDescription = "Background colour of the item.";
                public const string DataViewDescription = "Data printed by the item.";
                public const string DockStyleDescription = "Where the item is docked in its parent.";
                public const string EqualColumnWidthsDescription = "All columns get the same width.";
                public const string FontDescription = "Font of the item's text.";
                public const string ForeColorDescription = "Text colour of the item.";
                public const string HeaderBackColorDescription = "Background colour of the column headers.";
                public const string HeaderFontDescription = "Font of the column headers.";
                public const string HeaderForeColorDescription = "Text colour of the column headers.";
                public const string ImageDescription = "Image printed by the item.";
                public const string InheritFromParentDescription = "Colours and font are taken from the parent item.";
                public const string MarginDescription = "Space around the item.";
                public const string ParentDescription = "Item that holds this item.";
                public const string ShowBorderDescription = "A border is drawn around the item.";
            }
        }
    }
}
