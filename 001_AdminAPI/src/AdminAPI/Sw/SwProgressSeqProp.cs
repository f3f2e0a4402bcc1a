/*
 * Builds an editor view for one progress record and its ordered list of commands. Init registers
 * the data sets the view needs, binds the name, number and shared flag to the progress record, and
 * builds the command grid's columns from constant fillers, an enum and other data sets. Grid
 * selection publishes the selected ProgressId and CommandId as provided parameters. The context
 * menu and arrow buttons add, remove and reorder commands through the grid assign. Play builds an
 * audio stream for the row's progress in the chosen language and hands it to the player, whose
 * state changes update the status label.
 */
using System;
using System.Windows.Forms;
using Wrapper;
using AdminAPI;
using Wrapper.Zenlavik;
using CommonUtils;

namespace AdminAPI.Sw
{
    public class SwProgressSeqProp : DbBasicView
    {
        /// <summary>
        /// Assigns created in Init: m_Label binds the name label, m_Number the number box,
        /// m_ContinuousCheckBox the Flags_SHARED column, and m_DataGrid the command rows.
        /// </summary>
        DbAssignControl m_Label;
        DbAssignControl m_Number;
        DbAssignCheckBox m_ContinuousCheckBox;
        DbAssignFastDataGrid m_DataGrid;

        /// <summary>
        /// Fills comboBoxStatsLanguage from the CCT_GLOBAL data set; PlayProgress_Click reads its
        /// selected item for the language id.
        /// </summary>
        SwProgressStatisticsLnaguage m_Statistics;

        /// <summary>
        /// Indices returned by AddNeededPar in Init, then passed to the assigns and grid fillers;
        /// they hold no useful value before Init runs.
        /// </summary>
        private int m_Progress;
        private int m_ProgressNames;
        private int m_Commands;
        private int m_FileSources;
        private int m_ToneSources;
        private int m_AuxSources;
        private int m_CctGlobal;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelProgressName;
        private System.Windows.Forms.Label labelContinual;
        private System.Windows.Forms.CheckBox checkBoxContinual;

        private System.Windows.Forms.GroupBox groupBoxStats;
        private System.Windows.Forms.Label labelStatsLanguage;
        private System.Windows.Forms.Button PlayProgressButton;
        private System.Windows.Forms.ComboBox comboBoxStatsLanguage;
        private CommonUtils.FastDataGrid fastDataGrid1;
        private System.Windows.Forms.Label labelName;


        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem addAheadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.Label labelNumber;
        private System.Windows.Forms.TextBox textBoxNumber;
        private System.Windows.Forms.Button StopProgressButton;
        private System.Windows.Forms.Label PlayStatusLabel;

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox groupBox1;
        private ToolStripMenuItem addBehindToolStripMenuItem;
        private ToolStripMenuItem addToolStripMenuItem1;
        private ToolStripMenuItem removeAllToolStripMenuItem;
        private ZenlavikPlayer zenlavikPlayer1;

