/*
 * Modal picker that lists the given interface items in a drop-down and, after OK, returns the
 * VirtAddr of the chosen one to the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace AdminAPI.PS.RTP
{
	public class RtpItfAdd : Wrapper.DbModalForm
	{
		/// <summary>
		/// Supplied by the caller; its items are copied into the combo box only when the form
		/// loads.
		/// </summary>
		private System.Collections.Generic.List<RtpItfs.Item> m_Itfs;
		private ComboBox comboItfs;

		private Button btCancel;
		private Button btOk;
		private System.ComponentModel.Container components = null;

		public RtpItfAdd(List<RtpItfs.Item> itfs)
		{
			m_Itfs = itfs;
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null) components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.btCancel = new Button();
			this.btOk = new Button();
			this.comboItfs = new ComboBox();
			this.SuspendLayout();
			// 
			// btCancel
			// 
			this.btCancel.DialogResult = DialogResult.Cancel;
			this.btCancel.Location = new System.Drawing.Point(84, 61);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(59, 23);
			this.btCancel.TabIndex = 2;
			this.btCancel.Tag = "COMMON_CANCEL";
			this.btCancel.Text = "Zrušit";
			this.btCancel.UseVisualStyleBackColor = true;
			// 
			// btOk
			// 
			this.btOk.DialogResult = DialogResult.OK;
			this.btOk.Enabled = false;
			this.btOk.Location = new System.Drawing.Point(19, 61);
			this.btOk.Name = "btOk";
			this.btOk.Size = new System.Drawing.Size(59, 23);
			this.btOk.TabIndex = 1;
			this.btOk.Tag = "COMMON_OK";
			this.btOk.Text = "OK";
			this.btOk.UseVisualStyleBackColor = true;
			// 
			// comboItfs
			// 
			this.comboItfs.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboItfs.FormattingEnabled = true;
			this.comboItfs.Location = new System.Drawing.Point(44, 21);
			this.comboItfs.Name = "comboItfs";
			this.comboItfs.Size = new System.Drawing.Size(75, 21);
			this.comboItfs.TabIndex = 0;
			// 
			// RtpItfAdd
			// 
			this.AcceptButton = this.btOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(162, 102);
			this.Controls.Add(this.comboItfs);
			this.Controls.Add(this.btOk);
			this.Controls.Add(this.btCancel);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Name = "RtpItfAdd";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Tag = "RTP_ITF_ADD";
			this.Text = "Přidat RTP rozhraní";
			this.Load += new System.EventHandler(this.RtpItfAdd_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void RtpItfAdd_Load(object sender, EventArgs e)
		{
			foreach (RtpItfs.Item item in m_Itfs)
			{
				comboItfs.Items.Add(item);
			}
			// OK stays disabled for an empty list, so VirtAddr is read only when an item is
			// selected.
			if (m_Itfs.Count > 0) {
				comboItfs.SelectedIndex = 0;
				btOk.Enabled = true;
			}
		}
		public decimal VirtAddr {
			get { return ((RtpItfs.Item)comboItfs.SelectedItem).VirtAddr; }
		}
	}
}
