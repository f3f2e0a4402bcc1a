/*
 * Shows a wizard page where the user picks one entry from a drop-down list that is loaded through
 * Wrapper.DbXmlExecutor.Fill under the name "CCInitRoutersProfile". The page counts as filled once
 * an item is selected, and it raises DataFilled whenever the selection changes. Process runs
 * Wrapper.DbXmlExecutor.Execute on the list at most once, and InsertDone, given as the completion
 * callback, adds a status row to the linked ResultItem. When AutoProcess is set, GetNext runs
 * Process before it returns that result page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using AdminAPI;


namespace AdminAPI.CC.Wizards.WizardItems
{
    public class RouterSettings : UserControl, IWizardItem
	{
		protected IWizardItem m_Previous;
        /// <summary>
        /// Next page and target of InsertDone; it must be assigned before GetNext or Process runs.
        /// </summary>
        public ResultItem m_ResultItem;

        private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cmbLocalization;
		/// <summary>
		/// Set after the first Process call so that later calls, such as going Next again, do not
		/// execute twice.
		/// </summary>
		bool processed;
		private bool m_AutoProcess;
        private System.Windows.Forms.Label label1;
		public bool AutoProcess
		{
			get 
			{
				return (m_AutoProcess);
			}
			set
			{
				m_AutoProcess=value;
			}
		}

        public RouterSettings()
		{
			InitializeComponent();
			Wrapper.DbXmlExecutor.Fill(cmbLocalization,"CCInitRoutersProfile");
			this.Hide();
		}

        #region IWizardItem methods
        public event EventHandler<DataFilledEventArgs> DataFilled;

        public bool Filled
        {
            get { return (this.cmbLocalization.SelectedItem != null); }
        }

        public IWizardItem GetNext()
        { 
            // With AutoProcess false, the page advances without executing, and Process must be
            // called separately.
            if (AutoProcess)
            {
                Process();
            }
            return m_ResultItem;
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
            if (!processed)
            {
                // InsertDone is passed as the delegate for the finished task.
                Wrapper.DbXmlExecutor.Execute(cmbLocalization, new Wrapper.DbXmlTaskDone(this.InsertDone));
            }
            processed = true;
        }

        private void InsertDone(Wrapper.DbXmlTask task)
        {
            // Adds the header key and COMMON_OK as a national row on the result page.
            m_ResultItem.InsertLeftRightText("WIZITEM_ROUTERSETTINGS_HEADER", "COMMON_OK", true);
        }

        public WizardButtons Buttons
        {
            get
            {
                return WizardButtons.PrevNextCancel;
            }
        }
        #endregion
        #region local events
        private void cmbLocalization_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (this.DataFilled != null)
            {
                // Reports true only while an item is selected, the same test Filled uses.
                this.DataFilled(this, new DataFilledEventArgs(this.cmbLocalization.SelectedItem != null));
            }
        }
        #endregion
        #region Designer generated code
        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label5 = new System.Windows.Forms.Label();
            this.cmbLocalization = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(0, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(78, 13);
            this.label5.TabIndex = 5;
            this.label5.Tag = "CC_WIZARD_DEFAULT_ROUTERS";
            this.label5.Text = "Vyberte default";
            // 
            // cmbLocalization
            // 
            this.cmbLocalization.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLocalization.FormattingEnabled = true;
            this.cmbLocalization.Location = new System.Drawing.Point(164, 22);
            this.cmbLocalization.Name = "cmbLocalization";
            this.cmbLocalization.Size = new System.Drawing.Size(159, 21);
            this.cmbLocalization.TabIndex = 4;
            this.cmbLocalization.SelectedValueChanged += new System.EventHandler(this.cmbLocalization_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(240, 13);
            this.label1.TabIndex = 6;
            this.label1.Tag = "WIZITEM_ROUTERSETTINGS_HEADER";
            this.label1.Text = "WIZITEM_ROUTERSETTINGS_HEADER";
            // 
            // RouterSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbLocalization);
            this.Name = "RouterSettings";
            this.Size = new System.Drawing.Size(348, 327);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		#region IWizardItem Members

		void IWizardItem.Show()
		{
            this.Show();
		}

		void IWizardItem.Hide()
		{
            this.Hide();
		}

		#endregion
    }
}
