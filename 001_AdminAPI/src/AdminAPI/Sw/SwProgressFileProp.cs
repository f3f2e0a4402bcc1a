/*
 * Shows and edits the progress files linked to one source, one row per language. The grid is bound
 * to SW_PROGRESS_FILE rows, and its FileId column is a combo filled from FS_FILE rows of the
 * Progress service. Init registers both parameter sets and binds the grid before it creates
 * SwProgressFileAssign, which does all adding and removing. Both Add menu items pass a storage
 * name to AddProgressFile. The Remove items delete the selected link row, and can also delete its
 * FS_FILE row, inside one Begin/End batch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Wrapper;
using CommonUtils;
using AdminAPI.Zenlavik;

namespace AdminAPI.Sw
{
    public partial class SwProgressFileProp : DbBasicView
    {
        private DbAssignFastDataGrid m_DataGrid;
        private SwProgressFileAssign m_FilePropAssign;

        /// <summary>
        /// Parameter handle returned by AddNeededPar for the SW_PROGRESS_FILE rows; the grid and
        /// the assign object both use it.
        /// </summary>
        private int m_SwFiles;

        /// <summary>
        /// Parameter handle for FS_FILE rows, restricted to the Progress service.
        /// </summary>
        private int m_FsFiles;

        /// <summary>
        /// Database enum value of the Progress service. It is used both as the FS_FILE filter and
        /// as Key_Service on new files, so files added here match that filter.
        /// </summary>
        private string m_Service;

        public SwProgressFileProp()
        {
            InitializeComponent();
        }

        #region DbBasicView Member

        public override void Init()
        {
            // Must be set before the FS_FILE parameter, because its filter string is built from
            // this value.
            m_Service = ZenlavikStorageAddr.ServiceToDbEnumValue(ZenlavikStorageService.Progress);

            m_SwFiles = AddNeededPar("SW_PROGRESS_FILE", "Par(SourceId)", String.Empty);
            m_FsFiles = AddNeededPar("FS_FILE", String.Empty, String.Empty, "Key_Service='" + m_Service + "'", String.Empty);

            // Binds the grid to the SW_PROGRESS_FILE parameter; the columns below are added to it
            // afterwards.
            m_DataGrid = Assign(fastDataGrid1, null, m_SwFiles);

            DbFastDataGridComboBox Cbx = new DbFastDataGridComboBox(m_DataGrid);
            Cbx.HeaderText = "SW_PROGRESS_SOURCE_GRID_LANGUAGE";
            Cbx.ColumnName = "Key_LanguageId";
            Cbx.Width = 180;
            Cbx.AddConstFillersFromEnum("KER_LANGUAGES", true, "LANGUAGE_");
            m_DataGrid.m_Grid.Items.Add(Cbx);

            Cbx = new DbFastDataGridComboBox(m_DataGrid);
            Cbx.HeaderText = "SW_PROGRESS_SOURCE_GRID_FILE_NAME";
            Cbx.ColumnName = "FileId";
            Cbx.Width = 200;
            // Displays Key_FullName while storing the FS_FILE Id. Because m_FsFiles is filtered by
            // service, only Progress files can be chosen.
            Cbx.AddParFiller(m_FsFiles, "Key_FullName", "Id");
            m_DataGrid.m_Grid.Items.Add(Cbx);

            // Created last, once both parameter handles exist; the assign registers them again
            // with the columns it reads.
            m_FilePropAssign = new SwProgressFileAssign(this, m_SwFiles, m_FsFiles);
            AddAssign(m_FilePropAssign);
        }

        #endregion

        #region Events

        /// <summary>
        /// Remove items are enabled only while a row is selected; the Add items stay enabled.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DataRow SelectedRow = m_DataGrid.m_Grid.GetSelectedRow();
            if (SelectedRow != null)
            {
                removeToolStripMenuItem.Enabled = true;
                removeNotFileToolStripMenuItem.Enabled = true;
            }
            else
            {
                removeToolStripMenuItem.Enabled = false;
                removeNotFileToolStripMenuItem.Enabled = false;
            }
        }

        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ZenlavikWaveFileProgressDialog FileDialog = new ZenlavikWaveFileProgressDialog();
            FileDialog.AddStorageRoot(new ZenlavikStorageAddr(ZenlavikStorageService.Progress));
            // A cancelled dialog leaves the data untouched.
            if (FileDialog.ShowUploadFileDialog() != DialogResult.OK)
                return;

            m_FilePropAssign.AddProgressFile(m_Service, FileDialog.StorageFileName);
        }

        private void addExistingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Wrapper.ZenlavikFileDialog FileDialog = new Wrapper.ZenlavikFileDialog();
            FileDialog.AddStorageRoot(new ZenlavikStorageAddr(ZenlavikStorageService.Progress));
            if (FileDialog.ShowDialog() != DialogResult.OK)
                return;

            // The picked file's storage name is what gets matched against Key_FullName.
            m_FilePropAssign.AddProgressFile(m_Service, FileDialog.FileName);
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow SelectedRow = m_DataGrid.m_Grid.GetSelectedRow();
            if (SelectedRow == null)
                return;
            // Removes the link for this source and language; true also deletes the linked FS_FILE
            // row. The casts need a decimal Key_SourceId and a string Key_LanguageId, and a DBNull
            // value would throw InvalidCastException.
            m_FilePropAssign.Remove((decimal) SelectedRow["Key_SourceId"], (string) SelectedRow["Key_LanguageId"], true);
        }

        private void removeNotFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow SelectedRow = m_DataGrid.m_Grid.GetSelectedRow();
            if (SelectedRow == null)
                return;
            // Same as Remove but passes false, so the FS_FILE row is kept.
            m_FilePropAssign.Remove((decimal) SelectedRow["Key_SourceId"], (string) SelectedRow["Key_LanguageId"], false);
        }

        #endregion

        #region Delete operation

        /// <summary>
        /// This overload has no language, so it removes only the first link row found for the
        /// source, whatever its language.
        /// </summary>
        public void Remove(bool WithFiles)
        {
            DataRow SelectedRow = m_DataGrid.m_Grid.GetSelectedRow();
            if (SelectedRow == null)
                return;
            m_FilePropAssign.Remove((decimal) SelectedRow["Key_SourceId"], WithFiles);
        }

        #endregion
    }

    /// <summary>
    /// Carries out add and remove for the view. It searches the SW_PROGRESS_FILE and FS_FILE tables
    /// and batches the changes through the view's accessor.
    /// </summary>
    public class SwProgressFileAssign : DbAssignCommon
    {
        /// <summary>
        /// Second accessor, used only in AddProgressFile_Step1, so the link insert gets its own
        /// Begin/End batch separate from the batch that invoked the callback.
        /// </summary>
        private DbAccessor m_Accessor1;

        private int m_FsFiles;
        private int m_SwFiles;

        public SwProgressFileAssign(DbBasicView view,
                                    int SwFiles, int FsFiles)
            : base(view)
        {
            m_Accessor1 = new DbAccessor(view);
            // AddPar returns the handle that GetPar uses later, and it replaces the one passed in.
            m_SwFiles = AddPar(SwFiles, false,
                               new DbAssignColumn("Key_Id", typeof (object)),
                               new DbAssignColumn("Key_SourceId", typeof (object)),
                               new DbAssignColumn("Key_LanguageId", typeof (object)),
                               new DbAssignColumn("FileId", typeof (object)));
            m_FsFiles = AddPar(FsFiles, false,
                               new DbAssignColumn("Id", typeof (object)),
                               new DbAssignColumn("Key_Service", typeof (object)),
                               new DbAssignColumn("Key_FullName", typeof (object)),
                               new DbAssignColumn("Flags_ETERNAL", typeof (object)));
        }

        /// <summary>
        /// Empty, so data events push nothing into this assign.
        /// </summary>
        public override void SetData(SetDataEvent e)
        {
        }

        /// <summary>
        /// Doubles single quotes so a name stays one Select literal. For example, it's becomes
        /// it''s inside 'it''s'. Null is passed through unchanged.
        /// </summary>
        private static string EscapeFilterValue(string Value)
        {
            return Value == null ? null : Value.Replace("'", "''");
        }

        #region Delete operation

        public void Remove(decimal SourceId, string LanguageId, bool WithFile)
        {
            DataView FsFilesView = GetPar(m_FsFiles);
            DataView SwFilesView = GetPar(m_SwFiles);
            if (FsFilesView == null || SwFilesView == null)
                return;

            // Searches the whole table rather than only the rows the view shows. If several rows
            // match, only the first is used.
            DataRow[] Rows =
                SwFilesView.Table.Select("Key_SourceId='" + SourceId.ToString() +
                                         "' AND Key_LanguageId='" + EscapeFilterValue(LanguageId) + "'");
            if (Rows.Length <= 0 ||
                       Rows[0].RowState == DataRowState.Deleted ||
                       Rows[0].RowState == DataRowState.Detached)
                return;

            // The optional file delete and the link delete share one Begin/End batch, with the
            // file row deleted first.
            m_View.m_Accessor.Begin();
            if (WithFile)
            {
                // FileId is compared as quoted text; a FileId of 42 gives Id='42'.
                DataRow[] Rows1 = FsFilesView.Table.Select("Id='" + Rows[0]["FileId"].ToString() + "'");
                if (Rows1.Length > 0 &&
                    Rows1[0].RowState != DataRowState.Deleted &&
                    Rows1[0].RowState != DataRowState.Detached)

                    m_View.m_Accessor.Delete(Rows1[0]);
            }
            m_View.m_Accessor.Delete(Rows[0]);
            m_View.m_Accessor.End();
        }

        public void Remove(decimal SourceId, bool WithFile)
        {
            DataView FsFilesView = GetPar(m_FsFiles);
            DataView SwFilesView = GetPar(m_SwFiles);
            if (FsFilesView == null || SwFilesView == null)
                return;

            // Matches on source only, so the first link row for the source is taken whatever its
            // language.
            DataRow[] Rows =
                SwFilesView.Table.Select("Key_SourceId='" + SourceId.ToString() + "'");
            if (Rows.Length <= 0 ||
                Rows[0].RowState == DataRowState.Deleted ||
                Rows[0].RowState == DataRowState.Detached)
                return;

            // Same batching as the language overload: optional file row first, then the link row.
            m_View.m_Accessor.Begin();
            if (WithFile)
            {
                DataRow[] Rows1 = FsFilesView.Table.Select("Id='" + Rows[0]["FileId"].ToString() + "'");
                if (Rows1.Length > 0 &&
                    Rows1[0].RowState != DataRowState.Deleted &&
                    Rows1[0].RowState != DataRowState.Detached)

                    m_View.m_Accessor.Delete(Rows1[0]);
            }
            m_View.m_Accessor.Delete(Rows[0]);
            m_View.m_Accessor.End();
        }

        #endregion

        #region Add operation

        public void AddProgressFile(string Service, string Name)
        {
            DataView FsFilesView = GetPar(m_FsFiles);
            // Resolves the current source parameter. If it is null, or the FS_FILE view is
            // missing, nothing is added.
            string Source = m_View.m_Accessor.FormatParam("Par(SourceId)");
            if (FsFilesView == null || Source == null)
                return;

            // Reuses an FS_FILE row with the same service and full name instead of creating a
            // duplicate.
            DataRow[] Rows = FsFilesView.Table.Select("Key_Service='" + EscapeFilterValue(Service) + "' AND Key_FullName='" + EscapeFilterValue(Name) + "'");
            if (Rows.Length > 0 &&
                Rows[0].RowState != DataRowState.Deleted &&
                Rows[0].RowState != DataRowState.Detached)
            {
                // Marks the reused file eternal, and EndEdit commits the edit before the link is
                // inserted with its Id.
                Rows[0]["Flags_ETERNAL"] = true;
                Rows[0].EndEdit();
                m_View.m_Accessor.Begin();
                m_View.m_Accessor.Insert("SW_PROGRESS_FILE", Source, new DbColFill("FileId", Rows[0]["Id"]));
                m_View.m_Accessor.End();
            }
            else
            {
                // No file row exists yet, so the link cannot be inserted here. The callback
                // registered on Begin receives the new FS_FILE row and inserts the link from its
                // Id.
                m_View.m_Accessor.Begin(null, new WrapperDataRowDel(AddProgressFile_Step1));
                m_View.m_Accessor.Insert("FS_FILE", String.Empty,
                              new DbColFill("Key_Service", Service),
                              new DbColFill("Key_FullName", Name),
                              new DbColFill("Flags_ETERNAL", true));
                m_View.m_Accessor.End();
            }
        }

        private void AddProgressFile_Step1(DataRow File)
        {
            // Reads the source parameter again at callback time. If it is null there, the new
            // FS_FILE row stays without a link.
            string Source = m_View.m_Accessor.FormatParam("Par(SourceId)");
            if (Source == null)
                return;

            m_Accessor1.Begin();
            m_Accessor1.Insert("SW_PROGRESS_FILE", Source, new DbColFill("FileId", File["Id"]));
            m_Accessor1.End();
        }

        #endregion
    }
}
