/*
 * Declares a three-way alignment enum: Left is 0, Right 1 and Middle 2.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

namespace CommonUtils
{
	//******************************************
	public enum FastDataGridAlignment
	{
		Left,
		Right,
		Middle,
	}
}
