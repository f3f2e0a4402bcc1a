/*
 * Drives the network pages (NTP, DHCP, SIP phone book, interfaces, SNMP, event reporting, TFTP and
 * system services) against an offline database kept in a new temporary folder. Each test sets
 * values through the pages' controls, then saves and reloads to see what was kept. Each instance
 * copies the scheme text files into its folder, names it as the exchange and loads the English
 * texts. It then sets the wrapper's active exchange, connection and offline flag before starting
 * DbMain. Private controls and handlers are reached by reflection through Field and Click. Modal
 * dialogs that handlers open are answered from a timer tick while the handler waits. The class is
 * in the OfflineDb collection, so its tests do not run in parallel with the other classes of that
 * collection sharing the static database.
 */
using System;
using System.Data;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AdminAPI.Coll;
using AdminAPI.Net;
using AdminAPI.Net.Snmp;
using Wrapper;
using Xunit;

namespace Netstar.Tests.Pages.Net
{
	/// <summary>
	/// The network pages on an offline database that DbMain creates from the stand-in's scheme
	/// (the whole shipped scheme, stubs/scheme/*.txt), saved to DB.XML and loaded again as after a restart.
	/// </summary>
	[Collection("OfflineDb")]
	public class NetPagesTests : IDisposable
	{
		/// <summary>
		/// A separate folder for each test instance, deleted with all its files in Dispose.
		/// </summary>
		readonly string m_Dir;
		/// <summary>
		/// The one open page form; Open disposes the previous one, so only the latest page is
		/// shown.
		/// </summary>
		Form m_Form;

		public NetPagesTests()
		{
			// The GUID in N format adds 32 hex digits without dashes, so repeated runs get
			// separate folders.
			m_Dir = Path.Combine(Path.GetTempPath(), "nsnet" + Guid.NewGuid().ToString("N"));
			// Four levels up from the output folder is taken as the repository root, where the
			// scheme and language files are read from.
			string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
			Directory.CreateDirectory(Path.Combine(m_Dir, "scheme"));
			Directory.CreateDirectory(Path.Combine(m_Dir, "db"));
			// Only the .txt files are copied into scheme; db starts empty and is the folder the
			// active exchange's storage points to.
			foreach (string f in Directory.GetFiles(Path.Combine(root, "stubs/scheme"), "*.txt"))
				File.Copy(f, Path.Combine(m_Dir, "scheme", Path.GetFileName(f)));
			// the stand-in reads the scheme of the folder WrapperInit names
			Xml.ShippedSchemeFixture.NameExchange(m_Dir);
			// the program's texts, in English (other collections load their own)
			global::CommonUtils.National.LoadLanguages(Path.Combine(root, "001_AdminAPI/src/VeldeNor/VeldeNorIni.txt"));
			global::CommonUtils.National.SwitchLanguage("En");
			WrapperMain.MainForm = new Form();
			// The private static fields are set directly: the exchange stores its database in db,
			// the connection is named offline and online is false.
			SetWrapperMain("m_ActPbx", new Pbx { m_Name = "Net", m_Storage = Path.Combine(m_Dir, "db") });
			SetWrapperMain("m_ActCon", new PbxConnection { m_Name = "offline" });
			SetWrapperMain("m_ActOnline", false);
			DbMain.Start();
		}

		public void Dispose()
		{
			// The page form is disposed, then the database stopped, then the folder removed with
			// everything in it.
			if (m_Form != null) m_Form.Dispose();
			DbMain.Stop();
			Directory.Delete(m_Dir, true);
		}

		static void SetWrapperMain(string field, object value)
		{
			// The field must be a non-public static field of WrapperMain; for any other name
			// GetField returns null and SetValue throws.
			typeof(WrapperMain).GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
		}

		/// <summary>Saves DB.XML, drops the database and loads it from the file again.</summary>
		static void Restart()
		{
			// Saving is switched on before Save, and the test fails at once if Save reports false.
			DbMain.m_SaveEnabled = true;
			Assert.True(DbMain.Save());
			// Starting again reads back what Save wrote, so later pages see only data that went
			// through the file.
			DbMain.Start();
		}

		T Open<T>() where T : DbBasicView, new()
		{
			if (m_Form != null) m_Form.Dispose();
			// The new() constraint lets each page be built without arguments.
			T page = new T();
			page.Dock = DockStyle.Fill;
			m_Form = new Form { Width = 900, Height = 650 };
			m_Form.Controls.Add(page);
			m_Form.Show();
			// The form is shown before InitView is called with no parameter; DoEvents then runs
			// the queued messages before the caller reads any control.
			DbBasicView.InitView(page, null);
			Application.DoEvents();
			return page;
		}

