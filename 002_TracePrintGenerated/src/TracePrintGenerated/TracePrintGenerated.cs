/*
 * Declares plain enumerations of named constants, with no methods, fields or shared state. None of
 * the members has an explicit value, so each one equals its position counting from zero in the
 * default int base type. Every enum ends in MAX, so MAX always equals the number of members before
 * it. Member names repeat across enums (ACTIVATE_IND, DB_SUBSCRIBE_EVENT, CONFIG_IND, ERROR_IND),
 * but each stays separate because it is scoped by its enum name, and the same name often carries a
 * different number in each enum.
 */
namespace TracePrintGenerated
{
    #region KER_MESS_ENUM_PB
    /// <summary>
    /// Runs from 0 to 30, and MAX is 31. Most entries come in _REQ/_CONF pairs at consecutive
    /// values, e.g. PB_ADD_TEL_NUM_REQ is 2 and PB_ADD_TEL_NUM_CONF is 3.
    /// </summary>
    public enum KER_MESS_ENUM_PB
    {
        PB_SELECT_TEL_NUMS_REQ,
        PB_SELECT_TEL_NUMS_CONF,
        PB_ADD_TEL_NUM_REQ,
        PB_ADD_TEL_NUM_CONF,
        PB_MODIFY_TEL_NUM_REQ,
        PB_MODIFY_TEL_NUM_CONF,
        PB_DELETE_TEL_NUM_REQ,
        PB_DELETE_TEL_NUM_CONF,
        PB_GET_TEL_NUMS_BY_NAME_PREFIX_REQ,
        PB_GET_TEL_NUMS_BY_NAME_PREFIX_CONF,
        PB_GET_NAMES_BY_TEL_NUM_PREFIX_REQ,
        PB_GET_NAMES_BY_TEL_NUM_PREFIX_CONF,
        PB_GET_NAME_BY_TEL_NUM_REQ,
        PB_GET_NAME_BY_TEL_NUM_CONF,
        /// <summary>
        /// The three _IND entries at 14, 15 and 16 break the pairing. PB_UPDATE_TEL_NUM_BY_NAME_REQ
        /// is 17, so from here on each _REQ falls on an odd value. Inserting or removing any member
        /// shifts every value after it, MAX included.
        /// </summary>
        PB_STN_TABLE_CHANGE_IND,
        PB_DB_READY_IND,
        PB_SELECT_RETURNED_IND,
        PB_UPDATE_TEL_NUM_BY_NAME_REQ,
        PB_UPDATE_TEL_NUM_BY_NAME_CONF,
        PB_SELECT_COMMON_TELS_REQ,
        PB_SELECT_COMMON_TELS_CONF,
        PB_SET_COMMON_TEL_REQ,
        PB_SET_COMMON_TEL_CONF,
        PB_DELETE_COMMON_TEL_REQ,
        PB_DELETE_COMMON_TEL_CONF,
        PB_SELECT_COMMON_TEL_NUMS_REQ,
        PB_SELECT_COMMON_TEL_NUMS_CONF,
        PB_SET_COMMON_TEL_NUM_REQ,
        PB_SET_COMMON_TEL_NUM_CONF,
        PB_DELETE_COMMON_TEL_NUM_REQ,
        PB_DELETE_COMMON_TEL_NUM_CONF,
        /// <summary>
        /// Because MAX is last, a loop from 0 while below (int)MAX visits each real member once.
        /// Enum.GetValues returns MAX too, so code that iterates that way sees one extra value.
        /// </summary>
        MAX
    }
    #endregion

    #region KER_MESS_ENUM_PBHLP
    /// <summary>
    /// Five members at 0 to 4, and MAX is 5.
    /// </summary>
    public enum KER_MESS_ENUM_PBHLP
    {
        PBHLP_STN_RETURN_REQ,
        PBHLP_TIMER_EXPIRED_IND,
        PBHLP_SELECT_RETURN_REQ,
        PBHLP_ASSIST_ALL_RETURN_REQ,
        PBHLP_ASSIST_KEYS_RETURN_REQ,
        MAX
    }
    #endregion

    #region KER_MESS_ENUM_PRIVATE
    /// <summary>
    /// The only member, KER_MESS_ENUM_PRIVATE_EMPTY, is 0 and MAX is 1. The same two-entry shape
    /// repeats in KER_MESS_ENUM_SEROCCO and KER_MESS_ENUM_SICOFI.
    /// </summary>
    public enum KER_MESS_ENUM_PRIVATE
    {
        KER_MESS_ENUM_PRIVATE_EMPTY,
        MAX
    }
    #endregion

