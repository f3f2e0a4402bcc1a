/*
 * Names the result codes as plain int-backed values: OK is 0, each failure takes its position as
 * its value, and MAX, at 15, equals the number of members before it.
 */
namespace TracePrintGenerated
{
    public enum SDP_E_RESULT
    {
        OK,
        BAD_FORMAT,
        BAD_EOL,
        OUT_OF_ORDER,
        INCOMPLETE,
        UNSUPPORTED_NET_TYPE,
        UNSUPPORTED_ADDR_TYPE,
        DIFFERENT_ADDR_TYPE,
        UNSUPPORTED_MEDIA_TYPE,
        UNSUPPORTED_MEDIA_TRANSPORT,
        BAD_MEDIA_PORT,
        BAD_PAYLOAD_TYPE,
        BAD_CLOCK_RATE,
        BAD_PTIME,
        BAD_MEDIA_ATTRIBUTE,
        MAX
    }
}
