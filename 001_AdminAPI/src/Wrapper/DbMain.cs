/*
 * Keeps one process-wide copy of the database that a desktop client edits. It talks to a remote
 * database only through DbExternal's static request calls and result fields. In online mode it
 * keeps a live DataSet whose tables are filled on demand through per-table command queues. In
 * offline modes it keeps a local XML file holding a stored snapshot, a changes DataSet and sync
 * markers, and it rebuilds the working DataSet from them. ProcessEvent is the single dispatcher:
 * DbExternal fills m_Event, m_UserRef, m_Ref, m_Tran, m_Bytes and m_Error, and m_State picks the
 * handler. The handlers cover the connect handshake and the backup, restore, get and put state
 * machines. PrepareStorageDirectory must set m_StoredFilename before LoadDb, SaveDb or
 * SaveTranToDb touch the file.
 */
using System;
using System.IO;
using System.Data;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonUtils;

namespace Wrapper
{
    /// <summary>
    /// All members are static, so the connection state, datasets, sync cursors and notification
    /// queues below form one shared instance that every handler reads and writes in turn.
    /// </summary>
    public static class DbMain
    {
        private const int SAVE_STEPS = 4;
        /// <summary>
        /// Progress total used when an existing file is loaded; on the success path LoadDb calls
        /// AddProgress seven times, once per step, which matches this value.
        /// </summary>
        private const int LOAD_STEPS = 7;
         

        /// <summary>
        /// Current step of the connect handshake or of a sync state machine; ProcessEvent chooses
        /// its handler from this value, and Stop resets it to NotConnected.
        /// </summary>
        public static DbState m_State;
        /// <summary>
        /// Online save in flight, or null; Save refuses to start a second one while it is set, and
        /// Connected command replies tagged -1 are forwarded to it.
        /// </summary>
        public static DbSave m_Save; 
        /// <summary>
        /// When false, Save returns false at once, CheckSaved reports nothing to save, and
        /// SchemeLoaded neither offers nor runs the Changes and Restore syncs, which write to the
        /// remote side.
        /// </summary>
        public static bool m_SaveEnabled;
        /// <summary>
        /// Folder for cached scheme files named after the 16-byte scheme hash; it always ends with
        /// a directory separator, so a file name can simply be appended to it.
        /// </summary>
        public static string m_CacheDir;
        /// <summary>
        /// Reference returned by GetDbInfo; GettingInfo ignores command replies whose m_Ref differs
        /// from it.
        /// </summary>
        public static int m_InfoRef;
        /// <summary>
        /// Cache path for the scheme of the current connection; it stays non-null only after a
        /// cache miss in GettingInfo, so GettingScheme knows where to write the fetched scheme.
        /// </summary>
        public static string m_HashName;

        /// <summary>
        /// Runs once before first use: it builds the cache folder path under the common application
        /// data folder and creates the folder when missing; an exception here surfaces as a
        /// TypeInitializationException on first access.
        /// </summary>
        static DbMain()
        {
            m_CacheDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData ),
                AppConsts.CacheDir) + Path.DirectorySeparatorChar;

            if (Directory.Exists(m_CacheDir) == false)
                Directory.CreateDirectory(m_CacheDir);

