/*
 * Port configuration bits, one per member, filling 0x01 to 0x80 of a single byte; they combine
 * with |, so L1_REVERSE | IE_TIME_OFF gives 3.
 */
namespace TracePrintGenerated
{
    using System;

    [Flags]
    public enum DSS1_E_PORT_CONFIG_FLAGS
    {
        IN_BAND_AS_ALERTING = 0x80,
        L2_FORCE_ESTABLISH = 0x40,
        L2_DEACTIVE_AS_ERROR = 0x20,
        L2_DEACTIVATE_ON = 0x10,
        CHAN_EX_CHECK_OFF = 8,
        CHAN_FORCE_SELECT = 4,
        IE_TIME_OFF = 2,
        L1_REVERSE = 1,
    }
}
