/*
 * Tests the TFTP storage file view against a local exchange reached through WrapperExternal. The
 * constructor copies exchange.ini from the stubs folder into the fixture's exchange folder. It
 * also switches WrapperMain's private component field to Zenlavik, keeping the old value for
 * Dispose to restore after stopping communication. Online connects and authenticates. Run pumps
 * WrapperExternal.Process and then the UI messages, which each asynchronous step needs before its
 * result is read. The second test checks the static path helpers on their own.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AdminAPI.Net;
using Netstar.Tests.Db;
using Wrapper;
using Xunit;

namespace Netstar.Tests.Extras
{
	/// <summary>
	/// The exchange's file storage as the TFTP page shows it: its file view over the stand-in's
	/// storage folder (online, in the Db fixture's exchange folder).
	/// </summary>
	[Collection("Db")]
	public class StorageViewTests : IDisposable
	{
		readonly string m_Exchange;
		readonly object m_Components;
		Form m_Form;

		public StorageViewTests(OfflineDbFixture fx)
		{
			m_Exchange = Path.Combine(fx.m_Dir, "exchange");
			// Four levels up from the test output folder is the repository root holding the stubs.
			string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
			File.Copy(Path.Combine(root, "stubs/wrapper/exchange.ini"), Path.Combine(m_Exchange, "exchange.ini"), true);
			m_Components = Components.GetValue(null);
			Components.SetValue(null, (int)EComponent.Zenlavik);
		}

		public void Dispose()
		{
			WrapperExternal.StopCommunication();
			Components.SetValue(null, m_Components);
			if (m_Form != null) m_Form.Dispose();
		}

		static readonly FieldInfo Components = typeof(WrapperMain).GetField("m_Components", BindingFlags.Static | BindingFlags.NonPublic);

		static void Online()
		{
			// Pumps until the Authentication event, authenticates, then pumps until StartDb; each
			// loop stops early if Process returns false.
			StartParam p = new StartParam { Device = WrapperExternal.m_Devices[0], Address = "127.0.0.1", Port = 5000 };
			WrapperExternal.StartCommunication(p);
			while (WrapperExternal.Process() && WrapperExternal.m_Event != EExternalMainEvent.Authentication) ;
			WrapperExternal.Authentize("admin", "netstar");
			while (WrapperExternal.Process() && WrapperExternal.m_Event != EExternalMainEvent.StartDb) ;
		}

		static void Run()
		{
			// Process returns false once nothing is pending, and DoEvents then delivers the view's
			// updates.
			while (WrapperExternal.Process())
				;
			Application.DoEvents();
		}

		class TftpAddr : ZenlavikAddr
		{
			/// <summary>
			/// A storage address named TFTP for the Tftp storage service.
			/// </summary>
			public TftpAddr() { Name = "TFTP"; SetStorageServiceValue(ZenlavikStorageService.Tftp); }
		}

		[Fact]
		public void UploadedFileIsListedAndDeleted()
		{
			Online();
			ZenlavikFileView view = new ZenlavikFileView { Dock = DockStyle.Fill };
			m_Form = new Form();
			m_Form.Controls.Add(view);
			m_Form.Show();
			view.EnableDirs = false;
			view.EnableFileAddSave = true;
			ZenlavikAddr addr = new TftpAddr();
			view.SetStorage(addr, string.Empty);
			Run();

			// the upload the view starts once the name is checked (its progress dialog's file transfer)
			string local = Path.Combine(m_Exchange, "boot.cfg");
			File.WriteAllText(local, "tftp boot");
			ZenlavikFileViewEventArgs checkedName = null;
			// With CheckOverwrite set, ValidateFile reports through FileValidated, and the name it
			// checked is the one uploaded.
			view.CheckOverwrite = true;
			view.FileValidated += (s, e) => checkedName = e;
			view.ValidateFile("boot.cfg");
			Run();
			Assert.True(checkedName.Valid);
			ZenlavikFile file = new ZenlavikFile();
			file.UploadFile(local, addr, checkedName.FileName);
			Run();
			file.Close();
			// opened again for reading and writing, or made if missing: it keeps its contents
			ZenlavikFileStream stream = new ZenlavikFileStream(addr, checkedName.FileName, FileMode.OpenOrCreate, FileAccess.ReadWrite);
			stream.Open();
			Run();
			Assert.Equal(9, stream.Length);
			stream.Close();
			Run();

			view.RefreshDir();
			Run();
			ListViewItem item = view.listView.Items.Cast<ListViewItem>().Single(i => i.Text == "boot.cfg");
			Assert.Equal("9", item.SubItems[1].Text);
			// The upload lands in the exchange folder under storage/Tftp.
			Assert.True(File.Exists(Path.Combine(m_Exchange, "storage", "Tftp", "boot.cfg")));

			item.Selected = true;
			// ContextMenuRemove is the private menu handler, and it removes the selected item.
			typeof(ZenlavikFileView).GetMethod("ContextMenuRemove", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { null, EventArgs.Empty });
			Run();
			Assert.DoesNotContain(view.listView.Items.Cast<ListViewItem>(), i => i.Text == "boot.cfg");
			Assert.False(File.Exists(Path.Combine(m_Exchange, "storage", "Tftp", "boot.cfg")));
		}
	
		/// <summary>
		/// The storage paths the file view keeps per storage: a root or remembered folder ends in
		/// one '/', the way up drops the last folder (a trailing '/' included).
		/// </summary>
		[Fact]
		public void StoragePathsEndInOneSeparatorAndGoUpOneFolder()
		{
			// Backslashes become '/', exactly one trailing '/' is ensured, and null gives an empty
			// string.
			Assert.Equal("Tftp/boot/", ZenlavikStoragePath.NormalizeEndedSeparator("Tftp\\boot"));
			Assert.Equal("Tftp/", ZenlavikStoragePath.NormalizeEndedSeparator("Tftp/"));
			Assert.Equal(string.Empty, ZenlavikStoragePath.NormalizeEndedSeparator(null));
			Assert.Equal("Tftp", ZenlavikStoragePath.GetUpperDir("Tftp/boot/"));
			Assert.Equal("Tftp", ZenlavikStoragePath.GetUpperDir("Tftp/boot"));
			Assert.Equal(string.Empty, ZenlavikStoragePath.GetUpperDir("/boot"));
			// GetUpperDir returns null for a name with no separator and empty for a leading '/'.
			// GetLastDir of a path ending in '/' returns null.
			Assert.Null(ZenlavikStoragePath.GetUpperDir("boot"));
			Assert.Equal("boot", ZenlavikStoragePath.GetLastDir("Tftp/boot"));
			Assert.Null(ZenlavikStoragePath.GetLastDir("Tftp/boot/"));
		}
	}
}
