/*
 * Binds a WinForms TreeView to two data parameters: SIP terminal rows become top-level nodes and,
 * when a second parameter is given, their address bindings become child nodes. Terminal icons show
 * call state from a CTI helper. SetData rebuilds the tree through DbTreeHelper.Update, restores
 * the earlier selection by key columns, then asks the CTI helper for terminal states. Both the
 * answers and pushed global-info events end in SetTerminalState, which swaps the icon. Node
 * classes keep column positions in static fields that Initialize fills once, so SetData calls
 * Initialize before any node is built.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.PS.SIP
{
    public class AssignTerminalTree : DbAssignCommon
    {
        private CtiHelper m_Cti;
        private TreeView m_TreeView;
        /// <summary>
        /// Index returned by AddPar for the terminal parameter; GetPar(m_Terms) yields its DataView
        /// or null.
        /// </summary>
        private int m_Terms;
        /// <summary>
        /// Index of the binding parameter, or -1 from the terms-only constructor; SetData and the
        /// child-node logic check for -1 to skip bindings entirely.
        /// </summary>
        private int m_Binds;

        /// <summary>
        /// Top-level node for one terminal row; it shows image 0 until a CTI state arrives and
        /// SetTerminalState replaces it with 2, 3 or 4.
        /// </summary>
        private class TermNode : DbTreeNode
        {
            public TermNode (DataRow row) : base(row)
            {
                Update(row);
                Text = PrintText(row);

                ImageIndex = 0;
                SelectedImageIndex = 0;
            }

            /// <summary>
            /// Compares the node's current text with the text the row would produce, so terminals
            /// are matched and ordered by their formatted line rather than by Id.
            /// </summary>
            public override int CompareTo(DataRow row)
            {
                string text = PrintText(row);
                return Text.CompareTo(text);
            }

            /// <summary>
            /// Only the cached Id is refreshed here; Text is assigned once in the constructor.
            /// </summary>
            public override void Update(DataRow row)
            {
                m_Id = (decimal)row[m_PosId];
            }

            public decimal Id
            {
                get
                {
                    return m_Id;
                }
            }

            decimal m_Id;

            /// <summary>
            /// The MAC is printed as six colon-separated hex bytes, or left empty when the helper
            /// reports it empty. Format arguments are user, translated type name, MAC and
            /// translated "type" label, placed as "{user}, {label} : {type}, MacAddr : ({mac})".
            /// </summary>
            private string PrintText (DataRow row)
            {
                string stringHexMac = CommonUtils.HexTextBox.IsNullOrEmpty((byte[])(row["MacAddr"]), 6) ? "" : CommonUtils.HexTextBox.ByteArrayToStrHex((byte[])(row["MacAddr"]), 6, ':');
                return string.Format("{0}, {3} : {1}, MacAddr : ({2})", (string)(row[m_PosAorUser]), CommonUtils.National.GetText("SIP_TERM_TYPE_" + (string)(row["Type"])), stringHexMac, CommonUtils.National.GetText("COMMON_TYPE"));
            }

            /// <summary>
            /// Column positions stay -1 until Initialize runs; reading a row before that would
            /// index column -1.
            /// </summary>
            private static int m_PosId = -1;
            private static int m_PosAorUser = -1;

            /// <summary>
            /// The flag makes this run once per process, so every later table must keep the same
            /// column layout as the first one seen.
            /// </summary>
            public static void Initialize(DataTable dataTable)
            {
                if (!m_Initialized)
                {
                    m_PosId = dataTable.Columns.IndexOf("Id");
                    m_PosAorUser = dataTable.Columns.IndexOf("Aor_User");
                    m_Initialized = true;
                }
            }

            private static bool m_Initialized = false;
        }

        /// <summary>
        /// Child node for one binding of a terminal; host and port are read once in the constructor
        /// and act as the node's identity.
        /// </summary>
        private class TermBindNode : DbTreeNode
        {
            public TermBindNode(DataRow row) : base (row)
            {
                m_Host = (string)row[m_PosHost];
                m_Port = (decimal)row[m_PosPort];
                Update(row);

                ImageIndex = 1;
                SelectedImageIndex = 1;
            }

            /// <summary>
            /// Host decides first and port only breaks ties, e.g. host "a" sorts before "b"
            /// whatever the ports; the same host with ports 5060 and 5070 compares by port.
            /// </summary>
            public override int CompareTo(DataRow row)
            {
                int res = m_Host.CompareTo((string)row[m_PosHost]);
                if (res == 0)
                {
                    res = m_Port.CompareTo((decimal)row[m_PosPort]);
                }
                return res;
            }

            /// <summary>
            /// Port 5060 is left out of the text: host "h" with port 5060 shows "h", with 5070
            /// "h:5070". MAC and User-Agent are then appended, and a DBNull User-Agent prints as
            /// empty.
            /// </summary>
            public override void Update(DataRow row)
            {
                m_TermId = (decimal)row[m_PosTermId];
                if (m_Port != 5060)
                {
                    Text = m_Host + ":" + m_Port.ToString();
                }
                else
                {
                    Text = m_Host;
                }

                string stringHexMac = CommonUtils.HexTextBox.IsNullOrEmpty((byte[])(row["MacAddr"]), 6) ? "" : CommonUtils.HexTextBox.ByteArrayToStrHex((byte[])(row["MacAddr"]), 6, ':');
                Text = string.Format("{0}, MacAddr : ({1}), User-Agent : {2}", Text, stringHexMac, row["UserAgent"] == DBNull.Value ? "" : (string)row["UserAgent"]);
            }

            string m_Host;
            decimal m_Port;
            decimal m_TermId;

            private static int m_PosHost = -1;
            private static int m_PosPort = -1;
            private static int m_PosTermId = -1;

            /// <summary>
            /// Same once-only rule as TermNode.Initialize, for the binding table's host, port and
            /// terminal-id columns.
            /// </summary>
            public static void Initialize(DataTable dataTable)
            {
                if (!m_Initialized)
                {
                    m_PosHost = dataTable.Columns.IndexOf("Id_Addr_Host");
                    m_PosPort = dataTable.Columns.IndexOf("Id_Addr_Port");
                    m_PosTermId = dataTable.Columns.IndexOf("Id_Terminal");
                    m_Initialized = true;
                }
            }

            private static bool m_Initialized = false;
        }

        /// <summary>
        /// Declares the columns each parameter must supply, registers the tree as a managed
        /// control, and subscribes to language changes and CTI global-info events.
        /// </summary>
        public AssignTerminalTree(DbBasicView view, CtiHelper cti, TreeView treeView, int parTerms, int parBinds) : base(view)
        {
            m_Cti = cti;
            m_TreeView = treeView;
            m_Terms = AddPar(parTerms, true, new DbAssignColumn("Aor_VirtAddr", typeof(decimal)), new DbAssignColumn("Type", typeof(string)), new DbAssignColumn("MacAddr", typeof(byte[])), new DbAssignColumn("Aor_User", typeof(string)));
            m_Binds = AddPar(parBinds, true, new DbAssignColumn("Id_Terminal", typeof(decimal)), new DbAssignColumn("Id_Addr_Host", typeof(string)), new DbAssignColumn("UserAgent", typeof(string)), new DbAssignColumn("MacAddr", typeof(byte[])), new DbAssignColumn("Id_Addr_Port", typeof(decimal)));
            AddControl(m_TreeView);
            EnableOnLanguageHandler(true);

            m_Cti.HookGlobal().OnGlobalInfo += OnGlobalState;
        }

        /// <summary>
        /// Terms-only variant: with m_Binds at -1 no child nodes are built and
        /// IsTermBindNodeSelected stays false.
        /// </summary>
        public AssignTerminalTree(DbBasicView view, CtiHelper cti, TreeView treeView, int parTerms) : base(view)
        {
            m_Cti = cti;
            m_TreeView = treeView;
            m_Terms = AddPar(parTerms, true, new DbAssignColumn("Aor_VirtAddr", typeof(decimal)), new DbAssignColumn("Type", typeof(string)), new DbAssignColumn("MacAddr", typeof(byte[])), new DbAssignColumn("Aor_User", typeof(string)));
            m_Binds = -1; // No Binds
            AddControl(m_TreeView);
            EnableOnLanguageHandler(true);

            m_Cti.HookGlobal().OnGlobalInfo += OnGlobalState;
        }

        #region Handling of the MultiLanguage -- change of language
        /// <summary>
        /// Each call with true adds another subscription; removal with a new delegate works because
        /// delegates compare by target and method.
        /// </summary>
        public void EnableOnLanguageHandler(bool Enable)
        {
            if (Enable)
            {
                CommonUtils.National.OnLanguageChanged += new CommonUtils.National.LanguageChanged(National_OnLanguageChanged);
            }
            else
            {
                CommonUtils.National.OnLanguageChanged -= new CommonUtils.National.LanguageChanged(National_OnLanguageChanged);
            }
        }

        /// <summary>
        /// Passing null makes SetData do a full rebuild and re-request CTI state for every
        /// terminal, so texts are reformatted in the new language.
        /// </summary>
        private void National_OnLanguageChanged(string lang_id)
        {
            if (m_View.Visible)
            {
                SetData(null);
            }
        }
        #endregion

        /// <summary>
        /// Returns without touching the tree when the terminal data, or the binding data when
        /// bindings are used, is not yet available.
        /// </summary>
        public override void SetData(SetDataEvent e)
        {
            DataView parTerms = GetPar(m_Terms);
            DataView parBinds = null;
            if (parTerms == null) return;

            TermNode.Initialize(parTerms.Table);
            if (m_Binds > -1)
            {
                parBinds = GetPar(m_Binds);
                if (parBinds == null) return;
                TermBindNode.Initialize(parBinds.Table);
            }

            // The selection is captured before the rebuild so it can be found again among
            // refreshed nodes by key values.
            DbTreeNode selected = (DbTreeNode)m_TreeView.SelectedNode;
            DbTreeHelper.Update(m_TreeView.Nodes, parTerms, typeof(TermNode));
            if (m_Binds > -1)
            {
                foreach (TermNode term in m_TreeView.Nodes)
                {
                    DataRow[] rows = null;

                    // A terminal is expanded afterwards if it already was, or if it had no
                    // children yet, so newly built terminals open by default.
                    bool exp = term.IsExpanded || term.Nodes.Count == 0;

                    // The terminal is reselected by Id because the node object may differ after
                    // the update.
                    if ((selected is TermNode) && term.Row["Id"].Equals(selected.Row["Id"]))
                    {
                        m_TreeView.SelectedNode = term;
                    }

                    if (parBinds != null)
                    {
                        // Child rows are filtered by terminal Id and sorted by host then port, the
                        // same keys TermBindNode.CompareTo uses.
                        rows = parBinds.Table.Select("Id_Terminal=" + term.Id.ToString(), "Id_Addr_Host,Id_Addr_Port");
                    }
                    DbTreeHelper.Update(term.Nodes, rows, typeof(TermBindNode));
                    if (exp) term.Expand();

                    // A binding is reselected by the composite key terminal Id, host and port; the
                    // search stops at the first match.
                    if (selected is TermBindNode)
                    {
                        foreach (TermBindNode bind in term.Nodes)
                        {
                            if (bind.Row["Id_Terminal"].Equals(selected.Row["Id_Terminal"]) && bind.Row["Id_Addr_Host"].Equals(selected.Row["Id_Addr_Host"]) && bind.Row["Id_Addr_Port"].Equals(selected.Row["Id_Addr_Port"]))
                            {
                                m_TreeView.SelectedNode = bind;
                                break;
                            }
                        }
                    }
                }
            }

            // A full refresh (null event) requests state for every terminal; an insert or change
            // in SIP_TERMINALS requests only that row; other events request nothing. Each object
            // carries the terminal Id and its Aor_VirtAddr.
            List<CtiObject> list = new List<CtiObject>();
            if (e == null)
            {
                foreach (DataRowView row in parTerms)
                {
                    list.Add(new CtiObjectEx(CtiObjectType.Terminal, (int)(decimal)row["Id"], (int)(decimal)row["Aor_VirtAddr"]));
                }
            }
            else
            {
                if (e.m_Type == SetDataEventType.Inserted || e.m_Type == SetDataEventType.Changed)
                {
                    if (e.m_Row.Table.TableName == "SIP_TERMINALS")
                    {
                        list.Add(new CtiObjectEx(CtiObjectType.Terminal, (int)(decimal)e.m_Row["Id"], (int)(decimal)e.m_Row["Aor_VirtAddr"]));
                    }
                }
            }

            if (list.Count > 0)
            {
                m_Cti.GetGlobalState(list, new CtiGetGlobalState.AnswerHandler(OnGlobalStateAnswer));
            }
        }

        /// <summary>
        /// Idle maps to image 2, Invalid to 4 and any other state to 3. Only the first node with
        /// that Id changes, and an unknown Id is ignored.
        /// </summary>
        private void SetTerminalState(decimal termId, CtiCallInfo.CallState state)
        {
            foreach (TermNode term in m_TreeView.Nodes)
            {
                if (term.Id == termId)
                {
                    switch (state)
                    {
                        case CtiCallInfo.CallState.Idle:
                            term.ImageIndex = 2; term.SelectedImageIndex = 2;
                            break;

                        case CtiCallInfo.CallState.Invalid:
                            term.ImageIndex = 4; term.SelectedImageIndex = 4;
                            break;

                        default:
                            term.ImageIndex = 3; term.SelectedImageIndex = 3;
                            break;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// A result other than Ok discards the whole answer, so icons keep their previous images.
        /// </summary>
        private void OnGlobalStateAnswer(CtiResult result, List<CtiGlobalState> state)
        {
            if (result != CtiResult.Ok) return;
            foreach (CtiGlobalState s in state)
            {
                SetTerminalState(s.Obj.Id, s.State);
            }
        }

        /// <summary>
        /// Pushed states apply only to terminal objects whose ExId equals the parent's PortId, so
        /// states for terminals of other ports are ignored.
        /// </summary>
        private void OnGlobalState(List<CtiGlobalState> state)
        {
            decimal portId = (decimal)GetView().GetProvidedParFromParent("PortId");

            foreach (CtiGlobalState s in state)
            {
                if (s.Obj.Type == CtiObjectType.Terminal && (decimal)((CtiObjectEx)s.Obj).ExId == portId)
                {
                    SetTerminalState(s.Obj.Id, s.State);
                }
            }
        }

        /// <summary>
        /// Exact type comparison, so a selected binding node returns false here.
        /// </summary>
        public bool IsTermNodeSelected()
        {
            System.Windows.Forms.TreeNode node = m_TreeView.SelectedNode;
            return (node != null) && (node.GetType() == typeof(TermNode));
        }

        public bool IsTermBindNodeSelected()
        {
            System.Windows.Forms.TreeNode node = m_TreeView.SelectedNode;
            return (node != null) && (node.GetType() == typeof(TermBindNode));
        }

        /// <summary>
        /// True only when a binding is selected and its MAC is not empty under the six-byte check.
        /// </summary>
        public bool IsMacAddrAvailable()
        {
            if (IsTermBindNodeSelected() == false)
                return false;

            if (CommonUtils.HexTextBox.IsNullOrEmpty((byte[])(((TermBindNode)m_TreeView.SelectedNode).Row["MacAddr"]), 6))
                return false;
            
            return true;
            
        }

        /// <summary>
        /// Loops the add dialog. Cancel ends it, an empty name returns, and a duplicate Aor_User
        /// (quotes doubled for the filter) asks Yes to retry or No to stop. Otherwise one row is
        /// inserted with Aor_VirtAddr set from the Par(PortId) expression.
        /// </summary>
        public void Insert()
        {
            DataView par = GetPar(m_Terms);
            if (par == null) return;

            SipTerminalAdd insert = new SipTerminalAdd(m_View.m_Accessor, null);
            while (true)
            {
                // The text box is cleared on every pass, so a retry after a duplicate starts
                // empty.
                insert.textBox1.Text = "";
                if (insert.ShowDialog() != DialogResult.OK) break;
                if (string.IsNullOrEmpty(insert.TerminalName)) return;

                DataRow[] res = par.Table.Select("Aor_User='" + insert.textBox1.Text.Replace("'", "''") + "'");
                if (res.Length > 0)
                {
                    DialogResult dlg = MessageBox.Show(CommonUtils.National.GetText("COMMON_ADD_TITLE_FAILED"), CommonUtils.National.GetText("COMMON_ERROR"), MessageBoxButtons.YesNo);
                    if (dlg == DialogResult.Yes) continue;
                    break;
                }

                m_View.m_Accessor.Begin();
                m_View.m_Accessor.Insert(par.Table.TableName, "", new DbColFill("Aor_VirtAddr", m_View.m_Accessor.FormatParam("Par(PortId)")), new DbColFill("Aor_User", insert.TerminalName), new DbColFill("Type", insert.Type), new DbColFill("MacAddr", insert.MacAddr));
                m_View.m_Accessor.End();
                break;
            }
        }

        /// <summary>
        /// Binding rows are deleted before their terminal, inside one Begin/End pair; nothing
        /// happens unless a terminal node is selected.
        /// </summary>
        public void Delete()
        {
            System.Windows.Forms.TreeNode node = m_TreeView.SelectedNode;
            if ((node == null) || (node.GetType() != typeof(TermNode))) return;

            m_View.m_Accessor.Begin();
            foreach (TermBindNode bind in node.Nodes)
            {
                m_View.m_Accessor.Delete(bind.Row);
            }
            m_View.m_Accessor.Delete(((TermNode)node).Row);
            m_View.m_Accessor.End();
        }

        /// <summary>
        /// Returns -1 when nothing or a binding is selected.
        /// </summary>
        public decimal GetSelectedTermId()
        {
            System.Windows.Forms.TreeNode node = m_TreeView.SelectedNode;
            if ((node == null) || (node.GetType() != typeof(TermNode))) return new decimal(-1);

            return ((TermNode)node).Id;
        }

        /// <summary>
        /// Edits the selected terminal row in place. The duplicate check ignores a match when the
        /// name is unchanged, e.g. keeping "100" passes, while renaming to an existing "101"
        /// prompts Yes to retry or No to stop.
        /// </summary>
        public void Edit()
        {
            System.Windows.Forms.TreeNode node = m_TreeView.SelectedNode;
            if ((node == null) || (node.GetType() != typeof(TermNode))) return;

            DataRow row = ((TermNode)node).Row;
            if (row == null) return;

            DataView par = GetPar(m_Terms);
            if (par == null) return;


            string aor = row["Aor_User"].ToString();
            SipTerminalAdd insert = new SipTerminalAdd(m_View.m_Accessor, row);
            while (true)
            {
                if (insert.ShowDialog() != DialogResult.OK) break;
                if (string.IsNullOrEmpty(insert.TerminalName)) return;

                DataRow[] res = par.Table.Select("Aor_User='" + insert.TerminalName.Replace("'", "''") + "'");
                if ((res.Length > 0) && (aor != insert.TerminalName))
                {
                    DialogResult dlg = MessageBox.Show(CommonUtils.National.GetText("COMMON_ADD_TITLE_FAILED"), CommonUtils.National.GetText("COMMON_ERROR"), MessageBoxButtons.YesNo);
                    if (dlg == DialogResult.Yes) continue;
                    break;                    
                }
                
                row.BeginEdit();
                row["Aor_User"] = insert.TerminalName;
                row["Type"] = insert.Type;
                row["MacAddr"] = insert.MacAddr;
                row.EndEdit();
                break;
            }
        }

        /// <summary>
        /// Only string columns are renamed. The dialog reopens with again set while the new value
        /// already exists in that column, and cancel leaves the row unchanged.
        /// </summary>
        public void Rename(string column, string text)
        {
            System.Windows.Forms.TreeNode node = m_TreeView.SelectedNode;
            if ((node == null) || (node.GetType() != typeof(TermNode))) return;

            DataRow row = ((TermNode)node).Row;
            if (row == null) return;

            int col = row.Table.Columns.IndexOf(column);
            if ((col < 0) || !(row[col] is string)) return;

            DbStdName rename = new DbStdName();
            rename.Text = CommonUtils.National.GetText(text);

            bool again = false;
            while (true)
            {
                DialogResult dlg = rename.ShowDialog(again, (string)row[col]);
                if (dlg != DialogResult.OK) return;

                DataRow[] res = row.Table.Select(column + "='" + rename.textBox1.Text.Replace("'", "''") + "'");
                if (res.Length <= 0) break;
                again = true;
            }

            row[col] = rename.textBox1.Text;
            row.EndEdit();
        }

        /// <summary>
        /// Copies the selected binding's MAC into its terminal row; it does nothing unless exactly
        /// one terminal has that Id.
        /// </summary>
        public void CopyMacAddr()
        {
            TreeNode node = m_TreeView.SelectedNode;
            if (node == null)
                return;

            TermBindNode bind = node as TermBindNode;
            if (bind == null)
                return;

            DataRow row = bind.Row;
            DataView par = GetPar(m_Terms);
            if (par == null)     
                return;

            DataRow[] res = par.Table.Select("Id=" + row["Id_Terminal"].ToString());
            if (res.Length != 1)
                return;

            res[0].BeginEdit();
            res[0]["MacAddr"] = row["MacAddr"];
            res[0].EndEdit();
        }
    }
}
