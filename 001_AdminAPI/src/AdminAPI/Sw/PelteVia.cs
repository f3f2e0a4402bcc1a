/*
 * Windows Forms views for editing progress sequences stored behind the Wrapper data layer.
 * SwProgressSeqAction binds the fields of one SW_PROGRESS_COMMAND row to combo boxes and numeric
 * controls. Its SwProgressSeqActionAssign reads that row's Action value and calls back into
 * ActionChanged to enable the matching group boxes. SwProgressSeqList lists SW_PROGRESS rows with
 * a context menu for editing and for chained default-loading tasks, and SwProgressFiller drops
 * rows that no command references. Each Init uses controls that InitializeComponent creates in the
 * constructor, so it must run after construction.
 */
namespace AdminAPI.Sw
{
  using System;
  using System.Data;
  using System.Drawing;
  using System.Windows.Forms;
  using Wrapper;

  /// <summary>
  /// Editor for a single progress command; every assign registered in Init reads and writes columns
  /// of the same m_Command parameter.
  /// </summary>
  public class SwProgressSeqAction : Wrapper.DbBasicView
  {
    SwProgressSeqActionAssign m_ActionAssign;
    DbAssignComboBox m_ActionFileDefault;
    DbAssignComboBox m_ActionFileOther;
    DbAssignComboBox m_ActionTone;
    DbAssignComboBox m_ActionAux;
    DbAssignDefaultNumericUpDown m_ActionRepeat;
    DbAssignDefaultNumericUpDown m_ActionDuration;

    /// <summary>
    /// Handles returned by AddNeededPar, later passed to the assigns and fillers that read those
    /// queries.
    /// </summary>
    int         m_Command;
    int         m_FileSources;
    int         m_ToneSources;
    int         m_AuxSources;

    System.ComponentModel.IContainer components;
    System.Windows.Forms.GroupBox groupBoxActionPlay;
    System.Windows.Forms.Button buttonActionPlayLast;
    System.Windows.Forms.Button buttonActionPlayFirst;
    System.Windows.Forms.ComboBox comboBoxActionPlay4;
    System.Windows.Forms.ComboBox comboBoxActionPlay3;
    System.Windows.Forms.ComboBox comboBoxActionPlay1;
    System.Windows.Forms.Label labelActionPlay4;
    System.Windows.Forms.Label labelActionPlay3;
    System.Windows.Forms.Label labelActionPlay1;
    System.Windows.Forms.GroupBox groupBoxRepeat;
    System.Windows.Forms.CheckBox checkBoxRepeat;
    System.Windows.Forms.NumericUpDown numericUpDownRepeat;
    System.Windows.Forms.Label labelRepeatLimit;
    System.Windows.Forms.GroupBox groupBoxDuration;
    System.Windows.Forms.CheckBox checkBoxDuration;
    System.Windows.Forms.NumericUpDown numericUpDownDuration;
    System.Windows.Forms.Label labelDurationLimit;
    System.Windows.Forms.ComboBox comboBoxActionPlay2;
    System.Windows.Forms.Label labelActionPlay2;

    public SwProgressSeqAction() 
      : base()
    {
      this.InitializeComponent();
    }

