/*
 * Static registry of named boolean expressions that re-evaluates all of them whenever one reports
 * a value change. Adding an expression subscribes the registry's own handler before the caller's
 * and forces callbacks, so a registry-wide Refresh runs before the caller's handler sees the
 * initial value. Refresh evaluates each expression at most once per pass and then resets every
 * RefreshFlag. A change during the pass raises ValueChanged, which re-enters Refresh and returns
 * at once because of the in-progress flag.
 */
using System.Collections.Generic;

namespace CommonUtils.Expressions
{
    public class ExpressionManager
    {
        static private Dictionary<string, IExpression> m_expressions;
        static private bool m_refreshInProgress;

        public ExpressionManager()
        {
        }

        static ExpressionManager()
        {
            m_expressions = new Dictionary<string, IExpression>(16);
            m_refreshInProgress = false;
        }

        public static void AddExpression(IExpression expression, ExpressionValueChanged valueChangedHandler)
        {
            if (expression == null)
            {
                return;
            }
            IExpression e = null;
            // An expression whose name is already registered is ignored, together with its
            // handler.
            if (m_expressions.TryGetValue(expression.Name, out e))
            {
                return;
            }
            m_expressions[expression.Name] = expression;
            expression.ValueChanged += new CommonUtils.Expressions.ExpressionValueChanged(expression_ValueChanged);
            if (valueChangedHandler != null)
            {
                expression.ValueChanged += new CommonUtils.Expressions.ExpressionValueChanged(valueChangedHandler);
            }
            expression.ForceCallbacks();
        }

        private static void expression_ValueChanged(IExpression sender, bool value)
        {
            Refresh();
        }

        public static void AddExpression(string name, DelegatedExpression.ExpressionDelegate expressionHandler, ExpressionValueChanged valueChangedHandler)
        {
            AddExpression(new CommonUtils.Expressions.DelegatedExpression(name, expressionHandler), valueChangedHandler);
        }

        public static void AddExpression(string name, bool initialValue, ExpressionValueChanged valueChangedHandler)
        {
            AddExpression(new ValueExpression(name, initialValue), valueChangedHandler);
        }

        /// <summary>
        /// Only removes the registry entry; handlers stay attached to the expression.
        /// </summary>
        public static bool RemoveExpression(string name)
        {
            return m_expressions.Remove(name);
        }

        public static void Refresh()
        {
            if (!m_refreshInProgress)
            {
                m_refreshInProgress = true;
                // Handlers run during this enumeration, so a handler that adds or removes an
                // expression makes the foreach throw InvalidOperationException.
                foreach (KeyValuePair<string, IExpression> pair in m_expressions)
                {
                    pair.Value.Refresh();
                }

                foreach (KeyValuePair<string, IExpression> pair in m_expressions)
                {
                    pair.Value.RefreshFlag = false;
                }
                m_refreshInProgress = false;
            }

        }

        public static IExpression Expression(string name)
        {
            IExpression expr=null;
            m_expressions.TryGetValue(name, out expr);
            return expr;
        }

        /// <summary>
        /// Returns a fresh instance only so the indexer can be written as
        /// ExpressionManager.V["name"]; all state is static.
        /// </summary>
        public static ExpressionManager V
        {
            get
            {
                return new ExpressionManager();
            }
        }

        [System.Runtime.CompilerServices.IndexerName("ExpresionValue")]
        public bool this[string expressionName]
        {
            // An unknown name reads as false; reading a known one can raise its ValueChanged.
            get
            {
                IExpression expression = null;
                bool valueFound = m_expressions.TryGetValue(expressionName, out expression);
                if (valueFound == false)
                {
                    return false;
                }
                else
                {
                    return expression.Value;
                }
            }
           
            set
            {
                // Unknown names are ignored, and a DelegatedExpression throws on set.
                IExpression expression = null;
                if (m_expressions.TryGetValue(expressionName, out expression))
                {
                    expression.Value = value;
                }
            }
        }
    }
}
