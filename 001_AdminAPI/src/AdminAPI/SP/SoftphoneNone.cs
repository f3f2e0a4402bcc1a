/*
 * Shown when no softphone station exists. Its button creates one by running InsertSpStation with
 * the current properties, port and station ids and true.
 */
using System;
using Wrapper;

namespace AdminAPI.SP
{
  /// <summary>
  /// Vola se, kdyz neni zadna stanice z pohledu systemoveho parametru
  /// </summary>
	public class SoftphoneNone : DbBasicView
	{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Button button1;

    /// <summary>
    /// Vola se, kdyz neni zadna stanice z pohledu systemoveho parametru
    /// </summary>
		public SoftphoneNone()
		{
			InitializeComponent();
		}

    private void button1_Click(object sender, EventArgs e)
    {
      // PropertiesId is required; if it does not convert to a decimal, the click does nothing.
      string prop_str = m_Accessor.FormatParam("Par(PropertiesId)");
      decimal property = new decimal(-1);
      try
      {
        property = Convert.ToDecimal(prop_str);
      }
      catch
      {
        return;
      }
      decimal port = new decimal(-1);
      decimal station = new decimal(-1);

      // Port and station are optional: a value that does not parse becomes -1 and the insert still
      // runs.
      string port_str = m_Accessor.FormatParam("Par(PortId)");
      string station_str = m_Accessor.FormatParam("Par(StationId)");

      try
      {
        port = Convert.ToDecimal(port_str);
      }
      catch
      {
        port = new decimal(-1);
      }

      try
      {
        station = Convert.ToDecimal(station_str);
      }
      catch
      {
        station = new decimal(-1);
      }
      object[] parameters;
      parameters = new object[] { property, port, station, true };
      // Runs without a completion callback.
      DbXmlExecutor.Execute("InsertSpStation", (DbXmlTaskDone)null, parameters);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.label1 = new System.Windows.Forms.Label();
      this.button1 = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.label1.Location = new System.Drawing.Point(12, 15);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(220, 15);
      this.label1.TabIndex = 0;
      this.label1.Tag = "SOFTPHONE_1";
      this.label1.Text = "Softphone stanice není založena.";
      // 
      // button1
      // 
      this.button1.Location = new System.Drawing.Point(15, 42);
      this.button1.Name = "button1";
      this.button1.Size = new System.Drawing.Size(174, 23);
      this.button1.TabIndex = 1;
      this.button1.Tag = "SOFTPHONE_2";
      this.button1.Text = "Založit softphone stanici";
      this.button1.UseVisualStyleBackColor = true;
      this.button1.Click += new System.EventHandler(this.button1_Click);
      // 
      // SoftphoneNone
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Controls.Add(this.button1);
      this.Controls.Add(this.label1);
      this.Name = "SoftphoneNone";
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