    public override void Init() 
    {
      m_Command = AddNeededPar("SW_PROGRESS_COMMAND", "Par(ProgressId),Par(CommandId)", String.Empty);

      // The three source queries differ only in their Source filter, so each combo below lists
      // only sources of its own kind.
      m_FileSources = AddNeededPar("SW_PROGRESS_SOURCE", String.Empty, String.Empty, "Source='FILE'", String.Empty);
      m_ToneSources = AddNeededPar("SW_PROGRESS_SOURCE", String.Empty, String.Empty, "Source='TONE'", String.Empty);
      m_AuxSources = AddNeededPar("SW_PROGRESS_SOURCE", String.Empty, String.Empty, "Source='AUX'", String.Empty);

      // Registered first; its SetData drives which group boxes the user can edit.
      m_ActionAssign = new SwProgressSeqActionAssign(this, m_Command, "Action");
      this.AddAssign(m_ActionAssign);

      m_ActionFileDefault = new DbAssignComboBox(this, this.comboBoxActionPlay1, this.labelActionPlay1, m_Command, "FileDefaultId");
      // Each combo starts with a -1 entry under the COMMON_NONE key before its real items are
      // added.
      m_ActionFileDefault.AddConstFiller(-1m, "COMMON_NONE", true);

      // If the enum is not found, this combo offers only the -1 entry.
      DbEnum dbEnum = m_Accessor.GetEnumByName("SW_PROGRESS_FILE_DEFAULT");
      if(dbEnum != null)
      {
        System.Collections.Generic.List<DbEnumItem> items = dbEnum.GetItems();
        // Enum values are cast to decimal to match the type of the -1m constant entry.
        foreach(DbEnumItem item in items) m_ActionFileDefault.AddConstFiller((decimal)item.Value, item.Name, false);
      }
      this.AddAssign(m_ActionFileDefault);

      m_ActionFileOther = new DbAssignComboBox(this, this.comboBoxActionPlay2, this.labelActionPlay2,
        m_Command, "FileSourceId");
      m_ActionFileOther.AddConstFiller(-1m, "COMMON_NONE", true);
      m_ActionFileOther.AddParFiller(m_FileSources, "Id", "Name");
      this.AddAssign(m_ActionFileOther);

      m_ActionTone = new DbAssignComboBox(this, this.comboBoxActionPlay3, this.labelActionPlay3,
        m_Command, "ToneSourceId");
      m_ActionTone.AddConstFiller(-1m, "COMMON_NONE", true);
      m_ActionTone.AddParFiller(m_ToneSources, "Id", "Name");
      this.AddAssign(m_ActionTone);

      m_ActionAux = new DbAssignComboBox(this, this.comboBoxActionPlay4, this.labelActionPlay4,
        m_Command, "AuxSourceId");
      m_ActionAux.AddConstFiller(-1m, "COMMON_NONE", true);
      m_ActionAux.AddParFiller(m_AuxSources, "Id", "Name");
      this.AddAssign(m_ActionAux);

      // The designer limits numericUpDownRepeat to 1..1000, with an initial value of 1.
      m_ActionRepeat = new DbAssignDefaultNumericUpDown(this, checkBoxRepeat, numericUpDownRepeat, labelRepeatLimit,
        m_Command, "Repeat", true, 1, 1, 1);
      this.AddAssign(m_ActionRepeat);

      // UInt32.MaxValue (4294967295) is the Duration stored while checkBoxDuration is in its
      // default, checked state; leaving that state stores 0 and enables the field.
      m_ActionDuration = new DbAssignDefaultNumericUpDown(this, checkBoxDuration, numericUpDownDuration, labelDurationLimit,
        m_Command, "Duration", true, UInt32.MaxValue, 0, 1);
      this.AddAssign(m_ActionDuration);
    }

    /// <summary>
    /// Maps an action name to enabled group boxes: PAUSE enables Duration only, PLAY enables Play
    /// and Duration, REPEAT enables Repeat only, and any other string, including the empty string
    /// from a DBNull value, disables all three.
    /// </summary>
    public void ActionChanged(string action)
    {
      switch(action)
      {
      case "PAUSE":
        this.groupBoxActionPlay.Enabled = false;
        this.groupBoxRepeat.Enabled = false;
        this.groupBoxDuration.Enabled = true;
        return;
      case "PLAY":
        this.groupBoxActionPlay.Enabled = true;
        this.groupBoxRepeat.Enabled = false;
        this.groupBoxDuration.Enabled = true;
        return;
      case "REPEAT":
        this.groupBoxActionPlay.Enabled = false;
        this.groupBoxRepeat.Enabled = true;
        this.groupBoxDuration.Enabled = false;
        return;
      default:
        this.groupBoxActionPlay.Enabled = false;
        this.groupBoxRepeat.Enabled = false;
        this.groupBoxDuration.Enabled = false;
        return;
      }
    }

