/*
 * Runs a station settings wizard. The constructor starts the wizard and then places a
 * StationsSettings item with a shared blackboard dictionary on panel1 before moving to panel 1.
 * Finishing the wizard calls Process on that item, which applies the choices.
 */
using AdminAPI.CC.Wizards.WizardItems;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Wrapper;


namespace AdminAPI.CC.Wizards
{
  using StationsSettings = WizardItems.StationsSettings;
  public class CCStationWizard : Wizard
  {
    StationsSettings m_ActualItem;
    Dictionary<string, object> m_Blackboard;
    private System.ComponentModel.IContainer components;

    public CCStationWizard()
    {
      InitializeComponent();
      panel1.Tag = "TC";
      SetMainText("USERS_AUTO_WIZARD_FIRST_PANEL");
      Run();
      m_Blackboard = new Dictionary<string, object>();
      // The blackboard is created first because the item receives it at construction.
      m_ActualItem = new StationsSettings(StationsSettings.VisibleItems.BOTH,m_Blackboard);
      panel1.Controls.Add(m_ActualItem);
      m_ActualItem.Show();
      GotoPanel(1);
    }
    protected override void OnProcessAndFinish()
    {
      m_ActualItem.Process();
    }


    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.Size = new System.Drawing.Size(432, 285);
      // 
      // panel2
      // 
      this.panel2.Size = new System.Drawing.Size(554, 341);
      // 
      // panel3
      // 
      this.panel3.Size = new System.Drawing.Size(554, 341);
      // 
      // panel4
      // 
      this.panel4.Size = new System.Drawing.Size(554, 341);
      // 
      // panel5
      // 
      this.panel5.Size = new System.Drawing.Size(554, 341);
      // 
      // panel7
      // 
      this.panel7.Size = new System.Drawing.Size(554, 341);
      // 
      // panel8
      // 
      this.panel8.Size = new System.Drawing.Size(554, 341);
      // 
      // panel6
      // 
      this.panel6.Size = new System.Drawing.Size(554, 341);
      // 
      // tabControl1
      // 
      this.tabControl1.Size = new System.Drawing.Size(446, 317);
      // 
      // groupBox1
      // 
      this.groupBox1.Location = new System.Drawing.Point(8, 386);
      this.groupBox1.Size = new System.Drawing.Size(551, 7);
      // 
      // button1
      // 
      this.button1.Location = new System.Drawing.Point(294, 405);
      // 
      // button2
      // 
      this.button2.Location = new System.Drawing.Point(375, 405);
      // 
      // button3
      // 
      this.button3.Location = new System.Drawing.Point(468, 405);
      // 
      // label1
      // 
      this.label1.Size = new System.Drawing.Size(446, 39);
      // 
      // pictureBox1
      // 
      this.pictureBox1.Size = new System.Drawing.Size(98, 359);
      // 
      // CCStationWizard
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(564, 440);
      this.Name = "CCStationWizard";
      this.Tag = "USERS_USERS_STATIONS_WIZARD";
      this.Text = "CCStationWizard";
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.ResumeLayout(false);

    }
  }
}