    #region KER_MESS_ENUM_PS_DL_PORT
    /// <summary>
    /// Twenty-eight members, so MAX is 28. ACTIVATE_IND is 15 here, while
    /// KER_MESS_ENUM_RAWDL.ACTIVATE_IND is 2, so a bare number cannot be turned back into a name
    /// without knowing which enum it came from.
    /// </summary>
    public enum KER_MESS_ENUM_PS_DL_PORT
    {
        SYNC_ON_REQ,
        SYNC_ON_CONF,
        SYNC_OFF_REQ,
        SYNC_OFF_CONF,
        POWER_ON_REQ,
        POWER_ON_CONF,
        POWER_OFF_REQ,
        POWER_OFF_CONF,
        LED_CONTROL_REQ,
        LED_CONTROL_CONF,
        /// <summary>
        /// SIGNAL_REQ is 10 and has no _CONF after it, so ACTIVATE_REQ is 11 rather than 12. Adding
        /// a partner here would move every later value up by one.
        /// </summary>
        SIGNAL_REQ,
        ACTIVATE_REQ,
        ACTIVATE_CONF,
        DEACTIVATE_REQ,
        DEACTIVATE_CONF,
        /// <summary>
        /// These _IND entries follow their _REQ/_CONF counterparts. In KER_MESS_ENUM_RAWDL the
        /// order is reversed, with ACTIVATE_IND at 2 before ACTIVATE_REQ at 3.
        /// </summary>
        ACTIVATE_IND,
        DEACTIVATE_IND,
        SIGNAL_IND,
        TIMEOUT_IND,
        CONFIG_IND,
        RESTART_IND,
        STATISTICS_IND,
        DB_CREATE_IND,
        DB_DELETE_IND,
        DB_PROPERTIES_IND,
        HL_DEACTIVE_TOUT,
        SLIP_IND,
        BER_IND,
        MAX
    }
    #endregion

    #region KER_MESS_ENUM_PS_PORT
    /// <summary>
    /// Twenty members, so MAX is 20. An explicit cast between enum types compiles without any name
    /// check, so DB_GET_VADDR_REQ (1) cast to KER_MESS_ENUM_RAWDL reads as DB_GET_CONFIG_REQ.
    /// </summary>
    public enum KER_MESS_ENUM_PS_PORT
    {
        DB_SUBSCRIBE_EVENT,
        DB_GET_VADDR_REQ,
        DB_VADDR_ASSIGN_IND,
        DB_SET_STATE_REQ,
        DB_LIC_COUNT_CHANGED,
        DB_SUBSCRIBE_EVENT_PHYS_KEY,
        DB_STACK_CONFIG_IND,
        /// <summary>
        /// STACK_LOGIN_IND is 7 here, 16 in KER_MESS_ENUM_SIP and 6 in KER_MESS_ENUM_SMTPC.
        /// </summary>
        STACK_LOGIN_IND,
        STACK_LOGOUT_IND,
        STACK_ERROR_IND,
        STACK_CONFIG_REQ,
        STACK_CONFIG_CONF,
        STACK_START_REQ,
        STACK_START_CONF,
        STACK_STOP_REQ,
        STACK_STOP_CONF,
        DB_GET_INFO_REQ,
        DB_GET_INFO_CONF,
        DB_GET_INFO_NUMBER_REQ,
        DB_GET_INFO_NUMBER_CONF,
        MAX
    }
    #endregion

    #region KER_MESS_ENUM_RAWDL
    /// <summary>
    /// Twenty members, so MAX is 20. DB_SUBSCRIBE_EVENT is 0 here and in KER_MESS_ENUM_PS_PORT, but
    /// the two enums differ from value 1 onward.
    /// </summary>
    public enum KER_MESS_ENUM_RAWDL
    {
        DB_SUBSCRIBE_EVENT,
        DB_GET_CONFIG_REQ,
        ACTIVATE_IND,
        ACTIVATE_REQ,
        DEACTIVATE_IND,
        DEACTIVATE_REQ,
        DATA_IND,
        DATA_REQ,
        PH_DEACTIVATE_ENABLE_IND,
        PH_SET_RUN_ERROR_IND,
        PH_CLEAR_RUN_ERROR_IND,
        PH_DEACTIVATE_ENABLE_RESP,
        HL_ACTIVITY_BEGIN,
        HL_ACTIVITY_END,
        ATTACH_REQ,
        ATTACH_CONF,
        DETACH_REQ,
        DETACH_IND,
        READY_IND,
        ERROR_IND,
        MAX
    }
    #endregion

    #region KER_MESS_ENUM_SCHED
    /// <summary>
    /// A single member at 0, and MAX is 1.
    /// </summary>
    public enum KER_MESS_ENUM_SCHED
    {
        SCHED_TASK_START_IND,
        MAX
    }
    #endregion

    #region KER_MESS_ENUM_SCHEDI
    /// <summary>
    /// A single member at 0, and MAX is 1, the same layout as KER_MESS_ENUM_SCHED.
    /// </summary>
    public enum KER_MESS_ENUM_SCHEDI
    {
        SCHEDI_ALARM_FIRED,
        MAX
    }
    #endregion

