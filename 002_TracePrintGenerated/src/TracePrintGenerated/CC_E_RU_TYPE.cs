namespace TracePrintGenerated {
    using System;


    // Managed Object Collect of Cc Listener status
    public enum CC_E_RU_TYPE {

        // Disabled event
        DISPOSE_IGNORED = 6,

        // WAIT type has changed
        WAIT_INCOMING_CHANGED = 5,

        // Logined ID has changed
        WAIT_ID_CHANGED = 4,

        // Item deleted
        ITEM_REMOVED = 1,

        // Item added
        ITEM_ADDED = 0,

        // Created
        CREATED = 3,

        // Inbound
        CALLED = 2,

        /// <summary>
        /// One past the highest value (DELETED = 7). Values are not declared in numeric order.
        /// </summary>
        MAX = 8,

        // deleted
        DELETED = 7,
    }
}
