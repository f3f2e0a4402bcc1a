/*
 * Builds a list item from a DataRow, taking its display text from one column and its value from
 * another, and writes user edits of the text back into that row.
 */
namespace Wrapper
{
    using System.Data;
    using System.Windows;
    using System.Windows.Automation.Peers;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;

    // polozka, ktera je zalozena na datovem radku - DataRow
    public class DbWpfCollectionRowItem : DbWpfCollectionItem
    {
        public DataRow Row { get; set; }

        protected string m_ColumnText = null;
        protected string m_ColumnValue = null;

        /// <summary>
        /// Throws through DbExc when row, columnValue or columnText is null; it then sets the text
        /// from the text column, passed through ModifyText, and sets Value from the value column.
        /// </summary>
        public DbWpfCollectionRowItem(DbWpfCommonSource source, string columnText, string columnValue, bool isNational, DataRow row, ItemPropertyChangedDel propertyChanged)
            : base(source, isNational, propertyChanged)
        {
            if (null == row)
            {
                DbExc.Throw("Parameter 'row' cannot be null");
            }

            if (null == columnValue)
            {
                DbExc.Throw("Parameter 'columnValue' cannot be null");
            }

            if (null == columnText)
            {
                DbExc.Throw("Parameter 'columnText' cannot be null");
            }

            Row = row;
            m_ColumnText = columnText;
            m_ColumnValue = columnValue;

            SetText(ModifyText(Row[columnText].ToString()));

            Value = Row[columnValue];
        }

        public DbWpfCollectionRowItem(DbWpfCommonSource source, string columnText, string columnValue, DataRow row)
            : this(source, columnText, columnValue, false, row, null)
        {
        }

        public DbWpfCollectionRowItem(DbWpfCommonSource source, string columnText, string columnValue, bool isNational, DataRow row)
            : this(source, columnText, columnValue, isNational, row, null)
        {
        }

        /// <summary>
        /// After the base handling, a Text change is copied into the row's text column; every
        /// change, Text or not, is then passed to the PropertyChanged hook.
        /// </summary>
        protected override void OnItemUserPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnItemUserPropertyChanged(e);

            if (DbWpfCollectionItem.TextProperty == e.Property)
            {
                Row[m_ColumnText] = (string)e.NewValue;
            }

            PropertyChanged(e);
        }

        /// <summary>
        /// Empty hook for subclasses; it runs after the row has been updated.
        /// </summary>
        protected virtual void PropertyChanged(DependencyPropertyChangedEventArgs e)
        {
        }
    }
}
