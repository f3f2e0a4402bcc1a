/*
 * Offline tests for global parameters, emergency numbers, conference rooms, ring tones and
 * autoclip parameters, each with its own temporary database built from the copied scheme. Pages
 * are opened in a form, filled through their accessor, their grid rows or their private menu
 * handlers, saved and reloaded by Restart, and checked again. Name dialogs and message boxes
 * opened by a handler are answered by a timer in TypeName, so the handler runs to completion
 * without a person.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AdminAPI;
using AdminAPI.CC.RingTones;
using AdminAPI.Global.ACParameters;
using AdminAPI.Global.GlobalParameters;
using AdminAPI.SS.Conference;
using Netstar.Tests.Shell;
using Wrapper;
using Xunit;

namespace Netstar.Tests.Pages.Global
{
	/// <summary>
	/// Global parameters, emergency calls, conference rooms, ring tones and autoclip parameters on
	/// an offline database that DbMain creates from the whole shipped scheme, saved to DB.XML and
	/// loaded again as after a restart.
	/// </summary>
	[Collection("OfflineDb")]
	public class GlobalParamsPagesTests : IDisposable
	{
		/// <summary>
		/// Unique temporary folder with the scheme and db storage; Dispose deletes it.
		/// </summary>
		readonly string m_Dir;
		Form m_Form;

		public GlobalParamsPagesTests()
		{
			m_Dir = Path.Combine(Path.GetTempPath(), "nsglobalpar" + Guid.NewGuid().ToString("N"));
			string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
			Directory.CreateDirectory(Path.Combine(m_Dir, "scheme"));
			Directory.CreateDirectory(Path.Combine(m_Dir, "db"));
			foreach (string f in Directory.GetFiles(Path.Combine(root, "stubs/scheme"), "*.txt"))
				File.Copy(f, Path.Combine(m_Dir, "scheme", Path.GetFileName(f)));
			Xml.ShippedSchemeFixture.NameExchange(m_Dir);
			global::CommonUtils.National.LoadLanguages(Path.Combine(root, "001_AdminAPI/src/VeldeNor/VeldeNorIni.txt"));
			global::CommonUtils.National.SwitchLanguage("En");
			WrapperMain.MainForm = new Form();
			SetWrapperMain("m_ActPbx", new Pbx { m_Name = "GlobalPar", m_Storage = Path.Combine(m_Dir, "db") });
			SetWrapperMain("m_ActCon", new PbxConnection { m_Name = "offline" });
			SetWrapperMain("m_ActOnline", false);
			DbMain.Start();
		}

		public void Dispose()
		{
			if (m_Form != null) m_Form.Dispose();
			DbMain.Stop();
			Directory.Delete(m_Dir, true);
		}

		static void SetWrapperMain(string field, object value)
		{
			typeof(WrapperMain).GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
		}

		static void Restart()
		{
			DbMain.m_SaveEnabled = true;
			Assert.True(DbMain.Save());
			DbMain.Start();
		}

		T Open<T>() where T : DbBasicView, new()
		{
			if (m_Form != null) m_Form.Dispose();
			T page = new T();
			page.Dock = DockStyle.Fill;
			// This Open uses a larger form than the other page tests.
			m_Form = new Form { Width = 1000, Height = 700 };
			m_Form.Controls.Add(page);
			m_Form.Show();
			DbBasicView.InitView(page, null);
			Application.DoEvents();
			return page;
		}

		/// <summary>
		/// Walks up the base types, so private fields declared in a base class are found too; a
		/// missing name throws MissingFieldException with the runtime type's name.
		/// </summary>
		static T Field<T>(object o, string name)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (f != null)
					return (T)f.GetValue(o);
			}
			throw new MissingFieldException(o.GetType().Name, name);
		}

		/// <summary>
		/// The declaring type is passed explicitly because private handlers of a base class such as
		/// DestNamesGrid are not found through the derived type.
		/// </summary>
		static void Call(object o, Type t, string method)
		{
			t.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { null, EventArgs.Empty });
			Application.DoEvents();
		}

		/// <summary>
		/// Runs the action, typing the name into the name dialog it opens; returns the text of a
		/// message it shows (closed at once), null when none.
		/// </summary>
		static string TypeName(Action action, string name)
		{
			string shown = null;
			Timer t = new Timer { Interval = 50 };
			t.Tick += (s, e) =>
			{
				foreach (Form f in Application.OpenForms)
				{
					if (f is DbStdName && f.Visible && f.DialogResult == DialogResult.None)
					{
						((DbStdName)f).textBox1.Text = name;
						f.DialogResult = DialogResult.OK;
						return;
					}
					if (f is DbMessageBox && f.Visible)
					{
						shown = ShellSetup.Find<Label>(f, l => l.Text != "").Text;
						f.DialogResult = DialogResult.OK;
						return;
					}
				}
			};
			t.Start();
			action();
			t.Dispose();
			Application.DoEvents();
			return shown;
		}

		/// <summary>
		/// Returns the Id of the inserted row as a decimal; key is passed through as the record's
		/// parent key.
		/// </summary>
		static decimal Insert(DbBasicView view, string table, string key, params DbColFill[] cols)
		{
			view.m_Accessor.Begin(null);
			view.m_Accessor.Insert(table, key, cols);
			view.m_Accessor.End();
			Assert.Null(view.m_Accessor.m_LastError);
			Application.DoEvents();
			return (decimal)view.m_Accessor.m_LastInserted["Id"];
		}

		[Fact]
		public void GlobalParameterIsSavedAndShownAfterRestart()
		{
			GlobalParameters page = Open<GlobalParameters>();
			Assert.True(Field<Label>(page, "label1").Visible);
			Insert(page, "CCT_GLOBAL", "");
			Assert.False(Field<Label>(page, "label1").Visible);
			CheckBox[] checks = Field<CheckBox[]>(page, "m_Checks");
			Assert.Equal("Disable calls", checks[6].Text);
			checks[6].Checked = true;
			Application.DoEvents();
			Restart();

			page = Open<GlobalParameters>();
			Assert.True(Field<CheckBox[]>(page, "m_Checks")[6].Checked);
			Assert.False(Field<CheckBox[]>(page, "m_Checks")[0].Checked);
		}

		[Fact]
		public void EmergencyNumberThroughItsBundleIsSavedAndShownAfterRestart()
		{
			Emergency page = Open<Emergency>();
			decimal bundle = Insert(page, "CCT_BUNDLES", "", new DbColFill("Name", "Outside"));
			Assert.Null(TypeName(() => Call(page, typeof(DestNamesGrid), "addToolStripMenuItem_Click"), "112"));
			DataRow row = page.m_Grid.m_Grid.GetRow(0);
			row["Dest_Type"] = "BUNDLE";
			row["Dest_Id"] = bundle;
			Restart();

			page = Open<Emergency>();
			Assert.Single(page.m_Grid.m_Grid.DataView);
			row = page.m_Grid.m_Grid.GetRow(0);
			Assert.Equal(new object[] { "112", "BUNDLE", bundle }, new[] { row["Number"], row["Dest_Type"], row["Dest_Id"] });
		}

		[Fact]
		public void EmergencyNumberListedAlreadyIsRefusedWithItsMessage()
		{
			Emergency page = Open<Emergency>();
			TypeName(() => Call(page, typeof(DestNamesGrid), "addToolStripMenuItem_Click"), "112");
			string shown = TypeName(() => Call(page, typeof(DestNamesGrid), "addToolStripMenuItem_Click"), "112");
			Assert.Equal(global::CommonUtils.National.GetText("COMMON_TITLE_EXIST"), shown);
			Assert.Single(page.m_Grid.m_Grid.DataView);
		}

		[Fact]
		public void ConferenceRoomWithItsMemberIsSavedAndShownAfterRestart()
		{
			SsCfMain page = Open<SsCfMain>();
			decimal user = Insert(page, "CCT_USERS", "", new DbColFill("Name", "Eva"), new DbColFill("GroupId", -1m));
			Insert(page, "SST_CF_ROOMS", "", new DbColFill("Name", "Board"));
			Field<ListBox>(Field<DbBasicView>(page, "m_List"), "listBox1").SelectedIndex = 0;
			Application.DoEvents();
			SsCfProp prop = Field<SsCfProp>(page, "m_Prop");
			prop.m_Grid.m_Grid.GetRow(0)["Number"] = "300";
			// The member is added through RoutingRecordsProp's private handler on the room's item
			// pane.
			Call(prop.m_Items, typeof(AdminAPI.CC.RoutingRecordsProp), "addToolStripMenuItem_Click");
			DataRow member = prop.m_Items.m_Grid.m_Grid.GetRow(0);
			member["Dest_Type"] = "USER";
			member["Dest_Id"] = user;
			Restart();

			page = Open<SsCfMain>();
			Field<ListBox>(Field<DbBasicView>(page, "m_List"), "listBox1").SelectedIndex = 0;
			Application.DoEvents();
			prop = Field<SsCfProp>(page, "m_Prop");
			Assert.Equal("300", prop.m_Grid.m_Grid.GetRow(0)["Number"]);
			Assert.Single(prop.m_Items.m_Grid.m_Grid.DataView);
			Assert.Equal(user, prop.m_Items.m_Grid.m_Grid.GetRow(0)["Dest_Id"]);
		}

		[Fact]
		public void RingToneForAUserIsSavedAndShownAfterRestart()
		{
			RingToneMain page = Open<RingToneMain>();
			decimal user = Insert(page, "CCT_USERS", "", new DbColFill("Name", "Eva"), new DbColFill("GroupId", -1m));
			TypeName(() => Call(page, typeof(DestNamesGrid), "addToolStripMenuItem_Click"), "Bellcore-dr2");
			DataRow row = page.m_Grid.m_Grid.GetRow(0);
			row["Dest_Type"] = "USER";
			row["Dest_Id"] = user;
			Restart();

			page = Open<RingToneMain>();
			row = page.m_Grid.m_Grid.GetRow(0);
			Assert.Equal(new object[] { "Bellcore-dr2", "USER", user }, new[] { row["Name"], row["Dest_Type"], row["Dest_Id"] });
		}

		[Fact]
		public void AutoclipParametersRepairedAndEditedShowAgainAfterRestart()
		{
			ACParametersMain page = Open<ACParametersMain>();
			Assert.Equal("The autoclip parameters record is missing.", Field<Label>(page, "label1").Text);
			Field<Button>(page, "button1").PerformClick();
			Application.DoEvents();
			Assert.False(Field<Button>(page, "button1").Visible);
			Field<NumericUpDown>(page, "numTimeout").Value = 600;
			Field<CheckBox>(page, "cbxDelete").Checked = true;
			ComboBox store = Field<ComboBox>(page, "cbxStoreType");
			store.SelectedIndex = store.FindStringExact("Answered and unanswered");
			Application.DoEvents();
			Restart();

			page = Open<ACParametersMain>();
			Assert.Equal(600, Field<NumericUpDown>(page, "numTimeout").Value);
			Assert.True(Field<CheckBox>(page, "cbxDelete").Checked);
			Assert.False(Field<CheckBox>(page, "cbxRestart").Checked);
			Assert.Equal("Answered and unanswered", Field<ComboBox>(page, "cbxStoreType").Text);
		}

		[Fact]
		public void AutoclipParametersHeldTwiceAreReportedAndRepairedToOne()
		{
			ACParametersMain page = Open<ACParametersMain>();
			page.m_Accessor.Begin(null);
			page.m_Accessor.Insert("CCT_AC_PARAMS", "0");
			page.m_Accessor.Insert("CCT_AC_PARAMS", "1");
			page.m_Accessor.End();
			Application.DoEvents();
			Assert.Equal("There is more than one autoclip parameters record.", Field<Label>(page, "label1").Text);
			Assert.True(Field<Button>(page, "button1").Visible);

			Field<Button>(page, "button1").PerformClick();
			Application.DoEvents();
			Assert.False(Field<Label>(page, "label1").Visible);
			DataTable table = page.m_Accessor.GetTable("CCT_AC_PARAMS");
			Assert.Equal(0m, Assert.Single(table.Select()).ItemArray[0]);
		}
	}
}