    #region KER_MESS_ENUM_SEC
    /// <summary>
    /// Fifty-three members, so MAX is 53. Several _REQ entries have no _CONF partner, e.g.
    /// RELEASE_CREDENTIALS_REQ at 2, so pair values do not follow a fixed even/odd rule.
    /// </summary>
    public enum KER_MESS_ENUM_SEC
    {
        ACQUIRE_CREDENTIALS_REQ,
        ACQUIRE_CREDENTIALS_CONF,
        RELEASE_CREDENTIALS_REQ,
        INITIALIZE_CONTEXT_REQ,
        INITIALIZE_CONTEXT_CONF,
        MAKE_SIGNATURE_REQ,
        MAKE_SIGNATURE_CONF,
        ACCEPT_CONTEXT_REQ,
        ACCEPT_CONTEXT_CONF,
        COMPLETE_AUTH_TOKEN_REQ,
        COMPLETE_AUTH_TOKEN_CONF,
        /// <summary>
        /// DELETE_CONTEXT_REQ is 11, SUBSCRIBE_REQ is 12 and UNSUBSCRIBE_REQ is 13. None of them is
        /// followed by a _CONF.
        /// </summary>
        DELETE_CONTEXT_REQ,
        SUBSCRIBE_REQ,
        UNSUBSCRIBE_REQ,
        NOTIFY_IND,
        DB_SUBSCRIBE_REQ,
        DB_SUBSCRIBE_CONF,
        DB_SUBSCRIBER_DESTROYED,
        DB_NOTIFY_IND,
        LOGIN_CHANGED_IND,
        PASSW_CHANGED_IND,
        QUERY_CONTEXT_ATTR_REQ,
        QUERY_CONTEXT_ATTR_CONF,
        VERIFY_REQ,
        VERIFY_CONF,
        ISSUE_PASSWORD_TOKEN_REQ,
        ISSUE_PASSWORD_TOKEN_CONF,
        GET_LOGIN_REQ,
        GET_LOGIN_CONF,
        GET_LOGINS_REQ,
        GET_LOGINS_CONF,
        ADD_LOGIN_REQ,
        ADD_LOGIN_CONF,
        DROP_LOGIN_REQ,
        DROP_LOGIN_CONF,
        EDIT_LOGIN_REQ,
        EDIT_LOGIN_CONF,
        SET_LOGIN_FLAGS_REQ,
        SET_LOGIN_FLAGS_CONF,
        SET_LOGIN_PASSWORD_REQ,
        SET_LOGIN_PASSWORD_CONF,
        SET_LOGIN_PUBLIC_KEY_REQ,
        SET_LOGIN_PUBLIC_KEY_CONF,
        GET_ACCESS_REQ,
        GET_ACCESS_CONF,
        GET_ACCESS_LIST_REQ,
        GET_ACCESS_LIST_CONF,
        GRANT_ACCESS_REQ,
        GRANT_ACCESS_CONF,
        REVOKE_ACCESS_REQ,
        REVOKE_ACCESS_CONF,
        /// <summary>
        /// ACCEPT_PERIOD_TOUT is 51 and DB_RAW_ACCESS_ENABLED is 52. Appending new members here,
        /// just before MAX, is the only place where every existing value stays the same.
        /// </summary>
        ACCEPT_PERIOD_TOUT,
        DB_RAW_ACCESS_ENABLED,
        MAX
    }
    #endregion

    #region KER_MESS_ENUM_SEROCCO
    /// <summary>
    /// The only member is 0 and MAX is 1.
    /// </summary>
    public enum KER_MESS_ENUM_SEROCCO
    {
        KER_MESS_ENUM_SEROCCO_EMPTY,
        MAX
    }
    #endregion

    #region KER_MESS_ENUM_SICOFI
    /// <summary>
    /// The only member is 0 and MAX is 1.
    /// </summary>
    public enum KER_MESS_ENUM_SICOFI
    {
        KER_MESS_ENUM_SICOFI_EMPTY,
        MAX
    }
    #endregion

