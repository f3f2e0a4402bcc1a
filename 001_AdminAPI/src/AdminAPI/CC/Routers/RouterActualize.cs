/*
 * A fixed dialog with two combos, both public fields. The first offers user, station or service.
 * The second lists stations from CCT_STATIONS, sorted by Name. A change handler enables the
 * station combo only for the Station choice, and keeps OK disabled while Station has no station to
 * pick.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AdminAPI.CC.Add;
using Wrapper;
using CommonUtils;

namespace AdminAPI.CC.Routers
{
    /// <summary>
    /// Asks what to add to a router of the given type: the default user, a station (chosen in
    /// comboBox2) or the default services. comboBox1 holds CCAddComboItem values of
    /// RouterActualizeType.
    /// </summary>
    public class RouterActualize : Form
    {
        public ComboBox comboBox1;
        public ComboBox comboBox2;
        private Label label1;
        private Label label2;
        private Button buttonOk;
        private Button buttonCancel;

        public RouterActualize(DbAccessor accessor, string router_type)
        {
            InitializeComponent();
            comboBox1.Items.Add(new CCAddComboItem(National.GetText("DEST_USER"), (decimal)RouterActualizeType.User));
            comboBox1.Items.Add(new CCAddComboItem(National.GetText("DEST_STATION"), (decimal)RouterActualizeType.Station));
            comboBox1.Items.Add(new CCAddComboItem(National.GetText("DEST_SERVICE"), (decimal)RouterActualizeType.Service));

            // When the table is null, the station list stays empty. Choosing Station then leaves
            // OK disabled, because SelectedItem stays null.
            DbDataTable stations = accessor.GetTable("CCT_STATIONS");
            if (stations != null)
                foreach (DataRow row in stations.Select("", "Name"))
                    comboBox2.Items.Add(new CCAddComboItem(row["Name"].ToString(), (decimal)row["Id"]));
            // Preselecting the first station lets OK be enabled as soon as Station is chosen.
            if (comboBox2.Items.Count > 0)
                comboBox2.SelectedIndex = 0;

            // The handler is hooked before SelectedIndex is set to 0, so setting the index runs it
            // once. For the first choice, User, that disables the station combo and its label and
            // enables OK.
            comboBox1.SelectedIndexChanged += new EventHandler(comboBox1_SelectedIndexChanged);
            comboBox1.SelectedIndex = 0;
            National.SetTexts(this);
        }

        /// <summary>
        /// A station is chosen only for the Station choice, and OK needs one then.
        /// </summary>
        void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Compares the item's decimal value with the enum cast to decimal, the same way the
            // items were created above.
            bool station = ((CCAddComboItem)comboBox1.SelectedItem).m_Value == (decimal)RouterActualizeType.Station;
            comboBox2.Enabled = station;
            label2.Enabled = station;
            buttonOk.Enabled = !station || comboBox2.SelectedItem != null;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.comboBox1 = new ComboBox();
            this.comboBox2 = new ComboBox();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 12);
            this.label1.Size = new Size(260, 16);
            this.label1.Tag = "COMMON_DEST_TYPE";
            this.label1.Text = "Add";
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new Point(12, 32);
            this.comboBox1.Size = new Size(260, 21);
            this.label2.Location = new Point(12, 60);
            this.label2.Size = new Size(260, 16);
            this.label2.Tag = "DEST_STATION";
            this.label2.Text = "Station";
            this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox2.Location = new Point(12, 80);
            this.comboBox2.Size = new Size(260, 21);
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Location = new Point(116, 112);
            this.buttonOk.Size = new Size(75, 23);
            this.buttonOk.Tag = "COMMON_OK";
            this.buttonOk.Text = "OK";
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(197, 112);
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.Tag = "COMMON_CANCEL";
            this.buttonCancel.Text = "Cancel";
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(284, 146);
            this.Controls.AddRange(new Control[] { this.label1, this.comboBox1, this.label2, this.comboBox2, this.buttonOk, this.buttonCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Tag = "ROUTERS_ACTUALIZE";
            this.Text = "Update router";
            this.ResumeLayout(false);
        }
    }
}
