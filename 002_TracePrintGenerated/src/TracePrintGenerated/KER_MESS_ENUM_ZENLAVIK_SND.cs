/*
 * Names codes 0 to 6 with MAX at 7. Each of the two GET_ names pairs a _REQ with the _CONF right
 * after it.
 */
namespace TracePrintGenerated
{
    public enum KER_MESS_ENUM_ZENLAVIK_SND
    {
        GET_AUDIO_SYSTEM_SETTING_REQ = 0,
        GET_AUDIO_SYSTEM_SETTING_CONF = 1,
        GET_ENDPOINTS_REQ = 2,
        GET_ENDPOINTS_CONF = 3,
        SET_DEFAULT_ENDPOINTS_IND = 4,
        SET_ENDPOINT_CONTROL_VALUE_REQ = 5,
        SET_ENDPOINT_CONTROL_VALUE_IND = 6,
        MAX = 7,
    }
}
