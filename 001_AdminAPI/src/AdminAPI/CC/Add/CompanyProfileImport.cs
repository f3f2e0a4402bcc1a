/*
 * Imports a company profile of groups, users and their stations from an XML or CSV file into the
 * database through DbXmlExecutor, and exports the stored profile back to XML or CSV. A CSV file is
 * first rewritten as a temporary XML file holding a "CompanyProfile" table. Import registers the
 * file, reads that table and sends one row at a time with "CCImportUser", with ImportDone calling
 * ImportUser again until the rows run out. When existing items may be replaced, a deletion chain
 * then removes groups and users that the file does not name. Export walks Export,
 * ExportGroupsDone, ExportRemainingTables and then alternates DoExport and BuildRecord once per
 * user. Counters, lists and the export writer are instance fields shared by these callbacks, so a
 * run relies on no other run resetting them on the same instance.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using Wrapper;
using System.Collections;
using System.IO;
using AdminAPI.CC.Wizards;
using System.Globalization;
using CommonUtils;

namespace AdminAPI.CC.Add
{
    /// <summary>
    /// Each step that waits on the database passes a DbXmlTaskDone callback to
    /// DbXmlExecutor.Execute, and the callback resumes the run, often by calling the same method
    /// with a non-null task.
    /// </summary>
    public class CompanyProfileImport
    {
        /// <summary>
        /// Table read from the registered XML file; each row is one user with its group path, user
        /// data and station columns.
        /// </summary>
        protected DbXmlTable m_CompanyProfileTable;
        /// <summary>
        /// Index of the next row for ImportUser; it is raised before the row is sent, so in
        /// ImportDone it is the 1-based number of the row just imported.
        /// </summary>
        protected int m_CPRow = 0;
        /// <summary>
        /// Index of the next entry of m_DeleteUsers to delete; once the chain ends it equals the
        /// number of delete calls issued and is shown in the result.
        /// </summary>
        protected int m_DURow = 0;
        /// <summary>
        /// Index of the next entry of m_DeleteGroups to delete; once the chain ends it equals the
        /// number of group delete calls issued.
        /// </summary>
        protected int m_DGRow = 0;
        private ProgressBar m_Pg;

        /// <summary>
        /// Row numbers collected in ImportDone from the task's flags and listed in the final
        /// message by rowsString.
        /// </summary>
        protected ArrayList m_ExistingUserRows;
        protected ArrayList m_ConflictingLogins;
        protected ArrayList m_ExistingStationRows;
        /// <summary>
        /// One CompStructure of group names per imported row, later compared by name with the
        /// stored group paths to choose what to keep.
        /// </summary>
        protected ArrayList m_AffectedGroups;
        /// <summary>
        /// Ids queued for deletion, consumed one per callback through m_DURow and m_DGRow.
        /// </summary>
        protected ArrayList m_DeleteUsers;
        protected ArrayList m_DeleteGroups;

        /// <summary>
        /// When false, CCImportUser gets true as its first argument and the deletion chain runs
        /// after the last row.
        /// </summary>
        protected bool m_AddNewOnly;
        /// <summary>
        /// Handle returned by DbXmlExecutor.AddFile; -1 means the file could not be taken in.
        /// </summary>
        protected int m_XmlHandle;
        /// <summary>
        /// Station columns whose value lengths decide the internal numbering length sent after the
        /// import.
        /// </summary>
        protected string[] m_InternalLines = new string[] { "LineI", "LineII", "SIP" };
        /// <summary>
        /// Columns a .csv header must contain; CheckColumnNames returns the index into this array
        /// of the first one missing, and the error message names it.
        /// </summary>
        private string[] m_RequestedColumns = new string[] {
            "Name", "LineI", "LineII",
            "SIP", "Privat", "GSM", "Bundle", "BundleNumber", "MailAddress" };

        /// <summary>
        /// Selects the text that ShowErrorMessage builds.
        /// </summary>
        protected enum Error  {BAD_FILE, NO_TABLE, BAD_COLUMNS, FILE_IN_USE, DB_ERROR}
        public enum Format { XML, CSV }
        /// <summary>
        /// Wraps one DataRow so DbXmlExecutor can read it both by position and by column name;
        /// reads return a decimal whenever the text parses as one, except for Login and Name.
        /// </summary>
        protected class XmlCPParameterArray: Wrapper.IDbXmlArray, Wrapper.IDbXmlStruct
        {
            private DataRow m_Parameters;
            private DataTable m_Table;

            /// <summary>
            /// Wraps the given row in place, using its own table.
            /// </summary>
            public XmlCPParameterArray(DataRow parameterRow)
            {
                m_Parameters = parameterRow;
                m_Table = parameterRow.Table;
            }

            #region Profile
            public enum ProfilePart { CompanyStructure, UserData, StationsData}

            /// <summary>
            /// Copies one part of a profile row into a new one-row table. Columns before the first
            /// user-data name go to CompanyStructure, user-data names go to UserData, and every
            /// other column after that point goes to StationsData; with a header
            /// Company,Group,GroupNumber,Name,Login,...,Permisions,LineI,SIP the parts are the
            /// first three columns, Name to Permisions, and LineI onward.
            /// </summary>
            public XmlCPParameterArray(DataRow parameterRow, ProfilePart part)
            {
                //zatial neznams ake sulpce budes potrebovat tak ti vsetky predavam
                DataTable tableWithCompanyStructure = new DataTable();
                DataTable tableWithStationsData = new DataTable();
                DataTable tableWithUserData = new DataTable();

                string[] userDataNames = {
                    "Name", "Login", "Rights", "MailAddress", "Language", "Permisions" };
                bool startUserData = false;
                // The split depends on column order: a station column placed before the first
                // user-data column lands in the company structure part.
                foreach (DataColumn col in parameterRow.Table.Columns)
                {
                    //ke som sa dostadol k sulpcom pouzivatela tak uz nechodim do ani jednej z tychto troch tabuliek
                    if (Array.IndexOf(userDataNames, col.ColumnName) >= 0)
                    {
                        // Once any user-data column is met, all later non-user columns are treated
                        // as station data.
                        startUserData = true;
                        tableWithUserData.Columns.Add(col.ColumnName);

                        //ked sa prvy krat dostanem k tabulke bude is presne viem pokrcit dalej, neda sa pouzit tabulka so
                        //strukturou skupin a tabulka so stanicami :-(
                        continue;
                    }
                    if (startUserData)
                    {
                        tableWithStationsData.Columns.Add(col.ColumnName);
                        continue;
                    }
                    tableWithCompanyStructure.Columns.Add(col.ColumnName);
                }

                // The chosen table has only that part's columns, and ImportRow copies the row into
                // it, so the wrapper and its Length see only that part.
                switch (part)
                {
                    case ProfilePart.CompanyStructure:
                        m_Table = tableWithCompanyStructure;
                        break;
                    case ProfilePart.UserData:
                        m_Table = tableWithUserData;
                        break;
                    case ProfilePart.StationsData:
                        m_Table = tableWithStationsData;
                        break;
                    default:
                        m_Table = parameterRow.Table;
                        break;
                }

                m_Table.ImportRow(parameterRow);
                // The new table holds just the imported row, so row 0 is that copy; writes through
                // the wrapper change the copy, not m_CompanyProfileTable.
                m_Parameters =m_Table.Rows[0];
            }
            #endregion

            #region IDbXmlArray Members

            /// <summary>
            /// Name access goes through returnValue, so a missing column reads as an empty string
            /// instead of throwing.
            /// </summary>
            public object this[string name]
            {
                get { return returnValue(name); }
                set { m_Parameters[name] = value; }
            }

            /// <summary>
            /// Index access is routed through the decimal overload, so an index past the last
            /// column reads as an empty string.
            /// </summary>
            public object this[int index]
            {
                get {return returnValue((decimal)index);}
                set { m_Parameters[index] = value; }
            }

            /// <summary>
            /// Missing column gives "". Login and Name stay text so a login such as "0042" is not
            /// turned into 42; for other columns "123" becomes 123m and "abc" is returned as
            /// stored.
            /// </summary>
            protected object returnValue(string name)
            {
                if (!m_Parameters.Table.Columns.Contains(name)) return "";
                if (name == "Login" || name == "Name") return m_Parameters[name].ToString();
                decimal d;
                if (decimal.TryParse(m_Parameters[name].ToString(), out d)) return d;
                return m_Parameters[name];
            }

            /// <summary>
            /// With three columns, index 3 or higher returns "" rather than throwing; otherwise the
            /// same decimal parsing as by name applies.
            /// </summary>
            protected object returnValue(decimal index)
            {
                if (((decimal)m_Parameters.Table.Columns.Count) <= index) return "";
                decimal d;
                if (decimal.TryParse(m_Parameters[(int)index].ToString(), out d)) return d;
                return m_Parameters[(int)index];
            }


            #endregion

            #region IDbXmlArray Members


            public object Get(decimal index)
            {
                return returnValue(index);
            }

            public void Set(decimal index, object value)
            {
                m_Parameters[(int)index] = value;
            }

            /// <summary>
            /// Number of values in the wrapped row, which for a split wrapper is the number of
            /// columns in its part.
            /// </summary>
            public decimal Length
            {
                get {return (decimal)m_Parameters.ItemArray.Length;}
            }

            #endregion

            #region IDbXmlStruct Members

            public object Get(string member)
            {
                return returnValue(member);
            }

            public void Set(string member, object value)
            {
                m_Parameters[member] = value;
            }

            /// <summary>
            /// Answers from the wrapper's own table, so for a split wrapper only that part's
            /// columns count.
            /// </summary>
            public bool Has(string member)
            {
                return  m_Table.Columns.Contains(member);
            }

            #endregion
        }

        /// <summary>
        /// One group on a path: its database id and name; ToString returns the name, which is what
        /// CompStructure.Equals compares.
        /// </summary>
        protected class StructureItem
        {
            public decimal Id;
            public string Name;
            public StructureItem(decimal id, string name)
            {
                Id = id;
                Name = name;
            }

            public override string ToString()
            {
                return Name;
            }
        }

        /// <summary>
        /// A path of groups from the top group down to the group whose id is in Id. Items are
        /// StructureItem when built from database rows and plain strings when built by
        /// CreateCompStructure; both compare by their text.
        /// </summary>
        protected class CompStructure : ArrayList
        {
            public decimal Id;
            public bool FromDataTable = false;

            /// <summary>
            /// Copies the rows into a table holding only Id, Name and GroupId, then builds the
            /// paths from it.
            /// </summary>
            public static CompStructure[] Build(DbXmlDataRow rows)
            {
                DataTable tab = new DataTable();
                tab.Columns.Add("Id", Type.GetType("System.Decimal"));
                tab.Columns.Add("Name", Type.GetType("System.String"));
                tab.Columns.Add("GroupId", Type.GetType("System.Decimal"));

                for (int i = 0; i < rows.Length; i++)
                {
                    tab.ImportRow(rows.GetRow(i));
                }
                return Build(tab);
            }

            /// <summary>
            /// Builds one path per live row by following GroupId upward. With rows (1,"Top",-1),
            /// (2,"Sales",1) and (3,"North",2), the path for row 3 is Top, Sales, North with Id 3.
            /// </summary>
            public static CompStructure[] Build(DataTable table)
            {
                ArrayList refRows = new ArrayList();
                foreach (DataRow row in table.Rows)
                {
                    // Rows marked Deleted or Detached are left out, since their current values
                    // cannot be read.
                    if (row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
                    {
                        bool read = true;
                        if (read) refRows.Add(row);
                    }
                }

                CompStructure[] list = new CompStructure[refRows.Count];
                for (int ri = 0; ri < list.Length; ri++)
                {
                    DataRow refRow = (DataRow)refRows[ri];
                    CompStructure structure = new CompStructure();
                    structure.Add(new StructureItem((decimal)refRow["Id"], (string)refRow["Name"]));
                    structure.Id = (decimal)refRow["Id"];
                    structure.FromDataTable = true;

                    while (true)
                    {
                        // A GroupId of -1 marks a top group and ends the climb; a parent id with
                        // no matching row also ends it, leaving the path shorter.
                        if ((decimal)refRow["GroupId"] == -1) break;
                        // The first row with the parent id is taken if several match.
                        DataRow[] parent = table.Select("Id=" + refRow["GroupId"]);
                        if (parent.Length == 0) break;
                        refRow = parent[0];
                        // Each parent is inserted at the front, so the finished path reads from
                        // the top group down.
                        structure.Insert(0, new StructureItem((decimal)refRow["Id"], (string)refRow["Name"]));
                    }
                    list[ri] = structure;
                }
                return list;
            }

            /// <summary>
            /// Paths are equal when they have the same length and the same names in order; ids are
            /// not compared, so a path built from the file can match one from the database.
            /// </summary>
            public bool Equals(CompStructure structure)
            {
                if (Count != structure.Count) return false;
                for (int i = 0; i < Count; i++)
                {
                    if (this[i].ToString() != structure[i].ToString()) return false;
                }
                return true;
            }
        }

        //data for export
        protected CompStructure[] m_ExportGroups;
        /// <summary>
        /// Tables from GetTablesForExport; users drives the record loop, while stations and bundles
        /// are replaced for each user in BuildRecord.
        /// </summary>
        protected DbXmlDataRow m_ExportUsers;
        protected DbXmlDataRow m_ExportStations;
        protected DbXmlDataRow m_ExportBundles;
        protected DbXmlDataRow m_ExportRingGroups;
        protected string m_ExportFile;
        /// <summary>
        /// Index of the next user to export; at the end it equals the number of users written and
        /// is shown in the success message.
        /// </summary>
        protected int m_ExportUserIndex = 0;
        /// <summary>
        /// Number of group columns at the front of the export, 2 times the deepest path minus 1;
        /// user columns start at this index.
        /// </summary>
        protected int m_StructureLength;
        /// <summary>
        /// Left null by Export so that the first DoExport call builds the columns and writes the
        /// header exactly once.
        /// </summary>
        private ExportCols[] m_ExportColumns = null;
        protected decimal m_ExportUserId;
        /// <summary>
        /// Station kind to the text matched in a station's Name by PrepareStationData; note the
        /// leading space in the line values.
        /// </summary>
        private Hashtable m_StationTypes;
        protected StreamWriter m_Writer;
        protected Format m_ExportFormat;
        /// <summary>
        /// Full path of a temporary XML file made during import, deleted after the last row; null
        /// when the input file is used directly.
        /// </summary>
        private string m_TemporalFile = null;

        /// <summary>
        /// Longest LineI, LineII or SIP value met so far during import, sent with
        /// "CCSetInternalLength" at the end.
        /// </summary>
        protected int m_NumberingPlanLength = 0;
        /// <summary>
        /// Target for result and error texts; when null they are shown in a MessageBox instead.
        /// </summary>
        protected Control m_ResultBox;
        /// <summary>
        /// Last non-empty Company value; a row with an empty Company cell is imported under this
        /// name.
        /// </summary>
        public string m_InsertingCompanyName = null;
        /// <summary>
        /// Passed through unchanged as the last argument of "CCImportUser".
        /// </summary>
        protected bool m_AssignToPort = false;

        /// <summary>
        /// pomocna trieda, ktora mi zjednoduso exportovanie-ak sa sl v csv nahodou zmyslim tak poddporne bude niesom hm
        /// </summary>
        protected class ExportCols
        {
            /// <summary>
            /// Column name in the database rows versus the header name written to the file, e.g.
            /// ("UserName_Login", "Login").
            /// </summary>
            public string colName;
            public string exportName;

            public ExportCols(string cName, string eName)
            {
                colName = cName;
                exportName = eName;
            }
            public ExportCols(string name) : this (name, name) { }

            public void Set(string cName, string eName) {
                colName = cName;
                exportName = eName;
            }
            public void Set(string name) {
                colName = name;
                exportName = name;
            }
        }

        /// <summary>
        /// A Hashtable whose Add replaces an existing value instead of throwing, so
        /// PrepareStationData can set one station key from both passes.
        /// </summary>
        protected class StationsTable : Hashtable
        {
            public override void Add(object key, object value)
            {
                if (ContainsKey(key))
                {
                    this[key] = value;
                }
                else base.Add(key, value);
            }
        }

        /// <summary>
        /// True when at least one imported row has a non-empty SIP value.
        /// </summary>
        private bool m_SipCreated = false;
        public bool SipCreated { get { return m_SipCreated; } }

        public CompanyProfileImport(ProgressBar progressbar) : this(progressbar, null) { }
        /// <summary>
        /// With a null resultControl, results and errors go to a MessageBox; a null progress bar is
        /// skipped everywhere.
        /// </summary>
        public CompanyProfileImport(ProgressBar progressbar, Control resultControl)
        {
            m_Pg = progressbar;
            m_ResultBox = resultControl;
            m_StationTypes = new Hashtable();

            // " I" and " II" are matched with EndsWith; "Email I" is tested before " I" in
            // PrepareStationData, so an email station is not taken for line I.
            m_StationTypes.Add("LineI", " I");
            m_StationTypes.Add("LineII", " II");
            m_StationTypes.Add("GSM", "GSM");
            m_StationTypes.Add("SIP", "SIP");
            m_StationTypes.Add("Privat", "Privat");
            m_StationTypes.Add("EmailI", "Email I");
            m_StationTypes.Add("EmailII", "Email II");

        }

        private SaveDone m_SaveDone = null;
        /// <summary>
        /// Same as the full overload with no completion callback, so the final text is shown
        /// through ShowImportMessage.
        /// </summary>
        public bool Import(bool addNewOnly, bool assignToPort, string filepath) { return Import(addNewOnly, assignToPort, filepath, null); }
        /// <summary>
        /// Returns false with an error shown when the file cannot be prepared; returns true once
        /// the first row has been sent, and the rest continues in the callbacks. With an empty
        /// table ImportUser returns at once and no result text follows.
        /// </summary>
        public bool Import(bool addNewOnly, bool assignToPort, string filepath, SaveDone done)
        {
            m_AddNewOnly = addNewOnly;
            m_CPRow = 0;
            m_TemporalFile = null;
            m_AssignToPort = assignToPort;
            this.m_SaveDone = done;

            


            FileInfo fileinfo = new FileInfo(filepath);

            if (fileinfo.Extension.Equals(".csv", StringComparison.InvariantCultureIgnoreCase))
            {
                // The temporary file keeps the CSV's base name with an .xml extension, and a
                // number is added when a file of that name already exists in the same folder.
                m_TemporalFile = Path.GetFileNameWithoutExtension(fileinfo.Name) + ".xml";
                // With "staff.csv" and an existing "staff.xml" the name becomes "staff_0.xml",
                // then "staff_1.xml" if that exists too.
                for (int n = 0; File.Exists(Path.Combine(fileinfo.DirectoryName, m_TemporalFile)); n++)
                    m_TemporalFile = Path.GetFileNameWithoutExtension(fileinfo.Name) + "_" + n + ".xml";

                try
                {
                    int error;
                    // A value above -1 is the index into m_RequestedColumns of the first missing
                    // column; the message also gets the path of a freshly written sample file.
                    if ((error = CheckColumnNames(fileinfo.FullName)) > -1)
                    {
                        ShowErrorMessage(Error.BAD_COLUMNS, m_RequestedColumns[error], CreateSampleCSVFile());
                        return false;
                    }
                }
                catch (System.IO.IOException)
                {
                    ShowErrorMessage(Error.FILE_IN_USE);
                    return false;
                }

                // The conversion fails when a data line has more fields than the header.
                if (!ReadWriteCSVCompanyProfileFile(fileinfo.FullName, fileinfo.DirectoryName + "/" + m_TemporalFile))
                {
                    ShowErrorMessage(Error.BAD_FILE);
                    return false;
                }

                m_XmlHandle = DbXmlExecutor.AddFile(fileinfo.DirectoryName, m_TemporalFile);
                // Kept as a full path so ImportDone can delete the temporary file after the last
                // row.
                m_TemporalFile = fileinfo.DirectoryName + "/" + m_TemporalFile;
            }
            else if (fileinfo.Extension.Equals(".xml", StringComparison.InvariantCultureIgnoreCase))
            {
                m_XmlHandle = DbXmlExecutor.AddFile(fileinfo.DirectoryName, fileinfo.Name);
            }
            else if (IsXML(fileinfo.FullName))
            {
                m_XmlHandle = DbXmlExecutor.AddFile(fileinfo.DirectoryName, fileinfo.Name);
            }
            else if(ReadWriteCSVCompanyProfileFile(fileinfo.FullName, fileinfo.DirectoryName + "/" + fileinfo.Name + ".xml"))
            {
                m_XmlHandle = DbXmlExecutor.AddFile(fileinfo.DirectoryName, fileinfo.Name + ".xml");
                m_TemporalFile = fileinfo.DirectoryName + "/" + fileinfo.Name + ".xml";
            }
            else
            {
                ShowErrorMessage(Error.BAD_FILE);
                return false;
            }

            //subor nezahrnul navratovu hodnotu zrejme nebol v spravnom formate
            if (m_XmlHandle == -1)
            {
                ShowErrorMessage(Error.BAD_FILE);
                return false;
            }

            //nacitaj tabulku s profilami company structure
            m_CompanyProfileTable = DbXmlExecutor.GetTable("CompanyProfile");
            DbXmlExecutor.DeleteItems(m_XmlHandle);

            if (m_CompanyProfileTable == null)
            {
                ShowErrorMessage(Error.NO_TABLE);
                return false;
            }

            if (m_Pg != null)
            {
                m_Pg.Minimum = 0;
                // One step per profile row; ImportUser advances the bar as rows are sent.
                m_Pg.Maximum = m_CompanyProfileTable.Rows.Count;
                m_Pg.Value = 0;
                m_Pg.Show();
            }

            // Relies on the table having a SIP column for the filter expression.
            m_SipCreated = m_CompanyProfileTable.Select("SIP<>''").Length > 0;

            // Result lists are cleared for this run; the deletion lists are built later by the
            // deletion chain.
            m_ExistingUserRows = new ArrayList();
            m_ExistingStationRows = new ArrayList();
            m_AffectedGroups = new ArrayList();
            m_ConflictingLogins = new ArrayList();


            ImportUser();
            return true;
        }

        /// <summary>
        /// pre potreby razenia chybovych hlaseni ktore dostanem v dialogu, ktore dostanem v dialogu alebo ako hlaseniu
        /// </summary>
        /// <param name="error"></param>
        /// <param name="pars"></param>
        private void ShowErrorMessage(Error error, params object[] pars)
        {
            // BAD_COLUMNS expects the missing column name as the first parameter and a sample file
            // path as the second; the second text is appended only when more than one parameter
            // was given.
            StringBuilder errorMsg = new StringBuilder();
            switch (error)
            {
                //nepodporovany format
                case Error.BAD_FILE:
                    errorMsg.Append(National.GetText("IMPORT_CP_WRONGFILEFORMAT"));
                    break;
                //nepodarilo sa importovat tabulku
                case Error.NO_TABLE:
                    errorMsg.Append(National.GetText("IMPORT_CP_NOTABLE"));
                    break;
                //zle stlpce, nepouzitelne pre profil company structure
                case Error.BAD_COLUMNS:
                    errorMsg.Append(string.Format(
                        National.GetText("IMPORT_CP_BADCOLUMNS"),
                        pars));
                    if (pars.Length > 1)
                    {
                        errorMsg.Append(string.Format(
                            National.GetText("IMPORT_CP_BADCOLUMNS1"),
                            pars));
                    }
                    break;
                case Error.FILE_IN_USE:
                    errorMsg.Append(National.GetText("IMPORT_CP_FILE_IN_USE"));
                    break;
                case Error.DB_ERROR:
                    errorMsg.Append(National.GetText("IMPORT_CP_DB_ERROR"));
                    break;
            }

            if (m_ResultBox == null)
            {
                MessageBox.Show(errorMsg.ToString());
                return;
            }
            // Newlines in the localized text become Environment.NewLine so a multiline text box
            // shows the breaks.
            m_ResultBox.Text = errorMsg.ToString().Replace("\n", Environment.NewLine);
        }


        public bool Import(bool addNewOnly, bool assignToPort)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "XML files (*.xml)|*.xml|CSV files (*.csv)|*.csv|All files (*.*)|*.*";

            // A cancelled dialog returns true, the same as a started import.
            if (fileDialog.ShowDialog() != DialogResult.OK) return true;

            return Import(addNewOnly, assignToPort, fileDialog.FileName);
        }

        /// <summary>
        /// XML is written as UTF-16 (Encoding.Unicode) and CSV in the system's default code page;
        /// the writer stays open across the callbacks and is closed by DoExport after the last
        /// user.
        /// </summary>
        public void Export(string file, Format format)
        {
            m_ExportFormat = format;
            m_ExportFile = file;
            m_ExportUserIndex = 0;
            m_ExportColumns = null;

            switch (m_ExportFormat)
            {
                case Format.XML:
                    m_Writer = new StreamWriter(file, false, Encoding.Unicode);
                    break;
                case Format.CSV:
                    m_Writer = new StreamWriter(file, false, Encoding.Default);
                    break;
            }
            ExportGroupsDone(null);
        }

        /// <summary>
        /// A null task starts the step by running "GetGroups" with this method as callback; the
        /// second call builds every group path for lookup by group id.
        /// </summary>
        protected void ExportGroupsDone(DbXmlTask task)
        {
            if (task == null)
            {
                DbXmlExecutor.Execute("GetGroups", new DbXmlTaskDone(ExportGroupsDone));
                return;
            }

            DbXmlDataRow rows = (DbXmlDataRow)task.GetVar("groupList", false);
            m_ExportGroups = CompStructure.Build(rows);
            ExportRemainingTables(null);
        }

        /// <summary>
        /// Fetches the export tables with an id of -1; the users table drives the loop and the ring
        /// groups table is kept for FindRingGroupNum.
        /// </summary>
        protected void ExportRemainingTables(DbXmlTask task)
        {
            if (task == null)
            {
                DbXmlExecutor.Execute("GetTablesForExport", new DbXmlTaskDone(ExportRemainingTables), (decimal)(-1));
                return;
            }

            m_ExportBundles = (DbXmlDataRow)task.GetVar("bundles", false);
            m_ExportUsers = (DbXmlDataRow)task.GetVar("users", false);
            m_ExportStations = (DbXmlDataRow)task.GetVar("stations", false);
            m_ExportRingGroups = (DbXmlDataRow)task.GetVar("ringgroups", false);

            DoExport();
        }

        /// <summary>
        /// Called once to start and again after every record; each call resets the bar to 0 before
        /// BuildRecord moves it on.
        /// </summary>
        protected void DoExport()
        {
            if (m_Pg != null)
            {
                m_Pg.Minimum = 0;
                m_Pg.Maximum = (int)m_ExportUsers.Length;
                m_Pg.Value = 0;
                m_Pg.Show();
            }

            if (m_ExportColumns == null)
            {
                // The header is written only on the first call, because the columns are built here
                // and kept for the rest of the run.
                m_ExportColumns = PrepareExportColumns();

                switch (m_ExportFormat)
                {
                    case Format.XML:
                        m_Writer.WriteLine("<root>");
                        m_Writer.WriteLine("\t<table Name=\"CompanyProfile\"");
                        m_Writer.WriteLine("\tFields=\"" + WriteHeaderField(true) + "\"");
                        m_Writer.WriteLine("\tDefault=\"" + WriteHeaderField(false) + "\">");
                        break;
                    case Format.CSV:
                        m_Writer.WriteLine(WriteHeaderField(true));
                        break;
                }
            }

            // While users remain the next record is fetched; after the last one the XML is closed,
            // the file flushed and closed, and the count reported.
            if ((decimal)m_ExportUserIndex < m_ExportUsers.Length)
            {
                BuildRecord(null);
            }
            else
            {
                if (m_ExportFormat == Format.XML)
                {
                    m_Writer.WriteLine("\t</table>");
                    m_Writer.WriteLine("</root>");
                }
                m_Writer.Flush();
                m_Writer.Close();
                ShowExportMessage();
            }
        }


        /// <summary>
        /// A null task fetches the tables for the current user; the callback then writes that
        /// user's record and calls DoExport for the next one.
        /// </summary>
        protected void BuildRecord(DbXmlTask task)
        {
            if (task == null)
            {
                m_ExportUserId = (decimal)m_ExportUsers.GetRow(m_ExportUserIndex)["Id"];
                DbXmlExecutor.Execute("GetTablesForExport",new DbXmlTaskDone(BuildRecord),m_ExportUserId);
                return;
            }

            //kazde id by sa malo vyskytnut len raz ci nie, pre istotu beriem prvy zaznam s dannym ID
            DataRow userRow = m_ExportUsers.GetRow(m_ExportUserIndex);
            
            // Raised before writing, so the bar shows users done and the final value equals the
            // number exported.
            m_ExportUserIndex ++;
            if (m_Pg != null)
            {
                m_Pg.Value = (m_ExportUserIndex < m_Pg.Maximum) ? m_ExportUserIndex : m_Pg.Maximum;
            }

            m_ExportBundles = (DbXmlDataRow)task.GetVar("bundles", false);
            m_ExportStations = (DbXmlDataRow)task.GetVar("stations", false);
            DbXmlDataRow logins = (DbXmlDataRow)task.GetVar("logins", false);

            Hashtable recordData = new Hashtable(m_ExportColumns.Length);
            CompStructure compstructure = null;
            // The first path whose last group is the user's group is used; with none, the group
            // columns of this record stay empty.
            foreach (CompStructure testStructure in m_ExportGroups)
            {
                if (testStructure.Id == (decimal)userRow["GroupId"])
                {
                    compstructure = testStructure;
                    break;
                }
            }
            
            if (compstructure != null)
            {
                // Path item 0 fills Company; item i fills column 2i-1 with the group name and
                // column 2i with its ring group number. For Top, Sales, North: Company=Top,
                // Group1=Sales, GroupNumber2 and Group3=North, GroupNumber4.
                for (int i = 0; i < compstructure.Count; i++)
                {
                    if (i == 0)
                        recordData.Add(m_ExportColumns[i].exportName, ((StructureItem)compstructure[i]).Name);
                    else
                    {
                        recordData.Add(m_ExportColumns[2*i-1].exportName, ((StructureItem)compstructure[i]).Name);
                        recordData.Add(m_ExportColumns[2*i].exportName, FindRingGroupNum(((StructureItem)compstructure[i]).Id));
                    }
                }
            }

            

            //prepare address name conversion
            Hashtable stationTypes = PrepareStationData();

            foreach (DictionaryEntry data in stationTypes)
            {
                recordData.Add(data.Key, data.Value);
            }
           
            
            //prpraace user datas
            for (int i = m_StructureLength; i < m_ExportColumns.Length; i++)
            {
                if (userRow.Table.Columns.Contains(m_ExportColumns[i].colName))
                {
                    recordData.Add(m_ExportColumns[i].exportName, userRow[m_ExportColumns[i].colName]);
                }
                else if (logins.Length > 0 && logins.GetRow(0).Table.Columns.Contains(m_ExportColumns[i].colName))
                {
                    recordData.Add(m_ExportColumns[i].exportName, logins.GetRow(0)[m_ExportColumns[i].colName]);
                }
                else if(!recordData.ContainsKey(m_ExportColumns[i].colName))
                {
                    recordData.Add(m_ExportColumns[i].exportName, FindValue(m_ExportColumns[i].colName));
                }
            }

            // Columns with no value are written empty, since WriteRecord looks each one up by
            // name.
            String record = WriteRecord(recordData);

            if (m_ExportFormat == Format.XML) m_Writer.WriteLine("\t\t<rec Rec=\"" + record + "\"/>");
            else if (m_ExportFormat == Format.CSV) m_Writer.WriteLine(record);

            //pokracuj s exportovanim
            DoExport();

        }

        /// <summary>
        /// Collects one contact per station kind for the current user. A first pass goes by
        /// StationClass, filling LineI then LineII and EmailI then EmailII; a second pass goes by
        /// the text in the station Name, and its values, added after the loop, replace the first
        /// pass ones.
        /// </summary>
        protected Hashtable PrepareStationData()
        {
            

            DataRow row;
            Hashtable recordData = new StationsTable();

            object gsm = null, privat = null, sip = null, linei = null, lineii = null, emaili = null, emailii = null;
            for (int i = 0; i < m_ExportStations.Length; i++)
            {
                row = m_ExportStations.GetRow(i);
                if ((string)row["StationClass"] == "EXTERNAL")
                {
                    recordData.Add("GSM", row["Contact_pInfo"]);
                }
                else if ((string)row["StationClass"] == "SIP")
                {
                    recordData.Add("SIP", row["Contact_pInfo"]);
                }
                else if ((string)row["StationClass"] == "NORMAL")
                {
                    if (!recordData.ContainsKey("LineI")) recordData.Add("LineI", row["Contact_pInfo"]);
                    else
                        if (!recordData.ContainsKey("LineII") && recordData["LineI"] != row["Contact_pInfo"]) recordData.Add("LineII", row["Contact_pInfo"]);
                    else
                            if (recordData["LineI"] != row["Contact_pInfo"] && recordData["LineII"] != row["Contact_pInfo"]) recordData["LineII"] = row["Contact_pInfo"];
                }
                else if ((string)row["StationClass"] == "EMAIL")
                {
                    if (!recordData.ContainsKey("EmailI")) recordData.Add("EmailI", row["Contact_pInfo"]);
                    else
                        if (!recordData.ContainsKey("EmailII") && recordData["EmailI"] != row["Contact_pInfo"]) recordData.Add("EmailII", row["Contact_pInfo"]);
                    else
                            if (recordData["EmailI"] != row["Contact_pInfo"] && recordData["EmailII"] != row["Contact_pInfo"]) recordData["EmailII"] = row["Contact_pInfo"];
                }

                // The first matching kind ends the name test for a row, and a later row of the
                // same kind replaces an earlier one, so the last match per kind wins.
                if (((string)row["Name"]).Contains((string)m_StationTypes["GSM"]))
                {
                    gsm = row["Contact_pInfo"];
                    continue;
                }
                if (((string)row["Name"]).Contains((string)m_StationTypes["Privat"]))
                {
                    privat = row["Contact_pInfo"];
                    continue;
                }
                if (((string)row["Name"]).Contains((string)m_StationTypes["SIP"]))
                {
                    sip = row["Contact_pInfo"];
                    continue;
                }
                if (((string)row["Name"]).EndsWith((string)m_StationTypes["EmailI"]))
                {
                    emaili = row["Contact_pInfo"];
                    continue;
                }
                if (((string)row["Name"]).EndsWith((string)m_StationTypes["EmailII"]))
                {
                    emailii = row["Contact_pInfo"];
                    continue;
                }
                if (((string)row["Name"]).EndsWith((string)m_StationTypes["LineI"]))
                {
                    linei = row["Contact_pInfo"];
                    continue;
                }
                if (((string)row["Name"]).EndsWith((string)m_StationTypes["LineII"]))
                {
                    lineii = row["Contact_pInfo"];
                    continue;
                }
                
            }
            if (gsm != null) recordData.Add("GSM", gsm);
            if (privat != null) recordData.Add("Privat", privat);
            if (sip != null) recordData.Add("SIP", sip);
            if (linei != null) recordData.Add("LineI", linei);
            if (lineii != null) recordData.Add("LineII", lineii);
            if (emaili != null) recordData.Add("EmailI", emaili);
            if (emailii != null) recordData.Add("EmailII", emailii);

            return recordData;
        }

        /// <summary>
        /// CSV uses the culture's list separator; XML always uses commas. With names false the XML
        /// Default attribute gets one '' per column.
        /// </summary>
        protected string WriteHeaderField(bool names)
        {
            string separator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            StringBuilder record = new StringBuilder();

            for (int i = 0; i < m_ExportColumns.Length; i++)
            {
                switch (m_ExportFormat)
                {
                    case Format.CSV:
                        if (i > 0) record.Append(separator);
                        if (names) record.Append(m_ExportColumns[i].exportName);
                        break;
                    case Format.XML:
                        if (i > 0) record.Append(",");
                        if (names) record.Append(m_ExportColumns[i].exportName);
                        else record.Append("''");
                        break;
                }
            }

            return record.ToString();
        }

        /// <summary>
        /// A column missing from values is written empty; XML values are quoted and escaped by
        /// EscapeValue, while CSV values are written as they are.
        /// </summary>
        protected string WriteRecord(Hashtable values)
        {
            string separator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            StringBuilder record = new StringBuilder();

            for (int i = 0; i < m_ExportColumns.Length; i++)
            {
                switch (m_ExportFormat)
                {
                    case Format.CSV:
                        if (i > 0) record.Append(separator);
                        record.Append(values[m_ExportColumns[i].exportName]);
                        break;
                    case Format.XML:
                        if (i > 0) record.Append(",");
                        record.Append("'" + EscapeValue(Convert.ToString(values[m_ExportColumns[i].exportName])) + "'");
                        break;
                }
            }

            return record.ToString();
        }

        #region manipulacia s exportovanym formatom

        /// <summary>
        /// Reads the column from the first bundle row of the current user; null when there are no
        /// bundles or no such column.
        /// </summary>
        protected object FindValue(string key)
        {
            if (m_ExportBundles.Length > 0)
            {
                DataRow row = m_ExportBundles.GetRow(0);
                if (row.Table.Columns.Contains(key)) return row[key];
            }

            return null;
        }

        /// <summary>
        /// Returns Num of the first ring group row for the group, or null when the group has none.
        /// </summary>
        protected object FindRingGroupNum(decimal groupId)
        {
            for (int i = 0; i < m_ExportRingGroups.Length; i++)
            {
                DataRow row = m_ExportRingGroups.GetRow(i);
                if ((decimal)row["GroupId"] == groupId) return row["Num"];
            }
            return null;
        }   

        /// <summary>
        /// Builds the column list from the deepest group path. With a deepest path of 3,
        /// m_StructureLength is 5, giving Company, Group1, GroupNumber2, Group3, GroupNumber4,
        /// followed by 6 user columns and 9 station and bundle columns.
        /// </summary>
        protected ExportCols[] PrepareExportColumns()
        {
            m_StructureLength = 0;
            for (int i = 0; i < m_ExportGroups.Length; i++)
            {
                if (m_ExportGroups[i].Count > m_StructureLength) m_StructureLength = m_ExportGroups[i].Count;
            }
            m_StructureLength = m_StructureLength*2 - 1;
            ExportCols[] exportColumns = new ExportCols[m_StructureLength+6+9];

            for (int i = 0; i < m_StructureLength; i++)
            {
                if (i == 0)
                    exportColumns[i] = new ExportCols("Company");
                else if (i % 2 == 0)
                    exportColumns[i] = new ExportCols("GroupNumber" + i);
                else
                    exportColumns[i] = new ExportCols("Group" + i);
            }

            exportColumns[m_StructureLength] = new ExportCols("Name");
            // Database column names differ from the header for Login and Rights; BuildRecord reads
            // by colName and writes by exportName.
            exportColumns[m_StructureLength + 1] = new ExportCols("UserName_Login", "Login");
            exportColumns[m_StructureLength + 2] = new ExportCols("Role", "Rights");
            exportColumns[m_StructureLength + 3] = new ExportCols("MailAddress");
            exportColumns[m_StructureLength + 4] = new ExportCols("Language");
            exportColumns[m_StructureLength + 5] = new ExportCols("Permisions");

            exportColumns[m_StructureLength + 6] = new ExportCols("LineI");
            exportColumns[m_StructureLength + 7] = new ExportCols("LineII");
            exportColumns[m_StructureLength + 8] = new ExportCols("SIP");
            exportColumns[m_StructureLength + 9] = new ExportCols("GSM");
            exportColumns[m_StructureLength + 10] = new ExportCols("EmailI");
            exportColumns[m_StructureLength + 11] = new ExportCols("EmailII");
            exportColumns[m_StructureLength + 12] = new ExportCols("Privat");
            exportColumns[m_StructureLength + 13] = new ExportCols("Bundle");
            exportColumns[m_StructureLength + 14] = new ExportCols("BundleNumber");
            
            return exportColumns;
        }

        protected void ShowExportMessage()
        {
            StringBuilder resultMsg = new StringBuilder(National.GetText("EXPORT_CP_SUCCESSFULLY_DONE"));
            // m_ExportUserIndex equals the number of users written at this point.
            resultMsg.Append(string.Format(National.GetText("EXPORT_CP_NUM_EXPORTED"), m_ExportUserIndex));

            if (m_ResultBox == null)
            {
                MessageBox.Show(resultMsg.ToString());
                return;
            }

            m_ResultBox.Text = resultMsg.ToString().Replace("\n", Environment.NewLine);
        }

#endregion


        /// <summary>
        /// Sends the next profile row as three wrappers, structure, user data and stations, and
        /// returns without doing anything once all rows are sent; ImportDone calls it again for
        /// each later row.
        /// </summary>
        private void ImportUser()
        {
          
            if (m_CPRow >= m_CompanyProfileTable.Rows.Count) return;

            XmlCPParameterArray structure = new XmlCPParameterArray(m_CompanyProfileTable.Rows[m_CPRow], XmlCPParameterArray.ProfilePart.CompanyStructure);

            XmlCPParameterArray userData = new XmlCPParameterArray(m_CompanyProfileTable.Rows[m_CPRow],XmlCPParameterArray.ProfilePart.UserData);

            XmlCPParameterArray stationsData = new XmlCPParameterArray(m_CompanyProfileTable.Rows[m_CPRow],XmlCPParameterArray.ProfilePart.StationsData);

            // Example: rows with Company "Top", "", "" are all imported under Top; a later
            // non-empty Company starts a new name.
            if (m_InsertingCompanyName == null || (m_InsertingCompanyName != (string)structure[0] && (string)structure[0] != "")) m_InsertingCompanyName = (string)structure[0];

            // The empty cell is filled in the structure wrapper's own copy of the row.
            if ((string)structure[0] == "") structure[0] = m_InsertingCompanyName;

            m_CPRow++;

            if (m_Pg != null)
            {
                // The maximum is set again on each row in case the bar was changed meanwhile.
                m_Pg.Maximum = m_CompanyProfileTable.Rows.Count;
                m_Pg.Value = (m_CPRow < m_Pg.Maximum) ? m_CPRow : m_Pg.Maximum;
                m_Pg.Show();
            }


            // The path recorded here is later matched against stored group paths to decide which
            // groups survive.
            m_AffectedGroups.Add(CreateCompStructure(structure));

            // A missing column reads as "", length 0. Values "1234" and "56" make the numbering
            // length 4 if nothing longer was seen.
            for (int i = 0; i < m_InternalLines.Length; i++)
            {
                if (m_NumberingPlanLength < stationsData[m_InternalLines[i]].ToString().Length)
                {
                    m_NumberingPlanLength = stationsData[m_InternalLines[i]].ToString().Length;
                }
            }

            // The first flag is true when existing items may be replaced; ImportDone receives the
            // task with the row's result flags.
            DbXmlExecutor.Execute("CCImportUser", new DbXmlTaskDone(ImportDone), !m_AddNewOnly, structure, userData, stationsData, m_AssignToPort);
        }

        /// <summary>
        /// Only an exact first line of "&lt;root&gt;" counts; leading spaces or an empty file give
        /// false.
        /// </summary>
        private bool IsXML(string path)
        {
            StreamReader reader = new StreamReader(path);
            string line;
            if ((line = reader.ReadLine()) == "<root>")
            {
                reader.Close();
                return true;
            }
            reader.Close();
            return false;
        }

        /// <summary>
        /// Takes index 0, then every second column from index 1 (1, 3, 5, ...), which are group
        /// names, skipping group numbers. Columns Top, Sales, 10, North, 20 give Top, Sales, North;
        /// empty names are left out.
        /// </summary>
        private CompStructure CreateCompStructure(XmlCPParameterArray structure)
        {
           
            CompStructure compStructure = new CompStructure();

            for (int i = 0; (decimal)i < structure.Length; i++)
            {
                if (structure[i].ToString() != "")
                {
                    compStructure.Add(structure[i].ToString());
                }
                if (i > 0) // prejdem dva stlpce pre nazov a cislo skupiny
                    i++;
            }

           return compStructure;
        }

        /// <summary>
        /// A null task is reported as a database error and ends the chain for the remaining rows.
        /// </summary>
        private void ImportDone(DbXmlTask task)
        {
            if (task == null)
            {
                ShowErrorMessage(Error.DB_ERROR);
                return;
            }
            // m_CPRow is the 1-based number of the row just imported, so these lists hold row
            // numbers from 1.
            if ((bool)task.GetVar("userExists", false)) m_ExistingUserRows.Add(m_CPRow);
            if ((bool)task.GetVar("stationsExists", false)) m_ExistingStationRows.Add(m_CPRow);
            if ((bool)task.GetVar("loginconflict", false)) m_ConflictingLogins.Add(m_CPRow + 1);

            //importovanie jedno ce ukoncene nastav pocet cifrovych cisiel
            if (m_CPRow >= m_CompanyProfileTable.Rows.Count)
            {
                // Sent without a callback, so the next step does not wait for it.
                DbXmlExecutor.Execute("CCSetInternalLength", null, (decimal)m_NumberingPlanLength);
                // In replace mode the result comes at the end of the deletion chain, which reports
                // the deleted counts.
                if (!m_AddNewOnly) DeleteGroupItemsNotInList(null);
                else
                {
                    if (m_SaveDone != null) m_SaveDone(BuildImportMessage(false));
                    else ShowImportMessage(false);
                }

                // The temporary file is deleted after the last row, even while the deletion chain
                // is still running; the profile table is already in memory.
                if (m_TemporalFile != null)
                {
                    File.Delete(m_TemporalFile);
                    m_TemporalFile = null;
                }
                return;
            }
            ImportUser();
        }

        private string BuildImportMessage(bool withDeleteInfo)
        {
            // m_CPRow is the number of rows sent by the time any message is built.
            StringBuilder resultMsg = new StringBuilder(String.Format(National.GetText("IMPORT_CP_IMPORTDONE"), m_CPRow));

            if (m_ExistingUserRows.Count > 0)
                resultMsg.Append(String.Format(National.GetText("IMPORT_CP_EXISTINGUSERS"), m_ExistingUserRows.Count, rowsString(m_ExistingUserRows)));

            if (m_ExistingStationRows.Count > 0)
                resultMsg.Append(String.Format(National.GetText("IMPORT_CP_EXISTINGGROUPS"), m_ExistingStationRows.Count, rowsString(m_ExistingStationRows)));

            if (m_ConflictingLogins.Count > 0)
                resultMsg.Append(String.Format(National.GetText("IMPORT_CP_CONFLICTINGLOGINS"), m_ConflictingLogins.Count, rowsString(m_ConflictingLogins)));

            // At the end of the chain m_DGRow and m_DURow equal the numbers of group and user
            // deletions issued.
            if (withDeleteInfo)
                resultMsg.Append(String.Format(National.GetText("IMPORT_CP_DELETED"), m_DGRow, m_DURow));

            return resultMsg.ToString();
        }

        private void ShowImportMessage(bool withDeleteInfo)
        {
            string text = BuildImportMessage(withDeleteInfo);
            if (m_ResultBox == null) MessageBox.Show(text);
            else m_ResultBox.Text = text.Replace("\n", Environment.NewLine);
        }

        /// <summary>
        /// A null task fetches all users; the callback queues each user whose Name appears in no
        /// row of the imported table, then starts deleting them one by one.
        /// </summary>
        private void DeleteUserItemsNotInList(DbXmlTask task)
        {
            if (task == null)
            {
                DbXmlExecutor.Execute("GetUsers", new DbXmlTaskDone(DeleteUserItemsNotInList));
                return;
            }

            m_DeleteUsers = new ArrayList();
            DbXmlDataRow rows = (DbXmlDataRow)task.GetVar("userList", false);
            for (int i = 0; i < rows.Length; i++)
            {
                DataRow userRow = rows.GetRow(i);
                // Apostrophes are doubled for the Select filter literal, so a name a'b is searched
                // as 'a''b'.
                if (m_CompanyProfileTable.Select("Name='" + userRow["Name"].ToString().Replace("'", "''") + "'").Length == 0)
                {
                    m_DeleteUsers.Add((decimal)userRow["Id"]);
                }
            }
            m_DURow = 0;
            DeleteUserDone(null);
        }

        /// <summary>
        /// Finds the stored groups whose full path matches a path from the imported file, keeps
        /// every group on those paths, and queues all other groups for deletion.
        /// </summary>
        private void DeleteGroupItemsNotInList(DbXmlTask task)
        {
            // A null task fetches all groups and the callback does the matching.
            if (task == null)
            {
                DbXmlExecutor.Execute("GetGroups", new DbXmlTaskDone(DeleteGroupItemsNotInList));
                return;
            }

            ArrayList groupsToKeep = new ArrayList();
            m_DeleteGroups = new ArrayList();
            DbXmlDataRow rows = (DbXmlDataRow)task.GetVar("groupList", false);

            // Paths are built from the whole table behind the first returned row, so the list must
            // have at least one row.
            CompStructure[] tableCompStructures = CompStructure.Build(rows.GetRow(0).Table);

            for (int i = 0; i < tableCompStructures.Length; i++)
            {
                bool b = false;
                for (int j = 0; j < m_AffectedGroups.Count; j++)
                {
                    if (tableCompStructures[i].Equals((CompStructure)m_AffectedGroups[j])) b = true;
                }
                if (b) groupsToKeep.Add(tableCompStructures[i]);
            }

            // A group is kept when its id is on any kept path, so ancestors are kept too. With
            // Top, Sales imported, Top and Sales stay while Top, Support is deleted.
            for (int i = 0; i < rows.Length; i++)
            {
                DataRow groupRow = rows.GetRow(i);
                bool delete = true;
                for (int j = 0; j < groupsToKeep.Count; j++)
                {
                    for (int k = 0; k < ((CompStructure)groupsToKeep[j]).Count; k++)
                    {
                        if ((decimal)groupRow["Id"] == ((StructureItem)((CompStructure)groupsToKeep[j])[k]).Id) delete = false;
                    }
                }

                // Each id is queued once, because Contains compares the boxed ids by value.
                if (delete && !m_DeleteGroups.Contains(groupRow["Id"]))
                {
                    m_DeleteGroups.Add(groupRow["Id"]);
                }
            }
            m_DGRow = 0;
            DeleteGroupDone(null);
        }



        /// <summary>
        /// Each delete calls DeleteUserDone when finished, which issues the next one.
        /// </summary>
        private void DeleteUserItem(decimal p)
        {
            DbXmlExecutor.Execute("DeleteUser", new DbXmlTaskDone(DeleteUserDone), p);
        }

        private void DeleteUserDone(DbXmlTask task)
        {
            // Only one delete is issued per callback; the post-increment moves to the next id
            // before the call returns.
            if (m_DURow < m_DeleteUsers.Count)
            {
                DeleteUserItem((decimal)m_DeleteUsers[m_DURow++]);
                return;
            }
            // This is the last step of the replace-mode import and reports the deleted counts.
            if (m_SaveDone != null) m_SaveDone(BuildImportMessage(true));
            else ShowImportMessage(true);
        }

        private void DeleteGroupDone(DbXmlTask task)
        {
            // Group deletions run first, one per callback, and then user deletion starts.
            if (m_DGRow < m_DeleteGroups.Count)
            {
                DeleteGroupItem((decimal)m_DeleteGroups[m_DGRow++]);
                return;
            }
            DeleteUserItemsNotInList(null);
        }

        private void DeleteGroupItem(decimal index)
        {
            DbXmlExecutor.Execute("DeleteGroup", new DbXmlTaskDone(DeleteGroupDone), index);
        }

        /// <summary>
        /// Joins the row numbers with ", ", e.g. 3, 5, 9; an empty list gives an empty string.
        /// </summary>
        private string rowsString(ArrayList list)
        {
            object[] rows = list.ToArray();
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < rows.Length; i++)
            {
                if (i == 0) result.Append(rows[i]);
                else result.Append(", " + rows[i]);
            }
            return result.ToString();
        }

        /// <summary>
        /// Returns -1 when the header has all of m_RequestedColumns, or the index of the first
        /// missing one. The header is split on each character of the list separator; a header
        /// missing LineII returns 2.
        /// </summary>
        protected int CheckColumnNames(string filename)
        {
            int bad = -1;
            string line;
            StreamReader reader = new StreamReader(filename, Encoding.Default);
            line = reader.ReadLine();

            bool isIn;
            foreach (string name in m_RequestedColumns)
            {
                isIn = false;
                foreach (string searchedName in line.Split(CultureInfo.CurrentCulture.TextInfo.ListSeparator.ToCharArray()))
                {
                    if (searchedName == name)
                    {
                        isIn = true;
                        break;
                    }
                }
                // bad is raised before the test, so it equals the index of the column being
                // checked.
                bad++;
                if (!isIn)
                {
                    reader.Close();
                    return bad;
                }
            }
            reader.Close();
            return -1;
        }

        /// <summary>
        /// Writes only a header line into the current directory as sample.csv, or sample_0.csv,
        /// sample_1.csv and so on if those exist, and returns its full path.
        /// </summary>
        protected string CreateSampleCSVFile()
        {
            FileInfo file = new FileInfo("sample.csv");
            int i = 0;
            string listseparator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            while (file.Exists)
            {
                file = new FileInfo("sample_" + (i++) + ".csv");
            }
            FileStream fs = File.Create(file.FullName);
            StreamWriter writer = new StreamWriter(fs, Encoding.Default);
            writer.WriteLine(
                "Company" + listseparator + 
                "Group" + listseparator + 
                "GroupNumber" + listseparator + 
                "Name" + listseparator + 
                "Login" + listseparator + 
                "Rights" + listseparator + 
                "MailAddress" + listseparator + 
                "Language" + listseparator + 
                "Permisions" + listseparator + 
                "LineI" + listseparator + 
                "LineII" + listseparator + 
                "SIP" + listseparator + 
                "GSM" + listseparator + 
                "EmailI" + listseparator + 
                "EmailII" + listseparator + 
                "Privat" + listseparator + 
                "Bundle" + listseparator + 
                "BundleNumber");
            writer.Flush();
            writer.Close();
            return file.FullName;
        }

        // A backslash and a quote are escaped with a backslash for the script string, then the
        // value is escaped for XML.
        private static string EscapeValue(string value)
        {
            return System.Security.SecurityElement.Escape(value.Replace("\\", "\\\\").Replace("'", "\\'"));
        }

        /// <summary>
        /// Splits on the whole separator string, escapes each field and joins with "','"; the outer
        /// quotes are added by the caller.
        /// </summary>
        private static string EscapeCSVLine(string line, string separator)
        {
            string[] fields = line.Split(new string[] { separator }, StringSplitOptions.None);
            for (int i = 0; i < fields.Length; i++) fields[i] = EscapeValue(fields[i]);
            return String.Join("','", fields);
        }

        /// <summary>
        /// Writes the CSV as an XML "CompanyProfile" table. The first line is the header; later
        /// lines starting with "//" become XML comments, empty lines and lines starting with a
        /// space are skipped. Returns false when a data line has more fields than the header.
        /// </summary>
        protected bool ReadWriteCSVCompanyProfileFile(string filename, string xmlfilename)
        {
            string separator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;

            string line;
            StreamReader reader = new StreamReader(filename, Encoding.Default);
            StreamWriter writer;
            FileStream fs = File.Create(xmlfilename);
            writer = new StreamWriter(fs, Encoding.Unicode);
            int header, result, maxcols;
            header = maxcols = result = 0;
            writer.WriteLine("<root>");
            writer.WriteLine("\t<table Name=\"CompanyProfile\"");
            line = reader.ReadLine();
            while (line != null)
            {
                // The first line is always taken as the header, whatever it starts with.
                if (header++ > 0)
                {
                    if (line.StartsWith("//"))
                    {
                        //komentar
                        writer.WriteLine(String.Format("<!-- {0} -->", line.Substring(3)));
                    }
                    else if (line != "" && !line.StartsWith(" "))
                    {
                        // Every list separator becomes "','", so "A;B" turns into 'A','B'. Values
                        // are escaped for XML; a value that contains the separator itself is
                        // still split.
                        writer.WriteLine(String.Format("\t\t<rec Rec=\"'{0}'\"/>", EscapeCSVLine(line, separator)));
                        int cols;
                        // maxcols tracks the widest data line, split on each separator character,
                        // for the final check.
                        if (maxcols < (cols = line.Split(separator.ToCharArray()).Length)) maxcols = cols;
                    }
                }
                else
                {
                    //zapis header
                    string refLine = line.Replace(separator, ",");
                    if (refLine.EndsWith(",")) refLine = refLine.Substring(0, refLine.Length-1);
                    StringBuilder subline = new StringBuilder();
                    subline.Append("''");
                    // The loop leaves result equal to the number of header columns, e.g. 3 for
                    // "A,B,C", with Default set to '','',''; a single column leaves result at 1.
                    for (result = 1; result < refLine.Split(',').Length; result++)
                    {
                        subline.Append(",''");
                    }
                    writer.WriteLine("\tFields=\"" + refLine + "\"");
                    writer.WriteLine("\tDefault=\"" + subline.ToString() + "\">");
                }

                line = reader.ReadLine();
            }

            writer.WriteLine("\t</table>");
            writer.WriteLine("</root>");

            writer.Close();
            reader.Close();
            // Data lines with fewer fields than the header still pass; only a wider line fails the
            // conversion.
            if (result < maxcols)
            {
                return false;
            }
            return true;
        }
    }
}
