using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Wrapper.TracePrint;

namespace Wrapper
{
	/// <summary>
	/// One trace record as the analyzers read it: its printed text, the message head
	/// ("Msg ( From -> To ) : NAME") and its IEs, each as "NAME(value, value)" with its values
	/// printed one by one. Begin takes the record; SetElement chooses the IE that the *OfElement
	/// methods read.
	/// </summary>
	internal class TraceAnalyzerRecord
	{
		private class IE
		{
			public string m_Name;
			public string m_Text;
			public List<string> m_Values = new List<string>();
		}

		private static readonly Regex m_Head = new Regex(@"^Msg \( (.*?) -> (.*?) \) : (\S+)");

		private TraceRecord m_Rec;
		private string m_Text = "";
		private string m_HeadLine = "";
		private List<IE> m_Ies = new List<IE>();
		private IE m_Element;

		public void Begin(TraceRecord Rec)
		{
			m_Rec = Rec;
			m_Ies.Clear();
			m_Element = null;
			TraceRecordPrinter Printer = Rec.Reader.Main.Printer;
			Rec.LockParser();
			try
			{
				string[] Lines = Rec.GetLines(Printer);
				for (int i = 0; i < Lines.Length; i++)
					Lines[i] = Lines[i].Trim();
				m_HeadLine = Lines.Length > 0 ? Lines[0] : "";
				m_Text = string.Join("\n", Lines);
				AddIes(Printer, Rec.Parser.Elements);
			}
			finally
			{
				Rec.UnlockParser();
			}
		}

		private void AddIes(TraceRecordPrinter Printer, List<TraceRecordElementBase> Elements)
		{
			if (Elements == null)
				return;
			foreach (TraceRecordElementBase E in Elements)
			{
				TraceRecordElementIE Ie = E as TraceRecordElementIE;
				if (Ie == null)
					continue;
				IE I = new IE();
				I.m_Name = Ie.IEId.ToString();
				List<TraceRecordElementBase> Nested = new List<TraceRecordElementBase>();
				for (int i = 2; i < Ie.Elements.Count; i++)
				{
					if (Ie.Elements[i] is TraceRecordElementIE)
						Nested.Add(Ie.Elements[i]);
					else if (Ie.Elements[i] is TraceRecordElementBaseType)
						I.m_Values.Add(Printer.FormatConstructedTypeFirstLine((TraceRecordElementBaseType)Ie.Elements[i]));
				}
				I.m_Text = I.m_Name + "(" + string.Join(", ", I.m_Values.ToArray()) + ")";
				m_Ies.Add(I);
				AddIes(Printer, Nested);
			}
		}

		public uint GetTime()
		{
			return m_Rec.Time;
		}

		/// <summary>
		/// True when the record is the message of this name.
		/// </summary>
		public bool IsMessage(string Name)
		{
			Match M = m_Head.Match(m_HeadLine);
			return M.Success && M.Groups[3].Value == Name;
		}

		/// <summary>
		/// The source of the message (From) and its destination (returned); null when the record
		/// is no message.
		/// </summary>
		public string ParseMessage(out string From)
		{
			Match M = m_Head.Match(m_HeadLine);
			From = M.Success ? M.Groups[1].Value : null;
			return M.Success ? M.Groups[2].Value : null;
		}

		public int IndexOf(string Str, int Start)
		{
			return m_Text.IndexOf(Str, Start, StringComparison.Ordinal);
		}

		/// <summary>
		/// The number printed right after Pattern anywhere in the record. A pattern "IE(Member:"
		/// also finds the IE when it holds a plain value, printed without member names
		/// ("CP_IE_CR(26)"): the value is that member.
		/// </summary>
		public int? GetNumOf(string Pattern, bool Hex)
		{
			int? Num = GetNum(m_Text, Pattern, Hex);
			int Open = Pattern.IndexOf('(');
			if (Num != null || Open <= 0)
				return Num;
			foreach (IE I in m_Ies)
				if (I.m_Name == Pattern.Substring(0, Open))
					return PlainValue(I, Pattern.Substring(Open + 1), Hex);
			return null;
		}

		private int? PlainValue(IE I, string Member, bool Hex)
		{
			if (I.m_Values.Count == 0 || I.m_Values[0].Contains(":"))
				return null;
			return Member.Length == 0 || Member.EndsWith(":") ? GetNum(I.m_Values[0], "", Hex) : null;
		}

		/// <summary>
		/// Chooses the first IE of this name; returns how many the record has.
		/// </summary>
		public int SetElement(string Name)
		{
			m_Element = null;
			int Count = 0;
			foreach (IE I in m_Ies)
			{
				if (I.m_Name != Name)
					continue;
				if (m_Element == null)
					m_Element = I;
				Count++;
			}
			return Count;
		}

		public int? GetNumOfElement(string Pattern, bool Hex)
		{
			if (m_Element == null)
				return null;
			int? Num = GetNum(m_Element.m_Text, Pattern, Hex);
			return Num != null ? Num : PlainValue(m_Element, Pattern, Hex);
		}

