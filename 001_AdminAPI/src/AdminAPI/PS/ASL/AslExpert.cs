/*
 * Edits one ASL configuration row and links it to a chipset-specific configuration row. Init
 * registers the needed parameters, binds the chip type combo to Cfg_ChipType, and adds an
 * AssignChipsetConfig that lists the rows for the chosen chip type. The user's pick is stored in
 * Cfg_ChipSpecCfg and published as provided parameter "AslChipId", with -1m meaning none. The New
 * Config button inserts a chipset row and links it through the InsertDone callback.
 * AssignHexTextBox binds a one-byte hex text box to a decimal column.
 */
namespace AdminAPI.PS.ASL
{
	using System.Collections.Generic;
	using System.Data;
	using System.Windows.Forms;
	using AdminAPI.CC.Add;
	using CommonUtils;
	using Wrapper;

	public partial class AslExpert : DbBasicView
	{
		private int m_ASLCfg;

		private int m_Silabs;

		/// <summary>
		/// One entry per supported chip type; Init registers only SILABS_SI3050, and
		/// AssignChipsetConfig overwrites each entry's m_Par.
		/// </summary>
		private List<ChipsetDef> m_Defs = null;

		private DbAssignComboBox m_Combo = null;

		public AslExpert()
		{
			this.InitializeComponent();

			this.AddChildView(this.aslExpertContainer1);
		}

		public override void Init()
		{
			this.m_Defs = new List<ChipsetDef>();
			this.m_ASLCfg = AddNeededPar("ASLT_CFG", "Par(PortId)", "");
			this.m_Silabs = this.AddNeededPar("CHIPSETT_SILABS_SI3050", "", "Name");
			this.m_Defs.Add(new ChipsetDef(
				"SILABS_SI3050", this.m_Silabs, new DbAssignColumn("Name", typeof(string))));

			// Publishes the chip type of the ASL config row as provided parameter "AslChipType".
			this.AddProvidedParFromColumn("AslChipType", this.m_ASLCfg, "Cfg_ChipType");
			this.m_Combo = new DbAssignComboBox(this, this.comboBox1, this.label1, this.m_ASLCfg, "Cfg_ChipType");
			this.m_Combo.AddEnumFiller("HW_CHIPSET_TYPE", null);

			this.AddAssign(this.m_Combo);
			// The AssignChipsetConfig constructor reads and rebinds every entry in m_Defs, so the
			// list must be complete before this call.
			this.AddAssign(new AssignChipsetConfig(this, this.m_ASLCfg, this.comboBox2, this.m_Defs));
			InitView(this.aslExpertContainer1, null);
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			DataRow aslCfg = this.GetAslCfgRow();
			if (aslCfg == null)
			{
				return;
			}

			CCAddDb dialog = new CCAddDb(m_Accessor);
			// Only SILABS_SI3050 opens an insert; any other chip type makes the click do nothing.
			switch ((string)aslCfg["Cfg_ChipType"])
			{
				case "SILABS_SI3050":
					{
						dialog.InsertRowWithName("CHIPSETT_SILABS_SI3050", "Name", InsertDone);
						break;
					}
			}
		}

		/// <summary>
		/// Runs after the insert dialog; if a row was inserted, its Id becomes the ASL config's
		/// Cfg_ChipSpecCfg, otherwise the config is left unchanged.
		/// </summary>
		private void InsertDone()
		{
			if (m_Accessor.m_LastInserted != null)
			{
				DataRow aslCfg = this.GetAslCfgRow();
				if (aslCfg == null)
				{
					return;
				}

				aslCfg.BeginEdit();
				aslCfg["Cfg_ChipSpecCfg"] = this.m_Accessor.m_LastInserted["Id"];
				aslCfg.EndEdit();
			}
		}

		/// <summary>
		/// Returns the first row of the ASL config view, or null when the view is missing or empty.
		/// </summary>
		private DataRow GetAslCfgRow()
		{
			DataView view = GetNeededPar(null, this.m_ASLCfg);
			if (view == null)
			{
				return null;
			}

			DataRowView rowView = view.Count > 0 ? view[0] : null;
			if (rowView == null)
			{
				return null;
			}

			return rowView.Row;
		}
	}

	internal class ChipsetDef
	{
		public string m_Type;
		public DbAssignColumn[] m_Columns;
		public int m_Par;

		public ChipsetDef(string type, int par, params DbAssignColumn[] columns)
		{
			this.m_Par = par;
			this.m_Columns = columns;
			this.m_Type = type;
		}
	}

	internal class AssignChipsetConfig : DbAssignCommon
	{
		private int m_Par;

		private ComboBox m_Combo;

		/// <summary>
		/// True while SetData refills and reselects the combo, so those programmatic selection
		/// changes are not written back to the row.
		/// </summary>
		private bool m_Updating = false;

		private List<ChipsetDef> m_Defs;

		public AssignChipsetConfig(
			DbBasicView view, int par, ComboBox combo,
			List<ChipsetDef> defs)
			: base(view)
		{
			this.m_Par = AddPar(par, true,
				new DbAssignColumn("Cfg_ChipType", typeof(string)),
				new DbAssignColumn("Cfg_ChipSpecCfg", typeof(decimal)));

			foreach (ChipsetDef def in defs)
			{
				// AddPar returns a new parameter id that replaces the one in the shared
				// ChipsetDef, which SetData later looks up by chip type.
				def.m_Par = AddPar(def.m_Par, true, def.m_Columns);
			}

			this.m_Defs = defs;

			this.m_Combo = combo;
			this.m_Combo.SelectedValueChanged += new System.EventHandler(this.m_Combo_SelectedValueChanged);
		}

