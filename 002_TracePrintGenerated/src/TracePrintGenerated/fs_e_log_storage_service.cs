/*
 * Lists eleven services, with TEMPORARY at 0 through DB_BACKUP at 10, so MAX is 11.
 */
namespace TracePrintGenerated
{
    public enum FS_E_LOG_STORAGE_SERVICE
    {
        TEMPORARY,
        FIRMWARE,
        LOCALES,
        PROGRESS,
        VOICEMAIL,
        VOICEREC,
        TFTP,
        LICENCE,
        LOG,
        TRACE,
        DB_BACKUP,
        MAX,
    }
}