        public SwProgressSeqProp() : base()
        {
            InitializeComponent();
        }
        public  override void Init()
        {
            // The progress record and its commands share the "Par(ProgressId)" argument, so both
            // follow the same ProgressId parameter; the command set also passes "Order" as its
            // last argument.
            m_Progress = AddNeededPar("SW_PROGRESS", "Par(ProgressId)", string.Empty);

            // The full Id/Name list of progresses feeds the priority column, so a command can name
            // another progress by Id.
            m_ProgressNames = AddNeededPar("SW_PROGRESS", string.Empty, "Id,Name",
                                                               string.Empty,
                                                               "Name");
            m_Commands = AddNeededPar("SW_PROGRESS_COMMAND", "Par(ProgressId)", string.Empty, string.Empty, "Order");

            m_CctGlobal = AddNeededPar("CCT_GLOBAL", string.Empty, "DefaultLanguageId");

            // The file, tone and aux sets read the same table and differ only in the Source
            // condition, one set per source column below.
            m_FileSources = AddNeededPar("SW_PROGRESS_SOURCE", string.Empty, string.Empty,
                                                 "Source='FILE'", string.Empty);

            m_ToneSources = AddNeededPar("SW_PROGRESS_SOURCE", string.Empty, string.Empty,
                                                 "Source='TONE'", string.Empty);

            m_AuxSources = AddNeededPar("SW_PROGRESS_SOURCE", string.Empty, string.Empty,
                                                 "Source='AUX'", string.Empty);

            m_Label = new DbAssignControl(this, this.labelProgressName, this.labelName, m_Progress, "Name");
            AddAssign(m_Label);
            m_Number = new DbAssignControl(this, this.textBoxNumber, this.labelNumber, m_Progress, "Number");
            AddAssign(m_Number);
            m_ContinuousCheckBox = new DbAssignCheckBox(this, this.checkBoxContinual, this.labelContinual, m_Progress, "Flags_SHARED");
            AddAssign(m_ContinuousCheckBox);

            m_Statistics = new SwProgressStatisticsLnaguage(
                                    this,this.comboBoxStatsLanguage, m_CctGlobal);
            AddAssign(m_Statistics);

            // Read once here; nothing in this view sets it again, so the playback group keeps the
            // connection state it had at Init.
            groupBoxStats.Enabled = WrapperMain.IsConnected;

            fastDataGrid1.SelectionChanged += new EventHandler(DataGridSelectedRowChanged);

            // The grid assign orders rows by the Order column; the up and down buttons and the
            // insert ahead or behind items depend on that order.
            m_DataGrid = Assign(fastDataGrid1, null, m_Commands);
            m_DataGrid.Order = "Order";

            SwProgressDataGridItemAction action = new SwProgressDataGridItemAction(m_DataGrid);

            action.HeaderText = "SW_PROGRESS_SEQ_GRID_ACTION";
            action.ColumnName = "Action";
            action.Width = 120;
            // The action column's choices come from the SW_PROGRESS_ACTION enum, with each label
            // built from the SW_PROGRESS_SEQ_ACTION_ prefix.
            action.AddConstFillersFromEnum("SW_PROGRESS_ACTION", true, "SW_PROGRESS_SEQ_ACTION_");
            m_DataGrid.m_Grid.Items.Add(action);

            SwProgressDataGridItemPriority priority = new SwProgressDataGridItemPriority(m_DataGrid);

            priority.HeaderText = "SW_PROGRESS_SEQ_GRID_PRIORITY";
            priority.ColumnName = "SequenceId";
            priority.Width = 140;
            // Each lookup column gets a -1 entry labelled COMMON_NONE first, so a cell that holds
            // -1 shows as none instead of an unknown Id.
            priority.AddConstFiller(-1m, "COMMON_NONE");
            priority.AddParFiller(m_ProgressNames, "Name", "Id");
            m_DataGrid.m_Grid.Items.Add(priority);

            SwProgressDataGridItemSource file_lang_package = new SwProgressDataGridItemSource(m_DataGrid);
            file_lang_package.HeaderText = "SW_PROGRESS_SEQ_GRID_FILE_LANG_PACKAGE";
            file_lang_package.ColumnName = "FileDefaultId";
            file_lang_package.Width = 160;
            file_lang_package.AddConstFiller(-1m, "COMMON_NONE");
            string file_default_name = "SW_PROGRESS_FILE_DEFAULT";
            // If the SW_PROGRESS_FILE_DEFAULT enum is not found, this column offers only the -1
            // none entry.
            DbEnum e = m_Accessor.GetEnumByName(file_default_name);
            if (e != null)
            {
                System.Collections.Generic.List<DbEnumItem> enum_list = e.GetItems();
                foreach (DbEnumItem item in enum_list)
                {
                    // Enum values are cast to decimal to match the -1m filler, so every constant
                    // in this column has the same type.
                    file_lang_package.AddConstFiller((decimal)item.Value, item.Name, false);
                }
            }
            m_DataGrid.m_Grid.Items.Add(file_lang_package);

            SwProgressDataGridItemSource file = new SwProgressDataGridItemSource(m_DataGrid);
            file.HeaderText = "SW_PROGRESS_SEQ_GRID_FILE";
            file.ColumnName = "FileSourceId";
            file.Width = 160;
            file.AddConstFiller(-1m, "COMMON_NONE");
            file.AddParFiller(m_FileSources, "Name", "Id");
            m_DataGrid.m_Grid.Items.Add(file);

            SwProgressDataGridItemSource tone = new SwProgressDataGridItemSource(m_DataGrid);
            tone.HeaderText = "SW_PROGRESS_SEQ_GRID_TONE";
            tone.ColumnName = "ToneSourceId";
            tone.Width = 160;
            tone.AddConstFiller(-1m, "COMMON_NONE");
            tone.AddParFiller(m_ToneSources, "Name", "Id");
            m_DataGrid.m_Grid.Items.Add(tone);

            SwProgressDataGridItemSource aux = new SwProgressDataGridItemSource(m_DataGrid);
            aux.HeaderText = "SW_PROGRESS_SEQ_GRID_AUX";
            aux.ColumnName = "AuxSourceId";
            aux.Width = 120;
            aux.AddConstFiller(-1m, "COMMON_NONE");
            aux.AddParFiller(m_AuxSources, "Name", "Id");
            m_DataGrid.m_Grid.Items.Add(aux);

            // Repeat and Duration take no fillers; the SwProgressNumber value passed to the
            // constructor is all that separates the two columns.
            SwProgressDataGridItemNumber repeat = new SwProgressDataGridItemNumber(SwProgressNumber.Repeat);
            repeat.HeaderText = "SW_PROGRESS_SEQ_GRID_REPEAT";
            repeat.ColumnName = "Repeat";
            repeat.Width = 100;
            m_DataGrid.m_Grid.Items.Add(repeat);

            SwProgressDataGridItemNumber duration = new SwProgressDataGridItemNumber(SwProgressNumber.Duration);
            duration.HeaderText = "SW_PROGRESS_SEQ_GRID_DURATION";
            duration.ColumnName = "Duration";
            duration.Width = 150;
            m_DataGrid.m_Grid.Items.Add(duration);            

            // Runs after every data set and assign above has been registered.
            base.Init();

        }

