/*
 * Five identifiers numbered 0 to 4 come before MAX, which is 5.
 */
namespace TracePrintGenerated
{
    public enum GSM_E_AUDIO_PARS_ID
    {
        MC55_V02,
        MC55_V04,
        MC55_V06,
        MC55_V07,
        MC55_V09,
        MAX,
    }
}
