/*
 * Hosts two tabs: the SNMP users, where the user list carries the property view as its child, and
 * the MIB files of the static Mib, which all instances of this tab share. Init creates that Mib
 * once. Every call to Init then points the Mib's insert, remove and state-change callbacks at the
 * calling instance. Those callbacks keep listMib in step with the Mib, finding each row by the
 * MibFile stored in its Tag. The Add and Remove menu handlers call only the Mib and never edit
 * listMib themselves.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using CommonUtils;
using Wrapper;

namespace AdminAPI.Net.Snmp
{
	/// <summary>
	/// SNMP: the users of the agent with the access each one gets, and the MIB files whose object
	/// names the OID fields resolve (kept in the settings folder, compiled when listed).
	/// </summary>
	[Description("SNMP.")]
	public class NetSnmpTab : DbBasicView
	{
		/// <summary>The MIB files shared by every OID field of the program.</summary>
		public static Mib m_Mib;

		private TabControl tabControl;
		private TabPage tabUsers;
		private TabPage tabMib;
		private SplitContainer splitUsers;
		private NetSnmpUserList netSnmpUserList;
		private NetSnmpUserProp netSnmpUserProp;
		private ListView listMib;
		private ImageList imageList;
		private ContextMenuStrip contextMib;
		private ToolStripMenuItem addMibItem;
		private ToolStripMenuItem removeMibItem;
		private ToolStripMenuItem compileMibItem;

		public NetSnmpTab()
		{
			InitializeComponent();
			// The property view is registered as a child of the user list, not of this tab.
			netSnmpUserList.AddChildView(netSnmpUserProp);
		}

		public override void Init()
		{
			base.Init();
			// The first tab to initialize creates the Mib and gives it a file named Mib.xml in the
			// executable's folder. Later tabs reuse that Mib.
			if (m_Mib == null)
			{
				m_Mib = new Mib();
				m_Mib.OnFileInsert = OnMibInsert;
				m_Mib.OnFileRemove = OnMibRemove;
				m_Mib.OnFileStateChange = OnMibStateChange;
				m_Mib.SerializedFileName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Mib.xml");
			}
			else
			{
				// The callbacks are rebound to this instance, so the list of the tab that ran Init
				// most recently is the one the Mib updates.
				m_Mib.OnFileInsert = OnMibInsert;
				m_Mib.OnFileRemove = OnMibRemove;
				m_Mib.OnFileStateChange = OnMibStateChange;
			}
		}

		/// <summary>
		/// Compares Tag by reference and returns null when no row carries the file; the remove and
		/// state-change callbacks then do nothing.
		/// </summary>
		private ListMibItem FindItem(MibFile file)
		{
			foreach (ListMibItem item in listMib.Items)
				if (item.Tag == file) return item;
			return null;
		}

		private void OnMibInsert(MibFile file)
		{
			ListMibItem item = new ListMibItem(file);
			// FindItem and the menu handlers cast Tag back to MibFile, so every row must carry its
			// file here.
			item.Tag = file;
			listMib.Items.Add(item);
			// Called after the row is added, so the new row shows the file's current state at
			// once.
			item.ChangeState(file);
		}

		private void OnMibRemove(MibFile file)
		{
			ListMibItem item = FindItem(file);
			if (item != null) listMib.Items.Remove(item);
		}

		private void OnMibStateChange(MibFile file)
		{
			ListMibItem item = FindItem(file);
			if (item != null) item.ChangeState(file);
		}

		private void addMibItem_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			// Offers two choices: MIB files by *.mib, *.txt or *.my, or any file.
			dlg.Filter = "MIB (*.mib;*.txt;*.my)|*.mib;*.txt;*.my|*.*|*.*";
			if (dlg.ShowDialog() == DialogResult.OK) m_Mib.InsertFile(dlg.FileName);
		}

		private void removeMibItem_Click(object sender, EventArgs e)
		{
			// Each selected row's file is named to the Mib by the Name of the MibFile in its Tag.
			foreach (ListViewItem item in listMib.SelectedItems)
				m_Mib.RemoveFile(((MibFile)item.Tag).Name);
		}

		private void compileMibItem_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem item in listMib.SelectedItems)
			{
				// The row's state is refreshed from its own MibFile right after each compile,
				// whether or not a state-change callback follows.
				m_Mib.CompileFile(((MibFile)item.Tag).Name);
				((ListMibItem)item).ChangeState((MibFile)item.Tag);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// The handler is cleared only while it is still this instance's own; a tab that ran
			// Init later keeps its binding.
			if (disposing && m_Mib != null && m_Mib.OnFileInsert == OnMibInsert)
				m_Mib.OnFileInsert = null;
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.tabControl = new TabControl();
			this.tabUsers = new TabPage();
			this.tabMib = new TabPage();
			this.splitUsers = new SplitContainer();
			this.netSnmpUserList = new NetSnmpUserList();
			this.netSnmpUserProp = new NetSnmpUserProp();
			this.listMib = new ListView();
			this.imageList = new ImageList();
			this.contextMib = new ContextMenuStrip();
			this.addMibItem = new ToolStripMenuItem();
			this.removeMibItem = new ToolStripMenuItem();
			this.compileMibItem = new ToolStripMenuItem();
			this.SuspendLayout();
			this.tabControl.Dock = DockStyle.Fill;
			this.tabControl.Controls.Add(this.tabUsers);
			this.tabControl.Controls.Add(this.tabMib);
			this.tabUsers.Tag = "SNMP_TAB_USERS";
			this.tabUsers.Text = "Users";
			this.tabUsers.Controls.Add(this.splitUsers);
			this.tabMib.Tag = "SNMP_TAB_MIB";
			this.tabMib.Text = "MIB files";
			this.tabMib.Controls.Add(this.listMib);
			this.splitUsers.Dock = DockStyle.Fill;
			this.splitUsers.FixedPanel = FixedPanel.Panel1;
			this.splitUsers.Panel1.Controls.Add(this.netSnmpUserList);
			this.splitUsers.Panel2.Controls.Add(this.netSnmpUserProp);
			this.splitUsers.SplitterDistance = 160;
			this.netSnmpUserList.Dock = DockStyle.Fill;
			this.netSnmpUserList.Name = "netSnmpUserList";
			this.netSnmpUserProp.Dock = DockStyle.Fill;
			this.netSnmpUserProp.Name = "netSnmpUserProp";
			// One image a MibFileState, in the order ListMibItem.ChangeState indexes them.
			for (int i = 0; i < 3; i++) this.imageList.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.listMib.Dock = DockStyle.Fill;
			this.listMib.View = View.Details;
			this.listMib.FullRowSelect = true;
			this.listMib.SmallImageList = this.imageList;
			this.listMib.Columns.Add("File", 300);
			this.listMib.Columns.Add("State", 120);
			this.listMib.Columns.Add("Message", 300);
			this.listMib.ContextMenuStrip = this.contextMib;
			this.contextMib.Items.AddRange(new ToolStripItem[] { this.addMibItem, this.removeMibItem, this.compileMibItem });
			this.addMibItem.Tag = "COMMON_ADD";
			this.addMibItem.Text = "Add";
			this.addMibItem.Click += new EventHandler(this.addMibItem_Click);
			this.removeMibItem.Tag = "COMMON_REMOVE";
			this.removeMibItem.Text = "Remove";
			this.removeMibItem.Click += new EventHandler(this.removeMibItem_Click);
			this.compileMibItem.Tag = "SNMP_MIB_COMPILE";
			this.compileMibItem.Text = "Compile";
			this.compileMibItem.Click += new EventHandler(this.compileMibItem_Click);
			this.Controls.Add(this.tabControl);
			this.Name = "NetSnmpTab";
			this.Size = new System.Drawing.Size(884, 637);
			this.ResumeLayout(false);
		}
	}

	/// <summary>
	/// The access (context, security model and level, filters) that the selected SNMP user gets.
	/// </summary>
	public class NetSnmpUserProp : DbBasicView
	{
		private Label labelAccess;
		private ComboBox comboAccess;

		public NetSnmpUserProp()
		{
			labelAccess = new Label();
			comboAccess = new ComboBox();
			labelAccess.Location = new System.Drawing.Point(6, 11);
			labelAccess.Size = new System.Drawing.Size(100, 16);
			labelAccess.Tag = "SNMP_USER_ACCESS";
			labelAccess.Text = "Access:";
			comboAccess.DropDownStyle = ComboBoxStyle.DropDownList;
			comboAccess.Location = new System.Drawing.Point(110, 8);
			comboAccess.Size = new System.Drawing.Size(220, 21);
			Controls.Add(labelAccess);
			Controls.Add(comboAccess);
		}

		public override void Init()
		{
			// The user's row is the NET_SNMP_USER row keyed by the SnmpUserId parameter; the
			// access choices are the Id and Name of the NET_SNMP_ACCESS rows.
			int par = AddNeededPar("NET_SNMP_USER", "Par(SnmpUserId)", "");
			int access = AddNeededPar("NET_SNMP_ACCESS", "", "Id,Name");
			DbAssignComboBox assign = new DbAssignComboBox(this, comboAccess, labelAccess, par, "AccessId");
			// The constant -1, shown as COMMON_NONE, is offered before the access rows, so
			// AccessId can hold -1 as well as an access Id.
			assign.AddConstFiller(-1m, "COMMON_NONE", true);
			assign.AddParFiller(access, "Id", "Name");
			AddAssign(assign);
		}
	}
}
