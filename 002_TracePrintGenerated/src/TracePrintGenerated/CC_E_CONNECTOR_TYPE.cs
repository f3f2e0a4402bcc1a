/*
 * Connector types; only ERM (0) exists, so MAX is one.
 */
namespace TracePrintGenerated
{
    public enum CC_E_CONNECTOR_TYPE
    {
        ERM = 0,

        MAX = 1
    }
}