		static T Field<T>(object page, string name)
		{
			// Only non-public instance fields declared on the object's runtime type are found; a
			// missing name gives a null FieldInfo and GetValue throws.
			return (T)page.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
		}

		/// <summary>Calls a menu or button handler of a view as its click does.</summary>
		static void Click(object view, string handler)
		{
			// The handler gets a null sender and EventArgs.Empty; DoEvents afterwards runs
			// anything it posted.
			view.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { null, EventArgs.Empty });
			Application.DoEvents();
		}

		/// <summary>Runs action; the modal form of the type named that it opens is handed to answer.</summary>
		static void Answer(string formType, Action<Form> answer, Action action)
		{
			// A WinForms timer ticks on the UI thread, so it still fires while action waits in a
			// modal ShowDialog loop.
			Timer t = new Timer { Interval = 50 };
			t.Tick += (s, e) =>
			{
				// Forms are matched by their type's short name only, whatever their namespace.
				foreach (Form f in Application.OpenForms)
					if (f.GetType().Name == formType)
					{
						// The timer stops before answering, so only the first matching form is
						// handled; another dialog of that type would stay open.
						t.Stop();
						answer(f);
						return;
					}
			};
			t.Start();
			// If action never opens the form, the timer ticks until it is disposed here.
			action();
			t.Dispose();
		}

