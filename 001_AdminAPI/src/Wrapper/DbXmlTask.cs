/*
 * Runs XML-defined scripts and evaluates the small expression language their attributes use. A
 * task walks a list of nodes. Each node either becomes a registered command, built by reflection
 * and executed, or a call to another function, run as a nested task whose out values are copied
 * back. Run starts the loop in ProcessNextCmd. A command that completes later resumes it through
 * CommandDone, and ProcessCode pushes child node lists that the loop returns from through m_Stack.
 * Expressions go from GetExpression to ParseExpression, which reads tokens with ReadOperand over
 * the shared cursor m_Text/m_Pos and reduces them on two stacks with Execute. A struct or array
 * access stays unresolved in an ExpObj, so SetExpression can assign through it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.Reflection;

namespace Wrapper
{
    /// <summary>
    /// One running instance of a function or profile, with its own variables, its position in the
    /// node tree and a link to the task that called it.
    /// </summary>
    public class DbXmlTask : DbAccessor
    {
        /// <summary>
        /// Number of commands and function calls this task executed, plus the totals that finished
        /// nested tasks add to it.
        /// </summary>
        public int m_CommandsCount;
        /// <summary>
        /// Copied into each nested task that a function-call node starts.
        /// </summary>
        public bool m_AutoProgress;
        /// <summary>
        /// Set by ProcessNextCmd once the node list and every saved list on m_Stack are exhausted.
        /// </summary>
        public bool m_Finished;
        /// <summary>
        /// True only while the parent is still inside its synchronous Run call on this task; once
        /// the flag is false, finishing must resume the parent through CommandDone.
        /// </summary>
        public bool m_InParent;

        /// <summary>
        /// Decided once in the constructor from the global debug switches and the function's own
        /// flag.
        /// </summary>
        public bool m_Debug;
        /// <summary>
        /// Indentation prefix for debug text; it grows by one tab string per nested node list or
        /// nested task and shrinks when a saved list is restored.
        /// </summary>
        private string m_DebugLevel;

        /// <summary>
        /// Expression text being parsed. Nested GetExpression(null) calls for '[' and '{' keep
        /// reading this same text.
        /// </summary>
        public string m_Text;
        /// <summary>
        /// Cursor into m_Text. ReadOperand advances it, and a nested parse leaves it at the
        /// character that ended the nested expression.
        /// </summary>
        public int m_Pos;

        /// <summary>
        /// Local variables by name. GetVar checks these before falling back to global tables.
        /// </summary>
        private Dictionary<string, object> m_Vars;
        private DbXmlFunction m_Func;
        /// <summary>
        /// Callback run when the task finishes: it gets this task on success, or the root task's
        /// callback gets null after a DbXmlExc.
        /// </summary>
        private DbXmlTaskDone m_TaskDone;
        /// <summary>
        /// Caller task for nested function calls; null for a task started by the first Run
        /// overload.
        /// </summary>
        private DbXmlTask m_ParentTask;
        /// <summary>
        /// Saved node lists with their resume positions, pushed by ProcessCode and popped when the
        /// current list runs out.
        /// </summary>
        private Stack<CodeItem> m_Stack;

        /// <summary>
        /// Index of the next node to run in m_Nodes. It is advanced before a command executes, so
        /// the running node is at m_ActPos - 1.
        /// </summary>
        private int m_ActPos;
        private List<DbXmlNode> m_Nodes;

        /// <summary>
        /// Replaces each Exp(...) in the text with the formatted value of the expression inside,
        /// and copies all other characters unchanged. Example: "id = Exp(1+2)" gives "id = 3", and
        /// Exp('a') gives "'a'".
        /// </summary>
        public string FormatExpressions(string orig)
        {
            if (orig == null)
                return null;
            StringBuilder output = new StringBuilder();
            StringBuilder tmp = new StringBuilder();
            for (int i = 0; i < orig.Length; i++)
            {
                // The "Exp(" marker is only recognised when at least one character follows it.
                if (i + 4 < orig.Length && orig.IndexOf("Exp(", i, 4) >= 0)
                {
                    int level = 0;
                    // Skips the four marker characters. Parentheses are then counted so that only
                    // the ')' at depth zero closes the marker, and nested ones stay part of the
                    // expression.
                    i += 4;
                    tmp.Length = 0;
                    for (; i < orig.Length; i++)
                    {
                        if (orig[i] == ')')
                        {
                            if (level == 0)
                                break;
                            level--;
                            tmp.Append(orig[i]);
                        }
                        else if (orig[i] == '(')
                        {
                            level++;
                            tmp.Append(orig[i]);
                        }
                        else
                        {
                            tmp.Append(orig[i]);
                        }
                    }
                    // Running off the end means the closing ')' was never found.
                    if (i >= orig.Length)
                        DbXmlExc.Throw(this, "Bad expression format '{0}'", orig);
                    // On exit the index sits on the closing ')', and the outer loop's increment
                    // steps past it, so the bracket is not copied to the output.
                    object exp = GetExpression(tmp.ToString());
                    output.Append(FormatObject(exp));
                }
                else
                    output.Append(orig[i]);
            }
            return output.ToString();
        }

        /// <summary>
        /// Moves the cursor past spaces and tabs only; other whitespace is not skipped.
        /// </summary>
        private void SkipWhite()
        {
            while (m_Text.Length > m_Pos && (m_Text[m_Pos] == ' ' || m_Text[m_Pos] == '\t'))
                m_Pos++;
        }

        /// <summary>
        /// Binding strength for binary operators, where a higher number is reduced first. AND and
        /// OR share level 1, so they are applied left to right: "a OR b AND c" is evaluated as (a
        /// OR b) AND c.
        /// </summary>
        private int GetPriority(EOperator oper)
        {
            switch (oper)
            {
                case EOperator.Or:
                case EOperator.And:
                case EOperator.Not:
                    return 1;

                case EOperator.Equals:
                case EOperator.NotEquals:
                case EOperator.Greater:
                case EOperator.Less:
                case EOperator.EGreater:
                case EOperator.ELess:
                case EOperator.Has:
                    return 2;

                case EOperator.Plus:
                case EOperator.Minus:
                    return 3;

                case EOperator.Mul:
                case EOperator.Div:
                case EOperator.Mod:
                    return 4;

                case EOperator.Len:
                case EOperator.Empty:
                    return 5;
            }
            // Operators not listed get 0, the weakest level.
            return 0;
        }

        /// <summary>
        /// Unary operators take one operand. ParseExpression applies them as soon as that operand
        /// is complete, and Execute pops just one value for them.
        /// </summary>
        private bool IsUnary(EOperator oper)
        {
            switch (oper)
            {
                case EOperator.UnaryMinus:
                case EOperator.Not:
                case EOperator.Len:
                case EOperator.Empty:
                case EOperator.Decimal:
                case EOperator.Secured:
                case EOperator.String:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the next token at m_Pos and returns its operator kind. For literals and variables
        /// it returns Object with the value in obj. The name output carries the identifier, member
        /// name or literal text for error messages and for the Struct case. Returns End without
        /// consuming anything at the end of the text or at ',', ']' or '}', which lets nested
        /// parses stop there.
        /// </summary>
        private EOperator ReadOperand(out ExpObj obj, out string name)
        {
            EOperator op = EOperator.End;
            bool done = false;
            char c;
            StringBuilder tmp = new StringBuilder();
            obj = null;
            name = null;
            while (m_Text.Length > m_Pos)
            {
                c = m_Text[m_Pos];
                switch (c)
                {
                    // Leading whitespace is skipped, but whitespace after a token has started ends
                    // that token.
                    case ' ':
                    case '\t':
                        if (op == EOperator.End)
                            m_Pos++;
                        else
                            done = true;
                        break;

                    case '(':
                        if (op == EOperator.End)
                        {
                            op = EOperator.LBracket;// '('
                            m_Pos++;
                        }
                        done = true;
                        break;

                    case ')':
                        if (op == EOperator.End)
                        {
                            op = EOperator.RBracket;// ')'
                            m_Pos++;
                        }
                        done = true;
                        break;

                    case '*':
                        if (op == EOperator.End)
                        {
                            op = EOperator.Mul; 	// '*'
                            m_Pos++;
                        }
                        done = true;
                        break;

                    case '+':
                        if (op == EOperator.End)
                        {
                            op = EOperator.Plus;	// '+'
                            m_Pos++;
                        }
                        done = true;
                        break;

                    case '-':
                        if (op == EOperator.End)
                        {
                            op = EOperator.Minus;	// '-'
                            m_Pos++;
                        }
                        done = true;
                        break;

                    case ',':
                    case ']':
                    case '}':
                        // Ignore these characters at the end of expression, if other operand exists
                        done = true;
                        break;

                    case '/':
                        if (op == EOperator.End)
                        {
                            op = EOperator.Div;	// '/'
                            m_Pos++;
                        }
                        done = true;
                        break;

                    case '%':
                        if (op == EOperator.End)
                        {
                            op = EOperator.Mod;	// '%'
                            m_Pos++;
                        }
                        done = true;
                        break;

                    // Quoted string literal. A backslash takes the next character literally, so \'
                    // puts a quote in the string and \\ a backslash; an unterminated string
                    // throws.
                    case '\'':
                        if (op == EOperator.End)
                        {
                            op = EOperator.Object;
                            m_Pos++;
                            bool done2 = false;
                            while (m_Text.Length > m_Pos)
                            {
                                c = m_Text[m_Pos];
                                // A backslash that is the last character is not treated as an
                                // escape. It is appended, and the missing closing quote then
                                // throws.
                                if (c == '\\' && m_Text.Length > m_Pos + 1)
                                {
                                    m_Pos++;
                                    c = m_Text[m_Pos];
                                }
                                else if (c == '\'')
                                {
                                    done2 = true;
                                    m_Pos++;
                                    break;
                                }
                                tmp.Append(c);
                                m_Pos++;
                            }
                            if (!done2)
                                DbXmlExc.Throw(this, "Expecting end of string.");
                            obj = new ExpObj();
                            obj.m_Val = tmp.ToString();
                            name = "'" + obj.m_Val + "'"; // for optimisation
                        }
                        done = true;
                        break;

                    // Member access: reads the member name that follows the dot, skipping any
                    // whitespace before it. The name may contain letters, digits and '_'. The
                    // struct value itself is taken from the operand stack by ParseExpression.
                    case '.':
                        if (op == EOperator.End)
                        {
                            op = EOperator.Struct;  // '.'
                            m_Pos++;
                            SkipWhite();
                            while (m_Text.Length > m_Pos && (char.IsLetterOrDigit(m_Text[m_Pos]) || m_Text[m_Pos] == '_'))
                            {
                                tmp.Append(m_Text[m_Pos]);
                                m_Pos++;
                            }
                            if (tmp.Length == 0)
                                DbXmlExc.Throw(this, "Expecting symbol after struct operator.");
                            name = tmp.ToString();
                        }
                        done = true;
                        break;

                    // '<' does not finish the token yet, because the following character may turn
                    // it into "<>" or "<=".
                    case '<':
                        if (op == EOperator.End)
                        {
                            m_Pos++;
                            op = EOperator.Less;    // '<'
                        }
                        else
                            done = true;
                        break;

                    case '>':
                        if (op == EOperator.End)
                        {
                            m_Pos++;
                            op = EOperator.Greater;	// '>'
                        }
                        else if (op == EOperator.Less)
                        {
                            // "<>" means not-equal.
                            m_Pos++;
                            op = EOperator.NotEquals;
                            done = true;  // done yet
                        }
                        else
                            done = true;
                        break;

                    // A lone '=' is equality. After '>' or '<' it forms ">=" or "<=". Any other
                    // preceding token ends before it, so the '=' is read on the next call.
                    case '=':
                        if (op == EOperator.End)
                        {
                            m_Pos++;
                            op = EOperator.Equals;	// '='
                            done = true;
                        }
                        else if (op == EOperator.Greater)
                        {
                            m_Pos++;
                            op = EOperator.EGreater;	// '>='
                            done = true;
                        }
                        else if (op == EOperator.Less)
                        {
                            m_Pos++;
                            op = EOperator.ELess; 	    // '<='
                            done = true;
                        }
                        else
                            done = true;
                        break;

                    // Typed literal of the form #<letter><text>#. The letter picks the conversion
                    // and the text runs up to the next '#'.
                    case '#':
                        if (op == EOperator.End)
                        {
                            op = EOperator.Object;
                            m_Pos++;
                            if (m_Text.Length <= m_Pos)
                                DbXmlExc.Throw(this, "Expecting character");
                            char type = m_Text[m_Pos];
                            m_Pos++;
                            while (m_Text.Length > m_Pos && m_Text[m_Pos] != '#')
                            {
                                tmp.Append(m_Text[m_Pos]);
                                m_Pos++;
                            }
                            if (m_Text.Length <= m_Pos)
                                DbXmlExc.Throw(this, "Expecting '#'");
                            m_Pos++;
                            string txt = tmp.ToString();
                            obj = new ExpObj();
                            switch (type)
                            {
                                // National-text lookup. In debug mode a missing key only produces
                                // a warning before GetText is called.
                                case 'n':
                                    if (m_Debug)
                                    {
                                        if (!CommonUtils.National.TextExists(txt))
                                            OutputText(WrapperOutputType.Warning, String.Format("National text '{0}' does not exist", txt));
                                    }
                                    obj.m_Val = CommonUtils.National.GetText(txt);
                                    name = "#n" + txt + '#'; // for optimisation
                                    break;

                                // Date literal parsed with the fr-FR culture. A parse failure is
                                // rethrown as a DbXmlExc with the same message.
                                case 'd':
                                    IFormatProvider format = new CultureInfo("fr-FR", true);
                                    try
                                    {
                                        obj.m_Val = DateTime.Parse(tmp.ToString(), format, DateTimeStyles.NoCurrentDateDefault);
                                    }
                                    catch (SystemException e)
                                    {
                                        DbXmlExc.Throw(this, e.Message);
                                    }
                                    name = "#d" + txt + '#'; // for optimisation
                                    break;

                                // Hex byte array: each two hex digits become one byte, so six
                                // digits give three bytes, and an odd digit count throws.
                                case 'b':
                                    if (txt.Length % 2 != 0)
                                        DbXmlExc.Throw(this, "Bad byte array length");
                                    byte[] arr = new byte[txt.Length / 2];
                                    for (int i = 0; i < txt.Length / 2; i++)
                                    {
                                        try
                                        {
                                            arr[i] = byte.Parse(txt.Substring(i * 2, 2), NumberStyles.AllowHexSpecifier);
                                        }
                                        catch (SystemException e)
                                        {
                                            DbXmlExc.Throw(this, e.Message);
                                        }
                                    }
                                    obj.m_Val = arr;
                                    break;

                                default:
                                    DbXmlExc.Throw(this, "Unknown initializer '#{0}'", type);
                                    break;
                            }
                        }
                        done = true;
                        break;

                    // Array index: the index is parsed as a nested expression on the same cursor.
                    // The nested parse stops at ']' and must yield a decimal. ParseExpression
                    // later pairs it with the array operand before it.
                    case '[':
                        if (op == EOperator.End)
                        {
                            op = EOperator.Array;   // '[' Operand '.' Operand ']'
                            m_Pos++;
                            obj = new ExpObj();
                            // Passing null keeps m_Text and m_Pos and continues from the current
                            // position instead of starting on a new string.
                            obj.m_Val = GetExpression(null);
                            if (!(obj.m_Val is decimal))
                                DbXmlExc.Throw(this, "Index in array[] cannot be '{0}' but 'decimal'", obj.m_Val.GetType());
                            name = "";
                            if (m_Text.Length <= m_Pos || m_Text[m_Pos] != ']')
                                DbXmlExc.Throw(this, "Expecting ']'");
                            m_Pos++;
                        }
                        done = true;
                        break;

                    // Array literal such as {1, 'a', x}. Each element is a nested expression, and
                    // elements are separated by ',' and closed by '}'. An empty {} throws
                    // "Expression needed." from the first element parse.
                    case '{': // Object | Object,Object,Object,...
                        if (op == EOperator.End)
                        {
                            op = EOperator.Object;
                            DbXmlArray arr = new DbXmlArray();
                            m_Pos++;
                            while (true)
                            {
                                // The nested parse stops without consuming the ',' or '}', so the
                                // checks below see that character.
                                object o = GetExpression(null);
                                arr.Add(o);
                                if (m_Text.Length <= m_Pos)
                                    DbXmlExc.Throw(this, "Expecting '}' or ','");
                                if (m_Text[m_Pos] == ',')
                                {
                                    m_Pos++;
                                    continue;
                                }
                                if (m_Text[m_Pos] == '}')
                                {
                                    m_Pos++;
                                    break;
                                }
                                DbXmlExc.Throw(this, "Expecting '}' or ','");
                            }
                            name = "";
                            obj = new ExpObj();
                            obj.m_Val = arr;
                        }
                        done = true;
                        break;

                    default:
                        if (Char.IsLetterOrDigit(c) || c == '_')
                        { // normalni znak
                            // Letters, digits and '_' collect into one word. A word cannot
                            // directly follow another token without a separator.
                            if (op == EOperator.End || op == EOperator.Object)
                            {
                                op = EOperator.Object;
                                tmp.Append(c);
                                m_Pos++;
                            }
                            else
                                done = true;  // byl uz objekt
                        }
                        else
                            DbXmlExc.Throw(this, "Unexpected character '{0}'", c);
                        break;
                }
                if (done)
                    break;
            }
            // do "obj" se objekt jeste primo neprevedl.
            if (op == EOperator.Object && obj == null)
            {
                // A collected word is a number if it starts with a digit. Otherwise it is a
                // keyword operator, a boolean, or a variable looked up by name. Because '.' ends a
                // word, a number here holds only letters, digits and '_'.
                obj = new ExpObj();
                name = tmp.ToString();

                if (Char.IsDigit(name[0]))
                { // Normal number
                    decimal num = 0;
                    // check if the name is in a Hex format
                    if (name.Length > 3 && name.StartsWith("0x"))
                    {
                        // Only words longer than three characters with a "0x" prefix take this
                        // path. For example, "0x1F" parses the hex part "1F" to 31 and stores it
                        // as a decimal.
                        try
                        {
                            num = Int32.Parse(name.Substring(2, name.Length - 2), NumberStyles.AllowHexSpecifier);
                        }
                        catch
                        {
                            DbXmlExc.Throw(this, "Bad hex number format '{0}'", name);
                        }
                        obj.m_Val = num;
                    }
                    else
                    {
                        // Other digit-leading words must parse as a decimal. A word such as "12ab"
                        // throws "Bad number format".
                        try
                        {
                            num = decimal.Parse(name);
                        }
                        catch
                        {
                            DbXmlExc.Throw(this, "Bad number format '{0}'", name);
                        }
                        obj.m_Val = num;
                    }
                }
                else
                {
                    // This optimizes all further parsings - it's quite lot of string comparisons
                    switch (name)
                    {
                        // The keywords are case-sensitive: "AND" is an operator, but "and" falls
                        // through to a variable lookup.
                        case "AND":
                            op = EOperator.And;
                            break;
                        case "OR":
                            op = EOperator.Or;
                            break;
                        case "NOT":
                            op = EOperator.Not;
                            break;
                        case "LEN":
                            op = EOperator.Len;
                            break;
                        case "EMPTY":
                            op = EOperator.Empty;
                            break;
                        case "HAS":
                            op = EOperator.Has;
                            break;
                        case "STRING":
                            op = EOperator.String;
                            break;
                        case "DECIMAL":
                            op = EOperator.Decimal;
                            break;
                        case "SECURED":
                            op = EOperator.Secured;
                            break;
                        case "true":
                            obj.m_Val = true;
                            break;
                        case "false":
                            obj.m_Val = false;
                            break;
                        default:
                            // Strict lookup: local variables first, then a global table of that
                            // name, and otherwise an "Unknown variable" error.
                            obj.m_Val = GetVar(name, true);
                            break;
                    }
                }
            }
            return op;
        }

        // kontroluje, jestli na zasobniku jsou dva bud stejne typy nebo typy 
        // obsazene v types. A zaroven bud typ val1 nebo val2 je vsazen v types.
        private void CheckType(string op, object val1, object val2, params Type[] types)
        {
            // The check passes only when each operand's own type appears in types. Two values of
            // the same unlisted type are rejected, and an empty list rejects every pair. The '='
            // and '<>' cases rely on this, because they call the check only when the two types
            // differ.
            bool ok1 = false;
            bool ok2 = false;
            foreach (Type t in types)
            {
                if (!ok1 && t == val1.GetType())
                {
                    ok1 = true;
                    if (ok2)
                        break;
                }
                if (!ok2 && t == val2.GetType())
                {
                    ok2 = true;
                    if (ok1)
                        break;
                }
            }

            if (ok1 && ok2)
                return;

            StringBuilder tmp = new StringBuilder();
            tmp.Append("Cannot perform '");
            tmp.Append(op);
            tmp.Append("' on '");
            tmp.Append(val1.GetType());
            tmp.Append("' and '");
            tmp.Append(val2.GetType());
            tmp.Append("'");

            DbXmlExc.Throw(this, tmp.ToString());
        }

        /// <summary>
        /// Resolves a stack entry to a plain value. With no index it returns m_Val. A string index
        /// reads that member of the struct, and a decimal index reads that element of the array.
        /// Errors from the container are rethrown under this task.
        /// </summary>
        private object GetVal(ExpObj obj)
        {
            if (obj.m_Index != null)
            {
                // struktury
                if (obj.m_Index is string)
                {
                    IDbXmlStruct st = obj.m_Val as IDbXmlStruct;
                    if (st == null)
                        DbXmlExc.Throw(this, "Could not perform struct operation on '{0}'", obj.m_Val.GetType());
                    try
                    {
                        return st.Get((string)obj.m_Index);
                    }
                    catch (DbXmlExc e)
                    {
                        DbXmlExc.Throw(this, e.Message);
                    }
                }
                else if (obj.m_Index is decimal)
                {
                    IDbXmlArray ar = obj.m_Val as IDbXmlArray;
                    if (ar == null)
                        DbXmlExc.Throw(this, "Could not perform array[] operation on '{0}'", obj.m_Val.GetType());

                    try
                    {
                        return ar.Get((decimal)obj.m_Index);
                    }
                    catch (DbXmlExc e)
                    {
                        DbXmlExc.Throw(this, e.Message);
                    }
                }
                else
                    DbXmlExc.Throw(this, "Internal error: ExpObj.m_Index is not string or decimal");
            }
            return obj.m_Val;
        }

        /// <summary>
        /// Pops one stack entry and requires a non-null m_Val. A variable that exists but holds
        /// null therefore fails here with "Value is null".
        /// </summary>
        private ExpObj GetExpObj(Stack<ExpObj> stack)
        {
            if (stack.Count <= 0)
                DbXmlExc.Throw(this, "Internal error: Stack is empty");
            ExpObj ret = stack.Pop();
            if (ret.m_Val == null)
                DbXmlExc.Throw(this, "Internal error: Value is null");
            return ret;
        }

        // vytahne objekt ze zasobniku a pokud je to promenna, vrati jeji hodnotu
        private object GetVal(Stack<ExpObj> stack)
        {
            // Resolving here means an indexed access used as an operand yields its current value
            // rather than an assignable reference.
            ExpObj obj = GetExpObj(stack);
            return GetVal(obj);
        }

        // provede operaci nad objekty ve stacku, vysledek vlozi na stack.
        private void Execute(Stack<ExpObj> stack, EOperator oper)
        {
            object o1 = null;
            object o2 = null;
            ExpObj res = new ExpObj();

            // The right operand is on top of the stack, so o1 is the right side and o2 the left.
            // Every binary case therefore computes o2 op o1. Example: "5 - 2" pushes 5 and then 2,
            // giving o1 = 2, o2 = 5 and a result of 3.
            o1 = GetVal(stack);
            if (!IsUnary(oper))
                o2 = GetVal(stack);
            switch (oper)
            {
                case EOperator.Equals:
                    // provedu test na kompatibilitu typu
                    if (o1.GetType() != o2.GetType())
                        CheckType("=", o1, o2);
                    // Equality uses the values' own Equals after the type check. For example, two
                    // decimals 1 and 1.0 compare equal, and a decimal against a string throws.
                    res.m_Val = o1.Equals(o2);
                    break;

                case EOperator.NotEquals:
                    if (o1.GetType() != o2.GetType())
                        CheckType("=", o1, o2); // sdileny kod pro test typu
                    res.m_Val = !o1.Equals(o2);
                    break;

                case EOperator.Plus:
                    // Both sides must be decimal or string. If either is a string, both are
                    // concatenated as text, so "'a' + 1" gives "a1"; otherwise they are added as
                    // decimals.
                    CheckType("+", o1, o2, typeof(decimal), typeof(string));
                    if (o1.GetType() == typeof(string) || o2.GetType() == typeof(string))
                        res.m_Val = o2.ToString() + o1.ToString();
                    else
                        res.m_Val = (decimal)o2 + (decimal)o1;
                    break;

                case EOperator.Minus:
                    CheckType("-", o1, o2, typeof(decimal));
                    // Subtraction, multiplication, division, modulo and the comparisons all accept
                    // only two decimals.
                    res.m_Val = (decimal)o2 - (decimal)o1;
                    break;

                case EOperator.Mul:
                    CheckType("*", o1, o2, typeof(decimal));
                    res.m_Val = (decimal)o2 * (decimal)o1;
                    break;

                case EOperator.Div:
                    CheckType("/", o1, o2, typeof(decimal));
                    res.m_Val = (decimal)o2 / (decimal)o1;
                    break;

                case EOperator.Mod:
                    CheckType("%", o1, o2, typeof(decimal));
                    res.m_Val = (decimal)o2 % (decimal)o1;
                    break;

                case EOperator.And:
                    CheckType("AND", o1, o2, typeof(bool));
                    res.m_Val = (bool)o2 && (bool)o1;
                    break;

                case EOperator.Or:
                    CheckType("OR", o1, o2, typeof(bool));
                    res.m_Val = (bool)o2 || (bool)o1;
                    break;
                case EOperator.Greater:
                    CheckType(">", o1, o2, typeof(decimal));
                    res.m_Val = (decimal)o2 > (decimal)o1;
                    break;
                case EOperator.Less:
                    CheckType("<", o1, o2, typeof(decimal));
                    res.m_Val = (decimal)o2 < (decimal)o1;
                    break;

                case EOperator.EGreater:
                    CheckType(">=", o1, o2, typeof(decimal));
                    res.m_Val = (decimal)o2 >= (decimal)o1;
                    break;

                case EOperator.ELess:
                    CheckType("<=", o1, o2, typeof(decimal));
                    res.m_Val = (decimal)o2 <= (decimal)o1;
                    break;

                case EOperator.Len:
                    // LEN gives the element count of an array or the character count of a string
                    // converted to decimal; any other type throws.
                    if (o1 is IDbXmlArray)
                    {
                        res.m_Val = ((IDbXmlArray)o1).Length;
                    }
                    else if (o1 is string)
                    {
                        res.m_Val = (decimal)((string)o1).Length;
                    }
                    else
                        DbXmlExc.Throw(this, "Could not perform LEN on '{0}'", o1.GetType());
                    break;

                case EOperator.Empty:
                    if (o1 is IDbXmlArray)
                    {
                        res.m_Val = ((IDbXmlArray)o1).Length == 0;
                    }
                    else if (o1 is string)
                    {
                        res.m_Val = ((string)o1).Length == 0;
                    }
                    else
                        DbXmlExc.Throw(this, "Could not perform EMPTY on '{0}'", o1.GetType());
                    break;

                case EOperator.Has:
                    bool ok = true;
                    // HAS needs a struct on the left and a string member name on the right, and
                    // asks the struct whether it has that member.
                    if (!(o2 is IDbXmlStruct))
                        ok = false;
                    if (!(o1 is string))
                        ok = false;
                    if (!ok)
                        DbXmlExc.Throw(this, "Could not perform '{0}' HAS '{1}'. There must be 'IDbXmlStruct' on the left and 'string' on the right", o2.GetType(), o1.GetType());
                    res.m_Val = ((IDbXmlStruct)o2).Has(o1.ToString());
                    break;

                case EOperator.Not:
                    // NOT accepts only a bool.
                    if (o1 is bool)
                        res.m_Val = !(bool)o1;
                    else
                        DbXmlExc.Throw(this, "Could not perform NOT on '{0}'", o1.GetType());
                    break;

                // Unary minus accepts only a decimal.
                case EOperator.UnaryMinus:
                    if (o1 is decimal)
                        res.m_Val = -((decimal)o1);
                    else
                        DbXmlExc.Throw(this, "Could not perform '-' on '{0}'", o1.GetType());
                    break;

                // DECIMAL converts a string with decimal.Parse and throws on a bad format; any
                // other type is rejected.
                case EOperator.Decimal:
                    if (o1 is string)
                    {
                        try
                        {
                            res.m_Val = decimal.Parse(o1.ToString());
                        }
                        catch
                        {
                            DbXmlExc.Throw(this, "Invalid number format of '{0}'", o1.ToString());
                        }
                    }
                    else
                        DbXmlExc.Throw(this, "Could not perform 'DECIMAL' on '{0}'", o1.GetType());
                    break;

                case EOperator.Secured:
                    if (o1 is string)
                    {
                        // SECURED accepts only a string and converts it with DbSecuredColumn's
                        // explicit conversion.
                        res.m_Val = (DbSecuredColumn)(o1.ToString());
                    }
                    else
                        DbXmlExc.Throw(this, "Could not perform 'SECURED' on '{0}'", o1.GetType());
                    break;

                // STRING accepts any value and uses its ToString.
                case EOperator.String:
                    res.m_Val = o1.ToString();
                    break;

                default:
                    DbXmlExc.Throw(this, "Unknown operator '{0}'", oper);
                    break;
            }
            stack.Push(res);
        }

        // se vzorce vytvori objekt do kterého se ulozi výsledek.
        private ExpObj ParseExpression(string exp)
        {
            // Operator-precedence parser: operands go on objs and pending operators on opers. A
            // binary operator first reduces any stacked operators of equal or higher priority,
            // which makes same-level operators left-associative. Example: "8 - 3 - 2" reduces 8 -
            // 3 = 5 when the second '-' arrives, then 5 - 2 = 3 at the end.
            Stack<EOperator> opers = new Stack<EOperator>();// zasobnik pro ukladani opperatoru

            // Whether an operand was just completed. This decides that '-' becomes unary when no
            // operand precedes it, and that '.' or '[' may only follow an operand.
            bool actop = false;    // Current operand is exist.
            Stack<ExpObj> objs = new Stack<ExpObj>();    // zasobnik pro ukladani objektu

            // Whether the grammar expects an operand next. It starts true, so an expression that
            // ends right after an operator is rejected.
            bool need = true;      // Is some operand needed next?
            bool lb = true;        // Can be a left bracket there?
            bool rb = true;        // Can be a right bracket there?

            EOperator op;
            string name;
            ExpObj obj;

            // True only for the first token, which must not be the end or a ')'. An empty
            // expression therefore throws.
            bool dobreak = true;   // za teto podminky je_konec, kdyz target a objs je prazdny
            bool doreturn = false;

            // A non-null text starts a new parse from position 0. Null continues on the current
            // cursor for nested '[' and '{' parses.
            if (exp != null)
            {
                m_Text = exp;   // Don't copy, just remember the reference
                m_Pos = 0;
            }
            do
            {
                op = ReadOperand(out obj, out name);
                if (dobreak)
                {
                    if (op == EOperator.End || op == EOperator.RBracket)
                        DbXmlExc.Throw(this, "Expression needed.");
                }
                dobreak = false;

                switch (op)
                {
                    case EOperator.End:
                        doreturn = true;
                        break;

                    case EOperator.Object:
                        // Two operands in a row, such as "a b", are rejected.
                        if (!need)
                            DbXmlExc.Throw(this, "Unexpected symbol '{0}'", name);
                        actop = true;
                        need = false;
                        lb = false;
                        rb = true;

                        objs.Push(obj);
                        // Unary operators waiting on opers apply to this operand at once. So "NOT
                        // a AND b" is (NOT a) AND b, and "-2 * 3" negates 2 before multiplying.
                        while (opers.Count > 0)
                        {
                            if (!IsUnary(opers.Peek()))
                                break;  // end of unary operators
                            Execute(objs, opers.Pop());
                        }
                        break;

                    case EOperator.LBracket:
                        // left bracket can be after anything
                        if (!lb)
                            DbXmlExc.Throw(this, "Unexpeceted character '('");
                        actop = false;
                        need = true;
                        lb = true;
                        rb = false;
                        opers.Push(EOperator.LBracket);
                        break;

                    // A ')' first reduces everything back to the matching '('.
                    case EOperator.RBracket:
                        // right bracket can be after number or another bracket
                        if (!rb)
                            DbXmlExc.Throw(this, "Unexpeceted character ')'");
                        actop = true;
                        need = false;
                        lb = true;
                        rb = true;
                        while (opers.Count > 0)
                        {
                            if (opers.Peek() == EOperator.LBracket)
                                break;
                            Execute(objs, opers.Pop());
                        }
                        // With no '(' open, this ')' belongs to an enclosing construct. The cursor
                        // is moved back so the outer parser sees it, and parsing ends here.
                        if (opers.Count == 0)
                        {
                            // This is not expression borders
                            m_Pos--;
                            doreturn = true;
                        }
                        else
                        {
                            // Removes the matched '('. Any unary operator written before the
                            // bracket, as in "NOT (a OR b)", then applies to the whole bracketed
                            // value.
                            opers.Pop();
                            while (opers.Count > 0)
                            {
                                if (!IsUnary(opers.Peek()))
                                    break;  // end of unary operators
                                Execute(objs, opers.Pop());
                            }
                        }
                        break;

                    case EOperator.Struct:
                        if (!actop)
                            DbXmlExc.Throw(this, "Unexpeceted struct operation");
                        actop = true;
                        need = false;
                        lb = false;
                        rb = true;
                        // The struct operand is resolved first, so a chain such as a.b.c reads a.b
                        // before .c is applied. The result is pushed unresolved as the struct plus
                        // the member name, so it can still be read or assigned.
                        object o = GetVal(objs);    // Get operand from stack
                        if (!(o is IDbXmlStruct))
                            DbXmlExc.Throw(this, "Could not perform struct operation '{0}', operand is not IDbXmlStruct", name);
                        obj = new ExpObj();
                        obj.m_Val = o;
                        obj.m_Index = name;
                        objs.Push(obj);
                        break;

                    case EOperator.Array:
                        if (!actop)
                            DbXmlExc.Throw(this, "Unexpeceted array[] operation");
                        actop = true;
                        need = false;
                        lb = false;
                        rb = true;
                        object oa = GetVal(objs);    // Get operand from stack
                        if (!(oa is IDbXmlArray))
                            DbXmlExc.Throw(this, "Could not perform array[] operation, operand is not IDbXmlArray");
                        // ReadOperand left the index in obj.m_Val. It moves to m_Index, and the
                        // resolved array becomes m_Val, keeping the element assignable.
                        obj.m_Index = obj.m_Val;
                        obj.m_Val = oa;
                        objs.Push(obj);
                        break;

                    default:    // operators
                        // A '-' with no operand before it becomes unary minus.
                        if (!actop && op == EOperator.Minus)
                            op = EOperator.UnaryMinus;
                        if (IsUnary(op))
                        {
                            // unary operators can be anywhere
                            if (!need)
                                DbXmlExc.Throw(this, "Unexpeceted unary operator");
                            actop = false;
                            need = true;
                            lb = true;
                            rb = false;
                            opers.Push(op);
                        }
                        else
                        {
                            if (!actop)
                                DbXmlExc.Throw(this, "Unexpeceted binary operator");
                            actop = false;
                            need = true;
                            lb = true;
                            rb = false;

                            // If more operators are in stack, execute them.
                            int curopperio = GetPriority(op);

                            // Reduction stops at an open '(' or at a weaker operator below, so "1
                            // + 2 * 3" keeps '+' stacked while '*' is pushed, and '*' is reduced
                            // first.
                            while (opers.Count > 0)
                            {
                                // vyjimky, kdy se prevadeni zastavi
                                if (opers.Peek() == EOperator.LBracket)
                                    break;  // zastavim se na leve zavorce
                                if (GetPriority(opers.Peek()) < curopperio)
                                    break;  // nejdu do rekurze, pokud v zasobniku mam nizsi prioritu operaci
                                Execute(objs, opers.Pop());
                            }
                            opers.Push(op);
                        }
                        break;
                }
            } while (!doreturn);

            // After the end, all remaining operators are reduced up to any unmatched '('.
            if (need)
                DbXmlExc.Throw(this, "Operand needed");
            while (opers.Count > 0)
            {
                if (opers.Peek() == EOperator.LBracket)
                    break;  // zastavim se na leve zavorce
                Execute(objs, opers.Pop());
            }
            // A '(' still on the stack means a bracket was not closed.
            if (opers.Count != 0)
                DbXmlExc.Throw(this, "Expecting ')'");

            // Check if it is expression or only formatting
            if (exp != null && m_Text.Length != m_Pos)
                DbXmlExc.Throw(this, "Expression syntax error");

            // For a top-level parse, any text left unconsumed, such as a stray ']' or ',', is a
            // syntax error.
            return GetExpObj(objs);
        }

        /// <summary>
        /// Evaluates text to a value. Null continues on the current cursor, which the nested
        /// array-index and array-literal parses use. The cursor text is cleared only after a
        /// top-level parse, and any pending struct or array access is resolved at the end.
        /// </summary>
        public object GetExpression(string exp)
        {
            ExpObj obj = ParseExpression(exp);
            if (exp != null)
                m_Text = null;
            return GetVal(obj);
        }

        /// <summary>
        /// Assigns val to the target written in exp. A bare identifier sets a local variable.
        /// Otherwise the parsed expression must end in a member or element access, such as
        /// "row.Name" or "list[2]", and the value is stored in that struct or array. Anything else,
        /// like "a + b", is rejected as not an LValue.
        /// </summary>
        public void SetExpression(string exp, object val)
        {
            // Plain names bypass the parser, so assigning a new variable does not fail the strict
            // lookup ReadOperand would do.
            if (CheckSingleVar(exp))
            {
                SetVar(exp, val);
                return;
            }
            // The parse keeps the last access unresolved. Earlier parts of a chain such as a.b.c
            // are read, and only member c of a.b is set.
            ExpObj obj = ParseExpression(exp);
            if (obj.m_Index is string)
            {   // struktury
                IDbXmlStruct stru = obj.m_Val as IDbXmlStruct;
                if (stru == null)
                    DbXmlExc.Throw(this, "Could not perform struct operation on '{0}'", obj.m_Val.GetType());
                try
                {
                    stru.Set((string)obj.m_Index, val);
                }
                catch (DbXmlExc e)
                {
                    DbXmlExc.Throw(this, e.Message);
                }
            }
            else if (obj.m_Index is decimal)
            {
                IDbXmlArray arra = obj.m_Val as IDbXmlArray;
                if (arra == null)
                    DbXmlExc.Throw(this, "Could not perform array[] operation on '{0}'", obj.m_Val.GetType());
                try
                {
                    arra.Set((decimal)obj.m_Index, val);
                }
                catch (DbXmlExc e)
                {
                    DbXmlExc.Throw(this, e.Message);
                }
            }
            else
                DbXmlExc.Throw(this, "Set failed. '{0}' is not LValue", exp);

            m_Text = null;
        }

        /// <summary>
        /// Stack entry of the expression parser. With m_Index null, m_Val is the value itself. With
        /// a string index, m_Val is a struct and the index a member name; with a decimal index,
        /// m_Val is an array and the index an element position.
        /// </summary>
        class ExpObj
        {
            public object m_Val;
            public object m_Index;
        }

        /// <summary>
        /// A null done callback is used for nested tasks, which report to their parent instead.
        /// </summary>
        public DbXmlTask(DbXmlFunction func, DbXmlTaskDone done)
        {
            m_Func = func;
            m_Vars = new Dictionary<string, object>();
            m_Stack = new Stack<CodeItem>();
            m_TaskDone = done;
            // Debug output is on only when global debugging is on, a function is given, and either
            // the function asks for it or debugging is not limited to marked functions.
            m_Debug = (DbXmlExecutor.m_Debug && func != null && (func.m_Debug || !DbXmlExecutor.m_OnlyDebugFunc));
            m_DebugLevel = "";
            m_CommandsCount = 0;
        }

        /// <summary>
        /// Main interpreter loop. It runs nodes until a command or nested task pauses, or until all
        /// code is done. A paused command later calls CommandDone, which re-enters this method and
        /// continues from m_ActPos. A DbXmlExc ends the whole chain of tasks.
        /// </summary>
        private void ProcessNextCmd()
        {
            DbXmlNode node;
            try
            {
                do
                {
                    // m_Nodes and m_ActPos are read again on every pass, so a command that calls
                    // ProcessCode during Execute switches this loop to its child nodes.
                    while (m_ActPos < m_Nodes.Count)
                    {
                        // The position is advanced before execution. GetActNode, GetNextNode and
                        // the saved resume point of ProcessCode all depend on this.
                        node = m_Nodes[m_ActPos++];
                        // Node names are first looked up as registered command types; anything
                        // else must be a defined function.
                        Type cmdtype = DbXmlExecutor.GetCmd(node.m_Name);
                        if (cmdtype != null)
                        {
                            DbXmlCmd  cmd;
                            m_CommandsCount++;
                            WrapperMain.AddProgress(1);
                            // Commands need a public parameterless constructor. A missing one
                            // raises a SystemException, which the DbXmlExc handler below does not
                            // catch.
                            ConstructorInfo ci = cmdtype.GetConstructor(new Type[] { });
                            if (ci == null)
                                throw new SystemException(string.Format("Contructor of type {0} not defined", cmdtype.ToString()));
                            cmd = (DbXmlCmd)ci.Invoke(new object[] { });
                            if (m_Debug)
                                OutputNode(node, cmd.MaxDebugLevel);
                            cmd.Init(this, node);
                            cmd.InExecute = true;
                            cmd.Execute();
                            cmd.InExecute = false;
                            // An unfinished command continues asynchronously. The loop stops here
                            // and resumes when the command calls CommandDone.
                            if (!cmd.Finished)
                                return;
                            // Errors a command reports synchronously through its Error property
                            // are raised as a DbXmlExc after it finishes.
                            if (cmd.Error != null)
                                DbXmlExc.Throw(this, cmd.Error);
                        }
                        else
                        {   // Task call?
                            // Any name that is neither a command nor a function stops execution
                            // with an error.
                            DbXmlFunction func = DbXmlExecutor.GetFunc(node.m_Name);
                            if (func == null)
                                DbXmlExc.Throw(this, "Function '{0}' not defined", node.m_Name);
                            m_CommandsCount++;
                            WrapperMain.AddProgress(1);
                            if (m_Debug)
                                OutputNode(node, 0);
                            // Profiles are filled through Fill and cannot be called as nodes.
                            if (func.m_Profile)
                                DbXmlExc.Throw(this, "Could not directly start profile '{0}' from xml", func.m_Name);
                            // A nested call gets its own task and variables. Its parameters come
                            // from this node's attributes, evaluated in this task by the nested
                            // Run overload.
                            DbXmlTask task = new DbXmlTask(func, null);
                            if (task.m_Debug)
                                task.m_DebugLevel = m_DebugLevel + DbXmlExecutor.m_TabString;
                            task.m_AutoProgress = m_AutoProgress;
                            // The nested task runs synchronously inside this call. If it finishes
                            // before Run returns, this loop simply continues and no CommandDone is
                            // needed.
                            task.m_InParent = true;
                            task.Run(this, node);
                            task.m_InParent = false;
                            // The nested task is waiting on an asynchronous command. Since
                            // m_InParent is now false again, it will resume this task through
                            // CommandDone when it finishes.
                            if (!task.m_Finished)
                                return;
                        }
                    }
                    // The current node list is exhausted. With nothing saved on m_Stack, the task
                    // is complete; otherwise the enclosing list resumes.
                    if (m_Stack.Count == 0)    // all code done?
                    {
                        m_Finished = true;
                        if (m_ParentTask != null)
                        {   // jsem script, co nekdo spustil. Vyexportuju do parenta promenne a dam mu vysledek.
                            // Out values of a function are copied back into the caller's variables
                            // under the same names. Each must have been set, or the call fails.
                            if (!m_Func.m_Profile)
                            {
                                foreach (string name in m_Func.m_OutsFills)
                                {
                                    object val = GetVar(name, false);
                                    if (val == null)
                                        DbXmlExc.Throw(this, "Out parameter '{0}' not defined in function '{1}'", name, m_Func.m_Name);
                                    m_ParentTask.SetVar(name, val);
                                }
                            }
                            m_ParentTask.m_CommandsCount += m_CommandsCount;
                            // A parent still inside its Run call continues on its own. Only a
                            // parent that returned earlier needs to be woken.
                            if (!m_InParent)
                                m_ParentTask.CommandDone(null); // ohlasim, ze moje vnorena uloha byla splnena
                        }
                        else
                        {
                            if (m_Debug)
                                OutputText(WrapperOutputType.Text, "Done. Totally processed commands " + m_CommandsCount);
                        }
                        // Runs for nested tasks too, but those are created with a null callback.
                        if (m_TaskDone != null)
                            m_TaskDone(this);   // volam svuj skon ostatnim
                        return;
                    }
                    else   // return to localy saved code
                    {
                        // Restores the list and position saved by ProcessCode. The saved position
                        // is already past the node that opened the nested list, so execution
                        // continues after it.
                        CodeItem item = m_Stack.Pop();
                        m_ActPos = item.m_ActPos;
                        m_Nodes = item.m_Nodes;
                        // Drops one indentation step, but never below empty.
                        if (m_DebugLevel.Length >= DbXmlExecutor.m_TabSize)
                            m_DebugLevel = m_DebugLevel.Substring(0, m_DebugLevel.Length - DbXmlExecutor.m_TabSize);
                    }
                } while (true);   // pokracuju tak dlouho, dokud mam co delat
            }
            catch (DbXmlExc e)
            {
                // Errors are reported once. The root of the parent chain gets its completion
                // callback with null, so the top-level caller learns that execution ended without
                // success.
                WrapperMain.OutDebug(WrapperOutputType.Error, e.Message);
                DbXmlTask task;
                // execution must be finished
                task = this;
                while (task.m_ParentTask != null)
                    task = task.m_ParentTask;
                if (task.m_TaskDone != null)
                    task.m_TaskDone(null);
            }
        }

        /// <summary>
        /// Resume point saved by ProcessCode: the node list and the index of the next node in it.
        /// </summary>
        private class CodeItem
        {
            public int m_ActPos;
            public List<DbXmlNode> m_Nodes;

            public CodeItem(int act_pos, List<DbXmlNode> nodes)
            {
                m_ActPos = act_pos;
                m_Nodes = nodes;
            }
        }

        /// <summary>
        /// Makes the given child nodes the code to run next, for example the body of a block
        /// command. The current list and position are saved on m_Stack, and ProcessNextCmd returns
        /// to them once the children are done. A null or empty list changes nothing and saves
        /// nothing.
        /// </summary>
        public void ProcessCode(List<DbXmlNode> nodes)
        {
            if (nodes == null || nodes.Count <= 0)
                return;
            m_Stack.Push(new CodeItem(m_ActPos, m_Nodes)); // saving old code

            // starting new code
            m_ActPos = 0;
            m_Nodes = nodes;
            if (m_Debug)
                m_DebugLevel += DbXmlExecutor.m_TabString;
        }

        /// <summary>
        /// Peeks at the node after the one currently executing without consuming it; returns null
        /// at the end of the list.
        /// </summary>
        public DbXmlNode GetNextNode()
        {
            if (m_Nodes.Count > m_ActPos)
                return m_Nodes[m_ActPos];
            return null;
        }

        /// <summary>
        /// Consumes the following node so the loop will not run it. Nothing happens at the end of
        /// the list.
        /// </summary>
        public void SkipNextNode()
        {
            if (m_Nodes.Count > m_ActPos)
                m_ActPos++;
        }

        /// <summary>
        /// Steps the position back one node. Nothing happens at position zero.
        /// </summary>
        public void ReturnOneNode()
        {
            if (m_ActPos > 0)
                m_ActPos--;
        }

        /// <summary>
        /// Called when an asynchronous command or nested task finishes. Null means success, and
        /// execution continues with the next node. An error message is reported and ends this task
        /// by calling its own completion callback with this task.
        /// </summary>
        public void CommandDone(string error)
        {
            if (error != null)
            {
                // The message goes through DbXmlExc.Throw so that it carries the same task context
                // as other execution errors.
                try
                {
                    DbXmlExc.Throw(this, error);
                }
                catch (DbXmlExc e)
                {
                    WrapperMain.OutDebug(WrapperOutputType.Error, e.Message);
                    if (m_TaskDone != null)
                        m_TaskDone(this);
                }
            }
            else
                ProcessNextCmd();     // Ok, I process next command.
        }

        // pokousi se o spusteni kode, tuto funci volaji DbxmlCmd, ktere interne
        // process provadeji.
        internal void Run(DbXmlNode node, params object[] pars)
        {
            // Positional parameters must match the function's declared list exactly, and each is
            // stored as a variable under the declared name.
            if (pars.Length != m_Func.m_Params.Count)
                DbXmlExc.Throw("Func '{0}' needs {1} params, but there's {2} provided", m_Func.m_Name, m_Func.m_Params.Count, pars.Length);
            for (int i = 0; i < pars.Length; i++)
                SetVar(m_Func.m_Params[i], pars[i]);
            m_ActPos = 0;
            // Given a node, its child nodes are run instead of the function's own body.
            if (node != null)
                m_Nodes = node.m_Nodes;
            else
                m_Nodes = m_Func.m_Nodes;

            OutputFunc(false);
            ProcessNextCmd();
        }

        // internal run for nested tasks
        internal void Run(DbXmlTask task, DbXmlNode node)
        {
            // Every declared parameter must be an attribute of the calling node. Its text is
            // evaluated as an expression in the calling task's variables and stored here under the
            // same name.
            foreach (string name in m_Func.m_Params)
            {
                // This non-strict check comes first so a missing attribute is reported as a
                // missing parameter of the call.
                string par = task.GetAttr(node, name, false);
                if (par == null)
                    DbXmlExc.Throw(task, "Function call missing parameter '{0}'", name);
                object val = task.GetExpression(task.GetAttr(node, name, true));
                SetVar(name, val);
            }
            m_ActPos = 0;
            m_Nodes = m_Func.m_Nodes;
            // Setting the parent makes ProcessNextCmd copy out values back and add the command
            // count to the caller when this task finishes.
            m_ParentTask = task;
            OutputFunc(false);
            ProcessNextCmd();
        }

        // spusti funkci/profil a jako vysledek vrati items obsahujici vse co je potreba
        // pro nastaveni tlacitka/zalozky/spisu/atd. vsechny out parametry se zapisi do
        // promenne, ktere maji stejne jmeno
        internal void Fill(List<DbXmlProfileItem> list, params object[] pars)
        {
            // Profile items are computed here rather than run as code. The given values fill the
            // out parameters by position before each item is checked.
            if (pars.Length != m_Func.m_OutsFills.Count)
                DbXmlExc.Throw(this, "Profile fill '{0}' needs {1} params, but there's {2} provided", m_Func.m_Name, m_Func.m_OutsFills.Count, pars.Length);
            for (int i = 0; i < pars.Length; i++)
                SetVar(m_Func.m_OutsFills[i], pars[i]);
            // Out parameters are now in variables
            OutputFunc(true);
            object exp;
            // Every child of a profile must be an "item". An item with an Exp attribute is kept
            // only when that expression is true, and a non-bool result is an error reported at the
            // item.
            foreach (DbXmlNode node in m_Func.m_Nodes)
            {
                if (node.m_Name != "item")
                    DbXmlExc.Throw(node, "Expecting 'item' element, but found '{0}'", node.m_Name);
                string attr = GetAttr(node, "Exp", false);
                if (attr != null)
                {   // Tlacitko ma vyrazovy atribut
                    exp = null;
                    try
                    {
                        exp = GetExpression(attr);
                    }
                    catch (DbXmlExc e)
                    {
                        DbXmlExc.Throw(node, e.Message);
                    }
                    if (!(exp is bool))
                        DbXmlExc.Throw(node, "Expression in item must be 'bool', but is '{0}'", exp.GetType());
                    if ((bool)exp == false)
                        continue;   // tlacitko se prida, pouze pokud je exp=true
                }
                DbXmlProfileItem item = new DbXmlProfileItem();
                // The label comes from Text, or else from NationalText, which marks it as a key
                // for national text; one of the two must be present.
                item.m_Name = GetAttr(node, "Text", false);
                if (item.m_Name == null)
                {
                    item.m_Name = GetAttr(node, "NationalText", false);
                    if (item.m_Name == null)
                        DbXmlExc.Throw(node, "'Text' or 'NationalText' must be sepcified");
                    item.m_IsNational = true;
                }
                item.m_Func = m_Func;
                item.m_Node = node;
                list.Add(item);
            }
        }

        /// <summary>
        /// Writes only when both this task and global debugging are on. Warnings and errors are
        /// written without the indentation prefix.
        /// </summary>
        public void OutputText(WrapperOutputType type, string text)
        {
            if (!m_Debug || !DbXmlExecutor.m_Debug)
                return;
            if (type == WrapperOutputType.Warning || type == WrapperOutputType.Error)
                WrapperMain.OutDebug(type, text);
            else
                WrapperMain.OutDebug(type, m_DebugLevel + text);
        }

        private void OutputFunc(bool fill)
        {
            if (!m_Debug)
                return;
            StringBuilder tmp = new StringBuilder();
            if (fill)
                tmp.Append("fill '");
            else
                tmp.Append("call '");
            tmp.Append(m_Func.m_Name);
            tmp.Append("' in ");
            tmp.Append(m_Func.m_Source);
            tmp.Append(", line ");
            tmp.Append(m_Func.m_Line);
            tmp.Append(" (");

            List<string> names;
            if (fill)
                names = m_Func.m_OutsFills;
            else
                names = m_Func.m_Params;
            // A separating space is written before every name except the first.
            bool first = false;
            foreach (string name in names)
            {
                object val;

                if (first)
                    tmp.Append(' ');
                else
                    first = true;
                tmp.Append(name);
                tmp.Append('=');
                // Strict lookup, so a parameter without a variable raises an error here.
                val = GetVar(name, true);
                if (val is string)
                    tmp.Append('\'');
                tmp.Append(val.ToString());
                if (val is string)
                    tmp.Append('\'');
            }
            tmp.Append(')');
            OutputText(WrapperOutputType.Debug, tmp.ToString());
        }

        /// <summary>
        /// Writes the node as an opening tag with its attributes, then the same for its children up
        /// to level generations deep. Level 0 writes the node alone, and no closing tags are
        /// written.
        /// </summary>
        private void AddDebugOutput(StringBuilder s, DbXmlNode node, int level)
        {
            s.Append("<");
            s.Append(node.m_Name);
            if (node.m_Attrs != null)
            {
                foreach (KeyValuePair<string, string> a in node.m_Attrs)
                {
                    s.Append(" ");
                    s.Append(a.Key);
                    s.Append("=\"");
                    s.Append(a.Value);
                    s.Append('"');
                }
            }
            s.Append('>');
            if (level > 0 && node.m_Nodes != null)
            {
                foreach (DbXmlNode n in node.m_Nodes)
                    AddDebugOutput(s, n, level - 1);
            }
        }

        /// <summary>
        /// Prefixes the node's source line number; the depth comes from the command's
        /// MaxDebugLevel, or 0 for function calls.
        /// </summary>
        public void OutputNode(DbXmlNode node, int level)
        {
            StringBuilder tmp = new StringBuilder();
            tmp.Append(node.m_Line);
            tmp.Append(":");
            AddDebugOutput(tmp, node, level);
            OutputText(WrapperOutputType.Text, tmp.ToString());
        }

        /// <summary>
        /// Adds the variable or replaces its value; null values are stored too.
        /// </summary>
        public void SetVar(string name, object value)
        {
            if (m_Vars.ContainsKey(name))
                m_Vars[name] = value;
            else
                m_Vars.Add(name, value);
        }

        // Strict mode is used for internal global variabled (like Path, PathData, ...)
        public object GetVar(string name, bool strict = false)
        {
            object o;
            // A local variable takes precedence over a global table with the same name, even when
            // its value is null.
            if (m_Vars.TryGetValue(name, out o))
            {
                return o;
            }

            // Global tables are visible as read-only names in every task.
            DbXmlTable table = DbXmlExecutor.GetTable(name);
            if (table != null)
                return table;

            // Without strict mode, an unknown name gives null, which ProcessNextCmd uses to detect
            // an out parameter that was never set.
            if (strict)
                DbXmlExc.Throw(this, "Unknown variable '{0}'", name);
            return null;
        }

        public void RemoveVar(string name)
        {
            m_Vars.Remove(name);
        }

        // Is expression single variable?
        public bool CheckSingleVar(string name)
        {
            // True only for an identifier made of letters, digits and '_' that does not start with
            // a digit. For example, "x1" and "_a" pass, while "a.b" and "1x" do not.
            if (name[0] != '_' && !Char.IsLetter(name[0]))
                return false;
            foreach (char x in name)
            {
                if (x != '_' && !Char.IsLetterOrDigit(x))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the node currently executing, which sits one before m_ActPos, or the first node
        /// if nothing has run yet. Returns null with no list or an empty one.
        /// </summary>
        public DbXmlNode GetActNode()
        {
            if (m_Nodes == null)
                return null;
            if (m_ActPos > 0)
                return m_Nodes[m_ActPos - 1];
            if (m_Nodes.Count > 0)
                return m_Nodes[0];
            return null;
        }

        /// <summary>
        /// Returns the attribute text, or null when it or the whole attribute map is missing. With
        /// strict set, a missing attribute throws instead.
        /// </summary>
        public string GetAttr(DbXmlNode node, string attr, bool strict = false)
        {
            string ret = null;
            if (node.m_Attrs == null)
            {
                if (strict)
                    DbXmlExc.Throw(this, "Compulsory attribute '{0}' not found", attr);
                return null;
            }

            if (!node.m_Attrs.TryGetValue(attr, out ret))
            {
                if (strict)
                    DbXmlExc.Throw(this, "Compulsory attribute '{0}' not found", attr);
            }
            return ret;
        }

        /// <summary>
        /// Evaluates the attribute as an expression. When type is given, the result's exact runtime
        /// type must match it. A missing attribute gives null, or throws if strict.
        /// </summary>
        public object GetAttrAsExp(DbXmlNode node, string attr, bool strict, Type type)
        {
            string val = GetAttr(node, attr, strict);
            object res;
            if (val != null)
            {
                res = GetExpression(val);
                if (type != null && res.GetType() != type)
                    DbXmlExc.Throw(this, "Attribute '{0}' has to be type '{1}', but is '{2}'", attr, type, res.GetType());
                return res;
            }
            return null;
        }

        /// <summary>
        /// Like GetAttrAsExp, but returns def for a missing attribute; def itself is not checked
        /// against type.
        /// </summary>
        public object GetAttrAsExpDefault(DbXmlNode node, string attr, object def, Type type)
        {
            string val = GetAttr(node, attr, false);
            object res;
            if (val != null)
            {
                res = GetExpression(val);
                if (type != null && res.GetType() != type)
                    DbXmlExc.Throw(this, "Attribute '{0}' has to be type '{1}', but is '{2}'", attr, type, res.GetType());
                return res;
            }
            // The default is returned as given and is not evaluated.
            return def;
        }

        /// <summary>
        /// Inserts a copy of row into its table (clone_row): the columns named in omit (comma
        /// separated) are not copied, so an omitted automatic key gets a new value and other omitted
        /// columns their defaults. The new row is m_LastInserted.
        /// </summary>
        public void CloneRow(System.Data.DataRow row, string omit)
        {
            // The row must belong to a DbDataTable, since the key layout comes from its
            // primary-key and time-condition indexes.
            DbDataTable table = (DbDataTable)row.Table;
            // Omitted names are split on ',' without trimming, so they must be written without
            // spaces to match column names.
            List<string> skip = new List<string>(omit.Split(','));
            StringBuilder keys = new StringBuilder();
            List<DbColFill> fills = new List<DbColFill>();
            // the keys in the order the insert takes them: primary key columns, then the time condition
            List<int> keycols = new List<int>();
            // The primary-key columns are contiguous: m_PkCount columns starting at
            // m_PkStartIndex.
            for (int i = table.m_PkStartIndex; i < table.m_PkStartIndex + table.m_PkCount; i++)
                keycols.Add(i);
            if (table.m_TcIndex != -1)
                keycols.Add(table.m_TcIndex);
            // Keys that are not omitted are joined with commas in the order collected above. For a
            // two-column key with values 5 and 7, the key text is "5,7".
            foreach (int i in keycols)
            {
                if (skip.Contains(table.Columns[i].ColumnName))
                    continue;
                if (keys.Length > 0)
                    keys.Append(',');
                keys.Append(row[i].ToString());
            }
            // Every other column is copied unless it is a key, read-only or omitted.
            for (int i = 0; i < table.Columns.Count; i++)
            {
                if (keycols.Contains(i) || table.Columns[i].ReadOnly || skip.Contains(table.Columns[i].ColumnName))
                    continue;
                fills.Add(new DbColFill(table.Columns[i].ColumnName, row[i]));
            }
            // The insert gets the table name, the joined key text and the column values.
            InsertNoOutput(table.TableName, keys.ToString(), fills.ToArray());
        }

        /// <summary>
        /// Renders a value for inclusion in expression text. Strings are quoted with embedded
        /// quotes doubled, so it's becomes 'it''s'; other values use ToString.
        /// </summary>
        public string FormatObject(object obj)
        {
            if (obj is string)
                return "'" + obj.ToString().Replace("'", "''") + "'";
            else
                return obj.ToString();
        }
    }
}
