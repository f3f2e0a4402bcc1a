/*
 * Holds bit masks that each use a distinct single bit, from 0x001 to 0x800, so several can be
 * OR-ed into one int and tested one at a time with AND.
 */
using Wrapper;

namespace AdminAPI.Misc.Security {
    public static class AssistRigthtsConst {
        /// <summary>
        /// Example: USERS | CFG gives 0x21; (value &amp; ASSIST_SEC_WINGRP_MASK_CFG) != 0 then
        /// reports that bit as set, while the same test with HIST yields 0.
        /// </summary>
        public const int ASSIST_SEC_WINGRP_MASK_USERS = 0x00000001;
        public const int ASSIST_SEC_WINGRP_MASK_PB = 0x00000002;
        public const int ASSIST_SEC_WINGRP_MASK_HIST = 0x00000004;
        public const int ASSIST_SEC_WINGRP_MASK_TELEPHONES = 0x00000008;
        public const int ASSIST_SEC_WINGRP_MASK_STATIONS = 0x00000010;
        public const int ASSIST_SEC_WINGRP_MASK_CFG = 0x00000020;
        public const int ASSIST_SEC_WINGRP_MASK_OPERATOR = 0x00000040;
        public const int ASSIST_SEC_WINGRP_MASK_ALARMS = 0x00000080;
        public const int ASSIST_SEC_WINGRP_MASK_SMS = 0x00000100;
        public const int ASSIST_SEC_WINGRP_MASK_CFROOM = 0x00000200;
        public const int ASSIST_SEC_WINGRP_MASK_HOTEL = 0x00000400;
        public const int ASSIST_SEC_WINGRP_MASK_CALLREC = 0x00000800;
    }
}
