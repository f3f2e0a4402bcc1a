using System;
using System.Collections.Generic;
using System.Text;
using CommonUtils.DefsGen;

namespace Wrapper.TracePrint
{
	/// <summary>
	/// One type of the traced system, taken from its generated descriptor, with the formatter that
	/// prints it. Registrars may replace Formater.
	/// </summary>
	public class BaseTypeDescriptor
	{
		public TracePrintGenerated.KerDefinesGeneratedTypes Id;
		public TypeContents Contents;
		public int ExplicitWidth;
		public int ImplicitWidth;
		public int OrdinalWidth;
		public bool Signed;
		public bool ContainsPointer;
		public TracePrintGenerated.KerDefinesGeneratedTypes PointerBaseId;
		public TracePrintFormatInfo FormatInfo;
		public TracePrintFormatInfo TopAttrFormatInfo;
		public FormaterTypeDelegate Formater;

		public BaseTypeDescriptor(TracePrintGenerated.BaseTypeGeneratedDescriptor GD)
		{
			Id = GD.Id;
			Contents = GD.Contents;
			ExplicitWidth = GD.ExplicitWidth;
			ImplicitWidth = GD.ImplicitWidth;
			OrdinalWidth = GD.OrdinalWidth;
			Signed = GD.Signed;
			ContainsPointer = GD.ContainsPointer;
			PointerBaseId = GD.PointerBaseId;
			FormatInfo = TracePrintFormatInfo.Create(GD.TraceFormat, GD.TraceArgs);
			TopAttrFormatInfo = TracePrintFormatInfo.Create(GD.TraceTopAttrFormat, GD.TraceTopAttrArgs);
			Formater = TraceRecordPrinter.GetDefaultFormaterTypeDelegate(Contents, Id);
		}

		public override string ToString()
		{
			return Id.ToString();
		}
	}

	/// <summary>
	/// Names of the values of an enum or bit field. The generated enum of the same name in
	/// TracePrintGenerated gives the names first; the ordinal names table adds to them and wins
	/// for a value named twice.
	/// </summary>
	public class EnumBitFieldBaseDescriptor
	{
		public BaseTypeDescriptor BaseType;
		protected List<string> Names = new List<string>();
		protected List<long> Values = new List<long>();

		public EnumBitFieldBaseDescriptor(BaseTypeDescriptor BT)
		{
			BaseType = BT;
			Type E = typeof(TracePrintGenerated.KerDefinesGeneratedTypes).Assembly.GetType("TracePrintGenerated." + BT.Id.ToString());
			if (E != null && E.IsEnum)
			{
				foreach (string N in Enum.GetNames(E))
				{
					if (N == "MAX")
						continue;
					AddName(Convert.ToInt64(Enum.Parse(E, N)), N);
				}
			}
		}

		private void AddName(long Value, string Name)
		{
			int Ix = Values.IndexOf(Value);
			if (Ix >= 0)
			{
				Names[Ix] = Name;
				return;
			}
			Values.Add(Value);
			Names.Add(Name);
		}

		public void AddMemberName(TracePrintGenerated.OrdinalNamesGeneratedDescriptor GD)
		{
			AddName(GD.Value, GD.Name);
		}

		public int GetNameIndex(int Value)
		{
			return Values.IndexOf(Value);
		}

		public string GetName(int NameIndex)
		{
			return Names[NameIndex];
		}

		/// <summary>
		/// The value as the number type of the field: signed values as Int64, others as UInt32 or
		/// UInt64 by their size.
		/// </summary>
		public object GetBaseObject(long Value)
		{
			if (BaseType.Signed)
				return Value;
			if (Value >= 0 && Value <= uint.MaxValue)
				return (uint)Value;
			return (ulong)Value;
		}

		/// <summary>
		/// Accepts a value name (case sensitive) or a number.
		/// </summary>
		public bool TryParse(string Text, out long Value)
		{
			int Ix = Names.IndexOf(Text);
			if (Ix >= 0)
			{
				Value = Values[Ix];
				return true;
			}
			return long.TryParse(Text, out Value);
		}
	}

	/// <summary>
	/// A value with its name: prints as the name, converts as the number. The format "d" or "x"
	/// prints the number instead.
	/// </summary>
	public class EnumBitfieldConvertibleFormattableObject : IConvertible, IFormattable
	{
		protected EnumBitFieldBaseDescriptor Owner;
		protected IConvertible Value;
		protected string Name;

		public EnumBitfieldConvertibleFormattableObject(EnumBitFieldBaseDescriptor a_Owner, object a_Value, int NameIndex)
			: this(a_Owner, a_Value, a_Owner.GetName(NameIndex))
		{
		}

		protected EnumBitfieldConvertibleFormattableObject(EnumBitFieldBaseDescriptor a_Owner, object a_Value, string a_Name)
		{
			Owner = a_Owner;
			Value = (IConvertible)a_Value;
			Name = a_Name;
		}

		public override string ToString()
		{
			return Name;
		}

		public string ToString(string format, IFormatProvider formatProvider)
		{
			if (!string.IsNullOrEmpty(format) && "dDxX".IndexOf(format[0]) >= 0)
				return ((IFormattable)Value).ToString(format, null);
			return Name;
		}

