/*
 * Offers the XML profiles that DbXmlExecutor.Fill gathers for the given profile name in a
 * drop-down list, with the first one preselected. The caller reads the choice from the public
 * combo box. OK is enabled only when the list has items. National.SetTexts localizes the tagged
 * controls as the last step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Wrapper;
using CommonUtils;

namespace AdminAPI.CC.Xml
{
    /// <summary>
    /// Lets the user pick one of the XML profiles that the named profile function offers (e.g.
    /// CCInitRoutersProfile); the caller runs the chosen one with DbXmlExecutor.Execute(comboBox1).
    /// </summary>
    public class CCInitXmlProfile : Form
    {
        public ComboBox comboBox1;
        private Label label1;
        private Button buttonOk;
        private Button buttonCancel;

        public CCInitXmlProfile(string profile_name)
        {
            InitializeComponent();
            List<DbXmlProfileItem> profiles = new List<DbXmlProfileItem>();
            DbXmlExecutor.Fill(profiles, profile_name);
            foreach (DbXmlProfileItem item in profiles)
                comboBox1.Items.Add(item);
            // With no items, SelectedIndex stays at -1.
            if (comboBox1.Items.Count > 0)
                comboBox1.SelectedIndex = 0;
            // Nothing to run without a profile.
            buttonOk.Enabled = comboBox1.Items.Count > 0;
            National.SetTexts(this);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.comboBox1 = new ComboBox();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 12);
            this.label1.Size = new Size(260, 16);
            this.label1.Tag = "COMMON_PROFILE";
            this.label1.Text = "Profile";
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new Point(12, 32);
            this.comboBox1.Size = new Size(260, 21);
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Location = new Point(116, 64);
            this.buttonOk.Size = new Size(75, 23);
            this.buttonOk.Tag = "COMMON_OK";
            this.buttonOk.Text = "OK";
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(197, 64);
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.Tag = "COMMON_CANCEL";
            this.buttonCancel.Text = "Cancel";
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(284, 98);
            this.Controls.AddRange(new Control[] { this.label1, this.comboBox1, this.buttonOk, this.buttonCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Tag = "COMMON_PROFILE";
            this.Text = "Profile";
            this.ResumeLayout(false);
        }
    }
}
