/*
 * Puts SummaryTree on the left with PropertiesMain as its child, so the properties follow the node
 * selected in the tree. Init forwards the parameter and jump parameter to the tree. When the
 * properties view reports a newly created record, the handler reads the tree's published
 * SummaryType. That value picks the table and the id parameter used to link the record.
 */
using System.Drawing;
using System.Windows.Forms;
using Wrapper;
using AdminAPI.CC.Properties;

namespace AdminAPI.CC.Summary
{
    /// <summary>
    /// Groups, users and stations in one tree (SummaryTree) with the properties of the selected
    /// node beside it. A properties record created on the right is attached to the group, user or
    /// station selected in the tree.
    /// </summary>
    public class SummaryMain : DbBasicView
    {
        private System.ComponentModel.IContainer components = null;
        private SplitContainer splitContainer1;
        private SummaryTree summaryTree1;
        private PropertiesMain propertiesMain1;

        public SummaryMain()
        {
            InitializeComponent();
            // The child hangs under the tree, not this view, so it receives the ids the tree
            // publishes.
            summaryTree1.AddChildView(propertiesMain1);
            propertiesMain1.PropertiesEvent += new PropertiesEventHandler(propertiesMain1_PropertiesEvent);
        }

        public override void Init()
        {
            // The jump parameter names the node to select ("USER:12", a station id, ...).
            summaryTree1.SetParameter(m_Parameter);
            summaryTree1.SetJumpParameter(m_JumpParameter);
            base.Init();
        }

        private void propertiesMain1_PropertiesEvent(PropertiesEventType type, decimal id)
        {
            if (type != PropertiesEventType.Created)
                return;
            // A null or non-SummaryType value means no group, user or station is selected, and the
            // new record stays unlinked.
            object sel = summaryTree1.GetProvidedPar("SummaryType");
            if (!(sel is SummaryType))
                return;
            // For example, a selected user formats Slf(UserId) and links the record in CCT_USERS;
            // any other SummaryType value falls through without a link.
            switch ((SummaryType)sel)
            {
                case SummaryType.Group:
                    // The tree's accessor does the formatting because the tree is the view that
                    // publishes the selected ids.
                    PropertiesMain.AssignPropertiesCommon(summaryTree1.m_Accessor.FormatParam("Slf(GroupId)"), id, "CCT_GROUPS", null);
                    break;
                case SummaryType.User:
                    PropertiesMain.AssignPropertiesCommon(summaryTree1.m_Accessor.FormatParam("Slf(UserId)"), id, "CCT_USERS", null);
                    break;
                case SummaryType.Station:
                    PropertiesMain.AssignPropertiesCommon(summaryTree1.m_Accessor.FormatParam("Slf(StationId)"), id, "CCT_STATIONS", null);
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            splitContainer1 = new SplitContainer();
            summaryTree1 = new SummaryTree();
            propertiesMain1 = new PropertiesMain();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            SuspendLayout();
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.FixedPanel = FixedPanel.Panel1;
            splitContainer1.Location = new Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Panel1.Controls.Add(summaryTree1);
            splitContainer1.Panel2.Controls.Add(propertiesMain1);
            splitContainer1.Size = new Size(604, 474);
            splitContainer1.SplitterDistance = 201;
            splitContainer1.TabIndex = 0;
            summaryTree1.Dock = DockStyle.Fill;
            summaryTree1.Name = "summaryTree1";
            summaryTree1.TabIndex = 0;
            propertiesMain1.AutoScroll = true;
            propertiesMain1.Dock = DockStyle.Fill;
            propertiesMain1.Name = "propertiesMain1";
            propertiesMain1.TabIndex = 0;
            AutoScaleDimensions = new SizeF(6F, 13F);
            Controls.Add(splitContainer1);
            Name = "SummaryMain";
            Size = new Size(604, 474);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
