/*
 * A control that lists terminals in a tree view and offers add, rename, remove and MAC-copy
 * actions through its context menu, handing every tree operation to an AssignTerminalTree built in
 * Init. Init must run before any menu handler, since m_TermTree stays null until then. The menu
 * items are enabled from the tree's selection state each time the menu opens.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace AdminAPI.PS.SIP
{
	/// <summary>
	/// Summary description for SipGwTerminals.
	/// </summary>
	public partial class SipGwTerminals : Wrapper.DbBasicView
	{
		private AssignTerminalTree m_TermTree;
		#region Control definitions
		private System.Windows.Forms.TreeView tvTerms;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ContextMenuStrip ctxTerms;
		private System.Windows.Forms.ToolStripMenuItem miTermAdd;
		private System.Windows.Forms.ToolStripMenuItem miTermRename;
		private System.Windows.Forms.ToolStripMenuItem miTermRemove;
		private System.Windows.Forms.ImageList ilTermIcons;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem miCloneMacToTerminal;
		private Wrapper.CtiHelper ctiHelper;
		#endregion

		public SipGwTerminals()
		{
			InitializeComponent();
		}

		public override void Init()
		{
			int terminals;

			// The terminal set's handle is passed to the tree in both branches, but the bindings
			// handle reaches it only in the modes checked below.
			terminals = AddNeededPar("SIP_TERMINALS", "", "", "Aor_VirtAddr=Par(PortId)", "Aor_User");
			int terminalBindings = AddNeededPar("SIP_TERMINAL_BINDINGS", "", "Id_Terminal,Id_Addr_Host,Id_Addr_Port,MacAddr,UserAgent");
			if (Wrapper.WrapperMain.Mode == Wrapper.DbMode.Online || Wrapper.WrapperMain.Mode == Wrapper.DbMode.OfflineConnected)
			{
				m_TermTree =  new AssignTerminalTree(this, ctiHelper, tvTerms, terminals, terminalBindings);
			}
			else
			{
				m_TermTree =  new AssignTerminalTree(this, ctiHelper, tvTerms, terminals);
			}
			AddAssign(m_TermTree);
		}

		private void ctxTerms_Opening(object sender, CancelEventArgs e)
		{
			miTermRemove.Enabled = m_TermTree.IsTermNodeSelected();
			miTermRename.Enabled = m_TermTree.IsTermNodeSelected();
			this.miCloneMacToTerminal.Enabled = m_TermTree.IsMacAddrAvailable();			

		}

		private void miTermAdd_Click(object sender, System.EventArgs e)
		{
			m_TermTree.Insert();
		}

		private void miTermRemove_Click(object sender, System.EventArgs e)
		{
			// The selected id is read, and its stations are unassigned, before Delete runs, while
			// that terminal is still the selection.
			Wrapper.DbXmlExecutor.Execute("UnassignStationsAfterTerminalDeletion", (Wrapper.DbXmlTaskDone)null, m_TermTree.GetSelectedTermId());
			m_TermTree.Delete();
		}

		private void miTermRename_Click(object sender, System.EventArgs e)
		{
			m_TermTree.Edit();
		}

		private void miSetMac_Click(object sender, EventArgs e)
		{
			m_TermTree.CopyMacAddr();
		}

		private void SipGwTerminals_VisibleChanged(object sender, System.EventArgs e)
		{
			// The null check covers visibility changes that happen before Init has created the
			// tree.
			if (Visible==false && m_TermTree!=null)
			{
				m_TermTree.EnableOnLanguageHandler(false);
			}
		}
	}
}
