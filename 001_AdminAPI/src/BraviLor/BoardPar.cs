/*
 * Shows one board slot: its position, configured type and enable flag, plus, when connected, the
 * detected type, serial number, MAC address and a status that compares configured with detected.
 * Init registers the needed data (configuration, detection only when connected, ports) and the
 * grid columns. SetData then receives those three views, fills the labels, picks a hidden tab page
 * from the board's info type and selects the port row whose Unit matches the parent's Unit.
 * Toggling the enable box sends a CTI request, and the response handler sets the box to the
 * outcome. The m_Change flag stops SetData's own grid selection from being sent back to the
 * parent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using AdminAPI.CC.Common;
using AdminAPI.CC.Resources;
using AdminAPI.Net;
using AdminAPI.PS.AUDIO;
using AdminAPI.PS.BIO;
using CommonUtils;
using Wrapper;

namespace BraviLor
{
  public class BoardPar : DbBasicView
  {
    //needed parameters indexes
    public int m_BoardCfg;           //configured board shelf parameters
    /// <summary>
    /// Holds -1 when not connected; the context menu reads that value to disable detection editing.
    /// </summary>
    public int m_BoardDet;           //detected boards
    public int m_Ports;              //port parameters
    //auxiliary
    private DataRow m_EnabledRow;    //shelf parameters row

    /// <summary>
    /// True only while SetData moves the grid selection.
    /// </summary>
    private bool m_Change;           //avoid self cycle in fastdatagrids

    private IContainer components;
    private GroupBox groupBox3;
    private Label label15;
    private Label label16;
    private Label label17;
    private Label label18;
    private Label label21;
    private Label label22;
    private GroupBox groupBox2;
    private FastDataGrid fastDataGrid1;
    private CheckBox checkBox2;
    private Label label3;
    private Label label12;
    private Label label19;
    private Label label20;
    private Label label8;
    private Label label2;
    private Label label1;
    private SplitContainer splitContainer1;
    private GroupBox groupBox1;
    private NetItfParamsFull netItfParams1;
    private TabControl tabControl1;
    private TabPage tabPagePorts;
    private TabPage tabPageCPU;
    private TabPage tabPageNone;
    private TabPage tabPageRes;
    private SplitContainer splitContainer2;
    private FastDataGrid fastDataGrid2;
    private AudioMain audioMain1;
    private Panel panel2;
    private Panel panel1;
    private ResBasic resBasic1;
    private BioMain bioMain1;
    private ContextMenuStrip contextMenuStrip1;
    private ToolStripMenuItem zobrToolStripMenuItem;
    /// <summary>
    /// Built with the components container, so Dispose releases it with the other components.
    /// </summary>
    private CtiHelper ctiHelper;

    //==============================================================================
    public BoardPar()
    {
      // Must run first, because the child view fields stay null until the designer code creates
      // them.
      InitializeComponent();

      AddChildView(netItfParams1);
      AddChildView(audioMain1);
      AddChildView(bioMain1);
      AddChildView(resBasic1);

      // Both views share panel2 and fill it; SetData makes at most one of them visible.
      audioMain1.Dock = DockStyle.Fill;
      bioMain1.Dock = DockStyle.Fill;
    }

    public override void Init()
    {
      // Offline there is no detection data, so the detected group and status row are hidden and
      // the ports group takes the status row's place.
      if (!WrapperMain.IsConnected)
      {
        groupBox3.Visible = false;
        label19.Visible = false;
        label20.Visible = false;
        groupBox2.Location = label19.Location;                
      }

      //needed parameters
      m_BoardCfg = AddNeededPar("NS_BOARD_CFG", "", "",
          "Key_Rack=Par(Rack) AND Key_Case=Par(Case) AND Key_Board=Par(Board)", "");
      if (WrapperMain.IsConnected)
      {
        // The key filter binds the detection rows to the parent's Rack, Case and Board, as for the
        // configuration.
        m_BoardDet = AddNeededPar("NS_BOARD_DET", "", "",
          "Key_Rack=Par(Rack) AND Key_Case=Par(Case) AND Key_Board=Par(Board)", "");
      }
      else
      {
        // -1 marks the detection parameter as absent; SetData then gets no detection view, and the
        // edit menu stays disabled.
        m_BoardDet = -1;
      }
      
      // The ports filter uses the plain column names Rack, Case and Board, not the Key_ columns.
      m_Ports = AddNeededPar(new ParNsPorts(this, false, true, true, "Rack=Par(Rack) AND Case=Par(Case) AND Board=Par(Board)"));

      AddAssign(new AssignBoardPar(this));
      
      //data grid port
      fastDataGrid1.Items.Add(new ParNsPortsAddr());
      fastDataGrid1.Items.Add(new ParPortsName());
      fastDataGrid1.Items.Add(new ParPortsStack());
      // Plain columns bind by ColumnName; IsTextNational makes HeaderText a text key that gets
      // translated.
      FastDataGridItem it = new FastDataGridItem();
      it.IsTextNational = true;      
      it.HeaderText = "NS_HW_STATIONS";
      it.ColumnName = "Stations";
      fastDataGrid1.Items.Add(it);

      it = new FastDataGridItem();
      it.IsTextNational = true;      
      it.HeaderText = "NS_HW_USERS";
      it.ColumnName = "Users";
      fastDataGrid1.Items.Add(it);
      fastDataGrid1.Items.Add(new ParPortsState());
            
      it = new FastDataGridItem();
      it.IsTextNational = true;      
      it.HeaderText = "NS_HW_DESCRIPTION";
      it.ColumnName = "StateInfo";
      fastDataGrid1.Items.Add(it);
           
      //data grid resource
      fastDataGrid2.Items.Add(new ParNsPortsAddr());
      // Same name column as the ports grid, shown under a resource header.
      ParPortsName ppn = new ParPortsName();
      ppn.HeaderText = "NS_HW_RESOURCE";
      fastDataGrid2.Items.Add(ppn);
      fastDataGrid2.Items.Add(new ParPortsStack());      
      fastDataGrid2.Items.Add(new ParPortsState());
            
      it = new FastDataGridItem();
      it.IsTextNational = true;      
      it.HeaderText = "NS_HW_DESCRIPTION";
      it.ColumnName = "StateInfo";
      fastDataGrid2.Items.Add(it);

      //initialize views
      DbBasicView.InitView(netItfParams1, null);      
      DbBasicView.InitView(audioMain1, null);      
      DbBasicView.InitView(bioMain1, null);      
      DbBasicView.InitView(resBasic1, null);      
      AddProvidedParFromParent(new string[] { "PortId" });
      // A height of 1 with flat, fixed-size tabs hides the tab headers, so only SetData switches
      // pages.
      tabControl1.ItemSize = new Size(0, 1);
      tabControl1.Appearance = TabAppearance.FlatButtons;
      tabControl1.SizeMode = TabSizeMode.Fixed;
    }

    //----------------------------------------------------------------------------
    private void fastDataGrid1_SelectionChanged(object sender, EventArgs e)
    {      
      // Ignore events raised while SetData sets SelectedRow on both grids.
      if (m_Change)
      {
        return;
      }
      FastDataGrid grid = sender as FastDataGrid;
      if (grid == null)
      {
        return;
      }
      DbBasicView parent = GetParentView();
      // Only a Boards parent can follow a port selection.
      if (!(parent is Boards))
      {
        return;
      }
      DataRow r = grid.GetSelectedRow();
      // Unit arrives as a decimal, hence the double cast below; rows without one are ignored.
      if (r == null || r["Unit"] is DBNull)
      {
        return;
      }      
      ((Boards)parent).ForceSelection((int)(decimal)r["Unit"]);
    }

    /// <summary>
    /// Set data to view
    /// </summary>
    /// <param name="cfg">dataview of configuration</param>
    /// <param name="det">dataview of detection</param>    
    /// <param name="ports">dataview of ports</param>    
    public bool SetData(DataView cfg, DataView det, DataView ports)
    {
      // Cleared first so that setting checkBox2 below cannot send an enable or disable request for
      // the new board.
      m_EnabledRow = null;

      // Returns false if Board, Case or Unit is missing, leaving the labels of the previous board
      // in place.
      Object par = GetProvidedParFromParent("Board");
      if (par == null) return false;
      int board = (int)par;

      par = GetProvidedParFromParent("Case");
      if (par == null) return false;
      int shelf = (int)par;

      par = GetProvidedParFromParent("Unit");
      if (par == null) return false;
      int unit = (int)par;

      label2.Text = BoardsDef.RemapBoard(shelf, board).ToString();

      BoardDef def = null;
      BoardDef detected = null;
      if (cfg.Count > 0)
      {
        // Only the first row of each view is read; Subtype is read as a decimal.
        def = BoardsDef.GetBoard(m_Accessor, cfg[0]["Type"].ToString(), (decimal)cfg[0]["Subtype"]);
      }
      if (det != null && det.Count > 0)
      {
        detected = BoardsDef.GetBoard(m_Accessor, det[0]["Type"].ToString(), (decimal)det[0]["Subtype"]);
      }     

      BoardInfoType inf = BoardInfoType.None;
      
      if (def != null)
      {
        def.SetLabel(label8);  
        // These types are always enabled and locked, and m_EnabledRow stays null, so the box can
        // never send a request for them.
        if (def.Type == BoardType.Cpu || def.Type == BoardType.CpuExt || 
          def.Type == BoardType.Switch)
        {
          checkBox2.Checked = true;
          checkBox2.Enabled = false;
          label3.Enabled = false;
        }
        else
        {
          // Checked is set before m_EnabledRow is assigned, and the handler needs a non-null row,
          // so loading the stored value does not send a request.
          checkBox2.Checked = (bool)cfg[0]["Enable"];
          m_EnabledRow = cfg[0].Row;
          checkBox2.Enabled = true;
          label3.Enabled = true;              
        }
        inf = def.InfoType;
      }
      else
      {
        label8.Tag = "NS_HW_NONE";
        label8.Text = National.GetText("NS_HW_NONE");
        checkBox2.Checked = false;
        checkBox2.Enabled = false;
        label3.Enabled = false;
      }
      // With no configuration, inf stays None and the empty page is shown.
      switch (inf)
      {
        case BoardInfoType.Ports:
          tabControl1.SelectedTab = tabPagePorts;
          break;
        case BoardInfoType.Lans:
          tabControl1.SelectedTab = tabPageCPU;
          break;
        case BoardInfoType.Res:          
          tabControl1.SelectedTab = tabPageRes;
          break;
        default:
          tabControl1.SelectedTab = tabPageNone;
          break;
      }


      if (WrapperMain.IsConnected)
      {
        //detected
        if (detected == null)
        {
          label16.Tag = "NS_HW_NONE";
          label16.Text = National.GetText("NS_HW_NONE");
          label21.Tag = "NS_HW_NONE";
          label21.Text = National.GetText("NS_HW_NONE");
          label22.Tag = "NS_HW_NONE";
          label22.Text = National.GetText("NS_HW_NONE");
        }
        else
        {
          detected.SetLabel(label16);
          label21.Tag = null;
          label21.Text = det[0]["Serial"].ToString();
          label22.Tag = null;
          if (det[0]["MacAddr"] is byte[])
          {
            label22.Text = DbAssignHexBox.ToHex((byte[])det[0]["MacAddr"], 6, '-');
          }
          else
          {
            label22.Text = "";
          }
        }
        //status
        if (detected == null && def == null)
        {
          label20.Tag = "NS_HW_NONE";
          label20.Text = National.GetText("NS_HW_NONE");
          label20.Font = new Font(label20.Font, FontStyle.Regular);
          label20.ForeColor = SystemColors.ControlText;
        }
        else if (detected == def)
        {
          label20.Tag = null;
          label20.Text = det[0]["State"].ToString();
          label20.Font = new Font(label20.Font, FontStyle.Regular); ;

          label20.ForeColor = SystemColors.ControlText;
        }
        else
        {
          label20.Tag = "NS_HW_NO_MATCH";
          label20.Text = National.GetText("NS_HW_NO_MATCH");
          label20.Font = new Font(label20.Font, FontStyle.Bold);
          label20.ForeColor = Color.Red;
        }
      }

      //ports
      m_Change = true;
      fastDataGrid1.DataView = ports;
      fastDataGrid2.DataView = ports;
      // The counter must follow the view's row order to match the grid index; for example, Units
      // null, 5, 7 with unit 7 select row 2.
      int row = 0;
      if (ports != null)
      {
        foreach (DataRowView r in ports)
        {
          // Rows without a Unit are not compared, but they still advance the row counter.
          if (r["Unit"] != null &&
            r["Unit"].GetType() != typeof(DBNull))
          {
            if ((int)(decimal)r["Unit"] == unit)
            {
              fastDataGrid1.SelectedRow = row;
              fastDataGrid1.Invalidate();
              fastDataGrid2.SelectedRow = row;
              fastDataGrid2.Invalidate();
              // Stack is cast straight to int, unlike Unit. 7 shows audioMain1, 8 shows bioMain1,
              // and any other value hides both; if no row matches, visibility stays as it was.
              int stack = (int)r["Stack"];
              audioMain1.Visible = (stack == 7);
              bioMain1.Visible = (stack == 8);                
              break;
            }
          }
          row++;
        }        
      }
      m_Change = false;

      return true;
    }

    /// <summary>
    /// Enable/Disable board
    /// </summary>    
    private void checkBox2_CheckedChanged(object sender, EventArgs e)
    {
      // Acts only when the box differs from the stored Enable value. Since the response handlers
      // never change that value, their rollback of the box does not send a second request.
      if (m_EnabledRow != null && 
        (bool)m_EnabledRow["Enable"] != checkBox2.Checked)
      {
        //'real' change
        Object par1 = GetProvidedParFromParent("Rack");
        if (par1 == null) return;
        int shelf = (int)par1;

        Object par = GetProvidedParFromParent("Board");
        if (par == null) return;
        int board = (int)par;

        par = GetProvidedParFromParent("Case");
        if (par == null) return;
        int chassis = (int)par;
        
        CtiMessage msg;

        if (checkBox2.Checked)
        {
          msg = new CtiMessage("CTI_ENABLE_BOARD_REQ");
        }
        else
        {
          msg = new CtiMessage("CTI_DISABLE_BOARD_REQ");
        }

        // The board IE carries the parent's Rack, Case and Board values as strings.
        XmlElement ie = msg.AppendIE("CTI_IE_BOARD");
        ie.SetAttribute("Rack", shelf.ToString());
        ie.SetAttribute("Case", chassis.ToString());
        ie.SetAttribute("Board", board.ToString());        

        if (checkBox2.Checked)
        {
          // The matching response handler receives the reply and sets the box to the real outcome.
          ctiHelper.Request(msg, OnEnableBoardXmlResp);
        }
        else
        {
          ctiHelper.Request(msg, OnDisableBoardXmlResp);
        }
      }
    }

    /// <summary>
    /// Enable board response
    /// </summary>    
    private void OnEnableBoardXmlResp(CtiMessage resp)
    {
      // Anything but Result "OK" unchecks the box again and shows the failure dialog.
      XmlElement result = resp.FindIE("CTI_IE_RESULT");
      if (result.Attributes["Result"].Value != "OK")
      {
        checkBox2.Checked = false;
        DbMessageBox msg = new DbMessageBox("NS_HW_ENABLE_B_FAIL", "NS_HW_ENABLE_B", true);
        msg.ShowDialog();
      }
      else
      {
        checkBox2.Checked =  true;
      }
    }

    /// <summary>
    /// Disable board response
    /// </summary>    
    private void OnDisableBoardXmlResp(CtiMessage resp)
    {      
      // On failure the box is rechecked, because the board stays enabled.
      XmlElement result = resp.FindIE("CTI_IE_RESULT");
      if (result.Attributes["Result"].Value != "OK")
      {
        checkBox2.Checked = true;
        DbMessageBox msg = new DbMessageBox("NS_HW_DISABLE_B_FAIL", "NS_HW_DISABLE_B", true);     
        msg.ShowDialog();
      }
      else
      {
        checkBox2.Checked = false;
      }
    }

    //----------------------------------------------------------------------------
    private void zobrToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Object par = GetProvidedParFromParent("Board");
      Object par1 = GetProvidedParFromParent("Rack");
      Object par2 = GetProvidedParFromParent("Case");
      if (par == null || par1 == null || par2 == null)
      {
        return;
      }      
      // Index m_BoardDet selects the detection view, which exists only when connected.
      DataView view = GetNeededPar(null, m_BoardDet);
      if (view == null)
      {
        return;
      }
      DataRow[] rows = view.Table.Select("Key_Board="+((int)par)+
        "AND Key_Rack="+((int)par1)+"AND Key_Case="+((int)par2));
      // Editing goes ahead only when exactly one detection row matches.
      if (rows.Length != 1)
      {
        return;
      }
      BoardsEdit edit = new BoardsEdit(m_Accessor, rows[0]);
      if (edit.ShowDialog() == DialogResult.OK)
      {
        rows[0]["Type"] = ((BoardsEdit.BoardType)edit.comboBox1.SelectedItem).m_Value;
        if (edit.comboBox2.SelectedItem != null)
        {
          rows[0]["SubType"] = ((BoardsEdit.SubType)edit.comboBox2.SelectedItem).m_Value;
        }
        else
        {
          // No subtype selected stores decimal zero.
          rows[0]["SubType"] = 0m;
        }

        rows[0]["Serial"] = edit.textBox2.Text;
        rows[0]["MacAddr"] = edit.hexTextBox1.Value;
        // EndEdit commits the row edits, and DbMain.Save persists them.
        rows[0].EndEdit();

        DbMain.Save();
      }
    }

    private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
    {
      // Editing needs detection data, which is absent offline.
      zobrToolStripMenuItem.Enabled = (m_BoardDet != -1);
    }    

    protected override void Dispose(bool disposing)
    {
      // Releases the context menu and the CTI helper held in components.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Tag values hold the text keys used for translation; fastDataGrid2 shares fastDataGrid1's
    /// SelectionChanged handler.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      this.groupBox3 = new GroupBox();
      this.contextMenuStrip1 = new ContextMenuStrip(this.components);
      this.zobrToolStripMenuItem = new ToolStripMenuItem();
      this.label15 = new Label();
      this.label16 = new Label();
      this.label17 = new Label();
      this.label18 = new Label();
      this.label21 = new Label();
      this.label22 = new Label();
      this.groupBox2 = new GroupBox();
      this.fastDataGrid1 = new FastDataGrid();
      this.groupBox1 = new GroupBox();
      this.netItfParams1 = new NetItfParamsFull();
      this.checkBox2 = new CheckBox();
      this.label3 = new Label();
      this.label12 = new Label();
      this.label19 = new Label();
      this.label20 = new Label();
      this.label8 = new Label();
      this.label2 = new Label();
      this.label1 = new Label();
      this.splitContainer1 = new SplitContainer();
      this.tabControl1 = new TabControl();
      this.tabPagePorts = new TabPage();
      this.tabPageCPU = new TabPage();
      this.tabPageNone = new TabPage();
      this.tabPageRes = new TabPage();
      this.splitContainer2 = new SplitContainer();
      this.fastDataGrid2 = new FastDataGrid();
      this.panel2 = new Panel();
      this.bioMain1 = new BioMain();
      this.audioMain1 = new AudioMain();
      this.panel1 = new Panel();
      this.resBasic1 = new ResBasic();
      this.ctiHelper = new CtiHelper(this.components);
      this.groupBox3.SuspendLayout();
      this.contextMenuStrip1.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      this.tabControl1.SuspendLayout();
      this.tabPagePorts.SuspendLayout();
      this.tabPageCPU.SuspendLayout();
      this.tabPageRes.SuspendLayout();
      this.splitContainer2.Panel1.SuspendLayout();
      this.splitContainer2.Panel2.SuspendLayout();
      this.splitContainer2.SuspendLayout();
      this.panel2.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox3
      // 
      this.groupBox3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.groupBox3.ContextMenuStrip = this.contextMenuStrip1;
      this.groupBox3.Controls.Add(this.label15);
      this.groupBox3.Controls.Add(this.label16);
      this.groupBox3.Controls.Add(this.label17);
      this.groupBox3.Controls.Add(this.label18);
      this.groupBox3.Controls.Add(this.label21);
      this.groupBox3.Controls.Add(this.label22);
      this.groupBox3.Location = new Point(373, 4);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new Size(302, 90);
      this.groupBox3.TabIndex = 22;
      this.groupBox3.TabStop = false;
      this.groupBox3.Tag = "NS_HW_DETECTED";
      this.groupBox3.Text = "Detekovaná";
      // 
      // contextMenuStrip1
      // 
      this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.zobrToolStripMenuItem });
      this.contextMenuStrip1.Name = "contextMenuStrip1";
      this.contextMenuStrip1.Size = new Size(202, 26);
      this.contextMenuStrip1.Opening += new CancelEventHandler(this.contextMenuStrip1_Opening);
      // 
      // zobrToolStripMenuItem
      // 
      this.zobrToolStripMenuItem.Name = "zobrToolStripMenuItem";
      this.zobrToolStripMenuItem.Size = new Size(201, 22);
      this.zobrToolStripMenuItem.Tag = "NS_HW_BOARD_EDIT";
      this.zobrToolStripMenuItem.Text = "Editovat udaje na desce";
      this.zobrToolStripMenuItem.Click += new EventHandler(this.zobrToolStripMenuItem_Click);
      // 
      // label15
      // 
      this.label15.AutoSize = true;
      this.label15.Location = new Point(6, 22);
      this.label15.Name = "label15";
      this.label15.Size = new Size(25, 13);
      this.label15.TabIndex = 10;
      this.label15.Tag = "NS_HW_TYPE";
      this.label15.Text = "Typ";
      // 
      // label16
      // 
      this.label16.AutoSize = true;
      this.label16.Location = new Point(117, 23);
      this.label16.Name = "label16";
      this.label16.Size = new Size(25, 13);
      this.label16.TabIndex = 11;
      this.label16.Text = "Typ";
      // 
      // label17
      // 
      this.label17.AutoSize = true;
      this.label17.Location = new Point(6, 42);
      this.label17.Name = "label17";
      this.label17.Size = new Size(69, 13);
      this.label17.TabIndex = 3;
      this.label17.Tag = "NS_HW_SERIAL";
      this.label17.Text = "Sériové číslo";
      // 
      // label18
      // 
      this.label18.AutoSize = true;
      this.label18.Location = new Point(6, 62);
      this.label18.Name = "label18";
      this.label18.Size = new Size(65, 13);
      this.label18.TabIndex = 4;
      this.label18.Tag = "NS_HW_MAC_ADDRESS";
      this.label18.Text = "MAC adresa";
      // 
      // label21
      // 
      this.label21.AutoSize = true;
      this.label21.Location = new Point(117, 42);
      this.label21.Name = "label21";
      this.label21.Size = new Size(25, 13);
      this.label21.TabIndex = 7;
      this.label21.Text = "Typ";
      // 
      // label22
      // 
      this.label22.AutoSize = true;
      this.label22.Location = new Point(117, 62);
      this.label22.Name = "label22";
      this.label22.Size = new Size(25, 13);
      this.label22.TabIndex = 8;
      this.label22.Text = "Typ";
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.fastDataGrid1);
      this.groupBox2.Dock = DockStyle.Fill;
      this.groupBox2.Location = new Point(3, 3);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new Size(667, 380);
      this.groupBox2.TabIndex = 23;
      this.groupBox2.TabStop = false;
      this.groupBox2.Tag = "NS_HW_PORTS";
      this.groupBox2.Text = "Porty";
      // 
      // fastDataGrid1
      // 
      this.fastDataGrid1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.fastDataGrid1.BackColor = SystemColors.Window;
      this.fastDataGrid1.BorderStyle = BorderStyle.FixedSingle;
      this.fastDataGrid1.DataView = null;
      this.fastDataGrid1.ImeMode = ImeMode.NoControl;
      this.fastDataGrid1.Location = new Point(6, 15);
      this.fastDataGrid1.Name = "fastDataGrid1";
      this.fastDataGrid1.ReadOnly = true;
      this.fastDataGrid1.SelectedColumn = -1;
      this.fastDataGrid1.SelectedRow = -1;
      this.fastDataGrid1.SelectWholeRow = true;
      this.fastDataGrid1.Size = new Size(655, 359);
      this.fastDataGrid1.TabIndex = 0;
      this.fastDataGrid1.SelectionChanged += new EventHandler(this.fastDataGrid1_SelectionChanged);
      // 
      // groupBox1
      // 
      this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
      this.groupBox1.Controls.Add(this.netItfParams1);
      this.groupBox1.Location = new Point(3, 3);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new Size(310, 380);
      this.groupBox1.TabIndex = 24;
      this.groupBox1.TabStop = false;
      this.groupBox1.Tag = "NS_HW_NETWORK";
      this.groupBox1.Text = "groupBox1";
      // 
      // netItfParams1
      // 
      this.netItfParams1.AutoScroll = true;
      this.netItfParams1.Dock = DockStyle.Fill;
      this.netItfParams1.Location = new Point(3, 16);
      this.netItfParams1.Name = "netItfParams1";
      this.netItfParams1.Size = new Size(304, 361);
      this.netItfParams1.TabIndex = 0;
      // 
      // checkBox2
      // 
      this.checkBox2.AutoSize = true;
      this.checkBox2.Location = new Point(121, 56);
      this.checkBox2.Name = "checkBox2";
      this.checkBox2.Size = new Size(15, 14);
      this.checkBox2.TabIndex = 21;
      this.checkBox2.UseVisualStyleBackColor = true;
      this.checkBox2.CheckedChanged += new EventHandler(this.checkBox2_CheckedChanged);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new Point(7, 57);
      this.label3.Name = "label3";
      this.label3.Size = new Size(52, 13);
      this.label3.TabIndex = 17;
      this.label3.Tag = "NS_HW_ENABLED";
      this.label3.Text = "Povoleno";
      // 
      // label12
      // 
      this.label12.AutoSize = true;
      this.label12.Location = new Point(7, 34);
      this.label12.Name = "label12";
      this.label12.Size = new Size(25, 13);
      this.label12.TabIndex = 15;
      this.label12.Tag = "NS_HW_TYPE";
      this.label12.Text = "Typ";
      // 
      // label19
      // 
      this.label19.AutoSize = true;
      this.label19.Location = new Point(7, 77);
      this.label19.Name = "label19";
      this.label19.Size = new Size(29, 13);
      this.label19.TabIndex = 18;
      this.label19.Tag = "NS_HW_STATUS";
      this.label19.Text = "Stav";
      // 
      // label20
      // 
      this.label20.AutoSize = true;
      this.label20.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
      this.label20.ForeColor = SystemColors.ControlText;
      this.label20.Location = new Point(118, 77);
      this.label20.Name = "label20";
      this.label20.Size = new Size(25, 13);
      this.label20.TabIndex = 20;
      this.label20.Text = "Typ";
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Location = new Point(118, 34);
      this.label8.Name = "label8";
      this.label8.Size = new Size(25, 13);
      this.label8.TabIndex = 19;
      this.label8.Text = "Typ";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new Point(118, 15);
      this.label2.Name = "label2";
      this.label2.Size = new Size(25, 13);
      this.label2.TabIndex = 16;
      this.label2.Text = "Typ";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new Point(7, 15);
      this.label1.Name = "label1";
      this.label1.Size = new Size(39, 13);
      this.label1.TabIndex = 14;
      this.label1.Tag = "NS_HW_POSITION";
      this.label1.Text = "Pozice";
      // 
      // splitContainer1
      // 
      this.splitContainer1.BorderStyle = BorderStyle.Fixed3D;
      this.splitContainer1.Dock = DockStyle.Fill;
      this.splitContainer1.FixedPanel = FixedPanel.Panel1;
      this.splitContainer1.IsSplitterFixed = true;
      this.splitContainer1.Location = new Point(0, 0);
      this.splitContainer1.Name = "splitContainer1";
      this.splitContainer1.Orientation = Orientation.Horizontal;
      this.splitContainer1.Panel1.Controls.Add(this.groupBox3);
      this.splitContainer1.Panel1.Controls.Add(this.label1);
      this.splitContainer1.Panel1.Controls.Add(this.label2);
      this.splitContainer1.Panel1.Controls.Add(this.checkBox2);
      this.splitContainer1.Panel1.Controls.Add(this.label8);
      this.splitContainer1.Panel1.Controls.Add(this.label3);
      this.splitContainer1.Panel1.Controls.Add(this.label20);
      this.splitContainer1.Panel1.Controls.Add(this.label12);
      this.splitContainer1.Panel1.Controls.Add(this.label19);
      this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
      this.splitContainer1.Size = new Size(685, 522);
      this.splitContainer1.SplitterDistance = 102;
      this.splitContainer1.TabIndex = 24;
      // 
      // tabControl1
      // 
      this.tabControl1.Controls.Add(this.tabPagePorts);
      this.tabControl1.Controls.Add(this.tabPageCPU);
      this.tabControl1.Controls.Add(this.tabPageNone);
      this.tabControl1.Controls.Add(this.tabPageRes);
      this.tabControl1.Dock = DockStyle.Fill;
      this.tabControl1.Location = new Point(0, 0);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new Size(681, 412);
      this.tabControl1.TabIndex = 24;
      // 
      // tabPagePorts
      // 
      this.tabPagePorts.Controls.Add(this.groupBox2);
      this.tabPagePorts.Location = new Point(4, 22);
      this.tabPagePorts.Name = "tabPagePorts";
      this.tabPagePorts.Padding = new Padding(3);
      this.tabPagePorts.Size = new Size(673, 386);
      this.tabPagePorts.TabIndex = 0;
      this.tabPagePorts.Text = "Ports";
      this.tabPagePorts.UseVisualStyleBackColor = true;
      // 
      // tabPageCPU
      // 
      this.tabPageCPU.Controls.Add(this.groupBox1);
      this.tabPageCPU.Location = new Point(4, 22);
      this.tabPageCPU.Name = "tabPageCPU";
      this.tabPageCPU.Padding = new Padding(3);
      this.tabPageCPU.Size = new Size(673, 386);
      this.tabPageCPU.TabIndex = 1;
      this.tabPageCPU.Text = "CPU";
      this.tabPageCPU.UseVisualStyleBackColor = true;
      // 
      // tabPageNone
      // 
      this.tabPageNone.Location = new Point(4, 22);
      this.tabPageNone.Name = "tabPageNone";
      this.tabPageNone.Padding = new Padding(3);
      this.tabPageNone.Size = new Size(673, 386);
      this.tabPageNone.TabIndex = 2;
      this.tabPageNone.Text = "None";
      this.tabPageNone.UseVisualStyleBackColor = true;
      // 
      // tabPageRes
      // 
      this.tabPageRes.Controls.Add(this.splitContainer2);
      this.tabPageRes.Location = new Point(4, 22);
      this.tabPageRes.Name = "tabPageRes";
      this.tabPageRes.Padding = new Padding(3);
      this.tabPageRes.Size = new Size(673, 386);
      this.tabPageRes.TabIndex = 3;
      this.tabPageRes.Text = "Res";
      this.tabPageRes.UseVisualStyleBackColor = true;
      // 
      // splitContainer2
      // 
      this.splitContainer2.BorderStyle = BorderStyle.Fixed3D;
      this.splitContainer2.Dock = DockStyle.Fill;
      this.splitContainer2.FixedPanel = FixedPanel.Panel1;
      this.splitContainer2.Location = new Point(3, 3);
      this.splitContainer2.Name = "splitContainer2";
      this.splitContainer2.Panel1.Controls.Add(this.fastDataGrid2);
      this.splitContainer2.Panel2.Controls.Add(this.panel2);
      this.splitContainer2.Panel2.Controls.Add(this.panel1);
      this.splitContainer2.Size = new Size(667, 380);
      this.splitContainer2.SplitterDistance = 328;
      this.splitContainer2.TabIndex = 1;
      // 
      // fastDataGrid2
      // 
      this.fastDataGrid2.BackColor = SystemColors.Window;
      this.fastDataGrid2.BorderStyle = BorderStyle.FixedSingle;
      this.fastDataGrid2.DataView = null;
      this.fastDataGrid2.Dock = DockStyle.Fill;
      this.fastDataGrid2.ImeMode = ImeMode.NoControl;
      this.fastDataGrid2.Location = new Point(0, 0);
      this.fastDataGrid2.Name = "fastDataGrid2";
      this.fastDataGrid2.ReadOnly = true;
      this.fastDataGrid2.SelectedColumn = -1;
      this.fastDataGrid2.SelectedRow = -1;
      this.fastDataGrid2.SelectWholeRow = true;
      this.fastDataGrid2.Size = new Size(324, 376);
      this.fastDataGrid2.TabIndex = 0;
      this.fastDataGrid2.SelectionChanged += new EventHandler(this.fastDataGrid1_SelectionChanged);
      // 
      // panel2
      // 
      this.panel2.BorderStyle = BorderStyle.Fixed3D;
      this.panel2.Controls.Add(this.bioMain1);
      this.panel2.Controls.Add(this.audioMain1);
      this.panel2.Dock = DockStyle.Fill;
      this.panel2.Location = new Point(0, 94);
      this.panel2.Name = "panel2";
      this.panel2.Size = new Size(331, 282);
      this.panel2.TabIndex = 3;
      this.panel2.Tag = "";
      // 
      // bioMain1
      // 
      this.bioMain1.AutoScroll = true;
      this.bioMain1.Location = new Point(16, 80);
      this.bioMain1.Name = "bioMain1";
      this.bioMain1.Size = new Size(128, 169);
      this.bioMain1.TabIndex = 1;
      // 
      // audioMain1
      // 
      this.audioMain1.AutoScroll = true;
      this.audioMain1.Location = new Point(163, 80);
      this.audioMain1.Name = "audioMain1";
      this.audioMain1.Size = new Size(150, 180);
      this.audioMain1.TabIndex = 0;
      this.audioMain1.Visible = false;
      // 
      // panel1
      // 
      this.panel1.BorderStyle = BorderStyle.Fixed3D;
      this.panel1.Controls.Add(this.resBasic1);
      this.panel1.Dock = DockStyle.Top;
      this.panel1.Location = new Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new Size(331, 94);
      this.panel1.TabIndex = 2;
      // 
      // resBasic1
      // 
      this.resBasic1.AutoScroll = true;
      this.resBasic1.Dock = DockStyle.Fill;
      this.resBasic1.Location = new Point(0, 0);
      this.resBasic1.Name = "resBasic1";
      this.resBasic1.Size = new Size(327, 90);
      this.resBasic1.TabIndex = 0;
      // 
      // BoardPar
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.Controls.Add(this.splitContainer1);
      this.Name = "BoardPar";
      this.Size = new Size(685, 522);
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      this.contextMenuStrip1.ResumeLayout(false);
      this.groupBox2.ResumeLayout(false);
      this.groupBox1.ResumeLayout(false);
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel1.PerformLayout();
      this.splitContainer1.Panel2.ResumeLayout(false);
      this.splitContainer1.ResumeLayout(false);
      this.tabControl1.ResumeLayout(false);
      this.tabPagePorts.ResumeLayout(false);
      this.tabPageCPU.ResumeLayout(false);
      this.tabPageRes.ResumeLayout(false);
      this.splitContainer2.Panel1.ResumeLayout(false);
      this.splitContainer2.Panel2.ResumeLayout(false);
      this.splitContainer2.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);
    }

  }
}
