/*
 * A settings page with one check box bound to AdminAPI.Main.m_UserPref.m_GetDestBeforeDelete. Init
 * copies the preference into the box, and SaveSettings copies it back, so edits stay local until
 * saved.
 */
namespace AdminAPI
{
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;

  public class AdvancedSettings : AdminSettings
  {
    private System.ComponentModel.IContainer components;
    private CheckBox checkBox5;

    public AdvancedSettings()
    {
      this.InitializeComponent();
    }

    public override void Init()
    {
      this.checkBox5.Checked = AdminAPI.Main.m_UserPref.m_GetDestBeforeDelete;
    }

    public override void SaveSettings()
    {
      // Only this call writes the shared preference; the box's state alone changes nothing.
      AdminAPI.Main.m_UserPref.m_GetDestBeforeDelete = this.checkBox5.Checked;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null)) {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.checkBox5 = new System.Windows.Forms.CheckBox();
      this.SuspendLayout();
      this.checkBox5.AutoSize = true;
      this.checkBox5.Location = new System.Drawing.Point(17, 24);
      this.checkBox5.Name = "checkBox5";
      this.checkBox5.Size = new System.Drawing.Size(215, 17);
      this.checkBox5.TabIndex = 50;
      this.checkBox5.Tag = "SETTINGS_ADVANCED_GET_DESTS";
      this.checkBox5.Text = "SETTINGS_ADVANCED_GET_DESTS";
      this.checkBox5.UseVisualStyleBackColor = true;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.checkBox5);
      this.Name = "AdvancedSettings";
      this.Size = new System.Drawing.Size(435, 132);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
