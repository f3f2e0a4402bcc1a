/*
 * Shows the tables of the current database in a sorted list beside a read-only grid. LoadSettings
 * reads the preferences from the XML file named by IniFileName and then fills the list.
 * InitListBox is also called on rights changes, and refills the list with the tables the
 * preferences let through. Choosing a list entry binds the grid to a new view of that table's
 * current rows.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Wrapper
{
    /// <summary>
    /// Database viewer: the tables of the editable set (those DbViewerPref shows) in a list, the
    /// rows of the chosen one in a grid. Settings are kept in IniFileName.
    /// </summary>
    public class DbViewer : UserControl
    {
        private ListBox m_Tables;
        private DataGridView m_Grid;
        private DbViewerPref m_Pref;
        private string m_IniFileName;

        public DbViewer()
        {
            m_Pref = new DbViewerPref();
            m_Tables = new ListBox();
            m_Tables.Dock = DockStyle.Left;
            m_Tables.Width = 200;
            m_Tables.Sorted = true;
            m_Tables.SelectedIndexChanged += Tables_SelectedIndexChanged;
            m_Grid = new DataGridView();
            m_Grid.Dock = DockStyle.Fill;
            m_Grid.ReadOnly = true;
            m_Grid.AllowUserToAddRows = false;
            // The grid is added before the list. Docking then places the list in its left strip
            // first, and the grid fills what is left.
            Controls.Add(m_Grid);
            Controls.Add(m_Tables);
        }

        public string IniFileName
        {
            get { return m_IniFileName; }
            set { m_IniFileName = value; }
        }

        public void LoadSettings()
        {
            if (m_IniFileName != null && File.Exists(m_IniFileName))
            {
                try
                {
                    using (Stream s = File.OpenRead(m_IniFileName))
                        m_Pref = (DbViewerPref)new XmlSerializer(typeof(DbViewerPref)).Deserialize(s);
                }
                catch
                {
                    // A file that cannot be opened or parsed gives default preferences. Without a
                    // file, the preferences already held stay, and the list is filled in either
                    // case.
                    m_Pref = new DbViewerPref();
                }
            }
            InitListBox();
        }

        /// <summary>
        /// Lists the tables of the editable set anew, keeping the chosen one.
        /// </summary>
        public void InitListBox()
        {
            // The selection is taken before Clear drops it. It is chosen again only if the same
            // table name is listed anew; otherwise the grid is emptied.
            object act = m_Tables.SelectedItem;

            m_Tables.BeginUpdate();
            m_Tables.Items.Clear();
            if (DbMain.m_ActDb != null)
            {
                foreach (DataTable t in DbMain.m_ActDb.Tables)
                {
                    if (m_Pref.GetTableVisibility(t.TableName))
                        m_Tables.Items.Add(t.TableName);
                }
            }
            m_Tables.EndUpdate();
            if (act != null && m_Tables.Items.Contains(act))
                m_Tables.SelectedItem = act;
            else
                m_Grid.DataSource = null;
        }

        public void RightsChanged()
        {
            InitListBox();
        }

        private void Tables_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataSet ds = DbMain.m_ActDb;
            string name = m_Tables.SelectedItem as string;

            // This also covers a name still listed but no longer in the data set, for example when
            // m_ActDb changed without InitListBox being called.
            if (ds == null || name == null || ds.Tables.IndexOf(name) < 0)
            {
                m_Grid.DataSource = null;
                return;
            }
            m_Grid.DataSource = new DataView(ds.Tables[name], null, null, DataViewRowState.CurrentRows);
        }
    }
}
