/*
 * Builds the DSS1 port page from a DL configuration view, a DSS1 configuration view and a DL
 * diagnostics view, all keyed by the parent's PortId. Diagnostics are added and initialized only
 * while a database connection is active, and are hidden otherwise. Whenever the DL configuration
 * changes, its interface is copied into the diagnostics view so the BER reading is scaled for that
 * interface.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using Wrapper;
using CommonUtils;


namespace AdminAPI.PS.DSS1
{
	public class DSS1Basic : Wrapper.DbBasicView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private AdminAPI.PS.DSS1.DSS1Config Dss1Config;
		private AdminAPI.PS.DL.DlDiagnostics DlDiagnostics;
		private AdminAPI.PS.DL.DlConfig DlConfig;

		public DSS1Basic()
		{
			// This call is required by the Designer.
			InitializeComponent();

			AddChildView( DlConfig );
			AddChildView( Dss1Config );
			// Init checks the connection again and hides diagnostics when it is absent.
			if( WrapperMain.IsConnected )
				AddChildView( DlDiagnostics );
		}


		private void SetDss1Params()
		{
			if( WrapperMain.IsConnected )
			{
				// Done only when connected, because otherwise the diagnostics view is hidden and
				// has no BER binding.
				DlDiagnostics.Itf = DlConfig.Itf;
			}
		}

		public override void Init()
		{
			AddProvidedParFromParent( new string[]{"PortId"} );
			DbBasicView.InitView( DlConfig, null );
			DbBasicView.InitView( Dss1Config, null );
			if( WrapperMain.IsConnected )
				DbBasicView.InitView( DlDiagnostics, null );
			else
				DlDiagnostics.Visible = false;

			// Applies the current interface once before subscribing, so diagnostics start with the
			// right divisor and the handler covers later edits.
			SetDss1Params();
			DlConfig.ValueChanged += 
				new System.EventHandler(this.DlConfig_ValueChanged);
		}


		private void DlConfig_ValueChanged(object sender, System.EventArgs e)
		{
			SetDss1Params();
		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			this.Dss1Config = new AdminAPI.PS.DSS1.DSS1Config();
			this.DlDiagnostics = new AdminAPI.PS.DL.DlDiagnostics();
			this.DlConfig = new AdminAPI.PS.DL.DlConfig();
			this.SuspendLayout();
			// 
			// Dss1Config
			// 
			this.Dss1Config.AutoScroll = true;
			this.Dss1Config.Location = new System.Drawing.Point(328, 0);
			this.Dss1Config.Name = "Dss1Config";
			this.Dss1Config.Size = new System.Drawing.Size(320, 390);
			this.Dss1Config.TabIndex = 10;
			// 
			// DlDiagnostics
			// 
			this.DlDiagnostics.AutoScroll = true;
			this.DlDiagnostics.Location = new System.Drawing.Point(328, 396);
			this.DlDiagnostics.Name = "DlDiagnostics";
			this.DlDiagnostics.Size = new System.Drawing.Size(320, 90);
			this.DlDiagnostics.TabIndex = 9;
			// 
			// DlConfig
			// 
			this.DlConfig.AutoScroll = true;
			this.DlConfig.Location = new System.Drawing.Point(0, 0);
			this.DlConfig.Member = "DlCfg_";
			this.DlConfig.Name = "DlConfig";
			this.DlConfig.Par = "PortId";
			this.DlConfig.Size = new System.Drawing.Size(320, 486);
			this.DlConfig.TabIndex = 8;
			this.DlConfig.Table = "DSS1T_CFG";
			// 
			// DSS1Basic
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.Dss1Config);
			this.Controls.Add(this.DlDiagnostics);
			this.Controls.Add(this.DlConfig);
			this.Name = "DSS1Basic";
			this.Size = new System.Drawing.Size(664, 498);
			this.ResumeLayout(false);

		}
	}
}
