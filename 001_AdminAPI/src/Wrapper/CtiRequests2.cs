/*
 * Defines two request messages with their reply parsers: one fetches a user's text messages, the
 * other the call information of a single object. Each builds its XML in ToString and registers
 * OnAnswer on the base OnMessage event in its constructor. OnAnswer collects the matching children
 * of the reply root into a list and passes that list to the caller's handler.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace Wrapper
{
    public class CtiGetMsg : CtiRequest
    {
        public delegate void AnswerHandler(List<CtiTextMsg> textMsgs);
        private AnswerHandler m_OnAnswer;

        public int User { get; private set; }
        public int FromMsg { get; private set; }
        public bool FromBegin { get; private set; }

        /// <summary>
        /// Fetches from the start of the user's messages; FromMsg is set to -1 and is never written
        /// out.
        /// </summary>
        public CtiGetMsg(int userId, AnswerHandler onAnswer)
            : base(true)
        {
            m_OnAnswer = onAnswer;
            User = userId;
            FromBegin = true;
            FromMsg = -1;
            OnMessage += OnAnswer;
        }

        public CtiGetMsg(int userId, int fromMsgId, AnswerHandler onAnswer)
            : base(true)
        {
            m_OnAnswer = onAnswer;
            User = userId;
            FromBegin = false;
            FromMsg = fromMsgId;
            OnMessage += OnAnswer;
        }

        public override string ToString()
        {
            StringBuilder s = new StringBuilder();

            s.Append("<msg Id=\"");
            s.Append("CTI_MSG_GET_REQ");
            s.Append("\"><");
            s.Append("CTI_IE_USER");
            s.Append(" Id=\"");
            s.Append(User);

            // Both branches close the user element, and only the later-start form adds a
            // message-id element: user 5 from message 12 gives <msg
            // Id="CTI_MSG_GET_REQ"><CTI_IE_USER Id="5"/><CTI_IE_MSG_ID Id="12"/></msg>.
            if (FromBegin) s.Append("\"/>");
            else
            {
                s.Append("\"/>");
                s.Append("<");
                s.Append("CTI_IE_MSG_ID");
                s.Append(" Id=\"");
                s.Append(FromMsg);
                s.Append("\"/>");
            }

            s.Append("</msg>");

            return s.ToString();
        }

        private void OnAnswer(CtiMessage msg)
        {
            List<CtiTextMsg> textMsgs;
            XmlNodeList list;

            textMsgs = new List<CtiTextMsg>();
            list = msg.Root.SelectNodes("CTI_IE_MESSAGE");

            foreach (XmlNode node in list)
            {
                textMsgs.Add(new CtiTextMsg(node as XmlElement));
            }

            // This handler gets no result code, unlike the state requests; a reply without
            // messages yields an empty list.
            m_OnAnswer(textMsgs);
            m_OnAnswer = null;
        }
    }

    public class CtiGetObjectState : CtiRequest
    {
        public delegate void AnswerHandler(CtiResult result, List<CtiCallInfo> callInfo);
        private AnswerHandler m_OnAnswer;
        public CtiObject Obj{ get; private set; }

        /// <summary>
        /// The object is built here from its type and id, so the request carries exactly one
        /// object.
        /// </summary>
        public CtiGetObjectState(CtiObjectType objType, int objId, AnswerHandler onAnswer)
            : base(true)
        {
            m_OnAnswer = onAnswer;
            Obj = new CtiObject(objType, objId);
            OnMessage += OnAnswer;
        }

        public override string ToString()
        {
            StringBuilder s = new StringBuilder();

            s.Append("<msg Id=\"");
            s.Append("CTI_GET_STATE_REQ");
            s.Append("\">");

            Obj.Append(s);

            s.Append("</msg>");

            return s.ToString();
        }

        private void OnAnswer(CtiMessage msg)
        {
            List<CtiCallInfo> callInfo;
            XmlNodeList list;

            callInfo = new List<CtiCallInfo>();
            // Only direct CTI_IE_CALL_INFO children of the root are read; a reply without any
            // yields an empty list alongside the result.
            list = msg.Root.SelectNodes("CTI_IE_CALL_INFO");

            foreach (XmlNode node in list)
            {
                callInfo.Add(new CtiCallInfo(node as XmlElement));
            }

            m_OnAnswer(CtiHelper.GetResult(msg.Root), callInfo);
            m_OnAnswer = null;
        }
    }
}