    #region Component Designer generated code
    /// <summary>
    /// Disposes the designer container only on explicit disposal, then lets the base view release
    /// the rest.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.groupBoxActionPlay = new System.Windows.Forms.GroupBox();
            this.buttonActionPlayLast = new System.Windows.Forms.Button();
            this.buttonActionPlayFirst = new System.Windows.Forms.Button();
            this.comboBoxActionPlay4 = new System.Windows.Forms.ComboBox();
            this.comboBoxActionPlay3 = new System.Windows.Forms.ComboBox();
            this.comboBoxActionPlay2 = new System.Windows.Forms.ComboBox();
            this.comboBoxActionPlay1 = new System.Windows.Forms.ComboBox();
            this.labelActionPlay4 = new System.Windows.Forms.Label();
            this.labelActionPlay3 = new System.Windows.Forms.Label();
            this.labelActionPlay2 = new System.Windows.Forms.Label();
            this.labelActionPlay1 = new System.Windows.Forms.Label();
            this.groupBoxRepeat = new System.Windows.Forms.GroupBox();
            this.checkBoxRepeat = new System.Windows.Forms.CheckBox();
            this.numericUpDownRepeat = new System.Windows.Forms.NumericUpDown();
            this.labelRepeatLimit = new System.Windows.Forms.Label();
            this.groupBoxDuration = new System.Windows.Forms.GroupBox();
            this.checkBoxDuration = new System.Windows.Forms.CheckBox();
            this.numericUpDownDuration = new System.Windows.Forms.NumericUpDown();
            this.labelDurationLimit = new System.Windows.Forms.Label();
            this.groupBoxActionPlay.SuspendLayout();
            this.groupBoxRepeat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRepeat)).BeginInit();
            this.groupBoxDuration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDuration)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxActionPlay
            // 
            this.groupBoxActionPlay.Controls.Add(this.buttonActionPlayLast);
            this.groupBoxActionPlay.Controls.Add(this.buttonActionPlayFirst);
            this.groupBoxActionPlay.Controls.Add(this.comboBoxActionPlay4);
            this.groupBoxActionPlay.Controls.Add(this.comboBoxActionPlay3);
            this.groupBoxActionPlay.Controls.Add(this.comboBoxActionPlay2);
            this.groupBoxActionPlay.Controls.Add(this.comboBoxActionPlay1);
            this.groupBoxActionPlay.Controls.Add(this.labelActionPlay4);
            this.groupBoxActionPlay.Controls.Add(this.labelActionPlay3);
            this.groupBoxActionPlay.Controls.Add(this.labelActionPlay2);
            this.groupBoxActionPlay.Controls.Add(this.labelActionPlay1);
            this.groupBoxActionPlay.Location = new System.Drawing.Point(0, 0);
            this.groupBoxActionPlay.Name = "groupBoxActionPlay";
            this.groupBoxActionPlay.Size = new System.Drawing.Size(427, 130);
            this.groupBoxActionPlay.TabIndex = 4;
            this.groupBoxActionPlay.TabStop = false;
            this.groupBoxActionPlay.Tag = "SW_PROGRESS_SEQ_ACTION_PLAY_GROUP";
            this.groupBoxActionPlay.Text = "Play Parameters";
            // 
            // buttonActionPlayLast
            // 
            this.buttonActionPlayLast.Location = new System.Drawing.Point(400, 98);
            this.buttonActionPlayLast.Name = "buttonActionPlayLast";
            this.buttonActionPlayLast.Size = new System.Drawing.Size(21, 23);
            this.buttonActionPlayLast.TabIndex = 7;
            this.buttonActionPlayLast.UseVisualStyleBackColor = true;
            // 
            // buttonActionPlayFirst
            // 
            this.buttonActionPlayFirst.Location = new System.Drawing.Point(400, 17);
            this.buttonActionPlayFirst.Name = "buttonActionPlayFirst";
            this.buttonActionPlayFirst.Size = new System.Drawing.Size(21, 23);
            this.buttonActionPlayFirst.TabIndex = 6;
            this.buttonActionPlayFirst.UseVisualStyleBackColor = true;
            // 
            // comboBoxActionPlay4
            // 
            this.comboBoxActionPlay4.FormattingEnabled = true;
            this.comboBoxActionPlay4.Location = new System.Drawing.Point(219, 100);
            this.comboBoxActionPlay4.Name = "comboBoxActionPlay4";
            this.comboBoxActionPlay4.Size = new System.Drawing.Size(175, 21);
            this.comboBoxActionPlay4.TabIndex = 5;
            // 
            // comboBoxActionPlay3
            // 
            this.comboBoxActionPlay3.FormattingEnabled = true;
            this.comboBoxActionPlay3.Location = new System.Drawing.Point(219, 73);
            this.comboBoxActionPlay3.Name = "comboBoxActionPlay3";
            this.comboBoxActionPlay3.Size = new System.Drawing.Size(175, 21);
            this.comboBoxActionPlay3.TabIndex = 4;
            // 
            // comboBoxActionPlay2
            // 
            this.comboBoxActionPlay2.FormattingEnabled = true;
            this.comboBoxActionPlay2.Location = new System.Drawing.Point(219, 46);
            this.comboBoxActionPlay2.Name = "comboBoxActionPlay2";
            this.comboBoxActionPlay2.Size = new System.Drawing.Size(175, 21);
            this.comboBoxActionPlay2.TabIndex = 3;
            // 
            // comboBoxActionPlay1
            // 
            this.comboBoxActionPlay1.FormattingEnabled = true;
            this.comboBoxActionPlay1.Location = new System.Drawing.Point(219, 19);
            this.comboBoxActionPlay1.Name = "comboBoxActionPlay1";
            this.comboBoxActionPlay1.Size = new System.Drawing.Size(175, 21);
            this.comboBoxActionPlay1.TabIndex = 3;
            // 
            // labelActionPlay4
            // 
            this.labelActionPlay4.AutoSize = true;
            this.labelActionPlay4.Location = new System.Drawing.Point(6, 103);
            this.labelActionPlay4.Name = "labelActionPlay4";
            this.labelActionPlay4.Size = new System.Drawing.Size(25, 13);
            this.labelActionPlay4.TabIndex = 2;
            this.labelActionPlay4.Tag = "SW_PROGRESS_SEQ_ACTION_PLAY_AUX";
            this.labelActionPlay4.Text = "Aux";
            // 
            // labelActionPlay3
            // 
            this.labelActionPlay3.AutoSize = true;
            this.labelActionPlay3.Location = new System.Drawing.Point(6, 76);
            this.labelActionPlay3.Name = "labelActionPlay3";
            this.labelActionPlay3.Size = new System.Drawing.Size(32, 13);
            this.labelActionPlay3.TabIndex = 1;
            this.labelActionPlay3.Tag = "SW_PROGRESS_SEQ_ACTION_PLAY_TONE";
            this.labelActionPlay3.Text = "Tone";
            // 
            // labelActionPlay2
            // 
            this.labelActionPlay2.AutoSize = true;
            this.labelActionPlay2.Location = new System.Drawing.Point(6, 49);
            this.labelActionPlay2.Name = "labelActionPlay2";
            this.labelActionPlay2.Size = new System.Drawing.Size(49, 13);
            this.labelActionPlay2.TabIndex = 0;
            this.labelActionPlay2.Tag = "SW_PROGRESS_SEQ_ACTION_PLAY_OTHER_FILE";
            this.labelActionPlay2.Text = "OtherFile";
            // 
            // labelActionPlay1
            // 
            this.labelActionPlay1.AutoSize = true;
            this.labelActionPlay1.Location = new System.Drawing.Point(6, 22);
            this.labelActionPlay1.Name = "labelActionPlay1";
            this.labelActionPlay1.Size = new System.Drawing.Size(114, 13);
            this.labelActionPlay1.TabIndex = 0;
            this.labelActionPlay1.Tag = "SW_PROGRESS_SEQ_ACTION_PLAY_LANG_FILE";
            this.labelActionPlay1.Text = "LanguagePackageFile";
            // 
            // groupBoxRepeat
            // 
            this.groupBoxRepeat.Controls.Add(this.checkBoxRepeat);
            this.groupBoxRepeat.Controls.Add(this.numericUpDownRepeat);
            this.groupBoxRepeat.Controls.Add(this.labelRepeatLimit);
            this.groupBoxRepeat.Location = new System.Drawing.Point(0, 136);
            this.groupBoxRepeat.Name = "groupBoxRepeat";
            this.groupBoxRepeat.Size = new System.Drawing.Size(427, 76);
            this.groupBoxRepeat.TabIndex = 5;
            this.groupBoxRepeat.TabStop = false;
            this.groupBoxRepeat.Tag = "SW_PROGRESS_SEQ_ACTION_REPEAT_GROUP";
            this.groupBoxRepeat.Text = "Repeat";
            // 
            // checkBoxRepeat
            // 
            this.checkBoxRepeat.AutoSize = true;
            this.checkBoxRepeat.Location = new System.Drawing.Point(219, 19);
            this.checkBoxRepeat.Name = "checkBoxRepeat";
            this.checkBoxRepeat.Size = new System.Drawing.Size(15, 14);
            this.checkBoxRepeat.TabIndex = 2;
            this.checkBoxRepeat.UseVisualStyleBackColor = true;
            // 
            // numericUpDownRepeat
            // 
            this.numericUpDownRepeat.Location = new System.Drawing.Point(219, 39);
            this.numericUpDownRepeat.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownRepeat.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownRepeat.Name = "numericUpDownRepeat";
            this.numericUpDownRepeat.Size = new System.Drawing.Size(58, 20);
            this.numericUpDownRepeat.TabIndex = 1;
            this.numericUpDownRepeat.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelRepeatLimit
            // 
            this.labelRepeatLimit.AutoSize = true;
            this.labelRepeatLimit.Location = new System.Drawing.Point(6, 19);
            this.labelRepeatLimit.Name = "labelRepeatLimit";
            this.labelRepeatLimit.Size = new System.Drawing.Size(63, 13);
            this.labelRepeatLimit.TabIndex = 0;
            this.labelRepeatLimit.Tag = "SW_PROGRESS_SEQ_ACTION_REPEAT_LIMIT";
            this.labelRepeatLimit.Text = "RepeatLimit";
            // 
            // groupBoxDuration
            // 
            this.groupBoxDuration.Controls.Add(this.checkBoxDuration);
            this.groupBoxDuration.Controls.Add(this.numericUpDownDuration);
            this.groupBoxDuration.Controls.Add(this.labelDurationLimit);
            this.groupBoxDuration.Location = new System.Drawing.Point(0, 218);
            this.groupBoxDuration.Name = "groupBoxDuration";
            this.groupBoxDuration.Size = new System.Drawing.Size(427, 76);
            this.groupBoxDuration.TabIndex = 5;
            this.groupBoxDuration.TabStop = false;
            this.groupBoxDuration.Tag = "SW_PROGRESS_SEQ_ACTION_DURATION_GROUP";
            this.groupBoxDuration.Text = "Duration";
            // 
            // checkBoxDuration
            // 
            this.checkBoxDuration.AutoSize = true;
            this.checkBoxDuration.Location = new System.Drawing.Point(219, 18);
            this.checkBoxDuration.Name = "checkBoxDuration";
            this.checkBoxDuration.Size = new System.Drawing.Size(15, 14);
            this.checkBoxDuration.TabIndex = 2;
            this.checkBoxDuration.UseVisualStyleBackColor = true;
            // 
            // numericUpDownDuration
            // 
            this.numericUpDownDuration.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownDuration.Location = new System.Drawing.Point(219, 38);
            this.numericUpDownDuration.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numericUpDownDuration.Name = "numericUpDownDuration";
            this.numericUpDownDuration.Size = new System.Drawing.Size(58, 20);
            this.numericUpDownDuration.TabIndex = 1;
            // 
            // labelDurationLimit
            // 
            this.labelDurationLimit.AutoSize = true;
            this.labelDurationLimit.Location = new System.Drawing.Point(6, 19);
            this.labelDurationLimit.Name = "labelDurationLimit";
            this.labelDurationLimit.Size = new System.Drawing.Size(68, 13);
            this.labelDurationLimit.TabIndex = 0;
            this.labelDurationLimit.Tag = "SW_PROGRESS_SEQ_ACTION_DURATION_LIMIT";
            this.labelDurationLimit.Text = "DurationLimit";
            // 
            // SwProgressSeqAction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.groupBoxDuration);
            this.Controls.Add(this.groupBoxRepeat);
            this.Controls.Add(this.groupBoxActionPlay);
            this.Name = "SwProgressSeqAction";
            this.Size = new System.Drawing.Size(428, 294);
            this.groupBoxActionPlay.ResumeLayout(false);
            this.groupBoxActionPlay.PerformLayout();
            this.groupBoxRepeat.ResumeLayout(false);
            this.groupBoxRepeat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRepeat)).EndInit();
            this.groupBoxDuration.ResumeLayout(false);
            this.groupBoxDuration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDuration)).EndInit();
            this.ResumeLayout(false);

    }
    #endregion
  }

  /// <summary>
  /// Assign that binds no control; it watches one column of a parameter and reports its value to
  /// the owning SwProgressSeqAction.
  /// </summary>
  public class SwProgressSeqActionAssign : DbAssignCommon
  {
    SwProgressSeqAction m_SeqAction;
    String m_Column;
    int m_ColumnIndex;

    public SwProgressSeqActionAssign(SwProgressSeqAction view, int par, string name)
      : base(view)
    {
      m_SeqAction = view;
      m_Column = name;
      // AddPar returns the index that SetData later passes to GetPar to fetch this parameter's
      // rows.
      m_ColumnIndex = AddPar(par, false, name, typeof(object));
    }

    /// <summary>
    /// Uses only the first row of the view; it returns without calling ActionChanged when the view
    /// is null, empty or lacks the column, so the group boxes keep their previous state.
    /// </summary>
    public override void SetData(SetDataEvent e)
    {
      DataView tb = GetPar(m_ColumnIndex);

      if(tb == null) return;
      if(tb.Count == 0) return;
      int index = tb.Table.Columns.IndexOf(m_Column);
      if(index == -1) return;

      m_SeqAction.ActionChanged(tb[0].Row[index].ToString());
    }
  }

  /// <summary>
  /// List view of progress records with a context menu for add, rename, remove, remove-all and
  /// default loading.
  /// </summary>
  public class SwProgressSeqList : DbBasicView
  {
    DbAssignListBox m_ListBox;
    SwProgressFiller m_ListBoxFiller;
    /// <summary>
    /// Must be set before Init, which reads it; when null no command query is added and every
    /// progress row is listed.
    /// </summary>
    public string m_ProgressFilter;

    System.ComponentModel.IContainer components;
    System.Windows.Forms.ListBox listBox1;
    System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
    System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
    System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
    System.Windows.Forms.ToolStripMenuItem removeAllToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem defaultsAddToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem defaultsRepareToolStripMenuItem;

    public SwProgressSeqList()
      : base()
    {
      this.InitializeComponent();
    }

    public override void Init()
    {
      int progress = AddNeededPar("SW_PROGRESS", String.Empty, "Name", String.Empty, "Name");
      int commands = -1;
     
      if(m_ProgressFilter != null)
      {
        // The filter string serves both as an extra column and as the left side of the condition,
        // e.g. "ToneSourceId" gives columns "ProgressId,ToneSourceId" and condition
        // "ToneSourceId=Par(SourceId)".
        commands = AddNeededPar("SW_PROGRESS_COMMAND", String.Empty, "ProgressId," + m_ProgressFilter,
          m_ProgressFilter + "=Par(SourceId)", String.Empty);
      }

      m_ListBox = new DbAssignListBox(this, listBox1, (Control)null);
      m_ListBox.AddProvidedPars("ProgressId");
      // Passing commands, which stays -1 without a filter, makes the filler skip row filtering.
      m_ListBoxFiller = new SwProgressFiller(m_ListBox, progress, commands, (string)null, "Name", "Id");
      m_ListBox.AddFiller(m_ListBoxFiller);
      AddAssign(m_ListBox);
    }
    	
    /// <summary>
    /// Rename and Remove need a selected row, so they are enabled only when one exists; the other
    /// items are left as they are.
    /// </summary>
    private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      DataRow row = m_ListBox.GetSelectedRow();

      if(row != null)
      {
        this.removeToolStripMenuItem.Enabled = true;
        this.renameToolStripMenuItem.Enabled = true;
      }
      else
      {
        this.removeToolStripMenuItem.Enabled = false;
        this.renameToolStripMenuItem.Enabled = false;
      }
    }

    private void addToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Add uses the same dialog key as Rename.
      m_ListBox.Insert("Name", "", "SW_PROGRESS_SEQ_DIALOG_ADD");
    }

    private void renameToolStripMenuItem_Click(object sender, EventArgs e)
    {
      m_ListBox.Rename("Name", "SW_PROGRESS_SEQ_DIALOG_ADD");
    }

    private void removeToolStripMenuItem_Click(object sender, EventArgs e)
    {
      m_ListBox.Delete();
    }

    private void removeAllToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // BeginUpdate is paired with EndUpdate, which the executor calls when the task finishes.
      BeginUpdate();
      DbXmlExecutor.Execute("SwRemoveAllProgress", new DbXmlTaskDone(EndUpdate));
    }

    /// <summary>
    /// Second step of DefaultsAdd: it ignores the finished task and runs SwProgressDefaults with
    /// false, ending the update bracket opened by the click handler.
    /// </summary>
    public static void DefaultAddStep2(DbXmlTask task)
    {
      DbXmlExecutor.Execute("SwProgressDefaults", new DbXmlTaskDone(EndUpdate), new object[]{false});
    }

    /// <summary>
    /// Starts the chain BeginUpdate, SwProgressToneDefaults(0, false), DefaultAddStep2,
    /// SwProgressDefaults(false), EndUpdate.
    /// </summary>
    private void defaultsAddToolStripMenuItem_Click(object sender, EventArgs e)
    {
        BeginUpdate();
        DbXmlExecutor.Execute("SwProgressToneDefaults", new DbXmlTaskDone(DefaultAddStep2),
          0m, false);
    }

    /// <summary>
    /// Same as DefaultAddStep2, but passes true to SwProgressDefaults.
    /// </summary>
    public static void DefaultRepareStep2(DbXmlTask task)
    {
      DbXmlExecutor.Execute("SwProgressDefaults", new DbXmlTaskDone(EndUpdate), new object[]{true});
    }

    /// <summary>
    /// Same chain as DefaultsAdd, with true passed at both steps.
    /// </summary>
    private void defaultsRepareToolStripMenuItem_Click(object sender, EventArgs e)
    {
      BeginUpdate();
      DbXmlExecutor.Execute("SwProgressToneDefaults", new DbXmlTaskDone(DefaultRepareStep2),
        0m, true);
    }

    #region Component Designer generated code
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.removeToolStripMenuItem,
            this.removeAllToolStripMenuItem,
            this.defaultsAddToolStripMenuItem,
            this.defaultsRepareToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(161, 136);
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
            this.defaultsAddToolStripMenuItem.Tag = "SW_PROGRESS_SEQ_DEFAULTS_ADD";
            this.defaultsAddToolStripMenuItem.Text = "DefaultsAdd";
            this.defaultsAddToolStripMenuItem.Click += new System.EventHandler(this.defaultsAddToolStripMenuItem_Click);
            // 
            // defaultsRepareToolStripMenuItem
            // 
            this.defaultsRepareToolStripMenuItem.Name = "defaultsRepareToolStripMenuItem";
            this.defaultsRepareToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.defaultsRepareToolStripMenuItem.Tag = "SW_PROGRESS_SEQ_DEFAULTS_REPARE";
            this.defaultsRepareToolStripMenuItem.Text = "DefaultsRepare";
            this.defaultsRepareToolStripMenuItem.Click += new System.EventHandler(this.defaultsRepareToolStripMenuItem_Click);
            // 
            // SwProgressSeqList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.listBox1);
            this.Name = "SwProgressSeqList";
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

    }
    #endregion
  }

  /// <summary>
  /// Enum filler that keeps a progress row only when some command row points at it through
  /// ProgressId.
  /// </summary>
  public class SwProgressFiller : DbAssignEnumFillerPar 
  {
    int m_Commands;

    public SwProgressFiller(DbAssignEnum parent,
      int par, int parcmd, string column_value, string column_text, params string[] provided)
    : base(parent, par, column_value, column_text, provided)
    {
      // -1 marks that no command parameter was registered.
      m_Commands = -1;
      // The Id and ProgressId columns are declared decimal, so the values compared in CheckRow
      // have a known type.
      if(parcmd != -1)
        m_Commands = m_Parent.AddPar(parcmd, true, new DbAssignColumn[]{new DbAssignColumn("Id", typeof(decimal)), new DbAssignColumn("ProgressId", typeof(decimal))});
    }

    /// <summary>
    /// Returns true without filtering when no command parameter exists; otherwise returns false on
    /// a null view or a missing column, and true only on a match. For example, a progress row with
    /// Id 5 is kept if any command row has ProgressId 5, and dropped when there are no command
    /// rows.
    /// </summary>
    public override bool CheckRow(DataRow row)
    {
      if(m_Commands == -1)
        return true;

      DataView tb = m_Parent.GetPar(m_Commands);

      if(tb == null) return false;

      int progressid_index = tb.Table.Columns.IndexOf("ProgressId");

      if(progressid_index == -1)
        return false;

      int id_index = row.Table.Columns.IndexOf("Id");

      if(id_index == -1)
        return false;

      foreach(DataRowView r in tb)
      {
        // object.Equals compares boxed values by type as well as value, so a decimal 5 does not
        // equal an Int32 5.
        if(object.Equals(r[progressid_index],row[id_index]))
        {
          return true;
        }
      }

      return false;
    }
  }
}
