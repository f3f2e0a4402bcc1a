/*
 * Access kinds read (0) and write (1), with MAX as the bound.
 */
namespace TracePrintGenerated
{
    public enum ASSIST_E_SEC_WINGRP_OID_TYPE
    {
        READ = 0,
        WRITE = 1,

        MAX = 2
    }
}