    #region KER_MESS_ENUM_SIP
    /// <summary>
    /// Thirty-two members, so MAX is 32. ERROR_IND is 15 here, while KER_MESS_ENUM_RAWDL.ERROR_IND
    /// is 19.
    /// </summary>
    public enum KER_MESS_ENUM_SIP
    {
        CONFIG_SUBSCRIBE_REQ,
        CONFIG_ADDED_IND,
        CONFIG_CHANGED_IND,
        LICENSE_CHANGED_IND,
        RTP_PORT_CHANGED_IND,
        INTERFACE_CHANGED_IND,
        CODEC_CHANGED_IND,
        ALLOW_CHANGED_IND,
        TERMINALS_CHANGED_IND,
        TERMINAL_RESYNC_IND,
        GET_CONFIG_REQ,
        CONFIG_IND,
        CONFIG_RTP_IND,
        CONFIG_ALLOW_IND,
        CONFIG_REQ,
        ERROR_IND,
        STACK_LOGIN_IND,
        STACK_LOGOUT_IND,
        TRANSPORT_STATUS_IND,
        TRANSPORT_START_CONF,
        TRANSPORT_STOP_CONF,
        /// <summary>
        /// REGISTER_REQ is 21. The _REQ/_CONF pairs from here to HOOK_LOOKUP_CONF at 30 sit on
        /// odd/even values, and PORT_GW_STATE_REQ at 31 has no partner.
        /// </summary>
        REGISTER_REQ,
        REGISTER_CONF,
        REGISTRAR_LOOKUP_REQ,
        REGISTRAR_LOOKUP_CONF,
        REGISTRAR_GET_TERM_REQ,
        REGISTRAR_GET_TERM_CONF,
        COLL_NOTIFY_REQ,
        COLL_NOTIFY_CONF,
        HOOK_LOOKUP_REQ,
        HOOK_LOOKUP_CONF,
        PORT_GW_STATE_REQ,
        MAX
    }
    #endregion

    #region KER_MESS_ENUM_SIP_PRIVATE
    /// <summary>
    /// Fourteen members at 0 to 13, and MAX is 14.
    /// </summary>
    public enum KER_MESS_ENUM_SIP_PRIVATE
    {
        TRAN_RESEND,
        TRAN_NETWORK_ERROR,
        TRAN_RELEASE,
        CON_NO_ACK,
        CON_CANCEL_EXPIRED,
        CON_BYE_EXPIRED,
        SOCKET_TX_QUEUE_EXPIRY,
        SOCKET_RX_QUEUE_EVENT,
        REFRESH_REGISTRATION,
        KEEP_ALIVE,
        SUBSCR_EXPIRED,
        STUN_EXPIRED,
        STUN_REFRESH,
        STUN_RESEND,
        MAX
    }
    #endregion

    #region KER_MESS_ENUM_SIP_PROV
    /// <summary>
    /// Eight members, so MAX is 8. EXPORT_REQ, EXPORT_FIRST_REQ and EXPORT_NEXT_REQ take 0, 1 and 2
    /// in that order.
    /// </summary>
    public enum KER_MESS_ENUM_SIP_PROV
    {
        EXPORT_REQ,
        EXPORT_FIRST_REQ,
        EXPORT_NEXT_REQ,
        EXPORT_IND,
        EXPORT_DATA_REQ,
        EXPORT_END_REQ,
        EXPORT_END_IND,
        ITF_CHANGED_IND,
        MAX
    }
    #endregion

    #region KER_MESS_ENUM_SMPP
    /// <summary>
    /// Fourteen members, so MAX is 14. The first ten line up value for value with
    /// KER_MESS_ENUM_SMTPC: SMPP_SUBSCRIBE_REQ and SUBSCRIBE_REQ are both 0, and
    /// SMPP_TRANSPORT_STOP_CONF and TRANSPORT_STOP_CONF are both 9. Reordering either enum breaks
    /// that match.
    /// </summary>
    public enum KER_MESS_ENUM_SMPP
    {
        SMPP_SUBSCRIBE_REQ,
        SMPP_GET_CONFIG_REQ,
        SMPP_CONFIG_REQ,
        SMPP_CONFIG_IND,
        SMPP_INSERT_IND,
        SMPP_CHANGE_IND,
        SMPP_STACK_LOGIN_IND,
        SMPP_STACK_LOGOUT_IND,
        SMPP_TRANSPORT_START_CONF,
        SMPP_TRANSPORT_STOP_CONF,
        /// <summary>
        /// These four entries, 10 to 13, have no counterpart in KER_MESS_ENUM_SMTPC, whose MAX is
        /// 10.
        /// </summary>
        SMPP_TIMER_RELOGIN_IND,
        SMPP_TIMER_KEEP_ALIVE_IND,
        SMPP_PORT_STATUS_IND,
        SMPP_CON_TIMEOUT_IND,
        MAX
    }
    #endregion

    #region KER_MESS_ENUM_SMTPC
    /// <summary>
    /// Ten members, so MAX is 10.
    /// </summary>
    public enum KER_MESS_ENUM_SMTPC
    {
        SUBSCRIBE_REQ,
        GET_CONFIG_REQ,
        CONFIG_REQ,
        CONFIG_IND,
        INSERT_IND,
        CHANGE_IND,
        STACK_LOGIN_IND,
        STACK_LOGOUT_IND,
        TRANSPORT_START_CONF,
        TRANSPORT_STOP_CONF,
        MAX
    }
    #endregion

