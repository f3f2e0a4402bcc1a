/*
 * Edits the Capabilities bit mask of one T.38 codec row. The Load handler turns the bits into one
 * choice per radio group plus the fill-bit check box. The OK handler rebuilds the mask from the
 * controls and writes it into the same row, so Cancel leaves the row as it was. For example, the
 * mask 0x000A loads as transfer TCF, redundancy and no compression, and saving it unchanged writes
 * 0x000A again.
 */
using System;
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.PS.RTP
{
	/// <summary>
	/// Dialog for the preferred T.38 fax transmission properties of a codec row.
	/// </summary>
	public class RtpCodecT38 : Wrapper.DbModalForm
	{
		/// <summary>
		/// The row is kept before InitializeComponent and is first read when the form loads.
		/// </summary>
		public RtpCodecT38(System.Data.DataRow codec)
		{
			m_Codec = codec;
			
			InitializeComponent();
		}

		private void PSSIPcodecT38_Load(object sender, System.EventArgs e)
		{
			int caps = (int) (decimal) m_Codec["Capabilities"];

			// When both bits of a group are set, the branch tested first wins: redundancy over
			// FEC, and JBIG over MMR.
			if ((caps & AssignCodecList.CapsT38_TcfTransfer) != 0)
				rbTcfTransfer.Checked = true;
			else
				rbTcfLocal.Checked = true;

			if ((caps & AssignCodecList.CapsT38_EcRedundancy) != 0)
				rbEcRedundancy.Checked = true;
			else if ((caps & AssignCodecList.CapsT38_EcFEC) != 0)
				rbEcFEC.Checked = true;
			else
				rbEcNo.Checked = true;

			if ((caps & AssignCodecList.CapsT38_XcodingJBIG) != 0)
				rbXcodingJBIG.Checked = true;
			else if ((caps & AssignCodecList.CapsT38_XcodingMMR) != 0)
				rbXcodingMMR.Checked = true;
			else
				rbXcodingNo.Checked = true;

			cbFillBitRemoval.Checked = ((caps & AssignCodecList.CapsT38_FillBitRemoval) != 0);
		}

		/// <summary>
		/// Always sets exactly one TCF bit. The no-correction and no-compression choices add no
		/// bit, so each of those groups gives at most one flag.
		/// </summary>
		int GetCapabilities()
		{
			int caps = 0;
			
			if (rbTcfTransfer.Checked)
				caps |= AssignCodecList.CapsT38_TcfTransfer;
			else
				caps |= AssignCodecList.CapsT38_TcfLocal;

			if (rbEcRedundancy.Checked)
				caps |= AssignCodecList.CapsT38_EcRedundancy;
			else if (rbEcFEC.Checked)
				caps |= AssignCodecList.CapsT38_EcFEC;

			if (rbXcodingJBIG.Checked)
				caps |= AssignCodecList.CapsT38_XcodingJBIG;
			else if (rbXcodingMMR.Checked)
				caps |= AssignCodecList.CapsT38_XcodingMMR;

			if (cbFillBitRemoval.Checked)
				caps |= AssignCodecList.CapsT38_FillBitRemoval;

			return caps;
		}

		/// <summary>
		/// Only this handler writes to the row.
		/// </summary>
		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			m_Codec["Capabilities"] = GetCapabilities();
		}
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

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
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rbXcodingJBIG = new System.Windows.Forms.RadioButton();
			this.rbXcodingMMR = new System.Windows.Forms.RadioButton();
			this.rbXcodingNo = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.rbEcRedundancy = new System.Windows.Forms.RadioButton();
			this.rbEcFEC = new System.Windows.Forms.RadioButton();
			this.rbEcNo = new System.Windows.Forms.RadioButton();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.rbTcfTransfer = new System.Windows.Forms.RadioButton();
			this.rbTcfLocal = new System.Windows.Forms.RadioButton();
			this.cbFillBitRemoval = new System.Windows.Forms.CheckBox();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOk = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rbXcodingJBIG);
			this.groupBox1.Controls.Add(this.rbXcodingMMR);
			this.groupBox1.Controls.Add(this.rbXcodingNo);
			this.groupBox1.Location = new System.Drawing.Point(246, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(113, 97);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			this.groupBox1.Tag = "RTP_T38_XCODING";
			this.groupBox1.Text = "Komprese";
			// 
			// rbXcodingJBIG
			// 
			this.rbXcodingJBIG.AutoSize = true;
			this.rbXcodingJBIG.Location = new System.Drawing.Point(13, 67);
			this.rbXcodingJBIG.Name = "rbXcodingJBIG";
			this.rbXcodingJBIG.Size = new System.Drawing.Size(48, 17);
			this.rbXcodingJBIG.TabIndex = 2;
			this.rbXcodingJBIG.TabStop = true;
			this.rbXcodingJBIG.Tag = "RTP_T38_XCODING_JBIG";
			this.rbXcodingJBIG.Text = "&JBIG";
			this.rbXcodingJBIG.UseVisualStyleBackColor = true;
			// 
			// rbXcodingMMR
			// 
			this.rbXcodingMMR.AutoSize = true;
			this.rbXcodingMMR.Location = new System.Drawing.Point(13, 44);
			this.rbXcodingMMR.Name = "rbXcodingMMR";
			this.rbXcodingMMR.Size = new System.Drawing.Size(51, 17);
			this.rbXcodingMMR.TabIndex = 1;
			this.rbXcodingMMR.TabStop = true;
			this.rbXcodingMMR.Tag = "RTP_T38_XCODING_MMR";
			this.rbXcodingMMR.Text = "&MMR";
			this.rbXcodingMMR.UseVisualStyleBackColor = true;
			// 
			// rbXcodingNo
			// 
			this.rbXcodingNo.AutoSize = true;
			this.rbXcodingNo.Location = new System.Drawing.Point(13, 21);
			this.rbXcodingNo.Name = "rbXcodingNo";
			this.rbXcodingNo.Size = new System.Drawing.Size(92, 17);
			this.rbXcodingNo.TabIndex = 0;
			this.rbXcodingNo.TabStop = true;
			this.rbXcodingNo.Tag = "RTP_T38_XCODING_NO";
			this.rbXcodingNo.Text = "&Bez komprese";
			this.rbXcodingNo.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.rbEcRedundancy);
			this.groupBox2.Controls.Add(this.rbEcFEC);
			this.groupBox2.Controls.Add(this.rbEcNo);
			this.groupBox2.Location = new System.Drawing.Point(127, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(113, 97);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Tag = "RTP_T38_EC";
			this.groupBox2.Text = "Korekce chyb";
			// 
			// rbEcRedundancy
			// 
			this.rbEcRedundancy.AutoSize = true;
			this.rbEcRedundancy.Location = new System.Drawing.Point(13, 67);
			this.rbEcRedundancy.Name = "rbEcRedundancy";
			this.rbEcRedundancy.Size = new System.Drawing.Size(87, 17);
			this.rbEcRedundancy.TabIndex = 2;
			this.rbEcRedundancy.TabStop = true;
			this.rbEcRedundancy.Tag = "RTP_T38_EC_REDUNDANCY";
			this.rbEcRedundancy.Text = "&Redundance";
			this.rbEcRedundancy.UseVisualStyleBackColor = true;
			// 
			// rbEcFEC
			// 
			this.rbEcFEC.AutoSize = true;
			this.rbEcFEC.Location = new System.Drawing.Point(13, 44);
			this.rbEcFEC.Name = "rbEcFEC";
			this.rbEcFEC.Size = new System.Drawing.Size(73, 17);
			this.rbEcFEC.TabIndex = 1;
			this.rbEcFEC.TabStop = true;
			this.rbEcFEC.Tag = "RTP_T38_EC_FEC";
			this.rbEcFEC.Text = "&Dopředná";
			this.rbEcFEC.UseVisualStyleBackColor = true;
			// 
			// rbEcNo
			// 
			this.rbEcNo.AutoSize = true;
			this.rbEcNo.Location = new System.Drawing.Point(13, 21);
			this.rbEcNo.Name = "rbEcNo";
			this.rbEcNo.Size = new System.Drawing.Size(56, 17);
			this.rbEcNo.TabIndex = 0;
			this.rbEcNo.TabStop = true;
			this.rbEcNo.Tag = "RTP_T38_EC_NO";
			this.rbEcNo.Text = "Žád&ná";
			this.rbEcNo.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.rbTcfTransfer);
			this.groupBox3.Controls.Add(this.rbTcfLocal);
			this.groupBox3.Location = new System.Drawing.Point(8, 8);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(113, 72);
			this.groupBox3.TabIndex = 0;
			this.groupBox3.TabStop = false;
			this.groupBox3.Tag = "RTP_T38_TCF";
			this.groupBox3.Text = "TCF";
			// 
			// rbTcfTransfer
			// 
			this.rbTcfTransfer.AutoSize = true;
			this.rbTcfTransfer.Location = new System.Drawing.Point(13, 44);
			this.rbTcfTransfer.Name = "rbTcfTransfer";
			this.rbTcfTransfer.Size = new System.Drawing.Size(68, 17);
			this.rbTcfTransfer.TabIndex = 1;
			this.rbTcfTransfer.TabStop = true;
			this.rbTcfTransfer.Tag = "RTP_T38_TCF_TRANSFER";
			this.rbTcfTransfer.Text = "&Přenášet";
			this.rbTcfTransfer.UseVisualStyleBackColor = true;
			// 
			// rbTcfLocal
			// 
			this.rbTcfLocal.AutoSize = true;
			this.rbTcfLocal.Location = new System.Drawing.Point(13, 21);
			this.rbTcfLocal.Name = "rbTcfLocal";
			this.rbTcfLocal.Size = new System.Drawing.Size(75, 17);
			this.rbTcfLocal.TabIndex = 0;
			this.rbTcfLocal.TabStop = true;
			this.rbTcfLocal.Tag = "RTP_T38_TCF_LOCAL";
			this.rbTcfLocal.Text = "&Generovat";
			this.rbTcfLocal.UseVisualStyleBackColor = true;
			// 
			// cbFillBitRemoval
			// 
			this.cbFillBitRemoval.AutoSize = true;
			this.cbFillBitRemoval.Location = new System.Drawing.Point(21, 88);
			this.cbFillBitRemoval.Name = "cbFillBitRemoval";
			this.cbFillBitRemoval.Size = new System.Drawing.Size(92, 17);
			this.cbFillBitRemoval.TabIndex = 1;
			this.cbFillBitRemoval.Tag = "RTP_T38_FILLBITREMOVAL";
			this.cbFillBitRemoval.Text = "&Fill bit removal";
			this.cbFillBitRemoval.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(201, 122);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Tag = "COMMON_CANCEL";
			this.buttonCancel.Text = "Zrušit";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonOk
			// 
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Location = new System.Drawing.Point(93, 122);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 4;
			this.buttonOk.Tag = "COMMON_OK";
			this.buttonOk.Text = "OK";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// RtpCodecT38
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(368, 156);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.cbFillBitRemoval);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "RtpCodecT38";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "RTP_T38_PROPS";
			this.Text = "Preferované vlastnosti faxového přenosu";
			this.Load += new System.EventHandler(this.PSSIPcodecT38_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton rbXcodingJBIG;
		private System.Windows.Forms.RadioButton rbXcodingMMR;
		private System.Windows.Forms.RadioButton rbXcodingNo;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton rbEcRedundancy;
		private System.Windows.Forms.RadioButton rbEcFEC;
		private System.Windows.Forms.RadioButton rbEcNo;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RadioButton rbTcfTransfer;
		private System.Windows.Forms.RadioButton rbTcfLocal;
		private System.Windows.Forms.CheckBox cbFillBitRemoval;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOk;

		/// <summary>
		/// The caller's row; every write goes straight into it.
		/// </summary>
		private System.Data.DataRow m_Codec;
	}
}
