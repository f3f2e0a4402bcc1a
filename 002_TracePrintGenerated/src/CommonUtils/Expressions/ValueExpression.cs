/*
 * Holds a named boolean and notifies ValueChanged subscribers when it changes. Setting Value to a
 * different value stores it, sets the refresh flag and raises the event; setting the same value
 * does nothing. ForceCallbacks raises the event with the current value whether or not it changed.
 */
namespace CommonUtils.Expressions
{
    public class ValueExpression : IExpression
    {
        private string m_name;
        private bool m_value;
        private bool m_refreshFlag;

        public event ExpressionValueChanged ValueChanged;

        /// <summary>
        /// Internal, so instances are created only inside this assembly; the refresh flag starts
        /// false.
        /// </summary>
        internal ValueExpression(string name, bool initialValue)
        {
            this.ValueChanged = null;
            m_name = name;
            m_value = initialValue;
            m_refreshFlag = false;
        }

        public bool RefreshFlag
        {
            get
            {
                return m_refreshFlag;
            }
            set
            {
                m_refreshFlag = value;
            }
        }
        /// <summary>
        /// Sets the flag if it was clear, and returns false in both branches, so callers get false
        /// whatever the flag was.
        /// </summary>
        public bool Refresh()
        {
            if (!m_refreshFlag)
            {
                m_refreshFlag = true;
                return false;
            }
            return false;
        }

        /// <summary>
        /// Because Refresh returns false, the event fires on every call when there is a subscriber,
        /// and the refresh flag is left true.
        /// </summary>
        public void ForceCallbacks()
        {
            if (!Refresh() && this.ValueChanged != null)
            {
                ValueChanged(this, m_value);
            }
        }

        public string Name
        {
            get { return m_name; }
            internal set { m_name = value; }
        }
        public bool Value
        {
            get
            {
                return m_value;
            }
            set
            {
                // Compared before storing so that assigning the same value again raises no event.
                bool valueChanged = m_value != value;
                m_value = value;
                if (valueChanged)
                {
                    m_refreshFlag = true;
                    if (this.ValueChanged != null) ValueChanged(this, m_value);
                }
            }
        }
    }
}
