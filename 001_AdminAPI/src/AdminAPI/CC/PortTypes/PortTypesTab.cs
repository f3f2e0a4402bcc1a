/*
 * Shows one port type as a set of bottom-aligned tabs: basic, properties, progress, overlap and
 * files, each hosting a child view registered under "PORT_TYPE". The tab to open comes from
 * CCActualTab.FirstTabId, which the selection handler overwrites, so the choice carries over to
 * the next view that reads it. When the properties child reports a creation, the new properties
 * are assigned first and the Fs tables are created only in the completion callback. On deletion
 * the Fs tables are dropped at once.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Wrapper;
using AdminAPI.CC.Common;


namespace AdminAPI.CC.PortTypes
{
  public class PortTypesTab : DbBasicView
  {
    private IContainer components;
    private TabControl tabControl1;
    private TabPage tabPage1;
    private TabPage tabPage2;
    private TabPage tabPage3;
    private TabPage tabPage4;
    public AdminAPI.CC.Properties.PropertiesMain propertiesMain1;
    private AdminAPI.CC.Ports.PortsBasic portsBasic1;
    private AdminAPI.CC.Ports.PortsProgress portsProgress1;
    private AdminAPI.CC.Ports.PortsOverlap portsOverlap1;
    private TabPage tabPage5;
    private OwnFiles fsOwnFiles1;

    public PortTypesTab()
    {
      InitializeComponent();
      propertiesMain1.PropertiesEvent += new AdminAPI.CC.Properties.PropertiesEventHandler(propertiesMain1_PropertiesCreated);
      AddChildView(portsBasic1, "PORT_TYPE");
      AddChildView(portsOverlap1, "PORT_TYPE");
      AddChildView(portsProgress1, "PORT_TYPE");
      AddChildView(propertiesMain1, "PORT_TYPE");
      AddChildView(fsOwnFiles1, "PORT_TYPE");

      // With nothing remembered yet, this falls back to the first page's tag, "COMMON_BASIC",
      // because tabPage1 is added to the control first.
      if (CCActualTab.FirstTabId == "")
        CCActualTab.FirstTabId = (string)tabControl1.TabPages[0].Tag;
      CCActualTab.Select(tabControl1, CCActualTab.FirstTabId);
    }

    private void propertiesMain1_PropertiesCreated(AdminAPI.CC.Properties.PropertiesEventType EventType, decimal Id)
    {
      if (EventType == AdminAPI.CC.Properties.PropertiesEventType.Created)
      {
        // CreateFsTables is not called here. It runs from PropertiesCreatedDone once this
        // assignment task finishes, so the tables are only built after the assignment.
        AdminAPI.CC.Properties.PropertiesMain.AssignPropertiesCommon(
          m_Accessor.FormatParam("Par(PortTypeId)"), Id, "CCT_PORT_TYPES",
          new DbXmlTaskDone(PropertiesCreatedDone));
      }
      else
      {
        if (EventType == AdminAPI.CC.Properties.PropertiesEventType.Deleted)
        {
          // Deletion needs no callback, so the Fs tables are dropped straight away.
          AdminAPI.CC.Properties.PropertiesMain.DeleteFsTables("PORT_TYPE", m_Accessor.FormatParam("Par(PortTypeId)"));
        }
      }
    }

    private void PropertiesCreatedDone(DbXmlTask done)
    {
      AdminAPI.CC.Properties.PropertiesMain.CreateFsTables("PORT_TYPE", m_Accessor.FormatParam("Par(PortTypeId)"));
    }

    public override void Init()
    {
      // Registered before base.Init, so the parameter is in place by the time the base
      // initialisation runs.
      AddProvidedParFromParent("PortTypeId", "PropertiesId");
      base.Init();
    }

    private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The tag, not the index, is stored, so another tab view sharing tags like
      // "COMMON_PROPERTIES" can open the same page.
      CCActualTab.FirstTabId = (string)this.tabControl1.SelectedTab.Tag;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tabPage1 = new System.Windows.Forms.TabPage();
      this.portsBasic1 = new AdminAPI.CC.Ports.PortsBasic();
      this.tabPage2 = new System.Windows.Forms.TabPage();
      this.portsProgress1 = new AdminAPI.CC.Ports.PortsProgress();
      this.tabPage3 = new System.Windows.Forms.TabPage();
      this.portsOverlap1 = new AdminAPI.CC.Ports.PortsOverlap();
      this.tabPage5 = new System.Windows.Forms.TabPage();
      this.fsOwnFiles1 = new AdminAPI.CC.Common.OwnFiles();
      this.tabPage4 = new System.Windows.Forms.TabPage();
      this.propertiesMain1 = new AdminAPI.CC.Properties.PropertiesMain();
      this.tabControl1.SuspendLayout();
      this.tabPage1.SuspendLayout();
      this.tabPage2.SuspendLayout();
      this.tabPage3.SuspendLayout();
      this.tabPage5.SuspendLayout();
      this.tabPage4.SuspendLayout();
      this.SuspendLayout();
      // 
      // tabControl1
      // 
      this.tabControl1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
      this.tabControl1.Controls.Add(this.tabPage1);
      this.tabControl1.Controls.Add(this.tabPage4);
      this.tabControl1.Controls.Add(this.tabPage2);
      this.tabControl1.Controls.Add(this.tabPage3);
      this.tabControl1.Controls.Add(this.tabPage5);
      this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControl1.Location = new System.Drawing.Point(0, 0);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(604, 474);
      this.tabControl1.TabIndex = 0;
      this.tabControl1.Tag = "";
      this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
      // 
      // tabPage1
      // 
      this.tabPage1.Controls.Add(this.portsBasic1);
      this.tabPage1.Location = new System.Drawing.Point(4, 4);
      this.tabPage1.Name = "tabPage1";
      this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage1.Size = new System.Drawing.Size(596, 448);
      this.tabPage1.TabIndex = 0;
      this.tabPage1.Tag = "COMMON_BASIC";
      this.tabPage1.Text = "Základní";
      this.tabPage1.UseVisualStyleBackColor = true;
      // 
      // portsBasic1
      // 
      this.portsBasic1.AutoScroll = true;
      this.portsBasic1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.portsBasic1.Location = new System.Drawing.Point(3, 3);
      this.portsBasic1.Name = "portsBasic1";
      this.portsBasic1.Size = new System.Drawing.Size(590, 442);
      this.portsBasic1.TabIndex = 0;
      // 
      // tabPage2
      // 
      this.tabPage2.Controls.Add(this.portsProgress1);
      this.tabPage2.Location = new System.Drawing.Point(4, 4);
      this.tabPage2.Name = "tabPage2";
      this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage2.Size = new System.Drawing.Size(596, 448);
      this.tabPage2.TabIndex = 1;
      this.tabPage2.Tag = "PORTS_1";
      this.tabPage2.Text = "Progress Info";
      this.tabPage2.UseVisualStyleBackColor = true;
      // 
      // portsProgress1
      // 
      this.portsProgress1.AutoScroll = true;
      this.portsProgress1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.portsProgress1.Location = new System.Drawing.Point(3, 3);
      this.portsProgress1.Name = "portsProgress1";
      this.portsProgress1.Size = new System.Drawing.Size(590, 442);
      this.portsProgress1.TabIndex = 0;
      // 
      // tabPage3
      // 
      this.tabPage3.Controls.Add(this.portsOverlap1);
      this.tabPage3.Location = new System.Drawing.Point(4, 4);
      this.tabPage3.Name = "tabPage3";
      this.tabPage3.Size = new System.Drawing.Size(596, 448);
      this.tabPage3.TabIndex = 2;
      this.tabPage3.Tag = "PORTS_2";
      this.tabPage3.Text = "Overlap";
      this.tabPage3.UseVisualStyleBackColor = true;
      // 
      // portsOverlap1
      // 
      this.portsOverlap1.AutoScroll = true;
      this.portsOverlap1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.portsOverlap1.Location = new System.Drawing.Point(0, 0);
      this.portsOverlap1.Name = "portsOverlap1";
      this.portsOverlap1.Size = new System.Drawing.Size(596, 448);
      this.portsOverlap1.TabIndex = 0;
      // 
      // tabPage5
      // 
      this.tabPage5.Controls.Add(this.fsOwnFiles1);
      this.tabPage5.Location = new System.Drawing.Point(4, 4);
      this.tabPage5.Name = "tabPage5";
      this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage5.Size = new System.Drawing.Size(596, 448);
      this.tabPage5.TabIndex = 4;
      this.tabPage5.Tag = "FS_OWN_FILES";
      this.tabPage5.Text = "Files";
      this.tabPage5.UseVisualStyleBackColor = true;
      // 
      // fsOwnFiles1
      // 
      this.fsOwnFiles1.AutoScroll = true;
      this.fsOwnFiles1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.fsOwnFiles1.Location = new System.Drawing.Point(3, 3);
      this.fsOwnFiles1.Name = "fsOwnFiles1";
      this.fsOwnFiles1.Size = new System.Drawing.Size(590, 442);
      this.fsOwnFiles1.TabIndex = 0;
      this.fsOwnFiles1.Tag = "FS_OWN_FILES";
      // 
      // tabPage4
      // 
      this.tabPage4.Controls.Add(this.propertiesMain1);
      this.tabPage4.Location = new System.Drawing.Point(4, 4);
      this.tabPage4.Name = "tabPage4";
      this.tabPage4.Size = new System.Drawing.Size(596, 448);
      this.tabPage4.TabIndex = 3;
      this.tabPage4.Tag = "COMMON_PROPERTIES";
      this.tabPage4.Text = "Vlastnosti";
      this.tabPage4.UseVisualStyleBackColor = true;
      // 
      // propertiesMain1
      // 
      this.propertiesMain1.AutoScroll = true;
      this.propertiesMain1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.propertiesMain1.Location = new System.Drawing.Point(0, 0);
      this.propertiesMain1.Name = "propertiesMain1";
      this.propertiesMain1.Size = new System.Drawing.Size(596, 448);
      this.propertiesMain1.TabIndex = 0;
      // 
      // PortTypesTab
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tabControl1);
      this.Name = "PortTypesTab";
      this.tabControl1.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      this.tabPage2.ResumeLayout(false);
      this.tabPage3.ResumeLayout(false);
      this.tabPage5.ResumeLayout(false);
      this.tabPage4.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
