/*
 * Turns data rows describing complex routing rules into grid cell text, and holds a small
 * name-to-number settings list. ComplexRouterInfo is one grid column whose kind, fixed at
 * construction, selects its look and its text: "..." cells, button cells, or a summary of the
 * row's compare or change settings. For the two summary kinds, the constructor reads which
 * settings to show from the assign info, and Get uses only those. The helper methods all append
 * into one StringBuilder and skip -1 values. ComplexRouterCfg returns a stored value or a default,
 * and its setter updates an existing entry or adds one.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

using CommonUtils;
using Wrapper;

namespace AdminAPI.CC.ComplexRouters
{
	public class ComplexRouterInfo : FastDataGridItem
	{
		/// <summary>
		/// Owner that supplies stored widths, the lookup tables for AppendInt and the slot that
		/// BeginEdit writes to.
		/// </summary>
		private ComplexRouterProp m_Main;
		/// <summary>
		/// Picks both the setup branch in the constructor and the text branch in Get.
		/// </summary>
		private ComplexRouterInfoType m_Type;
		/// <summary>
		/// Set only for the CmpInfo kind; for every other kind they keep the bool default of false.
		/// </summary>
		private bool m_CmpCallingScheme, m_CmpCallingPrefix, m_CmpCalledScheme, m_CmpCalledPrefix, m_CmpPortType, m_CmpPort, m_CmpGroup, m_CmpUser, m_CmpStationType, m_CmpStation, m_CmpCallType, m_CmpText;
		/// <summary>
		/// Set only for the ChangeInfo kind; each one gates one part of the change summary in Get.
		/// </summary>
		private bool m_ChangeCallingScheme, m_ChangeCallingAttrs, m_ChangeCallingFormat, m_ChangeCalledScheme, m_ChangeCalledAttrs, m_ChangeCalledFormat, m_ChangeText, m_ChangeFacility, m_ChangeRedirecting, m_ChangeNextNumbers, m_ChangeCallType, m_ChangeCalledTone, m_ChangeProgressEnd;

		public ComplexRouterInfo(ComplexRouterProp main, ComplexRouterInfoType type, ComplexRouterAssignChecked info)
		{
			m_Main = main;

			m_Type = type;
			this.ColumnName = "Dest_Type";
			switch (type)
			{
				case ComplexRouterInfoType.CalledFormat:
				case ComplexRouterInfoType.CallingFormat:
				case ComplexRouterInfoType.TextFormat:
				case ComplexRouterInfoType.CalledPrefix:
				case ComplexRouterInfoType.CallingPrefix:
				case ComplexRouterInfoType.TextPrefix:
					// The six format and prefix kinds share an empty header and a fixed 30-wide,
					// centered, button-faced cell.
					this.HeaderText = "";
					this.BackColor = SystemColors.ButtonFace;
					this.Width = 30;
					this.Alignment = FastDataGridAlignment.Middle;
					this.IsTextNational = false;
					break;

				case ComplexRouterInfoType.CmpButton:
					this.HeaderText = "COMPLEX_ROUTERS_11";
					this.BackColor = SystemColors.ButtonFace;
					this.Alignment = FastDataGridAlignment.Middle;
					this.Width = 80;
					break;

				case ComplexRouterInfoType.CmpInfo:
					this.HeaderText = "COMPLEX_ROUTERS_11";
					// Unlike the button kinds, the width comes from m_Main under the key CMP_INFO,
					// with 200 passed alongside.
					m_Main.AssignSetWidth(this, "CMP_INFO", 200);
					// A flag is true only for CheckState.Indeterminate, so both Checked and
					// Unchecked leave that part out of the summary.
					m_CmpCalledScheme = info.GetColumnState("CALLED_SCHEME") == CheckState.Indeterminate;
					m_CmpCalledPrefix = info.GetColumnState("CALLED_PREFIX") == CheckState.Indeterminate;
					m_CmpCallingScheme = info.GetColumnState("CALLING_SCHEME") == CheckState.Indeterminate;
					m_CmpCallingPrefix = info.GetColumnState("CALLING_PREFIX") == CheckState.Indeterminate;
					m_CmpPortType = info.GetColumnState("PORT_TYPE") == CheckState.Indeterminate;
					m_CmpPort = info.GetColumnState("PORT") == CheckState.Indeterminate;
					m_CmpGroup = info.GetColumnState("GROUP") == CheckState.Indeterminate;
					m_CmpUser = info.GetColumnState("USER") == CheckState.Indeterminate;
					m_CmpStationType = info.GetColumnState("STATION_TYPE") == CheckState.Indeterminate;
					m_CmpStation = info.GetColumnState("STATION") == CheckState.Indeterminate;
					m_CmpCallType = info.GetColumnState("CALL_TYPE") == CheckState.Indeterminate;
					m_CmpText = info.GetColumnState("TEXT") == CheckState.Indeterminate;
					break;

				case ComplexRouterInfoType.ChangeButton:
					this.HeaderText = "COMPLEX_ROUTERS_10";
					this.BackColor = SystemColors.ButtonFace;
					this.Alignment = FastDataGridAlignment.Middle;
					this.Width = 50;
					break;

				case ComplexRouterInfoType.ChangeInfo:
					this.HeaderText = "COMPLEX_ROUTERS_10";
					// Only ChangeInfo takes its back color from the user preference; CmpInfo keeps
					// the grid default.
					this.BackColor = Color.FromArgb(Main.m_UserPref.m_FastDataGridBackColor);
					m_Main.AssignSetWidth(this, "CHANGE_INFO", 200);
					m_ChangeCallingScheme = info.GetColumnState("CALLING_SCHEME") == CheckState.Indeterminate;
					m_ChangeCallingAttrs = info.GetColumnState("CALLING_ATTRS") == CheckState.Indeterminate;
					m_ChangeCallingFormat = info.GetColumnState("CALLING_FORMAT") == CheckState.Indeterminate;
					m_ChangeCalledScheme = info.GetColumnState("CALLED_SCHEME") == CheckState.Indeterminate;
					m_ChangeCalledAttrs = info.GetColumnState("CALLED_ATTRS") == CheckState.Indeterminate;
					m_ChangeCalledFormat = info.GetColumnState("CALLED_FORMAT") == CheckState.Indeterminate;
					m_ChangeText = info.GetColumnState("TEXT") == CheckState.Indeterminate;
					m_ChangeFacility = info.GetColumnState("FACILITY") == CheckState.Indeterminate;
					m_ChangeRedirecting = info.GetColumnState("REDIRECTING") == CheckState.Indeterminate;
					m_ChangeNextNumbers = info.GetColumnState("NEXT_NUMBERS") == CheckState.Indeterminate;
					m_ChangeCallType = info.GetColumnState("CALL_TYPE") == CheckState.Indeterminate;
					m_ChangeCalledTone = info.GetColumnState("CALLED_TONE") == CheckState.Indeterminate;
					m_ChangeProgressEnd = info.GetColumnState("PROGRESS_END") == CheckState.Indeterminate;
					break;
			}
		}

		/// <summary>
		/// Appends "Caption:Name" for one address attribute, with a ", " separator if text is
		/// already present. It appends nothing when val is -1, when the enum is not found, or when
		/// the enum has no name for val.
		/// </summary>
		public void PrintAttr(StringBuilder build, string en_name, string caption, decimal val)
		{
			if (val != Decimal.MinusOne)
			{
				DbEnum en = DbMain.GetEnumByName(en_name);
				if (en != null)
				{
					string s = en.GetName(val);
					if (s != null)
					{
						if (build.Length > 0)
							build.Append(", ");
						build.Append(National.GetText(caption));
						build.Append(":");
						build.Append(National.GetText("ADDRESS_ATTR_" + s));
					}
				}
			}
		}

		/// <summary>
		/// Describes one number from columns named col plus a suffix. For example, col
		/// "ChangeCalled" with cmp false reads ChangeCalledScheme, ChangeCalledSubType,
		/// ChangeCalledNumPlan, ChangeCalledScreening, ChangeCalledPresentation and
		/// pChangeCalledInfo. With cmp true, the last column becomes p&lt;col&gt;Prefix.
		/// </summary>
		public string ProceedNumber(DataRow row, string col, bool cmp, bool scheme, bool attrs, bool format)
		{
			StringBuilder build = new StringBuilder();
			string s;
			if (scheme)
			{
				s = row[col + "Scheme"].ToString();
				// A DEFAULT scheme adds no scheme text and no subtype text.
				if (s != "DEFAULT")
				{
					build.Append(National.GetText("ADDRESS_SCHEME"));
					build.Append(":");
					if (s == "DEFAULT")
						build.Append(National.GetText("COMPLEX_ROUTERS_FLAG_NO_CHANGE"));
					else
						build.Append(National.GetText("ADDRESS_" + s));
					// The subtype column is read only for PHONE_NUMBER; any other scheme forces
					// the subtype part to be skipped.
					if (s == "PHONE_NUMBER")
						s = row[col + "SubType"].ToString();
					else
						s = "DEFAULT";
					if (s != "DEFAULT")
					{
						build.Append(", ");
						build.Append(National.GetText("ADDRESS_TYPE"));
						build.Append(":");
						if (s == "DEFAULT")
							build.Append(National.GetText("COMPLEX_ROUTERS_FLAG_NO_CHANGE"));
						else
							build.Append(National.GetText("ADDRESS_" + s));
					}
				}
			}
			if (attrs)
			{
				// These cells are unboxed as decimal, so a DBNull or a value of another type
				// throws InvalidCastException, which Get turns into the COMPLEX_ROUTERS_9 text.
				PrintAttr(build, "CP_NUMBERING_PLAN", "ADDRESS_NUM_PLAN", (decimal)row[col + "NumPlan"]);
				PrintAttr(build, "CP_SCREENING_IND", "ADDRESS_SCREENING", (decimal)row[col + "Screening"]);
				PrintAttr(build, "CP_PRESENTATION_IND", "ADDRESS_PRESENTATION", (decimal)row[col + "Presentation"]);
			}
			if (format)
			{
				// Format text is labelled and quoted only when something came before it. Scheme
				// text followed by 123 gives "...,Label:'123'", while 123 alone gives just "123".
				s = row["p" + col + (cmp ? "Prefix" : "Info")].ToString();
				if (s.Length > 0)
				{
					bool b = false;
					if (build.Length > 0)
					{
						build.Append(", ");
						build.Append(National.GetText("COMPLEX_ROUTERS_102"));
						build.Append(":'");
						b = true;
					}
					build.Append(s);
					if (b)
						build.Append("'");
				}
			}
			return build.ToString();
		}

		/// <summary>
		/// Appends "Caption(content)", with a single space before it when the builder already has
		/// text.
		/// </summary>
		public void AppendItem(StringBuilder build, string cap, string content)
		{
			if (build.Length > 0)
				build.Append(" ");
			build.Append(National.GetText(cap));
			build.Append("(");
			build.Append(content);
			build.Append(")");
		}

		/// <summary>
		/// Only the exact values DISABLE and ENABLE produce output; any other cell text, including
		/// an empty one, appends nothing.
		/// </summary>
		public void AppendFlag(StringBuilder build, string cap, string column)
		{
			if (column == "DISABLE")
				AppendItem(build, cap, National.GetText("COMPLEX_ROUTERS_FLAG_DISABLE"));
			else
				if (column == "ENABLE")
					AppendItem(build, cap, National.GetText("COMPLEX_ROUTERS_FLAG_ENABLE"));
		}

		/// <summary>
		/// Resolves an id to a display name through the view that m_Main.m_Grid returns for par.
		/// Select runs on the view's whole Table, so value 5 matches the row with Id=5 even if the
		/// view filters it out. The method appends nothing for -1, for a null or empty view, or for
		/// an id with no row.
		/// </summary>
		public void AppendInt(StringBuilder build, string cap, decimal value, int par)
		{
			if (value != Decimal.MinusOne)
			{
				DataView view = m_Main.m_Grid.GetNeededPar(par);
				if (view != null && view.Count > 0)
				{
					DataRow[] r = view.Table.Select("Id=" + value.ToString());
					if (r != null && r.Length > 0)
						AppendItem(build, cap, r[0]["Name"].ToString());
				}
			}
		}

		/// <summary>
		/// Writes "Label(name)" straight onto the builder, without the space that AppendItem
		/// inserts, and skips -1 and values the CP_CALL_TYPE enum cannot name.
		/// </summary>
		public void AppendCallType(StringBuilder build, decimal type)
		{
			if (type != Decimal.MinusOne)
			{
				DbEnum en = DbMain.GetEnumByName("CP_CALL_TYPE");
				if (en != null)
				{
					string s = en.GetName(type);
					if (s != null)
					{
						build.Append(National.GetText("COMPLEX_ROUTERS_104"));
						build.Append("(");
						build.Append(National.GetText("CP_CALL_TYPE_" + s));
						build.Append(")");
					}
				}
			}
		}

		/// <summary>
		/// Returns the cell text for the column kind; the summary kinds rebuild their text from the
		/// row on every call.
		/// </summary>
		public override string Get(DataRow row, bool edit)
		{
			switch (m_Type)
			{
				case ComplexRouterInfoType.CalledFormat:
				case ComplexRouterInfoType.CallingFormat:
				case ComplexRouterInfoType.TextFormat:
				case ComplexRouterInfoType.CalledPrefix:
				case ComplexRouterInfoType.CallingPrefix:
				case ComplexRouterInfoType.TextPrefix:
					return "...";

				case ComplexRouterInfoType.CmpButton:
				case ComplexRouterInfoType.ChangeButton:
					return National.GetText("COMPLEX_ROUTERS_15");

				case ComplexRouterInfoType.CmpInfo:
					StringBuilder build = new StringBuilder();
					string s;
					// Any exception while building, such as a missing column or a failed unboxing,
					// replaces the whole summary with the COMPLEX_ROUTERS_9 text rather than
					// showing partial text.
					try
					{
						// The compare side passes cmp true, so it reads the Prefix columns, and it
						// passes attrs false, so address attributes never appear here.
						s = ProceedNumber(row, "CmpCalled", true, m_CmpCalledScheme, false, m_CmpCalledPrefix);
						if (s.Length > 0)
							AppendItem(build, "COMPLEX_ROUTERS_101", s);
						s = ProceedNumber(row, "CmpCalling", true, m_CmpCallingScheme, false, m_CmpCallingPrefix);
						if (s.Length > 0)
							AppendItem(build, "COMPLEX_ROUTERS_100", s);
						// Each id-based part is looked up in its own table held by m_Main and is
						// added only when its flag was set at construction.
						if (m_CmpPortType)
							AppendInt(build, "COMPLEX_ROUTERS_CMP_PORT_TYPE", (decimal)row["CmpPortType"], m_Main.m_PortTypes);
						if (m_CmpPort)
							AppendInt(build, "COMPLEX_ROUTERS_CMP_PORT", (decimal)row["CmpPort"], m_Main.m_Ports);
						if (m_CmpGroup)
							AppendInt(build, "COMPLEX_ROUTERS_CMP_GROUP", (decimal)row["CmpGroup"], m_Main.m_Groups);
						if (m_CmpUser)
							AppendInt(build, "COMPLEX_ROUTERS_CMP_USER", (decimal)row["CmpUser"], m_Main.m_Users);
						if (m_CmpStationType)
							AppendInt(build, "COMPLEX_ROUTERS_CMP_STATION_TYPE", (decimal)row["CmpStationType"], m_Main.m_StationTypes);
						if (m_CmpStation)
							AppendInt(build, "COMPLEX_ROUTERS_CMP_STATION", (decimal)row["CmpStation"], m_Main.m_Stations);
						if (m_CmpCallType)
							AppendCallType(build, (decimal)row["CmpCallType"]);
						if (m_CmpText)
						{
							s = row["pCmpText"].ToString();
							if (s.Length > 0)
								AppendItem(build, "COMPLEX_ROUTERS_103", s);
						}
					}
					catch
					{
						return National.GetText("COMPLEX_ROUTERS_9");
					}
					return build.ToString();

				case ComplexRouterInfoType.ChangeInfo:
					StringBuilder build2 = new StringBuilder();
					string s2;
					try
					{
						// The change side passes cmp false, so it reads the Info columns and can
						// include attributes.
						s2 = ProceedNumber(row, "ChangeCalled", false, m_ChangeCalledScheme, m_ChangeCalledAttrs, m_ChangeCalledFormat);
						if (s2.Length > 0)
							AppendItem(build2, "COMPLEX_ROUTERS_101", s2);
						s2 = ProceedNumber(row, "ChangeCalling", false, m_ChangeCallingScheme, m_ChangeCallingAttrs, m_ChangeCallingFormat);
						if (s2.Length > 0)
							AppendItem(build2, "COMPLEX_ROUTERS_100", s2);
						if (m_ChangeText)
						{
							s2 = row["pChangeText"].ToString();
							if (s2.Length > 0)
								AppendItem(build2, "COMPLEX_ROUTERS_103", s2);
						}
						if (m_ChangeFacility)
							AppendFlag(build2, "COMPLEX_ROUTERS_CHANGE_FACILITY", row["Flags_FACILITY"].ToString());
						if (m_ChangeRedirecting)
							AppendFlag(build2, "COMPLEX_ROUTERS_CHANGE_REDIRECTING", row["Flags_REDIRECTING"].ToString());
						if (m_ChangeNextNumbers)
							AppendFlag(build2, "COMPLEX_ROUTERS_CHANGE_NEXT_NUMBERS", row["Flags_NEXT_NUMBERS"].ToString());
						if (m_ChangeCallType)
							AppendCallType(build2, (decimal)row["ChangeCallType"]);
						if (m_ChangeCalledTone)
							AppendInt(build2, "COMMON_TONE", (decimal)row["ChangeCalledTone"], m_Main.m_Progress);
						if (m_ChangeProgressEnd)
						{
							AppendFlag(build2, "COMPLEX_ROUTERS_CHANGE_PROGRESS_ENDB", row["Flags_PROGRESS_ENDB"].ToString());
							AppendFlag(build2, "COMPLEX_ROUTERS_CHANGE_PROGRESS_ENDW", row["Flags_PROGRESS_ENDW"].ToString());
						}
					}
					catch
					{
						return National.GetText("COMPLEX_ROUTERS_9");
					}
					return build2.ToString();

				default:
					return "";
			}
		}

		/// <summary>
		/// Records the column kind on m_Main.m_ModalAction and returns false; the action that
		/// follows is left to ComplexRouterProp.
		/// </summary>
		public override bool BeginEdit(DataRow row)
		{
			m_Main.m_ModalAction = m_Type;
			return false;
		}
	}

	/// <summary>
	/// Stores named integer settings in a plain list that is searched front to back.
	/// </summary>
	public class ComplexRouterCfg : DbCustomItem
	{
		public class ComplexRouterCfgItem
		{
			public string Name;
			public int Value;
		}

		/// <summary>
		/// Public, so entries added directly can share a name; GetVal and SetVal act only on the
		/// first match.
		/// </summary>
		public List<ComplexRouterCfgItem> m_List;

		public ComplexRouterCfg()
		{
			m_List = new List<ComplexRouterCfgItem>();
		}

		/// <summary>
		/// Returns the first entry whose name matches exactly and case-sensitively, or def when
		/// there is none.
		/// </summary>
		public int GetVal(string name, int def)
		{
			foreach (ComplexRouterCfgItem item in m_List)
				if (item.Name == name)
					return item.Value;
			return def;
		}

		/// <summary>
		/// Overwrites the first matching entry or appends a new one, so names added only through
		/// this method stay unique.
		/// </summary>
		public void SetVal(string name, int val)
		{
			foreach (ComplexRouterCfgItem item in m_List)
				if (item.Name == name)
				{
					item.Value = val;
					return;
				}

			ComplexRouterCfgItem newitem = new ComplexRouterCfgItem();
			newitem.Name = name;
			newitem.Value = val;
			m_List.Add(newitem);
		}
	}
}
