namespace TracePrintGenerated {
    using System;


    // The flags related to profile information of a managed object of Cc
     [Flags()]
       public enum CC_E_PROP {

        // This profile is permitted only while all call orders are the same
        ORDER_REDIRECTING = -2147483648,

        // This profile is permitted only while all call orders are the same
        ORDER_FACILITY = 1073741824,

        // Redirection is permitted only while all orders are the same
        ORDER_REDIRECTING_FW = 536870912,

        // Facility is permitted only while all orders are the same
        ORDER_FACILITY_FW = 268435456,

        // It can be directed while all switches are free
        RESERVE_USER_ENABLE = 524288,

        // Ignore reservation direct when no one is responding
        RESERVE_USER_NA = 262144,

        // Deletion of queue immediately after reservation redirect is prohibited
        RESERVE_USER_QUEUE = 131072,

        // Notifies the redirect of an untimed busy
        RESERVE_USER_BUSY = 65536,

        // Prohibited at moni state
        MON_NOT_READY_DISC = 32768,

        // Whether to enable CLIR
        CLIR_ENABLED = 16384,

        // Can it be handled in the call of the call function (including call transfer)
        ME_IN_DISC_ENABLED = 8192,

        // Can you do the call of the call function (including call transfer)
        ME_OUT_DISC_ENABLED = 4096,

        /// <summary>
        /// Bit 2048. Every member here is a single bit, so a traced value can combine several and
        /// should be tested with a mask.
        /// </summary>
        MSG_REPEAT = 2048,

        OUTGOING_HOLD_CLIP = 1024,

        INCOMING_HOLD_CLIP = 512,

        // Send SMS
        SEND_OUT_SMS = 256,

        // Accept SMS reception
        SEND_IN_SMS = 128,

        // Name enabled
        IDENTIFY = 64,

        // Enable ICT
        ICT_PERMITTED = 32,

        // User busy permitted
        USER_BUSY = 16,

        // Keep enabled
        HOLD = 8,

        // Queue(No immediate connection)
        QUEUE_ALERT = 4,

        // allow transfer
        ME_TRANSFER = 1,

        // Queue(Allow immediate connection)
        QUEUE = 2,
    }
}
