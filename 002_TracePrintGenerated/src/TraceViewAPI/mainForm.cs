/*
 * Assembles the trace view: a trace tab, a menu whose items call the viewer's file, filter and
 * display handlers or open the map file and About dialogs, and a status strip whose two labels go
 * to WrapperMain. The tab is tied to WrapperMain.TraceMain first, and only then are the viewer's
 * font and address filter copied to Main, since the viewer loads its settings while it is tied.
 */
using System;
using System.Windows.Forms;
using Wrapper;
using Wrapper.Trace;

namespace TraceViewAPI
{
	/// <summary>
	/// The trace view placed in the program's window: the menu (trace files, address filter,
	/// display settings, map file, About), the trace tab and the status bar.
	/// </summary>
	public class mainForm : UserControl
	{
		private MenuStrip m_Menu;
		private StatusStrip m_StatusStrip;
		public TraceTab m_TraceTab;

		public mainForm()
		{
			Main.SetMain(this);

			m_TraceTab = new TraceTab();
			m_TraceTab.Dock = DockStyle.Fill;

			m_Menu = new MenuStrip();
			ToolStripMenuItem File = new ToolStripMenuItem("&File");
			File.DropDownItems.Add(new ToolStripMenuItem("&Open trace...", null, (s, e) => TraceViewer.OfflineLogFromFileClick(), Keys.Control | Keys.O));
			File.DropDownItems.Add(new ToolStripMenuItem("&Append trace...", null, (s, e) => TraceViewer.AppendLogfromFileClick()));
			File.DropDownItems.Add(new ToolStripMenuItem("&Save trace as...", null, (s, e) => TraceViewer.SaveLogToFileClick(), Keys.Control | Keys.S));
			File.DropDownItems.Add(new ToolStripSeparator());
			// Closes the hosting form; with no form around the control, Exit does nothing.
			File.DropDownItems.Add(new ToolStripMenuItem("E&xit", null, (s, e) => { if (ParentForm != null) ParentForm.Close(); }));
			ToolStripMenuItem View = new ToolStripMenuItem("&View");
			View.DropDownItems.Add(new ToolStripMenuItem("Address &filter...", null, (s, e) => ShowAddressFilter(), Keys.Control | Keys.F));
			View.DropDownItems.Add(new ToolStripMenuItem("&Display settings...", null, (s, e) => TraceViewer.DisplaySettingsClick()));
			ToolStripMenuItem Tools = new ToolStripMenuItem("&Tools");
			Tools.DropDownItems.Add(new ToolStripMenuItem("&Map file...", null, (s, e) => ShowMapFile()));
			ToolStripMenuItem Help = new ToolStripMenuItem("&Help");
			Help.DropDownItems.Add(new ToolStripMenuItem("&About...", null, (s, e) => Main.m_About.ShowDialog(this)));
			m_Menu.Items.AddRange(new ToolStripItem[] { File, View, Tools, Help });

			m_StatusStrip = new StatusStrip();
			ToolStripStatusLabel Pbx = new ToolStripStatusLabel();
			ToolStripStatusLabel Mode = new ToolStripStatusLabel();
			// Mode comes first, so it sits left of the other label.
			m_StatusStrip.Items.AddRange(new ToolStripItem[] { Mode, Pbx });
			WrapperMain.PbxInfoControl = Pbx;
			WrapperMain.ModeInfoControl = Mode;

			// Docking lays out the last added control first, so the menu takes the top and the
			// status strip the bottom before the tab fills what remains.
			Controls.Add(m_TraceTab);
			Controls.Add(m_StatusStrip);
			Controls.Add(m_Menu);

			// Init hands the viewer to TraceMain, which calls its Init and so loads
			// TraceViewer.xml; the font and filter read next come from those loaded settings.
			m_TraceTab.Init(WrapperMain.TraceMain);
			Main.m_Font = TraceViewer.m_Font;
			Main.m_AddressFilter = TraceViewer.AddressFilter;
		}

		public TraceViewer TraceViewer
		{
			get { return m_TraceTab.traceViewer1; }
		}

		public void ShowAddressFilter()
		{
			using (AddressFilter F = new AddressFilter(TraceViewer))
			{
				// The dialog's OK has already rebuilt the viewer's filter list, so Main is given
				// the new one; on Cancel Main keeps the old.
				if (F.ShowDialog(this) == DialogResult.OK)
					Main.m_AddressFilter = TraceViewer.AddressFilter;
			}
		}

		public void ShowMapFile()
		{
			using (MapFile F = new MapFile())
			{
				F.ShowDialog(this);
			}
		}
	}
}
