/*
 * Lists the tone sources by name, requested as SW_PROGRESS_SOURCE rows with the condition
 * Source='TONE', and edits them through a context menu. Add, rename and remove act through the
 * DbAssignListBox, while remove-all and both defaults entries run named tasks through
 * DbXmlExecutor. Derive is a two-step chain. The list inserts a new source, the prepare callback
 * reads the selected source's SW_PROGRESS_TONE rows, and the done callback copies them to the new
 * source, with both rows kept in fields between the steps.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.Sw
{
  public class SwProgressToneList : DbBasicView
  {
    private DbAssignListBox m_ListBox;
    /// <summary>
    /// Separate accessor used only for the derive chain's delete, read and insert batches.
    /// </summary>
    private DbAccessor m_DeriveAccesor;
    private System.Windows.Forms.ListBox listBox1;
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Source and target rows kept between the prepare and done steps of a derive; the done step
    /// clears them.
    /// </summary>
    private DataRow m_DeriveFrom;
    private DataRow m_DeriveTo;

    public SwProgressToneList()
      : base()
    {
      InitializeComponent();
    }

    public override void Init()
    {
      m_DeriveAccesor = new DbAccessor(this);
      // The returned position is passed to AddParFiller, which binds the list box to that
      // parameter's Name and Id columns.
      int pos_toneList = AddNeededPar("SW_PROGRESS_SOURCE", string.Empty, string.Empty, "Source='TONE'", "Name");

      m_ListBox = new DbAssignListBox(this, listBox1, null);
      m_ListBox.AddProvidedPars("SourceId");
      m_ListBox.AddParFiller(pos_toneList, null, "Name", "Id");

      AddAssign(m_ListBox);
    }

    #region ContextMenu

    private void addToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // New sources get Source set to TONE so that they match the list's condition.
      m_ListBox.Insert("Name", "", "SW_PROGRESS_TONE_DIALOG_ADD", new DbColFill("Source", "TONE"));
    }

    private void renameToolStripMenuItem_Click(object sender, EventArgs e)
    {
      m_ListBox.Rename("Name", "SW_PROGRESS_TONE_DIALOG_ADD");
    }

    private void deriveToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Same insert as Add, but with a callback that receives the new row and begins copying tones
      // from the selected source.
      m_ListBox.Insert(
        "Name",
        "",
        "SW_PROGRESS_TONE_DIALOG_ADD",
        new WrapperDataRowDel(this.deriveToolStripMenuItem_ClickPrepare),
        new DbColFill("Source", "TONE")
        );
    }

    /// <summary>
    /// If the selection is gone, the just-inserted row is deleted so no source without tones is
    /// left behind. Otherwise the selected source's tone rows are read in a batch whose Begin is
    /// given ClickDone as the step that continues with them.
    /// </summary>
    private void deriveToolStripMenuItem_ClickPrepare(DataRow to)
    {
      DataRow from = m_ListBox.GetSelectedRow();
      if (to == null)
      { 
        // canceled
        return;
      }
      if (from == null)
      {  
        // former insert is undone 
        m_DeriveAccesor.Begin(null);
        m_DeriveAccesor.Delete(to);
        m_DeriveAccesor.End();
        return;
      }

      this.m_DeriveFrom = from;
      this.m_DeriveTo = to;
      m_DeriveAccesor.Begin(new WrapperVoidDel(deriveToolStripMenuItem_ClickDone));
      m_DeriveAccesor.ReadRows("SW_PROGRESS_TONE", m_DeriveFrom["Id"].ToString());
      m_DeriveAccesor.End();
    }

    /// <summary>
    /// Copies each SW_PROGRESS_TONE row keyed to the source's Id into the new source, carrying over
    /// language, action and duration. When the table was not read, nothing is copied, and the
    /// stored rows are cleared either way.
    /// </summary>
    private void deriveToolStripMenuItem_ClickDone()
    {
      DataRow[] source;
      DbDataTable tab;
      m_DeriveAccesor.Begin(null);
      tab = m_DeriveAccesor.GetTable("SW_PROGRESS_TONE");
      if (tab != null)
      { 
        source = tab.Select("Key_SourceId=" + m_DeriveFrom["Id"].ToString());
        foreach (DataRow one in source)
        {
          m_DeriveAccesor.Insert("SW_PROGRESS_TONE", m_DeriveTo["Id"].ToString(),
            new DbColFill("Key_LanguageId", one["Key_LanguageId"]),
            new DbColFill("Action", one["Action"]),
            new DbColFill("Duration", one["Duration"])
            );
        }
      }
      m_DeriveAccesor.End();
      m_DeriveFrom = null;
      m_DeriveTo = null;
    }

    private void removeToolStripMenuItem_Click(object sender, EventArgs e)
    {
      m_ListBox.Delete();
    }

    private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Rename, derive and remove need a selected row; the other entries are not changed here.
      DataRow row = m_ListBox.GetSelectedRow();

      if (row == null)
      {
        removeToolStripMenuItem.Enabled = false;
        renameToolStripMenuItem.Enabled = false;
        deriveToolStripMenuItem.Enabled = false;
      }
      else
      {
        removeToolStripMenuItem.Enabled = true;
        renameToolStripMenuItem.Enabled = true;
        deriveToolStripMenuItem.Enabled = true;
      }
    }

    #endregion

    private void removeAllToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // BeginUpdate is matched by EndUpdate, which is passed as the task's completion callback.
      BeginUpdate();
      DbXmlExecutor.Execute("SwRemoveAllSourceTones", new DbXmlTaskDone(EndUpdate));
    }

    private void defaultsAddToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Both defaults entries run the same task and differ only in the final boolean argument.
      DbXmlExecutor.Execute("SwProgressToneDefaults", null, (decimal)0, false);
    }

    private void defaultsRepareToolStripMenuItem_Click(object sender, EventArgs e)
    {
      DbXmlExecutor.Execute("SwProgressToneDefaults", null, (decimal)0, true);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem deriveToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem defaultsAddToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem defaultsRepareToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem removeAllToolStripMenuItem;

    /// <summary>
    /// Builds the list box and its context menu; each menu item carries a text key in Tag beside
    /// its Text caption.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.listBox1 = new System.Windows.Forms.ListBox();
      this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.deriveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.removeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.defaultsAddToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.defaultsRepareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.contextMenuStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // listBox1
      // 
      this.listBox1.ContextMenuStrip = this.contextMenuStrip1;
      this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.listBox1.FormattingEnabled = true;
      this.listBox1.Location = new System.Drawing.Point(0, 0);
      this.listBox1.Name = "listBox1";
      this.listBox1.Size = new System.Drawing.Size(604, 472);
      this.listBox1.TabIndex = 0;
      // 
      // contextMenuStrip1
      // 
      this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.renameToolStripMenuItem,
            this.deriveToolStripMenuItem,
            this.removeToolStripMenuItem,
            this.removeAllToolStripMenuItem,
            this.defaultsAddToolStripMenuItem,
            this.defaultsRepareToolStripMenuItem});
      this.contextMenuStrip1.Name = "contextMenuStrip1";
      this.contextMenuStrip1.Size = new System.Drawing.Size(161, 158);
      this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
      // 
      // addToolStripMenuItem
      // 
      this.addToolStripMenuItem.Name = "addToolStripMenuItem";
      this.addToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
      this.addToolStripMenuItem.Tag = "COMMON_ADD";
      this.addToolStripMenuItem.Text = "Add";
      this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
      // 
      // renameToolStripMenuItem
      // 
      this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
      this.renameToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
      this.renameToolStripMenuItem.Tag = "COMMON_RENAME";
      this.renameToolStripMenuItem.Text = "Rename";
      this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
      // 
      // deriveToolStripMenuItem
      // 
      this.deriveToolStripMenuItem.Name = "deriveToolStripMenuItem";
      this.deriveToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
      this.deriveToolStripMenuItem.Tag = "COMMON_DERIVE";
      this.deriveToolStripMenuItem.Text = "Derive";
      this.deriveToolStripMenuItem.Click += new System.EventHandler(this.deriveToolStripMenuItem_Click);
      // 
      // removeToolStripMenuItem
      // 
      this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
      this.removeToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
      this.removeToolStripMenuItem.Tag = "COMMON_REMOVE";
      this.removeToolStripMenuItem.Text = "Remove";
      this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
      // 
      // removeAllToolStripMenuItem
      // 
      this.removeAllToolStripMenuItem.Name = "removeAllToolStripMenuItem";
      this.removeAllToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
      this.removeAllToolStripMenuItem.Tag = "COMMON_REMOVE_ALL";
      this.removeAllToolStripMenuItem.Text = "RemoveAll";
      this.removeAllToolStripMenuItem.Click += new System.EventHandler(this.removeAllToolStripMenuItem_Click);
      // 
      // defaultsAddToolStripMenuItem
      // 
      this.defaultsAddToolStripMenuItem.Name = "defaultsAddToolStripMenuItem";
      this.defaultsAddToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
      this.defaultsAddToolStripMenuItem.Tag = "SW_PROGRESS_TONE_DEFAULTS_ADD";
      this.defaultsAddToolStripMenuItem.Text = "DefaultsAdd";
      this.defaultsAddToolStripMenuItem.Click += new System.EventHandler(this.defaultsAddToolStripMenuItem_Click);
      // 
      // defaultsRepareToolStripMenuItem
      // 
      this.defaultsRepareToolStripMenuItem.Name = "defaultsRepareToolStripMenuItem";
      this.defaultsRepareToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
      this.defaultsRepareToolStripMenuItem.Tag = "SW_PROGRESS_TONE_DEFAULTS_REPARE";
      this.defaultsRepareToolStripMenuItem.Text = "DefaultsRepare";
      this.defaultsRepareToolStripMenuItem.Click += new System.EventHandler(this.defaultsRepareToolStripMenuItem_Click);
      // 
      // SwProgressToneList
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Controls.Add(this.listBox1);
      this.Name = "SwProgressToneList";
      this.contextMenuStrip1.ResumeLayout(false);
      this.ResumeLayout(false);

    }
  }
}