		/// <summary>Runs action, answers the message box it shows and gives its text.</summary>
		static string MessageOf(Action action)
		{
			string shown = null;
			Answer("MessageBoxForm", f =>
			{
				// The text is read from the private msgbox_text field first; setting DialogResult
				// then closes the modal box.
				shown = (string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
				f.DialogResult = DialogResult.OK;
			}, action);
			return shown;
		}

		/// <summary>Runs action and answers the name dialog it opens with name.</summary>
		static void EnterName(string name, Action action)
		{
			// The dialog is closed as OK by setting its result, without clicking its button.
			Answer("DbStdName", f => { ((DbStdName)f).textBox1.Text = name; f.DialogResult = DialogResult.OK; }, action);
		}

		/// <summary>Types the address into the four fields of an address box.</summary>
		static void Type(global::CommonUtils.IpAddress box, string addr)
		{
			string[] parts = addr.Split('.');
			TextBox[] fields = box.Controls.OfType<TextBox>().ToArray();
			for (int i = 0; i < 4; i++)
				fields[i].Text = parts[i];
			Application.DoEvents();
		}

		[Fact]
		public void NtpServerIsSavedAndShownAfterRestart()
		{
			NetSvcNtp page = Open<NetSvcNtp>();
			Field<CheckBox>(page, "checkBoxEnable").Checked = true;
			Field<TextBox>(page, "textServer").Text = "127.0.0.1";
			// DoEvents lets the page handle both edits before Restart saves.
			Application.DoEvents();
			Restart();

			page = Open<NetSvcNtp>();
			Assert.Equal("127.0.0.1", Field<TextBox>(page, "textServer").Text);
			Assert.True(Field<CheckBox>(page, "checkBoxEnable").Checked);
		}

		[Fact]
		public void DhcpRangeIsSavedAndListedAfterRestart()
		{
			NetDhcp page = Open<NetDhcp>();
			NetDhcpSubnetList list = Field<NetDhcpSubnetList>(page, "subnetList");
			list.m_Accessor.Begin(null);
			list.m_Accessor.Insert("DHCP_SUBNETS", "",
				new DbColFill("IpAddrMin", (decimal)0x0A00000A), new DbColFill("IpAddrMax", (decimal)0x0A000014));
			list.m_Accessor.End();
			Application.DoEvents();
			Restart();

			page = Open<NetDhcp>();
			ListBox box = Field<ListBox>(Field<NetDhcpSubnetList>(page, "subnetList"), "list");
			Assert.Equal("10.0.0.10 - 10.0.0.20", box.Items[0].ToString());
		}

		[Fact]
		public void SipPhoneBookSourceIsRepairedChosenAndShownAfterRestart()
		{
			NetSipPbMain page = Open<NetSipPbMain>();
			Button repair = Field<Button>(page, "button1");
			Assert.True(repair.Visible);
			// The repair button is visible on a new database and must hide once pressed.
			repair.PerformClick();
			Application.DoEvents();
			Assert.False(repair.Visible);
			ComboBox type = Field<ComboBox>(page, "cbPbSrcType");
			type.SelectedIndex = type.FindStringExact("User");
			Application.DoEvents();
			Restart();

			page = Open<NetSipPbMain>();
			Assert.False(Field<Button>(page, "button1").Visible);
			Assert.Equal("User", Field<ComboBox>(page, "cbPbSrcType").Text);
			// With User chosen as the source type, the source id combo must be enabled after the
			// reload.
			Assert.True(Field<ComboBox>(page, "cbPbSrcId").Enabled);
		}

		[Fact]
		public void InterfaceAddressIsSavedAndShownAfterRestart()
		{
			BraviLor.NsMain.Init();
			NetItfMain page = Open<NetItfMain>();
			page.m_Accessor.Begin(null);
			// One interface with key 1 and role LAN; the list shows it by its role.
			page.m_Accessor.Insert("NET_INTERFACES", "1", new DbColFill("Role", "LAN"));
			page.m_Accessor.End();
			// Selecting it fills the parameters panel that holds the static radio button and the
			// address box.
			Field<ListBox>(Field<NetItfList>(page, "netItfList"), "listBox").SelectedIndex = 0;
			Application.DoEvents();
			NetItfParamsFull prop = Field<NetItfParamsFull>(page, "netItfParamsFull");
			Field<RadioButton>(prop, "radioButtonStatic").Checked = true;
			Type(Field<global::CommonUtils.IpAddress>(prop, "ipAddressItf"), "10.0.0.5");
			Restart();

			page = Open<NetItfMain>();
			ListBox list = Field<ListBox>(Field<NetItfList>(page, "netItfList"), "listBox");
			Assert.Equal("LAN", list.Items[0].ToString());
			list.SelectedIndex = 0;
			Application.DoEvents();
			prop = Field<NetItfParamsFull>(page, "netItfParamsFull");
			// The address box's Text is compared as a dotted string.
			Assert.Equal("10.0.0.5", Field<global::CommonUtils.IpAddress>(prop, "ipAddressItf").Text);
			Assert.True(Field<RadioButton>(prop, "radioButtonStatic").Checked);
		}

		[Fact]
		public void InterfaceAddressShowsAllFourFieldsWhenThePageIsScaledUp()
		{
			BraviLor.NsMain.Init();
			NetItfParamsFull prop = Field<NetItfParamsFull>(Open<NetItfMain>(), "netItfParamsFull");
			// the page was laid out for a font of 6x13; Mono's dialog font is larger, so it scales up
			Assert.True(prop.CurrentAutoScaleDimensions.Width > 6);
			global::CommonUtils.IpAddress box = Field<global::CommonUtils.IpAddress>(prop, "ipAddressItf");
			// The last TextBox child is taken as the fourth field and must lie wholly inside the
			// box's client area.
			Assert.True(box.ClientRectangle.Contains(box.Controls.OfType<TextBox>().Last().Bounds));
		}

		[Fact]
		public void SnmpUserIsAddedAndListedAfterRestart()
		{
			NetSnmpTab page = Open<NetSnmpTab>();
			// The add handler opens a name dialog, which EnterName answers with monitor while the
			// handler waits.
			EnterName("monitor", () => Click(Field<NetSnmpUserList>(page, "netSnmpUserList"), "addToolStripMenuItem_Click"));
			Restart();

			page = Open<NetSnmpTab>();
			ListBox list = Field<ListBox>(Field<NetSnmpUserList>(page, "netSnmpUserList"), "listBox1");
			Assert.Equal(new[] { "monitor" }, list.Items.Cast<object>().Select(i => i.ToString()).ToArray());
		}

		[Fact]
		public void SnmpDefaultsAddUsersWithTheirAccessAndFiltersOnlyOnce()
		{
			// the script resource the program registers at its start (AdminAPI.Main); once is enough
			DbXmlExecutor.AddResource("NetSnmpDefaults", (string)typeof(AdminAPI.Main).Assembly.GetType("AdminAPI.Properties.Resources")
				.GetProperty("NetSnmpDefaults", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null));
			NetSnmpTab page = Open<NetSnmpTab>();
			NetSnmpUserList list = Field<NetSnmpUserList>(page, "netSnmpUserList");
			// The defaults handler runs twice; the counts below show the second run added no more
			// users or filter rules.
			Click(list, "defaultsToolStripMenuItem_Click");
			Click(list, "defaultsToolStripMenuItem_Click");
			ListBox users = Field<ListBox>(list, "listBox1");
			users.SelectedIndex = users.FindStringExact("manager");
			Application.DoEvents();
			Assert.Equal("read write", Field<ComboBox>(Field<NetSnmpUserProp>(page, "netSnmpUserProp"), "comboAccess").Text);

			DataSet db = DbMain.GetDataSet();
			DataTable access = db.Tables["NET_SNMP_ACCESS"];
			// Two users after two runs means the defaults were not added again.
			Assert.Equal(2, db.Tables["NET_SNMP_USER"].Rows.Count);
			DataRow manager = db.Tables["NET_SNMP_USER"].Select("Name='manager'")[0];
			// The user's AccessId is looked up as an access Id, so manager's entry must be read
			// write, whose WriteFilter is the all filter's Id.
			DataRow readWrite = access.Select("Id=" + manager["AccessId"])[0];
			Assert.Equal("read write", readWrite["Name"]);
			DataRow all = db.Tables["NET_SNMP_FILTER"].Select("Name='all'")[0];
			Assert.Equal(all["Id"], readWrite["WriteFilter"]);
			// read only keeps -1 as its WriteFilter instead of the all filter's Id.
			Assert.Equal(-1m, access.Select("Name='read only'")[0]["WriteFilter"]);
			// Exactly one rule belongs to the all filter after both runs.
			Assert.Single(db.Tables["NET_SNMP_FILTER_RULE"].Select("FilterId=" + all["Id"]));
		}

		[Fact]
		public void EventReporterRuleIsSavedAndShownAfterRestart()
		{
			CollNmEventMain page = Open<CollNmEventMain>();
			EnterName("Other", () => Click(Field<CollNmEventList>(page, "collNmEventList1"), "addToolStripMenuItem_Click"));
			// The edits below go to the rule the panel shows after the second add; after the
			// reload Port down is picked by name to check they were kept on it.
			EnterName("Port down", () => Click(Field<CollNmEventList>(page, "collNmEventList1"), "addToolStripMenuItem_Click"));
			CollNmEventProp prop = Field<CollNmEventProp>(page, "collNmEventProp1");
			ComboBox notify = Field<ComboBox>(prop, "comboNotify");
			// Items are matched by their English text, so the value set and the value checked come
			// from the same National lookups.
			notify.SelectedIndex = notify.FindStringExact(global::CommonUtils.National.GetText("COLL_NM_EVENT_ENUM_PS_PORT_ERROR"));
			ComboBox email = Field<ComboBox>(prop, "comboEmail");
			email.SelectedIndex = email.FindStringExact(global::CommonUtils.National.GetText("COLL_NM_MESSAGE_YES"));
			Application.DoEvents();
			Restart();

			page = Open<CollNmEventMain>();
			ListBox list = Field<ListBox>(Field<CollNmEventList>(page, "collNmEventList1"), "listBox1");
			list.SelectedIndex = list.FindStringExact("Port down");
			Application.DoEvents();
			prop = Field<CollNmEventProp>(page, "collNmEventProp1");
			Assert.Equal(global::CommonUtils.National.GetText("COLL_NM_EVENT_ENUM_PS_PORT_ERROR"), Field<ComboBox>(prop, "comboNotify").Text);
			Assert.Equal(global::CommonUtils.National.GetText("COLL_NM_MESSAGE_YES"), Field<ComboBox>(prop, "comboEmail").Text);
		}

		[Fact]
		public void TftpPageOpensTheStorageOfServiceTftp()
		{
			NetTftpMain page = Open<NetTftpMain>();
			page.m_Accessor.Begin(null);
			// A VOICEMAIL storage is inserted before the TFTP one, so the page must choose by
			// service and not by position.
			page.m_Accessor.Insert("FS_LOGICAL_STORAGE", "", new DbColFill("Service", "VOICEMAIL"));
			page.m_Accessor.Insert("FS_LOGICAL_STORAGE", "", new DbColFill("Service", "TFTP"));
			page.m_Accessor.End();
			Restart();

			page = Open<NetTftpMain>();
			ZenlavikAddr addr = Field<ZenlavikAddr>(Field<ZenlavikFileView>(page, "zenlavikFileView1"), "StorageAddr");
			Assert.Equal("TFTP", addr.Name);
		}

		[Fact]
		public void EachSystemServiceShowsAndKeepsItsOwnState()
		{
			NetSvcSystem page = Open<NetSvcSystem>();
			page.m_Accessor.Begin(null);
			// Only HTTP starts enabled; TELNET and SSH get false.
			foreach (string service in new[] { "HTTP", "TELNET", "SSH" })
				page.m_Accessor.Insert("SYS_SERVICES", service, new DbColFill("Enabled", service == "HTTP"));
			page.m_Accessor.End();
			Restart();

			page = Open<NetSvcSystem>();
			Assert.True(Field<RadioButton>(page, "rbHttpEnabled").Checked);
			Assert.True(Field<RadioButton>(page, "rbTelnetDisabled").Checked);
			// Turning Telnet on must leave SSH disabled across the second restart.
			Field<RadioButton>(page, "rbTelnetEnabled").Checked = true;
			Application.DoEvents();
			Restart();

			page = Open<NetSvcSystem>();
			Assert.True(Field<RadioButton>(page, "rbTelnetEnabled").Checked);
			Assert.True(Field<RadioButton>(page, "rbSshDisabled").Checked);
		}

		[Fact]
		public void DhcpDnsOptionOfOneServerShowsThatServer()
		{
			NetDhcp page = Open<NetDhcp>();
			NetDhcpSubnetList list = Field<NetDhcpSubnetList>(page, "subnetList");
			list.m_Accessor.Begin(null);
			list.m_Accessor.Insert("DHCP_SUBNETS", "",
				new DbColFill("IpAddrMin", (decimal)0x0A00000A), new DbColFill("IpAddrMax", (decimal)0x0A000014));
			list.m_Accessor.End();
			// The new subnet's Id, from m_LastInserted, is the key of the option row stored under
			// it.
			string subnet = list.m_Accessor.m_LastInserted["Id"].ToString();
			list.m_Accessor.Begin(null);
			list.m_Accessor.Insert("DHCP_OPTIONS", subnet, new DbColFill("Tag", "DNS_SERVER"), new DbColFill("ValueInt", (decimal)0x0A000002));
			list.m_Accessor.End();
			// Selecting the subnet fills the options view; this test checks it without a restart.
			Field<ListBox>(list, "list").SelectedIndex = 0;
			Application.DoEvents();

			ListView options = Field<ListView>(Field<NetDhcpOptions>(page, "options"), "options");
			Assert.Equal("10.0.0.2", options.Items[0].SubItems[1].Text);
		}

		[Fact]
		public void DhcpRangeWithoutAnAddressOrEndingBeforeItsStartIsRefused()
		{
			// The dialog is never shown; OK is pressed by calling its handler, and MessageOf
			// answers any message box that call raises.
			using (NetDhcpRange dlg = new NetDhcpRange())
			{
				// Only Max is set, so the first press is refused because an address is missing.
				dlg.Max = 0x0A000014;
				Assert.Equal(global::CommonUtils.National.GetText("DHCP_NO_IP_ADDR"), MessageOf(() => Click(dlg, "btOK_Click")));
				// Min 0x0A000015 is one above Max 0x0A000014, so the range ends before it starts
				// and the result stays unset.
				dlg.Min = 0x0A000015;
				Assert.Equal(global::CommonUtils.National.GetText("DHCP_INVALID_RANGE"), MessageOf(() => Click(dlg, "btOK_Click")));
				Assert.NotEqual(DialogResult.OK, dlg.DialogResult);
				// With Min back at 0x0A00000A, below Max, the handler sets OK.
				dlg.Min = 0x0A00000A;
				Click(dlg, "btOK_Click");
				Assert.Equal(DialogResult.OK, dlg.DialogResult);
			}
		}

		[Fact]
		public void DhcpOptionRefusesAMaskWithAGapAndTheBroadcastAddress()
		{
			using (NetDhcpOptionDlgIpAddr dlg = new NetDhcpOptionDlgIpAddr { IsNetMask = true })
			{
				// 0xFF00FF00 has zero bits between set ones and is refused as a mask; 0xFFFFFF00,
				// 24 set bits then zeros, is taken.
				dlg.Value = 0xFF00FF00;
				Assert.Equal(global::CommonUtils.National.GetText("DHCP_NO_NET_MASK"), MessageOf(() => Click(dlg, "btOK_Click")));
				dlg.Value = 0xFFFFFF00;
				Click(dlg, "btOK_Click");
				Assert.Equal(DialogResult.OK, dlg.DialogResult);

				// The result is cleared so the next refusal can be seen leaving it at None.
				dlg.DialogResult = DialogResult.None;
				dlg.IsNetMask = false;
				// As an address rather than a mask, the all-ones value 0xFFFFFFFF is refused with
				// the no-address text.
				dlg.Value = 0xFFFFFFFF;
				Assert.Equal(global::CommonUtils.National.GetText("DHCP_NO_IP_ADDR"), MessageOf(() => Click(dlg, "btOK_Click")));
				Assert.Equal(DialogResult.None, dlg.DialogResult);
			}
		}
	}
}
