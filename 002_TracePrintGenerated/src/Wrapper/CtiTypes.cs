/*
 * Callback signatures and enumerations for call-handling notifications: handlers for call, DTMF,
 * global state, missed call, message, park slot and profile events, plus the object kinds and
 * result codes that go with them.
 */
using System.Collections.Generic;

namespace Wrapper
{
    public delegate void CtiCallInfoHandler(CtiObject obj, CtiCallInfo callInfo);

    public delegate void CtiDtmfInfoHandler(CtiServiceInfo svcInfo, string dtmf);

    public delegate void CtiGlobalInfoHandler(List<CtiGlobalState> state);

    public delegate void CtiMissedCallHandler(int stationId);

    public delegate void CtiMsgHandler(CtiMessage msg);

    public delegate void CtiNewMsgHandler(int userId);

    public enum CtiObjectType
    {
        /// <summary>
        /// All is zero, so an unassigned CtiObjectType reads as All.
        /// </summary>
        All = 0,
        Global = 1,
        Station = 2,
        CallId = 3,
        Port = 4,
        Msg = 5,
        Profile = 6,
        Service = 7,
        User = 8,
        Park = 9,
        Terminal = 10
    }

    public delegate void CtiParkSlotInfoHandler(int slotNr, int callId);

    public delegate void CtiProfileInfoHandler(int userId, string presenceText, CtiProfileInfo profile);

    public enum CtiResult
    {
        /// <summary>
        /// Ok is zero, so an unassigned CtiResult reads as Ok.
        /// </summary>
        Ok = 0,
        InvalidCallId = 1,
        MandatoryIeMissing = 2,
        InvalidObject = 3,
        Rejected = 4,
        InvalidState = 5,
        Proceeding = 6,
        UserCancel = 7,
        InvalidUser = 8,
        Unknown = 9
    }
}
