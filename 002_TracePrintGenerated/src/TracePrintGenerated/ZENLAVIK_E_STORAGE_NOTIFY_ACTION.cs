namespace TracePrintGenerated {
    ///  <summary>
    /// Notify action defines type of action that is logged for particular file or directory. By using these attributes,
    /// one can track creation/removing/change of file system item and react on such notifications.
    /// </summary>
    public enum ZENLAVIK_E_STORAGE_NOTIFY_ACTION {

        /// <summary>
        /// One past MODIFY = 4. UNSPECIFIED = 0 means no action is named.
        /// </summary>
        MAX = 5,

        MODIFY = 4,

        RENAME = 3,

        REMOVE = 2,

        ADD = 1,

        UNSPECIFIED = 0,

    }
}
