/*
 * States numbered 0 to 12: IDLE, three storage steps at 1 to 3, five install steps at 4 to 8, and
 * four uninstall steps at 9 to 12. MAX is 13.
 */
namespace TracePrintGenerated {
    public enum LANG_E_SRV_STATE {
        UNINSTALL_DELETE_DIR = 12,
        UNINSTALL_WAIT_CONFS = 11,
        UNINSTALL_INIT_RES = 10,
        UNINSTALL_GET_INFO = 9,
        INSTALL_RENAME = 8,
        INSTALL_FINISH = 7,
        INSTALL_READ_LANG_ID = 6,
        INSTALL_UNZIP = 5,
        INSTALL_DELETE_TMP = 4,
        STORAGE_ADD = 3,
        STORAGE_DEL_TMP = 2,
        STORAGE_INIT = 1,
        MAX = 13,
        IDLE = 0,
    }
}