    #region KER_MESS_ENUM_SMTPD
    /// <summary>
    /// Nine members, so MAX is 9. CONFIG_REQ (2) and CONFIG_IND (3) match KER_MESS_ENUM_SMTPC, but
    /// INSERT_IND is 7 here against 4 there.
    /// </summary>
    public enum KER_MESS_ENUM_SMTPD
    {
        SUBSCRIBE_REQ,
        APPEARED_IND,
        CONFIG_REQ,
        CONFIG_IND,
        ITF_FQDN_IND,
        AUTHORIZE_REQ,
        AUTHORIZE_CONF,
        INSERT_IND,
        CHANGE_IND,
        MAX
    }
    #endregion

    #region KER_MESS_ENUM_SMTPD_PRIVATE
    /// <summary>
    /// Six members, so MAX is 6. ERROR is 3.
    /// </summary>
    public enum KER_MESS_ENUM_SMTPD_PRIVATE
    {
        CONFIG_APPLY,
        STARTED,
        STOPPED,
        ERROR,
        SOCKET_STATE,
        NOT_CONGESTED_YET,
        MAX
    }
    #endregion

    #region KER_MESS_ENUM_SNMP
    /// <summary>
    /// Twelve members, so MAX is 12. The PDU _REQ/_CONF pairs run from 7 to 10, and PDU_TIMER_IND
    /// is 11.
    /// </summary>
    public enum KER_MESS_ENUM_SNMP
    {
        DB_INIT_REQ,
        DB_INIT_CONF,
        TRANSPORT_TARGET_INFO_IND,
        TRANSPORT_TARGET_DELETE_IND,
        USER_CHANGE_IND,
        NOTIFY_WALK_REQ,
        NOTIFY_WALK_CONF,
        PDU_AUTHORIZE_REQ,
        PDU_AUTHORIZE_CONF,
        PDU_ACCESS_REQ,
        PDU_ACCESS_CONF,
        PDU_TIMER_IND,
        MAX
    }
    #endregion

    #region KER_MESS_ENUM_SP
    /// <summary>
    /// Twenty-nine members, so MAX is 29. SP_KEY_UP_IND is 19 and SP_KEY_DOWN_IND is 20.
    /// </summary>
    public enum KER_MESS_ENUM_SP
    {
        SP_PORT_LOGIN_IND,
        SP_PORT_LOGOUT_IND,
        SP_TERMINAL_LOGIN_IND,
        SP_TERMINAL_LOGOUT_IND,
        SP_TERMINAL_IDS_IND,
        SP_DISPLAY_REQ,
        SP_LED_REQ,
        SP_AUDIO_REQ,
        SP_ALLOC_CHANNEL_REQ,
        SP_ALLOC_CHANNEL_CONF,
        SP_FREE_CHANNEL_REQ,
        SP_FREE_CHANNEL_CONF,
        SP_RING_START_REQ,
        SP_RING_STOP_REQ,
        SP_RING_ONE_SHOT_REQ,
        SP_SEND_DTMF_REQ,
        SP_UPDATE_VOLUMES_REQ,
        SP_KEY_LABEL_REQ,
        SP_KEY_LABEL_CLEAR_ALL_REQ,
        SP_KEY_UP_IND,
        SP_KEY_DOWN_IND,
        SP_SERV_TIMER_IND,
        SP_SERV_DESTROY_TIMER_IND,
        SP_TIME_TIMER_IND,
        SP_MSG_BOX_TIMER_IND,
        SP_EDIT_CURSOR_TIMER_IND,
        SP_EDIT_CHAR_TIMER_IND,
        SP_PORT_ACTIVITY_BEGIN,
        SP_PORT_ACTIVITY_END,
        MAX
    }
    #endregion

    #region KER_MESS_ENUM_SP_DB
    /// <summary>
    /// Twenty-two members, so MAX is 22. SP_DB_SET_SPSTATION_PARAMS_REQ (5),
    /// SP_DB_SET_TERMINAL_IDS_REQ (8) and SP_DB_SET_LANGUAGE_REQ (9) have no _CONF entries, which
    /// offsets the pairs after them.
    /// </summary>
    public enum KER_MESS_ENUM_SP_DB
    {
        SP_DB_SUBSCRIBE_REQ,
        SP_DB_GET_SPSTATION_REQ,
        SP_DB_GET_SPSTATION_CONF,
        SP_DB_GET_SPSTATION_PARAMS_REQ,
        SP_DB_GET_SPSTATION_PARAMS_CONF,
        SP_DB_SET_SPSTATION_PARAMS_REQ,
        SP_DB_GET_STATION_OWNER_REQ,
        SP_DB_GET_STATION_OWNER_CONF,
        SP_DB_SET_TERMINAL_IDS_REQ,
        SP_DB_SET_LANGUAGE_REQ,
        SP_DB_GET_IDENTIFY_NUM_REQ,
        SP_DB_GET_IDENTIFY_NUM_CONF,
        SP_DB_GET_CT_RET_IDENTIFY_REQ,
        SP_DB_GET_CT_RET_IDENTIFY_CONF,
        SP_DB_GET_ORIGIN_IDENTIFY_REQ,
        SP_DB_GET_ORIGIN_IDENTIFY_CONF,
        SP_DB_GET_RING_PATTERN_REQ,
        SP_DB_GET_RING_PATTERN_CONF,
        SP_DB_GET_PROFILES_REQ,
        SP_DB_GET_PROFILES_CONF,
        SP_DB_GET_PREFIXES_REQ,
        SP_DB_GET_PREFIXES_CONF,
        MAX
    }
    #endregion

