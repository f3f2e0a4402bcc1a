/*
 * Builds the link's dialogs and panels in code. LinkLayout puts a localized label and a control on
 * each row and advances a y offset, which OkCancel finally uses to place the buttons and size the
 * form. The editing dialogs copy their object's fields into the controls on Load. They write them
 * back in FormClosing only when closed with OK, and stay open while the name is blank. Login turns
 * a selected connection node into the chosen exchange, connection and mode, then raises OnLogin;
 * StatViewer and DebugOutput list what the exchange and the link report.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonUtils;

namespace Wrapper
{
	/// <summary>
	/// Small helpers to lay out the link's dialogs in code: one labelled control per row.
	/// </summary>
	internal static class LinkLayout
	{
		/// <summary>
		/// The label sits at x 10, three pixels lower than the control at x 165, so their texts
		/// line up. The label keeps its language tag in Tag. Each row adds 28 to y, so three rows
		/// starting at y 10 leave y at 94.
		/// </summary>
		internal static T Row<T>(Control parent, string tag, T ctrl, ref int y) where T : Control
		{
			Label l = new Label();
			l.Text = National.GetText(tag);
			l.Tag = tag;
			l.SetBounds(10, y + 3, 150, 20);
			ctrl.SetBounds(165, y, 220, 22);
			parent.Controls.Add(l);
			parent.Controls.Add(ctrl);
			y += 28;
			return ctrl;
		}

		/// <summary>
		/// Call this after the last Row. The buttons sit 5 pixels below y and the client height
		/// becomes y + 40, so y 94 gives buttons at 99 and a client area 134 pixels high. Enter and
		/// Escape map to OK and Cancel.
		/// </summary>
		internal static void OkCancel(Form f, ref int y)
		{
			Button ok = new Button(), cancel = new Button();
			ok.Text = National.GetText("COMMON_OK"); ok.DialogResult = DialogResult.OK;
			cancel.Text = National.GetText("COMMON_CANCEL"); cancel.DialogResult = DialogResult.Cancel;
			ok.SetBounds(215, y + 5, 80, 25);
			cancel.SetBounds(305, y + 5, 80, 25);
			f.Controls.Add(ok); f.Controls.Add(cancel);
			f.AcceptButton = ok; f.CancelButton = cancel;
			f.FormBorderStyle = FormBorderStyle.FixedDialog;
			f.StartPosition = FormStartPosition.CenterParent;
			f.MinimizeBox = f.MaximizeBox = false;
			f.ClientSize = new Size(400, y + 40);
		}
	}

	/// <summary>
	/// Asks for the name of a group of exchanges.
	/// </summary>
	public class SelectName : Form
	{
		public TextBox textBox1 = new TextBox();

		public SelectName()
		{
			int y = 10;
			Text = National.GetText("WRAPPER_LOGIN_GROUP_NAME");
			LinkLayout.Row(this, "WRAPPER_LOGIN_NAME", textBox1, ref y);
			LinkLayout.OkCancel(this, ref y);
		}
	}

	/// <summary>
	/// Edits an exchange of the list: its name and the folder of its offline database.
	/// </summary>
	public class PbxParams : Form
	{
		public Pbx m_Pbx;
		public TextBox tbName = new TextBox();
		public TextBox tbStorage = new TextBox();
		public CheckBox cbAutoSync = new CheckBox();

		public PbxParams()
		{
			int y = 10;
			Text = National.GetText("WRAPPER_LOGIN_PBX");
			LinkLayout.Row(this, "WRAPPER_LOGIN_NAME", tbName, ref y);
			LinkLayout.Row(this, "WRAPPER_LOGIN_STORAGE", tbStorage, ref y);
			LinkLayout.Row(this, "WRAPPER_LOGIN_AUTOSYNC", cbAutoSync, ref y);
			LinkLayout.OkCancel(this, ref y);
			// m_Pbx must be set before the dialog is shown, because Load reads it without a null
			// check.
			Load += delegate {
				tbName.Text = m_Pbx.m_Name;
				tbStorage.Text = m_Pbx.m_Storage;
				cbAutoSync.Checked = m_Pbx.m_AutoSync;
			};
			// This runs for every close. Cancel leaves m_Pbx untouched, and a blank name blocks an
			// OK close. The name is stored trimmed, but the storage folder is stored as typed.
			FormClosing += delegate(object s, FormClosingEventArgs e) {
				if (DialogResult != DialogResult.OK) return;
				if (tbName.Text.Trim().Length == 0) { e.Cancel = true; return; }
				m_Pbx.m_Name = tbName.Text.Trim();
				m_Pbx.m_Storage = tbStorage.Text;
				m_Pbx.m_AutoSync = cbAutoSync.Checked;
			};
		}
	}

	/// <summary>
	/// Edits a connection to an exchange; the password is kept encrypted.
	/// </summary>
	public class ConParams : Form
	{
		public PbxConnection m_Connection;
		public string m_PbxName;
		public TextBox tbName = new TextBox();
		public ComboBox cbMode = new ComboBox();
		public ComboBox cbDevice = new ComboBox();
		public TextBox tbAddress = new TextBox();
		public NumericUpDown nuPort = new NumericUpDown();
		public CheckBox cbTryAgain = new CheckBox();
		public NumericUpDown nuTimeout = new NumericUpDown();
		public CheckBox cbUsePassw = new CheckBox();
		public TextBox tbUser = new TextBox();
		public TextBox tbPassword = new TextBox();

		/// <summary>
		/// The order matches the items added to cbMode below: index 0 is online plus offline
		/// (Login), 1 is online and 2 is offline.
		/// </summary>
		static readonly DbMode[] Modes = { DbMode.Login, DbMode.Online, DbMode.Offline };

		public ConParams()
		{
			int y = 10;
			LinkLayout.Row(this, "WRAPPER_LOGIN_NAME", tbName, ref y);
			LinkLayout.Row(this, "WRAPPER_LOGIN_MODE", cbMode, ref y);
			LinkLayout.Row(this, "WRAPPER_LOGIN_DEVICE", cbDevice, ref y);
			LinkLayout.Row(this, "WRAPPER_LOGIN_ADDRESS", tbAddress, ref y);
			LinkLayout.Row(this, "WRAPPER_LOGIN_PORT", nuPort, ref y);
			LinkLayout.Row(this, "WRAPPER_LOGIN_TRY_AGAIN", cbTryAgain, ref y);
			LinkLayout.Row(this, "WRAPPER_LOGIN_TRY_AGAIN_TIMEOUT", nuTimeout, ref y);
			LinkLayout.Row(this, "WRAPPER_LOGIN_USE_PASSWORD", cbUsePassw, ref y);
			LinkLayout.Row(this, "WRAPPER_LOGIN_USER", tbUser, ref y);
			LinkLayout.Row(this, "WRAPPER_LOGIN_PASSWORD", tbPassword, ref y);
			LinkLayout.OkCancel(this, ref y);
			tbPassword.UseSystemPasswordChar = true;
			cbMode.DropDownStyle = cbDevice.DropDownStyle = ComboBoxStyle.DropDownList;
			cbMode.Items.Add(National.GetText("WRAPPER_ONLINE") + " + " + National.GetText("WRAPPER_OFFLINE"));
			cbMode.Items.Add(National.GetText("WRAPPER_ONLINE"));
			cbMode.Items.Add(National.GetText("WRAPPER_OFFLINE"));
			nuPort.Maximum = 65535;
			nuTimeout.Maximum = 3600;
			foreach (Device d in WrapperExternal.m_Devices)
				cbDevice.Items.Add(d.Name);
			Load += delegate {
				PbxConnection c = m_Connection;
				Text = National.GetText("WRAPPER_LOGIN_CONNECTION") + " " + m_PbxName;
				tbName.Text = c.m_Name;
				// A mode not in Modes gives IndexOf -1, which Math.Max turns into the first item.
				cbMode.SelectedIndex = Math.Max(0, Array.IndexOf(Modes, c.m_Mode));
				// A device that is not listed selects the first device. With no devices at all,
				// both values are -1 and nothing is selected.
				cbDevice.SelectedIndex = Math.Max(cbDevice.Items.IndexOf(c.m_Device), cbDevice.Items.Count > 0 ? 0 : -1);
				tbAddress.Text = c.m_Address;
				// Setting a NumericUpDown value outside its range throws, so the stored port and
				// timeout are first clamped to 0..65535 and 0..3600.
				nuPort.Value = Math.Min(Math.Max(c.m_Port, 0), 65535);
				cbTryAgain.Checked = c.m_TryAgain;
				nuTimeout.Value = Math.Min(Math.Max(c.m_TryAgainTimeout, 0), 3600);
				cbUsePassw.Checked = c.m_UsePassw;
				tbUser.Text = c.m_Username;
				// The password is stored encrypted and is decrypted only to fill the box. An empty
				// stored value gives an empty box.
				tbPassword.Text = string.IsNullOrEmpty(c.m_Password) ? "" : PbxStorage.DecryptString(c.m_Password);
			};
			FormClosing += delegate(object s, FormClosingEventArgs e) {
				if (DialogResult != DialogResult.OK) return;
				if (tbName.Text.Trim().Length == 0) { e.Cancel = true; return; }
				PbxConnection c = m_Connection;
				c.m_Name = tbName.Text.Trim();
				// With no mode selected, the first mode (Login) is stored. With no device
				// selected, the device becomes an empty string.
				c.m_Mode = Modes[Math.Max(0, cbMode.SelectedIndex)];
				c.m_Device = cbDevice.SelectedItem as string ?? "";
				c.m_Address = tbAddress.Text.Trim();
				c.m_Port = (int)nuPort.Value;
				c.m_TryAgain = cbTryAgain.Checked;
				c.m_TryAgainTimeout = (int)nuTimeout.Value;
				c.m_UsePassw = cbUsePassw.Checked;
				c.m_Username = tbUser.Text.Trim();
				// The typed password is encrypted again on every OK close, even when it is empty
				// or unchanged.
				c.m_Password = PbxStorage.EncryptString(tbPassword.Text);
			};
		}
	}

	/// <summary>
	/// Asks the user for the login of the exchange.
	/// </summary>
	public class Authentication : Form
	{
		public TextBox tbUser = new TextBox();
		public TextBox tbPassword = new TextBox();

		public string User { get { return tbUser.Text; } set { tbUser.Text = value; } }
		public string Password { get { return tbPassword.Text; } set { tbPassword.Text = value; } }

		public Authentication()
		{
			int y = 10;
			Text = National.GetText("WRAPPER_AUTHENTICATION");
			LinkLayout.Row(this, "WRAPPER_LOGIN_USER", tbUser, ref y);
			LinkLayout.Row(this, "WRAPPER_LOGIN_PASSWORD", tbPassword, ref y);
			tbPassword.UseSystemPasswordChar = true;
			LinkLayout.OkCancel(this, ref y);
		}
	}

	/// <summary>
	/// Shows the course of a connection: the log, the peer, the last error and the next try.
	/// </summary>
	public class Connecting : Form
	{
		public Label label1 = new Label();
		public Label label7 = new Label();
		public Label conTypeLabel = new Label();
		public Label oponentLabel = new Label();
		public Label lastErrorLabel = new Label();
		public Label nextTrylabel = new Label();
		public ListBox listBox1 = new ListBox();
		public ProgressBar progressBar = new ProgressBar();
		public Button buttonTryAgain = new Button();
		public Button buttonCancel = new Button();
		public WrapperVoidDel OnTryAgain;

		public Connecting()
		{
			int y = 10;
			Text = National.GetText("WRAPPER_CONNECTING");
			label1.SetBounds(10, y, 375, 20); Controls.Add(label1); y += 24;
			LinkLayout.Row(this, "WRAPPER_CON_TYPE", conTypeLabel, ref y);
			LinkLayout.Row(this, "WRAPPER_PEER_VERSION", oponentLabel, ref y);
			LinkLayout.Row(this, "WRAPPER_LAST_ERROR", lastErrorLabel, ref y);
			LinkLayout.Row(this, "WRAPPER_NEXT_TRY", nextTrylabel, ref y);
			LinkLayout.Row(this, "WRAPPER_BYTES_READ", label7, ref y);
			listBox1.SetBounds(10, y, 375, 120); Controls.Add(listBox1); y += 125;
			progressBar.SetBounds(10, y, 375, 16); progressBar.Visible = false; Controls.Add(progressBar); y += 20;
			buttonTryAgain.Text = National.GetText("WRAPPER_TRY_AGAIN");
			buttonTryAgain.SetBounds(215, y + 5, 80, 25);
			// Try again does nothing unless OnTryAgain is set. Cancel first stops the
			// communication and then closes the form with Cancel.
			buttonTryAgain.Click += delegate { if (OnTryAgain != null) OnTryAgain(); };
			buttonCancel.Text = National.GetText("COMMON_CANCEL");
			buttonCancel.SetBounds(305, y + 5, 80, 25);
			buttonCancel.Click += delegate { WrapperMain.CancelCommunication(); DialogResult = DialogResult.Cancel; };
			Controls.Add(buttonTryAgain); Controls.Add(buttonCancel);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			ClientSize = new Size(400, y + 40);
		}

		/// <summary>
		/// Value is reset before Maximum is set, so the bar starts empty whatever an earlier run
		/// reached.
		/// </summary>
		public void ShowProgress(int maximum)
		{
			progressBar.Value = 0;
			progressBar.Maximum = maximum;
			progressBar.Visible = true;
		}
	}

	/// <summary>
	/// A progress dialog with an optional cancel button.
	/// </summary>
	public class Progress : Form
	{
		public Label label1 = new Label();
		public ProgressBar progressBar = new ProgressBar();
		public Button buttonCancel = new Button();
		public PictureBox pictureBox1 = new PictureBox();

		public Progress()
		{
			label1.SetBounds(10, 10, 375, 40);
			pictureBox1.SetBounds(10, 80, 25, 25);
			progressBar.SetBounds(10, 55, 375, 18);
			buttonCancel.SetBounds(305, 80, 80, 25);
			buttonCancel.DialogResult = DialogResult.Cancel;
			Controls.Add(label1); Controls.Add(progressBar); Controls.Add(buttonCancel); Controls.Add(pictureBox1);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			// The caller positions the window. With ControlBox off there is no close box, so the
			// cancel button, when shown, is the visible way to close the dialog.
			StartPosition = FormStartPosition.Manual;
			MinimizeBox = MaximizeBox = ControlBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(400, 115);
		}

		/// <summary>
		/// Without a button text there is no cancel button.
		/// </summary>
		public void SetText(string text, string text_butt, bool progress)
		{
			label1.Text = text;
			// Only null hides the cancel button; an empty string still shows it, just without
			// text.
			buttonCancel.Visible = text_butt != null;
			if (text_butt != null) buttonCancel.Text = text_butt;
			SetProgress(progress);
		}

		public void SetTextLoc(string text, string text_butt, bool progress)
		{
			// Both texts are language tags. A null button tag stays null, so the button is hidden.
			SetText(National.GetText(text), text_butt == null ? null : National.GetText(text_butt), progress);
		}

		public void SetProgress(bool visible)
		{
			progressBar.Visible = visible;
		}
	}

	/// <summary>
	/// Lists the debug output of the link.
	/// </summary>
	public class DebugOutput : UserControl
	{
		public ListBox listBox1 = new ListBox();
		public const int MaxLines = 1000;

		public DebugOutput()
		{
			listBox1.Dock = DockStyle.Fill;
			listBox1.HorizontalScrollbar = true;
			Controls.Add(listBox1);
		}

		public void ProcessOutput(WrapperOutputType type, string text)
		{
			// Keeps at most MaxLines entries by removing the oldest before adding. It then scrolls
			// so the newest line is visible.
			if (listBox1.Items.Count >= MaxLines) listBox1.Items.RemoveAt(0);
			listBox1.Items.Add(string.Format("{0}: {1}", type, text));
			listBox1.TopIndex = listBox1.Items.Count - 1;
		}
	}

	/// <summary>
	/// Shows the statistics the exchange reports (StatExternal), one line per answer; the cores
	/// are asked for their memory stamps, one line each. Read anew each time it is shown.
	/// </summary>
	public class StatViewer : UserControl
	{
		public ListView listView1 = new ListView();

		public StatViewer()
		{
			listView1.Dock = DockStyle.Fill;
			listView1.View = View.Details;
			listView1.Columns.Add(National.GetText("WRAPPER_STAT_EVENT"), 150);
			listView1.Columns.Add(National.GetText("WRAPPER_STAT_REF"), 80);
			listView1.Columns.Add(National.GetText("WRAPPER_STAT_COUNT"), 80);
			Controls.Add(listView1);
			// Each time the control becomes visible while connected, the list is cleared and the
			// cores are asked for again; StatEvent then adds the rows from the answers.
			VisibleChanged += delegate
			{
				if (!Visible || !WrapperMain.IsConnected) return;
				listView1.Items.Clear();
				StatExternal.ReadCores();
			};
		}

		public void LoadSettings()
		{
			listView1.Items.Clear();
		}

		public void StatEvent()
		{
			StatExternalResult r = StatExternal.m_Result;
			// A memory-stamp answer adds one row per stamp and no summary row.
			if (StatExternal.m_Event == EStatExternalEvent.MemStamps)
			{
				foreach (StatMemStamp s in StatExternal.GetMemStamps())
					Add(s.Name, r.Ref, s.Count);
				return;
			}
			// Any other answer adds one row whose count is the address count plus the stamp count.
			// A Cores answer then asks each core for its stamps, passing the core's first four
			// bytes read as an Int32. A core shorter than four bytes makes BitConverter throw.
			Add(StatExternal.m_Event.ToString(), r.Ref, r.AddressCount + r.MemStampsCount);
			if (StatExternal.m_Event == EStatExternalEvent.Cores)
				foreach (byte[] core in StatExternal.GetAddresses())
					StatExternal.ReadMemStamps(core, BitConverter.ToInt32(core, 0));
		}

		void Add(string name, int reference, int count)
		{
			ListViewItem item = new ListViewItem(name);
			item.SubItems.Add(reference.ToString());
			item.SubItems.Add(count.ToString());
			listView1.Items.Add(item);
		}
	}

	/// <summary>
	/// The exchange list of the login screen: choose a connection and connect online or offline;
	/// add, group, edit and delete entries.
	/// </summary>
	public class Login : UserControl
	{
		public event EventHandler OnLogin;
		public Pbx m_ChosenPbx;
		public PbxConnection m_ChosenPbxConnection;
		public bool m_ChosenIsOnline;
		public PbxTree pbxTree1 = new PbxTree();
		public Button buttonConnect = new Button();
		public Button buttonGroup = new Button();
		public Button buttonPbx = new Button();
		public Button buttonCon = new Button();
		public Button buttonEdit = new Button();
		public Button buttonDelete = new Button();

		public Login()
		{
			FlowLayoutPanel p = new FlowLayoutPanel();
			p.Dock = DockStyle.Bottom;
			p.Height = 36;
			// Each button keeps its language tag in Tag. The Connect button and a double-click in
			// the tree both go through Connect.
			Add(p, buttonConnect, "WRAPPER_LOGIN_CONNECT", delegate { Connect(); });
			Add(p, buttonGroup, "WRAPPER_LOGIN_NEW_GROUP", delegate { pbxTree1.CreateGroup(); });
			Add(p, buttonPbx, "WRAPPER_LOGIN_NEW_PBX", delegate { pbxTree1.CreatePbx(); });
			Add(p, buttonCon, "WRAPPER_LOGIN_NEW_CONNECTION", delegate { pbxTree1.CreateCon(); });
			Add(p, buttonEdit, "WRAPPER_LOGIN_EDIT", delegate { pbxTree1.Edit(); });
			Add(p, buttonDelete, "WRAPPER_LOGIN_DELETE", delegate { pbxTree1.Delete(true); });
			pbxTree1.Dock = DockStyle.Fill;
			pbxTree1.TreeDoubleClick += delegate { Connect(); };
			Controls.Add(pbxTree1);
			// The tree is added before the panel, so the bottom panel docks first and the tree
			// fills the rest.
			Controls.Add(p);
		}

		static void Add(Control p, Button b, string tag, EventHandler h)
		{
			b.Text = National.GetText(tag);
			b.Tag = tag;
			b.AutoSize = true;
			b.Click += h;
			p.Controls.Add(b);
		}

		/// <summary>
		/// Shows the list again (after start and after each logout).
		/// </summary>
		public void Init()
		{
			pbxTree1.Feed();
		}

		/// <summary>
		/// Connects with the chosen connection node; other nodes choose nothing.
		/// </summary>
		public void Connect()
		{
			PbxTree.TreeNodePbxConnection node = pbxTree1.SelectedNode as PbxTree.TreeNodePbxConnection;
			// Only a connection node whose parent is an exchange node leads to a login. Group
			// nodes, exchange nodes and any other connection node return without raising OnLogin.
			if (node == null || !(node.Parent is PbxTree.TreeNodePbx))
				return;
			// The chosen exchange, connection and mode are set before OnLogin is raised, so
			// handlers can read them from the fields.
			m_ChosenPbx = ((PbxTree.TreeNodePbx)node.Parent).m_Pbx;
			m_ChosenPbxConnection = node.m_Con;
			m_ChosenIsOnline = node.m_Online;
			if (OnLogin != null)
				OnLogin(this, EventArgs.Empty);
		}
	}
}
