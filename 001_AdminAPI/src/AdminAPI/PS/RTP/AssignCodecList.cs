/*
 * Edits the ordered codec list of one parameter table. One list box offers codec names from the
 * RTP_CODEC enum, and another shows the rows already stored. SelectItem takes DTMF and T.38 out of
 * the shown list and hands them to two check boxes, keeping their rows in m_RowDtmf and m_RowT38.
 * Add, remove and move actions change table rows through m_View.m_Accessor inside Begin/End pairs,
 * and RefreshButtons keeps the buttons and boxes in step with the current selection. m_Locked
 * stops check box events from writing rows while the code sets the boxes itself.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.PS.RTP {
	internal class AssignCodecList : DbAssignListBox
	{
		/// <summary>
		/// par is kept in m_Par and passed to GetPar whenever an action needs the table view. A
		/// null view makes Insert, MoveUp, MoveDown and the check box inserts do nothing.
		/// </summary>
		public AssignCodecList(
				DbBasicView view,
				ListBox lbSupported, Label labelSupported,
				ListBox lbSelected, Label labelSelected,
				CheckBox cbDtmf, Label labelDtmf,
				CheckBox cbT38, Label labelT38,
				Button btAdd, Button btRemove, Button btMoveUp, Button btMoveDown,
				int par)
			: base(view, lbSelected, labelSelected)
		{
			m_Par = par;

			m_Supported = lbSupported;
			m_Selected = lbSelected;

			m_Dtmf  = cbDtmf;
			m_LabelDtmf = labelDtmf;

			m_T38  = cbT38;
			m_LabelT38 = labelT38;

			m_Add = btAdd;
			m_Remove = btRemove;
			m_MoveUp = btMoveUp;
			m_MoveDown = btMoveDown;

			AddParFiller(par, null, "Codec");
			AddPar(par, false, "Order", typeof(decimal));

			AddControl(lbSupported);
			AddControl(labelSupported);

			m_Supported.SelectedIndexChanged += new EventHandler(lbCodecs_SelectedIndexChanged);
			m_Selected.SelectedIndexChanged += new EventHandler(lbCodecs_SelectedIndexChanged);

			m_Dtmf.CheckedChanged += new EventHandler(cbDtmf_CheckedChanged);
			m_LabelDtmf.Click += new EventHandler(labelDtmf_Click);

			m_T38.CheckedChanged += new EventHandler(cbT38_CheckedChanged);
			m_LabelT38.Click += new EventHandler(labelT38_Click);

			m_Add.Click += new EventHandler(btAdd_Click);
			m_Remove.Click += new EventHandler(btRemove_Click);
			m_MoveUp.Click += new EventHandler(btMoveUp_Click);
			m_MoveDown.Click += new EventHandler(btMoveDown_Click);

			// Read once here; GetPayloadType looks codec names up in it.
			m_PayloadTypes = view.m_Accessor.GetEnumByName("RTP_CODEC_PT");
		}

		/* public overrides */

		public override void SetEnabled(bool enabled)
		{
			base.SetEnabled(enabled);
			RefreshButtons(enabled);
		}
		
		/* protected overrides */

		protected override void SelectItem()
		{
			// m_Locked is set first because SeparateSpecial assigns Checked on both boxes, which
			// would otherwise fire their handlers and insert or delete rows. The special rows must
			// leave the list before RefreshSupported compares names and before RefreshButtons
			// counts items. The finally clears the flag even if a step throws.
			try
			{
				m_Locked = true;
				base.SelectItem();
				SeparateSpecial();
				RefreshSupported();
				RefreshButtons(true);
			}
			finally
			{
				m_Locked = false;
			}			
		}

		/* private methods */

		private void SeparateSpecial()
		{
			// Pulls DTMF and T.38 items out of the selected list and remembers their rows. i only
			// advances when nothing was removed, because Remove shifts the next item into slot i.
			m_RowDtmf = null;
			m_RowT38 = null;
			for (int i=0; i < m_Selected.Items.Count; )
			{
				DbAssignEnumItem item = (DbAssignEnumItem) m_Selected.Items[i];
				if (item.m_Text == CodecDtmf)
				{
					m_RowDtmf = item.GetRow();
					m_Selected.Items.Remove(item);
				}
				else if (item.m_Text == CodecT38)
				{
					m_RowT38 = item.GetRow();
					m_Selected.Items.Remove(item);
				}
				else
					++i;
			}

			// Each box mirrors whether its row exists, so a list with no DTMF row shows DTMF
			// unchecked.
			m_Dtmf.Checked = (m_RowDtmf != null);
			m_T38.Checked = (m_RowT38 != null);
		}

		/// <summary>
		/// Rebuilds the supported list from RTP_CODEC, leaving out DTMF, T.38 and every name
		/// already selected. seennext records whether the installed codec just passed was the
		/// previously selected name, so once that name is added the selection moves to an offered
		/// codec after it. With enum A, B, C, where sel is B and B is now installed, B sets
		/// seennext and C becomes selected.
		/// </summary>
		private void RefreshSupported()
		{
			string sel = null;
			string firstnotinstalled = null;
			bool found;
			bool seennext = false;

			// Captured before Clear, which drops the selection.
			if (m_Supported.SelectedItem != null && m_Supported.SelectedItem is string)
				sel = (string) m_Supported.SelectedItem;

			m_Supported.Items.Clear();

			DbEnum codecs = m_View.m_Accessor.GetEnumByName("RTP_CODEC");

			foreach (DbEnumItem item in codecs.Items)
			{
				if (item.Name == CodecDtmf || item.Name == CodecT38)
					continue;

				found = false;
				foreach (DbAssignEnumItem sitem in m_Selected.Items)
					if (sitem.m_Text == item.Name)
					{
						found = true;
						break;
					}

				if (found)
					seennext = (item.Name == sel);
				else
				{
					// A name that was selected before and is still offered is picked again.
					if (seennext || item.Name == sel)
						firstnotinstalled = item.Name;
					
					m_Supported.Items.Add(item.Name);
				}
			}

			// When no name qualifies, the list keeps no selection, so RefreshButtons disables Add.
			if (firstnotinstalled != null)
				m_Supported.SelectedItem = firstnotinstalled;
		}

		/// <summary>
		/// Passing false greys everything out. DTMF can only be switched on while at least one
		/// regular codec is listed, while T.38 is always available. A checked, enabled box gets its
		/// label styled as a link, because clicking that label opens the row's settings.
		/// </summary>
		private void RefreshButtons(bool enabled)
		{
			m_Add.Enabled = enabled && m_Supported.SelectedIndex >= 0;
			m_Remove.Enabled = enabled && m_Selected.SelectedIndex >= 0;
			m_MoveUp.Enabled = enabled && m_Selected.SelectedIndex > 0;
			m_MoveDown.Enabled = enabled && m_Selected.SelectedIndex >= 0 &&
					m_Selected.SelectedIndex < m_Selected.Items.Count - 1;
			m_Dtmf.Enabled = enabled && m_Selected.Items.Count > 0;
			m_LabelDtmf.Enabled = enabled && m_Selected.Items.Count > 0;
			m_T38.Enabled = enabled;
			m_LabelT38.Enabled = enabled;
			RefreshCheckBox(m_LabelT38, enabled && m_T38.Checked);
			RefreshCheckBox(m_LabelDtmf, enabled && m_Dtmf.Checked);
		}

		/// <summary>
		/// True gives the underlined, blue, hand-cursor look; false gives the plain label look.
		/// </summary>
		private void RefreshCheckBox(Label Check, bool Link)
		{
			if (Link)
				SetLinkCheckBox(Check);
			else
				SetNormalCheckBox(Check);
		}

		private void SetLinkCheckBox(Label Check)
		{
			Check.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			Check.ForeColor = Color.Blue;
			Check.Cursor = Cursors.Hand;
		}

		private void SetNormalCheckBox(Label Check)
		{
			Check.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			Check.ForeColor = SystemColors.ControlText;
			Check.Cursor = Cursors.Default;
		}

		/* event handlers */
		private void lbCodecs_SelectedIndexChanged(object sender, EventArgs e)
		{
			RefreshButtons(true);
		}

		/// <summary>
		/// Checking inserts a DTMF row with Order 0 and a free payload type. The new row arrives
		/// through OnDtmfCodecInsert, which is handed to Begin, and is kept in m_RowDtmf. An
		/// existing m_RowDtmf blocks a second insert. Unchecking deletes the kept row and forgets
		/// it.
		/// </summary>
		private void cbDtmf_CheckedChanged(object sender, EventArgs e)
		{
			if (m_Locked)
				return;

			if (m_Dtmf.Checked)
			{
				DataView view = GetPar(m_Par);
				if (view == null || m_RowDtmf != null)
					return;

				m_View.m_Accessor.Begin(null,
						new WrapperDataRowDel(OnDtmfCodecInsert));
				
				m_View.m_Accessor.Insert(
							view.Table.TableName, "Par(PortId)",
							new DbColFill("Codec", CodecDtmf),
							new DbColFill("Order", 0),
							new DbColFill("PayloadType",
									GetPayloadType(CodecDtmf))
							);
				m_View.m_Accessor.End();
			}
			else
			{
				if (m_RowDtmf == null)
					return;
				
				m_View.m_Accessor.Begin(null);
				m_View.m_Accessor.Delete(m_RowDtmf);
				m_View.m_Accessor.End();
				m_RowDtmf = null;
			}
		}

		/// <summary>
		/// Works like cbDtmf_CheckedChanged, except that the new row gets default Capabilities from
		/// GetDefaultCaps instead of a payload type.
		/// </summary>
		private void cbT38_CheckedChanged(object sender, EventArgs e)
		{
			if (m_Locked)
				return;
			if (m_T38.Checked)
			{
				DataView view = GetPar(m_Par);
				if (view == null || m_RowT38 != null)
					return;

				m_View.m_Accessor.Begin(null,
						new WrapperDataRowDel(OnT38CodecInsert));
				m_View.m_Accessor.Insert(
							view.Table.TableName, "Par(PortId)",
							new DbColFill("Codec", CodecT38),
							new DbColFill("Order", 0),
							new DbColFill("Capabilities",
									GetDefaultCaps(CodecT38))
							);
				m_View.m_Accessor.End();
			}
			else
			{
				if (m_RowT38 == null)
					return;
				
				m_View.m_Accessor.Begin(null);
				m_View.m_Accessor.Delete(m_RowT38);
				m_View.m_Accessor.End();
				m_RowT38 = null;
			}
		}

		/// <summary>
		/// When the box is on and its row exists, opens RtpCodecT38 on that row, which writes
		/// Capabilities itself on OK. When the box is off, the click only checks it, and
		/// cbT38_CheckedChanged then inserts the row.
		/// </summary>
		private void labelT38_Click(object sender, EventArgs e)
		{
			if (m_T38.Checked)
			{
				if (m_RowT38 != null)
				{
					RtpCodecT38 settings = new RtpCodecT38(m_RowT38);

					settings.ShowDialog();
				}
			}
			else
				m_T38.Checked = true;
		}

		/// <summary>
		/// Edits PayloadType within DynamicPT to DynamicPTMax, 96 to 127. A stored value outside
		/// that range is offered as DynamicPTDtmfDef, 104. Only OK writes the value back, as
		/// decimal.
		/// </summary>
		private void labelDtmf_Click(object sender, EventArgs e)
		{
			if (m_Dtmf.Checked)
			{
				if (m_RowDtmf != null)
				{
					int payloadtype = Convert.ToInt16(m_RowDtmf["PayloadType"]);
					if (payloadtype < DynamicPT || payloadtype > DynamicPTMax)
						payloadtype = DynamicPTDtmfDef;
					AddNumeric AN = new AddNumeric(DynamicPT,DynamicPTMax,payloadtype, "RTP_CODEC_PAYLOADTYPE", "RTP_CODEC_PAYLOADTYPE");
					if (AN.ShowDialog() == DialogResult.OK)
					{
						m_RowDtmf["PayloadType"] = (decimal) AN.RetValue;
					}
				}
			}
			else
				m_Dtmf.Checked = true;
		}

		/// <summary>
		/// Callbacks passed to Begin; each receives the row the accessor inserted.
		/// </summary>
		private void OnDtmfCodecInsert(DataRow inserted)
		{
			m_RowDtmf = inserted;
		}

		private void OnT38CodecInsert(DataRow inserted)
		{
			m_RowT38 = inserted;
		}

		private void btAdd_Click(object sender, EventArgs e)
		{
			Insert();
		}

		private void btRemove_Click(object sender, EventArgs e)
		{
			Delete();
		}

		private void btMoveUp_Click(object sender, EventArgs e)
		{
			MoveUp();
		}

		private void btMoveDown_Click(object sender, EventArgs e)
		{
			MoveDown();
		}
		
		/// <summary>
		/// Static payload types from RTP_CODEC_PT are returned as they are, and codecs missing
		/// there start at 96. A dynamic value is raised until no selected row or DTMF row uses it,
		/// e.g. with 96 and 97 taken it gives 98.
		/// </summary>
		private int GetPayloadType(string codec)
		{
			int pt;

			if (!m_PayloadTypes.GetValue(codec, out pt))
				pt = DynamicPT;

			// Static types below 96 are returned without a clash check.
			if (pt >= DynamicPT)
			{
				bool conflict;
				// The scan restarts after every bump, since the raised value may match an item
				// already passed. DTMF is tested separately because SeparateSpecial removed its
				// item from m_Selected.
				do
				{
					conflict = false;
					foreach (DbAssignEnumItem item in m_Selected.Items)
						if (pt == (int) (decimal) item.GetRow()["PayloadType"])
						{
							conflict = true;
							++pt;
							break;
						}
					if (!conflict && m_RowDtmf != null &&
							pt == Convert.ToInt32(m_RowDtmf["PayloadType"]))
					{
						conflict = true;
						++pt;
					}
				}
				while (conflict);
			}

			return pt;
		}

		/// <summary>
		/// G.723.1 gets 0x0001, T.38 gets 0x0002 | 0x0008 = 0x000A, and every other codec gets 0.
		/// </summary>
		private int GetDefaultCaps(string codec)
		{
			switch (codec)
			{
			case CodecG723:
				return CapsG723_LowRate;

			case CodecT38:
				return (CapsT38_TcfTransfer | CapsT38_EcRedundancy);
			}
			
			return 0;
		}

		/// <summary>
		/// Appends the codec chosen in the supported list. Its Order is the last listed item's
		/// Order plus OrderGap, so 300 gives 400 and an empty list gives 100.
		/// </summary>
		public void Insert()
		{
			DataView view = GetPar(m_Par);
			if (view == null || m_Supported.SelectedIndex < 0)
				return;
			
			int order;
			
			if (m_Selected.Items.Count > 0)
			{
				DbAssignEnumItem last = (DbAssignEnumItem) m_Selected.Items[m_Selected.Items.Count - 1];
				order = (int) (decimal) last.GetRow()["Order"];
			}
			else
				order = 0;

			m_View.m_Accessor.Begin(null);
			m_View.m_Accessor.Insert(
						view.Table.TableName, "Par(PortId)",
						new DbColFill("Codec", m_Supported.SelectedItem),
						new DbColFill("Order", order + OrderGap),
						new DbColFill("PayloadType", GetPayloadType((string) m_Supported.SelectedItem)),
						new DbColFill("Capabilities", GetDefaultCaps((string) m_Supported.SelectedItem))
						);
			m_View.m_Accessor.End();
		}
		
		/// <summary>
		/// If the list shows no items after the delete while DTMF is on, the DTMF row goes in the
		/// same Begin/End batch, matching RefreshButtons, which allows DTMF only beside a regular
		/// codec. m_Locked keeps the unchecking from reaching cbDtmf_CheckedChanged.
		/// </summary>
		public void Delete()
		{
			DataRow row = GetSelectedRow();
			
			if (row == null)
				return;

			m_View.m_Accessor.Begin(null);
			m_View.m_Accessor.Delete(row);

			if (m_Selected.Items.Count == 0 && m_Dtmf.Checked)
			{
				m_View.m_Accessor.Delete(m_RowDtmf);
				m_RowDtmf = null;
				m_Locked = true;
				m_Dtmf.Checked = false;
				m_Locked = false;
			}

			m_View.m_Accessor.End();
		}
		
		/// <summary>
		/// Gives the selected row an Order halfway between the two rows above it, using -1 when the
		/// row above is first. With 100, 200, 300 and the third selected, (100 + 200) / 2 = 150.
		/// Moving the second of 100, 200 gives (-1 + 100) / 2 = 49. When no gap is left, as with
		/// 100 and 101 giving 100, the two rows swap Order values instead.
		/// </summary>
		public void MoveUp()
		{
			DataView view = GetPar(m_Par);
			if (view == null || m_Selected.SelectedIndex <= 0)
				return;

			DbAssignEnumItem curitem = (DbAssignEnumItem) m_Selected.SelectedItem;
			DbAssignEnumItem previtem = (DbAssignEnumItem) m_Selected.Items[m_Selected.SelectedIndex - 1];

			int prev = (int) (decimal) previtem.GetRow()["Order"];

			int prevprev = (m_Selected.SelectedIndex > 1)
					? (int) (decimal) ((DbAssignEnumItem) m_Selected.Items[m_Selected.SelectedIndex - 2]).GetRow()["Order"]
					: -1;

			int ord = (prevprev + prev) / 2;

			if (ord == prevprev || ord == prev)
			{
				previtem.GetRow()["Order"] = curitem.GetRow()["Order"];
				curitem.GetRow()["Order"] = prev;
			}
			else
				curitem.GetRow()["Order"] = ord;
		}
		
		/// <summary>
		/// Mirrors MoveUp. When the next row is last, the far bound is next plus 2 * OrderGap. With
		/// 100, 200 and the first selected, nextnext = 400 and (200 + 400) / 2 = 300. With 200, 201
		/// following, the midpoint is 200, so the rows swap Order values.
		/// </summary>
		public void MoveDown()
		{
			DataView view = GetPar(m_Par);
			if (view == null || m_Selected.SelectedIndex >= m_Selected.Items.Count - 1)
				return;

			DbAssignEnumItem curitem = (DbAssignEnumItem) m_Selected.SelectedItem;
			DbAssignEnumItem nextitem = (DbAssignEnumItem) m_Selected.Items[m_Selected.SelectedIndex + 1];

			int next = (int) (decimal) nextitem.GetRow()["Order"];

			int nextnext = (m_Selected.SelectedIndex < m_Selected.Items.Count - 2)
					? (int) (decimal) ((DbAssignEnumItem) m_Selected.Items[m_Selected.SelectedIndex + 2]).GetRow()["Order"]
					: 2 * OrderGap + next;

			int ord = (next + nextnext) / 2;

			if (ord == next || ord == nextnext)
			{
				nextitem.GetRow()["Order"] = curitem.GetRow()["Order"];
				curitem.GetRow()["Order"] = next;
			}
			else
				curitem.GetRow()["Order"] = ord;
		}

		/* variables */

		private int m_Par;
		
		private ListBox m_Supported;
		private ListBox m_Selected;
		private CheckBox m_Dtmf, m_T38;
		private Label m_LabelT38, m_LabelDtmf;
		private Button m_Add, m_Remove, m_MoveUp, m_MoveDown;

		/// <summary>
		/// True while the code sets the check boxes itself, so their CheckedChanged handlers ignore
		/// the change.
		/// </summary>
		private bool m_Locked;

		private DbEnum m_PayloadTypes;

		/// <summary>
		/// Rows of the DTMF and T.38 codecs, which are kept out of m_Selected; null when that codec
		/// is not set.
		/// </summary>
		private DataRow m_RowDtmf, m_RowT38;

		/* constants */

		public const string CodecG723 = "G.723.1";
		public const string CodecG729 = "G.729";
		public const string CodecDtmf = "DTMF";
		public const string CodecT38 = "Fax T.38";

		/// <summary>
		/// Bit flags for a row's Capabilities column, grouped per codec. The T.38 flags are
		/// combined by GetDefaultCaps and RtpCodecT38.
		/// </summary>
		public const int CapsG723_LowRate = 0x0001;
		public const int CapsG723_HighRate = 0x0002;

		public const int CapsG729_AnnexA = 0x0001;
		public const int CapsG729_AnnexB = 0x0002;
		public const int CapsG729_DenyAnnexA = 0x0004;
		public const int CapsG729_DenyAnnexB = 0x0008;

		public const int CapsT38_TcfLocal = 0x0001;
		public const int CapsT38_TcfTransfer = 0x0002;
		public const int CapsT38_EcFEC = 0x0004;
		public const int CapsT38_EcRedundancy = 0x0008;
		public const int CapsT38_FillBitRemoval = 0x0010;
		public const int CapsT38_XcodingMMR = 0x0020;
		public const int CapsT38_XcodingJBIG = 0x0040;

		/// <summary>
		/// GetPayloadType starts at DynamicPT for unlisted codecs, and the DTMF dialog accepts
		/// DynamicPT through DynamicPTMax.
		/// </summary>
		public const int DynamicPT = 96;
		/// <summary>
		/// Spacing between the Order values of appended codecs, which leaves MoveUp and MoveDown
		/// room to place a row between two others.
		/// </summary>
		private const int OrderGap = 100;
		public const int DynamicPTMax = 127;
		public const int DynamicPTDtmfDef = DynamicPT + 8;
	}

}