    #region KER_MESS_ENUM_SS
    /// <summary>
    /// Twenty-three members, so MAX is 23. SS_SETUP_REQ is 0, SS_SETUP_CONF is 1 and SS_REJECT_CONF
    /// is 2.
    /// </summary>
    public enum KER_MESS_ENUM_SS
    {
        SS_SETUP_REQ,
        SS_SETUP_CONF,
        SS_REJECT_CONF,
        SS_INFO_IND,
        SS_CF_DISCONNECT_ITEM_REQ,
        SS_CF_DISCONNECT_ITEM_CONF,
        SS_CF_DISCONNECT_ITEM_REJECT_CONF,
        SS_CTC_PROGRESS_PLAY_REQ,
        SS_CTC_PROGRESS_PLAY_CONF,
        SS_CTC_PROGRESS_STOP_REQ,
        SS_CTC_PROGRESS_STOP_CONF,
        SS_CTC_PROGRESS_STOPED_IND,
        SS_CTC_DTMF_START_REQ,
        SS_CTC_DTMF_START_CONF,
        SS_CTC_DTMF_STOP_REQ,
        SS_CTC_DTMF_STOP_CONF,
        SS_CTC_DTMF_INFO_IND,
        SS_CTC_CALL_START_REQ,
        SS_CTC_CALL_START_CONF,
        SS_CTC_CALL_CANCEL_REQ,
        SS_CTC_CALL_CANCEL_CONF,
        SS_CTC_KEEP_ALIVE_REQ,
        SS_CTC_KEEP_ALIVE_CONF,
        MAX
    }
    #endregion

