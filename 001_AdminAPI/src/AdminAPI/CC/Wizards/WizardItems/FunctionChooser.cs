/*
 * Wizard page where one of four radio buttons (PBX, Virtual PBX, GSM Gw, Hotel) decides which page
 * follows. Each radio's CheckedChanged handler updates m_SelectedItem and raises DataFilled.
 * GetNext maps the stored selection onto the page object the caller assigned to the matching
 * public field. Process only disables the control, and the previous page is whatever SetPrevious
 * last stored.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AdminAPI.CC.Wizards.WizardItems
{
	public class FunctionChooser : UserControl, IWizardItem
	{
		#region vars

    	/// <summary>
    	/// NONE is the starting state, before any radio has been checked.
    	/// </summary>
    	protected enum SelectionItem
    	{
    		NONE,
    		PBX,
    		VirtPBX,
    		GSMGw,
    		Hotel
    	}
    	
    	/// <summary>
    	/// These targets stay null until the caller assigns them, and GetNext returns null for a
    	/// choice whose target is unassigned.
    	/// </summary>
    	public IWizardItem m_PBXWizardItem;
        public IWizardItem m_VirtPBXWizardItem;
        public IWizardItem m_GSMGwWizardItem;
        public IWizardItem m_HotelWizardItem;
        public IWizardItem m_PreviousWizardItem;
        
        /// <summary>
        /// Changed only when some radio is checked, so a handler call with none checked leaves the
        /// last selection in place.
        /// </summary>
        protected SelectionItem m_SelectedItem;

        private IContainer components = null;
        private Label label1;
        private RadioButton rdPBX;
        private RadioButton rdVirtPBX;
        private RadioButton rdGSMGw;
        private RadioButton rdHotel;
		
		#endregion
		
        #region construction

		public FunctionChooser()
		{
	    	InitializeComponent();

            m_PreviousWizardItem = null;
            m_PBXWizardItem = null;
            m_VirtPBXWizardItem = null;
            m_GSMGwWizardItem = null;
            m_HotelWizardItem = null;
            
            m_SelectedItem = SelectionItem.NONE;
            
            Hide();
        }
        #endregion

        #region IWizardItem

        public event EventHandler<DataFilledEventArgs> DataFilled;

        public bool Filled
        {
            get
            {
                return IsFilled();
            }
        }

        public IWizardItem GetNext()
        {
            switch (m_SelectedItem)
            {
                case SelectionItem.PBX: return m_PBXWizardItem;
                case SelectionItem.VirtPBX: return m_VirtPBXWizardItem;
                case SelectionItem.GSMGw: return m_GSMGwWizardItem;
                case SelectionItem.Hotel: return m_HotelWizardItem;
                // No selection yields null, the same result as an unassigned target.
                case SelectionItem.NONE: return null;
                default: return null;
            }
        }

        public IWizardItem GetPrevious()
        {
            return m_PreviousWizardItem;
        }

        public void SetPrevious(IWizardItem item)
        {
            m_PreviousWizardItem = item;
        }

        public void Process()
        {
            // Nothing is saved here. Processing only disables the page, which fixes the choice.
            Enabled = false;
        }

        public WizardButtons Buttons
        {
            get
            {
                return WizardButtons.PrevNextCancel;
            }
        }

        void IWizardItem.Show()
        {
            Show();
        }

        void IWizardItem.Hide()
        {
            Hide();
        }
        
        #endregion

        #region metods

        private bool IsFilled()
        {
            // Complete when any of the four radios is checked.
            return rdPBX.Checked || rdVirtPBX.Checked || rdGSMGw.Checked || rdHotel.Checked;
        }

        #endregion

        #region eventhandlers

        private void rd_CheckedChanged(object sender, EventArgs e)
        {
            // fill stays false if the handler runs with no radio checked, and DataFilled then
            // reports the page as incomplete.
            bool fill = false;
            if (rdPBX.Checked)
            {
                m_SelectedItem = SelectionItem.PBX;
                fill = true;
            }
            else if (rdVirtPBX.Checked)
            {
                m_SelectedItem = SelectionItem.VirtPBX;
                fill = true;
            }
            else if (rdGSMGw.Checked)
            {
                m_SelectedItem = SelectionItem.GSMGw;
                fill = true;
            }
            else if (rdHotel.Checked)
            {
                m_SelectedItem = SelectionItem.Hotel;
                fill = true;
            }
            if (DataFilled != null)
            {
	            DataFilled(this, new DataFilledEventArgs(fill));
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
            this.label1 = new Label();
            this.rdPBX = new RadioButton();
            this.rdVirtPBX = new RadioButton();
            this.rdGSMGw = new RadioButton();
            this.rdHotel = new RadioButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(249, 13);
            this.label1.TabIndex = 0;
            this.label1.Tag = "WIZITEM_FUNCTIONCHOOSER_HEADER";
            this.label1.Text = "WIZITEM_FUNCTIONCHOOSER_HEADER";
            // 
            // rdPBX
            // 
            this.rdPBX.AutoSize = true;
            this.rdPBX.Location = new Point(6, 25);
            this.rdPBX.Name = "rdPBX";
            this.rdPBX.Size = new Size(46, 17);
            this.rdPBX.TabIndex = 1;
            this.rdPBX.TabStop = true;
            this.rdPBX.Text = "PBX";
            this.rdPBX.UseVisualStyleBackColor = true;
            this.rdPBX.CheckedChanged += new EventHandler(this.rd_CheckedChanged);
            // 
            // rdVirtPBX
            // 
            this.rdVirtPBX.AutoSize = true;
            this.rdVirtPBX.Location = new Point(6, 48);
            this.rdVirtPBX.Name = "rdVirtPBX";
            this.rdVirtPBX.Size = new Size(78, 17);
            this.rdVirtPBX.TabIndex = 2;
            this.rdVirtPBX.TabStop = true;
            this.rdVirtPBX.Text = "Virtual PBX";
            this.rdVirtPBX.UseVisualStyleBackColor = true;
            this.rdVirtPBX.CheckedChanged += new EventHandler(this.rd_CheckedChanged);
            // 
            // rdGSMGw
            // 
            this.rdGSMGw.AutoSize = true;
            this.rdGSMGw.Location = new Point(6, 71);
            this.rdGSMGw.Name = "rdGSMGw";
            this.rdGSMGw.Size = new Size(68, 17);
            this.rdGSMGw.TabIndex = 3;
            this.rdGSMGw.TabStop = true;
            this.rdGSMGw.Text = "GSM Gw";
            this.rdGSMGw.UseVisualStyleBackColor = true;
            this.rdGSMGw.CheckedChanged += new EventHandler(this.rd_CheckedChanged);
            // 
            // rdHotel
            // 
            this.rdHotel.AutoSize = true;
            this.rdHotel.Location = new Point(6, 94);
            this.rdHotel.Name = "rdHotel";
            this.rdHotel.Size = new Size(50, 17);
            this.rdHotel.TabIndex = 4;
            this.rdHotel.TabStop = true;
            this.rdHotel.Text = "Hotel";
            this.rdHotel.UseVisualStyleBackColor = true;
            this.rdHotel.CheckedChanged += new EventHandler(this.rd_CheckedChanged);
            // 
            // FunctionChooser
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.rdHotel);
            this.Controls.Add(this.rdGSMGw);
            this.Controls.Add(this.rdVirtPBX);
            this.Controls.Add(this.rdPBX);
            this.Controls.Add(this.label1);
            this.Name = "FunctionChooser";
            this.Size = new Size(285, 150);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