            // -1 means no put transaction is pending; ChangesStart asks the server about a
            // transaction only when this differs from -1.
            m_StoredTransaction = -1;
            m_OnlineClearing = false;
        }

        /// <summary>
        /// Resolves the storage folder of the active profile and points m_StoredFilename at the
        /// database file inside it. When ask_to_create is true a missing folder is created with no
        /// prompt; when false the user gets a Yes/No box and No returns false. A failed create
        /// shows an error and returns false. Either way m_StoredFilename is left unchanged on
        /// failure.
        /// </summary>
        public static bool PrepareStorageDirectory(bool ask_to_create)
        {
            string path;


            path = Path.GetFullPath(WrapperMain.m_ActPbx.m_Storage);
            if (Directory.Exists(path) == false)
            {
                string text;

                // If the localized text is not a valid format string, String.Format throws and the
                // raw text is shown instead; the same fallback pattern recurs for every formatted
                // message below.
                try
                { text = String.Format(National.GetText("WRAPPER_NO_FOLDER"), path); }
                catch
                { text = National.GetText("WRAPPER_NO_FOLDER"); }
                // The short-circuit means the message box appears only when ask_to_create is
                // false.
                if ((ask_to_create == true) ||
                    (MessageBox.Show(text, National.GetText("COMMON_APP_NAME"),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
                {
                    try
                    { Directory.CreateDirectory(path); }
                    catch
                    {
                        MessageBox.Show(National.GetText("WRAPPER_FOLDER_CREATION_FAILED"),
                                        National.GetText("COMMON_APP_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }
                else
                    return false;
            }
            // Only reached once the folder exists; LoadDb, SaveDb and SaveTranToDb all read and
            // write this path.
            m_StoredFilename = Path.Combine(path, AppConsts.DbFileName);
            return true;
        }


        #region Low Level User Interface
        /// <summary>
        /// Resets everything, then in offline mode prepares the folder and loads the local file, or
        /// creates one when there is none. In online mode it only resets and waits for Connect.
        /// Offline mode without a profile or connection throws. If the user refuses the folder, it
        /// returns quietly with m_State at NotConnected and no data loaded.
        /// </summary>
        public static void Start()
        {
            Stop();
            if (WrapperMain.m_ActOnline == false)
            {
                if ((WrapperMain.m_ActPbx == null) || (WrapperMain.m_ActCon == null))
                    throw new SystemException("Offline mode must have parameteres set!");

                if (PrepareStorageDirectory(false) == false)
                    return;

                // DbReady picks Offline mode here because Stop just reset m_State to NotConnected
                // and the online flag is false.
                if (LoadDb(null) == true)
                    DbReady(false);
            }
        }

        /// <summary>
        /// Drops every dataset and scheme reference without saving and clears all queued sync
        /// notifications, including the group still being collected; anything not yet written by
        /// SaveDb is lost.
        /// </summary>
        public static void Stop()
        {
            m_State = DbState.NotConnected;
            m_Save  = null;
            m_ActDb         = null;
            m_ActScheme     = null;
            m_StoredDb      = null;
            m_StoredChanges = null;
            m_StoredScheme  = null;
            m_StoredTransaction = -1;
            SyncClearNotify(true);
        }

        /// <summary>
        /// Starts the handshake only from NotConnected. It clears the cached hash path and queued
        /// notifications, requests the secure key under tag -3, and moves to SecureKey so the reply
        /// reaches GettingSecureKey. In any other state the call only drops m_Save.
        /// </summary>
        public static void Connect()
        {
            m_Save = null;
            if (m_State == DbState.NotConnected)
            {
                m_HashName = null;
                SyncClearNotify(true);
                DbExternal.SecGetActKey(-3);
                m_State = DbState.SecureKey;
            }
        }

        /// <summary>
        /// Ends the link according to the mode. Online discards the live dataset and returns to
        /// login. The offline modes keep local data usable: a half-finished sync is abandoned by
        /// reloading the file, and a clean connection is folded back into the file. Modal forms are
        /// closed first in every mode.
        /// </summary>
        public static void Disconnect()
        {
            DbModalForm.CloseAll();
            if (WrapperMain.Mode == DbMode.Online)
            {
                if (m_State != DbState.NotConnected)
                {
                    if (m_ActDb != null)
                    {
                        // m_OnlineClearing is true only while this loop empties the tables; it is
                        // public, so other code can test it during these removals.
                        m_OnlineClearing = true;
                        foreach (DataTable tab in m_ActDb.Tables)
                            tab.Clear();
                        m_ActDb.Clear();
                        m_ActDb = null;
                        m_OnlineClearing = false;
                    }
                    m_Save = null;
                    m_State = DbState.NotConnected;
                    WrapperMain.SetMode(DbMode.Login);
                }
            }
            else if ((WrapperMain.Mode == DbMode.OfflineConnected) ||
                     (WrapperMain.Mode == DbMode.Offline))
            {
                // The default branch covers the backup, restore, get and put states. The
                // unfinished sync is abandoned by reloading the file; if that fails the mode drops
                // to login and the connecting dialog is cancelled.
                switch (m_State)
                {
                    default:
                        m_State = DbState.NotConnected;
                        if (RestoreDb() == false)
                        {
                            WrapperMain.SetMode(DbMode.Login);
                            if (WrapperMain.m_Connecting.Visible == true)
                                WrapperMain.m_Connecting.DialogResult = DialogResult.Cancel;
                        }
                        else
                            WrapperMain.SetMode(DbMode.Offline);
                        break;

                    // No synchronized data exists yet before the scheme has been handled, so only
                    // the state changes.
                    case DbState.NotConnected:
                    case DbState.Info:
                    case DbState.SecureKey:
                    case DbState.Scheme:
                        m_State = DbState.NotConnected;
                        break;

                    // A clean offline disconnect. Pending edits move into the changes set,
                    // notifications queued for the following log numbers are applied to the stored
                    // copy, and the file is written. The working dataset is then rebuilt from the
                    // stored data and changes replayed on top.
                    case DbState.Connected:
                        WrapperMain.ShowProgress("WRAPPER_DISCONNECTING", null, 9);

                        StoreChanges();
                        WrapperMain.AddProgress(1);
                        SyncApplyNotify(false);
                        SyncClearNotify(true);
                        WrapperMain.AddProgress(1);

                        SaveDb(false);
                        // m_State must be NotConnected before CreateActDb; while Connected it
                        // would build an ActConnected dataset from the current scheme instead of
                        // adopting the stored scheme.
                        m_State = DbState.NotConnected;
                        
                        CreateActDb(false, ref m_ActDb, ref m_ActScheme, m_StoredDb, m_StoredScheme);
                        WrapperMain.AddProgress(1);
                        
                        ApplyChanges(m_ActDb, m_StoredChanges);
                        WrapperMain.AddProgress(1);

                        WrapperMain.SetMode(DbMode.Offline);
                        WrapperMain.AddProgress(1);
                        WrapperMain.HideProgress();
                        break;
                }
                // The viewer list is refreshed on every offline path, because the working dataset
                // may have been replaced.
                m_Save = null;
                if (WrapperMain.DbViewer != null)
                    WrapperMain.DbViewer.InitListBox();
            }
        }

        /// <summary>
        /// Waits for the reply tagged -3 from Connect; any other event is ignored and the state
        /// stays SecureKey. On the reply it requests database info and keeps its reference for
        /// matching the next step.
        /// </summary>
        private static void GettingSecureKey()
        {
            if ((DbExternal.m_Event != EDbEvent.Command) ||
                (DbExternal.m_UserRef != -3))
                return;

            m_InfoRef = DbExternal.GetDbInfo(0);
            m_State = DbState.Info;
        }

        /// <summary>
        /// Handles the info reply. It needs exactly one 16-byte block, otherwise the event is
        /// ignored and the state stays Info. It records the server guid and last log number, then
        /// tries the cached scheme file named after that block, and falls back to reading the
        /// scheme remotely.
        /// </summary>
        private static void GettingInfo()
        {
            if ((DbExternal.m_Event != EDbEvent.Command) ||
                (m_InfoRef != DbExternal.m_Ref))
                return;

            if ((DbExternal.m_Bytes == null) ||
                (DbExternal.m_Bytes.Count != 1) ||
                (DbExternal.m_Bytes[0].Length != 16))
                return;

            m_ActGuid   = DbExternal.m_Guid;
            m_ActLogNr  = DbExternal.m_LastLogNr;

            if (m_CacheDir != null)
            {
                int j;
                System.Text.StringBuilder path = new System.Text.StringBuilder(m_CacheDir);

                // Each byte becomes two uppercase hex digits, so 16 bytes give a 32-character file
                // name; for example a byte of 10 is written as 0A.
                for (j = 0; j < 16; j++)
                    path.AppendFormat("{0:X2}", DbExternal.m_Bytes[0][j]);
                path.Append(".xml");
                m_HashName = path.ToString();
                // Any failure reading or parsing the cached file counts as a miss, including a
                // missing file. m_HashName is kept so GettingScheme can write the fetched scheme
                // to that path.
                try
                {
                    m_ActScheme = DbScheme.CreateFromXML(m_HashName);
                }
                catch
                {
                    m_State = DbState.Scheme;
                    DbExternal.ReadRemoteScheme();
                    return;
                }
                // Cleared on a cache hit, so the cache file is not rewritten later.
                m_HashName = null;
                SchemeLoaded();
            }
            else
            {
                // With no cache folder the scheme is read remotely and not saved afterwards.
                m_HashName = null;
                m_State = DbState.Scheme;
                DbExternal.ReadRemoteScheme();
            }
        }

        /// <summary>
        /// Builds the scheme from what the remote read left in DbExternal. An error reported there,
        /// or a DbExc thrown while building, resets all state through Stop and is reported as
        /// fatal.
        /// </summary>
        private static void GettingScheme()
        {
            if (DbExternal.m_Error != null)
            {
                Stop();
                WrapperMain.FatalDbError(DbExternal.m_Error);
                return;
            }
            try
            { m_ActScheme = DbScheme.CreateFromWrapper(); }
            catch (DbExc e)
            {
                Stop();
                WrapperMain.FatalDbError(e.Message);
                return;
            }

            // Cache write failures are ignored: the scheme is already in memory, and without the
            // cache file the next connect simply reads it remotely again.
            try
            {
                if (m_HashName != null)
                    m_ActScheme.SaveToXML(m_HashName);
            }
            catch { }
            m_HashName = null;
            SchemeLoaded();
        }

        /// <summary>
        /// Runs once the scheme is known. Online, it creates empty tables and becomes Connected.
        /// Offline, it compares stored and server state and picks a default sync type. The chooser
        /// dialog appears when auto sync is off, no default was found or saving is disabled. The
        /// chosen sync then starts, and its state machine takes over from ProcessEvent.
        /// </summary>
        private static void SchemeLoaded()
        {
            try
            {
                if (WrapperMain.Mode == DbMode.Offline)
                {
                    DbSyncType  sync_type           =   DbSyncType.Canceled;
                    DbChooseSyncType win            = null;
                    string      sync_win_text       = "";
                    bool        sync_win_changes    = true;
                    bool        sync_win_backup     = true;

                    // An incompatible scheme turns off both Changes and Restore, leaving only
                    // Backup, which rebuilds local data from the server, or cancel.
                    DbSchemeDiff compat = CompareSchemes(m_StoredScheme, m_ActScheme);

                    if (compat != DbSchemeDiff.Same)
                    {
                        sync_win_text       = "WRAPPER_CHOOSE_SYNC_INCOMAPTIBLE";
                        sync_win_backup     = false;
                        sync_win_changes    = false;
                    }
                    else
                    {
                        sync_win_text = "WRAPPER_CHOOSE_SYNC_NORMAL";
                        // False means the local SEC_LOGINS table exists but has no live row;
                        // pushing local data is then disabled and only Backup remains.
                        if (CanBeSaved() == false)
                        {
                            sync_win_backup     = false;
                            sync_win_changes    = false;
                            sync_win_text       = "WRAPPER_CHOOSE_SYNC_LOGINS_NOT_EMPTY";
                        }
                        else if (m_StoredLogNr == -1)
                        {
                            bool empty_act = true;

                            sync_win_changes = false;
                            foreach (DataTable tab in m_ActDb.Tables)
                                if (tab.Rows.Count > 0)
                                {
                                    empty_act = false;
                                    break;
                                }
                            if (empty_act == true)
                                sync_type = DbSyncType.Backup;
                            else
                                sync_win_text = "WRAPPER_CHOOSE_SYNC_NOT_EMTPY";
                        }
                        else
                        {
                            // The same server guid means the log numbers are comparable, so
                            // Changes can fetch remote edits since m_StoredLogNr and send local
                            // ones. A different guid hides Changes and leaves no default.
                            if (m_ActGuid == m_StoredGuid)
                                sync_type = DbSyncType.Changes;
                            else
                            {
                                sync_type       = DbSyncType.Canceled;
                                sync_win_changes = false;
                                sync_win_text   = "WRAPPER_CHOOSE_SYNC_NOT_EQUAL";
                            }
                        }
                    }

                    // The dialog is skipped only when auto sync is on, a default was found and
                    // saving is enabled. Example: auto sync on and an empty, never-synced file
                    // start Backup with no prompt.
                    if ((WrapperMain.m_ActPbx.m_AutoSync == false) || (sync_type == DbSyncType.Canceled) || (m_SaveEnabled == false))
                    {
                        win             = new DbChooseSyncType();
                        if ((sync_win_changes == true ) && (m_SaveEnabled == true))
                            win.m_Changes   = DbChooseSyncTypeChanges.Changes;
                        else
                            win.m_Changes   = DbChooseSyncTypeChanges.None;
                        // m_IsRestore enables the Restore choice; it is off for incompatible
                        // schemes and for an empty login table.
                        win.m_IsRestore = sync_win_backup && m_SaveEnabled;
                        win.m_Text      = sync_win_text;
                        if (win.ShowDialog(WrapperMain.MainForm) == DialogResult.Cancel)
                            sync_type = DbSyncType.Canceled;
                        else
                            sync_type = win.m_SyncType;
                    }

                    switch (sync_type)
                    {
                        // Changes and Restore write to the server and are skipped when saving is
                        // disabled; Backup only reads from the server and always runs.
                        case DbSyncType.Changes:
                            if (m_SaveEnabled == false)
                                break;
                            ChangesStart(false);
                            break;

                        case DbSyncType.Restore:
                            if (m_SaveEnabled == false)
                                break;
                            RestoreStart(false);
                            break;

                        case DbSyncType.Backup:
                            BackupStart(false);
                            break;

                        // Cancel stops communication and returns to NotConnected; the offline data
                        // loaded earlier stays in memory.
                        case DbSyncType.Canceled:
                            WrapperMain.CancelCommunication();
                            m_State = DbState.NotConnected;
                            break;
                    }
                }
                else
                {
                    // Online mode has no local file: tables start empty and are filled on demand
                    // through ProcessCommand.
                    m_ActDb = m_ActScheme.CreateDataSet(DbDataSetType.Online);
                    m_State = DbState.Connected;
                    DbReady(false);
                }
            }
            catch (DbExc e)
            {
                Stop();
                WrapperMain.FatalDbError(e.Message);
                return;
            }
        }

        /// <summary>
        /// Closes the connecting dialog with OK unless error is true, refreshes the viewer, and
        /// sets the UI mode: Online when the online flag is set, OfflineConnected when m_State is
        /// Connected, else Offline. With error true the dialog's result is left untouched.
        /// </summary>
        public static void DbReady(bool error)
        {
            if ((WrapperMain.m_Connecting.Visible == true) &&
                (error != true))
                WrapperMain.m_Connecting.DialogResult = DialogResult.OK;
            if (WrapperMain.DbViewer != null)
                WrapperMain.DbViewer.InitListBox();
            if (WrapperMain.m_ActOnline)
                WrapperMain.SetMode(DbMode.Online);
            else if (m_State == DbState.Connected)
                WrapperMain.SetMode(DbMode.OfflineConnected);
            else
                WrapperMain.SetMode(DbMode.Offline);
        }

        /// <summary>
        /// Single entry point for every DbExternal event; all inputs come from DbExternal's static
        /// fields. Sync notifications and commits are checked first, so they are recorded whatever
        /// the sync state, though SyncNotifyInd still drops them while NotConnected.
        /// </summary>
        public static void ProcessEvent()
        {
            if ((DbExternal.m_Event == EDbEvent.SyncNotifyInsert) ||
                (DbExternal.m_Event == EDbEvent.SyncNotifyDelete) ||
                (DbExternal.m_Event == EDbEvent.SyncNotifyUpdate))
            {
                SyncNotifyInd();
                return;
            }

            if (DbExternal.m_Event == EDbEvent.SyncCommit)
            {
                SyncCommitInd();
                return;
            }

            // Everything else is routed by m_State; states not listed, such as NotConnected,
            // ignore the event.
            switch (m_State)
            {
                case DbState.SecureKey:
                    GettingSecureKey();
                    break;

                case DbState.Info:
                    GettingInfo();
                    break;

                case DbState.Scheme:
                    GettingScheme();
                    break;

                case DbState.BackupBegin:
                case DbState.BackupInd:
                case DbState.BackupEnd:
                    BackupEvent();
                    break;

                case DbState.RestoreBegin:
                case DbState.RestoreReq:
                case DbState.RestoreCommit:
                case DbState.RestoreInd:
                case DbState.RestoreEnd:
                    RestoreEvent();
                    break;

                case DbState.GetTranState:
                case DbState.GetBegin:
                case DbState.GetInd:
                case DbState.GetEnd:
                    GetEvent();
                    break;

                case DbState.PutBegin:
                case DbState.PutReq:
                case DbState.PutNul:
                case DbState.PutLockTran:
                case DbState.PutCommit:
                case DbState.PutEnd:
                    PutEvent();
                    break;

                // While Connected, notify events update loaded tables and command replies are
                // routed by their user ref.
                case DbState.Connected:
                    switch (DbExternal.m_Event)
                    {
                        case EDbEvent.NotifyInsert:
                        case EDbEvent.NotifyDelete:
                        case EDbEvent.NotifyUpdate:
                            NotifyRecieved();
                            break;

                        case EDbEvent.Command:
                            switch (DbExternal.m_UserRef)
                            {
                                // -12 and -14 are the begin tags of the get and put syncs; a begin
                                // reply arriving while Connected belongs to no running sync here,
                                // so its transaction is closed with SyncEnd under -13.
                                case -14:
                                case -12:
                                    DbExternal.SyncEnd(-13, DbExternal.m_Tran);
                                    break;

                                // -13 is also the tag used for SyncEnd; ProcessCommandEvent drops
                                // it because negative user refs fail its range check.
                                case -13:
                                    ProcessCommandEvent();
                                    break;

                                default:
                                    // Non-negative user refs are table indexes in m_ActDb; -1
                                    // belongs to the pending online save and is ignored when there
                                    // is none.
                                    if (DbExternal.m_UserRef == -1)
                                    {
                                        if (m_Save != null)
                                            m_Save.ProcessEvent();
                                    }
                                    else
                                        ProcessCommandEvent();
                                    break;
                            }
                            break;
                    }
                    break;
            }
        }
        #endregion

        #region Control Interface
        
        /// <summary>
        /// Returns null for an unknown name instead of throwing; the cast throws
        /// InvalidCastException if the found table is not a DbDataTable.
        /// </summary>
        public static DbDataTable FindTable(DataSet data_set, string table)
        {
            int ind_tab = data_set.Tables.IndexOf(table);

            if (ind_tab < 0)
                return null;

            return (DbDataTable)data_set.Tables[ind_tab];
        }

        /// <summary>
        /// Returns the working dataset whatever the mode; it is null after Stop and before anything
        /// is loaded.
        /// </summary>
        public static DataSet GetDataSet()
        {
            return m_ActDb;
        }

        /// <summary>
        /// Online, Act and ActConnected all resolve to the same working dataset; any type not
        /// listed returns null.
        /// </summary>
        public static DataSet GetDataSet(DbDataSetType type)
        {
            switch (type)
            {
                case DbDataSetType.Online:
                case DbDataSetType.Act:
                case DbDataSetType.ActConnected:
                    return m_ActDb;
                case DbDataSetType.Changes:
                    return m_StoredChanges;

                case DbDataSetType.Stored:
                    return m_StoredDb;

                default:
                    return null;
            }
        }
        #endregion

        #region DB Control Processing
        /// <summary>
        /// Fills row from one binary record using the table's column types in order. With no map
        /// every type reads its part of the record. With a map only the listed type indexes are
        /// read, in map order, and out-of-range indexes are skipped. A record shorter than expected
        /// leaves the remaining types at their defaults instead of failing.
        /// </summary>
        public static void Deserialize(DataRow row, byte[] mem, int[] map)
        {
            DbDataTable      tab = (DbDataTable)row.Table;
            MemoryStream    mem_stream;
            BinaryReader    bin;


            mem_stream = new MemoryStream(mem, false);
            bin = new BinaryReader(mem_stream);
            if (map == null)
            {
                foreach (DbBasicType type in tab.m_Types)
                {
                    // Once the stream runs out, every following type also hits end of stream, so a
                    // truncated record fills the whole tail with defaults.
                    try
                    { type.Deserialize(bin, row, 0, false); }
                    catch (EndOfStreamException)
                    { type.SetDefault(row); }
                }
            }
            else
            {
                foreach (int i in map)
                {
                    if ((i >= 0) && (i < tab.m_Types.Count))
                    {
                        try
                        { tab.m_Types[i].Deserialize(bin, row, 0, true); }
                        catch (EndOfStreamException)
                        { tab.m_Types[i].SetDefault(row); }
                    }
                }
            }
            // When the table keeps an m_TcOrigIndex column, it is set equal to the freshly read
            // m_TcIndex value, so both start out matching the record.
            if (tab.m_TcOrigIndex != -1)
                row[tab.m_TcOrigIndex] = row[tab.m_TcIndex];
            mem_stream.Dispose();
        }

        /// <summary>
        /// Writes a row in the binary record layout. Without a map the buffer is first sized to
        /// RecordSize, so the result is at least one full record even if the types write fewer
        /// bytes. With a map only the listed types are written, back to back, giving a packed
        /// partial record for updates.
        /// </summary>
        public static byte[] Serialize(DataRow row, int[] map)
        {
            DbDataTable       tab        = (DbDataTable)row.Table;
            MemoryStream     mem_stream = new MemoryStream(tab.m_DbTable.RecordSize);
            BinaryWriter    bin        = new BinaryWriter(mem_stream);

            if (map == null)
            {
                // SetLength zero-fills up to the record size, and writing starts at position 0 and
                // overwrites from there.
                mem_stream.SetLength(tab.m_DbTable.RecordSize);
                foreach (DbBasicType type in tab.m_Types)
                {
                    type.Serialize(bin, row, 0, false);
                }
            }
            else
            {
                foreach (int i in map)
                {
                    if ((i >= 0) && (i < tab.m_Types.Count))
                    {
                        tab.m_Types[i].Serialize(bin, row, 0, true);
                    }
                }
            }
            return mem_stream.ToArray();
        }

        /// <summary>
        /// Returns null while no scheme is loaded, before connect or after Stop, instead of
        /// throwing.
        /// </summary>
        public static DbEnum GetEnumByName(string name)
        { 
            if( m_ActScheme != null )
                return m_ActScheme.GetEnumByName(name); 
            return null;
        }

        /// <summary>
        /// Same null rule as GetEnumByName.
        /// </summary>
        public static DbBitField GetBitFieldByName(string name)
        {
            if( m_ActScheme != null )
                return m_ActScheme.GetBitFieldByName(name);
            return null;
        }

        /// <summary>
        /// Replaces the list contents with one wrapped item per value of the named enum. An empty
        /// name or a null list throws through DbExc.Throw. An unknown enum, or one with no item
        /// list, returns before Clear, so the list keeps its old contents.
        /// </summary>
        public static void FillControlByEnum(string name, bool localizable, string localized_prefix, System.Collections.IList list)
        {
            List<DbEnumItem> dbitems;
            DbEnum dbenum;

            if (String.IsNullOrEmpty(name) == true)
                DbExc.Throw("EnumName cannot be null or empty");

            if (list == null)
                DbExc.Throw("List name cannot be null.");

            dbenum = GetEnumByName(name);
            if (dbenum == null)
                return;

            dbitems = dbenum.GetItems();
            if( dbitems == null )
                return;

            list.Clear();

            foreach (DbEnumItem item in dbitems)
                list.Add(new DbListEnumItem(item, localizable, localized_prefix));
        }

        #endregion

        #region DB Save
        /// <summary>
        /// Working dataset edited by the UI. Online it starts empty; offline CreateActDb rebuilds
        /// it from the stored data with the changes replayed; StoreChanges folds its edits away and
        /// accepts it.
        /// </summary>
        public static DataSet       m_ActDb;
        /// <summary>
        /// Scheme of m_ActDb; outside the Connected state CreateActDb replaces it with the stored
        /// scheme.
        /// </summary>
        public static DbScheme      m_ActScheme;
        /// <summary>
        /// Server guid and last log number from GettingInfo; SchemeLoaded compares the guid with
        /// m_StoredGuid to decide whether Changes can run.
        /// </summary>
        public static Guid          m_ActGuid;
        public static int           m_ActLogNr;

        #endregion

        #region DB Load
        /// <summary>
        /// Full path of the local database file, set by PrepareStorageDirectory; SaveDb and
        /// SaveTranToDb write a .tmp file next to it first.
        /// </summary>
        public static string        m_StoredFilename;
        /// <summary>
        /// Last synchronized snapshot; each row carries the __page number the server assigned,
        /// which get sync uses to decide which rows to replace or drop.
        /// </summary>
        public static DataSet       m_StoredDb;
        /// <summary>
        /// Local edits not yet sent: at most one row per key, with __state 'i', 'u' or 'd'; update
        /// rows hold DBNull in columns that did not change.
        /// </summary>
        public static DataSet       m_StoredChanges;
        public static DbScheme      m_StoredScheme;
        /// <summary>
        /// Log number the snapshot is current to; -1 for a file never synchronized. SyncApplyNotify
        /// advances it one step per applied group.
        /// </summary>
        public static int           m_StoredLogNr;
        public static Guid          m_StoredGuid;
        /// <summary>
        /// Put transaction id written to the file before the commit and reset after it; a value
        /// other than -1 when a sync starts makes ChangesStart ask the server how that transaction
        /// ended.
        /// </summary>
        public static int           m_StoredTransaction;

        #endregion

        #region DB Save Locks
        /// <summary>
        /// True when there is no SEC_LOGINS table, or when it holds at least one row that is
        /// neither deleted nor detached; an empty or fully deleted login table gives false. m_ActDb
        /// must not be null.
        /// </summary>
        internal static bool CanBeSaved()
        {
            bool    res = true;
            int     i = m_ActDb.Tables.IndexOf("SEC_LOGINS");
            
            if( i >= 0 )
            {
                DataTable   table = m_ActDb.Tables[i];
                
                res = false;
                foreach( DataRow row in table.Rows )
                {
                    if( (row.RowState != DataRowState.Detached) && 
                        (row.RowState != DataRowState.Deleted) )
                    {
                        res = true;
                        break;
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Moves pending edits into the changes set, then writes the file. The result reflects only
        /// the file write, because StoreChanges reports problems by throwing.
        /// </summary>
        internal static bool StoreAndSave()
        {
            bool res;

            WrapperMain.ShowProgress("WRAPPER_SAVING_DB", null, 5);
            StoreChanges();
            WrapperMain.AddProgress(1);
            res = SaveDb(false);
            WrapperMain.HideProgress();
            return res;
        }
        #endregion DB Save Locks

        #region DB Save Processing
        /// <summary>
        /// Saving works by mode. Online, the edits go out through a DbSave, which may finish before
        /// its constructor returns. OfflineConnected stores locally and then runs a Changes sync
        /// inside the modal save form. Plain offline only stores the edits and writes the file.
        /// </summary>
        public static bool Save()
        {
            if (m_SaveEnabled == false)
                return false;
            if (WrapperMain.Mode == DbMode.Online)
            {
                if (m_Save != null)
                    return false;

                // The progress window is shown only if the save has not already finished during
                // construction.
                m_Save = new DbSave(new WrapperVoidDel(SaveDone), WrapperMain.m_Progress.progressBar);

                if (m_Save.Finished == false)
                    WrapperMain.ShowProgress("WRAPPER_SENDING_CHANGES", "COMMON_CANCEL", 1);

                // Stop, Connect or Disconnect can clear m_Save while the progress is up; that
                // counts as failure.
                if (m_Save == null)
                    return false;
                // A save still unfinished after the progress closes is reported as failure, and
                // m_Save is kept.
                if (m_Save.Finished == false)
                    return false;

                bool res = (m_Save.m_Error == null);
                m_Save = null;
                return res;
            }
            else if (WrapperMain.Mode == DbMode.OfflineConnected)
            {
                // Refuses before contacting the server when the login table would be left empty.
                if (CanBeSaved() == false)
                {
                    MessageBox.Show(National.GetText("WRAPPER_DB_NO_LOGINS"),
                                National.GetText("COMMON_APP_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
          
                // The timer delays the work by 10 ms so it runs from the message loop of the save
                // form opened by ShowDialog below. The tick then drives the sync, whose handlers
                // close the form.
                if (m_SaveTimer == null)
                {
                    m_SaveTimer = new Timer();
                    m_SaveTimer.Interval = 10;
                    m_SaveTimer.Tick += new EventHandler(m_SaveTimer_Tick);
                }
                m_OfflineSaveOk = false;
                m_SaveTimer.Enabled = true;

                WrapperMain.m_DbSaveForm.Enabled = true;
                WrapperMain.m_DbSaveForm.listBox1.Items.Clear();
                WrapperMain.m_DbSaveForm.listBox1.Items.Add(National.GetText("WRAPPER_SAVE_STARTED"));

                // Blocks until a sync or error path sets the save form's DialogResult.
                DialogResult res = WrapperMain.m_DbSaveForm.ShowDialog();
            
                // A transaction id still set means the put commit did not complete here. The
                // connection is dropped and the mode goes back to login. The id is also in the
                // file through SaveTranToDb, so the next Changes sync asks about it first.
                if (m_StoredTransaction != -1)
                {
                    WrapperMain.m_ActPbx = null;
                    WrapperMain.m_ActCon = null;
                    WrapperMain.StopCommunication();
                    WrapperMain.SetMode(DbMode.Login);
                }

                // Cancel aborts the running sync step through CancelChanges, which reloads the
                // file.
                if (res == DialogResult.Cancel)
                {
                    CancelChanges();
                    return false;
                }
                return m_OfflineSaveOk;
            }
            else
            {
                if (StoreAndSave() == false)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Reverts every uncommitted edit in the working dataset; edits already moved into
        /// m_StoredChanges by StoreChanges are not affected.
        /// </summary>
        public static void Undo()
        {
            if (m_ActDb != null)
                m_ActDb.RejectChanges();
        }

        /// <summary>
        /// Created on the first offline-connected save and reused afterwards; its handler disables
        /// it on the first tick, so it fires once per save.
        /// </summary>
        public static Timer m_SaveTimer = null; 
        /// <summary>
        /// Set false before the save form opens, and true only by the success paths of backup,
        /// restore and get sync when they run inside a save; Save returns it.
        /// </summary>
        private static bool                         m_OfflineSaveOk;

       

        /// <summary>
        /// Collects rows of Nul-storage tables, stores and writes locally, then starts a Changes
        /// sync in saving mode. A failed local write closes the form with Cancel, which makes Save
        /// call CancelChanges.
        /// </summary>
        private static void  m_SaveTimer_Tick( object sender, EventArgs e )
        {
            m_SaveTimer.Enabled = false;
            PutPrepareLinks();
            if (StoreAndSave() == false)
                WrapperMain.m_DbSaveForm.DialogResult = DialogResult.Cancel;
            else
                ChangesStart(true);
        }

        /// <summary>
        /// Callback from DbSave. On error the progress window becomes a message with an OK button;
        /// on success it closes with OK, and Save then reads the result.
        /// </summary>
        private static void SaveDone()
        {
            if (m_Save != null)
            {
                if (m_Save.m_Error != null)
                {
                    String er = National.GetText("WRAPPER_SENDING_CHANGES_FAILED") + "\n\n";
                    
                    switch( m_Save.m_Error)
                    {
                        // This server error text gets its own localized explanation; every other
                        // error is shown as received.
                        case "Command failed: DEFERRED_QUEUE_EXHAUSTED":
                            er += National.GetText("WRAPPER_EXHAUSTED");
                            break;
                        default:
                            er += m_Save.m_Error ;
                            break;
                    }
                   
                    WrapperMain.m_Progress.SetText(er, National.GetText("COMMON_OK"), false);
                    WrapperMain.m_Progress.pictureBox1.Visible = false;
                }
                else
                    WrapperMain.m_Progress.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Asks whether to save before leaving when there is unsaved work. It returns true to go on
        /// when there is nothing to save, the save succeeds or the user declines, and false when
        /// the user cancels or the save fails.
        /// </summary>
        public static bool CheckSaved()
        {
            if (m_SaveEnabled == false)
                return true;
            if (m_ActDb == null)
	            return true;
            if (WrapperMain.Mode == DbMode.Login)
                return true;

            bool changes = m_ActDb.HasChanges();
            // In OfflineConnected mode, edits already folded into m_StoredChanges but not yet
            // synchronized also count as unsaved.
            if (WrapperMain.Mode == DbMode.OfflineConnected)
                if ((changes == false) && (m_StoredChanges != null))
                    foreach (DataTable tab in m_StoredChanges.Tables)
                        if (tab.Rows.Count > 0)
                        {
                            changes = true;
                            break;
                        }
            if (changes)
            {
                DbSaveChanges   win = new DbSaveChanges();
                DialogResult    dr;

                dr = win.ShowDialog();
    
                if( dr == DialogResult.Yes )
                {
                    return Save();
                }
                else if (dr == DialogResult.No)
                    return true;
                else
                    return false;
            }
            return true;
        }

        #endregion

        #region DB Notify Processing

        /// <summary>
        /// Applies a server delete notice to a loaded table. Rows added locally are left alone.
        /// Unchanged and modified rows are removed outright, discarding local edits. Rows already
        /// deleted locally just have the delete committed. Records whose key is not loaded are
        /// skipped.
        /// </summary>
        private static void NotifyDelete(DbDataTable table, List<byte[]> list)
        {
            if (list == null)
                return;
            
            System.Data.DataRow row, row2;
            
            // One scratch row is reused for every record; it is never added to the table and only
            // serves as the lookup key.
            row = table.NewRow();
            foreach (byte[] mem in list)
            {
                Deserialize(row, mem, null);
                row2 = DbPrimaryKey.FindRow(row, true);
                if( row2 == null )
                    continue;
                switch (row2.RowState)
                {
                    case DataRowState.Added:
                    continue;

                    case DataRowState.Modified:
                    case DataRowState.Unchanged:
                        row2.Delete();
                        row2.AcceptChanges();
                    continue;

                    case DataRowState.Deleted:
                        row2.AcceptChanges();
                    continue;

                    case DataRowState.Detached:
                    continue;
                }
            }

        }

        /// <summary>
        /// In Some state notified rows carry __pp equal to m_PkCount, otherwise 0. ReplaceRows only
        /// lowers an existing row's __pp in Some state, and in Partial state writes only 0.
        /// </summary>
        private static void NotifyModify(DbDataTable table, List<byte[]> list)
        {
            if (table.m_LoadState == EDbLoadState.Some)
                ReplaceRows(table, list, table.m_PkCount, null);
            else
                ReplaceRows(table, list, 0, null);
        }

        /// <summary>
        /// Handles a server notice for one table. With no command running it is applied at once.
        /// Otherwise it is queued after earlier notices but ahead of the first queued read, so
        /// notices keep their order and are applied before later read results.
        /// </summary>
        private static void NotifyRecieved()
        {
            DbDataTable     table;
            DbCmd           cmd;

            table = m_ActScheme.GetTableById(DbExternal.m_Ref, m_ActDb);
            if (table == null)
                return;
            // Tables never loaded have no rows to update, so the notice is dropped.
            if (table.m_LoadState == EDbLoadState.None)
                return;
            if (table.m_Con == null)
            {
                if (DbExternal.m_Event == EDbEvent.NotifyDelete)
                    NotifyDelete(table, DbExternal.m_Bytes);
                else
                    NotifyModify(table, DbExternal.m_Bytes);
            }
            else
            {
                 int i = 0;

                foreach( DbCmd c in table.m_Cmds )
                {
                    if( (c.m_Type != DbCmdType.NotifyDelete) && 
                        (c.m_Type != DbCmdType.NotifyModify) )
                        break;
                    i++;
                }
                if (DbExternal.m_Event == EDbEvent.NotifyDelete)
                    cmd = new DbCmd( null, DbCmdType.NotifyDelete);
                else
                    cmd = new DbCmd( null, DbCmdType.NotifyModify );

                cmd.m_NotifyList = new List<byte[]>();
                if (DbExternal.m_Bytes != null)
                    foreach (byte[] data in DbExternal.m_Bytes)
                        cmd.m_NotifyList.Add(data);

                table.m_Cmds.Insert(i, cmd);
            }
        }
        #endregion

        #region DB Command Processing
        /// <summary>
        /// Starts one queued command on a table. Reads attach a DbCon and send a request, and
        /// table.m_Con stays set until the reply. When the data is already present, m_Con is
        /// cleared at once, which tells CommandDone the command finished locally. Notify commands
        /// are applied at once.
        /// </summary>
        public static void ProcessCommand(DbDataTable table, DbCmd cmd)
        {
            DbCon   con;

            switch (cmd.m_Type)
            {
                case DbCmdType.ReadRows:
                    con = new DbCon();
                    con.m_Cmd = cmd;
                    table.m_Con = con;

                    // What is sent depends on the load state. None subscribes first. Some checks
                    // the matching rows. Partial reloads only rows still marked __pp=1. All needs
                    // nothing.
                    switch (table.m_LoadState)
                    {
                        case EDbLoadState.None:
                            con.m_State = DbConState.SubscribeRows;
                            con.m_ActWrapRef = DbExternal.Subscribe(table.GetIndex(), table.GetDbId());
                            break;

                        case EDbLoadState.Some:
                            {
                                DataRow[] rows;
                                rows = table.Select(cmd.m_Pk.m_Select, "", 
                                    DataViewRowState.Unchanged | DataViewRowState.Added | DataViewRowState.Deleted | DataViewRowState.ModifiedCurrent);
                                // Only the first matching row is checked, and only if it has an
                                // original version; a row added locally has none, so the key is
                                // fetched in add mode. Example: a row at __pp 1 and a partial
                                // count of 2 gives 1 <= 2, so nothing is sent.
                                if ((rows.Length > 0) && (rows[0].HasVersion(DataRowVersion.Original)))
                                {
                                    int pp = (Byte)rows[0]["__pp", DataRowVersion.Original];
                                    if (pp <= cmd.m_Pk.m_PartialCount)
                                        table.m_Con = null;
                                    else
                                        Select(table, con, true);
                                }
                                else
                                    Select(table, con, false);
                            }
                            break;

                        case EDbLoadState.Partial:
                            DataRow[] rows2 = null;
                            // With no key filter, any row still marked __pp=1 forces a reload;
                            // with a filter only matching rows count.
                            if ((cmd.m_Pk.m_Select == null) || (cmd.m_Pk.m_Select.Length == 0))
                                rows2 = table.Select("__pp=1", "", DataViewRowState.Unchanged | DataViewRowState.Added | DataViewRowState.Deleted | DataViewRowState.ModifiedCurrent);
                            else
                                rows2 = table.Select(cmd.m_Pk.m_Select + " AND __pp=1", "", DataViewRowState.Unchanged | DataViewRowState.Added | DataViewRowState.Deleted | DataViewRowState.ModifiedCurrent);
                            if (rows2.Length == 0)
                                table.m_Con = null;
                            else
                            {
                                Select(table, con, true);
                                // Reset after Select has read the old count; the ReplaceRowsSome
                                // reply then writes __pp 0, marking the rows complete.
                                cmd.m_Pk.m_PartialCount = 0;
                            }
                            break;

                        case EDbLoadState.All:
                            table.m_Con = null;
                            break;
                    }

                    break;

                // Loads more columns described by the command's map. None subscribes, then selects
                // all with the map's column orders. Partial and Some check the map against the
                // columns already present and send a select only when some are missing. All is
                // already complete.
                case DbCmdType.ReadColumns:
                    con = new DbCon();
                    con.m_Cmd = cmd;
                    table.m_Con = con;

                    switch (table.m_LoadState)
                    {
                        case EDbLoadState.None:
                            con.m_State = DbConState.SubscribeColumns;
                            con.m_ActWrapRef = DbExternal.Subscribe(table.GetIndex(), table.GetDbId());
                            break;
                        case EDbLoadState.Partial:
                        case EDbLoadState.Some:
                            con.m_Cmd.m_Map.UpdateArrays( table );

                            if( con.m_Cmd.m_Map.m_NeedLoad )
                            {
                                con.m_ActWrapRef = DbExternal.SelectAll(table.GetIndex(), table.GetDbId(), con.m_Cmd.m_Map.m_Orders);
                                con.m_State = DbConState.ReplaceColumns;
                            }
                            else
                            {
                                table.m_Con = null;
                            }

                            break;
                        case EDbLoadState.All:
                            table.m_Con = null;
                            break;
                    }
                    break;

                case DbCmdType.NotifyModify:
                    NotifyModify(table, cmd.m_NotifyList);
                    break;
                case DbCmdType.NotifyDelete:
                    NotifyDelete(table, cmd.m_NotifyList);
                    break;

                // Asks the server for a key; the reply copies the first returned block into the
                // request.
                case DbCmdType.ReadPk:
                    con = new DbCon();
                    con.m_Cmd = cmd;
                    table.m_Con = con;
                    con.m_State = DbConState.ReadPk;
                    con.m_ActWrapRef = DbExternal.ReadPk(table.GetIndex(), table.GetDbId());
                    break;
            }
        }

        private static void CommandDone(DbDataTable table)
        {
            CommandDone(table, null);
        }

        /// <summary>
        /// Ends the running command and reports error to its request. It then starts queued
        /// commands in order until one needs a server round trip. Commands satisfied locally report
        /// success at once, so a chain of cached reads completes inside this call.
        /// </summary>
        private static void CommandDone(DbDataTable table, string error)
        {
            if (table.m_Con != null)
            {
                if (table.m_Con.m_Cmd.m_Request != null)
                    table.m_Con.m_Cmd.m_Request.CommandDone(error);
                table.m_Con = null;
            }

            while (table.m_Cmds.Count > 0)
            {
                DbCmd cmd = table.m_Cmds[0];
                table.m_Cmds.RemoveAt(0);
                // ProcessCommand leaves table.m_Con set only for commands waiting on the server;
                // notify commands never set it, so they are drained here too.
                ProcessCommand(table, cmd);
                if (table.m_Con == null)
                {
                    if (cmd.m_Request != null)
                        cmd.m_Request.CommandDone(null);
                }
                else
                    break;
            }
        }

        /// <summary>
        /// Routes a command reply to the table whose index is the user ref, and only if the table's
        /// active request matches m_Ref; stale or unrelated replies are dropped. An error ends the
        /// command. Otherwise the reply is applied according to the connection state, and either
        /// the next request is sent or the command finishes.
        /// </summary>
        private static void ProcessCommandEvent()
        {
            DbDataTable     table;
            DbCon con;
            DbCmd           cmd;

            // Only user refs from 0 to the table count minus one name a table; everything else,
            // including the negative sync tags, is ignored.
            if ((DbExternal.m_UserRef < 0) || (DbExternal.m_UserRef >= m_ActDb.Tables.Count))
                return;

            table = (DbDataTable)m_ActDb.Tables[DbExternal.m_UserRef];
            if (table.m_Con == null)
                return;

            con = table.m_Con;
            if (con.m_ActWrapRef != DbExternal.m_Ref)
                return;

            if (DbExternal.m_Error != null)
            {
                // NO_SUCH_KEY for a key lookup in Some state adds that key definition to
                // m_EmptyKeys; the dictionary is cleared whenever the table becomes All or
                // Partial.
                if ((DbExternal.m_Error == "NO_SUCH_KEY") &&
                    (table.m_LoadState == EDbLoadState.Some) &&
                    (table.m_Con != null) &&
                    (table.m_Con.m_Cmd != null) &&
                    (table.m_Con.m_Cmd.m_Pk != null))
                {
                    string empty_key = table.m_Con.m_Cmd.m_Pk.m_Def;

                    if (!table.m_EmptyKeys.ContainsKey(empty_key))
                        table.m_EmptyKeys.Add(empty_key, 0);
                }

                CommandDone(table, DbExternal.m_Error);
                return;
            }

            cmd = con.m_Cmd;
            switch (con.m_State)
            {
                // The subscribe reply only confirms the subscription, so the select is sent now.
                // The state becomes Some at once, so notices that arrive before the data are
                // queued instead of dropped as they are for None.
                case DbConState.SubscribeRows:
                    Select(table, con, false);
                    table.m_LoadState = EDbLoadState.Some;
                    break;

                case DbConState.SubscribeColumns:
                    con.m_ActWrapRef = DbExternal.SelectAll(table.GetIndex(), table.GetDbId(), con.m_Cmd.m_Map.m_Orders);
                    con.m_State = DbConState.AddColumns;
                    break;

                // A full add makes the table All and empties m_EmptyKeys; every row gets __pp 0.
                // cmd.m_Request is dereferenced here, so it must be set for this path.
                case DbConState.AddRowsAll:
                    cmd.m_Request.m_StartTime = DateTime.Now;
                    table.m_LoadState = EDbLoadState.All;
                    table.m_EmptyKeys.Clear();
                    AddRows(table, 0, null);
                    CommandDone(table);
                    break;

                // A key select in add mode. Rows get __pp from the key's partial count, and an
                // empty reply records the key as empty.
                case DbConState.AddRowsSome:
                    {
                        table.m_LoadState = EDbLoadState.Some;
                        if ((DbExternal.m_Bytes != null) && (DbExternal.m_Bytes.Count != 0))
                            AddRows(table, cmd.m_Pk.m_PartialCount, null);
                        else if ((table.m_Con != null) &&
                            (table.m_Con.m_Cmd != null) &&
                            (table.m_Con.m_Cmd.m_Pk != null))
                        {
                            string empty_key = table.m_Con.m_Cmd.m_Pk.m_Def;

                            if (!table.m_EmptyKeys.ContainsKey(empty_key))
                                table.m_EmptyKeys.Add(empty_key, 0);
                        }
                        CommandDone(table);
                        break;
                    }

                case DbConState.ReplaceRowsAll:
                    table.m_LoadState = EDbLoadState.All;
                    table.m_EmptyKeys.Clear();
                    ReplaceRows(table, DbExternal.m_Bytes, 0, null);
                    CommandDone(table);
                    break;

                // After a replacing key select, a Partial table becomes All once no row is left
                // marked __pp=1.
                case DbConState.ReplaceRowsSome:
                    ReplaceRows(table, DbExternal.m_Bytes, cmd.m_Pk.m_PartialCount, null);
                    if (table.m_LoadState == EDbLoadState.Partial)
                    {
                        DataRow[] rows;

                        rows = table.Select("__pp=1", "", DataViewRowState.Unchanged | DataViewRowState.Added | DataViewRowState.Deleted | DataViewRowState.ModifiedCurrent);
                        if (rows.Length == 0)
                        {
                            table.m_LoadState = EDbLoadState.All;
                            table.m_EmptyKeys.Clear();
                        }
                    }
                    CommandDone(table);
                    break;

                // First column load after a subscribe. The table becomes Partial, the map records
                // which columns are now present, and rows are added with __pp 1, since only the
                // mapped columns were read.
                case DbConState.AddColumns:
                        table.m_LoadState = EDbLoadState.Partial;
                        table.m_EmptyKeys.Clear();
                        cmd.m_Map.UpdatePresent(table);
                        AddRows(table, 1, cmd.m_Map.m_Ids);
                        CommandDone(table);
                    break;

                // Rows loaded by key in Some state hold every column, so SetPP marks them 0. The
                // merge then adds unseen rows with __pp 1 and leaves existing rows at 0. If none
                // is left at 1 the table becomes All. Example: 3 keyed rows plus 5 new ones leave
                // 5 rows at 1, so it stays Partial.
                case DbConState.ReplaceColumns:
                    {
                        DataRow[] rows;
                        bool some_present;

                        some_present = (table.m_LoadState == EDbLoadState.Some);
                        table.m_LoadState = EDbLoadState.Partial;
                        table.m_EmptyKeys.Clear();
                        cmd.m_Map.UpdatePresent(table);
                        if (table.m_LoadState == EDbLoadState.Partial)
                            if (some_present)
                                SetPP(table, 0);

                        ReplaceRows(table, DbExternal.m_Bytes, 1, cmd.m_Map.m_Ids);
                        if (table.m_LoadState == EDbLoadState.Partial)
                        {
                            rows = table.Select("__pp=1", "", DataViewRowState.Unchanged | DataViewRowState.Added | DataViewRowState.Deleted | DataViewRowState.ModifiedCurrent);
                            if (rows.Length == 0)
                            {
                                table.m_LoadState = EDbLoadState.All;
                                table.m_EmptyKeys.Clear();
                            }
                        }
                        CommandDone(table);
                        break;
                    }
                case DbConState.ReadPk:
                    if (cmd.m_Request != null)
                        if( ( DbExternal.m_Bytes != null ) && ( DbExternal.m_Bytes.Count > 0 ) )
                            cmd.m_Request.m_Pk = DbExternal.m_Bytes[0];
                    CommandDone(table);
                    break;
                // No request is sent in these states, so a reply needs no handling.
                case DbConState.NotifyDelete:
                case DbConState.NotifyModify:
                    break;
            }
        }

        /// <summary>
        /// Sends the select that matches the key's scope and picks the reply state. All selects the
        /// whole table, One a single key, and Some sends the key bytes with m_PartialCount. replace
        /// makes the reply merge into existing rows instead of adding plain rows.
        /// </summary>
        private static void Select(DbDataTable table, DbCon con, bool replace)
        {
            switch (con.m_Cmd.m_Pk.m_Affect)
            {
                case EDbPkAffect.All:
                    con.m_ActWrapRef = DbExternal.SelectAll(table.GetIndex(), table.GetDbId(), null);
                    con.m_State = replace ? DbConState.ReplaceRowsAll : DbConState.AddRowsAll;
                    break;

                case EDbPkAffect.One:
                    con.m_ActWrapRef = DbExternal.SelectKey(table.GetIndex(), table.GetDbId(), con.m_Cmd.m_Pk.m_Bin);
                    con.m_State = replace ? DbConState.ReplaceRowsSome : DbConState.AddRowsSome;
                    break;

                case EDbPkAffect.Some:
                    con.m_ActWrapRef = DbExternal.SelectKeys(table.GetIndex(), table.GetDbId(), con.m_Cmd.m_Pk.m_Bin, con.m_Cmd.m_Pk.m_PartialCount);
                    con.m_State = replace ? DbConState.ReplaceRowsSome : DbConState.AddRowsSome;
                    break;
            }
        }

        /// <summary>
        /// Appends each returned record as a new row with the given __pp. The table is not searched
        /// for existing keys, and AcceptChanges makes each row unchanged so it does not count as a
        /// local edit.
        /// </summary>
        private static void AddRows(DbDataTable table, int pp, int[] map)
        {
            if (DbExternal.m_Bytes != null)
            {
                DataRow row;
                // __pp is written before the row is added; ADO.NET enforces ReadOnly only on rows
                // already in a table, so this works while the column is locked.
                int i = table.Columns.IndexOf("__pp");
                foreach (byte[] data in DbExternal.m_Bytes)
                {
                    row = table.NewRow();
                    Deserialize(row, data, map);
                    row[i] = pp;
                    table.Rows.Add(row);
                    row.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Sets __pp on every row without creating pending edits. Unchanged rows are set and
        /// accepted. Added rows are set in place. Deleted rows are revived, set, accepted and
        /// deleted again, so the delete survives. Modified rows are copied, reverted, set and
        /// accepted, and the user's values are then reapplied as pending edits.
        /// </summary>
        private static void SetPP(DbDataTable table, int pp)
        {
            DataRow row2;
            int pp_ind;

            pp_ind = table.Columns.IndexOf("__pp");
            row2 = null;
            int j, i;
            int count = table.Columns.Count;

            // __pp is unlocked only for the span of this method and locked again at the end.
            table.Columns[pp_ind].ReadOnly = false;
            foreach (DataRow row in table.Rows)
            {
                switch (row.RowState)
                {
                    case DataRowState.Unchanged:
                        row[pp_ind] = pp;
                        row.AcceptChanges();
                        break;

                    case DataRowState.Added:
                        row[pp_ind] = pp;
                        break;

                    case DataRowState.Deleted:
                        row.RejectChanges();
                        row[pp_ind] = pp;
                        row.AcceptChanges();
                        row.Delete();
                        break;

                    // row2 is a scratch detached row, reused for every modified row, that holds
                    // the current values while the row is reverted.
                    case DataRowState.Modified:
                        if (row2 == null)
                            row2 = table.NewRow();
                        row2.BeginEdit();
                        for (i = 0; i < count; i++)
                            row2[i] = row[i];
                        row2[pp_ind] = pp;
                        row2.EndEdit();
                        row.RejectChanges();
                        row[pp_ind] = pp;
                        row.AcceptChanges();
                        row.BeginEdit();
                        for (j = 0; j < count; j++)
                            if (table.Columns[j].ReadOnly == false)
                                row[j] = row2[j];
                        row.EndEdit();
                        break;

                    case DataRowState.Detached:
                        break;
                }
            }
            table.Columns[pp_ind].ReadOnly = true;
        }

        /// <summary>
        /// Merges server records into a table without losing local edits. New keys are added
        /// unchanged. Unchanged and deleted rows take the server values as their new original, and
        /// deleted rows stay deleted. Modified rows take the server values except where the user
        /// changed a column. With a map only the listed types' columns are compared and copied.
        /// </summary>
        private static void ReplaceRows(DbDataTable table, List<byte[]> list, int pp, int[] map)
        {
            if (list == null)
                return;
            DataRow row, row2;
            DataRow row2_new = null;
            int pp_ind;
          
            row2 = null;
            pp_ind = table.Columns.IndexOf("__pp");
            int k, j, i;
            int count = table.Columns.Count;

            table.Columns[pp_ind].ReadOnly = false;
            row = table.NewRow();
            // The scratch row starts with the requested __pp. Once it is added to the table, a
            // fresh scratch row is made, since an added row cannot be reused as scratch.
            row[pp_ind] = pp;
            
            foreach (byte[] data in list)
            {
                Deserialize(row, data, map);
                row2 = DbPrimaryKey.FindRow(row, true);
                if (row2 == null)
                {
                    row[pp_ind] = pp;
                    table.Rows.Add(row);
                    row.AcceptChanges();
                    row = table.NewRow();
                    row[pp_ind] = pp;
                    continue;
                }
                switch (row2.RowState)
                {
                    case DataRowState.Unchanged:
                        row2.BeginEdit();
                        if (map == null)
                        {
                            for (i = 0; i < count; i++)
                                if (table.Columns[i].ReadOnly == false)
                                    if (row2[i].Equals(row[i]) == false)
                                        row2[i] = row[i];
                        }
                        else
                        {
                            foreach (int x in map)
                                if ((x >= 0) && (x < table.m_Types.Count) )
                                {
                                    DbBasicType type = table.m_Types[x];

                                    for (j = type.m_StartIndex; j < type.m_EndIndex; j++)
                                        if (table.Columns[j].ReadOnly == false)
                                            if (row2[j].Equals(row[j]) == false)
                                                row2[j] = row[j];
                                }
                        }

                        // In Some state __pp only goes down: a row at 2 gets pp 1 and becomes 1,
                        // but pp 3 leaves it at 2. In Partial state only 0 is written, marking the
                        // row complete.
                        if (table.m_LoadState == EDbLoadState.Some)
                        {
                            if (pp < (Byte)row2[pp_ind])
                                row2[pp_ind] = pp;
                        }
                        else if (table.m_LoadState == EDbLoadState.Partial)
                            if (pp == 0)
                                row2[pp_ind] = 0;
                        row2.EndEdit();

                        row2.AcceptChanges();
                        continue;

                    // For a locally added key the server row is added, accepted and at once marked
                    // deleted, and the local row is left as it was.
                    case DataRowState.Added:
                        row[pp_ind] = pp;
                        table.Rows.Add(row);
                        row.AcceptChanges();
                        row.Delete();
                        row = table.NewRow();
                        row[pp_ind] = pp;
                        break;

                    case DataRowState.Deleted:
                    {
                        // The delete is undone so the row can be edited; after the server values
                        // are accepted the row is deleted again, keeping the pending delete on top
                        // of the new original.
                        bool    was_deleted = (row2.RowState == DataRowState.Deleted);

                        if (was_deleted)
                            row2.RejectChanges();

                        row2.BeginEdit();
                        if (map == null)
                        {
                            for (j = 0; j < count; j++)
                                if (table.Columns[j].ReadOnly == false )
                                    if (row2[j].Equals(row[j]) == false)
                                        row2[j] = row[j];
                        }
                        else
                        {
                            foreach (int x in map)
                                if ((x >= 0) && (x < table.m_Types.Count))
                                {
                                    DbBasicType type = table.m_Types[x];

                                    for (j = type.m_StartIndex; j < type.m_EndIndex; j++)
                                        if (table.Columns[j].ReadOnly == false)
                                            if (row2[j].Equals(row[j]) == false)
                                                row2[j] = row[j];
                                }
                        }

                        if (table.m_LoadState == EDbLoadState.Some)
                        {
                            if (pp < (Byte)row2[pp_ind])
                                row2[pp_ind] = pp;
                        }
                        else if (table.m_LoadState == EDbLoadState.Partial)
                            if (pp == 0)
                                row2[pp_ind] = 0;

                        row2.EndEdit();

                        row2.AcceptChanges();

                        if (was_deleted)
                            row2.Delete();
                        continue;
                    }
                    // The user's current values go into row2_new; a column the user had not
                    // changed takes the server value there. The row is then reverted, updated to
                    // the server values, accepted, and row2_new is reapplied. Example: original
                    // A=1,B=2, user B=5, server A=3,B=4 gives original A=3,B=4 with B=5 pending.
                    case DataRowState.Modified:
                        if (row2_new == null)
                            row2_new = table.NewRow();
                        for (k = 0; k < count; k++)
                            row2_new[k] = row2[k];
                        row2.RejectChanges();
                        row2.BeginEdit();
                        if (map == null)
                        {
                            for (i = 0; i < count; i++)
                                if (table.Columns[i].ReadOnly == false)
                                {
                                   if (row2[i].Equals(row2_new[i]))
                                       row2_new[i] = row[i];
                                   if (row2[i].Equals(row[i]) == false)
                                       row2[i] = row[i];
                                }
                        }
                        else
                        {
                            foreach (int x in map)
                                if ((x >= 0) && (x < table.m_Types.Count))
                                {
                                    DbBasicType type = table.m_Types[x];

                                    for (i = type.m_StartIndex; i < type.m_EndIndex; i++)
                                        if (table.Columns[i].ReadOnly == false)
                                        {
                                            if (row2[i].Equals(row2_new[i]))
                                                row2_new[i] = row[i];
                                            if (row2[i].Equals(row[i]) == false)
                                                row2[i] = row[i];
                                        }
                                }
                        }

                        if (table.m_LoadState == EDbLoadState.Some)
                        {
                            if (pp < (Byte)row2[pp_ind])
                                row2[pp_ind] = pp;
                        }
                        else if (table.m_LoadState == EDbLoadState.Partial)
                            if (pp == 0)
                                row2[pp_ind] = 0;

                        // Carries the new __pp into row2_new, so the reapply loop does not restore
                        // the old value; __pp is writable during this method.
                        row2_new[pp_ind] = row2[pp_ind];
                        row2.EndEdit();

                        row2.AcceptChanges();
                        row2.BeginEdit();
                        for (j = 0; j < count; j++)
                            if (table.Columns[j].ReadOnly == false)
                                row2[j] = row2_new[j];
                        row2.EndEdit();

                    continue;
                    case DataRowState.Detached:
                        break;
                }
            }
            table.Columns[pp_ind].ReadOnly = true;
        }
        #endregion

        #region Save and Load DB file
        public static bool m_OnlineClearing;

        /// <summary>
        /// Writes the whole stored state to a .tmp file next to m_StoredFilename and only then
        /// replaces the real file, so an error while writing leaves the previous file as it was.
        /// Elements appear in this order: LogNr, Guid, Transaction, the serialized stored scheme,
        /// Data with stored rows per table, and Changes with pending edits per table. Errors are
        /// shown in a message box and return false.
        /// </summary>
        public static bool SaveDb( bool show_progress )
        {
            XmlWriter       w = null;
            DbDataTable   table;
            Stream          data_stream = null;
            string          error;
            IEnumerator     tabs;
            IEnumerator     tabs1;
            bool            res;

            error   = "";
            w       = null;
            res     = true;
            try
            {

                // AddProgress is called four times whether or not this method opened the progress,
                // so a progress opened by the caller also advances.
                if (show_progress)
                    WrapperMain.ShowProgress("WRAPPER_SAVING_DB", null, 4);

                XmlWriterSettings xml_settings = new XmlWriterSettings();
                xml_settings.Indent = true;

                data_stream = new FileStream(m_StoredFilename + ".tmp", FileMode.Create);
                w = XmlWriter.Create(data_stream, xml_settings);
                w.WriteStartElement("Database");
                w.WriteStartElement("LogNr");
                w.WriteValue( m_StoredLogNr );
                w.WriteEndElement();
                w.WriteStartElement("Guid");
                w.WriteValue( m_StoredGuid.ToString() );
                w.WriteEndElement();

                w.WriteStartElement("Transaction");
                w.WriteValue( m_StoredTransaction.ToString() );
                w.WriteEndElement();

                WrapperMain.AddProgress(1);

                w.WriteStartElement("Scheme");
                XmlSerializer   ser = new XmlSerializer(typeof(DbScheme));
                ser.Serialize(w, m_StoredScheme);

                w.WriteEndElement();

                WrapperMain.AddProgress(1);

                w.WriteStartElement("Data");
                tabs1 = m_StoredDb.Tables.GetEnumerator();
                using (tabs1 as IDisposable)
                {
                    while (tabs1.MoveNext())
                    {
                        table = (DbDataTable)tabs1.Current;
                        if ((table.Rows != null) && (table.Rows.Count > 0 ))
                        {
                            // Each stored row is one r element: its __page number, then each
                            // column type's text form, all comma separated; a table with two types
                            // gives a line such as 7,abc,12.
                            int ind_page = table.Columns.IndexOf("__page");
                            w.WriteStartElement(table.TableName);
                            foreach (DataRow row in table.Rows)
                            {
                                w.WriteStartElement("r");
                                w.WriteValue( (Int32)row[ind_page]);
                                foreach (DbBasicType type in table.m_Types)
                                {
                                    w.WriteString(",");
                                    w.WriteString(type.ToString(row));
                                }
                                w.WriteEndElement();
                            }
                            w.WriteEndElement();
                        }

                    }
                }
                w.WriteEndElement();

                WrapperMain.AddProgress(1);

                w.WriteStartElement("Changes");
                tabs = m_StoredChanges.Tables.GetEnumerator();
                {
                    using (tabs as IDisposable)
                    {
                        while (tabs.MoveNext())
                        {
                            table = (DbDataTable)tabs.Current;
                            if ((table.Rows != null) && (table.Rows.Count > 0 ))
                            {
                                // A change row starts with its state letter and, when the table
                                // has __tc, that value. A backslash marks a column with no value,
                                // as an update leaves for columns it did not touch; for example
                                // u,5,\,42.
                                int ind_state = table.Columns.IndexOf("__state");
                                int ind_tc = table.Columns.IndexOf("__tc");

                                w.WriteStartElement(table.TableName);
                                foreach (DataRow row in table.Rows)
                                {
                                    w.WriteStartElement("r");
                                    w.WriteString(row[ind_state].ToString());

                                    if (ind_tc != -1)
                                    {
                                        w.WriteString(",");
                                        w.WriteString(row[ind_tc].ToString());
                                    }
                                    foreach (DbBasicType type in table.m_Types)
                                    {
                                        w.WriteString(",");

                                        if ((type.m_StartIndex < 0) || (row[type.m_StartIndex].GetType() == typeof(DBNull)))
                                            w.WriteString("\\");
                                        else
                                            w.WriteString(type.ToString(row));
                                    }
                                    w.WriteEndElement();
                                }
                                w.WriteEndElement();
                            }

                        }
                    }
                }
                w.WriteEndElement();

                WrapperMain.AddProgress(1);

                w.WriteEndElement();
                w.Close();
                w = null;

                data_stream.Close();
                data_stream = null;

                // The delete-then-move is needed because File.Move does not overwrite an existing
                // target.
                File.Delete(m_StoredFilename);
                File.Move(m_StoredFilename + ".tmp", m_StoredFilename);

            }

            catch (Exception e)
            {
                res = false;
                error = e.Message;
            }
            finally
            {
                // Closing here covers the exception path; on success both references were already
                // closed and set to null.
                if (w != null)
                    w.Close();
                if (data_stream != null)
                    data_stream.Close();
            }
            if (show_progress)
                WrapperMain.HideProgress();
            if (res == false)
            {
                string text;

                try
                { text = String.Format(National.GetText("WRAPPER_CANNOT_SAVE_DB"), m_StoredFilename, error); }
                catch
                { text = National.GetText("WRAPPER_CANNOT_SAVE_DB"); }
                MessageBox.Show(text, National.GetText("COMMON_APP_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return res;
        }

        /// <summary>
        /// Rewrites only the Transaction element of the file on disk and leaves the rest as last
        /// saved. It returns false with no message when the file cannot be read or lacks the
        /// element.
        /// </summary>
        public static bool SaveTranToDb()
        {
            XmlNode     node;

            try
            {
                XmlDocument doc = new XmlDocument();

                // A null XmlResolver stops the document from fetching external resources such as
                // DTDs while it loads.
                doc.XmlResolver = null;
                doc.Load(m_StoredFilename);
                node = doc.SelectSingleNode("Database");
                if (node == null)
                    return false;
                node = node.SelectSingleNode("Transaction");
                if (node == null)
                    return false;

                node.InnerText = m_StoredTransaction.ToString();
                doc.Save(m_StoredFilename + ".tmp");
                File.Delete(m_StoredFilename);
                File.Move(m_StoredFilename + ".tmp", m_StoredFilename);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Loads the local file into the stored fields and rebuilds the working dataset, or creates
        /// a fresh database when there is no file. text sets the progress caption and changes
        /// behaviour. WRAPPER_RESTORING_DB applies queued notifications to the loaded snapshot.
        /// WRAPPER_LOGIN_IMPORTING uses another error text and offers no fresh database.
        /// </summary>
        public static bool LoadDb(string text)
        {
            XPathNavigator      nav;
            string              error;
            Stream              data_stream = null;
            XmlReader           r = null;
            XPathDocument       xdoc;
            bool                res;
            string              path;

            FileInfo file_info      = new FileInfo( m_StoredFilename );
            path                    = Path.GetFullPath(WrapperMain.m_ActPbx.m_Storage);
            error                   = "";

            if (file_info.Exists == true)
                WrapperMain.ShowProgress(text==null?"WRAPPER_LOADING_DB":text, null, LOAD_STEPS);
            else
            {
                WrapperMain.ShowProgress(text==null?"WRAPPER_CREATING_DB":text, null, 5);
                // CreateDb leaves the log number at -1, which SchemeLoaded later treats as never
                // synchronized; on failure it has already hidden the progress.
                if (CreateDb() == false)
                    return false;
                WrapperMain.AddProgress(1);
                SaveDb(false);
                WrapperMain.HideProgress();
                return true;
            }
            // With auto save on, a file older than m_AutoSavePeriod hours is copied to a name made
            // from its last write time as year-month-day hour-minute. Then every other .xml file,
            // except one named DB.XML in any case, that is at least m_AutoSaveDeletePeriod days
            // old is deleted; Days truncates, so a 47-hour-old file counts as 1 day.
            if (WrapperMain.m_ActPbx.m_AutoSave == true)
            {
                if ((DateTime.Now - file_info.LastWriteTime).TotalHours >= WrapperMain.m_ActPbx.m_AutoSavePeriod)
                {
                    DateTime dt = file_info.LastWriteTime;
                    string new_name;

                    new_name = Path.Combine(path, String.Format("{0:D4}-{1:D2}-{2:D2} {3:D2}-{4:D2}.xml",
                        dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute));
                    File.Copy(m_StoredFilename, new_name, true);
                }
                DirectoryInfo dir = new DirectoryInfo(path);
                FileInfo[] files = dir.GetFiles("*.xml");
                foreach (FileInfo fl in files)
                    if (fl.Name.ToUpper() != "DB.XML")
                        if ((DateTime.Now - fl.LastWriteTime).Days >= WrapperMain.m_ActPbx.m_AutoSaveDeletePeriod)
                            fl.Delete();
            }
            WrapperMain.AddProgress(1);
            res = true;
            try
            {
                // Each element is searched among the following siblings, so they must appear in
                // the order SaveDb writes them; a missing one throws and fails the load.
                OpenXmlDb(m_StoredFilename, out data_stream, out r, out xdoc, out nav);

                if (!nav.MoveToChild("Database", ""))
                    throw new SystemException("Cannot find 'Database' keyword");

                if (!nav.MoveToChild("LogNr", ""))
                    throw new SystemException("Cannot find 'LogNr' keyword");
                m_StoredLogNr = nav.ValueAsInt;

                if (!nav.MoveToNext("Guid", ""))
                    throw new SystemException("Cannot find 'Guid' keyword");
                m_StoredGuid = new Guid(nav.Value);

                if (!nav.MoveToNext("Transaction", ""))
                    throw new SystemException("Cannot find 'Transaction' keyword");
                m_StoredTransaction = nav.ValueAsInt;

                WrapperMain.AddProgress(1);

                if (!nav.MoveToNext("Scheme", ""))
                    throw new SystemException("Cannot find 'Scheme' keyword");
                LoadDbScheme(nav, ref m_StoredScheme, ref m_StoredDb);

                WrapperMain.AddProgress(1);
                if (!nav.MoveToNext("Data", ""))
                    throw new SystemException("Cannot find 'Data' keyword");
                LoadDbData(nav, m_StoredScheme, m_StoredDb);

                WrapperMain.AddProgress(1);
                // The changes set is created from the stored scheme before reading, so its tables
                // exist for LoadDbChanges to fill.
                m_StoredChanges = m_StoredScheme.CreateDataSet(DbDataSetType.Changes);
                if (!nav.MoveToNext("Changes", ""))
                    throw new SystemException("Cannot find 'Changes' keyword");
                LoadDbChanges(nav, m_StoredChanges);

                WrapperMain.AddProgress(1);
                // In restore mode, queued notifications whose log numbers follow the loaded one
                // are applied to the stored data before the working copy is built.
                if (text == "WRAPPER_RESTORING_DB")
                    SyncApplyNotify(false);
                CreateActDb(false, ref m_ActDb, ref m_ActScheme, m_StoredDb, m_StoredScheme );
                WrapperMain.AddProgress(1);
                // Changes that cannot be replayed fail the load: an insert of an existing key, an
                // update or delete of a missing one, or an unknown state.
                if (ApplyChanges(m_ActDb, m_StoredChanges) == false)
                    throw new SystemException("Cannot apply changes");
                WrapperMain.AddProgress(1);
            }
            catch(Exception e)
            {
                res = false;
                error = e.Message;
            }
            finally
            {
                if (r != null)
                    r.Close();
                if (data_stream != null)
                    data_stream.Close();
            }
            WrapperMain.HideProgress();
            // On failure the user may start over. Accepting runs CreateDb and SaveDb at once,
            // which overwrites the unreadable file with an empty database.
            if (res == false)
            {
                string text2;

                try
                { text2 = String.Format(National.GetText((text == "WRAPPER_LOGIN_IMPORTING") ? "WRAPPER_LOGIN_IMPORT_ERROR" : "WRAPPER_CANNOT_READ_DB"), m_StoredFilename, error); }
                catch
                { text2 = National.GetText((text == "WRAPPER_LOGIN_IMPORTING") ? "WRAPPER_LOGIN_IMPORT_ERROR" : "WRAPPER_CANNOT_READ_DB"); }
                if (MessageBox.Show(text2, National.GetText("COMMON_APP_NAME"),
                                    (text == "WRAPPER_LOGIN_IMPORTING") ? MessageBoxButtons.OK : MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Hand) == DialogResult.Yes)
                {
                    WrapperMain.ShowProgress("WRAPPER_CREATING_DB", null, 5);
                    if (CreateDb() == false)
                        return false;
                    WrapperMain.AddProgress(1);
                    SaveDb(false);
                    WrapperMain.HideProgress();
                    return true; 
                }
                else
                    return false;
            }
            return true;
        }

        public static DataSet LoadDb()
        {
            return null;
        }

        /// <summary>
        /// Builds a new working dataset by copying stored rows table by table and accepting them,
        /// so it starts with no pending edits. While Connected it uses the working scheme's
        /// ActConnected layout; otherwise the stored scheme becomes the working scheme. With
        /// use_old, Nul-storage tables missing from the stored set are copied from the previous
        /// working set with their load state.
        /// </summary>
        public static void CreateActDb(bool use_old, 
            ref  DataSet ActDb, ref DbScheme ActScheme, 
            DataSet StoredDb, DbScheme StoredScheme )
        {
            DbDataTable   table, table1;
            IEnumerator     tabs;
            int             j, i;
            DataRow         row;
            DataSet         actDb = null;

            if (m_State == DbState.Connected)
            {
                if (use_old)
                    actDb = ActDb;
                ActDb = ActScheme.CreateDataSet(DbDataSetType.ActConnected);
            }
            else
            {
                ActScheme = StoredScheme;
                ActDb = ActScheme.CreateDataSet(DbDataSetType.Act);
            }

            tabs = ActDb.Tables.GetEnumerator();
            using (tabs as IDisposable)
            {
                while (tabs.MoveNext())
                {
                    table = (DbDataTable) tabs.Current;
                    i = StoredDb.Tables.IndexOf(table.TableName);
                    if (i < 0)
                    {
                        if (actDb == null)
                            continue;
                        i = actDb.Tables.IndexOf(table.TableName);
                        if (i < 0)
                            continue;
                        table1 = (DbDataTable)actDb.Tables[i];
                        if (table1.m_DbTable.Storage != EDbStorageType.Nul)
                            continue;
                        table.m_LoadState = table1.m_LoadState;
                        table.m_EmptyKeys = table1.m_EmptyKeys;
                    }
                    else
                        table1 = (DbDataTable)StoredDb.Tables[i];

                    table.BeginLoadData();
                    foreach (DataRow row1 in table1.Rows)
                    {
                        row = table.NewRow();

                        // Columns are copied by position, so the two layouts must line up. When
                        // the working table has an m_TcOrigIndex column, the last column is left
                        // out of the positional copy and filled from the stored m_TcIndex value,
                        // or with 0 when there is none.
                        i = row.ItemArray.Length;
                        if (table.m_TcOrigIndex >= 0)
                        {
                            i--;
                            if (table1.m_TcIndex >= 0)
                                row[table.m_TcOrigIndex] = row1[table1.m_TcIndex];
                            else
                                row[table.m_TcOrigIndex] = 0;
                        }
                        for (j = 0; j < i; j++)
                            row[j] = row1[j];

                        if ((table.m_TcOrigIndex != -1) && (table1.m_TcIndex != -1))
                            row[table.m_TcOrigIndex] = row1[table1.m_TcIndex];

                        table.Rows.Add(row);

                    }
                    // EndLoadData followed by AcceptChanges marks every copied row unchanged.
                    table.EndLoadData();
                    table.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Replays stored changes on a dataset. 'i' inserts a row whose key must not exist, 'd'
        /// deletes one that must exist, and 'u' copies non-key columns that are not DBNull onto an
        /// existing row. Any violation returns false at once, leaving earlier tables changed and
        /// not accepted. On success everything is accepted, so the result has no pending edits.
        /// </summary>
        public static bool ApplyChanges(DataSet set, DataSet StoredChanges)
        {
            DataRow         row = null;
            DbDataTable   table;
            int       ind;
            char        c;
            int         i, j;

            foreach( DbDataTable table1 in StoredChanges.Tables )
            {
                if (table1.Rows.Count > 0)
                {
                    int ind_state = table1.Columns.IndexOf("__state");
                    if (ind_state < 0)
                        return false;
                    ind = set.Tables.IndexOf(table1.TableName);
                    if (ind < 0)
                        return false;

                    table = (DbDataTable)set.Tables[ind];

                    table.BeginLoadData();

                    foreach (DataRow row1 in table1.Rows)
                    {
                        row             = null;
                        row             = DbPrimaryKey.FindRow(table, row1, false);
                        c                = (char)row1[ind_state];

                        switch (c)
                        {
                            case 'i':
                                if (row != null)
                                    return false;
                                row = table.NewRow();
                                foreach (DbBasicType type in table.m_Types)
                                {
                                    if (type.m_StartIndex >= 0)
                                    {
                                        for (j = type.m_StartIndex; j < type.m_EndIndex; j++)
                                            row[j] = row1[j];
                                    }
                                }
                                table.Rows.Add(row);
                                continue;

                            case 'd':
                                if (row == null)
                                    return false;
                                row.Delete();
                                continue;

                            // DBNull marks a column the update did not touch, so only changed
                            // columns are written.
                            case 'u':
                                if (row == null)
                                    return false;
                                foreach (DbBasicType type in table.m_Types)
                                {
                                    if ((type.m_DbColumn.PrimaryKey == false) &&
                                        (type.m_StartIndex >= 0))
                                        for (i = type.m_StartIndex; i < type.m_EndIndex; i++)
                                            if (row1[i].GetType() != typeof(DBNull))
                                                row[i] = row1[i];
                                }
                                continue;
                            default:
                                return false;
                        }
                    }
                    table.EndLoadData();
                }
            }
            set.AcceptChanges();
            return true;
        }

        /// <summary>
        /// Folds every pending edit of the working dataset into m_StoredChanges, then accepts the
        /// working dataset, so afterwards the edits exist only in the changes set. Each key keeps
        /// one change row whose state merges old and new edits. An impossible combination throws
        /// SystemException and leaves the tables handled so far partly updated.
        /// </summary>
        internal static void StoreChanges()
        {
            DataRow         row, row_changes;
            int             i;
            int             j;
            bool            md;
            int             x;
            int             k, n;
            DataRowState    row_state;

            foreach( DbDataTable db_table in m_StoredChanges.Tables )
            {
                i = db_table.Columns.IndexOf("__state");
                if (i >= 0)
                {
                    db_table.Columns[i].ReadOnly = false;

                    int ind = m_ActDb.Tables.IndexOf(db_table.TableName);
                    if (ind >= 0)
                    {
                        char state;
                        DbDataTable tab2 = (DbDataTable)m_ActDb.Tables[ind];

                        db_table.BeginLoadData();
                        for (n = 0; n < tab2.Rows.Count; n++)
                        {
                            row = tab2.Rows[n];
                            row_state = row.RowState;
                            switch (row_state)
                            {

                                case DataRowState.Added:
                                    row_changes = DbPrimaryKey.FindRow(db_table, row, false);
                                    bool new_row = false;
                                    if (row_changes == null)
                                    {
                                        row_changes = db_table.NewRow();
                                        DbPrimaryKey.CopyPk(row_changes, row, DataRowVersion.Current);
                                        row_changes[i] = 'i';
                                        new_row = true;
                                    }
                                    else
                                    {
                                        // A key already in the changes set can only have been
                                        // deleted before; the new add turns it into an update with
                                        // every non-key column filled.
                                        state = (char)row_changes[i];
                                        if (state == 'd')
                                            row_changes[i] = 'u';
                                        else
                                            throw new SystemException("Bad state in changes database");
                                    }
                                    foreach (DbBasicType type in db_table.m_Types)
                                    {
                                        if ((type.m_DbColumn.PrimaryKey == false) &&
                                            (type.m_StartIndex >= 0))
                                            for (x = type.m_StartIndex; x < type.m_EndIndex; x++)
                                                row_changes[x] = row[x];
                                    }

                                    if (new_row)
                                        db_table.Rows.Add(row_changes);

                                    continue;

                                case DataRowState.Deleted:
                                    // The delete is undone for a moment so the row's Current key
                                    // values can be read for the lookup and the copy; the row is
                                    // deleted again below.
                                    row.RejectChanges();
                                    row_changes = DbPrimaryKey.FindRow(db_table, row, false);
                                    if (row_changes == null)
                                    {
                                        row_changes = db_table.NewRow();
                                        DbPrimaryKey.CopyPk(row_changes, row, DataRowVersion.Current);
                                        row_changes[i] = 'd';
                                        db_table.Rows.Add(row_changes);
                                    }
                                    else
                                    {
                                        // An earlier 'u' becomes 'd' with non-key columns set to
                                        // DBNull, which SaveDb writes as backslashes. An earlier
                                        // 'i' cancels out: the change row is deleted and
                                        // AcceptChanges below removes it.
                                        state = (char)row_changes[i];
                                        if (state == 'u')
                                        {
                                            row_changes[i] = 'd';
                                            foreach (DbBasicType type in db_table.m_Types)
                                            {
                                                if ((type.m_DbColumn.PrimaryKey == false) &&
                                                    (type.m_StartIndex >= 0))
                                                    for (x = type.m_StartIndex; x < type.m_EndIndex; x++)
                                                        row_changes[x] = DBNull.Value;
                                            }
                                        }
                                        else if (state == 'i')
                                            row_changes.Delete();
                                        else
                                            throw new SystemException("Bad state in changes database");
                                    }
                                    row.Delete();
                                    continue;

                                case DataRowState.Modified:
                                    row_changes = DbPrimaryKey.FindRow(db_table, row, false);
                                    new_row = false;
                                    if (row_changes == null)
                                    {
                                        row_changes = db_table.NewRow();
                                        DbPrimaryKey.CopyPk(row_changes, row, DataRowVersion.Current);
                                        if (db_table.m_TcIndex != -1)
                                            row_changes[db_table.m_TcIndex] = DBNull.Value;
                                        row_changes[i] = 'u';
                                        new_row = true;
                                    }
                                    else
                                    {
                                        state = (char)row_changes[i];
                                        if ((state != 'u') && (state != 'i'))
                                            throw new SystemException("Bad state in changes database");
                                    }

                                    // Only columns whose current value differs from the original
                                    // are copied. If none differ, for example when a user sets a
                                    // column back to its old value, no new change row is added.
                                    md = false;

                                    DbBasicType type2;
                                    int cn;

                                    for (cn = 0; cn < db_table.m_Types.Count; cn++)
                                    {
                                        type2 = db_table.m_Types[cn];
                                        if ((type2.m_DbColumn.PrimaryKey == false) &&
                                            (type2.m_StartIndex >= 0))
                                        {
                                            bool md2 = false;

                                            for (k = type2.m_StartIndex; k < type2.m_EndIndex; k++)
                                                if (row[k, DataRowVersion.Current].Equals(row[k, DataRowVersion.Original]) == false)
                                                {
                                                    md2 = true;
                                                    md = true;
                                                    break;
                                                }

                                            if (md2)
                                            {
                                                // Types sharing a non-zero Group are copied
                                                // together. Example: types 3, 4 and 5 in group 2
                                                // with a change in 4: cn moves back to 3, copies 3
                                                // to 5, then ends at 5, so the for loop goes on with
                                                // 6.
                                                if (type2.m_DbColumn.Group != 0)
                                                {
                                                    int group = type2.m_DbColumn.Group;
                                                    for (; (cn > 0) && (db_table.m_Types[cn].m_DbColumn.Group == group); cn--) ;
                                                    if (db_table.m_Types[cn].m_DbColumn.Group != group)
                                                        cn++;

                                                    while (true)
                                                    {
                                                        if ((cn >= db_table.m_Types.Count) || (db_table.m_Types[cn].m_DbColumn.Group != group))
                                                            break;
                                                        type2 = db_table.m_Types[cn];
                                                        for (j = type2.m_StartIndex; j < type2.m_EndIndex; j++)
                                                            row_changes[j] = row[j];
                                                        cn++;
                                                    }
                                                    cn--;
                                                }
                                                else
                                                {
                                                    for (x = type2.m_StartIndex; x < type2.m_EndIndex; x++)
                                                        row_changes[x] = row[x];
                                                }
                                            }
                                        }
                                    }
                                    // A new change row is kept only if some column really changed;
                                    // an existing one was updated in place.
                                    if (new_row)
                                        if (md)
                                            db_table.Rows.Add(row_changes);
                                    break;
                            }
                        }
                        db_table.EndLoadData();
                        db_table.AcceptChanges();
                        db_table.Columns[i].ReadOnly = true;
                    }
                }
            }
            // Accepting here means the working dataset no longer holds edits that StoreChanges has
            // already recorded, so a second call does not record them twice.
            m_ActDb.AcceptChanges();
        }
               
        /// <summary>
        /// Opens the file and loads it into an XPathDocument, handing back the stream and reader
        /// for the caller to close. out parameters write straight to the caller's variables, so a
        /// stream opened before a parse error is still closed by the caller's finally block.
        /// </summary>
        public static void OpenXmlDb(
            string FileName,
            out Stream DbStream,
            out XmlReader DbXmlReader,
            out XPathDocument XDoc,
            out XPathNavigator XNav)
        {
            DbStream =  new FileStream(FileName, FileMode.Open);
            DbXmlReader = XmlReader.Create(DbStream);
            XDoc = new XPathDocument(DbXmlReader);
            XNav = XDoc.CreateNavigator();
        }

        /// <summary>
        /// Expects nav on the Scheme element. It parses the first child as the scheme, builds an
        /// empty Stored dataset from it, and moves nav back to Scheme so the caller can step to the
        /// next sibling. A null nav leaves both refs unchanged.
        /// </summary>
        public static void LoadDbScheme(                            
                    XPathNavigator nav,                          
                    ref DbScheme StoredScheme,
                    ref DataSet StoredDb
                            )
        {
            if (nav != null)
            {
                nav.MoveToFirstChild();
                StoredScheme = DbScheme.CreateFromXML(nav.ReadSubtree());
                StoredDb = StoredScheme.CreateDataSet(DbDataSetType.Stored);
                if (nav.MoveToParent() == false)
                    throw new SystemException("Cannot find parent");
            }
        }

        /// <summary>
        /// Expects nav on the Data element. Each child is named after a stored table, and each r
        /// child holds __page and then one field per column type, parsed by that type. An unknown
        /// table, a wrong field count or a parse failure throws, and nav finishes back on Data.
        /// </summary>
        public static void LoadDbData(XPathNavigator nav,
            DbScheme StoredScheme, DataSet StoredDb)
        {
            int ind_pg;
            DbDataTable tab;
            int i;
            DataRow row;
            string[] strs;
            int j;


            if (nav != null)
                if (nav.MoveToFirstChild())
                {
                    do
                    {
                        i =  StoredDb.Tables.IndexOf(nav.Name);
                        if (i < 0)
                            throw new SystemException("Cannot find column");
                        tab = (DbDataTable)StoredDb.Tables[i];

                        ind_pg = tab.Columns.IndexOf("__page");

                        if (ind_pg < 0)
                            throw new SystemException("Cannot find page");
                        // A table element without r rows is accepted; SaveDb writes no element for
                        // empty tables anyway.
                        if (nav.MoveToChild("r", ""))
                        {
                            do
                            {
                                // The field count must be the number of types plus one; a table
                                // with 3 types needs 4 fields, such as 2,a,b,c.
                                strs = nav.Value.Split(new char[1]{','});
                                if (strs.Length != tab.m_Types.Count + 1)
                                    throw new SystemException("Invalid data len");
                                row = tab.NewRow();
                                row[ind_pg] = Int32.Parse(strs[0]);
                                for (j = 0; j < tab.m_Types.Count; j++)
                                    if (tab.m_Types[j].Parse(row, strs[j + 1]) == false)
                                        throw new SystemException(String.Format("Type parsing error in {0}[{1}]",tab.TableName, tab.m_Types[j].m_DbColumn.Name ));
                                tab.Rows.Add(row);
                                row.AcceptChanges();
                            }
                            while (nav.MoveToNext("r", ""));

                            // Back to the table element, so MoveToNext steps on to the next table.
                            if (nav.MoveToParent() == false)
                                throw new SystemException("Cannot move to parent");
                       }
                    }
                    while (nav.MoveToNext());

                    if (nav.MoveToParent() == false)
                        throw new SystemException("Cannot move to parent");
                }
        }

        /// <summary>
        /// Reads the Changes element into StoredChanges. Each r holds the state letter, then __tc
        /// if the table has it, then one field per type. A backslash leaves the column DBNull and
        /// is refused for key columns. Unknown tables, counts or letters throw.
        /// </summary>
        public static void LoadDbChanges(XPathNavigator nav, 
             DataSet StoredChanges)
        {
            DbDataTable tab;
            int i, ind_state, ind_tc;
            DataRow row;
            string[] strs;
            int j, m, o;
            char c;

            if (nav.MoveToFirstChild())
            {
                do
                {
                    i =  StoredChanges.Tables.IndexOf(nav.Name);

                    if (i < 0)
                        throw new SystemException("Cannot find column in changes");
                    tab = (DbDataTable)StoredChanges.Tables[i];

                    ind_state = tab.Columns.IndexOf("__state");
                    ind_tc = tab.Columns.IndexOf("__tc");
                    // m is the position of the first column field: 1 after the state letter, or 2
                    // when __tc follows. Example: 4 types with __tc expect 6 fields.
                    m = ind_tc < 0 ? 0 : 1;
                    m++;
                    o = tab.m_Types.Count + m;
                    if (ind_state < 0)
                        throw new SystemException("Cannot find state");
                    if (nav.MoveToChild("r", ""))
                    {
                        do
                        {
                            strs = nav.Value.Split(new char[1] { ',' });
                            if (strs.Length != o )
                                throw new SystemException("Invalid column count in changes");
                            row = tab.NewRow();
                            // An empty first field throws IndexOutOfRangeException, which fails
                            // the load like the other errors.
                            c = strs[0][0];
                            switch (c)
                            {
                                case 'i':
                                case 'u':
                                case 'd':
                                    break;
                                default:
                                    throw new SystemException("Invalid operation");
                            }
                            row[ind_state] = c;
                            if (ind_tc >= 0)
                                row[ind_tc] = Int32.Parse(strs[1]);

                            for (j = 0; j < tab.m_Types.Count; j++)
                            {
                                if (strs[j + m] == "\\")
                                {
                                    if (tab.m_Types[j].m_DbColumn.PrimaryKey)
                                        throw new SystemException("Empty primary key");
                                }
                                else if (tab.m_Types[j].Parse(row, strs[j + m]) == false)
                                    throw new SystemException(String.Format("Type parsing error in changes in {0}[{1}]", tab.TableName, tab.m_Types[j].m_DbColumn.Name));
                            }

                            tab.Rows.Add(row);
                            row.AcceptChanges();
                         }
                        while (nav.MoveToNext("r", ""));
                        if (nav.MoveToParent() == false)
                            throw new SystemException("Cannot move to parent");
                    }

                }
                while (nav.MoveToNext());

                if (nav.MoveToParent() == false)
                    throw new SystemException("Cannot move to parent");
            }
        }

        /// <summary>
        /// Reads the local scheme through DbExternal and sets up empty working, stored and changes
        /// datasets that share one stored scheme, with log number -1. On failure it hides the
        /// progress, shows a message and returns false.
        /// </summary>
        public static bool CreateDb()
        {
            try
            {
                DbExternal.ReadLocalScheme();
                if (DbExternal.m_Error != null)
                    DbExc.Throw(DbExternal.m_Error);
                m_ActScheme     = DbScheme.CreateFromWrapper();
                m_ActScheme     = m_ActScheme.CreateStoredScheme();
                m_ActDb         = m_ActScheme.CreateDataSet(DbDataSetType.Act);
                m_StoredScheme  = m_ActScheme;
                m_StoredDb      = m_StoredScheme.CreateDataSet(DbDataSetType.Stored);
                m_StoredChanges = m_StoredScheme.CreateDataSet(DbDataSetType.Changes);
                m_StoredLogNr   = -1;
                m_StoredGuid    = Guid.Empty;
                return true;
            }
            catch (Exception e)
            {
                string text;

                try
                { text = String.Format(National.GetText("WRAPPER_CANNOT_CREATE_DB"), e.Message); }
                catch
                { text = National.GetText("WRAPPER_CANNOT_CREATE_DB"); }
                WrapperMain.HideProgress();
                MessageBox.Show(text, National.GetText("COMMON_APP_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Reads only the scheme and the stored rows of a file into the given refs; changes, header
        /// values and progress are left out. Any error returns false with no message, and Scheme
        /// and Db may already have been replaced when a later step fails.
        /// </summary>
        public static bool LoadDataSet(
            string FileName, 
            ref DbScheme Scheme, 
            ref DataSet Db)
        {
            XPathNavigator nav;
            bool res;

            Stream data_stream = null;
            XmlReader r = null;

            res = true;
            try
            {
                XPathDocument xdoc;

                OpenXmlDb(FileName, out data_stream, out r, out xdoc, out nav);

                if (!nav.MoveToChild("Database", ""))
                    throw new SystemException("Cannot find 'Database' keyword");
                if (!nav.MoveToChild("Scheme", ""))
                    throw new SystemException("Cannot find 'Scheme' keyword");
                LoadDbScheme(nav, ref Scheme, ref Db);
                if (!nav.MoveToNext("Data", ""))
                    throw new SystemException("Cannot find 'Data' keyword");
                LoadDbData(nav, Scheme, Db);
            }
            catch
            {
                res = false;
            }


            finally
            {
                if (r != null)
                    r.Close();
                if (data_stream != null)
                    data_stream.Close();
            }
            return res;
        }
        #endregion

        #region DB Synchronization
        /// <summary>
        /// Byte budget per outgoing sync message. Restore and put add records while the running
        /// size is below it, so a message can exceed it by one record; a record size of 1200 gives
        /// 5 records, or 6000 bytes.
        /// </summary>
        private const int SYNC_PAGE_SIZE = 5000;
        

        /// <summary>
        /// Throws away in-memory state by reloading the file in restore mode, which also applies
        /// queued notifications; DbReady(true) then sets the mode without touching the connecting
        /// dialog.
        /// </summary>
        private static bool RestoreDb( )
        {
            if (LoadDb("WRAPPER_RESTORING_DB"))
            {
                DbReady(true);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false when the last reply carried no error. Otherwise it ends the current sync
        /// and returns true. For put errors (collision true) the user picks restore, backup,
        /// discarding local changes before a new sync, or cancel. Other errors reload the file and
        /// log the error in the save form or report it as fatal.
        /// </summary>
        private static bool HandleError(bool collision)
        {
            DbSyncType      sync_type;

            if (DbExternal.m_Error != null)
            {
                WrapperMain.HideProgress();
                if (collision)
                {
                    DbChooseSyncType win = new DbChooseSyncType();

                    win.m_Changes   = DbChooseSyncTypeChanges.DiscardChanges;
                    win.m_IsRestore = m_SaveEnabled;
                    win.m_Error     = DbExternal.m_Error;
                    win.m_Text      = "WRAPPER_CHOOSE_SYNC_COLLISION";

                    sync_type = DbSyncType.Canceled;
                    if (win.ShowDialog(WrapperMain.MainForm) == DialogResult.Cancel)
                        sync_type = DbSyncType.Canceled;
                    else
                        sync_type = win.m_SyncType;

                    switch (sync_type)
                    {
                        case DbSyncType.Restore:
                            // m_State is set first, so RestoreDb rebuilds the connected layout and
                            // DbReady picks OfflineConnected before the new sync starts.
                            m_State = DbState.Connected;
                            RestoreDb();
                            RestoreStart(m_SyncSaving);
                            break;

                        case DbSyncType.Backup:
                            BackupStart(m_SyncSaving);
                            break;

                        case DbSyncType.Changes:
                            m_State = DbState.Connected;
                            RestoreDb();
                            // Local edits are dropped and the file is rewritten before the new
                            // sync, so that sync only fetches server changes.
                            m_StoredChanges.Clear();
                            m_StoredChanges.AcceptChanges();
                            SyncClearNotify(false);
                            SaveDb(true);
                            ChangesStart(m_SyncSaving);
                            break;

                        // While saving, the connection stays up and the save form closes with OK;
                        // Save then returns m_OfflineSaveOk, which is still false.
                        case DbSyncType.Canceled:
                            if (m_SyncSaving == true)
                            {
                                m_State = DbState.Connected;
                                RestoreDb();
                                if (WrapperMain.m_DbSaveForm.Visible == true)
                                    WrapperMain.m_DbSaveForm.DialogResult = DialogResult.OK;
                            }
                            else
                            {
                                // NotConnected comes first, so RestoreDb rebuilds the offline
                                // layout before communication is cancelled.
                                m_State = DbState.NotConnected;
                                RestoreDb();
                                WrapperMain.CancelCommunication();
                            }
                            break;
                    }
                }
                else
                {
                    string text;

                    // While saving, the error is logged in the save form, which stays open for the
                    // user to close.
                    if (m_SyncSaving == true)
                    {
                        m_State = DbState.Connected;
                        RestoreDb();
                        text = National.GetText("WRAPPER_FATAL_ERROR") + DbExternal.m_Error;
                        WrapperMain.m_DbSaveForm.listBox1.Items.Add(text);
                    }
                    else
                    {
                        text = DbExternal.m_Error;
                        m_State = DbState.NotConnected;
                        RestoreDb();
                        WrapperMain.FatalDbError(text);
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Opens a backup sync tagged -4 whose replies go to BackupEvent; the progress starts with
        /// no total, which is set once the page count arrives.
        /// </summary>
        private static void BackupStart(bool saving)
        {
            m_State                 = DbState.BackupBegin;
            m_SyncSaving            = saving;
            DbExternal.SyncBegin(-4, EDbSyncType.Backup, !saving, null, -1);
            WrapperMain.ShowProgress( "WRAPPER_SYNC_BACKUP", "COMMON_CANCEL", 0 );
        }

        /// <summary>
        /// Pages still expected in the running sync; it counts down per page notice, and SyncEnd is
        /// sent when it reaches zero.
        /// </summary>
        private static int               m_SyncPages;
        /// <summary>
        /// Server transaction of the running sync; page and command replies with another
        /// transaction are ignored.
        /// </summary>
        private static int               m_SyncTran;
        /// <summary>
        /// Send cursor for restore and put: the index of the next table to send, kept across calls
        /// to the send methods.
        /// </summary>
        private static int               m_SyncActTab;
        /// <summary>
        /// Index of the next row within that table; reset to 0 whenever the cursor moves to the
        /// next table.
        /// </summary>
        private static int               m_SyncActRow;
        /// <summary>
        /// True when the sync runs inside Save; success then closes the save form and sets
        /// m_OfflineSaveOk, and errors go to the form's list.
        /// </summary>
        private static bool              m_SyncSaving;
        /// <summary>
        /// Stored rows grouped by __page, built by ChangesStart; at the end of get sync, rows left
        /// in pages the server sent are deleted.
        /// </summary>
        private static Dictionary<int, SyncPageInfo>    m_SyncPageRecords;
        /// <summary>
        /// Twice the number of change rows; used as progress weight and, with m_NulRows, to decide
        /// whether a put follows the get.
        /// </summary>
        private static int          m_ChangesRowsCount;
        /// <summary>
        /// Progress caption for the next get phase; ChangesStart picks a different one when called
        /// from PutEnd, the pass that follows a put.
        /// </summary>
        private static string       m_NextProgressString;
        /// <summary>
        /// Rows of one page, and whether the server sent that page during the get phase.
        /// </summary>
        private class SyncPageInfo
        {
            public List<DataRow>    m_Rows;
            public bool             m_Modified;
            public int              m_Page;
        }

        /// <summary>
        /// Backup state machine. The begin reply gives the page count and transaction and starts an
        /// empty stored set. Each SyncIndRecords page is acknowledged and its records added with
        /// their page number. After the last page SyncEnd is sent, and its reply replaces the
        /// working dataset and writes the file.
        /// </summary>
        private static void BackupEvent()
        {
            switch (m_State)
            {
                case DbState.BackupBegin:
                    if ((DbExternal.m_Event == EDbEvent.Command) && (DbExternal.m_UserRef == -4))
                    {
                        if (HandleError(false))
                            return;

                        m_SyncPages = DbExternal.m_NumPages;
                        m_SyncTran = DbExternal.m_Tran;

                        // The stored scheme is derived from the working scheme, and all stored
                        // data and local changes are dropped; the pending transaction is cleared
                        // because the snapshot now comes entirely from the server.
                        m_StoredScheme      = m_ActScheme.CreateStoredScheme();
                        m_StoredDb          = m_StoredScheme.CreateDataSet(DbDataSetType.Stored);

                        m_StoredChanges     = m_StoredScheme.CreateDataSet(DbDataSetType.Changes);
                        m_StoredLogNr       = DbExternal.m_LastLogNr;
                        m_StoredGuid        = DbExternal.m_Guid;
                        m_StoredTransaction = -1;

                        WrapperMain.InitProgress(m_SyncPages);
                        // With no pages, the sync goes straight to SyncEnd.
                        if (m_SyncPages > 0)
                            m_State = DbState.BackupInd;
                        else
                        {
                            m_State = DbState.BackupEnd;
                            DbExternal.SyncEnd(-5, m_SyncTran);
                        }
                        return;
                    }
                    break;

                case DbState.BackupInd:

                    if ((m_State == DbState.BackupInd) &&
                        (DbExternal.m_Event == EDbEvent.SyncIndRecords) &&
                        (m_SyncTran == DbExternal.m_Tran))
                    {
                        DbDataTable table;
                        DataRow row;
                        int page_ind;

                        WrapperMain.AddProgress(1);
                        // Each page is acknowledged before its records are processed.
                        DbExternal.SyncDataResp(m_SyncTran);

                        table = m_ActScheme.GetTableById(DbExternal.m_Ref, m_StoredDb);
                        if ((table != null) && (DbExternal.m_Bytes != null))
                        {
                            page_ind = table.Columns.IndexOf("__page");
                            foreach (byte[] data in DbExternal.m_Bytes)
                            {
                                row = table.NewRow();
                                Deserialize(row, data, null);
                                row[page_ind] = DbExternal.m_LastPage;
                                // Rows stay Added until m_StoredDb.AcceptChanges runs at the end.
                                table.Rows.Add(row);
                            }
                        }

                        m_SyncPages--;
                        if (m_SyncPages <= 0)
                        {
                            m_State = DbState.BackupEnd;
                            DbExternal.SyncEnd(-5, m_SyncTran);
                        }
                    }
                    break;

                case DbState.BackupEnd:
                    if ((DbExternal.m_Event == EDbEvent.Command) &&
                        (DbExternal.m_Tran == m_SyncTran) &&
                        (DbExternal.m_UserRef == -5))
                    {
                        if (HandleError(false))
                            return;
                        m_State = DbState.Connected;
                        // Queued notifications whose log numbers follow the new m_StoredLogNr are
                        // applied to the stored set, and the queue is then emptied, apart from the
                        // group still being collected.
                        SyncApplyNotify(false);
                        
                        SyncClearNotify(false);
                        
                        m_StoredDb.AcceptChanges();
                        
                        CreateActDb(false, ref m_ActDb, ref m_ActScheme, m_StoredDb, m_StoredScheme);
                        
                        WrapperMain.HideProgress();
                        
                        SaveDb(true);
                        
                        DbReady(false);

                        if (m_SyncSaving)
                        {
                            if (WrapperMain.m_DbSaveForm.Visible == true)
                                WrapperMain.m_DbSaveForm.DialogResult = DialogResult.OK;
                            m_OfflineSaveOk = true;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Pushes the local database to the server. Local changes are merged into the stored set,
        /// every writable row's __page is set to -1, and a restore sync opens. net_size, the
        /// progress total, counts per row the record size, the key size and 4 more with __tc; 100
        /// rows of 40-byte records, 8-byte keys and __tc give 5200.
        /// </summary>
        private static void RestoreStart(bool saving)
        {
            int net_size;

            net_size = 0;
            foreach (DbDataTable d in m_StoredDb.Tables)
            {
                if (!d.m_DbTable.ReadOnly)
                {
                    net_size += d.Rows.Count * d.m_DbTable.RecordSize;
                    net_size += d.Rows.Count * d.m_PkSize;
                    if (d.m_TcIndex >= 0)
                        net_size += d.Rows.Count * 4;
                }
            }
            m_SyncSaving = saving;
            // ApplyChanges accepts the stored set, so merged rows become part of the snapshot
            // before the changes set is cleared.
            ApplyChanges(m_StoredDb, m_StoredChanges);
            m_StoredChanges.Clear();
            m_StoredChanges.AcceptChanges();
            m_StoredTransaction = -1;

            int j;
            IEnumerator tabs = m_StoredDb.Tables.GetEnumerator();
            using (tabs as IDisposable)
            {
                while (tabs.MoveNext())
                {
                    DbDataTable table = (DbDataTable)tabs.Current;
                    if (!table.m_DbTable.ReadOnly)
                    {
                        // -1 marks rows whose page the server has not yet confirmed; RestoreEnd
                        // fails the sync if any remain.
                        j = table.Columns.IndexOf("__page");
                        if (j >= 0)
                        {
                            table.Columns[j].ReadOnly = false;
                            foreach (DataRow row in table.Rows)
                                row[j] = -1;
                            table.Columns[j].ReadOnly = true;
                        }
                    }
                }
                m_State = DbState.RestoreBegin;
                DbExternal.SyncBegin(-6, EDbSyncType.RestoreAndHoldOn, !saving, null, -1);
                
                WrapperMain.ShowProgress( "WRAPPER_SYNC_RESTORE", "COMMON_CANCEL", net_size );
            }
        }


        /// <summary>
        /// Sends the next message of rows from the cursor, skipping read-only tables; each message
        /// holds rows of one table only, up to SYNC_PAGE_SIZE. Once every table is sent, it commits
        /// under tag -8 instead.
        /// </summary>
        private static void RestoreSendNextMsg()
        {
            int curr_size;
            DbDataTable table;
            bool  finish;
            byte[] data;

            if (m_SyncActTab < m_StoredDb.Tables.Count)
            {
                do
                {
                    curr_size   = 0;
                    table       = (DbDataTable)m_StoredDb.Tables[m_SyncActTab];
                    finish      = false;

                    // Read-only tables are never sent; the loop moves on or stops when none are
                    // left.
                    if (table.m_DbTable.ReadOnly)
                    {
                        m_SyncActTab++;
                        if (m_SyncActTab < m_StoredDb.Tables.Count)
                            continue;
                        else
                            break;
                    }

                    if (m_SyncActRow < table.Rows.Count)
                    {
                        DbExternal.SyncDataReqInit(m_SyncTran, table.m_DbTable.Id);
                        finish = true;
                    }
                    while ((m_SyncActRow < table.Rows.Count) && (curr_size < SYNC_PAGE_SIZE))
                    {
                        data = Serialize( table.Rows[m_SyncActRow], null);
                        DbExternal.SyncDataReqAddRec(data);
                        m_SyncActRow++;
                        curr_size += table.m_DbTable.RecordSize;
                    }
                    if (m_SyncActRow >= table.Rows.Count)
                    {
                        m_SyncActRow = 0;
                        m_SyncActTab++;
                    }
                    // finish is true only when a message was started, so a table with no rows is
                    // passed over within the same call.
                    if (finish)
                    {
                        WrapperMain.AddProgress(curr_size);
                        DbExternal.SyncDataReqSend(-7);
                        return;
                    }
                    if (m_SyncActTab >= m_StoredDb.Tables.Count)
                        break;
                }
                while (true);
            }
            m_State = DbState.RestoreCommit;
            DbExternal.SyncCommit(-8, m_SyncTran, false);
        }

        /// <summary>
        /// Restore state machine. The begin reply starts sending, and each -7 reply sends the next
        /// message. The commit reply gives the new log number, the guid and the count of key pages
        /// to expect. Each key page assigns the server's page number to the matching stored rows.
        /// After SyncEnd every writable row must have a page.
        /// </summary>
        private static void RestoreEvent()
        {
            DbDataTable table;
            int page_ind;
            DataRow row;

            switch (m_State)
            {
                case DbState.RestoreBegin:
                    if ((DbExternal.m_Event == EDbEvent.Command) &&
                        (DbExternal.m_UserRef == -6))
                    {
                        if (HandleError(false))
                            return;

                        m_SyncTran = DbExternal.m_Tran;
                        m_State = DbState.RestoreReq;
                        m_SyncActTab = 0;
                        m_SyncActRow = 0;
                        RestoreSendNextMsg();
                    }
                    break;

                case DbState.RestoreReq:
                    if ((DbExternal.m_Event == EDbEvent.Command) &&
                        (DbExternal.m_UserRef == -7) &&
                        (m_SyncTran == DbExternal.m_Tran))
                    {
                        if (HandleError(false))
                            return;

                        RestoreSendNextMsg();
                    }
                    break;

                case DbState.RestoreCommit:
                    if ((DbExternal.m_Event == EDbEvent.Command) &&
                        (DbExternal.m_UserRef == -8) && 
                        (m_SyncTran == DbExternal.m_Tran))
                    {
                        if (HandleError(false))
                            return;

                        m_SyncPages     = DbExternal.m_NumPages;
                        m_StoredLogNr   = DbExternal.m_LastLogNr;
                        m_StoredGuid    = DbExternal.m_Guid;

                        if (m_SyncPages > 0)
                            m_State = DbState.RestoreInd;
                        else
                        {
                            m_State = DbState.RestoreEnd;
                            DbExternal.SyncEnd(-10, m_SyncTran);
                        }
                    }
                    break;

                case DbState.RestoreInd:
                    if ((DbExternal.m_Event == EDbEvent.SyncIndKeys) ||
                        (DbExternal.m_Event == EDbEvent.SyncIndRowKeys))
                    {
                        if (m_SyncTran == DbExternal.m_Tran)
                        {
                            DbExternal.SyncDataResp(m_SyncTran);
                            table = m_ActScheme.GetTableById(DbExternal.m_Ref, m_StoredDb);
                            if ((table != null) && (DbExternal.m_Bytes != null))
                            {
                                int pk_size, j;

                                // Progress per key is the key size plus 4 with __tc, which matches
                                // what RestoreStart counted for this step.
                                pk_size = table.m_PkSize;
                                if (table.m_TcIndex >= 0)
                                    pk_size += 4;

                                page_ind = table.Columns.IndexOf("__page");
                                if (page_ind >= 0)
                                {
                                    table.Columns[page_ind].ReadOnly = false;
                                    j = 0;
                                    row = table.NewRow();
                                    // SyncIndKeys sends one block per key; SyncIndRowKeys sends
                                    // two blocks per key, and a trailing odd block is ignored.
                                    // Keys that fail to decode are skipped.
                                    while (j < DbExternal.m_Bytes.Count)
                                    {
                                        WrapperMain.AddProgress(pk_size);
                                        if (DbExternal.m_Event == EDbEvent.SyncIndKeys)
                                        {
                                            if (DbPrimaryKey.DeserializeKey(row, DbExternal.m_Bytes[j++], null) == false)
                                                continue;
                                        }
                                        else
                                        {
                                            if (j + 1 >= DbExternal.m_Bytes.Count)
                                                break;
                                            if (DbPrimaryKey.DeserializeKey(row, DbExternal.m_Bytes[j++], DbExternal.m_Bytes[j++]) == false)
                                                continue;
                                        }
                                        DataRow row2 = DbPrimaryKey.FindRow(row, false);
                                        if (row2 != null)
                                            row2[page_ind] = DbExternal.m_LastPage;
                                    }
                                    table.Columns[page_ind].ReadOnly = true;
                                }
                            }
                            m_SyncPages--;
                            if (m_SyncPages <= 0)
                            {
                                m_State = DbState.RestoreEnd;
                                DbExternal.SyncEnd(-10, m_SyncTran);
                            }
                        }
                    }
                    break;

                case DbState.RestoreEnd:
                    if ((DbExternal.m_Event == EDbEvent.Command) &&
                        (DbExternal.m_UserRef == -10) &&
                        (DbExternal.m_Tran == m_SyncTran))
                    {
                        if (HandleError(false))
                            return;

                        IEnumerator i = m_StoredDb.Tables.GetEnumerator();
                        using (i as IDisposable)
                        {
                            while (i.MoveNext())
                            {
                                table = (DbDataTable)i.Current;
                                if (!table.m_DbTable.ReadOnly)
                                {
                                    page_ind = table.Columns.IndexOf("__page");
                                    if (page_ind >= 0)
                                        foreach (DataRow row2 in table.Rows)
                                            if ((int)row2[page_ind] < 0)
                                            {
                                                // A row still at -1 has no page from the server; the
                                                // sync is failed through HandleError, which reloads
                                                // the file.
                                                DbExternal.m_Error = "Not all records pages info recieved";
                                                HandleError(false);
                                                return;
                                            }
                                }
                            }
                        }
                        m_State = DbState.Connected;
                        SyncApplyNotify(false);
                        SyncClearNotify(false);
                        m_StoredDb.AcceptChanges();
                        CreateActDb(false, ref m_ActDb, ref m_ActScheme, m_StoredDb, m_StoredScheme);
                     
                        WrapperMain.HideProgress();
                     
                        SaveDb(true);
                    
                        DbReady(false);
                        if (m_SyncSaving)
                        {
                            if (WrapperMain.m_DbSaveForm.Visible == true)
                                WrapperMain.m_DbSaveForm.DialogResult = DialogResult.OK;
                            m_OfflineSaveOk = true;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Prepares a two-way sync: it groups the stored rows by page and, when a put transaction
        /// from an earlier run is pending, first asks the server about it; otherwise it starts the
        /// get phase at once.
        /// </summary>
        private static void ChangesStart(bool saving)
        {
            if (m_State == DbState.PutEnd)
                m_NextProgressString = "WRAPPER_SYNC_CHANGES_BACK";
            else
                m_NextProgressString = "WRAPPER_SYNC_CHANGES";

            // m_NulRows is filled only by the save timer; outside a save it is cleared so no
            // Nul-storage rows are sent.
            if (!saving)
                m_NulRows = null;

            m_SyncSaving = saving;
            m_SyncPageRecords = new Dictionary<int, SyncPageInfo>();
            int pp;
            SyncPageInfo spi;

            IEnumerator tabs = m_StoredDb.Tables.GetEnumerator();
            using (tabs as IDisposable)
            {
                while (tabs.MoveNext())
                {
                    DbDataTable db_tab = (DbDataTable)tabs.Current;
                    if (!db_tab.m_DbTable.ReadOnly)
                    {
                        int j = db_tab.Columns.IndexOf("__page");
                        if (j >= 0)
                        {
                            pp = -1;
                            spi = null;
                            foreach (DataRow row2 in db_tab.Rows)
                            {
                                // Consecutive rows usually share a page, so the previous page's
                                // entry is reused without a lookup.
                                int i = (int)row2[j];
                                if ((i == pp) && (spi != null))
                                    spi.m_Rows.Add(row2);
                                else
                                {
                                    pp = i;
                                    if (m_SyncPageRecords.TryGetValue(pp, out spi))
                                        spi.m_Rows.Add(row2);
                                    else
                                    {
                                        spi = new SyncPageInfo();
                                        spi.m_Rows = new List<DataRow>();
                                        spi.m_Rows.Add(row2);
                                        spi.m_Modified = false;
                                        spi.m_Page = pp;
                                        m_SyncPageRecords.Add(pp, spi);
                                    }
                                }
                            }
                            db_tab.Columns[j].ReadOnly = true;
                        }
                    }
                }
            }
            // The pending id is sent under tag -11, and GetEvent matches the reply against
            // m_StoredTransaction.
            if (m_StoredTransaction != -1)
            {
                WrapperMain.AddStatus("WRAPPER_FINISHING_LAST");
                m_State = DbState.GetTranState;
                DbExternal.SyncTranState(-11, m_StoredTransaction);
            }
            else
                ChangesStartInt();
        }

        /// <summary>
        /// Aborts a running get or put. States waiting for a begin or end reply only reload the
        /// file; states inside an open transaction send SyncEnd first. PutLockTran is left to run.
        /// </summary>
        public static void CancelChanges()
        {
            switch (m_State)
            {
                case DbState.GetBegin:
                case DbState.GetEnd:
                case DbState.PutBegin:
                case DbState.PutEnd:
                    m_State = DbState.Connected;
                    RestoreDb();
                    break;

                case DbState.GetInd:
                case DbState.PutReq:
                case DbState.PutNul:
                case DbState.PutCommit:
                    DbExternal.SyncEnd(-13, m_SyncTran);
                    m_State = DbState.Connected;
                    RestoreDb();
                    break;

                case DbState.PutLockTran:
                    break;
            }

        }


        /// <summary>
        /// Save items for rows of writable Nul-storage tables, sent one request each after the put
        /// records; null when there are none.
        /// </summary>
        private static List<DbSaveItem>          m_NulRows;

        /// <summary>
        /// Opens the get phase from m_StoredGuid and m_StoredLogNr. The third argument is true only
        /// when not saving and no change rows wait to be sent.
        /// </summary>
        private static void ChangesStartInt()
        {
            m_ChangesRowsCount = 0;
            foreach (DbDataTable d in m_StoredChanges.Tables)
                if (!d.m_DbTable.ReadOnly)
                    m_ChangesRowsCount += d.Rows.Count * 2;
            WrapperMain.ShowProgress(m_NextProgressString, "COMMON_CANCEL", 0 );            
            m_State = DbState.GetBegin;
            DbExternal.SyncBegin(-12, EDbSyncType.GetChanges, !m_SyncSaving && (m_ChangesRowsCount <= 0), m_StoredGuid.ToByteArray(), m_StoredLogNr);
        }

        /// <summary>
        /// Get-phase state machine, from the pending-transaction check through the page stream to
        /// SyncEnd.
        /// </summary>
        private static void GetEvent()
        {
            int page_ind;
            DataRow row;

            switch (m_State)
            {
                // Reply about a transaction left pending by an earlier put. When m_CommonInt is
                // non-zero the stored set is accepted and the changes set cleared. Either way the
                // file is saved with the transaction cleared and the get phase starts.
                case DbState.GetTranState:
                    if ((DbExternal.m_Event == EDbEvent.Command) &&
                        (DbExternal.m_UserRef == -11) &&
                        (DbExternal.m_Tran == m_StoredTransaction))
                    {
                        if (HandleError(false))
                            return;
                        m_StoredTransaction = -1;
                        if (DbExternal.m_CommonInt != 0)
                        {
                            m_StoredDb.AcceptChanges();
                            m_StoredChanges.Clear();
                            m_StoredChanges.AcceptChanges();
                        }
                        SaveDb(true);
                        ChangesStartInt();
                    }
                    break;

                case DbState.GetBegin:
                    if ((DbExternal.m_Event == EDbEvent.Command) &&
                        (DbExternal.m_UserRef == -12))
                    {
                        if (HandleError(false))
                            return;

                        m_SyncTran      = DbExternal.m_Tran;
                        m_SyncPages     = DbExternal.m_NumPages;
                        m_StoredLogNr   = DbExternal.m_LastLogNr;

                        // Progress total is pages plus change weight plus Nul rows; 3 pages, 10
                        // change rows and 2 Nul rows give 3 + 20 + 2 = 25.
                        WrapperMain.InitProgress(m_SyncPages + m_ChangesRowsCount +
                            ((m_NulRows == null) ? 0 : m_NulRows.Count));

                        if (m_SyncPages > 0)
                            m_State = DbState.GetInd;
                        else
                        {
                            m_State = DbState.GetEnd;
                            DbExternal.SyncEnd(-13, m_SyncTran);
                        }
                        break;
                    }
                    break;

                // For each received record, an existing stored row with that key is replaced. A
                // new key is added, and a local change entry for it becomes 'u' unless the key
                // came from auto-fill.
                case DbState.GetInd:
                    if ((DbExternal.m_Event == EDbEvent.SyncIndRecords) &&
                        (m_SyncTran == DbExternal.m_Tran))
                    {
                        SyncPageInfo spi;
                        DbDataTable tab, table2;

                        WrapperMain.AddProgress(1);
                        DbExternal.SyncDataResp(m_SyncTran);
                        // Marks the page as sent; at the end, rows of sent pages that were not
                        // replaced are deleted together with their change entries.
                        if( m_SyncPageRecords.TryGetValue(DbExternal.m_LastPage, out spi))
                            spi.m_Modified = true;
                        table2  = null;
                        tab     = null;
                        if (DbExternal.m_Ref >= 0)
                        {
                            table2 = m_StoredScheme.GetTableById(DbExternal.m_Ref, m_StoredDb);
                            tab = m_StoredScheme.GetTableById(DbExternal.m_Ref, m_StoredChanges);
                        }
                        if ((tab != null) && (table2 != null) && (DbExternal.m_Bytes != null))
                        {
                            page_ind = table2.Columns.IndexOf("__page");
                            if (page_ind >= 0)
                                foreach (byte[] data in DbExternal.m_Bytes)
                                {
                                    row = table2.NewRow();
                                    Deserialize(row, data, null);
                                    row[page_ind] = DbExternal.m_LastPage;
                                    DataRow row3 = DbPrimaryKey.FindRow(row, false);
                                     
                                    if( row3 != null )
                                    {
                                        int pp;

                                        pp = (int)row3[page_ind];
                                        if ((spi == null) || (spi.m_Page != pp))
                                            m_SyncPageRecords.TryGetValue(pp, out spi);
                                        if (spi != null)
                                            spi.m_Rows.Remove(row3);
                                        // The old row leaves its page list, so the final sweep
                                        // does not delete the replacement.
                                        row3.Delete();
                                        table2.Rows.Add(row);
                                    }
                                    else
                                    {
                                        int at, i;
                                        DataRow row2, row4;
                                        DbDataTable tab2;

                                        table2.Rows.Add(row); 
                                        row2 = DbPrimaryKey.FindRow(tab, row, false);
                                        if( row2 != null)
                                        {
                                            bool set = true;

                                            // The change stays 'i' when the last key column is at
                                            // or above its AutoFillBase. With a referenced table
                                            // it also stays 'i' when that table's matching row is
                                            // at or above the base and is itself an 'i' change.
                                            if (table2.m_PkAuto == true)
                                            {
                                                at = table2.m_PkOffset + table2.m_PkCount - 1;
                                                if ((decimal)row2[at] >= (decimal)table2.m_DbTable.Columns[at].AutoFillBase)
                                                    set = false;
                                            }
                                            else if (table2.m_PkAutoRefTable != null)
                                            {
                                                tab2 = tab.m_PkAutoRefTable;
                                                row4 = tab2.NewRow();
                                                for (i = 0; i < tab2.m_PkCount; i++)
                                                    row4[i + tab2.m_PkStartIndex] = row2[i + table2.m_PkStartIndex];
                                                if ((tab2.m_TcIndex > 0) && (tab.m_TcIndex > 0))
                                                    row4[tab2.m_TcIndex] = row2[tab.m_TcIndex];
                                                if ((tab2.m_TcOrigIndex > 0) && (tab.m_TcOrigIndex > 0))
                                                    row4[tab2.m_TcOrigIndex] = row2[tab.m_TcOrigIndex];
                                                row4 = DbPrimaryKey.FindRow(row4, false);
                                                if (row4 != null)
                                                {
                                                    int ind;

                                                    ind = tab2.m_PkOffset + tab2.m_PkCount - 1;
                                                    if ((decimal)row4[ind] >= (decimal)tab2.m_DbTable.Columns[ind].AutoFillBase)
                                                    {
                                                        int k;

                                                        k = tab2.Columns.IndexOf("__state");
                                                        if ((k >= 0) && (((char)row4[k]) == 'i'))
                                                            set = false;
                                                    }
                                                }
                                            }
                                            // Otherwise the local insert becomes an update of the
                                            // row the server just sent.
                                            if (set)
                                            {
                                                int k;

                                                k = tab.Columns.IndexOf("__state");
                                                if (k >= 0)
                                                {
                                                    tab.Columns[k].ReadOnly = false;
                                                    row2[k] = 'u';
                                                    tab.Columns[k].ReadOnly = true;
                                                }
                                            }
                                        }
                                    }
                                }

                        }

                        // After the last page, pages the server sent are swept: rows not replaced
                        // are deleted from the stored set and from the changes set.
                        m_SyncPages--;
                        if (m_SyncPages <= 0)
                        {
                            foreach( KeyValuePair<int, SyncPageInfo> kpvPair in m_SyncPageRecords)
                            {
                              if(kpvPair.Value.m_Modified == true)
                               foreach( DataRow row1 in kpvPair.Value.m_Rows)
                               {
                                   int i;

                                   i = m_StoredChanges.Tables.IndexOf(row1.Table.TableName);
                                   if( i >= 0 )
                                   {
                                       DataRow row2;

                                       tab = (DbDataTable)m_StoredChanges.Tables[i];
                                       row2 = DbPrimaryKey.FindRow(tab, row1, false );
                                       if( row2 != null )
                                           row2.Delete();    
                                       
                                   }
                                   row1.Delete();
                               }
                            }
                            m_SyncPageRecords = null;

                            m_State = DbState.GetEnd;
                            DbExternal.SyncEnd(-13, m_SyncTran);
                        }
                    }
                    break;

                // If nothing waits to be sent, the sync ends here. Notifications are applied, the
                // working set is rebuilt (keeping old Nul-storage tables when saving), changes are
                // replayed and the file is written. Otherwise the put phase starts.
                case DbState.GetEnd:
                    if ((DbExternal.m_Event == EDbEvent.Command) &&
                        (DbExternal.m_Tran == m_SyncTran) &&
                        (DbExternal.m_UserRef == -13))
                    {
                        if (HandleError(false))
                            return;

                        // m_NulRows is non-null only when a save has Nul rows to send, which also
                        // forces a put.
                        if ((m_ChangesRowsCount <= 0) && (m_NulRows == null))
                        {
                            m_State = DbState.Connected;
                            SyncApplyNotify(false);

                            SyncClearNotify(false);

                            m_StoredDb.AcceptChanges();
                            m_StoredChanges.AcceptChanges();
                            
                            CreateActDb(m_SyncSaving, ref m_ActDb, ref m_ActScheme, m_StoredDb, m_StoredScheme);
                            
                            if (ApplyChanges(m_ActDb, m_StoredChanges) == false)
                            {
                                DbExternal.m_Error = "Not all records pages info recieved";
                                HandleError(false);
                                return;
                            }
                         
                            WrapperMain.HideProgress();
                         
                            SaveDb(true);
                         
                            DbReady(false);
                            if (m_SyncSaving)
                            {
                                if (WrapperMain.m_DbSaveForm.Visible == true)
                                    WrapperMain.m_DbSaveForm.DialogResult = DialogResult.OK;
                                m_OfflineSaveOk = true;
                            }
                        }
                        else
                        {
                            m_StoredChanges.AcceptChanges();
                            PutStart();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Opens the put phase from the stored guid and log number; the reply under tag -14 reaches
        /// PutEvent.
        /// </summary>
        private static void PutStart(  )
        {
            m_State = DbState.PutBegin;
            DbExternal.SyncBegin(-14, EDbSyncType.PutChanges, false, m_StoredGuid.ToByteArray(), m_StoredLogNr);
        }

        /// <summary>
        /// Sends change rows from the cursor, one table per message. Inserts send the whole record,
        /// deletes the key and tc, and updates the key, tc, changed column orders and their packed
        /// values. After the last row, Nul rows follow when saving; then the transaction is locked.
        /// </summary>
        private static  void PutSendNextMsg()
        {
            if (m_SyncActTab < m_StoredChanges.Tables.Count)
            {
                do
                {
                    int size = 0;
                    DbDataTable table = (DbDataTable)m_StoredChanges.Tables[m_SyncActTab];
                    DataRow row;
                    DbMap map;
                    char ch;
                    byte[] data;
                    bool finish = false;

                    if (table.m_DbTable.ReadOnly)
                    {
                        m_SyncActTab++;
                        if (m_SyncActTab < m_StoredDb.Tables.Count)
                            continue;
                        else
                            break;
                    }

                    if (m_SyncActRow < table.Rows.Count)
                    {
                        DbExternal.SyncDataReqInit(m_SyncTran, table.m_DbTable.Id);
                        finish = true;
                    }
                    while ((m_SyncActRow < table.Rows.Count) && (size < SYNC_PAGE_SIZE))
                    {
                        row = table.Rows[m_SyncActRow];
                        ch = (char)row["__state"];
                        switch (ch)
                        {
                            case 'i':
                                size += table.m_DbTable.RecordSize;
                                data = Serialize(row, null);
                                DbExternal.SyncDataReqAddInsert(data);
                                break;

                            case 'd':
                                {
                                    int tc = -1;
                                    byte[] mem;

                                    mem = DbPrimaryKey.SerializeKey(row);
                                    size += table.m_PkSize;
                                    if (table.m_TcOrigIndex != -1)
                                    {
                                        size += 4;
                                        // The column holds a boxed decimal; it must be unboxed as
                                        // decimal before narrowing, or the cast throws
                                        // InvalidCastException.
                                        tc = (int)(decimal)row[table.m_TcOrigIndex];
                                    }
                                    DbExternal.SyncDataReqAddDelete(mem, tc);
                                    break;
                                }
                            case 'u':
                                {
                                    int tc = -1;
                                    byte[] mem;

                                    mem = DbPrimaryKey.SerializeKey(row);
                                    size += table.m_PkSize;
                                    if (table.m_TcOrigIndex != -1)
                                    {
                                        size += 4;
                                        tc = (int)(decimal)row[table.m_TcOrigIndex];
                                    }

                                    // An update whose map has no ids sends nothing for that row,
                                    // though its size still counts the key.
                                    map = new DbMap(row, false);

                                    if (map.m_Ids.Length > 0)
                                    {
                                        byte[] mem2 = Serialize(row, map.m_Ids);
                                        size += mem2.Length;
                                        size += map.m_Orders.Length * 4;

                                        DbExternal.SyncDataReqAddUpdate(tc, mem, map.m_Orders, mem2);
                                    }
                                    break;
                                }
                        }
                        m_SyncActRow++;
                    }
                    if (m_SyncActRow >= table.Rows.Count)
                    {
                        m_SyncActRow = 0;
                        m_SyncActTab++;
                    }
                    if (finish)
                    {
                        WrapperMain.AddProgress(size);
                        DbExternal.SyncDataReqSend(-15);
                        return;
                    }
                    if (m_SyncActTab >= m_StoredDb.Tables.Count)
                        break;
                }
                while (true);
            }
            // Nul rows are sent only inside a save; otherwise the transaction is locked straight
            // away under tag -16.
            if ((m_SyncSaving == true) && (m_NulRows != null))
            {
                m_State = DbState.PutNul;
                m_SyncActRow = 0;
                PutSendNextNulMsg();
            }
            else
            {
                m_State = DbState.PutLockTran;
                DbExternal.SyncLock(-16, m_SyncTran);
            }
        }

        /// <summary>
        /// Sends one Nul row request per reply; m_ActRef keeps its reference so PutNul accepts only
        /// the matching reply.
        /// </summary>
        private static void PutSendNextNulMsg()
        {
            if (m_SyncActRow < m_NulRows.Count)
            {
                m_ActRef = m_NulRows[m_SyncActRow].SendReq(m_SyncTran);
                m_SyncActRow++;
                WrapperMain.AddProgress(1);
            }
            else
            {
                m_NulRows = null;
                m_State = DbState.PutLockTran;
                DbExternal.SyncLock(-16, m_SyncTran);
            }
        }

        /// <summary>
        /// Put state machine. Data and Nul replies use HandleError(true), which offers recovery on
        /// a collision. After the lock reply the transaction id goes to the file before the commit,
        /// so a broken commit can be checked on the next run. After the commit the stored set
        /// absorbs the changes and the file is saved; the end reply starts another get.
        /// </summary>
        private static void PutEvent()
        {
            switch (m_State)
            {
                case DbState.PutBegin:
                    if ((DbExternal.m_Event == EDbEvent.Command) &&
                        (DbExternal.m_UserRef == -14))
                    {
                        if (HandleError(false))
                            return;
                        m_SyncTran = DbExternal.m_Tran;
                        m_State = DbState.PutReq;
                        m_SyncActTab = 0;
                        m_SyncActRow = 0;
                        PutSendNextMsg();
                        return;
                    }
                    break;

                case DbState.PutReq:
                    if ((DbExternal.m_Event == EDbEvent.Command) &&
                        (DbExternal.m_UserRef == -15) &&
                        (m_SyncTran == DbExternal.m_Tran))
                    {
                        if (HandleError(true))
                        {
                            DbExternal.SyncEnd(-19, m_SyncTran);
                            return;
                        }
                        PutSendNextMsg();
                        return;
                    }
                    break;

                case DbState.PutNul:
                    if ((DbExternal.m_Event == EDbEvent.Command) &&
                        (DbExternal.m_Ref == m_ActRef) &&
                        (DbExternal.m_UserRef == -1) && 
                        (DbExternal.m_Tran == m_SyncTran))
                    {
                        if (HandleError(true))
                        {
                            DbExternal.SyncEnd(-19, m_SyncTran);
                            return;
                        }
                        PutSendNextNulMsg();
                        return;
                    }
                    break;

                case DbState.PutLockTran:
                    if ((DbExternal.m_Event == EDbEvent.Command) &&
                        (DbExternal.m_UserRef == -16) &&
                        (m_SyncTran == DbExternal.m_Tran))
                    {
                        // If the id cannot be written to the file, the commit is never sent and
                        // the transaction is ended instead.
                        m_StoredTransaction = m_SyncTran;
                        if (SaveTranToDb() == false)
                        {
                            DbExternal.m_Error = "Cannot save db transaction"; 
                            HandleError(false);
                            DbExternal.SyncEnd(-19, m_SyncTran);
                            return;                            
                        }
                        m_State = DbState.PutCommit;
                        DbExternal.SyncCommit(-17, m_SyncTran, true);
                        return;
                    }
                    break;

                case DbState.PutCommit:
                    if ((DbExternal.m_Event == EDbEvent.Command) &&
                        (DbExternal.m_UserRef == -17) &&
                        (m_SyncTran == DbExternal.m_Tran))
                    {
                        // Cleared before the error check, so the error path (SaveTranToDb) and the
                        // success path (SaveDb) both write the file with no pending transaction.
                        m_StoredTransaction = -1;
                        if (HandleError(true))
                        {
                            SaveTranToDb();
                            DbExternal.SyncEnd(-19, m_SyncTran);
                            return;
                        }
                        m_State = DbState.PutEnd;
                        DbExternal.SyncEnd(-19, m_SyncTran);

                        m_StoredDb.AcceptChanges();
                        m_StoredChanges.Clear();
                        m_StoredChanges.AcceptChanges();
                        SaveDb(true);

                        return;
                    }
                    break;

                case DbState.PutEnd:
                    if ((DbExternal.m_Event == EDbEvent.Command) &&
                        (DbExternal.m_UserRef == -19) &&
                        (DbExternal.m_Tran == m_SyncTran))
                    {
                        if (HandleError(true))
                            return;
                        ChangesStart(m_SyncSaving);
                        return;
                    }
                    break;
            }
        }

        /// <summary>
        /// Builds save items for every row of the working set's writable Nul-storage tables; rows
        /// for which Create returns null are skipped, and an empty list becomes null.
        /// </summary>
        private static void PutPrepareLinks()
        {
            m_NulRows = new List<DbSaveItem>();

            DbDataTable tab;
            IEnumerator tabs = m_ActDb.Tables.GetEnumerator();
            using (tabs as IDisposable)
            {
                while (tabs.MoveNext())
                {
                    tab = (DbDataTable)tabs.Current;
                    if ((tab.m_DbTable.ReadOnly == false) && (tab.m_DbTable.Storage == EDbStorageType.Nul))
                    {
                        IEnumerator rows = tab.Rows.GetEnumerator();
                        using (rows as IDisposable)
                        {
                            DbSaveItem item;

                            while (rows.MoveNext())
                            {
                                item = DbSaveItem.Create((DataRow)rows.Current);
                                if (item != null)
                                {
                                    m_NulRows.Add(item);
                                }
                            }
                        }
                    }
                }
            }
            if (m_NulRows.Count == 0)
                m_NulRows = null;
        }
        #endregion

        #region Sync Notify Processing
        /// <summary>
        /// Reference of the last Nul row request sent by PutSendNextNulMsg.
        /// </summary>
        private static int                          m_ActRef;
        /// <summary>
        /// Notice records collected since the last SyncCommit; the next commit files them under its
        /// log number.
        /// </summary>
        private static DbSyncNotify                  m_NotifyAct;
        /// <summary>
        /// Committed notice groups keyed by log number, applied in order by SyncApplyNotify.
        /// </summary>
        private static Dictionary<int, DbSyncNotify> m_NotifyList;

        /// <summary>
        /// Appends one notice to the group being collected; the byte list is kept as received, not
        /// copied.
        /// </summary>
        private static void SyncNotifyInd()
        {
            DbSyncNotifyRecord new_notify;

            // While NotConnected there is no snapshot to update, so notices are dropped.
            if (m_State == DbState.NotConnected)
                return;

            if (m_NotifyAct == null)
            {
                m_NotifyAct = new DbSyncNotify();
                m_NotifyAct.m_Records = new List<DbSyncNotifyRecord>();
            }

            new_notify              = new DbSyncNotifyRecord();
            new_notify.m_Event      = DbExternal.m_Event;
            new_notify.m_PageNr     = DbExternal.m_LastPage;
            new_notify.m_Table      = DbExternal.m_Ref;
            new_notify.m_Bytes      = DbExternal.m_Bytes;
            new_notify.m_HasTc      = (DbExternal.m_CommonInt != 0);

            m_NotifyAct.m_Records.Add(new_notify);
        }

        /// <summary>
        /// Files the collected group under the committed log number and starts a new group. When
        /// Connected the queue is applied to stored and working data at once; during a sync it
        /// waits for the sync to finish.
        /// </summary>
        private static void SyncCommitInd()
        {
            if (m_NotifyAct == null)
                return;

            if (m_NotifyList == null)
                m_NotifyList = new Dictionary<int, DbSyncNotify>();

            // A log number already queued keeps its first group, and the new one is discarded.
            if (!m_NotifyList.ContainsKey(DbExternal.m_LastLogNr))
            {
                m_NotifyAct.m_LogNr = DbExternal.m_LastLogNr;
                m_NotifyList.Add(m_NotifyAct.m_LogNr, m_NotifyAct);
            }

            m_NotifyAct = null;

            if (m_State == DbState.Connected)
                SyncApplyNotify(true);
        }

        /// <summary>
        /// false keeps the group still being collected, so notices of a commit that has not arrived
        /// yet survive.
        /// </summary>
        private static void SyncClearNotify(bool clear_all)
        {
            m_NotifyList = null;
            if (clear_all)
                m_NotifyAct = null;
        }

        /// <summary>
        /// Applies queued groups strictly in log order from m_StoredLogNr + 1, stopping at the
        /// first gap. Stored 10 with 11, 12 and 14 queued applies 11 and 12, leaves 12 stored and
        /// keeps 14 waiting. Applied groups stay in the dictionary, but the advanced log number
        /// keeps them from being applied twice.
        /// </summary>
        private static void SyncApplyNotify(bool apply_act)
        {
            if (m_NotifyList == null)
                return;

            while( m_NotifyList.ContainsKey(m_StoredLogNr + 1) == true)
            {
                foreach (DbSyncNotifyRecord rec in m_NotifyList[m_StoredLogNr + 1].m_Records)
                {
                    if (rec.m_Event == EDbEvent.SyncNotifyDelete)
                        SyncNotifyDeleteStored(rec);
                    else
                        SyncNotifyModifyStored(rec);
                    if (apply_act)
                    {
                        if (rec.m_Event == EDbEvent.SyncNotifyDelete)
                            SyncNotifyDeleteAct(rec);
                        else
                            SyncNotifyModifyAct(rec);
                    }
                }
                m_StoredLogNr++;

            }

        }

        /// <summary>
        /// Removes the key from the stored set and from the changes set and commits both deletes at
        /// once, so a server delete overrides any pending local change on that key.
        /// </summary>
        private static void SyncNotifyDeleteStoredOne(DbDataTable tab_ch, DataRow row)
        {
            DataRow row2;

            row2 = DbPrimaryKey.FindRow(row, true);
            if (row2 != null)
            {
                row2.Delete();
                row2.AcceptChanges();
            }
            if (tab_ch == null)
                return;

            row2 = DbPrimaryKey.FindRow(tab_ch, row, true);
            if (row2 != null)
            {
                row2.Delete();
                row2.AcceptChanges();
            }
        }

        /// <summary>
        /// Applies a delete notice to the stored set and its changes. The notice's tc flag must
        /// match whether the table has __tc, or the notice is ignored.
        /// </summary>
        private static void SyncNotifyDeleteStored(DbSyncNotifyRecord rec)
        {
            if (rec.m_Bytes == null)
                return;
            DbDataTable tab, tab_ch;
            int i;
            DataRow row;

            tab = m_StoredScheme.GetTableById(rec.m_Table, m_StoredDb);
            if (tab == null)
                return;
            tab_ch = null;
            if (m_StoredChanges != null)
                tab_ch = m_StoredScheme.GetTableById(rec.m_Table, m_StoredChanges);

            // Any mismatch between the notice's tc flag and the table's __tc column ignores the
            // notice.
            if (tab.m_TcIndex == -1)
            {
                if (rec.m_HasTc)
                    return;
            }
            else if (rec.m_HasTc == false)
                return;

            row = tab.NewRow();

            if (rec.m_HasTc)
            {
                // With tc, blocks come in pairs; an odd count drops the whole notice.
                if ((rec.m_Bytes.Count & 0x1) != 0x0)
                    return;
                for (i = 0; i < rec.m_Bytes.Count; i += 2)
                {
                    DbPrimaryKey.DeserializeKey(row, rec.m_Bytes[i], rec.m_Bytes[i + 1]);
                    SyncNotifyDeleteStoredOne(tab_ch, row);
                }
            }
            else
            {
                foreach (byte[] mem in rec.m_Bytes)
                {
                    DbPrimaryKey.DeserializeKey(row, mem, null);
                    SyncNotifyDeleteStoredOne(tab_ch, row);
                }
            }
        }

        /// <summary>
        /// Writes each record into the stored set as unchanged data tagged with the notice's page
        /// number: new keys are added, and existing rows get their changed writable columns.
        /// </summary>
        private static void SyncNotifyModifyStored(DbSyncNotifyRecord rec)
        {
            if (rec.m_Bytes == null)
                return;
            DataRow row, row2;
            DbDataTable tab = m_StoredScheme.GetTableById(rec.m_Table, m_StoredDb);
            if (tab == null)
                return;
            int j, page;
            int count;
            DbDataColumn col;

            count = tab.Columns.Count;
            page = tab.Columns.IndexOf("__page");
            // Unlocking __page also lets the column loop below copy the new page number onto
            // existing rows.
            tab.Columns[page].ReadOnly = false;
            row = tab.NewRow();
            row[page] = rec.m_PageNr;

            foreach (byte[] mem in rec.m_Bytes)
            {
                Deserialize(row, mem, null);
                row2 = DbPrimaryKey.FindRow(row, true);
                if (row2 == null)
                {
                    tab.Rows.Add(row);
                    row.AcceptChanges();
                    row = tab.NewRow();
                    row[page] = rec.m_PageNr;
                    continue;
                }
                row2.BeginEdit();
                for (j = 0; j < count; j++)
                {
                    col = (DbDataColumn)tab.Columns[j];
                    if (col.ReadOnly == false)
                        if (row2[j].Equals(row[j]) == false)
                            row2[j] = row[j];
                }
                row2.EndEdit();
                row2.AcceptChanges();
            }        
            tab.Columns[page].ReadOnly = true;
        }

        /// <summary>
        /// Same rules as NotifyDelete for one key: locally added rows are kept, unchanged and
        /// modified rows are removed, and a local delete is committed.
        /// </summary>
        private static void SyncNotifyDeleteActOne(DataRow row)
        {
            DataRow row2;

            row2 = DbPrimaryKey.FindRow(row, true);                
            if (row2 == null)
                return;
            switch (row2.RowState)
            {
                case DataRowState.Unchanged:
                case DataRowState.Modified:
                    row2.Delete();
                    row2.AcceptChanges();
                    break;

                case DataRowState.Deleted:
                    row2.AcceptChanges();
                    break;

                case DataRowState.Detached:
                case DataRowState.Added:
                    break;
            }
        }

        /// <summary>
        /// Applies a delete notice to the working set with the same tc checks as the stored
        /// version; pending local edits on those keys are discarded.
        /// </summary>
        private static void SyncNotifyDeleteAct(DbSyncNotifyRecord rec)
        {
            if (rec.m_Bytes == null)
                return;

            DbDataTable tab;
            int i;
            DataRow row;
            tab = m_ActScheme.GetTableById(rec.m_Table, m_ActDb);
            if (tab == null)
                return;
            if (tab.m_TcIndex == -1)
            {
                if (rec.m_HasTc)
                    return;
            }
            else if (rec.m_HasTc == false)
                return;

            row = tab.NewRow();

            if (rec.m_HasTc)
            {
                if ((rec.m_Bytes.Count & 0x1) != 0x0)
                    return;
                for (i = 0; i < rec.m_Bytes.Count; i += 2)
                {
                    DbPrimaryKey.DeserializeKey(row, rec.m_Bytes[i], rec.m_Bytes[i + 1]);
                    SyncNotifyDeleteActOne(row);
                }
            }
            else
            {
               foreach (byte[] mem in rec.m_Bytes)
                {
                    DbPrimaryKey.DeserializeKey(row, mem, null);
                    SyncNotifyDeleteActOne(row);
                }
            }
        } 

        /// <summary>
        /// Same merge as ReplaceRows without a map or __pp. Unchanged and deleted rows take the
        /// server values as original. Modified rows keep user-changed columns as pending edits. A
        /// locally added key gets the server row added and marked deleted.
        /// </summary>
        private static void SyncNotifyModifyAct(DbSyncNotifyRecord rec)
        {
            if (rec.m_Bytes == null)
                return;
            DbDataTable   tab;
            DataRow         row, row2;
            DataRow         row2_new;
            int             i;
            int             j, count, k;
            DbDataColumn  col;

            tab = m_ActScheme.GetTableById(rec.m_Table, m_ActDb);
            if (tab == null)
                return;
            count = tab.Columns.Count;
            row2_new = null;
            row = tab.NewRow();
            foreach (byte[] mem in rec.m_Bytes)
            {
                Deserialize(row, mem, null);
                row2 = DbPrimaryKey.FindRow(row, true);
                if (row2 == null)
                {
                    tab.Rows.Add(row);
                    row.AcceptChanges();
                    row = tab.NewRow();
                    continue;
                }
                switch (row2.RowState)
                {
                    case DataRowState.Unchanged:
                    case DataRowState.Deleted:
                        bool was_deleted;

                        was_deleted = (row2.RowState == DataRowState.Deleted);
                        if (was_deleted)
                            row2.RejectChanges();

                        row2.BeginEdit();
                        for (j = 0; j < count; j++)
                        {
                            col = (DbDataColumn)tab.Columns[j];
                            if (col.ReadOnly == false)
                                if (row2[j].Equals(row[j]) == false)
                                    row2[j] = row[j];
                        }
                        row2.EndEdit();
                        row2.AcceptChanges();
                        if (was_deleted)
                            row2.Delete();
                    continue;
                    case DataRowState.Modified:
                        if (row2_new == null)
                            row2_new = tab.NewRow();
                        for (k = 0; k < count; k++)
                            row2_new[k] = row2[k];
                        row2.RejectChanges();
                        row2.BeginEdit();
                        for (i = 0; i < count; i++)
                        {

                            col = (DbDataColumn)tab.Columns[i];
                            if (col.ReadOnly == false)
                            {
                               if (row2[i].Equals(row2_new[i]))
                                   row2_new[i] = row[i];
                               if (row2[i].Equals(row[i]) == false)
                                   row2[i] = row[i];
                            }
                        }
                        row2.EndEdit();
                        row2.AcceptChanges();
                            
                        row2.BeginEdit();
                        for (j = 0; j < count; j++)
                            if (tab.Columns[j].ReadOnly == false)
                                row2[j] = row2_new[j];
                        row2.EndEdit();
                        continue;
                    case DataRowState.Added:
                        tab.Rows.Add(row);
                        row.AcceptChanges();
                        row.Delete();
                        row = tab.NewRow();
                        break;

                    case DataRowState.Detached:
                        break;
                }
            }
        }
        #endregion

        #region Scheme comparation
        /// <summary>
        /// Incompatible when the stored scheme has a table the working one lacks, or when a
        /// Cfg-storage working table is missing from the stored scheme or differs in record size,
        /// column count or any column. Working tables of other storage types that the stored scheme
        /// lacks are accepted. Duplicate stored table names make Dictionary.Add throw.
        /// </summary>
        internal static DbSchemeDiff CompareSchemes(DbScheme StoredScheme, DbScheme ActScheme)
        {
            DbTable st_tab;
            int i;
            Dictionary<string, int> st_tabs = new Dictionary<string,int>();

            foreach (DbTable tab in StoredScheme.Tables)
                st_tabs.Add(tab.Name, 0);

            foreach (DbTable tab in ActScheme.Tables)
            {
                st_tabs.Remove(tab.Name);

                // Only Cfg-storage tables are compared field by field.
                if (tab.Storage != EDbStorageType.Cfg)
                    continue;

                if (StoredScheme.TablesNames.TryGetValue(tab.Name, out st_tab))
                {
                    if (st_tab.RecordSize != tab.RecordSize)
                        return DbSchemeDiff.Incompatible;
                    if (st_tab.Columns.Count != tab.Columns.Count)
                        return DbSchemeDiff.Incompatible;
                    for (i = 0; i < st_tab.Columns.Count; i++)
                    {
                        if (st_tab.Columns[i].Equals(tab.Columns[i]) == false)
                            return DbSchemeDiff.Incompatible;
                    }
                }
                else
                    return DbSchemeDiff.Incompatible;
            }

            // Names still left belong to stored tables that the working scheme lacks.
            if (st_tabs.Count > 0)
                return DbSchemeDiff.Incompatible;

            return DbSchemeDiff.Same;
        }

        internal static bool ConvertSchemes(bool changes)
        {
            return false;
        }
        #endregion Scheme comparation
    }
}