    #region KER_MESS_ENUM_SSD
    /// <summary>
    /// The largest enum here, with 169 members, so MAX is 169. That still fits easily in the
    /// default int base type.
    /// </summary>
    public enum KER_MESS_ENUM_SSD
    {
        SSD_SET_HANDLE_REQ,
        SSD_LIC_TABLE_CHANGED,
        SSD_CC_USER_CHANGE_IND,
        SSD_CC_USER_PROFILE_CHANGE_IND,
        SSD_PROGRESS_PARAM_CHANGE_IND,
        SSD_GET_INIT_PARS_REQ,
        SSD_GET_INIT_PARS_CONF,
        SSD_GET_INIT_PARS_EXT_REQ,
        SSD_GET_INIT_PARS_EXT_CONF,
        SSD_GET_STATION_PORT_INFO_REQ,
        SSD_GET_STATION_PORT_INFO_CONF,
        SSD_GET_STATION_INFO_REQ,
        SSD_GET_STATION_INFO_CONF,
        SSD_GET_IDENTIFY_NUM_REQ,
        SSD_GET_IDENTIFY_NUM_CONF,
        SSD_GET_OBJECT_ID_REQ,
        SSD_GET_OBJECT_ID_CONF,
        SSD_GET_OBJECT_DESTS_REQ,
        SSD_GET_OBJECT_DESTS_CONF,
        SSD_GET_OBJECT_PIN_REQ,
        SSD_GET_OBJECT_PIN_CONF,
        SSD_ALARM_GET_REQ,
        SSD_ALARM_GET_CONF,
        SSD_ALARM_SET_REQ,
        SSD_ALARM_SET_CONF,
        SSD_ALARM_DEL_REQ,
        SSD_ALARM_DEL_CONF,
        SSD_EMERGENCY_ALARM_GET_REQ,
        SSD_EMERGENCY_ALARM_GET_CONF,
        SSD_EMERGENCY_ALARM_SET_REQ,
        SSD_EMERGENCY_ALARM_SET_CONF,
        SSD_EMERGENCY_ALARM_DEL_REQ,
        SSD_EMERGENCY_ALARM_DEL_CONF,
        SSD_EMERGENCY_ALARM_CALL_GROUP_REQ,
        SSD_EMERGENCY_ALARM_CALL_GROUP_CONF,
        SSD_EMERGENCY_ALARM_CALL_STATION_REQ,
        SSD_FW_SET_REQ,
        SSD_FW_SET_CONF,
        SSD_FW_SET_REJECT_CONF,
        SSD_DISA_GET_REQ,
        SSD_DISA_GET_CONF,
        SSD_CONTACT_CENTER_GET_REQ,
        SSD_CONTACT_CENTER_GET_CONF,
        /// <summary>
        /// SSD_STATION_LOGIN_REQ is 43 and SSD_STATION_LOGIN_GUEST_REQ is 44. Both precede the
        /// shared SSD_STATION_LOGIN_CONF at 45.
        /// </summary>
        SSD_STATION_LOGIN_REQ,
        SSD_STATION_LOGIN_GUEST_REQ,
        SSD_STATION_LOGIN_CONF,
        SSD_STATION_LOGIN_REJECT_CONF,
        SSD_STATION_LOGOUT_REQ,
        SSD_STATION_LOGOUT_CONF,
        SSD_STATION_LOGOUT_REJECT_CONF,
        SSD_CHANGE_PIN_REQ,
        SSD_CHANGE_PIN_CONF,
        SSD_CHANGE_PIN_REJECT_CONF,
        SSD_RELE_GET_REQ,
        SSD_RELE_GET_CONF,
        SSD_SET_USER_RING_ON_REQ,
        SSD_SET_USER_RING_OFF_REQ,
        SSD_SET_USER_RING_CONF,
        SSD_SET_USER_RING_REJECT_CONF,
        SSD_VM_REGISTER_REQ,
        SSD_VM_RELEASE_RECORD_IND,
        SSD_VM_UPDATE_USER_IND,
        SSD_VM_GET_BOX_INFO_REQ,
        SSD_VM_GET_BOX_INFO_CONF,
        SSD_VM_HANDLE_RECORD_REQ,
        SSD_VM_HANDLE_RECORD_CONF,
        SSD_VM_GET_USER_INFO_REQ,
        SSD_VM_GET_USER_INFO_CONF,
        SSD_VM_SET_USER_INFO_REQ,
        SSD_VM_SET_USER_INFO_CONF,
        SSD_BUNDLE_LOGIN_REQ,
        SSD_BUNDLE_LOGIN_CONF,
        SSD_BUNDLE_LOGIN_REJECT_CONF,
        SSD_BUNDLE_LOGOUT_REQ,
        SSD_BUNDLE_LOGOUT_CONF,
        SSD_BUNDLE_LOGOUT_REJECT_CONF,
        SSD_ACD_LOGIN_REQ,
        SSD_ACD_LOGIN_CONF,
        SSD_ACD_LOGIN_REJECT_CONF,
        SSD_ACD_LOGOUT_REQ,
        SSD_ACD_LOGOUT_CONF,
        SSD_ACD_LOGOUT_REJECT_CONF,
        SSD_ACD_GLOBAL_LOGIN_REQ,
        SSD_ACD_GLOBAL_LOGIN_CONF,
        SSD_ACD_GLOBAL_LOGIN_REJECT_CONF,
        SSD_ACD_GLOBAL_LOGOUT_REQ,
        SSD_ACD_GLOBAL_LOGOUT_CONF,
        SSD_ACD_GLOBAL_LOGOUT_REJECT_CONF,
        SSD_MODEM_GET_REQ,
        SSD_MODEM_GET_CONF,
        SSD_PROFILE_ACTIVATE_REQ,
        SSD_PROFILE_ACTIVATE_CONF,
        SSD_PROFILE_ACTIVATE_REJECT_CONF,
        SSD_PROFILE_NEW_REQ,
        SSD_PROFILE_NEW_CONF,
        SSD_PROFILE_NEW_REJECT_CONF,
        SSD_PROFILE_DELETE_REQ,
        SSD_PROFILE_DELETE_CONF,
        SSD_PROFILE_DELETE_REJECT_CONF,
        SSD_PROFILE_RENAME_REQ,
        SSD_PROFILE_RENAME_CONF,
        SSD_PROFILE_RENAME_REJECT_CONF,
        SSD_PROFILE_TIME_REQ,
        SSD_PRESENCE_SET_REQ,
        SSD_PRESENCE_SET_CONF,
        SSD_PRESENCE_SET_REJECT_CONF,
        SSD_PRESENCE_GET_REQ,
        SSD_PRESENCE_GET_CONF,
        /// <summary>
        /// SSD_PROGRESS_INFO_REQ is 108. Everything from here to MAX shifts if any earlier member
        /// is added or removed.
        /// </summary>
        SSD_PROGRESS_INFO_REQ,
        SSD_PROGRESS_INFO_CONF,
        SSD_PROGRESS_SAVE_REQ,
        SSD_PROGRESS_SAVE_CONF,
        SSD_PROGRESS_DELETE_REQ,
        SSD_PROGRESS_DELETE_CONF,
        SSD_BIO_SUBSCRIBE_REQ,
        SSD_BIO_SUBSCRIBE_EVENT,
        SSD_BIO_CONFIG_IND,
        SSD_BIO_DELETED_IND,
        SSD_BIO_LOCK_SET_REQ,
        SSD_BIO_LOCK_RESET_REQ,
        SSD_BIO_LOCK_RESET_IND,
        SSD_BIO_OUT_STATE_IND,
        SSD_AUX_GET_REQ,
        SSD_AUX_GET_CONF,
        SSD_OBJCALLBACK_GET_REQ,
        SSD_OBJCALLBACK_GET_CONF,
        SSD_OBJCALLBACK_FLAGS_REQ,
        SSD_OBJCALLBACK_FLAGS_CONF,
        SSD_HTTPSMS_CALLBACK_GET_REQ,
        SSD_HTTPSMS_CALLBACK_GET_CONF,
        SSD_USER_STATUS_SET_REQ,
        SSD_USER_STATUS_SET_CONF,
        SSD_USER_STATUS_SET_REJECT_CONF,
        SSD_CF_CREATE_REQ,
        SSD_CF_DELETE_REQ,
        SSD_CF_ITEM_ADD_REQ,
        SSD_CF_ITEM_REMOVE_REQ,
        SSD_CF_ITEM_GET_INFO_REQ,
        SSD_CF_ITEM_GET_INFO_CONF,
        SSD_CF_ITEM_MUTE_REQ,
        SSD_CF_ITEM_MUTE_CONF,
        SSD_CF_ITEM_MUTE_REJECT_CONF,
        SSD_CF_ROOM_GET_INFO_REQ,
        SSD_CF_ROOM_GET_INFO_CONF,
        SSD_CF_ROOM_SUBSCRIBE_REQ,
        SSD_CF_ROOM_SUBSCRIBE_EVENT,
        SSD_CF_ROOM_SEND_MESSAGES_REQ,
        SSD_CF_ROOM_SEND_MESSAGES_CONF,
        SSD_CF_ROOM_SEND_MESSAGES_REJECT_CONF,
        SSD_CLIR_SET_REQ,
        SSD_CLIR_RESET_REQ,
        SSD_CLIR_SWITCH_REQ,
        SSD_CLIR_SET_CONF,
        SSD_CLIR_GET_REQ,
        SSD_CLIR_GET_CONF,
        SSD_STATUS_CONTROL_OBJECTS_GET_REQ,
        SSD_STATUS_CONTROL_OBJECTS_GET_CONF,
        SSD_STATUS_CONTROL_SET_STATE_REQ,
        SSD_STATUS_CONTROL_SET_STATE_CONF,
        SSD_STATUS_CONTROL_OBJECT_STATE_FEATURE_IND,
        SSD_GET_SWITCH_ROUTER_REQ,
        SSD_GET_SWITCH_ROUTER_CONF,
        SSD_GET_SWITCH_ROUTER_TONE_REQ,
        SSD_GET_SWITCH_ROUTER_TONE_CONF,
        SSD_SET_SWITCH_ROUTER_PARAM_REQ,
        SSD_SET_SWITCH_ROUTER_PARAM_CONF,
        SSD_SET_SWITCH_ROUTER_PARAM_REJECT_CONF,
        SSD_CB_PARAMS_REQ,
        SSD_CB_PARAMS_CONF,
        MAX
    }
    #endregion

