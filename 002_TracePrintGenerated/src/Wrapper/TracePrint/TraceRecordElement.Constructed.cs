using System;
using System.Collections.Generic;
using System.Text;
using CommonUtils.DefsGen;

namespace Wrapper.TracePrint
{
	/// <summary>
	/// A union: its bytes are read first, and the member is chosen later, when the selector named
	/// for it by an enclosing structure has been parsed. Until then, and when no member matches,
	/// the bytes stay as one binary element.
	/// </summary>
	public class TraceRecordElementUnion : TraceRecordElementConstructedTypeBase
	{
		UnionDescriptor UnionDesc;
		byte[] Data;
		bool Resolved;
		public TraceRecordElementOrdinal Selector;
		public UnionMemberDescriptor SelectedMember;

		public TraceRecordElementUnion(BaseTypeDescriptor D, ITraceRecordElementOwner Owner, string Name)
			: base(Owner, D, Name)
		{
			UnionDesc = Owner.Parser.Descs.GetUnionDesc(D.Id);
		}

		/// <summary>
		/// Reads the union's size; a union of unknown size takes the rest of the data.
		/// </summary>
		protected override void ParseTypeContents()
		{
			int Size = Parser.Record.Core.GetBaseTypeSize(Desc);
			Data = Parser.ReadByteArray(Size < 0 ? -1 : Size);
			TraceRecordElementBinary B = new TraceRecordElementBinary(this, Data.Length);
			B.Data = Data;
			ContainsUnion = true;
		}

		/// <summary>
		/// Walks up the enclosing structures with this union's access path, e.g. "Data[-1]." and
		/// then "Outer[-1].Data[-1].", until one of them names a selector for it.
		/// </summary>
		private TraceRecordElementOrdinal SearchSelector()
		{
			StringBuilder Path = new StringBuilder(AccessName);
			TraceRecordElementBaseType E = this;
			while (E.ElementTypeParent != null)
			{
				TraceRecordElementBaseType P = E.ElementTypeParent;
				TraceRecordElementStruct S = P as TraceRecordElementStruct;
				if (S != null)
				{
					TraceRecordElementOrdinal Sel = S.GetSelector(Path);
					if (Sel != null)
						return Sel;
				}
				if (!(P is TraceRecordElementTypedef) && !string.IsNullOrEmpty(P.Name))
					Path.Insert(0, P.AccessName);
				E = P;
			}
			return null;
		}

		public void ParseUnionContents()
		{
			if (Resolved)
				return;
			Resolved = true;
			Selector = SearchSelector();
			if (Selector == null)
				return;
			SelectedMember = UnionDesc.GetMember(Selector.ValueLong);
			if (SelectedMember == null)
				return;
			Elements.Clear();
			Parser.SetSubStream(Data);
			try
			{
				ParseMember(SelectedMember);
			}
			finally
			{
				Parser.ResetSubStream();
			}
		}

		public override TraceRecordElementBaseType GetMember(string MemberName, bool caseSensitive = true)
		{
			string FieldName;
			int MemberIndex;
			List<int> NextIndexes;
			if (!DefsGenCommonUtils.AccessNameToFieldName(MemberName, out FieldName, out MemberIndex, out NextIndexes))
				return null;
			return SearchElement(FieldName, MemberIndex, NextIndexes, caseSensitive);
		}
	}

	/// <summary>
	/// A typedef: the element (or array of elements) it names, under the typedef's own name.
	/// </summary>
	public class TraceRecordElementTypedef : TraceRecordElementConstructedTypeBase
	{
		Descriptors.TypedefDescriptor TypedefDesc;
		public string TypedefName;

		public TraceRecordElementTypedef(ITraceRecordElementOwner Owner, BaseTypeDescriptor D, string Name)
			: base(Owner, D, Name)
		{
			TypedefDesc = Owner.Parser.Descs.GetTypedefDesc(D.Id);
			TypedefName = TypedefDesc.Members.Count > 0 ? TypedefDesc.Members[0].Name : string.Empty;
		}

		protected override void ParseTypeContents()
		{
			foreach (Descriptors.TypedefMemberDescriptor MD in TypedefDesc.Members)
				ParseMember(MD);
		}

		public override int GetTypeAlignment()
		{
			if (TypedefDesc.Members.Count > 0 && !TypedefDesc.Members[0].IsPointer)
				return Parser.Record.Core.GetTypeAlignment(TypedefDesc.Members[0].Desc);
			return base.GetTypeAlignment();
		}

		/// <summary>
		/// A typedef carries no trace addresses of its own; its members add theirs.
		/// </summary>
		protected override void ParseTraceAddresses()
		{
		}

		public override TraceRecordElementBaseType GetMember(string MemberName, bool caseSensitive = true)
		{
			string FieldName;
			int MemberIndex;
			List<int> NextIndexes;
			if (!DefsGenCommonUtils.AccessNameToFieldName(MemberName, out FieldName, out MemberIndex, out NextIndexes))
				return null;
			if (FieldName.Length == 0)
				FieldName = TypedefName;
			return SearchElement(FieldName, MemberIndex, NextIndexes, caseSensitive);
		}

		public override string ToString()
		{
			if (Elements.Count == 1)
				return Elements[0].ToString();
			return base.ToString();
		}
	}

	/// <summary>
	/// A char array: the text up to the first NUL. The first line is the value, further lines
	/// are AdditionalLines. Size 0 or -1 reads to the end of the data.
	/// </summary>
	public class TraceRecordElementString : TraceRecordElementConvertible
	{
		public string Value;
		public string[] AdditionalLines;
		int Size;

		public TraceRecordElementString(ITraceRecordElementOwner Owner, BaseTypeDescriptor D, string Name, int a_Size)
			: base(Owner, D, Name)
		{
			Size = a_Size;
			if (Size == 0)
				Size = -1;
			Value = string.Empty;
			AdditionalLines = new string[0];
			ConvertibleValue = Value;
		}

		protected override void ParseTypeContents()
		{
			byte[] Bytes = Parser.ReadByteArray(Size);
			int End = Array.IndexOf(Bytes, (byte)0);
			if (End != -1)
				Array.Resize(ref Bytes, End);
			string[] Lines = Encoding.UTF8.GetString(Bytes).Split(new string[] { "\r\n", "\n", "\r" }, StringSplitOptions.None);
			Value = Lines[0];
			AdditionalLines = new string[Lines.Length - 1];
			Array.Copy(Lines, 1, AdditionalLines, 0, AdditionalLines.Length);
			ConvertibleValue = Value;
		}

		public override int GetHashCode()
		{
			return Value.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			TraceRecordElementString Other = obj as TraceRecordElementString;
			return Other != null && Other.Value == Value;
		}
	}
}
