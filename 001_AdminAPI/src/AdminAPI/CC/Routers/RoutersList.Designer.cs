namespace AdminAPI.CC.Routers
{
    partial class RoutersList
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoutersList));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.odebratVšeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.pridatSkupinuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pridatPodskupinuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveToRootToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.defaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.inicializujZeSouboruToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aktualizovatRouterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aktualizovatZeSouboruToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportovatDoSouboruToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportovatRouterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportovatRouterDoSouboruToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zobrazitObjektyRoutujiciDoRouteruToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.rozbalitVšeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sbalitVšeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.treeView1 = new CommonUtils.DragDropTreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.removeToolStripMenuItem,
            this.odebratVšeToolStripMenuItem,
            this.renameToolStripMenuItem,
            this.toolStripSeparator1,
            this.pridatSkupinuToolStripMenuItem,
            this.pridatPodskupinuToolStripMenuItem,
            this.moveToRootToolStripMenuItem,
            this.toolStripMenuItem1,
            this.defaultToolStripMenuItem,
            this.toolStripMenuItem2,
            this.inicializujZeSouboruToolStripMenuItem,
            this.aktualizovatRouterToolStripMenuItem,
            this.aktualizovatZeSouboruToolStripMenuItem,
            this.exportovatDoSouboruToolStripMenuItem,
            this.exportovatRouterToolStripMenuItem,
            this.exportovatRouterDoSouboruToolStripMenuItem,
            this.zobrazitObjektyRoutujiciDoRouteruToolStripMenuItem,
            this.toolStripMenuItem3,
            this.rozbalitVšeToolStripMenuItem,
            this.sbalitVšeToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(279, 440);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.addToolStripMenuItem.Tag = "COMMON_ADD";
            this.addToolStripMenuItem.Text = "Přidat";
            this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.removeToolStripMenuItem.Tag = "COMMON_REMOVE";
            this.removeToolStripMenuItem.Text = "Odebrat";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // odebratVšeToolStripMenuItem
            // 
            this.odebratVšeToolStripMenuItem.Name = "odebratVšeToolStripMenuItem";
            this.odebratVšeToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.odebratVšeToolStripMenuItem.Tag = "COMMON_REMOVE_ALL";
            this.odebratVšeToolStripMenuItem.Text = "Odebrat vše";
            this.odebratVšeToolStripMenuItem.Click += new System.EventHandler(this.odebratVšeToolStripMenuItem_Click);
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.renameToolStripMenuItem.Tag = "COMMON_RENAME";
            this.renameToolStripMenuItem.Text = "Přejmenovat";
            this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(275, 6);
            // 
            // pridatSkupinuToolStripMenuItem
            // 
            this.pridatSkupinuToolStripMenuItem.Name = "pridatSkupinuToolStripMenuItem";
            this.pridatSkupinuToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.pridatSkupinuToolStripMenuItem.Tag = "ROUTERS_ADD_GROUP";
            this.pridatSkupinuToolStripMenuItem.Text = "Pridat skupinu";
            this.pridatSkupinuToolStripMenuItem.Click += new System.EventHandler(this.addGroupStripMenuItem_Click);
            // 
            // pridatPodskupinuToolStripMenuItem
            // 
            this.pridatPodskupinuToolStripMenuItem.Name = "pridatPodskupinuToolStripMenuItem";
            this.pridatPodskupinuToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.pridatPodskupinuToolStripMenuItem.Tag = "ROUTERS_ADD_SUBGROUP";
            this.pridatPodskupinuToolStripMenuItem.Text = "Pridat podskupinu";
            this.pridatPodskupinuToolStripMenuItem.Click += new System.EventHandler(this.pridatPodskupinuToolStripMenuItem_Click);
            // 
            // moveToRootToolStripMenuItem
            // 
            this.moveToRootToolStripMenuItem.Name = "moveToRootToolStripMenuItem";
            this.moveToRootToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.moveToRootToolStripMenuItem.Tag = "COMMON_MOVE_TO_ROOT";
            this.moveToRootToolStripMenuItem.Text = "moveToRoot";
            this.moveToRootToolStripMenuItem.Click += new System.EventHandler(this.moveToRootToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(275, 6);
            // 
            // defaultToolStripMenuItem
            // 
            this.defaultToolStripMenuItem.Name = "defaultToolStripMenuItem";
            this.defaultToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.defaultToolStripMenuItem.Tag = "COMMON_CAPTION_DEFAULT";
            this.defaultToolStripMenuItem.Text = "Default";
            this.defaultToolStripMenuItem.Click += new System.EventHandler(this.defaultToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(278, 22);
            this.toolStripMenuItem2.Tag = "COMMON_DEFAULT_FROM_FILE";
            this.toolStripMenuItem2.Text = "Default ze souboru";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // inicializujZeSouboruToolStripMenuItem
            // 
            this.inicializujZeSouboruToolStripMenuItem.Name = "inicializujZeSouboruToolStripMenuItem";
            this.inicializujZeSouboruToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.inicializujZeSouboruToolStripMenuItem.Tag = "COMMON_UPDATE";
            this.inicializujZeSouboruToolStripMenuItem.Text = "Aktualizovat";
            this.inicializujZeSouboruToolStripMenuItem.Click += new System.EventHandler(this.inicializujZeSouboruToolStripMenuItem_Click);
            // 
            // aktualizovatRouterToolStripMenuItem
            // 
            this.aktualizovatRouterToolStripMenuItem.Name = "aktualizovatRouterToolStripMenuItem";
            this.aktualizovatRouterToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.aktualizovatRouterToolStripMenuItem.Tag = "ROUTERS_35";
            this.aktualizovatRouterToolStripMenuItem.Text = "Aktualizovat router";
            this.aktualizovatRouterToolStripMenuItem.Click += new System.EventHandler(this.aktualizovatRouterToolStripMenuItem_Click);
            // 
            // aktualizovatZeSouboruToolStripMenuItem
            // 
            this.aktualizovatZeSouboruToolStripMenuItem.Name = "aktualizovatZeSouboruToolStripMenuItem";
            this.aktualizovatZeSouboruToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.aktualizovatZeSouboruToolStripMenuItem.Tag = "COMMON_UPDATE_FROM_FILE";
            this.aktualizovatZeSouboruToolStripMenuItem.Text = "Aktualizovat ze souboru";
            this.aktualizovatZeSouboruToolStripMenuItem.Click += new System.EventHandler(this.aktualizovatZeSouboruToolStripMenuItem_Click);
            // 
            // exportovatDoSouboruToolStripMenuItem
            // 
            this.exportovatDoSouboruToolStripMenuItem.Name = "exportovatDoSouboruToolStripMenuItem";
            this.exportovatDoSouboruToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.exportovatDoSouboruToolStripMenuItem.Tag = "ROUTERS_32";
            this.exportovatDoSouboruToolStripMenuItem.Text = "Exportovat všechny routery do souboru";
            this.exportovatDoSouboruToolStripMenuItem.Click += new System.EventHandler(this.exportovatDoSouboruToolStripMenuItem_Click);
            // 
            // exportovatRouterToolStripMenuItem
            // 
            this.exportovatRouterToolStripMenuItem.Name = "exportovatRouterToolStripMenuItem";
            this.exportovatRouterToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.exportovatRouterToolStripMenuItem.Tag = "ROUTERS_36";
            this.exportovatRouterToolStripMenuItem.Text = "Exportovat router do souboru";
            this.exportovatRouterToolStripMenuItem.Click += new System.EventHandler(this.exportovatRouterToolStripMenuItem_Click);
            // 
            // exportovatRouterDoSouboruToolStripMenuItem
            // 
            this.exportovatRouterDoSouboruToolStripMenuItem.Name = "exportovatRouterDoSouboruToolStripMenuItem";
            this.exportovatRouterDoSouboruToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.exportovatRouterDoSouboruToolStripMenuItem.Tag = "ROUTERS_COPY";
            this.exportovatRouterDoSouboruToolStripMenuItem.Text = "Kopírovat router";
            this.exportovatRouterDoSouboruToolStripMenuItem.Click += new System.EventHandler(this.exportovatRouterDoSouboruToolStripMenuItem_Click);
            // 
            // zobrazitObjektyRoutujiciDoRouteruToolStripMenuItem
            // 
            this.zobrazitObjektyRoutujiciDoRouteruToolStripMenuItem.Enabled = false;
            this.zobrazitObjektyRoutujiciDoRouteruToolStripMenuItem.Name = "zobrazitObjektyRoutujiciDoRouteruToolStripMenuItem";
            this.zobrazitObjektyRoutujiciDoRouteruToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.zobrazitObjektyRoutujiciDoRouteruToolStripMenuItem.Tag = "ROUTERS_SHOW_OBJECTS";
            this.zobrazitObjektyRoutujiciDoRouteruToolStripMenuItem.Text = "Zobrazit objekty routujici do routeru";
            this.zobrazitObjektyRoutujiciDoRouteruToolStripMenuItem.Click += new System.EventHandler(this.zobrazitObjektyRoutujiciDoRouteruToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(275, 6);
            // 
            // rozbalitVšeToolStripMenuItem
            // 
            this.rozbalitVšeToolStripMenuItem.Name = "rozbalitVšeToolStripMenuItem";
            this.rozbalitVšeToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.rozbalitVšeToolStripMenuItem.Tag = "COMMON_EXPAND_ALL";
            this.rozbalitVšeToolStripMenuItem.Text = "Rozbalit vše";
            this.rozbalitVšeToolStripMenuItem.Click += new System.EventHandler(this.rozbalitVšeToolStripMenuItem_Click);
            // 
            // sbalitVšeToolStripMenuItem
            // 
            this.sbalitVšeToolStripMenuItem.Name = "sbalitVšeToolStripMenuItem";
            this.sbalitVšeToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.sbalitVšeToolStripMenuItem.Tag = "COMMON_COLLAPSE_ALL";
            this.sbalitVšeToolStripMenuItem.Text = "Sbalit vše";
            this.sbalitVšeToolStripMenuItem.Click += new System.EventHandler(this.sbalitVšeToolStripMenuItem_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "*.xml";
            this.openFileDialog1.Filter = "XML file [*xml]|*.xml";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "*.xml";
            this.saveFileDialog1.Filter = "XML file [*xml]|*.xml";
            // 
            // treeView1
            // 
            this.treeView1.AllowDrop = true;
            this.treeView1.ContextMenuStrip = this.contextMenuStrip1;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.MoveRootEnabled = true;
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(513, 459);
            this.treeView1.TabIndex = 2;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList1.Images.SetKeyName(0, "Group.png");
            this.imageList1.Images.SetKeyName(1, "routerB.png");
            // 
            // RoutersList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeView1);
            this.Name = "RoutersList";
            this.Size = new System.Drawing.Size(513, 459);
            this.LoadCustomConfig += new Wrapper.DbBasicView.DbCustomConfigEvent(this.RoutersList_LoadCustomConfig);
            this.SaveCustomConfig += new Wrapper.DbBasicView.DbCustomConfigEvent(this.RoutersList_SaveCustomConfig);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem defaultToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem odebratVšeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem inicializujZeSouboruToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem exportovatDoSouboruToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem aktualizovatZeSouboruToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aktualizovatRouterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zobrazitObjektyRoutujiciDoRouteruToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem exportovatRouterDoSouboruToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportovatRouterToolStripMenuItem;
        private CommonUtils.DragDropTreeView treeView1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripMenuItem pridatSkupinuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pridatPodskupinuToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem rozbalitVšeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sbalitVšeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveToRootToolStripMenuItem;
    }
}