		public string ToString(IFormatProvider provider) { return Name; }
		public TypeCode GetTypeCode() { return Value.GetTypeCode(); }
		public bool ToBoolean(IFormatProvider provider) { return Value.ToBoolean(provider); }
		public byte ToByte(IFormatProvider provider) { return Value.ToByte(provider); }
		public char ToChar(IFormatProvider provider) { return Value.ToChar(provider); }
		public DateTime ToDateTime(IFormatProvider provider) { return Value.ToDateTime(provider); }
		public decimal ToDecimal(IFormatProvider provider) { return Value.ToDecimal(provider); }
		public double ToDouble(IFormatProvider provider) { return Value.ToDouble(provider); }
		public short ToInt16(IFormatProvider provider) { return Value.ToInt16(provider); }
		public int ToInt32(IFormatProvider provider) { return unchecked((int)Value.ToInt64(provider)); }
		public long ToInt64(IFormatProvider provider) { return Value.ToInt64(provider); }
		public sbyte ToSByte(IFormatProvider provider) { return Value.ToSByte(provider); }
		public float ToSingle(IFormatProvider provider) { return Value.ToSingle(provider); }
		public object ToType(Type conversionType, IFormatProvider provider) { return Value.ToType(conversionType, provider); }
		public ushort ToUInt16(IFormatProvider provider) { return Value.ToUInt16(provider); }
		public uint ToUInt32(IFormatProvider provider) { return unchecked((uint)Value.ToInt64(provider)); }
		public ulong ToUInt64(IFormatProvider provider) { return Value.ToUInt64(provider); }
	}

	/// <summary>
	/// A bit field: one-bit flags and wider fields at fixed bit positions. A value prints as its
	/// set flags and its fields joined by '|', for example "TIMESTAMP|LEVEL=2"; bits that no
	/// member covers are added in hex, and a value with nothing set prints as "0".
	/// </summary>
	public class BitfieldDescriptor : EnumBitFieldBaseDescriptor
	{
		public uint AllMask;
		public uint SimpleMask;

		private class Member
		{
			public string Name;
			public int LowBit;
			public int Width;
			public EnumDescriptor ValueDesc;
		}
		private List<Member> Members = new List<Member>();

		public BitfieldDescriptor(BaseTypeDescriptor BT)
			: base(BT)
		{
		}

		public void AddBitFieldSpecific(TracePrintGenerated.BitfieldGeneratedDescriptor GD)
		{
			AllMask = GD.AllMask;
			SimpleMask = GD.SimpleMask;
		}

		/// <summary>
		/// A wider field whose value type is an enum prints the enum's name for its value.
		/// </summary>
		public void AddMember(TracePrintGenerated.BitfieldMembersGeneratedDescriptor GD, TraceDescriptors TD)
		{
			Member M = new Member();
			M.Name = GD.Name;
			M.LowBit = GD.LowBit;
			M.Width = GD.Width;
			if (GD.ValueType != TracePrintGenerated.KerDefinesGeneratedTypes.MAX)
			{
				try
				{
					M.ValueDesc = TD.GetEnumDesc(GD.ValueType);
				}
				catch (Exception)
				{
					M.ValueDesc = null;
				}
			}
			Members.Add(M);
		}

		public string Format(long Value)
		{
			ulong Rest = (ulong)Value;
			StringBuilder S = new StringBuilder();
			if (Members.Count > 0)
			{
				foreach (Member M in Members)
				{
					ulong Mask = (M.Width >= 64 ? ulong.MaxValue : ((1UL << M.Width) - 1)) << M.LowBit;
					ulong V = ((ulong)Value & Mask) >> M.LowBit;
					Rest &= ~Mask;
					if (V == 0)
						continue;
					if (S.Length > 0)
						S.Append('|');
					S.Append(M.Name);
					if (M.Width > 1)
					{
						S.Append('=');
						object O = M.ValueDesc != null ? M.ValueDesc.GetObject((long)V) : V;
						S.Append(O.ToString());
					}
				}
			}
			else
			{
				// Without member descriptions the value names are single-bit masks.
				for (int i = 0; i < Values.Count; i++)
				{
					ulong Mask = (ulong)Values[i];
					if (Mask == 0 || ((ulong)Value & Mask) != Mask)
						continue;
					Rest &= ~Mask;
					if (S.Length > 0)
						S.Append('|');
					S.Append(Names[i]);
				}
			}
			if (Rest != 0)
			{
				if (S.Length > 0)
					S.Append('|');
				S.AppendFormat("0x{0:x}", Rest);
			}
			if (S.Length == 0)
				S.Append('0');
			return S.ToString();
		}

		public object GetObject(long Value)
		{
			return new BitfieldObject(this, GetBaseObject(Value), Format(Value));
		}

		private class BitfieldObject : EnumBitfieldConvertibleFormattableObject
		{
			public BitfieldObject(BitfieldDescriptor Owner, object Value, string Text)
				: base(Owner, Value, Text)
			{
			}
		}
	}
}
