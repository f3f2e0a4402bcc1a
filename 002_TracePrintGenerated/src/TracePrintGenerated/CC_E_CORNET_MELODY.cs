/*
 * DEFAULT is -1 and the melodies run implicitly from 0 to 15 with MAX at 16, so the enum's default
 * value is ELEPHANT, not DEFAULT.
 */
namespace TracePrintGenerated
{
    public enum CC_E_CORNET_MELODY
    {
        DEFAULT = -1,
        ELEPHANT = 0,
        TROUBLE,
        BIG_TROUBLE,
        LIGHTHOUSE,
        ON_THE_FLY,
        BLUE_SKY,
        BIG_LIGHTHOUSE,
        BLOMPT,
        MOONWAVE,
        BERLIN_PHONE,
        NIGHTINGALE,
        MELODY,
        DECENT,
        GIRAPH,
        BUZZER,
        MOSQUIDO,

        MAX
    }
}
