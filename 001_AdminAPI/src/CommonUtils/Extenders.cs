/*
 * Declares a callback delegate type that takes one System.Data.DataRow argument.
 */
using System.Data;
using System.Windows.Forms;

namespace CommonUtils {
public delegate	void SelectedRowChangedEventHandler(DataRow row);	
}
