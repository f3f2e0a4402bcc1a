/*
 * Lets the user create a properties record for an object that has none. The button starts an
 * insert into CCT_PROPERTIES. Inserted keeps the new row's Id in m_NewId, and InsertDone, the
 * callback passed for the end of the batch, hands that Id with PropertiesEventType.Created to the
 * PropertiesEventHandler held in m_Parameter.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.CC.Properties
{
    /// <summary>
    /// Shown while the selected object has no properties record (PropertiesId -1). The button
    /// inserts a CCT_PROPERTIES row; once it exists its Id goes to the handler that PropertiesMain
    /// passed as this view's parameter, which attaches it to the object.
    /// </summary>
    public class PropertiesNone : DbBasicView
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Button button1;
        private decimal m_NewId;

        public PropertiesNone()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            // These object Ids are taken from the parent before base.Init runs.
            AddProvidedParFromParent("PropertiesId", "UserId", "StationId", "GroupId", "PortId", "PortTypeId");
            base.Init();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The reset keeps an Id from an earlier click from being reported when this insert
            // returns no CCT_PROPERTIES row.
            m_NewId = -1;
            m_Accessor.Begin(new WrapperVoidDel(InsertDone), new WrapperDataRowDel(Inserted));
            m_Accessor.Insert("CCT_PROPERTIES", "");
            m_Accessor.End();
        }

        private void Inserted(DataRow row)
        {
            // Only a row of CCT_PROPERTIES sets the Id; null rows and rows of other tables are
            // ignored.
            if (row != null && row.Table.TableName == "CCT_PROPERTIES")
                m_NewId = (decimal)row["Id"];
        }

        private void InsertDone()
        {
            PropertiesEventHandler handler = m_Parameter as PropertiesEventHandler;
            // Without a new Id or a handler, nothing is reported.
            if (m_NewId != -1 && handler != null)
                handler(PropertiesEventType.Created, m_NewId);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            button1 = new Button();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(12, 14);
            label1.Name = "label1";
            label1.Tag = "PROPERTIES_NONE";
            label1.Text = "No properties";
            button1.Location = new Point(12, 40);
            button1.Name = "button1";
            button1.Size = new Size(160, 23);
            button1.Tag = "PROPERTIES_CREATE";
            button1.Text = "Create properties";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new EventHandler(button1_Click);
            AutoScaleDimensions = new SizeF(6F, 13F);
            Controls.Add(button1);
            Controls.Add(label1);
            Name = "PropertiesNone";
            Size = new Size(497, 418);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
