/*
 * Lets an administrator install and uninstall language packages from a grid view and reports the
 * server's result code as a message. LangPackages builds the grid columns in Init and wires a
 * context menu whose items call into the LanguagePackInstaller it creates in its constructor.
 * Installing picks a local zip, uploads it to temporary storage through a progress dialog, then
 * sends an install request through the CTI helper. The reply handler maps the result code to a
 * message and deletes the uploaded temporary file before showing it. Uninstalling sends the
 * selected row's Id and shows the mapped result. Because the installer keeps the uploaded file
 * name in a field between request and reply, the reply handler deletes whatever file the most
 * recent Install call uploaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using Wrapper;
using CommonUtils;
using AdminAPI;
using AdminAPI.Zenlavik;

namespace AdminAPI.Global.LangPackages
{
	/// <summary>
	/// Runs the upload-then-request install flow and the uninstall request; each sends a CTI
	/// message and handles the reply in a callback passed to CtiHelper.Request.
	/// </summary>
	public class LanguagePackInstaller
	{
		private DbAccessor m_Accessor;
		
		/// <summary>
		/// Set by Install(string); OnXmlInsertResp reads m_DstFileName again to delete the uploaded
		/// copy.
		/// </summary>
		private string m_SrcFileName, m_DstFileName;
		/// <summary>
		/// Fixed to the temporary storage service at construction, so the upload and the later
		/// delete both target the same storage.
		/// </summary>
		private ZenlavikStorageAddr m_DstAddr;

		private Wrapper.CtiHelper m_CtiHelper;
		
		public LanguagePackInstaller (DbAccessor accessor, CtiHelper ctiHelper)
		{
			m_Accessor = accessor;
			m_CtiHelper = ctiHelper;
			m_DstAddr = new ZenlavikStorageAddr (ZenlavikStorageService.Temporary);
		}

		public void Install ()
		{
			OpenFileDialog dlg = new OpenFileDialog ();
			dlg.Filter = "Zip archive [*.zip]|*.zip";
			
			// Cancelling the dialog ends the install without any message.
			if (dlg.ShowDialog () != DialogResult.OK) return;
			
			// A missing file gets the same generic install error as the other local failures.
			if (!System.IO.File.Exists (dlg.FileName))
			{
				DbMessageBox msgb = new DbMessageBox ("LANG_RES_IN_ERROR", "LANG_PACKAGES", true);
				msgb.ShowDialog ();

				return;
			}

			Install (dlg.FileName);
		}
		
		/// <summary>
		/// Takes a path directly, so callers can skip the file dialog; no existence check is made
		/// on this route.
		/// </summary>
		public void Install (string FileName)
		{
			System.IO.FileInfo srcFileInfo;

			// FileInfo throws on malformed paths such as empty strings or invalid characters; any
			// exception ends the install with the generic error message.
			try
			{
				srcFileInfo = new System.IO.FileInfo (FileName);
			}
			catch
			{
				DbMessageBox msgb = new DbMessageBox ("LANG_RES_IN_ERROR", "LANG_PACKAGES", true);
				msgb.ShowDialog ();

				return;
			}
			
			m_SrcFileName = FileName;
			// Only the name part is kept, so C:\packs\de.zip is uploaded and later requested as
			// de.zip.
			m_DstFileName = srcFileInfo.Name;
			
			ZenlavikFileProgressDialog pdlg = new ZenlavikFileProgressDialog ();

			// If the upload is cancelled, no install request is sent and nothing is left for the
			// reply handler to delete.
			if (pdlg.ShowUploadFileDialog (m_SrcFileName, m_DstAddr, m_DstFileName) == DialogResult.Cancel)
				return;

			// The request carries only the uploaded file's name, in the Name attribute of a
			// CTI_IE_FILENAME element; the reply goes to OnXmlInsertResp.
			CtiMessage m = new CtiMessage ("CTI_LANG_INSTALL_REQ");
			XmlElement ie = m.AppendIE ("CTI_IE_FILENAME");
			ie.SetAttribute ("Name", m_DstFileName);
			
			m_CtiHelper.Request (m, new CtiMsgHandler (OnXmlInsertResp));
		}

		/// <summary>
		/// Sends the package Id as text in a CTI_IE_PACKAGE element; an integral Id such as 5 is
		/// sent as "5". The reply goes to OnXmlDeleteResp.
		/// </summary>
		public void Uninstall (decimal Id)
		{
			CtiMessage m = new CtiMessage ("CTI_LANG_UNINSTALL_REQ");
			XmlElement ie = m.AppendIE ("CTI_IE_PACKAGE");
			ie.SetAttribute ("Id", Id.ToString ());
			
			m_CtiHelper.Request (m, new CtiMsgHandler (OnXmlDeleteResp));
		}
		
		/// <summary>
		/// Maps the Result attribute of the reply's CTI_IE_LANG_RESULT element onto a LANG_RES_
		/// message key; any code not listed falls back to the generic install error.
		/// </summary>
		private void OnXmlInsertResp (CtiMessage resp)
		{
			DbMessageBox msgb = null;
			
			XmlElement m_Res = resp.FindIE ("CTI_IE_LANG_RESULT");
			string resValue = m_Res.Attributes ["Result"].Value;

			switch (resValue)
			{
				case "OK":

					msgb = new DbMessageBox ("LANG_RES_IN_OK", "LANG_PACKAGES", true);
					break;

				case "MANDATORY_IE_MISSING":

					msgb = new DbMessageBox ("LANG_RES_MANDATORY_IE_MISSING", "LANG_PACKAGES", true);
					break;

				case "INVALID_STORAGE":

					msgb = new DbMessageBox ("LANG_RES_INVALID_STORAGE", "LANG_PACKAGES", true);
					break;

				case "DELETE_TMP_FAILED":

					msgb = new DbMessageBox ("LANG_RES_DELETE_TMP_FAILED", "LANG_PACKAGES", true);
					break;

				case "MAKE_TMP_FAILED":

					msgb = new DbMessageBox ("LANG_RES_MAKE_TMP_FAILED", "LANG_PACKAGES", true);
					break;

				case "RENAME_TMP_FAILED":

					msgb = new DbMessageBox ("LANG_RES_RENAME_TMP_FAILED", "LANG_PACKAGES", true);
					break;

				case "UNZIP_FAILED":

					msgb = new DbMessageBox ("LANG_RES_UNZIP_FAILED", "LANG_PACKAGES", true);
					break;

				case "INTERNAL_ERROR":

					msgb = new DbMessageBox ("LANG_RES_INTERNAL_ERROR", "LANG_PACKAGES", true);
					break;

				case "INVALID_PCKG_FORMAT":

					msgb = new DbMessageBox ("LANG_RES_INVALID_PCKG_FORMAT", "LANG_PACKAGES", true);
					break;

				case "LANGUAGE_ALREADY_INSTALLED":

					msgb = new DbMessageBox ("LANG_RES_LANGUAGE_ALREADY_INSTALLED", "LANG_PACKAGES", true);
					break;
				
				case "DIR_ALREADY_EXISTS":

					msgb = new DbMessageBox ("LANG_RES_DIR_ALREADY_EXISTS", "LANG_PACKAGES", true);
					break;

				case "INVALID_PCKG_ID":

					msgb = new DbMessageBox ("LANG_RES_INVALID_PCKG_ID", "LANG_PACKAGES", true);
					break;

				default:

					msgb = new DbMessageBox ("LANG_RES_IN_ERROR", "LANG_PACKAGES", true);
					break;
			}
			
			// The temporary upload is deleted whatever the result, and the result message is shown
			// only if the delete dialog returns OK; any other outcome of that dialog leaves the
			// result unreported.
			ZenlavikFileProgressDialog pdlg = new ZenlavikFileProgressDialog ();
			pdlg.Storage = m_DstAddr;
			
			if (pdlg.ShowDeleteFileDialog (m_DstFileName) == DialogResult.OK)
				msgb.ShowDialog ();
		}
		/// <summary>
		/// Uses the same code-to-key mapping as the install handler, except for the OK key and the
		/// default case.
		/// </summary>
		private void OnXmlDeleteResp (CtiMessage resp)
		{
			DbMessageBox msgb;
			
			XmlElement m_Res = resp.FindIE ("CTI_IE_LANG_RESULT");

			string resValue = m_Res.Attributes ["Result"].Value;

			switch (resValue)
			{
				case "OK":
					msgb = new DbMessageBox ("LANG_RES_UN_OK", "LANG_PACKAGES", true);
					break;

				case "MANDATORY_IE_MISSING":
					msgb = new DbMessageBox ("LANG_RES_MANDATORY_IE_MISSING", "LANG_PACKAGES", true);
					break;

				case "INVALID_STORAGE":
					msgb = new DbMessageBox ("LANG_RES_INVALID_STORAGE", "LANG_PACKAGES", true);
					break;

				case "DELETE_TMP_FAILED":
					msgb = new DbMessageBox ("LANG_RES_DELETE_TMP_FAILED", "LANG_PACKAGES", true);
					break;

				case "MAKE_TMP_FAILED":
					msgb = new DbMessageBox ("LANG_RES_MAKE_TMP_FAILED", "LANG_PACKAGES", true);
					break;

				case "RENAME_TMP_FAILED":
					msgb = new DbMessageBox ("LANG_RES_RENAME_TMP_FAILED", "LANG_PACKAGES", true);
					break;

				case "UNZIP_FAILED":
					msgb = new DbMessageBox ("LANG_RES_UNZIP_FAILED", "LANG_PACKAGES", true);
					break;

				case "INTERNAL_ERROR":
					msgb = new DbMessageBox ("LANG_RES_INTERNAL_ERROR", "LANG_PACKAGES", true);
					break;

				case "INVALID_PCKG_FORMAT":
					msgb = new DbMessageBox ("LANG_RES_INVALID_PCKG_FORMAT", "LANG_PACKAGES", true);
					break;

				case "LANGUAGE_ALREADY_INSTALLED":
					msgb = new DbMessageBox ("LANG_RES_LANGUAGE_ALREADY_INSTALLED", "LANG_PACKAGES", true);
					break;
				
				case "DIR_ALREADY_EXISTS":
					msgb = new DbMessageBox ("LANG_RES_DIR_ALREADY_EXISTS", "LANG_PACKAGES", true);
					break;

				case "INVALID_PCKG_ID":
					msgb = new DbMessageBox ("LANG_RES_INVALID_PCKG_ID", "LANG_PACKAGES", true);
					break;

				default:
					// An unlisted code is shown with the raw code appended, e.g. "<text>
					// SOME_CODE"; here the texts are resolved through National.GetText before
					// being passed and the flag is false, whereas every other case passes keys
					// with true.
					msgb = new DbMessageBox (CommonUtils.National.GetText ("LANG_RES_UN_ERR") + " " + m_Res.Attributes ["Result"].Value.ToString (), CommonUtils.National.GetText ("LANG_PACKAGES"), false);
					break;
			}
			
			// Every switch branch assigns msgb, so a message is always shown here.
			msgb.ShowDialog ();
		}
	}


	/// <summary>
	/// Grid view listing installed language packages, with a context menu to install a new one or
	/// uninstall the selected row.
	/// </summary>
	public class LangPackages : DbBasicView
	{
		/// <summary>
		/// Handle returned by AddNeededPar and passed to Assign to bind the grid and its label.
		/// </summary>
		int m_Lang;
	
		DbAssignFastDataGrid	m_Grid;
	
		LanguagePackInstaller m_Installer;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label label1;
		private CommonUtils.FastDataGrid fastDataGrid;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem nainstalovatLicenciToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem odinstalovatLicenciToolStripMenuItem;
		private Wrapper.CtiHelper ctiHelper;
		
		public LangPackages ()
		{
			InitializeComponent ();
			
			// InitializeComponent must run first, because the installer receives the ctiHelper it
			// creates; m_Accessor is whatever the base class holds at this point.
			m_Installer = new LanguagePackInstaller (m_Accessor, ctiHelper);
		}
		
		/// <summary>
		/// Defines three grid columns: language, status and directory.
		/// </summary>
		public override void Init ()
		{
			m_Lang = AddNeededPar ("LANGT_PACKAGES", "", "");
			
			m_Grid = Assign (fastDataGrid, label1, m_Lang);
			
			FastDataGridComboBox comb1 = new FastDataGridComboBox (true);
			FastDataGridItem item1;
			
			DbEnum EnumLanguages = m_Accessor.GetEnumByName ("KER_LANGUAGES");
			// Without the KER_LANGUAGES enum, Init returns before adding any column, so the grid
			// gets none of the three.
			if (EnumLanguages == null) return;

			// Each enum item name is both the stored value and the suffix of its display key; an
			// item named EN shows key LANGUAGE_EN.
			foreach (DbEnumItem enm in EnumLanguages.Items)
				comb1.AddItem (enm.Name, "LANGUAGE_" + enm.Name, true);

			comb1.HeaderText = "COMMON_TITLE";
			comb1.ColumnName = "LanguageId";
			comb1.Width = 200;

			m_Grid.m_Grid.Items.Add (comb1);


			FastDataGridComboBox comb2 = new FastDataGridComboBox (true);

			// Known Status values, each displayed through its LANG_PACKAGE_LANG_PS_ key.
			comb2.AddItem ("OK", "LANG_PACKAGE_LANG_PS_OK", true);
			comb2.AddItem ("READ_ERROR", "LANG_PACKAGE_LANG_PS_READ_ERROR", true);
			comb2.AddItem ("CORRUPTED_INI", "LANG_PACKAGE_LANG_PS_CORRUPTED_INI", true);
			comb2.AddItem ("LANG_ID_MISSING", "LANG_PACKAGE_LANG_PS_LANG_ID_MISSING", true);
			comb2.AddItem ("INVALID_LANG_ID", "LANG_PACKAGE_LANG_PS_INVALID_LANG_ID", true);
			comb2.AddItem ("ALREADY_INSTALLED", "LANG_PACKAGE_LANG_PS_ALREADY_INSTALLED", true);

			comb2.HeaderText = "LANG_STATE";
			comb2.ColumnName = "Status";
			comb2.Width = 200;

			m_Grid.m_Grid.Items.Add (comb2);


			// Plain text column bound to pDirectory.
			item1 = new FastDataGridItem ();
			item1.HeaderText = "LANG_DIRECTORY";
			item1.ColumnName = "pDirectory";
			item1.Width = 200;
			
			m_Grid.m_Grid.Items.Add (item1);
		}

		private void nainstalovatLicenciToolStripMenuItem_Click (object sender, System.EventArgs e)
		{
			m_Installer.Install ();
		}

		private void odinstalovatLicenciToolStripMenuItem_Click (object sender, System.EventArgs e)
		{
			DataRow selRow;
			
			selRow = fastDataGrid.GetSelectedRow ();
			
			// The menu item is already disabled without a selection, but this check still guards
			// the click.
			if (selRow == null)
				return;
			
			// The Id cell is unboxed straight to decimal, so the Id column must hold decimal
			// values or the cast throws.
			m_Installer.Uninstall ((decimal)selRow ["Id"]);
		}

		/// <summary>
		/// Runs each time the menu opens, so the uninstall item's enabled state follows the current
		/// selection.
		/// </summary>
		private void contextMenuStrip1_Opening (object sender, System.ComponentModel.CancelEventArgs e)
		{
			DataRow selRow;
			
			selRow = fastDataGrid.GetSelectedRow ();
			
			if (selRow == null)
				odinstalovatLicenciToolStripMenuItem.Enabled = false;
			else
				odinstalovatLicenciToolStripMenuItem.Enabled = true;
		}

		protected override void Dispose (bool disposing)
		{
			// components holds contextMenuStrip1, which was created with this container, so
			// disposing it releases the menu.
			if (disposing && (components != null))
				components.Dispose ();

			base.Dispose (disposing);
		}

		/// <summary>
		/// Builds a two-row table: a fixed 15-pixel row for label1 and a filling row for the
		/// read-only grid, which carries the context menu.
		/// </summary>
		private void InitializeComponent ()
		{
			this.components = new System.ComponentModel.Container ();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel ();
			this.fastDataGrid = new CommonUtils.FastDataGrid ();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip (this.components);
			this.nainstalovatLicenciToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem ();
			this.odinstalovatLicenciToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem ();
			this.label1 = new System.Windows.Forms.Label ();
			this.ctiHelper = new Wrapper.CtiHelper (this.components);
			// Layout is suspended while properties are set and resumed at the end, so the controls
			// are laid out once rather than after each change.
			this.tableLayoutPanel1.SuspendLayout ();
			this.contextMenuStrip1.SuspendLayout ();
			this.SuspendLayout ();

			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle ());
			this.tableLayoutPanel1.Controls.Add (this.fastDataGrid, 0, 1);
			this.tableLayoutPanel1.Controls.Add (this.label1, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point (0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding (15, 10, 15, 15);
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add (new System.Windows.Forms.RowStyle (System.Windows.Forms.SizeType.Absolute, 15F));
			this.tableLayoutPanel1.RowStyles.Add (new System.Windows.Forms.RowStyle (System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size (588, 698);
			this.tableLayoutPanel1.TabIndex = 0;

			this.fastDataGrid.BackColor = System.Drawing.SystemColors.Window;
			this.fastDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.fastDataGrid.ContextMenuStrip = this.contextMenuStrip1;
			this.fastDataGrid.DataView = null;
			this.fastDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fastDataGrid.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.fastDataGrid.Location = new System.Drawing.Point (20, 30);
			this.fastDataGrid.Margin = new System.Windows.Forms.Padding (5);
			this.fastDataGrid.Name = "fastDataGrid";
			this.fastDataGrid.ReadOnly = true;
			this.fastDataGrid.SelectedColumn = -1;
			this.fastDataGrid.SelectedRow = -1;
			this.fastDataGrid.Size = new System.Drawing.Size (588, 648);
			this.fastDataGrid.TabIndex = 4;

			this.contextMenuStrip1.Items.AddRange (new System.Windows.Forms.ToolStripItem [] {
				this.nainstalovatLicenciToolStripMenuItem,
				this.odinstalovatLicenciToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size (242, 48);
			// Hooking Opening is what keeps the uninstall item in step with the grid selection.
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler (this.contextMenuStrip1_Opening);

			this.nainstalovatLicenciToolStripMenuItem.Name = "nainstalovatLicenciToolStripMenuItem";
			this.nainstalovatLicenciToolStripMenuItem.Size = new System.Drawing.Size (241, 22);
			this.nainstalovatLicenciToolStripMenuItem.Tag = "LANG_INSTALL";
			this.nainstalovatLicenciToolStripMenuItem.Text = "Nainstalovat jazykový balíček ...";
			// The two Click handlers connect the menu items to Install and Uninstall through the
			// view's handlers.
			this.nainstalovatLicenciToolStripMenuItem.Click += new System.EventHandler (this.nainstalovatLicenciToolStripMenuItem_Click);

			this.odinstalovatLicenciToolStripMenuItem.Name = "odinstalovatLicenciToolStripMenuItem";
			this.odinstalovatLicenciToolStripMenuItem.Size = new System.Drawing.Size (241, 22);
			this.odinstalovatLicenciToolStripMenuItem.Tag = "LANG_UNINSTALL";
			this.odinstalovatLicenciToolStripMenuItem.Text = "Odinstalovat jazykový balíček";
			this.odinstalovatLicenciToolStripMenuItem.Click += new System.EventHandler (this.odinstalovatLicenciToolStripMenuItem_Click);

			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label1.Location = new System.Drawing.Point (18, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size (106, 13);
			this.label1.TabIndex = 3;
			this.label1.Tag = "GLOBAL_LANGPACK_LANG";
			this.label1.Text = "Jazykové balíčky";

			this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add (this.tableLayoutPanel1);
			this.Name = "LangPackages";
			this.Size = new System.Drawing.Size (588, 698);
			this.tableLayoutPanel1.ResumeLayout (false);
			this.tableLayoutPanel1.PerformLayout ();
			this.contextMenuStrip1.ResumeLayout (false);
			this.ResumeLayout (false);
		}
	}
}
