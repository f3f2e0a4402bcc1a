namespace CommonAppAPI.WinForms {
  partial class AppMainForm {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.ImageList imageList1;
    private System.Windows.Forms.SplitContainer splitContainer3;
    private Wrapper.DebugOutput debugOutput1;
    private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    private System.Windows.Forms.TabPage tabPageApp;
    private Wrapper.DbViewer dbViewer1;
    private System.Windows.Forms.TabPage tabPageTrace;
    private Wrapper.StatViewer statViewer1;
    private System.Windows.Forms.Timer timer1;
    private Wrapper.Trace.TraceTab traceTab;
    internal System.Windows.Forms.TabControl tabControl1;
    internal System.Windows.Forms.TabPage tabPageDb;
    internal System.Windows.Forms.TabPage tabPageStat;

    protected override void Dispose(bool disposing) {
      if(disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppMainForm));
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
      this.timer1 = new System.Windows.Forms.Timer(this.components);
      this.splitContainer3 = new System.Windows.Forms.SplitContainer();
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tabPageApp = new System.Windows.Forms.TabPage();
      this.traceTab = new Wrapper.Trace.TraceTab();
      this.tabPageDb = new System.Windows.Forms.TabPage();
      this.dbViewer1 = new Wrapper.DbViewer();
      this.tabPageTrace = new System.Windows.Forms.TabPage();
      this.tabPageStat = new System.Windows.Forms.TabPage();
      this.statViewer1 = new Wrapper.StatViewer();
      this.debugOutput1 = new Wrapper.DebugOutput();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
      this.splitContainer3.Panel1.SuspendLayout();
      this.splitContainer3.Panel2.SuspendLayout();
      this.splitContainer3.SuspendLayout();
      this.tabControl1.SuspendLayout();
      this.tabPageApp.SuspendLayout();
      this.tabPageDb.SuspendLayout();
      this.tabPageStat.SuspendLayout();
      this.SuspendLayout();
      // 
      // imageList1
      // 
      this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
      this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
      this.imageList1.Images.SetKeyName(0, "GroupOpened.png");
      this.imageList1.Images.SetKeyName(1, "Group.png");
      this.imageList1.Images.SetKeyName(2, "Item.png");
      // 
      // toolTip1
      // 
      this.toolTip1.AutoPopDelay = 305000;
      this.toolTip1.InitialDelay = 500;
      this.toolTip1.IsBalloon = true;
      this.toolTip1.ReshowDelay = 100;
      // 
      // saveFileDialog1
      // 
      this.saveFileDialog1.DefaultExt = "xml";
      // 
      // timer1
      // 
      this.timer1.Interval = 1;
      this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
      // 
      // splitContainer3
      // 
      this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer3.Location = new System.Drawing.Point(0, 0);
      this.splitContainer3.Margin = new System.Windows.Forms.Padding(0);
      this.splitContainer3.Name = "splitContainer3";
      this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
      this.splitContainer3.Panel1.Controls.Add(this.tabControl1);
      this.splitContainer3.Panel2.Controls.Add(this.debugOutput1);
      this.splitContainer3.Size = new System.Drawing.Size(826, 678);
      this.splitContainer3.SplitterDistance = 498;
      this.splitContainer3.SplitterWidth = 1;
      this.splitContainer3.TabIndex = 7;
      // 
      // tabControl1
      // 
      this.tabControl1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
      this.tabControl1.Controls.Add(this.tabPageApp);
      this.tabControl1.Controls.Add(this.tabPageDb);
      this.tabControl1.Controls.Add(this.tabPageTrace);
      this.tabControl1.Controls.Add(this.tabPageStat);
      this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControl1.Location = new System.Drawing.Point(0, 0);
      this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(826, 498);
      this.tabControl1.TabIndex = 7;
      this.tabControl1.Visible = false;
      this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
      // 
      // tabPageApp
      // 
      this.tabPageApp.Controls.Add(this.traceTab);
      this.tabPageApp.Location = new System.Drawing.Point(4, 4);
      this.tabPageApp.Margin = new System.Windows.Forms.Padding(0);
      this.tabPageApp.Name = "tabPageApp";
      this.tabPageApp.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageApp.Size = new System.Drawing.Size(818, 472);
      this.tabPageApp.TabIndex = 0;
      this.tabPageApp.Text = "App";
      this.tabPageApp.UseVisualStyleBackColor = true;
      // 
      // traceTab
      // 
      this.traceTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.traceTab.Location = new System.Drawing.Point(3, 3);
      this.traceTab.Name = "traceTab";
      this.traceTab.Size = new System.Drawing.Size(812, 466);
      this.traceTab.TabIndex = 0;
      // 
      // tabPageDb
      // 
      this.tabPageDb.Controls.Add(this.dbViewer1);
      this.tabPageDb.Location = new System.Drawing.Point(4, 4);
      this.tabPageDb.Name = "tabPageDb";
      this.tabPageDb.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageDb.Size = new System.Drawing.Size(818, 472);
      this.tabPageDb.TabIndex = 1;
      this.tabPageDb.Text = "Database";
      this.tabPageDb.UseVisualStyleBackColor = true;
      // 
      // dbViewer1
      // 
      this.dbViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dbViewer1.IniFileName = "AdminDbViewer.xml";
      this.dbViewer1.Location = new System.Drawing.Point(3, 3);
      this.dbViewer1.Name = "dbViewer1";
      this.dbViewer1.Size = new System.Drawing.Size(812, 466);
      this.dbViewer1.TabIndex = 0;
      // 
      // tabPageTrace
      // 
      this.tabPageTrace.Location = new System.Drawing.Point(4, 4);
      this.tabPageTrace.Name = "tabPageTrace";
      this.tabPageTrace.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageTrace.Size = new System.Drawing.Size(818, 472);
      this.tabPageTrace.TabIndex = 2;
      this.tabPageTrace.Text = "Trace";
      this.tabPageTrace.UseVisualStyleBackColor = true;
      // 
      // tabPageStat
      // 
      this.tabPageStat.Controls.Add(this.statViewer1);
      this.tabPageStat.Location = new System.Drawing.Point(4, 4);
      this.tabPageStat.Name = "tabPageStat";
      this.tabPageStat.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageStat.Size = new System.Drawing.Size(818, 472);
      this.tabPageStat.TabIndex = 3;
      this.tabPageStat.Text = "Statistic";
      this.tabPageStat.UseVisualStyleBackColor = true;
      // 
      // statViewer1
      // 
      this.statViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.statViewer1.Location = new System.Drawing.Point(3, 3);
      this.statViewer1.Name = "statViewer1";
      this.statViewer1.Size = new System.Drawing.Size(812, 466);
      this.statViewer1.TabIndex = 0;
      // 
      // debugOutput1
      // 
      this.debugOutput1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.debugOutput1.Location = new System.Drawing.Point(0, 0);
      this.debugOutput1.Name = "debugOutput1";
      this.debugOutput1.Size = new System.Drawing.Size(826, 179);
      this.debugOutput1.TabIndex = 0;
      // 
      // AppMainForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.splitContainer3);
      this.Name = "AppMainForm";
      this.Size = new System.Drawing.Size(826, 678);
      this.splitContainer3.Panel1.ResumeLayout(false);
      this.splitContainer3.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
      this.splitContainer3.ResumeLayout(false);
      this.tabControl1.ResumeLayout(false);
      this.tabPageApp.ResumeLayout(false);
      this.tabPageDb.ResumeLayout(false);
      this.tabPageStat.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
