/*
 * Boolean expression whose value comes from a delegate and is cached, so ValueChanged fires only
 * when a read sees a new result; ExpressionManager drives it through Refresh and resets
 * RefreshFlag after each pass.
 */
namespace CommonUtils.Expressions
{
    public class DelegatedExpression: IExpression
    {
        public delegate bool ExpressionDelegate();
        private string m_name;
        private ExpressionDelegate m_delegate = null;
        private bool m_value;
        private bool m_refreshFlag;
        public event ExpressionValueChanged ValueChanged;
        internal DelegatedExpression(string name, ExpressionDelegate expressionDelegate)
        {
            if(expressionDelegate == null)
            {
                throw new System.NullReferenceException("parameter expressionDelegate cannot be null!");
            }
            m_name = name;
            m_delegate = expressionDelegate;
            m_value = false;
            m_refreshFlag = false;
            // The result of this first call is discarded, so the cached value stays false until
            // Value is read.
            m_delegate();
        }

        #region IExpression Members

        public string Name
        {
            get { return m_name; }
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
        /// Evaluates at most once until RefreshFlag is cleared again. Returns true only when the
        /// value changed, in which case the Value getter has already raised ValueChanged.
        /// </summary>
        public bool Refresh()
        {
            if(m_refreshFlag)
            {
                return false;
            }
            m_refreshFlag = true;
            bool oldValue = m_value;
            return (oldValue != this.Value);
        }

        public void ForceCallbacks()
        {
            // False means no change or an earlier refresh in this pass, so handlers are called
            // here with the cached value; on true they already ran, so they run once either way.
            if (Refresh() == false)
            {
                if (ValueChanged != null)
                {
                    ValueChanged(this, m_value);
                }
            }
        }
        
        public bool Value
        {
            get
            {
                bool newValue = m_delegate();
                if (newValue != m_value)
                {
                    m_value = newValue;
                    if (ValueChanged != null)
                    {
                        ValueChanged(this, newValue);
                    }
                }
                return m_value;
            }
            set
            {
                throw new System.Exception("Invalid call of set value to DelegatedExpression type class!");
            }
        }

        #endregion
    }
}
