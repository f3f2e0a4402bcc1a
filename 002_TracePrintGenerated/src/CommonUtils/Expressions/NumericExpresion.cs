/*
 * Parses an infix expression into a postfix list, then evaluates that list against a stack of
 * IType values. Parse resets the shared read position m_Pos and builds Postfix and Symbols through
 * ParseInt. ParseInt is a shunting-yard loop that pulls one token at a time from ReadOperand.
 * ReadOperand recognizes operators, decimal and 0x numbers, dotted and indexed names, true/false,
 * and IPv4 and IPv6 literals with an optional /prefix. Evaluation asks OnGetSymbolValue for every
 * symbol, walks Postfix and must end with exactly one value, so Parse has to run first. Every
 * failure is a NumericExpresionException that the public methods turn into an OnError call and a
 * false return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using CommonUtils.Expressions.Types;
using System.Globalization;

namespace CommonUtils.Expressions
{
  // The Numeric Expresion is to parse numeric expression like e.g: (Val1*(3+3)) + (Val2<<3) ...
  [Serializable]
  public class NumericExpresion
  {
    /// <summary>
    /// Carries an error code and its arguments out of the parser or evaluator. Parse, Evaluate and
    /// EvaluateExpression catch it and forward both to OnError.
    /// </summary>
    public class NumericExpresionException : Exception
    {
      /// <summary>
      /// Error code that is handed to OnError.
      /// </summary>
      public NumericExpresionError m_Error;
      /// <summary>
      /// Extra detail passed unchanged as OnError's Pars, such as the offending character, the
      /// rejected number text, a message, or a small integer marking which internal check failed.
      /// </summary>
      public Object[] m_Args;
      
      public NumericExpresionException(NumericExpresionError error, params Object[] args)
      {
        m_Error = error;
        m_Args = args;
      }

      /// <summary>
      /// Never returns normally. Callers depend on this, because the statements after a failed
      /// check assume the check passed.
      /// </summary>
      public static void Throw(NumericExpresionError error, params Object[] args)
      {
        throw new NumericExpresionException(error, args);
      }
    }

    /// <summary>
    /// Error codes reported through OnError.
    /// </summary>
    public enum NumericExpresionError
    { 
      SyntaxError,                 // Syntax error found you need to check the syntax of the expression
      TypeError,                   // Type mismatch error
      UnknownSymbol,               // Unknown symbol founded you need to define some more symboles before you call the Evaluate method     
      UnexpectedCharacter,         // Unexpected character has been found while parsing
      /// <summary>
      /// Raised when a unary operator (unary minus or '~') comes right after an operand, as in "2
      /// ~3".
      /// </summary>
      UnexpecetedUnaryOperator,    
      /// <summary>
      /// Raised when a binary operator has no operand before it, as in "*3" or "1+*2".
      /// </summary>
      UnexpecetedBinaryOperator,
      InvalidHexNumberFormat,
      InvalidNumberFormat,
      ExpressionNeeded,            // You must specify an exression that is formed with symbols and operators
      /// <summary>
      /// Raised when two operands follow each other with no operator between them, as in "1 2".
      /// </summary>
      UnexpectedSymbol, 
      OperandNeeded,              // For oyou operation e.g '*' you need to specify second operand
      ExpectingCharacter,        // Required character is missing
      InternalError,             // Internal error you can consider this exception fatal (i.e. we should never get this error) 
    };

    /// <summary>
    /// One postfix entry, and m_Oper tells which fields matter. For Numeric entries m_Val holds the
    /// number. For Symbol entries m_Val holds the symbol's Id. IPv4, IPv6 and Boolean entries keep
    /// their value in OriginalValue. Operator entries set only m_Oper.
    /// </summary>
    [Serializable]
    public class NumericExpresionObj
    {
      public NumericExpesionOperator m_Oper;
      public Int64 m_Val;
      public Object OriginalValue { get; set; }
    }

    // The dictionary holds all symbols that were specified in the expressions
    public Dictionary<String, Symbol> Symbols = null;

    // Current Expresion String being processed
    public string Expresion = null;

    // Postix notation of the Expresion it is created in the Parse function
    public LinkedList<NumericExpresionObj> Postfix = null;

    /// <summary>
    /// Does nothing. Symbols and Postfix stay null until Parse builds them.
    /// </summary>
    public NumericExpresion()
    {

    }

    /// <summary>
    /// Receives the error code, the value of m_Pos at the failure, and the exception's arguments.
    /// For UnknownSymbol, m_Pos is first moved to the Position recorded for that symbol.
    /// </summary>
    protected virtual void OnError(NumericExpresionError ErrorCode, int position, params object[] Pars)
    {
      // Inherited object should override this method to catch any error,
      // that occurs while Parse or Evaluate methods are being processed 
    }

    /// <summary>
    /// An override must store the symbol's value in Value and return true. Returning false stops
    /// evaluation with UnknownSymbol. Each evaluation calls this once for each distinct symbol.
    /// </summary>
    protected virtual bool OnGetSymbolValue(Symbol symbol, ref IType Value) 
    {
      // Inherited object should override this method to get values from various sources,
      // e.g. from a database.
      return false;
    }

    /// <summary>
    /// Returns true when the whole string was turned into Postfix and Symbols. Only
    /// NumericExpresionException is caught, so any other exception reaches the caller.
    /// </summary>
    public bool Parse(String Expresion)
    {
      try
      {
        // The string is stored before scanning because ReadOperand and the EOF and CurrentChar
        // helpers read this.Expresion together with m_Pos.
        this.Expresion = Expresion;
        m_Pos = 0;
        ParseInt();
      }
      catch (NumericExpresionException ex)
      {
        System.Console.WriteLine("NumericExpresion exception: " + ex.ToString());
        // m_Pos still points where scanning stopped, so OnError gets the failure position.
        OnError(ex.m_Error, m_Pos, ex.m_Args);
        return false;
      }

      return true;
    }

    /// <summary>
    /// Runs the parsed expression and accepts only a LongType result. Value is assigned only on
    /// success and is left unchanged when false is returned.
    /// </summary>
    public bool Evaluate(ref Int64 Value)
    {
      try
      {
        IType iType = null;
        // EvaluateInt can throw, so the type check below runs only for a completed evaluation.
        EvaluateInt(ref iType);
        // The "as" cast yields null for any other result type, such as a BoolType from a
        // comparison. Such a result is reported as a TypeError.
        LongType longVal = iType as LongType;
        if (longVal == null)
        {
          NumericExpresionException.Throw(NumericExpresionError.TypeError);
        }
        Value = longVal.Value;
      }
      catch (NumericExpresionException ex)
      {
        System.Console.WriteLine("NumericExpresion exception: " + ex.ToString());
        OnError(ex.m_Error, m_Pos, ex.m_Args);
        // The value stack is dropped on both the error path and the success path, so no values
        // survive between evaluations.
        m_Stack = null;
        return false;
      }

      m_Stack = null;
      return true;
    }

    /// <summary>
    /// Same as Evaluate, but any IType result is accepted and handed back as is. Errors are not
    /// written to the console.
    /// </summary>
    public bool EvaluateExpression(ref IType Value)
    {
      try
      {
        EvaluateInt(ref Value);
      }
      catch (NumericExpresionException ex)
      {
        OnError(ex.m_Error, m_Pos, ex.m_Args);
        m_Stack = null;
        return false;
      }

      m_Stack = null;
      return true;
    }

    /// <summary>
    /// Higher numbers bind tighter. Unary operators get 10, logical or gets 1, and anything
    /// unlisted, including LBracket, gets 0. ParseInt pops stacked operators whose priority is
    /// greater than or equal to the incoming one, so operators of equal priority group left to
    /// right.
    /// </summary>
    private int GetPriority(NumericExpesionOperator oper)
    {
      switch (oper)
      { 
        case NumericExpesionOperator.UnaryMinus:
        case NumericExpesionOperator.Not:
          return 10;
        case NumericExpesionOperator.Mul: 
        case NumericExpesionOperator.Div: 
        case NumericExpesionOperator.Mod:
          return 9;
        case NumericExpesionOperator.Plus: 
        case NumericExpesionOperator.Minus:
          return 8;
        case NumericExpesionOperator.SLeft: 
        case NumericExpesionOperator.SRight:
          return 7;
        case NumericExpesionOperator.Less: 
        case NumericExpesionOperator.LessOrEqual: 
        case NumericExpesionOperator.Greater: 
        case NumericExpesionOperator.GreaterOrEqual:
          return 6;
        case NumericExpesionOperator.Equal: 
        case NumericExpesionOperator.NotEqual: 
          return 5;
        case NumericExpesionOperator.And: 
          return 4;
        case NumericExpesionOperator.Or: 
          return 3;
        case NumericExpesionOperator.LogicalAnd: 
          return 2;
        case NumericExpesionOperator.LogicalOr: 
          return 1;
      }

      return 0;
    }

    /// <summary>
    /// UnaryMinus and Not are the only operators that take one operand. ParseInt uses this to push
    /// them without popping and to require that an operand follows.
    /// </summary>
    private bool IsUnary(NumericExpesionOperator oper)
    {
      if (oper == NumericExpesionOperator.UnaryMinus)
        return true;
      if (oper == NumericExpesionOperator.Not)
        return true;

      return false;
    }


    // Expresion reading data
    private int m_Pos = 0;

    /// <summary>
    /// Tokenizer. It skips blanks and reads one token at m_Pos, leaving m_Pos just past it, and
    /// returns End at the end of the string. Operand tokens also fill obj, and name is set only for
    /// names and true/false. Every non-numeric literal returns Symbol while obj.m_Oper holds the
    /// real kind (IPv4, IPv6, Boolean, Numeric). ParseInt treats Symbol and Numeric alike and
    /// stores obj, so evaluation sees the real kind.
    /// </summary>
    private NumericExpesionOperator ReadOperand(out NumericExpresionObj obj, out String name)
    {
      // End means nothing has been recognized yet, and every case tests for it before starting a
      // token.
      NumericExpesionOperator oper = NumericExpesionOperator.End;
      bool Finished = false;
      StringBuilder HexaNum = new StringBuilder();


      obj = null;
      name = null;

      do
      {

        // When only blanks remain, the loop stops here with oper still End, which ParseInt treats
        // as the end of the expression.
        if (Expresion.Length <= m_Pos)
          break;


        // Find next operand
        char ch = Expresion[m_Pos];

        switch (ch)
        {
          // Leading blanks are skipped. The continue goes to the loop test, and Finished is still
          // false there, so scanning resumes at the next character.
          case ' ':
          case '\t':
            if (oper == NumericExpesionOperator.End)
            { // If we are scanning an operand, just quit
              m_Pos++;
              continue;
            }
            else
              Finished = true;
            break;
          case '(':
            if (oper == NumericExpesionOperator.End)
            {
              m_Pos++;
              oper = NumericExpesionOperator.LBracket;
              Finished = true;
            }
            break;
          case ')':
            if (oper == NumericExpesionOperator.End)
            {
              m_Pos++;
              oper = NumericExpesionOperator.RBracket;
              Finished = true;
            }
            break;
          case '*':
            if (oper == NumericExpesionOperator.End)
            {
              m_Pos++;
              oper = NumericExpesionOperator.Mul;
              Finished = true;
            }
            break;
          case '+':
            if (oper == NumericExpesionOperator.End)
            {
              m_Pos++;
              oper = NumericExpesionOperator.Plus;
              Finished = true;
            }
            break;
          // '-' is always returned as Minus. ParseInt turns it into UnaryMinus when no operand
          // comes before it.
          case '-':
            if (oper == NumericExpesionOperator.End)
            {
              m_Pos++;
              oper = NumericExpesionOperator.Minus;
              Finished = true;
            }
            break;
          case '/':
            if (oper == NumericExpesionOperator.End)
            {
              m_Pos++;
              oper = NumericExpesionOperator.Div;
              Finished = true;
            }
            break;
          case '%':
            if (oper == NumericExpesionOperator.End)
            {
              m_Pos++;
              oper = NumericExpesionOperator.Mod;
              Finished = true;
            }
            break;
          case '~':
            if (oper == NumericExpesionOperator.End)
            {
              m_Pos++;
              oper = NumericExpesionOperator.Not;
              Finished = true;
            }
            break;
          // "||" gives LogicalOr and a single '|' gives Or. A '|' that ends the string raises
          // UnexpectedCharacter.
          case '|':
            if (oper == NumericExpesionOperator.End)
            {
              m_Pos++;
              if (EOF)
              {
                NumericExpresionException.Throw(NumericExpresionError.UnexpectedCharacter, '|');
              }
              if (Expresion[m_Pos] == '|')
              {
                oper = NumericExpesionOperator.LogicalOr;
                m_Pos++;
              }
              else
                oper = NumericExpesionOperator.Or;
            }
            Finished = true;
            break;
          // Works like '|': "&&" gives LogicalAnd and a single '&' gives And.
          case '&':
            if (oper == NumericExpesionOperator.End)
            {
              m_Pos++;
              if (EOF)
              {
                NumericExpresionException.Throw(NumericExpresionError.UnexpectedCharacter, '&');
              }
              if (Expresion[m_Pos] == '&')
              {
                oper = NumericExpesionOperator.LogicalAnd;
                m_Pos++;
              }
              else
                oper = NumericExpesionOperator.And;
            }
            Finished = true;
            break;
          // Three outcomes: "<<" gives SLeft, "<=" gives LessOrEqual, and anything else gives Less
          // without consuming the next character. "a<=b" consumes two characters.
          case '<':
            if (oper == NumericExpesionOperator.End)
            {
              m_Pos++;
              if (EOF)
              {
                NumericExpresionException.Throw(NumericExpresionError.UnexpectedCharacter, '<');
              }
              if (Expresion[m_Pos] == '<')
              {
                oper = NumericExpesionOperator.SLeft;
                m_Pos++;
              }
              else if (Expresion[m_Pos] == '=')
              {
                oper = NumericExpesionOperator.LessOrEqual;
                m_Pos++;
              }
              else
                oper = NumericExpesionOperator.Less;
            }
            Finished = true;
            break;
          // Mirrors '<': ">>" gives SRight, ">=" gives GreaterOrEqual, otherwise Greater.
          case '>':
            if (oper == NumericExpesionOperator.End)
            {
              m_Pos++;
              if (EOF)
              {
                NumericExpresionException.Throw(NumericExpresionError.UnexpectedCharacter, '>');
              }
              if (Expresion[m_Pos] == '>')
              {
                oper = NumericExpesionOperator.SRight;
                m_Pos++;
              }
              else if (Expresion[m_Pos] == '=')
              {
                oper = NumericExpesionOperator.GreaterOrEqual;
                m_Pos++;
              }
              else
                oper = NumericExpesionOperator.Greater;
            }
            Finished = true;
            break;
          // '=' is valid only as "=="; a single '=' raises UnexpectedCharacter. The EOF test comes
          // first, so the index is not read past the end.
          case '=':
            if (oper == NumericExpesionOperator.End)
            {
              m_Pos++;
              if ((EOF) || (Expresion[m_Pos] != '='))
              {
                NumericExpresionException.Throw(NumericExpresionError.UnexpectedCharacter, '=');
              }
              oper = NumericExpesionOperator.Equal;
              m_Pos++;
            }
            Finished = true;
            break;
          // '!' is valid only in "!=". A lone '!' is not a negation operator here, because '~' is
          // used for Not.
          case '!':
            if (oper == NumericExpesionOperator.End)
            {
              m_Pos++;
              if ((EOF) || (Expresion[m_Pos] != '='))
              {
                NumericExpresionException.Throw(NumericExpresionError.UnexpectedCharacter, '!');
              }
              oper = NumericExpesionOperator.NotEqual;
              m_Pos++;
            }
            Finished = true;
            break;
          // A token that starts with "::" is an IPv6 address with no groups before the
          // compression. A single ':' raises UnexpectedCharacter.
          case ':':
            if (oper == NumericExpesionOperator.End)
            {
              m_Pos++;
              if ((!EOF) && (CurrentChar == ':'))
              {
                // we've detected an ipv6 compress address (e.g. "::1")
                m_Pos++;  // skip the second ':'

                // The eight IPv6 groups are stored from index 7 downward. Here no group has been
                // read yet, so both group counts and the next-slot count start at zero.
                int[] numbers = new int[8];
                oper = NumericExpesionOperator.Symbol;
                Finished = ParseShortFormOfIPv6(numbers, 0, 0, 0, out IPv6Address compressIPv6);
                obj = new NumericExpresionObj();
                obj.m_Oper = NumericExpesionOperator.IPv6;
                obj.OriginalValue = compressIPv6;
                // The token counts as complete whatever ParseShortFormOfIPv6 returned, and the
                // IPv6 object is kept in obj.
                Finished = true;
              }
              else
              {
                NumericExpresionException.Throw(NumericExpresionError.UnexpectedCharacter, CurrentChar);
              }
            }
            else
            {
              NumericExpresionException.Throw(NumericExpresionError.UnexpectedCharacter, CurrentChar);
            }
            break;
          // These punctuation characters share the default branch. They are neither letters,
          // digits nor '_', so they end in UnexpectedCharacter.
          case '"':
          case '#':
          case '$':
          case '\'':
          case ',':
          case '.':
          case ';':
          case '{':
          case '}':
          default:
            if (oper == NumericExpesionOperator.End)
            {
              // When hexa ends up true, the token is read as a name. For a leading a-f letter, the
              // code scans ahead over hex digits: a ':' met first means an IPv6 group such as
              // "fe80:", so the token is a number. Any other character, or reaching the end, keeps
              // it a name, so "face+1" is a name and "fe80::1" is an address. Otherwise a letter
              // or '_' starts a name.
              bool hexa = true;
              if (IsHexaLetter(CurrentChar))
              {
                for (int i = 0; m_Pos + i < Expresion.Length; i++)
                {
                  if (Expresion[m_Pos + i] == ':')
                  {
                    hexa = false;
                    break;
                  }
                  if (!IsHexaDigit(Expresion[m_Pos + i]))
                  {
                    hexa = true;
                    break;
                  }
                }
              }
              else
                hexa = Char.IsLetter(CurrentChar) || (ch == '_');

              if (hexa)
              { // We probably have symbol (e.g. Name1)
                // A name is its first character followed by letters, digits and underscores, an
                // optional [n] index, and then any number of ".part" segments, each with its own
                // optional index.
                StringBuilder Name = new StringBuilder();
                oper = NumericExpesionOperator.Symbol;

                Name.Append(ch);
                m_Pos++;

                while ((!EOF) && ((Char.IsLetterOrDigit(CurrentChar)) || (CurrentChar == '_')))
                {
                  Name.Append(CurrentChar);
                  m_Pos++;
                }

                //last name can have index value in the form of [int]
                bool arrayRef = ParseArrayIndex(out int arrayIndex);

                SymbolName partName = new SymbolName();
                partName.Name = Name.ToString();
                if (arrayRef)
                  partName.Indexes.Add(arrayIndex);

                Symbol symb = new Symbol();
                symb.Subnames.Add(partName);

                // After a '.', the next part may start with a letter, a digit or '_'. A '.' with
                // nothing usable after it raises UnexpectedCharacter.
                while ((!EOF) && (CurrentChar == '.'))
                {
                  Name.Clear();

                  m_Pos++;

                  if (EOF)
                  {
                    NumericExpresionException.Throw(NumericExpresionError.UnexpectedCharacter, '.');
                  }

                  if ((!Char.IsLetterOrDigit(CurrentChar)) && (CurrentChar != '_'))
                  {
                    NumericExpresionException.Throw(NumericExpresionError.UnexpectedCharacter, CurrentChar);
                  }

                  while ((!EOF) && ((Char.IsLetterOrDigit(CurrentChar)) || (CurrentChar == '_')))
                  {
                    Name.Append(CurrentChar);
                    m_Pos++;
                  }

                  arrayRef = ParseArrayIndex(out arrayIndex);

                  partName = new SymbolName();
                  partName.Name = Name.ToString();
                  if (arrayRef)
                    partName.Indexes.Add(arrayIndex);

                  symb.Subnames.Add(partName);
                }


                // Fullname is the dictionary key, so repeated occurrences with the same Fullname
                // share one Symbol entry and one Id.
                name = symb.Fullname;

                // Only the exact lowercase words become Boolean literals. They are never added to
                // Symbols, so OnGetSymbolValue is never asked for them.
                if (name == "true" || name == "false")
                {
                  obj = new NumericExpresionObj();
                  obj.m_Oper = NumericExpesionOperator.Boolean;
                  obj.OriginalValue = name == "true";

                  Finished = true;
                }
                else
                {

                  obj = new NumericExpresionObj();
                  obj.m_Oper = NumericExpesionOperator.Symbol;
                  if (Symbols.TryGetValue(name, out Symbol defVal))
                  {
                    // This symbol has already been read
                    obj.m_Val = defVal.Id;
                  }
                  else
                  {
                    // We've found a new symbol
                    symb.Position = m_Pos;
                    // Ids are given in order of first appearance (0, 1, 2...) because Count is
                    // read before Add. EvaluateInt relies on this to use an Id as an index into an
                    // array sized Symbols.Count. Position is the index just past the name and is
                    // used to report UnknownSymbol.
                    symb.Id = Symbols.Count;
                    obj.m_Val = Symbols.Count;
                    Symbols.Add(name, symb);
                  }

                  Finished = true;
                }
              }
              else if ((CurrentChar == '0') && (EOFPeekOne == false) && ((PeekOneChar == 'x') || (PeekOneChar == 'X')))
              {
                // This is popably a Hexa value
                // we have to parse values like: 0xffff

                m_Pos++;

                // Together with the increment before it, this skips the two characters "0x". At
                // least one hex digit must follow.
                m_Pos++;

                if (EOF)
                {
                  NumericExpresionException.Throw(NumericExpresionError.UnexpectedCharacter, 'x');
                }

                if (!IsHexaDigit(CurrentChar))
                {
                  NumericExpresionException.Throw(NumericExpresionError.UnexpectedCharacter, CurrentChar);
                }

                while ((!EOF) && (IsHexaDigit(CurrentChar)))
                {
                  HexaNum.Append(CurrentChar);
                  m_Pos++;
                }

                oper = NumericExpesionOperator.Numeric;
                Finished = true;

                // Example: "0x1F" collects "1F" and parses to 31. With the hex specifier, sixteen
                // digits with the top bit set read as a negative value, so 0xFFFFFFFFFFFFFFFF
                // gives -1.
                String num = HexaNum.ToString();

                // The value is parsed as Int64 hex. A value too large for it is reported as
                // InvalidHexNumberFormat.
                if (!Int64.TryParse(num, System.Globalization.NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out long numRes))
                {
                  NumericExpresionException.Throw(NumericExpresionError.InvalidHexNumberFormat, num);
                }

                obj = new NumericExpresionObj();
                obj.m_Val = numRes;
                obj.m_Oper = NumericExpesionOperator.Numeric;
              }
              else if (Char.IsDigit(CurrentChar) || IsHexaLetter(CurrentChar))
              {
                oper = NumericExpesionOperator.Symbol;
                AnalyseNumber(out string strNum, true, out bool hexaFound);

                // A letter right after the digits, as in "12g", is rejected so it is not read as a
                // separate name.
                if (!EOF && (Char.IsLetter(CurrentChar)))
                {
                  NumericExpresionException.Throw(NumericExpresionError.UnexpectedCharacter, CurrentChar);
                }

                if (!EOF && (CurrentChar == '.'))
                {
                  int num;
                  if (hexaFound)
                  {
                    NumericExpresionException.Throw(NumericExpresionError.InvalidNumberFormat, string.Format("Unable to parse IPv4 address!. Hexa number {0} cannot be used!", strNum));
                  }
                  if (!Int32.TryParse(strNum, out num))
                  {
                    NumericExpresionException.Throw(NumericExpresionError.InvalidNumberFormat, string.Format("Unable to parse IPv4 address! Cannot create number from string '{0}'!", strNum));
                  }

                  m_Pos++;
                  ParseRestOfIPv4(num, out IPv4Address ip);

                  obj = new NumericExpresionObj();
                  obj.OriginalValue = ip;
                  obj.m_Oper = NumericExpesionOperator.IPv4;
                  Finished = true;
                }
                else if ((!EOF) && (CurrentChar == ':'))
                {
                  // we've detected that an IPv6 address is about to come

                  bool skipChecking = false;
                  bool skipRestOfIPv6 = false;
                  int lastNum = 0;

                  // we can hold address in a short form, sotrage will be filled later,
                  // we need to know the pairs we've got since the ipv6 address can also end with
                  // . and IPv4 address (according to RFC)
                  int[] numbers = new int[8];
                  int leftPartIPv6 = 0;
                  int rightPartIPv6 = 0;

                  if (!Int32.TryParse(strNum, System.Globalization.NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out int num))
                  {
                    NumericExpresionException.Throw(NumericExpresionError.InvalidNumberFormat, string.Format("Unable to parse IPv6 address! Cannot create number from string '{0}'!", strNum));
                  }

                  // The first group is parsed before the loop, so count starts at 1.
                  numbers[7] = num;

                  int count = 1;

                  while ((!EOF) && (CurrentChar == ':'))
                  {
                    m_Pos++;                    

                    // Eight groups have already been stored, so a ninth ':' is rejected.
                    if (count == 8)
                    {
                      NumericExpresionException.Throw(NumericExpresionError.UnexpectedCharacter, ':');
                    }

                    if (EOF)
                    {
                      NumericExpresionException.Throw(NumericExpresionError.ExpectingCharacter, "Unable to parse IPv6 address!");
                    }

                    // A second ':' marks the "::" compression. Reading stops here, and
                    // ParseShortFormOfIPv6 reads the groups after it.
                    if (CurrentChar == ':')
                    {
                      m_Pos++;
                      skipChecking = true;
                      break;
                    }

                    if (!IsHexaDigit(CurrentChar))
                    {
                      NumericExpresionException.Throw(NumericExpresionError.InvalidHexNumberFormat, "Unable to parse IPv6 address!");
                    }

                    AnalyseNumber(out strNum, true, out hexaFound);
                    
                    if (!EOF && (CurrentChar == '.'))
                    {
                      // small hack because of ipv4 addr - 'fe80::ffff:192.168.1.1'
                      if (!Int32.TryParse(strNum, out lastNum))
                      {
                        NumericExpresionException.Throw(NumericExpresionError.InvalidNumberFormat, "Unable to parse IPv6 address!");
                      }
                    }
                    else
                    {
                      if (!Int32.TryParse(strNum, System.Globalization.NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out lastNum))
                      {
                        NumericExpresionException.Throw(NumericExpresionError.InvalidHexNumberFormat, "Unable to parse IPv6 address!");
                      }
                    }

                    if (!EOF && (CurrentChar == '.'))
                    {
                      if (count != 6)
                      {
                        NumericExpresionException.Throw(NumericExpresionError.UnexpectedCharacter, CurrentChar);
                      }
                      m_Pos++;
                      skipRestOfIPv6 = true;
                      break;
                    }

                    numbers[7 - count] = lastNum;
                    count++;
                  }

                  // Number of groups read before "::", or in the whole address when there is no
                  // compression.
                  leftPartIPv6 = count;

                  if (skipRestOfIPv6)
                  {
                    // lastNum holds the first octet, already parsed as decimal, and the '.' after
                    // it has been skipped.
                    ParseRestOfIPv4(lastNum, out IPv4Address ipv4Part);
                    var ipv6 = new IPv6Address(numbers, leftPartIPv6, rightPartIPv6, ipv4Part);

                    obj = new NumericExpresionObj();
                    obj.m_Oper = NumericExpesionOperator.IPv6;
                    obj.OriginalValue = ipv6;
                    Finished = true;
                  }
                  else if (skipChecking)
                  {
                    Finished = ParseShortFormOfIPv6(numbers, leftPartIPv6, rightPartIPv6, count, out IPv6Address shortIPv6);                    
                    if (Finished)
                    {
                      obj = new NumericExpresionObj();
                      obj.m_Oper = NumericExpesionOperator.IPv6;
                      obj.OriginalValue = shortIPv6;
                    }
                  }
                  else
                  {
                    // Uncompressed form with no IPv4 tail. An optional "/n" gives the prefix, and
                    // it must be a decimal number.
                    int prefix = 0;
                    // prefix is optional
                    if (!EOF && (CurrentChar == '/'))
                    {
                      m_Pos++;
                      if (!ParseNumber(out prefix))
                      {
                        NumericExpresionException.Throw(NumericExpresionError.SyntaxError, "Unable to parse IPv6 address!");
                      }

                      var ipv6 = new IPv6Address(numbers, leftPartIPv6, rightPartIPv6, prefix);

                      obj = new NumericExpresionObj();
                      obj.m_Oper = NumericExpesionOperator.IPv6;
                      obj.OriginalValue = ipv6;
                      Finished = true;
                    }
                    else
                    {
                      var ipv6 = new IPv6Address(numbers, leftPartIPv6, rightPartIPv6);

                      obj = new NumericExpresionObj();
                      obj.m_Oper = NumericExpesionOperator.IPv6;
                      obj.OriginalValue = ipv6;
                      Finished = true;
                    }                    
                  }                  
                }              
                else
                {
                  // A plain number is parsed as Int32 even though m_Val is Int64. "3000000000"
                  // therefore raises InvalidNumberFormat, and so does a mixed token such as "1a".
                  if (!Int32.TryParse(strNum, out int num))
                  {
                    NumericExpresionException.Throw(NumericExpresionError.InvalidNumberFormat, string.Format("Unable to parse number! Cannot create number from string '{0}'!", strNum));
                  }

                  obj = new NumericExpresionObj();
                  obj.m_Val = num;
                  obj.m_Oper = NumericExpesionOperator.Numeric;
                  Finished = true;
                }
              }
              else
              {
                NumericExpresionException.Throw(NumericExpresionError.UnexpectedCharacter, ch);
              }
            }
            else
            {
              // Raised if this branch is entered after a token has already been recognized in this
              // call.
              NumericExpresionException.Throw(NumericExpresionError.InternalError, "We should never get here!");
            }
            break;
        }
      } while (!Finished);

      return oper;
    }

    /// <summary>
    /// Reads an optional "[n]" after a name part and consumes it. Only a decimal number is expected
    /// inside the brackets; any other character before ']' raises SyntaxError. Returns false,
    /// without moving m_Pos, when no '[' follows.
    /// </summary>
    private bool ParseArrayIndex(out int index)
    {
      index = 0;
      if (!EOF && CurrentChar == '[')
      {
        m_Pos++;
        ParseNumber(out index);
        if (EOF || CurrentChar != ']')
        {
          NumericExpresionException.Throw(NumericExpresionError.SyntaxError, "Closing bracket expected!");
        }

        m_Pos++;
        return true;
      }

      return false;
    }

    /// <summary>
    /// Continues an IPv6 address after "::" has been consumed. numbers already holds leftPartCount
    /// groups from index 7 downward, and count is the next free offset. Groups read here go into
    /// numbers[7 - count] and are counted in rightPartCount. The address ends at the end of the
    /// string, at a '/' prefix, at a non-hex character, or at a '.' that starts an IPv4 tail. Every
    /// normal return is true, and every failure throws.
    /// </summary>
    private bool ParseShortFormOfIPv6(int[] numbers, int leftPartCount, int rightPartCount, int count, out IPv6Address address)
    {
      string strNum = String.Empty;
      bool skipRestOfIPv6 = false;
      bool hexaFound = false;
      address = null;

      // An address that ends right after "::", such as "fe80::", has only its left groups.
      if (EOF)
      {
        address = new IPv6Address(numbers, leftPartCount, rightPartCount);
        return true;
      }

      if (CurrentChar == '/')
      {
        m_Pos++;
        if (!ParseNumber(out int prefix))
        {
          NumericExpresionException.Throw(NumericExpresionError.SyntaxError, "Unable to parse IPv6 address!");
        }

        address = new IPv6Address(numbers, leftPartCount, rightPartCount, prefix);
        return true;
      }

      // A non-hex character such as ')' or a blank ends the address, so "(::)" gives an address
      // with no explicit groups.
      if (!IsHexaDigit(CurrentChar))
      {
        address = new IPv6Address(numbers, leftPartCount, rightPartCount);
        return true;
      }

      AnalyseNumber(out strNum, true, out hexaFound);

      int lastNum;
      // A '.' right after the first group means that group is the first IPv4 octet. It is parsed
      // as decimal and is not stored as a group.
      if (!EOF && (CurrentChar == '.'))
      {
        skipRestOfIPv6 = true;
        if (!Int32.TryParse(strNum, out lastNum))
        {
          NumericExpresionException.Throw(NumericExpresionError.InvalidNumberFormat, "Unable to parse IPv6 address!");
        }
      }
      else
      {
        if (!Int32.TryParse(strNum, System.Globalization.NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out lastNum))
        {
          NumericExpresionException.Throw(NumericExpresionError.InvalidHexNumberFormat, "Unable to parse IPv6 address!");
        }

        numbers[7 - count] = lastNum;
        rightPartCount++;
        count++;
      }

      // When "::" is present, reaching eight slots is an error, so at most seven groups can be
      // written around the compression.
      if (count == 8)
      {
        NumericExpresionException.Throw(NumericExpresionError.SyntaxError, "Unable to parse IPv6 address! Too many numbers specified!");
      }

      while (!EOF && (CurrentChar == ':'))
      {
        m_Pos++;

        if (EOF)
        {
          NumericExpresionException.Throw(NumericExpresionError.ExpectingCharacter, "Unable to parse IPv6 address!");
        }

        if (!IsHexaDigit(CurrentChar))
        {
          NumericExpresionException.Throw(NumericExpresionError.InvalidHexNumberFormat, "Unable to parse IPv6 address!");
        }

        AnalyseNumber(out strNum, true, out hexaFound);

        if (!EOF && (CurrentChar == '.'))
        {
          // small hack because of ipv4 addr - 'fe80::ffff:192.168.1.1'
          if (!Int32.TryParse(strNum, out lastNum))
          {
            NumericExpresionException.Throw(NumericExpresionError.InvalidNumberFormat, "Unable to parse IPv6 address!");
          }
        }
        else
        {
          if (!Int32.TryParse(strNum, System.Globalization.NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out lastNum))
          {
            NumericExpresionException.Throw(NumericExpresionError.InvalidHexNumberFormat, "Unable to parse IPv6 address!");
          }
        }

        numbers[7 - count] = lastNum;

        if (!EOF && (CurrentChar == '.'))
        {
          if (count + 2 >= 8)
          {
            NumericExpresionException.Throw(NumericExpresionError.UnexpectedCharacter, CurrentChar);
          }

          skipRestOfIPv6 = true;
          break;
        }

        rightPartCount++;
        count++;

        if (count == 8)
        {
          NumericExpresionException.Throw(NumericExpresionError.SyntaxError, "Unable to parse IPv6 address! Too many numbers specified!");
        }
      }

      if (skipRestOfIPv6)
      {
        // Skips the '.' after the first octet, which is already held in lastNum.
        m_Pos++; // skip the '.' character

        ParseRestOfIPv4(lastNum, out IPv4Address ipv4Part);
        address = new IPv6Address(numbers, leftPartCount, rightPartCount, ipv4Part);
        return true;
      }
      else if (EOF)
      {
        address = new IPv6Address(numbers, leftPartCount, rightPartCount);
        return true;
      }
      else if (CurrentChar == '/')
      {
        m_Pos++;
        if (!ParseNumber(out int prefix))
        {
          NumericExpresionException.Throw(NumericExpresionError.SyntaxError, "Unable to parse IPv6 address!");
        }

        address = new IPv6Address(numbers, leftPartCount, rightPartCount, prefix);
        return true;
      }
      else
      {
        address = new IPv6Address(numbers, leftPartCount, rightPartCount);
        return true;
      }
    }

    private void ParseRestOfIPv4(int number1, out IPv4Address address)
    {
      address = null;
      if (!ParseNumber(out int number2))
      {
        NumericExpresionException.Throw(NumericExpresionError.SyntaxError, "Unable to parse IPv4 address!");
      }

      if (EOF || (CurrentChar != '.'))
      {
        NumericExpresionException.Throw(NumericExpresionError.SyntaxError, "Unable to parse IPv4 address!");
      }

      m_Pos++;

      if (!ParseNumber(out int number3))
      {
        NumericExpresionException.Throw(NumericExpresionError.SyntaxError, "Unable to parse IPv4 address!");
      }

      if (EOF || (CurrentChar != '.'))
      {
        NumericExpresionException.Throw(NumericExpresionError.SyntaxError, "Unable to parse IPv4 address!");
      }

      m_Pos++;

      if (!ParseNumber(out int number4))
      {
        NumericExpresionException.Throw(NumericExpresionError.SyntaxError, "Unable to parse IPv4 address!");
      }

      if (!EOF && (CurrentChar == '/'))
      {
        m_Pos++;

        if (!ParseNumber(out int prefix))
        {
          NumericExpresionException.Throw(NumericExpresionError.SyntaxError, "Unable to parse IPv4 address!");
        }

        address = new IPv4Address(number1, number2, number3, number4, prefix);
      }
      else
        address = new IPv4Address(number1, number2, number3, number4);
    }

    #region Parser utility routines
    /// <summary>
    /// True once m_Pos has reached the end. Callers test it before reading CurrentChar.
    /// </summary>
    private bool EOF
    {
      get { return m_Pos >= Expresion.Length; }
    }

    /// <summary>
    /// Has no bounds check, so it must only be read when EOF is false.
    /// </summary>
    private char CurrentChar
    {
      get { return this.Expresion[m_Pos]; }
    }

    /// <summary>
    /// True when no character follows the current one. It guards PeekOneChar in the "0x" check.
    /// </summary>
    private bool EOFPeekOne
    {
      get { return m_Pos + 1>= Expresion.Length; }
    }

    private char PeekOneChar
    {
      get { return this.Expresion[m_Pos + 1]; }
    }

    /// <summary>
    /// A decimal digit or an ASCII a-f/A-F letter.
    /// </summary>
    static private bool IsHexaDigit(char ch)
    {
      return (Char.IsDigit(ch) || IsHexaLetter(ch));
    }

    static private bool IsHexaLetter(char ch)
    {
      return ((ch == 'a') || (ch == 'A') || (ch == 'b') || (ch == 'B') || (ch == 'c') || (ch == 'C') || (ch == 'd') || (ch == 'D') ||
              (ch == 'e') || (ch == 'E') || (ch == 'f') || (ch == 'F'));
    }

    /// <summary>
    /// Reads a run of decimal digits. It returns false without moving m_Pos when no digit is at the
    /// current position. It also returns false when the run does not fit in Int32, but m_Pos has
    /// already moved past the run. For "255.1" it reads "255" and stops at '.'.
    /// </summary>
    private bool ParseNumber(out int number)
    {
      number = 0;

      if (EOF || !Char.IsDigit(CurrentChar))
      {
        return false;
      }

      StringBuilder tmp = new StringBuilder();

      while ((!EOF) && (Char.IsDigit(CurrentChar)))
      {
        tmp.Append(Expresion[m_Pos]);
        m_Pos++;
      }

      return Int32.TryParse(tmp.ToString(), out number);
    }

    /// <summary>
    /// Same as ParseNumber but for hex digits, parsed as an Int32 hex value.
    /// </summary>
    private bool ParseHexaNumber(out int number)
    {
      number = 0;

      if ((m_Pos >= Expresion.Length) || (!IsHexaDigit(Expresion[m_Pos])))
      {
        return false;
      }

      StringBuilder tmp = new StringBuilder();

      while ((m_Pos < Expresion.Length) && (IsHexaDigit(Expresion[m_Pos])))
      {
        tmp.Append(Expresion[m_Pos]);
        m_Pos++;
      }

      return Int32.TryParse(tmp.ToString(), System.Globalization.NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out number);
    }

    // Use if the number is not sure (can be decimal/hexa)
    private bool AnalyseNumber(out string number, bool hexaEnabled, out bool hexaFound)
    {
      number = String.Empty;
      hexaFound = false;

      if ((m_Pos >= Expresion.Length) || (!IsHexaDigit(Expresion[m_Pos])))
      {
        return false;
      }

      StringBuilder tmp = new StringBuilder();

      while (!EOF &&
            ((hexaEnabled && IsHexaLetter(CurrentChar)) || Char.IsDigit(CurrentChar)))
      {
        if (IsHexaLetter(CurrentChar))
        {
          hexaFound = true;
        }
        tmp.Append(Expresion[m_Pos]);
        m_Pos++;
      }

      number = tmp.ToString();
      if (!hexaEnabled)
      {
        if (hexaFound)
          return false; 
      }
      return true;
    }
    #endregion

    /// <summary>
    /// Shunting-yard conversion. Operands go straight to Postfix, operators wait on Opers until an
    /// operator of lower priority, a ')' or the end pops them. lastOperand means the previous token
    /// was an operand or ')', so a binary operator may follow and '-' is binary. NeedOperand means
    /// an operand must come next. LBracket and RBracket say whether '(' or ')' is allowed. Postfix
    /// and Symbols are rebuilt on every call.
    /// </summary>
    private void ParseInt()
    {
      Stack<NumericExpesionOperator> Opers = new Stack<NumericExpesionOperator>();
      Boolean Finished = false;
      // Reading flags
      Boolean lastOperand = false;
      Boolean NeedOperand = true;
      Boolean RBracket = true;
      Boolean LBracket = true;
      Boolean First = true;
      Postfix = new LinkedList<NumericExpresionObj>();

      Symbols = new Dictionary<string, Symbol>();

      while (!Finished)
      {
        NumericExpresionObj ReadObj;
        String name;
        NumericExpesionOperator oper = ReadOperand(out ReadObj, out name);
        // An empty or blank string, or one that starts with ')', raises ExpressionNeeded.
        if((First == true) && ((oper == NumericExpesionOperator.End) || (oper == NumericExpesionOperator.RBracket))) 
        {
          NumericExpresionException.Throw(NumericExpresionError.ExpressionNeeded);
        }
        First = false;

        switch (oper)
        {
          case NumericExpesionOperator.End:
            Finished = true;
            break;
          case NumericExpesionOperator.Symbol:
          case NumericExpesionOperator.Numeric:
            {
              // name is null for numbers and address literals, so the error argument can be null.
              if (!NeedOperand)
              {
                NumericExpresionException.Throw(NumericExpresionError.UnexpectedSymbol, name);
              }

              lastOperand = true;
              NeedOperand = false;
              LBracket = false;
              RBracket = true;

              // The number gets moved directly to the output,
              // since it doesn't depend on any other operation
              Postfix.AddLast(ReadObj);
              break;
            }
          case NumericExpesionOperator.LBracket:
            {
              // A '(' right after an operand, as in "2(3)", is rejected.
              if (!LBracket)
              {
                NumericExpresionException.Throw(NumericExpresionError.UnexpectedCharacter, '(');
              }
              lastOperand = false;
              NeedOperand = true;
              LBracket = true;
              RBracket = false;

              Opers.Push(NumericExpesionOperator.LBracket);
              break;
            }
          case NumericExpesionOperator.RBracket:
            {
              // RBracket is false right after '(' or an operator, which rejects "()" and "1+)".
              if (!RBracket)
              {
                NumericExpresionException.Throw(NumericExpresionError.UnexpectedCharacter, ')');
              }

              lastOperand = true;
              NeedOperand = false;
              LBracket = true;
              RBracket = true;

              while (Opers.Count > 0)
              {
                if (Opers.Peek() == NumericExpesionOperator.LBracket)
                  break;

                NumericExpresionObj obj1 = new NumericExpresionObj();
                obj1.m_Oper = Opers.Pop();
                Postfix.AddLast(obj1);
              }
              // The stack ran out without finding '(', so this ')' has no match.
              if (Opers.Count == 0)
              {
                NumericExpresionException.Throw(NumericExpresionError.UnexpectedCharacter, ')');
              }
              else
              {
                // Remove the left bracket from the stack
                Opers.Pop();
              }
              break;
            }
          default:
            {
              // Take care o unary minus operator
              // That is implicitly represented by the minus arithmetic operator
              if ((!lastOperand) && (oper == NumericExpesionOperator.Minus))
              {
                oper = NumericExpesionOperator.UnaryMinus;
              }

              if (IsUnary(oper))
              {
                if (!NeedOperand)
                {
                  NumericExpresionException.Throw(NumericExpresionError.UnexpecetedUnaryOperator);
                }

                lastOperand = false;
                NeedOperand = true;
                LBracket = true;
                RBracket = false;

                // Unary operators are pushed without popping anything, so a following binary
                // operator of lower priority pops them first. Example: "-2*3" gives "2 neg 3 *".
                Opers.Push(oper);
              }
              else
              {
                if (!lastOperand)
                {
                  NumericExpresionException.Throw(NumericExpresionError.UnexpecetedBinaryOperator);
                }

                lastOperand = false;
                NeedOperand = true;
                LBracket = true;
                RBracket = false;

                // Example "1+2*3-4": '*' is pushed above '+'. The '-' then pops '*' (9 >= 8) and
                // '+' (8 >= 8), so the output is "1 2 3 * + 4 -".
                int priority = GetPriority(oper);
                while (Opers.Count > 0)
                {
                  if ((Opers.Peek() == NumericExpesionOperator.LBracket) || (GetPriority(Opers.Peek()) < priority))
                    break;

                  NumericExpresionObj obj = new NumericExpresionObj();
                  obj.m_Oper = Opers.Pop();
                  Postfix.AddLast(obj);
                }
                Opers.Push(oper);
              }
              break;
            }
        }
      }

      // A trailing operator, as in "1+", leaves an operand missing.
      if (NeedOperand)
      {
        NumericExpresionException.Throw(NumericExpresionError.OperandNeeded);
      }

      // Stops at a leftover '(' instead of emitting it, so "(1+2" ends with ExpectingCharacter
      // ')'. '(' never reaches Postfix.
      while (Opers.Count > 0)
      {
        if (Opers.Peek() == NumericExpesionOperator.LBracket)
          break;

        NumericExpresionObj obj = new NumericExpresionObj();
        obj.m_Oper = Opers.Pop();
        Postfix.AddLast(obj);
      }
      if (Opers.Count > 0)
      {
        NumericExpresionException.Throw(NumericExpresionError.ExpectingCharacter, ')');
      }

      // Final check that scanning consumed the whole string.
      if ((Expresion != null) && (Expresion.Length != m_Pos))
      {
        NumericExpresionException.Throw(NumericExpresionError.SyntaxError);
      }
    }

    /// <summary>
    /// Value stack used while walking Postfix. It is created by EvaluateInt and set to null again
    /// by Evaluate and EvaluateExpression.
    /// </summary>
    Stack<IType> m_Stack;

    /// <summary>
    /// val1 is the top of the stack, which is the right operand, and val2 is the left one. Callers
    /// call val2.Op(val1), so for "8 2 -" the result is 8 minus 2. The argument 0 marks which
    /// internal check failed.
    /// </summary>
    private void GetTwoVals(out IType val1, out IType val2)
    {
      if (m_Stack.Count <= 1)
      {
        NumericExpresionException.Throw(NumericExpresionError.InternalError, 0);
      }
      val1 = m_Stack.Pop();
      val2 = m_Stack.Pop();
    }

    private void GetOneVal(out IType val1)
    {
      if (m_Stack.Count <= 0)
      {
        NumericExpresionException.Throw(NumericExpresionError.InternalError, 1);
      }
      val1 = m_Stack.Pop();
    }

    /// <summary>
    /// All symbol values are requested first into an array indexed by symbol Id, so one unknown
    /// symbol stops evaluation before any arithmetic. Postfix is then walked once, pushing operands
    /// and applying each operator to the values it pops.
    /// </summary>
    private void EvaluateInt(ref IType Value)
    {
      IType[] SymbValues = new IType[Symbols.Count];

      foreach (KeyValuePair<String, Symbol> SymbPair in Symbols)
      {
        // The array slot is passed by ref, so the override writes directly into position Id. That
        // is why Ids must run from 0 to Count-1.
        if (OnGetSymbolValue(SymbPair.Value, ref SymbValues[SymbPair.Value.Id]) == false)
        {
          // We get here when the value of a symbol could not be read
          this.m_Pos = SymbPair.Value.Position;
          NumericExpresionException.Throw(NumericExpresionError.UnknownSymbol, SymbPair.Key);
        }
      }

      // Initizlize expression value stack
      m_Stack = new Stack<IType>();

      foreach (NumericExpresionObj obj in Postfix)
      {
        switch (obj.m_Oper)
        {
          case NumericExpesionOperator.Numeric:
            // The Int64 value is wrapped through LongType's conversion operator.
            m_Stack.Push((LongType)obj.m_Val);
            break;
          case NumericExpesionOperator.Symbol:
            // For Symbol entries, m_Val is the Id given in ReadOperand, which is the index into
            // SymbValues.
            m_Stack.Push(SymbValues[obj.m_Val]);
            break;
          case NumericExpesionOperator.IPv4:
            m_Stack.Push(new IPv4Type(obj.OriginalValue as IPv4Address));
            break;
          case NumericExpesionOperator.IPv6:
            m_Stack.Push(new IPv6Type(obj.OriginalValue as IPv6Address));
            break;
          case NumericExpesionOperator.Boolean:
            // OriginalValue holds a boxed bool, set from the parsed "true" or "false".
            m_Stack.Push((BoolType)(bool)obj.OriginalValue);
            break;
          case NumericExpesionOperator.Plus:
            {
              GetTwoVals(out IType val1, out IType val2);
              m_Stack.Push(val2.Plus(val1));
              break;
            }
          case NumericExpesionOperator.Minus:
            {
              GetTwoVals(out IType val1, out IType val2);              
              m_Stack.Push(val2.Minus(val1));
              break;
            }
          case NumericExpesionOperator.UnaryMinus:
            {
              GetOneVal(out IType val1);
              m_Stack.Push(val1.UnaryMinus());
              break;
            }
          case NumericExpesionOperator.Mul:
            {
              GetTwoVals(out IType val1, out IType val2);
              m_Stack.Push(val2.Multiplicate(val1));
              break;
            }
          case NumericExpesionOperator.Div:
            {
              GetTwoVals(out IType val1, out IType val2);
              m_Stack.Push(val2.Divide(val1));
              break;
            }
          case NumericExpesionOperator.Mod:
            {
              GetTwoVals(out IType val1, out IType val2);              
              m_Stack.Push(val2.Modulo(val1));
              break;
            }
          case NumericExpesionOperator.And:
            {
              GetTwoVals(out IType val1, out IType val2);
              m_Stack.Push(val2.BitwiseAnd(val1));
              break;
            }
          case NumericExpesionOperator.Or:
            {
              GetTwoVals(out IType val1, out IType val2);
              m_Stack.Push(val2.BitwiseOr(val1));
              break;
            }
          case NumericExpesionOperator.Not:
            {
              GetOneVal(out IType val1);
              m_Stack.Push(val1.BitwiseNot());
              break;
            }
          case NumericExpesionOperator.SLeft:
            {
              GetTwoVals(out IType val1, out IType val2);
              m_Stack.Push(val2.ShiftLeft(val1));
              break;
            }
          case NumericExpesionOperator.SRight:
            {
              GetTwoVals(out IType val1, out IType val2);              
              m_Stack.Push(val2.ShiftRight(val1));
              break;
            }
          case NumericExpesionOperator.Equal:
            {
              GetTwoVals(out IType val1, out IType val2);
              m_Stack.Push(val2.Equals(val1));
              break;
            }
          case NumericExpesionOperator.NotEqual:
            {
              GetTwoVals(out IType val1, out IType val2);
              m_Stack.Push(val2.NotEquals(val1));
              break;
            }
          case NumericExpesionOperator.Less:
            {
              GetTwoVals(out IType val1, out IType val2);
              m_Stack.Push(val2.Less(val1));
              break;
            }
          case NumericExpesionOperator.LessOrEqual:
            {
              GetTwoVals(out IType val1, out IType val2);              
              m_Stack.Push(val2.LessOrEquals(val1));
              break;
            }
          case NumericExpesionOperator.Greater:
            {
              GetTwoVals(out IType val1, out IType val2);
              m_Stack.Push(val2.Greater(val1));
              break;
            }
          case NumericExpesionOperator.GreaterOrEqual:
            {
              GetTwoVals(out IType val1, out IType val2);              
              m_Stack.Push(val2.GreaterOrEquals(val1));
              break;
            }
          case NumericExpesionOperator.LogicalAnd:
            {
              GetTwoVals(out IType val1, out IType val2);              
              m_Stack.Push(val2.And(val1));
              break;
            }
          case NumericExpesionOperator.LogicalOr:
            {
              GetTwoVals(out IType val1, out IType val2);              
              m_Stack.Push(val2.Or(val1));
              break;
            }
          default:
            // Postfix holds only operands and operators, so any other kind is reported as internal
            // error 2.
            NumericExpresionException.Throw(NumericExpresionError.InternalError, 2);
            break;
        }
      }
      // A well-formed postfix list leaves exactly one value, and any other count is reported as
      // internal error 3.
      if (m_Stack.Count != 1)
      {
        NumericExpresionException.Throw(NumericExpresionError.InternalError, 3);
      }
      Value = m_Stack.Pop();
    }

  }
}
