/*
 * Declares three delegate types: one taking a decimal, one taking an int, one returning an int.
 */
namespace Wrapper {
	public delegate void WrapperDecimalDel ( decimal val );
	public delegate void WrapperIntDel ( int val );
	public delegate int WrapperRetIntDel ();
}
