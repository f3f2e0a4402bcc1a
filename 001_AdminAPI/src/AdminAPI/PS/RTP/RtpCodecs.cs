/*
 * Builds a codec page with a supported list, an ordered selected list, add, remove, up and down
 * buttons, and DTMF and T.38 check boxes. Init gets a handle from AddNeededPar, passes it with all
 * these controls to an AssignCodecList and registers that object through AddAssign. The menu and
 * double-click handlers here only forward to its Insert, Delete, MoveUp and MoveDown. Opening
 * either context menu enables its items from the current list selection.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace AdminAPI.PS.RTP
{
	/// <summary>
	/// Configure Rtp codecs
	/// </summary>
    public class RtpCodecs : Wrapper.DbBasicView
    {
        /// <summary>
        /// Created in Init and null until then, so the forwarding handlers below depend on Init
        /// having run.
        /// </summary>
        AssignCodecList m_Codecs;

        private System.ComponentModel.IContainer components;
        private GroupBox gpCodecs;
        private CheckBox cbT38;
        private CheckBox cbDtmf;
        private Button btRemove;
        private Button btAdd;
        private Button btDown;
        private Button btUp;
        private Label labelSelected;
        private Label labelSupported;
        private ListBox lbSelected;
        private ListBox lbSupported;
        private ContextMenuStrip ctxSelected;
        private ToolStripMenuItem miProps;
        private ToolStripMenuItem miRemove;
        private ToolStripMenuItem miUp;
        private ToolStripMenuItem miDown;
        private ContextMenuStrip ctxSupported;
        private ToolStripMenuItem miAdd;
        private Label labelT38;
        private Label labelDtmf;


        public RtpCodecs()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            int hdCodecs = AddNeededPar("NET_RTP_CODEC", "Par(PortId)", "", "", "Order");

            m_Codecs = new AssignCodecList(this, lbSupported, labelSupported, lbSelected, labelSelected, cbDtmf, labelDtmf, cbT38, labelT38, btAdd, btRemove, btUp, btDown, hdCodecs);
            AddAssign(m_Codecs);
        }


        /// <summary>
        /// SelectedIndex is -1 with nothing selected, which disables Add.
        /// </summary>
        private void ctxSupported_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            miAdd.Enabled = lbSupported.SelectedIndex >= 0;
        }

        /// <summary>
        /// With selected index i of n items, Up needs i &gt; 0 and Down needs i &lt; n - 1. With 3
        /// items and the last selected (i = 2), Up is enabled and Down is not. No selection
        /// disables all four items.
        /// </summary>
        private void ctxSelected_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            miProps.Enabled = lbSelected.SelectedIndex >= 0;
            miRemove.Enabled = lbSelected.SelectedIndex >= 0;
            miUp.Enabled = lbSelected.SelectedIndex > 0;
            miDown.Enabled = lbSelected.SelectedIndex >= 0 && lbSelected.SelectedIndex < lbSelected.Items.Count - 1;
        }

        /// <summary>
        /// Also wired to double-click on lbSupported, which bypasses the Opening check above.
        /// </summary>
        private void miAdd_Click(object sender, EventArgs e)
        {
            m_Codecs.Insert();
        }

        private void miRemove_Click(object sender, EventArgs e)
        {
            m_Codecs.Delete();
        }

        private void miUp_Click(object sender, EventArgs e)
        {
            m_Codecs.MoveUp();
        }

        private void miDown_Click(object sender, EventArgs e)
        {
            m_Codecs.MoveDown();
        }

        private void btDown_Click(object sender, EventArgs e)
        {
            m_Codecs.MoveDown();
        }

        /// <summary>
        /// Also wired to double-click on lbSelected, which bypasses the menu's Opening check, hence
        /// the null test on the row.
        /// </summary>
        private void miProps_Click(object sender, EventArgs e)
        {
            DataRow row = m_Codecs.GetSelectedRow();
            if (row != null)
            {
                // The row goes to a modally shown RtpCodec dialog, and nothing is read back from
                // the dialog here.
                RtpCodec fmCodec = new RtpCodec(row);
                fmCodec.ShowDialog();
            }
        }        

        protected override void Dispose(bool disposing)
        {
            // components holds both context menus, since they were created with it as their
            // container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RtpCodecs));
            this.gpCodecs = new System.Windows.Forms.GroupBox();
            this.labelT38 = new System.Windows.Forms.Label();
            this.cbT38 = new System.Windows.Forms.CheckBox();
            this.cbDtmf = new System.Windows.Forms.CheckBox();
            this.btRemove = new System.Windows.Forms.Button();
            this.btAdd = new System.Windows.Forms.Button();
            this.btDown = new System.Windows.Forms.Button();
            this.btUp = new System.Windows.Forms.Button();
            this.labelSelected = new System.Windows.Forms.Label();
            this.labelSupported = new System.Windows.Forms.Label();
            this.lbSelected = new System.Windows.Forms.ListBox();
            this.ctxSelected = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miProps = new System.Windows.Forms.ToolStripMenuItem();
            this.miRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.miUp = new System.Windows.Forms.ToolStripMenuItem();
            this.miDown = new System.Windows.Forms.ToolStripMenuItem();
            this.lbSupported = new System.Windows.Forms.ListBox();
            this.ctxSupported = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.labelDtmf = new System.Windows.Forms.Label();
            this.gpCodecs.SuspendLayout();
            this.ctxSelected.SuspendLayout();
            this.ctxSupported.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpCodecs
            // 
            this.gpCodecs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gpCodecs.Controls.Add(this.labelDtmf);
            this.gpCodecs.Controls.Add(this.labelT38);
            this.gpCodecs.Controls.Add(this.cbT38);
            this.gpCodecs.Controls.Add(this.cbDtmf);
            this.gpCodecs.Controls.Add(this.btRemove);
            this.gpCodecs.Controls.Add(this.btAdd);
            this.gpCodecs.Controls.Add(this.btDown);
            this.gpCodecs.Controls.Add(this.btUp);
            this.gpCodecs.Controls.Add(this.labelSelected);
            this.gpCodecs.Controls.Add(this.labelSupported);
            this.gpCodecs.Controls.Add(this.lbSelected);
            this.gpCodecs.Controls.Add(this.lbSupported);
            this.gpCodecs.Location = new System.Drawing.Point(0, 0);
            this.gpCodecs.Name = "gpCodecs";
            this.gpCodecs.Size = new System.Drawing.Size(348, 200);
            this.gpCodecs.TabIndex = 0;
            this.gpCodecs.TabStop = false;
            this.gpCodecs.Tag = "RTP_CODECS";
            this.gpCodecs.Text = "Kodeky";
            // 
            // labelT38
            // 
            this.labelT38.AutoSize = true;
            this.labelT38.Location = new System.Drawing.Point(188, 169);
            this.labelT38.Name = "labelT38";
            this.labelT38.Size = new System.Drawing.Size(49, 13);
            this.labelT38.TabIndex = 0;
            this.labelT38.Tag = "RTP_CODEC_T38";
            this.labelT38.Text = "&Fax T.38";
            // 
            // cbT38
            // 
            this.cbT38.AutoSize = true;
            this.cbT38.Location = new System.Drawing.Point(171, 167);
            this.cbT38.Name = "cbT38";
            this.cbT38.Size = new System.Drawing.Size(68, 17);
            this.cbT38.TabIndex = 10;
            this.cbT38.Tag = "RTP_CODEC_T38";
            this.cbT38.Text = "&Fax T.38";
            this.cbT38.UseVisualStyleBackColor = true;
            // 
            // cbDtmf
            // 
            this.cbDtmf.AutoSize = true;
            this.cbDtmf.Location = new System.Drawing.Point(171, 144);
            this.cbDtmf.Name = "cbDtmf";
            this.cbDtmf.Size = new System.Drawing.Size(15, 14);
            this.cbDtmf.TabIndex = 9;
            this.cbDtmf.Tag = "";
            this.cbDtmf.UseVisualStyleBackColor = true;
            // 
            // btRemove
            // 
            this.btRemove.Image = ((System.Drawing.Image)(resources.GetObject("btRemove.Image")));
            this.btRemove.Location = new System.Drawing.Point(140, 91);
            this.btRemove.Name = "btRemove";
            this.btRemove.Size = new System.Drawing.Size(25, 26);
            this.btRemove.TabIndex = 4;
            this.btRemove.Tag = "RTP_CODEC_REMOVE_Hint";
            this.btRemove.UseVisualStyleBackColor = true;
            // 
            // btAdd
            // 
            this.btAdd.Image = ((System.Drawing.Image)(resources.GetObject("btAdd.Image")));
            this.btAdd.Location = new System.Drawing.Point(140, 59);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(25, 26);
            this.btAdd.TabIndex = 3;
            this.btAdd.Tag = "RTP_CODEC_ADD_Hint";
            this.btAdd.UseVisualStyleBackColor = true;
            // 
            // btDown
            // 
            this.btDown.Image = ((System.Drawing.Image)(resources.GetObject("btDown.Image")));
            this.btDown.Location = new System.Drawing.Point(297, 91);
            this.btDown.Name = "btDown";
            this.btDown.Size = new System.Drawing.Size(25, 26);
            this.btDown.TabIndex = 8;
            this.btDown.Tag = "RTP_CODEC_DOWN_Hint";
            this.btDown.UseVisualStyleBackColor = true;
            // 
            // btUp
            // 
            this.btUp.Image = ((System.Drawing.Image)(resources.GetObject("btUp.Image")));
            this.btUp.Location = new System.Drawing.Point(297, 59);
            this.btUp.Name = "btUp";
            this.btUp.Size = new System.Drawing.Size(25, 26);
            this.btUp.TabIndex = 7;
            this.btUp.Tag = "RTP_CODEC_UP_Hint";
            this.btUp.UseVisualStyleBackColor = true;
            // 
            // labelSelected
            // 
            this.labelSelected.AutoSize = true;
            this.labelSelected.Location = new System.Drawing.Point(168, 21);
            this.labelSelected.Name = "labelSelected";
            this.labelSelected.Size = new System.Drawing.Size(55, 13);
            this.labelSelected.TabIndex = 5;
            this.labelSelected.Tag = "RTP_CODECS_SELECTED";
            this.labelSelected.Text = "Povo&lené:";
            // 
            // labelSupported
            // 
            this.labelSupported.AutoSize = true;
            this.labelSupported.Location = new System.Drawing.Point(11, 21);
            this.labelSupported.Name = "labelSupported";
            this.labelSupported.Size = new System.Drawing.Size(74, 13);
            this.labelSupported.TabIndex = 1;
            this.labelSupported.Tag = "RTP_CODECS_SUPPORTED";
            this.labelSupported.Text = "P&odporované:";
            // 
            // lbSelected
            // 
            this.lbSelected.ContextMenuStrip = this.ctxSelected;
            this.lbSelected.FormattingEnabled = true;
            this.lbSelected.Location = new System.Drawing.Point(171, 37);
            this.lbSelected.Name = "lbSelected";
            this.lbSelected.Size = new System.Drawing.Size(120, 95);
            this.lbSelected.TabIndex = 6;
            this.lbSelected.DoubleClick += new System.EventHandler(this.miProps_Click);
            // 
            // ctxSelected
            // 
            this.ctxSelected.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miProps,
            this.miRemove,
            this.miUp,
            this.miDown});
            this.ctxSelected.Name = "contextMenuStrip2";
            this.ctxSelected.Size = new System.Drawing.Size(301, 92);
            this.ctxSelected.Opening += new System.ComponentModel.CancelEventHandler(this.ctxSelected_Opening);
            // 
            // miProps
            // 
            this.miProps.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.miProps.Name = "miProps";
            this.miProps.Size = new System.Drawing.Size(300, 22);
            this.miProps.Tag = "RTP_CODEC_SET_PROPS";
            this.miProps.Text = "&Nastavit vlastnosti vybraného kodeku";
            this.miProps.Click += new System.EventHandler(this.miProps_Click);
            // 
            // miRemove
            // 
            this.miRemove.Name = "miRemove";
            this.miRemove.Size = new System.Drawing.Size(300, 22);
            this.miRemove.Tag = "RTP_CODEC_REMOVE";
            this.miRemove.Text = "&Odstranit vybraný kodek";
            this.miRemove.Click += new System.EventHandler(this.miRemove_Click);
            // 
            // miUp
            // 
            this.miUp.Name = "miUp";
            this.miUp.Size = new System.Drawing.Size(300, 22);
            this.miUp.Tag = "RTP_CODEC_UP";
            this.miUp.Text = "&Zvýšit prioritu vybraného kodeku";
            this.miUp.Click += new System.EventHandler(this.miUp_Click);
            // 
            // miDown
            // 
            this.miDown.Name = "miDown";
            this.miDown.Size = new System.Drawing.Size(300, 22);
            this.miDown.Tag = "RTP_CODEC_DOWN";
            this.miDown.Text = "&Snížit prioritu vybraného kodeku";
            this.miDown.Click += new System.EventHandler(this.miDown_Click);
            // 
            // lbSupported
            // 
            this.lbSupported.ContextMenuStrip = this.ctxSupported;
            this.lbSupported.FormattingEnabled = true;
            this.lbSupported.Location = new System.Drawing.Point(14, 37);
            this.lbSupported.Name = "lbSupported";
            this.lbSupported.Size = new System.Drawing.Size(120, 147);
            this.lbSupported.TabIndex = 2;
            this.lbSupported.DoubleClick += new System.EventHandler(this.miAdd_Click);
            // 
            // ctxSupported
            // 
            this.ctxSupported.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAdd});
            this.ctxSupported.Name = "ctxCodecsSupported";
            this.ctxSupported.Size = new System.Drawing.Size(213, 26);
            this.ctxSupported.Opening += new System.ComponentModel.CancelEventHandler(this.ctxSupported_Opening);
            // 
            // miAdd
            // 
            this.miAdd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.miAdd.Name = "miAdd";
            this.miAdd.Size = new System.Drawing.Size(212, 22);
            this.miAdd.Tag = "RTP_CODEC_ADD";
            this.miAdd.Text = "&Povolit vybraný kodek";
            this.miAdd.Click += new System.EventHandler(this.miAdd_Click);
            // 
            // labelDtmf
            // 
            this.labelDtmf.AutoSize = true;
            this.labelDtmf.Location = new System.Drawing.Point(188, 144);
            this.labelDtmf.Name = "labelDtmf";
            this.labelDtmf.Size = new System.Drawing.Size(105, 13);
            this.labelDtmf.TabIndex = 11;
            this.labelDtmf.Tag = "RTP_CODEC_DTMF";
            this.labelDtmf.Text = "&DTMF dle RFC-2833";
            // 
            // RtpCodecs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gpCodecs);
            this.Name = "RtpCodecs";
            this.Size = new System.Drawing.Size(348, 200);
            this.gpCodecs.ResumeLayout(false);
            this.gpCodecs.PerformLayout();
            this.ctxSelected.ResumeLayout(false);
            this.ctxSupported.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
