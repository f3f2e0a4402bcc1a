/*
 * Shows the ports of one identify tab as a tree grouped by port type, and a double-click jumps to
 * the chosen port or port type in the ports view. The view's Init reads a "name:id" parameter,
 * shows the name and registers two data sources filtered by that id: ports and port types. It
 * passes both source indices to the tree assigner. Each time the assigner's SetData runs, it
 * rebuilds the tree from scratch, adding port types first so that ports can be placed under their
 * type. Each node keeps its row's ids, and the jump parameter is built from them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using Wrapper;
using AdminAPI.CC.Common;
using CommonUtils;

namespace AdminAPI.CC.IdentifyTabs
{
  public class IdentifyTabsJump:DbBasicView
  {
    /// <summary>
    /// Index of the ports data source returned by AddNeededPar, passed to the tree assigner in
    /// Init.
    /// </summary>
    private int m_Ports;
    private int m_PortTypes;

    public IdentifyTabsJump()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Expects m_Parameter as the text "name:id". For example, "Main:12" gives the label "Main" and
    /// the filters "IdentifyTabId=12" and "Pars_IdentifyTabId=12". With no parameter nothing is
    /// registered. A value without a colon makes par[1] throw.
    /// </summary>
    public override void Init()
    {
      if(m_Parameter==null)
        return;
      string[] par=m_Parameter.ToString().Split(':');
      decimal identifyTabId=decimal.Parse(par[1]);
      string identifyTabName=par[0];
      label1.Text=identifyTabName;

      m_Ports=AddNeededPar(new Common.ParPorts(this,true,false,false,false,"IdentifyTabId="+identifyTabId.ToString()));
      m_PortTypes=AddNeededPar("CCT_PORT_TYPES",null,"Name,Pars_IdentifyTabId","Pars_IdentifyTabId="+identifyTabId.ToString(),"Name");
      // The assigner is added after both sources are registered because it receives their indices.
      AddAssign(new AssignIdentifyTabsJumpTree(this,treeView1,m_Ports,m_PortTypes));
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IdentifyTabsJump));
      this.treeView1 = new CommonUtils.ExtendedTreeView();
      this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.rozbalitVšeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.sbalitVšeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.label1 = new System.Windows.Forms.Label();
      this.imageLis = new System.Windows.Forms.ImageList(this.components);
      this.contextMenuStrip1.SuspendLayout();
      this.tableLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // treeView1
      // 
      this.treeView1.AllowDragDrop = true;
      this.treeView1.AllowDrop = true;
      this.treeView1.ContextMenuStrip = this.contextMenuStrip1;
      this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.treeView1.HideSelection = false;
      this.treeView1.ImageIndex = 0;
      this.treeView1.ImageList = this.imageLis;
      this.treeView1.Location = new System.Drawing.Point(3, 33);
      this.treeView1.MoveRootEnabled = false;
      this.treeView1.Name = "treeView1";
      this.treeView1.SelectedImageIndex = 0;
      this.treeView1.SelectedNodes = ((System.Collections.Generic.List<System.Windows.Forms.TreeNode>)(resources.GetObject("treeView1.SelectedNodes")));
      this.treeView1.Size = new System.Drawing.Size(598, 438);
      this.treeView1.TabIndex = 0;
      // 
      // contextMenuStrip1
      // 
      this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rozbalitVšeToolStripMenuItem,
            this.sbalitVšeToolStripMenuItem});
      this.contextMenuStrip1.Name = "contextMenuStrip1";
      this.contextMenuStrip1.Size = new System.Drawing.Size(137, 48);
      // 
      // rozbalitVšeToolStripMenuItem
      // 
      this.rozbalitVšeToolStripMenuItem.Name = "rozbalitVšeToolStripMenuItem";
      this.rozbalitVšeToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
      this.rozbalitVšeToolStripMenuItem.Tag = "COMMON_EXPAND_ALL";
      this.rozbalitVšeToolStripMenuItem.Text = "Rozbalit vše";
      // 
      // sbalitVšeToolStripMenuItem
      // 
      this.sbalitVšeToolStripMenuItem.Name = "sbalitVšeToolStripMenuItem";
      this.sbalitVšeToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
      this.sbalitVšeToolStripMenuItem.Tag = "COMMON_COLLAPSE_ALL";
      this.sbalitVšeToolStripMenuItem.Text = "Sbalit vše";
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.ColumnCount = 1;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Controls.Add(this.treeView1, 0, 3);
      this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 4;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(604, 474);
      this.tableLayoutPanel1.TabIndex = 2;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.label1.Location = new System.Drawing.Point(3, 5);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(41, 13);
      this.label1.TabIndex = 1;
      this.label1.Text = "label1";
      // 
      // imageLis
      // 
      this.imageLis.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageLis.ImageStream")));
      this.imageLis.TransparentColor = System.Drawing.Color.White;
      this.imageLis.Images.SetKeyName(0, "PortType.png");
      this.imageLis.Images.SetKeyName(1, "port_sip_p.PNG");
      this.imageLis.Images.SetKeyName(2, "port_asl_cz.png");
      this.imageLis.Images.SetKeyName(3, "port_asl_en.PNG");
      this.imageLis.Images.SetKeyName(4, "port_avl_cz.png");
      this.imageLis.Images.SetKeyName(5, "port_avl_en.PNG");
      this.imageLis.Images.SetKeyName(6, "port_cornet.png");
      this.imageLis.Images.SetKeyName(7, "port_gsm.png");
      this.imageLis.Images.SetKeyName(8, "port_isdn_bri.png");
      this.imageLis.Images.SetKeyName(9, "port_isdn_e1.png");
      this.imageLis.Images.SetKeyName(10, "port_sip_g.PNG");
      this.imageLis.Images.SetKeyName(11, "port_smtp.png");
      this.imageLis.Images.SetKeyName(12, "port_smtpd.png");
      // 
      // IdentifyTabsJump
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tableLayoutPanel1);
      this.Name = "IdentifyTabsJump";
      this.contextMenuStrip1.ResumeLayout(false);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.ComponentModel.IContainer components;
    private CommonUtils.ExtendedTreeView treeView1;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    private System.Windows.Forms.ToolStripMenuItem rozbalitVšeToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem sbalitVšeToolStripMenuItem;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    public System.Windows.Forms.Label label1;
    private System.Windows.Forms.ImageList imageLis;
  }

  /// <summary>
  /// Fills the tree from the two data sources: port types become root nodes and ports become their
  /// children.
  /// </summary>
  public class AssignIdentifyTabsJumpTree:DbAssignCommon
  {
    private TreeView m_TreeView;
    private int m_Ports;
    private int m_PortTypes;
    private enum NodeType {Port,PortType};
    /// <summary>
    /// Tree node that carries its data row, its kind and the ids used to find it again and to build
    /// the jump parameter. An id of -1 means no row has been applied yet.
    /// </summary>
    private class Node:TreeNode
    {
      private DataRow m_Row;   
      public NodeType m_NodeType;
      public decimal m_Id=-1;
      public decimal m_PortTypeId=-1;
      private Ports.PortStackImagesDefs m_ImageDef;
      private ImageList m_Images;

      public DataRow Row
      {
        get{return m_Row;}
        // Which columns are read depends on m_NodeType, so the kind must be set before a row is
        // assigned. Ports read VirtId and PortTypeId, and types read Id.
        set
        {
          m_Row=value;
          if(m_NodeType==NodeType.Port)
          {
            m_Id=(decimal)m_Row["VirtId"];
            m_PortTypeId=(decimal)m_Row["PortTypeId"];
            Text=m_Row["VirtName"].ToString();
          }
          else
          {
            m_Id=(decimal)m_Row["Id"];
            Text=m_Row["Name"].ToString();
          }
        }
      }

      public Node(ImageList images,NodeType type,DataRow row)
      {
        m_NodeType=type;
        m_Id=-1;
        Row=row;
        m_Images=images;
        if(m_NodeType==NodeType.Port)
        {
          // Only port nodes take a colour and an image from their Stack column.
          StackType stackType=(StackType)row["Stack"];
          this.ForeColor=StackTypeDef.GetColor(stackType);
          m_ImageDef=Ports.PortsStackImagesDefs.GetStackImagesDef(stackType);
          SetImage();
        }
      }

      private void SetImage()
      {
        if(m_NodeType==NodeType.Port)
        {
          // The image definition picks the index using the two-letter code of the current UI
          // language.
          ImageIndex=m_ImageDef.GetImageIndex(m_Images,CommonUtils.National.TwoLetterISOLanguageName);
          SelectedImageIndex=ImageIndex;
        }
        else
        {
          ImageIndex=0;
          SelectedImageIndex=0;
        }
      }

      /// <summary>
      /// Gives, for example, "PORT:5" or "PORT_TYPE:3", the parameter handed to the ports view on a
      /// jump.
      /// </summary>
      public string GetGoToPar()
      {
        return (m_NodeType==NodeType.Port?"PORT":"PORT_TYPE")+":"+m_Id.ToString();
      }
    }

    public AssignIdentifyTabsJumpTree(DbBasicView view,TreeView tree,int ports,int portTypes):base(view)
    {
      m_TreeView=tree;
      // AddPar declares the columns this assigner reads and returns the index later passed to
      // GetPar.
      m_Ports=AddPar(ports,true,new DbAssignColumn[]{
        new DbAssignColumn("VirtName",typeof(string)),
        new DbAssignColumn("IdentifyTabId",typeof(decimal)),
        new DbAssignColumn("PortTypeId",typeof(decimal)),
        new DbAssignColumn("Stack",typeof(StackType))});
      m_PortTypes=AddPar(portTypes,true,new DbAssignColumn[]{
        new DbAssignColumn("Name",typeof(string)),
        new DbAssignColumn("Pars_IdentifyTabId",typeof(decimal))});

      m_TreeView.DoubleClick+=new EventHandler(m_TreeView_DoubleClick);
    }

    private void m_TreeView_DoubleClick(object sender,EventArgs e)
    {
      // Does nothing when nothing is selected or the selected node is not a Node.
      Node node=m_TreeView.SelectedNode as Node;
      if(node==null)
        return;
      DbBasicView.Jump(typeof(Ports.PortsMain),null,node.GetGoToPar());
    }

    /// <summary>
    /// Disables and clears the tree, then adds port types before ports so AddPort can find each
    /// parent. If either source is missing the method returns early and the tree stays disabled.
    /// </summary>
    public override void SetData(SetDataEvent e)
    {
      SetEnabled(false);
      m_TreeView.Nodes.Clear();

      DataView portTypes=GetPar(m_PortTypes);
      if(portTypes==null)
        return;
      foreach(DataRowView row in portTypes)
      {
        Node n=GetType(row.Row);
        // After the clear, a lookup only finds a node added earlier in this same pass, so a
        // repeated Id updates that node instead of adding a second one.
        if(n==null)
          AddType(row.Row);
        else
          SetType(n,row.Row);
      }
      DataView ports=GetPar(m_Ports);
      if(ports==null)
        return;
      foreach(DataRowView row in ports)
      {
        Node n=GetPort(row.Row);
        if(n==null)
          AddPort(row.Row);
        else
          SetPort(n,row.Row);
      }

      SetEnabled(true);
      m_TreeView.ExpandAll();
    }

    private Node CreateNode(NodeType type,DataRow row)
    {
      return new Node(m_TreeView.ImageList,type,row);
    }

    public override void SetEnabled(bool value)
    {
      m_TreeView.Enabled=value;
    }

    private void AddType(DataRow r)
    {
      m_TreeView.Nodes.Add(CreateNode(NodeType.PortType,r));
    }

    private void AddPort(DataRow r)
    {
      // A port whose PortTypeId matches no root node is added at the root level instead of being
      // dropped.
      Node n=GetType((decimal)r["PortTypeId"]);
      if(n==null)
      {
        m_TreeView.Nodes.Add(CreateNode(NodeType.Port,r));
      }
      else
      {
        n.Nodes.Add(CreateNode(NodeType.Port,r));
      }
    }

    private Node GetType(DataRow r)
    {
      return GetType((decimal)r["Id"]);
    }

    /// <summary>
    /// Searches the root level only.
    /// </summary>
    private Node GetType(decimal id)
    {
      foreach(Node n in m_TreeView.Nodes)
      {
        if(n.m_Id==id)
          return n;
      }
      return null;
    }

    private void SetType(Node n,DataRow r)
    {
      n.Row=r;
    }

    private void SetPort(Node n,DataRow r)
    {
      n.Row=r;
    }

    /// <summary>
    /// Searches only the children of root nodes and matches on both VirtId and PortTypeId, so the
    /// same port id under two types gives two nodes.
    /// </summary>
    private Node GetPort(DataRow r)
    {
      foreach(Node n in m_TreeView.Nodes)
      {
        foreach(Node n2 in n.Nodes)
        {
          if(n2.m_Id==(decimal)r["VirtId"] && n2.m_PortTypeId==(decimal)r["PortTypeId"])
            return n2;
        }
      }
      return null;
    }

    private void RemoveObsolete(DataView ports,DataView portTypes)
    {
      foreach(Node n in m_TreeView.Nodes)
      {
        foreach(Node c in n.Nodes)
        {
          RemoveObsolete(c,ports,portTypes);
        }
        RemoveObsolete(n,ports,portTypes);
      }
    }

    private bool RemoveObsolete(Node n,DataView ports,DataView portTypes)
    {
      if(n.m_NodeType==NodeType.Port)
      {
        foreach(DataRowView row in ports)
        {
          if(row["VirtId"].Equals(n.m_Id) && row["PortTypeId"].Equals(n.m_PortTypeId))
            return true;
        }
        return false;
      }
      else
      {
        foreach(DataRowView row in portTypes)
        {
          if(row["Id"].Equals(n.m_Id))
            return true;
        }
        return false;
      }
    }

  }
}
