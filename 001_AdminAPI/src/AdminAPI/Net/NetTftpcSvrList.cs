/*
 * Lists TFTP servers by name and provides the selected server's Id as the ServerId parameter that
 * the settings and status views read. Its context menu adds a server, deletes one after
 * confirmation, and renames one, all through the list box assignment.
 */
using System;
using System.ComponentModel;

using System.Windows.Forms;
using AdminAPI.CC.Common;

namespace AdminAPI.Net
{
	[Description("Seznam TFT serverů.")]
	public partial class NetTftpcSvrList : Wrapper.DbBasicView
	{
		public NetTftpcSvrList()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Kept in a field because the delete confirmation also needs this parameter.
		/// </summary>
		private int par;

		public override void Init()
		{
			// Reads the Id and Name columns and sorts by Name.
			par = AddNeededPar("TFTP_SERVERS", "", "Id,Name", "", "Name");
			m_ListBox = new Wrapper.DbAssignListBox(this, lbDs, null);
			m_ListBox.AddProvidedPars("ServerId");
			m_ListBox.AddParFiller(par, null, "Name", new string[] { "Id" });
			AddAssign(m_ListBox);
		}

		private void ctxMenu_Opening(object sender, CancelEventArgs e)
		{
			// Remove and rename need a selected server; the add item is not touched here.
			miSvrRemove.Enabled = miSvrRename.Enabled = (lbDs.SelectedItem != null);
		}

		private void miSvrAdd_Click(object sender, EventArgs e)
		{
			m_ListBox.Insert("Name", "", "TFTP_SERVER", new Wrapper.DbColFill[0]);
		}

		private void miSvrRemove_Click(object sender, EventArgs e)
		{
			if (!Utils.ConfirmDeleteDialog(this, par))
				return;
			m_ListBox.Delete();
		}

		private void miSvrRename_Click(object sender, EventArgs e)
		{
			m_ListBox.Rename("Name", "TFTP_SERVER");
		}
	}
}
