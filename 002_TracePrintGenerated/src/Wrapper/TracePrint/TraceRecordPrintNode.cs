using System;
using System.Collections.Generic;
using System.Text;

namespace Wrapper.TracePrint
{
	/// <summary>
	/// One line of a printed record and the lines below it. The line reads Head, then Contents,
	/// then the attributes in angle brackets; child lines are indented one step per level. Members
	/// print as "Name:value" and bracketed contents follow their head at once, as the trace
	/// analyzers read them ("CP_IE_CR(CR:1a)", "CCR_IE_ADR(Tid:5, Handle:3, Dest:PORT[2])").
	/// </summary>
	public class TraceRecordPrintNode
	{
		public static string Indent = "  ";

		public StringBuilder Head = new StringBuilder();
		public StringBuilder Contents = new StringBuilder();
		public List<TraceRecordPrintNode> Nodes;
		public List<string> Attributes;
		private TraceRecordPrintNode m_Parent;

		public TraceRecordPrintNode(TraceRecordPrintNode Parent)
		{
			m_Parent = Parent;
		}

		public TraceRecordPrintNode Parent
		{
			get { return m_Parent; }
		}

		public TraceRecordPrintNode AddNode()
		{
			if (Nodes == null)
				Nodes = new List<TraceRecordPrintNode>();
			TraceRecordPrintNode N = new TraceRecordPrintNode(this);
			Nodes.Add(N);
			return N;
		}

		public TraceRecordPrintNode AddNode(string Text)
		{
			TraceRecordPrintNode N = AddNode();
			N.Contents.Append(Text);
			return N;
		}

		public void AddNodeRange(IEnumerable<string> Lines)
		{
			foreach (string L in Lines)
				AddNode(L);
		}

		/// <summary>
		/// Each attribute is kept once.
		/// </summary>
		public void AddAtribute(string Attribute)
		{
			if (Attributes == null)
				Attributes = new List<string>();
			if (!Attributes.Contains(Attribute))
				Attributes.Add(Attribute);
		}

		/// <summary>
		/// Line 0 is this node, line n its n-th child; missing children are added empty.
		/// </summary>
		public TraceRecordPrintNode this[int Line]
		{
			get
			{
				if (Line <= 0)
					return this;
				while (Nodes == null || Nodes.Count < Line)
					AddNode();
				return Nodes[Line - 1];
			}
		}

		public void AppendContentsComma()
		{
			if (Contents.Length == 0)
				return;
			char Last = Contents[Contents.Length - 1];
			if (Last != '(' && Last != '{' && Last != '[' && Last != ' ')
				Contents.Append(", ");
		}

		public void AppendContentsOpenBracket()
		{
			Contents.Append("(");
		}

		public void AppendContentsCloseBracket()
		{
			Contents.Append(")");
		}

		/// <summary>
		/// Starts a member with its name ("Name:" or "Name[2]:"); a null member or one without a
		/// name starts with nothing.
		/// </summary>
		public void OpenMember(TraceRecordPrinter Printer, TraceRecordElementBaseType Member)
		{
			if (Member == null || string.IsNullOrEmpty(Member.Name))
				return;
			Contents.Append(Member.Name);
			if (Member.ArrayIndex >= 0)
				Contents.AppendFormat("[{0}]", Member.ArrayIndex);
			Contents.Append(':');
		}

		public void CloseMember()
		{
		}

		public void OpenIndex(TraceRecordPrinter Printer)
		{
		}

		public TraceRecordPrintNode AddIndexNode(int Index)
		{
			TraceRecordPrintNode N = AddNode();
			N.Head.AppendFormat("[{0}] ", Index);
			return N;
		}

		public void CloseIndex()
		{
		}

		public string Line
		{
			get
			{
				StringBuilder S = new StringBuilder();
				S.Append(Head.ToString());
				if (S.Length > 0 && Contents.Length > 0 && S[S.Length - 1] != ' ' && Contents[0] != '(')
					S.Append(' ');
				S.Append(Contents.ToString());
				if (Attributes != null && Attributes.Count > 0)
					S.Append(" <").Append(string.Join(", ", Attributes.ToArray())).Append('>');
				return S.ToString();
			}
		}

		private void AddLines(List<string> Lines, string Prefix)
		{
			Lines.Add(Prefix + Line);
			if (Nodes != null)
			{
				foreach (TraceRecordPrintNode N in Nodes)
					N.AddLines(Lines, Prefix + Indent);
			}
		}

		public string[] ToArray()
		{
			List<string> Lines = new List<string>();
			AddLines(Lines, string.Empty);
			return Lines.ToArray();
		}
	}

	/// <summary>
	/// Hex dump of binary data, Row bytes a line with their characters after them. Data longer
	/// than Head + Tail bytes shows only its first Head and last Tail bytes, with a line telling
	/// how many were left out.
	/// </summary>
	public class TracePrintDump
	{
		private TraceRecordPrinter m_Printer;
		public int Head;
		public int Tail;
		public int Row;

		public TracePrintDump(TraceRecordPrinter Printer)
			: this(Printer, 100, 100, 16)
		{
		}

		public TracePrintDump(TraceRecordPrinter Printer, int head, int tail, int row)
		{
			m_Printer = Printer;
			Head = head;
			Tail = tail;
			Row = row > 0 ? row : 16;
		}

		private void DumpRange(List<string> Lines, byte[] Data, int From, int To)
		{
			for (int Pos = From; Pos < To; Pos += Row)
			{
				StringBuilder Hex = new StringBuilder();
				StringBuilder Chr = new StringBuilder();
				for (int i = 0; i < Row; i++)
				{
					if (Pos + i < To)
					{
						byte B = Data[Pos + i];
						Hex.AppendFormat("{0:x2} ", B);
						Chr.Append(B >= 0x20 && B < 0x7f ? (char)B : '.');
					}
					else
						Hex.Append("   ");
				}
				Lines.Add(string.Format("{0:x4}: {1} {2}", Pos, Hex, Chr));
			}
		}

		public string[] Dump(byte[] Data)
		{
			List<string> Lines = new List<string>();
			if (Data == null)
				return Lines.ToArray();
			if (Data.Length <= Head + Tail)
			{
				DumpRange(Lines, Data, 0, Data.Length);
			}
			else
			{
				DumpRange(Lines, Data, 0, Head);
				Lines.Add(string.Format("... {0} bytes ...", Data.Length - Head - Tail));
				DumpRange(Lines, Data, Data.Length - Tail, Data.Length);
			}
			return Lines.ToArray();
		}
	}
}