        /// <summary>
        /// Returns silently when nothing is selected or when the row's table has no ProgressId or
        /// Id column; in that case the provided parameters keep their earlier values.
        /// </summary>
        void DataGridSelectedRowChanged(object sender, EventArgs e)
        {
            System.Data.DataRow row = fastDataGrid1.GetSelectedRow();
            if (row == null)
                return;
            int progressColumn = row.Table.Columns.IndexOf("ProgressId");
            if (progressColumn == -1)
                return;
            int idColumn = row.Table.Columns.IndexOf("Id");
            if (idColumn == -1)
                return;
            SetProvidedPar("ProgressId", row[progressColumn]);
            SetProvidedPar("CommandId", row[idColumn]);
        }

        private void addAheadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_DataGrid.InsertAheadSelectedRow("Par(ProgressId)");
        }

        private void addBehindToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_DataGrid.InsertBehindSelectedRow("Par(ProgressId)");
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_DataGrid.RemoveSelectedRow();
        }

        private void PlayProgress_Click(object sender, EventArgs e)
        {
            ZenlavikStream stream;
            System.Data.DataRow row = fastDataGrid1.GetSelectedRow();
            if (row == null)
                return;
            int progressColumn = row.Table.Columns.IndexOf("ProgressId");
            if (progressColumn == -1)
                return;
            // The cell is unboxed as decimal before the int conversion; unboxing a boxed decimal
            // straight to int throws InvalidCastException.
            int progressId = (int)(decimal)row[progressColumn];
            // Language 0 is passed when no language is selected in the combo box.
            int langId = 0;
            if (comboBoxStatsLanguage.SelectedItem != null)
            {
                langId = ((SwProgressLanguageItem)comboBoxStatsLanguage.SelectedItem).LangId;
            }
            // The stream is receive-only and the native call configures it for this progress and
            // language before the player gets it; compression is set to G.711 A-law before Play.
            stream = new ZenlavikStream(ZenlavikId.Audio, ZenlavikMode.RxOnly);
            ExternalEntryPoints.WZenlavikResourceAudioProgressConfig(stream.Handle, progressId, langId);
            stream.ForceActive = false;
            zenlavikPlayer1.Stream = stream;
            zenlavikPlayer1.Compression = CommonUtils.Wave.WaveCompression.G711ALaw;
            zenlavikPlayer1.StateChanged += new EventHandler<EventArgs>(OnPlayerStateChaned);
            zenlavikPlayer1.Play();
        }

        private void StopProgressButton_Click(object sender, System.EventArgs e)
        {
            // Stops the current stream; the status label changes only through OnPlayerStateChaned,
            // not here.
            zenlavikPlayer1.Stop();
        }

        void OnPlayerStateChaned(object sender, EventArgs args)
        {
            // Ignores events from any sender other than zenlavikPlayer1.
            if (!ReferenceEquals(sender as ZenlavikPlayer, zenlavikPlayer1))
                return;
            switch (zenlavikPlayer1.State)
            {
                case Wrapper.Zenlavik.ZenlavikPlayerState.Load:
                    PlayStatusLabel.Text = CommonUtils.National.GetText(
                                                    "SW_PROGRESS_SEQ_STATS_PROGRESS_LOAD");
                    break;
                case Wrapper.Zenlavik.ZenlavikPlayerState.Play:
                    PlayStatusLabel.Text = CommonUtils.National.GetText(
                                                    "SW_PROGRESS_SEQ_STATS_PROGRESS_PLAY");
                    break;
                // Pause falls through to default, so paused, stopped and any other state all show
                // the stop text.
                case Wrapper.Zenlavik.ZenlavikPlayerState.Pause:
                default:
                    PlayStatusLabel.Text = CommonUtils.National.GetText(
                                                    "SW_PROGRESS_SEQ_STATS_PROGRESS_STOP");
                    break;
            }
        }

        /// <summary>
        /// Every item that acts on rows, Remove All included, is enabled only while a row is
        /// selected; the Add item is not touched here and keeps its own state.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            System.Data.DataRow row = m_DataGrid.m_Grid.GetSelectedRow();
            removeToolStripMenuItem.Enabled = (row != null);
            addBehindToolStripMenuItem.Enabled = (row != null);
            addAheadToolStripMenuItem.Enabled = (row != null);
            removeAllToolStripMenuItem.Enabled = (row != null);

        }


        private void button1_Click(object sender, EventArgs e)
        {
            // Moves the selected command one step up the Order sequence; button2 below moves it
            // one step down.
            m_DataGrid.ChangeSelectedRowOrderUp();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            m_DataGrid.ChangeSelectedRowOrderDown();
        }

        private void addToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Appends a command at the end of the order for the current ProgressId, passing null
            // for both other arguments.
            m_DataGrid.InsertInTheEnd("Par(ProgressId)", null, null);
        }

        private void removeAllToolStripMenuItem_Click(object sender, EventArgs e)
        {          
            // Nothing happens when GetRows returns null.
            System.Data.DataRow[] rs = fastDataGrid1.GetRows();
            if (rs != null)
            {
                foreach (System.Data.DataRow r in rs)
                {
                    // Each row is deleted inside its own Begin and End pair rather than one pair
                    // around the whole loop.
                    m_Accessor.Begin(null);
                    m_Accessor.Delete(r);
                    m_Accessor.End();
                }            
            }       
        }
        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container owns contextMenuStrip1 and zenlavikPlayer1, so disposing it
            // also disposes them.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelProgressName = new System.Windows.Forms.Label();
            this.labelContinual = new System.Windows.Forms.Label();
            this.checkBoxContinual = new System.Windows.Forms.CheckBox();
            this.groupBoxStats = new System.Windows.Forms.GroupBox();
            this.PlayStatusLabel = new System.Windows.Forms.Label();
            this.StopProgressButton = new System.Windows.Forms.Button();
            this.PlayProgressButton = new System.Windows.Forms.Button();
            this.comboBoxStatsLanguage = new System.Windows.Forms.ComboBox();
            this.labelStatsLanguage = new System.Windows.Forms.Label();
            this.fastDataGrid1 = new CommonUtils.FastDataGrid();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.addAheadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addBehindToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelName = new System.Windows.Forms.Label();
            this.labelNumber = new System.Windows.Forms.Label();
            this.textBoxNumber = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.zenlavikPlayer1 = new Wrapper.Zenlavik.ZenlavikPlayer(this.components);
            this.groupBoxStats.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelProgressName
            // 
            this.labelProgressName.AutoSize = true;
            this.labelProgressName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelProgressName.Location = new System.Drawing.Point(211, 16);
            this.labelProgressName.Name = "labelProgressName";
            this.labelProgressName.Size = new System.Drawing.Size(76, 13);
            this.labelProgressName.TabIndex = 0;
            this.labelProgressName.Text = "ProgressName";
            // 
            // labelContinual
            // 
            this.labelContinual.AutoSize = true;
            this.labelContinual.Location = new System.Drawing.Point(6, 58);
            this.labelContinual.Name = "labelContinual";
            this.labelContinual.Size = new System.Drawing.Size(51, 13);
            this.labelContinual.TabIndex = 1;
            this.labelContinual.Tag = "SW_PROGRESS_SEQ_UNSHARE";
            this.labelContinual.Text = "Continual";
            // 
            // checkBoxContinual
            // 
            this.checkBoxContinual.AutoSize = true;
            this.checkBoxContinual.Location = new System.Drawing.Point(214, 58);
            this.checkBoxContinual.Name = "checkBoxContinual";
            this.checkBoxContinual.Size = new System.Drawing.Size(15, 14);
            this.checkBoxContinual.TabIndex = 2;
            this.checkBoxContinual.UseVisualStyleBackColor = true;
            // 
            // groupBoxStats
            // 
            this.groupBoxStats.Controls.Add(this.PlayStatusLabel);
            this.groupBoxStats.Controls.Add(this.StopProgressButton);
            this.groupBoxStats.Controls.Add(this.PlayProgressButton);
            this.groupBoxStats.Controls.Add(this.comboBoxStatsLanguage);
            this.groupBoxStats.Controls.Add(this.labelStatsLanguage);
            this.groupBoxStats.Location = new System.Drawing.Point(409, 3);
            this.groupBoxStats.Name = "groupBoxStats";
            this.groupBoxStats.Size = new System.Drawing.Size(400, 98);
            this.groupBoxStats.TabIndex = 4;
            this.groupBoxStats.TabStop = false;
            this.groupBoxStats.Tag = "SW_PROGRESS_SEQ_STATS_GROUP";
            this.groupBoxStats.Text = "Stats";
            // 
            // PlayStatusLabel
            // 
            this.PlayStatusLabel.AutoSize = true;
            this.PlayStatusLabel.Location = new System.Drawing.Point(6, 45);
            this.PlayStatusLabel.Name = "PlayStatusLabel";
            this.PlayStatusLabel.Size = new System.Drawing.Size(0, 13);
            this.PlayStatusLabel.TabIndex = 7;
            this.PlayStatusLabel.Tag = "";
            // 
            // StopProgressButton
            // 
            this.StopProgressButton.Location = new System.Drawing.Point(194, 69);
            this.StopProgressButton.Name = "StopProgressButton";
            this.StopProgressButton.Size = new System.Drawing.Size(75, 23);
            this.StopProgressButton.TabIndex = 6;
            this.StopProgressButton.Tag = "SW_PROGRESS_SEQ_STATS_STOP";
            this.StopProgressButton.Text = "Stop";
            this.StopProgressButton.UseVisualStyleBackColor = true;
            this.StopProgressButton.Click += new System.EventHandler(this.StopProgressButton_Click);
            // 
            // PlayProgressButton
            // 
            this.PlayProgressButton.Location = new System.Drawing.Point(194, 40);
            this.PlayProgressButton.Name = "PlayProgressButton";
            this.PlayProgressButton.Size = new System.Drawing.Size(75, 23);
            this.PlayProgressButton.TabIndex = 5;
            this.PlayProgressButton.Tag = "SW_PROGRESS_SEQ_STATS_PLAY";
            this.PlayProgressButton.Text = "Play";
            this.PlayProgressButton.UseVisualStyleBackColor = true;
            this.PlayProgressButton.Click += new System.EventHandler(this.PlayProgress_Click);
            // 
            // comboBoxStatsLanguage
            // 
            this.comboBoxStatsLanguage.Location = new System.Drawing.Point(194, 13);
            this.comboBoxStatsLanguage.Name = "comboBoxStatsLanguage";
            this.comboBoxStatsLanguage.Size = new System.Drawing.Size(200, 21);
            this.comboBoxStatsLanguage.TabIndex = 4;
            // 
            // labelStatsLanguage
            // 
            this.labelStatsLanguage.AutoSize = true;
            this.labelStatsLanguage.Location = new System.Drawing.Point(6, 16);
            this.labelStatsLanguage.Name = "labelStatsLanguage";
            this.labelStatsLanguage.Size = new System.Drawing.Size(55, 13);
            this.labelStatsLanguage.TabIndex = 0;
            this.labelStatsLanguage.Tag = "SW_PROGRESS_SEQ_STATS_LANG";
            this.labelStatsLanguage.Text = "Language";
            // 
            // fastDataGrid1
            // 
            this.fastDataGrid1.AllowSort = false;
            this.fastDataGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fastDataGrid1.BackColor = System.Drawing.SystemColors.Window;
            this.fastDataGrid1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fastDataGrid1.ContextMenuStrip = this.contextMenuStrip1;
            this.fastDataGrid1.DataView = null;
            this.fastDataGrid1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.fastDataGrid1.Location = new System.Drawing.Point(3, 107);
            this.fastDataGrid1.Name = "fastDataGrid1";
            this.fastDataGrid1.SelectedColumn = -1;
            this.fastDataGrid1.SelectedRow = -1;
            this.fastDataGrid1.Size = new System.Drawing.Size(807, 418);
            this.fastDataGrid1.TabIndex = 0;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem1,
            this.addAheadToolStripMenuItem,
            this.addBehindToolStripMenuItem,
            this.removeToolStripMenuItem,
            this.removeAllToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(140, 114);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // addToolStripMenuItem1
            // 
            this.addToolStripMenuItem1.Name = "addToolStripMenuItem1";
            this.addToolStripMenuItem1.Size = new System.Drawing.Size(139, 22);
            this.addToolStripMenuItem1.Tag = "COMMON_ADD";
            this.addToolStripMenuItem1.Text = "Add";
            this.addToolStripMenuItem1.Click += new System.EventHandler(this.addToolStripMenuItem1_Click);
            // 
            // addAheadToolStripMenuItem
            // 
            this.addAheadToolStripMenuItem.Name = "addAheadToolStripMenuItem";
            this.addAheadToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.addAheadToolStripMenuItem.Tag = "COMMON_ADD_AHEAD";
            this.addAheadToolStripMenuItem.Text = "Add Ahead";
            this.addAheadToolStripMenuItem.Click += new System.EventHandler(this.addAheadToolStripMenuItem_Click);
            // 
            // addBehindToolStripMenuItem
            // 
            this.addBehindToolStripMenuItem.Name = "addBehindToolStripMenuItem";
            this.addBehindToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.addBehindToolStripMenuItem.Tag = "COMMON_ADD_BEHIND";
            this.addBehindToolStripMenuItem.Text = "Add Behind";
            this.addBehindToolStripMenuItem.Click += new System.EventHandler(this.addBehindToolStripMenuItem_Click);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.removeToolStripMenuItem.Tag = "COMMON_REMOVE";
            this.removeToolStripMenuItem.Text = "Remove";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // removeAllToolStripMenuItem
            // 
            this.removeAllToolStripMenuItem.Name = "removeAllToolStripMenuItem";
            this.removeAllToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.removeAllToolStripMenuItem.Tag = "COMMON_REMOVE_ALL";
            this.removeAllToolStripMenuItem.Text = "Remove All";
            this.removeAllToolStripMenuItem.Click += new System.EventHandler(this.removeAllToolStripMenuItem_Click);
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(6, 16);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(35, 13);
            this.labelName.TabIndex = 5;
            this.labelName.Tag = "COMMON_TITLE";
            this.labelName.Text = "Name";
            // 
            // labelNumber
            // 
            this.labelNumber.AutoSize = true;
            this.labelNumber.Location = new System.Drawing.Point(6, 35);
            this.labelNumber.Name = "labelNumber";
            this.labelNumber.Size = new System.Drawing.Size(44, 13);
            this.labelNumber.TabIndex = 6;
            this.labelNumber.Tag = "COMMON_NUMBER";
            this.labelNumber.Text = "Number";
            // 
            // textBoxNumber
            // 
            this.textBoxNumber.Location = new System.Drawing.Point(214, 32);
            this.textBoxNumber.Name = "textBoxNumber";
            this.textBoxNumber.Size = new System.Drawing.Size(180, 20);
            this.textBoxNumber.TabIndex = 7;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Image = global::AdminAPI.Properties.Resources.arrow_up_enabled;
            this.button1.Location = new System.Drawing.Point(816, 107);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(24, 24);
            this.button1.TabIndex = 0;
            this.button1.TabStop = false;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.Image = global::AdminAPI.Properties.Resources.arrow_down_enabled;
            this.button2.Location = new System.Drawing.Point(816, 501);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(24, 24);
            this.button2.TabIndex = 0;
            this.button2.TabStop = false;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxNumber);
            this.groupBox1.Controls.Add(this.labelNumber);
            this.groupBox1.Controls.Add(this.checkBoxContinual);
            this.groupBox1.Controls.Add(this.labelContinual);
            this.groupBox1.Controls.Add(this.labelName);
            this.groupBox1.Controls.Add(this.labelProgressName);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(400, 98);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "COMMON_SETTING";
            this.groupBox1.Text = "Settings";
            // 
            // SwProgressSeqProp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.fastDataGrid1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBoxStats);
            this.Name = "SwProgressSeqProp";
            this.Size = new System.Drawing.Size(843, 525);
            this.groupBoxStats.ResumeLayout(false);
            this.groupBoxStats.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }

}
