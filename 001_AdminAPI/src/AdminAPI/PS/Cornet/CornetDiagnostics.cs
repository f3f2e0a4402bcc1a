using System;
using System.Drawing;
using System.Windows.Forms;




namespace AdminAPI.PS.Cornet
{
	public class CornetDiagnostics : Wrapper.DbBasicView
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox gbCornetDiagnostics;

		public CornetDiagnostics()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			bool isConn = Wrapper.WrapperMain.IsConnected;				
		}

		public override void Init()
		{ 
				// Declares PortId as a parameter taken from the parent view.
				AddProvidedParFromParent( new String[]{"PortId"} ); 
				// Checked only once here, so the panel stays hidden even if a connection opens
				// after Init.
				if (!Wrapper.WrapperMain.IsConnected) //not in changetool
				{
					Visible=false;
				}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// InitializeComponent never assigns components, so it can be null here.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbCornetDiagnostics = new System.Windows.Forms.GroupBox();
			this.SuspendLayout();
			// 
			// gbCornetDiagnostics
			// 
			this.gbCornetDiagnostics.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbCornetDiagnostics.Location = new System.Drawing.Point(0, 0);
			this.gbCornetDiagnostics.Name = "gbCornetDiagnostics";
			this.gbCornetDiagnostics.Size = new System.Drawing.Size(262, 153);
			this.gbCornetDiagnostics.TabIndex = 0;
			this.gbCornetDiagnostics.TabStop = false;
			this.gbCornetDiagnostics.Tag = "CORNET_DIAGN_BOX";
			this.gbCornetDiagnostics.Text = "Cornet Diagnostics";
			// 
			// CornetDiagnostics
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.gbCornetDiagnostics});
			this.Name = "CornetDiagnostics";
			this.Size = new System.Drawing.Size(262, 153);
			this.ResumeLayout(false);

		 }
		#endregion
	}
}
