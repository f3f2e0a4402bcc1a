/*
 * Gathers the voicemail and voice-recording files of the owner resolved from the view into one
 * flat table for display, and deletes them. The constructor registers the three database tables
 * and columns it reads and builds m_Table with a single DataView over it. SetDataView reruns on
 * every table change. It resolves the owner through PropertiesMonitorPar.GetSid, copies each
 * matching FS_FILE row, and adds caller details from the voicemail or monitor-record table.
 * DeleteFile and DeleteAllFiles remove FS_FILE rows between Begin(null) and End().
 */
using System;
using System.Data;
using System.IO;
using AdminAPI.CC.Properties;

namespace AdminAPI.CC.Common
{
    public class OwnFilesPar : Wrapper.DbNeededPar
    {
        private const string m_NameOfFileTable = "FS_FILE";
        private const string m_NameOfVoicerecTable = "SW_MONITOR_RECORD";
        private const string m_NameOfVoicemailTable = "SST_VM_RECORD";
        /// <summary>
        /// The merged result, rebuilt in place by SetDataView. It holds one row per file, with the
        /// caller columns empty when no record matched.
        /// </summary>
        private DataTable m_Table;
        /// <summary>
        /// Created once over m_Table with no filter or sort, so the same view object reflects each
        /// rebuild. SetDataView hands it out as m_DataView.
        /// </summary>
        private DataView m_CommonDataView;
        public OwnFilesPar(Wrapper.DbBasicView view)
            : base(view)
        {
            // Registers the tables read below with their columns. SetDataView and the delete
            // methods read exactly these column names.
            AddTab(m_NameOfFileTable, "Id", "Key_FullName", "Key_Service", "Key_CreateTime", "Key_ValidTime", "Size", "Key_Owner_Type", "Key_Owner_Id");
            AddTab(m_NameOfVoicerecTable, "Id", "Clip_Attr_Scheme", "Clip_Attr_Type", "Clip_pInfo", "Cpn_Attr_Scheme", "Cpn_Attr_Type", "Cpn_pInfo");
            AddTab(m_NameOfVoicemailTable, "FileId", "CallingAddress_Attr_Scheme", "CallingAddress_Attr_Type", "CallingAddress_pInfo");
            m_Table = new DataTable();
            m_Table.Columns.Add(new DataColumn("Id", typeof(decimal)));
            m_Table.Columns.Add(new DataColumn("Name", typeof(string)));
            m_Table.Columns.Add(new DataColumn("Service", typeof(string)));
            m_Table.Columns.Add(new DataColumn("CreateTime", typeof(DateTime)));
            m_Table.Columns.Add(new DataColumn("ValidTime", typeof(DateTime)));
            m_Table.Columns.Add(new DataColumn("Size", typeof(decimal)));
            m_Table.Columns.Add(new DataColumn("ClipScheme", typeof(string)));
            m_Table.Columns.Add(new DataColumn("ClipType", typeof(string)));
            m_Table.Columns.Add(new DataColumn("ClipInfo", typeof(string)));
            m_Table.Columns.Add(new DataColumn("CpnScheme", typeof(string)));
            m_Table.Columns.Add(new DataColumn("CpnType", typeof(string)));
            m_Table.Columns.Add(new DataColumn("CpnInfo", typeof(string)));
            m_CommonDataView = new DataView(m_Table, string.Empty, string.Empty, DataViewRowState.CurrentRows);
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted DataTable.Select literal; for
        /// example, a'b becomes a''b. Null stays null and concatenates as empty text.
        /// </summary>
        private static String EscapeFilter(String Value)
        {
            return Value == null ? null : Value.Replace("'", "''");
        }

        /// <summary>
        /// Copies the file columns into a new row that is not yet added to m_Table. The six caller
        /// columns are set to empty strings rather than DBNull, so files without a matching record
        /// show blank text.
        /// </summary>
        private DataRow NewRow(DataRow File)
        {
            DataRow ret;
            ret = m_Table.NewRow();
            ret["Id"] = File["Id"];
            ret["Name"] = File["Key_FullName"];
            ret["Service"] = File["Key_Service"];
            ret["CreateTime"] = File["Key_CreateTime"];
            ret["ValidTime"] = File["Key_ValidTime"];
            ret["Size"] = File["Size"];
            ret["ClipScheme"] = string.Empty;
            ret["ClipType"] = string.Empty;
            ret["ClipInfo"] = string.Empty;
            ret["CpnScheme"] = string.Empty;
            ret["CpnType"] = string.Empty;
            ret["CpnInfo"] = string.Empty;
            return ret;
        }

        protected override void SetDataView()
        {
            DataTable FileTable;
            DataTable VoicerecTable;
            DataTable VoicemailTable;
            DataRow[] Inform;
            DataRow[] EmailInfo;
            DataRow ret;
            FileTable = GetTable(m_NameOfFileTable);
            // Without the file table or a resolved owner there is nothing to list, so m_DataView
            // is cleared and SetEvents is not called.
            if (FileTable == null)
            {
                m_DataView = null;
                return;
            }

            String owner_type;
            String owner_id;
            if (!PropertiesMonitorPar.GetSid(m_View,out owner_type, out owner_id))
            {
                m_DataView = null;
                return;
            };
            // Clearing before refilling keeps a rerun from duplicating rows. Voicemail rows are
            // added first, then recordings, and the view has no sort, so that order is what
            // callers see.
            m_Table.Rows.Clear();
            foreach (DataRow File in FileTable.Select("Key_Service='VOICEMAIL' AND Key_Owner_Type='" + EscapeFilter(owner_type) + "' AND Key_Owner_Id='" + EscapeFilter(owner_id) + "'", string.Empty, DataViewRowState.CurrentRows))
            {
                if (File.RowState == DataRowState.Deleted
                    || File.RowState == DataRowState.Detached)
                    continue;
                ret = NewRow(File);
                VoicemailTable = GetTable(m_NameOfVoicemailTable);
                if (VoicemailTable != null)
                {
                    // Voicemail records link by FileId. Only the first match is used, and its
                    // calling address fills the Clip columns while the Cpn columns stay empty.
                    EmailInfo = VoicemailTable.Select("FileId=" + File["Id"].ToString());
                    if (EmailInfo.Length > 0)
                    {
                        ret["ClipScheme"] = EmailInfo[0]["CallingAddress_Attr_Scheme"];
                        ret["ClipType"] = EmailInfo[0]["CallingAddress_Attr_Type"];
                        ret["ClipInfo"] = EmailInfo[0]["CallingAddress_pInfo"];
                    }
                }
                m_Table.Rows.Add(ret);
            }
            foreach (DataRow File in FileTable.Select("Key_Service='VOICEREC' AND Key_Owner_Type='" + EscapeFilter(owner_type) + "' AND Key_Owner_Id='" + EscapeFilter(owner_id) + "'", string.Empty, DataViewRowState.CurrentRows))
            {
                if (File.RowState == DataRowState.Deleted
                    || File.RowState == DataRowState.Detached)
                    continue;
                ret = NewRow(File);
                VoicerecTable = GetTable(m_NameOfVoicerecTable);
                if (VoicerecTable != null)
                {
                    // Monitor records share the file's Id, and the first match supplies both the
                    // Clip and Cpn details.
                    Inform = VoicerecTable.Select("Id=" + File["Id"].ToString());
                    if (Inform.Length > 0)
                    {
                        ret["ClipScheme"] = Inform[0]["Clip_Attr_Scheme"];
                        ret["ClipType"] = Inform[0]["Clip_Attr_Type"];
                        ret["ClipInfo"] = Inform[0]["Clip_pInfo"];
                        ret["CpnScheme"] = Inform[0]["Cpn_Attr_Scheme"];
                        ret["CpnType"] = Inform[0]["Cpn_Attr_Type"];
                        ret["CpnInfo"] = Inform[0]["Cpn_pInfo"];
                    }
                }
                m_Table.Rows.Add(ret);
            }
            // The view is published and SetEvents called only after a complete rebuild.
            m_DataView = m_CommonDataView;
            SetEvents();
        }

        /// <summary>
        /// Every change, whatever ch_event holds, rebuilds the whole table.
        /// </summary>
        public override void TablesChanged(ChangedEvent ch_event)
        {
            SetDataView();
        }

        /// <summary>
        /// Deletes only the first FS_FILE row with this Id. Nothing happens when the table or the
        /// row is missing.
        /// </summary>
        public void DeleteFile(decimal Id)
        {
            DataTable FileTable;
            DataRow[] Files;
            FileTable = GetTable(m_NameOfFileTable);
            if (FileTable == null)
                return;
            Files = FileTable.Select("Id=" + Id.ToString());
            if (Files.Length <= 0)
                return;
            Begin(null);
            Delete(Files[0]);
            End();
        }
        public void DeleteAllFiles()
        {
            DataTable FileTable;
            DataRow[] Files;
            FileTable = GetTable(m_NameOfFileTable);
            if (FileTable == null)
                return;
            String owner_type;
            String owner_id;
            if (!PropertiesMonitorPar.GetSid(m_View, out owner_type, out owner_id))
                return;
            // Uses the same owner filter as SetDataView but covers both services in one Select.
            // Begin and End still run when nothing matches.
            Files = FileTable.Select("(Key_Service='VOICEMAIL' OR Key_Service='VOICEREC') AND Key_Owner_Type='" + EscapeFilter(owner_type) + "' AND Key_Owner_Id='" + EscapeFilter(owner_id) + "'", string.Empty, DataViewRowState.CurrentRows);
            Begin(null);
            foreach (DataRow Files_Row in Files)
            {
                Delete(Files_Row);
            }
            End();
        }
    }
}
