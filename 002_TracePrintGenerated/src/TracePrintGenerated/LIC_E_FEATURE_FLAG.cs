/*
 * A bit-flag set whose only defined bit is PUBLIC with value 1, so zero means no flag is set.
 */
namespace TracePrintGenerated {
    [System.Flags]
    public enum LIC_E_FEATURE_FLAG {
        PUBLIC = 1,
    }
}
