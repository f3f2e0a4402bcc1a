namespace AdminAPI.Net
{
    partial class NetDhcpOptions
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
            this.options = new System.Windows.Forms.ListView();
            this.tag = new System.Windows.Forms.ColumnHeader();
            this.value = new System.Windows.Forms.ColumnHeader();
            this.ctxMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miAddSubnetMask = new System.Windows.Forms.ToolStripMenuItem();
            this.miAddRouter = new System.Windows.Forms.ToolStripMenuItem();
            this.miAddDnsServer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.miEditValue = new System.Windows.Forms.ToolStripMenuItem();
            this.miRemoveOption = new System.Windows.Forms.ToolStripMenuItem();
            this.lbOptions = new System.Windows.Forms.Label();
            this.ctxMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // options
            // 
            this.options.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.options.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.tag,
            this.value});
            this.options.ContextMenuStrip = this.ctxMenu;
            this.options.FullRowSelect = true;
            this.options.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.options.Location = new System.Drawing.Point(3, 16);
            this.options.MultiSelect = false;
            this.options.Name = "options";
            this.options.Size = new System.Drawing.Size(403, 290);
            this.options.TabIndex = 0;
            this.options.UseCompatibleStateImageBehavior = false;
            this.options.View = System.Windows.Forms.View.Details;
            this.options.DoubleClick += new System.EventHandler(this.miEditValue_Click);
            // 
            // tag
            // 
            this.tag.Tag = "DHCP_OPTION_TAG";
            this.tag.Text = "Název parametru";
            this.tag.Width = 130;
            // 
            // value
            // 
            this.value.Tag = "DHCP_OPTION_VALUE";
            this.value.Text = "Hodnota";
            this.value.Width = 250;
            // 
            // ctxMenu
            // 
            this.ctxMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAddSubnetMask,
            this.miAddRouter,
            this.miAddDnsServer,
            this.toolStripMenuItem1,
            this.miEditValue,
            this.miRemoveOption});
            this.ctxMenu.Name = "ctxMenu";
            this.ctxMenu.Size = new System.Drawing.Size(185, 142);
            this.ctxMenu.Opening += new System.ComponentModel.CancelEventHandler(this.ctxMenu_Opening);
            // 
            // miAddSubnetMask
            // 
            this.miAddSubnetMask.Name = "miAddSubnetMask";
            this.miAddSubnetMask.Size = new System.Drawing.Size(184, 22);
            this.miAddSubnetMask.Tag = "DHCP_OPTION_ADD_SUBNET_MASK";
            this.miAddSubnetMask.Text = "Přidat masku podsítě";
            this.miAddSubnetMask.Click += new System.EventHandler(this.miAddOption_Click);
            // 
            // miAddRouter
            // 
            this.miAddRouter.Name = "miAddRouter";
            this.miAddRouter.Size = new System.Drawing.Size(184, 22);
            this.miAddRouter.Tag = "DHCP_OPTION_ADD_ROUTER";
            this.miAddRouter.Text = "Přidat výchozí bránu";
            this.miAddRouter.Click += new System.EventHandler(this.miAddOption_Click);
            // 
            // miAddDnsServer
            // 
            this.miAddDnsServer.Name = "miAddDnsServer";
            this.miAddDnsServer.Size = new System.Drawing.Size(184, 22);
            this.miAddDnsServer.Tag = "DHCP_OPTION_ADD_DNS_SERVER";
            this.miAddDnsServer.Text = "Přidat server(y) DNS";
            this.miAddDnsServer.Click += new System.EventHandler(this.miAddOption_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(181, 6);
            // 
            // miEditValue
            // 
            this.miEditValue.Name = "miEditValue";
            this.miEditValue.Size = new System.Drawing.Size(184, 22);
            this.miEditValue.Tag = "DHCP_OPTION_EDIT_VALUE";
            this.miEditValue.Text = "Změnit hodnotu";
            this.miEditValue.Click += new System.EventHandler(this.miEditValue_Click);
            // 
            // miRemoveOption
            // 
            this.miRemoveOption.Name = "miRemoveOption";
            this.miRemoveOption.Size = new System.Drawing.Size(184, 22);
            this.miRemoveOption.Tag = "DHCP_OPTION_REMOVE";
            this.miRemoveOption.Text = "Odstranit parametr";
            this.miRemoveOption.Click += new System.EventHandler(this.miRemoveOption_Click);
            // 
            // lbOptions
            // 
            this.lbOptions.AutoSize = true;
            this.lbOptions.Location = new System.Drawing.Point(3, 0);
            this.lbOptions.Name = "lbOptions";
            this.lbOptions.Size = new System.Drawing.Size(94, 13);
            this.lbOptions.TabIndex = 1;
            this.lbOptions.Tag = "DHCP_OPTIONS";
            this.lbOptions.Text = "Vlastnosti podsítě:";
            // 
            // NetDhcpOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbOptions);
            this.Controls.Add(this.options);
            this.Name = "NetDhcpOptions";
            this.Size = new System.Drawing.Size(409, 306);
            this.ctxMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView options;
        private System.Windows.Forms.Label lbOptions;
        private System.Windows.Forms.ColumnHeader tag;
        private System.Windows.Forms.ColumnHeader value;
        private System.Windows.Forms.ContextMenuStrip ctxMenu;
        private System.Windows.Forms.ToolStripMenuItem miAddSubnetMask;
        private System.Windows.Forms.ToolStripMenuItem miAddRouter;
        private System.Windows.Forms.ToolStripMenuItem miAddDnsServer;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem miEditValue;
        private System.Windows.Forms.ToolStripMenuItem miRemoveOption;
    }
}
