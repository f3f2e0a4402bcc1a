/*
 * Two bit flags, READ at 1 and INCOMIG at 2, which can be OR-ed together to give 3.
 */
namespace TracePrintGenerated {
    [System.Flags]
    public enum MS_E_MSG {
        INCOMIG = 2,
        READ = 1,
    }
}
