/*
 * Base user control for a settings page: Init and SaveSettings are empty virtual hooks that
 * derived pages override to load and store preferences.
 */
namespace AdminAPI
{
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;

  public class AdminSettings : UserControl
  {
    private System.ComponentModel.IContainer components;

    public AdminSettings()
    {
      this.InitializeComponent();
    }

    public virtual void Init()
    {
    }

    public virtual void SaveSettings()
    {
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    }
  }
}
