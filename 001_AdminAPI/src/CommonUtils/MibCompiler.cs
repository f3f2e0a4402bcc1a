/*
 * Reads ASN.1-style MIB module text line by line from a MibFile's reader and turns each value
 * assignment of the form lowercase name, built-in type, clauses, "::= { parent numbers }" into an
 * object of a module created on that file. ParseSyntaxElement is a character state machine that
 * lexes one token at a time into the m_Found* fields. The SyntaxUnit* methods use those fields as
 * a one-token lookahead: they peek while m_FoundElement holds a token and clear it when they
 * consume. The Compile* methods parse those tokens by recursive descent, mostly checking and
 * skipping what they do not record. Any error goes through CompileError, which sets m_Compiled and
 * m_FoundElement so every loop and the lexer stop.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace CommonUtils
{
	/// <summary>
	/// All parse state lives in instance fields, so one instance compiles one file at a time and
	/// calls on it must not overlap.
	/// </summary>
	public class MibCompiler
	{
		/// <summary>
		/// Maps keyword text to Keyword, built from the enum names with '_' written as '-', so
		/// DISPLAY_HINT is found under "DISPLAY-HINT".
		/// </summary>
		private SortedList<String, Keyword> m_Keywords;
		/// <summary>
		/// Maps built-in type text to MibObjectType: "__" in a member name becomes a space and '_'
		/// becomes '-', so OCTET__STRING matches "OCTET STRING" and TEXTUAL_CONVENTION matches
		/// "TEXTUAL-CONVENTION".
		/// </summary>
		private SortedList<String, MibObjectType> m_BuildinTypes;

		private MibFile m_File;
		private System.IO.StreamReader m_StreamReader;
		private MibCompilerResult m_CompileResult;
		/// <summary>
		/// Module built from the current header; CompileIdentifier adds objects to it and
		/// CompileError calls DeleteAllObjects on it.
		/// </summary>
		private MibModule m_CompileModule;
		/// <summary>
		/// Reused OID buffer, cleared at the start of each identifier assignment and filled from
		/// the parent object and the numbers inside the braces.
		/// </summary>
		private Oid m_CompileOid;
		/// <summary>
		/// Set by CompileError or CompileSuccessful; every parser loop and ParseSyntaxElement stop
		/// as soon as it is true.
		/// </summary>
		private Boolean m_Compiled;

		/// <summary>
		/// Line being scanned; null means the next line must be read before scanning continues.
		/// </summary>
		private String m_ParseLine;
		/// <summary>
		/// Lexer state kept across calls and across lines, so a string or a two-word type can span
		/// a line break.
		/// </summary>
		private ParseState m_ParseState;
		/// <summary>
		/// Start index in m_ParseLine of text not yet copied into m_FoundString.
		/// </summary>
		private Int32 m_ParseIndexHead;
		/// <summary>
		/// Its meaning depends on the state: end of the first word of a value, end of the last
		/// non-blank character of a string, or position of the closing quote of a '...'B or '...'H
		/// literal.
		/// </summary>
		private Int32 m_ParseIndexTail;
		/// <summary>
		/// Index of the character being examined; stepping it back by one makes the loop see the
		/// same character again in the Search state.
		/// </summary>
		private Int32 m_ParseIndexActual;
		/// <summary>
		/// Number of word pieces appended to the current value; used to try joining a second word
		/// into a two-word built-in type.
		/// </summary>
		private Int32 m_ParseSpaceValues;
		/// <summary>
		/// Count of lines read, exposed through LineNumber.
		/// </summary>
		private Int32 m_ParseLines;
		/// <summary>
		/// Comment tokens are produced only while this is true; Compile sets it to false.
		/// </summary>
		private Boolean m_ParseComment;

		/// <summary>
		/// Kind of the pending token; Unknown means none is pending and the next SyntaxUnit call
		/// must lex one.
		/// </summary>
		private SyntaxType m_FoundElement;
		private Operator m_FoundOperator;
		private DigitType m_FoundDigitType;
		/// <summary>
		/// Text of the pending token; ParseSyntaxElement clears it first, so a token's text must be
		/// read before the next token is lexed.
		/// </summary>
		private StringBuilder m_FoundString;
		/// <summary>
		/// Length of the first word of a value, used to cut a failed two-word join back to that
		/// word.
		/// </summary>
		private Int32 m_FoundStringSpaceIndex;
		private Keyword m_FoundKeyword;
		private MibObjectType m_FoundBuildinType;
		/// <summary>
		/// Set when the state machine completes a token, which makes ParseSyntaxElement return.
		/// </summary>
		private Boolean m_Found;

		public MibCompilerResult Result { get { return m_CompileResult; } }
		/// <summary>
		/// Lines read so far; after an error it is the last line the lexer had read.
		/// </summary>
		public Int32 LineNumber { get { return m_ParseLines; } }


		public MibCompiler()
		{
			this.m_FoundString = new StringBuilder(1000);
			this.m_Keywords = new SortedList<string, Keyword>(4);
			this.m_BuildinTypes = new SortedList<string, MibObjectType>(4);
			this.m_CompileOid = new Oid();
			String tokenText;
			String textValue;

			// SortedList.Add throws on a duplicate key, so no two members of either enum may map
			// to the same text.
			foreach ( Keyword enumKeyword in Enum.GetValues(typeof(Keyword)) )
			{
				textValue = enumKeyword.ToString();
				textValue = textValue.Replace('_', '-');
				this.m_Keywords.Add(textValue, enumKeyword);
			}
			foreach ( MibObjectType buildinKeyword in Enum.GetValues(typeof(MibObjectType)) )
			{
				tokenText = buildinKeyword.ToString();
				// Replacing "__" before single underscores matters: in the other order
				// OCTET__STRING would become "OCTET--STRING".
				tokenText = tokenText.Replace("__", " ");
				tokenText = tokenText.Replace('_', '-');
				this.m_BuildinTypes.Add(tokenText, buildinKeyword);
			}
		}

		/// <summary>
		/// Resets the lexer and token state, then compiles modules until end of input or an error;
		/// Result keeps its old value when the file has no reader. CompileSuccessful sets the
		/// element to EndOfFile, so the loop also ends after the first module that reaches END.
		/// </summary>
		public void Compile(MibFile file)
		{
			m_File = file;
			m_StreamReader = file.m_StreamReader;
			if ( m_StreamReader == null ) return;

			m_ParseLine = null;
			m_ParseLines = 0;
			m_ParseIndexHead = m_ParseIndexTail = m_ParseIndexActual = 0;
			m_ParseSpaceValues = 0;
			m_ParseState = ParseState.Search;

			m_FoundString.Length = 0;
			m_FoundElement = SyntaxType.Unknown;
			m_FoundOperator = Operator.Unknown;
			// The "__" members stand for "no keyword" and "no type"; their table texts "--" and "
			// " can never come out of the lexer as a word, because a word starts with a letter.
			m_FoundKeyword = Keyword.__;
			m_FoundBuildinType = MibObjectType.__;
			m_ParseComment = false;

			m_CompileResult = MibCompilerResult.Ok;
			while ( m_FoundElement != SyntaxType.EndOfFile && m_CompileResult == MibCompilerResult.Ok )
			{
				this.CompileModule();
			}
		}

		/// <summary>
		/// Ends compilation with the given result. Setting m_FoundElement to EndOfFile makes every
		/// later peek return EndOfFile without lexing, m_Compiled stops the parser loops, and the
		/// module being built has DeleteAllObjects called on it.
		/// </summary>
		private void CompileError(MibCompilerResult result)
		{
			m_FoundElement = SyntaxType.EndOfFile;
			m_CompileResult = result;
			m_Compiled = true;
			if ( m_CompileModule != null ) m_CompileModule.DeleteAllObjects();
		}

		/// <summary>
		/// Marks the module as finished; like CompileError it sets EndOfFile, which also ends the
		/// loop in Compile.
		/// </summary>
		private void CompileSuccessful()
		{
			m_FoundElement = SyntaxType.EndOfFile;
			m_CompileResult = MibCompilerResult.Ok;
			m_Compiled = true;
		}

		/// <summary>
		/// Hook called after each token is lexed; it does nothing.
		/// </summary>
		private void LogCompileSyntax()
		{
		}

		/// <summary>
		/// Hook called after each object is created; it does nothing.
		/// </summary>
		private void LogCompileObject(MibModule module, MibObject mibObject)
		{
		}

		/// <summary>
		/// Finishes a word that began with a letter and classifies it. A lowercase first letter
		/// makes an Identifier; otherwise the keyword table and then the built-in type table are
		/// tried, and anything else is a Type. extension is true when the word ended at whitespace
		/// or end of line, and only then may an unmatched first word be joined with the next word
		/// to try a two-word built-in type.
		/// </summary>
		private void ParseValue(Boolean extension)
		{
			if ( m_ParseIndexActual - m_ParseIndexHead > 0 )
			{
				m_FoundString.Append(m_ParseLine, m_ParseIndexHead, m_ParseIndexActual - m_ParseIndexHead);
				// The first piece records its length and end index so that a failed join can be
				// undone.
				if ( m_ParseSpaceValues++ == 0 )
				{
					m_FoundStringSpaceIndex = m_ParseIndexActual - m_ParseIndexHead;
					m_ParseIndexTail = m_ParseIndexActual;
				}
				m_ParseIndexHead = m_ParseIndexActual;
			}
			if ( m_FoundString.Length == 0 )
			{
				m_ParseState = ParseState.Search;
			}
			else if ( Char.IsLower(m_FoundString[0]) )
			{
				// The lowercase test comes before the tables, so a lowercase word is never looked
				// up in them.
				m_FoundElement = SyntaxType.Identifier;
				m_ParseState = ParseState.Search;
				m_Found = true;
			}
			else if ( m_Keywords.TryGetValue(m_FoundString.ToString(), out m_FoundKeyword) )
			{
				m_FoundElement = SyntaxType.Keyword;
				m_ParseState = ParseState.Search;
				m_Found = true;
			}
			else if ( m_BuildinTypes.TryGetValue(m_FoundString.ToString(), out m_FoundBuildinType) )
			{
				m_FoundElement = SyntaxType.BuildinType;
				m_ParseState = ParseState.Search;
				m_Found = true;
			}
			else
			{
				m_FoundElement = SyntaxType.Type;
				// Example: for "OCTET STRING", if "OCTET" matches neither table a space is
				// appended and ValueSpacing waits; "STRING" is appended as the second piece and
				// "OCTET STRING" is looked up. A first word that is itself in a table, such as
				// SEQUENCE, is returned alone and no join is tried.
				if ( extension && m_ParseSpaceValues == 1 )
				{
					m_FoundString.Append(' ');
					m_ParseState = ParseState.ValueSpacing;
				}
				else
				{
					// Join failed: "TimeTicks FROM" is in no table, so the text is cut back to
					// "TimeTicks" and the index rewound to the end of that word, and "FROM" is
					// lexed again as its own token. The same path drops the blanks appended when
					// ValueSpacing meets a character that cannot start a word.
					if ( m_ParseSpaceValues > 1 )
					{
						m_FoundString.Length = m_FoundStringSpaceIndex;
						m_ParseIndexActual = m_ParseIndexTail;
					}
					m_ParseState = ParseState.Search;
					m_Found = true;
				}
			}
		}

		/// <summary>
		/// Lexes the next token into the m_Found* fields, reading lines as needed, or sets
		/// EndOfFile. It returns as soon as a token is complete and keeps the line, index and state
		/// in place, so the next call resumes in the middle of the line.
		/// </summary>
		private void ParseSyntaxElement()
		{
			Char c;

			m_FoundString.Length = 0;
			m_FoundElement = SyntaxType.Unknown;
			m_FoundOperator = Operator.Unknown;
			m_FoundKeyword = Keyword.__;
			m_FoundBuildinType = MibObjectType.__;
			m_Found = false;

			while ( !m_StreamReader.EndOfStream )
			{
				if ( m_ParseLine == null )
				{
					m_ParseLine = m_StreamReader.ReadLine();
					if ( m_ParseLine == null )
					{
						m_FoundElement = SyntaxType.EndOfFile;
						return;
					}
					m_ParseLines++;
				}

				while ( m_ParseIndexActual < m_ParseLine.Length )
				{
					
					c = m_ParseLine[m_ParseIndexActual];
					switch ( m_ParseState )
					{
						// Search skips whitespace and starts a token from its first character.
						// Punctuation and symbols not listed here, such as '=' or '_', are skipped
						// silently, and any other non-blank character is a syntax error.
						case ParseState.Search:
							if ( Char.IsLetter(c) )
							{
								m_ParseIndexHead = m_ParseIndexActual;
								m_ParseSpaceValues = 0;
								m_ParseState = ParseState.Value;
							}
							else if ( Char.IsDigit(c) )
							{
								m_ParseIndexHead = m_ParseIndexActual;
								m_ParseState = ParseState.Digit;
							}
							else if ( Char.IsPunctuation(c) )
							{
								if ( c == '"' )
								{
									// String text starts after the quote; Tail starts equal to
									// Head, so content made only of blanks gives empty text.
									m_ParseIndexHead = m_ParseIndexTail = m_ParseIndexActual + 1;
									m_ParseState = ParseState.String;
								}
								else if ( c == '-' )
								{
									// A single '-' can begin a "--" comment or a negative number;
									// Head stays on the '-' so a number keeps its sign.
									m_ParseIndexHead = m_ParseIndexActual;
									m_ParseState = ParseState.CommentLeading;
								}
								else if ( c == '.' )
								{
									m_ParseState = ParseState.RangeLeading;
								}
								else if ( c == ':' )
								{
									m_ParseState = ParseState.AssignmentLeading;
								}
								else if ( c == '\'' )
								{
									// Quoted literal such as '0F'H: its digits start after the
									// opening quote.
									m_ParseIndexHead = m_ParseIndexActual + 1;
									m_ParseState = ParseState.DigitOther;
								}
								else if ( c == '(' )
								{
									m_FoundElement = SyntaxType.Operator;
									m_FoundOperator = Operator.ParenthesisOpen;
									m_Found = true;
								}
								else if ( c == ')' )
								{
									m_FoundElement = SyntaxType.Operator;
									m_FoundOperator = Operator.ParenthesisClose;
									m_Found = true;
								}
								else if ( c == '{' )
								{
									m_FoundElement = SyntaxType.Operator;
									m_FoundOperator = Operator.BraceOpen;
									m_Found = true;
								}
								else if ( c == '}' )
								{
									m_FoundElement = SyntaxType.Operator;
									m_FoundOperator = Operator.BraceClose;
									m_Found = true;
								}
								else if ( c == '[' )
								{
									m_FoundElement = SyntaxType.Operator;
									m_FoundOperator = Operator.BracketOpen;
									m_Found = true;
								}
								else if ( c == ']' )
								{
									m_FoundElement = SyntaxType.Operator;
									m_FoundOperator = Operator.BracketClose;
									m_Found = true;
								}
								else if ( c == ',' )
								{
									m_FoundElement = SyntaxType.Operator;
									m_FoundOperator = Operator.Comma;
									m_Found = true;
								}
								else if ( c == ';' )
								{
									m_FoundElement = SyntaxType.Operator;
									m_FoundOperator = Operator.Semicolon;
									m_Found = true;
								}
							}
							else if ( Char.IsSymbol(c) )
							{
								if ( c == '|' )
								{
									m_FoundElement = SyntaxType.Operator;
									m_FoundOperator = Operator.Or;
									m_Found = true;
								}
							}
							else if ( !Char.IsWhiteSpace(c) )
							{
								// Syntaxfehler
								this.CompileError(MibCompilerResult.SyntaxError);
							}
							break;	// ### ENDE Search

						// Letters, digits and single hyphens continue the word. The index is
						// stepped back over the character that ends it so Search handles that
						// character next; this is how "Foo{" gives "Foo" and then the brace.
						case ParseState.Value:
							if ( !Char.IsLetterOrDigit(c) )
							{
								if ( c == '-' ) m_ParseState = ParseState.ValueHyphenTrailing;
								else if ( Char.IsWhiteSpace(c) ) { this.ParseValue(true); m_ParseIndexActual--; }
								else { this.ParseValue(false); m_ParseIndexActual--; }
							}
							break;	// ### ENDE Value

						case ParseState.ValueSpacing:
							if ( !Char.IsWhiteSpace(c) )
							{
								if ( Char.IsLetterOrDigit(c) )
								{
									m_ParseState = ParseState.Value;
									m_ParseIndexHead = m_ParseIndexActual;
								}
								else { this.ParseValue(false); m_ParseIndexActual--; }
							}
							break;	// ### ENDE ValueSpacing

						// A hyphen followed by a letter or digit stays inside the word, as in
						// "mib-2" or "DISPLAY-HINT". A second hyphen means a "--" comment follows,
						// so the word ends and Comment takes over.
						case ParseState.ValueHyphenTrailing:
							if ( Char.IsLetterOrDigit(c) ) m_ParseState = ParseState.Value;
							else if ( c == '-' ) { this.ParseValue(false); m_ParseState = ParseState.Comment; }
							else if ( Char.IsWhiteSpace(c) ) this.ParseValue(true);
							else { this.ParseValue(false); m_ParseIndexActual--; }
							break;	// ### ENDE ValueHyphenTrailing

						// Run of decimal digits; Head may sit on a leading '-' from
						// CommentLeading, so "-1" gives the text "-1".
						case ParseState.Digit:
							if ( !Char.IsDigit(c) )
							{
								if ( m_ParseIndexActual - m_ParseIndexHead > 0 )
								{
									m_FoundString.Append(m_ParseLine, m_ParseIndexHead, m_ParseIndexActual - m_ParseIndexHead);
									m_FoundElement = SyntaxType.Digit;
									m_FoundDigitType = DigitType.Decimal;
									m_Found = true;
								}
								m_ParseIndexActual--;
								m_ParseState = ParseState.Search;
							}
							break;	// ### ENDE Digit

						// Body of a '...'B or '...'H literal: letters and digits up to the closing
						// quote; any other character is a syntax error.
						case ParseState.DigitOther:
							if ( !Char.IsLetterOrDigit(c) )
							{
								if ( c == '\'' )
								{
									m_ParseIndexTail = m_ParseIndexActual;
									m_ParseState = ParseState.DigitOtherTrailing;
								}
								else
								{
									m_ParseState = ParseState.Search;
									this.CompileError(MibCompilerResult.SyntaxError);
								}
							}
							break;	// ### ENDE DigitOther

						// The character after the closing quote must be B or H, in either case,
						// and selects the DigitType; empty quotes give no token.
						case ParseState.DigitOtherTrailing:
							if ( Char.ToUpper(c) == 'B' )
							{
								if ( m_ParseIndexTail - m_ParseIndexHead > 0 )
								{
									m_FoundString.Append(m_ParseLine, m_ParseIndexHead, m_ParseIndexTail - m_ParseIndexHead);
									m_FoundElement = SyntaxType.Digit;
									m_FoundDigitType = DigitType.Binary;
									m_Found = true;
								}
							}
							else if ( Char.ToUpper(c) == 'H' )
							{
								if ( m_ParseIndexTail - m_ParseIndexHead > 0 )
								{
									m_FoundString.Append(m_ParseLine, m_ParseIndexHead, m_ParseIndexTail - m_ParseIndexHead);
									m_FoundElement = SyntaxType.Digit;
									m_FoundDigitType = DigitType.Hexadecimal;
									m_Found = true;
								}
							}
							else
							{
								this.CompileError(MibCompilerResult.SyntaxError);
							}
							m_ParseState = ParseState.Search;
							break;	// ### ENDE DigitOtherTrailing

						// Tail follows the last non-blank character, so blanks at the end of a
						// line are trimmed when the text is copied.
						case ParseState.String:
							if ( c == '"' )
							{
								if ( m_ParseIndexTail - m_ParseIndexHead > 1 )
								{
									m_FoundString.Append(m_ParseLine, m_ParseIndexHead, m_ParseIndexTail - m_ParseIndexHead);
								}
								m_FoundElement = SyntaxType.String;
								m_Found = true;
								m_ParseState = ParseState.Search;
							}
							else if ( !Char.IsWhiteSpace(c) )
							{
								m_ParseIndexTail = m_ParseIndexActual + 1;
							}
							break;	// ### ENDE String

						// Continuation of a string on a later line: leading blanks are skipped and
						// copying restarts at the first non-blank character. Example: a string
						// split as "abc  " and "   def" gives "abc def".
						case ParseState.StringLeading:
							if ( c == '"' )
							{
								m_FoundElement = SyntaxType.String;
								m_Found = true;
								m_ParseState = ParseState.Search;
							}
							else if ( !Char.IsWhiteSpace(c) )
							{
								m_ParseIndexHead = m_ParseIndexActual;
								m_ParseState = ParseState.String;
							}
							break;	// ### ENDE StringLeading

						// A second '-' opens a comment; a digit turns the '-' into the sign of a
						// number.
						case ParseState.CommentLeading:
							if ( c == '-' )
							{
								m_ParseIndexHead = m_ParseIndexActual + 1;
								m_ParseState = ParseState.Comment;
							}
							else if ( Char.IsDigit(c ) )
							{
								m_ParseState = ParseState.Digit;
							}
							else
							{
								this.CompileError(MibCompilerResult.SyntaxError);
								m_ParseState = ParseState.Search;
							}
							break;	// ### ENDE CommentLeading

						// A comment ends at the next "--" or at the end of the line.
						case ParseState.Comment:
							if ( c == '-' ) m_ParseState = ParseState.CommentTrailing;
							break;	// ### ENDE Comment

						case ParseState.CommentTrailing:
							if ( c == '-' )
							{
								if ( m_ParseComment && m_ParseIndexActual - m_ParseIndexHead > 0 )
								{
									m_FoundString.Append(m_ParseLine, m_ParseIndexHead, m_ParseIndexActual - m_ParseIndexHead);
									m_FoundElement = SyntaxType.Comment;
									m_Found = true;
								}
								m_ParseState = ParseState.Search;
							}
							else { m_ParseState = ParseState.Comment; }
							break;	// ### ENDE CommentTrailing

						// Assignment is the three characters "::="; any other character after ':'
						// or "::" is a syntax error.
						case ParseState.AssignmentLeading:
							if ( c == ':' ) m_ParseState = ParseState.AssignmentTrailing;
							else { this.CompileError(MibCompilerResult.SyntaxError); m_ParseState = ParseState.Search; }
							break;	// ### ENDE AssignmentLeading

						case ParseState.AssignmentTrailing:
							if ( c == '=' )
							{
								m_FoundElement = SyntaxType.Operator;
								m_FoundOperator = Operator.Assignment;
								m_Found = true;
							}
							else { this.CompileError(MibCompilerResult.SyntaxError); }
							m_ParseState = ParseState.Search;
							break;	// ### ENDE AssignmentTrailing

						// The range operator is ".."; a lone '.' is a syntax error.
						case ParseState.RangeLeading:
							if ( c == '.' )
							{
								m_FoundElement = SyntaxType.Operator;
								m_FoundOperator = Operator.Range;
								m_Found = true;
							}
							else { this.CompileError(MibCompilerResult.SyntaxError); }
							m_ParseState = ParseState.Search;
							break;	// ### ENDE RangeLeading

					}
					// Move past the character just handled, then return if compilation stopped or
					// a token is complete.
					m_ParseIndexActual++;
					if ( m_Compiled == true ) return;
					if ( m_Found == true ) { this.LogCompileSyntax(); return; }
				}
				
				// End of line: finish or carry over the open token. Words and numbers end here, a
				// string gets a joining space and continues on the next line, and quoted literals
				// and multi-character operators may not span lines.
				switch ( m_ParseState )
				{
					case ParseState.Value:
					case ParseState.ValueHyphenTrailing:
						// ParseValue may enter ValueSpacing here, so a two-word type can be split
						// across two lines.
						this.ParseValue(true);
						break;
	
					case ParseState.Digit:
						if ( m_ParseIndexActual - m_ParseIndexHead > 0 )
						{
							m_FoundString.Append(m_ParseLine, m_ParseIndexHead, m_ParseIndexActual - m_ParseIndexHead);
							m_FoundElement = SyntaxType.Digit;
							m_FoundDigitType = DigitType.Decimal;
							m_Found = true;
						}
						m_ParseState = ParseState.Search;
						break;	// ### ENDE Digit
	
					case ParseState.String:
						if ( m_ParseIndexTail - m_ParseIndexHead > 1 )
						{
							m_FoundString.Append(m_ParseLine, m_ParseIndexHead, m_ParseIndexTail - m_ParseIndexHead);
						}
						m_FoundString.Append(' ');
						m_ParseState = ParseState.StringLeading;
						break;	// ### ENDE String
	
					case ParseState.CommentLeading:
					case ParseState.CommentTrailing:
						m_ParseState = ParseState.Search;
						break;	// ### ENDE CommentLeading, CommentTrailing
	
					case ParseState.Comment:
						if ( m_ParseComment && m_ParseIndexActual - m_ParseIndexHead > 0 )
						{
							m_FoundString.Append(m_ParseLine, m_ParseIndexHead, m_ParseIndexActual - m_ParseIndexHead);
							m_FoundElement = SyntaxType.Comment;
							m_Found = true;
						}
						m_ParseState = ParseState.Search;
						break;	// ### ENDE Comment
	
					case ParseState.DigitOther:
					case ParseState.DigitOtherTrailing:
					case ParseState.AssignmentLeading:
					case ParseState.AssignmentTrailing:
					case ParseState.RangeLeading:
						m_ParseState = ParseState.Search;
						this.CompileError(MibCompilerResult.SyntaxError);
						break;
				}

				// ParseValue may have rewound the index into this line after a failed join; the
				// line is then kept and rescanned from that point.
				if ( m_ParseIndexActual >= m_ParseLine.Length )
				{
					m_ParseLine = null;
					m_ParseIndexHead = m_ParseIndexTail = m_ParseIndexActual = 0;
				}
				if ( m_Compiled == true ) return;
				if ( m_Found == true ) { this.LogCompileSyntax(); return; }
			}
			
			// End of input inside an unfinished string, quoted literal or operator is a syntax
			// error; in every case the element becomes EndOfFile.
			switch ( m_ParseState )
			{
				case ParseState.DigitOther:
				case ParseState.DigitOtherTrailing:
				case ParseState.String:
				case ParseState.StringLeading:
				case ParseState.AssignmentLeading:
				case ParseState.AssignmentTrailing:
				case ParseState.RangeLeading:
					m_ParseState = ParseState.Search;
					this.CompileError(MibCompilerResult.SyntaxError);
					break;
			}
			m_FoundElement = SyntaxType.EndOfFile;
		}

		/// <summary>
		/// Peeks at the pending token, lexing one only when none is pending; the token stays
		/// pending.
		/// </summary>
		private SyntaxType SyntaxUnitType()
		{
			if ( m_FoundElement == SyntaxType.Unknown ) this.ParseSyntaxElement();
			return m_FoundElement;
		}
			
		/// <summary>
		/// Discards the pending token so the next peek lexes a new one.
		/// </summary>
		private void SyntaxUnitTypeConsume()
		{
			m_FoundElement = SyntaxType.Unknown;
		}

		/// <summary>
		/// The typed getters share one rule: they lex if needed, then consume the pending token
		/// whether or not it has the wanted kind, returning null, __ or false on a mismatch. A
		/// caller that only wants to test the kind must peek with SyntaxUnitType first.
		/// </summary>
		private String SyntaxUnitTypeValue()
		{
			if ( m_FoundElement == SyntaxType.Unknown ) this.ParseSyntaxElement();
			if ( m_FoundElement != SyntaxType.Type )
			{
				m_FoundElement = SyntaxType.Unknown;
				return null;
			}
			m_FoundElement = SyntaxType.Unknown;
			return m_FoundString.ToString();
		}
			
		private String SyntaxUnitString()
		{
			if ( m_FoundElement == SyntaxType.Unknown ) this.ParseSyntaxElement();
			if ( m_FoundElement != SyntaxType.String )
			{
				m_FoundElement = SyntaxType.Unknown;
				return null;
			}
			m_FoundElement = SyntaxType.Unknown;
			return m_FoundString.ToString();
		}

		private Boolean SyntaxUnitBuildinType(out MibObjectType objectType)
		{
			if ( m_FoundElement == SyntaxType.Unknown ) this.ParseSyntaxElement();
			if ( m_FoundElement != SyntaxType.BuildinType )
			{
				m_FoundElement = SyntaxType.Unknown;
				objectType = MibObjectType.__;
				return false;
			}
			m_FoundElement = SyntaxType.Unknown;
			objectType = m_FoundBuildinType;
			return true;
		}

		private Keyword SyntaxUnitKeyword()
		{
			if ( m_FoundElement == SyntaxType.Unknown ) this.ParseSyntaxElement();
			if ( m_FoundElement != SyntaxType.Keyword )
			{
				m_FoundElement = SyntaxType.Unknown;
				return Keyword.__;
			}
			m_FoundElement = SyntaxType.Unknown;
			return m_FoundKeyword;
		}

		private String SyntaxUnitIdentifierValue()
		{
			if ( m_FoundElement == SyntaxType.Unknown ) this.ParseSyntaxElement();
			if ( m_FoundElement != SyntaxType.Identifier )
			{
				m_FoundElement = SyntaxType.Unknown;
				return null;
			}
			m_FoundElement = SyntaxType.Unknown;
			return m_FoundString.ToString();
		}

		/// <summary>
		/// Decimal text may carry a leading '-', which NumberStyles.Integer accepts; hex text is
		/// read as a 32-bit pattern, so "FFFFFFFF" gives -1. Binary literals, and text Int32.Parse
		/// rejects such as "4294967295", return false with value 0.
		/// </summary>
		private Boolean SyntaxUnitDigitValue(out Int32 value)
		{
			if ( m_FoundElement == SyntaxType.Unknown ) this.ParseSyntaxElement();
			value = 0;
			if ( m_FoundElement != SyntaxType.Digit )
			{
				m_FoundElement = SyntaxType.Unknown;
				return false;
			}
			m_FoundElement = SyntaxType.Unknown;
			try
			{
				if ( m_FoundDigitType == DigitType.Decimal )
				{
					value = Int32.Parse(m_FoundString.ToString(), System.Globalization.NumberStyles.Integer);
					return true;
				}
				else if ( m_FoundDigitType == DigitType.Hexadecimal )
				{
					value = Int32.Parse(m_FoundString.ToString(), System.Globalization.NumberStyles.HexNumber);
					return true;
				}
			}
			catch
			{
			}
			return false;
		}

		private Operator SyntaxUnitOperator()
		{
			if ( m_FoundElement == SyntaxType.Unknown ) this.ParseSyntaxElement();
			if ( m_FoundElement != SyntaxType.Operator )
			{
				m_FoundElement = SyntaxType.Unknown;
				return Operator.Unknown;
			}
			m_FoundElement = SyntaxType.Unknown;
			return m_FoundOperator;
		}

		/// <summary>
		/// Parses "Name DEFINITIONS ::= BEGIN" and then the module body until END. The module name
		/// must lex as a Type, that is capitalized and in neither table, and the module is created
		/// before the rest of the header is checked.
		/// </summary>
		private void CompileModule()
		{
			m_Compiled = false;
			m_CompileModule = null;

			String textValue = this.SyntaxUnitTypeValue();
			if ( textValue == null ) { this.CompileError(MibCompilerResult.SyntaxError); return; }
			m_CompileModule = m_File.CreateModule(textValue);

			if ( this.SyntaxUnitKeyword() != Keyword.DEFINITIONS )
			{
				this.CompileError(MibCompilerResult.SyntaxError); return;
			}
			if ( this.SyntaxUnitOperator() != Operator.Assignment )
			{
				this.CompileError(MibCompilerResult.SyntaxError); return;
			}
			if ( this.SyntaxUnitKeyword() != Keyword.BEGIN )
			{
				this.CompileError(MibCompilerResult.SyntaxError); return;
			}

			// Each branch consumes at least one token or stops compilation, so the loop always
			// moves forward.
			while ( m_Compiled == false )
			{
				switch ( this.SyntaxUnitType() )
				{
					case SyntaxType.Keyword:
						// The keyword is consumed here, so CompileImports starts at the first
						// imported name.
						switch ( this.SyntaxUnitKeyword() )
						{
							case Keyword.END:
								this.CompileSuccessful();
								break;
							case Keyword.IMPORTS:
								this.CompileImports();
								break;
							default:
								this.CompileError(MibCompilerResult.SyntaxError);
								break;
						}
						break;
					case SyntaxType.BuildinType:
					case SyntaxType.Type:
						this.CompileType();
						break;
					case SyntaxType.Identifier:
						this.CompileIdentifier();
						break;
					case SyntaxType.EndOfFile:
						this.CompileError(MibCompilerResult.UnexpectedEndOfFile);
						break;
					default:
						this.CompileError(MibCompilerResult.SyntaxError);
						break;
				}
			}
		}

		/// <summary>
		/// Checks "IMPORTS names FROM Module ... ;" without recording anything. comma is true after
		/// a name, so two names in a row without a comma fail with ExpectedComma, and FROM with its
		/// module name starts a new group. Example: "a, B FROM X c FROM Y;" passes, while "a b FROM
		/// X;" fails at b.
		/// </summary>
		private void CompileImports()
		{
			Boolean comma = false;

			while ( true )
			{
				switch ( this.SyntaxUnitType() )
				{
					case SyntaxType.EndOfFile:
						this.CompileError(MibCompilerResult.UnexpectedEndOfFile);
						return;
					case SyntaxType.BuildinType:
					case SyntaxType.Type:
					case SyntaxType.Identifier:
						if ( comma == true ) { this.CompileError(MibCompilerResult.ExpectedComma); return; }
						this.SyntaxUnitTypeConsume();
						comma = true;
						break;
					case SyntaxType.Keyword:
						comma = false;
						if ( this.SyntaxUnitKeyword() != Keyword.FROM )
						{
							this.CompileError(MibCompilerResult.SyntaxError); return;
						}
						// The source module name must lex as a Type; it is read and discarded.
						String textValue = this.SyntaxUnitTypeValue();
						if ( textValue == null ) { this.CompileError(MibCompilerResult.SyntaxError); return; }
						break;
					case SyntaxType.Operator:
						switch ( this.SyntaxUnitOperator() )
						{
							case Operator.Comma:
								comma = false;
								break;
							case Operator.Semicolon:
								return;
							default:
								this.CompileError(MibCompilerResult.ExpectedComma);
								return;
						}
						break;
					default:
						this.CompileError(MibCompilerResult.SyntaxError); return;
				}
			}
		}

		/// <summary>
		/// Handles "name Type ... ::= { parent n ... }" and creates one module object with that
		/// name, type and OID. Tokens before "::=", such as SYNTAX or DESCRIPTION clauses, are
		/// skipped unchecked; after it only '{', identifiers, numbers and '}' are allowed. Example:
		/// "mib-2 OBJECT IDENTIFIER ::= { mgmt 1 }" looks up mgmt, passes it to m_CompileOid.Set,
		/// adds 1, and creates the object at '}'.
		/// </summary>
		private void CompileIdentifier()
		{
			Boolean assignment = false;
			Boolean braceOpen = false;

			String textValue = this.SyntaxUnitIdentifierValue();
			if ( textValue == null ) { this.CompileError(MibCompilerResult.SyntaxError); return; }

			MibObjectType objectType;
			if ( this.SyntaxUnitBuildinType(out objectType) == false )
			{
				this.CompileError(MibCompilerResult.SyntaxError); return;
			}

			m_CompileOid.Clear();
			while ( true )
			{
				switch ( this.SyntaxUnitType() )
				{
					case SyntaxType.EndOfFile:
						this.CompileError(MibCompilerResult.UnexpectedEndOfFile);
						return;
					case SyntaxType.Identifier:
						if ( assignment == false ) { this.SyntaxUnitTypeConsume(); break; }
						String subValue = this.SyntaxUnitIdentifierValue();
						if ( subValue == null ) { this.CompileError(MibCompilerResult.SyntaxError); return; }
						// The parent name must be found by m_Mib.SearchObject at this point,
						// otherwise compilation stops with ObjectNotFound.
						MibObject subObject = m_File.m_Mib.SearchObject(subValue);
						if ( subObject == null ) { this.CompileError(MibCompilerResult.ObjectNotFound); return; }
						m_CompileOid.Set(subObject);
						break;
					case SyntaxType.Digit:
						if ( assignment == false ) { this.SyntaxUnitTypeConsume(); break; }
						Int32 digitValue;
						if ( this.SyntaxUnitDigitValue(out digitValue) == false )
						{
							// A number that Int32 parsing rejects, or a binary literal, is
							// reported as ObjectNotFound.
							this.CompileError(MibCompilerResult.ObjectNotFound);
							return;
						}
						m_CompileOid.Add(digitValue);
						break;
					case SyntaxType.Operator:
						switch ( this.SyntaxUnitOperator() )
						{
							case Operator.Assignment:
								if ( assignment == true ) { this.CompileError(MibCompilerResult.SyntaxError); return; }
								assignment = true;
								break;
							case Operator.BraceOpen:
								if ( assignment == false ) break;
								if ( braceOpen == true ) { this.CompileError(MibCompilerResult.SyntaxError); return; }
								braceOpen = true;
								break;
							case Operator.BraceClose:
								if ( assignment == false ) break;
								if ( braceOpen == false ) { this.CompileError(MibCompilerResult.SyntaxError); }
								if ( m_CompileModule != null )
								{
									MibObject newObject = m_CompileModule.CreateObject(textValue, objectType, m_CompileOid);
									this.LogCompileObject(m_CompileModule, newObject);
								}
								return;
							default:
								if ( assignment == true ) { this.CompileError(MibCompilerResult.SyntaxError); return; }
								break;
						}
						break;
					default:
						if ( assignment == true ) { this.CompileError(MibCompilerResult.SyntaxError); return; }
						this.SyntaxUnitTypeConsume();
						break;
				}
			}
		}

		/// <summary>
		/// Handles a definition that starts with a capitalized name: either "Name MACRO ::= BEGIN
		/// ... END", which is skipped, or "Name ::= type", which goes to CompileAsn1Type. The name
		/// itself is discarded.
		/// </summary>
		private void CompileType()
		{
			switch ( this.SyntaxUnitType() )
			{
				case SyntaxType.BuildinType:
				case SyntaxType.Type:
					this.SyntaxUnitTypeConsume();
					break;
				default:
					this.CompileError(MibCompilerResult.SyntaxError);
					return;
			}
			switch ( this.SyntaxUnitType() )
			{
				case SyntaxType.Keyword:
					// The peeked keyword is checked without consuming it; CompileMacro reads MACRO
					// again as its first token.
					switch ( m_FoundKeyword )
					{
						case Keyword.MACRO:
							this.CompileMacro();
							break;
						default:
							this.CompileError(MibCompilerResult.SyntaxError);
							break;
					}
					break;
				case SyntaxType.Operator:
					if ( this.SyntaxUnitOperator() != Operator.Assignment )
					{
						this.CompileError(MibCompilerResult.SyntaxError);
						return;
					}
					this.CompileAsn1Type();
					break;
				default:
					this.CompileError(MibCompilerResult.SyntaxError);
					break;
			}
		}
		
		/// <summary>
		/// Skips every token of the macro body up to the first END keyword without interpreting it.
		/// </summary>
		private void CompileMacro()
		{
			if ( this.SyntaxUnitKeyword() != Keyword.MACRO )
			{
				this.CompileError(MibCompilerResult.SyntaxError);
				return;
			}
			if ( this.SyntaxUnitOperator() != Operator.Assignment )
			{
				this.CompileError(MibCompilerResult.SyntaxError);
				return;
			}
			if ( this.SyntaxUnitKeyword() != Keyword.BEGIN )
			{
				this.CompileError(MibCompilerResult.SyntaxError);
				return;
			}
			while ( m_Compiled == false )
			{
				switch ( this.SyntaxUnitType() )
				{
					case SyntaxType.Keyword:
						if ( this.SyntaxUnitKeyword() == Keyword.END ) return;
						break;
					case SyntaxType.EndOfFile:
						this.CompileError(MibCompilerResult.UnexpectedEndOfFile);
						return;
					default:
						this.SyntaxUnitTypeConsume();
						break;
				}
			}
		}

		/// <summary>
		/// Accepts an optional "[...]" tag, an optional EXPLICIT or IMPLICIT, then a required
		/// built-in type whose trailing part is skipped by the matching helper. Only CHOICE,
		/// SEQUENCE, INTEGER, OCTET STRING, TEXTUAL-CONVENTION and OBJECT IDENTIFIER are accepted;
		/// any other type, SEQUENCE OF included, is a syntax error.
		/// </summary>
		private void CompileAsn1Type()
		{
			if ( this.SyntaxUnitType() == SyntaxType.Operator )
			{
				// A leading operator other than '[' is an error; the bracket itself is consumed by
				// CompileParagraphInBracket.
				if ( m_FoundOperator != Operator.BracketOpen )
				{
					this.CompileError(MibCompilerResult.SyntaxError);
					return;
				}
				this.CompileParagraphInBracket();
			}
			if ( this.SyntaxUnitType() == SyntaxType.Keyword )
			{
				switch ( this.SyntaxUnitKeyword() )
				{
					case Keyword.EXPLICIT:
					case Keyword.IMPLICIT:
						break;
					default:
						this.CompileError(MibCompilerResult.SyntaxError);
						return;
				}
			}
			MibObjectType objectType;
			if ( this.SyntaxUnitBuildinType(out objectType) == false )
			{
				this.CompileError(MibCompilerResult.SyntaxError);
				return;
			}
			switch ( objectType )
			{
				case MibObjectType.CHOICE:
				case MibObjectType.SEQUENCE:
					this.CompileParagraphInBraces();
					break;
				case MibObjectType.INTEGER:
				case MibObjectType.OCTET__STRING:
					this.CompileAsn1TypeSpecs();
					break;
				case MibObjectType.TEXTUAL_CONVENTION:
					this.CompileTextualConvention();
					break;
				case MibObjectType.OBJECT__IDENTIFIER:
					break;
				case MibObjectType.SEQUENCE__OF:
				default:
					this.CompileError(MibCompilerResult.SyntaxError);
					break;
			}
		}

		/// <summary>
		/// Skips an optional constraint in parentheses or a list in braces after INTEGER, OCTET
		/// STRING or a SYNTAX type. Other tokens are only peeked and stay pending for the caller.
		/// </summary>
		private void CompileAsn1TypeSpecs()
		{
			switch ( this.SyntaxUnitType() )
			{
				case SyntaxType.Operator:
					switch ( m_FoundOperator )
					{
						case Operator.ParenthesisOpen:
							this.CompileParagraphInParenthesis();
							break;
						case Operator.BraceOpen:
							this.CompileParagraphInBraces();
							break;
						default:
							this.CompileError(MibCompilerResult.SyntaxError);
							break;
					}
					break;
				case SyntaxType.Type:
					break;
				case SyntaxType.Identifier:
					break;
			}
		}

		/// <summary>
		/// Walks the clauses of a TEXTUAL-CONVENTION: each clause keyword is peeked, consumed, and
		/// its value read and discarded. The first token that is not a keyword ends the convention
		/// and stays pending, and END is also left pending so CompileModule can finish the module
		/// with it.
		/// </summary>
		private void CompileTextualConvention()
		{
			while ( m_Compiled == false )
			{
				switch ( this.SyntaxUnitType() )
				{
					case SyntaxType.Keyword:
						switch ( m_FoundKeyword)
						{
							case Keyword.DISPLAY_HINT:
								this.SyntaxUnitTypeConsume();
								this.SyntaxUnitString();
								break;
							case Keyword.STATUS:
								this.SyntaxUnitTypeConsume();
								String textValue = this.SyntaxUnitIdentifierValue();
								if ( textValue == null ) { this.CompileError(MibCompilerResult.SyntaxError); return; }
								break;
							case Keyword.DESCRIPTION:
								this.SyntaxUnitTypeConsume();
								this.SyntaxUnitString();
								break;
							case Keyword.REFERENCE:
								this.SyntaxUnitTypeConsume();
								this.SyntaxUnitString();
								break;
							case Keyword.SYNTAX:
								this.SyntaxUnitTypeConsume();
								// The SYNTAX type may be built-in or named and may be followed by
								// a constraint such as "(SIZE (0..255))".
								switch ( this.SyntaxUnitType() )
								{
									case SyntaxType.BuildinType:
										MibObjectType buildinKeyword;
										this.SyntaxUnitBuildinType(out buildinKeyword);
										break;
									case SyntaxType.Type:
										this.SyntaxUnitTypeValue();
										break;
									default:
										this.CompileError(MibCompilerResult.SyntaxError);
										return;
								}
								this.CompileAsn1TypeSpecs();
								break;
							case Keyword.END:
								return;
							default:
								this.CompileError(MibCompilerResult.SyntaxError);
								break;
						}
						break;
					case SyntaxType.BuildinType:
					case SyntaxType.Type:
					case SyntaxType.Identifier:
					default:
						return;
				}
			}
		}

		/// <summary>
		/// Skips a tag such as "[APPLICATION 1]": only keywords and numbers may appear before the
		/// ']', which is consumed. An operator other than ']', or any other token, ends compilation
		/// with an error.
		/// </summary>
		private void CompileParagraphInBracket()
		{
			if ( this.SyntaxUnitOperator() != Operator.BracketOpen )
			{
				this.CompileError(MibCompilerResult.SyntaxError); return;
			}
			while ( m_Compiled == false )
			{
				switch ( this.SyntaxUnitType() )
				{
					case SyntaxType.EndOfFile:
						this.CompileError(MibCompilerResult.UnexpectedEndOfFile);
						return;
					case SyntaxType.Operator:
						switch ( m_FoundOperator )
						{
							case Operator.BracketClose:
								this.SyntaxUnitTypeConsume();
								return;
							default:
								this.CompileError(MibCompilerResult.SyntaxError);
								break;
						}
						break;
					case SyntaxType.Digit:
						this.SyntaxUnitTypeConsume();
						break;
					case SyntaxType.Keyword:
						this.SyntaxUnitTypeConsume();
						break;
					default:
						this.CompileError(MibCompilerResult.UnexpectedEndOfFile);
						break;
				}
			}
		}

		/// <summary>
		/// Skips a brace block, recursing on nested braces so the matching '}' ends it. Every token
		/// inside is consumed unchecked except "::=", which is an error. The opening brace is
		/// consumed here, which is why callers only peek at it.
		/// </summary>
		private void CompileParagraphInBraces()
		{
			if ( this.SyntaxUnitOperator() != Operator.BraceOpen )
			{
				this.CompileError(MibCompilerResult.SyntaxError); return;
			}
			while ( m_Compiled == false )
			{
				switch ( this.SyntaxUnitType() )
				{
					case SyntaxType.EndOfFile:
						this.CompileError(MibCompilerResult.UnexpectedEndOfFile);
						return;
					case SyntaxType.Operator:
						switch ( m_FoundOperator )
						{
							case Operator.Assignment:
								this.CompileError(MibCompilerResult.SyntaxError);
								return;
							case Operator.BraceOpen:
								this.CompileParagraphInBraces();
								break;
							case Operator.BraceClose:
								this.SyntaxUnitTypeConsume();
								return;
							default:
								this.SyntaxUnitTypeConsume();
								break;
						}
						break;
					default:
						this.SyntaxUnitTypeConsume();
						break;
				}
			}
		}

		/// <summary>
		/// Skips a constraint, recursing on nested parentheses. Example "(SIZE (0..255))": the
		/// outer '(' is consumed and SIZE accepted, the inner call consumes '(', 0, "..", 255 and
		/// ')', and the outer ')' ends it. Only numbers, "..", '|', SIZE and parentheses are
		/// allowed.
		/// </summary>
		private void CompileParagraphInParenthesis()
		{
			if ( this.SyntaxUnitOperator() != Operator.ParenthesisOpen )
			{
				this.CompileError(MibCompilerResult.SyntaxError); return;
			}
			while ( m_Compiled == false )
			{
				switch ( this.SyntaxUnitType() )
				{
					case SyntaxType.EndOfFile:
						this.CompileError(MibCompilerResult.UnexpectedEndOfFile);
						return;
					case SyntaxType.Operator:
						switch ( m_FoundOperator )
						{
							case Operator.ParenthesisOpen:
								this.CompileParagraphInParenthesis();
								break;
							case Operator.ParenthesisClose:
								this.SyntaxUnitTypeConsume();
								return;
							case Operator.Range:
							case Operator.Or:
								this.SyntaxUnitTypeConsume();
								break;
							default:
								this.CompileError(MibCompilerResult.SyntaxError);
								return;
						}
						break;
					case SyntaxType.Digit:
						this.SyntaxUnitTypeConsume();
						break;
					case SyntaxType.Keyword:
						switch ( this.SyntaxUnitKeyword() )
						{
							// SIZE has already been consumed by SyntaxUnitKeyword, so nothing more
							// is needed.
							case Keyword.SIZE:
								break;
							default:
								this.CompileError(MibCompilerResult.SyntaxError);
								return;
						}
						break;
					default:
						this.CompileError(MibCompilerResult.SyntaxError);
						return;
				}
			}
		}

		/// <summary>
		/// Lexer states kept between ParseSyntaxElement calls; the Leading and Trailing states
		/// track the characters of multi-character tokens such as "--", "::=" and "..", and of
		/// strings continued on later lines.
		/// </summary>
		private enum ParseState
		{
			Search,
			Value,
			ValueSpacing,
			ValueHyphenTrailing,
			Digit,
			DigitOther,
			DigitOtherTrailing,
			String,
			StringLeading,
			CommentLeading,
			Comment,
			CommentTrailing,
			AssignmentLeading,
			AssignmentTrailing,
			RangeLeading
		}

		/// <summary>
		/// Token kinds; Unknown also marks that no token is pending in the lookahead.
		/// </summary>
		private enum SyntaxType
		{
			Unknown,
			Keyword,
			BuildinType,
			Type,
			Identifier,
			Digit,
			String,
			Comment,
			Operator,
			EndOfFile
		}

		/// <summary>
		/// Radix of a number token: decimal from plain digits, binary and hexadecimal from '...'B
		/// and '...'H literals.
		/// </summary>
		private enum DigitType
		{
			Binary,
			Decimal,
			Hexadecimal
		}

		private enum Operator
		{
			Unknown,
			ParenthesisOpen,
			ParenthesisClose,
			BraceOpen,
			BraceClose,
			BracketOpen,
			BracketClose,
			Assignment,
			Range,
			Or,
			Comma,
			Semicolon
		}

		/// <summary>
		/// Keyword texts are the member names with '_' written as '-'; the last member __ stands
		/// for "no keyword".
		/// </summary>
		private enum Keyword
		{
			ABSENT,
			ACCESS,
			ANY,
			APPLICATION,
			AUGMENTS,
			BEGIN,
			BIT,
			BITS,
			BY,
			COMPONENT,
			COMPONENTS,
			DEFAULT,
			DEFINED,
			DEFINITIONS,
			DEFVAL,
			DESCRIPTION,
			DISPLAY_HINT,
			END,
			ENUMERATED,
			ENTERPRISE,
			EXPLICIT,
			EXPORTS,
			EXTERNAL,
			FALSE,
			FROM,
			GROUP,
			IMPLICIT,
			IMPLIED,
			IMPORTS,
			INCLUDES,
			INDEX,
			LAST_UPDATED,
			MACRO,
			MAX,
			MAX_ACCESS,
			MIN,
			MIN_ACCESS,
			MINUS_INFINITY,
			MODULE,
			NOTIFICATIONS,
			NULL,
			OBJECTS,
			OPTIONAL,
			ORGANIZATION,
			PLUS_INFINITY,
			PRESENT,
			PRIVATE,
			REFERENCE,
			REVISION,
			SIZE,
			STATUS,
			SUPPORTS,
			SYNTAX,
			TAGS,
			TRUE,
			UNITS,
			UNIVERSAL,
			VARIABLWES,
			VARIATION,
			WITH,
			__
		}
	}
}
