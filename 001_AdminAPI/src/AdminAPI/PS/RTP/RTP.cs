/*
 * Edits one codec row in a modal dialog. On Load it shows the codec name and RTP payload type, and
 * for G.723.1 or G.729 it places a preferences control, seeded with the row's Capabilities value,
 * into panelPreferences. OK writes the payload type back into the same DataRow, plus the
 * preferences control's mask when one exists.
 */
using System;
using System.Windows.Forms;
using Wrapper;
using System.Data;

namespace AdminAPI.PS.RTP
{
	/// <summary>
	/// Editační dialog pro položku SIP kodek
	/// </summary>
	public class RtpCodec : DbModalForm
	{
		public RtpCodec(DataRow codec)
		{
			m_Codec = codec;

			InitializeComponent();
		}

		DataRow m_Codec;
		PSSIPcodecCaps m_Preferences;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label labelPayloadType;
		private System.Windows.Forms.GroupBox gbPreferences;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.NumericUpDown numPayloadType;
		private System.Windows.Forms.Panel panelPreferences;

		private void PSSIPcodec_Load(object sender, EventArgs e)
		{
			// inicializace zobrazení
			textBoxName.Text = (string)m_Codec["Codec"];
			numPayloadType.Value = (decimal)m_Codec["PayloadType"];

			// jestli je payload type vestavěný, tak není možné změnit
			numPayloadType.Enabled = numPayloadType.Value >= 96;
			numPayloadType.Minimum = numPayloadType.Value >= 96 ? 96 : 0;

			// jestli jsou nastaveny nějaké preference, tak provázání do dialogu
			switch (textBoxName.Text)
			{
				case "G.723.1": m_Preferences = new RtpCodecG723();break;
				case "G.729": m_Preferences = new RtpCodecG729();break;
				default: gbPreferences.Enabled = false; break;
			}

			if (m_Preferences != null)
			{
				// Capabilities is unboxed as decimal before the int conversion, so the column must
				// hold a boxed decimal; Init also makes the panel the control's parent, which is
				// what puts it on screen.
				m_Preferences.Init(panelPreferences, (int)(decimal)m_Codec["Capabilities"]);
			}
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
			// uložení
			m_Codec["PayloadType"] = numPayloadType.Value;
			if (m_Preferences != null)
			{
				// Only codecs with a preferences control have Capabilities rewritten; others keep
				// whatever the row held.
				m_Codec["Capabilities"] = m_Preferences.GetCapabilities();
			}
		}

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
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOk = new System.Windows.Forms.Button();
			this.labelName = new System.Windows.Forms.Label();
			this.labelPayloadType = new System.Windows.Forms.Label();
			this.gbPreferences = new System.Windows.Forms.GroupBox();
			this.panelPreferences = new System.Windows.Forms.Panel();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.numPayloadType = new System.Windows.Forms.NumericUpDown();
			this.gbPreferences.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numPayloadType)).BeginInit();
			this.SuspendLayout();
			//
			// buttonCancel
			//
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(108, 242);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Tag = "COMMON_CANCEL";
			this.buttonCancel.Text = "Zrušit";
			this.buttonCancel.UseVisualStyleBackColor = true;
			//
			// buttonOk
			//
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Location = new System.Drawing.Point(27, 242);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 5;
			this.buttonOk.Tag = "COMMON_OK";
			this.buttonOk.Text = "OK";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			//
			// labelName
			//
			this.labelName.AutoSize = true;
			this.labelName.Location = new System.Drawing.Point(12, 15);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(41, 13);
			this.labelName.TabIndex = 0;
			this.labelName.Tag = "RTP_CODEC_NAME";
			this.labelName.Text = "&Název:";
			//
			// labelPayloadType
			//
			this.labelPayloadType.AutoSize = true;
			this.labelPayloadType.Location = new System.Drawing.Point(12, 40);
			this.labelPayloadType.Name = "labelPayloadType";
			this.labelPayloadType.Size = new System.Drawing.Size(71, 13);
			this.labelPayloadType.TabIndex = 2;
			this.labelPayloadType.Tag = "RTP_CODEC_PAYLOADTYPE";
			this.labelPayloadType.Text = "&Payload type:";
			//
			// gbPreferences
			//
			this.gbPreferences.Controls.Add(this.panelPreferences);
			this.gbPreferences.Location = new System.Drawing.Point(15, 83);
			this.gbPreferences.Name = "gbPreferences";
			this.gbPreferences.Size = new System.Drawing.Size(181, 139);
			this.gbPreferences.TabIndex = 4;
			this.gbPreferences.TabStop = false;
			this.gbPreferences.Tag = "RTP_CODEC_PREF";
			this.gbPreferences.Text = "Preferovaná varianta";
			//
			// panelPreferences
			//
			this.panelPreferences.Location = new System.Drawing.Point(6, 19);
			this.panelPreferences.Name = "panelPreferences";
			this.panelPreferences.Size = new System.Drawing.Size(169, 114);
			this.panelPreferences.TabIndex = 0;
			//
			// textBoxName
			//
			this.textBoxName.Location = new System.Drawing.Point(96, 12);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.ReadOnly = true;
			this.textBoxName.Size = new System.Drawing.Size(100, 20);
			this.textBoxName.TabIndex = 1;
			//
			// numPayloadType
			//
			this.numPayloadType.Location = new System.Drawing.Point(96, 38);
			this.numPayloadType.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
			this.numPayloadType.Name = "numPayloadType";
			this.numPayloadType.Size = new System.Drawing.Size(53, 20);
			this.numPayloadType.TabIndex = 3;
			//
			// RtpCodec
			//
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(211, 280);
			this.Controls.Add(this.numPayloadType);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.gbPreferences);
			this.Controls.Add(this.labelPayloadType);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "RtpCodec";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "RTP_CODEC_PROPS";
			this.Text = "Vlastnosti kodeku";
			this.Load += new System.EventHandler(this.PSSIPcodec_Load);
			this.gbPreferences.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numPayloadType)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}

	/// <summary>
	/// Ancestor pro preference jednotlivých kodeků
	/// </summary>
	public class PSSIPcodecCaps : UserControl
	{
		public int m_Caps;

		public void Init(Control parent, int caps)
		{
			// The mask is stored before Parent is set, so it is already in place whenever a
			// subclass's Load handler reads it.
			m_Caps = caps;
			Parent = parent;
		}

		public virtual int GetCapabilities()
		{
			// The base version returns the loaded mask unchanged.
			return m_Caps;
		}
	}

	/// <summary>
	/// Preference dialog pro kodek G.723
	/// </summary>
	public class RtpCodecG723 : PSSIPcodecCaps
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.RadioButton rbLowRate;
		private System.Windows.Forms.RadioButton rbHighRate;

		public RtpCodecG723()
		{
			InitializeComponent();
		}

		private void RtpCodecG723_Load(object sender, EventArgs e)
		{
			// inicializace kotrol podle capabilities
			if ((m_Caps & 2) != 0)
			{
				rbHighRate.Checked = true;
			}
			else
			{
				rbLowRate.Checked = true;
			}
		}

		public override int GetCapabilities()
		{
			// The result is exactly 1 or 2, so other bits of the loaded mask are not carried over:
			// a loaded 3 is saved as 2 if high rate stays checked.
			return rbHighRate.Checked ? 2 : 1;
		}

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
			this.rbLowRate = new System.Windows.Forms.RadioButton();
			this.rbHighRate = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			//
			// rbLowRate
			//
			this.rbLowRate.AutoSize = true;
			this.rbLowRate.Location = new System.Drawing.Point(25, 18);
			this.rbLowRate.Name = "rbLowRate";
			this.rbLowRate.Size = new System.Drawing.Size(115, 17);
			this.rbLowRate.TabIndex = 0;
			this.rbLowRate.TabStop = true;
			this.rbLowRate.Tag = "RTP_G723_LOWRATE";
			this.rbLowRate.Text = "low-rate (5300 bps)";
			this.rbLowRate.UseVisualStyleBackColor = true;
			//
			// rbHighRate
			//
			this.rbHighRate.AutoSize = true;
			this.rbHighRate.Location = new System.Drawing.Point(25, 41);
			this.rbHighRate.Name = "rbHighRate";
			this.rbHighRate.Size = new System.Drawing.Size(119, 17);
			this.rbHighRate.TabIndex = 1;
			this.rbHighRate.TabStop = true;
			this.rbHighRate.Tag = "RTP_G723_HIGHRATE";
			this.rbHighRate.Text = "high-rate (6300 bps)";
			this.rbHighRate.UseVisualStyleBackColor = true;
			//
			// RtpCodecG723
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rbHighRate);
			this.Controls.Add(this.rbLowRate);
			this.Name = "RtpCodecG723";
			this.Size = new System.Drawing.Size(169, 114);
			this.Load += new System.EventHandler(this.RtpCodecG723_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
