/*
 * Shows two tab pages for an existing properties record, a customer settings page and a monitoring
 * page, each docked to fill its tab. Init takes six owner ids from the parent, then registers both
 * pages as child views that get this view's own parameter.
 */
using System.Drawing;
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.CC.Properties
{
    /// <summary>
    /// The pages of an existing properties record: the customer settings and the monitoring. Both
    /// get this view's parameter (the kind of owner, e.g. "PORT" or "CUSTOMERTYPE_STATION"), which
    /// decides which of their groups they show.
    /// </summary>
    public class PropertiesTab : DbBasicView
    {
        private System.ComponentModel.IContainer components = null;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private PropertiesCustomer propertiesCustomer1;
        private PropertiesMonitoring propertiesMonitoring1;

        public PropertiesTab()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            // Any of these six ids that the parent provides is passed on to this view.
            AddProvidedParFromParent("PropertiesId", "UserId", "StationId", "GroupId", "PortId", "PortTypeId");
            AddChildView(propertiesCustomer1, m_Parameter);
            AddChildView(propertiesMonitoring1, m_Parameter);
            // Called last, once the provided parameters and both child views are registered.
            base.Init();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            tabPage2 = new TabPage();
            propertiesCustomer1 = new PropertiesCustomer();
            propertiesMonitoring1 = new PropertiesMonitoring();
            tabControl1.SuspendLayout();
            SuspendLayout();
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabPage1.Controls.Add(propertiesCustomer1);
            tabPage1.Name = "tabPage1";
            tabPage1.Tag = "PROPERTIES_CUSTOMER";
            tabPage1.Text = "Customer";
            tabPage2.Controls.Add(propertiesMonitoring1);
            tabPage2.Name = "tabPage2";
            tabPage2.Tag = "PROPERTIES_MONITORING";
            tabPage2.Text = "Monitoring";
            propertiesCustomer1.AutoScroll = true;
            propertiesCustomer1.Dock = DockStyle.Fill;
            propertiesCustomer1.Name = "propertiesCustomer1";
            propertiesMonitoring1.AutoScroll = true;
            propertiesMonitoring1.Dock = DockStyle.Fill;
            propertiesMonitoring1.Name = "propertiesMonitoring1";
            AutoScaleDimensions = new SizeF(6F, 13F);
            Controls.Add(tabControl1);
            Name = "PropertiesTab";
            Size = new Size(497, 418);
            tabControl1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
