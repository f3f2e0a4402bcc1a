/*
 * Shows the Assistant administration settings view as a full-size split container whose first
 * panel is shrunk to zero width, with a GlobalData control filling the second panel; the
 * constructor builds this layout through InitializeComponent.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
// *************************************************************************
namespace AdminAPI.Assist.Global
{
    /// <summary>
    /// Hlavn okno s informacemi o nastaven administrace Assistantu.
    /// </summary>
    [
    Description("Hlavni okno s informacemi o nastaveni administrace Assistantu.")
    ]

    public class GlobalMain : Wrapper.DbBasicView
    {
        /// <summary>
        /// Created in InitializeComponent and docked to fill Panel2 of splitContainer.
        /// </summary>
        private GlobalData globalData;
        /// <summary>
        /// SplitterDistance 0 with Panel1MinSize 0 collapses Panel1, so only Panel2 shows.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer;

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // InitializeComponent never assigns components, so it stays null here and this
                // check skips the call.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs in every case so the base view still disposes its own resources.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Metoda povinn pro Designer Support - neupravujte
        /// obsah this metody v editoru kdu.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.globalData = new AdminAPI.Assist.Global.GlobalData();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.splitContainer.Panel1MinSize = 0;
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.globalData);
            this.splitContainer.Size = new System.Drawing.Size(604, 474);
            this.splitContainer.SplitterDistance = 0;
            this.splitContainer.SplitterWidth = 1;
            this.splitContainer.TabIndex = 0;
            this.splitContainer.TabStop = false;
            // 
            // globalData
            // 
            this.globalData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.globalData.Location = new System.Drawing.Point(0, 0);
            this.globalData.Name = "globalData";
            this.globalData.Size = new System.Drawing.Size(599, 470);
            this.globalData.TabIndex = 0;
            // 
            // GlobalMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = "GlobalMain";
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        /// <summary>
        /// Konstruktor tdy GlobalMain
        /// </summary>
        public GlobalMain()
		{
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }
    }
}
