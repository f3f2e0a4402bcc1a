/*
 * Subtypes grouped under their base: MULTIPART_BASE 0 then ALTERNATIVE 1, and TEXT_BASE 2 then
 * PLAIN 3. MAX is 4.
 */
namespace TracePrintGenerated
{
    public enum E_MIME_SUBTYPE
    {
        MAX = 4,
        PLAIN = 3,
        TEXT_BASE = 2,
        ALTERNATIVE = 1,
        MULTIPART_BASE = 0,
    }
}