		class Row
		{
			public Row(string text, DataRow row)
			{
				this.m_Row = row;
				this.m_Text = text;
			}

			public DataRow m_Row;
			public string m_Text;

			public override string ToString()
			{
				return this.m_Text;
			}
		}

		/// <summary>
		/// Writes the picked row's Id, or -1m for the "none" entry whose m_Row is null, then leaves
		/// the combo disabled until the next SetData enables it again.
		/// </summary>
		private void m_Combo_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if (m_Updating)
				return;

			Row row = this.m_Combo.SelectedItem as Row;
			if (row == null)
			{
				return;
			}

			DataView view = GetPar(this.m_Par);
			m_Combo.Enabled = false;
			if (view == null)
			{
				return;
			}

			DataRowView rowView = view.Count > 0 ? view[0] : null;
			if (rowView != null)
			{
				rowView.BeginEdit();
				rowView.Row["Cfg_ChipSpecCfg"] = row.m_Row == null ? (object)-1m : row.m_Row["Id"];
				rowView.Row.EndEdit();
			}

			was_edit = true;
		}

		private void ProvidedUpdate(object id)
		{
			m_View.ProvidedUpdateBegin();
			m_View.SetProvidedPar("AslChipId", id);
			m_View.ProvidedUpdateEnd();
		}

		/// <summary>
		/// Set after a user edit so the next SetData gives focus back to the combo, which was
		/// disabled during the edit, and then clears the flag.
		/// </summary>
		private bool was_edit = false;

		/// <summary>
		/// Rebuilds the combo from the first ASL config row. If the chip type has no ChipsetDef,
		/// the combo stays empty and disabled and Cfg_ChipSpecCfg is reset to -1.
		/// </summary>
		public override void SetData(SetDataEvent e)
		{
			DataView view = GetPar(this.m_Par);
			m_Combo.Enabled = false;
			m_Updating = true;
			this.m_Combo.Items.Clear();

			if (view != null)
			{
				DataRowView rowView = view.Count > 0 ? view[0] : null;
				if (rowView != null)
				{
					string chip_type = (string)rowView["Cfg_ChipType"];
					decimal id = (decimal)rowView["Cfg_ChipSpecCfg"];

					int par = -1;
					foreach (ChipsetDef def in m_Defs)
					{
						if (def.m_Type == chip_type)
						{
							par = def.m_Par;
							break;
						}
					}

					// reset to -1 if the chip type is unknown
					if (par == -1)
					{
						if ((decimal)rowView["Cfg_ChipSpecCfg"] != -1)
						{ 
							rowView["Cfg_ChipSpecCfg"] = -1;
						}
					}
					else
					{
						DataView chip_spec = GetPar(par);
						if (chip_spec != null)
						{
							Row srow = null;
							// The "none" entry comes first, so the list is never empty once the
							// chipset view exists.
							this.m_Combo.Items.Add(new Row(CommonUtils.National.GetText("COMMON_NONE"), null));
							foreach (DataRowView chipRow in chip_spec)
							{
								Row row = new Row(chipRow["Name"].ToString(), chipRow.Row);
								this.m_Combo.Items.Add(row);

								if ((decimal)row.m_Row["Id"] == id)
								{
									srow = row;
								}
							}

							if (srow == null)
							{
								// Example: the stored id is 7 but no listed row has Id 7, so index
								// 0 ("none") is chosen and AslChipId becomes -1. The row keeps 7
								// because m_Updating blocks the write-back.
								this.m_Combo.SelectedIndex = 
									(this.m_Combo.SelectedItem == null && this.m_Combo.Items.Count > 0) ? 0 : -1;
							}
							else
							{
								this.m_Combo.SelectedItem = srow;
							}
							m_Combo.Enabled = this.m_Combo.Items.Count > 0;

							if (was_edit)
							{
								m_Combo.Focus();
								was_edit = false;
							}
							object chip_id = -1m;
							if (this.m_Combo.SelectedItem != null &&
								this.m_Combo.SelectedItem is Row)
							{
								Row row = (Row)this.m_Combo.SelectedItem;
								chip_id = row.m_Row == null ? (object)-1m : row.m_Row["Id"];
							}

							// Publishes the shown selection, which is -1m for "none", so dependent
							// views follow it.
							ProvidedUpdate(chip_id);
						}
					}
				}
			}

			m_Updating = false;
		}
	}

	/// <summary>
	/// Binds a HexTextBox holding exactly one byte, at most two hex characters, to a decimal
	/// column.
	/// </summary>
	public class AssignHexTextBox : DbAssignSingle
	{
		private HexTextBox m_Text;

		public AssignHexTextBox(
			DbBasicView view, HexTextBox control, Control caption,
			int par, string column)
			: base(view, caption, par, column, typeof(decimal))
		{
			this.m_Text = control;
			this.m_Text.Value = new byte[1];

			this.AddControl(control);
			this.m_Text.TextChanged += new System.EventHandler(this.m_Text_TextChanged);
			this.m_Text.MaxLength = 2;
			this.m_Text.MaxLen = 1;
			this.m_Text.MinLen = 1;
		}

		private void m_Text_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Any failure here, such as an empty or unparsable value, falls back to 0.
				byte[] val = m_Text.Value;
				this.Value = System.Convert.ToDecimal(val[0]);
			}
			catch
			{
				this.Value = 0m;
			}
		}

		protected override void FillControl()
		{
			byte[] val = new byte[1];
			// Convert.ToByte accepts only values that round into 0 to 255.
			val[0] = System.Convert.ToByte(Value);
			this.m_Text.Value = val;
		}

		protected override void ClearControl()
		{
			this.m_Text.Value = new byte[1];
		}
	}
}