    #region KER_MESS_ENUM_SSI
    /// <summary>
    /// Fifteen members, so MAX is 15. SSI_END_CALL_REQ is 0, and the other fourteen are _IND
    /// entries at 1 to 14.
    /// </summary>
    public enum KER_MESS_ENUM_SSI
    {
        SSI_END_CALL_REQ,
        SSI_ALARM_EXPIRED_IND,
        SSI_GROUP_EMERGENCY_ALARM_EXPIRED_IND,
        SSI_STATION_EMERGENCY_ALARM_EXPIRED_IND,
        SSI_PARK_TIMER_EXPIRED_IND,
        SSI_DISA_TIMER_EXPIRED_IND,
        SSI_CONFERENCE_TIMER_EXPIRED_IND,
        SSI_AUX_TIMER_EXPIRED_IND,
        SSI_BIO_TIMER_EXPIRED_IND,
        SSI_OBJCALLBACK_TIMER_EXPIRED_IND,
        SSI_STATUS_CONTROL_DEFAULT_TIMER_EXPIRED_IND,
        SSI_VM_TRANS_KEEP_ALIVE_IND,
        SSI_CONTACT_CENTER_TIMER_EXPIRED_IND,
        SSI_CONTACT_CENTER_CRITICAL_TIMER_EXPIRED_IND,
        SSI_HTTPSMS_CALLBACK_TIMER_EXPIRED_IND,
        MAX
    }
    #endregion

}
