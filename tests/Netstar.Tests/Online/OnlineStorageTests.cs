using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;
using Xunit;

namespace Netstar.Tests.Online
{
	/// <summary>
	/// The storages page online: its logical storages and the files the exchange holds in them
	/// (the stand-in's storage folders).
	/// </summary>
	[Collection("OnlineHw")]
	public class OnlineStorageTests : IDisposable
	{
		readonly OnlineFixture m_Fx;
		Form m_Form;

		public OnlineStorageTests(OnlineFixture fx)
		{
			m_Fx = fx;
			WrapperMain.LogoutForced();
			SetWrapperMain("m_ActPbx", new Pbx { m_Name = "Online", m_Storage = Path.Combine(m_Fx.m_Dir, "pbx") });
			SetWrapperMain("m_ActCon", new PbxConnection { m_Name = "lan", m_Address = "127.0.0.1", m_Port = 5000,
				m_UsePassw = true, m_Username = "admin", m_Password = PbxStorage.EncryptString("netstar") });
			SetWrapperMain("m_ActOnline", true);
			typeof(WrapperMain).GetMethod("StartPbx", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
			Assert.Equal(DbMode.Online, WrapperMain.Mode);
		}

		public void Dispose()
		{
			if (m_Form != null) m_Form.Dispose();
			WrapperMain.LogoutForced();
		}

		static void SetWrapperMain(string field, object value)
		{
			typeof(WrapperMain).GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
		}

		static T Field<T>(object o, string name)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
				if (f != null)
					return (T)f.GetValue(o);
			}
			throw new MissingFieldException(o.GetType().Name, name);
		}

		static void Pump(Func<bool> until)
		{
			for (int i = 0; i < 300 && !until(); i++)
				OnlinePagesTests.Pump(10);
		}

		/// <summary>
		/// A TFTP storage added in the logical storages tree shows there; selected, its Files tab
		/// lists the file the TFTP page left in the exchange's storage; deleted there and saved, the
		/// file is gone from the exchange.
		/// </summary>
		[Fact]
		public void TftpStorageListsItsFilesAndDeletesOne()
		{
			string file = Path.Combine(m_Fx.m_Dir, "storage", "Tftp", "phone.cfg");
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllText(file, "phone config");
			BraviLor.NsFsStorage page = new BraviLor.NsFsStorage { Dock = DockStyle.Fill };
			m_Form = new Form { Width = 1000, Height = 700 };
			m_Form.Controls.Add(page);
			m_Form.Show();
			DbBasicView.InitView(page, null);
			OnlinePagesTests.Pump(300);

			DbBasicView tree = Field<DbBasicView>(page, "logicalTree");
			ToolStripMenuItem add = Field<ToolStripMenuItem>(tree, "addStorageToolStripMenuItem");
			add.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == National.GetText("FS_LOGICAL_STORAGE_SERVICE_TFTP")).PerformClick();
			TreeView view = Field<TreeView>(tree, "treeView1");
			Pump(() => view.Nodes.Count > 0);
			Assert.Equal(National.GetText("FS_LOGICAL_STORAGE_SERVICE_TFTP"), Assert.Single(view.Nodes.Cast<TreeNode>()).Text);

			view.SelectedNode = view.Nodes[0];
			DbBasicView files = Field<DbBasicView>(page, "logicalFiles");
			((TabControl)files.Parent.Parent).SelectedTab = (TabPage)files.Parent;
			FastDataGrid grid = Field<FastDataGrid>(files, "fastDataGrid1");
			Pump(() => grid.GetRowsCount() > 0);
			Assert.Equal(1, grid.GetRowsCount());
			Assert.Equal("phone.cfg", grid.GetRow(0)["Key_FullName"]);
			Assert.Equal(12m, grid.GetRow(0)["Size"]);

			grid.SelectedRow = 0;
			Field<ToolStripMenuItem>(files, "deleteToolStripMenuItem").PerformClick();
			Assert.True(DbMain.Save());
			Assert.False(File.Exists(file));
		}

		/// <summary>
		/// File > Exit frees the client library's resources before the pages are disposed: the TFTP
		/// page's open storage, its resource already freed, closes without a call to the library.
		/// </summary>
		[Fact]
		public void TftpPageWithItsStorageOpenIsDisposedAfterTheExit()
		{
			AdminAPI.Net.NetTftpMain page = new AdminAPI.Net.NetTftpMain { Dock = DockStyle.Fill };
			m_Form = new Form { Width = 900, Height = 650 };
			m_Form.Controls.Add(page);
			m_Form.Show();
			DbBasicView.InitView(page, null);
			page.m_Accessor.Begin(null);
			page.m_Accessor.Insert("FS_LOGICAL_STORAGE", "", new DbColFill("Service", "TFTP"));
			page.m_Accessor.End();
			ZenlavikStorage storage = Field<ZenlavikStorage>(Field<ZenlavikFileView>(page, "zenlavikFileView1"), "zenlavikStorage");
			Pump(() => storage.State == ZenlavikStorageState.Result);
			Assert.Equal("TFTP", storage.Addr.Name);

			ZenlavikExternal.Exit();
			m_Form.Dispose();
			m_Form = null;
			Assert.Equal(ZenlavikStorageState.Close, storage.State);
		}
	}
}
