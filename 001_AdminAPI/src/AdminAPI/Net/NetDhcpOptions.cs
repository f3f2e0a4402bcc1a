/*
 * View that lists a subnet's DHCP options, with a context menu to add an option of a given kind,
 * edit the selected option's value, or delete it. The constructor builds a lookup from option kind
 * to add-menu item. Init creates the AssignDhcpOptions binder that ties a parameter's rows to the
 * ListView, and Init must run before any menu handler, because they all use that binder. Row
 * events reaching SetData are mirrored into NetDhcpOptionListViewItem entries, each wrapping one
 * NetDhcpOption and showing its localized name and its value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;

namespace AdminAPI.Net
{
    public partial class NetDhcpOptions : Wrapper.DbBasicView
    {
        public NetDhcpOptions()
        {
            InitializeComponent();
            String tag;
            foreach (object obj in ctxMenu.Items)
            {
                ToolStripMenuItem mi = obj as ToolStripMenuItem;
                if (mi == null)
                {
                    continue;
                }
                tag = mi.Tag as string;
                if (tag == null || !tag.StartsWith("DHCP_OPTION_ADD_"))
                {
                    continue;
                }
                // The key is the tag without its 16-character "DHCP_OPTION_ADD_" prefix, so
                // DHCP_OPTION_ADD_ROUTER gives ROUTER; two menu items with the same suffix would
                // make Add throw.
                m_CtxMenuAddItems.Add(tag.Substring(16), mi);
            }
        }
        /// <summary>
        /// Maps an option kind to its add-menu item, so that menu opening can disable kinds the
        /// list already holds.
        /// </summary>
        private Dictionary<String, ToolStripMenuItem> m_CtxMenuAddItems = new Dictionary<string, ToolStripMenuItem>();
        /// <summary>
        /// Created in Init and null until then.
        /// </summary>
        private AssignDhcpOptions m_ListView;

        public override void Init()
        {
            // The returned parameter id is handed to the binder, which registers its columns
            // against it.
            int parId = AddNeededPar("DHCP_OPTIONS", "Par(SubnetId)", "");
            m_ListView = new AssignDhcpOptions(this, options, lbOptions, parId);
            AddAssign(m_ListView);
        }

        private void ctxMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Every add item is re-enabled first; otherwise a kind disabled on an earlier opening
            // would stay disabled after its option was deleted.
            foreach (ToolStripMenuItem mi in m_CtxMenuAddItems.Values)
            {
                mi.Enabled = true;
            }
            ToolStripMenuItem val;
            foreach (NetDhcpOptionListViewItem item in m_ListView.ListView.Items)
            {
                // A list item whose Tag matches a menu key disables that add item, so each listed
                // kind cannot be added a second time from the menu; tags with no menu entry are
                // ignored.
                if (m_CtxMenuAddItems.TryGetValue((String)item.Tag, out val))
                {
                    val.Enabled = false;
                }
            }
            // Edit and remove both need a selected option.
            miRemoveOption.Enabled = miEditValue.Enabled = (m_ListView.GetSelectedOption() != null);
        }

        private void miAddOption_Click(object sender, EventArgs e)
        {
            String tag;
            ToolStripMenuItem mi = sender as ToolStripMenuItem;
            tag = mi.Tag as string;
            // Uses the same prefix rule as the constructor; the text after the 16-character prefix
            // names the option kind to create.
            if (tag == null || !tag.StartsWith("DHCP_OPTION_ADD_"))
            {
                return;
            }
            // The subnet id comes from the parent view's provided parameter, and OnOptionCreated
            // is passed as the completion callback.
            NetDhcpOption.Create(m_Accessor, GetProvidedParFromParent("SubnetId"), tag.Substring(16), new WrapperVoidDel(OnOptionCreated));
        }

        private void OnOptionCreated()
        {
            // If no row was recorded as last inserted, the current selection is left as it is.
            if (m_Accessor.m_LastInserted == null)
            {
                return;
            }
            m_ListView.SelectRow(m_Accessor.m_LastInserted);
        }

        private void miEditValue_Click(object sender, EventArgs e)
        {
            // Also wired to the list's double-click; it does nothing when no option is selected.
            NetDhcpOption option = m_ListView.GetSelectedOption();
            if (option != null)
            {
                option.EditValue();
            }
        }

        private void miRemoveOption_Click(object sender, EventArgs e)
        {
            DataRow row = m_ListView.GetSelectedRow();
            if (row == null)
            {
                return;
            }
            // The delete on the shared accessor is wrapped in a Begin and End pair.
            m_Accessor.Begin(null);
            m_Accessor.Delete(row);
            m_Accessor.End();
        }
    }

    /// <summary>
    /// Keeps the ListView in step with the rows of one parameter, rebuilding the whole list or
    /// patching single items depending on the event SetData receives.
    /// </summary>
    class AssignDhcpOptions : Wrapper.DbAssignCommon
    {
        /// <summary>
        /// Re-entrancy guard: while it is set, SetData returns at once instead of updating the list
        /// again.
        /// </summary>
        private bool m_Change;
        private int m_Par;

        public System.Windows.Forms.ListView ListView { get; private set; }

        public AssignDhcpOptions(Wrapper.DbBasicView view, System.Windows.Forms.ListView listView, Label caption, int par)
            : base(view)
        {
            m_Change = false;
            m_Par = par;
            ListView = listView;
            // m_Par is overwritten with the id that AddPar returns, and every later GetPar call
            // uses that id rather than the constructor argument.
            m_Par = AddPar(par, true, new Wrapper.DbAssignColumn[] {
                                      new Wrapper.DbAssignColumn("Subnet", typeof(decimal)), 
                                      new Wrapper.DbAssignColumn("Id", typeof(decimal)), 
                                      new Wrapper.DbAssignColumn("ValueInt", typeof(decimal)), 
                                      new Wrapper.DbAssignColumn("ValueStr", typeof(String)), 
                                      new Wrapper.DbAssignColumn("ValueBin", typeof(byte[])) });
            if (listView != null)
            {
                AddControl(listView);
            }
            if (caption != null)
            {
                AddControl(caption);
            }
            // This handler is attached to a static event and is not detached here, so it relabels
            // the items on every language switch.
            CommonUtils.National.OnLanguageChanged += OnLanguageChanged;
        }

        private void OnLanguageChanged(string lang_id)
        {
            foreach (NetDhcpOptionListViewItem item in ListView.Items)
            {
                item.RefreshValue();
            }
        }

        public NetDhcpOption GetSelectedOption()
        {
            // MultiSelect is off, so at most one item is selected. The cast relies on every item
            // being a NetDhcpOptionListViewItem, which SetData ensures.
            if (ListView.SelectedItems.Count <= 0)
            {
                return null;
            }
            return ((NetDhcpOptionListViewItem)ListView.SelectedItems[0]).Option;
        }

        public DataRow GetSelectedRow()
        {
            NetDhcpOption option = GetSelectedOption();
            if (option == null)
            {
                return null;
            }
            return option.Row;
        }

        public void SelectRow(DataRow row)
        {
            foreach (NetDhcpOptionListViewItem item in ListView.Items)
            {
                // DataRows are compared by reference. If no item matches, the selection stays
                // unchanged.
                if (item.Option.Row == row)
                {
                    // Clearing first makes this item the only one selected.
                    ListView.SelectedIndices.Clear();
                    ListView.SelectedIndices.Add(item.Index);
                    break;
                }
            }
        }

        public override void SetData(Wrapper.SetDataEvent e)
        {
            if (m_Change)
            {
                return;
            }
            m_Change = true;
            NetDhcpOption option;
            // A null event means a full reload: the list is cleared and rebuilt from the
            // parameter's current DataView. Rows for which Create returns null are skipped, so the
            // list can hold fewer items than there are rows.
            if (e == null)
            {
                DataView data = GetPar(m_Par);
                ListView.Items.Clear();
                if (data != null)
                {
                    foreach (DataRowView rowView in data)
                    {
                        option = NetDhcpOption.Create(rowView.Row);
                        if (option != null)
                        {
                            ListView.Items.Add(new NetDhcpOptionListViewItem(option));
                        }
                    }
                }
                // The guard is reset here because this branch returns before reaching the reset at
                // the end of the method.
                m_Change = false;
                return;
            }
            switch (e.m_Type)
            {
                case Wrapper.SetDataEventType.Inserted:
                    // An inserted row is appended at the end of the list rather than triggering a
                    // reload.
                    option = NetDhcpOption.Create(e.m_Row);
                    if (option != null)
                    {
                        ListView.Items.Add(new NetDhcpOptionListViewItem(option));
                    }
                    break;
                case Wrapper.SetDataEventType.Changed:
                    // A changed row gets a fresh option that is swapped into the item holding the
                    // same row, which refreshes both columns. If Create returns null, the item
                    // keeps its old option.
                    option = NetDhcpOption.Create(e.m_Row);
                    if (option != null)
                    {
                        foreach (NetDhcpOptionListViewItem item in ListView.Items)
                        {
                            if (item.Option.Row == e.m_Row)
                            {
                                item.Option = option;
                                break;
                            }
                        }
                    }
                    break;
                case Wrapper.SetDataEventType.Deleted:
                    foreach (NetDhcpOptionListViewItem item in ListView.Items)
                    {
                        if (item.Option.Row == e.m_Row)
                        {
                            // The loop breaks right after the removal, so enumeration never
                            // continues over the changed collection.
                            ListView.Items.Remove(item);
                            break;
                        }
                    }
                    break;
                // Any other event type falls back to the same full rebuild as the null case.
                default:
                    DataView newData = GetPar(m_Par);
                    ListView.Items.Clear();
                    if (newData != null)
                    {
                        foreach (DataRowView rowView in newData)
                        {
                            option = NetDhcpOption.Create(rowView.Row);
                            if (option != null)
                            {
                                ListView.Items.Add(new NetDhcpOptionListViewItem(option));
                            }
                        }
                    }
                    break;
            }
            m_Change = false;
        }
    }

    class NetDhcpOptionListViewItem : System.Windows.Forms.ListViewItem
    {
        public NetDhcpOptionListViewItem(NetDhcpOption option)
        {
            // A new ListViewItem has one sub-item, which is its Text. Adding a second here makes
            // SubItems[1] exist before the Option setter writes the value column.
            SubItems.Add(new ListViewItem.ListViewSubItem());
            Option = option;
        }

        public NetDhcpOption Option
        {
            get
            {
                return m_Option;
            }
            set
            {
                m_Option = value;
                // The tag is copied from the option because both RefreshValue and the menu-opening
                // check read it. RefreshValue runs after this line for the same reason.
                Tag = m_Option.Tag;
                SubItems[1].Text = m_Option.Value;
                RefreshValue();
            }
        }

        public void RefreshValue()
        {
            // For a tag X, the key looked up is DHCP_OPTION_TAG_X. Only the name column is
            // relabelled; the value text is left alone.
            Text = CommonUtils.National.GetText("DHCP_OPTION_TAG_" + (String)Tag);
        }

        private NetDhcpOption m_Option;
    }
}
