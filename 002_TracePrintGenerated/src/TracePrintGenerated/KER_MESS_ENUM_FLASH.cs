/*
 * Numbers ten flash messages from 0 through 9, with MAX one past the last code.
 */
namespace TracePrintGenerated
{
    public enum KER_MESS_ENUM_FLASH
    {
        ERASE_ACK = 9, ERASE_REQ = 8, READ_ACK = 7, READ_REQ = 6, WRITE_ACK = 5, WRITE_REQ = 4, AUTODETECT_ACK = 3, AUTODETECT_REQ = 2, DETACH = 1, ATTACH = 0,
        MAX = 10
    };
}
