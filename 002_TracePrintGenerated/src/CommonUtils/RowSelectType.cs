/*
 * Row selection modes: a single column, the full row, or both.
 */
using System.Windows.Forms;

namespace CommonUtils
{
    public enum RowSelectType { Column, FullRow, FullRowAndColumn}
}
