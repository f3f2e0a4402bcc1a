/*
 * Dialog for a SIP terminal's name, type and MAC address, built on AddDialogBase, whose textBox1
 * holds the name. The type list is filled from the SIP_TERMINAL_TYPE enum, and when a row is
 * passed, its Aor_User, Type and MacAddr prefill the controls. Callers read the result through
 * TerminalName, Type and MacAddr.
 */
using System.Data;
using System.Windows.Forms;
using AdminAPI.CC.Add;
using Wrapper;

namespace AdminAPI.PS.SIP
{
	/// <summary>
	/// Name (Aor_User), type and MAC address of a SIP terminal (SIP_TERMINALS); given a row, the
	/// dialog starts from its values.
	/// </summary>
	public class SipTerminalAdd : AddDialogBase
	{
		private ComboBox m_Type;
		private CommonUtils.HexTextBox m_Mac;

		public SipTerminalAdd(DbAccessor accessor, DataRow row)
			: base("SIP_TERMINAL_ADD", "COMMON_NAME")
		{
			m_Type = new ComboBox();
			m_Type.DropDownStyle = ComboBoxStyle.DropDownList;
			DbMain.FillControlByEnum("SIP_TERMINAL_TYPE", true, "SIP_TERM_TYPE_", m_Type.Items);
			AddRow("COMMON_TYPE", m_Type);
			m_Mac = new CommonUtils.HexTextBox();
			m_Mac.MaxLen = 6;
			m_Mac.Separator = ':';
			AddRow("SIP_TERMINAL_MAC", m_Mac);
			// The first type is the default, so Type is null only when the enum gives no items; a
			// passed row's Type then overrides it.
			if (m_Type.Items.Count > 0)
				m_Type.SelectedIndex = 0;
			if (row != null)
			{
				textBox1.Text = row["Aor_User"].ToString();
				foreach (DbListEnumItem item in m_Type.Items)
					if (item.m_DbEnumItem.Name == row["Type"].ToString())
						m_Type.SelectedItem = item;
				m_Mac.Value = row["MacAddr"] as byte[];
			}
		}

		public string TerminalName
		{
			get { return textBox1.Text; }
		}

		public string Type
		{
			get { return m_Type.SelectedItem == null ? null : ((DbListEnumItem)m_Type.SelectedItem).m_DbEnumItem.Name; }
		}

		public byte[] MacAddr
		{
			// With no MAC entered, a zero-filled six-byte array is returned, the same length as
			// MaxLen.
			get { return m_Mac.Value ?? new byte[6]; }
		}
	}
}
