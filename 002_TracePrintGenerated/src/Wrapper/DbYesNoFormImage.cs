/*
 * Declares a two-value enum, None and Error, whose default is None.
 */
using System.Windows.Forms;
using System.Media;

namespace Wrapper {
	public enum DbYesNoFormImage {
		None,
		Error
	}
}
