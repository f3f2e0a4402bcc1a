/*
 * Names codes 0 to 23 with MAX at 24, each set explicitly.
 */
namespace TracePrintGenerated
{
    public enum KER_MESS_ENUM_ZENLAVIK_RM
    {
        RESOURCE_ALLOC_REQ = 0,
        RESOURCE_ASSIGN_REQ = 1,
        RESOURCE_FREE_REQ = 2,
        PROVIDER_REGISTER_REQ = 3,
        PROVIDER_RELEASE_REQ = 4,
        RESOURCE_ENUMERATE_REQ = 5,
        /// <summary>
        /// The replies to the first six requests sit apart from them at 6 to 8 and 12 to 14.
        /// RESOURCE_ALLOC_REQ at 0 matches RESOURCE_ALLOC_CONF at 6, and PROVIDER_REGISTER_REQ at 3
        /// matches PROVIDER_REGISTER_CONF at 12.
        /// </summary>
        RESOURCE_ALLOC_CONF = 6,
        RESOURCE_ASSIGN_CONF = 7,
        RESOURCE_FREE_CONF = 8,
        RESOURCE_FREE_IND = 9,
        RESOURCE_REALLOC_IND = 10,
        RESOURCE_SET_STATE_REQ = 11,
        PROVIDER_REGISTER_CONF = 12,
        PROVIDER_RELEASE_CONF = 13,
        RESOURCE_ENUMERATE_CONF = 14,
        NOTIFY_IND = 15,
        REMOTE_PROVIDER_REGISTER_REQ = 16,
        REMOTE_PROVIDER_REGISTER_CONF = 17,
        REMOTE_PROVIDER_RELEASE_REQ = 18,
        RESOURCE_OFFER_REQ = 19,
        RESOURCE_OFFER_CONF = 20,
        REGISTER_NOTIFY_REQ = 21,
        RELEASE_NOTIFY_REQ = 22,
        UNLOCK_EXIT_IND = 23,
        MAX = 24,
    }
}
