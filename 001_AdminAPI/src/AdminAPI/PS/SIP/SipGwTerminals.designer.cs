using System;
using System.Drawing;
using System.Windows.Forms;
namespace AdminAPI.PS.SIP
{
	partial class SipGwTerminals
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.Windows.Forms.ToolStripItem[] items;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SipGwTerminals));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tvTerms = new System.Windows.Forms.TreeView();
            this.ctxTerms = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miTermAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.miTermRename = new System.Windows.Forms.ToolStripMenuItem();
            this.miTermRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.miCloneMacToTerminal = new System.Windows.Forms.ToolStripMenuItem();
            this.ilTermIcons = new System.Windows.Forms.ImageList(this.components);
            this.ctiHelper = new Wrapper.CtiHelper(this.components);
            this.ctxTerms.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.tvTerms);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(335, 538);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "SIP_TERMINALS";
            this.groupBox1.Text = "Ter&minály";
            // 
            // tvTerms
            // 
            this.tvTerms.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvTerms.ContextMenuStrip = this.ctxTerms;
            this.tvTerms.ImageIndex = 0;
            this.tvTerms.ImageList = this.ilTermIcons;
            this.tvTerms.Location = new System.Drawing.Point(6, 19);
            this.tvTerms.Name = "tvTerms";
            this.tvTerms.SelectedImageIndex = 0;
            this.tvTerms.Size = new System.Drawing.Size(322, 513);
            this.tvTerms.TabIndex = 0;
            // 
            // ctxTerms
            // 
            items = new System.Windows.Forms.ToolStripItem[] {
            this.miTermAdd,
            this.miTermRename,
            this.miTermRemove,
            this.toolStripMenuItem1,
            this.miCloneMacToTerminal};
            this.ctxTerms.Items.AddRange(items);
            this.ctxTerms.Name = "ctxTerms";
            this.ctxTerms.Size = new System.Drawing.Size(241, 98);
            this.ctxTerms.Opening += new System.ComponentModel.CancelEventHandler(this.ctxTerms_Opening);
            // 
            // miTermAdd
            // 
            this.miTermAdd.Name = "miTermAdd";
            this.miTermAdd.Size = new System.Drawing.Size(240, 22);
            this.miTermAdd.Tag = "COMMON_ADD";
            this.miTermAdd.Text = "Přidat";
            this.miTermAdd.Click += new System.EventHandler(this.miTermAdd_Click);
            // 
            // miTermRename
            // 
            this.miTermRename.Name = "miTermRename";
            this.miTermRename.Size = new System.Drawing.Size(240, 22);
            this.miTermRename.Tag = "COMMON_EDIT";
            this.miTermRename.Text = "Změnit";
            this.miTermRename.Click += new System.EventHandler(this.miTermRename_Click);
            // 
            // miTermRemove
            // 
            this.miTermRemove.Name = "miTermRemove";
            this.miTermRemove.Size = new System.Drawing.Size(240, 22);
            this.miTermRemove.Tag = "COMMON_REMOVE";
            this.miTermRemove.Text = "Odebrat";
            this.miTermRemove.Click += new System.EventHandler(this.miTermRemove_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(237, 6);
            // 
            // miCloneMacToTerminal
            // 
            this.miCloneMacToTerminal.Name = "miCloneMacToTerminal";
            this.miCloneMacToTerminal.Size = new System.Drawing.Size(240, 22);
            this.miCloneMacToTerminal.Tag = "SIP_TERMINALS_CLONE_MAC";
            this.miCloneMacToTerminal.Text = "Přenést MAC Adresu na terminál";
            this.miCloneMacToTerminal.Click += new System.EventHandler(this.miSetMac_Click);
            // 
            // ilTermIcons
            // 
            this.ilTermIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilTermIcons.ImageStream")));
            this.ilTermIcons.TransparentColor = System.Drawing.Color.Magenta;
            this.ilTermIcons.Images.SetKeyName(0, "Tele_blue.PNG");
            this.ilTermIcons.Images.SetKeyName(1, "conn.bmp");
            this.ilTermIcons.Images.SetKeyName(2, "Tele_green.png");
            this.ilTermIcons.Images.SetKeyName(3, "Tele_orange.png");
            this.ilTermIcons.Images.SetKeyName(4, "Tele_red.png");
            // 
            // SipGwTerminals
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "SipGwTerminals";
            this.Size = new System.Drawing.Size(341, 544);
            this.VisibleChanged += new System.EventHandler(this.SipGwTerminals_VisibleChanged);
            this.ctxTerms.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
