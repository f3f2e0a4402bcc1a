/*
 * Shows the cause-object list on a fixed 201 px left panel and its property panel on the right,
 * and hooks the panel to the list as a child view.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using CommonUtils;

namespace AdminAPI.CC.Causes  
{
  public class CausesObjectMain : Wrapper.DbBasicView
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.SplitContainer splitContainer1;
    private CausesObjectList causesObjectList1;
    private CausesObjectProp causesObjectProp1;

    public CausesObjectMain()
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();

      // Must come after InitializeComponent, because both controls are created there and the
      // fields are null until then.
      causesObjectList1.AddChildView(causesObjectProp1);
    }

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

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.causesObjectList1 = new CausesObjectList();
      this.causesObjectProp1 = new CausesObjectProp();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      this.SuspendLayout();
      // 
      // splitContainer1
      // 
      this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
      this.splitContainer1.Location = new System.Drawing.Point(0, 0);
      this.splitContainer1.Name = "splitContainer1";
      // 
      // splitContainer1.Panel1
      // 
      this.splitContainer1.Panel1.Controls.Add(this.causesObjectList1);
      // 
      // splitContainer1.Panel2
      // 
      this.splitContainer1.Panel2.Controls.Add(this.causesObjectProp1);
      this.splitContainer1.Size = new System.Drawing.Size(604, 474);
      this.splitContainer1.SplitterDistance = 201;
      this.splitContainer1.TabIndex = 0;
      // 
      // causesObjectList1
      // 
      this.causesObjectList1.AutoScroll = true;
      this.causesObjectList1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.causesObjectList1.Location = new System.Drawing.Point(0, 0);
      this.causesObjectList1.Name = "causesObjectList1";
      this.causesObjectList1.Size = new System.Drawing.Size(201, 474);
      this.causesObjectList1.TabIndex = 0;
      // 
      // causesObjectProp1
      // 
      this.causesObjectProp1.AutoScroll = true;
      this.causesObjectProp1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.causesObjectProp1.Location = new System.Drawing.Point(0, 0);
      this.causesObjectProp1.Name = "causesObjectProp1";
      this.causesObjectProp1.Size = new System.Drawing.Size(399, 474);
      this.causesObjectProp1.TabIndex = 0;
      // 
      // CausesObjectMain
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Controls.Add(this.splitContainer1);
      this.Name = "CausesObjectMain";
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel2.ResumeLayout(false);
      this.splitContainer1.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
