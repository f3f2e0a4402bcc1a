using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.CC.Wizards.WizardItems
{
    public partial class HotelSettingsItem : UserControl, IWizardItem
    {
        private IWizardItem m_Previous = null;
        public IWizardItem m_Assistant = null;
        private bool processed = false;
        public ResultItem m_ResultItem = null;

        private bool m_AutoProcess = false;

        private Dictionary<string, object> m_Blackboard = null;

        private int m_FloorIndex = 0;

        #region Properties

        /// <summary>
        /// If set true then the item will bi auto processed when "Next" is pressed
        /// </summary>
        public bool AutoProcess
        {
            get { return m_AutoProcess; }
            set { m_AutoProcess = value; }
        }

        #endregion
        #region Constructor

        public HotelSettingsItem(Dictionary<string, object> blackboard)
        {
            InitializeComponent();
            m_Blackboard = blackboard;

            this.Hide();
        }
        #endregion

        #region Data filled event

        private EventHandler<DataFilledEventArgs> DataFilledEvent;
        public event EventHandler<DataFilledEventArgs> DataFilled
        {
            add { DataFilledEvent += value; }
            remove { DataFilledEvent -= value; }

        }

        #endregion

        #region Data filled short-circuit

        public bool Filled
        {
            get
            {
                return IsFilled();
            }
        }

        private bool IsFilled()
        {
            if (tbxHotelName.Text.Length > 0)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region IWizardItem Members

        public WizardButtons Buttons
        {
            get
            {
                return WizardButtons.PrevNextCancel;
            }
        }

        public IWizardItem GetNext()
        {
            if (m_AutoProcess)
            {
                Process();
            }
            return m_Assistant;
        }

        public IWizardItem GetPrevious()
        {
            return m_Previous;
        }

        public void SetPrevious(IWizardItem item)
        {
            m_Previous = item;
        }

        public void Process()
        {

            if (processed) return;

            DbXmlExecutor.Execute("CCInsertGroup",
                new DbXmlTaskDone(GroupDone),
                new Decimal(-1),
                new Decimal(0),
                new XmlArray(tbxHotelName.Text));

            /*
             * Blackboard: determining weather SIP settings need to be created.
             * Should be exectuted only if a valid SIP structure was created
             */
            foreach (Control control in pnlFloors.Controls)
            {
                if (control is CreateStationsControl)
                {
                    CreateStationsControl csc = (CreateStationsControl)control;

                    if (csc.Filled && csc.SipCreated && !m_Blackboard.ContainsKey("SIPCreated"))
                        m_Blackboard.Add("SIPCreated", true);
                }
            }
            processed = true;
            this.Enabled = false;
        }

        private void GroupDone(DbXmlTask task)
        {

            if (task != null)
            {
                WriteToBlackBoard(task.GetVar("groupId", false));
            }

            m_FloorIndex = 0;

            if (m_ResultItem != null)
            {
                m_ResultItem.InsertText(
                    "WIZITEM_HOTELCSC_STATIONSCREATED", true);
            }

            SaveFloorStations();

        }

        private void SaveFloorStations()
        {

            if (m_FloorIndex < pnlFloors.Controls.Count)
            {

                Control control = pnlFloors.Controls[m_FloorIndex++];

                if (control is CreateStationsControl)
                {
                    CreateStationsControl csc =
                        (CreateStationsControl)control;

                    csc.RootName = tbxHotelName.Text;

                    if (csc.Filled)
                        csc.Save(new SaveDone(SaveDone));
                    else
                        SaveFloorStations();
                }
            }

        }

        private void SaveDone(params String[] messages)
        {
            if (m_ResultItem != null && messages.Length > 2)
            {
                m_ResultItem.InsertLeftOffsetRightText(
                    messages[2], CommonUtils.National.GetText(messages[1]), false);
            }
            if (m_FloorIndex < pnlFloors.Controls.Count)
            {
                SaveFloorStations();
            }
        }

        private void WriteToBlackBoard(object value)
        {
            if (m_Blackboard != null)
            {
                m_Blackboard.Add("RootGroupId", value);
            }
        }

        void IWizardItem.Show()
        {
            this.Show();
        }

        void IWizardItem.Hide()
        {
            this.Hide();
        }

        #endregion
        #region Interface Handlers

        private void numFloorCnt_ValueChanged(object sender, EventArgs e)
        {
            if (pnlFloors.Controls.Count < numFloorCnt.Value)
            {

                int top = 0;

                if (pnlFloors.Controls.Count > 0)
                {

                    Control control =
                        pnlFloors.Controls[pnlFloors.Controls.Count - 1];

                    top = control.Top + control.Height + 5;

                }

                for (int n = pnlFloors.Controls.Count; n < numFloorCnt.Value; n++)
                {
                    CreateStationsControl csc = new CreateStationsControl();
                    csc.Top = top;
                    csc.BorderStyle = BorderStyle.FixedSingle;
                    csc.GroupNameTag = "WIZITEM_CSC_HOTELSTAGENAME";
                    pnlFloors.Controls.Add(csc);
                    top += csc.Height + 5;
                }
                pnlFloors.Width = pnlFloors.Controls[0].Width + 16;
            }
            while (pnlFloors.Controls.Count > numFloorCnt.Value)
            {
                pnlFloors.Controls.RemoveAt(pnlFloors.Controls.Count - 1);
            }
        }

        private void tbxHotelName_TextChanged(object sender, EventArgs e)
        {
            EventHandler<DataFilledEventArgs> del = DataFilledEvent;

            if (del != null)
                del(this, new DataFilledEventArgs(IsFilled()));
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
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

        private void InitializeComponent()
        {
            this.lblHotelName = new System.Windows.Forms.Label();
            this.tbxHotelName = new System.Windows.Forms.TextBox();
            this.lblFloorCnt = new System.Windows.Forms.Label();
            this.pnlFloors = new System.Windows.Forms.Panel();
            this.numFloorCnt = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numFloorCnt)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHotelName
            // 
            this.lblHotelName.AutoSize = true;
            this.lblHotelName.Location = new System.Drawing.Point(0, 25);
            this.lblHotelName.Name = "lblHotelName";
            this.lblHotelName.Size = new System.Drawing.Size(190, 13);
            this.lblHotelName.TabIndex = 0;
            this.lblHotelName.Tag = "WIZITEM_HOTELCSC_HOTELNAME";
            this.lblHotelName.Text = "WIZITEM_HOTELCSC_HOTELNAME";
            // 
            // tbxHotelName
            // 
            this.tbxHotelName.Location = new System.Drawing.Point(81, 22);
            this.tbxHotelName.Name = "tbxHotelName";
            this.tbxHotelName.Size = new System.Drawing.Size(100, 20);
            this.tbxHotelName.TabIndex = 1;
            this.tbxHotelName.TextChanged += new System.EventHandler(this.tbxHotelName_TextChanged);
            // 
            // lblFloorCnt
            // 
            this.lblFloorCnt.AutoSize = true;
            this.lblFloorCnt.Location = new System.Drawing.Point(0, 51);
            this.lblFloorCnt.Name = "lblFloorCnt";
            this.lblFloorCnt.Size = new System.Drawing.Size(197, 13);
            this.lblFloorCnt.TabIndex = 2;
            this.lblFloorCnt.Tag = "WIZITEM_HOTELCSC_FLOORCOUNT";
            this.lblFloorCnt.Text = "WIZITEM_HOTELCSC_FLOORCOUNT";
            // 
            // pnlFloors
            // 
            this.pnlFloors.AutoScroll = true;
            this.pnlFloors.Location = new System.Drawing.Point(0, 72);
            this.pnlFloors.Name = "pnlFloors";
            this.pnlFloors.Size = new System.Drawing.Size(346, 237);
            this.pnlFloors.TabIndex = 4;
            // 
            // numFloorCnt
            // 
            this.numFloorCnt.Location = new System.Drawing.Point(81, 49);
            this.numFloorCnt.Name = "numFloorCnt";
            this.numFloorCnt.Size = new System.Drawing.Size(100, 20);
            this.numFloorCnt.TabIndex = 5;
            this.numFloorCnt.ValueChanged += new System.EventHandler(this.numFloorCnt_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(191, 13);
            this.label1.TabIndex = 6;
            this.label1.Tag = "WIZITEM_HOTELCSC_HEADER";
            this.label1.Text = "WIZITEM_HOTELCSC_HEADER";
            // 
            // HotelSettingsItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numFloorCnt);
            this.Controls.Add(this.pnlFloors);
            this.Controls.Add(this.lblFloorCnt);
            this.Controls.Add(this.tbxHotelName);
            this.Controls.Add(this.lblHotelName);
            this.Name = "HotelSettingsItem";
            this.Size = new System.Drawing.Size(350, 312);
            ((System.ComponentModel.ISupportInitialize)(this.numFloorCnt)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblHotelName;
        private System.Windows.Forms.TextBox tbxHotelName;
        private System.Windows.Forms.Label lblFloorCnt;
        private System.Windows.Forms.Panel pnlFloors;
        private System.Windows.Forms.NumericUpDown numFloorCnt;
        private System.Windows.Forms.Label label1;

        #endregion

        private class XmlArray : IDbXmlArray
        {

            private Object[] m_Values = null;

            public XmlArray(params Object[] values)
            {
                m_Values = new Object[values.Length];
                for (int n = 0; n < m_Values.Length; n++)
                {
                    m_Values[n] = values[n];
                }
            }

            public Object Get(Decimal index)
            {
                return m_Values[Convert.ToInt32(index)];
            }

            public void Set(Decimal index, Object value)
            {
                m_Values[Convert.ToInt32(index)] = value;
            }

            public Decimal Length
            {
                get { return Convert.ToDecimal(m_Values.Length); }
            }

        }

    }
}
