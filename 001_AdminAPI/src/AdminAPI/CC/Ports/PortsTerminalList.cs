/*
 * Lists the terminals a port can address and publishes the chosen one as the "TerminalId"
 * parameter. The view wires three data parameters (port, DSS1 terminals, SIP terminals) into
 * AssignTerminalList. On each SetData, that class rebuilds the ListBox according to the port's
 * StackId. Each entry is an Item carrying display text, a localisation flag and the value that is
 * published when it is selected.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using Wrapper;
using CommonUtils;

namespace AdminAPI.CC.Ports
{
  public class PortsTerminalList : DbBasicView
  {
    private IContainer components;
    private ListBox listBox1;

    public PortsTerminalList()
    {
      InitializeComponent();
    }

    public override void Init()
    {
      // The three AddNeededPar results are handed over in the order ports, dss1, sip. The SIP rows
      // are filtered by Aor_VirtAddr equal to the port id.
      AddAssign(new AssignTerminalList(this, listBox1,
        AddNeededPar("CCT_PORTS", "Par(PortId)", ""),
        AddNeededPar("DSS1T_TERMINALS", "Par(PortId)", "", null, "Name"),
        AddNeededPar("SIP_TERMINALS", "", "Aor_VirtAddr,Aor_User", "Aor_VirtAddr=Par(PortId)", "Aor_User")));
      AddProvidedParFromParent("PortId");
    }

    #region Component Designer generated code
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.listBox1 = new System.Windows.Forms.ListBox();
      this.SuspendLayout();
      // 
      // listBox1
      // 
      this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.listBox1.FormattingEnabled = true;
      this.listBox1.IntegralHeight = false;
      this.listBox1.Location = new System.Drawing.Point(0, 0);
      this.listBox1.Name = "listBox1";
      this.listBox1.Size = new System.Drawing.Size(604, 474);
      this.listBox1.TabIndex = 0;
      // 
      // PortsTerminalList
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Controls.Add(this.listBox1);
      this.Name = "PortsTerminalList";
      this.ResumeLayout(false);

    }
    #endregion
  }

  public class AssignTerminalList : DbAssignCommon
  {
    private ListBox m_ListBox;

    /// <summary>
    /// These hold the handles returned by AddPar, which GetPar uses in SetData to fetch each
    /// DataView.
    /// </summary>
    private int m_Ports;
    private int m_Dss1;
    private int m_Sip;

    public AssignTerminalList(DbBasicView view, ListBox list_box, int ports, int dss1, int sip)
      : base(view)
    {
      m_ListBox = list_box;

      m_Ports = AddPar(ports, true, "StackId", typeof(string));
      m_Dss1 = AddPar(dss1, true, "Name", typeof(string));
      m_Sip = AddPar(sip, true, "Aor_User", typeof(string));

      // Selection drives the output: each change of the selected item pushes its value to the view
      // as "TerminalId".
      m_ListBox.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
    }

    private void SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // The type test also rejects a null selection, for example after Items.Clear, so no
      // TerminalId is published then.
      if (m_ListBox.SelectedItem is Item)
      {
        m_View.SetProvidedPar("TerminalId", ((Item)m_ListBox.SelectedItem).m_Value);
      }
    }

    public override void SetData(SetDataEvent e)
    {
      m_ListBox.Items.Clear();

      DataView dv = GetPar(m_Ports);
      // Without a port row the list stays empty, nothing gets selected, and the previous
      // TerminalId is left as it was.
      if (dv == null || dv.Count <= 0) return;

      // Only the first port row's StackId decides which list is built.
      switch ((string)dv[0].Row["StackId"])
      {
        case "DSS1":
          // DSS1 and SIP lists start with a localised default entry of value -1, followed by one
          // raw-named entry per terminal. DSS1 entries take their value from TermId_Term and SIP
          // entries from Id.
          m_ListBox.Items.Add(new Item("COMMON_DEFAULT", true, -1));

          DataView udss1 = GetPar(m_Dss1);
          foreach (DataRowView r in udss1)
          {
            m_ListBox.Items.Add(new Item(r["Name"].ToString(), false, (decimal)r["TermId_Term"]));
          }
          break;
        case "SIP":
          m_ListBox.Items.Add(new Item("COMMON_DEFAULT", true, -1));
          DataView usip = GetPar(m_Sip);
          foreach (DataRowView r in usip)
          {
            m_ListBox.Items.Add(new Item(r["Aor_User"].ToString(), false, (decimal)r["Id"]));
          }
          break;
        case "CORNET":
          // CORNET offers two fixed localised choices with values 0 and 1 instead of terminal
          // rows.
          m_ListBox.Items.Add(new Item("PORTS_MASTER", true, 0));
          m_ListBox.Items.Add(new Item("PORTS_SLAVE", true, 1));
          break;
        default:
          m_ListBox.Items.Add(new Item("COMMON_DEFAULT", true, -1));
          break;
      }

      // Selecting the first entry raises SelectedIndexChanged. A rebuilt DSS1 list therefore
      // publishes TerminalId = -1 immediately.
      if (m_ListBox.Items.Count > 0) m_ListBox.SelectedIndex = 0;
    }

    protected class Item
    {
      public string m_Text;
      public bool m_Localize;
      public decimal m_Value;

      public Item(string text, bool localize, decimal value)
      {
        m_Text = text;
        m_Localize = localize;
        m_Value = value;
      }

      /// <summary>
      /// The ListBox displays items through ToString. Only entries flagged for localisation are
      /// looked up with National.GetText, so terminal names are shown as stored.
      /// </summary>
      public override string  ToString()
      {
        if (m_Localize) return National.GetText(m_Text);
        return m_Text;
      }
    }
  }
}
