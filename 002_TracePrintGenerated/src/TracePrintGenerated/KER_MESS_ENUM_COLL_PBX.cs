/*
 * Names codes 0 to 5, each prefixed COLL_PBX_CSM_, with MAX at 6, one past the last.
 */
namespace TracePrintGenerated
{
    public enum KER_MESS_ENUM_COLL_PBX
    {
        COLL_PBX_CSM_SUBSCRIBE_REQ = 0,
        COLL_PBX_CSM_PROFILE_IND = 1,
        COLL_PBX_CSM_USER_CHANGE_IND = 2,
        COLL_PBX_CSM_USER_PROFILE_CHANGE_IND = 3,
        COLL_PBX_CSM_SERVICE_DTMF_IND = 4,
        COLL_PBX_CSM_GET_PREFIX_REQ = 5,
        MAX = 6,
    }
}
