/*
 * Lays out the LDAP settings page: a server list on the left, and on the right two group boxes
 * holding the server settings and the organizational units. The constructor registers both
 * right-hand views as children of the server list, linking them to it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.Net
{
    /// <summary>
    /// Nastavení adresářové služby (LDAP).
    /// </summary>
    [Description("Nastavení adresářové služby (LDAP).")]
    public class NetLdap : Wrapper.DbBasicView
    {
        #region Components
        private System.ComponentModel.IContainer components;        
        private System.Windows.Forms.SplitContainer splitContainer;
        private NetLdapSvrList ldapSvrList;
        private System.Windows.Forms.GroupBox gbPartitions;
        private System.Windows.Forms.GroupBox gbSettings;
        private NetLdapSvr ldapSvr;
        private NetLdapPartitions ldapPartitions;
        #endregion

        #region Construction

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public NetLdap()
        {
            InitializeComponent();
            
            // The child views are registered after InitializeComponent, because the controls do
            // not exist before it runs.
            ldapSvrList.AddChildView(ldapSvr);
            ldapSvrList.AddChildView(ldapPartitions);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null)) 
            {
                components.Dispose();
            }
            
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.ldapSvrList = new AdminAPI.Net.NetLdapSvrList();
            this.gbPartitions = new System.Windows.Forms.GroupBox();
            this.ldapPartitions = new AdminAPI.Net.NetLdapPartitions();
            this.gbSettings = new System.Windows.Forms.GroupBox();
            this.ldapSvr = new AdminAPI.Net.NetLdapSvr();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.gbPartitions.SuspendLayout();
            this.gbSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.ldapSvrList);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.gbPartitions);
            this.splitContainer.Panel2.Controls.Add(this.gbSettings);
            this.splitContainer.Size = new System.Drawing.Size(600, 474);
            this.splitContainer.SplitterDistance = 100;
            this.splitContainer.TabIndex = 0;
            // 
            // ldapSvrList
            // 
            this.ldapSvrList.AutoScroll = true;
            this.ldapSvrList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ldapSvrList.Location = new System.Drawing.Point(0, 0);
            this.ldapSvrList.Name = "ldapSvrList";
            this.ldapSvrList.Size = new System.Drawing.Size(100, 474);
            this.ldapSvrList.TabIndex = 0;
            // 
            // gbPartitions
            // 
            this.gbPartitions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.gbPartitions.Controls.Add(this.ldapPartitions);
            this.gbPartitions.Location = new System.Drawing.Point(18, 174);
            this.gbPartitions.Name = "gbPartitions";
            this.gbPartitions.Size = new System.Drawing.Size(279, 275);
            this.gbPartitions.TabIndex = 2;
            this.gbPartitions.TabStop = false;
            this.gbPartitions.Tag = "LDAP_PARTITIONS";
            this.gbPartitions.Text = "Organizační jednotky";
            // 
            // ldapPartitions
            // 
            this.ldapPartitions.AutoScroll = true;
            this.ldapPartitions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ldapPartitions.Location = new System.Drawing.Point(3, 16);
            this.ldapPartitions.Name = "ldapPartitions";
            this.ldapPartitions.Size = new System.Drawing.Size(273, 256);
            this.ldapPartitions.TabIndex = 0;
            // 
            // gbSettings
            // 
            this.gbSettings.Controls.Add(this.ldapSvr);
            this.gbSettings.Location = new System.Drawing.Point(18, 21);
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.Size = new System.Drawing.Size(279, 129);
            this.gbSettings.TabIndex = 1;
            this.gbSettings.TabStop = false;
            this.gbSettings.Tag = "LDAP_SETTINGS";
            this.gbSettings.Text = "Nastavení";
            // 
            // ldapSvr
            // 
            this.ldapSvr.AutoScroll = true;
            this.ldapSvr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ldapSvr.Location = new System.Drawing.Point(3, 16);
            this.ldapSvr.Name = "ldapSvr";
            this.ldapSvr.Size = new System.Drawing.Size(273, 110);
            this.ldapSvr.TabIndex = 0;
            // 
            // NetLdap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = "NetLdap";
            this.Size = new System.Drawing.Size(600, 474);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.gbPartitions.ResumeLayout(false);
            this.gbSettings.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
