using System;
using System.Windows.Forms;

namespace AdminAPI.Net
{
	partial class NetLdapPartition
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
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
			this.btOk = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.lbOrgUnit = new System.Windows.Forms.Label();
			this.comboOrgUnit = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// btOk
			// 
			this.btOk.Enabled = false;
			this.btOk.Location = new System.Drawing.Point(20, 70);
			this.btOk.Name = "btOk";
			this.btOk.Size = new System.Drawing.Size(60, 23);
			this.btOk.TabIndex = 2;
			this.btOk.Text = "OK";
			this.btOk.UseVisualStyleBackColor = true;
			this.btOk.Click += new System.EventHandler(this.btOk_Click);
			// 
			// btCancel
			// 
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Location = new System.Drawing.Point(92, 70);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(60, 23);
			this.btCancel.TabIndex = 3;
			this.btCancel.Text = "Zrušit";
			this.btCancel.UseVisualStyleBackColor = true;
			// 
			// lbOrgUnit
			// 
			this.lbOrgUnit.AutoSize = true;
			this.lbOrgUnit.Location = new System.Drawing.Point(30, 13);
			this.lbOrgUnit.Name = "lbOrgUnit";
			this.lbOrgUnit.Size = new System.Drawing.Size(112, 13);
			this.lbOrgUnit.TabIndex = 0;
			this.lbOrgUnit.Text = "Organizační jednotka:";
			// 
			// comboOrgUnit
			// 
			this.comboOrgUnit.FormattingEnabled = true;
			this.comboOrgUnit.Location = new System.Drawing.Point(33, 31);
			this.comboOrgUnit.Name = "comboOrgUnit";
			this.comboOrgUnit.Size = new System.Drawing.Size(109, 21);
			this.comboOrgUnit.TabIndex = 1;
			this.comboOrgUnit.SelectedIndexChanged += new System.EventHandler(this.comboOrgUnit_SelectedIndexChanged);
			// 
			// NetLdapPartition
			// 
			this.AcceptButton = this.btOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(173, 109);
			this.Controls.Add(this.comboOrgUnit);
			this.Controls.Add(this.lbOrgUnit);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NetLdapPartition";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "LDAP_PARTITION";
			this.Text = "Oddíl adresářové služby";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private Button btOk;
		private Button btCancel;
		private Label lbOrgUnit;
		private ComboBox comboOrgUnit;
	}
}
