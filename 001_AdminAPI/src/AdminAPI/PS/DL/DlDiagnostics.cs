/*
 * Shows a port's layer-1 state, slip and bit-error-rate readings in read-only text boxes, fed from
 * the PSDLT_PORT_INFO row that the view's PortId parameter selects. Init registers one binding per
 * box with the view. The slip and BER bindings each also register a companion flag binding, which
 * switches their box to an "unavailable" text when the measurement is not supported. The Itf
 * property, set by the owning view, passes the interface to the BER binding so its divisor matches
 * that interface.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;


using Wrapper;
using CommonUtils;


namespace AdminAPI.PS.DL
{
	public class DlDiagnostics : Wrapper.DbBasicView
	{
		private System.Windows.Forms.GroupBox gbDlDiagnostics;
		private System.Windows.Forms.Label lbState;
		private System.Windows.Forms.Label lbSlip;
		private System.Windows.Forms.Label lbBer;
		private System.Windows.Forms.TextBox tbState;
		private System.Windows.Forms.TextBox tbBer;
		private System.Windows.Forms.TextBox tbSlip;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Null until Init runs with an active connection, so until then Itf only records the
		/// value.
		/// </summary>
		private DbAssignDlBer	m_Ber			= null;
		/// <summary>
		/// Kept so an interface set before Init still reaches the BER binding, which reads it when
		/// it is constructed.
		/// </summary>
		private string			m_Itf			= null;

		public DlDiagnostics()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public override void Init()
		{
			int Par;
			string ParName = "PSDLT_PORT_INFO";
			string ParCol = "PortId";
			// When disconnected, Init returns before any binding is registered, so m_Ber stays
			// null.
			if( !WrapperMain.IsConnected )
			{
				// Dl Manager work only with active DB connection
				this.Visible = false;
				return;
			}
			// Par is the handle that all three bindings below use to read columns from the same
			// row.
			Par = AddNeededPar(ParName, "Par(" + ParCol + ")", "");
			AddAssign( new DbAssignDlSlip(this, tbSlip, lbSlip, Par) );
			AddAssign(
				m_Ber = new DbAssignDlBer(this, tbBer, lbBer, Par, m_Itf) );
			
			DbAssignEnumControl	Enum;
			Enum = new DbAssignEnumControl(this, 
				tbState, lbState, Par, "L1State");
			Enum.AddEnumFiller( null, 
				"PS_PORT_STATE_" );
			AddAssign( Enum );
		}


// access
		public string Itf
		{
			set
			{
				// Equal values are skipped, so the divisor is not recomputed and the BER box is
				// not refilled.
				if( m_Itf != value )
				{
					m_Itf = value;
					// update sizeable BER divider
					if( m_Ber != null )
						m_Ber.Itf = m_Itf;
				}
			}
		}
// end of access


#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbDlDiagnostics = new System.Windows.Forms.GroupBox();
			this.tbBer = new System.Windows.Forms.TextBox();
			this.tbSlip = new System.Windows.Forms.TextBox();
			this.tbState = new System.Windows.Forms.TextBox();
			this.lbBer = new System.Windows.Forms.Label();
			this.lbSlip = new System.Windows.Forms.Label();
			this.lbState = new System.Windows.Forms.Label();
			this.gbDlDiagnostics.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbDlDiagnostics
			// 
			this.gbDlDiagnostics.Controls.Add(this.tbBer);
			this.gbDlDiagnostics.Controls.Add(this.tbSlip);
			this.gbDlDiagnostics.Controls.Add(this.tbState);
			this.gbDlDiagnostics.Controls.Add(this.lbBer);
			this.gbDlDiagnostics.Controls.Add(this.lbSlip);
			this.gbDlDiagnostics.Controls.Add(this.lbState);
			this.gbDlDiagnostics.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbDlDiagnostics.Location = new System.Drawing.Point(0, 0);
			this.gbDlDiagnostics.Name = "gbDlDiagnostics";
			this.gbDlDiagnostics.Size = new System.Drawing.Size(320, 112);
			this.gbDlDiagnostics.TabIndex = 0;
			this.gbDlDiagnostics.TabStop = false;
			this.gbDlDiagnostics.Tag = "DL_DIAGN_BOX";
			this.gbDlDiagnostics.Text = "DL Diagnostics";
			// 
			// tbBer
			// 
			this.tbBer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tbBer.Location = new System.Drawing.Point(201, 56);
			this.tbBer.Name = "tbBer";
			this.tbBer.ReadOnly = true;
			this.tbBer.Size = new System.Drawing.Size(101, 20);
			this.tbBer.TabIndex = 5;
			// 
			// tbSlip
			// 
			this.tbSlip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tbSlip.Location = new System.Drawing.Point(201, 36);
			this.tbSlip.Name = "tbSlip";
			this.tbSlip.ReadOnly = true;
			this.tbSlip.Size = new System.Drawing.Size(101, 20);
			this.tbSlip.TabIndex = 4;
			// 
			// tbState
			// 
			this.tbState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tbState.Location = new System.Drawing.Point(201, 16);
			this.tbState.Name = "tbState";
			this.tbState.ReadOnly = true;
			this.tbState.Size = new System.Drawing.Size(101, 20);
			this.tbState.TabIndex = 3;
			// 
			// lbBer
			// 
			this.lbBer.AutoSize = true;
			this.lbBer.Location = new System.Drawing.Point(6, 59);
			this.lbBer.Name = "lbBer";
			this.lbBer.Size = new System.Drawing.Size(38, 13);
			this.lbBer.TabIndex = 2;
			this.lbBer.Tag = "DL_DIAGN_L1_BER";
			this.lbBer.Text = "L1 Ber";
			// 
			// lbSlip
			// 
			this.lbSlip.AutoSize = true;
			this.lbSlip.Location = new System.Drawing.Point(6, 39);
			this.lbSlip.Name = "lbSlip";
			this.lbSlip.Size = new System.Drawing.Size(39, 13);
			this.lbSlip.TabIndex = 1;
			this.lbSlip.Tag = "DL_DIAGN_L1_SLIP";
			this.lbSlip.Text = "L1 Slip";
			// 
			// lbState
			// 
			this.lbState.AutoSize = true;
			this.lbState.Location = new System.Drawing.Point(6, 19);
			this.lbState.Name = "lbState";
			this.lbState.Size = new System.Drawing.Size(47, 13);
			this.lbState.TabIndex = 0;
			this.lbState.Tag = "DL_DIAGN_L1_STATE";
			this.lbState.Text = "L1 State";
			// 
			// DlDiagnostics
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.gbDlDiagnostics);
			this.Name = "DlDiagnostics";
			this.Size = new System.Drawing.Size(320, 112);
			this.gbDlDiagnostics.ResumeLayout(false);
			this.gbDlDiagnostics.PerformLayout();
			this.ResumeLayout(false);

		}
#endregion

		/// <summary>
		/// Binds a boolean availability column that has no control (null is passed) and pushes each
		/// loaded value into the paired measurement binding.
		/// </summary>
		private class DbAssignDlMeasureAvailAble : DbAssignSingle
		{
			private DbAssignDlMeasure	m_Measure;
			public DbAssignDlMeasureAvailAble(
				DbBasicView view, DbAssignDlMeasure Measure,
				int par, string Column ) :
				base(view, null, par, Column, typeof(bool) )
			{
				m_Measure = Measure;
			}

			/// <summary>
			/// Clearing resets to available, so a cleared row does not leave the measurement box
			/// disabled.
			/// </summary>
			protected override void ClearControl()
			{
				// reset property AvailAble
				m_Measure.AvailAble = true;
			}

			protected override void FillControl()
			{
				m_Measure.AvailAble = (bool)Value;
			}
		}

		private class DbAssignDlMeasure : DbAssignControl
		{
			private bool					m_AvailAble		= true;
			public DbAssignDlMeasure(
				DbBasicView view, Control control, Control caption,
				int par, string DataColumn, string AvailAbleColumn) :
				base(view, control, caption, par, DataColumn, typeof(decimal),
				true)
			{
				// Each measurement registers its own availability binding, so the view holds two
				// bindings per measurement.
				view.AddAssign( new DbAssignDlMeasureAvailAble(view, 
					this, par, AvailAbleColumn) );
			}


// access
			public bool AvailAble
			{
				set
				{
					if( m_AvailAble != value )
					{
						m_AvailAble = value;
						// Disables the box while the measurement is unsupported.
						Enabled = m_AvailAble;
						if( Value is bool )
						{
							FillControl();
						}
					}
				}
			}
// end of access

			protected virtual void FillControlWithMeasure()
			{
				m_Control.Text = Value.ToString();
			}

			/// <summary>
			/// Sealed so that subclasses change only how a supported value is shown, never the
			/// unavailable text.
			/// </summary>
			protected sealed override void FillControl()
			{
				if( m_AvailAble )
					FillControlWithMeasure();
				else
					m_Control.Text = 
						National.GetText("DL_DIAGN_UNAVAILABLE");
			}
		}

		private class DbAssignDlBer : DbAssignDlMeasure
		{
			/// <summary>
			/// Holds the divisor for the interface given at construction until Itf is set.
			/// </summary>
			private decimal					m_Divider;
			public DbAssignDlBer(
				DbBasicView view, Control control, Control caption,
				int par, string Itf ) :
				base( view, control, caption, par, "Statistic_Ber",
				"Properties_Flags_BER_MEASURE_AVAILABLE")
			{
				m_Divider = DlConfig.GetBerDivisor(Itf);
			}

// access
			public string Itf
			{
				set
				{
					// Recomputed on every set, then the box is refilled only if a decimal value is
					// already loaded.
					m_Divider = DlConfig.GetBerDivisor(value);
					// update view
					if( Value is decimal )
					{
						FillControl();
					}
				}
			}
// end of access
			protected override void FillControlWithMeasure()
			{
				// Any exception, such as a null Value or a zero divisor, is swallowed and the box
				// keeps its previous text.
				try
				{
					decimal	Num = (decimal)Value;
					// For example, a raw value of 250 with a divisor of 1000 gives 0.25 before
					// formatting.
					Num = Num / m_Divider;
					m_Control.Text = DlConfig.FormatBerNum(Num);
				}
				catch { }
			}
		}

		private class DbAssignDlSlip : DbAssignDlMeasure
		{
			public DbAssignDlSlip(
				DbBasicView view, Control control, Control caption,
				int par ) :
				base( view, control, caption, par, "Statistic_Slip",
				"Properties_Flags_SLIP_MEASURE_AVAILABLE")
			{
			}

			/// <summary>
			/// Shows the raw slip value unchanged, exactly as the base does.
			/// </summary>
			protected override void  FillControlWithMeasure()
			{
				base.FillControlWithMeasure ();
			}
		}
	}
}
