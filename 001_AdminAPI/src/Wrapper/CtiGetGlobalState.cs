/*
 * Requests the global state of a list of CTI objects and hands the parsed reply to one callback.
 * ToString serializes the request as a msg element with one child per object. OnAnswer, registered
 * on OnMessage in the constructor, turns the reply's global-state elements into CtiGlobalState
 * objects and passes them to the handler together with the result code.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace Wrapper
{
    public class CtiGetGlobalState : CtiRequest
    {
        public delegate void AnswerHandler(CtiResult result, List<CtiGlobalState> state);
        private AnswerHandler m_OnAnswer;

        public List<CtiObject> Objs { get; private set; }

        public CtiGetGlobalState(List<CtiObject> objs, AnswerHandler onAnswer)
            : base(true)
        {
            m_OnAnswer = onAnswer;
            Objs = objs;
            OnMessage += OnAnswer;
        }

        public override string ToString()
        {
            StringBuilder s = new StringBuilder();

            s.Append("<msg Id=\"");
            s.Append("CTI_GLOBAL_STATE_REQ");
            s.Append("\">");

            // Objects are written in list order; an empty list gives only the opening and closing
            // msg tags.
            foreach (CtiObject obj in Objs)
            {
                obj.Append(s);
            }

            s.Append("</msg>");

            return s.ToString();
        }

        private void OnAnswer(CtiMessage msg)
        {
            List<CtiGlobalState> state;
            XmlNodeList list;

            state = new List<CtiGlobalState>();
            list = msg.Root.SelectNodes("CTI_IE_GLOBAL_STATE | CTI_IE_GLOBAL_STATE_EX");

            foreach (XmlNode node in list)
            {
                state.Add(new CtiGlobalState(node as XmlElement));
            }

            m_OnAnswer(CtiHelper.GetResult(msg.Root), state);
            m_OnAnswer = null;
        }
    }
}
