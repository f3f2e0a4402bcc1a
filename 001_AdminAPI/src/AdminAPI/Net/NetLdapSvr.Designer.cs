using System.Windows.Forms;

namespace AdminAPI.Net
{
	partial class NetLdapSvr
	{
		#region Component Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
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
			this.lbItf = new System.Windows.Forms.Label();
			this.lbPort = new System.Windows.Forms.Label();
			this.comboItf = new System.Windows.Forms.ComboBox();
			this.numPort = new System.Windows.Forms.NumericUpDown();
			this.lbAuth = new System.Windows.Forms.Label();
			this.comboAuth = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.numPort)).BeginInit();
			this.SuspendLayout();
			// 
			// lbItf
			// 
			this.lbItf.AutoSize = true;
			this.lbItf.Location = new System.Drawing.Point( 12, 16 );
			this.lbItf.Name = "lbItf";
			this.lbItf.Size = new System.Drawing.Size( 85, 13 );
			this.lbItf.TabIndex = 0;
			this.lbItf.Tag = "LDAP_SVR_ITF";
			this.lbItf.Text = "Síťové rozhraní:";
			// 
			// lbPort
			// 
			this.lbPort.AutoSize = true;
			this.lbPort.Location = new System.Drawing.Point( 12, 42 );
			this.lbPort.Name = "lbPort";
			this.lbPort.Size = new System.Drawing.Size( 29, 13 );
			this.lbPort.TabIndex = 2;
			this.lbPort.Tag = "LDAP_SVR_PORT";
			this.lbPort.Text = "Port:";
			// 
			// comboItf
			// 
			this.comboItf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboItf.FormattingEnabled = true;
			this.comboItf.Location = new System.Drawing.Point( 116, 13 );
			this.comboItf.Name = "comboItf";
			this.comboItf.Size = new System.Drawing.Size( 80, 21 );
			this.comboItf.TabIndex = 1;
			// 
			// numPort
			// 
			this.numPort.Location = new System.Drawing.Point( 116, 40 );
			this.numPort.Maximum = new decimal( new int[] {
            65535,
            0,
            0,
            0} );
			this.numPort.Minimum = new decimal( new int[] {
            1,
            0,
            0,
            0} );
			this.numPort.Name = "numPort";
			this.numPort.Size = new System.Drawing.Size( 80, 20 );
			this.numPort.TabIndex = 3;
			this.numPort.Value = new decimal( new int[] {
            389,
            0,
            0,
            0} );
			// 
			// lbAuth
			// 
			this.lbAuth.AutoSize = true;
			this.lbAuth.Location = new System.Drawing.Point( 12, 69 );
			this.lbAuth.Name = "lbAuth";
			this.lbAuth.Size = new System.Drawing.Size( 60, 13 );
			this.lbAuth.TabIndex = 4;
			this.lbAuth.Tag = "LDAP_SVR_AUTH";
			this.lbAuth.Text = "Autorizace:";
			// 
			// comboAuth
			// 
			this.comboAuth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboAuth.FormattingEnabled = true;
			this.comboAuth.Location = new System.Drawing.Point( 116, 66 );
			this.comboAuth.Name = "comboAuth";
			this.comboAuth.Size = new System.Drawing.Size( 80, 21 );
			this.comboAuth.TabIndex = 5;
			// 
			// NetLdapSvr
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.comboAuth );
			this.Controls.Add( this.lbAuth );
			this.Controls.Add( this.numPort );
			this.Controls.Add( this.comboItf );
			this.Controls.Add( this.lbPort );
			this.Controls.Add( this.lbItf );
			this.Name = "NetLdapSvr";
			this.Size = new System.Drawing.Size( 344, 150 );
			((System.ComponentModel.ISupportInitialize)(this.numPort)).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion

		private Label lbItf;
		private Label lbPort;
		private ComboBox comboItf;
		private NumericUpDown numPort;
		private Label lbAuth;
		private ComboBox comboAuth;
	}
}
