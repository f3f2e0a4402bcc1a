/*
 * Members after LINEAR are numbered implicitly, giving 0 to 3; MAX is four.
 */
namespace TracePrintGenerated
{
    public enum CC_E_BAS
    {
        LINEAR = 0,
        CYCLIC,
        ALL,
        CREDIT,

        MAX
    }
}
