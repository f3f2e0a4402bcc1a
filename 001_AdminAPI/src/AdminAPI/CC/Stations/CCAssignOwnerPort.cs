/*
 * Binds a station's owner port and terminal to a port combo box, a terminal combo box, a stack
 * label and an active check box. SetData rebuilds these controls from the first station row, the
 * port list, and either DSS1 terminal rows, SIP terminal rows or fixed CORNET Master/Slave
 * entries, chosen by the owner port's StackId. When the user changes the port, the terminal or the
 * active box, the change is sent at once as a named DbXmlExecutor command. The shared m_Updating
 * flag makes those handlers return while SetData fills the controls, so selections made by code
 * send nothing.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Data;
using Wrapper;
using CommonUtils;

namespace AdminAPI.CC.Stations
{
	public class CCAssignOwnerPort : DbAssignCommon
	{
		private int m_DSS1TTerminals;
		private int m_SIPTerminals;
		private int m_StPar;
		private int m_Ports;

		/// <summary>
		/// True while SetData fills the controls; every change handler returns early while it is
		/// set.
		/// </summary>
		private bool m_Updating;

		private Label m_LabelStack, m_CaptionStack;
		private Label m_CaptionTerminal; private ComboBox m_ComboTerminal;
		private Label m_CaptionPort; private ComboBox m_ComboPort;

		private CheckBox m_BoxActive; private Label m_LabelActive;

		public CCAssignOwnerPort(DbBasicView view, Label caption_port, ComboBox combo_port,
			Label caption_stack, Label label_stack, Label caption_terminal, ComboBox combo_terminal, 
			CheckBox box_active, Label label_active,
			int st_par, int dss_par, int sip_par, int port_par ) : base(view)
		{
			m_DSS1TTerminals = AddPar(dss_par, true, new DbAssignColumn("TermId_Port", typeof(Decimal)), new DbAssignColumn("Name", typeof(String)), new DbAssignColumn("TermId_Term", typeof(Decimal) ) );
			m_SIPTerminals = AddPar(sip_par, true, new DbAssignColumn("Id", typeof(Decimal)), new DbAssignColumn("Aor_VirtAddr", typeof(Decimal)), new DbAssignColumn("Aor_User", typeof(String)));

			m_StPar = AddPar(st_par, true, new DbAssignColumn("Owner_TerminalId", typeof(Decimal)), new DbAssignColumn("Owner_Order", typeof(Decimal)), new DbAssignColumn("Owner_PortId", typeof(Decimal)));
			m_Ports = AddPar(port_par, true, new DbAssignColumn("Id", typeof(Decimal)), new DbAssignColumn("Name", typeof(String)), new DbAssignColumn("StackId", typeof(String)));
			
			m_LabelStack = label_stack;
			m_CaptionStack = caption_stack;

			m_CaptionTerminal = caption_terminal;
			m_ComboTerminal = combo_terminal;
			
			m_BoxActive = box_active; m_LabelActive = label_active;
			m_ComboPort = combo_port; m_CaptionPort = caption_port;
			
			m_Updating = false;

			m_ComboTerminal.SelectedIndexChanged += new EventHandler(m_ComboTerminal_SelectedIndexChanged);
			m_BoxActive.CheckedChanged += new EventHandler(m_BoxActive_CheckedChanged);
			m_ComboPort.SelectedIndexChanged += new EventHandler(m_ComboPort_SelectedIndexChanged);
			
			// Everything stays disabled until SetData finds a station.
			SetControls(false);
		}

		/// <summary>
		/// Sends the station id with the new checked state; SetData shows the box checked when
		/// Owner_Order is 0.
		/// </summary>
		private void m_BoxActive_CheckedChanged(object sender, EventArgs e)
		{
			if (m_Updating) return;
			
			DataRow r = GetStation();
			if (r == null) return;
			
			// execution
			DbXmlExecutor.Execute("CCSetActiveStation", null, r["Id"], m_BoxActive.Checked);

			m_BoxActive.Focus();
		}


		public override void SetData(Wrapper.SetDataEvent e)
		{
			// Controls are disabled and emptied first, so an early return for a missing station or
			// port list leaves them empty and disabled.
			SetControls(false);
			ClearControls();
			
			DataRow r = GetStation();
			
			if (r == null)
			{
				return;
			}

			// common

			DataView v = GetPar(m_Ports);
			if (v == null) return;

			m_Updating = true;

			// The none entry carries -1 and stays selected unless a port id equals the station's
			// Owner_PortId.
			m_ComboPort.Items.Add(new CCValueItem(National.GetText("COMMON_NONE"), new decimal(-1)));
			m_ComboPort.SelectedIndex = 0;

			foreach (DataRowView rv in v)
			{
				decimal id = (decimal)rv["Id"];
				m_ComboPort.Items.Add(new CCValueItem((string)rv["Name"], id));

				if (id == (decimal)r["Owner_PortId"])
				{
					m_ComboPort.SelectedIndex = m_ComboPort.Items.Count - 1;
				}
			}

			decimal owner_para = (decimal)r["Owner_PortId"];
			DataRow[] dr = v.Table.Select("Id=" + owner_para.ToString());

			// When the owner port id matches no single port row, for example -1 from the none
			// entry, only the port combo is enabled and the terminal, stack and active controls
			// stay disabled.
			if (dr == null || dr.Length != 1)
			{
				SetPortControls(true);
				m_Updating = false;
				return;
			}
			
			decimal owner_terminal_id = (decimal)r["Owner_TerminalId"];
			m_LabelStack.Text = dr[0]["StackId"].ToString();						  
			m_BoxActive.Checked = ((decimal)r["Owner_Order"] == 0);
			
			// AddDef puts a default entry carrying -1 at index 0 of the terminal combo and enables
			// all controls, while m_Updating still suppresses the handlers.
			AddDef();

			// terminals

			switch ((string)dr[0]["StackId"])
			{
				case "DSS1":
					DataView tv = GetPar(m_DSS1TTerminals);
					if (tv == null || tv.Count == 0) break;
					// DSS1 terminals are the rows whose TermId_Port equals the owner port id.
					DataRow[] tr = tv.Table.Select("TermId_Port=" + Convert.ToString(owner_para));
					LoadComboItems(tr, owner_terminal_id, "TermId_Term", "Name");
					break;
				case "CORNET":
					// CORNET removes the default entry, so Owner_TerminalId is used directly as
					// the index: 0 selects Master and 1 selects Slave.
					m_ComboTerminal.Items.Clear();
					CCValueItem v0 = new CCValueItem("Master", new decimal(0));
					m_ComboTerminal.Items.Add(v0);
					
					CCValueItem v1 = new CCValueItem("Slave", new decimal(1));
					m_ComboTerminal.Items.Add(v1);

					m_ComboTerminal.SelectedIndex = (int)owner_terminal_id;
					break;
				case "SIP":
					DataView sv = GetPar(m_SIPTerminals);
					if (sv == null) break;
					// SIP terminals are matched by Aor_VirtAddr against the owner port id and are
					// shown by Aor_User.
					DataRow[] sr = sv.Table.Select("Aor_VirtAddr=" + Convert.ToString(owner_para));
					LoadComboItems(sr, owner_terminal_id, "Id", "Aor_User");
					break;
			}

			m_Updating = false;
			
			SetControls(true);
		}

		/// <summary>
		/// Returns the first station row, or null when the parameter is missing or empty; each
		/// handler does nothing on null.
		/// </summary>
		private DataRow GetStation()
		{
			DataView v = GetPar(m_StPar);
			if (v == null || v.Count == 0) return null;
			return v[0].Row;
		}

		private void AddDef()
		{
			CCValueItem def_item = new CCValueItem(National.GetText("COMMON_DEFAULT"), new decimal(-1));
			m_ComboTerminal.Items.Add(def_item);
			m_ComboTerminal.SelectedIndex = 0;
			SetControls(true);
		}

		private void SetControls(bool t)
		{
			SetPortControls(t);		   
			SetAdvancedControls(t);
		}

		private void SetPortControls(bool t)
		{
			m_ComboPort.Enabled = t;
			m_CaptionPort.Enabled = t;
		}

		private void SetAdvancedControls(bool t)
		{
			m_ComboTerminal.Enabled = t;
			m_CaptionTerminal.Enabled = t;
			m_LabelStack.Enabled = t;
			m_CaptionStack.Enabled = t;
			m_BoxActive.Enabled = t;
			m_LabelActive.Enabled = t;
		}

		private void ClearControls()
		{
			m_LabelStack.Text = "";
			m_ComboPort.Items.Clear();
			m_ComboTerminal.Items.Clear();
		}
 
		private void m_ComboPort_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_Updating) return;

			DataRow r = GetStation();
			if (r == null) return;
  
			decimal old_port_id = (decimal) r["Owner_PortId"] ;
			decimal old_stack_id = (decimal) r["Owner_TerminalId"] ;

			// The new port id is written into the cached row before the command runs, while the
			// command gets the station id with the port and terminal ids read before that write.
			r["Owner_PortId"] = (decimal) (((CCValueItem)m_ComboPort.SelectedItem).m_Value);

			  
			// execution
			DbXmlExecutor.Execute("CCAssignStationToPortDefault", null, (decimal)r["Id"], old_port_id, old_stack_id	);
			 

		}

		/// <summary>
		/// Sends the station's previous port, terminal and order, its id, the chosen terminal id,
		/// and the previous port id a second time.
		/// </summary>
		private void m_ComboTerminal_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_Updating) return;

			if (m_ComboTerminal.SelectedItem == null)
				return;

			DataView v = GetPar(m_StPar);
			if (v == null || v.Count == 0) return;

			decimal old_port_id =(decimal) v[0]["Owner_PortId"] ;
			decimal old_stack_id =(decimal) v[0]["Owner_TerminalId"] ;
			decimal old_order =(decimal) v[0]["Owner_Order"] ;
			
			CCValueItem terminal_port = (CCValueItem) m_ComboTerminal.SelectedItem;
			decimal terminal_id = (decimal)terminal_port.m_Value;

			m_ComboTerminal.Focus();			
			DbXmlExecutor.Execute("CCAssignStationAnotherStation", null, old_port_id, old_stack_id, old_order, 
				(decimal)v[0]["Id"],	terminal_id, old_port_id );
			m_ComboTerminal.Focus();
		}

		/// <summary>
		/// Adds one item per row, with col_name as the text and col_id as the value, then selects
		/// the item whose id equals owner_terminal_id; with no match, the selection is set to a
		/// placeholder item that was never added.
		/// </summary>
		private void LoadComboItems(DataRow[] rows, decimal owner_terminal_id, string col_id, string col_name)
		{
			CCValueItem item, owner = new CCValueItem(null, null);

			foreach(DataRow r in rows)
			{
				item = new CCValueItem((string)r[col_name], r[col_id]);
				m_ComboTerminal.Items.Add(item);

				if ((decimal)r[col_id] == owner_terminal_id) owner = item;
			}

			m_ComboTerminal.SelectedItem = owner;
		}
	}
}
