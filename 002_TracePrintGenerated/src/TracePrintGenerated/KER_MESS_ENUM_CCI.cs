/*
 * Names codes 0 to 13 with MAX at 14. Every member other than MAX ends in _IND, and the set has no
 * _REQ or _CONF names at all.
 */
namespace TracePrintGenerated
{
    public enum KER_MESS_ENUM_CCI
    {
        CCI_OVERLAP_TIMER_IND = 0,
        CCI_DEST_TIMER_IND = 1,
        CCI_QUEUE_NEXT_DEST_IND = 2,
        CCI_QUEUE_STATION_TIMER_IND = 3,
        CCI_QUEUE_RELAX_TIMER_IND = 4,
        CCI_QUEUE_MAX_TIMER_IND = 5,
        CCI_QUEUE_RU_TIMER_IND = 6,
        CCI_RESERVE_USER_TIMER_IND = 7,
        CCI_ACD_USER_FREED_IND = 8,
        CCI_ACD_USER_TIMEOUT_IND = 9,
        CCI_ACD_NA_TIMER_IND = 10,
        CCI_ACD_VIP_TIMER_IND = 11,
        CCI_ACD_NEXT_DEST_IND = 12,
        CCI_ACD_MAX_TIMER_IND = 13,
        MAX = 14,
    }
}