		/// <summary>
		/// The value printed after Pattern in the chosen IE, up to the next member (", ") or the
		/// end of the bracket it stands in: "Dest:" in "CCR_IE_ADR(Tid:5, Dest:PORT[2])" gives
		/// "PORT[2]".
		/// </summary>
		public string GetStrOfElement(string Pattern)
		{
			if (m_Element == null)
				return null;
			string Text = m_Element.m_Text;
			int Start = Text.IndexOf(Pattern, StringComparison.Ordinal);
			if (Start < 0)
				return null;
			Start += Pattern.Length;
			int Depth = 0;
			int End = Start;
			for (; End < Text.Length; End++)
			{
				char C = Text[End];
				if (C == '(' || C == '[')
					Depth++;
				else if (C == ')' || C == ']')
				{
					if (Depth == 0)
						break;
					Depth--;
				}
				else if (Depth == 0 && C == ',' && End + 1 < Text.Length && Text[End + 1] == ' ')
					break;
			}
			return Text.Substring(Start, End - Start);
		}

		/// <summary>
		/// The text of the chosen IE after the first StartStr up to the next End (or to its end);
		/// null when StartStr is not there.
		/// </summary>
		public string GetStrOfElement(string StartStr, char End)
		{
			if (m_Element == null)
				return null;
			string Text = m_Element.m_Text;
			int Start = Text.IndexOf(StartStr, StringComparison.Ordinal);
			if (Start < 0)
				return null;
			Start += StartStr.Length;
			int Stop = Text.IndexOf(End, Start);
			if (Stop < 0)
				Stop = Text.Length;
			return Text.Substring(Start, Stop - Start);
		}

		public string GetStrOfElement(char StartChar, char End)
		{
			return GetStrOfElement(StartChar.ToString(), End);
		}

		/// <summary>
		/// The values of the chosen IE, each as printed ("ROUTER[3]", "Dest:BUNDLE[2], Par:1").
		/// </summary>
		public string[] GetStrsOfElement()
		{
			return m_Element == null ? new string[0] : m_Element.m_Values.ToArray();
		}

		/// <summary>
		/// A destination as CC_S_DEST prints it, "TYPE[Id]", maybe after a member name ("Dest:"):
		/// gives the type and the numeric id (null when the id is no number, e.g. a service name).
		/// Null when Str holds no destination.
		/// </summary>
		public string ParseDest(string Str, out int? Id)
		{
			string Name;
			string Type = ParseDest(Str, out Name);
			int V;
			Id = Type != null && int.TryParse(Name, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out V) ? V : (int?)null;
			return Type;
		}

		/// <summary>
		/// As ParseDest, with the text in the brackets as it stands ("SERVICE[CALL_PICKUP]" gives
		/// "SERVICE" and "CALL_PICKUP").
		/// </summary>
		public string ParseDest(string Str, out string Name)
		{
			Name = null;
			if (Str == null)
				return null;
			int Open = Str.IndexOf('[');
			if (Open <= 0)
				return null;
			int Close = Str.IndexOf(']', Open);
			if (Close < 0)
				return null;
			int TypeStart = Open;
			while (TypeStart > 0 && (char.IsLetterOrDigit(Str[TypeStart - 1]) || Str[TypeStart - 1] == '_'))
				TypeStart--;
			if (TypeStart == Open)
				return null;
			Name = Str.Substring(Open + 1, Close - Open - 1);
			return Str.Substring(TypeStart, Open - TypeStart);
		}

		/// <summary>
		/// A destination with its parameter, "Dest:BUNDLE[2], Par:1": the type, the id text and
		/// the number after ParPattern.
		/// </summary>
		public string ParseDestEx(string Str, string ParPattern, out string Name, out int? Par)
		{
			string Type = ParseDest(Str, out Name);
			Par = Str == null ? null : GetNum(Str, ParPattern, true);
			return Type;
		}

		/// <summary>
		/// Reads the number after Pattern (spaces skipped): decimal, or hex when printed with
		/// "0x" (as the printer writes numbers in hex mode). Hex tells that the value is a kernel
		/// value (CR, TID, handle) that may print either way. Null when Pattern or the number is
		/// missing.
		/// </summary>
		private int? GetNum(string Text, string Pattern, bool Hex)
		{
			int Pos = Text.IndexOf(Pattern, StringComparison.Ordinal);
			if (Pos < 0)
				return null;
			Pos += Pattern.Length;
			while (Pos < Text.Length && Text[Pos] == ' ')
				Pos++;
			bool Prefix = string.CompareOrdinal(Text, Pos, "0x", 0, 2) == 0;
			bool ReadHex = Prefix;
			if (Prefix)
				Pos += 2;
			int End = Pos;
			if (!ReadHex && End < Text.Length && Text[End] == '-')
				End++;
			while (End < Text.Length && (ReadHex ? Uri.IsHexDigit(Text[End]) : char.IsDigit(Text[End])))
				End++;
			long V;
			string Num = Text.Substring(Pos, End - Pos);
			if (ReadHex ? long.TryParse(Num, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out V)
				: long.TryParse(Num, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out V))
				return (int)V;
			return null;
		}
	}
}
