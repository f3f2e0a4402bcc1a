/*
 * Form for a group name and, for each of three station kinds (AVL, SIP, Cornet), a numbering-plan
 * start and a station count, submitted as one CCAutoInsert task. Save stores the caller's
 * completion delegate, and SaveAutoInsertData sends the parsed fields. InsertDone then captures
 * the created group id into m_GroupId and passes a result key and the group name to that delegate.
 * Completeness is recomputed by AutoSettingsFilled and pushed through DataFilled whenever the
 * group name or a start-number field changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;

namespace AdminAPI.CC.Wizards.WizardItems
{
	public class CreateStationsControl : UserControl
	{
		#region vars
        private string m_Company;
        /// <summary>
        /// Set from the task's groupId in InsertDone. It keeps its earlier value when the callback
        /// gets no task.
        /// </summary>
        public decimal m_GroupId;
        private SaveDone m_Done;

        private IContainer components = null;
        private TextBox tbxGroupName;
        private Label lblGroupName;
        private Label label2;
        private NumericUpDown tbxStationsCntCornet;
        private RegexpTextBox tbxNumberPlanStartCornet;
        private Label label1;
        private NumericUpDown tbxStationsCntSIP;
        private RegexpTextBox tbxNumberPlanStartSIP;
        private Label lblAVL;
        private Label lblStationsCnt;
        private NumericUpDown tbxStationsCntAVL;
        private Label lblNumberPlanStart;
        private RegexpTextBox tbxNumberPlanStartAVL;
        private Label label3;
		#endregion

        #region props

        public bool SipCreated
        {
            get
            {
                // True when at least one SIP station is requested. For example, a count of 3 gives
                // true and a count of 0 gives false.
                return (tbxStationsCntSIP.Value > 0);
            }
        }

        public string RootName
        {
            set
            {
                // Null is stored as an empty string, so the company argument sent with
                // CCAutoInsert is never null.
                if (value == null)
                {
                    m_Company = "";
                }
                else
                {
                    m_Company = value;
                }
            }
        }
		#endregion
		
		#region construction

		public CreateStationsControl(string groupnametag)
		{
	    	InitializeComponent();
            m_Company = "";
            National.SetTexts(this);
        }

        public CreateStationsControl()
            : this(null)
        {
        }
		#endregion

        #region design properties

        [Browsable(true)]
        public string GroupNameTag
        {
            get
            {
                return (string)lblGroupName.Tag;
            }
            set
            {
                lblGroupName.Tag = value;
                // The tag stays on the label while its localized text is shown, so the getter can
                // read the tag back.
                lblGroupName.Text = National.GetText(value);
                Update();
            }
        }

        #endregion

		#region IWizardItem

        public event EventHandler<DataFilledEventArgs> DataFilled;

        public bool Filled
        {
            get
            {
                return AutoSettingsFilled();
            }
        }

        #endregion
		
        #region saving

        public void Save(SaveDone done)
		{
            m_Done = done;
            SaveAutoInsertData();
        }

        private void SaveAutoInsertData()
        {
            // An empty start field is sent as 0: an AVL start left blank with 5 stations sends 0
            // and 5. A blank group name falls back to the localized default name, the same name
            // InsertDone reports.
            DbXmlExecutor.Execute("CCAutoInsert", InsertDone,
                                    decimal.Parse(tbxNumberPlanStartAVL.Text != "" ? tbxNumberPlanStartAVL.Text : "0"), decimal.Parse(tbxStationsCntAVL.Text),
                                    decimal.Parse(tbxNumberPlanStartSIP.Text != "" ? tbxNumberPlanStartSIP.Text : "0"), decimal.Parse(tbxStationsCntSIP.Text),
                                    decimal.Parse(tbxNumberPlanStartCornet.Text != "" ? tbxNumberPlanStartCornet.Text : "0"), decimal.Parse(tbxStationsCntCornet.Text),
                                    m_Company, tbxGroupName.Text.Length > 0 ? tbxGroupName.Text : National.GetText("CC_WIZARD_DEFAULT_GROUP_NAME"));
        }

        private bool AutoSettingsFilled()
        {
            decimal number;
            // At least one of the three start numbers must parse. For example, AVL 100 with SIP
            // and Cornet blank passes this check, while all three blank returns false.
            if (!decimal.TryParse(tbxNumberPlanStartAVL.Text, out number) &&
                !decimal.TryParse(tbxNumberPlanStartSIP.Text, out number) &&
                !decimal.TryParse(tbxNumberPlanStartCornet.Text, out number))
            {
                return false;
            }

            bool result;
            try
            {
                // The counts are parsed only to detect a FormatException, and the parsed values
                // are discarded.
                decimal.Parse(tbxStationsCntAVL.Text);
                decimal.Parse(tbxStationsCntSIP.Text);
                decimal.Parse(tbxStationsCntCornet.Text);
                result = true;
            }
            catch (FormatException)
            {
                result = false;
            }
            return result;
        }
        #endregion

        #region callbacks

        private void InsertDone(DbXmlTask task)
        {
            if (task != null)
            {
                // The groupId value is unboxed to decimal and kept in the public field for callers
                // to read after the callback.
                m_GroupId = (decimal)task.GetVar("groupId", false);
            }
            if (m_Done != null)
            {
	            // The result is COMMON_ERROR when the task is missing or reports an error, and
	            // COMMON_OK otherwise.
	            m_Done("WIZITEM_CSC_STATIONSCREATED", (task == null || task.m_LastError != null) ? "COMMON_ERROR" : "COMMON_OK",
	                   tbxGroupName.Text.Length > 0 ? tbxGroupName.Text : National.GetText("CC_WIZARD_DEFAULT_GROUP_NAME"));
            }
        }

        #endregion

        #region eventhandlers

        /// <summary>
        /// Wired only to the group name and the three start-number boxes, so changing a count does
        /// not raise DataFilled.
        /// </summary>
        private void tbx_TextChanged(object sender, EventArgs e)
        {
            if (DataFilled != null)
            {
	            DataFilled(this, new DataFilledEventArgs(AutoSettingsFilled()));
            }
        }

        #endregion

        #region Component Designer generated code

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
            this.tbxGroupName = new TextBox();
            this.lblGroupName = new Label();
            this.label2 = new Label();
            this.tbxStationsCntCornet = new NumericUpDown();
            this.tbxNumberPlanStartCornet = new RegexpTextBox();
            this.label1 = new Label();
            this.tbxStationsCntSIP = new NumericUpDown();
            this.tbxNumberPlanStartSIP = new RegexpTextBox();
            this.lblAVL = new Label();
            this.lblStationsCnt = new Label();
            this.tbxStationsCntAVL = new NumericUpDown();
            this.lblNumberPlanStart = new Label();
            this.tbxNumberPlanStartAVL = new RegexpTextBox();
            this.label3 = new Label();
            ((ISupportInitialize)(this.tbxStationsCntCornet)).BeginInit();
            ((ISupportInitialize)(this.tbxStationsCntSIP)).BeginInit();
            ((ISupportInitialize)(this.tbxStationsCntAVL)).BeginInit();
            this.SuspendLayout();
            // 
            // tbxGroupName
            // 
            this.tbxGroupName.Location = new Point(92, 3);
            this.tbxGroupName.Name = "tbxGroupName";
            this.tbxGroupName.Size = new Size(100, 20);
            this.tbxGroupName.TabIndex = 24;
            this.tbxGroupName.TextChanged += new EventHandler(this.tbx_TextChanged);
            // 
            // lblGroupName
            // 
            this.lblGroupName.AutoSize = true;
            this.lblGroupName.Location = new Point(3, 6);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new Size(77, 13);
            this.lblGroupName.TabIndex = 23;
            this.lblGroupName.Text = "Nazev skupiny";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(3, 103);
            this.label2.Name = "label2";
            this.label2.Size = new Size(75, 13);
            this.label2.TabIndex = 22;
            this.label2.Tag = "CC_WIZARD_CORNET";
            this.label2.Text = "Cornet stanice";
            // 
            // tbxStationsCntCornet
            // 
            this.tbxStationsCntCornet.Location = new Point(221, 100);
            this.tbxStationsCntCornet.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.tbxStationsCntCornet.Name = "tbxStationsCntCornet";
            this.tbxStationsCntCornet.Size = new Size(75, 20);
            this.tbxStationsCntCornet.TabIndex = 21;
            // 
            // tbxNumberPlanStartCornet
            // 
            this.tbxNumberPlanStartCornet.Location = new Point(92, 100);
            this.tbxNumberPlanStartCornet.Name = "tbxNumberPlanStartCornet";
            this.tbxNumberPlanStartCornet.Regexp = "^[0-9]*$";
            this.tbxNumberPlanStartCornet.Size = new Size(75, 20);
            this.tbxNumberPlanStartCornet.TabIndex = 20;
            this.tbxNumberPlanStartCornet.TextChanged += new EventHandler(this.tbx_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 77);
            this.label1.Name = "label1";
            this.label1.Size = new Size(61, 13);
            this.label1.TabIndex = 19;
            this.label1.Tag = "CC_WIZARD_SIP";
            this.label1.Text = "SIP stanice";
            // 
            // tbxStationsCntSIP
            // 
            this.tbxStationsCntSIP.Location = new Point(221, 74);
            this.tbxStationsCntSIP.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.tbxStationsCntSIP.Name = "tbxStationsCntSIP";
            this.tbxStationsCntSIP.Size = new Size(75, 20);
            this.tbxStationsCntSIP.TabIndex = 18;
            // 
            // tbxNumberPlanStartSIP
            // 
            this.tbxNumberPlanStartSIP.Location = new Point(92, 74);
            this.tbxNumberPlanStartSIP.Name = "tbxNumberPlanStartSIP";
            this.tbxNumberPlanStartSIP.Regexp = "^[0-9]*$";
            this.tbxNumberPlanStartSIP.Size = new Size(75, 20);
            this.tbxNumberPlanStartSIP.TabIndex = 17;
            this.tbxNumberPlanStartSIP.TextChanged += new EventHandler(this.tbx_TextChanged);
            // 
            // lblAVL
            // 
            this.lblAVL.AutoSize = true;
            this.lblAVL.Location = new Point(3, 51);
            this.lblAVL.Name = "lblAVL";
            this.lblAVL.Size = new Size(64, 13);
            this.lblAVL.TabIndex = 16;
            this.lblAVL.Tag = "CC_WIZARD_AVL";
            this.lblAVL.Text = "AVL stanice";
            // 
            // lblStationsCnt
            // 
            this.lblStationsCnt.AutoSize = true;
            this.lblStationsCnt.Location = new Point(218, 32);
            this.lblStationsCnt.Name = "lblStationsCnt";
            this.lblStationsCnt.Size = new Size(65, 13);
            this.lblStationsCnt.TabIndex = 15;
            this.lblStationsCnt.Tag = "CC_WIZARD_STATIONS_COUNT";
            this.lblStationsCnt.Text = "pocet stanic";
            // 
            // tbxStationsCntAVL
            // 
            this.tbxStationsCntAVL.Location = new Point(221, 48);
            this.tbxStationsCntAVL.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.tbxStationsCntAVL.Name = "tbxStationsCntAVL";
            this.tbxStationsCntAVL.Size = new Size(75, 20);
            this.tbxStationsCntAVL.TabIndex = 14;
            // 
            // lblNumberPlanStart
            // 
            this.lblNumberPlanStart.AutoSize = true;
            this.lblNumberPlanStart.Location = new Point(89, 32);
            this.lblNumberPlanStart.Name = "lblNumberPlanStart";
            this.lblNumberPlanStart.Size = new Size(112, 13);
            this.lblNumberPlanStart.TabIndex = 13;
            this.lblNumberPlanStart.Tag = "CC_WIZARD_NUMBERING_PLAN_START";
            this.lblNumberPlanStart.Text = "start cislovaciho planu";
            // 
            // tbxNumberPlanStartAVL
            // 
            this.tbxNumberPlanStartAVL.Location = new Point(92, 48);
            this.tbxNumberPlanStartAVL.Name = "tbxNumberPlanStartAVL";
            this.tbxNumberPlanStartAVL.Regexp = "^[0-9]*$";
            this.tbxNumberPlanStartAVL.Size = new Size(75, 20);
            this.tbxNumberPlanStartAVL.TabIndex = 0;
            this.tbxNumberPlanStartAVL.TextChanged += new EventHandler(this.tbx_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(3, 32);
            this.label3.Name = "label3";
            this.label3.Size = new Size(72, 13);
            this.label3.TabIndex = 25;
            this.label3.Tag = "CC_WIZARD_NUMBERING_PLAN";
            this.label3.Text = "Cislovaci plan";
            // 
            // CreateStationsControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbxGroupName);
            this.Controls.Add(this.lblGroupName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbxNumberPlanStartAVL);
            this.Controls.Add(this.tbxStationsCntCornet);
            this.Controls.Add(this.lblNumberPlanStart);
            this.Controls.Add(this.tbxNumberPlanStartCornet);
            this.Controls.Add(this.tbxStationsCntAVL);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblStationsCnt);
            this.Controls.Add(this.tbxStationsCntSIP);
            this.Controls.Add(this.lblAVL);
            this.Controls.Add(this.tbxNumberPlanStartSIP);
            this.Name = "CreateStationsControl";
            this.Size = new Size(332, 127);
            ((ISupportInitialize)(this.tbxStationsCntCornet)).EndInit();
            ((ISupportInitialize)(this.tbxStationsCntSIP)).EndInit();
            ((ISupportInitialize)(this.tbxStationsCntAVL)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
