/*
 * Audio format codes numbered 0 to 6, UNKNOWN at 0; MAX, 7, is one past MP3.
 */
namespace TracePrintGenerated {
    // The audio format type enumeration
    public enum ZENLAVIK_E_AUDIO_FORMAT_TYPE {

        MAX = 7,

        MP3 = 6,

        MP2 = 5,

        G711_ULAW = 4,

        G711_ALAW = 3,

        PCM_FLOAT = 2,

        PCM = 1,

        UNKNOWN = 0,
    }
}
