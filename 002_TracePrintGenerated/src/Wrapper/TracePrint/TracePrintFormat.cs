using System;
using System.Collections.Generic;
using CommonUtils.DefsGen;

namespace Wrapper.TracePrint
{
	/// <summary>
	/// A composite format string with the member paths that fill its placeholders, and the line of
	/// the printed type it goes to. Line -1 means no own line; -2 means the member is not printed.
	/// </summary>
	public class TracePrintFormatInfo
	{
		public string Format;
		public string[] Args;
		public int Line;

		private TracePrintFormatInfo(string a_Format, string[] a_Args, int a_Line)
		{
			Format = a_Format;
			Args = a_Args;
			Line = a_Line;
		}

		public static TracePrintFormatInfo Create(string Format, string Args)
		{
			return Create(Format, Args, -1);
		}

		/// <summary>
		/// Returns null when nothing is given: no format, no arguments and no line. Arguments are a
		/// comma separated list of member paths, e.g. "LocalId[-1].,Action[-1]."; an empty list
		/// counts as none.
		/// </summary>
		public static TracePrintFormatInfo Create(string Format, string Args, int Line)
		{
			string[] A = null;
			if (!string.IsNullOrEmpty(Args))
			{
				A = Args.Split(',');
				for (int i = 0; i < A.Length; i++)
					A[i] = A[i].Trim();
			}
			if (Format == null && A == null && Line == -1)
				return null;
			return new TracePrintFormatInfo(Format, A, Line);
		}
	}

	/// <summary>
	/// Print settings of one structure, union alternative or typedef: the layout mode, one format
	/// and top attribute format per member (by member position), and the numbered trace lines used
	/// in LineFormat mode.
	/// </summary>
	public class ConstructedTypeTraceFormatInfo
	{
		public TracePrintTypeFormatMode FormatMode;
		public SortedList<int, TracePrintFormatInfo> LinesFormatInfo = new SortedList<int, TracePrintFormatInfo>();
		private List<TracePrintFormatInfo> MemberFormats = new List<TracePrintFormatInfo>();
		private List<TracePrintFormatInfo> MemberTopAttrFormats = new List<TracePrintFormatInfo>();

		/// <summary>
		/// A second line with the same number replaces the first.
		/// </summary>
		public void AddLineFormatInfo(TracePrintFormatInfo FI)
		{
			LinesFormatInfo[FI.Line] = FI;
		}

		public void AddMemberFormatInfo(TracePrintFormatInfo Fmt, TracePrintFormatInfo TopAttrFmt)
		{
			MemberFormats.Add(Fmt);
			MemberTopAttrFormats.Add(TopAttrFmt);
		}

		/// <summary>
		/// Null for a member beyond the known ones (for example the entries of an open array).
		/// </summary>
		public TracePrintFormatInfo GetMemberTraceFmtInfo(int i)
		{
			return i < MemberFormats.Count ? MemberFormats[i] : null;
		}

		public TracePrintFormatInfo GetMemberTopAttrFmtInfo(int i)
		{
			return i < MemberTopAttrFormats.Count ? MemberTopAttrFormats[i] : null;
		}
	}

	/// <summary>
	/// A member path of a constructed type whose value is logged under a trace address.
	/// </summary>
	public class ConstructedTypeTraceAddressDescriptor
	{
		public TracePrintGenerated.KerDefinesTraceAddresses Addr;
		public string Field;

		public ConstructedTypeTraceAddressDescriptor(TracePrintGenerated.KerDefinesTraceAddresses a_Addr, string a_Field)
		{
			Addr = a_Addr;
			Field = a_Field;
		}
	}

	/// <summary>
	/// Hands the descriptors to the module registrars, which replace default formatters by name.
	/// Names that match no trace id, IE or type of this build are skipped.
	/// </summary>
	public class TracePrintRegistrar
	{
		private TraceDescriptors m_Descs;

		public TracePrintRegistrar(TraceDescriptors Descs)
		{
			m_Descs = Descs;
		}

		/// <summary>
		/// Calls every ITracePrintRegistrar of this assembly, in type name order.
		/// </summary>
		public void RegisterAll()
		{
			List<Type> Types = new List<Type>();
			foreach (Type T in typeof(TracePrintRegistrar).Assembly.GetTypes())
			{
				if (!T.IsAbstract && !T.IsInterface && typeof(ITracePrintRegistrar).IsAssignableFrom(T))
					Types.Add(T);
			}
			Types.Sort((a, b) => string.CompareOrdinal(a.FullName, b.FullName));
			foreach (Type T in Types)
			{
				ITracePrintRegistrar R = (ITracePrintRegistrar)Activator.CreateInstance(T, true);
				R.Registrar(this);
			}
		}

		public bool RegisterTraceIdFormater(string Name, FormatRecordDelegate Formater)
		{
			TracePrintGenerated.KerDefinesTraceIds Id;
			if (!Enum.TryParse(Name, out Id))
				return false;
			TraceIdDescriptor D = m_Descs[Id];
			if (D == TraceIdDescriptor.UnknownId)
				return false;
			D.Formater = Formater;
			return true;
		}

		public bool RegisterIEFormater(string Name, FormatIEDelegate Formater)
		{
			TracePrintGenerated.KerDefinesIEs Id;
			if (!Enum.TryParse(Name, out Id))
				return false;
			try
			{
				m_Descs[Id].Format = Formater;
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		public bool RegisterTypeFormater(string Name, FormaterTypeDelegate Formater)
		{
			TracePrintGenerated.KerDefinesGeneratedTypes Id;
			if (!Enum.TryParse(Name, out Id))
				return false;
			try
			{
				m_Descs[Id].Formater = Formater;
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}
	}
}
