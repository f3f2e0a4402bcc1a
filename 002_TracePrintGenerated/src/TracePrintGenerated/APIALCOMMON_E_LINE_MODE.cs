/*
 * Eight line modes numbered 0 to 7, with MAX at 8 as the exclusive bound.
 */
namespace TracePrintGenerated
{
    public enum APIALCOMMON_E_LINE_MODE
    {        
        EIA_0 = 0,
        EIA_1 = 1,
        EIA_2 = 2,
        EIA_3 = 3,
        EIA_4 = 4,
        EIA_5 = 5,
        EIA_6 = 6,
        EIA_7 = 7,

        MAX = 8
    }
}
