/*
 * Media types, MULTIPART at zero and TEXT at one; MAX is 2.
 */
namespace TracePrintGenerated
{
    public enum E_MIME_TYPE
    {
        TEXT = 1,
        MAX = 2,
        MULTIPART = 0,
    }
}
